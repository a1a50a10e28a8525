/*
 * Delete button that, when clicked, passes its bound business object to
 * mmButtonHelper.DeleteHandler and stores the outcome in Result. It also sets its own enabled
 * state from business-object state changes through mmButtonHelper, passing EnableOnAdd so the add
 * state can be handled on its own.
 */
using System;
using System.Windows.Forms;

using MiraLix.MM.Main.Business;


namespace MiraLix.MM.Main.Windows.Forms
{
    [System.ComponentModel.ToolboxItem(true)]
    public class mmButtonDelete : mmButtonBehavior
    {
        public bool Result;
        public mmButtonDelete()
        {
            this.InitializeComponent();
        }

        private bool _enableOnAdd = true;
        [System.ComponentModel.Category("Data"),
        System.ComponentModel.Browsable(true),
        System.ComponentModel.DefaultValue(true),
        System.ComponentModel.Description("Specifies if the control is enabled when a new record is added to the associated business object."),
        ]
        public bool EnableOnAdd
        {
            get { return this._enableOnAdd; }
            set { this._enableOnAdd = value; }
        }

        private void InitializeComponent()
        {
            this.Text = "&Delete";

            this.Click += new EventHandler(this.mmButtonDelete_Click);
        }

        public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            base.StateChangeHandler(bizObj, e);
            // This runs after the base handler, so the helper's answer replaces any Enabled value
            // the base handler set.
            this.Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, this.BindingSource, this.BindingSourceMember, this.EnableOnAdd);
        }

        protected virtual void mmButtonDelete_Click(object sender, EventArgs e)
        {
            // When binding is off nothing is deleted and Result keeps its earlier value. BizObj is
            // passed by ref so the helper can replace it.
            if (this.BindingFlag == true)
                this.Result = mmButtonHelper.DeleteHandler(this, this.BindingSource, this.BindingSourceMember, ref this.BizObj);
        }
    }
}
