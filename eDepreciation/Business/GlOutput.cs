/*
 * Builds SQL over the depreciation join in DeprDates.SelJoin and returns general-ledger output
 * rows, or a single total, to the caller. GetSummary and GetDetail each put together two SELECTs
 * from caller-supplied field lists, one per account kind, joined by UNION ALL and ordered by cKey.
 * The result is loaded into the shared dsOutput field, so each call replaces the previous result.
 * GetTotal runs a scalar query instead.
 */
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
			// A non-empty filter is prefixed with AND, so SelJoin must already end in a WHERE
			// clause; an empty filter adds nothing.
			if (sWhere.Length > 0) {sWhere = " AND " + sWhere + " ";}
			string stmt = "Select ";
			string order_by = " Order By cKey ";
			stmt += sFields1;
			// blank codes are kept as '' or ' ': one account, as SQL CE groups without trailing spaces
			stmt += " " + DeprDates.SelJoin + sWhere + " group by RTRIM('A' + Accum_GL) ";
			stmt += " UNION ALL (SELECT ";
			stmt += sFields2;
			stmt += " " + DeprDates.SelJoin + sWhere + " group by RTRIM('E' + Expense_GL) ";
			stmt += ") " + order_by;
			// The cast assumes GetDataSet returns an mmDataSet.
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

			// sWhere is appended as given, with no AND added, so the caller supplies any leading
			// text it needs.
			object total = this.ExecScalar(tmpField + DeprDates.SelJoin + sWhere);
			// a SUM over no rows is null: nothing to post, a total of 0
			return (total is System.DBNull ? 0 : System.Convert.ToDecimal(total)).ToString();
		}

	}
}
