/*
 * Extends the WinForms Panel with UI security and tooltip localization, without data binding, and
 * also defines mmPickerButton, a small subclass of mmButton. When the application is running with
 * localization on, the panel registers with mmLocalizeStrategy at construction. It keeps the
 * untranslated tooltip beside the translated one and translates it again when LocalizeHandler
 * runs. Security works as in the other controls: ControlID registers the panel, AccessLevel is
 * passed to mmUIHelper, and SecuritySetup adds or removes an icon.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
  [System.Drawing.ToolboxBitmap(typeof(Panel))]
  public class mmPanel : Panel, ImmUISecurity, ImmLocalizeToolTip
  {
    #region "Public Constructors"
    public mmPanel() : base()
    {
      // Registration happens only at run time with localization on; in the designer
      // CurrentLanguage stays null.
      if (mmAppBase.IsRunning && mmAppBase.Localize) this.CurrentLanguage = (object)mmLocalizeStrategy.RegisterLocalizableControl(this);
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
        // The field is set before calling mmUIHelper, so the property already reports the new
        // level during that call.
        this._accessLevel = value;
        mmUIHelper.SetSecurityAccessLevel(this, value);
      }
    }
    private Guid _controlID = Guid.Empty;
    [Description("Unique security control ID.")]
    [DefaultValue(null)]
    [Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor))]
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
        // Every assignment registers the panel again with mmUISecurityStrategy.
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
        // The icon from a true assignment is kept so that a later false assignment can remove it.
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
    public virtual void SetAccessNone()
    {
      // Hides the panel without touching Enabled.
      this.Visible = false;
    }
    public virtual void SetAccessReadOnly()
    {
      this.Enabled = true;
      this.Visible = true;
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
        // The raw text is kept in OriginalToolTipText; only the translation is held for display.
        this.OriginalToolTipText = value;
        this._toolTipText = mmTextHelper.SetToolTipText(this, value,
          this.CurrentLanguage);
      }
    }
    /// <summary>
    /// Translates from the original each time, so repeated language switches never feed a
    /// translation back in.
    /// </summary>
    public virtual void LocalizeToolTipText(object languagePK)
    {
      this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText,
        languagePK);
    }
    private object _currentLanguage = null;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
      // Stores the new language, then refreshes the tooltip from its original.
      this.CurrentLanguage = e.CurrentLanguage;
      this.LocalizeToolTipText(this.CurrentLanguage);
    }
    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // Adds the untranslated tooltip to the message manager only for form-level setup.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
        e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
    }
    #endregion
    #region "Private Code"
    protected override void OnPaint(PaintEventArgs pe)
    {
      base.OnPaint(pe);
    }
    #endregion
  } // mmPanel.cs
  /// <summary>
  /// A mmButton that defaults to a standard FlatStyle 
  /// and a Size of 23x23.
  /// </summary>
  public class mmPickerButton : mmButton
  {
    /// <summary>
    /// InitializeComponent runs after the mmButton constructor, so the Standard flat style and the
    /// 23x23 size replace whatever the base constructor set.
    /// </summary>
    public mmPickerButton() : base()
    {
      this.InitializeComponent();
    }
    //Required by the Windows Form Designer
    private void InitializeComponent()
    {
      this.FlatStyle = FlatStyle.Standard;
      this.Size = new System.Drawing.Size(23, 23);
    }
  }
}
