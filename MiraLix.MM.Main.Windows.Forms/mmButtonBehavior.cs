/*
 * Base and concrete command buttons that act on a business object named by BindingSource. The base
 * class turns off property binding and resolves its business object from the parent business form.
 * The Save and New buttons hand their click and state-change work to mmButtonHelper. Helper calls
 * receive BizObj by reference, so a business object found on one call can be stored in the field
 * and reused on later ones.
 */
using System;
using System.Windows.Forms;
using MiraLix.MM.Main;
using System.ComponentModel;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Security;
using mmAppDesktopInstance=MiraLix.MM.Main.Windows.Forms.mmAppDesktop;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
  /// Summary description for Button.
  /// </summary>
  [ToolboxItem(false)]
  public class mmButtonBehavior : mmButton
  {
    protected mmBaseBusinessObject BizObj;

    public mmButtonBehavior()
        : base()
    {
      // set the binding property to null string so it won't actually bind
      // the button properties don't really bind anyway
      BindingProperty = "";
    }

    [DefaultValue("")]
    public override string Text
    {
        get
        {
            return base.Text;
        }
        set
        {
            // In design mode, values that start with the control's Name are dropped, which keeps
            // designer-generated default text off the button. Captions set in the subclass
            // constructors, such as "&Save", still pass.
            if (!(DesignMode && value.StartsWith(Name)))
            {
                base.Text = value;
            }
        }
    }

    public virtual mmBaseBusinessObject GetBizObj(mmBusinessBaseForm parentForm)
    {
      return mmButtonHelper.GetBizObj(parentForm, this.BindingSource);
    }

    public virtual mmBaseBusinessObject GetBizObj()
    {
      // Locates the enclosing business form through the form manager, which the manager property
      // creates on first use.
      mmBusinessBaseForm parentForm = mmAppDesktopInstance.FormMgr.GetParentBusinessForm(this);
      return GetBizObj(parentForm);
    }

    public override void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
    {
      // An empty BindingProperty, as set in the constructor, skips both the binding strategy and
      // the BindData event. Assigning a property name turns both back on.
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
  }

  [ToolboxItem(true)]
  public class mmButtonSave : mmButtonBehavior
  {
  #region attributes/properties  

  private bool _closeOnSave = false;
  [Category("Behavior")]
  [Browsable(true)]
  [Description("Specifies if the form should automatically be closed after successfully saving")]
  [DefaultValue(false)]
  public bool CloseOnSave
  {
    get
    {
      return _closeOnSave;
    }
    set
    {
      _closeOnSave = value;
    }
  }

  #endregion
  #region private/internal methods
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
  #endregion  
  #region event handlers

  public mmSaveDataResult Result;

  #endregion

	  #region constructor/destructor
  public mmButtonSave()
      : base()
  {
    InitializeComponent();
  }

  private void InitializeComponent()
  {
    this.Text = "&Save";
    this.Click += new System.EventHandler(this.mmButtonSave_Click);
  }
  #endregion
  #region attributes/properties

  public override void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
  {
    base.StateChangeHandler(bizObj, e);
    // The shared handler runs first, and then Enabled is overwritten with mmButtonHelper's answer,
    // which also weighs EnableOnAdd.
    this.Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, 
      BindingSource, 
      BindingSourceMember, 
      EnableOnAdd);
  }
  protected virtual void mmButtonSave_Click(object sender, System.EventArgs e)
  {
    if (BindingFlag)
    {
      // Result keeps the outcome of the latest click so callers can inspect it. The form is closed
      // only when that outcome is RulesPassed and CloseOnSave is set.
      Result = mmButtonHelper.SaveHandler(this, BindingSource, BindingSourceMember, ref BizObj);

      // if the result is success and we want to close the form after successfully saving then close the form
      if ((Result == mmSaveDataResult.RulesPassed) && (CloseOnSave))
      {
        mmButtonHelper.CloseHandler(this);
      }
    }
  }
  #endregion
  }

  [ToolboxItem(true)]
  public class mmButtonNew : mmButtonBehavior
  {
  #region constructor/destructor

  /// <summary>
  /// Holds the helper's answer from the most recent click; it stays false until the first bound
  /// click.
  /// </summary>
  public bool Result = false;

  public mmButtonNew()
      : base()
  {
    InitializeComponent();
  }

  private void InitializeComponent()
  {
    this.Text = "&New";
    this.Click += new System.EventHandler(this.mmButtonNew_Click);
  }
  #endregion
  #region event handlers
  protected virtual void mmButtonNew_Click(object sender, System.EventArgs e)
  {
    if (BindingFlag)
    {
      // Nothing happens when BindingFlag is off, and Result then keeps its previous value.
      Result = mmButtonHelper.NewHandler(this, BindingSource, BindingSourceMember, ref BizObj);
    }
  }
  #endregion
  }
}
