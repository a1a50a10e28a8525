/*
 * A Windows Forms maintenance screen for one client's cYear records. The list page shows them in a
 * read-only grid, and the properties page edits StartDate and EndDate through text boxes bound to
 * the "cYear" table by name. The constructor registers a cYear business object as primary, builds
 * the controls, then loads that client's records. New stamps the client id and moves binding to
 * the last row, while Save and Cancel here only switch back to the list page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;


namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Maintenance form for a client's short years.
	/// </summary>
	public class cShortYearForm : mmMaintenanceForm
	{
		private cYear		oCyear;
		System.Data.DataSet dsCyear;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtStartDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblStartDate;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtEndDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblEndDate;
		private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdShortYear; 
		/// <summary>
		/// Set once by the constructor and written into the Clientid column by btnNew_Click.
		/// </summary>
		private int ClientNumber = 0;

		private System.ComponentModel.IContainer components = null;

		public cShortYearForm(int iClient)
		{
			ClientNumber = iClient;
			oCyear	 =(cYear)RegisterPrimaryBizObj (new cYear());
			InitializeComponent();
			dsCyear = oCyear.GetAllRecs(iClient);
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.grdShortYear = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
			this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.txtStartDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblStartDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtEndDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblEndDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdShortYear)).BeginInit();
			this.SuspendLayout();
			// 
			// ListPage
			// 
			this.ListPage.Controls.Add(this.grdShortYear);
			this.ListPage.Controls.SetChildIndex(this.grdShortYear, 0);
			this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
			this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
			this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
			// 
			// PropertiesPage
			// 
			this.PropertiesPage.Controls.Add(this.txtEndDate);
			this.PropertiesPage.Controls.Add(this.lblEndDate);
			this.PropertiesPage.Controls.Add(this.btnCancel);
			this.PropertiesPage.Controls.Add(this.btnSave);
			this.PropertiesPage.Controls.Add(this.txtStartDate);
			this.PropertiesPage.Controls.Add(this.lblStartDate);
			// 
			// btnNew
			// 
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// grdShortYear
			// 
			this.grdShortYear.AddRowsWithDownArrow = false;
			this.grdShortYear.BindingSource = "cYear";
			this.grdShortYear.BindingSourceMember = null;
			this.grdShortYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grdShortYear.DataMember = "";
			this.grdShortYear.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdShortYear.Location = new System.Drawing.Point(16, 39);
			this.grdShortYear.Name = "grdShortYear";
			this.grdShortYear.ReadOnly = true;
			this.grdShortYear.Size = new System.Drawing.Size(280, 197);
			this.grdShortYear.TabIndex = 12;
			// 
			// btnCancel
			// 
			this.btnCancel.BindingProperty = "";
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(223, 244);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 26;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BindingProperty = "";
			this.btnSave.BindingSource = null;
			this.btnSave.BindingSourceMember = null;
			this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(111, 244);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 25;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// txtStartDate
			// 
			this.txtStartDate.BindingSource = "cYear";
			this.txtStartDate.BindingSourceMember = "StartDate";
			this.txtStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtStartDate.Format = "d";
			this.txtStartDate.Location = new System.Drawing.Point(96, 20);
			this.txtStartDate.Name = "txtStartDate";
			this.txtStartDate.Size = new System.Drawing.Size(72, 20);
			this.txtStartDate.TabIndex = 23;
			// 
			// lblStartDate
			// 
			this.lblStartDate.BindingSource = null;
			this.lblStartDate.BindingSourceMember = null;
			this.lblStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblStartDate.Location = new System.Drawing.Point(24, 20);
			this.lblStartDate.Name = "lblStartDate";
			this.lblStartDate.Size = new System.Drawing.Size(55, 13);
			this.lblStartDate.TabIndex = 22;
			this.lblStartDate.Text = "Start Date";
			// 
			// txtEndDate
			// 
			this.txtEndDate.BindingSource = "cYear";
			this.txtEndDate.BindingSourceMember = "EndDate";
			this.txtEndDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtEndDate.Format = "d";
			this.txtEndDate.Location = new System.Drawing.Point(96, 56);
			this.txtEndDate.Name = "txtEndDate";
			this.txtEndDate.Size = new System.Drawing.Size(72, 20);
			this.txtEndDate.TabIndex = 24;
			// 
			// lblEndDate
			// 
			this.lblEndDate.BindingSource = null;
			this.lblEndDate.BindingSourceMember = null;
			this.lblEndDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblEndDate.Location = new System.Drawing.Point(24, 56);
			this.lblEndDate.Name = "lblEndDate";
			this.lblEndDate.Size = new System.Drawing.Size(52, 13);
			this.lblEndDate.TabIndex = 26;
			this.lblEndDate.Text = "End Date";
			// 
			// cShortYearForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(416, 326);
			this.Name = "cShortYearForm";
			this.Text = "Short Year Maintenance";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			this.PropertiesPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdShortYear)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			TabControl.SelectedTab = ListPage;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			TabControl.SelectedTab = ListPage;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			int iRows = 0;
			((MiraLix.MM.Main.Business.mmBusinessObject)(this.oCyear)).DataRow["Clientid"] = System.Convert.ToInt32(ClientNumber);
			
			// The position becomes Rows.Count - 1, the last row: with 3 rows it is 2, and with
			// none it is -1.
			iRows = ((MiraLix.MM.Main.Business.mmBusinessObject)(this.oCyear)).GetCurrentDataSet().Tables["cYear"].Rows.Count;
			this.BindingContext[((MiraLix.MM.Main.Business.mmBusinessObject)(this.oCyear)).GetCurrentDataSet(), "cYear"].Position = iRows-1;
		}
	}
}
