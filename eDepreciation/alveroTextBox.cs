/*
 * A text box subclass that owns a component container, which InitializeComponent creates and
 * Dispose releases. Painting is passed straight to the base control.
 */
using System;
using System.Windows.Forms;
using System.Data.Common;
using System.Web;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for alveroTextBox.
    /// </summary>
    public class alveroTextBox : MiraLix.MM.Main.Windows.Forms.mmTextBox
    {
        private System.ComponentModel.Container components = null;

        public alveroTextBox()
        {
            // required initial function
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null) this.components.Dispose();
            }
            // The base disposal runs whether or not disposing is true.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private void textbox_Leave(object sender, System.EventArgs e)
        {
            // Removes leading and trailing white space, so "  abc " becomes "abc".
            this.Text = this.Text.Trim();
        }
    }
}
