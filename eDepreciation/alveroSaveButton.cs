using System;
using System.Windows.Forms;

using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel
{
    public class alveroSaveButton : mmToolStripButton
    {
        public alveroSaveButton()
        {
            InitializeComponent();
        }

        private void alveroSaveButton_Click(object sender, EventArgs e)
        {
            Form oForm = mmAppDesktop.MainForm.GetActiveForm();
            // Only an alveroBusinessForm is saved. Any other active form, or none, makes the click
            // do nothing.
            if (oForm is alveroBusinessForm)
            {
                ((alveroBusinessForm)oForm).alveroSave();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroSaveButton_Click);
        }
    }
}
