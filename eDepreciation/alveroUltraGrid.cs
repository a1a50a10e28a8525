namespace ALVERO.Briravel
{
    /// <summary>
    /// The program's grid, taken from the framework grid as alveroTextBox is from the text box;
    /// the forms set its layout themselves.
    /// </summary>
    public class alveroUltraGrid : MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraGrid
    {
        public alveroUltraGrid()
            : base()
        {
        }
    }
}
