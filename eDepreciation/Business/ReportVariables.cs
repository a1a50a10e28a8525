/*
 * Holds the Form 4562 line amounts as shared static fields. ReportDetail.SetLines4562 overwrites
 * them each time a ReportT4562 report is built, so they describe the last such report until the
 * next one. Many later lines are derived there from earlier ones.
 */
namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Line amounts of the Form 4562 report, printed as currency into its text objects.
	/// </summary>
	public static class ReportVariables
	{
		/// <summary>
		/// nLine1 and nLine3 come from the Limits179 row for the report year. A year after 2025
		/// takes the 2025 row, and a year before 2015 takes the 2015 row.
		/// </summary>
		public static decimal nLine1 = 0;
		public static decimal nLine2 = 0;
		public static decimal nLine3 = 0;
		public static decimal nLine4 = 0;
		public static decimal nLine5 = 0;
		public static decimal nLine6 = 0;
		public static decimal nLine7 = 0;
		public static decimal nLine8 = 0;
		public static decimal nLine9 = 0;
		/// <summary>
		/// SetLines4562 always sets this to 0. So nLine11 equals nLine5, and nLine12 is the smaller
		/// of nLine9 and nLine5.
		/// </summary>
		public static decimal nLine10 = 0;
		public static decimal nLine11 = 0;
		public static decimal nLine12 = 0;
		public static decimal nLine13 = 0;
		public static decimal nLine14 = 0;
		public static decimal nLine15 = 0;
		public static decimal nLine16 = 0;
		public static decimal nLine17 = 0;
		/// <summary>
		/// The "c" fields sum amount2 and the "g" fields sum currentdepre of the MACRS rows placed
		/// in service in the tax year with that life. For example, 19b covers estlifeyea 5.
		/// </summary>
		public static decimal nLine19ac = 0;
		public static decimal nLine19ag = 0;
		public static decimal nLine19bc = 0;
		public static decimal nLine19bg = 0;
		public static decimal nLine19cc = 0;
		public static decimal nLine19cg = 0;
		public static decimal nLine19dc = 0;
		public static decimal nLine19dg = 0;
		public static decimal nLine19ec = 0;
		public static decimal nLine19eg = 0;
		public static decimal nLine19fc = 0;
		public static decimal nLine19fg = 0;
		public static decimal nLine19gc = 0;
		public static decimal nLine19gg = 0;
		public static decimal nLine19h = 0;
		public static decimal nLine19i = 0;
		public static decimal nLine20ac = 0;
		public static decimal nLine20ag = 0;
		public static decimal nLine20bc = 0;
		public static decimal nLine20bg = 0;
		public static decimal nLine20cg = 0;
		public static decimal nLine21 = 0;
		public static decimal nLine22 = 0;
		public static decimal nLine23 = 0;
		public static decimal nLine25 = 0;
		public static decimal nLine26h = 0;
		public static decimal nLine26i = 0;
		public static decimal nLine27h = 0;
		public static decimal nLine28 = 0;
		public static decimal nLine29 = 0;
		public static decimal nLine42 = 0;
		public static decimal nLine43 = 0;
		public static decimal nLine44 = 0;
	}
}
