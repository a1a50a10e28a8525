/*
 * Shows the roles of a role business object in a read-only grid on the list page and edits the
 * current role's description on the properties page. The constructor creates and registers the
 * object at run time, then builds every control's binding path from the table and description
 * field names the object reports, and loads all roles. Save goes back to the list only when the
 * rules pass, and cancel always goes back.
 */
namespace MiraLix.MM.Main.Windows.Forms {
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MiraLix.MM.Main;
	using MiraLix.MM.Main.Business;
	using MiraLix.MM.Main.Security;

	/// <summary>
	/// Maintenance form for the roles table: the list page shows the role descriptions in a grid,
	/// and the properties page edits the description of the current role.
	/// </summary>
	public class mmRolesForm : mmMaintenanceForm {
		protected mmRole oRole;

		protected mmButtonSave btnSave;
		protected mmButtonCancel btnCancel;
		protected mmGroupBox grpRoleProperties;
		protected mmLabel lblDescription;
		protected mmTextBox txtDescription;
		protected mmDataGrid grdRoles;
		protected System.Windows.Forms.DataGridTableStyle RoleTableStyle;
		protected System.Windows.Forms.DataGridTextBoxColumn Description;

		private System.ComponentModel.Container components = null;

		public mmRolesForm() {
			// The business object is created only at run time, so the designer can open the form.
			if(mmAppBase.IsRunning) {
				oRole = mmAppBase.Factory.CreateRoleObject();
				RegisterPrimaryBizObj(oRole);
			}

			// This must run before the binding code below, because it creates the controls and
			// sets each BindingSourceMember to null, which would overwrite earlier values.
			InitializeComponent();

			// The binding paths use the names the business object reports, e.g. "Roles.dvRoles".
			if(mmAppBase.IsRunning) {
				string belName = oRole.TableName + ".dv" + oRole.TableName;

				// These names replace the designer's literal "Description" mapping, so the grid
				// follows whatever table and field the role object reports.
				RoleTableStyle.MappingName = oRole.TableName;
				Description.MappingName = oRole.DescriptionField;

				grdRoles.BindingSourceMember = belName;
				btnDelete.BindingSourceMember = belName;
				btnNew.BindingSourceMember = belName;
				btnCancel.BindingSourceMember = belName;
				btnSave.BindingSourceMember = belName;
				txtDescription.BindingSourceMember = belName + "." + oRole.DescriptionField;

				NavControl = grdRoles;

				// Rows are retrieved only after every binding path and the navigation control are
				// set.
				oRole.GetAllRoles();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent() {
			this.grdRoles = new mmDataGrid();
			this.RoleTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.Description = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnSave = new mmButtonSave();
			this.btnCancel = new mmButtonCancel();
			this.grpRoleProperties = new mmGroupBox();
			this.lblDescription = new mmLabel();
			this.txtDescription = new mmTextBox();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdRoles)).BeginInit();
			this.grpRoleProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Location = new System.Drawing.Point(8, 7);
			this.TabControl.Size = new System.Drawing.Size(496, 353);
			// 
			// ListPage
			// 
			this.ListPage.Controls.Add(this.grdRoles);
			this.ListPage.Size = new System.Drawing.Size(488, 327);
			this.ListPage.Controls.SetChildIndex(this.grdRoles, 0);
			// 
			// PropertiesPage
			// 
			this.PropertiesPage.Controls.Add(this.grpRoleProperties);
			this.PropertiesPage.Controls.Add(this.btnCancel);
			this.PropertiesPage.Controls.Add(this.btnSave);
			this.PropertiesPage.Size = new System.Drawing.Size(488, 327);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(376, 260);
			this.btnClose.Size = new System.Drawing.Size(75, 27);
			// 
			// btnDelete
			// 
			this.btnDelete.BindingSource = "mmRole";
			this.btnDelete.Location = new System.Drawing.Point(376, 112);
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			// 
			// btnNew
			// 
			this.btnNew.BindingSource = "mmRole";
			this.btnNew.Location = new System.Drawing.Point(376, 72);
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			// 
			// grdRoles
			// 
			this.grdRoles.AddRowsWithDownArrow = false;
			this.grdRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdRoles.BindingSource = "mmRole";
			this.grdRoles.BindingSourceMember = null;
			this.grdRoles.DataMember = "";
			this.grdRoles.Location = new System.Drawing.Point(16, 32);
			this.grdRoles.Name = "grdRoles";
			this.grdRoles.Size = new System.Drawing.Size(340, 273);
			this.grdRoles.TabIndex = 0;
			this.grdRoles.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																												 this.RoleTableStyle});
			// 
			// RoleTableStyle
			// 
			this.RoleTableStyle.DataGrid = this.grdRoles;
			this.RoleTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																																			 this.Description});
			// 
			// Description
			// 
			this.Description.HeaderText = "Description";
			this.Description.MappingName = "Description";
			this.Description.NullText = "";
			this.Description.ReadOnly = true;
			this.Description.Width = 300;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.BindingProperty = "";
			this.btnSave.BindingSource = "mmRole";
			this.btnSave.BindingSourceMember = null;
			this.btnSave.Location = new System.Drawing.Point(164, 288);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(72, 24);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnCancel.BindingProperty = "";
			this.btnCancel.BindingSource = "mmRole";
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.Location = new System.Drawing.Point(252, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpRoleProperties
			// 
			this.grpRoleProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpRoleProperties.Controls.Add(this.lblDescription);
			this.grpRoleProperties.Controls.Add(this.txtDescription);
			this.grpRoleProperties.Location = new System.Drawing.Point(24, 40);
			this.grpRoleProperties.Name = "grpRoleProperties";
			this.grpRoleProperties.Size = new System.Drawing.Size(440, 216);
			this.grpRoleProperties.TabIndex = 0;
			this.grpRoleProperties.TabStop = false;
			// 
			// lblDescription
			// 
			this.lblDescription.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
			this.lblDescription.Location = new System.Drawing.Point(36, 43);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(74, 13);
			this.lblDescription.TabIndex = 0;
			this.lblDescription.Text = "Description:";
			// 
			// txtDescription
			// 
			this.txtDescription.BindingSource = "mmRole";
			this.txtDescription.BindingSourceMember = null;
			this.txtDescription.Location = new System.Drawing.Point(120, 40);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(272, 21);
			this.txtDescription.TabIndex = 1;
			// 
			// mmRolesForm
			// 
			this.AddDescToFormTitle = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(512, 366);
			this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnMainForm;
			this.FocusOnCancelControl = btnNew;
			this.FocusOnLoadControl = btnNew;
			this.FocusOnNewControl = txtDescription;
			this.FocusOnSaveControl = btnNew;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "mmRolesForm";
			this.Text = "Roles";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdRoles)).EndInit();
			this.grpRoleProperties.ResumeLayout(false);
			this.grpRoleProperties.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		// Events
		protected virtual void btnSave_Click(object sender, EventArgs e) {
			// A failed save keeps the edits on screen.
			if(btnSave.Result == mmSaveDataResult.RulesPassed)
				TabControl.SelectedTab = ListPage;
		}

		/// <summary>
		/// Unlike save, cancel switches back to the list page whatever the result.
		/// </summary>
		protected virtual void btnCancel_Click(object sender, System.EventArgs e) {
			TabControl.SelectedTab = ListPage;
		}
	}
}
