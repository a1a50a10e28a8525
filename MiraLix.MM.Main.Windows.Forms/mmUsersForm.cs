/*
 * A maintenance form for user records. The constructor creates a user business object and a role
 * business object, and registers the role object as a child of the user object. After
 * InitializeComponent, it binds the grid, buttons, text boxes and role mover control to view paths
 * built from those objects' table and field names, then loads all users. The roles tab's mover
 * control raises RefreshLists, Delete and Save events, and the handlers pass these to the role
 * object with the key carried in the event arguments. Cancel buttons return to the list tab at
 * once; save buttons return only when their result is RulesPassed.
 */
namespace MiraLix.MM.Main.Windows.Forms {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using MiraLix.MM.Main;
	using MiraLix.MM.Main.Business;    				//For mmSaveDataResult
	using MiraLix.MM.Main.Security;

	/// <summary>
	/// Summary description for mmUsersForm.
	/// </summary>
	public class mmUsersForm : mmMaintenanceForm {
		protected mmUser oUser;							// Business object member
		protected mmRole oRole;							//Child business object
		protected object CurrentUserPK;			//PK value of current user

		protected mmButtonSave btnSave;
		protected mmButtonCancel btnCancel;
		protected mmGroupBox grpUserProperties;
		protected mmLabel lblFirstName;
		protected mmLabel lblLastName;
		protected mmTextBox txtFirstName;
		protected mmTextBox txtLastName;
		protected mmLabel lblPassword;
		protected mmLabel lblUserID;
		protected mmTextBox txtPassword;
		protected mmTextBox txtUserID;
		protected mmDataGrid grdUsers;
		protected System.Windows.Forms.TabPage RolesPage;

		protected mmButtonCancel btnCancelRoles;
		protected mmButtonSave btnSaveRoles;
		protected mmMoverControl mvrRoles;
		protected System.Windows.Forms.DataGridTableStyle UserTableStyle;
		protected System.Windows.Forms.DataGridTextBoxColumn FirstName;
		protected System.Windows.Forms.DataGridTextBoxColumn LastName;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Business objects are created before InitializeComponent, and bindings are assigned after
		/// it, because the bindings write to controls that InitializeComponent creates. Both steps
		/// run only when mmAppBase.IsRunning, so otherwise the form keeps just its designer values.
		/// </summary>
		public mmUsersForm() {
			if(mmAppBase.IsRunning) {
				oUser =  mmAppBase.Factory.CreateUserObject();
				RegisterPrimaryBizObj(oUser);
				//* Link to child business object
				oRole = mmAppBase.Factory.CreateRoleObject();
				RegisterBizObj(oRole);
				oUser.RegisterChildBizObj(oRole);
			}

			InitializeComponent();

			if(mmAppBase.IsRunning) {
				// Binding paths take the form Table.dvTable.Field. For example, if TableName were
				// Users, belName1 would be Users.dvUsers, and the first-name box would bind to
				// Users.dvUsers followed by a dot and FirstNameField.
				string belName1 = oUser.TableName + ".dv" + oUser.TableName;

				// These override the fixed mapping names set in InitializeComponent, so the grid
				// columns follow the business object's own table and field names.
				UserTableStyle.MappingName = oUser.TableName;
				FirstName.MappingName = oUser.FirstNameField;
				LastName.MappingName = oUser.LastNameField;

				grdUsers.BindingSourceMember = belName1;
				btnDelete.BindingSourceMember = belName1;
				btnNew.BindingSourceMember = belName1;
				btnCancel.BindingSourceMember = belName1;
				btnSave.BindingSourceMember = belName1;
				btnCancelRoles.BindingSourceMember = belName1;
				btnSaveRoles.BindingSourceMember = belName1;

				txtUserID.BindingSourceMember = belName1+"."+oUser.UserIDField;
				txtPassword.BindingSourceMember = belName1+"."+oUser.PasswordField;
				txtFirstName.BindingSourceMember = belName1+"."+oUser.FirstNameField;
				txtLastName.BindingSourceMember = belName1+"."+oUser.LastNameField;

				// The available list reads from the role object's NonMemberTable view, and the
				// selected list reads from its main table view. belName3 already ends with a dot,
				// so the field names are appended without one.
				string belName2 = oRole.NonMemberTable + ".dv" + oRole.NonMemberTable;
				mvrRoles.AvailableListBindingSourceDisplayMember = belName2+"."+oRole.DescriptionField;
				mvrRoles.AvailableListBindingSourceValueMember = belName2+"."+oRole.PrimaryKey;

				string belName3 = oRole.TableName + ".dv" + oRole.TableName + ".";
				
				mvrRoles.SelectedListBindingSourceDisplayMember = belName3+oRole.DescriptionField;
				mvrRoles.SelectedListBindingSourceValueMember = belName3+oRole.PrimaryKey;

				NavControl = grdUsers;

				// Users are loaded last, after every binding path has been assigned.
				oUser.GetAllUsers();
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.grdUsers = new mmDataGrid();
			this.UserTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.FirstName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.LastName = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnSave = new mmButtonSave();
			this.btnCancel = new mmButtonCancel();
			this.grpUserProperties = new mmGroupBox();
			this.txtUserID = new mmTextBox();
			this.txtPassword = new mmTextBox();
			this.lblUserID = new mmLabel();
			this.lblPassword = new mmLabel();
			this.txtLastName = new mmTextBox();
			this.txtFirstName = new mmTextBox();
			this.lblLastName = new mmLabel();
			this.lblFirstName = new mmLabel();
			this.RolesPage = new System.Windows.Forms.TabPage();
			this.btnCancelRoles = new mmButtonCancel();
			this.btnSaveRoles = new mmButtonSave();
			this.mvrRoles = new mmMoverControl();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
			this.grpUserProperties.SuspendLayout();
			this.RolesPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Controls.Add(this.RolesPage);
			this.TabControl.Location = new System.Drawing.Point(8, 7);
			this.TabControl.Size = new System.Drawing.Size(496, 353);
			this.TabControl.Controls.SetChildIndex(this.RolesPage, 0);
			this.TabControl.Controls.SetChildIndex(this.PropertiesPage, 0);
			this.TabControl.Controls.SetChildIndex(this.ListPage, 0);
			// 
			// ListPage
			// 
			this.ListPage.Controls.Add(this.grdUsers);
			this.ListPage.Size = new System.Drawing.Size(488, 327);
			this.ListPage.Controls.SetChildIndex(this.grdUsers, 0);
			this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
			this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
			this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
			// 
			// PropertiesPage
			// 
			this.PropertiesPage.Controls.Add(this.grpUserProperties);
			this.PropertiesPage.Controls.Add(this.btnCancel);
			this.PropertiesPage.Controls.Add(this.btnSave);
			this.PropertiesPage.Size = new System.Drawing.Size(488, 327);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(376, 260);
			this.btnClose.Size = new System.Drawing.Size(75, 27);
			this.btnClose.TabIndex = 3;
			// 
			// btnDelete
			// 
			this.btnDelete.BindingSource = "mmUser";
			this.btnDelete.Location = new System.Drawing.Point(376, 112);
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 2;
			// 
			// btnNew
			// 
			this.btnNew.BindingSource = "mmUser";
			this.btnNew.Location = new System.Drawing.Point(376, 72);
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 1;
			// 
			// grdUsers
			// 
			this.grdUsers.AddRowsWithDownArrow = false;
			this.grdUsers.AlternatingBackColor = System.Drawing.Color.Lavender;
			this.grdUsers.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grdUsers.BackColor = System.Drawing.Color.WhiteSmoke;
			this.grdUsers.BackgroundColor = System.Drawing.Color.LightGray;
			this.grdUsers.BindingSource = "mmUser";
			this.grdUsers.BindingSourceMember = null;
			this.grdUsers.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
			this.grdUsers.CaptionForeColor = System.Drawing.Color.MidnightBlue;
			this.grdUsers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grdUsers.DataMember = "";
			this.grdUsers.FlatMode = true;
			this.grdUsers.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.grdUsers.ForeColor = System.Drawing.Color.MidnightBlue;
			this.grdUsers.GridLineColor = System.Drawing.Color.Gainsboro;
			this.grdUsers.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
			this.grdUsers.HeaderBackColor = System.Drawing.Color.MidnightBlue;
			this.grdUsers.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.grdUsers.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
			this.grdUsers.LinkColor = System.Drawing.Color.Teal;
			this.grdUsers.Location = new System.Drawing.Point(16, 32);
			this.grdUsers.Name = "grdUsers";
			this.grdUsers.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
			this.grdUsers.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
			this.grdUsers.SelectionBackColor = System.Drawing.Color.CadetBlue;
			this.grdUsers.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
			this.grdUsers.Size = new System.Drawing.Size(340, 273);
			this.grdUsers.TabIndex = 0;
			this.grdUsers.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																												 this.UserTableStyle});
			// 
			// UserTableStyle
			// 
			this.UserTableStyle.DataGrid = this.grdUsers;
			this.UserTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																																			 this.FirstName,
																																			 this.LastName});
			this.UserTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// FirstName
			// 
			this.FirstName.Format = "";
			this.FirstName.FormatInfo = null;
			this.FirstName.HeaderText = "First Name";
			this.FirstName.MappingName = "FirstName";
			this.FirstName.NullText = "";
			this.FirstName.ReadOnly = true;
			this.FirstName.Width = 150;
			// 
			// LastName
			// 
			this.LastName.Format = "";
			this.LastName.FormatInfo = null;
			this.LastName.HeaderText = "Last Name";
			this.LastName.MappingName = "LastName";
			this.LastName.NullText = "";
			this.LastName.ReadOnly = true;
			this.LastName.Width = 150;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnSave.BindingProperty = "";
			this.btnSave.BindingSource = "mmUser";
			this.btnSave.BindingSourceMember = null;
			this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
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
			this.btnCancel.BindingSource = "mmUser";
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(252, 288);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(72, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grpUserProperties
			// 
			this.grpUserProperties.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.grpUserProperties.BindingSource = null;
			this.grpUserProperties.BindingSourceMember = null;
			this.grpUserProperties.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grpUserProperties.Controls.Add(this.txtUserID);
			this.grpUserProperties.Controls.Add(this.txtPassword);
			this.grpUserProperties.Controls.Add(this.lblUserID);
			this.grpUserProperties.Controls.Add(this.lblPassword);
			this.grpUserProperties.Controls.Add(this.txtLastName);
			this.grpUserProperties.Controls.Add(this.txtFirstName);
			this.grpUserProperties.Controls.Add(this.lblLastName);
			this.grpUserProperties.Controls.Add(this.lblFirstName);
			this.grpUserProperties.Location = new System.Drawing.Point(24, 40);
			this.grpUserProperties.Name = "grpUserProperties";
			this.grpUserProperties.Size = new System.Drawing.Size(440, 216);
			this.grpUserProperties.TabIndex = 0;
			this.grpUserProperties.TabStop = false;
			// 
			// txtUserID
			// 
			this.txtUserID.BindingSource = "mmUser";
			this.txtUserID.BindingSourceMember = null;
			this.txtUserID.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtUserID.Location = new System.Drawing.Point(120, 120);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(176, 21);
			this.txtUserID.TabIndex = 5;
			// 
			// txtPassword
			// 
			this.txtPassword.BindingSource = "mmUser";
			this.txtPassword.BindingSourceMember = null;
			this.txtPassword.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtPassword.Location = new System.Drawing.Point(120, 160);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(176, 21);
			this.txtPassword.TabIndex = 7;
			// 
			// lblUserID
			// 
			this.lblUserID.BindingSource = null;
			this.lblUserID.BindingSourceMember = null;
			this.lblUserID.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblUserID.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
			this.lblUserID.Location = new System.Drawing.Point(63, 123);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(47, 13);
			this.lblUserID.TabIndex = 4;
			this.lblUserID.Text = "User ID:";
			// 
			// lblPassword
			// 
			this.lblPassword.BindingSource = null;
			this.lblPassword.BindingSourceMember = null;
			this.lblPassword.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPassword.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
			this.lblPassword.Location = new System.Drawing.Point(53, 163);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(57, 13);
			this.lblPassword.TabIndex = 6;
			this.lblPassword.Text = "Password:";
			// 
			// txtLastName
			// 
			this.txtLastName.BindingSource = "mmUser";
			this.txtLastName.BindingSourceMember = null;
			this.txtLastName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtLastName.Location = new System.Drawing.Point(120, 80);
			this.txtLastName.Name = "txtLastName";
			this.txtLastName.Size = new System.Drawing.Size(272, 21);
			this.txtLastName.TabIndex = 3;
			// 
			// txtFirstName
			// 
			this.txtFirstName.BindingSource = "mmUser";
			this.txtFirstName.BindingSourceMember = null;
			this.txtFirstName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtFirstName.Location = new System.Drawing.Point(120, 40);
			this.txtFirstName.Name = "txtFirstName";
			this.txtFirstName.Size = new System.Drawing.Size(272, 21);
			this.txtFirstName.TabIndex = 1;
			// 
			// lblLastName
			// 
			this.lblLastName.BindingSource = null;
			this.lblLastName.BindingSourceMember = null;
			this.lblLastName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblLastName.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
			this.lblLastName.Location = new System.Drawing.Point(49, 83);
			this.lblLastName.Name = "lblLastName";
			this.lblLastName.Size = new System.Drawing.Size(61, 13);
			this.lblLastName.TabIndex = 2;
			this.lblLastName.Text = "Last Name:";
			// 
			// lblFirstName
			// 
			this.lblFirstName.BindingSource = null;
			this.lblFirstName.BindingSourceMember = null;
			this.lblFirstName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblFirstName.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
			this.lblFirstName.Location = new System.Drawing.Point(48, 43);
			this.lblFirstName.Name = "lblFirstName";
			this.lblFirstName.Size = new System.Drawing.Size(62, 13);
			this.lblFirstName.TabIndex = 0;
			this.lblFirstName.Text = "First Name:";
			this.lblFirstName.Click += new System.EventHandler(this.lblFirstName_Click);
			// 
			// RolesPage
			// 
			this.RolesPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.RolesPage.Controls.Add(this.btnCancelRoles);
			this.RolesPage.Controls.Add(this.btnSaveRoles);
			this.RolesPage.Controls.Add(this.mvrRoles);
			this.RolesPage.Location = new System.Drawing.Point(4, 22);
			this.RolesPage.Name = "RolesPage";
			this.RolesPage.Size = new System.Drawing.Size(488, 327);
			this.RolesPage.TabIndex = 2;
			this.RolesPage.Text = "Roles";
			// 
			// btnCancelRoles
			// 
			this.btnCancelRoles.BindingProperty = "";
			this.btnCancelRoles.BindingSource = "mmUser";
			this.btnCancelRoles.BindingSourceMember = null;
			this.btnCancelRoles.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancelRoles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancelRoles.Location = new System.Drawing.Point(252, 288);
			this.btnCancelRoles.Name = "btnCancelRoles";
			this.btnCancelRoles.Size = new System.Drawing.Size(75, 24);
			this.btnCancelRoles.TabIndex = 4;
			this.btnCancelRoles.Text = "&Cancel";
			this.btnCancelRoles.Click += new System.EventHandler(this.btnCancelRoles_Click);
			// 
			// btnSaveRoles
			// 
			this.btnSaveRoles.BindingProperty = "";
			this.btnSaveRoles.BindingSource = "mmUser";
			this.btnSaveRoles.BindingSourceMember = null;
			this.btnSaveRoles.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSaveRoles.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSaveRoles.Location = new System.Drawing.Point(164, 288);
			this.btnSaveRoles.Name = "btnSaveRoles";
			this.btnSaveRoles.Size = new System.Drawing.Size(73, 24);
			this.btnSaveRoles.TabIndex = 3;
			this.btnSaveRoles.Text = "&Save";
			this.btnSaveRoles.Click += new System.EventHandler(this.btnSaveRoles_Click);
			// 
			// mvrRoles
			// 
			this.mvrRoles.AvailableListBindingSource = "mmRole";
			this.mvrRoles.AvailableListBindingSourceDisplayMember = "NonMembership.dvNonMembership.Description";
			this.mvrRoles.AvailableListBindingSourceValueMember = "NonMembership.dvNonMembership.RolePK";
			this.mvrRoles.AvailableListBindingValueSource = null;
			this.mvrRoles.AvailableListBindingValueSourceMember = null;
			this.mvrRoles.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mvrRoles.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mvrRoles.Location = new System.Drawing.Point(16, 40);
			this.mvrRoles.Name = "mvrRoles";
			this.mvrRoles.ParentBusinessObject = "mmUser";
			this.mvrRoles.SelectedListBindingSource = "mmRole";
			this.mvrRoles.SelectedListBindingSourceDisplayMember = "Roles.dvRoles.Description";
			this.mvrRoles.SelectedListBindingSourceValueMember = "Roles.dvRoles.RolePK";
			this.mvrRoles.SelectedListBindingValueSource = null;
			this.mvrRoles.SelectedListBindingValueSourceMember = null;
			this.mvrRoles.Size = new System.Drawing.Size(456, 216);
			this.mvrRoles.TabIndex = 5;
			this.mvrRoles.RefreshLists += new MiraLix.MM.Main.Business.mmBusinessStateChangeDelegate(this.mvrRoles_RefreshLists);
			this.mvrRoles.Delete += new MiraLix.MM.Main.Business.mmBusinessStateChangeDelegate(this.mvrRoles_Delete);
			this.mvrRoles.Save += new MiraLix.MM.Main.Business.mmBusinessStateChangeDelegate(this.mvrRoles_Save);
			// 
			// mmUsersForm
			// 
			this.AddDescToFormTitle = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(512, 366);
			this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnMainForm;
			this.FocusOnCancelControl = btnNew;
			this.FocusOnLoadControl = btnNew;
			this.FocusOnNewControl = txtFirstName;
			this.FocusOnSaveControl = btnNew;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "mmUsersForm";
			this.Text = "Users";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
			this.grpUserProperties.ResumeLayout(false);
			this.grpUserProperties.PerformLayout();
			this.RolesPage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		//Child Business Obj Event Handlers
		protected virtual void mvrRoles_ParentStateChange(mmBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			// Only the Saved state causes a write. The roles in the mover's selected list are
			// stored against the key of the grid's current row.
			if(e.State == mmBusinessState.Saved) {
				System.Data.DataTable selectedRoles = mvrRoles.GetSelectedTable();
				oRole.UpdateUserRoles( grdUsers.GetCurrentRowPK(), selectedRoles );
			}
		}

		protected virtual void mvrRoles_Delete(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			// The user key comes from the event arguments, not from the grid.
			oRole.DeleteUserRoles(e.PrimaryKeyValue);
		}

		protected virtual void mvrRoles_RefreshLists(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			// Both queries use the same key, so the selected and available lists describe the same
			// user.
			oRole.GetUserRoles(e.PrimaryKeyValue);
			oRole.GetUserNonMemberRoles(e.PrimaryKeyValue);
		}

		protected virtual void mvrRoles_Save(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			System.Data.DataTable selectedRoles = mvrRoles.GetSelectedTable();
			oRole.UpdateUserRoles(e.PrimaryKeyValue, selectedRoles );
		}

		// Events
		protected virtual void btnSave_Click(object sender, EventArgs e) {
			// For any Result other than RulesPassed, the tab is left unchanged so the entries stay
			// visible for correction.
			if(btnSave.Result == mmSaveDataResult.RulesPassed)
				TabControl.SelectedTab = ListPage;
		}

		protected virtual void btnSaveRoles_Click(object sender, System.EventArgs e) {
			if(btnSaveRoles.Result == mmSaveDataResult.RulesPassed)
				TabControl.SelectedTab = ListPage;
		}

		/// <summary>
		/// Cancel switches back to the list tab regardless of any result.
		/// </summary>
		protected virtual void btnCancel_Click(object sender, System.EventArgs e) {
			TabControl.SelectedTab = ListPage;
		}

		protected virtual void btnCancelRoles_Click(object sender, System.EventArgs e) {
			TabControl.SelectedTab = ListPage;
		}

		private void lblFirstName_Click(object sender, System.EventArgs e) {
		
		}
	}
}
