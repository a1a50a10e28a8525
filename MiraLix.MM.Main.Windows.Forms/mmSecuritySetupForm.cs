/*
 * Sets per-user and per-role access levels for one secure control. The constructor that takes a
 * secure control copies its ControlID, then RegisterBusinessObjects loads the security data sets
 * and SetDisplay binds the lists and access level choices, in that order, since SetDisplay and the
 * level lookups read the objects and data sets loaded first. Changing a user or role selection
 * re-reads its level; picking a level in a combo writes it into the in-memory data set unless
 * ProgrammaticUserAccessChange is set. OK saves both data sets; Cancel closes without saving, so
 * those edits are dropped.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Dialog that sets the access level of one secure control (SecureControlID) for the selected
	/// user and the selected role. Changes are kept in dsUserSecurity and dsRoleSecurity and written
	/// to the database on OK.
	/// </summary>
	public class mmSecuritySetupForm : mmBaseForm
	{
		#region DataMembers
		protected mmGroupBox grpUsers;
		protected mmGroupBox grpRoles;
		protected mmListBox lstUsers;
		protected mmListBox lstRoles;
		protected mmComboBox cboUserAccessLevel;
		protected mmComboBox cboRoleAccessLevel;
		protected mmLabel lblUserAccessLevel;
		protected mmLabel lblRoleAccessLevel;
		protected mmButton btnOK;
		protected mmButton btnCancel;
		protected mmLabel lblControlDescription;
		protected mmTextBox txtControlDescription;

		protected mmUser oUser;
		protected mmRole oRole;
		protected mmUserSecurity oUserSecurity;
		protected mmRoleSecurity oRoleSecurity;
		protected DataSet dsUserSecurity;
		protected DataSet dsRoleSecurity;

		/// <summary>
		/// Set while the dialog itself changes the access level controls, so their change events do
		/// not write back to the data sets.
		/// </summary>
		protected bool ProgrammaticUserAccessChange = false;

		/// <summary>
		/// Stays Guid.Empty until a caller sets SecureControlID, and every lookup and write in the
		/// dialog is keyed by it.
		/// </summary>
		private Guid _secureControlID = Guid.Empty;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds the controls only; a subclass sets SecureControlID and then calls
		/// RegisterBusinessObjects and SetDisplay.
		/// </summary>
		public mmSecuritySetupForm()
		{
			InitializeComponent();
		}

		public mmSecuritySetupForm(ImmUISecurity secureControl) : this()
		{
			// The ID must be in place before the next two calls, because the description lookup
			// and every level query read it.
			SecureControlID = secureControl.ControlID;
			RegisterBusinessObjects();
			SetDisplay();
		}
		#endregion

		#region Properties
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual Guid SecureControlID
		{
			get { return _secureControlID; }
			set { _secureControlID = value; }
		}
		#endregion

		#region UI Infrastructure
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

		private void InitializeComponent()
		{
			this.grpUsers = new mmGroupBox();
			this.lstUsers = new mmListBox();
			this.lblUserAccessLevel = new mmLabel();
			this.cboUserAccessLevel = new mmComboBox();
			this.grpRoles = new mmGroupBox();
			this.lstRoles = new mmListBox();
			this.lblRoleAccessLevel = new mmLabel();
			this.cboRoleAccessLevel = new mmComboBox();
			this.lblControlDescription = new mmLabel();
			this.txtControlDescription = new mmTextBox();
			this.btnOK = new mmButton();
			this.btnCancel = new mmButton();
			this.grpUsers.SuspendLayout();
			this.grpRoles.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblControlDescription
			// 
			this.lblControlDescription.Location = new System.Drawing.Point(16, 16);
			this.lblControlDescription.Name = "lblControlDescription";
			this.lblControlDescription.Size = new System.Drawing.Size(80, 18);
			this.lblControlDescription.TabIndex = 0;
			this.lblControlDescription.Text = "Control:";
			// 
			// txtControlDescription
			// 
			this.txtControlDescription.Location = new System.Drawing.Point(100, 14);
			this.txtControlDescription.Name = "txtControlDescription";
			this.txtControlDescription.ReadOnly = true;
			this.txtControlDescription.Size = new System.Drawing.Size(400, 21);
			this.txtControlDescription.TabIndex = 1;
			// 
			// grpUsers
			// 
			this.grpUsers.Controls.Add(this.lstUsers);
			this.grpUsers.Controls.Add(this.lblUserAccessLevel);
			this.grpUsers.Controls.Add(this.cboUserAccessLevel);
			this.grpUsers.Location = new System.Drawing.Point(8, 48);
			this.grpUsers.Name = "grpUsers";
			this.grpUsers.Size = new System.Drawing.Size(504, 200);
			this.grpUsers.TabIndex = 2;
			this.grpUsers.TabStop = false;
			this.grpUsers.Text = "Users";
			// 
			// lstUsers
			// 
			this.lstUsers.Location = new System.Drawing.Point(8, 24);
			this.lstUsers.Name = "lstUsers";
			this.lstUsers.Size = new System.Drawing.Size(296, 160);
			this.lstUsers.TabIndex = 0;
			// 
			// lblUserAccessLevel
			// 
			this.lblUserAccessLevel.Location = new System.Drawing.Point(320, 24);
			this.lblUserAccessLevel.Name = "lblUserAccessLevel";
			this.lblUserAccessLevel.Size = new System.Drawing.Size(125, 18);
			this.lblUserAccessLevel.TabIndex = 1;
			this.lblUserAccessLevel.Text = "Access Level:";
			// 
			// cboUserAccessLevel
			// 
			this.cboUserAccessLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboUserAccessLevel.Location = new System.Drawing.Point(320, 48);
			this.cboUserAccessLevel.Name = "cboUserAccessLevel";
			this.cboUserAccessLevel.Size = new System.Drawing.Size(136, 21);
			this.cboUserAccessLevel.TabIndex = 2;
			// 
			// grpRoles
			// 
			this.grpRoles.Controls.Add(this.lstRoles);
			this.grpRoles.Controls.Add(this.lblRoleAccessLevel);
			this.grpRoles.Controls.Add(this.cboRoleAccessLevel);
			this.grpRoles.Location = new System.Drawing.Point(8, 256);
			this.grpRoles.Name = "grpRoles";
			this.grpRoles.Size = new System.Drawing.Size(504, 200);
			this.grpRoles.TabIndex = 3;
			this.grpRoles.TabStop = false;
			this.grpRoles.Text = "Roles";
			// 
			// lstRoles
			// 
			this.lstRoles.Location = new System.Drawing.Point(8, 24);
			this.lstRoles.Name = "lstRoles";
			this.lstRoles.Size = new System.Drawing.Size(296, 160);
			this.lstRoles.TabIndex = 0;
			// 
			// lblRoleAccessLevel
			// 
			this.lblRoleAccessLevel.Location = new System.Drawing.Point(320, 24);
			this.lblRoleAccessLevel.Name = "lblRoleAccessLevel";
			this.lblRoleAccessLevel.Size = new System.Drawing.Size(125, 18);
			this.lblRoleAccessLevel.TabIndex = 1;
			this.lblRoleAccessLevel.Text = "Access Level:";
			// 
			// cboRoleAccessLevel
			// 
			this.cboRoleAccessLevel.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboRoleAccessLevel.Location = new System.Drawing.Point(320, 48);
			this.cboRoleAccessLevel.Name = "cboRoleAccessLevel";
			this.cboRoleAccessLevel.Size = new System.Drawing.Size(136, 21);
			this.cboRoleAccessLevel.TabIndex = 2;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(352, 464);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 4;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(436, 464);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "Cancel";
			// 
			// mmSecuritySetupForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 494);
			this.Controls.Add(this.lblControlDescription);
			this.Controls.Add(this.txtControlDescription);
			this.Controls.Add(this.grpUsers);
			this.Controls.Add(this.grpRoles);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mmSecuritySetupForm";
			this.Text = "Security Setup";
			this.grpUsers.ResumeLayout(false);
			this.grpRoles.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Creates the business objects and loads the users, the roles and the current security
		/// settings of both.
		/// </summary>
		public virtual void RegisterBusinessObjects()
		{
			oUser = mmAppBase.Factory.CreateUserObject();
			oRole = mmAppBase.Factory.CreateRoleObject();
			oUserSecurity = mmAppBase.Factory.CreateUserSecurityObject();
			oRoleSecurity = mmAppBase.Factory.CreateRoleSecurityObject();
			// Both data sets are loaded once here; all later edits go into these copies and reach
			// the database only through btnOK_Click.
			dsUserSecurity = oUserSecurity.GetAllUserSecurity();
			dsRoleSecurity = oRoleSecurity.GetAllRoleSecurity();
		}

		/// <summary>
		/// Fills the lists and access level choices, hooks their change events and shows the levels
		/// of the first user and role. The access level items are in the order of their stored values
		/// 0 to 3.
		/// </summary>
		public virtual void SetDisplay()
		{
			// The flag is raised while the controls are filled, so nothing written here counts as
			// a user choice.
			ProgrammaticUserAccessChange = true;
			mmSecurity oSecurity = mmAppBase.Factory.CreateSecurityObject();
			txtControlDescription.Text = oSecurity.GetSecurityObjectDescription(SecureControlID);

			oUser.GetAllUsers();
			lstUsers.DisplayMember = oUser.UserIDField;
			lstUsers.ValueMember = oUser.PrimaryKey;
			lstUsers.DataSource = oUser.GetCurrentDataSet().Tables[oUser.TableName];

			lstRoles.DisplayMember = oRole.DescriptionField;
			lstRoles.ValueMember = oRole.PrimaryKey;
			lstRoles.DataSource = oRole.GetAllRoles().Tables[oRole.TableName];

			object[] levels = new object[] {"None", "Disabled", "Read Only", "Full"};
			cboUserAccessLevel.Items.AddRange(levels);
			cboRoleAccessLevel.Items.AddRange(levels);
			ProgrammaticUserAccessChange = false;
			// The handlers are attached only after the lists are bound and the combos filled, so
			// selection changes caused by binding never reach them.
			lstUsers.SelectedIndexChanged += new EventHandler(lstUsers_SelectedIndexChanged);
			lstRoles.SelectedIndexChanged += new EventHandler(lstRoles_SelectedIndexChanged);
			cboUserAccessLevel.SelectedIndexChanged += new EventHandler(cboUserAccessLevel_SelectedIndexChanged);
			cboRoleAccessLevel.SelectedIndexChanged += new EventHandler(cboRoleAccessLevel_SelectedIndexChanged);

			// These direct calls show the first selections, because those selections were made
			// before the handlers were attached.
			SetCurrentUserAccessLevel();
			SetCurrentRoleAccessLevel();
		}

		/// <summary>
		/// Shows the level the selected user has now, from their own setting or their roles.
		/// </summary>
		public virtual void SetCurrentUserAccessLevel()
		{
			object userPK = lstUsers.SelectedValue;
			// With no users the selected value is null and the combo is left unchanged.
			if (userPK != null)
			{
				ProgrammaticUserAccessChange = true;
				cboUserAccessLevel.SelectedIndex = GetLevelIndex(mmAppBase.SecurityMgr.GetAccessLevel(
					userPK, SecureControlID, dsUserSecurity, dsRoleSecurity, true));
				ProgrammaticUserAccessChange = false;
			}
		}

		/// <summary>
		/// Shows the level stored for the selected role, or the default level when it has none.
		/// </summary>
		public virtual void SetCurrentRoleAccessLevel()
		{
			object rolePK = lstRoles.SelectedValue;
			if (rolePK != null)
			{
				mmSecurityAccessLevel level = mmAppBase.DefaultSecurityAccessLevel;
				// The role key goes into the filter unquoted and the control ID quoted, and only
				// the first matching row is used.
				DataRow[] rows = dsRoleSecurity.Tables[0].Select(oRoleSecurity.RoleFKField + " = " + rolePK
					+ " AND " + oRoleSecurity.SecurityFKField + " = '" + SecureControlID.ToString() + "'");
				if (rows.Length > 0)
				{
					// With no matching row, the default level assigned above is shown.
					level = mmAppBase.SecurityMgr.ConvertAccessLevel(rows[0][oRoleSecurity.AccessLevelField]);
				}
				// The flag keeps the combo's change handler from writing the displayed level back
				// as a new role setting.
				ProgrammaticUserAccessChange = true;
				cboRoleAccessLevel.SelectedIndex = GetLevelIndex(level);
				ProgrammaticUserAccessChange = false;
			}
		}
		#endregion

		#region Helpers
		/// <summary>
		/// The stored value of a level, which is also its index in the access level list; a level
		/// with no stored value of its own takes the last entry.
		/// </summary>
		protected virtual int GetLevelIndex(mmSecurityAccessLevel level)
		{
			int index = mmAppBase.SecurityMgr.ConvertAccessLevel(level);
			// With four entries, a negative converted value gives index 3. The user combo's count
			// also serves the role combo, since both are filled with the same list.
			return index < 0 ? cboUserAccessLevel.Items.Count - 1 : index;
		}
		#endregion

		#region Event Handlers
		protected virtual void lstUsers_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCurrentUserAccessLevel();
		}

		protected virtual void lstRoles_SelectedIndexChanged(object sender, EventArgs e)
		{
			SetCurrentRoleAccessLevel();
		}

		protected virtual void cboUserAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The selected index is passed as the level value because the combo entries are in the
			// order of their stored values.
			if (!ProgrammaticUserAccessChange && lstUsers.SelectedValue != null)
			{
				oUserSecurity.SetUserSecurity(lstUsers.SelectedValue, SecureControlID,
					cboUserAccessLevel.SelectedIndex, dsUserSecurity);
			}
		}

		/// <summary>
		/// The user's level also depends on the roles, so it is shown again after a role change.
		/// </summary>
		protected virtual void cboRoleAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
		{
			// A null role selection skips the write, so an empty role list stores nothing.
			if (!ProgrammaticUserAccessChange && lstRoles.SelectedValue != null)
			{
				oRoleSecurity.SetRoleSecurity(lstRoles.SelectedValue, SecureControlID.ToString(),
					cboRoleAccessLevel.SelectedIndex, dsRoleSecurity);
				SetCurrentUserAccessLevel();
			}
		}

		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			// The user data set is saved before the role data set, and the dialog reports OK only
			// after both calls return.
			oUserSecurity.SaveDataSet(dsUserSecurity, dsUserSecurity.Tables[0].TableName);
			oRoleSecurity.SaveDataSet(dsRoleSecurity, dsRoleSecurity.Tables[0].TableName);
			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion
	}
}
