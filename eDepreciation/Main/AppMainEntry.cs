/*
 * Starts the desktop application. It fills the shared appSettings from two configuration objects,
 * picks a database set and a data access type, and may show a login dialog. It then runs the main
 * form and, once that closes, writes the period dates, last user and client to alvero.config in
 * the user data path. AppConfig supplies the paths, product id, debug and import flags, and the
 * database sections of eDepreciation.exe.config, while alveroAppConfig supplies the current
 * client, default database set and last user. Any exception that escapes these steps, including
 * ones from the main form's message loop, is logged and shown in an exception form.
 */
using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// Startup class for the Basset Winforms application
	/// </summary>
    internal class AppMainEntry : MiraLix.MM.Main.mmMainEntry
	{
        /// <summary>
        /// Created first in Main; its DisplayLoginForm flag decides whether the login dialog is
        /// shown.
        /// </summary>
        public static AppDesktop App;
        /// <summary>
        /// The same object is read at startup and written back after the main form closes.
        /// </summary>
        public static alveroAppConfig AlveroApp;

        /// <summary>
        /// Create an instance of the application, hook the event logger, start the application
        /// </summary>
        [STAThread]
		public static void Main(string[] sTest)
		{

			try 
			{
                // The desktop object exists before any setting is filled in.
                App = new AppDesktop();
                ALVERO.Briravel.Business.appSettings.ExePath = System.Windows.Forms.Application.StartupPath;
                ALVERO.Briravel.Business.appSettings.TempPath = System.IO.Path.GetTempPath();

                AppConfig moConfig = new AppConfig();
                moConfig.ReadAllKeys();
                    
                // A blank value here triggers the default data path set below.
                ALVERO.Briravel.Business.appSettings.UserDataPath = moConfig.DataPath.Trim();
                // LocalAppDataPath starts empty and takes UserAppDataPath only when that is
                // non-blank, so it is never left null.
                ALVERO.Briravel.Business.appSettings.LocalAppDataPath = "";
                if(System.Windows.Forms.Application.UserAppDataPath.Trim().Length > 0)
                {
                    ALVERO.Briravel.Business.appSettings.LocalAppDataPath = System.Windows.Forms.Application.UserAppDataPath.Trim();
                }

                // An empty DataPath falls back to CommonApplicationData\ALVERO and is written back
                // so later runs find it. A failed write is ignored, and the default then applies
                // to this run only.
                if (ALVERO.Briravel.Business.appSettings.UserDataPath.Trim().Length == 0)
                {
                    // default data path
                    string sPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    sPath = System.IO.Path.Combine(sPath, "ALVERO");
                    ALVERO.Briravel.Business.appSettings.UserDataPath = sPath;
                    try
                    {
                        moConfig.DataPath = ALVERO.Briravel.Business.appSettings.UserDataPath;
                        // Write the default database path back to eDepreciation.exe.config
                        moConfig.WriteKeysToConfig("eDepreciation.exe.config");
                    }
                    catch
                    { }
                }

                AlveroApp = new alveroAppConfig();
                // A failed read only writes a debug line, so startup goes on with whatever values
                // the object already holds.
                try 
                {
                    AlveroApp.ReadAllKeys();
                    
                }
                catch { System.Diagnostics.Debug.WriteLine("ReadAllKeys exception."); }

                ALVERO.Briravel.Business.appSettings.ClientId = AlveroApp.CurrentClient;
                ALVERO.Briravel.Business.appSettings.DatabaseSet = AlveroApp.DatabaseSetDefault;
                // A null default set, or a set with no entry in "databaseSets", falls back to
                // "CustA". For example, if the set is "CustB" and it has no entry, DatabaseName is
                // null, so the set becomes CustA.
                if (ALVERO.Briravel.Business.appSettings.DatabaseSet == null)
                {
                    ALVERO.Briravel.Business.appSettings.DatabaseSet = "CustA";
                }
                else
                {
                    ALVERO.Briravel.Business.appSettings.DatabaseName = moConfig.GetKeyFromConfigSection(ALVERO.Briravel.Business.appSettings.DatabaseSet, "databaseSets", ALVERO.Briravel.Business.appSettings.ExePath + "\\eDepreciation.exe.config");
                    if (ALVERO.Briravel.Business.appSettings.DatabaseName == null)
                    {
                        ALVERO.Briravel.Business.appSettings.DatabaseSet = "CustA";
                    }
                }
                // The name is read again after any fallback so that DatabaseName matches the final
                // set; the lookup above only checks that the set exists.
                ALVERO.Briravel.Business.appSettings.DatabaseName = moConfig.GetKeyFromConfigSection(ALVERO.Briravel.Business.appSettings.DatabaseSet, "databaseSets", ALVERO.Briravel.Business.appSettings.ExePath +"\\eDepreciation.exe.config");
                System.Diagnostics.Debug.WriteLine("DatabaseSet: " + ALVERO.Briravel.Business.appSettings.DatabaseSet);
                // The data access class is read from the "databases" section under the key
                // "<set>\BriravelData\DataAccessClass".
                ALVERO.Briravel.Business.appSettings.SqlType = moConfig.GetKeyFromConfigSection(ALVERO.Briravel.Business.appSettings.DatabaseSet + "\\BriravelData\\DataAccessClass", "databases", ALVERO.Briravel.Business.appSettings.ExePath + "\\eDepreciation.exe.config");
                // For the SQL CE class the connection string is reduced to a file path. For
                // example, "Data Source=assets.sdf" becomes "assets.sdf", has no backslash, and so
                // is combined with UserDataPath. A value that contains a backslash is used as it
                // is.
                if (ALVERO.Briravel.Business.appSettings.SqlType == "mmDataAccessSqlCe")
                {
                    ALVERO.Briravel.Business.appSettings.SqlType = "SqlCE";
                    string sDatabase = moConfig.GetKeyFromConfigSection(ALVERO.Briravel.Business.appSettings.DatabaseSet + "\\BriravelData\\Connection", "databases",ALVERO.Briravel.Business.appSettings.ExePath + "\\eDepreciation.exe.config");
                    sDatabase = sDatabase.Replace("Data Source=", "");
                    if (sDatabase.Contains("\\"))
                    {
                        // do nothing, the path is in the file
                    }
                    else
                    {
                        // the path is not in the connection string, so get it from the user data path
                        sDatabase = System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, sDatabase);
                    }


                    // A missing database file sets DebugMode to "Yes", which is copied into
                    // appSettings further down.
                    if (System.IO.File.Exists(sDatabase)==false)
                    {
                        // database can't be found, so start the app in debug mode
                        moConfig.DebugMode = "Yes";
                        System.Windows.Forms.MessageBox.Show("Unable to find database: "+ sDatabase + ".  eDepreciation will start in debug mode to help diagnose the problem.","Debug Mode");
                    }
                    else
                    {
                        moConfig.DebugMode = "No";
                    }
                }
                else if (ALVERO.Briravel.Business.appSettings.SqlType == "DataAccessSql")
                {
                }
                else
                {
                    // Any other SqlType, including null when the key is missing, shows the
                    // configuration values. Startup still continues to the login step.
                    System.Windows.Forms.MessageBox.Show("Starting application in folder = " 
                        + ALVERO.Briravel.Business.appSettings.ExePath 
                        + "\r\n\r\nUser data path = " 
                        + ALVERO.Briravel.Business.appSettings.UserDataPath
                        +"\r\n\r\nDatabase name is "
                        + ALVERO.Briravel.Business.appSettings.DatabaseName 
                        +"\r\n\r\nSql type is "
                        + ALVERO.Briravel.Business.appSettings.SqlType
                        + "\r\n\r\nProduct Id is "
                        + moConfig.ProductID
                        +"\r\n\r\n*** Click OK to attempt to display login ***","Configuration Error",MessageBoxButtons.OK);
                }

                // fill in App settings
                ALVERO.Briravel.Business.appSettings.ProductId = moConfig.ProductID;
                ALVERO.Briravel.Business.appSettings.StartPage = "Home";
                ALVERO.Briravel.Business.appSettings.DebugMode = moConfig.DebugMode;
                ALVERO.Briravel.Business.appSettings.ImportReplace = false;
                // The flag is set only when the configured value is "yes", in any letter case.
                if (moConfig.ImportReplace.ToUpper() == "YES")
                {
                    ALVERO.Briravel.Business.appSettings.ImportReplace  = true;
                }

                System.Security.Principal.WindowsIdentity user = System.Security.Principal.WindowsIdentity.GetCurrent();
                String sCurrentUser = user.Name.ToString();

				// Defaults to OK, so when no login form is shown the main form still runs.
				System.Windows.Forms.DialogResult oResponse = System.Windows.Forms.DialogResult.OK;

                // display Login form
                if (App.DisplayLoginForm == true)
                {
                    // Read the last user from the config file
                    ALVERO.Briravel.Business.appSettings.LastUser = AlveroApp.LastUser;

                    Windows.Forms.UserLoginForm formLogin = new Windows.Forms.UserLoginForm();
                    oResponse = formLogin.ShowDialog();
                }

                // The non-short-circuit | evaluates both sides. The main form runs after an OK
                // login, or when SafeMode is set even if the login was cancelled.
                if (oResponse == System.Windows.Forms.DialogResult.OK | ALVERO.Briravel.Business.appSettings.SafeMode == true)
                {
                    // display main form; an exception in its message loop is passed on to the catch below
                    System.Windows.Forms.Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.Exception).Throw(); };
                    // Run blocks until the main form closes, so the write-back below happens only
                    // after the message loop ends normally.
                    System.Windows.Forms.Application.Run(new Windows.Forms.alveroMainForm());
                    // save updated defaults
                    // Read the config file and update the date fields and write back out
                    string path = System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, "alvero.config");
                    try
                    {
                        // The keys are read again first, then only the period dates, last user and
                        // client are replaced before writing.
                        AlveroApp.ReadAllKeys();
                        AlveroApp.CurrentPeriodBegin = ALVERO.Briravel.Business.DeprDates.StartDate;
                        AlveroApp.CurrentPeriodEnd = ALVERO.Briravel.Business.DeprDates.EndDate;
                        AlveroApp.CurrentPeriodYear = ALVERO.Briravel.Business.DeprDates.YearEnd;
                        // save last user
                        AlveroApp.LastUser = ALVERO.Briravel.Business.appSettings.LastUser;
                        // save current client
                        AlveroApp.CurrentClient = ALVERO.Briravel.Business.appSettings.ClientId;
                        // The file goes to UserDataPath\alvero.config. Any failure is swallowed so
                        // that closing the application is not interrupted.
                        AlveroApp.WriteKeysToConfig(path);

                    }
                    catch 
                    {
                    }
                }
			}
			catch(Exception oException)
			{
                // The exception is logged before its message and stack trace are shown in a modal
                // form, after which Main returns.
                MiraLix.MM.Main.mmAppBase.Log.WriteException(oException);
                Windows.Forms.alveroExceptionForm messageForm = new Windows.Forms.alveroExceptionForm(oException.Message, oException.StackTrace);
				messageForm.ShowDialog();
			}
		}//end main

	}
}
