using System;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
	public class alveroSearchButton : mmToolStripButton
	{
		public alveroSearchButton()
		{
			InitializeComponent();
		}

		private void alveroSearchButton_Click(System.Object sender, System.EventArgs e)
		{

			Form mform = mmAppDesktop.MainForm.GetActiveForm();
			alveroBusinessForm activeForm = mform as alveroBusinessForm;
			// Does nothing when there is no active form or it is not an alveroBusinessForm.
			if (activeForm != null) {
				activeForm.alveroSearch();
			}
		}

		private void InitializeComponent()
		{
			this.Click += new System.EventHandler(this.alveroSearchButton_Click);
		}

	}
}
