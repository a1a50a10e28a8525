using System;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Toolbar button that starts a new record on the active form.
    /// </summary>
    public class alveroNewButton : mmToolStripButton
    {
        public alveroNewButton()
        {
            InitializeComponent();
        }

        private void alveroNewButton_Click(object sender, EventArgs e)
        {
            Form activeForm = mmAppDesktop.MainForm.GetActiveForm();
            // Only an alveroBusinessForm gets the call; any other active form, or none, makes the
            // click do nothing.
            alveroBusinessForm bForm = activeForm as alveroBusinessForm;
            if (bForm != null)
            {
                bForm.alveroNew();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroNewButton_Click);
        }
    }
}
