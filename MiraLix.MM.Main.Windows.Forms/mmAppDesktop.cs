using System.Windows.Forms;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Exceptions;
using MiraLix.MM.Main.Patterns;
using System.ComponentModel;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
  /// <summary>
  /// Default implementation of the singleton AppBase for a desktop app.
  /// </summary>
  [ToolboxItem(false)]
  public class mmAppDesktop: mmAppBase
  {
    #region constructor/destructor
    #region delegate/event defs
    #endregion
    
    #region attributes/properties
    [Category("Behavior")]
    [DefaultValue(false)]
    [Description("Specifies if a user login form is displayed at startup")]
    [Browsable(true)]
    public bool DisplayLoginForm
    {
      get
      {
        return _displayLoginForm;
      }
      set
      {
        _displayLoginForm = value;
      }
    }

    /// <summary>
    /// Gets form manager.
    /// </summary>
    public static mmFormManager FormMgr
    {
      get
      {
        // be lazy about creating it
        if (_formMgr == null)
        {
          // The cast requires Factory to be an mmFactoryDesktop, which CreateFactory below
          // returns. Any other factory type throws InvalidCastException here.
          mmFactoryDesktop factory = (mmFactoryDesktop)Factory;// get factory so we can tell it to create a new form manager
          _formMgr = factory.CreateFormManager();
        }
        return _formMgr;
      }
      set
      {
        _formMgr = value;
      }
    }

    private static bool _displayToolTips = true;
    /// <summary>
    /// Specifies whether ToolTips are displayed in the application.  This setting is read from the app.config file
    /// </summary>
    [DefaultValue(true)]
    [Browsable(true)]
    [Description("Specifies whether ToolTips are displayed in the application.  This setting is read from the app.config file")]
    [Category("Behavior")]
    public static bool DisplayToolTips
    {
        get
        {
            // The setting is read again on every get, with "true" as the default when it is
            // missing. bool.Parse accepts "true" or "false" in any letter case and throws
            // FormatException on anything else.
            string displayToolTipsString = mmAppBase.AppSettingsMgr.GetSetting("DisplayToolTips", "true");
            _displayToolTips = bool.Parse(displayToolTipsString);
            return _displayToolTips;
        }
        set
        {
            _displayToolTips = false;
        }
    }

    /// <summary>
    /// Global flag that controls whether UI Security controls may be edited.
    /// </summary>
    public static bool SecuritySetupMode
    {
      get
      {
        return _securitySetupMode;
      }
      set
      {
        _securitySetupMode = value;
        // Every assignment raises the event through FormMgr, even when the value does not change.
        // The form manager is created here if it does not exist yet.
        FormMgr.RaiseSecuritySetupEvent(value);
      }
    }
    #endregion
    
    #region private/internal methods

    private static bool _securitySetupMode = false;

    public static mmMainAppForm MainForm = null;

    public mmAppDesktop()
      : base()
    {
    }

    /// <summary>
    /// Gets the global message box for the calling thread.
    /// </summary>
    public static mmMessageBox MessageBox
    {
      get
      {
        // be lazy about creating it
        if (_messagebox == null)
        {
          mmFactoryDesktop factory = (mmFactoryDesktop)Factory;// get factory so we can tell it to create a new message box
          _messagebox = factory.CreateMessageBox();
        }
        return _messagebox;
      }
      set
      {
        _messagebox = value;
      }
    }
    private static mmFormManager _formMgr = null;
    private static mmMessageBox _messagebox = null;
    #endregion  
    #endregion
    #region event handlers
    #endregion

    public override mmFactory CreateFactory()
    {
      return new mmFactoryDesktop();
    }

    public virtual mmFormManager CreateFormManager()
    {
      return new mmFormManager();
    }

    public static void LocalizeApplication(object languagePK)
    {
      // goes from one to another to ensure everyone is touched
      mmAppBase.LanguageMgr.CurrentLanguage = languagePK;
      mmAppBase.LanguageMgr.SetCulture(languagePK);
      FormMgr.RaiseLocalizeEvent(languagePK);
    }

    private bool _displayLoginForm = false;

    public static bool LocalizeSetupMode;

    public virtual bool HookPreShutdown()
    {
      return true;
    }
    public virtual void HookPostShutdown()
    {
    }

    /// <summary>
    /// State is set before the hook runs, so HookPreShutdown and the closing forms can both read
    /// it. A forced shutdown closes everything whatever the hook returns. If the hook returns false
    /// on a normal shutdown, nothing closes and State stays Closing.
    /// </summary>
    public virtual void Shutdown(bool forceShutdown)
    {
      // set the state so we won't pop any [Yes/No] type of confirm MessageBoxes
      if (forceShutdown)
      {
        mmAppBase.State = mmApplicationState.ShutdownForced;
      }
      else
      {
        mmAppBase.State = mmApplicationState.Shutdown;
      }
      bool preShutdownResult = HookPreShutdown();
      if ((forceShutdown) || (preShutdownResult))
      {
        FormMgr.CloseAllForms();
        // A form that sets State to Cancelling while closing keeps the main form open, and State
        // then returns to Running.
        if (mmAppBase.State != mmApplicationState.ShutdownCanceled)
        {
          if(MainForm != null)
          {
            MainForm.Close();
          }
        }
        else
        {
          mmAppBase.State = mmApplicationState.Running;
        }
      }
    }
    public virtual void Shutdown()
    {
      Shutdown(false);
    }
  }
}
