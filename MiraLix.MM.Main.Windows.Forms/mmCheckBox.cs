/*
 * A check box wired into three framework services: security, simple data binding and localization.
 * The constructor registers it for localization when the application is running with localization
 * on, and keeps the starting language in CurrentLanguage. Text and ToolTipText store the caller's
 * value in OriginalText and OriginalToolTipText and show a translated form, so LocalizeHandler can
 * retranslate from the originals whenever the language changes. Binding goes through the
 * framework's binding strategies. When the bound property is Checked, format and parse handlers
 * map database nulls to and from the indeterminate state of a three-state box. The security
 * members record the access level and setup mode and pass them to the framework's security
 * helpers.
 */
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace MiraLix.MM.Main.Windows.Forms
{
  [System.Drawing.ToolboxBitmap(typeof(CheckBox))]
  [DefaultProperty("Checked")]
  public class mmCheckBox : CheckBox, ImmBindingSimple, ImmUISecurity,
    ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable
  {
    /// <summary>
    /// The untranslated value goes into OriginalText before the translated one is shown, so later
    /// language switches start from the source string and not from an earlier translation.
    /// </summary>
    public override string Text
    {
      get { return base.Text; }
      set
      {
        OriginalText = value;
        base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
      }
    }
    /// <summary>
    /// The last level given to AccessLevel; the getter returns it, while the helper called in the
    /// setter applies it to the control.
    /// </summary>
    mmSecurityAccessLevel _accessLevel;
    /// <summary>
    /// Icon returned by AddSecurityIcon while security setup is on; it is handed back to
    /// RemoveSecurityIcon when setup is turned off.
    /// </summary>
    protected mmSecuritySetupIcon SecuritySetupIcon;

    private bool _autoSetEnabled = true;
    /// <summary>
    /// Guid.Empty until an ID is assigned; assigning one registers the control with the security
    /// strategy.
    /// </summary>
    private Guid _controlID = Guid.Empty;
    private bool _securitySetup = false;
    private string _bindingSourceMember;
    private string _bindingSource = null;
    /// <summary>
    /// Default bound property; RegisterBindingFormatEventHandlers attaches the null handlers only
    /// when the binding targets Checked.
    /// </summary>
    private string _bindingProperty = "Checked";
    private bool _bindingFlag = true;
    private bool _localize = true;

    /// <summary>
    /// Backing delegate for the BindData event, raised by OnBindData after the framework binding.
    /// </summary>
    private event mmBindDataDelegate BindDataEvent;

    public mmCheckBox()
    {
      // ADD This to your control constructor to
      // enable localization, e.g.: mm is enabled at Form level
      if (mmAppBase.IsRunning && mmAppBase.Localize)
      {
        // Registration returns the language the control starts in, and Text and ToolTipText are
        // translated with it; in the designer or with localization off, CurrentLanguage stays
        // null.
        CurrentLanguage =
          mmLocalizeStrategy.RegisterLocalizableControl(this);
      }
      // END ADD
    }
    /// <summary>
    /// Format handler, run when a value moves from the data source into the control. A DBNull
    /// becomes false for a two-state box. For a three-state box the state is forced to
    /// Indeterminate and the value set to true: CheckBox reports Checked as true while
    /// indeterminate, so when the binding then writes Checked = true nothing changes and the
    /// indeterminate state survives, whereas false would reset it to Unchecked.
    /// </summary>
    public virtual void BindingFormatNullHandler(object sender,
      ConvertEventArgs cevent)
    {
      if (cevent.Value == DBNull.Value)
      {
        if (this.ThreeState)
        {
          cevent.Value = true;
          this.CheckState = CheckState.Indeterminate;
        }
        else
        {
          cevent.Value = false;
        }
      }
    }
    /// <summary>
    /// Parse handler, run when the control's value goes back to the data source. An indeterminate
    /// three-state box writes DBNull, mirroring the format handler, so a null round-trips
    /// unchanged; in any other case the parsed value passes through untouched.
    /// </summary>
    public virtual void BindingParseNullHandler(object sender,
      ConvertEventArgs cevent)
    {
      if ((this.ThreeState) && (this.CheckState == CheckState.Indeterminate))
      {
        cevent.Value = DBNull.Value;
      }
    }
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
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

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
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
        // Each assignment registers again, including a reassignment of the same ID.
        RegisterSecurity();
      }
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public virtual bool SecuritySetup
    {
      get { return _securitySetup; }
      set
      {
        _securitySetup = value;
        if (value)
        {
          // The returned icon is kept because the off branch needs it to remove the same icon.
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

    /// <summary>
    /// A CheckBox has no ReadOnly property, so read-only access disables the control; SetAccessNone
    /// only hides it and leaves Enabled as it was.
    /// </summary>
    public virtual void SetAccessFull() { this.Enabled = true; this.Visible = true; }

    public virtual void SetAccessNone() { this.Visible = false; }

    public virtual void SetAccessReadOnly() { this.Enabled = false; this.Visible = true; }

    // Data Bind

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
        // With a binding source name set, the control is unregistered before the member changes
        // and registered again afterward, so the strategy holds the new member; with no source
        // name only the registration runs.
        if ((_bindingSource != "") && (_bindingSource != null))
        {
          mmBindingStrategyBase.UnregisterBoundControl(this);
        }
        _bindingSourceMember = value;
        mmBindingStrategyBase.RegisterBoundControl(this);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue("Checked")]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("The control property to data bind.")]
    public virtual string BindingProperty
    {
      get { return _bindingProperty; }
      set { _bindingProperty = value; }
    }

    public virtual void RegisterBindingFormatEventHandlers(Binding b)
    {
      // Only a binding to Checked gets the null handlers; bindings to any other property keep the
      // default conversion.
      if (b.PropertyName == "Checked")
      {
        b.Format += new ConvertEventHandler(BindingFormatNullHandler);
        b.Parse += new ConvertEventHandler(BindingParseNullHandler);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(true)]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("Specifies if the control is automatically bound.")]
    public virtual bool BindingFlag
    {
      get { return _bindingFlag; }
      set { _bindingFlag = value; }
    }

    public virtual event mmBindDataDelegate BindData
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
      // With BindingFlag off the control is skipped entirely: neither the framework binding nor
      // the BindData callback runs.
      if (BindingFlag)
      {
        mmBindingStrategySimple.BindData(this, bindingSource, e);
        // Client callback
        if (BindDataEvent != null)
        {
          // Raised only after the strategy has bound the control, so subscribers run after the
          // framework binding.
          BindDataEvent(this, new mmBindDataEventArgs(bindingSource));
        }
      }
    }

    public virtual DataRowView NavigateData(BindingContext bindingContext,
      mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      // The binding strategy moves to the requested position for this control's business object
      // and returns the row view it yields.
      return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
    }

    public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,
      mmBusinessStateChangeEventArgs e)
    {
      mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
    }
    
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(null)]
    [System.ComponentModel.Category("Data")]
    [System.ComponentModel.Description("The name of the source business object class to bind this control.")]
    [System.ComponentModel.Editor
      (typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public virtual string BindingSource
    {
      get { return _bindingSource; }
      set { _bindingSource = value; }
    }

    // Begin ImmLocalizeText
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public virtual string OriginalText
    {
      get { return _originalText; }
      set { _originalText = value; }
    }

    public virtual void LocalizeText(object languagePK)
    {
      // Translates from OriginalText, not from the current Text, so repeated language switches
      // never translate an already translated string; CurrentLanguage is not changed here.
      base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
    }
    public virtual void LocalizeText()
    {
      LocalizeText(CurrentLanguage);
    }

    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [System.ComponentModel.Browsable(false)]
    public virtual string OriginalToolTipText
    {
      get { return _originalToolTipText; }
      set { _originalToolTipText = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("Tool tip text")]
    [System.ComponentModel.DefaultValue(null)]
    public virtual string ToolTipText
    {
      get { return _toolTipText; }
      set
      {
        OriginalToolTipText = value;
        // The translated tip is kept only in the private field; nothing in this class passes it to
        // a ToolTip component.
        _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
      }
    }
    public virtual void LocalizeToolTipText(object languagePK)
    {
      _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
    }

    [System.ComponentModel.Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual object CurrentLanguage
    {
      get { return _currentLanguage; }
      set { _currentLanguage = value; }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.Category("Appearance")]
    [System.ComponentModel.Description("Specifies if the control should be localized")]
    [System.ComponentModel.DefaultValue(true)]
    public virtual bool Localize
    {
      get { return _localize; }
      set { _localize = value; }
    }

    private object _currentLanguage;
    private string _originalText;
    private string _originalToolTipText;
    private string _toolTipText;

    public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
    {
      // The language is stored before translating so that later assignments to Text or ToolTipText
      // use it as well.
      CurrentLanguage = e.CurrentLanguage;
      LocalizeText(CurrentLanguage);
      LocalizeToolTipText(CurrentLanguage);
    }
    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // Only a form-level setup collects text: both original strings, untranslated, are handed to
      // the message manager.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
      {
        e.MessageManager.AddLocalizeSetupText(OriginalText);
        e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
      }
    }
    // End ImmLocalizable

  }
}
