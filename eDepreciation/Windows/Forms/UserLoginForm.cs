/*
 * The login form registers the business objects for clients, schedules, years, glue and periods.
 * If registration throws, the application runs in debug mode, signalled by the "Yes"/"No" string
 * in appSettings.DebugMode. The constructor applies the default settings, loads the period data
 * outside debug mode and fills in the user ID. After the base form authenticates a user,
 * SetCurrentUser loads that user and picks the active client. It then loads the client's tables
 * and hands them to SettingsObj.SetApp. State passes between these steps through the static
 * appSettings and DeprDates values and through dsPeriods.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MiraLix.MM.Main;
    using MiraLix.MM.Main.Windows.Forms;
    using ALVERO.Briravel.Business;
    using ALVERO.Briravel.Main;

    public class UserLoginForm : mmUserLoginForm
    {
        private cMaster oCmaster;
        private DataSet dsCmaster;
        private cSched oCsched;
        private DataSet dsCsched;
        private cYear oCyear;
        private DataSet dsCyear;
        private cGlue oCglue;
        private DataSet dsCglue;
        /// <summary>
        /// The constructor uses this object to apply the default settings, and SetCurrentUser uses
        /// it to apply the user's saved settings.
        /// </summary>
        private SetBriravel SettingsObj = new SetBriravel();
        private period445 oPeriod;
        /// <summary>
        /// Filled only in the constructor, and only outside debug mode; SetCurrentUser reuses it
        /// when Period13 is on.
        /// </summary>
        private MiraLix.MM.Main.Data.mmDataSet dsPeriods;
        private System.ComponentModel.Container components = null;

        public UserLoginForm()
        {
            this.UserIDConnect       = "briravel";
            this.PasswordConnect     = "PASSWORD_PLACEHOLDER";
			// An exception from any registration is swallowed and turns DebugMode to "Yes", which
			// later steps of the constructor check.
			try
			{
				this.oCmaster = (cMaster)this.RegisterBizObj(new cMaster());
                this.oCsched = (cSched)this.RegisterBizObj(new cSched());
                this.oCyear = (cYear)this.RegisterBizObj(new cYear());
                this.oCglue = (cGlue)this.RegisterBizObj(new cGlue());
                this.oPeriod = (period445)this.RegisterBizObj(new period445());
				appSettings.DebugMode = "No";
			}
			catch
			{
				appSettings.DebugMode = "Yes";
			}
			
			// set the default values for the application
			// settings from the app.config file
			SettingsObj.SetDefault();
            InitializeComponent();
			if (appSettings.DebugMode == "No")
    		{
				// The periods are first applied with false; SetCurrentUser applies them again with
				// true once Period13 is known.
				dsPeriods = oPeriod.GetAllRecs(appSettings.ClientId);
				oPeriod.SetData(dsPeriods, false);
    		}
            // The designer default "demo" is replaced by the last user, and debug mode then
            // overrides both with "debug".
            if (appSettings.LastUser.Trim().Length > 0)
            {
                this.txtUserID.Text = appSettings.LastUser;
            }
			if (appSettings.DebugMode == "Yes")
			{
                this.txtUserID.Text = "debug";
			}
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
	

		#region Windows Form Designer generated code
		private void InitializeComponent()
        {
            this.grpLogin.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtUserID
            // 
            this.txtUserID.Text = "demo";
            this.txtUserID.Validated += new System.EventHandler(this.txtUserID_Validated);
            // 
            // btnCancel
            // 
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // UserLoginForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(344, 222);
            this.Name = "UserLoginForm";
            this.Text = "Briravel® eDepreciation™ User Login";
            this.grpLogin.ResumeLayout(false);
            this.grpLogin.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion


		/// <summary>
		/// For the "debug" user, Cancel turns on SafeMode and clears StartPage without closing or
		/// shutting down; any other user ends the application.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (this.txtUserID.Text.Trim() == "debug")
			{
				appSettings.SafeMode  = true;
				appSettings.StartPage = "";
			}
			else
			{
                ALVERO.Briravel.Main.AppMainEntry.App.Shutdown();
			}
		}

        /// <summary>
        /// The key the base form passes in is ignored; the user is reloaded from the text in
        /// txtUserID.
        /// </summary>
        public override void HookUserAuthenticated(object userPK)
        {
			this.SetCurrentUser();
        }

		/// <summary>
		/// Set the application settings according to the current user
		/// </summary>
		public void SetCurrentUser()
		{
			int     thisClient        = 0;
			int     BaseYr            = 0;
			// Debug is a local set to false, so the MessageBox traces below run only if this value
			// is edited.
			bool    Debug             = false;

			if (Debug == true)
			{
				MessageBox.Show("Setting current user = " + this.txtUserID.Text.Trim());
			}

			mmAppBase.UserMgr.LoadUserById(this.txtUserID.Text.Trim());
			SettingsObj.SetUser(mmAppBase.UserMgr.DataRow);
			
			alveroAppConfig oAppConfig = new alveroAppConfig();
            oAppConfig.ReadAllKeys();

			if (Debug == true)
			{
				MessageBox.Show("Acive client number = " + oAppConfig.CurrentClient.ToString());
			}

			// A configured client that GetClient2 returns with zero rows is reset to 0, both
			// locally and in the config object. LastUser is saved only when the client is found.
			if (oAppConfig.CurrentClient != 0)
			{
				thisClient = oAppConfig.CurrentClient;
				dsCmaster = oCmaster.GetClient2(thisClient);
				if (dsCmaster != null)
				{
					if (dsCmaster.Tables[0].Rows.Count == 0)
					{
						thisClient = 0;
						oAppConfig.CurrentClient = 0;
					}
				    else
				    {
					    appSettings.LastUser = this.txtUserID.Text.Trim();
				    }
				}
			}

			// The fallback takes ClientId from oCmaster.DataRow after GetAllRecs. If that data set
			// is null, thisClient stays 0 and the tables below are loaded for client 0.
			if (thisClient == 0)
			{
				dsCmaster = oCmaster.GetAllRecs();
				if (dsCmaster != null)
				{
				    thisClient = (int)oCmaster.DataRow["ClientId"];
				}
			}

			// BaseYear comes from whichever client record was loaded above; BaseYr stays 0 when no
			// data set came back.
			if (dsCmaster != null)
			{
				BaseYr = (int)oCmaster.DataRow["BaseYear"];
			}
			
			// get the tables for the thisClient
			dsCsched = oCsched.GetAllRecs(thisClient);
            dsCyear  = oCyear.GetAllRecs(thisClient);
			dsCglue  = oCglue.GetAllRecs(thisClient);
			
			if (Debug == true)
			{
				MessageBox.Show("Reading config settings ...");
			}

			// read in all the user settings that had been saved in
			// the application config
			SettingsObj.ReadSettings();

			// reset the date settings to remove changes made
			// while using the application for the current user
			if (BaseYr > 0)
			{
				DeprDates.BaseYear = BaseYr;
			}

			if (Debug == true)
			{
				MessageBox.Show("Set the application settings ...");
			}

            SettingsObj.SetApp("LOGIN", oCmaster, dsCsched, dsCyear, dsCglue);

			// initialize depreciation dates
			if (appSettings.Period13)
			{
                appSettings.aCalcDate = null;
				oPeriod.SetData(dsPeriods, true);
			}
		}

        /// <summary>
        /// Leaving the user ID field with "debug" typed in opens DebugForm modally before login
        /// continues.
        /// </summary>
        private void txtUserID_Validated(object sender, System.EventArgs e)
		{
			if (this.txtUserID.Text.Trim() == "debug")
			{
				DebugForm frm = new DebugForm();
				frm.ShowDialog(this);
			}
		}
    }
}
