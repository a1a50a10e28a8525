/*
 * Tool strip counterpart of mmButtonBehavior, plus a Delete button. The base turns off property
 * binding and finds its business object through the parent business form. The Delete button passes
 * its clicks and state changes to mmButtonHelper. Each class keeps its own components container
 * and disposes it before passing Dispose up the chain.
 */
using System;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using System.ComponentModel;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
  public class mmToolStripButtonBehavior: mmToolStripButton
  {
    protected mmBaseBusinessObject BizObj;
    private System.ComponentModel.IContainer components = null;

    public mmToolStripButtonBehavior()
        : base()
    {
      InitializeComponent();

      // An empty BindingProperty makes the OnBindData override skip binding, so the state changes
      // that mmToolStripButton forwards never write data into this button.
      BindingProperty = "";
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #region dispose code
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

    #region base class logic
    public virtual mmBaseBusinessObject GetBizObj(mmBusinessBaseForm parentForm)
    {
      return mmButtonHelper.GetBizObj(parentForm, BindingSource);
    }
    public virtual mmBaseBusinessObject GetBizObj()
    {
      // The form manager is created on first use, and it finds the business form that contains
      // this item.
      mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
      return GetBizObj(parentForm);
    }

    public override void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
    {
      if (!mmString.Empty(BindingProperty))
      {
        base.OnBindData(bindingSource, e);
      }
    }
    protected virtual bool GetEnabledSetting(mmBaseBusinessObject bizObj)
    {
      return mmButtonHelper.GetEnabledSetting(bizObj, BindingSource, BindingSourceMember);
    }

    protected virtual void GetBindingInfo(mmDataSet ds, out string tableName, out string dataViewName)
    {
      mmButtonHelper.GetBindingInfo(BindingSourceMember, ds, out tableName, out dataViewName);
    }

	  #endregion
  } 

  public class mmToolStripButtonDelete : mmToolStripButtonBehavior
  {
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Answer from the helper for the latest delete click; it stays false until then and is left
    /// unchanged when BindingFlag is off.
    /// </summary>
    public bool Result = false;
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

    public mmToolStripButtonDelete()
    {
      InitializeComponent();

    }

    /// <summary>
    /// Wires the click handler only; no caption is set here, so the text is whatever is assigned
    /// elsewhere.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Click += new System.EventHandler(this.mmToolStripButtonDelete_Click);
    }
    #region event handlers

    private bool _enableOnAdd = true;
    /// <summary>
    /// Specifies if the control is enabled when a new record is added to the associated business object.
    /// </summary>
    [Description("Specifies if the control is enabled when a new record is added to the associated business object.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("Data")]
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
    public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      base.StateChangeHandler(bizObj, e);
      // The base handler runs first and calls OnBindData on qualifying states, which does nothing
      // here because BindingProperty is empty. Enabled then takes mmButtonHelper's answer, which
      // includes EnableOnAdd.
      this.Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, BindingSource,  BindingSourceMember,  EnableOnAdd);
    }
    protected virtual void mmToolStripButtonDelete_Click(object sender, System.EventArgs e)
    {
      if (BindingFlag)
      {
        // BizObj is passed by reference so the helper can fill or replace the cached business
        // object for later clicks.
        Result = mmButtonHelper.DeleteHandler(this, BindingSource, BindingSourceMember, ref BizObj);
      }
    }
    #endregion
  } 
}
