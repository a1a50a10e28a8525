/*
 * A toolstrip Save button. A click, or a call to Save, passes the button, its BindingSource and
 * BindingSourceMember, and the BizObj field to mmButtonHelper.SaveHandler, and stores the returned
 * mmSaveDataResult in Result. Both paths do this only when BindingFlag is true; otherwise Result
 * keeps its previous value. When the business object's state changes, Enabled is set from
 * mmButtonHelper.StateChangeHandler, which also receives EnableOnAdd.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;


namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Summary description for mmToolStripButtonSave.
	/// </summary>
	public class mmToolStripButtonSave : mmToolStripButtonBehavior
	{
        #region private fields
        private System.ComponentModel.IContainer components = null;
        private bool _enableOnAdd = true;
        /// <summary>
        /// Holds the result of the last save that actually ran; a click or Save call with
        /// BindingFlag false leaves it unchanged.
        /// </summary>
        public mmSaveDataResult Result;
        #endregion

        #region public properties
        [Browsable(true),
        DefaultValue(true),
        Category("Data"),
        Description("Specifies if the control is enabled when a new record is added to the associated business object.")]
        public bool EnableOnAdd
        {
            get
            {
                return _enableOnAdd;
            }
            set
            {
                _enableOnAdd = value;
            }
        }
        #endregion

        #region public constructors, destructors
        /// <summary>
        /// InitializeComponent creates the components container and subscribes the Click handler
        /// once per instance.
        /// </summary>
        public mmToolStripButtonSave() : base()
        {
            InitializeComponent();
        }
        #endregion

        #region protected/public functions
        public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            // The base handler runs first, then Enabled is overwritten with the helper's result,
            // so any Enabled value the base handler set is replaced.
            base.StateChangeHandler(bizObj, e);
            this.Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, this.BindingSource, this.BindingSourceMember, this.EnableOnAdd);
        }

        /// <summary>
        /// Runs the same save as a click, so code can trigger a save without a UI event.
        /// </summary>
        public virtual void Save()
        {
            if (BindingFlag)
                Result = mmButtonHelper.SaveHandler(this, BindingSource, BindingSourceMember, ref BizObj);
        }

        protected virtual void mmToolStripButtonSave_Click(object sender, System.EventArgs e)
        {
            // BizObj is passed by ref, so SaveHandler can assign a different object to the field.
            if (BindingFlag)
                Result = mmButtonHelper.SaveHandler(this, BindingSource, BindingSourceMember, ref BizObj);
        }
        #endregion

        #region protected overriden member functions
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Click += new System.EventHandler(mmToolStripButtonSave_Click);
        }
        #endregion
    }
}
