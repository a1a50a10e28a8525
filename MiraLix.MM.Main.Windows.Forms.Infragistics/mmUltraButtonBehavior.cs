using System;
using System.Windows.Forms;
using System.ComponentModel;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// Summary description for mmUltraButtonBehavior.
	/// </summary>
	[ToolboxItem(false)]
	public class mmUltraButtonBehavior : MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraButton
	{
		#region Fields

		/// <summary>
		/// Filled by the cancel handler through a ref argument; null until a click resolves a
		/// business object.
		/// </summary>
		protected mmBaseBusinessObject BizObj = null;

		private System.ComponentModel.Container components = null;

		#endregion Fields
		#region Additional Constructors

		/// <summary>
		/// Constructor for mmUltraButtonBehavior
		/// </summary>
		public mmUltraButtonBehavior()
		{
			//
			// Initialize properties
			// not senstive to a particular bindingsourcemember, but do want to save if current table has saveable data
			//
			this.BindingProperty = "";

			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();

		}//public mmUltraButtonBehavior()

		#endregion Additional Constructors
		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// Managed children are released only on explicit dispose; the base button's own
			// container is disposed by base.Dispose.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();

				}//if(components != null)

			}//if(disposing)

			// Always called last so the base class releases its container and handles after this
			// class's.
			base.Dispose(disposing);

		}//protected override void Dispose(bool disposing)

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();

		}//private void InitializeComponent()

		#endregion Component Designer generated code
		#region Properties

		/// <summary>
		/// Overriden to prevent designer from serializing these values
		/// </summary>
		[DefaultValue("")]

		public override string Text
		{
			get { return base.Text; }
			set
			{
				//only set if run-time, or not the designer-supplied default name
				if (!this.DesignMode || !value.StartsWith(this.Name))
				{
					// In design mode a value that starts with the control name is dropped, e.g.
					// "mmUltraButtonCancel1" for a control of that name; a null value in design
					// mode throws here.
					base.Text = value;

				}//if(!this.DesignMode || !value.StartsWith(this.Name))
			}//set

		}//public override string Text

		#endregion Properties
		#region Interface - ImmMMButton

        /// <summary>
        /// Retrieves the business object this button works against from the given form
        /// </summary>
        /// <param name="parentForm">Form housing the business object</param>
        /// <returns>Business object</returns>
        public mmBaseBusinessObject GetBizObj(mmBusinessBaseForm parentForm)
        {
            // Resolves the business object by the BindingSource name, so an empty source name
            // reaches the helper unchanged.
            return (mmButtonHelper.GetBizObj(parentForm, this.BindingSource));
        }

        /// <summary>
        /// Retrieves the business object this button works against from its parent business form
        /// </summary>
        /// <returns>Business object</returns>
        public mmBaseBusinessObject GetBizObj()
        {
            // The cast throws if the form manager returns a parent that is not an
            // mmBusinessBaseForm.
            mmBusinessBaseForm localparentForm = (mmBusinessBaseForm)mmAppDesktop.FormMgr.GetParentBusinessForm(this);
            return (this.GetBizObj(localparentForm));
        }

		#endregion Interface - ImmMMButton
		#region ImmBindingSimple Overridden Behavior

		/// <summary>
		/// Interface method called by binding strategy to setup simple data bindings
		/// </summary>
		/// <param name="bindingSource">Business object to bind</param>
		/// <param name="e">State change event args</param>
		public override void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			//simple way for behavior controls to bind to their form's currency
			if (!mmString.Empty(this.BindingProperty))
			{
				// The constructor clears BindingProperty, so by default this is skipped and the
				// button is never bound to a member unless a property is set.
				base.OnBindData(bindingSource, e);

			}//if(!mmString.Empty(this.BindingProperty))

		}//public override void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)

		#endregion ImmBindingSimple Overridden Behavior
		#region Overridable Methods

		/// <summary>
		/// Controls for which this method should not be overridden - mmTreeViewNavigate
		/// </summary>
		/// <param name="bizObj">Business object to check</param>
		/// <returns>True if the button should be enabled</returns>
		protected virtual bool GetEnabledSetting(mmBaseBusinessObject bizObj)
		{
			// Passes both the source and member names; an empty member is passed through
			// unchanged.
			return (mmButtonHelper.GetEnabledSetting(bizObj, this.BindingSource, this.BindingSourceMember));

		}//protected virtual bool GetEnabledSetting(mmBaseBusinessObject bizObj)

		/// <summary>
		/// Controls for which this method should not be overridden - mmTreeViewNavigate
		/// </summary>
		/// <param name="ds">Data set holding the bound data</param>
		/// <param name="tableName">Name of the bound table</param>
		/// <param name="dataViewName">Name of the bound data view</param>
		protected virtual void GetBindingInfo(mmDataSet ds, out String tableName, out String dataViewName)
		{
			mmButtonHelper.GetBindingInfo(this.BindingSourceMember, ds, out tableName, out dataViewName);

		}//protected virtual void GetBindingInfo(mmDataSet ds, out String tableName, out String dataViewName)

		#endregion Overridable Methods
	}//public class mmUltraButtonBehavior : mmUltraButton
}//namespace MiraLix.MM.Main.Windows.Forms.Infragistics
