using System;
using System.Windows.Forms;
using System.ComponentModel;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Summary description for mmUltraButtonCancel.
	/// </summary>
	[ToolboxItem(true)]
	public class mmUltraButtonCancel : MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraButtonBehavior
	{
		private System.ComponentModel.Container components = null;

		#region Additional Constructors

		/// <summary>
		/// Constructor for mmUltraButtonCancel
		/// </summary>
		public mmUltraButtonCancel()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

		}//public mmUltraButtonCancel()

		#endregion Additional Constructors

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();

				}//if(components != null)

			}//if(disposing)

			base.Dispose(disposing);

		}//protected override void Dispose(bool disposing)
		
		/// <summary>
		/// Setting Text here goes through the Behavior override, so at design time "&amp;Cancel" is
		/// kept because it does not start with the control name.
		/// </summary>
		private void InitializeComponent()
		{
			this.Text = "&Cancel";
			this.Click += new System.EventHandler(this.mmUltraButtonCancel_Click);

		}//private void InitializeComponent()

		#endregion Component Designer generated code
		#region Base Class Overrides

		/// <summary>
		/// The default Cancel operation
		/// </summary>
		/// <param name="sender">Event sender</param>
		/// <param name="e">Event args</param>
		protected virtual void mmUltraButtonCancel_Click(object sender, EventArgs e)
		{
			//needed for per-control partition setting
			if (this.BindingFlag)
			{
				// BizObj is passed by reference so the helper can store the business object it
				// resolved for later clicks.
				mmButtonHelper.CancelHandler(this, this.BindingSource, this.BindingSourceMember, ref this.BizObj);

			}//if(this.BindingFlag)

		}//protected virtual void mmUltraButtonCancel_Click(object sender, EventArgs e)

		#endregion Base Class Overrides
	}//public class mmUltraButtonCancel : mmUltraButtonBehavior
}//namespace MiraLix.MM.Main.Windows.Forms.Infragistics
