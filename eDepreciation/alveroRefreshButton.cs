using System;
using MiraLix.MM.Main.Windows.Forms;
using System.Windows.Forms;

namespace ALVERO.Briravel
{
    public class alveroRefreshButton : mmToolStripButton
    {
       public alveroRefreshButton() : base()
        {          
            InitializeComponent();
        }

        private void alveroRefreshButton_Click(object sender, EventArgs e)
        {
            Form thisForm = mmAppDesktop.MainForm.GetActiveForm();

            // Only a form derived from alveroBusinessForm is refreshed. Any other active form is
            // ignored, and so is no active form, because the is test is false for null.
            if (thisForm is alveroBusinessForm)
            {
                ((alveroBusinessForm)thisForm).alveroRefresh();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroRefreshButton_Click);
        }
    }
}
