using System;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Toolbar button that closes the active form.
    /// </summary>
    public class alveroCloseButton : mmToolStripButton
    {
        public alveroCloseButton()
        {
            InitializeComponent();
        }

        private void alveroCloseButton_Click(object sender, EventArgs e)
        {
            Form activeForm = mmAppDesktop.MainForm.GetActiveForm();
            alveroBusinessForm bForm = activeForm as alveroBusinessForm;
            // The form's own alveroClose runs first, then the form is closed; its closing events
            // still decide about unsaved changes. Other forms are left open.
            if (bForm != null)
            {
                bForm.alveroClose();
                bForm.Close();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroCloseButton_Click);
        }
    }
}
