using System.Windows.Forms;
using System.ComponentModel;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Base class for toolbar buttons that exhibit specialized behavior 
    /// (e.g., file saving, file opening, printing, etc.)
    /// </summary>
    public class mmToolBarButtonBehavior : mmToolBarButton
    {
        /// <summary>
        /// Business object
        /// </summary>
        protected mmBaseBusinessObject BizObj;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor for base toolbar button for business-specific behavior
        /// </summary>
        public mmToolBarButtonBehavior()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // An empty BindingProperty makes OnBindData skip binding, so behavior buttons are not
            // bound unless a subclass or the designer sets a property.
            BindingProperty = "";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
					components.Dispose();
				}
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
        }
		#endregion

        /// <summary>
        /// Gets a business object from the parent form using the current instance's BindingSource property.
        /// </summary>
        /// <param name="parentForm">mmBusinessBaseForm to get the bizobj from.</param>
        /// <returns>mmBaseBusinessObject</returns>
        public virtual mmBaseBusinessObject GetBizObj(mmBusinessBaseForm parentForm)
        {
            // BindingSource may come from the parent toolbar when the button has none of its own.
            return mmButtonHelper.GetBizObj(parentForm, this.BindingSource);
        }

        /// <summary>
        /// Gets a business object from the current instance's parent form using the current instance's BindingSource property.
        /// </summary>
        /// <returns>mmBaseBusinessObject</returns>
        public virtual mmBaseBusinessObject GetBizObj()
        {
            mmBusinessBaseForm parentForm;
            // The owning business form is found through the form manager rather than a direct
            // parent reference.
            parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
            return GetBizObj(parentForm);
        }

        /// <summary>
        /// OnBindData event
        /// </summary>
        /// <param name="bindingSource">bindingSource</param>
        /// <param name="e">mmBusinessStateChangeEventArgs</param>
        public override void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // This guard is what turns off the base binding and the BindData event while
            // BindingProperty is null or empty.
            if (!mmString.Empty(this.BindingProperty))
            {
                base.OnBindData(bindingSource, e);
            }
        }

        /// <summary>
        /// Gets the setting for the toolbar's enabled property depending on the state of the bizobj.
        /// </summary>
		/// <param name="bizObj">Business object that's bound to the button.</param>
		/// <returns>Enabled setting for the button.</returns>
        protected virtual bool GetEnabledSetting(mmBaseBusinessObject bizObj)
        {
            // The enabled state depends on the bound object together with this button's source and
            // member, and the source may be inherited from the toolbar.
            return mmButtonHelper.GetEnabledSetting(bizObj, this.BindingSource, this.BindingSourceMember);
        }

        /// <summary>
        /// Gets the table and dataview names for the binding source member.
		/// </summary>
		/// <param name="ds">mmDataSet to get the binding info for.</param>
        /// <param name="tableName">Name of the data table the fields resides in.</param>
        /// <param name="dataViewName">Name of the data view the fields resides in.</param>
        protected virtual void GetBindingInfo(mmDataSet ds, out string tableName, out string dataViewName)
        {
            // Both out values come from the helper and are derived from BindingSourceMember
            // against the given data set.
            mmButtonHelper.GetBindingInfo(this.BindingSourceMember, ds, out tableName, out dataViewName);
        }
    }
}
