/*
 * A toolbar button that deletes the current record of its bound business object and enables or
 * disables itself as that object's state changes. Delete passes the button, its binding names and
 * the inherited BizObj field to mmButtonHelper.DeleteHandler. That helper resolves the object and
 * the hosting form, and the outcome is kept in Result.
 */
using System.ComponentModel;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms {
    public class mmToolBarButtonDelete : mmToolBarButtonBehavior {

        #region Constructors and destructors
        public mmToolBarButtonDelete() {
            InitializeComponent();
        }
		#endregion

		#region Public Properties
		/// <summary>
		/// Backs EnableOnAdd; by default the button stays enabled after a record is added.
		/// </summary>
		private bool _enableOnAdd = true;
		[DefaultValue(true),
		Category("Data"),
		Description("Specifies if the control is enabled when a new record is added to the associated business object."),
		Browsable(true)]
		public bool EnableOnAdd {
			get {
				return _enableOnAdd;
			}
			set {
				_enableOnAdd = value;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Component Designer Members
		private System.ComponentModel.Container components = null;

        private void InitializeComponent() {
			components = new System.ComponentModel.Container();
		}
		#endregion

        public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
            base.StateChangeHandler(bizObj, e);
            // Runs after the base handler, so the helper's enabled decision is the last one
            // applied.
            Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, BindingSource, BindingSourceMember, EnableOnAdd);
        }
        
        // Public field holding the result of the last Delete action
        public bool Result;
        
        public virtual void Delete() {
            // When BindingFlag is off no delete happens, and Result keeps its previous value.
            if (BindingFlag)
                Result = mmButtonHelper.DeleteHandler(this, BindingSource, BindingSourceMember, ref BizObj);
        }
	}
}
