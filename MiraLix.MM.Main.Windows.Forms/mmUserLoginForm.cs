/*
 * Login dialog. The OK button, or Enter through AcceptButton, trims the user id and passes it with
 * the password to AuthenticateUser. AuthenticateUser looks up the security database key and adds
 * the connect account only when one is set. On success the user is registered with the security
 * manager when security is enabled, and the application is localized to the user's language. Then
 * the hook runs and the dialog closes. On failure a message is shown and the password is selected
 * for another try. Cancel closes the dialog through its DialogResult.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Login dialog: checks the user id and password against the users table through
	/// mmAppBase.UserMgr. On success the user's security settings are loaded, HookUserAuthenticated
	/// runs and the dialog closes with DialogResult.OK.
	/// </summary>
	public class mmUserLoginForm : mmBusinessForm
	{
		#region DataMembers
		protected mmGroupBox grpLogin;
		protected mmLabel lblUserID;
		protected mmTextBox txtUserID;
		protected mmLabel lblPassword;
		protected mmTextBox txtPassword;
		protected mmButton btnOK;
		protected mmButton btnCancel;

		private string _userIDConnect;
		private string _passwordConnect;
		private System.ComponentModel.Container components = null;
		#endregion

		public mmUserLoginForm()
		{
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Account used to connect to the security database, when it differs from the default
		/// connection.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string UserIDConnect
		{
			get { return _userIDConnect; }
			set { _userIDConnect = value; }
		}

		/// <summary>
		/// This value is read only when UserIDConnect is not empty.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string PasswordConnect
		{
			get { return _passwordConnect; }
			set { _passwordConnect = value; }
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
			this.grpLogin = new mmGroupBox();
			this.lblUserID = new mmLabel();
			this.txtUserID = new mmTextBox();
			this.lblPassword = new mmLabel();
			this.txtPassword = new mmTextBox();
			this.btnOK = new mmButton();
			this.btnCancel = new mmButton();
			this.grpLogin.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpLogin
			// 
			this.grpLogin.Controls.Add(this.lblUserID);
			this.grpLogin.Controls.Add(this.txtUserID);
			this.grpLogin.Controls.Add(this.lblPassword);
			this.grpLogin.Controls.Add(this.txtPassword);
			this.grpLogin.Location = new System.Drawing.Point(12, 12);
			this.grpLogin.Name = "grpLogin";
			this.grpLogin.Size = new System.Drawing.Size(320, 150);
			this.grpLogin.TabIndex = 0;
			this.grpLogin.TabStop = false;
			this.grpLogin.Text = "Login";
			// 
			// lblUserID
			// 
			this.lblUserID.Location = new System.Drawing.Point(16, 43);
			this.lblUserID.Name = "lblUserID";
			this.lblUserID.Size = new System.Drawing.Size(80, 16);
			this.lblUserID.TabIndex = 0;
			this.lblUserID.Text = "User ID:";
			// 
			// txtUserID
			// 
			this.txtUserID.Location = new System.Drawing.Point(100, 40);
			this.txtUserID.Name = "txtUserID";
			this.txtUserID.Size = new System.Drawing.Size(200, 21);
			this.txtUserID.TabIndex = 1;
			// 
			// lblPassword
			// 
			this.lblPassword.Location = new System.Drawing.Point(16, 91);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new System.Drawing.Size(80, 16);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "Password:";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(100, 88);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(200, 21);
			this.txtPassword.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(176, 180);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(257, 180);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// mmUserLoginForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 222);
			this.Controls.Add(this.grpLogin);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FocusOnLoadControl = this.txtPassword;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mmUserLoginForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "User Login";
			this.grpLogin.ResumeLayout(false);
			this.grpLogin.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Runs once the user is authenticated, before the dialog closes.
		/// </summary>
		public virtual void HookUserAuthenticated(object userPK)
		{
		}

		/// <summary>
		/// Checks the user id and password in the security database. The connect account is used
		/// when one is given.
		/// </summary>
		protected virtual bool AuthenticateUser(string userID, string password)
		{
			string databaseKey = mmAppBase.DatabaseMgr.GetSecurityDatabaseKey();
			// With no connect account, only the user's credentials and the database key are
			// passed, and PasswordConnect is ignored.
			if (mmString.Empty(UserIDConnect))
			{
				return mmAppBase.UserMgr.AuthenticateUser(userID, password, databaseKey);
			}
			return mmAppBase.UserMgr.AuthenticateUser(userID, password, databaseKey, UserIDConnect, PasswordConnect);
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// After a failed login the password is selected for another try.
		/// </summary>
		protected virtual void btnOK_Click(object sender, EventArgs e)
		{
			// Only the user id is trimmed, so blanks at either end of a password still count.
			if (AuthenticateUser(txtUserID.Text.Trim(), txtPassword.Text))
			{
				object userPK = mmAppBase.UserMgr.UserPK;
				if (mmAppBase.SecurityEnabled)
				{
					mmAppBase.SecurityMgr.RegisterUser(userPK);
				}
				// The application is localized only when it supports localization and the user has
				// a language set.
				if (mmAppBase.Localize && mmAppBase.UserMgr.CurrentLanguage != null)
				{
					mmAppDesktop.LocalizeApplication(mmAppBase.UserMgr.CurrentLanguage);
				}
				// The hook runs after security registration and localization, so overrides see
				// both.
				HookUserAuthenticated(userPK);
				DialogResult = DialogResult.OK;
				Close();
			}
			else
			{
				mmAppDesktop.MessageBox.Show("Invalid User ID and Password", Text,
					MessageBoxButtons.OK, MessageBoxIcon.Exclamation, CurrentLanguage);
				// Focusing and then selecting the text means the next typed password replaces the
				// rejected one.
				txtPassword.Focus();
				txtPassword.SelectAll();
			}
		}
		#endregion
	}
}
