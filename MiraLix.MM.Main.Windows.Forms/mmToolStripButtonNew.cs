using System;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

using Font=System.Drawing.Font;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Toolbar button that asks the bound business object to add a new record when clicked.
    /// </summary>
    public class mmToolStripButtonNew : mmToolStripButtonBehavior
    {
        // To indicate the status of the new record entry
        public bool Result;

        #region EnableOnAdd

        private bool _enableOnAdd = true;
        /// <summary>
        /// Specifies if the control is enabled when a new record is added to the associated business object.
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        [Description("Specifies if the control is enabled when a new record is added to the associated business object.")]
        [DefaultValue(true)]
        public bool EnableOnAdd
        {
            get { return _enableOnAdd; }
            set { _enableOnAdd = value; }
        }

        #endregion // EnableOnAdd

        private System.ComponentModel.IContainer components = null;

        public mmToolStripButtonNew()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

        }

        /// <summary>
        /// Result is updated only when BindingFlag is true; otherwise it keeps the value from the
        /// previous click. BizObj is passed by reference, so the helper may replace it.
        /// </summary>
        protected virtual void mmToolStripButtonNew_Click(object sender, EventArgs e)
        {
            if (BindingFlag)
            {
                Result = mmButtonHelper.NewHandler(this,
                    this.BindingSource, this.BindingSourceMember, ref BizObj);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design Mode support - required method - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Click += new EventHandler(mmToolStripButtonNew_Click);
        }


    }
}
