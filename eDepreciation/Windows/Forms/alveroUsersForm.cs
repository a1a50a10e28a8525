/*
 * Extends the base users form with a Settings tab whose text boxes are bound to per-user fields of
 * the mmUser business object. The constructor publishes the form through AppDesktop.oUsersForm,
 * which the closing handler clears. It also registers and loads FilterHeader and ColumnDetail
 * records, which fill the filter, columns and sort combos. Picking a combo entry copies its text
 * into the matching bound text box, and that text is what gets stored. With an SqlCE database,
 * adding and deleting users is turned off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Security;

using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;


namespace ALVERO.Briravel.Windows.Forms
{
	public class alveroUsersForm : mmUsersForm
	{
		// Declare local variables
		private mmUserRules oUserRoles;

		// Declare any Business Objects, Collections and DataViews
		private FilterHeader oFilterHeader;
		private ColumnDetail oColumnHeader;

		// Declare any Views
		#region Declare Views
		private TabPage SettingsPage;
		private mmTextBox txtStart;
		private mmLabel lblStart;
		private mmTextBox txtDatabase;
		private mmLabel lblDatabase;
		private mmTextBox txtSort;
		private mmLabel lblSort;
		private mmTextBox txtColumns;
		private mmLabel lblColumns;
		private mmTextBox txtFilter;
		private mmLabel lblFilter;
		private mmTextBox txtSchedule;
		private mmLabel lblSchedule;
		private mmButtonSave btnSaveSettings;
		private mmButtonCancel btnCancelSettings;
		private mmComboBox cboFilter;
		private mmComboBox cboColumns;
		private mmComboBox cboSort;
		private mmComboBox cboStart;
		private mmComboBox cboAssetView;
		private mmTextBox txtAssetView;
		private mmLabel lblAssetView;
		private mmTextBox txtSecurity;
		private mmLabel lblSecurity;
		#endregion

		private System.ComponentModel.Container components = null;

		public alveroUsersForm()
		{
			this.components = null;

				// Register form
			AppDesktop.oUsersForm = this;

			oFilterHeader = (FilterHeader) this.RegisterBizObj(new FilterHeader());
			oColumnHeader = (ColumnDetail) this.RegisterBizObj(new ColumnDetail());

			InitializeComponent();

			// Filter headers are loaded only while the filter combo has no selection.
			if (cboFilter.SelectedIndex == -1)
			{
				oFilterHeader.GetAllRecs("Head0");
			}

			oColumnHeader.GetAllRecs();
	
			// Disable New for SQL CE
			//

			if (appSettings.SqlType == "SqlCE")
			{
				// Under SqlCE, new and delete stay disabled for the life of this form.
				btnNew.Enabled = false;
				btnDelete.Enabled = false;
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void btnSaveRoles_Click(object sender, System.EventArgs e)
		{
		}

		#region Views
		//
		// User specific views
		//
								
		// Settings page
		//
		private void InitializeComponent()
		{
			this.SettingsPage = new System.Windows.Forms.TabPage();
			this.txtSecurity = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblSecurity = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboAssetView = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.txtAssetView = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblAssetView = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboStart = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboSort = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboColumns = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.btnCancelSettings = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.btnSaveSettings = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.txtDatabase = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblDatabase = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtSort = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblSort = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtColumns = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblColumns = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtFilter = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblFilter = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtSchedule = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblSchedule = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtStart = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblStart = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.grpUserProperties.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
			this.RolesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			this.SettingsPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.SettingsPage);
			this.TabControl.Controls.SetChildIndex(this.SettingsPage, 0);
			this.TabControl.Controls.SetChildIndex(this.RolesPage, 0);
			this.TabControl.Controls.SetChildIndex(this.PropertiesPage, 0);
			this.TabControl.Controls.SetChildIndex(this.ListPage, 0);
			// 
			// SettingsPage
			// 
			this.SettingsPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.SettingsPage.Controls.Add(this.txtSecurity);
			this.SettingsPage.Controls.Add(this.lblSecurity);
			this.SettingsPage.Controls.Add(this.cboAssetView);
			this.SettingsPage.Controls.Add(this.txtAssetView);
			this.SettingsPage.Controls.Add(this.lblAssetView);
			this.SettingsPage.Controls.Add(this.cboStart);
			this.SettingsPage.Controls.Add(this.cboSort);
			this.SettingsPage.Controls.Add(this.cboColumns);
			this.SettingsPage.Controls.Add(this.cboFilter);
			this.SettingsPage.Controls.Add(this.btnCancelSettings);
			this.SettingsPage.Controls.Add(this.btnSaveSettings);
			this.SettingsPage.Controls.Add(this.txtDatabase);
			this.SettingsPage.Controls.Add(this.lblDatabase);
			this.SettingsPage.Controls.Add(this.txtSort);
			this.SettingsPage.Controls.Add(this.lblSort);
			this.SettingsPage.Controls.Add(this.txtColumns);
			this.SettingsPage.Controls.Add(this.lblColumns);
			this.SettingsPage.Controls.Add(this.txtFilter);
			this.SettingsPage.Controls.Add(this.lblFilter);
			this.SettingsPage.Controls.Add(this.txtSchedule);
			this.SettingsPage.Controls.Add(this.lblSchedule);
			this.SettingsPage.Controls.Add(this.txtStart);
			this.SettingsPage.Controls.Add(this.lblStart);
			this.SettingsPage.Location = new System.Drawing.Point(4, 22);
			this.SettingsPage.Name = "SettingsPage";
			this.SettingsPage.Size = new System.Drawing.Size(488, 327);
			this.SettingsPage.TabIndex = 3;
			this.SettingsPage.Text = "Settings";
			// 
			// txtSecurity
			// 
			this.txtSecurity.BindingSource = "mmUser";
			this.txtSecurity.BindingSourceMember = "Users.dvUsers.Other1";
			this.txtSecurity.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtSecurity.Location = new System.Drawing.Point(128, 230);
			this.txtSecurity.Name = "txtSecurity";
			this.txtSecurity.Size = new System.Drawing.Size(159, 21);
			this.txtSecurity.TabIndex = 54;
			// 
			// lblSecurity
			// 
			this.lblSecurity.BindingSource = null;
			this.lblSecurity.BindingSourceMember = null;
			this.lblSecurity.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSecurity.Location = new System.Drawing.Point(20, 233);
			this.lblSecurity.Name = "lblSecurity";
			this.lblSecurity.Size = new System.Drawing.Size(73, 13);
			this.lblSecurity.TabIndex = 53;
			this.lblSecurity.Text = "Security Filter";
			// 
			// cboAssetView
			// 
			this.cboAssetView.AutoDisabledList = false;
			this.cboAssetView.AutoDisabledValue = false;
			this.cboAssetView.BindingSource = null;
			this.cboAssetView.BindingSourceDisplayMember = null;
			this.cboAssetView.BindingSourceValueMember = null;
			this.cboAssetView.BindingValueSource = null;
			this.cboAssetView.BindingValueSourceMember = null;
			this.cboAssetView.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboAssetView.Items.AddRange(new object[] {
															  "AllAssets",
															  "activeAssets",
															  "FullyDepreciated",
															  "acquisition",
															  "Sales",
															  "Disposals",
															  "Transfers"});
			this.cboAssetView.Location = new System.Drawing.Point(316, 197);
			this.cboAssetView.Name = "cboAssetView";
			this.cboAssetView.Size = new System.Drawing.Size(152, 21);
			this.cboAssetView.TabIndex = 52;
			this.cboAssetView.SelectedIndexChanged += new System.EventHandler(this.cboAssetView_SelectedIndexChanged);
			// 
			// txtAssetView
			// 
			this.txtAssetView.BindingSource = "mmUser";
			this.txtAssetView.BindingSourceMember = "Users.dvUsers.DefaultView";
			this.txtAssetView.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtAssetView.Location = new System.Drawing.Point(128, 197);
			this.txtAssetView.Name = "txtAssetView";
			this.txtAssetView.Size = new System.Drawing.Size(159, 21);
			this.txtAssetView.TabIndex = 51;
			// 
			// lblAssetView
			// 
			this.lblAssetView.BindingSource = null;
			this.lblAssetView.BindingSourceMember = null;
			this.lblAssetView.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblAssetView.Location = new System.Drawing.Point(20, 200);
			this.lblAssetView.Name = "lblAssetView";
			this.lblAssetView.Size = new System.Drawing.Size(59, 13);
			this.lblAssetView.TabIndex = 50;
			this.lblAssetView.Text = "Asset View";
			// 
			// cboStart
			// 
			this.cboStart.AutoDisabledList = false;
			this.cboStart.AutoDisabledValue = false;
			this.cboStart.BindingSource = null;
			this.cboStart.BindingSourceDisplayMember = null;
			this.cboStart.BindingSourceValueMember = null;
			this.cboStart.BindingValueSource = null;
			this.cboStart.BindingValueSourceMember = null;
			this.cboStart.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboStart.Items.AddRange(new object[] {
														  "Home",
														  "Browse",
														  "Fields"});
			this.cboStart.Location = new System.Drawing.Point(316, 17);
			this.cboStart.Name = "cboStart";
			this.cboStart.Size = new System.Drawing.Size(92, 21);
			this.cboStart.TabIndex = 49;
			this.cboStart.SelectedIndexChanged += new System.EventHandler(this.cboStart_SelectedIndexChanged);
			// 
			// cboSort
			// 
			this.cboSort.AutoDisabledList = false;
			this.cboSort.AutoDisabledValue = false;
			this.cboSort.BindingSource = "ColumnDetail";
			this.cboSort.BindingSourceDisplayMember = "SortHeader.ColumnsDescription";
			this.cboSort.BindingSourceValueMember = "SortHeader.ColumnDetailNum";
			this.cboSort.BindingValueSource = null;
			this.cboSort.BindingValueSourceMember = null;
			this.cboSort.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboSort.Location = new System.Drawing.Point(316, 137);
			this.cboSort.Name = "cboSort";
			this.cboSort.Size = new System.Drawing.Size(152, 21);
			this.cboSort.TabIndex = 48;
			this.cboSort.SelectedIndexChanged += new System.EventHandler(this.cboSort_SelectedIndexChanged);
			// 
			// cboColumns
			// 
			this.cboColumns.AutoDisabledList = false;
			this.cboColumns.AutoDisabledValue = false;
			this.cboColumns.BindingSource = "ColumnDetail";
			this.cboColumns.BindingSourceDisplayMember = "ColHeader.ColumnsDescription";
			this.cboColumns.BindingSourceValueMember = "ColHeader.ColumnsDescription";
			this.cboColumns.BindingValueSource = null;
			this.cboColumns.BindingValueSourceMember = null;
			this.cboColumns.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboColumns.Location = new System.Drawing.Point(316, 107);
			this.cboColumns.Name = "cboColumns";
			this.cboColumns.Size = new System.Drawing.Size(152, 21);
			this.cboColumns.TabIndex = 47;
			this.cboColumns.SelectedIndexChanged += new System.EventHandler(this.cboColumns_SelectedIndexChanged);
			// 
			// cboFilter
			// 
			this.cboFilter.AutoDisabledList = false;
			this.cboFilter.AutoDisabledValue = false;
			this.cboFilter.BindingSource = "FilterHeader";
			this.cboFilter.BindingSourceDisplayMember = "HeaderName";
			this.cboFilter.BindingSourceValueMember = "FilterHeaderNum";
			this.cboFilter.BindingValueSource = null;
			this.cboFilter.BindingValueSourceMember = null;
			this.cboFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboFilter.Location = new System.Drawing.Point(316, 77);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new System.Drawing.Size(152, 21);
			this.cboFilter.TabIndex = 45;
			this.cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
			// 
			// btnCancelSettings
			// 
			this.btnCancelSettings.BindingProperty = "";
			this.btnCancelSettings.BindingSource = null;
			this.btnCancelSettings.BindingSourceMember = null;
			this.btnCancelSettings.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancelSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancelSettings.Location = new System.Drawing.Point(246, 290);
			this.btnCancelSettings.Name = "btnCancelSettings";
			this.btnCancelSettings.Size = new System.Drawing.Size(75, 23);
			this.btnCancelSettings.TabIndex = 43;
			this.btnCancelSettings.Text = "&Cancel";
			// 
			// btnSaveSettings
			// 
			this.btnSaveSettings.BindingProperty = "";
			this.btnSaveSettings.BindingSource = null;
			this.btnSaveSettings.BindingSourceMember = null;
			this.btnSaveSettings.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSaveSettings.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveSettings.Location = new System.Drawing.Point(143, 290);
			this.btnSaveSettings.Name = "btnSaveSettings";
			this.btnSaveSettings.Size = new System.Drawing.Size(75, 23);
			this.btnSaveSettings.TabIndex = 42;
			this.btnSaveSettings.Text = "&Save";
			// 
			// txtDatabase
			// 
			this.txtDatabase.BindingSource = "mmUser";
			this.txtDatabase.BindingSourceMember = "Users.dvUsers.DefaultDatabase";
			this.txtDatabase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDatabase.Location = new System.Drawing.Point(128, 167);
			this.txtDatabase.Name = "txtDatabase";
			this.txtDatabase.Size = new System.Drawing.Size(159, 21);
			this.txtDatabase.TabIndex = 41;
			// 
			// lblDatabase
			// 
			this.lblDatabase.BindingSource = null;
			this.lblDatabase.BindingSourceMember = null;
			this.lblDatabase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDatabase.Location = new System.Drawing.Point(20, 170);
			this.lblDatabase.Name = "lblDatabase";
			this.lblDatabase.Size = new System.Drawing.Size(91, 13);
			this.lblDatabase.TabIndex = 40;
			this.lblDatabase.Text = "Default Database";
			// 
			// txtSort
			// 
			this.txtSort.BindingSource = "mmUser";
			this.txtSort.BindingSourceMember = "Users.dvUsers.DefaultSort";
			this.txtSort.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtSort.Location = new System.Drawing.Point(128, 137);
			this.txtSort.Name = "txtSort";
			this.txtSort.Size = new System.Drawing.Size(159, 21);
			this.txtSort.TabIndex = 39;
			// 
			// lblSort
			// 
			this.lblSort.BindingSource = null;
			this.lblSort.BindingSourceMember = null;
			this.lblSort.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSort.Location = new System.Drawing.Point(20, 140);
			this.lblSort.Name = "lblSort";
			this.lblSort.Size = new System.Drawing.Size(65, 13);
			this.lblSort.TabIndex = 38;
			this.lblSort.Text = "Default Sort";
			// 
			// txtColumns
			// 
			this.txtColumns.BindingSource = "mmUser";
			this.txtColumns.BindingSourceMember = "Users.dvUsers.DefaultColumns";
			this.txtColumns.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtColumns.Location = new System.Drawing.Point(128, 107);
			this.txtColumns.Name = "txtColumns";
			this.txtColumns.Size = new System.Drawing.Size(159, 21);
			this.txtColumns.TabIndex = 37;
			// 
			// lblColumns
			// 
			this.lblColumns.BindingSource = null;
			this.lblColumns.BindingSourceMember = null;
			this.lblColumns.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblColumns.Location = new System.Drawing.Point(20, 110);
			this.lblColumns.Name = "lblColumns";
			this.lblColumns.Size = new System.Drawing.Size(85, 13);
			this.lblColumns.TabIndex = 36;
			this.lblColumns.Text = "Default Columns";
			// 
			// txtFilter
			// 
			this.txtFilter.BindingSource = "mmUser";
			this.txtFilter.BindingSourceMember = "Users.dvUsers.DefaultFilter";
			this.txtFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtFilter.Location = new System.Drawing.Point(128, 77);
			this.txtFilter.Name = "txtFilter";
			this.txtFilter.Size = new System.Drawing.Size(159, 21);
			this.txtFilter.TabIndex = 35;
			// 
			// lblFilter
			// 
			this.lblFilter.BindingSource = null;
			this.lblFilter.BindingSourceMember = null;
			this.lblFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblFilter.Location = new System.Drawing.Point(20, 80);
			this.lblFilter.Name = "lblFilter";
			this.lblFilter.Size = new System.Drawing.Size(69, 13);
			this.lblFilter.TabIndex = 34;
			this.lblFilter.Text = "Default Filter";
			// 
			// txtSchedule
			// 
			this.txtSchedule.BindingSource = "mmUser";
			this.txtSchedule.BindingSourceMember = "Users.dvUsers.DefaultSchedule";
			this.txtSchedule.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtSchedule.Location = new System.Drawing.Point(128, 47);
			this.txtSchedule.Name = "txtSchedule";
			this.txtSchedule.Size = new System.Drawing.Size(80, 21);
			this.txtSchedule.TabIndex = 33;
			// 
			// lblSchedule
			// 
			this.lblSchedule.BindingSource = null;
			this.lblSchedule.BindingSourceMember = null;
			this.lblSchedule.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSchedule.Location = new System.Drawing.Point(20, 50);
			this.lblSchedule.Name = "lblSchedule";
			this.lblSchedule.Size = new System.Drawing.Size(88, 13);
			this.lblSchedule.TabIndex = 32;
			this.lblSchedule.Text = "Default Schedule";
			// 
			// txtStart
			// 
			this.txtStart.BindingSource = "mmUser";
			this.txtStart.BindingSourceMember = "Users.dvUsers.StartPage";
			this.txtStart.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtStart.Location = new System.Drawing.Point(128, 17);
			this.txtStart.Name = "txtStart";
			this.txtStart.Size = new System.Drawing.Size(120, 21);
			this.txtStart.TabIndex = 31;
			// 
			// lblStart
			// 
			this.lblStart.BindingSource = null;
			this.lblStart.BindingSourceMember = null;
			this.lblStart.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblStart.Location = new System.Drawing.Point(20, 20);
			this.lblStart.Name = "lblStart";
			this.lblStart.Size = new System.Drawing.Size(58, 13);
			this.lblStart.TabIndex = 30;
			this.lblStart.Text = "Start Page";
			// 
			// alveroUsersForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(512, 366);
			this.Name = "alveroUsersForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.alveroUsersForm_FormClosing);
			this.grpUserProperties.ResumeLayout(false);
			this.grpUserProperties.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
			this.RolesPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			this.SettingsPage.ResumeLayout(false);
			this.SettingsPage.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		
		private void alveroUsersForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Clears the reference set in the constructor, so AppDesktop.oUsersForm does not point
			// at a closed form.
			AppDesktop.oUsersForm = null;
		}

		#region Settings Combos

		/// <summary>
		/// The combo only offers choices; the bound text box holds the value that gets saved. The
		/// box, which does not have the focus, is not validated, so its binding writes the value.
		/// </summary>
		private void cboStart_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtStart.Text = cboStart.Text;
			this.txtStart.DataBindings[0].WriteValue();
		}


		/// <summary>
		/// Only the text is copied here; unlike start page and asset view, no WriteValue is forced.
		/// The combo shows HeaderName, so the text box gets the header name rather than
		/// FilterHeaderNum.
		/// </summary>
		private void cboFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtFilter.Text = cboFilter.Text;
		}

		private void cboColumns_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtColumns.Text = cboColumns.Text;
		}

		/// <summary>
		/// The sort combo displays ColumnsDescription, so the description is copied, not
		/// ColumnDetailNum.
		/// </summary>
		private void cboSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtSort.Text = cboSort.Text;
		}

		private void cboAssetView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.txtAssetView.Text = cboAssetView.Text;
			this.txtAssetView.DataBindings[0].WriteValue();
		}
		#endregion

	}
}
