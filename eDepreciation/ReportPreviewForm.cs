/*
 * Builds Crystal Reports documents for depreciation reports and tax schedules and shows them in
 * one report viewer control. DisplayReport picks a report class from ReportSettings.ReportName and
 * sets a group of flags that say which heading text objects that layout contains. It then binds
 * the data, fills those headings from appSettings, DeprDates, ReportSettings and ReportVariables,
 * sets which sections are hidden and hands the document to the viewer. For every report name
 * except T4562, DisplayReport does not show the form, so the caller must do that. T4562 and
 * DisplaySched open the form modally themselves. CrystalTest checks that a report class can be
 * created before any report is built.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using ALVERO.Briravel.Business;
using Microsoft.Win32;


namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for ReportPreviewForm.
	/// </summary>
	public class ReportPreviewForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Both DisplayReport and DisplaySched write the report they build to this viewer's
		/// ReportSource; whichever runs last sets what the form displays.
		/// </summary>
		private CrystalDecisions.Windows.Forms.CrystalReportViewer DepreciationReportViewer;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ReportPreviewForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}
		/// <summary>
		/// Returns false and shows a message if creating a report object throws. A throw here
		/// usually means the Crystal Reports runtime assemblies are not present. The message points
		/// to a "Crystal Setup" folder under appSettings.ExePath.
		/// </summary>
		public bool CrystalTest()
		{
			// Test for presence of CrystalDesicions
			bool isSuccess = true;
			try 
			{ 
				// The object is thrown away at once; only whether its constructor succeeds
				// matters.
				ReportDocument report = new ReportD1();
			} 
			catch 
			{ 
				// The bare catch treats any exception from the constructor as a missing runtime,
				// whatever its real cause.
				isSuccess = false; 
				MessageBox.Show("To run reports in Briravel eDepreciation, please first install the Crystal Reports Redistributable files located in the folder:" + Environment.NewLine + Environment.NewLine + appSettings.ExePath + @"\Crystal Setup");
			} 
			return isSuccess;
		}
		/// <summary>
		/// Runs in three stages: pick the report and its flags, write the heading text objects,
		/// then handle per-report extras and section suppression. Each text object is looked up by
		/// name and cast to TextObject. If a flag is left true for a layout that lacks that object,
		/// the call fails at that lookup, so each case must clear the flags its layout does not
		/// support.
		/// </summary>
		public void DisplayReport(DataSet myDataSet)
		{
			// Despite the "Suppress" in their names, a true value in these flags means the
			// matching text object is filled in later, and false means it is skipped.
			bool boolSuppressPiece =			true;  // boolSuppressPiece property is not applicable in all reports...
			bool boolSuppressPeriodEnd =		true;  // ...same is true for the other bools with 
			bool boolSuppressTaxYear =			true;  // ..."suppress" or "propert" in the name

			// This is the one flag that starts false; only D2, D6 and D10a turn it on, to write
			// the prior tax year into txtColumn3c.
			bool boolPriorYear =				false;
			bool boolSuppressIAE =				true;
			bool boolSuppressPYE =				true;
			bool boolColumn2Header =			true;
			bool boolFields7to10 =				true;
			bool boolTotals =					true;
			bool boolGroup1 =					true;
			bool boolGroup2 =					true;
			bool boolGroup3 =					true;
			bool boolSetHeadingGroupRecord =	true;
			bool boolDisplayNaText =			true;

			// These counters are used only for the rolling month headings of D3 and the five year
			// headings of D7.
			int	iLoopMonth = 0;
			int	iLoopYear = 0;

			ReportDocument cr;
			// Each case creates the layout class and changes only the flags that differ from the
			// defaults above. A name that matches no case falls to the default, which builds
			// ReportD1 with every default flag.
			switch (ReportSettings.ReportName) 
			{
				case "D1":
					cr = new ReportD1();
					boolSuppressIAE = false;
					break;
				case "D1a":
					cr = new ReportD1a();
					boolSuppressIAE = false;
					break;
				case "D2":
					cr = new ReportD2();
					boolPriorYear = true;
					break;
				case "D3":
					cr = new ReportD3();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				// These assignments repeat the defaults except boolTotals, so D4 differs from an
				// unknown name only in the layout class and in skipping txtTotalAccum.
				case "D4":
					cr = new ReportD4();
					boolSuppressIAE = true;
					boolSuppressPYE = true;
					boolFields7to10 = true;
					boolTotals = false;
					break;
				case "D5":
					cr = new ReportD5();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				case "D6":
					cr = new ReportD6();
					boolPriorYear = true;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				case "D7":
					cr = new ReportD7();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					break;
				case "D8":
					cr = new ReportD8();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				case "D8a":
					cr = new ReportD8a();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolColumn2Header = false;
					break;
				case "D9":
					cr = new ReportD9();
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolColumn2Header = false;
					break;
				// T1 keeps all defaults except boolSuppressIAE, the same settings D1 and D1a use.
				case "T1":
					cr = new ReportT1();
					boolSuppressIAE = false;
					break;
				case "T2":
					cr = new ReportT2();
					boolSuppressPiece = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolGroup2 = false;
					boolGroup3 = false;
					break;
				case "D10a":
					cr = new ReportD10a();
					boolPriorYear = true;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				case "D10b":
					cr = new ReportD10b();
					boolPriorYear = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					break;
				case "AdjBasis":
					cr = new ReportAdjBasis();
					boolPriorYear = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolGroup1 = false;
					boolGroup2 = false;
					boolGroup3 = false;
					break;
				// Barcode, CIP Budget and T4562 clear nearly every flag because their layouts have
				// no date or column headings. Barcode and CIP Budget still leave boolDisplayNaText
				// true, so they get the filter text as well as the client header.
				case "Barcode":
					cr = new ReportBarcode();
					boolSuppressPiece = false;
					boolSuppressPeriodEnd = false;
					boolSuppressTaxYear = false;
					boolPriorYear = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolGroup1 = false;
					boolGroup2 = false;
					boolGroup3 = false;
					boolSetHeadingGroupRecord = false;
					boolColumn2Header = false; 
					break;
				case "CIP Budget":
					cr = new ReportCipBundget();
					boolSuppressPiece = false;
					boolSuppressPeriodEnd = false;
					boolSuppressTaxYear = false;
					boolPriorYear = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolGroup1 = false;
					boolGroup2 = false;
					boolGroup3 = false;
					boolSetHeadingGroupRecord = false;
					boolColumn2Header = false; 
					break;
				// T4562 also clears boolDisplayNaText, so txtHeader1 is the only object this first
				// pass writes for it; its figures are written in the second switch.
				case "T4562":
					cr = new Report45621();
					boolSuppressPiece = false;
					boolSuppressPeriodEnd = false;
					boolSuppressTaxYear = false;
					boolPriorYear = false;
					boolSuppressIAE = false;
					boolSuppressPYE = false;
					boolFields7to10 = false;
					boolTotals = false;
					boolGroup1 = false;
					boolGroup2 = false;
					boolGroup3 = false;
					boolSetHeadingGroupRecord = false;
					boolColumn2Header = false; 
					boolDisplayNaText = false;
					break;
				default:
					cr = new ReportD1();
					break;
			}
			// T4562 never calls SetDataSource here, so the myDataSet argument is not used for it.
			if (ReportSettings.ReportName == "T4562")
			{
				//	do nothing, data was already set in ReportViewerForm range of load data
			}
			else
			{
				// D8 and D8a bind the first table's DefaultView, so any sort or row filter set on
				// that view is carried into the report. Every other report binds the whole
				// DataSet.
				if (ReportSettings.ReportName == "D8" | ReportSettings.ReportName == "D8a")
				{
					cr.SetDataSource(myDataSet.Tables[0].DefaultView);
				}
				else
				{
					cr.SetDataSource(myDataSet);
				}
			}
			TextObject txtObj;

			// This runs for every report, so every layout, including the default, must contain a
			// text object named txtHeader1.
			txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtHeader1"];
			txtObj.Text = appSettings.ClientName.Trim();


			// Since Bundged reports do not use dates, some properties do not exist currently for 
			//  bundged reports.  Left them in the if statements for any future changes
			if (boolSuppressPiece)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtSchedule"];
				txtObj.Text = DeprDates.ReportSchedule;
			}
			// boolSuppressPeriodEnd is also the flag that decides whether txtAsOfDate2 exists, so
			// a new layout that has this object must keep the flag true.
			if (boolSuppressPeriodEnd)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtAsOfDate2"];
				txtObj.Text = DeprDates.HeadingPeriodEnd;
			}
			if (boolSuppressTaxYear)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYearEnd2"];
				txtObj.Text = DeprDates.HeadingTaxYear;
			}
			if (boolPriorYear)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn3c"];
				txtObj.Text = DeprDates.HeadingPriorTaxYear;
			}
			if (boolSuppressIAE)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn6c"];
				txtObj.Text = DeprDates.HeadingPeriodEnd;
			}
			if (boolSuppressPYE)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn7a"];
				txtObj.Text = DeprDates.HeadingPriorTaxYear;
			}
			// Both column 8 headings come from one flag, so a layout must have both txtColumn8a
			// and txtColumn8b or neither.
			if (boolFields7to10)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn8a"];
				txtObj.Text = DeprDates.HeadingPeriodBeg;
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn8b"];
				txtObj.Text = DeprDates.HeadingPeriodEnd;
			}
			if (boolTotals)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtTotalAccum"];
				txtObj.Text = DeprDates.HeadingPeriodEnd;
			}
			if (boolSetHeadingGroupRecord)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtSort2"];
				txtObj.Text = DeprDates.ReportSortDisplay;
			}
			if (boolDisplayNaText)
			{
				txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtFilter2"];
				txtObj.Text = DeprDates.ReportFilterDisplay;
			}
			// When system asset numbers are not printed, the first column heading is relabelled to
			// "Company Asset #". Reports that clear boolColumn2Header keep their layout's own
			// label.
			if (boolColumn2Header)
			{
				if (! ReportSettings.PrintSystemAssetNo)
				{
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn1"];
					txtObj.Text = "Company Asset #"; 
				}
			}





			// Second pass for settings only some reports need. These writes come after the shared
			// ones, so they can overwrite them; for example, SuppressDetail blanks txtColumn1 even
			// after it was relabelled above.
			switch (ReportSettings.ReportName) 
			{
				case "D1":
				case "D1a":
				case "D2":
				case "T1":
					// When detail rows are hidden, the column headings above them are set to a
					// single space, which blanks them without removing the objects.
					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn1"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn2"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn3"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn4"];
						txtObj.Text = " "; 
						if (ReportSettings.ReportName == "D1a")
						{
							txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtDescription"];
							txtObj.Text = " "; 
						}
					}
					break;
				case "D3":
					// The twelve month headings start the month after the fiscal year end. A
					// December year end gives 1, so the run is Jan to Dec. A year end in month 6
					// gives 7, so the headings run Jul to Dec and then 13 to 18, which monthName
					// maps back to Jan to Jun.
					if (DeprDates.ReportYearEnd.Month == 12)
					{
						iLoopMonth = 1;
					}
					else
					{
						iLoopMonth = DeprDates.ReportYearEnd.Month +1;
					}
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth1"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth2"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth3"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth4"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth5"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth6"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth7"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth8"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth9"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth10"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth11"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtMonth12"];
					txtObj.Text = monthName(iLoopMonth);
					iLoopMonth ++;

					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn1"];
						txtObj.Text = " "; 
					}

					break;
				// D6 and D10b also fill the column 7c and 10c headings, which their layouts hold
				// in addition to the shared ones.
				case "D6":
					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtDescription"];
						txtObj.Text = " "; 
					}
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn7c"];
					txtObj.Text = DeprDates.HeadingPriorTaxYear;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn10c"];
					txtObj.Text = DeprDates.HeadingPeriodEnd;
					break;
				case "D7":
					// The five year headings are the five fiscal years after the report year end.
					// A year end in year Y gives Y+1 through Y+5.
					iLoopYear = DeprDates.ReportYearEnd.Year +1;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYear1"];
					txtObj.Text = iLoopYear.ToString();
					iLoopYear ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYear2"];
					txtObj.Text = iLoopYear.ToString();
					iLoopYear ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYear3"];
					txtObj.Text = iLoopYear.ToString();
					iLoopYear ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYear4"];
					txtObj.Text = iLoopYear.ToString();
					iLoopYear ++;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtYear5"];
					txtObj.Text = iLoopYear.ToString();

					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn1"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn2a"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn2b"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn3a"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn3b"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn4a"];
						txtObj.Text = " "; 
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn4b"];
						txtObj.Text = " "; 
					}
					break;
				case "D10a":
					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtDescription"];
						txtObj.Text = " "; 
					}
					break;
				case "D10b":
					if (ReportSettings.SuppressDetail)
					{
						txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtDescription"];
						txtObj.Text = " "; 
					}
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn7c"];
					txtObj.Text = DeprDates.HeadingPriorTaxYear;

					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn10c"];
					txtObj.Text = DeprDates.HeadingPeriodEnd;
			        break;
				// The test for "GL" is an exact, case-sensitive match; any other value, including
				// "gl", gives the "Class" label.
				case "T2":
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["txtColumn2"];
					if (appSettings.ClassOrGl == "GL")
					{
						txtObj.Text = "G/L Code";
					}
					else
					{
						txtObj.Text = "Class";
					}
					break;
				// Each text object is named after the ReportVariables field it shows, and the "C"
				// format writes it as currency in the current culture. This first form page is
				// fully built here and shown modally before the second page is started.
				case "T4562":
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine1"];
					txtObj.Text = ReportVariables.nLine1.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine2"];
					txtObj.Text = ReportVariables.nLine2.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine3"];
					txtObj.Text = ReportVariables.nLine3.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine4"];
					txtObj.Text = ReportVariables.nLine4.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine5"];
					txtObj.Text = ReportVariables.nLine5.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine6"];
					txtObj.Text = ReportVariables.nLine6.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine7"];
					txtObj.Text = ReportVariables.nLine7.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine8"];
					txtObj.Text = ReportVariables.nLine8.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine9"];
					txtObj.Text = ReportVariables.nLine9.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine10"];
					txtObj.Text = ReportVariables.nLine10.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine11"];
					txtObj.Text = ReportVariables.nLine11.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine12"];
					txtObj.Text = ReportVariables.nLine12.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine13"];
					txtObj.Text = ReportVariables.nLine13.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine14"];
					txtObj.Text = ReportVariables.nLine14.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine15"];
					txtObj.Text = ReportVariables.nLine15.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine16"];
					txtObj.Text = ReportVariables.nLine16.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine17"];
					txtObj.Text = ReportVariables.nLine17.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19ac"];
					txtObj.Text = ReportVariables.nLine19ac.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19ag"];
					txtObj.Text = ReportVariables.nLine19ag.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19bc"];
					txtObj.Text = ReportVariables.nLine19bc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19bg"];
					txtObj.Text = ReportVariables.nLine19bg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19cc"];
					txtObj.Text = ReportVariables.nLine19cc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19cg"];
					txtObj.Text = ReportVariables.nLine19cg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19dc"];
					txtObj.Text = ReportVariables.nLine19dc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19dg"];
					txtObj.Text = ReportVariables.nLine19dg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19ec"];
					txtObj.Text = ReportVariables.nLine19ec.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19eg"];
					txtObj.Text = ReportVariables.nLine19eg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19fc"];
					txtObj.Text = ReportVariables.nLine19fc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19fg"];
					txtObj.Text = ReportVariables.nLine19fg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19gc"];
					txtObj.Text = ReportVariables.nLine19gc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19gg"];
					txtObj.Text = ReportVariables.nLine19gg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19h"];
					txtObj.Text = ReportVariables.nLine19h.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine19i"];
					txtObj.Text = ReportVariables.nLine19i.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine20ac"];
					txtObj.Text = ReportVariables.nLine20ac.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine20ag"];
					txtObj.Text = ReportVariables.nLine20ag.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine20bc"];
					txtObj.Text = ReportVariables.nLine20bc.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine20bg"];
					txtObj.Text = ReportVariables.nLine20bg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine20cg"];
					txtObj.Text = ReportVariables.nLine20cg.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine21"];
					txtObj.Text = ReportVariables.nLine21.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine22"];
					txtObj.Text = ReportVariables.nLine22.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine23"];
					txtObj.Text = ReportVariables.nLine23.ToString("C");
					DepreciationReportViewer.ReportSource = cr;
					// ShowDialog blocks until the user closes the preview, so the second page is
					// built only after the first one is dismissed.
					ShowDialog();

					// cr is replaced by the second form page, which is filled the same way and
					// then shown in its own modal view.
					cr = new Report45622();
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine25"];
					txtObj.Text = ReportVariables.nLine25.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine26h"];
					txtObj.Text = ReportVariables.nLine26h.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine26i"];
					txtObj.Text = ReportVariables.nLine26i.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine27h"];
					txtObj.Text = ReportVariables.nLine27h.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine28"];
					txtObj.Text = ReportVariables.nLine28.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine29"];
					txtObj.Text = ReportVariables.nLine29.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine42"];
					txtObj.Text = ReportVariables.nLine42.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine43"];
					txtObj.Text = ReportVariables.nLine43.ToString("C");
					txtObj = (TextObject) cr.ReportDefinition.ReportObjects["nLine44"];
					txtObj.Text = ReportVariables.nLine44.ToString("C");

					DepreciationReportViewer.ReportSource = cr;
					ShowDialog();
			        break;
				default:
					break;
			}


			// For T4562, cr now holds the second page, and because section suppression is skipped,
			// the viewer keeps showing that page after both dialogs close.
			if (ReportSettings.ReportName == "T4562")
			{
				//	no sections to suppress because data was loaded in ReportViewerForm range of form load
			}
			else
			{
				// The detail section is hidden or shown for every other report. The three group
				// footers are changed only when the report's group flag is still true, because
				// layouts such as AdjBasis and T2 lack some or all of those sections.
				Section sDetails;
				sDetails = cr.ReportDefinition.Sections["sDetails"] as Section;
				sDetails.SectionFormat.EnableSuppress = ReportSettings.SuppressDetail;
		
				if (boolGroup1)
				{
					sDetails = cr.ReportDefinition.Sections["sGroupFooter1"] as Section;
					sDetails.SectionFormat.EnableSuppress = ReportSettings.SuppressGroup1;
				}

				if (boolGroup2)
				{
					sDetails = cr.ReportDefinition.Sections["sGroupFooter2"] as Section;
					sDetails.SectionFormat.EnableSuppress = ReportSettings.SuppressGroup2;
				}

				if (boolGroup3)
				{
					sDetails = cr.ReportDefinition.Sections["sGroupFooter3"] as Section;
					sDetails.SectionFormat.EnableSuppress = ReportSettings.SuppressGroup3;
				}

	
				// This only sets the viewer's source; the form is not shown here.
				DepreciationReportViewer.ReportSource = cr;
			}
		}


		/// <summary>
		/// Builds one supporting schedule for a numbered form line and shows it modally. Some line
		/// codes share a layout and differ only in the heading text, such as 19h, 19i and 20c, or
		/// 26 and 27. An unrecognised code gets Report4562i with an empty heading.
		/// </summary>
		public void DisplaySched(string sSched, DataTable dtTemp)
		{
			string reportHeadingTitle = "";
			ReportDocument cr;
			switch (sSched) 
			{
				case "6":
					cr = new Report4562i();
					reportHeadingTitle = "Line 6 Schedule";
					break;
				case "19h":
					cr = new Report4562ii();
					reportHeadingTitle = "Line 19h Schedule";
					break;
				case "19i":
					cr = new Report4562ii();
					reportHeadingTitle = "Line 19i Schedule";
					break;
				case "20c":
					cr = new Report4562ii();
					reportHeadingTitle = "Line 20c Schedule";
					break;
				case "26":
					cr = new Report4562v();
					reportHeadingTitle = "Line 26 Schedule";
					break;
				case "27":
					cr = new Report4562v();
					reportHeadingTitle = "Line 27 Schedule";
					break;
				case "42":
					cr = new Report4562vi();
					reportHeadingTitle = "Line 42 Schedule";
					break;
				default:
					cr = new Report4562i();
					break;
			}


			TextObject txtObj;
			// Every schedule layout used above must contain a text object named pcHeading1.
			txtObj = (TextObject) cr.ReportDefinition.ReportObjects["pcHeading1"];
			txtObj.Text = reportHeadingTitle;

			// The table's DefaultView is bound, so its current sort and row filter decide which
			// rows appear and in what order.
			cr.SetDataSource(dtTemp.DefaultView);
			DepreciationReportViewer.ReportSource = cr;

			ShowDialog();
		}
		/// <summary>
		/// Turns a month number into a three-letter name. It subtracts 12 only once, so it handles
		/// 1 to 24; for example, 14 gives "Feb". Any value outside that range returns the single
		/// space the result starts with.
		/// </summary>
		private string monthName(int iMonthNumber)
		{
			string sReturn = " ";
			if (iMonthNumber > 12)
			{
				iMonthNumber = iMonthNumber - 12;
			}

			switch (iMonthNumber)
			{
				case 1:
					sReturn = "Jan"; break;
				case 2:
					sReturn = "Feb"; break;
				case 3:
					sReturn = "Mar"; break;
				case 4:
					sReturn = "Apr"; break;
				case 5:
					sReturn = "May"; break;
				case 6:
					sReturn = "Jun"; break;
				case 7:
					sReturn = "Jul"; break;
				case 8:
					sReturn = "Aug"; break;
				case 9:
					sReturn = "Sep"; break;
				case 10:
					sReturn = "Oct"; break;
				case 11:
					sReturn = "Nov"; break;
				case 12:
					sReturn = "Dec"; break;
			}
			return sReturn;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are disposed only on an explicit Dispose call, not during
			// finalisation.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.DepreciationReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.SuspendLayout();
			// 
			// DepreciationReportViewer
			// 
			this.DepreciationReportViewer.ActiveViewIndex = -1;
			this.DepreciationReportViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.DepreciationReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.DepreciationReportViewer.DisplayGroupTree = false;
			this.DepreciationReportViewer.Location = new System.Drawing.Point(0, 0);
			this.DepreciationReportViewer.Name = "DepreciationReportViewer";
			this.DepreciationReportViewer.SelectionFormula = "";
			this.DepreciationReportViewer.Size = new System.Drawing.Size(672, 544);
			this.DepreciationReportViewer.TabIndex = 1;
			this.DepreciationReportViewer.ViewTimeSelectionFormula = "";
			// 
			// ReportPreviewForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(664, 510);
			this.Controls.Add(this.DepreciationReportViewer);
			this.Name = "ReportPreviewForm";
			this.Text = "Report Preview";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
