/*
 * Extends the WinForms GroupBox with single-property data binding, UI security and localization of
 * both its caption and its tooltip. When the application is running with localization on, the
 * constructor registers the control with mmLocalizeStrategy and keeps the returned language. The
 * caption and the tooltip each keep an untranslated original beside the translated text that is
 * shown. LocalizeHandler translates both again from those originals when the language changes.
 * Binding calls go to mmBindingStrategySimple and mmUIHelper, and setting BindingSourceMember
 * registers the control with mmBindingStrategyBase.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
  [System.Drawing.ToolboxBitmap(typeof(GroupBox))]
  public class mmGroupBox : GroupBox, ImmBindingSimple, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip
  {
    #region "Public Constructors"
    public mmGroupBox() : base()
    {
      // Registration happens only at run time with localization enabled. Otherwise CurrentLanguage
      // stays null, and the caption and tooltip are translated with a null language.
      if (mmAppBase.IsRunning && mmAppBase.Localize) 
        this.CurrentLanguage = (object)mmLocalizeStrategy.RegisterLocalizableControl(this);
      this.InitializeComponent();
    }
    #endregion
    #region Public Properties
    private bool _autoSetEnabled = true;
    [Browsable(true)]
    [Description("Specifies if the control is automatically disabled when bound to an empty " +
      "table, and enabled when bound to a table containing data (while respecting " +
      "security state).")]
    [Category("Data")]
    [DefaultValue(true)]
    public virtual bool AutoSetEnabled
    {
      get
      {
        return this._autoSetEnabled;
      }
      set
      {
        this._autoSetEnabled = value;
      }
    }
    public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
    {
      this.SecuritySetup = e.SetupFlag;
    }
    /// <summary>
    /// Not initialized, so it holds the enum's default value until AccessLevel is assigned.
    /// </summary>
    private mmSecurityAccessLevel _accessLevel;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual mmSecurityAccessLevel AccessLevel
    {
      get
      {
        return this._accessLevel;
      }
      set
      {
        // The field is stored before the helper call, so AccessLevel reports the new level while
        // mmUIHelper applies it.
        this._accessLevel = value;
        mmUIHelper.SetSecurityAccessLevel(this, value);
      }
    }
    private Guid _controlID = Guid.Empty;
    [Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor))]
    [Description("Unique security control ID.")]
    [DefaultValue(null)]
    [Browsable(true)]
    [Category("Security")]
    public virtual Guid ControlID
    {
      get
      {
        return this._controlID;
      }
      set
      {
        // Each assignment registers the control again with mmUISecurityStrategy.
        this._controlID = value;
        this.RegisterSecurity();
      }
    }
    protected mmSecuritySetupIcon SecuritySetupIcon;
    private bool _securitySetup;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual bool SecuritySetup
    {
      get
      {
        return this._securitySetup;
      }
      set
      {
        // True stores the newly added icon; false removes the icon kept from the last true
        // assignment.
        this._securitySetup = value;
        if (value)
        {
          this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
        }
        else
        {
          mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
        }
      }
    }
    public virtual void RegisterSecurity()
    {
      mmUISecurityStrategy.RegisterSecureControl(this);
    }
    public virtual void SetAccessFull()
    {
      this.Enabled = true;
      this.Visible = true;
    }
    /// <summary>
    /// Hides the box without changing Enabled.
    /// </summary>
    public virtual void SetAccessNone()
    {
      this.Visible = false;
    }
    public virtual void SetAccessReadOnly()
    {
      this.Enabled = true;
      this.Visible = true;
    }
    private bool _bindingFlag = true;
    [DefaultValue(true)]
    [Category("Data")]
    [Browsable(true)]
    [Description("Specifies if the control is automatically bound.")]
    public bool BindingFlag
    {
      get
      {
        return this._bindingFlag;
      }
      set
      {
        this._bindingFlag = value;
      }
    }

    private string _bindingSource = "";
    [Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
    [DefaultValue("")]
    [Category("Data")]
    [Browsable(true)]
    [Description("The name of the source business object class to bind this control.")]
    public virtual string BindingSource
    {
      get
      {
        return this._bindingSource;
      }
      set
      {
        this._bindingSource = value;
      }
    }
    public event mmBindDataDelegate BindData;
    public virtual void OnBindData(mmBaseBusinessObject bindingSource,
      mmBusinessStateChangeEventArgs e)
    {
      // Does nothing when BindingFlag is false. Otherwise the simple binding strategy binds the
      // control before BindData is raised, so handlers see the finished binding.
      if (this.BindingFlag)
      {
        mmBindingStrategySimple.BindData((ImmBindingSimple) this, bindingSource, e);
        if (BindData != null) 
          BindData(this,new mmBindDataEventArgs(bindingSource));
      }
    }
    public virtual DataRowView NavigateData(BindingContext bindingContext,
      mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      // Returns the DataRowView that the simple strategy yields for navPosition within
      // bindingContext.
      return mmBindingStrategySimple.NavigateData(bindingContext,
        (ImmBindingSimple) this, bizObj, navPosition);
    }
    // Handle updates to bindings
    public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,
      mmBusinessStateChangeEventArgs e)
    {
      mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
    }

    // Source business object member text displayed by control
    private string _bindingSourceMember;
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
    [Category("Data")]
    [DefaultValue("")]
    [Browsable(true)]
    [Description("The source business object member to bind this control.")]
    public string BindingSourceMember
    {
      get
      {
        return this._bindingSourceMember;
      }
      set
      {
        // An earlier registration is removed only when BindingSource is non-empty. The new member
        // is then registered on every assignment, whatever its value.
        if (this._bindingSource != "" && this._bindingSource != null)
        {
          mmBindingStrategyBase.UnregisterBoundControl(this);
        }
        this._bindingSourceMember = value;
        mmBindingStrategyBase.RegisterBoundControl(this);
      }
    }

    // Property of control to be bound
    private string _bindingProperty = "Text";
    [Category("Data")]
    [DefaultValue("Text")]
    [Browsable(true)]
    [Description("The control property to data bind.")]
    public string BindingProperty
    {
      get
      {
        return this._bindingProperty;
      }
      set
      {
        this._bindingProperty = value;
      }
    }

    public virtual void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b)
    {
    }
    private string _originalText;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual string OriginalText
    {
      get
      {
        return this._originalText;
      }
      set
      {
        this._originalText = value;
      }
    }
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // The untranslated value is saved in OriginalText and the translated one is shown. A later
        // language switch therefore translates from the source rather than from an earlier
        // translation.
        this.OriginalText = value;
        base.Text = mmTextHelper.SetText(this, value, this.CurrentLanguage);
      }
    }
    public virtual void LocalizeText(object languagePK)
    {
      // Writes base.Text directly so OriginalText keeps the source text. Going through the Text
      // setter would overwrite the original with the translation.
      base.Text = mmTextHelper.SetText(this, this.OriginalText, languagePK);
    }
    public virtual void LocalizeText()
    {
      // Translates again with the language already stored in CurrentLanguage.
      this.LocalizeText(this.CurrentLanguage);
    }
    private string _originalToolTipText;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual string OriginalToolTipText
    {
      get
      {
        return this._originalToolTipText;
      }
      set
      {
        this._originalToolTipText = value;
      }
    }
    private string _toolTipText = null;
    [Description("Tool tip text")]
    [DefaultValue(null)]
    [Browsable(true)]
    [Category("Appearance")]
    public virtual string ToolTipText
    {
      get
      {
        return this._toolTipText;
      }
      set
      {
        // Uses the same split as Text: the original is kept, and the translation is stored for
        // display.
        this.OriginalToolTipText = value;
        this._toolTipText = mmTextHelper.SetToolTipText(this, value, 
          this.CurrentLanguage);
      }
    }
    public virtual void LocalizeToolTipText(object languagePK)
    {
      this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText,
        languagePK);
    }
    private object _currentLanguage = null;
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual object CurrentLanguage
    {
      get
      {
        return this._currentLanguage;
      }
      set
      {
        this._currentLanguage = value;
      }
    }
    private bool _localize = true;
    [Category("Appearance")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Description("Specifies if the control should be localized")]
    public virtual bool Localize
    {
      get
      {
        return this._localize;
      }
      set
      {
        this._localize = value;
      }
    }
    #endregion

    #region "Public Code"
    public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
    {
      // Updates CurrentLanguage first, then translates the caption and the tooltip again from
      // their originals.
      this.CurrentLanguage = e.CurrentLanguage;
      this.LocalizeText(this.CurrentLanguage);
      this.LocalizeToolTipText(this.CurrentLanguage);
    }
    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // For form-level setup, both untranslated strings go to the message manager, caption first;
      // other setup types add nothing.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
      {
        e.MessageManager.AddLocalizeSetupText(this.OriginalText);
        e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
      }
    }
    #endregion
    #region "Private Code"
    private void InitializeComponent()
    {
    }
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
    }
    #endregion
  }
}
