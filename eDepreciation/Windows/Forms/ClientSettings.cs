/*
 * Lets the user view, switch, create, delete and edit client records, then saves a client's period
 * dates, options and currency method back to the master record and the application-wide settings.
 * The constructor registers the business objects and loads the clients. It then reads the current
 * client's row and per-client data sets while bFormLoad is true, so combo-box change handlers do
 * not reload anything during setup. Picking a client reloads the master row and data sets. Picking
 * a period-end month runs refreshDates, which recomputes the period dates and, if the month
 * differs from the stored fiscal year end, blocks saving until a mass recalculation returns OK.
 * Saving writes the master row first and only then passes it and the three data sets to SetApp.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using System.Data;

namespace ALVERO.Briravel.Windows.Forms
{
    /// <summary>
    /// Summary description for ClientSettings.
    /// </summary>
    public class ClientSettings : mmBusinessForm
    {

        #region Business Object Declarations

        private Business.cMaster oCmaster;
        private Business.cSched oCsched;
        /// <summary>
        /// Schedule defaults for ClientNumber. Reloaded after the defaults dialog closes and
        /// whenever the client changes, so SetApp on save gets the current rows; dsCyear and
        /// dsCglue are refreshed the same way.
        /// </summary>
        private DataSet dsCsched;
        private Business.cYear oCyear;
        private DataSet dsCyear;
        private Business.cGlue oCglue;
        private DataSet dsCglue;
        private Business.mfields oMfields;
        private Business.mlist oMlist;
        private Business.FilterHeader oFilterHeader;
        private Business.FilterLink oFilterLink;
        private Business.FilterDetail oFilterDetail;
        private Business.ColumnDetail oColumnDetail;
        #endregion

        #region UI Control Declarations
        private MiraLix.MM.Main.Windows.Forms.mmTabControl SettingsTab;
        private System.Windows.Forms.TabPage ClientTab;
        private System.Windows.Forms.TabPage PreferencesTab;
        private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboPeriodEnd;
        private System.Windows.Forms.TabPage OptionsTab;
        private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdSchedDefaults;
        private System.Windows.Forms.DataGridTableStyle SchedTableStyle;
        private System.Windows.Forms.DataGridTextBoxColumn txtSchedName;
        private System.Windows.Forms.DataGridTextBoxColumn txtMethod;
        private System.Windows.Forms.DataGridTextBoxColumn txtFirstYear;
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
        private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdShortYear;
        private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdGlue;
        private System.Windows.Forms.DataGridTableStyle ShortTableStyle;
        private System.Windows.Forms.DataGridTextBoxColumn txtShortYear;
        private System.Windows.Forms.DataGridTextBoxColumn txtStart;
        private System.Windows.Forms.DataGridTextBoxColumn txtEnd;
        private System.Windows.Forms.DataGridTableStyle GlueTableStyle;
        private System.Windows.Forms.DataGridTextBoxColumn txtSegment;
        private System.Windows.Forms.DataGridTextBoxColumn txtField;
        private System.Windows.Forms.DataGridTextBoxColumn txtLength;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCheck;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAsset;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAccum;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkExpense;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkShort;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnDefaults;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnShort;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnGlue;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblAsset;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblReports;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkMultiple;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkCompany;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkSearch;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkExclude;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkWarning;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkRound;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkRecovery;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboClientName;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnDelete;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnNew;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnMassRecalc;
        #endregion

        #region Private Member Variables
        /// <summary>
        /// Id of the client shown in the form, always taken from the ClientId column of the current
        /// oCmaster row after a client is loaded.
        /// </summary>
        private Int32 ClientNumber = 0;
        /// <summary>
        /// While true, cboClientName_SelectedIndexChanged and cboCalcMethod_SelectedIndexChanged do
        /// nothing. It is true from construction until the end of the constructor, and briefly
        /// while a deleted client is removed from the list.
        /// </summary>
        private Boolean bFormLoad = true;
        /// <summary>
        /// Set by refreshDates when the chosen period-end month differs from dYearEnd's month.
        /// While true, btnSave_Click refuses to save; only an OK result from the mass recalculation
        /// dialog clears it.
        /// </summary>
        private Boolean lFiscalYearChange;
        private Business.SetBriravel SettingsObj = new Business.SetBriravel();
        /// <summary>
        /// Fiscal year end read from the master row in YearEnd; refreshDates compares its month
        /// with the chosen period end.
        /// </summary>
        private DateTime dYearEnd;
        /// <summary>
        /// Period end and period begin computed by refreshDates from the period-end combo;
        /// btnSave_Click writes them to the master entity.
        /// </summary>
        private DateTime dEndDate;
        private DateTime dBegDate;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAudit;
        private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel1;
        private MiraLix.MM.Main.Windows.Forms.mmGroupBox grpForeignCurrency;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboCalcMethod;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCurrency;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtBaseCurrency;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblAuditing;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkSection179;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblSection179;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExpense;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExpense1Field;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudExpense1Field;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudExpense2Field;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExpense2Field;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown mmNumericUpDown1;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkDefaultBonus;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkBonusFirst;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudStateField;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblStateField;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblState;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblBaseCurrency;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudCurrencyField;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCurrencyField;
        /// <summary>
        /// True only when the product key is valid and reports currency support; gates both the
        /// loading and the saving of the currency settings.
        /// </summary>
        private Boolean currEnabled = false;

        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Order matters here: InitializeComponent must create the combo boxes before GetClients
        /// fills them, and the master row must be loaded before YearEnd reads its FiscalYear.
        /// </summary>
        public ClientSettings()
        {
            // keep a reference to this form on the desktop
            Main.AppDesktop.oClientForm = this;

            // Reset before YearEnd runs, since YearEnd can trigger refreshDates, which sets this
            // flag again.
            lFiscalYearChange = false;

            #region Business Object Instantiation
            oCmaster = (Business.cMaster)RegisterPrimaryBizObj(new Business.cMaster());
            oCsched = (Business.cSched)RegisterBizObj(new Business.cSched());
            oCyear = (Business.cYear)RegisterBizObj(new Business.cYear());
            oCglue = (Business.cGlue)RegisterBizObj(new Business.cGlue());
            oMfields = (Business.mfields)RegisterBizObj(new Business.mfields("asset"));
            oMlist = (Business.mlist)RegisterBizObj(new Business.mlist());
            oFilterHeader = (Business.FilterHeader)RegisterBizObj(new Business.FilterHeader());
            oFilterLink = (Business.FilterLink)RegisterBizObj(new Business.FilterLink());
            oFilterDetail = (Business.FilterDetail)RegisterBizObj(new Business.FilterDetail());
            oColumnDetail = (Business.ColumnDetail)RegisterBizObj(new Business.ColumnDetail());
            #endregion

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Set the primary Business Object table so the binding context can be established properly
            PrimaryBindingSourceTable = "cMaster";

            //Get all of the clients
            GetClients();

            //Set the Client and read the client definition.
            String ClientName;
            ALVERO.Briravel.Main.alveroAppConfig alveroAppConfig = new ALVERO.Briravel.Main.alveroAppConfig();
            // A stored CurrentClient of 0 leaves the application client id unchanged; any other
            // value is applied before the client name is looked up.
            if (alveroAppConfig.CurrentClient != 0)
            {
                ALVERO.Briravel.Business.appSettings.ClientId = alveroAppConfig.CurrentClient;
            }
            ClientName = oCmaster.GetClientName();
            cboClientName.Text = ClientName;
            oCmaster.GetClient(ClientName);
            // bFormLoad is still true, so setting the combo text above did not run the selection
            // handler; the client id is read directly from the loaded row instead.
            ClientNumber = (Int32)oCmaster.DataRow["ClientId"];


            //Load all of the record sets for the defaults
            dsCsched = oCsched.GetAllRecs(ClientNumber);
            dsCyear = oCyear.GetAllRecs(ClientNumber);
            dsCglue = oCglue.GetAllRecs(ClientNumber);

            //Determine the first period end.
            YearEnd();

            /*
             * Check if appropriate licensing includes foreign currency,
             * if so, display the control.
             */ 

            ALVERO.Briravel.MelroLor.ProductIdRules pr = new ALVERO.Briravel.MelroLor.ProductIdRules();
            // With an invalid key, currEnabled stays false and the currency group is hidden below.
            if (pr.IsValidKey(ALVERO.Briravel.Business.appSettings.ProductId))
                currEnabled = pr.HasCurrency;
            if (currEnabled)
            {
                txtBaseCurrency.Text = ALVERO.Briravel.Business.appSettings.baseCurrencyCode;
                nudCurrencyField.Value = ALVERO.Briravel.Business.appSettings.currFieldNumber;
                // Maps the stored one-letter method code to its position in cboCalcMethod's item
                // list, for example "Q" selects index 4, "Use Quarterly Average Rate". Any unknown
                // code selects index 0. This switch, the item order in cboCalcMethod and the
                // reverse switch in btnSave_Click must stay in step.
                switch (oCmaster.DataRow["currmethod"].ToString())
                {
                    case "D":
                        cboCalcMethod.SelectedIndex = 0;
                        break;
                    case "N":
                        cboCalcMethod.SelectedIndex = 1;
                        break;
                    case "W":
                        cboCalcMethod.SelectedIndex = 2;
                        break;
                    case "M":
                        cboCalcMethod.SelectedIndex = 3;
                        break;
                    case "Q":
                        cboCalcMethod.SelectedIndex = 4;
                        break;
                    case "Y":
                        cboCalcMethod.SelectedIndex = 5;
                        break;
                    default:
                        cboCalcMethod.SelectedIndex = 0;
                        break;
                }
            }
            else
            {
                grpForeignCurrency.Visible = false;
            }
            // Without the expense rule, the two expense-field spinners are hidden and disabled.
            // Their binding members are cleared so they are no longer bound to ExpenseField1 and
            // ExpenseField2 of cMaster.
            if (!(Main.AppDesktop.oRules.HasExpense))
            {
                lblExpense.Visible = false;
                lblExpense1Field.Visible = false;
                nudExpense1Field.Enabled = false;
                nudExpense1Field.Visible = false;
                nudExpense1Field.BindingSourceMember = String.Empty;

                lblExpense2Field.Visible = false;
                nudExpense2Field.Enabled = false;
                nudExpense2Field.Visible = false;
                nudExpense2Field.BindingSourceMember = String.Empty;
            }

            // From here on, selection changes in the client combo reload data.
            this.bFormLoad = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SettingsTab = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
            this.ClientTab = new System.Windows.Forms.TabPage();
            this.btnDelete = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnNew = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.cboClientName = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.chkRecovery = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.btnDefaults = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.grdSchedDefaults = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.SchedTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.txtSchedName = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtMethod = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtFirstYear = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cboPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblTaxYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.PreferencesTab = new System.Windows.Forms.TabPage();
            this.nudStateField = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.lblStateField = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblState = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.chkBonusFirst = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkDefaultBonus = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.mmNumericUpDown1 = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.nudExpense2Field = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.lblExpense2Field = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudExpense1Field = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.lblExpense1Field = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblExpense = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.chkSection179 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.lblSection179 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.grpForeignCurrency = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
            this.txtBaseCurrency = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.cboCalcMethod = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblCurrency = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.chkAudit = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.mmLabel1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.chkRound = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkWarning = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkExclude = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkSearch = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkCompany = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkMultiple = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.lblReports = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblAsset = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.OptionsTab = new System.Windows.Forms.TabPage();
            this.btnGlue = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnShort = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.chkShort = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkExpense = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkAccum = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkAsset = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.lblCheck = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.grdGlue = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.GlueTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.txtSegment = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtField = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtLength = new System.Windows.Forms.DataGridTextBoxColumn();
            this.grdShortYear = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.ShortTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.txtShortYear = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtStart = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtEnd = new System.Windows.Forms.DataGridTextBoxColumn();
            this.lblAuditing = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.btnMassRecalc = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.lblBaseCurrency = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudCurrencyField = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.lblCurrencyField = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.SettingsTab)).BeginInit();
            this.SettingsTab.SuspendLayout();
            this.ClientTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedDefaults)).BeginInit();
            this.PreferencesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpense2Field)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpense1Field)).BeginInit();
            this.grpForeignCurrency.SuspendLayout();
            this.OptionsTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGlue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdShortYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrencyField)).BeginInit();
            this.SuspendLayout();
            // 
            // SettingsTab
            // 
            this.SettingsTab.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.SettingsTab.Controls.Add(this.ClientTab);
            this.SettingsTab.Controls.Add(this.PreferencesTab);
            this.SettingsTab.Controls.Add(this.OptionsTab);
            this.SettingsTab.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.SettingsTab.Location = new System.Drawing.Point(16, 8);
            this.SettingsTab.Name = "SettingsTab";
            this.SettingsTab.SelectedIndex = 0;
            this.SettingsTab.Size = new System.Drawing.Size(616, 368);
            this.SettingsTab.TabIndex = 0;
            // 
            // ClientTab
            // 
            this.ClientTab.Controls.Add(this.btnDelete);
            this.ClientTab.Controls.Add(this.btnNew);
            this.ClientTab.Controls.Add(this.cboClientName);
            this.ClientTab.Controls.Add(this.chkRecovery);
            this.ClientTab.Controls.Add(this.btnDefaults);
            this.ClientTab.Controls.Add(this.grdSchedDefaults);
            this.ClientTab.Controls.Add(this.cboPeriodEnd);
            this.ClientTab.Controls.Add(this.lblTaxYear2);
            this.ClientTab.Controls.Add(this.lblTaxYear);
            this.ClientTab.Controls.Add(this.mmLabel2);
            this.ClientTab.Location = new System.Drawing.Point(4, 22);
            this.ClientTab.Name = "ClientTab";
            this.ClientTab.Size = new System.Drawing.Size(608, 342);
            this.ClientTab.TabIndex = 0;
            this.ClientTab.Text = "Client";
            // 
            // btnDelete
            // 
            this.btnDelete.BindingSource = null;
            this.btnDelete.BindingSourceMember = null;
            this.btnDelete.ControlID = new System.Guid("9f9fe7cb-088f-47fa-ad6a-53720d431f39");
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(490, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 52;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnNew
            // 
            this.btnNew.BindingSource = null;
            this.btnNew.BindingSourceMember = null;
            this.btnNew.ControlID = new System.Guid("2bfb1b41-155e-442e-a0a6-1f8483c0140a");
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Location = new System.Drawing.Point(490, 13);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 51;
            this.btnNew.Text = "New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // cboClientName
            // 
            this.cboClientName.AutoDisabledList = false;
            this.cboClientName.AutoDisabledValue = false;
            this.cboClientName.BindingSource = null;
            this.cboClientName.BindingSourceDisplayMember = null;
            this.cboClientName.BindingSourceValueMember = null;
            this.cboClientName.BindingValueSource = null;
            this.cboClientName.BindingValueSourceMember = null;
            this.cboClientName.ControlID = new System.Guid("d87fbc99-ddac-4515-8c78-d32d0516cf46");
            this.cboClientName.Location = new System.Drawing.Point(88, 13);
            this.cboClientName.Name = "cboClientName";
            this.cboClientName.Size = new System.Drawing.Size(360, 21);
            this.cboClientName.TabIndex = 50;
            this.cboClientName.SelectedIndexChanged += new System.EventHandler(this.cboClientName_SelectedIndexChanged);
            // 
            // chkRecovery
            // 
            this.chkRecovery.BindingSource = "cMaster";
            this.chkRecovery.BindingSourceMember = "RecoveryPeriods";
            this.chkRecovery.ControlID = new System.Guid("e78bb6d8-5719-4a1d-880e-5b4fed78c391");
            this.chkRecovery.Location = new System.Drawing.Point(24, 80);
            this.chkRecovery.Name = "chkRecovery";
            this.chkRecovery.Size = new System.Drawing.Size(328, 24);
            this.chkRecovery.TabIndex = 49;
            this.chkRecovery.Text = "Default Recovery Periods based on user defined Class Code";
            // 
            // btnDefaults
            // 
            this.btnDefaults.BindingSource = null;
            this.btnDefaults.BindingSourceMember = null;
            this.btnDefaults.ControlID = new System.Guid("b4e551cc-2972-43d1-8efc-d4d8f5bee2a2");
            this.btnDefaults.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDefaults.Location = new System.Drawing.Point(490, 168);
            this.btnDefaults.Name = "btnDefaults";
            this.btnDefaults.Size = new System.Drawing.Size(75, 23);
            this.btnDefaults.TabIndex = 48;
            this.btnDefaults.Text = "Edit Defaults";
            this.btnDefaults.Click += new System.EventHandler(this.btnDefaults_Click);
            // 
            // grdSchedDefaults
            // 
            this.grdSchedDefaults.AddRowsWithDownArrow = false;
            this.grdSchedDefaults.BindingSource = "cSched";
            this.grdSchedDefaults.BindingSourceMember = null;
            this.grdSchedDefaults.CaptionText = "Schedule Default Values";
            this.grdSchedDefaults.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdSchedDefaults.DataMember = "";
            this.grdSchedDefaults.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSchedDefaults.Location = new System.Drawing.Point(8, 120);
            this.grdSchedDefaults.Name = "grdSchedDefaults";
            this.grdSchedDefaults.ReadOnly = true;
            this.grdSchedDefaults.Size = new System.Drawing.Size(440, 112);
            this.grdSchedDefaults.TabIndex = 47;
            this.grdSchedDefaults.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.SchedTableStyle});
            // 
            // SchedTableStyle
            // 
            this.SchedTableStyle.DataGrid = this.grdSchedDefaults;
            this.SchedTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.txtSchedName,
            this.txtMethod,
            this.txtFirstYear});
            this.SchedTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.SchedTableStyle.MappingName = "cSched";
            this.SchedTableStyle.ReadOnly = true;
            // 
            // txtSchedName
            // 
            this.txtSchedName.Format = "";
            this.txtSchedName.FormatInfo = null;
            this.txtSchedName.HeaderText = "Schedule Name";
            this.txtSchedName.MappingName = "SchedName";
            this.txtSchedName.ReadOnly = true;
            this.txtSchedName.Width = 103;
            // 
            // txtMethod
            // 
            this.txtMethod.Format = "";
            this.txtMethod.FormatInfo = null;
            this.txtMethod.HeaderText = "Depreciation Method";
            this.txtMethod.MappingName = "DeprMethod";
            this.txtMethod.ReadOnly = true;
            this.txtMethod.Width = 138;
            // 
            // txtFirstYear
            // 
            this.txtFirstYear.Format = "";
            this.txtFirstYear.FormatInfo = null;
            this.txtFirstYear.HeaderText = "First Year Convention";
            this.txtFirstYear.MappingName = "FirstYear";
            this.txtFirstYear.ReadOnly = true;
            this.txtFirstYear.Width = 160;
            // 
            // cboPeriodEnd
            // 
            this.cboPeriodEnd.AutoDisabledList = false;
            this.cboPeriodEnd.AutoDisabledValue = false;
            this.cboPeriodEnd.BindingSource = null;
            this.cboPeriodEnd.BindingSourceDisplayMember = null;
            this.cboPeriodEnd.BindingSourceValueMember = null;
            this.cboPeriodEnd.BindingValueSource = null;
            this.cboPeriodEnd.BindingValueSourceMember = null;
            this.cboPeriodEnd.ControlID = new System.Guid("828d31d1-2d50-46d0-a8c9-c4dcd059b90b");
            this.cboPeriodEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPeriodEnd.Location = new System.Drawing.Point(88, 45);
            this.cboPeriodEnd.Name = "cboPeriodEnd";
            this.cboPeriodEnd.Size = new System.Drawing.Size(56, 21);
            this.cboPeriodEnd.TabIndex = 44;
            this.cboPeriodEnd.SelectedIndexChanged += new System.EventHandler(this.cboPeriodEnd_SelectedIndexChanged);
            // 
            // lblTaxYear2
            // 
            this.lblTaxYear2.BindingSource = null;
            this.lblTaxYear2.BindingSourceMember = null;
            this.lblTaxYear2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTaxYear2.Location = new System.Drawing.Point(166, 48);
            this.lblTaxYear2.Name = "lblTaxYear2";
            this.lblTaxYear2.Size = new System.Drawing.Size(36, 13);
            this.lblTaxYear2.TabIndex = 43;
            this.lblTaxYear2.Text = "12/31";
            // 
            // lblTaxYear
            // 
            this.lblTaxYear.BindingSource = null;
            this.lblTaxYear.BindingSourceMember = null;
            this.lblTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTaxYear.Location = new System.Drawing.Point(16, 48);
            this.lblTaxYear.Name = "lblTaxYear";
            this.lblTaxYear.Size = new System.Drawing.Size(50, 13);
            this.lblTaxYear.TabIndex = 41;
            this.lblTaxYear.Text = "Tax Year";
            // 
            // mmLabel2
            // 
            this.mmLabel2.BindingSource = null;
            this.mmLabel2.BindingSourceMember = null;
            this.mmLabel2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel2.Location = new System.Drawing.Point(16, 16);
            this.mmLabel2.Name = "mmLabel2";
            this.mmLabel2.Size = new System.Drawing.Size(64, 13);
            this.mmLabel2.TabIndex = 15;
            this.mmLabel2.Text = "Client Name";
            // 
            // PreferencesTab
            // 
            this.PreferencesTab.Controls.Add(this.nudStateField);
            this.PreferencesTab.Controls.Add(this.lblStateField);
            this.PreferencesTab.Controls.Add(this.lblState);
            this.PreferencesTab.Controls.Add(this.chkBonusFirst);
            this.PreferencesTab.Controls.Add(this.chkDefaultBonus);
            this.PreferencesTab.Controls.Add(this.mmNumericUpDown1);
            this.PreferencesTab.Controls.Add(this.nudExpense2Field);
            this.PreferencesTab.Controls.Add(this.lblExpense2Field);
            this.PreferencesTab.Controls.Add(this.nudExpense1Field);
            this.PreferencesTab.Controls.Add(this.lblExpense1Field);
            this.PreferencesTab.Controls.Add(this.lblExpense);
            this.PreferencesTab.Controls.Add(this.chkSection179);
            this.PreferencesTab.Controls.Add(this.lblSection179);
            this.PreferencesTab.Controls.Add(this.grpForeignCurrency);
            this.PreferencesTab.Controls.Add(this.chkAudit);
            this.PreferencesTab.Controls.Add(this.mmLabel1);
            this.PreferencesTab.Controls.Add(this.chkRound);
            this.PreferencesTab.Controls.Add(this.chkWarning);
            this.PreferencesTab.Controls.Add(this.chkExclude);
            this.PreferencesTab.Controls.Add(this.chkSearch);
            this.PreferencesTab.Controls.Add(this.chkCompany);
            this.PreferencesTab.Controls.Add(this.chkMultiple);
            this.PreferencesTab.Controls.Add(this.lblReports);
            this.PreferencesTab.Controls.Add(this.lblAsset);
            this.PreferencesTab.Location = new System.Drawing.Point(4, 22);
            this.PreferencesTab.Name = "PreferencesTab";
            this.PreferencesTab.Size = new System.Drawing.Size(608, 342);
            this.PreferencesTab.TabIndex = 1;
            this.PreferencesTab.Text = "Preferences";
            // 
            // nudStateField
            // 
            this.nudStateField.BindingSource = "cMaster";
            this.nudStateField.BindingSourceMember = "StateField";
            this.nudStateField.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudStateField.Location = new System.Drawing.Point(498, 234);
            this.nudStateField.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudStateField.Name = "nudStateField";
            this.nudStateField.Size = new System.Drawing.Size(54, 20);
            this.nudStateField.TabIndex = 74;
            // 
            // lblStateField
            // 
            this.lblStateField.BindingSource = null;
            this.lblStateField.BindingSourceMember = null;
            this.lblStateField.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStateField.Location = new System.Drawing.Point(333, 236);
            this.lblStateField.Name = "lblStateField";
            this.lblStateField.Size = new System.Drawing.Size(106, 13);
            this.lblStateField.TabIndex = 73;
            this.lblStateField.Text = "Reporting State Field";
            // 
            // lblState
            // 
            this.lblState.BindingSource = null;
            this.lblState.BindingSourceMember = null;
            this.lblState.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblState.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblState.Location = new System.Drawing.Point(382, 211);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(96, 13);
            this.lblState.TabIndex = 72;
            this.lblState.Text = "State Reporting";
            // 
            // chkBonusFirst
            // 
            this.chkBonusFirst.BindingSource = "cMaster";
            this.chkBonusFirst.BindingSourceMember = "BonusFirst";
            this.chkBonusFirst.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkBonusFirst.Location = new System.Drawing.Point(24, 175);
            this.chkBonusFirst.Name = "chkBonusFirst";
            this.chkBonusFirst.Size = new System.Drawing.Size(267, 24);
            this.chkBonusFirst.TabIndex = 71;
            this.chkBonusFirst.Text = "Full Bonus Amount in First Period";
            // 
            // chkDefaultBonus
            // 
            this.chkDefaultBonus.BindingSource = "cMaster";
            this.chkDefaultBonus.BindingSourceMember = "DefaultBonus";
            this.chkDefaultBonus.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkDefaultBonus.Location = new System.Drawing.Point(24, 150);
            this.chkDefaultBonus.Name = "chkDefaultBonus";
            this.chkDefaultBonus.Size = new System.Drawing.Size(267, 24);
            this.chkDefaultBonus.TabIndex = 70;
            this.chkDefaultBonus.Text = "Default Bonus Depreciation for New assets";
            // 
            // mmNumericUpDown1
            // 
            this.mmNumericUpDown1.BindingSource = "cMaster";
            this.mmNumericUpDown1.BindingSourceMember = "SearchField";
            this.mmNumericUpDown1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmNumericUpDown1.Location = new System.Drawing.Point(252, 67);
            this.mmNumericUpDown1.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.mmNumericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmNumericUpDown1.Name = "mmNumericUpDown1";
            this.mmNumericUpDown1.Size = new System.Drawing.Size(39, 20);
            this.mmNumericUpDown1.TabIndex = 69;
            this.mmNumericUpDown1.Value = new decimal(new int[] {
            11,
            0,
            0,
            0});
            // 
            // nudExpense2Field
            // 
            this.nudExpense2Field.BindingSource = "cMaster";
            this.nudExpense2Field.BindingSourceMember = "ExpenseField2";
            this.nudExpense2Field.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudExpense2Field.Location = new System.Drawing.Point(498, 315);
            this.nudExpense2Field.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudExpense2Field.Name = "nudExpense2Field";
            this.nudExpense2Field.Size = new System.Drawing.Size(54, 20);
            this.nudExpense2Field.TabIndex = 68;
            // 
            // lblExpense2Field
            // 
            this.lblExpense2Field.BindingSource = null;
            this.lblExpense2Field.BindingSourceMember = null;
            this.lblExpense2Field.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExpense2Field.Location = new System.Drawing.Point(333, 317);
            this.lblExpense2Field.Name = "lblExpense2Field";
            this.lblExpense2Field.Size = new System.Drawing.Size(76, 13);
            this.lblExpense2Field.TabIndex = 67;
            this.lblExpense2Field.Text = "Allocated Field";
            // 
            // nudExpense1Field
            // 
            this.nudExpense1Field.BindingSource = "cMaster";
            this.nudExpense1Field.BindingSourceMember = "ExpenseField1";
            this.nudExpense1Field.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudExpense1Field.Location = new System.Drawing.Point(498, 289);
            this.nudExpense1Field.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudExpense1Field.Name = "nudExpense1Field";
            this.nudExpense1Field.Size = new System.Drawing.Size(54, 20);
            this.nudExpense1Field.TabIndex = 66;
            // 
            // lblExpense1Field
            // 
            this.lblExpense1Field.BindingSource = null;
            this.lblExpense1Field.BindingSourceMember = null;
            this.lblExpense1Field.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExpense1Field.Location = new System.Drawing.Point(333, 291);
            this.lblExpense1Field.Name = "lblExpense1Field";
            this.lblExpense1Field.Size = new System.Drawing.Size(105, 13);
            this.lblExpense1Field.TabIndex = 65;
            this.lblExpense1Field.Text = "Allocation Type Field";
            // 
            // lblExpense
            // 
            this.lblExpense.BindingSource = null;
            this.lblExpense.BindingSourceMember = null;
            this.lblExpense.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExpense.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpense.Location = new System.Drawing.Point(382, 266);
            this.lblExpense.Name = "lblExpense";
            this.lblExpense.Size = new System.Drawing.Size(115, 13);
            this.lblExpense.TabIndex = 13;
            this.lblExpense.Text = "Expense Allocation";
            // 
            // chkSection179
            // 
            this.chkSection179.BindingSource = "cMaster";
            this.chkSection179.BindingSourceMember = "depreciate179";
            this.chkSection179.ControlID = new System.Guid("60bbb6a0-534e-4a18-82c6-ddd3ed420c8e");
            this.chkSection179.Location = new System.Drawing.Point(336, 121);
            this.chkSection179.Name = "chkSection179";
            this.chkSection179.Size = new System.Drawing.Size(200, 24);
            this.chkSection179.TabIndex = 12;
            this.chkSection179.Text = "Calculate expense as depreciation";
            // 
            // lblSection179
            // 
            this.lblSection179.BindingSource = null;
            this.lblSection179.BindingSourceMember = null;
            this.lblSection179.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblSection179.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSection179.Location = new System.Drawing.Point(382, 101);
            this.lblSection179.Name = "lblSection179";
            this.lblSection179.Size = new System.Drawing.Size(75, 13);
            this.lblSection179.TabIndex = 11;
            this.lblSection179.Text = "Section 179";
            // 
            // grpForeignCurrency
            // 
            this.grpForeignCurrency.BindingSource = null;
            this.grpForeignCurrency.BindingSourceMember = null;
            this.grpForeignCurrency.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grpForeignCurrency.Controls.Add(this.nudCurrencyField);
            this.grpForeignCurrency.Controls.Add(this.lblCurrencyField);
            this.grpForeignCurrency.Controls.Add(this.lblBaseCurrency);
            this.grpForeignCurrency.Controls.Add(this.txtBaseCurrency);
            this.grpForeignCurrency.Controls.Add(this.cboCalcMethod);
            this.grpForeignCurrency.Controls.Add(this.lblCurrency);
            this.grpForeignCurrency.Location = new System.Drawing.Point(24, 206);
            this.grpForeignCurrency.Name = "grpForeignCurrency";
            this.grpForeignCurrency.Size = new System.Drawing.Size(243, 124);
            this.grpForeignCurrency.TabIndex = 11;
            this.grpForeignCurrency.TabStop = false;
            this.grpForeignCurrency.Text = "Foreign Currency";
            // 
            // txtBaseCurrency
            // 
            this.txtBaseCurrency.BindingSource = "";
            this.txtBaseCurrency.BindingSourceMember = null;
            this.txtBaseCurrency.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtBaseCurrency.Location = new System.Drawing.Point(135, 64);
            this.txtBaseCurrency.Name = "txtBaseCurrency";
            this.txtBaseCurrency.Size = new System.Drawing.Size(54, 20);
            this.txtBaseCurrency.TabIndex = 2;
            // 
            // cboCalcMethod
            // 
            this.cboCalcMethod.AutoDisabledList = false;
            this.cboCalcMethod.AutoDisabledValue = false;
            this.cboCalcMethod.BindingSource = null;
            this.cboCalcMethod.BindingSourceDisplayMember = null;
            this.cboCalcMethod.BindingSourceValueMember = null;
            this.cboCalcMethod.BindingValueSourceMember = null;
            this.cboCalcMethod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboCalcMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCalcMethod.FormattingEnabled = true;
            this.cboCalcMethod.Items.AddRange(new object[] {
            "Use Daily Actual Rate",
            "Use Month End Actual Rate",
            "Use Weekly Average Rate",
            "Use Monthly Average Rate",
            "Use Quarterly Average Rate",
            "Use Yearly Average Rate"});
            this.cboCalcMethod.Location = new System.Drawing.Point(7, 37);
            this.cboCalcMethod.Name = "cboCalcMethod";
            this.cboCalcMethod.Size = new System.Drawing.Size(230, 21);
            this.cboCalcMethod.TabIndex = 1;
            this.cboCalcMethod.SelectedIndexChanged += new System.EventHandler(this.cboCalcMethod_SelectedIndexChanged);
            // 
            // lblCurrency
            // 
            this.lblCurrency.BindingSource = null;
            this.lblCurrency.BindingSourceMember = null;
            this.lblCurrency.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblCurrency.Location = new System.Drawing.Point(6, 16);
            this.lblCurrency.Name = "lblCurrency";
            this.lblCurrency.Size = new System.Drawing.Size(175, 13);
            this.lblCurrency.TabIndex = 0;
            this.lblCurrency.Text = "Exchange Rate Calculation Method";
            // 
            // chkAudit
            // 
            this.chkAudit.BindingSource = "cMaster";
            this.chkAudit.BindingSourceMember = "auditing";
            this.chkAudit.ControlID = new System.Guid("60bbb6a0-534e-4a18-82c6-ddd3ed420c8e");
            this.chkAudit.Location = new System.Drawing.Point(336, 175);
            this.chkAudit.Name = "chkAudit";
            this.chkAudit.Size = new System.Drawing.Size(176, 24);
            this.chkAudit.TabIndex = 10;
            this.chkAudit.Text = "Enable Activity Auditing";
            // 
            // mmLabel1
            // 
            this.mmLabel1.BindingSource = null;
            this.mmLabel1.BindingSourceMember = null;
            this.mmLabel1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmLabel1.Location = new System.Drawing.Point(384, 151);
            this.mmLabel1.Name = "mmLabel1";
            this.mmLabel1.Size = new System.Drawing.Size(53, 13);
            this.mmLabel1.TabIndex = 9;
            this.mmLabel1.Text = "Auditing";
            // 
            // chkRound
            // 
            this.chkRound.BindingSource = "cMaster";
            this.chkRound.BindingSourceMember = "RoundDollars";
            this.chkRound.ControlID = new System.Guid("874a55d7-eaea-4343-a124-0b4075c1f3c7");
            this.chkRound.Location = new System.Drawing.Point(336, 70);
            this.chkRound.Name = "chkRound";
            this.chkRound.Size = new System.Drawing.Size(216, 24);
            this.chkRound.TabIndex = 8;
            this.chkRound.Text = "Round Calculation to Whole Dollars";
            // 
            // chkWarning
            // 
            this.chkWarning.BindingSource = "cMaster";
            this.chkWarning.BindingSourceMember = "ServiceWarning";
            this.chkWarning.ControlID = new System.Guid("b4c84551-5398-4735-873f-a1ca93776e60");
            this.chkWarning.Location = new System.Drawing.Point(24, 115);
            this.chkWarning.Name = "chkWarning";
            this.chkWarning.Size = new System.Drawing.Size(200, 32);
            this.chkWarning.TabIndex = 7;
            this.chkWarning.Text = "Display warning if Service Date is outside depreciation period";
            // 
            // chkExclude
            // 
            this.chkExclude.BindingSource = "cMaster";
            this.chkExclude.BindingSourceMember = "ExcludePriorDisposals";
            this.chkExclude.ControlID = new System.Guid("60bbb6a0-534e-4a18-82c6-ddd3ed420c8e");
            this.chkExclude.Location = new System.Drawing.Point(336, 40);
            this.chkExclude.Name = "chkExclude";
            this.chkExclude.Size = new System.Drawing.Size(176, 24);
            this.chkExclude.TabIndex = 6;
            this.chkExclude.Text = "Exclude Prior Year Disposals";
            // 
            // chkSearch
            // 
            this.chkSearch.BindingSource = "cMaster";
            this.chkSearch.BindingSourceMember = "SearchBy";
            this.chkSearch.ControlID = new System.Guid("9c3f8258-2927-4aeb-8769-dacd1bcd793e");
            this.chkSearch.Location = new System.Drawing.Point(24, 65);
            this.chkSearch.Name = "chkSearch";
            this.chkSearch.Size = new System.Drawing.Size(223, 24);
            this.chkSearch.TabIndex = 5;
            this.chkSearch.Text = "Search by Company Asset No. - Field:";
            // 
            // chkCompany
            // 
            this.chkCompany.BindingSource = "cMaster";
            this.chkCompany.BindingSourceMember = "CoAssetDecimals";
            this.chkCompany.ControlID = new System.Guid("2fd2cdc7-f90e-4e03-aa57-d99d8a907f58");
            this.chkCompany.Location = new System.Drawing.Point(24, 90);
            this.chkCompany.Name = "chkCompany";
            this.chkCompany.Size = new System.Drawing.Size(200, 24);
            this.chkCompany.TabIndex = 3;
            this.chkCompany.Text = "Company Asset No. with Decimals";
            // 
            // chkMultiple
            // 
            this.chkMultiple.BindingSource = "cMaster";
            this.chkMultiple.BindingSourceMember = "MultipleExpense";
            this.chkMultiple.ControlID = new System.Guid("58e3400f-3980-4553-8912-42201654088d");
            this.chkMultiple.Location = new System.Drawing.Point(24, 40);
            this.chkMultiple.Name = "chkMultiple";
            this.chkMultiple.Size = new System.Drawing.Size(200, 24);
            this.chkMultiple.TabIndex = 2;
            this.chkMultiple.Text = "Multiple Expense Codes";
            // 
            // lblReports
            // 
            this.lblReports.BindingSource = null;
            this.lblReports.BindingSourceMember = null;
            this.lblReports.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblReports.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReports.Location = new System.Drawing.Point(384, 16);
            this.lblReports.Name = "lblReports";
            this.lblReports.Size = new System.Drawing.Size(51, 13);
            this.lblReports.TabIndex = 1;
            this.lblReports.Text = "Reports";
            // 
            // lblAsset
            // 
            this.lblAsset.BindingSource = null;
            this.lblAsset.BindingSourceMember = null;
            this.lblAsset.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAsset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAsset.Location = new System.Drawing.Point(32, 16);
            this.lblAsset.Name = "lblAsset";
            this.lblAsset.Size = new System.Drawing.Size(115, 13);
            this.lblAsset.TabIndex = 0;
            this.lblAsset.Text = "Asset Maintenance";
            // 
            // OptionsTab
            // 
            this.OptionsTab.Controls.Add(this.btnGlue);
            this.OptionsTab.Controls.Add(this.btnShort);
            this.OptionsTab.Controls.Add(this.chkShort);
            this.OptionsTab.Controls.Add(this.chkExpense);
            this.OptionsTab.Controls.Add(this.chkAccum);
            this.OptionsTab.Controls.Add(this.chkAsset);
            this.OptionsTab.Controls.Add(this.lblCheck);
            this.OptionsTab.Controls.Add(this.grdGlue);
            this.OptionsTab.Controls.Add(this.grdShortYear);
            this.OptionsTab.Location = new System.Drawing.Point(4, 22);
            this.OptionsTab.Name = "OptionsTab";
            this.OptionsTab.Size = new System.Drawing.Size(608, 342);
            this.OptionsTab.TabIndex = 2;
            this.OptionsTab.Text = "Options";
            // 
            // btnGlue
            // 
            this.btnGlue.BindingSource = null;
            this.btnGlue.BindingSourceMember = null;
            this.btnGlue.ControlID = new System.Guid("c0b05529-064d-4b48-b801-e57f52179cfd");
            this.btnGlue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnGlue.Location = new System.Drawing.Point(400, 248);
            this.btnGlue.Name = "btnGlue";
            this.btnGlue.Size = new System.Drawing.Size(75, 23);
            this.btnGlue.TabIndex = 8;
            this.btnGlue.Text = "Edit Glue";
            this.btnGlue.Click += new System.EventHandler(this.btnGlue_Click);
            // 
            // btnShort
            // 
            this.btnShort.BindingSource = null;
            this.btnShort.BindingSourceMember = null;
            this.btnShort.ControlID = new System.Guid("e1edcfcb-9c9a-4482-a907-ba9317d88d29");
            this.btnShort.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnShort.Location = new System.Drawing.Point(400, 40);
            this.btnShort.Name = "btnShort";
            this.btnShort.Size = new System.Drawing.Size(75, 23);
            this.btnShort.TabIndex = 7;
            this.btnShort.Text = "Edit Years";
            this.btnShort.Click += new System.EventHandler(this.btnShort_Click);
            // 
            // chkShort
            // 
            this.chkShort.BindingSource = "cMaster";
            this.chkShort.BindingSourceMember = "FirstShortYear";
            this.chkShort.ControlID = new System.Guid("19430a27-e6bd-4301-b6d1-d532ef019785");
            this.chkShort.Location = new System.Drawing.Point(16, 96);
            this.chkShort.Name = "chkShort";
            this.chkShort.Size = new System.Drawing.Size(304, 24);
            this.chkShort.TabIndex = 6;
            this.chkShort.Text = "First short year is also the first business year";
            // 
            // chkExpense
            // 
            this.chkExpense.BindingSource = "cMaster";
            this.chkExpense.BindingSourceMember = "GlueExpense";
            this.chkExpense.ControlID = new System.Guid("0b25e697-1e20-4543-ab54-62dd755a0b72");
            this.chkExpense.Location = new System.Drawing.Point(256, 160);
            this.chkExpense.Name = "chkExpense";
            this.chkExpense.Size = new System.Drawing.Size(104, 24);
            this.chkExpense.TabIndex = 5;
            this.chkExpense.Text = "Expense";
            // 
            // chkAccum
            // 
            this.chkAccum.BindingSource = "cMaster";
            this.chkAccum.BindingSourceMember = "GlueAccum";
            this.chkAccum.ControlID = new System.Guid("c04fa2bd-af79-4636-93a8-814bdbc9abeb");
            this.chkAccum.Location = new System.Drawing.Point(136, 160);
            this.chkAccum.Name = "chkAccum";
            this.chkAccum.Size = new System.Drawing.Size(104, 24);
            this.chkAccum.TabIndex = 4;
            this.chkAccum.Text = "Accumulated";
            // 
            // chkAsset
            // 
            this.chkAsset.BindingSource = "cMaster";
            this.chkAsset.BindingSourceMember = "GlueAsset";
            this.chkAsset.ControlID = new System.Guid("e60ceaf3-6fe2-40f5-af6c-34418c9f6498");
            this.chkAsset.Location = new System.Drawing.Point(16, 160);
            this.chkAsset.Name = "chkAsset";
            this.chkAsset.Size = new System.Drawing.Size(104, 24);
            this.chkAsset.TabIndex = 3;
            this.chkAsset.Text = "Asset";
            // 
            // lblCheck
            // 
            this.lblCheck.BindingSource = null;
            this.lblCheck.BindingSourceMember = null;
            this.lblCheck.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblCheck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCheck.Location = new System.Drawing.Point(16, 136);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(248, 13);
            this.lblCheck.TabIndex = 2;
            this.lblCheck.Text = "Check all G/L codes that should be glued:";
            // 
            // grdGlue
            // 
            this.grdGlue.AddRowsWithDownArrow = false;
            this.grdGlue.BindingSource = "cGlue";
            this.grdGlue.BindingSourceMember = null;
            this.grdGlue.CaptionText = "Glue General Ledger Codes";
            this.grdGlue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdGlue.DataMember = "";
            this.grdGlue.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdGlue.Location = new System.Drawing.Point(24, 192);
            this.grdGlue.Name = "grdGlue";
            this.grdGlue.ReadOnly = true;
            this.grdGlue.Size = new System.Drawing.Size(336, 136);
            this.grdGlue.TabIndex = 1;
            this.grdGlue.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.GlueTableStyle});
            // 
            // GlueTableStyle
            // 
            this.GlueTableStyle.DataGrid = this.grdGlue;
            this.GlueTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.txtSegment,
            this.txtField,
            this.txtLength});
            this.GlueTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.GlueTableStyle.MappingName = "cGlue";
            this.GlueTableStyle.ReadOnly = true;
            // 
            // txtSegment
            // 
            this.txtSegment.Format = "";
            this.txtSegment.FormatInfo = null;
            this.txtSegment.HeaderText = "Segment";
            this.txtSegment.MappingName = "SegmentNumber";
            this.txtSegment.ReadOnly = true;
            this.txtSegment.Width = 30;
            // 
            // txtField
            // 
            this.txtField.Format = "";
            this.txtField.FormatInfo = null;
            this.txtField.HeaderText = "Field Name";
            this.txtField.MappingName = "GLsegment";
            this.txtField.ReadOnly = true;
            this.txtField.Width = 70;
            // 
            // txtLength
            // 
            this.txtLength.Format = "";
            this.txtLength.FormatInfo = null;
            this.txtLength.HeaderText = "Length";
            this.txtLength.MappingName = "Gllength";
            this.txtLength.ReadOnly = true;
            this.txtLength.Width = 30;
            // 
            // grdShortYear
            // 
            this.grdShortYear.AddRowsWithDownArrow = false;
            this.grdShortYear.BindingSource = "cYear";
            this.grdShortYear.BindingSourceMember = null;
            this.grdShortYear.CaptionText = "Short Year";
            this.grdShortYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdShortYear.DataMember = "";
            this.grdShortYear.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdShortYear.Location = new System.Drawing.Point(24, 8);
            this.grdShortYear.Name = "grdShortYear";
            this.grdShortYear.ReadOnly = true;
            this.grdShortYear.Size = new System.Drawing.Size(336, 80);
            this.grdShortYear.TabIndex = 0;
            this.grdShortYear.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.ShortTableStyle});
            // 
            // ShortTableStyle
            // 
            this.ShortTableStyle.DataGrid = this.grdShortYear;
            this.ShortTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.txtShortYear,
            this.txtStart,
            this.txtEnd});
            this.ShortTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.ShortTableStyle.MappingName = "cYear";
            this.ShortTableStyle.ReadOnly = true;
            // 
            // txtShortYear
            // 
            this.txtShortYear.Format = "";
            this.txtShortYear.FormatInfo = null;
            this.txtShortYear.HeaderText = "Short Year";
            this.txtShortYear.MappingName = "ShortYearNum";
            this.txtShortYear.ReadOnly = true;
            this.txtShortYear.Width = 30;
            // 
            // txtStart
            // 
            this.txtStart.Format = "";
            this.txtStart.FormatInfo = null;
            this.txtStart.HeaderText = "Start Date";
            this.txtStart.MappingName = "StartDate";
            this.txtStart.ReadOnly = true;
            this.txtStart.Width = 75;
            // 
            // txtEnd
            // 
            this.txtEnd.Format = "";
            this.txtEnd.FormatInfo = null;
            this.txtEnd.HeaderText = "End Date";
            this.txtEnd.MappingName = "EndDate";
            this.txtEnd.ReadOnly = true;
            this.txtEnd.Width = 75;
            // 
            // lblAuditing
            // 
            this.lblAuditing.BindingSource = null;
            this.lblAuditing.BindingSourceMember = null;
            this.lblAuditing.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAuditing.Location = new System.Drawing.Point(0, 0);
            this.lblAuditing.Name = "lblAuditing";
            this.lblAuditing.Size = new System.Drawing.Size(100, 23);
            this.lblAuditing.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(343, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BindingProperty = "";
            this.btnSave.BindingSource = null;
            this.btnSave.BindingSourceMember = null;
            this.btnSave.ControlID = new System.Guid("646175c5-65a3-4a19-adfe-8df4b72f5b0d");
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(223, 400);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnMassRecalc
            // 
            this.btnMassRecalc.BindingSource = null;
            this.btnMassRecalc.BindingSourceMember = null;
            this.btnMassRecalc.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnMassRecalc.Enabled = false;
            this.btnMassRecalc.Location = new System.Drawing.Point(16, 400);
            this.btnMassRecalc.Name = "btnMassRecalc";
            this.btnMassRecalc.Size = new System.Drawing.Size(111, 23);
            this.btnMassRecalc.TabIndex = 39;
            this.btnMassRecalc.Text = "Mass Recalculate";
            this.btnMassRecalc.UseVisualStyleBackColor = true;
            this.btnMassRecalc.Visible = false;
            this.btnMassRecalc.Click += new System.EventHandler(this.btnMassRecalc_Click);
            // 
            // lblBaseCurrency
            // 
            this.lblBaseCurrency.BindingSource = null;
            this.lblBaseCurrency.BindingSourceMember = null;
            this.lblBaseCurrency.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblBaseCurrency.Location = new System.Drawing.Point(8, 71);
            this.lblBaseCurrency.Name = "lblBaseCurrency";
            this.lblBaseCurrency.Size = new System.Drawing.Size(76, 13);
            this.lblBaseCurrency.TabIndex = 3;
            this.lblBaseCurrency.Text = "Base Currency";
            // 
            // nudCurrencyField
            // 
            this.nudCurrencyField.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudCurrencyField.Location = new System.Drawing.Point(135, 90);
            this.nudCurrencyField.Maximum = new decimal(new int[] {
            22,
            0,
            0,
            0});
            this.nudCurrencyField.Name = "nudCurrencyField";
            this.nudCurrencyField.Size = new System.Drawing.Size(54, 20);
            this.nudCurrencyField.TabIndex = 76;
            // 
            // lblCurrencyField
            // 
            this.lblCurrencyField.BindingSource = null;
            this.lblCurrencyField.BindingSourceMember = null;
            this.lblCurrencyField.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblCurrencyField.Location = new System.Drawing.Point(8, 96);
            this.lblCurrencyField.Name = "lblCurrencyField";
            this.lblCurrencyField.Size = new System.Drawing.Size(74, 13);
            this.lblCurrencyField.TabIndex = 75;
            this.lblCurrencyField.Text = "Currency Field";
            // 
            // ClientSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(640, 446);
            this.Controls.Add(this.btnMassRecalc);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.SettingsTab);
            this.Name = "ClientSettings";
            this.Text = "Client Settings";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ClientSettings_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.SettingsTab)).EndInit();
            this.SettingsTab.ResumeLayout(false);
            this.ClientTab.ResumeLayout(false);
            this.ClientTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSchedDefaults)).EndInit();
            this.PreferencesTab.ResumeLayout(false);
            this.PreferencesTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStateField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmNumericUpDown1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpense2Field)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudExpense1Field)).EndInit();
            this.grpForeignCurrency.ResumeLayout(false);
            this.grpForeignCurrency.PerformLayout();
            this.OptionsTab.ResumeLayout(false);
            this.OptionsTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGlue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdShortYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCurrencyField)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region Data Accessors
        /// <summary>
        /// Rebuilds the client list from the first column of each row returned by GetAllClients,
        /// trimmed; later lookups pass these trimmed names to GetClient.
        /// </summary>
        private void GetClients()
        {
            // Load the combo box with a list of clients
            MiraLix.MM.Main.Data.mmDataSet ds;
            String sClient = "";

            ds = (MiraLix.MM.Main.Data.mmDataSet)oCmaster.GetAllClients();
            DataTable dt = ds.Tables[0];
            this.cboClientName.Items.Clear();
            foreach (DataRow dr in dt.Rows)
            {
                sClient = dr.ItemArray[0].ToString().Trim();
                this.cboClientName.Items.Add(sClient);
            }
        }
        #endregion

        #region UI Interactions
        /// <summary>
        /// Shows the stored fiscal year end month in cboPeriodEnd, for example a FiscalYear in
        /// September gives index 8, "SEP".
        /// </summary>
        private void YearEnd()
        {
            Int32 iPeriod = 0;


            // dYearEnd must be set before the combo is filled, because filling it can run
            // refreshDates, which compares against dYearEnd.
            dYearEnd = (DateTime)oCmaster.DataRow["FiscalYear"];
            String[] sPeriodEnd = new String[] { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
            // Assigning DataSource may select the first month and run refreshDates. Setting Text
            // afterwards selects the stored month, so the last refreshDates run uses the right
            // month.
            cboPeriodEnd.DataSource = sPeriodEnd;
            iPeriod = dYearEnd.Month - 1;
            cboPeriodEnd.Text = sPeriodEnd[iPeriod];


        }
        /// <summary>
        /// Turns the chosen month into the tax-year label and the period begin and end dates, and
        /// shows or hides the mass recalculation button when the month changes from the stored
        /// fiscal year end.
        /// </summary>
        private void refreshDates()
        {

            // The month number and the last day of the month; the defaults "01" and "31" cover every
            // 31-day month.
            String sMonth = "01";
            String sLastDay = "31";

            // Example: "SEP" gives month "09" and last day "30"; an unmatched text keeps "01" and
            // "31".
            switch (this.cboPeriodEnd.Text)
            {
                case "JAN":
                    sMonth = "01";
                    break;
                case "FEB":
                    sMonth = "02";
                    sLastDay = "28";
                    break;
                case "MAR":
                    sMonth = "03";
                    break;
                case "APR":
                    sMonth = "04";
                    sLastDay = "30";
                    break;
                case "MAY":
                    sMonth = "05";
                    break;
                case "JUN":
                    sMonth = "06";
                    sLastDay = "30";
                    break;
                case "JUL":
                    sMonth = "07";
                    break;
                case "AUG":
                    sMonth = "08";
                    break;
                case "SEP":
                    sMonth = "09";
                    sLastDay = "30";
                    break;
                case "OCT":
                    sMonth = "10";
                    break;
                case "NOV":
                    sMonth = "11";
                    sLastDay = "30";
                    break;
                case "DEC":
                    sMonth = "12";
                    break;
            }
            // The day/month order of the label follows the international date format setting.
            switch (ALVERO.Briravel.Business.DeprDates.IntlDateFormat)
            {
                case "DD/MM/YYYY":
                case "DD-MMM-YY":
                    this.lblTaxYear2.Text = sLastDay + "/" + sMonth;
                    break;
                default:
                    this.lblTaxYear2.Text = sMonth + "/" + sLastDay;
                    break;
            }
            // Builds the period end from the month and last day plus the current calendar year.
            // Example: "12/31" becomes 12/31 of this year; "02/28" always gives the 28th, even in a
            // leap year.
            this.dEndDate = new DateTime(DateTime.Today.Year, Int32.Parse(sMonth), Int32.Parse(sLastDay));
            // The period begins the day after the end, one year earlier: an end of 30 September
            // gives 1 October of the previous year, and an end of 28 February gives 1 March of the
            // previous year.
            this.dBegDate = dEndDate.AddDays(1);
            this.dBegDate = dBegDate.AddYears(-1);
            // Only the month is compared, so choosing the stored month again clears the flag and
            // hides the button.
            if (this.dEndDate.Month != this.dYearEnd.Month)
            {
                lFiscalYearChange = true;
                this.btnMassRecalc.Enabled = true;
                this.btnMassRecalc.Visible = true;
            }
            else
            {
                lFiscalYearChange = false;
                this.btnMassRecalc.Enabled = false;
                this.btnMassRecalc.Visible = false;
            }

        }
        #endregion

        #region Button Clicks
        /// <summary>
        /// Saves only when no fiscal year change is pending and the save button reports that the
        /// rules passed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            Boolean canSave;
            if (lFiscalYearChange != true)
                canSave = true;
            else
            {
                MessageBox.Show((System.Windows.Forms.IWin32Window)this, "Mass Recalculate is required to save Fiscal Year End change.", "Fiscal Year End has changed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                canSave = false;
            }
            // Writes the period dates from refreshDates into the entity, with FiscalYear set to
            // the period end, so the new year end becomes the stored one.
            if (btnSave.Result == MiraLix.MM.Main.Business.mmSaveDataResult.RulesPassed & canSave)
            {
                /*Save the current defaults and then update the client information in the database.
				 * We then need to set the application settings and start processing the forms depending
				 * upon where the user is at.
				 */
                oCmaster.Entity.PeriodBeg = this.dBegDate;
                oCmaster.Entity.PeriodEnd = this.dEndDate;
                oCmaster.Entity.FiscalYear = this.dEndDate;
                // Only allow first 50 characters of input
                if (this.cboClientName.Text != oCmaster.Entity.ClientName.Trim())
                {
                    // Names longer than 50 characters after trimming keep their first 50
                    // characters; shorter names are stored trimmed. The name is only touched when
                    // it differs from the stored trimmed name.
                    if (this.cboClientName.Text.Trim().Length > 50)
                    {
                        oCmaster.Entity.ClientName = this.cboClientName.Text.Substring(0, 50);
                    }
                    else
                    {
                        oCmaster.Entity.ClientName = this.cboClientName.Text.Trim();
                    }
                }
                // Stores the current global base year, which cboClientName_SelectedIndexChanged
                // loads back for a client whose baseyear is non-zero.
                oCmaster.Entity.baseyear = (Int32)Business.DeprDates.BaseYear;
                if (currEnabled)
                {
                    // Reverse of the constructor's mapping, index to letter; for example index 1
                    // stores "N". An index outside 0 to 5, such as -1 with no selection, stores
                    // "D".
                    switch (cboCalcMethod.SelectedIndex)
                    {
                        case 0:
                            oCmaster.DataRow["currmethod"] = "D";
                            break;
                        case 1:
                            oCmaster.DataRow["currmethod"] = "N";
                            break;
                        case 2:
                            oCmaster.DataRow["currmethod"] = "W";
                            break;
                        case 3:
                            oCmaster.DataRow["currmethod"] = "M";
                            break;
                        case 4:
                            oCmaster.DataRow["currmethod"] = "Q";
                            break;
                        case 5:
                            oCmaster.DataRow["currmethod"] = "Y";
                            break;
                        default:
                            oCmaster.DataRow["currmethod"] = "D";
                            break;
                    }
                    ALVERO.Briravel.Business.appSettings.baseCurrencyCode = txtBaseCurrency.Text;
                    ALVERO.Briravel.Business.appSettings.currFieldNumber = (int)nudCurrencyField.Value;
                }
                // The master row is saved before SetApp, so the settings are built from the saved
                // values.
                oCmaster.SaveRow();


                // Update the settings
                SettingsObj.SetApp("CLIENT", oCmaster, dsCsched, dsCyear, dsCglue);
                // The title is refreshed after the client name setting changes, so the main window
                // shows the saved name.
                ALVERO.Briravel.Business.appSettings.ClientName = this.cboClientName.Text;
                ALVERO.Briravel.Main.AppDesktop.oMainForm.SetTitle();
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            /*
			 * Close the current form.
			 */
            this.Close();
        }

        /// <summary>
        /// Opens the schedule defaults editor modally for this client, then reloads the schedule
        /// data set so the form and a later save see the edits.
        /// </summary>
        private void btnDefaults_Click(object sender, System.EventArgs e)
        {
            cSchedMaintForm MaintSched = new cSchedMaintForm(this.ClientNumber);
            MaintSched.ShowDialog();
            dsCsched = oCsched.GetAllRecs(this.ClientNumber);
        }

        /// <summary>
        /// Same pattern for the short-year rows: modal editor, then reload dsCyear.
        /// </summary>
        private void btnShort_Click(object sender, System.EventArgs e)
        {
            cShortYearForm MaintYear = new cShortYearForm(this.ClientNumber);
            MaintYear.ShowDialog();
            dsCyear = oCyear.GetAllRecs(this.ClientNumber);
        }

        /// <summary>
        /// Same pattern for the glue rows: modal editor, then reload dsCglue.
        /// </summary>
        private void btnGlue_Click(object sender, System.EventArgs e)
        {
            cGlueMaintForm MaintGlue = new cGlueMaintForm(this.ClientNumber);
            MaintGlue.ShowDialog();
            dsCglue = oCglue.GetAllRecs(this.ClientNumber);
        }
        #endregion

        #region Form and Control Event Handlers
        /// <summary>
        /// Runs on every close, including after Save and Cancel. With more than one row in the
        /// master data set's first table, the current client id is written to alvero.config in the
        /// user data path so the constructor can reopen that client next time.
        /// </summary>
        private void ClientSettings_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // clear the desktop reference to this form
            Main.AppDesktop.oClientForm = null;

            // If there is more than one client, remember the current client;
            // save this information to the alvero.config file in the user's data path

            if (oCmaster.dsCmaster.Tables[0].Rows.Count > 1)
            {
                string configPath =
                    System.IO.Path.Combine(ALVERO.Briravel.Business.appSettings.UserDataPath, "alvero.config");

                try
                {
                    ALVERO.Briravel.Main.alveroAppConfig appconfig = new ALVERO.Briravel.Main.alveroAppConfig();
                    appconfig.ReadAllKeys();
                    appconfig.CurrentClient = ALVERO.Briravel.Business.appSettings.ClientId;
                    appconfig.WriteKeysToConfig(configPath);
                }
                catch
                {
                    // A failed read or write only shows a message; the close is not cancelled.
                    System.Windows.Forms.MessageBox.Show("Unable to save " + configPath + ".");
                }
            }
        }

        /// <summary>
        /// Creates a client under a name entered in a dialog, unless TestClient returns a positive
        /// value for that name.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            Int32 RetVal = 0;

            DescriptionForm NewName = new DescriptionForm();
            if (NewName.ShowDialog() == DialogResult.OK)
            {
                String sNewClient = NewName.txtDescription.Text;
                RetVal = oCmaster.TestClient(sNewClient);
                if (RetVal > 0)
                {
                    MessageBox.Show(this, "Client name " + sNewClient + " is already used, please select another name.", "New Client", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else
                {
                    RetVal = oCmaster.NewClient(sNewClient);
                    this.ClientNumber = RetVal;
                    // The application client id is switched to the new client while its default
                    // schedules, fields, lists, filter and column definitions are created, then
                    // restored to the previous id afterwards.
                    Int32 PrevClientId = Business.appSettings.ClientId;
                    Business.appSettings.ClientId = RetVal;
                    oCsched.NewClient(RetVal, "IRS");
                    oCsched.NewClient(RetVal, "Book");
                    oCsched.NewClient(RetVal, "State");
                    // One schedule is created for each of the four names IRS, Book, State and AMT.
                    oCsched.NewClient(RetVal, "AMT");
                    oMfields.newClient();
                    oMlist.newClient();
                    // The header id returned here links the new filter's link and detail rows.
                    RetVal = oFilterHeader.NewFilter(" ");
                    oFilterLink.NewFilter(RetVal);
                    oFilterDetail.NewFilter(RetVal);
                    oColumnDetail.NewColumns(" ", "Columns", "Asset");
                    oColumnDetail.NewColumns(" ", "Sort", "Asset");
                    cboClientName.Items.Add(sNewClient);
                    Business.appSettings.ClientId = PrevClientId;
                    cboClientName.Text = sNewClient;
                    // The id is read from the current oCmaster row, which holds the new client
                    // only if setting the combo text reloaded the row through the selection
                    // handler.
                    this.ClientNumber = (Int32)oCmaster.DataRow["ClientId"];
                }
            }
        }

        /// <summary>
        /// Deletes the client currently loaded in oCmaster. The first entry in the client list is
        /// protected, compared by trimmed name.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            String ClientName;

            ClientName = cboClientName.Items[0].ToString().Trim();
            String ClientToDelete = oCmaster.Entity.ClientName.Trim();
            if (ClientToDelete == ClientName)
            {
                MessageBox.Show(this, "Can not delete the first client.", "Delete Client", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                String sMessage = "Are you sure you want to delete client: " + ClientToDelete;
                DialogResult myResult = MessageBox.Show(this, sMessage, "Delete Client", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (myResult == DialogResult.Yes)
                {
                    // Each related business object clears its client data before the master row
                    // itself is deleted.
                    Business.Abasis oAbasis = new Business.Abasis();
                    oAbasis.ClearClient();

                    Business.arlife oArlife = new Business.arlife();
                    oArlife.ClearClient();

                    Business.asset oAssets = new Business.asset();
                    oAssets.ClearClient();

                    Business.asuspend oSuspend = new Business.asuspend();
                    oSuspend.ClearClient();

                    Business.bookDetail oBookAssets = new Business.bookDetail();
                    oBookAssets.ClearClient();

                    Business.cip oCip = new Business.cip();
                    oCip.ClearClient();

                    Business.ColumnDetail oColumns = new Business.ColumnDetail();
                    oColumns.ClearClient();

                    Business.FilterHeader oFilters = new Business.FilterHeader();
                    oFilters.ClearClient();

                    Business.mapheader oMapDetail = new Business.mapheader();
                    oMapDetail.ClearClient();

                    Business.period445 o445 = new Business.period445();
                    o445.ClearClient();

                    oMfields.ClearClient();

                    oMlist.ClearClient();

                    oCsched.ClearClient();

                    oCglue.ClearClient();

                    oCyear.ClearClient();

                    oCmaster.Delete(this.ClientNumber);
                    // Mono raises SelectedIndexChanged when the selected item is removed (Windows
                    // does not); the client it would load no longer exists.
                    this.bFormLoad = true;
                    cboClientName.Items.Remove(ClientToDelete);
                    this.bFormLoad = false;
                    // After removal the first remaining client is loaded directly, and
                    // ClientNumber is taken from its row.
                    ClientName = cboClientName.Items[0].ToString();
                    cboClientName.Text = ClientName;
                    oCmaster.GetClient(ClientName);
                    this.ClientNumber = (Int32)oCmaster.DataRow["ClientId"];
                }
            }
        }
        /// <summary>
        /// Loads the chosen client's master row and data sets. A change of client id also replaces
        /// the home form, closes the asset form and rebuilds the period-end month.
        /// </summary>
        private void cboClientName_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!this.bFormLoad)
            {
                string ClientName = this.cboClientName.Text.Trim();

                oCmaster.GetClient(ClientName);
                this.ClientNumber = (Int32)oCmaster.DataRow["ClientId"];

                // A baseyear of 0 leaves the global base year unchanged.
                if ((Int32)oCmaster.DataRow["baseyear"] != 0)
                {
                    Business.DeprDates.BaseYear = (Int32)oCmaster.DataRow["baseyear"];
                }
                if (Business.appSettings.ClientId != this.ClientNumber)
                {
                    Business.appSettings.ClientId = this.ClientNumber;
                    // The home form is closed and a new one opened under the same MDI parent, and
                    // the asset form is closed if open. This form is activated again so it stays
                    // in front.
                    if (Main.AppDesktop.oHomeForm != null)
                    {
                        Main.AppDesktop.oHomeForm.Close();
                        BriravelHomeForm f = new BriravelHomeForm();
                        f.MdiParent = this.MdiParent;
                        f.Show();
                    }
                    if (Main.AppDesktop.oAssetForm != null)
                    {
                        Main.AppDesktop.oAssetForm.Close();
                    }
                    this.Activate();

                    // YearEnd rebuilds the period-end combo, which may rerun refreshDates for the
                    // new client's fiscal year.
                    this.YearEnd();
                }

                // These three data sets are reloaded even when the client id did not change.
                this.dsCsched = this.oCsched.GetAllRecs(this.ClientNumber);
                this.dsCyear = this.oCyear.GetAllRecs(this.ClientNumber);
                this.dsCglue = this.oCglue.GetAllRecs(this.ClientNumber);
            }
        }

        private void cboPeriodEnd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.refreshDates();
        }
        #endregion

        /// <summary>
        /// Only a ReturnValue of "OK" from the recalculation dialog clears lFiscalYearChange and so
        /// lets btnSave_Click save the changed year end.
        /// </summary>
        private void btnMassRecalc_Click(object sender, EventArgs e)
        {
            String _result;
            MassRecalculateForm MassRecalc = new MassRecalculateForm();
            MassRecalc.ShowDialog();
            _result = MassRecalc.ReturnValue;
            if (_result == "OK")
            {
                // units recalculated inside massrecalculate form;
                // just clear the flag indicating recalc is required
                lFiscalYearChange = false;
            }


        }

        private void cboCalcMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.bFormLoad)
            {
            }
        }
    }
}
