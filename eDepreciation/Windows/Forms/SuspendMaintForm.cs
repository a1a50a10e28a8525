/*
 * Edits the suspension rows of the asset in appSettings.Assetid through one asuspend business
 * object. The constructor registers it, builds controls bound to its asuspend table and loads the
 * asset's rows; the list page shows them read-only and the properties page edits the two dates.
 * New points the binding at the added row and fills its keys; the Save and Cancel handlers here
 * only return to the list page.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Maintenance form for the suspensions of the asset open on the asset form: the date its
    /// depreciation stops and the date it restarts. The calculation skips the suspended months.
    /// </summary>
    public class SuspendMaintForm : mmMaintenanceForm
    {
        private asuspend oSuspend;
        private mmDataGrid grdSuspend;
        private DataGridTableStyle SuspendTableStyle;
        private DataGridTextBoxColumn grcStartDate;
        private DataGridTextBoxColumn grcEndDate;
        private mmLabel lblStep1;
        private mmLabel lblStep2;
        private mmLabel lblStartDate;
        private mmLabel lblEndDate;
        private mmTextBox txtStartDate;
        private mmTextBox txtEndDate;
        private mmButtonSave btnSave;
        private mmButtonCancel btnCancel;
        private System.ComponentModel.IContainer components = null;

        public SuspendMaintForm()
        {
            // The controls bind to "asuspend", so the object is registered before they are built.
            oSuspend = (asuspend)RegisterPrimaryBizObj(new asuspend());
            InitializeComponent();
            oSuspend.GetSuspend(appSettings.Assetid);
            this.Text = "Suspend Maintenance - System Asset Number: " + appSettings.Assetid.ToString();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grdSuspend = new mmDataGrid();
            this.SuspendTableStyle = new DataGridTableStyle();
            this.grcStartDate = new DataGridTextBoxColumn();
            this.grcEndDate = new DataGridTextBoxColumn();
            this.lblStep1 = new mmLabel();
            this.lblStep2 = new mmLabel();
            this.lblStartDate = new mmLabel();
            this.lblEndDate = new mmLabel();
            this.txtStartDate = new mmTextBox();
            this.txtEndDate = new mmTextBox();
            this.btnSave = new mmButtonSave();
            this.btnCancel = new mmButtonCancel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSuspend)).BeginInit();
            this.SuspendLayout();
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.lblStep2);
            this.ListPage.Controls.Add(this.lblStep1);
            this.ListPage.Controls.Add(this.grdSuspend);
            this.ListPage.Controls.SetChildIndex(this.grdSuspend, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep1, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep2, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.Controls.Add(this.btnCancel);
            this.PropertiesPage.Controls.Add(this.btnSave);
            this.PropertiesPage.Controls.Add(this.txtEndDate);
            this.PropertiesPage.Controls.Add(this.txtStartDate);
            this.PropertiesPage.Controls.Add(this.lblEndDate);
            this.PropertiesPage.Controls.Add(this.lblStartDate);
            // 
            // btnNew
            // 
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
            // 
            // lblStep1
            // 
            this.lblStep1.BindingSource = null;
            this.lblStep1.BindingSourceMember = null;
            this.lblStep1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep1.Location = new System.Drawing.Point(16, 12);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(160, 13);
            this.lblStep1.TabIndex = 13;
            this.lblStep1.Text = "1. Select a suspension";
            // 
            // lblStep2
            // 
            this.lblStep2.BindingSource = null;
            this.lblStep2.BindingSourceMember = null;
            this.lblStep2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep2.Location = new System.Drawing.Point(16, 32);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(257, 13);
            this.lblStep2.TabIndex = 14;
            this.lblStep2.Text = "2. Click on the Properties Tab to change any settings";
            // 
            // grdSuspend
            // 
            this.grdSuspend.BindingSource = "asuspend";
            this.grdSuspend.BindingSourceMember = null;
            this.grdSuspend.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdSuspend.DataMember = "";
            this.grdSuspend.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdSuspend.Location = new System.Drawing.Point(16, 56);
            this.grdSuspend.Name = "grdSuspend";
            this.grdSuspend.ReadOnly = true;
            this.grdSuspend.Size = new System.Drawing.Size(280, 200);
            this.grdSuspend.TabIndex = 12;
            this.grdSuspend.TableStyles.AddRange(new DataGridTableStyle[] {this.SuspendTableStyle});
            // 
            // SuspendTableStyle
            // 
            this.SuspendTableStyle.DataGrid = this.grdSuspend;
            this.SuspendTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {this.grcStartDate, this.grcEndDate});
            this.SuspendTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.SuspendTableStyle.MappingName = "asuspend";
            this.SuspendTableStyle.ReadOnly = true;
            // 
            // grcStartDate
            // 
            this.grcStartDate.Format = "d";
            this.grcStartDate.HeaderText = "Suspend Date";
            this.grcStartDate.MappingName = "startdate";
            this.grcStartDate.Width = 110;
            // 
            // grcEndDate
            // 
            this.grcEndDate.Format = "d";
            this.grcEndDate.HeaderText = "Restart Date";
            this.grcEndDate.MappingName = "enddate";
            this.grcEndDate.Width = 110;
            // 
            // lblStartDate
            // 
            this.lblStartDate.BindingSource = null;
            this.lblStartDate.BindingSourceMember = null;
            this.lblStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStartDate.Location = new System.Drawing.Point(24, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(80, 13);
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "Suspend Date";
            // 
            // lblEndDate
            // 
            this.lblEndDate.BindingSource = null;
            this.lblEndDate.BindingSourceMember = null;
            this.lblEndDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblEndDate.Location = new System.Drawing.Point(24, 64);
            this.lblEndDate.Name = "lblEndDate";
            this.lblEndDate.Size = new System.Drawing.Size(80, 13);
            this.lblEndDate.TabIndex = 7;
            this.lblEndDate.Text = "Restart Date";
            // 
            // txtStartDate
            // 
            this.txtStartDate.BindingSource = "asuspend";
            this.txtStartDate.BindingSourceMember = "startdate";
            this.txtStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtStartDate.Format = "d";
            this.txtStartDate.Location = new System.Drawing.Point(120, 22);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(87, 20);
            this.txtStartDate.TabIndex = 4;
            // 
            // txtEndDate
            // 
            this.txtEndDate.BindingSource = "asuspend";
            this.txtEndDate.BindingSourceMember = "enddate";
            this.txtEndDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtEndDate.Format = "d";
            this.txtEndDate.Location = new System.Drawing.Point(120, 62);
            this.txtEndDate.Name = "txtEndDate";
            this.txtEndDate.Size = new System.Drawing.Size(87, 20);
            this.txtEndDate.TabIndex = 5;
            // 
            // btnSave
            // 
            this.btnSave.BindingProperty = "";
            this.btnSave.BindingSource = null;
            this.btnSave.BindingSourceMember = null;
            this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSave.FlatStyle = FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(56, 120);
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
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(168, 120);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SuspendMaintForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 310);
            this.FocusOnNewControl = this.txtStartDate;
            this.Name = "SuspendMaintForm";
            this.Text = "Suspend Maintenance";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSuspend)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only changes the tab; no saving is done in this handler.
            TabControl.SelectedTab = this.ListPage;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            TabControl.SelectedTab = this.ListPage;
        }

        /// <summary>
        /// The new row, added last by the New button, belongs to the open asset and is suspended
        /// from today until a restart date is given.
        /// </summary>
        private void btnNew_Click_1(object sender, EventArgs e)
        {
            // Points the form's binding at the last asuspend row, e.g. position 2 when there are 3
            // rows, so the edited row is the one New just added.
            BindingContext[oSuspend.GetCurrentDataSet(), "asuspend"].Position = oSuspend.GetCurrentDataSet().Tables["asuspend"].Rows.Count - 1;
            // Assetid and ClientId are read at click time, not kept from when the form opened.
            oSuspend.DataRow["assetid"] = appSettings.Assetid;
            // DateTime.Today carries no time part, so the suspension starts at midnight of the
            // current day.
            oSuspend.DataRow["startdate"] = DateTime.Today;
            oSuspend.DataRow["Client_Id"] = appSettings.ClientId;
            TabControl.SelectedTab = this.PropertiesPage;
        }
    }
}
