/*
 * A tab page with the framework's security and simple data binding, bound to Text by default, and
 * with no localization. Setting ControlID registers the page with the security strategy, and the
 * AccessLevel setter hands the level to the UI helper. OnBindData runs the framework binding and
 * then the BindData callback, unless BindingFlag is off. Changing BindingSourceMember re-registers
 * the page with the binding strategy.
 */
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
  [System.Drawing.ToolboxBitmap(typeof(TabPage))]
  public class mmTabPage : System.Windows.Forms.TabPage, ImmBindingSimple, ImmUISecurity
  {
    /// <summary>
    /// The last level given to AccessLevel; the helper called in the setter applies it to the page.
    /// </summary>
    mmSecurityAccessLevel _accessLevel;
    /// <summary>
    /// Icon returned by AddSecurityIcon while setup is on, kept so that turning setup off can
    /// remove the same icon.
    /// </summary>
    protected mmSecuritySetupIcon SecuritySetupIcon;

    private bool _autoSetEnabled = true;
    private bool _securitySetup = false;

    /// <summary>
    /// Guid.Empty until an ID is assigned; each assignment registers the page with the security
    /// strategy.
    /// </summary>
    private Guid _controlID = Guid.Empty;
    private bool _bindingFlag = true;
    private string _bindingSource = null;
    private string _bindingSourceMember;
    /// <summary>
    /// Text is the default bound property, so a bound page shows the member's value as its tab
    /// caption.
    /// </summary>
    private string _bindingProperty = "Text";

    private event mmBindDataDelegate BindDataEvent;

    /// <summary>
    /// Unlike the check box and rich text box, the page does not register for localization.
    /// </summary>
    public mmTabPage()
    {
    }

    // Security

    //ADD
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("Specifies if the control is automatically " +
        "disabled when bound to an empty table, and enabled when bound to a " +
        "table containing data (while respecting security state).")]
    [System.ComponentModel.DefaultValue(true)]
    public virtual bool AutoSetEnabled
    {
      get { return _autoSetEnabled; }
      set { _autoSetEnabled = value; }
    }

    //END ADD

    public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
    {
      SecuritySetup = e.SetupFlag;
    }

    [System.ComponentModel.Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual mmSecurityAccessLevel AccessLevel
    {
      get { return _accessLevel; }
      set
      {
        _accessLevel = value;
        // The field is stored first so the getter already reports the new level while the helper
        // applies it.
        mmUIHelper.SetSecurityAccessLevel(this, value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("Security")]
    [System.ComponentModel.Description("Unique security control ID.")]
    [System.ComponentModel.DefaultValue(null)]
    [System.ComponentModel.Editor
      (typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public virtual Guid ControlID
    {
      get { return _controlID; }
      set
      {
        _controlID = value;
        RegisterSecurity();
      }
    }

    [System.ComponentModel.Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool SecuritySetup
    {
      get { return _securitySetup; }
      set
      {
        _securitySetup = value;
        if (value)
        {
          // The returned icon is kept because the off branch passes it back for removal.
          SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
        }
        else
        {
          mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
        }
      }
    }

    public virtual void RegisterSecurity()
    {
      mmUISecurityStrategy.RegisterSecureControl(this);
    }

    public virtual void SetAccessFull() { this.Enabled = true; this.Visible = true; }

    /// <summary>
    /// No access only hides the page; Enabled keeps whatever value it had.
    /// </summary>
    public virtual void SetAccessNone() { this.Visible = false; }

    /// <summary>
    /// A TabPage has no ReadOnly property; read-only access sets Enabled and Visible to true, the
    /// same as full access.
    /// </summary>
    public virtual void SetAccessReadOnly() { this.Enabled = true; this.Visible = true; }

    // Data Bind

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("Specifies if the control is automatically bound.")]
    public bool BindingFlag
    {
      get { return _bindingFlag; }
      set { _bindingFlag = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("The name of the source business object class to bind this control.")]
    [System.ComponentModel.Editor
      (typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public virtual string BindingSource
    {
      get { return _bindingSource; }
      set { _bindingSource = value; }
    }
    public event mmBindDataDelegate BindData
    {
      add { BindDataEvent += value; }
      remove
      {
        if (BindDataEvent != null)
        {
          BindDataEvent -= value;
        }
      }
    }
    public virtual void OnBindData(mmBaseBusinessObject bindingSource,
      mmBusinessStateChangeEventArgs e)
    {
      // With BindingFlag off neither the framework binding nor the BindData callback runs.
      if (BindingFlag)
      {
        mmBindingStrategySimple.BindData(this, bindingSource, e);
        // Client callback
        if (BindDataEvent != null)
        {
          BindDataEvent(this, new mmBindDataEventArgs(bindingSource));
        }
      }
    }

    public virtual DataRowView NavigateData(BindingContext bindingContext,
      mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      // The binding strategy moves to the requested position for the page's business object and
      // returns the row view it yields.
      return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
    }

    public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,
      mmBusinessStateChangeEventArgs e)
    {
      mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("")]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("The source business object member to bind this control.")]
    [System.ComponentModel.Editor
      (typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public string BindingSourceMember
    {
      get { return _bindingSourceMember; }
      set
      {
        // With a binding source name set, the page is unregistered before the member changes and
        // registered again afterward; with no source name only the registration runs.
        if ((_bindingSource != "") && (_bindingSource != null))
        {
          mmBindingStrategyBase.UnregisterBoundControl(this);
        }
        _bindingSourceMember = value;
        mmBindingStrategyBase.RegisterBoundControl(this);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("Text")]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("The control property to data bind.")]
    public string BindingProperty
    {
      get { return _bindingProperty; }
      set { _bindingProperty = value; }
    }

    /// <summary>
    /// No format or parse handlers are attached, so bound values go through the binding's default
    /// conversion.
    /// </summary>
    public virtual void RegisterBindingFormatEventHandlers(Binding b)
    {
    }
  }
}
