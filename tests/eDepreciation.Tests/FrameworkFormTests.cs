/*
 * Tests the framework's form, security and login classes against a test database that each test
 * disposes of. A nested business form registers an mlistObject as its primary business object and
 * binds a text box to it; one test seeds two rows, loads them through the form, navigates, cancels
 * one edit and saves another, then reads the stored row back. Other tests set a control's access
 * level, work out a user's access from role security rows inserted by SQL, and drive a login form
 * subclass whose authentication hook records the user key, with message box texts kept by
 * KeptMessages.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The framework's forms as the program's forms use them: a business form with a text box bound
	/// to its registered business object, the security strategy on a control, and the login.
	/// </summary>
	public class FrameworkFormTests : IDisposable
	{
		private class MlistForm : mmBusinessForm
		{
			public readonly mlistObject List;
			public readonly mmTextBox txtDescription = new mmTextBox();

			public MlistForm()
			{
				// The registered object is kept in List, so tests load and read rows through the
				// same instance the form binds to.
				List = (mlistObject)RegisterPrimaryBizObj(new mlistObject());
				Controls.Add(txtDescription);
				// The binding source is the registered object's class name, and the member gives
				// table mlist and column description, so the box shows the current row's
				// description.
				txtDescription.BindingSource = "mlistObject";
				txtDescription.BindingSourceMember = "mlist.description";
				NavControl = txtDescription;
			}
		}

		private class LoginForm : mmUserLoginForm
		{
			public object AuthenticatedUser;

			public void LogIn(string userID, string password)
			{
				txtUserID.Text = userID;
				txtPassword.Text = password;
				// Calls the OK button handler directly, so a login runs without a click.
				btnOK_Click(this, EventArgs.Empty);
			}

			/// <summary>
			/// Records the key passed on success; it stays null after a refused login, which the
			/// test checks.
			/// </summary>
			public override void HookUserAuthenticated(object userPK)
			{
				AuthenticatedUser = userPK;
			}
		}

		private readonly TestDatabase db = new TestDatabase();

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void BusinessFormSavesCancelsAndNavigates()
		{
			mlistObject seed = new mlistObject();
			seed.Add(7, "A", "Autos");
			seed.Add(7, "B", "Buildings");
			Assert.Equal(2, new mlistObject().GetByField(7).Tables["mlist"].Rows.Count);
			using (MlistForm form = new MlistForm())
			{
				form.Show();
				form.List.GetByField(7);
				Assert.Equal("Autos", form.txtDescription.Text);

				form.NavigateData(mmNavigate.Next);
				Assert.Equal("Buildings", form.txtDescription.Text);
				Assert.Equal("B", form.List.DataRow["mvalue"]);

				form.txtDescription.Text = "Land";
				// Validate commits the typed text to the bound row before IsChanged is asked;
				// Cancel then brings back Buildings.
				form.Validate();
				Assert.True(form.IsChanged());
				form.Cancel();
				Assert.Equal("Buildings", form.txtDescription.Text);

				form.txtDescription.Text = "Buildings and land";
				form.ValidateChildren();
				Assert.Equal(mmSaveDataResult.RulesPassed, form.Save());
			}
			// Row 1 is the second seeded row, read through a fresh object, so the check sees the
			// saved data rather than the form's copy.
			Assert.Equal("Buildings and land", new mlistObject().GetByField(7).Tables["mlist"].Rows[1]["description"]);
		}

		[Fact]
		public void SecurityAccessLevelsSetTheControl()
		{
			mmTextBox text = new mmTextBox();
			mmUIHelper.SetSecurityAccessLevel(text, mmSecurityAccessLevel.ReadOnly);
			Assert.True(text.ReadOnly);
			mmUIHelper.SetSecurityAccessLevel(text, mmSecurityAccessLevel.None);
			Assert.False(text.Visible);
			mmUIHelper.SetSecurityAccessLevel(text, mmSecurityAccessLevel.Full);
			Assert.True(text.Visible);
			Assert.False(text.ReadOnly);
		}

		[Fact]
		public void RoleSecurityGivesTheUserTheLevelOfTheirRoles()
		{
			mlistObject sql = new mlistObject();
			int user = Convert.ToInt32(sql.ExecScalar("SELECT UserPK FROM Users WHERE UserID = 'demo'"));
			Guid item = Guid.NewGuid(), other = Guid.NewGuid();
			sql.ExecNonQuery("INSERT INTO Roles (Description) VALUES ('Clerks'), ('Auditors')");
			// RoleFK 1 and later 2 take for granted that Clerks and Auditors got keys 1 and 2 in
			// the fresh test database.
			sql.ExecNonQuery("INSERT INTO UserRoles (UserFK, RoleFK) VALUES (" + user + ", 1)");
			// the Clerks' first row is of another item
			sql.ExecNonQuery("INSERT INTO RoleSecurity (RoleFK, SecurityFK, AccessLevel) VALUES (1, '" + other + "', 0), (1, '" + item + "', 2)");
			mmSecurityManager security = new mmSecurityManager();
			DataSet all = mmAppBase.Factory.CreateRoleSecurityObject().GetAllRoleSecurity();
			// the security setup forms' lookups, on every role's rows
			Assert.Equal(mmSecurityAccessLevel.ReadOnly, security.GetAccessLevel(user, item, null, all, true));
			Assert.Equal(mmSecurityAccessFormLevel.Add, security.GetAccessLevelForm(user, item, null, all, true));
			Assert.Equal(mmAppBase.DefaultSecurityAccessFormLevel, security.GetAccessLevelForm(user, item, null, null));

			// a second role with no row for the item has the default, Full, the most privileged
			sql.ExecNonQuery("INSERT INTO UserRoles (UserFK, RoleFK) VALUES (" + user + ", 2)");
			Assert.Equal(mmSecurityAccessLevel.Full, security.GetAccessLevel(user, item));
		}

		[Fact]
		public void LoginAcceptsAKnownUserAndRefusesAWrongPassword()
		{
			KeptMessages messages = new KeptMessages(DialogResult.OK);
			mmAppDesktop.MessageBox = messages;
			using (LoginForm login = new LoginForm())
			{
				// The wrong password must be refused with the message; the empty password is
				// expected to let demo in.
				login.LogIn("demo", "wrong");
				Assert.Null(login.AuthenticatedUser);
				Assert.Equal("Invalid User ID and Password", messages.Texts.Last());
				login.LogIn("demo", "");
				Assert.NotNull(login.AuthenticatedUser);
				Assert.Equal("demo", mmAppBase.UserMgr.UserID);
			}
		}
	}
}
