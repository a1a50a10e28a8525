using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// Activities › Client Master (ClientSettings) as the program reaches it: the demo user logs in,
	/// the main window opens behind the Product ID message, and the menu item opens the form.
	/// </summary>
	public class ClientTests : IDisposable
	{
		private class Login : UserLoginForm
		{
			public void LogIn()
			{
				txtUserID.Text = "demo";
				txtPassword.Text = "";
				btnOK_Click(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Keeps the framework's messages and answers them No.
		/// </summary>
		private class KeptMessages : mmMessageBox
		{
			public List<string> All = new List<string>();

			public override DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, object languagePK)
			{
				All.Add(text);
				if (AppDesktop.oClientForm != null)
				{
					cMaster m = Get<cMaster>(AppDesktop.oClientForm, "oCmaster");
					foreach (DataTable t in m.DataSet.Tables)
						foreach (DataRow r in t.Rows)
						{
							Console.WriteLine(t.TableName + " " + r.RowState);
							if (r.RowState == DataRowState.Modified)
								foreach (DataColumn c in t.Columns)
									Console.WriteLine("  " + c.ColumnName + " " + c.DataType + " [" + r[c, DataRowVersion.Original] + "] [" + r[c] + "]");
						}
				}
				return buttons == MessageBoxButtons.OK ? DialogResult.OK : DialogResult.No;
			}
		}

		private readonly TestDatabase db = new TestDatabase();
		private readonly KeptMessages messages = new KeptMessages();
		// captions of the program's own message boxes, answered Yes (or OK)
		private readonly List<string> boxes = new List<string>();
		// name typed into the name dialog of New
		private string newName;
		private readonly Timer answer = new Timer();
		private alveroMainForm main;

		public ClientTests()
		{
			mmAppDesktop.MessageBox = messages;
			appSettings.UserDataPath = db.Folder;
			answer.Interval = 100;
			answer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (form is DescriptionForm)
					{
						((DescriptionForm)form).txtDescription.Text = newName;
						form.DialogResult = DialogResult.OK;
					}
					else if (form.Modal)
					{
						boxes.Add(form.Text);
						form.DialogResult = DialogResult.Yes;
					}
				}
			};
			answer.Start();
		}

		public void Dispose()
		{
			answer.Stop();
			if (main != null)
			{
				foreach (Form child in main.MdiChildren)
				{
					child.Close();
				}
				main.Dispose();
			}
			AppDesktop.oClientForm = null;
			AppDesktop.oHomeForm = null;
			AppDesktop.oMainForm = null;
			appSettings.UserDataPath = "";
			db.Dispose();
		}

		/// <summary>
		/// Logs in, opens the main window and then Activities › Client Master.
		/// </summary>
		private ClientSettings OpenClientMaster()
		{
			using (Login login = new Login())
			{
				login.LogIn();
			}
			main = new alveroMainForm();
			main.Show();
			ToolStripMenuItem item = (ToolStripMenuItem)typeof(alveroMainForm).GetField("ActivitesClientBar", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
			item.PerformClick();
			Application.DoEvents();
			return AppDesktop.oClientForm;
		}

		private static T Get<T>(Form form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		}

		[Fact]
		public void Probe()
		{
			Console.WriteLine("A");
			ClientSettings form = OpenClientMaster();
			Console.WriteLine("B " + (form != null));
			Assert.NotNull(form);
			Get<mmTabControl>(form, "SettingsTab").SelectedTab = Get<TabPage>(form, "PreferencesTab");
			Application.DoEvents();
			Get<mmCheckBox>(form, "chkAudit").Checked = true;
			form.ValidateChildren();
			Console.WriteLine("C");
			int n = 0;
			Get<cMaster>(form, "oCmaster").DataSet.Tables["cMaster"].RowChanged += (o, e) => { if (n++ < 30) Console.WriteLine("ROW " + e.Action + " " + e.Row.RowState + " " + string.Join(" < ", Environment.StackTrace.Split((char)10).Where(l => !l.Contains("Xunit")).Skip(3).Take(40).Select(l => l.Trim().Split((char)40)[0]))); };
			Get<mmButtonSave>(form, "btnSave").PerformClick();
			Console.WriteLine("D");
			Application.DoEvents();
			Console.WriteLine("messages: " + string.Join(" | ", messages.All));
			Console.WriteLine("boxes: " + string.Join(" | ", boxes));
			Assert.Null(AppDesktop.oClientForm);
		}
	}
}
