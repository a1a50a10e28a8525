/*
 * Loads and edits the edit, add and delete rights on one secured form, separately for the selected
 * user and the selected role, holding the rights in dsUserSecurity and dsRoleSecurity.
 * SetCurrentUserAccessLevel and SetCurrentRoleAccessLevel read a level for the current list
 * selection and set the check boxes while ProgrammaticUserAccessChange is true. Each box's
 * CheckedChanged handler goes to SetUserSecurity or SetRoleSecurity, which write back only when
 * that flag is false and an int is selected. A role write then reloads the user boxes, because the
 * user's level is computed from both data sets.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;


namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Dialog that sets edit, add and delete rights on the one form identified by SecureControlID,
	/// for the selected user and the selected role.
	/// </summary>
	public class mmFormSecuritySetupForm : mmSecuritySetupForm
	{
		#region DataMembers

		protected mmCheckBox				chkUserEdit;
		protected mmCheckBox				chkUserAdd;
		protected mmCheckBox				chkUserDelete;

		protected mmCheckBox				chkRoleDelete;
		protected mmCheckBox				chkRoleAdd;
		protected mmCheckBox				chkRoleEdit;

		#endregion

		private System.ComponentModel.Container components = null;

		#region Constructors

		public mmFormSecuritySetupForm(Guid controlID) : base()
		{
			// SecureControlID is set first; both access-level methods and both write methods
			// filter or key by it.
			SecureControlID = controlID;
			RegisterBusinessObjects();

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			SetDisplay();
		}

		#endregion

		#region UI Infrastructure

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

		private void InitializeComponent()
		{
			this.chkUserEdit = new mmCheckBox();
			this.chkUserAdd = new mmCheckBox();
			this.chkUserDelete = new mmCheckBox();
			this.chkRoleDelete = new mmCheckBox();
			this.chkRoleAdd = new mmCheckBox();
			this.chkRoleEdit = new mmCheckBox();
			this.grpUsers.SuspendLayout();
			this.grpRoles.SuspendLayout();
			// 
			// lstUsers
			// 
			this.lstUsers.Name = "lstUsers";
			// 
			// grpUsers
			// 
			this.grpUsers.Controls.Add(this.chkUserDelete);
			this.grpUsers.Controls.Add(this.chkUserAdd);
			this.grpUsers.Controls.Add(this.chkUserEdit);
			this.grpUsers.Name = "grpUsers";
			this.grpUsers.Controls.SetChildIndex(this.chkUserEdit, 0);
			this.grpUsers.Controls.SetChildIndex(this.chkUserAdd, 0);
			this.grpUsers.Controls.SetChildIndex(this.chkUserDelete, 0);
			this.grpUsers.Controls.SetChildIndex(this.cboUserAccessLevel, 0);
			this.grpUsers.Controls.SetChildIndex(this.lblUserAccessLevel, 0);
			// 
			// grpRoles
			// 
			this.grpRoles.Controls.Add(this.chkRoleDelete);
			this.grpRoles.Controls.Add(this.chkRoleAdd);
			this.grpRoles.Controls.Add(this.chkRoleEdit);
			this.grpRoles.Name = "grpRoles";
			this.grpRoles.Controls.SetChildIndex(this.chkRoleEdit, 0);
			this.grpRoles.Controls.SetChildIndex(this.chkRoleAdd, 0);
			this.grpRoles.Controls.SetChildIndex(this.chkRoleDelete, 0);
			this.grpRoles.Controls.SetChildIndex(this.lblRoleAccessLevel, 0);
			this.grpRoles.Controls.SetChildIndex(this.cboRoleAccessLevel, 0);
			this.grpRoles.Controls.SetChildIndex(this.lstRoles, 0);
			// 
			// lstRoles
			// 
			this.lstRoles.Name = "lstRoles";
			// 
			// cboUserAccessLevel
			// 
			this.cboUserAccessLevel.Location = new System.Drawing.Point(312, 174);
			this.cboUserAccessLevel.Name = "cboUserAccessLevel";
			this.cboUserAccessLevel.Size = new System.Drawing.Size(136, 24);
			this.cboUserAccessLevel.Visible = false;
			// 
			// lblUserAccessLevel
			// 
			this.lblUserAccessLevel.Location = new System.Drawing.Point(320, 29);
			this.lblUserAccessLevel.Name = "lblUserAccessLevel";
			this.lblUserAccessLevel.Size = new System.Drawing.Size(125, 18);
			this.lblUserAccessLevel.Text = "Form Access Levels";
			// 
			// lblRoleAccessLevel
			// 
			this.lblRoleAccessLevel.Location = new System.Drawing.Point(320, 29);
			this.lblRoleAccessLevel.Name = "lblRoleAccessLevel";
			this.lblRoleAccessLevel.Size = new System.Drawing.Size(125, 18);
			this.lblRoleAccessLevel.Text = "Form Access Levels";
			// 
			// cboRoleAccessLevel
			// 
			this.cboRoleAccessLevel.Location = new System.Drawing.Point(312, 174);
			this.cboRoleAccessLevel.Name = "cboRoleAccessLevel";
			this.cboRoleAccessLevel.Size = new System.Drawing.Size(136, 24);
			this.cboRoleAccessLevel.Visible = false;
			// 
			// btnOK
			// 
			this.btnOK.Name = "btnOK";
			// 
			// btnCancel
			// 
			this.btnCancel.Name = "btnCancel";
			// 
			// lblControlDescription
			// 
			this.lblControlDescription.Name = "lblControlDescription";
			// 
			// txtControlDescription
			// 
			this.txtControlDescription.Name = "txtControlDescription";
			// 
			// chkUserEdit
			// 
			this.chkUserEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkUserEdit.BindingSourceMember = null;
			this.chkUserEdit.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkUserEdit.Location = new System.Drawing.Point(320, 56);
			this.chkUserEdit.Name = "chkUserEdit";
			this.chkUserEdit.Size = new System.Drawing.Size(124, 24);
			this.chkUserEdit.TabIndex = 2;
			this.chkUserEdit.Text = "Edit";
			this.chkUserEdit.CheckedChanged += new System.EventHandler(this.chkUserEdit_CheckedChanged);
			// 
			// chkUserAdd
			// 
			this.chkUserAdd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkUserAdd.BindingSourceMember = null;
			this.chkUserAdd.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkUserAdd.Location = new System.Drawing.Point(320, 88);
			this.chkUserAdd.Name = "chkUserAdd";
			this.chkUserAdd.Size = new System.Drawing.Size(115, 24);
			this.chkUserAdd.TabIndex = 3;
			this.chkUserAdd.Text = "Add";
			this.chkUserAdd.CheckedChanged += new System.EventHandler(this.chkUserAdd_CheckedChanged);
			// 
			// chkUserDelete
			// 
			this.chkUserDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkUserDelete.BindingSourceMember = null;
			this.chkUserDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkUserDelete.Location = new System.Drawing.Point(320, 120);
			this.chkUserDelete.Name = "chkUserDelete";
			this.chkUserDelete.Size = new System.Drawing.Size(115, 24);
			this.chkUserDelete.TabIndex = 4;
			this.chkUserDelete.Text = "Delete";
			this.chkUserDelete.CheckedChanged += new System.EventHandler(this.chkUserDelete_CheckedChanged);
			// 
			// chkRoleDelete
			// 
			this.chkRoleDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkRoleDelete.BindingSourceMember = null;
			this.chkRoleDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkRoleDelete.Location = new System.Drawing.Point(320, 125);
			this.chkRoleDelete.Name = "chkRoleDelete";
			this.chkRoleDelete.Size = new System.Drawing.Size(115, 24);
			this.chkRoleDelete.TabIndex = 7;
			this.chkRoleDelete.Text = "Delete";
			this.chkRoleDelete.CheckedChanged += new System.EventHandler(this.chkRoleDelete_CheckedChanged);
			// 
			// chkRoleAdd
			// 
			this.chkRoleAdd.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkRoleAdd.BindingSourceMember = null;
			this.chkRoleAdd.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkRoleAdd.Location = new System.Drawing.Point(320, 93);
			this.chkRoleAdd.Name = "chkRoleAdd";
			this.chkRoleAdd.Size = new System.Drawing.Size(115, 24);
			this.chkRoleAdd.TabIndex = 6;
			this.chkRoleAdd.Text = "Add";
			this.chkRoleAdd.CheckedChanged += new System.EventHandler(this.chkRoleAdd_CheckedChanged);
			// 
			// chkRoleEdit
			// 
			this.chkRoleEdit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.chkRoleEdit.BindingSourceMember = null;
			this.chkRoleEdit.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkRoleEdit.Location = new System.Drawing.Point(320, 61);
			this.chkRoleEdit.Name = "chkRoleEdit";
			this.chkRoleEdit.Size = new System.Drawing.Size(124, 24);
			this.chkRoleEdit.TabIndex = 5;
			this.chkRoleEdit.Text = "Edit";
			this.chkRoleEdit.CheckedChanged += new System.EventHandler(this.chkRoleEdit_CheckedChanged);
			// 
			// mmFormSecuritySetupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(520, 494);
			this.Name = "mmFormSecuritySetupForm";
			this.Text = "mmFormSecuritySetupForm";
			this.grpUsers.ResumeLayout(false);
			this.grpRoles.ResumeLayout(false);

		}
		#endregion

		#region Public Methods

		public override void SetCurrentUserAccessLevel()
		{
			// Setting Checked below raises CheckedChanged. This flag makes SetUserSecurity and
			// SetRoleSecurity ignore those events so that loading does not write back to the data
			// sets.
			ProgrammaticUserAccessChange = true;

			mmSecurityAccessFormLevel	formLevel =
				mmAppBase.DefaultSecurityAccessFormLevel;

			object userID = lstUsers.SelectedValue;

			// Only an int selection is looked up. For anything else the check boxes keep their
			// previous state.
			if(userID is int)
			{
				// Both the user and role data sets are passed, so the user's level reflects the
				// role rights held in this dialog as well as the user's own rows.
				formLevel = 
					mmAppBase.SecurityMgr.GetAccessLevelForm(
					userID, SecureControlID, 
					dsUserSecurity, dsRoleSecurity, true);

				// Each box mirrors one flag bit. For example, a level holding Edit and Delete
				// checks Edit and Delete and clears Add.
				chkUserEdit.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Edit)
					== mmSecurityAccessFormLevel.Edit);
				chkUserAdd.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Add)
					== mmSecurityAccessFormLevel.Add);
				chkUserDelete.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Delete)
					== mmSecurityAccessFormLevel.Delete);
			}

			// Cleared only after all three boxes are set, so later clicks by the user write again.
			ProgrammaticUserAccessChange = false;
		}

		public override void SetCurrentRoleAccessLevel()
		{
			// This is the same flag the user path uses, and it also suppresses the role handlers.
			ProgrammaticUserAccessChange = true;

			mmSecurityAccessFormLevel	formLevel =
				mmAppBase.SecurityMgr.DefaultSecurityAccessFormLevel;

			object roleID = lstRoles.SelectedValue;

			if(roleID is int)
			{
				// The filter matches the selected role's row for this form. The role key is
				// compared unquoted and the control ID as a quoted string.
				DataRow[] rolePerms =
					dsRoleSecurity.Tables[0].Select(
					oRoleSecurity.RoleFKField 
					+ " = " + roleID 
					+ " AND " + oUserSecurity.SecurityFKField
					+ " = '" + SecureControlID.ToString() + "'");

				// With no row the default level stands, so all boxes show the default rights. Only
				// the first matching row is read.
				if(rolePerms.Length > 0)
				{
					// The cell is unboxed directly into the enum, so the column must hold a value
					// of the enum's underlying type; a DBNull cell would throw here.
					formLevel = (mmSecurityAccessFormLevel)
						rolePerms[0][oRoleSecurity.AccessLevelField];
				}

				chkRoleEdit.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Edit)
					== mmSecurityAccessFormLevel.Edit);
				chkRoleAdd.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Add)
					== mmSecurityAccessFormLevel.Add);
				chkRoleDelete.Checked = 
					((formLevel & mmSecurityAccessFormLevel.Delete)
					== mmSecurityAccessFormLevel.Delete);
			}

			ProgrammaticUserAccessChange = false;
		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// The changed box is not passed on; SetUserSecurity writes one AccessLevel value for the
		/// whole selection.
		/// </summary>
		protected void chkUserEdit_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetUserSecurity();
		}

		protected void chkUserAdd_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetUserSecurity();
		}

		protected void chkUserDelete_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetUserSecurity();
		}

		/// <summary>
		/// SetRoleSecurity reads all three role boxes together, so a change to any one rewrites the
		/// role's full Add, Edit and Delete set.
		/// </summary>
		protected void chkRoleEdit_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetRoleSecurity();
		}

		protected void chkRoleAdd_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetRoleSecurity();
		}

		protected void chkRoleDelete_CheckedChanged(
			object sender, System.EventArgs e)
		{
			SetRoleSecurity();
		}

		/// <summary>
		/// The value written is the AccessLevel property, not the three user boxes; a non-int
		/// selection, including null, writes nothing.
		/// </summary>
		protected virtual void SetUserSecurity()
		{
			if(!ProgrammaticUserAccessChange)
			{
				object userID = lstUsers.SelectedValue;

				if(userID is int)
				{
					oUserSecurity.SetUserSecurity(userID, SecureControlID, 
						AccessLevel, dsUserSecurity);
				}
			}
		}

		protected virtual void SetRoleSecurity()
		{
			if(!ProgrammaticUserAccessChange)
			{
				object roleID = lstRoles.SelectedValue;

				if(roleID is int)
				{
					// The role setter takes the control ID as a string, while the user setter
					// receives the Guid itself.
					oRoleSecurity.SetRoleFormSecurity(roleID, 
						SecureControlID.ToString(), chkRoleAdd.Checked, 
						chkRoleEdit.Checked, chkRoleDelete.Checked, 
						dsRoleSecurity);

					// The user's level is computed from dsRoleSecurity too, so a role change
					// refreshes the user boxes.
					SetCurrentUserAccessLevel();
				}
			}
		}
		#endregion
	}
}
