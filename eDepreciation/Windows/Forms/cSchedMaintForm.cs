/*
 * Shows one client's depreciation schedules and lets the user change a selected schedule's
 * settings. The constructor stores the client number, registers a cSched object and an mlist
 * object, builds the designer controls and loads that client's records with GetAllRecs. The grid
 * and the text and check boxes bind to "cSched" by name. The three combos take their choices from
 * mlist fields 62, 63 and 64 and write the chosen value into cSched columns. New picks a row and
 * opens the properties page; Save and Cancel only return to the list page.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel.Windows.Forms
{
  /// <summary>
  /// Lists one client's schedules in a read-only grid; edits happen on the properties page through
  /// controls bound to "cSched" and "mlist".
  /// </summary>
  public class cSchedMaintForm : mmMaintenanceForm 
  {
    /// <summary>
    /// Starts at 0 and is set in the constructor; btnNew_Click writes it into the Clientid column
    /// of the row it selects.
    /// </summary>
    private int ClientNumber = 0;
    cSched oCsched;
    DataSet dsCsched;
    mlist  oMlist;

    private mmDataGrid grdSched;
    private DataGridTableStyle SchedTableStyle;
    private DataGridTextBoxColumn grcSchedName;
    private DataGridTextBoxColumn grcDeprMethod;
    private DataGridTextBoxColumn grcFirstYear;
    private mmLabel lblSchedType;
    private mmLabel lblSchedName;
    private mmLabel lblDeprMethod;
    private mmLabel lblFirstYear;
    private MlistCombo cboSchedType;
    private MlistCombo cboDeprMethod;
    private MlistCombo cboFirstYear;
    private mmTextBox txtSchedName;
    private mmCheckBox chkSchedActive;
    private mmButtonSave btnSave;
    private mmButtonCancel btnCancel;
    private mmLabel lblStep1;
    private mmLabel lblStep2;
    private System.Windows.Forms.GroupBox grpOptions;
    private mmCheckBox chkMining;
    private mmCheckBox chkUnitsproduction;
    private mmCheckBox chk13Period;
    private mmCheckBox chk445;
    private mmCheckBox chkLuxuryAuto;
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public cSchedMaintForm(int iClient)
    {
      ClientNumber = iClient;
      // The designer controls bind to "cSched" and "mlist" by name, so both objects are registered
      // before InitializeComponent builds them.
      oCsched = (cSched) RegisterPrimaryBizObj(new cSched());
      oMlist = (mlist) RegisterBizObj(new mlist());

      InitializeComponent();

      dsCsched = oCsched.GetAllRecs(iClient);
      
      // License checks run after InitializeComponent because the check boxes exist only from then
      // on and are created enabled.
      if (!AppDesktop.oRules.Has445)
      {
        chk445.Enabled = false;
        // 13 Period depends on the same Has445 flag, so both options turn off together when that
        // flag is false.
        chk13Period.Enabled = false;
      }
      if (!AppDesktop.oRules.HasUnits)
      {
        chkUnitsproduction.Enabled = false;
        chkMining.Enabled = false;
      }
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
      this.grdSched = new mmDataGrid();
      this.SchedTableStyle = new System.Windows.Forms.DataGridTableStyle();
      this.grcSchedName = new System.Windows.Forms.DataGridTextBoxColumn();
      this.grcDeprMethod = new System.Windows.Forms.DataGridTextBoxColumn();
      this.grcFirstYear = new System.Windows.Forms.DataGridTextBoxColumn();
      this.cboSchedType = new ALVERO.Briravel.MlistCombo();
      this.lblSchedType = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.lblSchedName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.lblDeprMethod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.lblFirstYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.cboDeprMethod = new ALVERO.Briravel.MlistCombo();
      this.cboFirstYear = new ALVERO.Briravel.MlistCombo();
      this.txtSchedName = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
      this.chkSchedActive = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
      this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
      this.lblStep1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.lblStep2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
      this.grpOptions = new System.Windows.Forms.GroupBox();
      this.chkMining = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      this.chkUnitsproduction = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      this.chk13Period = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      this.chk445 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      this.chkLuxuryAuto = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
      this.TabControl.SuspendLayout();
      this.ListPage.SuspendLayout();
      this.PropertiesPage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grdSched)).BeginInit();
      this.grpOptions.SuspendLayout();
      this.SuspendLayout();
      // 
      // TabControl
      // 
      this.TabControl.Size = new System.Drawing.Size(552, 312);
      // 
      // ListPage
      // 
      this.ListPage.Controls.Add(this.lblStep2);
      this.ListPage.Controls.Add(this.lblStep1);
      this.ListPage.Controls.Add(this.grdSched);
      this.ListPage.Size = new System.Drawing.Size(544, 286);
      this.ListPage.Controls.SetChildIndex(this.grdSched, 0);
      this.ListPage.Controls.SetChildIndex(this.lblStep1, 0);
      this.ListPage.Controls.SetChildIndex(this.lblStep2, 0);
      this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
      this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
      this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
      // 
      // PropertiesPage
      // 
      this.PropertiesPage.Controls.Add(this.grpOptions);
      this.PropertiesPage.Controls.Add(this.btnCancel);
      this.PropertiesPage.Controls.Add(this.btnSave);
      this.PropertiesPage.Controls.Add(this.chkSchedActive);
      this.PropertiesPage.Controls.Add(this.txtSchedName);
      this.PropertiesPage.Controls.Add(this.cboFirstYear);
      this.PropertiesPage.Controls.Add(this.cboDeprMethod);
      this.PropertiesPage.Controls.Add(this.lblFirstYear);
      this.PropertiesPage.Controls.Add(this.lblDeprMethod);
      this.PropertiesPage.Controls.Add(this.lblSchedName);
      this.PropertiesPage.Controls.Add(this.lblSchedType);
      this.PropertiesPage.Controls.Add(this.cboSchedType);
      this.PropertiesPage.Size = new System.Drawing.Size(544, 286);
      // 
      // btnClose
      // 
      this.btnClose.Location = new System.Drawing.Point(457, 184);
      // 
      // btnDelete
      // 
      this.btnDelete.Enabled = false;
      this.btnDelete.Location = new System.Drawing.Point(457, 112);
      // 
      // btnNew
      // 
      this.btnNew.Enabled = false;
      this.btnNew.Location = new System.Drawing.Point(457, 72);
      this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
      // 
      // grdSched
      // 
      this.grdSched.AddRowsWithDownArrow = false;
      this.grdSched.BindingSource = "cSched";
      this.grdSched.BindingSourceMember = null;
      this.grdSched.CaptionText = "Schedule Default Values";
      this.grdSched.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.grdSched.DataMember = "";
      this.grdSched.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.grdSched.Location = new System.Drawing.Point(16, 56);
      this.grdSched.Name = "grdSched";
      this.grdSched.ReadOnly = true;
      this.grdSched.Size = new System.Drawing.Size(416, 152);
      this.grdSched.TabIndex = 12;
      this.grdSched.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                          this.SchedTableStyle});
      // 
      // SchedTableStyle
      // 
      this.SchedTableStyle.DataGrid = this.grdSched;
      this.SchedTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                       this.grcSchedName,
                                                                                                       this.grcDeprMethod,
                                                                                                       this.grcFirstYear});
      this.SchedTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.SchedTableStyle.MappingName = "cSched";
      this.SchedTableStyle.ReadOnly = true;
      // 
      // grcSchedName
      // 
      this.grcSchedName.Format = "";
      this.grcSchedName.FormatInfo = null;
      this.grcSchedName.HeaderText = "Name";
      this.grcSchedName.MappingName = "SchedName";
      this.grcSchedName.ReadOnly = true;
      this.grcSchedName.Width = 125;
      // 
      // grcDeprMethod
      // 
      this.grcDeprMethod.Format = "";
      this.grcDeprMethod.FormatInfo = null;
      this.grcDeprMethod.HeaderText = "Depreciation Method";
      this.grcDeprMethod.MappingName = "DeprMethod";
      this.grcDeprMethod.ReadOnly = true;
      this.grcDeprMethod.Width = 125;
      // 
      // grcFirstYear
      // 
      this.grcFirstYear.Format = "";
      this.grcFirstYear.FormatInfo = null;
      this.grcFirstYear.HeaderText = "First Year Convention";
      this.grcFirstYear.MappingName = "FirstYear";
      this.grcFirstYear.ReadOnly = true;
      this.grcFirstYear.Width = 127;
      // 
      // cboSchedType
      // 
      this.cboSchedType.AutoDisabledList = false;
      this.cboSchedType.AutoDisabledValue = false;
      this.cboSchedType.BindingSource = "mlist";
      this.cboSchedType.BindingSourceDisplayMember = "user64.mvalue";
      this.cboSchedType.BindingSourceValueMember = "user64.mvalue";
      this.cboSchedType.BindingValueSource = "cSched";
      this.cboSchedType.BindingValueSourceMember = "SchedType";
      this.cboSchedType.ControlID = new System.Guid("acf29f0f-8c45-4b4b-b3b9-fafe2a3d97de");
      this.cboSchedType.FieldNum = 64;
      this.cboSchedType.Location = new System.Drawing.Point(128, 56);
      this.cboSchedType.Name = "cboSchedType";
      this.cboSchedType.Size = new System.Drawing.Size(121, 21);
      this.cboSchedType.TabIndex = 0;
      // 
      // lblSchedType
      // 
      this.lblSchedType.BindingSource = null;
      this.lblSchedType.BindingSourceMember = null;
      this.lblSchedType.ControlID = new System.Guid("edbe50b7-a068-4a38-b0b8-80d339d1bf12");
      this.lblSchedType.Location = new System.Drawing.Point(8, 56);
      this.lblSchedType.Name = "lblSchedType";
      this.lblSchedType.Size = new System.Drawing.Size(79, 13);
      this.lblSchedType.TabIndex = 1;
      this.lblSchedType.Text = "Schedule Type";
      // 
      // lblSchedName
      // 
      this.lblSchedName.BindingSource = null;
      this.lblSchedName.BindingSourceMember = null;
      this.lblSchedName.ControlID = new System.Guid("7af33f12-b471-453b-9b39-05a881afa0c4");
      this.lblSchedName.Location = new System.Drawing.Point(8, 16);
      this.lblSchedName.Name = "lblSchedName";
      this.lblSchedName.Size = new System.Drawing.Size(83, 13);
      this.lblSchedName.TabIndex = 2;
      this.lblSchedName.Text = "Schedule Name";
      // 
      // lblDeprMethod
      // 
      this.lblDeprMethod.BindingSource = null;
      this.lblDeprMethod.BindingSourceMember = null;
      this.lblDeprMethod.ControlID = new System.Guid("d81de02a-fe41-43c3-ae84-462a0cd94c73");
      this.lblDeprMethod.Location = new System.Drawing.Point(8, 88);
      this.lblDeprMethod.Name = "lblDeprMethod";
      this.lblDeprMethod.Size = new System.Drawing.Size(106, 13);
      this.lblDeprMethod.TabIndex = 4;
      this.lblDeprMethod.Text = "Depreciation Method";
      // 
      // lblFirstYear
      // 
      this.lblFirstYear.BindingSource = null;
      this.lblFirstYear.BindingSourceMember = null;
      this.lblFirstYear.ControlID = new System.Guid("338cf69d-38a0-46d1-8429-f3c313d4d771");
      this.lblFirstYear.Location = new System.Drawing.Point(8, 120);
      this.lblFirstYear.Name = "lblFirstYear";
      this.lblFirstYear.Size = new System.Drawing.Size(108, 13);
      this.lblFirstYear.TabIndex = 5;
      this.lblFirstYear.Text = "First Year Convention";
      // 
      // cboDeprMethod
      // 
      this.cboDeprMethod.AutoDisabledList = false;
      this.cboDeprMethod.AutoDisabledValue = false;
      this.cboDeprMethod.BindingSource = "mlist";
      this.cboDeprMethod.BindingSourceDisplayMember = "user62.mvalue";
      this.cboDeprMethod.BindingSourceValueMember = "user62.mvalue";
      this.cboDeprMethod.BindingValueSource = "cSched";
      this.cboDeprMethod.BindingValueSourceMember = "DeprMethod";
      this.cboDeprMethod.ControlID = new System.Guid("8aab6be1-9d3b-4c11-9e7f-94a508d38b18");
      this.cboDeprMethod.FieldNum = 62;
      this.cboDeprMethod.Location = new System.Drawing.Point(128, 88);
      this.cboDeprMethod.Name = "cboDeprMethod";
      this.cboDeprMethod.Size = new System.Drawing.Size(121, 21);
      this.cboDeprMethod.TabIndex = 11;
      // 
      // cboFirstYear
      // 
      this.cboFirstYear.AutoDisabledList = false;
      this.cboFirstYear.AutoDisabledValue = false;
      this.cboFirstYear.BindingSource = "mlist";
      this.cboFirstYear.BindingSourceDisplayMember = "user63.mvalue";
      this.cboFirstYear.BindingSourceValueMember = "user63.mvalue";
      this.cboFirstYear.BindingValueSource = "cSched";
      this.cboFirstYear.BindingValueSourceMember = "FirstYear";
      this.cboFirstYear.ControlID = new System.Guid("c6218d8f-cffd-42c9-a574-4fc97200ce60");
      this.cboFirstYear.FieldNum = 63;
      this.cboFirstYear.Location = new System.Drawing.Point(128, 120);
      this.cboFirstYear.Name = "cboFirstYear";
      this.cboFirstYear.Size = new System.Drawing.Size(121, 21);
      this.cboFirstYear.TabIndex = 12;
      // 
      // txtSchedName
      // 
      this.txtSchedName.BindingSource = "cSched";
      this.txtSchedName.BindingSourceMember = "SchedName";
      this.txtSchedName.ControlID = new System.Guid("1a1d7991-b6b2-45b1-aa0a-ef5e819d8cde");
      this.txtSchedName.Location = new System.Drawing.Point(128, 16);
      this.txtSchedName.Name = "txtSchedName";
      this.txtSchedName.ReadOnly = true;
      this.txtSchedName.Size = new System.Drawing.Size(152, 20);
      this.txtSchedName.TabIndex = 13;
      // 
      // chkSchedActive
      // 
      this.chkSchedActive.BindingSource = "cSched";
      this.chkSchedActive.BindingSourceMember = "SchedInactive";
      this.chkSchedActive.ControlID = new System.Guid("c0499e93-0c95-42eb-aff9-8e4359e2729c");
      this.chkSchedActive.Location = new System.Drawing.Point(8, 160);
      this.chkSchedActive.Name = "chkSchedActive";
      this.chkSchedActive.Size = new System.Drawing.Size(216, 24);
      this.chkSchedActive.TabIndex = 14;
      this.chkSchedActive.Text = "Set this schedule to be inactive";
      // 
      // btnSave
      // 
      this.btnSave.BindingProperty = "";
      this.btnSave.BindingSource = null;
      this.btnSave.BindingSourceMember = null;
      this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnSave.Location = new System.Drawing.Point(56, 240);
      this.btnSave.Name = "btnSave";
      this.btnSave.Size = new System.Drawing.Size(75, 23);
      this.btnSave.TabIndex = 20;
      this.btnSave.Text = "&Save";
      this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.BindingProperty = "";
      this.btnCancel.BindingSource = null;
      this.btnCancel.BindingSourceMember = null;
      this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
      this.btnCancel.Location = new System.Drawing.Point(168, 240);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 21;
      this.btnCancel.Text = "&Cancel";
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // lblStep1
      // 
      this.lblStep1.BindingSource = null;
      this.lblStep1.BindingSourceMember = null;
      this.lblStep1.ControlID = new System.Guid("7fef9ff4-bfd4-48d6-9920-cded66fa5179");
      this.lblStep1.Location = new System.Drawing.Point(24, 8);
      this.lblStep1.Name = "lblStep1";
      this.lblStep1.Size = new System.Drawing.Size(165, 13);
      this.lblStep1.TabIndex = 13;
      this.lblStep1.Text = "1. Select a depreciation schedule";
      // 
      // lblStep2
      // 
      this.lblStep2.BindingSource = null;
      this.lblStep2.BindingSourceMember = null;
      this.lblStep2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
      this.lblStep2.Location = new System.Drawing.Point(24, 32);
      this.lblStep2.Name = "lblStep2";
      this.lblStep2.Size = new System.Drawing.Size(257, 13);
      this.lblStep2.TabIndex = 14;
      this.lblStep2.Text = "2. Click on the Properties Tab to change any settings";
      // 
      // grpOptions
      // 
      this.grpOptions.Controls.Add(this.chkMining);
      this.grpOptions.Controls.Add(this.chkUnitsproduction);
      this.grpOptions.Controls.Add(this.chk13Period);
      this.grpOptions.Controls.Add(this.chk445);
      this.grpOptions.Controls.Add(this.chkLuxuryAuto);
      this.grpOptions.Location = new System.Drawing.Point(320, 8);
      this.grpOptions.Name = "grpOptions";
      this.grpOptions.Size = new System.Drawing.Size(176, 200);
      this.grpOptions.TabIndex = 22;
      this.grpOptions.TabStop = false;
      this.grpOptions.Text = "Options";
      // 
      // chkMining
      // 
      this.chkMining.BindingSource = "cSched";
      this.chkMining.BindingSourceMember = "MfgMining";
      this.chkMining.ControlID = new System.Guid("523fa5bb-b4b6-4df9-8003-8b1f8efd43ec");
      this.chkMining.Location = new System.Drawing.Point(48, 156);
      this.chkMining.Name = "chkMining";
      this.chkMining.Size = new System.Drawing.Size(100, 24);
      this.chkMining.TabIndex = 24;
      this.chkMining.Text = "Mining";
      // 
      // chkUnitsproduction
      // 
      this.chkUnitsproduction.BindingSource = "cSched";
      this.chkUnitsproduction.BindingSourceMember = "UnitsProduction";
      this.chkUnitsproduction.ControlID = new System.Guid("820fb655-90eb-4ca8-9ef3-4c6e05bf7e45");
      this.chkUnitsproduction.Location = new System.Drawing.Point(24, 124);
      this.chkUnitsproduction.Name = "chkUnitsproduction";
      this.chkUnitsproduction.Size = new System.Drawing.Size(124, 24);
      this.chkUnitsproduction.TabIndex = 23;
      this.chkUnitsproduction.Text = "Units of Production";
      // 
      // chk13Period
      // 
      this.chk13Period.BindingSource = "cSched";
      this.chk13Period.BindingSourceMember = "ThirteenPeriod";
      this.chk13Period.ControlID = new System.Guid("bb73a924-246f-4e06-9f41-244bf236ed29");
      this.chk13Period.Location = new System.Drawing.Point(48, 84);
      this.chk13Period.Name = "chk13Period";
      this.chk13Period.Size = new System.Drawing.Size(100, 24);
      this.chk13Period.TabIndex = 22;
      this.chk13Period.Text = "13 Period";
      // 
      // chk445
      // 
      this.chk445.BindingSource = "cSched";
      this.chk445.BindingSourceMember = "FourFourFive";
      this.chk445.ControlID = new System.Guid("9ed4d64f-c2d9-4fb1-be75-3b5654f63e75");
      this.chk445.Location = new System.Drawing.Point(24, 60);
      this.chk445.Name = "chk445";
      this.chk445.Size = new System.Drawing.Size(116, 24);
      this.chk445.TabIndex = 21;
      this.chk445.Text = "445 Accounting";
      // 
      // chkLuxuryAuto
      // 
      this.chkLuxuryAuto.BindingSource = "cSched";
      this.chkLuxuryAuto.BindingSourceMember = "LuxuryAuto";
      this.chkLuxuryAuto.ControlID = new System.Guid("046da840-a3ce-4da4-bf72-63ee9f81d9a9");
      this.chkLuxuryAuto.Location = new System.Drawing.Point(24, 20);
      this.chkLuxuryAuto.Name = "chkLuxuryAuto";
      this.chkLuxuryAuto.Size = new System.Drawing.Size(116, 24);
      this.chkLuxuryAuto.TabIndex = 20;
      this.chkLuxuryAuto.Text = "Luxury Auto";
      // 
      // cSchedMaintForm
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
      this.ClientSize = new System.Drawing.Size(560, 318);
      this.FocusOnNewControl = this.cboSchedType;
      this.Name = "cSchedMaintForm";
      this.Text = "Schedule Maintenance Form";
      ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
      this.TabControl.ResumeLayout(false);
      this.ListPage.ResumeLayout(false);
      this.PropertiesPage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grdSched)).EndInit();
      this.grpOptions.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    #region Events
    /// <summary>
    /// This handler only switches back to the list page and makes no call on oCsched, so nothing is
    /// written to storage here.
    /// </summary>
    private void btnSave_Click(object sender, System.EventArgs e)
    {
      this.TabControl.SelectedTab = this.ListPage;
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
      this.TabControl.SelectedTab = this.ListPage;
    }

    private void btnNew_Click(object sender, System.EventArgs e)
    {
      // Assumes the new row is the last one in the "cSched" table; with 3 rows the position
      // becomes 2. That row then gets this form's client number.
      BindingContext[oCsched.GetCurrentDataSet(), "cSched"].Position = oCsched.GetCurrentDataSet().Tables["cSched"].Rows.Count - 1;
      oCsched.DataRow["Clientid"] = ClientNumber;
      // The tab switch comes last so the properties page opens with the new row already selected
      // and stamped with the client.
      TabControl.SelectedTab = PropertiesPage;
    }
    #endregion
  }
}
