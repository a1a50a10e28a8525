using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Summary description for ILBaseForm.
	/// </summary>
	public class ILBaseForm : MiraLix.MM.Main.Windows.Forms.mmBaseForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Runs after the mmBaseForm constructor, so registration and language setup are already
		/// done when this caption is set.
		/// </summary>
		public ILBaseForm()
		{			
			InitializeComponent();						
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Text = "ILBaseForm";
		}
		#endregion
	}
}
