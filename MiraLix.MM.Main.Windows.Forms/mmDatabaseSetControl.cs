using System.Collections.Specialized;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Option control of the database sets that the configuration file's databaseSets section
	/// names, with the set in use selected.
	/// </summary>
	public class mmDatabaseSetControl : UserControl
	{
		protected mmLabel lblDatabaseSet = new mmLabel();
		protected ComboBox cboDatabaseSet = new ComboBox();

		public mmDatabaseSetControl()
		{
			lblDatabaseSet.Text = "Database set";
			lblDatabaseSet.Dock = DockStyle.Top;
			cboDatabaseSet.Dock = DockStyle.Top;
			cboDatabaseSet.DropDownStyle = ComboBoxStyle.DropDownList;
			Controls.Add(cboDatabaseSet);
			Controls.Add(lblDatabaseSet);
			if (mmAppBase.IsRunning)
			{
				NameValueCollection sets = mmAppBase.DatabaseMgr.GetAllDatabaseSets();
				if (sets != null)
				{
					foreach (string set in sets.Keys)
						cboDatabaseSet.Items.Add(set);
				}
				cboDatabaseSet.SelectedItem = mmAppBase.DatabaseMgr.DatabaseSetKey.TrimEnd('\\');
			}
		}

		/// <summary>
		/// The chosen database set; the one in use when none is chosen.
		/// </summary>
		public virtual string GetSelectedDatabaseSet()
		{
			return cboDatabaseSet.SelectedItem == null ? mmAppBase.DatabaseMgr.DatabaseSetKey.TrimEnd('\\') : cboDatabaseSet.SelectedItem.ToString();
		}
	}
}
