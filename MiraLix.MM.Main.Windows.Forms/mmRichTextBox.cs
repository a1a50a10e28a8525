/*
 * A rich text box with the same framework security and simple data binding as the check box, bound
 * to Text by default. Localization covers only the tool tip: ToolTipText keeps the caller's value
 * in OriginalToolTipText and stores a translated copy, and LocalizeHandler retranslates from that
 * original with the language the event carries. The constructor registers the control for
 * localization when the application is running with localization on. Binding uses the framework
 * strategies with no format or parse handlers, and security setup adds or removes an icon through
 * the security strategy.
 */
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;

namespace MiraLix.MM.Main.Windows.Forms
{
  [System.Drawing.ToolboxBitmap(typeof(RichTextBox))]
  public class mmRichTextBox : RichTextBox, ImmBindingSimple, ImmUISecurity,
    ImmLocalizeToolTip, ImmLocalizeable
  {
    private bool _autoSetEnabled = true;
    /// <summary>
    /// The last level given to AccessLevel; the helper called in the setter applies it to the
    /// control.
    /// </summary>
    mmSecurityAccessLevel _accessLevel;
    /// <summary>
    /// Icon returned by AddSecurityIcon while setup is on, kept so that turning setup off can
    /// remove the same icon.
    /// </summary>
    protected mmSecuritySetupIcon SecuritySetupIcon;

    /// <summary>
    /// Guid.Empty until an ID is assigned; each assignment registers the control with the security
    /// strategy.
    /// </summary>
    private Guid _controlID = Guid.Empty;

    private bool _securitySetup = false;

    private string _bindingSource = null;
    private string _bindingSourceMember;
    private bool _bindingFlag = true;
    /// <summary>
    /// Text is the default bound property; the rich text is not bound unless BindingProperty is
    /// changed.
    /// </summary>
    private string _bindingProperty = "Text";
    private bool _localize = true;

    private string _toolTipText;

    /// <summary>
    /// Backing delegate for the BindData event, raised by OnBindData after the framework binding.
    /// </summary>
    private event mmBindDataDelegate BindDataEvent;

    public mmRichTextBox()
    {
      // ADD This to your control constructor to
      // enable localization, e.g.: mm is enabled at Form level
      if (mmAppBase.IsRunning && mmAppBase.Localize)
      {
        // Registration returns the starting language, which ToolTipText uses to translate; without
        // registration CurrentLanguage stays null.
        CurrentLanguage =
          mmLocalizeStrategy.RegisterLocalizableControl(this);
      }
      // END ADD
    }
    // Security

    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
    }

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
      // The form passes its setup flag on, and the SecuritySetup setter adds or removes the icon.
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
        // Registration runs on every assignment, even when the same ID is set again.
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
    /// No access only hides the control; Enabled and ReadOnly keep whatever values they had.
    /// </summary>
    public virtual void SetAccessNone() { this.Visible = false; }

    /// <summary>
    /// Unlike the check box, read-only keeps the control enabled and sets ReadOnly, so the user can
    /// still select and scroll the text but cannot edit it.
    /// </summary>
    public virtual void SetAccessReadOnly() { this.Enabled = true; this.ReadOnly = true; this.Visible = true; }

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
        // and registered again afterward; with no source name only the registration runs.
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

    // Begin ImmLocalizeToolTip

    [System.ComponentModel.Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        // The original is stored first so LocalizeToolTipText can retranslate from it later; the
        // translated tip lives only in the private field.
        _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
      }
    }
    public virtual void LocalizeToolTipText(object languagePK)
    {
      // Translates from the stored original, not the current tip, so repeated language switches
      // never translate a translation; CurrentLanguage is not changed here.
      _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
    }

    // End ImmLocalizeToolTip

    // Begin ImmLocalizeable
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
    private string _originalToolTipText;
    public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
    {
      // The language is stored before translating so a later ToolTipText assignment uses it too;
      // the control's Text is not translated.
      CurrentLanguage = e.CurrentLanguage;
      LocalizeToolTipText(CurrentLanguage);
    }
    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
      {
        // Only a form-level setup collects text, and only the untranslated tool tip, since this
        // control does not localize its Text.
        e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
      }
    }
    // End ImmLocalizeable
  }
}
