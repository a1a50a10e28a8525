using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Collections;

namespace ALVERO.Briravel.Business
{
	public class GlOutput : ABusinessObject
	{
		public mmDataSet dsOutput;

		public GlOutput()
		{
			PrimaryKey = "cKey";
		}

		public System.Data.DataSet GetSummary(string sFields1, string sFields2, string sWhere)
		{
			if (sWhere.Length > 0) {sWhere = " AND " + sWhere + " ";}
			string stmt = "Select ";
			string order_by = " Order By cKey ";
			stmt += sFields1;
			stmt += " " + DeprDates.SelJoin + sWhere + " group by 'A' + Accum_GL ";
			stmt += " UNION ALL (SELECT ";
			stmt += sFields2;
			stmt += " " + DeprDates.SelJoin + sWhere + " group by 'E' + Expense_GL ";
			stmt += ") " + order_by;
			dsOutput = (mmDataSet)GetDataSet(stmt,"Summary");

			return dsOutput;
		}

		public System.Data.DataSet GetDetail(string sFields1, string sFields2, string sWhere)
		{
			if (sWhere.Length > 0) {sWhere = " AND " + sWhere + " ";}
			string stmt = "Select ";
			string order_by = " Order By cKey ";
			stmt += sFields1;
			stmt += " " + DeprDates.SelJoin + sWhere;
			stmt += " UNION ALL (SELECT ";
			stmt += sFields2;
			stmt += " " + DeprDates.SelJoin + sWhere;
			stmt += ") " + order_by;
			dsOutput = (mmDataSet)GetDataSet(stmt,"Detail");

			return dsOutput;
		}

		public string GetTotal(string cField, string sWhere)
		{
			string tmpField = "SELECT " + cField;

			return System.Convert.ToDecimal(this.ExecScalar(tmpField + DeprDates.SelJoin + sWhere)).ToString();
		}

	}
}
