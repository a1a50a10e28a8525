using System;
using System.Collections;
using System.Collections.Specialized;
using System.Text.RegularExpressions;
// MM Interfaces
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Managers
{
  #region mmDatabaseManager Class
  /// 
  /// The mmDatabaseManager class centralizes database selection and connection string
  /// lookup, based on the database set and database keys in the application configuration file.
  ///
  public class mmDatabaseManager
  {
    #region Members
    /// 
    /// Key that identifies the set of databases that are to be used.
    /// Returned with a trailing backslash when not empty.
    /// When SetKey property is changed, the following side-effects occur:
    /// 1. ConnectionStrings Hashtable is cleared
    /// 2. DataAccessClasses Hashtable is cleared
    /// 
    public virtual string DatabaseSetKey
    {
      get
      {
        // Adds the trailing backslash so callers can prefix a database key directly, e.g. "Prod"
        // plus "Main" gives "Prod\Main".
        return (mmString.Empty(_databaseSetKey) ? "" : _databaseSetKey + "\\");
      }
      set
      {
        // The stored value has no trailing backslash, so a value that differs only by one still
        // counts as a change and clears the caches.
        if (value != _databaseSetKey )
        {
          // Remove trailing backslash
          if (value.EndsWith(@"\")) value = value.Substring(0, value.Length - 1);
          _databaseSetKey = value;
          // Cached entries are tied to the old set, so they must be dropped when the set changes.
          ClearCache();
          DataAccessClasses.Clear();
        }
      }
    }
    #region Start Default Database Setup
    /// 
    /// Hashtable that caches the connection strings read from the configuration
    /// file, keyed by database set key and database key.
    ///
    protected Hashtable ConnectionStrings = new Hashtable();
    ///
    /// Caches the data access class name for each database key.
    ///
    protected Hashtable DataAccessClasses = new Hashtable();
    protected string SecurityDbcKey = null;
    protected string MessageDbcKey = null;
    protected string ClassesDbcKey = null;
    #endregion Start Default Database Setup
    ///
    /// Determines whether connection strings that received the current user's
    /// user id and password are stored in the cache.
    /// 
    public bool CacheServerAuthConnections = true;
    /// 
    /// Database Set Key without the trailing backslash.
    /// 
    private string _databaseSetKey = "";
    #endregion Members

    #region Methods
    ///
    /// Upon instantiation, load the database set. This allows instantiating class to 
    /// have access to the default key
    ///
    public mmDatabaseManager()
    {
      // This runs the DatabaseSetKey setter, which strips any trailing backslash and starts with
      // empty caches.
      DatabaseSetKey = (string)mmAppBase.AppSettingsMgr.GetSetting("DatabaseSetDefault", "");
    }
    public virtual void ClearCache()
    {
      ConnectionStrings.Clear();
      DataAccessClasses.Clear();
    }

    /// 
    /// Returns the connection string for the specified database key, reading it
    /// from the configuration file when it is not cached yet.
    /// 
    public virtual string GetConnectionString(string databaseKey)
    {
      string connectStr;

      // If the connection string is already cached, return it.
      connectStr = (string)ConnectionStrings[DatabaseSetKey + databaseKey];

      // Read the connectionstring from the config file
      if (mmString.Empty(connectStr))
      {
        // This reads the config key "<set>\<key>\Connection", e.g. "Prod\Main\Connection", or
        // "Main\Connection" when no set is selected.
        connectStr = mmAppBase.AppSettingsMgr.GetSectionSetting("databases", DatabaseSetKey + databaseKey + "\\Connection");

        if (mmString.Empty(connectStr))
        {
          throw new mmConnectionStringNotFoundException("A connection string could not be found in the application configuration file for " +
            (DatabaseSetKey == "" ? "" : ("database set key '" + DatabaseSetKey + "' and ")) +
            "database key '" + databaseKey + "'");
        }
        // Replace empty User ID/Password place holders with the current user's credentials
        Match wMatch = Regex.Match(connectStr, "; *uid *= *;", RegexOptions.IgnoreCase);
        if (wMatch.Success)
        {
          connectStr = Regex.Replace(connectStr, "; *uid *= *;", ";uid=" + EscapeReplacement(mmAppBase.UserMgr.UserID) + ";", RegexOptions.IgnoreCase);
          connectStr = Regex.Replace(connectStr, "; *pwd *= *;", ";pwd=" + EscapeReplacement(mmAppBase.UserMgr.Password) + ";", RegexOptions.IgnoreCase);
        }
        else
        {
          // This is only tried when there is no uid placeholder. Then the User ID/Password
          // spelling is filled in the same way.
          wMatch = Regex.Match(connectStr, "; *User ID *= *;", RegexOptions.IgnoreCase);
          if (wMatch.Success)
          {
            connectStr = Regex.Replace(connectStr, "; *User ID *= *;", ";User ID=" + EscapeReplacement(mmAppBase.UserMgr.UserID) + ";", RegexOptions.IgnoreCase);
            connectStr = Regex.Replace(connectStr, "; *Password *= *;", ";Password=" + EscapeReplacement(mmAppBase.UserMgr.Password) + ";", RegexOptions.IgnoreCase);
          }
        }

        // Store the new connection string in the global connection string cache.
        // Connection strings that received the user's credentials are only cached
        // when CacheServerAuthConnections is true.
        if (!wMatch.Success || (wMatch.Success && this.CacheServerAuthConnections))
        {
          // The cache is checked again before Add, because Hashtable.Add throws if another caller
          // stored the key in the meantime.
          Hashtable toConnStrings = Hashtable.Synchronized(ConnectionStrings);
          if (mmString.Empty((string)toConnStrings[DatabaseSetKey + databaseKey]))
          {
            toConnStrings.Add(DatabaseSetKey + databaseKey, connectStr);
          }
        }

      }
      return (connectStr);
    }

    /// 
    /// Escapes a value so that it is inserted literally by Regex.Replace.
    /// 
    private static string EscapeReplacement(object value)
    {
      // Regex.Replace treats "$" in the replacement as a group reference, so it is doubled, e.g.
      // "a$1" becomes "a$$1". A null value becomes "".
      string text = Convert.ToString(value);
      return (text == null ? "" : text.Replace("$", "$$"));
    }

    /// 
    /// Returns the name of the data access class configured for the database key
    /// 
    public virtual string GetDataAccessClassName(string databaseKey)
    {
      string dbAclass;

      // If the class name is already cached, return it.
      dbAclass = (string)DataAccessClasses[databaseKey];

      // Read the class name from the config file
      if (dbAclass == null)
      {
        // A null result is not cached, so a missing setting is looked up again on every call.
        dbAclass = (string)mmAppBase.AppSettingsMgr.GetSectionSetting("databases", DatabaseSetKey + databaseKey + "\\DataAccessClass");

        // Store the class name in the cache
        if (dbAclass != null)
          DataAccessClasses.Add(databaseKey, dbAclass);
      }
      return (dbAclass);
    }
    /// 
    /// Returns NameValueCollection of all database sets configured
    /// 
    ///   NameValueCollection
    public virtual NameValueCollection GetAllDatabaseSets()
    {
      return mmAppBase.AppSettingsMgr.GetSectionSettings("databaseSets");
    }

    /// 
    /// Returns NameValueCollection of all databases configured
    /// 
    ///   NameValueCollection
    public virtual NameValueCollection GetAllDatabaseInfo()
    {
      return mmAppBase.AppSettingsMgr.GetSectionSettings("databases");
    }

    /// 
    /// Gets the database info by database set.
    /// 
    /// The  set name.
    /// 
    public virtual NameValueCollection GetDatabaseInfoByDatabaseSet(string databaseSetKey)
    {
      NameValueCollection allDbInfo, dbInfo;

      allDbInfo = GetAllDatabaseInfo();
      dbInfo = new NameValueCollection();

      // An empty set key returns every configured entry without filtering.
      if (databaseSetKey != string.Empty)
      {
        string value;

        foreach (string key in allDbInfo.Keys)
        {
          // Matching on the backslash keeps set "Prod" from matching keys under "Production\".
          if (key.StartsWith(databaseSetKey + @"\"))
          {
            value = allDbInfo.Get(key);
            dbInfo.Add(key, value);
          }
        }
        return dbInfo;
      }
      else
        return allDbInfo;

    }

    /// 
    /// Returns an ArrayList of all database keys configured
    /// for a given database set
    /// 
    ///   ArrayList
    public virtual ArrayList GetDatabaseNames(string databaseSetKey)
    {
      NameValueCollection dbInfo = GetDatabaseInfoByDatabaseSet(databaseSetKey);
      ArrayList wDatabaseNames = new ArrayList();
      string wDatabaseName;
      foreach (string wKey in dbInfo)
      {
        if (wKey.EndsWith("\\Connection"))
        {
          wDatabaseName = GetDbcKeyFromConfigConnection(wKey, databaseSetKey);
          wDatabaseNames.Add(wDatabaseName);
        }
      }
      return wDatabaseNames;
    }

    /// 
    /// Returns an arraylist of all database keys within the configuration file
    /// 
    public virtual ArrayList GetDatabaseNames()
    {
      return GetDatabaseNames("");
    }
    ///
    /// Returns an arraylist of all distinct database names within the configuration file (drops the Set)
    /// 
    public virtual ArrayList GetUniqueDatabaseNames()
    {
      NameValueCollection dbInfo = GetDatabaseInfoByDatabaseSet("");
      ArrayList wDatabaseNames = new ArrayList();
      string wDatabaseName;
      int pos;
      foreach (string wKey in dbInfo)
      {
        if (wKey.EndsWith("\\Connection"))
        {
          wDatabaseName = GetDbcKeyFromConfigConnection(wKey, "");
          // This keeps only the part after the last backslash, so "Prod\Main" and "Test\Main" both
          // become "Main" and are listed once.
          pos = wDatabaseName.LastIndexOf(@"\");
          if (pos != -1)
          {
            wDatabaseName = wDatabaseName.Substring(pos + 1);
          }
          if (!wDatabaseNames.Contains(wDatabaseName))
          {
            wDatabaseNames.Add(wDatabaseName);
          }
        }
      }
      return wDatabaseNames;
    }

    /// 
    /// Parses out the DatabaseKey value from the AppConfig "connection" key
    /// 
    /// 
    /// 
    public static string GetDbcKeyFromConfigConnection(string configString, string databaseSetKey)
    {
      if (databaseSetKey == null) databaseSetKey = "";
      // Example: set "Prod" with "Prod\Main\Connection" (20 chars) gives Substring(5, 20-5-11) =
      // "Main".
      int start = (databaseSetKey.Length == 0 ? 0 : databaseSetKey.Length + 1);
      int end = (databaseSetKey.Length == 0 ? 0 : databaseSetKey.Length + 1);
      return configString.Substring(start, configString.Length - end - "\\Connection".Length);
    }

    public static string GetDbcNameFromConnectString(string connectString)
    {
      string wDatabaseName = "";

      // Order is important!
      string[] wDatabaseKeys = { ";database=", ";initial catalog=", ";data source=" };
      foreach (string wKey in wDatabaseKeys)
      {
        wDatabaseName = GetDbcString(connectString, wKey);
        if (wDatabaseName != "") break;
      }
      return wDatabaseName;
    }

    /// 
    /// Parses out the value that follows the given pattern in the connect string
    /// 
    /// 
    /// 
    protected static string GetDbcString(string connectString, string pattern)
    {
      int pos;
      string mask = "";
      // Only the connection string is lowered, so the pattern must already be lowercase. The
      // position found in the lowered copy is used to cut the original string, which keeps the
      // value's case.
      string lcConn = connectString.ToLower();
      pos = lcConn.IndexOf(pattern);
      if (pos != -1)
      {
        mask = connectString.Substring(pos + pattern.Length);
        if (mask.IndexOf(';') != -1)
        {
          mask = mask.Substring(0, mask.IndexOf(';'));
        }
      }
      return mask.Trim();
    }

    /// 
    /// Get the Classes Database Key
    ///
    public virtual string GetClassesDatabaseKey()
    {
      // A null field means no lookup has been done yet. Once the lookup returns a value, it is
      // reused. When no key is configured, the single database name is used, but only if exactly
      // one distinct name exists.
      if (ClassesDbcKey == null)
      {
        ClassesDbcKey = (string)mmAppBase.AppSettingsMgr.GetSetting("ClassesDatabaseKey");
        // If the given key is empty, try and assume something if there are only one database, no confusion
        if (mmString.Empty(ClassesDbcKey))
        {
          ArrayList ArrayDatabaseNames = GetUniqueDatabaseNames();
          if (ArrayDatabaseNames.Count == 1)
          {
            ClassesDbcKey = ArrayDatabaseNames[0].ToString();
          }
        }
      }
      return (ClassesDbcKey);
    }
    /// 
    /// Get the Message Database Key
    ///
    public virtual string GetMessageDatabaseKey()
    {
      if (MessageDbcKey == null)
      {
        MessageDbcKey = (string)mmAppBase.AppSettingsMgr.GetSetting("MessageDatabaseKey");
        // If the given key is empty, try and assume something if there are only one database, no confusion
        if (mmString.Empty(MessageDbcKey))
        {
          ArrayList ArrayDatabaseNames = GetUniqueDatabaseNames();
          if (ArrayDatabaseNames.Count == 1)
          {
            MessageDbcKey = ArrayDatabaseNames[0].ToString();
          }
        }
      }
      return (MessageDbcKey);
    }
    /// 
    /// Gets the security database key.
    /// 
    /// 
    public virtual string GetSecurityDatabaseKey()
    {
      if (SecurityDbcKey == null)
      {
        SecurityDbcKey = (string)mmAppBase.AppSettingsMgr.GetSetting("SecurityDatabaseKey");
        // If the given key is empty, try and assume something if there are only one database, no confusion
        if (mmString.Empty(SecurityDbcKey))
        {
          ArrayList ArrayDatabaseNames = GetUniqueDatabaseNames();
          if (ArrayDatabaseNames.Count == 1)
          {
            SecurityDbcKey = ArrayDatabaseNames[0].ToString();
          }
        }
      }
      return (SecurityDbcKey);
    }
    /// 
    /// Yields the User ID from the connectstring
    /// 
    /// 
    /// 
    public static string GetUserIDFromConnectString(string connectString)
    {
      string wUserID = "";
      // GetUserIDString lowers these patterns, so case does not matter. The leading ";" means a
      // key at the very start of the string is not found.
      string[] wUserIDKeys = { ";uid=", ";User ID=", ";UserID=" };
      foreach (string wKey in wUserIDKeys)
      {
        wUserID = GetUserIDString(connectString, wKey);
        if (wUserID != "") break;
      }
      return wUserID;
    }

    /// 
    /// Parses the connect string for the value that follows the given User ID pattern
    /// (case-insensitive match).
    /// 
    protected static string GetUserIDString(string connectString, string pattern)
    {
      int pos;
      string mask = "";
      string lcConn = connectString.ToLower();
      pattern = pattern.ToLower();
      pos = lcConn.IndexOf(pattern);
      if (pos != -1)
      {
        mask = connectString.Substring(pos + pattern.Length);
        int cut = mask.IndexOf(';');
        if (cut != -1)
        {
          mask = mask.Substring(0, cut);
        }
      }
      return mask.Trim();
    }
    #endregion Methods

  }
  #endregion mmDatabaseManager Class
} 
