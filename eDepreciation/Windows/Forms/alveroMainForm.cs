/*
 * Builds and runs the application's MDI main window. The constructor loads settings and fills the
 * static DeprDates selection state. It then checks the product key, keeps the resulting rules
 * object in AppDesktop.oRules, applies trial expiry, enables menu items for each licensed feature
 * and opens the configured start page. Most click handlers follow one pattern: when the matching
 * AppDesktop form reference is null they create a new child form with this window as MdiParent,
 * otherwise they activate the existing one. Several Utility commands work only through the asset
 * form held in AppDesktop.oAssetForm. Import and export refuse to start while any tracked form is
 * open.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Exceptions;

using ALVERO.Briravel.MelroLor;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	public class alveroMainForm : MiraLix.MM.Main.Windows.Forms.mmMainAppForm
	{
		private MiraLix.MM.Main.Windows.Forms.mmMenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem FilePad;
		private System.Windows.Forms.ToolStripMenuItem FilePrintReportsBar;
		private System.Windows.Forms.ToolStripMenuItem FilePrintSetupBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem FileOptionsBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem FileSecuritySetupBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem FileExitBar;
		private System.Windows.Forms.ToolStripMenuItem EditPad;
		private System.Windows.Forms.ToolStripMenuItem ViewPad;
		private System.Windows.Forms.ToolStripMenuItem ActivitiesPad;
		private System.Windows.Forms.ToolStripMenuItem ListsPad;
		private System.Windows.Forms.ToolStripMenuItem UtilityPad;
		private System.Windows.Forms.ToolStripMenuItem OptionalPad;
		private System.Windows.Forms.ToolStripMenuItem WindowPad;
		private System.Windows.Forms.ToolStripMenuItem HelpPad;
		private System.Windows.Forms.ToolStripMenuItem ViewCurrentPeriodBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem ViewScheduleBar;
		private System.Windows.Forms.ToolStripMenuItem ViewFilterBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem ViewColumnsBar;
		private System.Windows.Forms.ToolStripMenuItem ViewSortBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
		private System.Windows.Forms.ToolStripMenuItem ViewAssetViewBar;
		private System.Windows.Forms.ToolStripMenuItem ActivitesHomePageBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
		private System.Windows.Forms.ToolStripMenuItem ActivitesAssetBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
		private System.Windows.Forms.ToolStripMenuItem ActivitesConvert4xBar;
		private System.Windows.Forms.ToolStripMenuItem ActivitesClientBar;
		private System.Windows.Forms.ToolStripMenuItem ListsUsersBar;
		private System.Windows.Forms.ToolStripMenuItem ListsRolesBar;
		private System.Windows.Forms.ToolStripMenuItem UtilityRecalculateDepreciationBar;
		private System.Windows.Forms.ToolStripMenuItem UtilityMassRecalculateBar;
		private System.Windows.Forms.ToolStripMenuItem UtilityCheck40Bar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
		/// <summary>
		/// Public, like the other transfer, dispose and optional-feature items, so code outside
		/// this class can reach it; the optional items start disabled and the constructor enables
		/// them from the licence rules.
		/// </summary>
		public System.Windows.Forms.ToolStripMenuItem UtilityTransferBar;
        public System.Windows.Forms.ToolStripMenuItem UtilityDisposeBar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        public System.Windows.Forms.ToolStripMenuItem UtilityUntransferBar;
		public System.Windows.Forms.ToolStripMenuItem UtilityUndisposeBar;

        
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
		private System.Windows.Forms.ToolStripMenuItem UtilitySuspendBar;
		private System.Windows.Forms.ToolStripMenuItem UtilityCustomDepreciationBar;
		private System.Windows.Forms.ToolStripMenuItem UtilityDisposalImportBar;
        public System.Windows.Forms.ToolStripMenuItem OptionalGlInterface;
        public System.Windows.Forms.ToolStripMenuItem OptionalApInterface;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        public System.Windows.Forms.ToolStripMenuItem OptionalBarcode;
        public System.Windows.Forms.ToolStripMenuItem Optional445;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        public System.Windows.Forms.ToolStripMenuItem cipdash;
        public System.Windows.Forms.ToolStripMenuItem OptionalCIP;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        public System.Windows.Forms.ToolStripMenuItem OptionalLeased;
        public System.Windows.Forms.ToolStripMenuItem OptionalExpense;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        public System.Windows.Forms.ToolStripMenuItem OptionalForeign;
        public System.Windows.Forms.ToolStripMenuItem OptionalUnits;
		private System.Windows.Forms.ToolStripMenuItem menuCascade;
		private System.Windows.Forms.ToolStripMenuItem menuTileHorizontal;
		private System.Windows.Forms.ToolStripMenuItem menuTileVertical;
		private System.Windows.Forms.ToolStripMenuItem HelpAboutBar;
		public MiraLix.MM.Main.Windows.Forms.mmStatusBar BriravelStatusBar;
		private MiraLix.MM.Main.Windows.Forms.mmMenuStripExtender mmMenuExtender;
		private System.Windows.Forms.ToolStripMenuItem HelpUsersGuideBar;
		private System.Windows.Forms.ToolStripMenuItem ActivitiesImportBar;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem OptionalCipBudget;
        /// <summary>
        /// Starts disabled in InitializeComponent and is enabled only when appSettings.Auditing is
        /// true.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem auditingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UtilityExportDatabase;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem UtilityRecallDeleted;


		/// <summary>
		/// Product key read from appSettings.ProductId in the constructor, checked by
		/// ProductIdRules.IsValidKey, and shown in the invalid-key message.
		/// </summary>
		public String sProductID;
		/// <summary>
		/// Created with the form. The constructor calls ReadAllKeys on it before copying its period
		/// dates into DeprDates and its AutoCalc into appSettings; ViewCurrentPeriodBar_Click uses
		/// its CalcSql.
		/// </summary>
		public alveroAppConfig AlveroApp = new alveroAppConfig();


		/// <summary>
		/// Order matters here. The menu items must exist through InitializeComponent before their
		/// Enabled flags are set, ReadAllKeys must run before its period values are copied, and
		/// oRules must be assigned before the feature checks read it. A missing configuration file
		/// ends construction with an exception before any settings are read.
		/// </summary>
		public alveroMainForm()
		{
			// bProgramRun becomes true only for a valid key. sTrialProgram holds one of three
			// states: "yes" for a DEMO key still inside its trial, "no" for a full key, and
			// "expired" for an ended trial or an invalid key.
			bool bProgramRun = false;
			string sTrialProgram = "yes";

			//kludge to make sure mm collection is in sync. with mdimainform
			AppDesktop.oMainForm = this;
			DateTime dtTestTime;
			string sExeTime;
			System.Globalization.DateTimeFormatInfo dtfi =
				System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			// Upper-casing the culture's short date pattern turns, for example, "M/d/yyyy" into
			// "M/D/YYYY"; DeprDates keeps it as a static value.
			ALVERO.Briravel.Business.DeprDates.IntlDateFormat  = dtfi.ShortDatePattern.ToUpper();
			InitializeComponent();
			
			
			
			// Ensure the configuration file exists
			if (! mmAppSettingsManager.ConfigFileExists)
			{
				throw new mmAppConfigNotFoundException("The application configuration file '" +
					mmAppSettingsManager.ConfigFileName + "' was not found.");
			}

            //Read registry keys for database connection
            AlveroApp.ReadAllKeys();

            //Assign DeprDates static variables for period and year
            ALVERO.Briravel.Business.DeprDates.StartDate = AlveroApp.CurrentPeriodBegin;
            ALVERO.Briravel.Business.DeprDates.EndDate = AlveroApp.CurrentPeriodEnd;
            ALVERO.Briravel.Business.DeprDates.YearEnd = AlveroApp.CurrentPeriodYear;

            //Must start with regular schedule
            ALVERO.Briravel.Business.DeprDates.SelSchedule = "BookTypeB";
            ALVERO.Briravel.Business.DeprDates.SelBook = "BOOK";
            // Book number 2 matches the booknumber=2 condition in the SelJoin strings set for the
            // Browse and Fields start pages below.
            ALVERO.Briravel.Business.DeprDates.SelBookNumber = 2;

            //Assign 445/13 option if applicable
            if (appSettings.FourFourFive2)
            {
                ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                // The 13-period flag is applied only when the 445 flag of the same set is on; with
                // FourFourFive2 false, ThirteenPeriod2 is ignored here.
                if (appSettings.ThirteenPeriod2)
                {
                    ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                }
            }
            
			//Change Title since it may have changed after we read the registry
			SetTitle();

            //Retrieve ProductId and check rules
			sProductID = appSettings.ProductId;
			ProductIdRules CheckId;
			CheckId = new ProductIdRules();
			// CheckId goes into AppDesktop.oRules whether or not the key is valid, so every later
			// Has* check in the constructor reads this same object.
			if(CheckId.IsValidKey(sProductID)==true)
			{
				//Set Menu based upon Product ID
				bProgramRun = true;
			}
			AppDesktop.oRules = CheckId;
			// check for trial version
			if(bProgramRun == true)
			{
				// A company name starting with DEMO marks a trial key, and the timeout file in the
				// executable folder decides whether the trial is over. A DEMO key that has not
				// timed out leaves sTrialProgram at "yes", which still enables the licensed menus.
				if (AppDesktop.oRules.CompanyName.Substring(0,4) =="DEMO")
				{												
					TimeoutFile TestTime = new TimeoutFile(appSettings.ExePath, "ALVERO", "AcctReg664.xml");

					if (TestTime.Read_Timeout()==true)
					{
						MessageBox.Show(this, "Your trial period has expired, please contact Briravel at 000-555-0100.", "eDepreciation Trial");
						sTrialProgram = "expired";
					}				
				}
				else
				{
					sTrialProgram = "no";
				}

				//Set menus options according to registration level
				if (sTrialProgram != "expired")
				{
					// Each optional item mirrors one licence flag, and HasConstruction drives both
					// CIP items. When the trial has expired these lines are skipped, so the items
					// keep the Enabled = false set in InitializeComponent.
					OptionalGlInterface.Enabled  = AppDesktop.oRules.HasGl;
					OptionalApInterface.Enabled = AppDesktop.oRules.HasAP;	
					OptionalBarcode.Enabled = AppDesktop.oRules.HasBarCode;
					Optional445.Enabled = AppDesktop.oRules.Has445;
					cipdash.Enabled = AppDesktop.oRules.HasConstruction;
					OptionalCIP.Enabled = AppDesktop.oRules.HasConstruction;
					OptionalLeased.Enabled = AppDesktop.oRules.HasLeased;
					OptionalCipBudget.Enabled = AppDesktop.oRules.HasCipBudget;
					OptionalExpense.Enabled = AppDesktop.oRules.HasExpense;
					OptionalForeign.Enabled = AppDesktop.oRules.HasCurrency;
					OptionalUnits.Enabled = AppDesktop.oRules.HasUnits;

					string sStarPage = appSettings.StartPage;
					
					// Only "Home", "Browse" and "Fields" open anything; any other StartPage value
					// leaves just the menu. Browse and Fields both reset AllAssets and SelJoin
					// before building the AssetForm with the default view.
					switch(sStarPage)  
					{                
						case "Home":
							BriravelHomeForm oForm = new BriravelHomeForm();
							oForm.MdiParent = this;
							oForm.Show();                  					
							break;                
						case "Browse":
							ALVERO.Briravel.Business.DeprDates.AllAssets = "";
							ALVERO.Briravel.Business.DeprDates.SelJoin = "FROM bbook, asset where bbook.assetid = asset.AssetNo AND bbook.ClientId = asset.Client_Id AND booknumber=2";
							AssetForm oForm1 = new AssetForm(appSettings.DefaultView);
							oForm1.MdiParent = this;
							oForm1.Show();
							break;                
						case "Fields":
							ALVERO.Briravel.Business.DeprDates.AllAssets = "";
							ALVERO.Briravel.Business.DeprDates.SelJoin = "FROM bbook, asset where bbook.assetid = asset.AssetNo AND bbook.ClientId = asset.Client_Id AND booknumber=2";
							AssetForm oForm2 = new AssetForm(appSettings.DefaultView);
							oForm2.MdiParent = this;
							oForm2.Show();
							// Called after Show, so the tab switch happens on the displayed form.
							oForm2.SetFieldsTab();
							break;                
						// handle undefined START PAGES          			
						default:
							// do nothing, stay on menu
							break;                
					}  					
				
				}
			}
			else
			{
				//invalid product key so display message
				MessageBox.Show(this, "The Product ID " + sProductID + " is not valid.", "Invalid Product ID", MessageBoxButtons.OK, MessageBoxIcon.Error); 
				// An invalid key takes the same path as an expired trial: the optional menus were
				// never enabled, and the block below disables the main asset items.
				sTrialProgram = "expired";
			}
			// Only these three items are turned off; the other menus stay usable after expiry.
			if (sTrialProgram == "expired")
			{
				//disable normal activity menu items
				ActivitesHomePageBar.Enabled = false;
				ActivitesAssetBar.Enabled = false;
				ViewAssetViewBar.Enabled = false;
			}

			if (appSettings.SqlType == "SqlCE")
			{
				//users/roles cannot be managed with SqlCE
				ListsRolesBar.Enabled = false;
			}
            if (appSettings.Auditing)
            {
                auditingToolStripMenuItem.Enabled = true;
            }
            // Without a 445 licence, all four 445/13-period pairs and Period13 are switched off in
            // appSettings, whatever value was stored.
            if (!AppDesktop.oRules.Has445)
            {
                appSettings.FourFourFive1 = false;
                appSettings.ThirteenPeriod1 = false;
                appSettings.FourFourFive2 = false;
                appSettings.ThirteenPeriod2 = false;
                appSettings.FourFourFive3 = false;
                appSettings.ThirteenPeriod3 = false;
                appSettings.FourFourFive4 = false;
                appSettings.ThirteenPeriod4 = false;
                appSettings.Period13 = false;
            }
            // Copied from the configuration read by ReadAllKeys.
            appSettings.AutoCalc = AlveroApp.AutoCalc;

            //get modified date of exe for About Box
            dtTestTime = File.GetCreationTime(appSettings.ExePath + @"\eDepreciation.exe");
            sExeTime = dtTestTime.ToShortDateString();
            appSettings.ExeDate = sExeTime;


            EditMenuManager editMenuManager = new EditMenuManager();

            // EditPad gets no drop-down items in InitializeComponent. It is handed to
            // EditMenuManager.ConnectMenus as the last constructor step.
            editMenuManager.ConnectMenus((ToolStripMenuItem)EditPad);
		}
        

        /// <summary>
        /// Builds the menu tree: nine top-level pads on mainMenu, each with drop-down items,
        /// shortcut keys and Click handlers, plus the status bar. Every item is registered with
        /// mmMenuExtender through SetControlID and SetTextOriginal. The optional-feature items and
        /// the audit item start disabled so the constructor can enable them. WindowPad is set as
        /// MdiWindowListItem, so WinForms lists the open MDI children under it. Layout is suspended
        /// while items are added and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
			this.mainMenu = new MiraLix.MM.Main.Windows.Forms.mmMenuStrip();
			this.FilePad = new System.Windows.Forms.ToolStripMenuItem();
			this.FilePrintReportsBar = new System.Windows.Forms.ToolStripMenuItem();
			this.FilePrintSetupBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.FileOptionsBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.FileSecuritySetupBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.FileExitBar = new System.Windows.Forms.ToolStripMenuItem();
			this.EditPad = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewPad = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewCurrentPeriodBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewScheduleBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewFilterBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewColumnsBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ViewSortBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
			this.ViewAssetViewBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ActivitiesPad = new System.Windows.Forms.ToolStripMenuItem();
			this.ActivitesHomePageBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
			this.ActivitesAssetBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
			this.ActivitesConvert4xBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ActivitesClientBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.ActivitiesImportBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ListsPad = new System.Windows.Forms.ToolStripMenuItem();
			this.ListsUsersBar = new System.Windows.Forms.ToolStripMenuItem();
			this.ListsRolesBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityPad = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityRecalculateDepreciationBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityMassRecalculateBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityCheck40Bar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
			this.UtilityTransferBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityDisposeBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
			this.UtilityUntransferBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityUndisposeBar = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
			this.UtilitySuspendBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityCustomDepreciationBar = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityDisposalImportBar = new System.Windows.Forms.ToolStripMenuItem();
			this.auditingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.UtilityExportDatabase = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalPad = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalGlInterface = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalApInterface = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
			this.OptionalBarcode = new System.Windows.Forms.ToolStripMenuItem();
			this.Optional445 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
			this.cipdash = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalCIP = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalCipBudget = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
			this.OptionalLeased = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalExpense = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
			this.OptionalForeign = new System.Windows.Forms.ToolStripMenuItem();
			this.OptionalUnits = new System.Windows.Forms.ToolStripMenuItem();
			this.WindowPad = new System.Windows.Forms.ToolStripMenuItem();
			this.menuCascade = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTileHorizontal = new System.Windows.Forms.ToolStripMenuItem();
			this.menuTileVertical = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpPad = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpAboutBar = new System.Windows.Forms.ToolStripMenuItem();
			this.HelpUsersGuideBar = new System.Windows.Forms.ToolStripMenuItem();
			this.mmMenuExtender = new MiraLix.MM.Main.Windows.Forms.mmMenuStripExtender();
			this.BriravelStatusBar = new MiraLix.MM.Main.Windows.Forms.mmStatusBar();
			this.UtilityRecallDeleted = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mainMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mmMenuExtender
			// 
			this.mmMenuExtender.SetControlID(this.mainMenu, new System.Guid("00000000-0000-0000-0000-000000000000"));
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilePad,
            this.EditPad,
            this.ViewPad,
            this.ActivitiesPad,
            this.ListsPad,
            this.UtilityPad,
            this.OptionalPad,
            this.WindowPad,
            this.HelpPad});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.MdiWindowListItem = this.WindowPad;
			this.mainMenu.MenuExtender = this.mmMenuExtender;
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(878, 24);
			this.mainMenu.TabIndex = 1;
			this.mainMenu.Text = "mmMenuStrip1";
			this.mmMenuExtender.SetTextOriginal(this.mainMenu, "");
			// 
			// FilePad
			// 
			this.mmMenuExtender.SetControlID(this.FilePad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.FilePad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FilePrintReportsBar,
            this.FilePrintSetupBar,
            this.toolStripMenuItem1,
            this.FileOptionsBar,
            this.toolStripMenuItem2,
            this.FileSecuritySetupBar,
            this.toolStripMenuItem3,
            this.FileExitBar});
			this.FilePad.Name = "FilePad";
			this.FilePad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Alt)));
			this.FilePad.Size = new System.Drawing.Size(37, 20);
			this.FilePad.Text = "&File";
			this.mmMenuExtender.SetTextOriginal(this.FilePad, "&File");
			// 
			// FilePrintReportsBar
			// 
			this.mmMenuExtender.SetControlID(this.FilePrintReportsBar, new System.Guid("ca444042-d066-473c-be2c-f73886bcc940"));
			this.FilePrintReportsBar.Name = "FilePrintReportsBar";
			this.FilePrintReportsBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
			this.FilePrintReportsBar.Size = new System.Drawing.Size(199, 22);
			this.FilePrintReportsBar.Text = "Print &Reports";
			this.mmMenuExtender.SetTextOriginal(this.FilePrintReportsBar, "Print &Reports");
			this.FilePrintReportsBar.Click += new System.EventHandler(this.FilePrintReportsBar_Click);
			// 
			// FilePrintSetupBar
			// 
			this.mmMenuExtender.SetControlID(this.FilePrintSetupBar, new System.Guid("e46be2d4-9684-4c6c-8650-d496f38c8223"));
			this.FilePrintSetupBar.Name = "FilePrintSetupBar";
			this.FilePrintSetupBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control)));
			this.FilePrintSetupBar.Size = new System.Drawing.Size(199, 22);
			this.FilePrintSetupBar.Text = "&Print Setup";
			this.mmMenuExtender.SetTextOriginal(this.FilePrintSetupBar, "&Print Setup");
			this.FilePrintSetupBar.Click += new System.EventHandler(this.FilePrintSetupBar_Click);
			// 
			// toolStripMenuItem1
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem1, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(196, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem1, "");
			// 
			// FileOptionsBar
			// 
			this.mmMenuExtender.SetControlID(this.FileOptionsBar, new System.Guid("f762226b-860c-4f36-a142-d18f76a86098"));
			this.FileOptionsBar.Name = "FileOptionsBar";
			this.FileOptionsBar.ShortcutKeys = System.Windows.Forms.Keys.F3;
			this.FileOptionsBar.Size = new System.Drawing.Size(199, 22);
			this.FileOptionsBar.Text = "&Application Settings";
			this.mmMenuExtender.SetTextOriginal(this.FileOptionsBar, "&Application Settings");
			this.FileOptionsBar.Click += new System.EventHandler(this.FileOptionsBar_Click);
			// 
			// toolStripMenuItem2
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem2, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(196, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem2, "");
			// 
			// FileSecuritySetupBar
			// 
			this.mmMenuExtender.SetControlID(this.FileSecuritySetupBar, new System.Guid("e57c0f5b-de91-4466-b832-065dc017a505"));
			this.FileSecuritySetupBar.Name = "FileSecuritySetupBar";
			this.FileSecuritySetupBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.FileSecuritySetupBar.Size = new System.Drawing.Size(199, 22);
			this.FileSecuritySetupBar.Text = "&Security Setup";
			this.mmMenuExtender.SetTextOriginal(this.FileSecuritySetupBar, "&Security Setup");
			this.FileSecuritySetupBar.Click += new System.EventHandler(this.FileSecuritySetupBar_Click);
			// 
			// toolStripMenuItem3
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem3, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(196, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem3, "");
			// 
			// FileExitBar
			// 
			this.mmMenuExtender.SetControlID(this.FileExitBar, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.FileExitBar.Name = "FileExitBar";
			this.FileExitBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
			this.FileExitBar.Size = new System.Drawing.Size(199, 22);
			this.FileExitBar.Text = "E&xit";
			this.mmMenuExtender.SetTextOriginal(this.FileExitBar, "E&xit");
			this.FileExitBar.Click += new System.EventHandler(this.FileExitBar_Click);
			// 
			// EditPad
			// 
			this.mmMenuExtender.SetControlID(this.EditPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.EditPad.Name = "EditPad";
			this.EditPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Alt)));
			this.EditPad.Size = new System.Drawing.Size(39, 20);
			this.EditPad.Text = "&Edit";
			this.mmMenuExtender.SetTextOriginal(this.EditPad, "&Edit");
			// 
			// ViewPad
			// 
			this.mmMenuExtender.SetControlID(this.ViewPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.ViewPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ViewCurrentPeriodBar,
            this.toolStripMenuItem4,
            this.ViewScheduleBar,
            this.ViewFilterBar,
            this.toolStripMenuItem5,
            this.ViewColumnsBar,
            this.ViewSortBar,
            this.toolStripMenuItem6,
            this.ViewAssetViewBar});
			this.ViewPad.Name = "ViewPad";
			this.ViewPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Alt)));
			this.ViewPad.Size = new System.Drawing.Size(44, 20);
			this.ViewPad.Text = "&View";
			this.mmMenuExtender.SetTextOriginal(this.ViewPad, "&View");
			// 
			// ViewCurrentPeriodBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewCurrentPeriodBar, new System.Guid("8de094b6-b326-400e-bef1-ddf6e11ec38d"));
			this.ViewCurrentPeriodBar.Name = "ViewCurrentPeriodBar";
			this.ViewCurrentPeriodBar.ShortcutKeys = System.Windows.Forms.Keys.F4;
			this.ViewCurrentPeriodBar.Size = new System.Drawing.Size(170, 22);
			this.ViewCurrentPeriodBar.Text = "Current &Period";
			this.mmMenuExtender.SetTextOriginal(this.ViewCurrentPeriodBar, "Current &Period");
			this.ViewCurrentPeriodBar.Click += new System.EventHandler(this.ViewCurrentPeriodBar_Click);
			// 
			// toolStripMenuItem4
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem4, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(167, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem4, "");
			// 
			// ViewScheduleBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewScheduleBar, new System.Guid("ad9a06f5-b46f-497a-ae94-0ed2af6fdb1f"));
			this.ViewScheduleBar.Name = "ViewScheduleBar";
			this.ViewScheduleBar.ShortcutKeys = System.Windows.Forms.Keys.F5;
			this.ViewScheduleBar.Size = new System.Drawing.Size(170, 22);
			this.ViewScheduleBar.Text = "&Schedule";
			this.mmMenuExtender.SetTextOriginal(this.ViewScheduleBar, "&Schedule");
			this.ViewScheduleBar.Click += new System.EventHandler(this.ViewScheduleBar_Click);
			// 
			// ViewFilterBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewFilterBar, new System.Guid("5d830d59-edc9-4034-9523-3b1daa7e75c1"));
			this.ViewFilterBar.Name = "ViewFilterBar";
			this.ViewFilterBar.ShortcutKeys = System.Windows.Forms.Keys.F6;
			this.ViewFilterBar.Size = new System.Drawing.Size(170, 22);
			this.ViewFilterBar.Text = "&Filter";
			this.mmMenuExtender.SetTextOriginal(this.ViewFilterBar, "&Filter");
			this.ViewFilterBar.Click += new System.EventHandler(this.ViewFilterBar_Click);
			// 
			// toolStripMenuItem5
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem5, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(167, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem5, "");
			// 
			// ViewColumnsBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewColumnsBar, new System.Guid("44b8f99d-6e0f-480c-bd9f-295801840a7d"));
			this.ViewColumnsBar.Name = "ViewColumnsBar";
			this.ViewColumnsBar.ShortcutKeys = System.Windows.Forms.Keys.F7;
			this.ViewColumnsBar.Size = new System.Drawing.Size(170, 22);
			this.ViewColumnsBar.Text = "&Columns";
			this.mmMenuExtender.SetTextOriginal(this.ViewColumnsBar, "&Columns");
			this.ViewColumnsBar.Click += new System.EventHandler(this.ViewColumnsBar_Click);
			// 
			// ViewSortBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewSortBar, new System.Guid("be9d060e-8b11-4704-9181-203f5169796b"));
			this.ViewSortBar.Name = "ViewSortBar";
			this.ViewSortBar.ShortcutKeys = System.Windows.Forms.Keys.F8;
			this.ViewSortBar.Size = new System.Drawing.Size(170, 22);
			this.ViewSortBar.Text = "S&ort";
			this.mmMenuExtender.SetTextOriginal(this.ViewSortBar, "S&ort");
			this.ViewSortBar.Click += new System.EventHandler(this.ViewSortBar_Click);
			// 
			// toolStripMenuItem6
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem6, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem6.Name = "toolStripMenuItem6";
			this.toolStripMenuItem6.Size = new System.Drawing.Size(167, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem6, "");
			// 
			// ViewAssetViewBar
			// 
			this.mmMenuExtender.SetControlID(this.ViewAssetViewBar, new System.Guid("88c1f7d6-a324-42f0-939b-972db6180548"));
			this.ViewAssetViewBar.Name = "ViewAssetViewBar";
			this.ViewAssetViewBar.ShortcutKeys = System.Windows.Forms.Keys.F9;
			this.ViewAssetViewBar.Size = new System.Drawing.Size(170, 22);
			this.ViewAssetViewBar.Text = "Asset &View";
			this.mmMenuExtender.SetTextOriginal(this.ViewAssetViewBar, "Asset &View");
			this.ViewAssetViewBar.Click += new System.EventHandler(this.ViewAssetViewBar_Click);
			// 
			// ActivitiesPad
			// 
			this.mmMenuExtender.SetControlID(this.ActivitiesPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.ActivitiesPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ActivitesHomePageBar,
            this.toolStripMenuItem7,
            this.ActivitesAssetBar,
            this.toolStripMenuItem8,
            this.ActivitesConvert4xBar,
            this.ActivitesClientBar,
            this.toolStripSeparator1,
            this.ActivitiesImportBar});
			this.ActivitiesPad.Name = "ActivitiesPad";
			this.ActivitiesPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Alt)));
			this.ActivitiesPad.Size = new System.Drawing.Size(67, 20);
			this.ActivitiesPad.Text = "&Activities";
			this.mmMenuExtender.SetTextOriginal(this.ActivitiesPad, "&Activities");
			// 
			// ActivitesHomePageBar
			// 
			this.mmMenuExtender.SetControlID(this.ActivitesHomePageBar, new System.Guid("9fa1b4e4-c3ad-4385-9d3a-cb29cadd3453"));
			this.ActivitesHomePageBar.Name = "ActivitesHomePageBar";
			this.ActivitesHomePageBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Control)));
			this.ActivitesHomePageBar.Size = new System.Drawing.Size(193, 22);
			this.ActivitesHomePageBar.Text = "&Home Page";
			this.mmMenuExtender.SetTextOriginal(this.ActivitesHomePageBar, "&Home Page");
			this.ActivitesHomePageBar.Click += new System.EventHandler(this.ActivitesHomePageBar_Click);
			// 
			// toolStripMenuItem7
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem7, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem7.Name = "toolStripMenuItem7";
			this.toolStripMenuItem7.Size = new System.Drawing.Size(190, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem7, "");
			// 
			// ActivitesAssetBar
			// 
			this.mmMenuExtender.SetControlID(this.ActivitesAssetBar, new System.Guid("e630442b-101b-4ee0-83c6-bd5e86fa2d29"));
			this.ActivitesAssetBar.Name = "ActivitesAssetBar";
			this.ActivitesAssetBar.ShortcutKeys = System.Windows.Forms.Keys.F2;
			this.ActivitesAssetBar.Size = new System.Drawing.Size(193, 22);
			this.ActivitesAssetBar.Text = "&Asset Maintenance";
			this.mmMenuExtender.SetTextOriginal(this.ActivitesAssetBar, "&Asset Maintenance");
			this.ActivitesAssetBar.Click += new System.EventHandler(this.ActivitesAssetBar_Click);
			// 
			// toolStripMenuItem8
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem8, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem8.Name = "toolStripMenuItem8";
			this.toolStripMenuItem8.Size = new System.Drawing.Size(190, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem8, "");
			// 
			// ActivitesConvert4xBar
			// 
			this.mmMenuExtender.SetControlID(this.ActivitesConvert4xBar, new System.Guid("4b500c0b-8406-4f73-8deb-0f5f496686d0"));
			this.ActivitesConvert4xBar.Name = "ActivitesConvert4xBar";
			this.ActivitesConvert4xBar.Size = new System.Drawing.Size(193, 22);
			this.ActivitesConvert4xBar.Text = "&Convert4x Data";
			this.mmMenuExtender.SetTextOriginal(this.ActivitesConvert4xBar, "&Convert4x Data");
			this.ActivitesConvert4xBar.Click += new System.EventHandler(this.ActivitesConvert4xBar_Click);
			// 
			// ActivitesClientBar
			// 
			this.mmMenuExtender.SetControlID(this.ActivitesClientBar, new System.Guid("45e06623-8064-4555-be3c-724165deb560"));
			this.ActivitesClientBar.Name = "ActivitesClientBar";
			this.ActivitesClientBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
			this.ActivitesClientBar.Size = new System.Drawing.Size(193, 22);
			this.ActivitesClientBar.Text = "Client &Master";
			this.mmMenuExtender.SetTextOriginal(this.ActivitesClientBar, "Client &Master");
			this.ActivitesClientBar.Click += new System.EventHandler(this.ActivitesClientBar_Click);
			// 
			// toolStripSeparator1
			// 
			this.mmMenuExtender.SetControlID(this.toolStripSeparator1, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(190, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripSeparator1, "");
			// 
			// ActivitiesImportBar
			// 
			this.mmMenuExtender.SetControlID(this.ActivitiesImportBar, new System.Guid("4b500c0b-8406-4f73-8deb-0f5f496686d0"));
			this.ActivitiesImportBar.Name = "ActivitiesImportBar";
			this.ActivitiesImportBar.Size = new System.Drawing.Size(193, 22);
			this.ActivitiesImportBar.Text = "Import Data";
			this.mmMenuExtender.SetTextOriginal(this.ActivitiesImportBar, "Import Data");
			this.ActivitiesImportBar.Click += new System.EventHandler(this.ActivitiesImportBar_Click);
			// 
			// ListsPad
			// 
			this.mmMenuExtender.SetControlID(this.ListsPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.ListsPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ListsUsersBar,
            this.ListsRolesBar});
			this.ListsPad.Name = "ListsPad";
			this.ListsPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt)));
			this.ListsPad.Size = new System.Drawing.Size(42, 20);
			this.ListsPad.Text = "&Lists";
			this.mmMenuExtender.SetTextOriginal(this.ListsPad, "&Lists");
			// 
			// ListsUsersBar
			// 
			this.mmMenuExtender.SetControlID(this.ListsUsersBar, new System.Guid("c536194e-bdd8-4d25-ba42-aec17703dc3d"));
			this.ListsUsersBar.Name = "ListsUsersBar";
			this.ListsUsersBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
			this.ListsUsersBar.Size = new System.Drawing.Size(144, 22);
			this.ListsUsersBar.Text = "&Users";
			this.mmMenuExtender.SetTextOriginal(this.ListsUsersBar, "&Users");
			this.ListsUsersBar.Click += new System.EventHandler(this.ListsUsersBar_Click);
			// 
			// ListsRolesBar
			// 
			this.mmMenuExtender.SetControlID(this.ListsRolesBar, new System.Guid("cc8ddf6e-4aca-46e9-8a3d-ea0b0f1eaaed"));
			this.ListsRolesBar.Name = "ListsRolesBar";
			this.ListsRolesBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control)));
			this.ListsRolesBar.Size = new System.Drawing.Size(144, 22);
			this.ListsRolesBar.Text = "&Roles";
			this.mmMenuExtender.SetTextOriginal(this.ListsRolesBar, "&Roles");
			this.ListsRolesBar.Click += new System.EventHandler(this.ListsRolesBar_Click);
			// 
			// UtilityPad
			// 
			this.mmMenuExtender.SetControlID(this.UtilityPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.UtilityPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UtilityRecalculateDepreciationBar,
            this.UtilityMassRecalculateBar,
            this.UtilityCheck40Bar,
            this.toolStripMenuItem9,
            this.UtilityTransferBar,
            this.UtilityDisposeBar,
            this.toolStripMenuItem10,
            this.UtilityUntransferBar,
            this.UtilityUndisposeBar,
            this.toolStripMenuItem11,
            this.UtilitySuspendBar,
            this.UtilityCustomDepreciationBar,
            this.UtilityDisposalImportBar,
            this.toolStripSeparator2,
            this.auditingToolStripMenuItem,
            this.UtilityExportDatabase,
            this.UtilityRecallDeleted});
			this.UtilityPad.Name = "UtilityPad";
			this.UtilityPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Alt)));
			this.UtilityPad.Size = new System.Drawing.Size(50, 20);
			this.UtilityPad.Text = "&Utility";
			this.mmMenuExtender.SetTextOriginal(this.UtilityPad, "&Utility");
			// 
			// UtilityRecalculateDepreciationBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityRecalculateDepreciationBar, new System.Guid("94761ddf-20e7-488b-90c9-8b845f1131dd"));
			this.UtilityRecalculateDepreciationBar.Name = "UtilityRecalculateDepreciationBar";
			this.UtilityRecalculateDepreciationBar.ShortcutKeys = System.Windows.Forms.Keys.F11;
			this.UtilityRecalculateDepreciationBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityRecalculateDepreciationBar.Text = "&Recalculate Depreciation";
			this.mmMenuExtender.SetTextOriginal(this.UtilityRecalculateDepreciationBar, "&Recalculate Depreciation");
			this.UtilityRecalculateDepreciationBar.Click += new System.EventHandler(this.UtilityRecalculateDepreciationBar_Click);
			// 
			// UtilityMassRecalculateBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityMassRecalculateBar, new System.Guid("42fbd891-2796-4357-abb7-d088d34f1cd4"));
			this.UtilityMassRecalculateBar.Name = "UtilityMassRecalculateBar";
			this.UtilityMassRecalculateBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
			this.UtilityMassRecalculateBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityMassRecalculateBar.Text = "&Mass Recalculate";
			this.mmMenuExtender.SetTextOriginal(this.UtilityMassRecalculateBar, "&Mass Recalculate");
			this.UtilityMassRecalculateBar.Click += new System.EventHandler(this.UtilityMassRecalculateBar_Click);
			// 
			// UtilityCheck40Bar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityCheck40Bar, new System.Guid("be5e9e47-ac10-4376-a656-92f5bdc7657a"));
			this.UtilityCheck40Bar.Name = "UtilityCheck40Bar";
			this.UtilityCheck40Bar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Shift)));
			this.UtilityCheck40Bar.Size = new System.Drawing.Size(242, 22);
			this.UtilityCheck40Bar.Text = "Check &40% Rule";
			this.mmMenuExtender.SetTextOriginal(this.UtilityCheck40Bar, "Check &40% Rule");
			this.UtilityCheck40Bar.Click += new System.EventHandler(this.UtilityCheck40Bar_Click);
			// 
			// toolStripMenuItem9
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem9, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem9.Name = "toolStripMenuItem9";
			this.toolStripMenuItem9.Size = new System.Drawing.Size(239, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem9, "");
			// 
			// UtilityTransferBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityTransferBar, new System.Guid("1437fd6f-ae06-43a0-8d40-e59781fae0f7"));
			this.UtilityTransferBar.Name = "UtilityTransferBar";
			this.UtilityTransferBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Shift)));
			this.UtilityTransferBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityTransferBar.Text = "&Transfer";
			this.mmMenuExtender.SetTextOriginal(this.UtilityTransferBar, "&Transfer");
			this.UtilityTransferBar.Click += new System.EventHandler(this.UtilityTransferBar_Click);
			// 
			// UtilityDisposeBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityDisposeBar, new System.Guid("5f78f262-b3c5-4fba-9b66-a5a8b4e7fb42"));
			this.UtilityDisposeBar.Name = "UtilityDisposeBar";
			this.UtilityDisposeBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift)));
			this.UtilityDisposeBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityDisposeBar.Text = "&Dispose";
			this.mmMenuExtender.SetTextOriginal(this.UtilityDisposeBar, "&Dispose");
			this.UtilityDisposeBar.Click += new System.EventHandler(this.UtilityDisposeBar_Click);
			// 
			// toolStripMenuItem10
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem10, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem10.Name = "toolStripMenuItem10";
			this.toolStripMenuItem10.Size = new System.Drawing.Size(239, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem10, "");
			// 
			// UtilityUntransferBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityUntransferBar, new System.Guid("f00ba736-9f41-4e98-b83d-eb2226b19ff6"));
			this.UtilityUntransferBar.Name = "UtilityUntransferBar";
			this.UtilityUntransferBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift)));
			this.UtilityUntransferBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityUntransferBar.Text = "&Untransfer";
			this.mmMenuExtender.SetTextOriginal(this.UtilityUntransferBar, "&Untransfer");
			this.UtilityUntransferBar.Click += new System.EventHandler(this.UtilityUntransferBar_Click);
			// 
			// UtilityUndisposeBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityUndisposeBar, new System.Guid("5e124a3a-d230-4dce-b622-0da6104a1705"));
			this.UtilityUndisposeBar.Name = "UtilityUndisposeBar";
			this.UtilityUndisposeBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Shift)));
			this.UtilityUndisposeBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityUndisposeBar.Text = "U&ndispose";
			this.mmMenuExtender.SetTextOriginal(this.UtilityUndisposeBar, "U&ndispose");
			this.UtilityUndisposeBar.Click += new System.EventHandler(this.UtilityUndisposeBar_Click);
			// 
			// toolStripMenuItem11
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem11, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem11.Name = "toolStripMenuItem11";
			this.toolStripMenuItem11.Size = new System.Drawing.Size(239, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem11, "");
			// 
			// UtilitySuspendBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilitySuspendBar, new System.Guid("82dd8fc8-c0ac-4c8a-b43b-0e1541a9a8ca"));
			this.UtilitySuspendBar.Name = "UtilitySuspendBar";
			this.UtilitySuspendBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift)));
			this.UtilitySuspendBar.Size = new System.Drawing.Size(242, 22);
			this.UtilitySuspendBar.Text = "&Suspend Maintenance";
			this.mmMenuExtender.SetTextOriginal(this.UtilitySuspendBar, "&Suspend Maintenance");
			this.UtilitySuspendBar.Click += new System.EventHandler(this.UtilitySuspendBar_Click);
			// 
			// UtilityCustomDepreciationBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityCustomDepreciationBar, new System.Guid("04b39c1a-dd3a-40f3-b45a-5824a3672b88"));
			this.UtilityCustomDepreciationBar.Name = "UtilityCustomDepreciationBar";
			this.UtilityCustomDepreciationBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Shift)));
			this.UtilityCustomDepreciationBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityCustomDepreciationBar.Text = "&Custom Depreciation";
			this.mmMenuExtender.SetTextOriginal(this.UtilityCustomDepreciationBar, "&Custom Depreciation");
			this.UtilityCustomDepreciationBar.Click += new System.EventHandler(this.UtilityCustomDepreciationBar_Click);
			// 
			// UtilityDisposalImportBar
			// 
			this.mmMenuExtender.SetControlID(this.UtilityDisposalImportBar, new System.Guid("adeae678-f0c2-4161-bb11-32a0f06b6a33"));
			this.UtilityDisposalImportBar.Name = "UtilityDisposalImportBar";
			this.UtilityDisposalImportBar.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift)));
			this.UtilityDisposalImportBar.Size = new System.Drawing.Size(242, 22);
			this.UtilityDisposalImportBar.Text = "Disposal &Import";
			this.mmMenuExtender.SetTextOriginal(this.UtilityDisposalImportBar, "Disposal &Import");
			this.UtilityDisposalImportBar.Click += new System.EventHandler(this.UtilityDisposalImportBar_Click);
			// 
			// auditingToolStripMenuItem
			// 
			this.mmMenuExtender.SetControlID(this.auditingToolStripMenuItem, new System.Guid("097cfb2e-cc91-454b-930c-b8f18c5c4582"));
			this.auditingToolStripMenuItem.Enabled = false;
			this.auditingToolStripMenuItem.Name = "auditingToolStripMenuItem";
			this.auditingToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift)));
			this.auditingToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
			this.auditingToolStripMenuItem.Text = "Review Audit History";
			this.mmMenuExtender.SetTextOriginal(this.auditingToolStripMenuItem, "Review Audit History");
			this.auditingToolStripMenuItem.Click += new System.EventHandler(this.auditingToolStripMenuItem_Click);
			// 
			// UtilityExportDatabase
			// 
			this.mmMenuExtender.SetControlID(this.UtilityExportDatabase, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.UtilityExportDatabase.Name = "UtilityExportDatabase";
			this.UtilityExportDatabase.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift)));
			this.UtilityExportDatabase.Size = new System.Drawing.Size(242, 22);
			this.UtilityExportDatabase.Text = "Export Database";
			this.mmMenuExtender.SetTextOriginal(this.UtilityExportDatabase, "Export Database");
			this.UtilityExportDatabase.Click += new System.EventHandler(this.UtilityExportDatabase_Click);
			// 
			// OptionalPad
			// 
			this.mmMenuExtender.SetControlID(this.OptionalPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.OptionalPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OptionalGlInterface,
            this.OptionalApInterface,
            this.toolStripMenuItem12,
            this.OptionalBarcode,
            this.Optional445,
            this.toolStripMenuItem13,
            this.cipdash,
            this.OptionalCIP,
            this.OptionalCipBudget,
            this.toolStripMenuItem14,
            this.OptionalLeased,
            this.OptionalExpense,
            this.toolStripMenuItem15,
            this.OptionalForeign,
            this.OptionalUnits});
			this.OptionalPad.Name = "OptionalPad";
			this.OptionalPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Alt)));
			this.OptionalPad.Size = new System.Drawing.Size(65, 20);
			this.OptionalPad.Text = "&Optional";
			this.mmMenuExtender.SetTextOriginal(this.OptionalPad, "&Optional");
			// 
			// OptionalGlInterface
			// 
			this.mmMenuExtender.SetControlID(this.OptionalGlInterface, new System.Guid("9d432c8a-1070-41d3-a79e-f8955f8c2fdb"));
			this.OptionalGlInterface.Enabled = false;
			this.OptionalGlInterface.Name = "OptionalGlInterface";
			this.OptionalGlInterface.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Control)));
			this.OptionalGlInterface.Size = new System.Drawing.Size(245, 22);
			this.OptionalGlInterface.Text = "&G/L Interface";
			this.mmMenuExtender.SetTextOriginal(this.OptionalGlInterface, "&G/L Interface");
			this.OptionalGlInterface.Click += new System.EventHandler(this.OptionalGlInterface_Click);
			// 
			// OptionalApInterface
			// 
			this.mmMenuExtender.SetControlID(this.OptionalApInterface, new System.Guid("66c26335-07fd-452a-9621-85af65835c3c"));
			this.OptionalApInterface.Enabled = false;
			this.OptionalApInterface.Name = "OptionalApInterface";
			this.OptionalApInterface.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Control)));
			this.OptionalApInterface.Size = new System.Drawing.Size(245, 22);
			this.OptionalApInterface.Text = "&A/P Interface";
			this.mmMenuExtender.SetTextOriginal(this.OptionalApInterface, "&A/P Interface");
			this.OptionalApInterface.Click += new System.EventHandler(this.OptionalApInterface_Click);
			// 
			// toolStripMenuItem12
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem12, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem12.Name = "toolStripMenuItem12";
			this.toolStripMenuItem12.Size = new System.Drawing.Size(242, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem12, "");
			// 
			// OptionalBarcode
			// 
			this.mmMenuExtender.SetControlID(this.OptionalBarcode, new System.Guid("57a98555-8dc7-4aff-836e-e27d523456b4"));
			this.OptionalBarcode.Enabled = false;
			this.OptionalBarcode.Name = "OptionalBarcode";
			this.OptionalBarcode.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F3 | System.Windows.Forms.Keys.Control)));
			this.OptionalBarcode.Size = new System.Drawing.Size(245, 22);
			this.OptionalBarcode.Text = "&Barcode Inventory";
			this.mmMenuExtender.SetTextOriginal(this.OptionalBarcode, "&Barcode Inventory");
			this.OptionalBarcode.Click += new System.EventHandler(this.OptionalBarcode_Click);
			// 
			// Optional445
			// 
			this.mmMenuExtender.SetControlID(this.Optional445, new System.Guid("b56c0046-59a8-4102-b6b7-3e21c5083c55"));
			this.Optional445.Enabled = false;
			this.Optional445.Name = "Optional445";
			this.Optional445.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Control)));
			this.Optional445.Size = new System.Drawing.Size(245, 22);
			this.Optional445.Text = "&445 Accounting Periods";
			this.mmMenuExtender.SetTextOriginal(this.Optional445, "&445 Accounting Periods");
			this.Optional445.Click += new System.EventHandler(this.Optional445_Click);
			// 
			// toolStripMenuItem13
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem13, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem13.Name = "toolStripMenuItem13";
			this.toolStripMenuItem13.Size = new System.Drawing.Size(242, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem13, "");
			// 
			// cipdash
			// 
			this.mmMenuExtender.SetControlID(this.cipdash, new System.Guid("fbe00199-65f4-4e92-b557-97becf0f98e4"));
			this.cipdash.Enabled = false;
			this.cipdash.Name = "cipdash";
			this.cipdash.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Control)));
			this.cipdash.Size = new System.Drawing.Size(245, 22);
			this.cipdash.Text = "CIP &Home Page";
			this.mmMenuExtender.SetTextOriginal(this.cipdash, "CIP &Home Page");
			this.cipdash.Click += new System.EventHandler(this.cipdash_Click);
			// 
			// OptionalCIP
			// 
			this.mmMenuExtender.SetControlID(this.OptionalCIP, new System.Guid("06f03b34-6a44-4d4a-ab7f-1410883977b2"));
			this.OptionalCIP.Enabled = false;
			this.OptionalCIP.Name = "OptionalCIP";
			this.OptionalCIP.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F6 | System.Windows.Forms.Keys.Control)));
			this.OptionalCIP.Size = new System.Drawing.Size(245, 22);
			this.OptionalCIP.Text = "&CIP Maintenance";
			this.mmMenuExtender.SetTextOriginal(this.OptionalCIP, "&CIP Maintenance");
			this.OptionalCIP.Click += new System.EventHandler(this.OptionalCIP_Click);
			// 
			// OptionalCipBudget
			// 
			this.mmMenuExtender.SetControlID(this.OptionalCipBudget, new System.Guid("45ef7ca9-7537-4db3-9b0e-49b546d284e3"));
			this.OptionalCipBudget.Enabled = false;
			this.OptionalCipBudget.Name = "OptionalCipBudget";
			this.OptionalCipBudget.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Control)));
			this.OptionalCipBudget.Size = new System.Drawing.Size(245, 22);
			this.OptionalCipBudget.Text = "CIP Budge&t";
			this.mmMenuExtender.SetTextOriginal(this.OptionalCipBudget, "CIP Budge&t");
			this.OptionalCipBudget.Click += new System.EventHandler(this.OptionalCipBudget_Click);
			// 
			// toolStripMenuItem14
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem14, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem14.Name = "toolStripMenuItem14";
			this.toolStripMenuItem14.Size = new System.Drawing.Size(242, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem14, "");
			// 
			// OptionalLeased
			// 
			this.mmMenuExtender.SetControlID(this.OptionalLeased, new System.Guid("e45d7371-8e6f-4192-ad91-7bbaf40b7210"));
			this.OptionalLeased.Enabled = false;
			this.OptionalLeased.Name = "OptionalLeased";
			this.OptionalLeased.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Control)));
			this.OptionalLeased.Size = new System.Drawing.Size(245, 22);
			this.OptionalLeased.Text = "&Leased Assets";
			this.mmMenuExtender.SetTextOriginal(this.OptionalLeased, "&Leased Assets");
			this.OptionalLeased.Click += new System.EventHandler(this.OptionalLeased_Click);
			// 
			// OptionalExpense
			// 
			this.mmMenuExtender.SetControlID(this.OptionalExpense, new System.Guid("0654bc64-b1bd-4fb0-abcc-16c12b732d65"));
			this.OptionalExpense.Enabled = false;
			this.OptionalExpense.Name = "OptionalExpense";
			this.OptionalExpense.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Control)));
			this.OptionalExpense.Size = new System.Drawing.Size(245, 22);
			this.OptionalExpense.Text = "&Expense Allocation";
			this.mmMenuExtender.SetTextOriginal(this.OptionalExpense, "&Expense Allocation");
			this.OptionalExpense.Click += new System.EventHandler(this.OptionalExpense_Click);
			// 
			// toolStripMenuItem15
			// 
			this.mmMenuExtender.SetControlID(this.toolStripMenuItem15, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripMenuItem15.Name = "toolStripMenuItem15";
			this.toolStripMenuItem15.Size = new System.Drawing.Size(242, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripMenuItem15, "");
			// 
			// OptionalForeign
			// 
			this.mmMenuExtender.SetControlID(this.OptionalForeign, new System.Guid("4f036d95-41f9-47bc-8e59-3fdd6c3db490"));
			this.OptionalForeign.Enabled = false;
			this.OptionalForeign.Name = "OptionalForeign";
			this.OptionalForeign.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Control)));
			this.OptionalForeign.Size = new System.Drawing.Size(245, 22);
			this.OptionalForeign.Text = "&Foreign Currency";
			this.mmMenuExtender.SetTextOriginal(this.OptionalForeign, "&Foreign Currency");
			this.OptionalForeign.Click += new System.EventHandler(this.OptionalForeign_Click);
			// 
			// OptionalUnits
			// 
			this.mmMenuExtender.SetControlID(this.OptionalUnits, new System.Guid("ed9e4a22-471a-4842-8dbe-1625120613c4"));
			this.OptionalUnits.Enabled = false;
			this.OptionalUnits.Name = "OptionalUnits";
			this.OptionalUnits.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Control)));
			this.OptionalUnits.Size = new System.Drawing.Size(245, 22);
			this.OptionalUnits.Text = "&Units of Production";
			this.mmMenuExtender.SetTextOriginal(this.OptionalUnits, "&Units of Production");
			this.OptionalUnits.Click += new System.EventHandler(this.OptionalUnits_Click);
			// 
			// WindowPad
			// 
			this.mmMenuExtender.SetControlID(this.WindowPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.WindowPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuCascade,
            this.menuTileHorizontal,
            this.menuTileVertical});
			this.WindowPad.Name = "WindowPad";
			this.WindowPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Alt)));
			this.WindowPad.Size = new System.Drawing.Size(63, 20);
			this.WindowPad.Text = "&Window";
			this.mmMenuExtender.SetTextOriginal(this.WindowPad, "&Window");
			// 
			// menuCascade
			// 
			this.mmMenuExtender.SetControlID(this.menuCascade, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.menuCascade.Name = "menuCascade";
			this.menuCascade.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Alt)));
			this.menuCascade.Size = new System.Drawing.Size(188, 22);
			this.menuCascade.Text = "&Cascade";
			this.mmMenuExtender.SetTextOriginal(this.menuCascade, "&Cascade");
			this.menuCascade.Click += new System.EventHandler(this.menuCascade_Click);
			// 
			// menuTileHorizontal
			// 
			this.mmMenuExtender.SetControlID(this.menuTileHorizontal, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.menuTileHorizontal.Name = "menuTileHorizontal";
			this.menuTileHorizontal.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Alt)));
			this.menuTileHorizontal.Size = new System.Drawing.Size(188, 22);
			this.menuTileHorizontal.Text = "Tile Hori&zontal";
			this.mmMenuExtender.SetTextOriginal(this.menuTileHorizontal, "Tile Hori&zontal");
			this.menuTileHorizontal.Click += new System.EventHandler(this.menuTileHorizontal_Click);
			// 
			// menuTileVertical
			// 
			this.mmMenuExtender.SetControlID(this.menuTileVertical, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.menuTileVertical.Name = "menuTileVertical";
			this.menuTileVertical.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Alt)));
			this.menuTileVertical.Size = new System.Drawing.Size(188, 22);
			this.menuTileVertical.Text = "&Tile Vertical";
			this.mmMenuExtender.SetTextOriginal(this.menuTileVertical, "&Tile Vertical");
			this.menuTileVertical.Click += new System.EventHandler(this.menuTileVertical_Click);
			// 
			// HelpPad
			// 
			this.mmMenuExtender.SetControlID(this.HelpPad, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.HelpPad.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.HelpAboutBar,
            this.HelpUsersGuideBar});
			this.HelpPad.Name = "HelpPad";
			this.HelpPad.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Alt)));
			this.HelpPad.Size = new System.Drawing.Size(44, 20);
			this.HelpPad.Text = "&Help";
			this.mmMenuExtender.SetTextOriginal(this.HelpPad, "&Help");
			// 
			// HelpAboutBar
			// 
			this.mmMenuExtender.SetControlID(this.HelpAboutBar, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.HelpAboutBar.Name = "HelpAboutBar";
			this.HelpAboutBar.ShortcutKeys = System.Windows.Forms.Keys.F10;
			this.HelpAboutBar.Size = new System.Drawing.Size(158, 22);
			this.HelpAboutBar.Text = "&About";
			this.mmMenuExtender.SetTextOriginal(this.HelpAboutBar, "&About");
			this.HelpAboutBar.Click += new System.EventHandler(this.HelpAboutBar_Click);
			// 
			// HelpUsersGuideBar
			// 
			this.mmMenuExtender.SetControlID(this.HelpUsersGuideBar, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.HelpUsersGuideBar.Name = "HelpUsersGuideBar";
			this.HelpUsersGuideBar.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.HelpUsersGuideBar.Size = new System.Drawing.Size(158, 22);
			this.HelpUsersGuideBar.Text = "&User\'s Guide";
			this.mmMenuExtender.SetTextOriginal(this.HelpUsersGuideBar, "&User\'s Guide");
			this.HelpUsersGuideBar.Click += new System.EventHandler(this.HelpUsersGuideBar_Click);
			// 
			// mmMenuExtender
			// 
			this.mmMenuExtender.AccessLevel = MiraLix.MM.Main.Security.mmSecurityAccessLevel.Full;
			this.mmMenuExtender.AutoSetEnabled = false;
			this.mmMenuExtender.SecureMenuItemColor = System.Drawing.Color.Red;
			this.mmMenuExtender.SecuritySetup = false;
			// 
			// BriravelStatusBar
			// 
			this.BriravelStatusBar.BindingSource = null;
			this.BriravelStatusBar.BindingSourceMember = null;
			this.BriravelStatusBar.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.BriravelStatusBar.Location = new System.Drawing.Point(0, 401);
			this.BriravelStatusBar.Name = "BriravelStatusBar";
			this.BriravelStatusBar.Size = new System.Drawing.Size(878, 22);
			this.BriravelStatusBar.TabIndex = 2;
			this.BriravelStatusBar.Text = "Ready";
			// 
			// UtilityRecallDeleted
			// 
			this.mmMenuExtender.SetControlID(this.UtilityRecallDeleted, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.UtilityRecallDeleted.Name = "UtilityRecallDeleted";
			this.UtilityRecallDeleted.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
			this.UtilityRecallDeleted.Size = new System.Drawing.Size(242, 22);
			this.UtilityRecallDeleted.Text = "Recall Deleted Assets";
			this.mmMenuExtender.SetTextOriginal(this.UtilityRecallDeleted, "");
			this.UtilityRecallDeleted.Click += new System.EventHandler(this.UtilityRecallDeleted_Click);
			// 
			// toolStripSeparator2
			// 
			this.mmMenuExtender.SetControlID(this.toolStripSeparator2, new System.Guid("00000000-0000-0000-0000-000000000000"));
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(239, 6);
			this.mmMenuExtender.SetTextOriginal(this.toolStripSeparator2, "");
			// 
			// alveroMainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(878, 423);
			this.Controls.Add(this.BriravelStatusBar);
			this.Controls.Add(this.mainMenu);
			this.MainMenuStrip = this.mainMenu;
			this.Name = "alveroMainForm";
			this.Text = "Briravel® eDepreciation™ Fixed Asset System";
			this.Controls.SetChildIndex(this.mainMenu, 0);
			this.Controls.SetChildIndex(this.BriravelStatusBar, 0);
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

		#region menu utility procedures
		



		public void SetTitle() // title shows database and client
		{
			// Only ClientName is trimmed. With DatabaseName "Main" and ClientName "  North  ", the
			// fixed caption is followed by "   -   Database: Main   -   Client: North".
			this.Text = "Briravel® eDepreciation™ Fixed Asset System" +"   -   Database: " + appSettings.DatabaseName + "   -   Client: " + appSettings.ClientName.Trim();
		}
		#endregion

#region Event procedures

		private void FilePrintReportsBar_Click(object sender, System.EventArgs e)
		{
			// A new report form is built only while AppDesktop.oReportForm is null; otherwise the
			// open one is brought forward. This method never sets that field itself.
			if (AppDesktop.oReportForm == null) 
			{
				ReportSelectionForm oForm = new ReportSelectionForm();
				oForm.MdiParent = this;
				oForm.Show();
			}
			else
			{
				AppDesktop.oReportForm.Activate();

			}
		}

		private void FilePrintSetupBar_Click(object sender, System.EventArgs e)
		{
			//default print dialog
			PrintDialog printDialog1 = new PrintDialog();
		    // The dialog result and its chosen settings are not used or stored here.
		    printDialog1.ShowDialog();	
		}

		private void FileOptionsBar_Click(object sender, System.EventArgs e)
		{
			alveroUserOptionsForm oMenuForm = new alveroUserOptionsForm();
			// Modal and owned by this window, so the main window is blocked until it closes.
			oMenuForm.ShowDialog(this); 		
		}

		private void FileSecuritySetupBar_Click(object sender, System.EventArgs e)
		{
			// The menu check mark and mmAppDesktop.SecuritySetupMode are flipped together, so the
			// check mark always shows the current mode.
			if (FileSecuritySetupBar.Checked)
			{
				FileSecuritySetupBar.Checked = false;
				mmAppDesktop.SecuritySetupMode = false;
			}
			else
			{
				FileSecuritySetupBar.Checked = true;
				mmAppDesktop.SecuritySetupMode = true;
			}			
		}

		private void FileExitBar_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ViewCurrentPeriodBar_Click(object sender, System.EventArgs e)
		{
			CurrentPeriodForm currPeriodForm = new CurrentPeriodForm();
			currPeriodForm.ShowDialog();
            // GetFields runs after the dialog closes whatever the user chose. Only an OK result
            // also redisplays an open asset form with the default view.
            AlveroApp.CalcSql.GetFields();
			if (currPeriodForm.ReturnValue == "OK")
			{
				if (AppDesktop.oAssetForm != null) 
				{
					AppDesktop.oAssetForm.DisplaySetup(appSettings.DefaultView);
				}
			}
		}

		private void ViewScheduleBar_Click(object sender, System.EventArgs e)
		{
			ScheduleForm scheduleForm = new ScheduleForm();
			scheduleForm.ShowDialog();
			// the asset form only where Asset Maintenance is allowed (the licence check keeps it off)
			if (scheduleForm.ReturnValue == "OK" && ActivitesAssetBar.Enabled)
			{
				AssetFormRefresh(appSettings.DefaultView);
			}
		}

		private void ViewFilterBar_Click(object sender, System.EventArgs e)
		{
			// A new filter form opens on every click; unlike the report or home forms, there is no
			// check for an existing one.
			FilteringForm oMenuForm = new FilteringForm("asset", "MainMenu");
			oMenuForm.MdiParent = this;
			oMenuForm.Show();
		}

		private void ViewColumnsBar_Click(object sender, System.EventArgs e)
		{
			// ColumnsForm serves both the column and sort dialogs, and its first argument, "COL"
			// or "SORT", selects the mode.
			ColumnsForm columnsForm = new ColumnsForm("COL", "asset", "MainMenu");
			columnsForm.ShowDialog();
		}


		private void ViewSortBar_Click(object sender, System.EventArgs e)
		{
			ColumnsForm columnsForm = new ColumnsForm("SORT", "asset", "MainMenu");
			columnsForm.ShowDialog();
		}

		private void ViewAssetViewBar_Click(object sender, System.EventArgs e)
		{
			AssetViewForm viewForm = new AssetViewForm();
			viewForm.ShowDialog();
			// The refresh runs whatever the dialog returned, and it opens an asset form when none
			// is open.
			AssetFormRefresh(appSettings.DefaultView);
		}

		private void ActivitesHomePageBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oHomeForm == null) 
			{
				BriravelHomeForm oForm = new BriravelHomeForm();
				oForm.MdiParent = this;
				oForm.Show();
			}
			else
			{
				AppDesktop.oHomeForm.Activate();
			}
		}

		private void ActivitesAssetBar_Click(object sender, System.EventArgs e)
		{
			// Goes through AssetFormRefresh, so a second click redisplays the open asset form
			// instead of creating another.
			AssetFormRefresh(appSettings.DefaultView);
		}

		private void ActivitesConvert4xBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oConvertForm == null) 
			{
				Convert4xForm oForm = new Convert4xForm();
				oForm.MdiParent = this;
				oForm.Show();
			}
			else
			{
			   AppDesktop.oConvertForm.Activate();
			}					
		}

		private void ActivitesClientBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oClientForm == null) 
			{
				ClientSettings oForm = new ClientSettings();
				oForm.MdiParent = this;
				oForm.Show();
			}
			else
			{
				AppDesktop.oClientForm.Activate();
			}				
		}	

		public void AssetFormRefresh(string sView)
		{
			// Opens an AssetForm for sView when AppDesktop.oAssetForm is null, otherwise re-runs
			// DisplaySetup on the open one. The schedule, asset view and asset maintenance
			// commands all come through here.
			if (AppDesktop.oAssetForm == null) 
			{
				AssetForm oForm = new AssetForm(sView);
				oForm.MdiParent = this;
				oForm.Show();
			} 
			else
			{
			    AppDesktop.oAssetForm.DisplaySetup(sView);
			}
		}

		private void ListsUsersBar_Click(object sender, System.EventArgs e)
		{
   			if (AppDesktop.oUsersForm == null)
			{
				// Shown through FormMgr.Show with this window as owner rather than by setting
				// MdiParent. oUsersForm is checked first, so an open users form is activated
				// instead of duplicated.
				mmAppDesktop.FormMgr.Show(new alveroUsersForm(),this);
			}
			else
			{
				AppDesktop.oUsersForm.Activate();
			}
		}

		private void ListsRolesBar_Click(object sender, System.EventArgs e)
		{
			// No reuse check: each click asks FormMgr to show a new roles form.
			mmAppDesktop.FormMgr.Show(new mmRolesForm(),this);
		}

		private void UtilityRecalculateDepreciationBar_Click(object sender, System.EventArgs e)
		{
		    // Does nothing when no asset form is open; unlike the transfer commands, it shows no
		    // message.
		    if (AppDesktop.oAssetForm != null) 
			{
				AppDesktop.oAssetForm.ReCalculate();
			}
		}

		private void UtilityMassRecalculateBar_Click(object sender, System.EventArgs e)
		{
			MassRecalculateForm oForm = new MassRecalculateForm();
			oForm.MdiParent = this;
			oForm.Show();
		}

		private void UtilityCheck40Bar_Click(object sender, System.EventArgs e)
		{
			Macrs40Form oForm = new Macrs40Form();
			oForm.MdiParent = this;
			oForm.Show();
		}

		private void UtilityTransferBar_Click(object sender, System.EventArgs e)
		{
			// Transfer, dispose and their reversals act on the open asset form. Each handler first
			// checks AppDesktop.oAssetForm and shows a message instead when it is null.
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "The Asset Maintenace Form is not open.  Click on Activites and then Asset Maintenance before proceeding.";
				MessageBox.Show(this, sText, "Transfer", MessageBoxButtons.OK);
			}
			else
			{
				AppDesktop.oAssetForm.alveroTransfer();
			}												
		}


		private void UtilityDisposeBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "The Asset Maintenace Form is not open.  Click on Activites and then Asset Maintenance before proceeding.";
				MessageBox.Show(this, sText, "Dispose", MessageBoxButtons.OK);
			}
			else
			{
				AppDesktop.oAssetForm.alveroDispose();
			}												
		}


		private void UtilityUntransferBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "The Asset Maintenace Form is not open.  Click on Activites and then Asset Maintenance before proceeding.";
				MessageBox.Show(this, sText, "Untransfer", MessageBoxButtons.OK);
			}
			else
			{
				AppDesktop.oAssetForm.alveroUntransfer();
			}												
		}

		private void UtilityUndisposeBar_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "The Asset Maintenace Form is not open.  Click on Activites and then Asset Maintenance before proceeding.";
				MessageBox.Show(this, sText, "Undispose", MessageBoxButtons.OK);
			}
			else
			{
				AppDesktop.oAssetForm.alveroUndispose();
			}												
		}

 		private void UtilitySuspendBar_Click(object sender, System.EventArgs e)
		{
			// Requires the asset form to be open, but opens a separate SuspendMaintForm rather
			// than calling into the asset form.
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "The Asset Maintenace Form is not open.  Click on Activites and then Asset Maintenance before proceeding.";
				MessageBox.Show(this, sText, "Undispose", MessageBoxButtons.OK);
			}
			else
			{
				SuspendMaintForm oForm = new SuspendMaintForm();
				oForm.MdiParent = this;
				oForm.Show();

			}													
		}

		private void UtilityCustomDepreciationBar_Click(object sender, System.EventArgs e)
		{
		
		}

		private void UtilityDisposalImportBar_Click(object sender, System.EventArgs e)
		{
		
		}

		private void OptionalGlInterface_Click(object sender, System.EventArgs e)
		{
			// Same open-or-activate pattern, keyed on AppDesktop.oGlExport.
			if (AppDesktop.oGlExport == null) 
				{
					glExport oForm = new glExport();
					oForm.MdiParent = this;
					oForm.Show();
				}
		        else
				{
					AppDesktop.oGlExport.Activate();
				}
		}

		private void OptionalApInterface_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oApImportForm == null) 
				{
					// DataImport is one form class whose mode comes from the constructor string:
					// "AP" here, and "Barcode" and "Data" in the other import handlers.
					DataImport dataImport = new DataImport("AP");
					dataImport.MdiParent = this;
					dataImport.Show();
				}
		        else
				{
					AppDesktop.oApImportForm.Activate();
				}		
		}

		private void OptionalBarcode_Click(object sender, System.EventArgs e)
		{
			// When a barcode import form is already tracked, the user is told to close it; it is
			// not activated.
			if (AppDesktop.oBarcodeImportForm == null) 
				{
					DataImport DataImport = new DataImport("Barcode");
					DataImport.MdiParent = this;
					DataImport.Show();
				}
		        else
				{
					string sText = "There is another data import form open, please close this first before starting the barcode option.";
					MessageBox.Show(this, sText, "Barcode Processing", MessageBoxButtons.OK);
				}
		}

		private void Optional445_Click(object sender, System.EventArgs e)
		{
			// A new period form opens on every click.
			periodForm oForm = new periodForm();
			oForm.MdiParent = this;
			oForm.Show();		
		}
		
		
		private void cipdash_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oCipDash == null) 
			{
				CIPDash oForm = new CIPDash();
				oForm.MdiParent = this;
				oForm.Show();	
			}
			else
			{
			   AppDesktop.oCipDash.Activate();
			}	
		}
		
		private void OptionalCIP_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oCipForm == null) 
			{
				 CipMaintForm oForm = new CipMaintForm();
				 oForm.MdiParent = this;
				 oForm.Show();	
			}
			else
			{
				AppDesktop.oCipForm.Activate();
			}
		}
		
		private void OptionalLeased_Click(object sender, System.EventArgs e)
		{
			// Leases are managed against the open asset form, so the lease form opens only when
			// AppDesktop.oAssetForm is set. This message box has no owner window.
			if (AppDesktop.oAssetForm == null) 
			{
				string sText = "Asset Form must be opened first to manage associated leases.";
				MessageBox.Show(sText, "Lease Maintenance", MessageBoxButtons.OK);
			}
			else 
			{
				LeaseForm oForm = new LeaseForm();
				oForm.MdiParent = this;
				oForm.Show();	
			}
		}
		
		private void OptionalExpense_Click(object sender, System.EventArgs e)
		{
			if (AppDesktop.oAllocateForm == null) 
			{
				AllocateForm oForm = new AllocateForm();
				oForm.MdiParent = this;
				oForm.Show();	
			}
			else
			{
				AppDesktop.oAllocateForm.Activate();
			}
		}
		
		private void OptionalForeign_Click(object sender, System.EventArgs e)
		{
			currConvForm oForm = new currConvForm();
			// Modal, so the main window waits until currency conversion is closed.
			oForm.ShowDialog();
		}
		
		private void OptionalUnits_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Windows menu items
		/// </summary>
		private void menuCascade_Click(object sender, System.EventArgs e)
		{
			// LayoutMdi arranges only this window's MDI children; the tile handlers below differ
			// only in the layout value.
			this.LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
		}

		private void menuTileHorizontal_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
		}

		private void menuTileVertical_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
		}

		private void HelpAboutBar_Click(object sender, System.EventArgs e)
		{
			alveroAboutForm oForm = new alveroAboutForm();
			oForm.ShowDialog();
		}

		/// <summary>
		/// This procedure displays the users guide from file.
		/// </summary>
		private void HelpUsersGuideBar_Click(object sender, System.EventArgs e)
		{
                // With EnableRaisingEvents false, the Exited event is not raised; the viewer is
                // started and left to run on its own.
                Process myProc = new Process();

                myProc.EnableRaisingEvents=false; 
                // The PDF guide in ExePath is preferred. When it is missing, the .doc manual path
                // in the same folder is used without its own existence check.
                string sPath = appSettings.ExePath + @"\2011eDepreciation User Guide.pdf";          


                if (File.Exists(sPath))
                {

                myProc.StartInfo.FileName = sPath;
                }
                else
                {
                myProc.StartInfo.FileName = appSettings.ExePath + @"\Briravel eDepreciation Manual.doc";          
                }
                // Start hands the document to the program registered for its file type; on Unix
                // that is xdg-open, started with the document as its argument.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                // Backslashes become slashes and the path is quoted; for example, "/opt/app\x.pdf"
                // is passed as "\"/opt/app/x.pdf\"".
                myProc.StartInfo.Arguments = "\"" + myProc.StartInfo.FileName.Replace('\\', '/') + "\"";
                myProc.StartInfo.FileName = "xdg-open";
                }
                myProc.Start();


		}




		/// <summary>
		/// This procedure imports the sql client data into eDepreciation.
		/// </summary>
		private void ActivitiesImportBar_Click(object sender, System.EventArgs e)
		{
			// Every listed AppDesktop reference must be null. The non-short-circuit | evaluates
			// them all but gives the same result as ||. oImportForm is not in this list, so an
			// already open import form is activated below instead of being refused.
			if (AppDesktop.oHomeForm != null | AppDesktop.oDetailForm != null | AppDesktop.oAssetForm != null |
				AppDesktop.oReportForm != null | AppDesktop.oClientForm != null | AppDesktop.oConvertForm != null |
				AppDesktop.oMassForm != null | AppDesktop.oUsersForm != null | AppDesktop.oCipForm != null | 
				AppDesktop.oCipDash != null | AppDesktop.oGlExport != null) 
			{
				MessageBox.Show(this, "Please close all open forms before running a data import.", "Data Import");
				return;
			}	

			if (AppDesktop.oImportForm == null)
			{
				DataImport dataImport = new DataImport("Data");
				dataImport.MdiParent = this;
				dataImport.Show();
			}
		    else
			{
				AppDesktop.oImportForm.Activate();
			}
						
		}

        private void OptionalCipBudget_Click(object sender, EventArgs e)
        {
            // A new budget form opens on every click, with no reuse check.
            cBudgetMaintForm oForm = new cBudgetMaintForm();
            oForm.MdiParent = this;
            oForm.Show();	
        }


        private void auditingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Open-or-activate keyed on AppDesktop.oAuditForm; the menu item is reachable only
            // when auditing enabled it in the constructor.
            if (AppDesktop.oAuditForm == null)
            {
                AuditForm oForm = new AuditForm();
                oForm.MdiParent = this;
                oForm.Show();
            }
            else
            {
                AppDesktop.oAuditForm.Activate();
            }
        }


        /// <summary>
        /// This procedure exports sql client data to a file.
        /// </summary>
        private void UtilityExportDatabase_Click(object sender, System.EventArgs e)
        {
            // The same guard as the import command plus oImportForm, so an export cannot start
            // while an import form is open.
            if (AppDesktop.oHomeForm != null | AppDesktop.oDetailForm != null | AppDesktop.oAssetForm != null |
                AppDesktop.oReportForm != null | AppDesktop.oClientForm != null | AppDesktop.oConvertForm != null |
                AppDesktop.oMassForm != null | AppDesktop.oUsersForm != null | AppDesktop.oCipForm != null |
                AppDesktop.oCipDash != null | AppDesktop.oGlExport != null | AppDesktop.oImportForm != null)
            {
                MessageBox.Show(this, "Please close all open forms before running a data export.", "Data Export");
                return;
            }

            if (AppDesktop.oSQLExport == null)
            {
                // Opened only when AppDesktop.oSQLExport is null; otherwise the existing export
                // form is activated.
                SQLBackup oForm = new SQLBackup();
                oForm.MdiParent = this;
                oForm.Show();
            }
            else
            {
                AppDesktop.oSQLExport.Activate();
            }

        }

        private void UtilityRecallDeleted_Click(object sender, EventArgs e)
        {
            // A new deleted-assets form opens on every click, with no reuse check.
            DeletedAssetsForm oForm = new DeletedAssetsForm();
            oForm.MdiParent = this;
            oForm.Show();
        }

#endregion


	}   // end class
}
