/*
 * Keeps the running session's state in public static fields, so every form and business object
 * reads and writes one shared copy and sees whatever value was last assigned. ClientId drives the
 * data access: assetDetail.AssetNew stamps it into a new asset's Client_Id, and UtilDates passes
 * it to period445 to load the 4-4-5 period rows that each UtilDates instance then caches. Fields
 * ending in 1 to 4 form one set per schedule, numbered as the comment on the schedule group gives.
 * Dates without an initializer start at DateTime.MinValue, and the arrays keep the sizes given
 * here until they are loaded.
 */
using System;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Settings of the running session, shared by every form. AppMainEntry fills the paths and the
	/// database set, SetBriravel the user, the client and its schedules, years and G/L glue.
	/// Strings start empty rather than null, because most readers trim them or write them out
	/// with ToString.
	/// </summary>
	public static class appSettings
	{
		// run settings
		public static string ExePath = "";
		public static string TempPath = "";
		public static string UserDataPath = "";
		public static string LocalAppDataPath = "";
		public static string ExeDate = "";
		public static string DatabaseSet = "";
		public static string DatabaseName = "";
		public static string ConnectionString = "";
		public static string SqlType = "";
		/// <summary>
		/// A text flag that starts at "No", unlike SafeMode and ImportReplace beside it, which are
		/// bools.
		/// </summary>
		public static string DebugMode = "No";
		public static bool SafeMode = false;
		public static bool ImportReplace = false;
		public static string StartPage = "";
		public static string AutoCalc = "";
		/// <summary>"true" lets the Activity tab load a BriravelSettings.xml sent by a client.</summary>
		public static string clientData = "";

		// application settings
		public static string ProductId = "";
		public static string Keycode = "";
		public static string SerialNumber = "";
		public static string OrganizationName = "";
		public static decimal currFieldNumber = 0;
		public static string baseCurrencyCode = "";

		// user settings
		public static string LastUser = "";
		public static string UserID = "";
		public static string FirstName = "";
		public static string LastName = "";
		public static string EmailAddress = "";
		public static string PhoneNumber = "";
		public static string DefaultView = "";
		public static string DefaultSchedule = "";
		public static string DefaultFilter = "";
		public static string DefaultColumns = "";
		public static string DefaultSort = "";
		public static string DefaultCipFilter = "";
		/// <summary>"none" when the user has no security filter.</summary>
		public static string SecurityFilterName = "none";
		/// <summary>
		/// Starts empty, beside SecurityFilterName's "none", so a session without a security filter
		/// has no filter text.
		/// </summary>
		public static string SecurityFilterResult = "";

		// cMaster
		public static int ClientId = 0;
		/// <summary>
		/// Stays 0 until a client is chosen. asset.MarkAssetAsDeleted negates the client number in
		/// the rows it deletes, and asset.LastAssetNumber reads both signs, so new asset numbers
		/// continue past deleted assets instead of reusing them.
		/// </summary>
		public static string ClientName = "";
		/// <summary>
		/// PeriodBeg, PeriodEnd and FiscalYear stay at DateTime.MinValue (1 January of year 1)
		/// until a client's values are assigned, so code reading them earlier gets that date and no
		/// error.
		/// </summary>
		public static DateTime PeriodBeg;
		public static DateTime PeriodEnd;
		public static DateTime FiscalYear;
		public static bool RecoveryPeriods = false;
		public static bool FirstShortYear = false;
		public static bool RoundDollars = false;
		public static bool ServiceWarning = false;
		public static bool GlueAsset = false;
		public static bool GlueAccum = false;
		public static bool GlueExpense = false;
		public static bool MultipleExpense = false;
		public static bool CoAssetDecimals = false;
		/// <summary>
		/// asset.GetAssetNo does not read this flag; it reads SearchField from cMaster itself and
		/// falls back to user1.
		/// </summary>
		public static bool SearchBy = false;
		public static bool ExcludePriorDisposals = false;
		public static bool UserDefinedAMT = false;
		public static bool DefaultBonus = false;
		public static bool Auditing = false;
		public static bool CalendarYear = false;
		public static string CurrMethod = "";
		public static bool Period13 = false;

		// cSched, one set per schedule (1 IRS, 2 BOOK, 3 STATE, 4 AMT)
		public static string SchedType1 = "";
		/// <summary>
		/// The four schedule sets have the same members in the same order, so a member added to one
		/// set needs its counterparts in the other three for code indexing by schedule number to
		/// find it.
		/// </summary>
		public static string SchedName1 = "";
		public static bool SchedInactive1 = false;
		public static int SchedOrder1 = 0;
		public static string DeprMethod1 = "";
		public static string FirstYear1 = "";
		public static bool LuxuryAuto1 = false;
		public static bool FourFourFive1 = false;
		public static bool ThirteenPeriod1 = false;
		public static bool UnitsProduction1 = false;
		public static bool MfgMining1 = false;
		public static string SchedType2 = "";
		public static string SchedName2 = "";
		public static bool SchedInactive2 = false;
		public static int SchedOrder2 = 0;
		public static string DeprMethod2 = "";
		public static string FirstYear2 = "";
		public static bool LuxuryAuto2 = false;
		public static bool FourFourFive2 = false;
		public static bool ThirteenPeriod2 = false;
		public static bool UnitsProduction2 = false;
		public static bool MfgMining2 = false;
		public static string SchedType3 = "";
		public static string SchedName3 = "";
		public static bool SchedInactive3 = false;
		public static int SchedOrder3 = 0;
		public static string DeprMethod3 = "";
		public static string FirstYear3 = "";
		public static bool LuxuryAuto3 = false;
		public static bool FourFourFive3 = false;
		public static bool ThirteenPeriod3 = false;
		public static bool UnitsProduction3 = false;
		public static bool MfgMining3 = false;
		public static string SchedType4 = "";
		public static string SchedName4 = "";
		public static bool SchedInactive4 = false;
		public static int SchedOrder4 = 0;
		public static string DeprMethod4 = "";
		public static string FirstYear4 = "";
		public static bool LuxuryAuto4 = false;
		public static bool FourFourFive4 = false;
		public static bool ThirteenPeriod4 = false;
		public static bool UnitsProduction4 = false;
		public static bool MfgMining4 = false;

		// current asset's book values, one set per schedule (SetBookA..D)
		public static double PurchasePrice1 = 0;
		public static string Method1 = "";
		/// <summary>
		/// DeprDate1 and AdjDate1, like the matching dates of the other books, hold
		/// DateTime.MinValue until SetBookA..D assign them.
		/// </summary>
		public static DateTime DeprDate1;
		public static int EstLifeYears1 = 0;
		public static int EstLifeMonths1 = 0;
		public static double Section1791 = 0;
		public static double SalvageValue1 = 0;
		public static double AdjBasis1 = 0;
		public static double PercentBiz1 = 0;
		public static string Convention1 = "";
		public static double AdjDepr1 = 0;
		public static DateTime AdjDate1;
		public static double PurchasePrice2 = 0;
		public static string Method2 = "";
		public static DateTime DeprDate2;
		public static int EstLifeYears2 = 0;
		public static int EstLifeMonths2 = 0;
		public static double Section1792 = 0;
		public static double SalvageValue2 = 0;
		public static double AdjBasis2 = 0;
		public static double PercentBiz2 = 0;
		public static string Convention2 = "";
		public static double AdjDepr2 = 0;
		public static DateTime AdjDate2;
		public static double PurchasePrice3 = 0;
		public static string Method3 = "";
		public static DateTime DeprDate3;
		public static int EstLifeYears3 = 0;
		public static int EstLifeMonths3 = 0;
		public static double Section1793 = 0;
		public static double SalvageValue3 = 0;
		public static double AdjBasis3 = 0;
		public static double PercentBiz3 = 0;
		public static string Convention3 = "";
		public static double AdjDepr3 = 0;
		public static DateTime AdjDate3;
		public static double PurchasePrice4 = 0;
		public static string Method4 = "";
		public static DateTime DeprDate4;
		public static int EstLifeYears4 = 0;
		public static int EstLifeMonths4 = 0;
		public static double Section1794 = 0;
		public static double SalvageValue4 = 0;
		public static double AdjBasis4 = 0;
		public static double PercentBiz4 = 0;
		public static string Convention4 = "";
		public static double AdjDepr4 = 0;
		public static DateTime AdjDate4;

		// cYear: short tax years; the first entry always exists
		public static int ShortYearNum = 0;
		/// <summary>
		/// Created with one element so that StartDate[0] and EndDate[0] can be read before any
		/// short year is loaded; both hold DateTime.MinValue until then, and the two arrays are
		/// read at the same index.
		/// </summary>
		public static DateTime[] StartDate = new DateTime[1];
		public static DateTime[] EndDate = new DateTime[1];

		// cGlue: G/L segments, GlueSegments of them
		public static int GlueSegments = 0;
		/// <summary>
		/// Empty rather than null, so a loop over them runs zero times before a client's glue is
		/// loaded. The six arrays line up by index, one entry per segment, with GlueSegments as
		/// their count.
		/// </summary>
		public static int[] SegmentNumber = new int[0];
		public static string[] GLsegment = new string[0];
		public static string[] GLfield = new string[0];
		public static int[] GLlength = new int[0];
		public static bool[] GLseperator = new bool[0];
		public static string[] GLcharacter = new string[0];

		// current asset (SetAsset) and the defaults of a new one
		public static double Assetid = 0;
		/// <summary>
		/// Held as double like the system numbers that asset.GetAssetById and
		/// assetDetail.AssetNumber use, while Cipid is a long.
		/// </summary>
		public static double OrigAsset = 0;
		public static long Cipid = 0;
		public static double PurchaseAmt = 0;
		public static DateTime DepreDate;
		public static string ClassOrGl = "";
		public static string ClassCode = "";
		public static string AssetGl = "";
		public static string AccumGl = "";
		public static string ExpGl = "";
		public static string PropType = "";
		public static string ListProp = "";
		public static DateTime DisposalDate;
		public static double DisposalAmt = 0;
		public static string DisposalMethod = "";
		public static DateTime TransferIn;
		public static DateTime TransferOut;
		public static double TransferAmt = 0;
		public static string TransferCode = "";
		/// <summary>
		/// TransferOrig, TransferNew and TransferRemain are ints, like the trans_orig, trans_new
		/// and trans_remain columns of assetDetailEntity.
		/// </summary>
		public static int TransferOrig = 0;
		public static int TransferNew = 0;
		public static int TransferRemain = 0;
		/// <summary>
		/// One years and months pair per schedule, in the same IRS, BOOK, STATE, AMT order as the
		/// numbered schedule sets.
		/// </summary>
		public static int IrsYears = 0;
		public static int IrsMonths = 0;
		public static int BookYears = 0;
		public static int BookMonths = 0;
		public static int StateYears = 0;
		public static int StateMonths = 0;
		public static int AmtYears = 0;
		public static int AmtMonths = 0;
		public static bool RequiredMsg = false;
		/// <summary>Period dates of the 4-4-5 / 13 period calendar, filled by period445.SetData.</summary>
		public static DateTime[] aCalcDate = null;
	}
}
