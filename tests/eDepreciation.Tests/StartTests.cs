using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;
using Xunit;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The program's start (AppMainEntry.Main) with the shipped configuration, on a database made
	/// from the shipped schema: the login proposes "demo", OK logs in, the program says the
	/// Product ID is not valid, and the main window opens.
	/// </summary>
	public class StartTests : IDisposable
	{
		private readonly TestDatabase db = new TestDatabase();

		public void Dispose()
		{
			db.Dispose();
		}

		[Fact]
		public void StartReachesTheMainWindow()
		{
			AppConfig config = new AppConfig();
			config.ReadAllKeys();
			config.DataPath = db.Folder;
			config.WriteKeysToConfig(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alvero.config"), Path.Combine(db.Folder, "alvero.config"));

			string proposedUser = null;
			bool mainWindow = false;
			Timer user = new Timer();
			user.Interval = 300;
			user.Tick += delegate
			{
				foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
				{
					if (form is UserLoginForm)
					{
						proposedUser = form.Controls.Find("txtUserID", true)[0].Text;
						((Button)form.Controls.Find("btnOK", true)[0]).PerformClick();
					}
					else if (form is alveroMainForm)
					{
						mainWindow = true;
						form.Close();
					}
					else if (form.Modal)
						form.Close();
				}
			};
			user.Start();
			typeof(AppConfig).Assembly.GetType("ALVERO.Briravel.Main.AppMainEntry").GetMethod("Main").Invoke(null, new object[] {new string[0]});
			user.Stop();

			Assert.Equal("demo", proposedUser);
			Assert.True(mainWindow);
		}
	}
}
