using System;
using Xunit;
namespace eDepreciation.Tests
{
	public class ProbeTests
	{
		[Fact]
		public void Probe()
		{
			Console.WriteLine("PROBE StartupPath=" + System.Windows.Forms.Application.StartupPath);
			Console.WriteLine("PROBE Base=" + AppDomain.CurrentDomain.BaseDirectory + " cfg=" + AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
			Console.WriteLine("PROBE common=" + Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + " culture=" + System.Globalization.CultureInfo.CurrentCulture.Name + " short=" + new DateTime(2024,1,5).ToShortDateString());
			Console.WriteLine("PROBE UserAppDataPath=" + System.Windows.Forms.Application.UserAppDataPath);
		}
	}
}
