/*
 * Process-wide application state lives in static fields, so every caller shares one set of
 * managers and settings. Constructing an instance marks the application running and assigns
 * Factory through the virtual ApplicationInit and CreateFactory. Each manager property creates its
 * manager from Factory on first read and caches it, so Factory must be assigned before any of them
 * is read. Several settings are read once from AppSettingsMgr while running, and a companion flag
 * then stops further reads. Setting one of these properties directly also sets its flag, so an
 * explicit value wins over configuration.
 */
using System;

using System.ComponentModel;

using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Patterns;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main
{
	/// <summary>
	/// Base class for client server (non-component) applications
	/// </summary>
	[ToolboxItem(false)]
	public class mmAppBase : System.ComponentModel.Component
	{
		#region Constants/Declarations

		/// <summary>
		/// Enables backward compatibility with other object models.
		/// </summary>
		public static readonly string Version = "2.4";

		private static mmBusinessSettingsManager _businessSettingsMgr = null;
		private static mmDatabaseManager _databaseMgr = null;
		private static mmDataAccessMode _defaultDataAccessMode = mmDataAccessMode.Local;
		/// <summary>
		/// Records whether _defaultDataAccessMode came from configuration or a setter. Without it,
		/// the Local initializer would be indistinguishable from a configured value.
		/// </summary>
		private static bool _defaultDataAccessModeSet = false;
		/// <summary>
		/// Full is the baseline. mmRoleSecurity deletes, or never adds, role rows whose level
		/// equals this default.
		/// </summary>
		private static mmSecurityAccessLevel _defaultSecurityAccessLevel = mmSecurityAccessLevel.Full;
		private static mmFactory _factory = null;
		private static bool _isRunning = false;
		private static mmLanguageManager _languageMgr = null;
		private static bool _localize = false;
		private static bool LocalizeSet = false;
		private static mmMessageManager _messageMgr = null;
		private static bool _securityEnabled = true;
		private static mmApplicationState _state = mmApplicationState.Stopped;
		/// <summary>
		/// The mmRoleSecurity constructor reads this to order access levels DESC when true and ASC
		/// when false.
		/// </summary>
		private static bool _useMostPrivilegedRoleAccess = true;

		/// <summary>
		/// Only this field is per instance; every other field is shared by all instances.
		/// </summary>
		private int _accessMode;
		private static mmAppSettingsManager _appSettingsMgr;
		private static string _applicationName;
		private static mmBindingSourceType _bindingTypeDefault;
		private static bool BindingTypeSet;
		/// <summary>
		/// This field has no initializer, so it holds the enum's zero value until it is assigned.
		/// </summary>
		private static mmSecurityAccessFormLevel _defaultSecurityAccessFormLevel;
		private static mmApplicationLog _log = null;
		private static mmFactoryGeneric _genericFactory;
		private static mmPersistenceManagerBase _persistenceManager;
		private static mmSecurityManager _securityMgr = null;
		private static mmUserManager _userMgr = null;


		#endregion

		#region Properties

		/// <summary>
		/// Mode of database communication
		/// </summary>
		public int AccessMode
		{
			get { return _accessMode; }
			set { _accessMode = value; }
		}


		public static mmAppSettingsManager AppSettingsMgr
		{
			get
			{
				// The manager is created lazily and cached. Assigning null makes the next read
				// create a new one through Factory.
				if (_appSettingsMgr == null)
				{
					_appSettingsMgr = Factory.CreateAppSettingsManager();
				}

				return _appSettingsMgr;
			}
			set { _appSettingsMgr = value; }
		}

		public static string ApplicationName
		{
			get { return _applicationName; }
			set { _applicationName = value; }
		}

		/// <summary>
		/// Returns the default binding behavior of the application.
		/// </summary>
		public static mmBindingSourceType BindingTypeDefault
		{
			get
			{
				// When not running, the getter returns the field's current value without setting
				// the flag, so configuration is still read on a later call once running.
				if (!BindingTypeSet && IsRunning)
				{
					// "data" is passed as the fallback argument. Lowercasing with the invariant
					// culture lets "ObjectProperty" match "objectproperty".
					string bindingType = AppSettingsMgr.GetSetting("BindingTypeDefault", "data").ToLower(System.Globalization.CultureInfo.InvariantCulture);

					// An unrecognized value matches no case and leaves the field unchanged, yet
					// the flag is still set, so it is not read again.
					switch (bindingType)
					{
						case "default":
							_bindingTypeDefault = mmBindingSourceType.Default;
							break;
						case "data":
							_bindingTypeDefault = mmBindingSourceType.Data;
							break;
						case "objectproperty":
							_bindingTypeDefault = mmBindingSourceType.ObjectProperty;
							break;
					}

					BindingTypeSet = true;
				}

				return _bindingTypeDefault;
			}
			set
			{
				_bindingTypeDefault = value;
				BindingTypeSet = true;
			}
		}

		/// <summary>
		/// Application settings manager 
		/// </summary>
		public static mmBusinessSettingsManager BusinessSettingsMgr
		{
			get
			{
				if (_businessSettingsMgr == null)
				{
					_businessSettingsMgr = Factory.CreateBusinessSettingsManager();
				}

				return _businessSettingsMgr;
			}
			set { _businessSettingsMgr = value; }
		}

		/// <summary>
		/// Database manager used to determine data connection keys
		/// </summary>
		public static mmDatabaseManager DatabaseMgr
		{
			get
			{
				if (_databaseMgr == null)
				{
					_databaseMgr = Factory.CreateDatabaseManager();
				}

				return _databaseMgr;
			}
			set { _databaseMgr = value; }
		}

		/// <summary>
		/// Database reconciliation mode (local vs. webservice)
		/// </summary>
		public static mmDataAccessMode DefaultDataAccessMode
		{
			get
			{
				if (!_defaultDataAccessModeSet && IsRunning)
				{
					string dataAccessMode = AppSettingsMgr.GetSetting("DefaultDataAccessMode", "local");

					// This lowercases with the current culture. Any value other than "local" or
					// "webservice" falls to the default case and becomes Local.
					switch (dataAccessMode.ToLower())
					{
						case "local" :
							_defaultDataAccessMode = mmDataAccessMode.Local;
							break;
						case "webservice":
							_defaultDataAccessMode = mmDataAccessMode.WebService;
							break;
						default:
							_defaultDataAccessMode = mmDataAccessMode.Local;
							break;
					}
					_defaultDataAccessModeSet = true;
				}

				return _defaultDataAccessMode;
			}
			set
			{
				_defaultDataAccessModeSet = true;
				_defaultDataAccessMode = value;
			}
		}

		/// <summary>
		/// Default security access level for all secured controls
		/// </summary>
		[DefaultValue(mmSecurityAccessLevel.Full)]
		[Category("Security"),
		Browsable(true),
		Description("Default access level for secure controls.")]
		public static mmSecurityAccessLevel DefaultSecurityAccessLevel
		{
			get { return _defaultSecurityAccessLevel; }
			set { _defaultSecurityAccessLevel = value; }
		}

		/// <summary>
		/// Default security access level for all forms belonging to a security profile
		/// </summary>
		[Category("Security"),
		Browsable(true),
		Description("Default access level for secure controls.")]
		public static mmSecurityAccessFormLevel DefaultSecurityAccessFormLevel
		{
			get { return _defaultSecurityAccessFormLevel; }
			set { _defaultSecurityAccessFormLevel = value; }
		}

		public static mmFactory Factory
		{
			get { return _factory; }
			set { _factory = value; }
		}

		public static mmFactoryGeneric GenericFactory
		{
			get
			{
				if (_genericFactory == null)
				{
					_genericFactory = Factory.CreateGenericFactory();
				}
				return _genericFactory;
			}
			set { _genericFactory = value; }
		}

		public static bool IsRunning
		{
			get { return _isRunning; }
			set { _isRunning = value; }
		}

		public static mmLanguageManager LanguageMgr
		{
			get
			{
				if (_languageMgr == null)
				{
					_languageMgr = Factory.CreateLanguageManager();
				}
				return _languageMgr;
			}
			set { _languageMgr = value; }
		}

		public static bool Localize
		{
			get
			{
				if (!LocalizeSet && IsRunning)
				{
					// No fallback is passed, so an absent setting is handled by the mmString.Empty
					// check below.
					string localize = AppSettingsMgr.GetSetting("LocalizeApp");
					// Boolean.Parse accepts "true" or "false" in any case, so "True" gives true;
					// any other text throws a FormatException.
					if (!mmString.Empty(localize))
						_localize = Boolean.Parse(localize);
					else
						_localize = false;

					LocalizeSet = true;
				}
				return _localize;
			}
			set
			{
				_localize = value;
				LocalizeSet = true;
			}
		}

		public static mmMessageManager MessageMgr
		{
			get
			{
				if (_messageMgr == null)
				{
					_messageMgr = Factory.CreateMessageManager();
				}
				return _messageMgr;
			}
			set { _messageMgr = value; }
		}

		public static mmPersistenceManagerBase PersistenceManager
		{
			get
			{
				if (_persistenceManager == null)
					_persistenceManager = Factory.CreatePersistenceManager();

				return _persistenceManager;
			}
			set { _persistenceManager = value; }
		}
		
		public static bool SecurityEnabled
		{
			get { return _securityEnabled; }
			set { _securityEnabled = value; }
		}

		public static mmApplicationState State
		{
			get { return _state; }
			set { _state = value; }
		}
		
		/// <summary>
		/// Method for handling multiple role based access settings within a single security profile
		/// </summary>
		[DefaultValue(true),
		Category("Security"),
		Browsable(true),
		Description("Specifies if the most privileged role access is used.  If set to false, uses least privileged role access.")]
		public static bool UseMostPrivilegedRoleAccess
		{
			get { return _useMostPrivilegedRoleAccess; }
			set { _useMostPrivilegedRoleAccess = value; }
		}

		#endregion

		#region Public Shared Methods
		public static mmApplicationLog Log
		{
			get
			{
				if (_log == null)
				{
					// The log is named from ApplicationName at its first read, so assigning
					// ApplicationName afterwards does not change an existing log.
					_log = Factory.CreateApplicationLog(ApplicationName);
				}
				return _log;
			}
			set { _log = value; }
		}

		public static mmSecurityManager SecurityMgr
		{
			get
			{
				if (_securityMgr == null)
				{
					_securityMgr = Factory.CreateSecurityManager();
				}
				return _securityMgr;

			}
			set { _securityMgr = value; }
		}

		public static mmUserManager UserMgr
		{
			get
			{
				if (_userMgr == null)
				{
					_userMgr = Factory.CreateUserManager();
				}
				return _userMgr;
			}
			set { _userMgr = value; }
		}
		#endregion

		#region Constructor

		public mmAppBase()
		{
			// IsRunning is set before ApplicationInit, so configuration-backed getters called
			// during initialization read their settings. ApplicationInit is virtual and called
			// from the constructor, so an override runs before any derived constructor body.
			IsRunning = true;
			State = mmApplicationState.Running;
			ApplicationInit();
		}

		#endregion

		#region Public Methods

		public virtual void ApplicationInit()
		{
			//Instantiate the appropriate factory
			Factory = CreateFactory();
		}

		/// <summary>
		/// Overriding this to return a derived factory changes every lazily created manager,
		/// because they are all built from Factory.
		/// </summary>
		public virtual mmFactory CreateFactory()
		{
			return new mmFactory();
		}
		#endregion
	}
}
