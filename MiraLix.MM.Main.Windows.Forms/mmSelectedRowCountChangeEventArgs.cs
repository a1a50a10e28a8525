/*
 * Carries the number of currently selected rows as a public field set by the constructor.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmSelectedRowCountChangeEventArgs
    {
        public int SelectedRowCount;
        //---------------------------------------------
        public mmSelectedRowCountChangeEventArgs(int selectedRowCount)
        {
            SelectedRowCount = selectedRowCount;
        }
    }
}
