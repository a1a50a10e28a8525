using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Represents a new button control, which asks the associated mmBaseBusinessObject to create and select a new record.
	/// </summary>
	/// <remarks>
	/// This control may automatically not be enabled when bound to an empty table, and enabled when bound to a table containing data, depending on the value of the AutoSetEnabled property.
	/// If you set the AutoSetEnabled property to false, you'll almost certainly want to programatically enable the control after initialization.
	/// </remarks>
	[ToolboxItem(true)]
	public class mmUltraButtonNew : mmUltraButtonBehavior
	{
		#region Control Variables

		/// <summary>
		/// True or false outcome of the last new-record request; it stays unchanged when
		/// BindingFlag is false.
		/// </summary>
		public bool Result;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Control Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="mmUltraButtonNew"/> class.
        /// </summary>
		public mmUltraButtonNew()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// mmUltraButtonNew
			// 
			this.Text = "&New";
			this.Click += new System.EventHandler(this.mmUltraButtonNew_Click);

		}
		#endregion
		#endregion

		#region Control Methods

		protected virtual void mmUltraButtonNew_Click(object sender, System.EventArgs e)
		{
			// With automatic binding turned off the click does nothing.
			if (this.BindingFlag == true)
			{
				// BizObj is passed by reference, so the helper may replace the business object
				// this button uses.
				this.Result = mmButtonHelper.NewHandler(this, this.BindingSource, this.BindingSourceMember, ref this.BizObj);
			}
		}
		#endregion

	}
}
