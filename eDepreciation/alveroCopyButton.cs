namespace ALVERO.Briravel
{
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;
    using System;
    using System.Windows.Forms;
    
    /// <summary>
    /// Toolbar button that copies the current record of the active form.
    /// </summary>
    public class alveroCopyButton : mmToolStripButton
    {
        
        public alveroCopyButton() : 
                base()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes the component when the button is created. The click event is being set
        /// </summary>
        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroCopyButton_Click);
        }
        
        /// <summary>
        /// Performs the OnClick event of the button.It calls the copy functionality of a form
        /// when clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void alveroCopyButton_Click(object sender, EventArgs e)
        {
            Form activeForm = mmAppDesktop.MainForm.GetActiveForm();
            // The cast yields null for any other kind of form or when there is no active form, so
            // the click then does nothing.
            alveroBusinessForm bForm = activeForm as alveroBusinessForm;
            if (bForm != null)
            {
                bForm.alveroCopy();
            }
        }
    }
}
