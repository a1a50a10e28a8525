using System;
using System.Web;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for alveroDeleteButton.
    /// </summary>
    public class alveroDeleteButton : mmToolStripButton
    {
        public alveroDeleteButton()
        {
            InitializeComponent();
        }

        private void alveroDeleteButton_Click(object sender, System.EventArgs e)
        {
            // The active child of the main desktop window decides which record gets deleted.
            System.Windows.Forms.Form activeForm = mmAppDesktop.MainForm.GetActiveForm();
            alveroBusinessForm BusForm = activeForm as alveroBusinessForm;
            // Forms that are not alveroBusinessForm are ignored, so the button does nothing for
            // them instead of throwing.
            if (BusForm != null)
            {
                BusForm.alveroDelete();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroDeleteButton_Click);
        }
    }
}
