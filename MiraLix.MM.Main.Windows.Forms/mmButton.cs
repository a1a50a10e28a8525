/*
 * A WinForms button that plugs into the framework's security, localization and simple data-binding
 * services, which call back into it through the interfaces it implements. On construction it
 * registers with the localization strategy when the app is running with localization on, and takes
 * its starting language from that call. Security state arrives through AccessLevel and
 * SecuritySetupHandler. Binding arrives through BindingSourceMember registration and
 * StateChangeHandler. Localization arrives through LocalizeHandler, which re-renders Text and
 * ToolTipText from the untranslated originals kept alongside them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;
using System.Data;
using System.ComponentModel;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using mmAppDesktopInstance = MiraLix.MM.Main.Windows.Forms.mmAppDesktop;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Exceptions;
using System.Runtime.CompilerServices;
using System.Drawing.Design;

namespace MiraLix.MM.Main.Windows.Forms
{
  /// <summary>
  /// Summary description for Button.
  /// </summary>
  [ToolboxBitmap(typeof(System.Windows.Forms.Button))]
  public class mmButton :
      Button, ImmUISecurity
      , ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable
      , ImmBindingSimple
  {
    #region constructor and disposer

    /// <summary>
    /// Icon returned by the security strategy when setup mode is switched on, kept so the same
    /// instance can be handed back for removal when setup mode is switched off.
    /// </summary>
    protected mmSecuritySetupIcon SecuritySetupIcon;
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Registration runs before InitializeComponent, so CurrentLanguage is already set when Text is
    /// assigned afterwards. At design time, or with localization off, CurrentLanguage stays null
    /// until a LocalizeHandler call sets it.
    /// </summary>
    public mmButton()
        : base()
    {
      // we can only register with the localization manager if we are actually running and the application wants localization
      // obviously this fails during design time if the control is dragged onto the form
      if ((mmAppBase.IsRunning) && (mmAppBase.Localize))
        CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);

      // This call is required by the Windows Form Designer.
      InitializeComponent();

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion

    #region security code
    /// <summary>
    /// Only stored here, since nothing in this class reads it; code that reads the property is
    /// responsible for acting on table contents.
    /// </summary>
    private bool _autoSetEnabled = true;
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("Data")]
    [Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
    public virtual bool AutoSetEnabled
    {
        get
        {
            return _autoSetEnabled;
        }
        set
        {
            _autoSetEnabled = value;
        }
    }

    /// <summary>
    /// Receives form-wide security setup events; routing the flag through SecuritySetup adds or
    /// removes the setup icon along with storing it.
    /// </summary>
    public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
    {
      SecuritySetup = e.SetupFlag;
    }

    private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Unknown;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual mmSecurityAccessLevel AccessLevel
    {
      get
      {
        return _accessLevel;
      }
      set
      {
        _accessLevel = value;
        // Storing and applying happen together, so every assignment, even of the level already
        // held, is applied again through mmUIHelper.
        mmUIHelper.SetSecurityAccessLevel(this, value);
      }
    }

    private Guid _controlID = System.Guid.Empty;
    [Description("Unique security control ID.")]
    [Browsable(true)]
    [Category("Security")]
    [DefaultValue(null)]
    [Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    public virtual System.Guid ControlID
    {
      get
      {
        return _controlID;
      }
      set
      {
        _controlID = value;
        // Every assignment re-registers the control with the security strategy, so the new ID is
        // picked up without any separate call.
        RegisterSecurity();
      }
    }

    private bool _securitySetup;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual bool SecuritySetup
    {
        get
        {
            return _securitySetup;
        }
        set
        {
            _securitySetup = value;
            // True asks the strategy for a new icon and remembers it; false hands the remembered
            // icon back for removal. If true was never set, that remembered value is still the
            // initial null.
            if (value)
            {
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
    public virtual void SetAccessFull()
    {
      // visible and editable
      this.Visible = true;
      this.Enabled = true;
    }
    /// <summary>
    /// Hides the control but leaves Enabled as it was; SetAccessFull and SetAccessReadOnly are the
    /// calls that set Enabled.
    /// </summary>
    public virtual void SetAccessNone()
    {
      this.Visible = false;
    }
    public virtual void SetAccessReadOnly()
    {
      this.Visible = true;
      this.Enabled = false;
    }
    #endregion

    #region data binding code
    private string _bindingSourceMember;
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable(true)]
    [Category("Data")]
    [Description("The source business object member to bind this control.")]
    [DefaultValue("")]
    public virtual string BindingSourceMember 
    {
        get
        {
            return _bindingSourceMember;
        }
        set
        {
          // The unregister step depends on BindingSource being non-empty, not on the previous
          // member. If BindingSource is still null or empty when the member is assigned, the
          // control is only registered. Registration itself runs on every assignment, even when
          // the value is unchanged.
          if ((_bindingSource != "") && (_bindingSource != null))
          {
            mmBindingStrategyBase.UnregisterBoundControl(this);
          }
          _bindingSourceMember = value;
          mmBindingStrategyBase.RegisterBoundControl(this);
        }
    }

    /// <summary>
    /// Name of the control property that the simple binding strategy binds; an empty string turns
    /// binding off in the behavior subclasses.
    /// </summary>
    private string _bindingProperty="Text";
    [Category("Data")]
    [DefaultValue("Text")]
    [Browsable(true)]
    [Description("The control property to data bind.")]
    public virtual string BindingProperty
    {
        get
        {
            return _bindingProperty;
        }
        set
        {
            _bindingProperty = value;
        }
    }

    /// <summary>
    /// Empty hook: the button adds no handlers to the Binding it is given, and subclasses can
    /// override it to add them.
    /// </summary>
    public virtual void RegisterBindingFormatEventHandlers(Binding b)
    {
    }

    private bool _bindingFlag=true;
    [Browsable(true)]
    [DefaultValue(true)]
    [Category("Data")]
    [Description("Specifies if the control is automatically bound.")]
    public virtual bool BindingFlag 
    {
        get
        {
            return _bindingFlag;
        }
        set
        {
            _bindingFlag = value;
        }
    }

    /// <summary>
    /// Event that notifies others when the control has been bound
    /// </summary>
    private mmBindDataDelegate _bindDataEvent;
    public event mmBindDataDelegate BindData
    {
      // The synchronized accessors lock on this instance, so concurrent add and remove calls can't
      // lose a subscription written to the delegate field.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _bindDataEvent += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      { _bindDataEvent -= value; }
    }

    public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
    {
      // With BindingFlag false, nothing is bound and BindData subscribers are not notified.
      if (BindingFlag)
      {
        mmBindingStrategySimple.BindData(this, bindingSource, e);

        // Copying the delegate to a local before the null check means a subscriber removed between
        // the check and the call can't leave a null to invoke. Subscribers hear about it only
        // after the strategy has bound the control.
        mmBindDataDelegate bindDataHandler = _bindDataEvent;
        if (bindDataHandler != null)
        {
          bindDataHandler(this, new mmBindDataEventArgs(bindingSource));
        }
      }
    }

    public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
    }
  
    public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      // do this so this control won't participate in the data source "change" event
      mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
    }
    /// <summary>
    /// Stored as a plain name. The BindingSourceMember setter reads it to decide whether to
    /// unregister first, so its value at that moment matters.
    /// </summary>
    private string _bindingSource;
    [Category("Data")]
    [Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [DefaultValue("")]
    [Description("The name of the source business object class to bind this control.")]
    [Browsable(true)]
    public virtual string BindingSource
    {
      get
      {
        return _bindingSource;
      }
      set
      {
        _bindingSource = value;
      }
    }
    #endregion

    #region localization code
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual string OriginalText
    {
      get
      {
        return _originalText;
      }
      set
      {
        _originalText = value;
      }
     }
    private string _originalText=null;
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // The raw value is saved before translation, so LocalizeText can later translate from the
        // source string rather than from an already translated one.
        OriginalText = value;
        base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
      }
    }
    /// <summary>
    /// Always starts from OriginalText. Switching to one language and back therefore yields the
    /// text for the target language rather than a translation of a translation.
    /// </summary>
    public virtual void LocalizeText(object languagePK)
    {
      base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
    }
    public virtual void LocalizeText()
    {
      LocalizeText(CurrentLanguage);
    }

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual string OriginalToolTipText
    {
      get
      {
        return _originalToolTipText;
      }
      set
      {
        _originalToolTipText = value;
      }
    }
    
    private string _originalToolTipText = null;
    private string _toolTipText = null;
    /// <summary>
    /// The button keeps its tooltip only in this field, and the field holds the translated string.
    /// The raw value goes to OriginalToolTipText first, for the same reason as with Text.
    /// </summary>
    [DefaultValue(null)]
    [Browsable(true)]
    [Category("Appearance")]
    [Description("Tool tip text")]
    public virtual string ToolTipText
    {
        get
        {
            return _toolTipText;
        }
        set
        {
            OriginalToolTipText = value;
            _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
        }
    }
    public virtual void LocalizeToolTipText(object languagePK)
    {
        _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
    }

    private object _currentLanguage;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual object CurrentLanguage
    {
      get
      {
        return _currentLanguage;
      }
      set
      {
        _currentLanguage = value;
      }
    }
   
    private bool _localize = true;
    [Category("Appearance")]
    [Browsable(true)]
    [DefaultValue(true)]
    [Description("Specifies if the control should be localized")]
    public virtual bool Localize
    {
      get
      {
        return _localize;
      }
      set
      {
        _localize = value;
      }
    }

    public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
    {
      // CurrentLanguage is updated first, so both calls below and any later Text or ToolTipText
      // assignment translate into the same language.
      CurrentLanguage = e.CurrentLanguage;
      LocalizeText(CurrentLanguage);
      LocalizeToolTipText(CurrentLanguage);
    }

    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // Strings are collected only for form-level setup requests, and both originals are added
      // even when they are null.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
      {
        e.MessageManager.AddLocalizeSetupText(OriginalText);
        e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
      }
    }
    #endregion


  }
}
