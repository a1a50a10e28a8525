using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for alveroDisposeButton.
	/// </summary>
	public class alveroDisposeButton : mmToolStripButton
	{
		//--- Constructor/Destructor
		public alveroDisposeButton()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Calls alveroDispose only when the active form is an alveroBusinessForm; any other form,
		/// or no active form, is left alone.
		/// </summary>
		private void alveroDisposeButton_Click(object sender, System.EventArgs e)
		{
			//--- Cast the forms to call dispose
			Form oForm;
			alveroBusinessForm oBusForm;
			oForm = mmAppDesktop.MainForm.GetActiveForm();
			oBusForm = oForm as alveroBusinessForm;
			if(oBusForm != null)
			{
				oBusForm.alveroDispose();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.Click += new System.EventHandler(this.alveroDisposeButton_Click);
		}
		#endregion

    }
}
