/*
 * A security setup icon tied to one control ID. Clicking it shows the wait cursor, asks the
 * desktop factory for a security setup form built for that ID, and shows that form modally.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	public class mmSecuritySetupFormIcon : MiraLix.MM.Main.Windows.Forms.mmSecuritySetupIcon
	{
		protected Guid ControlID;

		private System.ComponentModel.IContainer components = null;

		public mmSecuritySetupFormIcon(Guid controlID)
		{
			this.ControlID = controlID;
		}

		protected override void mmPictureBox_Click(object sender, System.EventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
			
			// The cast assumes mmAppBase.Factory is an mmFactoryDesktop. Any other factory type
			// makes this line throw InvalidCastException before a form is created.
			mmFactoryDesktop mmFactory = (mmFactoryDesktop)mmAppBase.Factory;
			mmFormSecuritySetupForm securityForm = 
				mmFactory.CreateFormSecuritySetupForm(this.ControlID);
			securityForm.ShowDialog();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
