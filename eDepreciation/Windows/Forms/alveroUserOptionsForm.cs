/*
 * Runs an application-settings dialog. The constructor loads the product ID, organization name,
 * data path, base year and auto-calc flag from the shared settings into the controls, and OK
 * writes them back to those settings and to two config files. While lFormLoad is set, the
 * base-year handler ignores the value being loaded. Any later base-year edit sets lBaseYearChange,
 * which stops OK from saving until Mass Recalculate returns "OK" and clears it. Validating the
 * product ID applies feature flags to the main form, removes a timeout file and may post
 * registration details in a background HTTP request.
 */
using System;
using System.Data;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using System.Windows.Forms;
using System.Net;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using System.IO;
using ALVERO.Briravel.MelroLor;
using System.Data.SqlServerCe;

namespace ALVERO.Briravel.Windows.Forms
{
    public class alveroUserOptionsForm : mmOptionsForm
	{
		private System.ComponentModel.IContainer components = null;

		private MiraLix.MM.Main.Windows.Forms.mmLabel lblBaseYear;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtProduct;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblProduct;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtCompany;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblCompany;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnProductId;
		private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudBaseYear;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnMassRecalc;

		private mmButton btnCompactDatabase;
		private mmCheckBox chkAutoCalc;
		private mmButton btnConnection;
		private mmLabel lblDataPath;
		private mmTextBox txtDataPath;
		private mmButton btnDataPath;

		/// <summary>
		/// The business objects and datasets are filled in btnOK_Click and handed to
		/// SettingsObj.SetApp; they stay null in debug mode.
		/// </summary>
		ALVERO.Briravel.Business.cMaster oCmaster;
		private System.Data.DataSet dsCmaster;
		ALVERO.Briravel.Business.cSched oCsched;
		private System.Data.DataSet dsCsched;
		ALVERO.Briravel.Business.cYear oCyear;
		private System.Data.DataSet dsCyear;
		ALVERO.Briravel.Business.cGlue oCglue;
		private System.Data.DataSet dsCglue;
		private ALVERO.Briravel.Business.SetBriravel SettingsObj = new ALVERO.Briravel.Business.SetBriravel();
		/// <summary>
		/// AlveroApp is read in the constructor and written to alvero.config under the data path;
		/// appCon is written to eDepreciation.exe.config and also used to look up keys in that
		/// file's sections.
		/// </summary>
		public alveroAppConfig AlveroApp = new alveroAppConfig();
		public AppConfig appCon = new AppConfig();

        /// <summary>
        /// True only while the constructor loads values, so nudBaseYear_ValueChanged does not treat
        /// the initial base year as a user edit.
        /// </summary>
        bool lFormLoad;
        /// <summary>
        /// Set by any user edit of the base year and cleared only when Mass Recalculate returns
        /// "OK"; while set, btnOK_Click neither saves nor closes.
        /// </summary>
        bool lBaseYearChange;

		public alveroUserOptionsForm()
		{
            // This must be set before InitializeComponent and before nudBaseYear.Value is
            // assigned, because both assignments can raise ValueChanged.
            lFormLoad = true;
            lBaseYearChange = false;
			// The business objects are registered only outside debug mode, where btnOK_Click
			// re-reads the settings through them.
			if (ALVERO.Briravel.Business.appSettings.DebugMode != "Yes")
			{
				oCmaster = (ALVERO.Briravel.Business.cMaster)RegisterBizObj(new ALVERO.Briravel.Business.cMaster());
				oCsched = (ALVERO.Briravel.Business.cSched)RegisterBizObj(new ALVERO.Briravel.Business.cSched());
				oCyear = (ALVERO.Briravel.Business.cYear)RegisterBizObj(new ALVERO.Briravel.Business.cYear());
				oCglue = (ALVERO.Briravel.Business.cGlue)RegisterBizObj(new ALVERO.Briravel.Business.cGlue());
			}

			InitializeComponent();

			// The keys are read here, before AlveroApp.AutoCalc is checked below.
			AlveroApp.ReadAllKeys();

			txtProduct.Text = ALVERO.Briravel.Business.appSettings.ProductId;
			txtCompany.Text = ALVERO.Briravel.Business.appSettings.OrganizationName;
			txtDataPath.Text = ALVERO.Briravel.Business.appSettings.UserDataPath;

			// A stored base year of zero falls back to the current calendar year before it is
			// shown.
			if (ALVERO.Briravel.Business.DeprDates.BaseYear == 0)
			{
				ALVERO.Briravel.Business.DeprDates.BaseYear = DateTime.Today.Year;
			}

			nudBaseYear.Value = ALVERO.Briravel.Business.DeprDates.BaseYear;
			// Only the exact string "Yes" checks the box; any other value leaves it unchecked,
			// which is the designer default.
			if (AlveroApp.AutoCalc == "Yes")
			{
				chkAutoCalc.Checked = true;
			}

			// From here on, every base-year change counts as a user edit.
			lFormLoad = false;
		}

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

		/// <summary>
		/// Lays out the controls and wires their handlers, and limits nudBaseYear to whole years
		/// from 2000 to 2099. The Product ID, Mass Recalculate and Compact DB buttons start
		/// disabled and hidden. Handlers in this class reveal the first two.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(alveroUserOptionsForm));
			this.lblBaseYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtProduct = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblProduct = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtCompany = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblCompany = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnProductId = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.nudBaseYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.btnMassRecalc = new MiraLix.MM.Main.Windows.Forms.mmButton();

			this.btnCompactDatabase = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.chkAutoCalc = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.btnConnection = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.lblDataPath = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtDataPath = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.btnDataPath = new MiraLix.MM.Main.Windows.Forms.mmButton();

			((System.ComponentModel.ISupportInitialize)(this.nudBaseYear)).BeginInit();
			this.SuspendLayout();

			// 
			// tvwOptions
			// 
			this.tvwOptions.Size = new System.Drawing.Size(159, 199);
			// 
			// grpBottom
			// 
			this.grpBottom.Location = new System.Drawing.Point(6, 346);
			this.grpBottom.Size = new System.Drawing.Size(573, 10);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.Images.SetKeyName(0, "foldercl.bmp");
			this.imageList.Images.SetKeyName(1, "folderop.bmp");
			this.imageList.Images.SetKeyName(2, "ARW02RT.ICO");
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(343, 362);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(423, 362);
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(503, 362);
			// 
			// lblBaseYear
			// 
			this.lblBaseYear.BindingSource = null;
			this.lblBaseYear.BindingSourceMember = null;
			this.lblBaseYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblBaseYear.Location = new System.Drawing.Point(6, 268);
			this.lblBaseYear.Name = "lblBaseYear";
			this.lblBaseYear.Size = new System.Drawing.Size(56, 13);
			this.lblBaseYear.TabIndex = 30;
			this.lblBaseYear.Text = "Base Year";
			// 
			// txtProduct
			// 
			this.txtProduct.BindingSourceMember = null;
			this.txtProduct.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtProduct.Location = new System.Drawing.Point(6, 239);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(159, 20);
			this.txtProduct.TabIndex = 29;
			this.txtProduct.Validated += new System.EventHandler(this.txtProduct_Validated);
			this.txtProduct.TextChanged += new System.EventHandler(this.txtProduct_TextChanged);
			// 
			// lblProduct
			// 
			this.lblProduct.BindingSource = null;
			this.lblProduct.BindingSourceMember = null;
			this.lblProduct.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProduct.Location = new System.Drawing.Point(6, 223);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(58, 13);
			this.lblProduct.TabIndex = 28;
			this.lblProduct.Text = "Product ID";
			// 
			// txtCompany
			// 
			this.txtCompany.BindingSourceMember = null;
			this.txtCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtCompany.Location = new System.Drawing.Point(197, 239);
			this.txtCompany.Name = "txtCompany";
			this.txtCompany.Size = new System.Drawing.Size(363, 20);
			this.txtCompany.TabIndex = 33;
			// 
			// lblCompany
			// 
			this.lblCompany.BindingSource = null;
			this.lblCompany.BindingSourceMember = null;
			this.lblCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCompany.Location = new System.Drawing.Point(197, 223);
			this.lblCompany.Name = "lblCompany";
			this.lblCompany.Size = new System.Drawing.Size(97, 13);
			this.lblCompany.TabIndex = 32;
			this.lblCompany.Text = "Organization Name";
			// 
			// btnProductId
			// 
			this.btnProductId.BindingSource = null;
			this.btnProductId.BindingSourceMember = null;
			this.btnProductId.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnProductId.Enabled = false;
			this.btnProductId.Location = new System.Drawing.Point(141, 362);
			this.btnProductId.Name = "btnProductId";
			this.btnProductId.Size = new System.Drawing.Size(75, 23);
			this.btnProductId.TabIndex = 36;
			this.btnProductId.Text = "Product ID";
			this.btnProductId.UseVisualStyleBackColor = true;
			this.btnProductId.Visible = false;
			this.btnProductId.Click += new System.EventHandler(this.btnProductId_Click);
			// 
			// nudBaseYear
			// 
			this.nudBaseYear.BindingSource = null;
			this.nudBaseYear.BindingSourceMember = null;
			this.nudBaseYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.nudBaseYear.Location = new System.Drawing.Point(6, 284);
			this.nudBaseYear.Maximum = new decimal(new int[] {
            2099,
            0,
            0,
            0});
			this.nudBaseYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudBaseYear.Name = "nudBaseYear";
			this.nudBaseYear.Size = new System.Drawing.Size(88, 20);
			this.nudBaseYear.TabIndex = 37;
			this.nudBaseYear.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
			this.nudBaseYear.ValueChanged += new System.EventHandler(this.nudBaseYear_ValueChanged);
			// 
			// btnMassRecalc
			// 
			this.btnMassRecalc.BindingSource = null;
			this.btnMassRecalc.BindingSourceMember = null;
			this.btnMassRecalc.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnMassRecalc.Enabled = false;
			this.btnMassRecalc.Location = new System.Drawing.Point(9, 362);
			this.btnMassRecalc.Name = "btnMassRecalc";
			this.btnMassRecalc.Size = new System.Drawing.Size(111, 23);
			this.btnMassRecalc.TabIndex = 38;
			this.btnMassRecalc.Text = "Mass Recalculate";
			this.btnMassRecalc.UseVisualStyleBackColor = true;
			this.btnMassRecalc.Visible = false;
			this.btnMassRecalc.Click += new System.EventHandler(this.btnMassRecalc_Click);

			//
			// btnCompactDatabase
			//
			this.btnCompactDatabase.BindingSource = null;
			this.btnCompactDatabase.BindingSourceMember = null;
			this.btnCompactDatabase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCompactDatabase.Enabled = false;
			this.btnCompactDatabase.Location = new System.Drawing.Point(236, 362);
			this.btnCompactDatabase.Name = "btnCompactDatabase";
			this.btnCompactDatabase.Size = new System.Drawing.Size(79, 23);
			this.btnCompactDatabase.TabIndex = 39;
			this.btnCompactDatabase.Text = "Compact DB";
			this.btnCompactDatabase.UseVisualStyleBackColor = true;
			this.btnCompactDatabase.Visible = false;
			this.btnCompactDatabase.Click += new System.EventHandler(this.btnCompactDatabase_Click);
			//
			// chkAutoCalc
			//
			this.chkAutoCalc.AutoSize = true;
			this.chkAutoCalc.BindingSourceMember = null;
			this.chkAutoCalc.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkAutoCalc.Location = new System.Drawing.Point(200, 321);
			this.chkAutoCalc.Name = "chkAutoCalc";
			this.chkAutoCalc.Size = new System.Drawing.Size(321, 17);
			this.chkAutoCalc.TabIndex = 40;
			this.chkAutoCalc.Text = "Automatically calculate depreciation during Asset Maintenance";
			this.chkAutoCalc.UseVisualStyleBackColor = true;
			//
			// btnConnection
			//
			this.btnConnection.BindingSource = null;
			this.btnConnection.BindingSourceMember = null;
			this.btnConnection.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnConnection.Location = new System.Drawing.Point(6, 317);
			this.btnConnection.Name = "btnConnection";
			this.btnConnection.Size = new System.Drawing.Size(111, 23);
			this.btnConnection.TabIndex = 41;
			this.btnConnection.Text = "Connection";
			this.btnConnection.UseVisualStyleBackColor = true;
			this.btnConnection.Click += new System.EventHandler(this.btnConnection_Click);

			//
			// lblDataPath
			//
			this.lblDataPath.BindingSource = null;
			this.lblDataPath.BindingSourceMember = null;
			this.lblDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDataPath.Location = new System.Drawing.Point(197, 268);
			this.lblDataPath.Name = "lblDataPath";
			this.lblDataPath.Size = new System.Drawing.Size(55, 13);
			this.lblDataPath.TabIndex = 34;
			this.lblDataPath.Text = "Data Path";
			//
			// txtDataPath
			//
			this.txtDataPath.BindingSourceMember = null;
			this.txtDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDataPath.Location = new System.Drawing.Point(200, 284);
			this.txtDataPath.Name = "txtDataPath";
			this.txtDataPath.Size = new System.Drawing.Size(329, 20);
			this.txtDataPath.TabIndex = 42;
			//
			// btnDataPath
			//
			this.btnDataPath.BindingSource = null;
			this.btnDataPath.BindingSourceMember = null;
			this.btnDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnDataPath.Location = new System.Drawing.Point(535, 283);
			this.btnDataPath.Name = "btnDataPath";
			this.btnDataPath.Size = new System.Drawing.Size(25, 21);
			this.btnDataPath.TabIndex = 43;
			this.btnDataPath.Text = "...";
			this.btnDataPath.UseVisualStyleBackColor = true;
			this.btnDataPath.Click += new System.EventHandler(this.btnDataPath_Click);

			// 
			// alveroUserOptionsForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(589, 406);
			// the base form's database set box goes above Organization Name, clear of Base Year
			this.DataControl.Location = new System.Drawing.Point(197, 160);
			this.Controls.Add(this.btnDataPath);
			this.Controls.Add(this.txtDataPath);
			this.Controls.Add(this.btnConnection);
			this.Controls.Add(this.chkAutoCalc);
			this.Controls.Add(this.btnCompactDatabase);
			this.Controls.Add(this.btnMassRecalc);
			this.Controls.Add(this.nudBaseYear);
			this.Controls.Add(this.btnProductId);
			this.Controls.Add(this.lblDataPath);
			this.Controls.Add(this.txtCompany);
			this.Controls.Add(this.lblCompany);
			this.Controls.Add(this.lblBaseYear);
			this.Controls.Add(this.txtProduct);
			this.Controls.Add(this.lblProduct);
			this.Name = "alveroUserOptionsForm";
			this.Text = "Application Settings";
			this.Controls.SetChildIndex(this.lblProduct, 0);
			this.Controls.SetChildIndex(this.txtProduct, 0);
			this.Controls.SetChildIndex(this.lblBaseYear, 0);
			this.Controls.SetChildIndex(this.lblCompany, 0);
			this.Controls.SetChildIndex(this.txtCompany, 0);
			this.Controls.SetChildIndex(this.lblDataPath, 0);
			this.Controls.SetChildIndex(this.btnProductId, 0);
			this.Controls.SetChildIndex(this.nudBaseYear, 0);
			this.Controls.SetChildIndex(this.btnMassRecalc, 0);
			this.Controls.SetChildIndex(this.btnCompactDatabase, 0);
			this.Controls.SetChildIndex(this.chkAutoCalc, 0);
			this.Controls.SetChildIndex(this.btnConnection, 0);
			this.Controls.SetChildIndex(this.tvwOptions, 0);
			this.Controls.SetChildIndex(this.grpBottom, 0);
			this.Controls.SetChildIndex(this.btnOK, 0);
			this.Controls.SetChildIndex(this.btnCancel, 0);
			this.Controls.SetChildIndex(this.btnHelp, 0);
			this.Controls.SetChildIndex(this.txtDataPath, 0);
			this.Controls.SetChildIndex(this.btnDataPath, 0);
			((System.ComponentModel.ISupportInitialize)(this.nudBaseYear)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The master row's ClientId scopes the schedule, year and glue queries below.
			Int32 ClientId = 0;

            if (!lBaseYearChange)
            {
                SaveSettings();
            }
            else
            {
                // Nothing is saved here, but the database reload below still runs and the dialog
                // stays open.
                MessageBox.Show(this, "Mass Recalculate is required to save Base Year change.", "Base Year has changed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
			
            // The master row is re-read after saving. A base year stored in the database then wins
            // over the in-memory value, and a stored zero leaves the current year unchanged. Debug
            // mode has no database to read.
			if (ALVERO.Briravel.Business.appSettings.DebugMode != "Yes")
			{
				// The master records are fetched first because their ClientId keys the other three
				// queries.
				dsCmaster = oCmaster.GetAllRecs();
				ClientId = (Int32)oCmaster.DataRow["ClientId"];
				Int32 BaseYear = (Int32)oCmaster.DataRow["BaseYear"];
				if (BaseYear > 0) { ALVERO.Briravel.Business.DeprDates.BaseYear = BaseYear; }
				dsCsched = oCsched.GetAllRecs(ClientId);
				dsCyear = oCyear.GetAllRecs(ClientId);
				dsCglue = oCglue.GetAllRecs(ClientId);
				SettingsObj.SetApp("OPTIONS", oCmaster, dsCsched, dsCyear, dsCglue);
			}

			// The title shows DatabaseName, which SaveSettings may just have changed to match the
			// selected database set.
			AppDesktop.oMainForm.Text = "Briravel® eDepreciation™ Fixed Asset System   -   " + ALVERO.Briravel.Business.appSettings.DatabaseName;
			// the saved settings close the dialog; a refused base-year change keeps it open
			if (!lBaseYearChange)
			{
				this.Close();
			}
		}

		/// <summary>
		/// Copies each control value into the shared settings first and then from there into
		/// appCon, so both hold the same value. Next it writes the exe config, then updates
		/// AlveroApp and writes alvero.config. A failed write only shows a message, and the
		/// in-memory settings stay updated.
		/// </summary>
		private void SaveSettings()
		{
			ALVERO.Briravel.Business.appSettings.ProductId = this.txtProduct.Text;
			appCon.ProductID=ALVERO.Briravel.Business.appSettings.ProductId;
			// The cast is exact because the control only holds whole years from 2000 to 2099.
			ALVERO.Briravel.Business.DeprDates.BaseYear = (Int32)this.nudBaseYear.Value;
			appCon.BaseYear = ALVERO.Briravel.Business.DeprDates.BaseYear;
			ALVERO.Briravel.Business.appSettings.OrganizationName = this.txtCompany.Text;
			appCon.OrganizationName=ALVERO.Briravel.Business.appSettings.OrganizationName;
			ALVERO.Briravel.Business.appSettings.UserDataPath = this.txtDataPath.Text;
			appCon.DataPath = ALVERO.Briravel.Business.appSettings.UserDataPath;
			// DebugMode and currFieldNumber are not edited on this form; they are copied so that
			// the config write carries them too.
			appCon.DebugMode = ALVERO.Briravel.Business.appSettings.DebugMode;
			appCon.CurrFieldNumber = ALVERO.Briravel.Business.appSettings.currFieldNumber;
			string file = "eDepreciation.exe.config";
			try
			{
				appCon.WriteKeysToConfig(file);
			}
			catch
			{
				MessageBox.Show("Unable to save " + file + ".");
			}

			// add the auto calc to the config file
			if (chkAutoCalc.Checked)
				AlveroApp.AutoCalc= "Yes";
			else
				AlveroApp.AutoCalc= "No";

			ALVERO.Briravel.Business.appSettings.AutoCalc = AlveroApp.AutoCalc;

			// add the databaseSet to the config file
			string tSet = DataControl.GetSelectedDatabaseSet();
			// The database name is the value stored under the selected set's key in the
			// "databaseSets" section.
			ALVERO.Briravel.Business.appSettings.DatabaseName = appCon.GetKeyFromConfigSection(tSet, "databaseSets", "eDepreciation.exe.config");
			AlveroApp.DatabaseSetDefault = tSet;
			ALVERO.Briravel.Business.appSettings.DatabaseSet = tSet;

			// alvero.config is written under the data path just saved above, so a changed path
			// takes effect for this write at once.
			file = System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, "alvero.config");
			try
			{
				AlveroApp.WriteKeysToConfig(file);
			}
			catch
			{
				MessageBox.Show("Unable to save " + file + ".");
			}
		}

		/// <summary>
		/// Checks the product ID when the box loses focus. One exact literal reveals the Product ID
		/// button and returns before any other check. Any other text is uppercased, which raises
		/// TextChanged and reapplies the dash mask.
		/// </summary>
		private void txtProduct_Validated(object sender, EventArgs e)
		{
			bool IsValid = false;

			if (this.txtProduct.Text == "EdEPRECIATION")
			{
				btnProductId.Enabled = true;
        btnProductId.Visible = true;
				return;
			}

			this.txtProduct.Text = this.txtProduct.Text.ToUpper();

			// check rules;
			ALVERO.Briravel.MelroLor.ProductIdRules oRules = new ALVERO.Briravel.MelroLor.ProductIdRules();
			// A valid key installs this rules object as the application-wide rules, and each
			// optional main-form feature is enabled or disabled to match its flag.
			if (oRules.IsValidKey(this.txtProduct.Text))
			{
				IsValid = true;
				ALVERO.Briravel.Main.AppDesktop.oRules = oRules;

				AppDesktop.oMainForm.OptionalGlInterface.Enabled = AppDesktop.oRules.HasGl;
				AppDesktop.oMainForm.OptionalBarcode.Enabled = AppDesktop.oRules.HasBarCode;
				AppDesktop.oMainForm.Optional445.Enabled = AppDesktop.oRules.Has445;
				AppDesktop.oMainForm.OptionalCIP.Enabled = AppDesktop.oRules.HasConstruction;
				AppDesktop.oMainForm.OptionalLeased.Enabled = AppDesktop.oRules.HasLeased;
				AppDesktop.oMainForm.OptionalExpense.Enabled = AppDesktop.oRules.HasExpense;
    		    AppDesktop.oMainForm.OptionalForeign.Enabled = AppDesktop.oRules.HasCurrency;
				AppDesktop.oMainForm.OptionalUnits.Enabled = AppDesktop.oRules.HasUnits;
			}
			else
			{
				// An invalid ID changes nothing else; the box keeps the uppercased text.
				MessageBox.Show(this, "The Product ID " + this.txtProduct.Text + " is not valid.", "Invalid Product ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			// clear the timeout entry - file/registry
			if (IsValid)
			{
        TimeoutFile oTimeOut;

				// For a demo organization the timeout file is removed only when the ID differs
				// from the stored one. For any other organization it is always removed.
				if (AppDesktop.oRules.CompanyName.Substring(0, 4) == "DEMO")
				{
					// if they are changing to a customer PID, remove the timeout if any
          if (ALVERO.Briravel.Business.appSettings.ProductId != this.txtProduct.Text)
          {
            // it is a demo but we are changing to another pid so need to remove timeout
            try
            {
              oTimeOut = new TimeoutFile(ALVERO.Briravel.Business.appSettings.ExePath, "ALVERO", "AcctReg664.xml");
              oTimeOut.RemoveFile();
              if (oTimeOut.Read_Timeout())
              {
              }
            }
            catch { }
          }
				}
				else
				{
          oTimeOut = new TimeoutFile(ALVERO.Briravel.Business.appSettings.ExePath, "ALVERO", "AcctReg664.xml");
          oTimeOut.RemoveFile();
				}

				//we may be initializing an empty database here - call out to webpage to post new pid
        if (this.txtProduct.Text != ALVERO.Briravel.Business.appSettings.ProductId)
        {
          registerCallout();
        }
			}
		}

    /// <summary>
    /// Lets registerCallout start asynchRegistration with BeginInvoke, so the dialog does not wait
    /// for the web request.
    /// </summary>
    delegate void Async();
    /// <summary>
    /// Sends a request to the built URL. The response is only turned into a string, and every
    /// exception is swallowed so that a failure never reaches the user.
    /// </summary>
    private void asynchRegistration()
    { 
      try
      {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(registrationURL);
        string response = request.GetResponse().ToString();
      }
      catch { }
    }

    /// <summary>
    /// Written in full by registerCallout before the background call starts, and then read by
    /// asynchRegistration.
    /// </summary>
    string registrationURL;
    /// <summary>
    /// Appends each query value to the RegistrationURL setting, which defaults to empty, after
    /// escaping it with QueryValue. For example, the first name "Ann" and last name "Lee" become
    /// Name=Ann%20Lee.
    /// </summary>
    private void registerCallout()
    {
      FileInfo f = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
      // The executable's last-write time is formatted as a short date in the current culture.
      string exeDate = f.LastWriteTime.ToShortDateString();

      registrationURL = MiraLix.MM.Main.mmAppBase.AppSettingsMgr.GetSetting("RegistrationURL", "");
      registrationURL += "?Name=" + QueryValue(ALVERO.Briravel.Business.appSettings.FirstName.Trim() + " " + ALVERO.Briravel.Business.appSettings.LastName.Trim());
      registrationURL += "&eMail=" + QueryValue(ALVERO.Briravel.Business.appSettings.EmailAddress);
      registrationURL += "&Phone=" + QueryValue(ALVERO.Briravel.Business.appSettings.PhoneNumber);
      registrationURL += "&Company=" + QueryValue(this.txtCompany.Text);
      registrationURL += "&Version=" + QueryValue(Application.ProductVersion);
      registrationURL += "&ExecutableDate=" + QueryValue(exeDate);
      registrationURL += "&ProductID=" + QueryValue(ALVERO.Briravel.Business.appSettings.ProductId);
      registrationURL += "&InstallDir=" + QueryValue(ALVERO.Briravel.Business.appSettings.ExePath);
      registrationURL += "&LocalUserID=" + QueryValue(SystemInformation.UserName);
      // The four version parts are joined with dots and followed by the process bitness, so the
      // value looks like "10.0.19045.0 64-bit" before escaping.
      registrationURL += "&OS=" + QueryValue((Environment.OSVersion.Version.Major) + "." + (Environment.OSVersion.Version.Minor) + "." + (Environment.OSVersion.Version.Build) + "." + (Environment.OSVersion.Version.Revision) + " " + (is64Bit() ? "64-bit" : "32-bit"));

      Async AsyncUpload = new Async(asynchRegistration);
      AsyncUpload.BeginInvoke(null, null);
    }

    /// <summary>
    /// A null value becomes empty. Uri.EscapeDataString percent-encodes reserved characters, so
    /// "a&amp;b" becomes "a%26b" and cannot split the query.
    /// </summary>
    private static string QueryValue(string value)
    {
      return Uri.EscapeDataString(value ?? string.Empty);
    }

    /// <summary>
    /// Reports the bitness of the process, not of the OS: IntPtr.Size 8 gives 64, and 4 gives 32,
    /// so a 32-bit process on a 64-bit OS reports false.
    /// </summary>
    bool is64Bit()
    {
      int ptrSize = IntPtr.Size * 8;
      return (ptrSize == 64);
    }
   		
		/// <summary>
		/// The dialog starts with the stored ID. Its result overwrites the text box whatever the
		/// dialog result was, and the new text passes through the TextChanged mask.
		/// </summary>
		private void btnProductId_Click(object sender, EventArgs e)
		{
			ProductIdForm form = new ProductIdForm();

			form.SetProductID(ALVERO.Briravel.Business.appSettings.ProductId);

			form.ShowDialog();

			this.txtProduct.Text = form.GetProductID();
		}

		/// <summary>
		/// Sets the global base year to the control's value while the recalculation form runs. On
		/// "OK" the new year is kept and saved to the master record, and the flag is cleared so
		/// that OK can save. Any other result restores the held year.
		/// </summary>
		private void btnMassRecalc_Click(object sender, EventArgs e)
		{
			string DialogResult;
			Int32 HoldYear;

			HoldYear = ALVERO.Briravel.Business.DeprDates.BaseYear;
			ALVERO.Briravel.Business.DeprDates.BaseYear = (Int32)nudBaseYear.Value;

			MassRecalculateForm newForm = new MassRecalculateForm();
			newForm.ShowDialog();

			DialogResult = newForm.ReturnValue;

			if (DialogResult == "OK")
			{
				lBaseYearChange = false;
				oCmaster.SaveBaseYear(ALVERO.Briravel.Business.DeprDates.BaseYear);
			}
			else
			{
				ALVERO.Briravel.Business.DeprDates.BaseYear = HoldYear;
			}
		}

		private void nudBaseYear_ValueChanged(object sender, EventArgs e)
		{
      if (!lFormLoad)
      {
        this.btnMassRecalc.Enabled = true;
        this.btnMassRecalc.Visible = true;
        lBaseYearChange = true;
      }
		}

		/// <summary>
		/// Compacts the database into a temporary file, disposes the engine to release the source,
		/// deletes the original and renames the temporary file in its place. If Compact throws, the
		/// original file is not touched.
		/// </summary>
		private void btnCompactDatabase_Click(object sender, EventArgs e)
		{

			String strCEDataBase = System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, "BriravelCE.sdf");
			String strTempDataBase = System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, "comp_temp.sdf");

			SqlCeEngine engine = new SqlCeEngine("Data Source = " + strCEDataBase);
			try
			{
				engine.Compact("Data Source = "+ strTempDataBase);
				engine.Dispose();
				System.IO.File.Delete(strCEDataBase);
				System.IO.File.Move(strTempDataBase, strCEDataBase);

				MessageBox.Show("Compact of "+ strCEDataBase + " is complete", "SQL CE 2.0 App"
													,MessageBoxButtons.OK, MessageBoxIcon.None ,
													MessageBoxDefaultButton.Button2);
			}
			catch (Exception theException)
			{
				MessageBox.Show("Error compacting " + strCEDataBase + ": " + theException.Message);
			}
		}

		/// <summary>
		/// The connection string is the selected set's value in "databaseSets". For a set named
		/// "Local", the other two keys are "Local\BriravelData\DataAccessClass" and
		/// "Local\BriravelData\Connection".
		/// </summary>
		private void btnConnection_Click(object sender, EventArgs e)
		{
			string tSet, tConnection, tAccessClass;
			tSet = DataControl.GetSelectedDatabaseSet();
			tConnection = appCon.GetKeyFromConfigSection(tSet, "databaseSets", "eDepreciation.exe.config");
			// The data access class and connection are read from the "databases" section. Their
			// keys are built from the selected set name plus a BriravelData sub-path.
			tAccessClass = appCon.GetKeyFromConfigSection(tSet +"\\BriravelData\\DataAccessClass", "databases", "eDepreciation.exe.config");
			string selectSource = appCon.GetKeyFromConfigSection(tSet + "\\BriravelData\\Connection", "databases", "eDepreciation.exe.config");
			ConnectionForm ConnectForm = new ConnectionForm(tConnection, tAccessClass, selectSource);
			ConnectForm.ShowDialog(); 
		}

    /// <summary>
    /// Writing the masked text back raises TextChanged again, and that pass appends nothing more.
    /// The caret moves to the end so that typing continues after an added dash.
    /// </summary>
    private void txtProduct_TextChanged(object sender, EventArgs e)
    {
      this.txtProduct.Text = ProductIdInputMask(this.txtProduct.Text);
      this.txtProduct.SelectionStart = this.txtProduct.Text.Length;
    }

    /// <summary>
    /// Leaves strings of up to three characters unchanged, and also any string that begins with the
    /// literal prefix. For other strings, a dash is added when the length is exactly 5 or 11:
    /// "ABCDE" becomes "ABCDE-" and "ABCDE-FGHIJ" becomes "ABCDE-FGHIJ-". Trim runs first, so "ABCD
    /// " becomes "ABCD-". Backspacing "ABCDE-" to "ABCDE" puts the dash back.
    /// </summary>
    private string ProductIdInputMask(string ProductIdString)
    {
      Int32 TextLen;

      string InputProductIdString = ProductIdString;

      if (ProductIdString.Length > 3)
      {
        if (ProductIdString.Substring(0, 4) != "EdEP")
        {
          TextLen = (Int32)ProductIdString.Length;
          if (TextLen == 5)
          {
            InputProductIdString = ProductIdString.Trim() + "-";
          }
          if (TextLen == 11)
          {
            InputProductIdString = ProductIdString.Trim() + "-";
          }
        }
      }

      return InputProductIdString;
    }

    /// <summary>
    /// Cancelling keeps the current text. A chosen folder is stored only when OK runs SaveSettings.
    /// </summary>
    private void btnDataPath_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog folderDialog = new FolderBrowserDialog();
      folderDialog.Description = "Select the Drive and Folder for your Data path";
      if (folderDialog.ShowDialog() == DialogResult.OK)
      {
        this.txtDataPath.Text = folderDialog.SelectedPath;
      }
    }
  }
}
