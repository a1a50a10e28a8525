/*
 * Provides a toolbox button captioned "&Cancel" whose click, when BindingFlag is true, hands its
 * binding source, member and business object to mmButtonHelper.CancelHandler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Exceptions;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxItem(true)]
    public class mmButtonCancel : mmButtonBehavior
    {
        public mmButtonCancel()
        {
            InitializeComponent();
        }

        //  InitializeComponent
        private void InitializeComponent()
        {
            Text = "&Cancel";
            Click += new EventHandler(mmButtonCancel_Click);
        }

        protected virtual void mmButtonCancel_Click(object sender, EventArgs e)
        {
            if (BindingFlag == true)
            {
                // BizObj goes by reference, so the helper can assign a new object to this button's
                // field.
                mmButtonHelper.CancelHandler(this, BindingSource, BindingSourceMember, ref BizObj);
            }
        }
    }
}
