using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Represents a save button control, which commits current record edits to the database, using the standard save function defined in the mmBaseBusinessObject class.
	/// </summary>
	/// <remarks>
	/// This control may or may not be automatically disabled when bound to an empty table, and enabled when bound to a table containing data, depending on the value of the AutoSetEnabled property.
	/// </remarks>
	[ToolboxItem(true)]
	public class mmUltraButtonSave : mmUltraButtonBehavior
	{

		#region Control Variables

		/// <summary>
		/// Holds the outcome of the last save; it stays unchanged when BindingFlag is false.
		/// </summary>
		public mmSaveDataResult Result;
		/// <summary>
		/// Stored only; whatever enables the button after a record is added must read this flag.
		/// </summary>
		private bool _enableOnAdd = true;
		private System.ComponentModel.Container components = null;

		#endregion

		#region Control Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="mmUltraButtonSave"/> class.
		/// </summary>
		public mmUltraButtonSave()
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
			// mmUltraButtonSave
			// 
			this.Text = "&Save";
			this.Click += new System.EventHandler(this.mmUltraButtonSave_Click);

		}
		#endregion
		#endregion

		#region Control Properties

		[
		Browsable(true),
		Category("Data"),
		DefaultValue(true),
		Description("Specifies if the control is enabled when a new record is added to the associated business object.")
		]
		public bool EnableOnAdd
		{
			get
			{
				return this._enableOnAdd;
			}
			set
			{
				this._enableOnAdd = value;
			}
		}
		#endregion

		#region Control Methods

		protected virtual void mmUltraButtonSave_Click(object sender, System.EventArgs e)
		{
			// With automatic binding turned off the click does nothing and Result keeps its
			// previous value.
			if (this.BindingFlag == true)
			{
				// BizObj is passed by reference, so the helper may replace the business object
				// this button uses.
				this.Result = mmButtonHelper.SaveHandler(this, this.BindingSource, this.BindingSourceMember, ref this.BizObj);
			}
		}
		#endregion

	}
}
