using System;
using System.Windows.Forms;

using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel
{
	public class alveroTransferButton : mmToolStripButton
	{
		public alveroTransferButton()
		{
			InitializeComponent();
		}

		private void alveroTransferButton_Click(object sender, System.EventArgs e)
		{
			// Acts only when the active form is an alveroBusinessForm; any other form, or none, is
			// ignored.
			Form oFrmActive = mmAppDesktop.MainForm.GetActiveForm();
			alveroBusinessForm oBizForm = oFrmActive as alveroBusinessForm;

			if (oBizForm != null)
			{
				oBizForm.alveroTransfer();
			}
		}

		private void InitializeComponent()
		{
			this.Click += new System.EventHandler(this.alveroTransferButton_Click);
		}
	}
}
