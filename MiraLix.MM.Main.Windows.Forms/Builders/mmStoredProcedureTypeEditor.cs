using System.Drawing.Design;

namespace MiraLix.MM.Main.Builders
{
	/// <summary>
	/// Design-time editor of a stored procedure name. The names live in the database, which is not
	/// open at design time, so the name is typed in as text.
	/// </summary>
	public class mmStoredProcedureTypeEditor : UITypeEditor
	{
	}
}
