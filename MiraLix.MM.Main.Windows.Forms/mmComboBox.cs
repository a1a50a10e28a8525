/*
 * Extends the WinForms ComboBox so it can take part in the framework's list data binding, UI
 * security and tooltip localization. When the application is running with localization on, the
 * constructor registers the control with mmLocalizeStrategy and keeps the returned value as
 * CurrentLanguage; LocalizeHandler replaces that value later. Binding is driven from outside:
 * OnBindData, NavigateData and StateChangeHandler pass the control to mmBindingStrategyList and
 * mmUIHelper. Setting either value-member property registers the control with
 * mmBindingStrategyBase. Security goes through ControlID registration, the AccessLevel helper call
 * and the SetAccess methods, while the SecuritySetup flag adds or removes a setup icon.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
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
  [System.Drawing.ToolboxBitmap(typeof(ComboBox))]
  public class mmComboBox : ComboBox, ImmBindingList, ImmUISecurity, ImmLocalizeToolTip
  {
    #region "Public Constructors"
    public mmComboBox() : base()
    {
      // Registration happens only at run time with localization switched on. In the designer, or
      // with localization off, CurrentLanguage stays null, so tooltip translation is called with a
      // null language.
      if (mmAppBase.IsRunning && mmAppBase.Localize) this.CurrentLanguage = (object)mmLocalizeStrategy.RegisterLocalizableControl(this);
      this.InitializeComponent();
    }
    #endregion
    #region Public Properties
    /// <summary>
    /// Only stored here; nothing in this class reads the flag.
    /// </summary>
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
    private bool _autoSetEnabled = true;
    /// <summary>
    /// Copies the form's setup flag into SecuritySetup, whose setter then adds or removes the
    /// security icon.
    /// </summary>
    public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
    {
      this.SecuritySetup = e.SetupFlag;
    }
    /// <summary>
    /// Set through the field rather than the property, so this starting value does not trigger the
    /// mmUIHelper call that the AccessLevel setter makes.
    /// </summary>
    private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.ReadOnly;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual mmSecurityAccessLevel AccessLevel
    {
      get
      {
        return this._accessLevel;
      }
      set
      {
        // The field is written before the helper runs, so AccessLevel already returns the new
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
        // Every assignment registers the control again with mmUISecurityStrategy, even when the
        // same Guid is assigned twice.
        this._controlID = value;
        this.RegisterSecurity();
      }
    }
    public virtual void RegisterSecurity()
    {
      mmUISecurityStrategy.RegisterSecureControl(this);
    }
    private bool _securitySetup = false;
    protected mmSecuritySetupIcon SecuritySetupIcon;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool SecuritySetup
    {
      get
      {
        return this._securitySetup;
      }
      set
      {
        // True creates an icon and keeps it in SecuritySetupIcon; false hands that stored icon
        // back for removal, so the reference has to survive between the two assignments.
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
    /// <summary>
    /// Full access shows and enables the control. ReadOnly keeps it visible but disabled. None only
    /// hides it and leaves Enabled as it was.
    /// </summary>
    public virtual void SetAccessFull()
    {
      this.Visible = true;
      this.Enabled = true;
    }
    public virtual void SetAccessNone()
    {
      this.Visible = false;
    }
    public virtual void SetAccessReadOnly()
    {
      this.Visible = true;
      this.Enabled = false;
    }
    /// <summary>
    /// This flag and AutoDisabledValue below are plain stored values with no side effects in this
    /// class.
    /// </summary>
    bool _autoDisabledList = false;
    [Browsable(false)]
    public virtual bool AutoDisabledList
    {
      get
      {
        return this._autoDisabledList;
      }
      set
      {
        this._autoDisabledList = value;
      }
    }
    private bool _autoDisabledValue = false;
    [Browsable(false)]
    public virtual bool AutoDisabledValue
    {
      get
      {
        return this._autoDisabledValue;
      }
      set
      {
        this._autoDisabledValue = value;
      }
    }
    /// <summary>
    /// Always false: the getter has no backing field and the property has no setter.
    /// </summary>
    [Browsable(false)]
    public virtual bool BindingCaseSensitive 
    {
      get
      {
        return false;
      }
    }
    /// <summary>
    /// Read-only name of the ComboBox property used for value binding; with no setter it always
    /// stays "SelectedValue".
    /// </summary>
    private string _selectedValueProperty="SelectedValue";
    public virtual string SelectedValueProperty
    {
      get
      {
        return this._selectedValueProperty;
      }
    }
    private Binding _valueBinding = null;
    [Browsable(false)]
    [DefaultValue(null)]
    public virtual Binding ValueBinding
    {
      get
      {
        return this._valueBinding;
      }
      set
      {
        this._valueBinding = value;
      }
    }
    private bool _bindingFlag = true;
    [Browsable(true)]
    [Category("Data")]
    [DefaultValue(true)]
    [Description("Specifies if the control is automatically bound.")]
    public virtual bool BindingFlag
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

    public virtual event mmBindDataDelegate BindData;
    /// <summary>
    /// When BindingFlag is false the call returns without binding and without raising BindData.
    /// Otherwise mmBindingStrategyList binds first and BindData is raised afterwards, so handlers
    /// see the control already bound to bindingSource.
    /// </summary>
    public virtual void OnBindData(mmBaseBusinessObject bindingSource,
      mmBusinessStateChangeEventArgs e)
    {
      if (this.BindingFlag)
      {
        mmBindingStrategyList.BindData((ImmBindingList) this, bindingSource, e);
        if (BindData != null) BindData(this,
            new mmBindDataEventArgs(bindingSource));
      }
      return;
    }
    /// <summary>
    /// Delegates to mmBindingStrategyList with this control as the list, and returns the
    /// DataRowView that the strategy produces for navPosition.
    /// </summary>
    public virtual System.Data.DataRowView NavigateData(
      BindingContext bindingContext, mmBaseBusinessObject bizObj,
      mmNavigate navPosition)
    {
      return mmBindingStrategyList.NavigateData(bindingContext,
        (ImmBindingList) this, bizObj, navPosition);
    }
    /// <summary>
    /// Passes business-object state changes to the list-specific helper in mmUIHelper.
    /// </summary>
    public virtual void StateChangeHandler(
      mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      mmUIHelper.StateChangeHandlerList(this, bizObj, e);
    }
    // Data source business object
    private string _bindingSource = "";
    [Browsable(true)]
    [Category("Data")]
    [DefaultValue("")]
    [Description("The name of the source business object class to bind this control.")]
    [Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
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

    // Data source business object member to be displayed
    private string _bindingSourceDisplayMember = "";
    [Browsable(true)]
    [Category("Data")]
    [DefaultValue("")]
    [Description("The member of the binding source whose contents you want to display.")]
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
    public virtual string BindingSourceDisplayMember
    {
      get
      {
        return this._bindingSourceDisplayMember;
      }
      set
      {
        this._bindingSourceDisplayMember = value;
      }
    }
    // Data source business object member to be used for value
    private string _bindingSourceValueMember = "";
    [Browsable(true)]
    [Category("Data")]
    [Description("The member of the binding source from which to draw the value.")]
    [DefaultValue("")]
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
    public virtual string BindingSourceValueMember
    {
      get
      {
        return this._bindingSourceValueMember;
      }
      set
      {
        // The earlier registration is removed only when a non-empty member was already set, so the
        // first assignment just registers. Every assignment, even one to "" or null, ends with a
        // fresh registration.
        if (this._bindingSourceValueMember != "" && this._bindingSourceValueMember != null)
        {
          mmBindingStrategyBase.UnregisterBoundControl(this);
        }
        this._bindingSourceValueMember = value;
        mmBindingStrategyBase.RegisterBoundControl(this);
      }
    }
    private string _bindingValueSource = "";
    [Browsable(true)]
    [Category("Data")]
    [DefaultValue("")]
    [Description("The name of the source business object class to bind the SelectedValue " +
      "property of this control.")]
    [Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor))]
    public virtual string BindingValueSource
    {
      get
      {
        return this._bindingValueSource;
      }
      set
      {
        this._bindingValueSource = value;
      }
    }
    private string _bindingValueSourceMember = "";
    [Browsable(true)]
    [Category("Data")]
    [DefaultValue("")]
    [Description("The member of the binding value source you want bind to.")]
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
    public virtual string BindingValueSourceMember
    {
      get
      {
        return this._bindingValueSourceMember;
      }
      set
      {
        // Follows the same pattern as BindingSourceValueMember, but the new registration goes
        // through RegisterBoundValueControl, while an earlier member is removed with
        // UnregisterBoundControl.
        if (this._bindingValueSourceMember != "" && this._bindingValueSourceMember != null)
        {
          mmBindingStrategyBase.UnregisterBoundControl(this);
        }
        this._bindingValueSourceMember = value;
        mmBindingStrategyBase.RegisterBoundValueControl(this);
      }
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
    [Browsable(true)]
    [Category("Appearance")]
    [DefaultValue(null)]
    [Description("Tool tip text")]
    public virtual string ToolTipText
    {
      get
      {
        return this._toolTipText;
      }
      set
      {
        // The raw text is kept in OriginalToolTipText and only the translation in ToolTipText.
        // Later language changes can then translate again from the untranslated source.
        this.OriginalToolTipText = value;
        this._toolTipText = mmTextHelper.SetToolTipText(this, value,
          this.CurrentLanguage);
      }
    }
    /// <summary>
    /// Rebuilds ToolTipText from OriginalToolTipText for languagePK. The stored CurrentLanguage is
    /// not changed here.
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
    [Browsable(true)]
    [Category("Appearance")]
    [DefaultValue(true)]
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
      // CurrentLanguage is updated before the tooltip is translated, so any later ToolTipText
      // assignment also uses the new language.
      this.CurrentLanguage = e.CurrentLanguage;
      this.LocalizeToolTipText(this.CurrentLanguage);
    }
    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // Adds the untranslated tooltip text to the message manager only for form-level setup; other
      // setup types are ignored.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
        e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
    }
    #endregion
    #region "Extended Public Code"
    /// <summary>
    /// These explicit ImmBindingList members let the binding strategies set the list source and
    /// members through the interface. DataSource goes straight to the ComboBox base property, while
    /// DisplayMember and ValueMember go through this control's own properties.
    /// </summary>
    object ImmBindingList.DataSource
    {
      get { return base.DataSource; }
      set { base.DataSource = value; }
    }
    string ImmBindingList.DisplayMember
    {
      get { return this.DisplayMember; }
      set { this.DisplayMember = value; }
    }
    string ImmBindingList.ValueMember
    {
      get { return this.ValueMember; }
      set { this.ValueMember = value; }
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
    #region "Overridables"
    [DefaultValue("")]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // At run time every value is applied. In design mode a value that begins with the
        // control's Name is dropped. For a control named cboState, "cboState1" leaves Text
        // unchanged, while "Open" is stored.
        if ((!this.DesignMode) || !value.StartsWith(this.Name))
          base.Text = value;
      }
    }
    #endregion
  } // mmComboBox.cs
}
