using MiraLix.MM.Main.Managers;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Main
{
	/// <summary>
	/// The program's factory: the desktop framework's objects, with the program's database
	/// manager.
	/// </summary>
	public class Factory : mmFactoryDesktop
	{
		public override mmDatabaseManager CreateDatabaseManager()
		{
			return new DatabaseManager();
		}
	}
}
