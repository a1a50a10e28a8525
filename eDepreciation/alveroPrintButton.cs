using System;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Toolbar button that prints from the active form.
    /// </summary>
    public class alveroPrintButton : mmToolStripButton
    {
        public alveroPrintButton()
        {
            InitializeComponent();
        }

        private void alveroPrintButton_Click(object sender, EventArgs e)
        {
            Form activeForm = mmAppDesktop.MainForm.GetActiveForm();
            // Forms that are not alveroBusinessForm give null here, so the click does nothing on
            // them.
            alveroBusinessForm bForm = activeForm as alveroBusinessForm;
            if (bForm != null)
            {
                bForm.alveroPrint();
            }
        }

        private void InitializeComponent()
        {
            this.Click += new System.EventHandler(this.alveroPrintButton_Click);
        }
    }
}
