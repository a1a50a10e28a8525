/*
 * Runs asset depreciation reports from a selection form where the user picks a period, tax year,
 * schedule, filter, sort and options, then clicks a report link. The constructor registers the
 * business objects, seeds three date helpers from the shared DeprDates state and fills the
 * dropdowns. Each ReportLink carries a ReportComponent listing field names, source columns,
 * formulas and types. ProcessReport copies the form's choices into the static DeprDates and
 * ReportSettings. It builds SQL filter and sort fragments through setFilter, setSort and
 * GlueString, fetches a DataSet and hands it to a preview or analysis form. The period and year
 * handlers keep BeginDate, EndDate and YearEndDate consistent and copy them into the date labels;
 * Main.AppDesktop.oReportForm points at the open instance until it closes.
 */
using System;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using System.ComponentModel;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using MelroLor;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;


namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for ReportSelectionForm.
	/// </summary>
	public class ReportSelectionForm : mmBusinessForm
	{
		/// <summary>
		/// Result of the last report query, passed on to the preview or analysis form.
		/// </summary>
		private System.Data.DataSet ReportDataSet;
		private ReportDetail			oReportDetail;
		private FilterHeader		oFilterHeader;
		private ColumnDetail		oSortHeader;
		/// <summary>
		/// Supplies the prior and current calculation expressions after GetFields is called in
		/// ProcessReport.
		/// </summary>
		private CalcCurrent			CalcSql;
		private Abasis				oAbasis;
		private Allocate			oAllocate;
		private currConv			oCurr;
		private mlist				oMList;
		/// <summary>
		/// Currency list loaded only when the rules report currency support; it fills cboCurrCode.
		/// </summary>
		private System.Data.DataSet dsMList;
		/// <summary>
		/// Created only when the SQL type is not SqlCE and stays null otherwise, so every use must
		/// sit behind the same check.
		/// </summary>
		private Report4xI1 			o4xData;
		/// <summary>
		/// BeginDate, EndDate and YearEndDate are the working period; the handlers edit them and
		/// ProcessReport copies them into DeprDates.
		/// </summary>
		private UtilDates			BeginDate;
		private UtilDates			EndDate;
		private UtilDates			YearEndDate;
		/// <summary>
		/// True when any GL glue setting is on; it gates the glued GL expressions in ProcessReport.
		/// </summary>
		private bool bGlue;
		private mmTabControl tabReports;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private ReportLink rptD1;
		private ReportComponent cptD1;
		private aProgessBar aProgessBar1;
		private ReportLink rptD2;
		private ReportLink rptD3;
		private ReportLink rptD7;
		private ReportLink rptD8;
		private mmComboBox cboSort;
		private mmComboBox cboFilter;
		private mmComboBox cboSchedule;
		private mmButton btnSort;
		private mmButton btnFilter;
		private mmPanel pnlPeriod;
		private mmLabel lblPeriodEnd2;
		private mmLabel lblPeriodBegin2;
		private mmLabel lblTaxYear2;
		private mmComboBox cboPeriodEnd;
		private mmComboBox cboPeriodBegin;
		private mmNumericUpDown nudTaxYear;
		private mmLabel lblPeriod;
		private mmLabel lblPeriodEnd;
		private mmLabel lblPeriodBegin;
		private mmLabel lblTaxYear;
		private ReportComponent cptD2;
		private ReportComponent cptD3;
		private ReportComponent cptD7;
		private ReportComponent cptD8;
		private ReportLink rptD1a;
		private ReportComponent cptD1a;
		private ReportComponent cptT1;
		private ReportLink rptT1;
		private ReportLink rptD9;
		private ReportComponent cptD9;
		private mmLabel lblSchedule;
		private ReportLink rptD4;
		private ReportComponent cptD4;
		private ReportLink rptD6;
		private ReportComponent cptD6;
		private ReportLink rptD5;
		private ReportComponent cptD5;
		private mmCheckBox chkAnalyze;
		private mmCheckBox chkIgnoreGlue;
		private mmLabel lblIgnoreGlue;
		private ReportLink rptD10b;
		private ReportLink rptD10a;
		private ReportComponent cptD10a;
		private ReportComponent cptD10b;
		private ReportComponent cptAdjBasis;
		private ReportLink rptAdjBasis;
		private ReportComponent cptD8a;
		private ReportLink rptD8a;
		private ReportLink rptT2;
		private ReportComponent cptT2;
		private mmGroupBox mmGroupBox2;
		private mmRadioButton rbtnSystem;
		private mmRadioButton rbtnCompany;
		private mmGroupBox mmGroupBox1;
		private mmRadioButton rbtnAll;
		private mmRadioButton rbtnFully;
		private mmRadioButton rbtnActive;
		private mmCheckBox chkCompare4x;
		private mmCheckBox chkShow;
		private mmLabel lblReportingState;
		private mmComboBox cboReportingState;
		private ReportLink rpt4562;
		private ReportComponent cptT4562;
		private mmLabel lblCurCode;
		private mmComboBox cboCurrCode;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Registers the business objects, then seeds the dates and controls from shared state.
		/// InitializeComponent must run before any control is touched below.
		/// </summary>
		public ReportSelectionForm()
		{
			int iBeginMonth, iEndMonth, iTaxYear, iBegYear, iEndYear;
			Main.AppDesktop.oReportForm = this; //pointer to this instance of the report selection form
			oReportDetail = (ReportDetail)RegisterPrimaryBizObj(new ReportDetail());
			oFilterHeader = (FilterHeader)RegisterBizObj(new FilterHeader());
			oSortHeader = (ColumnDetail)RegisterBizObj(new ColumnDetail());
			oAbasis = (Abasis)RegisterBizObj(new Abasis());
			oAllocate = (Allocate)RegisterBizObj(new Allocate());
			oCurr = (currConv)RegisterBizObj(new currConv());
			oMList = (mlist)RegisterBizObj(new mlist());
			// The 4x comparison object is registered only for full SQL, matching the guard before
			// AnyRecords further down.
			if (appSettings.SqlType != "SqlCE")
			{
				o4xData = (Report4xI1)RegisterBizObj(new Report4xI1());
			}
			CalcSql = new CalcCurrent();
			InitializeComponent();
			YearEndDate = new UtilDates();
			YearEndDate.YearEnd = true;
			BeginDate = new UtilDates();
			BeginDate.MonthEnd = false;
			EndDate = new UtilDates();
			// In 4-4-5 mode the helpers take whole dates and the resulting period numbers are
			// written back into DeprDates; otherwise only month and year are used.
			if (DeprDates.SelSchedule445)
			{
				BeginDate.DateSet(DeprDates.StartDate);
				EndDate.DateSet(DeprDates.EndDate);
				YearEndDate.DateSet(DeprDates.YearEnd);
				DeprDates.CurrentBeg = BeginDate.MonthNumber;
				DeprDates.CurrentBegYear = BeginDate.YearNumber;
				DeprDates.CurrentEnd = EndDate.MonthNumber;
				DeprDates.CurrentEndYear = EndDate.YearNumber;
			}
			else
			{
				BeginDate.SetDate(DeprDates.StartDate.Month, DeprDates.StartDate.Year);
				EndDate.SetDate(DeprDates.EndDate.Month, DeprDates.EndDate.Year);
				YearEndDate.SetDate(appSettings.FiscalYear.Month, DeprDates.YearEnd.Year);
			}
			iBeginMonth = BeginDate.MonthNumber;
			iBegYear =  BeginDate.YearNumber;
			iEndMonth = EndDate.MonthNumber;
			iEndYear = EndDate.YearNumber;
			iTaxYear = YearEndDate.YearNumber;
			// Brings the tax year back into BaseYear minus 2 to BaseYear plus 2. For example, with
			// BaseYear 2004 and a year of 2010, the year becomes 2006.
			if (iTaxYear < DeprDates.BaseYear-2 | iTaxYear > DeprDates.BaseYear+2)
			{
				iTaxYear = DeprDates.BaseYear + 2;
				iBegYear = iTaxYear;
				iEndYear = iTaxYear;
			}
			// Narrows the designer's 1950 to 2050 range to the same five-year window, so a later
			// Value assignment stays legal.
			nudTaxYear.Minimum = DeprDates.BaseYear-2;
			nudTaxYear.Maximum = DeprDates.BaseYear+2;
			if (iTaxYear < nudTaxYear.Minimum | iTaxYear > nudTaxYear.Maximum)
			{
				nudTaxYear.Value = nudTaxYear.Maximum;
			}
			else
			{
				nudTaxYear.Value = iTaxYear;
			}
			// In 4-4-5 mode both lists hold period numbers, 12 or 13 of them. In calendar mode the
			// begin list has a thirteenth blank entry and the end list has only the 12 months.
			string[] aPeriods;
			string[] aPeriodEndPeriods;
			if (DeprDates.SelSchedule445)
			{
				if(appSettings.Period13)
				{
					aPeriods = new string[]{"1" , "2" , "3" , "4" 
											   ,"5" , "6" , "7" , "8"
											   ,"9" , "10", "11", "12"
											   ,"13"};
					aPeriodEndPeriods = new string[]{"1" , "2" , "3" , "4" 
														,"5" , "6" , "7" , "8"
														,"9" , "10", "11", "12"
														,"13"};
				}
				else
				{
					aPeriods = new string[]{"1" , "2" , "3" , "4" 
											   ,"5" , "6" , "7" , "8"
											   ,"9" , "10", "11", "12"};
					aPeriodEndPeriods = new string[]{"1" , "2" , "3" , "4" 
														,"5" , "6" , "7" , "8"
														,"9" , "10", "11", "12"};
				}
			}
			else
			{
				//period begin dropdown and period end drop down
				aPeriods = new string[]{"JAN", "FEB", "MAR", "APR"
										   ,"MAY", "JUN", "JUL", "AUG"
										   ,"SEP", "OCT", "NOV", "DEC", "   " };
				aPeriodEndPeriods = new string[]{"JAN", "FEB", "MAR", "APR"
													,"MAY", "JUN", "JUL", "AUG"
													,"SEP", "OCT", "NOV", "DEC" };
			}
			cboPeriodBegin.DataSource = aPeriods;
			cboPeriodEnd.DataSource = aPeriodEndPeriods;
			// Months are 1-based but the arrays are 0-based. Month 3 gives index 2, which is "MAR"
			// in calendar mode.
			iEndMonth--;
			iBeginMonth--;
			cboPeriodEnd.Text = aPeriods[iEndMonth];
			cboPeriodBegin.Text = aPeriods[iBeginMonth];
			// The order of this list fixes the meaning of SelectedIndex in
			// cboSchedule_SelectedIndexChanged and ReportScheduleNumber, which is index plus 1.
			// That makes "BOOK" number 2.
			string[] aSchedules = new string[]{"IRS","BOOK","STATE","AMT"};
			cboSchedule.DataSource = aSchedules;
			cboSchedule.Text = "BOOK";
			DeprDates.ReportScheduleNumber = 2;
			// Sets the 4-4-5 and 13-period flags for the default BOOK schedule, using the second
			// set of settings.
			if (appSettings.FourFourFive2)
			{
				DeprDates.ReportSchedule445 = true;
				if (appSettings.ThirteenPeriod2)
				{
					DeprDates.ReportSchedule13 = true;
				}
			}
			// Restores the schedule, filter and sort chosen on an earlier visit, kept in
			// DeprDates.
			if (DeprDates.SelBook != null)
			{
				cboSchedule.Text = DeprDates.SelBook;
			}
			// Loads the filter header list when nothing is selected yet; its first two items are
			// Default and None.
			if (cboFilter.SelectedIndex == -1)
			{
				oFilterHeader.GetAllRecs("Head0"); //header list with Default and None as first 2 items
			}
			if (DeprDates.SelFilterName != null)
			{
				cboFilter.Text = DeprDates.SelFilterName;
			}
			oSortHeader.GetAllRecs();
			if (DeprDates.SortChoice != null)
			{
				cboSort.Text = DeprDates.SortChoice;
			}
			ReportSettings.GroupField1 = "active_status";
			ReportSettings.GroupField2 = "active_status";
			ReportSettings.GroupField3 = "active_status";
			ReportSettings.SuppressGroup1 = true;
			ReportSettings.SuppressGroup2 = true;
			ReportSettings.SuppressGroup3 = true;
			ReportSettings.SuppressDetail = false;
			ReportSettings.SortDescending = false;
			oReportDetail.SetBasis(oAbasis);
			oReportDetail.SetAllocate(oAllocate);
			bGlue = false;
			// Shows the option to ignore glue only when some GL glue setting is on.
			if (appSettings.GlueAsset | appSettings.GlueAccum | appSettings.GlueExpense)
			{
				bGlue = true;
				lblIgnoreGlue.Enabled = true;
				lblIgnoreGlue.Visible = true;
				chkIgnoreGlue.Enabled = true;
				chkIgnoreGlue.Visible = true;
			}
			// The compare checkbox appears only when 4x data exists, and that data is checked only
			// outside SqlCE.
			if (appSettings.SqlType != "SqlCE")
			{
				if (o4xData.AnyRecords())
				{
					chkCompare4x.Enabled = true;
					chkCompare4x.Visible = true;
				}
			}
			if (appSettings.SearchBy)
			{
				rbtnCompany.Checked = true;
			}
			//Reporting State set if USRules dll file specifies state reporting
			if (Main.AppDesktop.oRules.HasState)
			{
				lblReportingState.Enabled = true;
				lblReportingState.Visible = true;
				cboReportingState.Enabled = true;
				cboReportingState.Visible = true;
				string[] aReportingStates = new string[]{"  ", "AL", "AK", "AR", "AZ", "CA", "CO", "CT", "DE", "FL", "GA", "HI", "IA", "ID", "IL", "IN", "KS", "KY", "LA", "MA", "MD", "ME", "MI", "MN",
															  "MO", "MS", "MT", "NC", "ND", "NE", "NH", "NJ", "NM", "NV", "NY", "OH", "OK", "OR", "PA", "RI", "SC", "SD", "TN", "TX", "UT",
															  "VA", "VT", "WA", "WI", "WV", "WY"};
				cboReportingState.DataSource = aReportingStates;
			}
			//Currency Code set if USRules dll file specifies currency
			if (Main.AppDesktop.oRules.HasCurrency)
			{
				lblCurCode.Enabled = true;
				lblCurCode.Visible = true;
				cboCurrCode.Enabled = true;
				cboCurrCode.Visible = true;
				// Fills the currency combo from the mvalue column of the first table returned for
				// the currency list.
				dsMList = oMList.GetMlist(oCurr.MLIST_CURRENCY);
				foreach(DataRow dr in dsMList.Tables[0].Rows)
				{
					cboCurrCode.Items.Add(dr["mvalue"].ToString());
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases the designer component container; the base class handles the rest.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabReports = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.rptD8a = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD8a = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD10b = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD10b = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD10a = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD10a = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD5 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD5 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD6 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD6 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD4 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD4 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD9 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD9 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD1a = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD1a = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD8 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD8 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD7 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD7 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD3 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD3 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD2 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD2 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptD1 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptD1 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.rpt4562 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptT4562 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.lblReportingState = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboReportingState = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.rptT2 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptT2 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.rptT1 = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptT1 = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.lblCurCode = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboCurrCode = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.mmGroupBox2 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbtnSystem = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnCompany = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.mmGroupBox1 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbtnAll = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnFully = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnActive = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.chkIgnoreGlue = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.lblIgnoreGlue = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.rptAdjBasis = new ALVERO.Briravel.Windows.Forms.ReportLink();
			this.cptAdjBasis = new ALVERO.Briravel.Business.ReportComponent(this.components);
			this.cboSort = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboSchedule = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.btnSort = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnFilter = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.pnlPeriod = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblPeriodEnd2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboPeriodBegin = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.nudTaxYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.lblPeriod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblSchedule = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.chkAnalyze = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkCompare4x = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkShow = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.aProgessBar1 = new aProgessBar();
			((System.ComponentModel.ISupportInitialize)(this.tabReports)).BeginInit();
			this.tabReports.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.mmGroupBox2.SuspendLayout();
			this.mmGroupBox1.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).BeginInit();
			this.SuspendLayout();
			// 
			// tabReports
			// 
			this.tabReports.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.tabReports.Controls.Add(this.tabPage1);
			this.tabReports.Controls.Add(this.tabPage2);
			this.tabReports.Controls.Add(this.tabPage3);
			this.tabReports.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.tabReports.Location = new System.Drawing.Point(8, 24);
			this.tabReports.Name = "tabReports";
			this.tabReports.SelectedIndex = 0;
			this.tabReports.Size = new System.Drawing.Size(520, 216);
			this.tabReports.TabIndex = 4;
			this.tabReports.SelectedIndexChanged += new System.EventHandler(this.tabReports_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.rptD8a);
			this.tabPage1.Controls.Add(this.rptD10b);
			this.tabPage1.Controls.Add(this.rptD10a);
			this.tabPage1.Controls.Add(this.rptD5);
			this.tabPage1.Controls.Add(this.rptD6);
			this.tabPage1.Controls.Add(this.rptD4);
			this.tabPage1.Controls.Add(this.rptD9);
			this.tabPage1.Controls.Add(this.rptD1a);
			this.tabPage1.Controls.Add(this.rptD8);
			this.tabPage1.Controls.Add(this.rptD7);
			this.tabPage1.Controls.Add(this.rptD3);
			this.tabPage1.Controls.Add(this.rptD2);
			this.tabPage1.Controls.Add(this.rptD1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(512, 190);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Financial";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// rptD8a
			// 
			this.rptD8a.BindingSource = null;
			this.rptD8a.BindingSourceMember = null;
			this.rptD8a.ControlID = new System.Guid("ba13b408-823e-4cfb-bce9-9c70099de0c1");
			this.rptD8a.Location = new System.Drawing.Point(258, 70);
			this.rptD8a.Name = "rptD8a";
			this.rptD8a.ReportComp = this.cptD8a;
			this.rptD8a.ReportName = "D8a";
			this.rptD8a.Size = new System.Drawing.Size(138, 16);
			this.rptD8a.TabIndex = 12;
			this.rptD8a.TabStop = true;
			this.rptD8a.Text = "D8  Expense Report";
			this.rptD8a.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD8a
			// 
			this.cptD8a.ReportClass = "ReportD8a";
			this.cptD8a.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "totaldepre",
        "netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD8a.ReportFieldNames = new string[] {
        "accum_gl",
        "expense_gl",
        "amount1",
        "amount2",
        "acqvalue",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "disposmthd",
        "user1",
        "acqdate",
        "depredate",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "amount179",
        "user11",
        "user2",
        "user3",
        "cost",
        "AssetNo"};
			this.cptD8a.ReportFields = new string[] {
        "accum_gl",
        "expense_gl",
        "prebase",
        "prebase",
        "acqvalue",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "disposmthd",
        "active_status",
        "acqdate",
        "depredate",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "amount179",
        "user11",
        "active_status",
        "active_status",
        "acqvalue",
        "AssetNo"};
			this.cptD8a.ReportFieldTypes = new string[] {
        "String",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "String",
        "Sort",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "Decimal",
        "String",
        "String",
        "String",
        "Decimal",
        "Int64"};
			// 
			// rptD10b
			// 
			this.rptD10b.BindingSource = null;
			this.rptD10b.BindingSourceMember = null;
			this.rptD10b.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rptD10b.Location = new System.Drawing.Point(258, 160);
			this.rptD10b.Name = "rptD10b";
			this.rptD10b.ReportComp = this.cptD10b;
			this.rptD10b.ReportName = "D10b";
			this.rptD10b.Size = new System.Drawing.Size(222, 16);
			this.rptD10b.TabIndex = 11;
			this.rptD10b.TabStop = true;
			this.rptD10b.Text = "D10 Advanced Continuity Schedule - Part 2";
			this.rptD10b.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD10b
			// 
			this.cptD10b.ReportClass = "ReportD10b";
			this.cptD10b.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "adjbasis",
        "",
        "",
        "disptran",
        "totaldepre",
        "netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD10b.ReportFieldNames = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "cost",
        "salvageval",
        "acqvalue",
        "transamt",
        "disposamt",
        "amount1",
        "priordepre",
        "currentdepre",
        "amount2",
        "totaldepre",
        "netbook",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "amount4",
        "amount5",
        "user11"};
			this.cptD10b.ReportFields = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "acqvalue",
        "salvageval",
        "prebase",
        "transamt",
        "disposamt",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "prebase",
        "prebase",
        "user11"};
			this.cptD10b.ReportFieldTypes = new string[] {
        "Int64",
        "DateTime",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "DateTime",
        "Decimal",
        "String",
        "Decimal",
        "Decimal",
        "String"};
			// 
			// rptD10a
			// 
			this.rptD10a.BindingSource = null;
			this.rptD10a.BindingSourceMember = null;
			this.rptD10a.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rptD10a.Location = new System.Drawing.Point(258, 130);
			this.rptD10a.Name = "rptD10a";
			this.rptD10a.ReportComp = this.cptD10a;
			this.rptD10a.ReportName = "D10a";
			this.rptD10a.Size = new System.Drawing.Size(222, 16);
			this.rptD10a.TabIndex = 10;
			this.rptD10a.TabStop = true;
			this.rptD10a.Text = "D10 Advanced Continuity Schedule - Part 1";
			this.rptD10a.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD10a
			// 
			this.cptD10a.ReportClass = "ReportD10a";
			this.cptD10a.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD10a.ReportFieldNames = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "cost",
        "salvageval",
        "acqvalue",
        "transamt",
        "disposamt",
        "amount1",
        "amount2",
        "amount3",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "user11"};
			this.cptD10a.ReportFields = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "acqvalue",
        "salvageval",
        "prebase",
        "transamt",
        "disposamt",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "user11"};
			this.cptD10a.ReportFieldTypes = new string[] {
        "Int64",
        "DateTime",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "DateTime",
        "Decimal",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "String"};
			// 
			// rptD5
			// 
			this.rptD5.BindingSource = null;
			this.rptD5.BindingSourceMember = null;
			this.rptD5.ControlID = new System.Guid("73dbe43a-4640-4e21-9b03-559d2daadf83");
			this.rptD5.Location = new System.Drawing.Point(25, 130);
			this.rptD5.Name = "rptD5";
			this.rptD5.ReportComp = this.cptD5;
			this.rptD5.ReportName = "D5";
			this.rptD5.Size = new System.Drawing.Size(184, 16);
			this.rptD5.TabIndex = 4;
			this.rptD5.TabStop = true;
			this.rptD5.Text = "D5 Asset Disposition Gains/Loses";
			this.rptD5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD5
			// 
			this.cptD5.ReportClass = "ReportD5";
			this.cptD5.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "",
        "",
        "totaldepre",
        "gainloss",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD5.ReportFieldNames = new string[] {
        "AssetNo",
        "description",
        "acqdate",
        "cost",
        "salvageval",
        "acqvalue",
        "disposdate",
        "disposamt",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "amount1",
        "itcrecapt",
        "user1",
        "user2",
        "user3",
        "user11",
        "adjusttoba"};
			this.cptD5.ReportFields = new string[] {
        "AssetNo",
        "description",
        "acqdate",
        "acqvalue",
        "salvageval",
        "prebase",
        "disposdate",
        "disposamt",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "itcrecapt",
        "active_status",
        "active_status",
        "active_status",
        "user11",
        "adjusttoba"};
			this.cptD5.ReportFieldTypes = new string[] {
        "Int64",
        "String",
        "DateTime",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "Decimal"};
			// 
			// rptD6
			// 
			this.rptD6.BindingSource = null;
			this.rptD6.BindingSourceMember = null;
			this.rptD6.ControlID = new System.Guid("4a55226c-9dbc-4c08-aaca-05bff581e4ef");
			this.rptD6.Location = new System.Drawing.Point(25, 160);
			this.rptD6.Name = "rptD6";
			this.rptD6.ReportComp = this.cptD6;
			this.rptD6.ReportName = "D6";
			this.rptD6.Size = new System.Drawing.Size(198, 16);
			this.rptD6.TabIndex = 5;
			this.rptD6.TabStop = true;
			this.rptD6.Text = "D6  Continuity Schedule";
			this.rptD6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD6
			// 
			this.cptD6.ReportClass = "ReportD6";
			this.cptD6.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "adjbasis",
        "",
        "",
        "disptran",
        "totaldepre",
        "netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        " ",
        "",
        "",
        ""};
			this.cptD6.ReportFieldNames = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "cost",
        "salvageval",
        "acqvalue",
        "transamt",
        "disposamt",
        "amount1",
        "priordepre",
        "currentdepre",
        "amount2",
        "totaldepre",
        "netbook",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "user11",
        "amount179"};
			this.cptD6.ReportFields = new string[] {
        "AssetNo",
        "depredate",
        "description",
        "acqvalue",
        "salvageval",
        "prebase",
        "transamt",
        "disposamt",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "user11",
        "amount179"};
			this.cptD6.ReportFieldTypes = new string[] {
        "Int64",
        "DateTime",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "DateTime",
        "Decimal",
        "String",
        "String",
        "Decimal"};
			// 
			// rptD4
			// 
			this.rptD4.BindingSource = null;
			this.rptD4.BindingSourceMember = null;
			this.rptD4.ControlID = new System.Guid("2ada6d20-138f-499a-9540-1b1086faf9d1");
			this.rptD4.Location = new System.Drawing.Point(25, 100);
			this.rptD4.Name = "rptD4";
			this.rptD4.ReportComp = this.cptD4;
			this.rptD4.ReportName = "D4";
			this.rptD4.Size = new System.Drawing.Size(184, 16);
			this.rptD4.TabIndex = 3;
			this.rptD4.TabStop = true;
			this.rptD4.Text = "D4  Fully Depreciated";
			this.rptD4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD4
			// 
			this.cptD4.ReportClass = "ReportD4";
			this.cptD4.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "totaldepre",
        "netbook",
        "",
        "",
        "",
        ""};
			this.cptD4.ReportFieldNames = new string[] {
        "AssetNo",
        "description",
        "acqvalue",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "user11"};
			this.cptD4.ReportFields = new string[] {
        "AssetNo",
        "description",
        "acqvalue",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "user11"};
			this.cptD4.ReportFieldTypes = new string[] {
        "Int64",
        "String",
        "Decimal",
        "String",
        "DateTime",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "String"};
			// 
			// rptD9
			// 
			this.rptD9.BindingSource = null;
			this.rptD9.BindingSourceMember = null;
			this.rptD9.ControlID = new System.Guid("5b317121-f7fa-4041-9fc7-e09dd75689cf");
			this.rptD9.Location = new System.Drawing.Point(258, 100);
			this.rptD9.Name = "rptD9";
			this.rptD9.ReportComp = this.cptD9;
			this.rptD9.ReportName = "D9";
			this.rptD9.Size = new System.Drawing.Size(144, 16);
			this.rptD9.TabIndex = 9;
			this.rptD9.TabStop = true;
			this.rptD9.Text = "D9 Depreciation Transfer";
			this.rptD9.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD9
			// 
			this.cptD9.ReportClass = "ReportD9";
			this.cptD9.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD9.ReportFieldNames = new string[] {
        "t_date_in",
        "t_date_out",
        "transcode",
        "trans_orig",
        "acqvalue",
        "priordepre",
        "currentdepre",
        "trans_new",
        "trans_remain",
        "amount1",
        "amount2",
        "amount3",
        "user1",
        "user2",
        "user3",
        "AssetNo"};
			this.cptD9.ReportFields = new string[] {
        "t_date_in",
        "t_date_out",
        "transcode",
        "trans_orig",
        "acqvalue",
        "prebase",
        "prebase",
        "trans_new",
        "trans_remain",
        "prebase",
        "prebase",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "AssetNo"};
			this.cptD9.ReportFieldTypes = new string[] {
        "DateTime",
        "DateTime",
        "String",
        "Int64",
        "Decimal",
        "Decimal",
        "Decimal",
        "Int64",
        "Int64",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "Int64"};
			// 
			// rptD1a
			// 
			this.rptD1a.BindingSource = null;
			this.rptD1a.BindingSourceMember = null;
			this.rptD1a.ControlID = new System.Guid("1bb29ae2-5a04-4e87-8d2a-c8a50e227dc4");
			this.rptD1a.Location = new System.Drawing.Point(258, 10);
			this.rptD1a.Name = "rptD1a";
			this.rptD1a.ReportComp = this.cptD1a;
			this.rptD1a.ReportName = "D1a";
			this.rptD1a.Size = new System.Drawing.Size(208, 16);
			this.rptD1a.TabIndex = 6;
			this.rptD1a.TabStop = true;
			this.rptD1a.Text = "D1  Depreciation Detail with Description";
			this.rptD1a.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD1a
			// 
			this.cptD1a.ReportClass = "ReportD1a";
			this.cptD1a.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "basis",
        "",
        "",
        "totaldepre",
        "D1netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD1a.ReportFieldNames = new string[] {
        "AssetNo",
        "description",
        "amount179",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "cost",
        "adjusttoba",
        "acqvalue",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "acqdate",
        "user11"};
			this.cptD1a.ReportFields = new string[] {
        "AssetNo",
        "description",
        "salvageval",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "acqvalue",
        "adjusttoba",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "acqdate",
        "user11"};
			this.cptD1a.ReportFieldTypes = new string[] {
        "Int64",
        "String",
        "Decimal",
        "String",
        "DateTime",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "DateTime",
        "String"};
			// 
			// rptD8
			// 
			this.rptD8.BindingSource = null;
			this.rptD8.BindingSourceMember = null;
			this.rptD8.ControlID = new System.Guid("ba13b408-823e-4cfb-bce9-9c70099de0c1");
			this.rptD8.Enabled = false;
			this.rptD8.Location = new System.Drawing.Point(400, 70);
			this.rptD8.Name = "rptD8";
			this.rptD8.ReportComp = this.cptD8;
			this.rptD8.ReportName = "D8";
			this.rptD8.Size = new System.Drawing.Size(108, 16);
			this.rptD8.TabIndex = 8;
			this.rptD8.TabStop = true;
			this.rptD8.Text = "D8  Expense Report";
			this.rptD8.Visible = false;
			this.rptD8.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD8
			// 
			this.cptD8.ReportClass = "ReportD8";
			this.cptD8.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD8.ReportFieldNames = new string[] {
        "accum_gl",
        "expense_gl",
        "amount1",
        "amount2",
        "acqvalue",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "user1",
        "AssetNo",
        "description",
        "disposmthd",
        "acqdate",
        "depredate",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "amount179",
        "user11",
        "user2",
        "user3"};
			this.cptD8.ReportFields = new string[] {
        "accum_gl",
        "expense_gl",
        "prebase",
        "prebase",
        "acqvalue",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "active_status",
        "AssetNo",
        "description",
        "disposmthd",
        "acqdate",
        "depredate",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "amount179",
        "user11",
        "active_status",
        "active_status"};
			this.cptD8.ReportFieldTypes = new string[] {
        "String",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Int64",
        "String",
        "String",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "Decimal",
        "String",
        "Sort",
        "Sort"};
			// 
			// rptD7
			// 
			this.rptD7.BindingSource = null;
			this.rptD7.BindingSourceMember = null;
			this.rptD7.ControlID = new System.Guid("7c53f100-43f7-4b08-9cd8-925ed9db6c46");
			this.rptD7.Location = new System.Drawing.Point(258, 40);
			this.rptD7.Name = "rptD7";
			this.rptD7.ReportComp = this.cptD7;
			this.rptD7.ReportName = "D7";
			this.rptD7.Size = new System.Drawing.Size(144, 16);
			this.rptD7.TabIndex = 7;
			this.rptD7.TabStop = true;
			this.rptD7.Text = "D7  Five Year Projection";
			this.rptD7.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD7
			// 
			this.cptD7.ReportClass = "ReportD7";
			this.cptD7.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "",
        "",
        "",
        "",
        "total5",
        "",
        "",
        "",
        "",
        ""};
			this.cptD7.ReportFieldNames = new string[] {
        "AssetNo",
        "depredate",
        "depremetho",
        "estlifeyea",
        "estlifemon",
        "cost",
        "salvageval",
        "acqvalue",
        "totaldepre",
        "amount1",
        "amount2",
        "amount3",
        "amount4",
        "amount5",
        "amount6",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "user11"};
			this.cptD7.ReportFields = new string[] {
        "AssetNo",
        "depredate",
        "depremetho",
        "estlifeyea",
        "estlifemon",
        "acqvalue",
        "salvageval",
        "prebase",
        "prebase",
        "baseyear4",
        "baseyear5",
        "postbase1",
        "postbase2",
        "postbase3",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "user11"};
			this.cptD7.ReportFieldTypes = new string[] {
        "Int64",
        "DateTime",
        "String",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "String"};
			// 
			// rptD3
			// 
			this.rptD3.BindingSource = null;
			this.rptD3.BindingSourceMember = null;
			this.rptD3.ControlID = new System.Guid("ac0c4247-db47-4368-8af4-d6235a4ad163");
			this.rptD3.Location = new System.Drawing.Point(24, 70);
			this.rptD3.Name = "rptD3";
			this.rptD3.ReportComp = this.cptD3;
			this.rptD3.ReportName = "D3";
			this.rptD3.Size = new System.Drawing.Size(144, 16);
			this.rptD3.TabIndex = 2;
			this.rptD3.TabStop = true;
			this.rptD3.Text = "D3  Twelve Month View";
			this.rptD3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD3
			// 
			this.cptD3.ReportClass = "ReportD3";
			this.cptD3.ReportFieldFormulas = new string[] {
        "",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "nodecimal",
        "total12",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD3.ReportFieldNames = new string[] {
        "AssetNo",
        "amount1",
        "amount2",
        "amount3",
        "amount4",
        "amount5",
        "amount6",
        "amount7",
        "amount8",
        "amount9",
        "amount10",
        "amount11",
        "amount12",
        "totaldepre",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "user11",
        "acqvalue"};
			this.cptD3.ReportFields = new string[] {
        "AssetNo",
        "per1",
        "per2",
        "per3",
        "per4",
        "per5",
        "per6",
        "per7",
        "per8",
        "per9",
        "per10",
        "per11",
        "per12",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "user11",
        "prebase"};
			this.cptD3.ReportFieldTypes = new string[] {
        "Int64",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "String",
        "Decimal"};
			// 
			// rptD2
			// 
			this.rptD2.BindingSource = null;
			this.rptD2.BindingSourceMember = null;
			this.rptD2.ControlID = new System.Guid("4e95caa0-bceb-4fdd-8f26-5562587312fe");
			this.rptD2.Location = new System.Drawing.Point(24, 40);
			this.rptD2.Name = "rptD2";
			this.rptD2.ReportComp = this.cptD2;
			this.rptD2.ReportName = "D2";
			this.rptD2.Size = new System.Drawing.Size(198, 16);
			this.rptD2.TabIndex = 1;
			this.rptD2.TabStop = true;
			this.rptD2.Text = "D2  Depreciation Roll Forward";
			this.rptD2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD2
			// 
			this.cptD2.ReportClass = "ReportD2";
			this.cptD2.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "acqsalv",
        "",
        "",
        "adjbasis",
        "",
        "",
        "disptran",
        "totaldepre",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD2.ReportFieldNames = new string[] {
        "AssetNo",
        "depredate",
        "depremetho",
        "estlifeyea",
        "estlifemon",
        "cost",
        "salvageval",
        "acqvalue",
        "transamt",
        "disposamt",
        "amount1",
        "priordepre",
        "currentdepre",
        "amount2",
        "totaldepre",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "user11"};
			this.cptD2.ReportFields = new string[] {
        "AssetNo",
        "depredate",
        "depremetho",
        "estlifeyea",
        "estlifemon",
        "acqvalue",
        "salvageval",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "acqdate",
        "adjusttoba",
        "disposmthd",
        "user11"};
			this.cptD2.ReportFieldTypes = new string[] {
        "Int64",
        "DateTime",
        "String",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "DateTime",
        "Decimal",
        "String",
        "String"};
			// 
			// rptD1
			// 
			this.rptD1.BindingSource = null;
			this.rptD1.BindingSourceMember = null;
			this.rptD1.ControlID = new System.Guid("23b822a9-9184-4b6c-b488-5ad3bd3f32cf");
			this.rptD1.Location = new System.Drawing.Point(24, 10);
			this.rptD1.Name = "rptD1";
			this.rptD1.ReportComp = this.cptD1;
			this.rptD1.ReportName = "D1";
			this.rptD1.Size = new System.Drawing.Size(120, 16);
			this.rptD1.TabIndex = 0;
			this.rptD1.TabStop = true;
			this.rptD1.Text = "D1  Depreciation Detail";
			this.rptD1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptD1
			// 
			this.cptD1.ReportClass = "ReportD1";
			this.cptD1.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "basis",
        "",
        "",
        "totaldepre",
        "D1netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptD1.ReportFieldNames = new string[] {
        "AssetNo",
        "amount179",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "cost",
        "adjusttoba",
        "acqvalue",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "acqdate",
        "user11"};
			this.cptD1.ReportFields = new string[] {
        "AssetNo",
        "salvageval",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "acqvalue",
        "adjusttoba",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "t_date_out",
        "t_date_in",
        "disposdate",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "acqdate",
        "user11"};
			this.cptD1.ReportFieldTypes = new string[] {
        "Int64",
        "Decimal",
        "String",
        "DateTime",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "DateTime",
        "DateTime",
        "DateTime",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "DateTime",
        "String"};
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.rpt4562);
			this.tabPage2.Controls.Add(this.lblReportingState);
			this.tabPage2.Controls.Add(this.cboReportingState);
			this.tabPage2.Controls.Add(this.rptT2);
			this.tabPage2.Controls.Add(this.rptT1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(512, 190);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Tax";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.tabPage2.Visible = false;
			// 
			// rpt4562
			// 
			this.rpt4562.BindingSource = null;
			this.rpt4562.BindingSourceMember = null;
			this.rpt4562.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rpt4562.Location = new System.Drawing.Point(24, 70);
			this.rpt4562.Name = "rpt4562";
			this.rpt4562.ReportComp = this.cptT4562;
			this.rpt4562.ReportName = "T4562";
			this.rpt4562.Size = new System.Drawing.Size(198, 16);
			this.rpt4562.TabIndex = 46;
			this.rpt4562.TabStop = true;
			this.rpt4562.Text = "Form 4562";
			this.rpt4562.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptT4562
			// 
			this.cptT4562.ReportClass = "ReportT4562";
			this.cptT4562.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "basis2",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "deprebasis",
        "",
        "",
        "T1totaldepre",
        "T1netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptT4562.ReportFieldNames = new string[] {
        "AssetNo",
        "cost",
        "adjusttoba",
        "acqvalue",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "itcamount",
        "amount1",
        "amount2",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in",
        "percentall",
        "listprop",
        "propertype",
        "description",
        "firstyearc",
        "itcoption"};
			this.cptT4562.ReportFields = new string[] {
        "AssetNo",
        "acqvalue",
        "adjusttoba",
        "prebase",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "itcamount",
        "bonusamount",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in",
        "percentall",
        "listprop",
        "propertype",
        "description",
        "firstyearc",
        "itcoption"};
			this.cptT4562.ReportFieldTypes = new string[] {
        "Int64",
        "Decimal",
        "Decimal",
        "Decimal",
        "String",
        "DateTime",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "String",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "Decimal",
        "String",
        "String",
        "String",
        "String",
        "String"};
			// 
			// lblReportingState
			// 
			this.lblReportingState.BindingSource = null;
			this.lblReportingState.BindingSourceMember = null;
			this.lblReportingState.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblReportingState.Enabled = false;
			this.lblReportingState.Location = new System.Drawing.Point(305, 14);
			this.lblReportingState.Name = "lblReportingState";
			this.lblReportingState.Size = new System.Drawing.Size(81, 13);
			this.lblReportingState.TabIndex = 45;
			this.lblReportingState.Text = "Reporting State";
			this.lblReportingState.Visible = false;
			// 
			// cboReportingState
			// 
			this.cboReportingState.AutoDisabledList = false;
			this.cboReportingState.AutoDisabledValue = false;
			this.cboReportingState.BindingSource = null;
			this.cboReportingState.BindingSourceDisplayMember = null;
			this.cboReportingState.BindingSourceValueMember = null;
			this.cboReportingState.BindingValueSource = null;
			this.cboReportingState.BindingValueSourceMember = null;
			this.cboReportingState.ControlID = new System.Guid("1127177e-4a84-46e7-8d01-b011feb64938");
			this.cboReportingState.Enabled = false;
			this.cboReportingState.Location = new System.Drawing.Point(406, 10);
			this.cboReportingState.Name = "cboReportingState";
			this.cboReportingState.Size = new System.Drawing.Size(52, 21);
			this.cboReportingState.TabIndex = 44;
			this.cboReportingState.Visible = false;
			// 
			// rptT2
			// 
			this.rptT2.BindingSource = null;
			this.rptT2.BindingSourceMember = null;
			this.rptT2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rptT2.Location = new System.Drawing.Point(24, 40);
			this.rptT2.Name = "rptT2";
			this.rptT2.ReportComp = this.cptT2;
			this.rptT2.ReportName = "T2";
			this.rptT2.Size = new System.Drawing.Size(198, 16);
			this.rptT2.TabIndex = 2;
			this.rptT2.TabStop = true;
			this.rptT2.Text = "T2 Adjusted Current Earnings (ACE)";
			this.rptT2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptT2
			// 
			this.cptT2.ReportClass = "ReportT2";
			this.cptT2.ReportFieldFormulas = new string[] {
        "",
        "classcode",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptT2.ReportFieldNames = new string[] {
        "AssetNo",
        "classcode",
        "depredate",
        "currentdepre",
        "amount2",
        "amount3",
        "amount4",
        "amount5",
        "amount6",
        "acevalue",
        "acelife",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in",
        "acqvalue",
        "disposmthd",
        "priordepre",
        "amount179",
        "totaldepre",
        "netbook",
        "cost"};
			this.cptT2.ReportFields = new string[] {
        "AssetNo",
        "assetgl",
        "depredate",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "acevalue",
        "acelife",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in",
        "acqvalue",
        "disposmthd",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "acqvalue"};
			this.cptT2.ReportFieldTypes = new string[] {
        "Int64",
        "String",
        "DateTime",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "String",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime",
        "Decimal",
        "String",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal"};
			// 
			// rptT1
			// 
			this.rptT1.BindingSource = null;
			this.rptT1.BindingSourceMember = null;
			this.rptT1.ControlID = new System.Guid("25968ef1-6db2-4d15-aa56-4fa4b3c319a8");
			this.rptT1.Location = new System.Drawing.Point(24, 10);
			this.rptT1.Name = "rptT1";
			this.rptT1.ReportComp = this.cptT1;
			this.rptT1.ReportName = "T1";
			this.rptT1.Size = new System.Drawing.Size(176, 16);
			this.rptT1.TabIndex = 1;
			this.rptT1.TabStop = true;
			this.rptT1.Text = "T1 Depreciation Detail with Bonus";
			this.rptT1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptT1
			// 
			this.cptT1.ReportClass = "ReportT1";
			this.cptT1.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "basis2",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "deprebasis",
        "",
        "",
        "T1totaldepre",
        "T1netbook",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptT1.ReportFieldNames = new string[] {
        "AssetNo",
        "cost",
        "adjusttoba",
        "acqvalue",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "itcamount",
        "amount1",
        "amount2",
        "priordepre",
        "currentdepre",
        "totaldepre",
        "netbook",
        "user1",
        "user2",
        "user3",
        "disposmthd",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in"};
			this.cptT1.ReportFields = new string[] {
        "AssetNo",
        "acqvalue",
        "adjusttoba",
        "prebase",
        "depremetho",
        "depredate",
        "estlifeyea",
        "estlifemon",
        "amount179",
        "itcamount",
        "bonusamount",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "prebase",
        "active_status",
        "active_status",
        "active_status",
        "disposmthd",
        "user11",
        "disposdate",
        "acqdate",
        "t_date_out",
        "t_date_in"};
			this.cptT1.ReportFieldTypes = new string[] {
        "Int64",
        "Decimal",
        "Decimal",
        "Decimal",
        "String",
        "DateTime",
        "Int32",
        "Int32",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Decimal",
        "Sort",
        "Sort",
        "Sort",
        "String",
        "String",
        "DateTime",
        "DateTime",
        "DateTime",
        "DateTime"};
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.lblCurCode);
			this.tabPage3.Controls.Add(this.cboCurrCode);
			this.tabPage3.Controls.Add(this.mmGroupBox2);
			this.tabPage3.Controls.Add(this.mmGroupBox1);
			this.tabPage3.Controls.Add(this.chkIgnoreGlue);
			this.tabPage3.Controls.Add(this.lblIgnoreGlue);
			this.tabPage3.Controls.Add(this.rptAdjBasis);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(512, 190);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Other";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.tabPage3.Visible = false;
			// 
			// lblCurCode
			// 
			this.lblCurCode.BindingSource = null;
			this.lblCurCode.BindingSourceMember = null;
			this.lblCurCode.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCurCode.Enabled = false;
			this.lblCurCode.Location = new System.Drawing.Point(308, 150);
			this.lblCurCode.Name = "lblCurCode";
			this.lblCurCode.Size = new System.Drawing.Size(77, 13);
			this.lblCurCode.TabIndex = 55;
			this.lblCurCode.Text = "Currency Code";
			this.lblCurCode.Visible = false;
			// 
			// cboCurrCode
			// 
			this.cboCurrCode.AutoDisabledList = false;
			this.cboCurrCode.AutoDisabledValue = false;
			this.cboCurrCode.BindingSource = null;
			this.cboCurrCode.BindingSourceDisplayMember = null;
			this.cboCurrCode.BindingSourceValueMember = null;
			this.cboCurrCode.BindingValueSource = "currConv";
			this.cboCurrCode.BindingValueSourceMember = "mcurr";
			this.cboCurrCode.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboCurrCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCurrCode.Enabled = false;
			this.cboCurrCode.FormattingEnabled = true;
			this.cboCurrCode.Location = new System.Drawing.Point(394, 147);
			this.cboCurrCode.Name = "cboCurrCode";
			this.cboCurrCode.Size = new System.Drawing.Size(80, 21);
			this.cboCurrCode.TabIndex = 56;
			this.cboCurrCode.Visible = false;
			// 
			// mmGroupBox2
			// 
			this.mmGroupBox2.BindingSource = null;
			this.mmGroupBox2.BindingSourceMember = null;
			this.mmGroupBox2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox2.Controls.Add(this.rbtnSystem);
			this.mmGroupBox2.Controls.Add(this.rbtnCompany);
			this.mmGroupBox2.Location = new System.Drawing.Point(311, 6);
			this.mmGroupBox2.Name = "mmGroupBox2";
			this.mmGroupBox2.Size = new System.Drawing.Size(162, 53);
			this.mmGroupBox2.TabIndex = 54;
			this.mmGroupBox2.TabStop = false;
			this.mmGroupBox2.Text = "Print Asset No";
			// 
			// rbtnSystem
			// 
			this.rbtnSystem.AutoSize = true;
			this.rbtnSystem.BindingSource = null;
			this.rbtnSystem.BindingSourceMember = null;
			this.rbtnSystem.Checked = true;
			this.rbtnSystem.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnSystem.Location = new System.Drawing.Point(10, 15);
			this.rbtnSystem.Name = "rbtnSystem";
			this.rbtnSystem.Size = new System.Drawing.Size(59, 17);
			this.rbtnSystem.TabIndex = 54;
			this.rbtnSystem.TabStop = true;
			this.rbtnSystem.Text = "System";
			this.rbtnSystem.UseVisualStyleBackColor = true;
			// 
			// rbtnCompany
			// 
			this.rbtnCompany.AutoSize = true;
			this.rbtnCompany.BindingSource = null;
			this.rbtnCompany.BindingSourceMember = null;
			this.rbtnCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnCompany.Location = new System.Drawing.Point(83, 15);
			this.rbtnCompany.Name = "rbtnCompany";
			this.rbtnCompany.Size = new System.Drawing.Size(69, 17);
			this.rbtnCompany.TabIndex = 53;
			this.rbtnCompany.TabStop = true;
			this.rbtnCompany.Text = "Company";
			this.rbtnCompany.UseVisualStyleBackColor = true;
			// 
			// mmGroupBox1
			// 
			this.mmGroupBox1.BindingSource = null;
			this.mmGroupBox1.BindingSourceMember = null;
			this.mmGroupBox1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox1.Controls.Add(this.rbtnAll);
			this.mmGroupBox1.Controls.Add(this.rbtnFully);
			this.mmGroupBox1.Controls.Add(this.rbtnActive);
			this.mmGroupBox1.Location = new System.Drawing.Point(15, 6);
			this.mmGroupBox1.Name = "mmGroupBox1";
			this.mmGroupBox1.Size = new System.Drawing.Size(157, 114);
			this.mmGroupBox1.TabIndex = 53;
			this.mmGroupBox1.TabStop = false;
			this.mmGroupBox1.Text = "Include";
			// 
			// rbtnAll
			// 
			this.rbtnAll.AutoSize = true;
			this.rbtnAll.BindingSource = null;
			this.rbtnAll.BindingSourceMember = null;
			this.rbtnAll.Checked = true;
			this.rbtnAll.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnAll.Location = new System.Drawing.Point(9, 19);
			this.rbtnAll.Name = "rbtnAll";
			this.rbtnAll.Size = new System.Drawing.Size(36, 17);
			this.rbtnAll.TabIndex = 6;
			this.rbtnAll.TabStop = true;
			this.rbtnAll.Text = "All";
			this.rbtnAll.UseVisualStyleBackColor = true;
			// 
			// rbtnFully
			// 
			this.rbtnFully.AutoSize = true;
			this.rbtnFully.BindingSource = null;
			this.rbtnFully.BindingSourceMember = null;
			this.rbtnFully.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnFully.Location = new System.Drawing.Point(9, 79);
			this.rbtnFully.Name = "rbtnFully";
			this.rbtnFully.Size = new System.Drawing.Size(131, 17);
			this.rbtnFully.TabIndex = 5;
			this.rbtnFully.TabStop = true;
			this.rbtnFully.Text = "Only Fully Depreciated";
			this.rbtnFully.UseVisualStyleBackColor = true;
			// 
			// rbtnActive
			// 
			this.rbtnActive.AutoSize = true;
			this.rbtnActive.BindingSource = null;
			this.rbtnActive.BindingSourceMember = null;
			this.rbtnActive.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnActive.Location = new System.Drawing.Point(9, 49);
			this.rbtnActive.Name = "rbtnActive";
			this.rbtnActive.Size = new System.Drawing.Size(79, 17);
			this.rbtnActive.TabIndex = 4;
			this.rbtnActive.TabStop = true;
			this.rbtnActive.Text = "Only Active";
			this.rbtnActive.UseVisualStyleBackColor = true;
			// 
			// chkIgnoreGlue
			// 
			this.chkIgnoreGlue.AutoSize = true;
			this.chkIgnoreGlue.BindingSourceMember = null;
			this.chkIgnoreGlue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkIgnoreGlue.Enabled = false;
			this.chkIgnoreGlue.Location = new System.Drawing.Point(325, 96);
			this.chkIgnoreGlue.Name = "chkIgnoreGlue";
			this.chkIgnoreGlue.Size = new System.Drawing.Size(107, 17);
			this.chkIgnoreGlue.TabIndex = 48;
			this.chkIgnoreGlue.Text = "Ignore in Reports";
			this.chkIgnoreGlue.UseVisualStyleBackColor = true;
			this.chkIgnoreGlue.Visible = false;
			// 
			// lblIgnoreGlue
			// 
			this.lblIgnoreGlue.BindingSource = null;
			this.lblIgnoreGlue.BindingSourceMember = null;
			this.lblIgnoreGlue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblIgnoreGlue.Enabled = false;
			this.lblIgnoreGlue.Location = new System.Drawing.Point(308, 75);
			this.lblIgnoreGlue.Name = "lblIgnoreGlue";
			this.lblIgnoreGlue.Size = new System.Drawing.Size(51, 13);
			this.lblIgnoreGlue.TabIndex = 4;
			this.lblIgnoreGlue.Text = "Glue G/L";
			this.lblIgnoreGlue.Visible = false;
			// 
			// rptAdjBasis
			// 
			this.rptAdjBasis.BindingSource = null;
			this.rptAdjBasis.BindingSourceMember = null;
			this.rptAdjBasis.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rptAdjBasis.Location = new System.Drawing.Point(12, 150);
			this.rptAdjBasis.Name = "rptAdjBasis";
			this.rptAdjBasis.ReportComp = this.cptAdjBasis;
			this.rptAdjBasis.ReportName = "AdjBasis";
			this.rptAdjBasis.Size = new System.Drawing.Size(170, 16);
			this.rptAdjBasis.TabIndex = 49;
			this.rptAdjBasis.TabStop = true;
			this.rptAdjBasis.Text = "Adjustment to Basis";
			this.rptAdjBasis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ProcessReport);
			// 
			// cptAdjBasis
			// 
			this.cptAdjBasis.ReportClass = "ReportAdjBasis";
			this.cptAdjBasis.ReportFieldFormulas = new string[] {
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        "",
        ""};
			this.cptAdjBasis.ReportFieldNames = new string[] {
        "AssetNo",
        "description",
        "asset_gl",
        "acqdate",
        "acqvalue",
        "servdate",
        "adjusttoba",
        "amount1",
        "disposdate",
        "disposmthd"};
			this.cptAdjBasis.ReportFields = new string[] {
        "AssetNo",
        "description",
        "asset_gl",
        "acqdate",
        "acqvalue",
        "servdate",
        "adjusttoba",
        "prebase",
        "disposdate",
        "disposmthd"};
			this.cptAdjBasis.ReportFieldTypes = new string[] {
        "Int64",
        "String",
        "String",
        "DateTime",
        "Decimal",
        "DateTime",
        "Decimal",
        "Decimal",
        "DateTime",
        "String"};
			// 
			// cboSort
			// 
			this.cboSort.AutoDisabledList = false;
			this.cboSort.AutoDisabledValue = false;
			this.cboSort.BindingSource = "ColumnDetail";
			this.cboSort.BindingSourceDisplayMember = "SortHeader.ColumnsDescription";
			this.cboSort.BindingSourceValueMember = "SortHeader.ColumnDetailNum";
			this.cboSort.BindingValueSource = null;
			this.cboSort.BindingValueSourceMember = null;
			this.cboSort.ControlID = new System.Guid("068ca3ac-497d-421f-8300-28f17558017b");
			this.cboSort.Location = new System.Drawing.Point(368, 344);
			this.cboSort.Name = "cboSort";
			this.cboSort.Size = new System.Drawing.Size(152, 21);
			this.cboSort.TabIndex = 45;
			// 
			// cboFilter
			// 
			this.cboFilter.AutoDisabledList = false;
			this.cboFilter.AutoDisabledValue = false;
			this.cboFilter.BindingSource = "FilterHeader";
			this.cboFilter.BindingSourceDisplayMember = "HeaderName";
			this.cboFilter.BindingSourceValueMember = "FilterHeaderNum";
			this.cboFilter.BindingValueSource = null;
			this.cboFilter.BindingValueSourceMember = null;
			this.cboFilter.ControlID = new System.Guid("509fc4a7-6564-4e56-b402-3153a2f6e8d4");
			this.cboFilter.Location = new System.Drawing.Point(368, 304);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new System.Drawing.Size(152, 21);
			this.cboFilter.TabIndex = 44;
			// 
			// cboSchedule
			// 
			this.cboSchedule.AutoDisabledList = false;
			this.cboSchedule.AutoDisabledValue = false;
			this.cboSchedule.BindingSource = null;
			this.cboSchedule.BindingSourceDisplayMember = null;
			this.cboSchedule.BindingSourceValueMember = null;
			this.cboSchedule.BindingValueSource = null;
			this.cboSchedule.BindingValueSourceMember = null;
			this.cboSchedule.ControlID = new System.Guid("1127177e-4a84-46e7-8d01-b011feb64938");
			this.cboSchedule.Location = new System.Drawing.Point(368, 264);
			this.cboSchedule.Name = "cboSchedule";
			this.cboSchedule.Size = new System.Drawing.Size(152, 21);
			this.cboSchedule.TabIndex = 43;
			this.cboSchedule.SelectedIndexChanged += new System.EventHandler(this.cboSchedule_SelectedIndexChanged);
			// 
			// btnSort
			// 
			this.btnSort.BackColor = System.Drawing.Color.LightGray;
			this.btnSort.BindingSource = null;
			this.btnSort.BindingSourceMember = null;
			this.btnSort.ControlID = new System.Guid("14c62588-4f05-4915-a32e-0fdc8158a041");
			this.btnSort.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSort.Location = new System.Drawing.Point(272, 344);
			this.btnSort.Name = "btnSort";
			this.btnSort.Size = new System.Drawing.Size(88, 24);
			this.btnSort.TabIndex = 42;
			this.btnSort.Text = "Sort";
			this.btnSort.UseVisualStyleBackColor = false;
			this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
			// 
			// btnFilter
			// 
			this.btnFilter.BackColor = System.Drawing.Color.LightGray;
			this.btnFilter.BindingSource = null;
			this.btnFilter.BindingSourceMember = null;
			this.btnFilter.ControlID = new System.Guid("41a64b68-1e17-4e78-bc23-4cc1e96137d3");
			this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFilter.Location = new System.Drawing.Point(272, 304);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(88, 24);
			this.btnFilter.TabIndex = 41;
			this.btnFilter.Text = "Filter";
			this.btnFilter.UseVisualStyleBackColor = false;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.BackColor = System.Drawing.Color.LightGray;
			this.pnlPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd2);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin2);
			this.pnlPeriod.Controls.Add(this.lblTaxYear2);
			this.pnlPeriod.Controls.Add(this.cboPeriodEnd);
			this.pnlPeriod.Controls.Add(this.cboPeriodBegin);
			this.pnlPeriod.Controls.Add(this.nudTaxYear);
			this.pnlPeriod.Controls.Add(this.lblPeriod);
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin);
			this.pnlPeriod.Controls.Add(this.lblTaxYear);
			this.pnlPeriod.Location = new System.Drawing.Point(8, 256);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(248, 120);
			this.pnlPeriod.TabIndex = 39;
			// 
			// lblPeriodEnd2
			// 
			this.lblPeriodEnd2.BindingSource = null;
			this.lblPeriodEnd2.BindingSourceMember = null;
			this.lblPeriodEnd2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodEnd2.Location = new System.Drawing.Point(160, 88);
			this.lblPeriodEnd2.Name = "lblPeriodEnd2";
			this.lblPeriodEnd2.Size = new System.Drawing.Size(65, 13);
			this.lblPeriodEnd2.TabIndex = 12;
			this.lblPeriodEnd2.Text = "12/31/2004";
			// 
			// lblPeriodBegin2
			// 
			this.lblPeriodBegin2.BindingSource = null;
			this.lblPeriodBegin2.BindingSourceMember = null;
			this.lblPeriodBegin2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodBegin2.Location = new System.Drawing.Point(160, 64);
			this.lblPeriodBegin2.Name = "lblPeriodBegin2";
			this.lblPeriodBegin2.Size = new System.Drawing.Size(65, 13);
			this.lblPeriodBegin2.TabIndex = 11;
			this.lblPeriodBegin2.Text = "01/01/2004";
			// 
			// lblTaxYear2
			// 
			this.lblTaxYear2.BindingSource = null;
			this.lblTaxYear2.BindingSourceMember = null;
			this.lblTaxYear2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTaxYear2.Location = new System.Drawing.Point(160, 40);
			this.lblTaxYear2.Name = "lblTaxYear2";
			this.lblTaxYear2.Size = new System.Drawing.Size(65, 13);
			this.lblTaxYear2.TabIndex = 10;
			this.lblTaxYear2.Text = "12/31/2004";
			// 
			// cboPeriodEnd
			// 
			this.cboPeriodEnd.AutoDisabledList = false;
			this.cboPeriodEnd.AutoDisabledValue = false;
			this.cboPeriodEnd.BindingSource = null;
			this.cboPeriodEnd.BindingSourceDisplayMember = null;
			this.cboPeriodEnd.BindingSourceValueMember = null;
			this.cboPeriodEnd.BindingValueSource = null;
			this.cboPeriodEnd.BindingValueSourceMember = null;
			this.cboPeriodEnd.ControlID = new System.Guid("1bb8375f-20d6-49c0-9874-667f9a40d337");
			this.cboPeriodEnd.Location = new System.Drawing.Point(88, 86);
			this.cboPeriodEnd.Name = "cboPeriodEnd";
			this.cboPeriodEnd.Size = new System.Drawing.Size(56, 21);
			this.cboPeriodEnd.TabIndex = 9;
			this.cboPeriodEnd.SelectedIndexChanged += new System.EventHandler(this.cboPeriodEnd_SelectedIndexChanged);
			// 
			// cboPeriodBegin
			// 
			this.cboPeriodBegin.AutoDisabledList = false;
			this.cboPeriodBegin.AutoDisabledValue = false;
			this.cboPeriodBegin.BindingSource = null;
			this.cboPeriodBegin.BindingSourceDisplayMember = null;
			this.cboPeriodBegin.BindingSourceValueMember = null;
			this.cboPeriodBegin.BindingValueSource = null;
			this.cboPeriodBegin.BindingValueSourceMember = null;
			this.cboPeriodBegin.ControlID = new System.Guid("f508579e-15d5-4f45-9310-036bbb66ace6");
			this.cboPeriodBegin.Location = new System.Drawing.Point(88, 62);
			this.cboPeriodBegin.Name = "cboPeriodBegin";
			this.cboPeriodBegin.Size = new System.Drawing.Size(56, 21);
			this.cboPeriodBegin.TabIndex = 8;
			this.cboPeriodBegin.SelectedIndexChanged += new System.EventHandler(this.cboPeriodBegin_SelectedIndexChanged);
			// 
			// nudTaxYear
			// 
			this.nudTaxYear.BindingSource = null;
			this.nudTaxYear.BindingSourceMember = null;
			this.nudTaxYear.ControlID = new System.Guid("8eeb8710-a40a-48f3-88c4-bfc9bc1abd2d");
			this.nudTaxYear.Location = new System.Drawing.Point(88, 38);
			this.nudTaxYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
			this.nudTaxYear.Minimum = new decimal(new int[] {
            1950,
            0,
            0,
            0});
			this.nudTaxYear.Name = "nudTaxYear";
			this.nudTaxYear.Size = new System.Drawing.Size(56, 20);
			this.nudTaxYear.TabIndex = 7;
			this.nudTaxYear.Value = new decimal(new int[] {
            2004,
            0,
            0,
            0});
			this.nudTaxYear.ValueChanged += new System.EventHandler(this.nudTaxYear_ValueChanged);
			// 
			// lblPeriod
			// 
			this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
			this.lblPeriod.BindingSource = null;
			this.lblPeriod.BindingSourceMember = null;
			this.lblPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriod.Location = new System.Drawing.Point(72, 8);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(114, 17);
			this.lblPeriod.TabIndex = 6;
			this.lblPeriod.Text = "Current Period";
			// 
			// lblPeriodEnd
			// 
			this.lblPeriodEnd.BindingSource = null;
			this.lblPeriodEnd.BindingSourceMember = null;
			this.lblPeriodEnd.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodEnd.Location = new System.Drawing.Point(16, 88);
			this.lblPeriodEnd.Name = "lblPeriodEnd";
			this.lblPeriodEnd.Size = new System.Drawing.Size(59, 13);
			this.lblPeriodEnd.TabIndex = 4;
			this.lblPeriodEnd.Text = "Period End";
			// 
			// lblPeriodBegin
			// 
			this.lblPeriodBegin.BindingSource = null;
			this.lblPeriodBegin.BindingSourceMember = null;
			this.lblPeriodBegin.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodBegin.Location = new System.Drawing.Point(15, 64);
			this.lblPeriodBegin.Name = "lblPeriodBegin";
			this.lblPeriodBegin.Size = new System.Drawing.Size(67, 13);
			this.lblPeriodBegin.TabIndex = 1;
			this.lblPeriodBegin.Text = "Period Begin";
			// 
			// lblTaxYear
			// 
			this.lblTaxYear.BindingSource = null;
			this.lblTaxYear.BindingSourceMember = null;
			this.lblTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTaxYear.Location = new System.Drawing.Point(15, 40);
			this.lblTaxYear.Name = "lblTaxYear";
			this.lblTaxYear.Size = new System.Drawing.Size(50, 13);
			this.lblTaxYear.TabIndex = 0;
			this.lblTaxYear.Text = "Tax Year";
			// 
			// lblSchedule
			// 
			this.lblSchedule.BindingSource = null;
			this.lblSchedule.BindingSourceMember = null;
			this.lblSchedule.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSchedule.Location = new System.Drawing.Point(292, 268);
			this.lblSchedule.Name = "lblSchedule";
			this.lblSchedule.Size = new System.Drawing.Size(52, 13);
			this.lblSchedule.TabIndex = 46;
			this.lblSchedule.Text = "Schedule";
			// 
			// chkAnalyze
			// 
			this.chkAnalyze.AutoSize = true;
			this.chkAnalyze.BindingSourceMember = null;
			this.chkAnalyze.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkAnalyze.Location = new System.Drawing.Point(12, 425);
			this.chkAnalyze.Name = "chkAnalyze";
			this.chkAnalyze.Size = new System.Drawing.Size(128, 17);
			this.chkAnalyze.TabIndex = 47;
			this.chkAnalyze.Text = "Analyze Report Detail";
			this.chkAnalyze.UseVisualStyleBackColor = true;
			// 
			// chkCompare4x
			// 
			this.chkCompare4x.AutoSize = true;
			this.chkCompare4x.BindingSourceMember = null;
			this.chkCompare4x.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkCompare4x.Enabled = false;
			this.chkCompare4x.Location = new System.Drawing.Point(172, 425);
			this.chkCompare4x.Name = "chkCompare4x";
			this.chkCompare4x.Size = new System.Drawing.Size(120, 17);
			this.chkCompare4x.TabIndex = 48;
			this.chkCompare4x.Text = "Compare to 4x Data";
			this.chkCompare4x.UseVisualStyleBackColor = true;
			this.chkCompare4x.Visible = false;
			this.chkCompare4x.CheckedChanged += new System.EventHandler(this.chkCompare4x_CheckedChanged);
			// 
			// chkShow
			// 
			this.chkShow.AutoSize = true;
			this.chkShow.BindingSourceMember = null;
			this.chkShow.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkShow.Enabled = false;
			this.chkShow.Location = new System.Drawing.Point(325, 425);
			this.chkShow.Name = "chkShow";
			this.chkShow.Size = new System.Drawing.Size(130, 17);
			this.chkShow.TabIndex = 49;
			this.chkShow.Text = "Show only differences";
			this.chkShow.UseVisualStyleBackColor = true;
			this.chkShow.Visible = false;
			// 
			// aProgessBar1
			// 
			this.aProgessBar1.Location = new System.Drawing.Point(8, 392);
			this.aProgessBar1.Name = "aProgessBar1";
			this.aProgessBar1.Size = new System.Drawing.Size(504, 24);
			this.aProgessBar1.Step = 1;
			this.aProgessBar1.TabIndex = 5;
			this.aProgessBar1.BindingSource = "ReportDetail";
			// 
			// ReportSelectionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(536, 446);
			this.Controls.Add(this.chkShow);
			this.Controls.Add(this.chkCompare4x);
			this.Controls.Add(this.chkAnalyze);
			this.Controls.Add(this.lblSchedule);
			this.Controls.Add(this.cboSort);
			this.Controls.Add(this.cboFilter);
			this.Controls.Add(this.cboSchedule);
			this.Controls.Add(this.btnSort);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.pnlPeriod);
			this.Controls.Add(this.aProgessBar1);
			this.Controls.Add(this.tabReports);
			this.Location = new System.Drawing.Point(100, 200);
			this.Name = "ReportSelectionForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Report Selection";
			this.Load += new System.EventHandler(this.ReportSelectionForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.ReportSelectionForm_Closing);
			((System.ComponentModel.ISupportInitialize)(this.tabReports)).EndInit();
			this.tabReports.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.mmGroupBox2.ResumeLayout(false);
			this.mmGroupBox2.PerformLayout();
			this.mmGroupBox1.ResumeLayout(false);
			this.mmGroupBox1.PerformLayout();
			this.pnlPeriod.ResumeLayout(false);
			this.pnlPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		/// <summary>
		/// Shared click handler for every report link. It pushes the form state into DeprDates and
		/// ReportSettings, builds filter and sort SQL, picks the schedule, fetches data and then
		/// shows either the analysis form or the preview.
		/// </summary>
		private void ProcessReport(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			int iTotalMonths;
			string sBasisSpecify = "";
			string sGlueString;
			// A sender that is not a ReportLink does nothing.
			ReportLink oReportLink = sender as ReportLink;
			if (oReportLink != null)
			{
				Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Processing Report, please wait ...";
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
				DeprDates.ReportPeriodBeg = BeginDate.FullDate;
				DeprDates.ReportPeriodEnd = EndDate.FullDate;
				DeprDates.ReportTaxYear = YearEndDate.FullDate;
				DeprDates.ReportYearEnd = YearEndDate.ActualDate;
				// Clears the filter first so that a filter from an earlier run cannot carry over;
				// setFilter then replaces it.
				DeprDates.ReportFilter = "";
				if (DeprDates.SelFilterName != null)
				{
					setFilter();
				}
				if (DeprDates.SelSort != null)
				{
					setSort();
				}
				// The security filter result is appended with " AND " after any user filter.
				if (appSettings.SecurityFilterName != "none")
				{
					appSettings.SecurityFilterResult = oFilterHeader.GetResult(appSettings.SecurityFilterName);
					if (appSettings.SecurityFilterResult.Trim().Length > 0)
					{
						DeprDates.ReportFilter = DeprDates.ReportFilter + " AND " + appSettings.SecurityFilterResult;
					}
				}
				// The prior period ends the day before the begin date, and the prior year end is
				// one year before the tax year end.
				DateTime oPriorPeriodEnd = BeginDate.ActualDate.AddDays(-1);
				DeprDates.ReportPriorYearEnd = YearEndDate.ActualDate.AddYears(-1);
				DeprDates.HeadingPriorTaxYear = oPriorPeriodEnd.ToShortDateString();
				DeprDates.ReportSortDisplay = cboSort.Text;
				// With no sort chosen, grouping falls back to the neutral active_status groups,
				// all suppressed, with detail shown.
				if (DeprDates.ReportSortDisplay.Trim().Length == 0)
				{
					ReportSettings.GroupField1 = "active_status";
					ReportSettings.GroupField2 = "active_status";
					ReportSettings.GroupField3 = "active_status";
					ReportSettings.SuppressGroup1 = true;
					ReportSettings.SuppressGroup2 = true;
					ReportSettings.SuppressGroup3 = true;
					ReportSettings.SuppressDetail = false;
					ReportSettings.SortDescending = false;
				}
				// When glue is on and not ignored, an ASSET_GL grouping becomes the glued
				// expression. D8 and D8a keep the raw field.
				if (bGlue & !chkIgnoreGlue.Checked)
				{
					if (ReportSettings.GroupField1 == "ASSET_GL")
					{
						if (oReportLink.ReportName == "D8" | oReportLink.ReportName == "D8a")
						{
							//do nothing - leave data not glued
						}
						else
						{
							ReportSettings.GroupField1 = GlueString("ASSET_GL");
						}
					}
				}
				if (rbtnSystem.Checked)
				{
					ReportSettings.PrintSystemAssetNo = true;
				}
				else
				{
					ReportSettings.PrintSystemAssetNo = false;
				}
				// D3 works out its first period from the years since BaseYear minus 2. With
				// BaseYear 2004 and a year end in 2005, iTotalMonths is 3 and FirstPeriod is 37.
				if (oReportLink.ReportName == "D3")
				{
					iTotalMonths = (DeprDates.ReportYearEnd.Year + 2 - DeprDates.BaseYear);
					DeprDates.FirstPeriod = iTotalMonths * 12 + 1;
				}
				// With no sort, D8 and D8a default to a group-1 summary with detail suppressed.
				if (oReportLink.ReportName == "D8" | oReportLink.ReportName == "D8a")
				{
					if (DeprDates.ReportSortDisplay.Trim().Length == 0)
					{
						ReportSettings.SuppressDetail = true;
						ReportSettings.SuppressGroup1 = false;
					}
					if (bGlue & !chkIgnoreGlue.Checked)
					{
						// The glued expression replaces the source column in place on the
						// component's ReportFields, so it stays for later clicks on that link in
						// this form.
						if (oReportLink.ReportComp.ReportFieldNames[0] == "accum_gl" & appSettings.GlueAccum)
						{
							sGlueString = GlueString("ACCUM_GL");
							if (sGlueString.Trim().Length > 0)
							{
								oReportLink.ReportComp.ReportFields[0] = sGlueString;
							}
						}
						if (oReportLink.ReportComp.ReportFieldNames[1] == "expense_gl" & appSettings.GlueExpense)
						{
							sGlueString = GlueString("EXPENSE_GL");
							if (sGlueString.Trim().Length > 0)
							{
								oReportLink.ReportComp.ReportFields[1] = sGlueString;
							}
						}
					}
				}
				if (oReportLink.ReportName == "T2")
				{
					if (DeprDates.ReportSortDisplay.Trim().Length == 0)
					{
						ReportSettings.SuppressDetail = true;
						ReportSettings.SuppressGroup1 = false;
					}
					// T2 always runs against the AMT schedule, whatever the schedule box says;
					// other reports take the schedule from the box.
					DeprDates.ReportSchedule = "AMT";
					DeprDates.ReportScheduleNumber = 4;
				}
				else
				{
					// Re-reads the schedule box so that the flags and schedule number match it
					// again, even after an earlier T2 run set AMT.
					cboSchedule_SelectedIndexChanged(this, System.EventArgs.Empty);
				}
				//currency
				if (Main.AppDesktop.oRules.HasCurrency)
				{
					ReportSettings.ReportingCurrency = cboCurrCode.Text;
					ReportSettings.ReportingRateType = appSettings.CurrMethod;
				}
				ReportSettings.ReportName = oReportLink.ReportName;
				// Writes the chosen period back into shared DeprDates; the calculations read these
				// values.
				DeprDates.StartDate = BeginDate.ActualDate;
				DeprDates.EndDate = EndDate.ActualDate; //for the calculations
				DeprDates.YearEnd = YearEndDate.ActualDate;
				DeprDates.HeadingPeriodBeg = BeginDate.ActualDate.ToShortDateString();
				DeprDates.HeadingPeriodEnd = EndDate.ActualDate.ToShortDateString();
				DeprDates.HeadingTaxYear = YearEndDate.ActualDate.ToShortDateString();
				CalcSql.GetFields(); //gets formula fields for transition, prior, current, and total columns
				DeprDates.ReportPrior = CalcSql.PriorCalc;
				DeprDates.ReportCurrent = CalcSql.CurrentCalc;
				// Active keeps assets with a nonzero current calculation, plus LAND. Fully keeps
				// assets whose calculation ended before the period began, whose method is not NONE
				// and that were not disposed by the period end.
				if (!rbtnAll.Checked)
				{
					if (rbtnActive.Checked)
					{
						sBasisSpecify = " AND (" + DeprDates.ReportCurrent + " <> 0 OR depremetho = 'LAND') ";
					}
					if (rbtnFully.Checked)
					{
						sBasisSpecify = " AND (calcenddate IS NOT NULL AND '" + DeprDates.ReportPeriodBeg + "' > calcenddate AND depremetho != 'NONE' AND (disposdate IS NULL OR disposdate > '" + DeprDates.ReportPeriodEnd + "'))";
					}
					DeprDates.ReportFilter = DeprDates.ReportFilter + sBasisSpecify;
				}
				DeprDates.AnalyzeDetail = false;
				if (chkAnalyze.Checked)
				{
					DeprDates.AnalyzeDetail = true;
				}
				// A reporting state routes the query through GetState and forces the analysis
				// view.
				if (cboReportingState.Text.Trim().Length > 0)
				{
					ReportDataSet = oReportDetail.GetState(cboReportingState.Text.Trim());
					DeprDates.AnalyzeDetail = true;
				}
				else
				{
					ReportDataSet = oReportDetail.GetReportDataSet(oReportLink.ReportComp);
				}
				// The analysis form is used when analysis is requested or when comparing to 4x
				// data; otherwise the report preview is used.
				if (DeprDates.AnalyzeDetail | chkCompare4x.Checked)
				{
					AnalyzeDetailForm frmAnalyze = new AnalyzeDetailForm(oReportLink.ReportName);
					frmAnalyze.DisplayDetail(ReportDataSet, chkCompare4x.Checked, chkShow.Checked);
					frmAnalyze.Show();
				}
				else
				{
					ReportPreviewForm oReportPreview = new ReportPreviewForm();
					// Nothing is shown unless CrystalTest returns true.
					if (oReportPreview.CrystalTest())
					{
						oReportPreview.DisplayReport(ReportDataSet);
						// For T4562, each of the seven tables in ds4562 goes to DisplaySched under
						// its own label, and only when it has rows. Show is not called in this
						// branch.
						if (oReportLink.ReportName == "T4562")
						{
							if (oReportDetail.ds4562.Tables[0].Rows.Count>0)
							{
								oReportPreview.DisplaySched("6", oReportDetail.ds4562.Tables[0]);
							}
							if (oReportDetail.ds4562.Tables[1].Rows.Count>0)
							{
								oReportPreview.DisplaySched("19h", oReportDetail.ds4562.Tables[1]);
							}
							if (oReportDetail.ds4562.Tables[2].Rows.Count>0)
							{
								oReportPreview.DisplaySched("19i", oReportDetail.ds4562.Tables[2]);
							}
							if (oReportDetail.ds4562.Tables[3].Rows.Count>0)
							{
								oReportPreview.DisplaySched("20c", oReportDetail.ds4562.Tables[3]);
							}
							if (oReportDetail.ds4562.Tables[4].Rows.Count>0)
							{
								oReportPreview.DisplaySched("26", oReportDetail.ds4562.Tables[4]);
							}
							if (oReportDetail.ds4562.Tables[5].Rows.Count>0)
							{
								oReportPreview.DisplaySched("27", oReportDetail.ds4562.Tables[5]);
							}
							if (oReportDetail.ds4562.Tables[6].Rows.Count>0)
							{
								oReportPreview.DisplaySched("42", oReportDetail.ds4562.Tables[6]);
							}
						}
						else
						{
							oReportPreview.Show();
						}
					}
				}
				// Restores the status text and cursor on both display paths.
				Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
		}

		/// <summary>
		/// Clears the global pointer so other code no longer sees this form as open.
		/// </summary>
		private void ReportSelectionForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Main.AppDesktop.oReportForm = null;
		}

		/// <summary>
		/// Records the chosen filter only when an item is actually selected.
		/// </summary>
		private void cboFilter_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboFilter.SelectedIndex != -1)
			{
				DeprDates.SelFilterName = cboFilter.Text.Trim();
			}
		}

		private void cboSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DeprDates.SortChoice = cboSort.Text.Trim();
		}

		/// <summary>
		/// Moves the year end to the new tax year, then lets the begin and end dates adjust to it
		/// and refreshes all three date labels.
		/// </summary>
		private void nudTaxYear_ValueChanged(object sender, System.EventArgs e)
		{
			// recalc begin and end dates
			YearEndDate.YearNumber = (int)nudTaxYear.Value;
			YearEndDate.FormatDate();
			lblTaxYear2.Text = YearEndDate.ActualDate.ToShortDateString();
			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();
			EndDate.CheckYearEnd(YearEndDate);
			lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();
		}

		/// <summary>
		/// The filter and sort handlers are attached here, after the constructor has set their
		/// text, so that setup cannot overwrite SelFilterName or SortChoice.
		/// </summary>
		private void ReportSelectionForm_Load(object sender, System.EventArgs e)
		{
			cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
			cboSort.SelectedIndexChanged += new System.EventHandler(this.cboSort_SelectedIndexChanged);
		}

		/// <summary>
		/// Opens the filter editor without blocking, so the header list reloads right away and the
		/// combo goes back to the current filter, or a blank if none is set.
		/// </summary>
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
			string sTemp = " ";
			FilteringForm frmFilter = new FilteringForm("asset", "ReportSelection");
			frmFilter.MdiParent = this.MdiParent;
			frmFilter.Show();
			if (DeprDates.SelFilterName != null ) //get current Filter if exists
			{
				sTemp = DeprDates.SelFilterName;
			}
			oFilterHeader.GetAllRecs("Head0"); //header list with Default and None as first 2 items
			cboFilter.Text = sTemp; //reset filter drop down to current filter
		}

		/// <summary>
		/// The sort editor is modal, so the header list reloads after it closes and the combo goes
		/// back to SortChoice, or a blank if none is set.
		/// </summary>
		private void btnSort_Click(object sender, System.EventArgs e)
		{			
			string sTemp = " ";
			ColumnsForm frmSort = new ColumnsForm("SORT", "asset", "ReportSelection");
			frmSort.ShowDialog();
			if (DeprDates.SortChoice != null)
			{
				sTemp = DeprDates.SortChoice;
			}
			oSortHeader.GetAllRecs();
			cboSort.Text = sTemp;
		}

		/// <summary>
		/// Converts the month text to a number and fits it to the year end. If begin now falls
		/// after end, setting the end combo text can fire the end handler.
		/// </summary>
		private void cboPeriodBegin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			BeginDate.ShortMonth = cboPeriodBegin.Text;
			BeginDate.ShortMonthToNumber();
			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();
			if (BeginDate.ActualDate > EndDate.ActualDate)
			{
				// make sure end period is no less than begin period
				cboPeriodEnd.Text = BeginDate.ShortMonth;
			}
		}

		/// <summary>
		/// Mirror of the begin handler: if end falls before begin, the begin combo is moved to the
		/// end month.
		/// </summary>
		private void cboPeriodEnd_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			EndDate.ShortMonth = cboPeriodEnd.Text;
			EndDate.ShortMonthToNumber();
			EndDate.CheckYearEnd(YearEndDate);
			lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();
			if (EndDate.ActualDate < BeginDate.ActualDate)
			{
				// make sure begin period is no greater than end period
				cboPeriodBegin.Text = EndDate.ShortMonth;
			}
		}

		/// <summary>
		/// Needs SelFilterName to be non-null, because Trim is called on it. The user filter
		/// replaces ReportFilter outright; a non-empty result is prefixed with " and ", and an
		/// empty one becomes a single space.
		/// </summary>
		public void setFilter()
		{
			string sFilterName = DeprDates.SelFilterName.Trim();
			oFilterHeader.GetAllRecs("Head0");
			cboFilter.Text = sFilterName;
			appSettings.DefaultFilter = sFilterName;
			DeprDates.ReportFilter = oFilterHeader.GetResult(sFilterName);
			if (DeprDates.ReportFilter.Length > 0)
			{
				DeprDates.ReportFilter = " and " + DeprDates.ReportFilter;
			}
			else
			{
				DeprDates.ReportFilter = " ";
			}
			DeprDates.ReportFilterDisplay = oFilterHeader.GetDisplay(sFilterName);
		}

		/// <summary>
		/// Turns the selected sort header into an ORDER BY clause and up to three group fields. It
		/// starts from neutral groups and reveals a group only when its level is within
		/// GetGroupLevel.
		/// </summary>
		public void setSort()
		{
			if (cboSort.SelectedIndex != -1)
			{
				int iHeader, iGroupLevel, iRetVal;
				string sSortFields;
				iHeader = oSortHeader.GetHeaderNumber(cboSort.Text.Trim());
				DeprDates.ReportSortFields = "";
				ReportSettings.GroupField1 = "active_status";
				ReportSettings.GroupField2 = "active_status";
				ReportSettings.GroupField3 = "active_status";
				ReportSettings.SuppressGroup1 = true;
				ReportSettings.SuppressGroup2 = true;
				ReportSettings.SuppressGroup3 = true;
				ReportSettings.SuppressDetail = false;
				// GetAscDesc returns 0 for ascending; any other value sorts descending.
				iRetVal = oSortHeader.GetAscDesc(iHeader);
				if (iRetVal == 0)
				{
					ReportSettings.SortDescending = false;
				}
				else
				{
					ReportSettings.SortDescending = true;
				}
				sSortFields = oSortHeader.GetHeaderFields(iHeader);
				if (sSortFields.Trim().Length > 0)
				{
					// On SqlCE a trailing "desc" or "asc" is removed from the field list before it
					// is used.
					if (appSettings.SqlType == "SqlCE")
					{
						if (sSortFields.Substring(sSortFields.Length-4,4)=="desc")
						{
							sSortFields = sSortFields.Substring(0,sSortFields.Length-4);
						}
						if (sSortFields.Substring(sSortFields.Length-3,3)=="asc")
						{
							sSortFields = sSortFields.Substring(0,sSortFields.Length-3);
						}
					}
					DeprDates.ReportSortFields = " ORDER BY " + sSortFields;
					iGroupLevel = oSortHeader.GetGroupLevel(iHeader);
					// Fields are assumed to be separated by a comma and a space, hence the skip of
					// 2. For example, "asset_gl, acqdate" at level 1 gives GroupField1 "asset_gl",
					// which is shown, and GroupField2 "acqdate", which stays suppressed.
					iRetVal = sSortFields.IndexOf(",");
					if (iRetVal > 0)
					{
						ReportSettings.GroupField1 = sSortFields.Substring(0, iRetVal);
						if (iGroupLevel>0)
						{
							ReportSettings.SuppressGroup1 = false;
						}
						sSortFields = sSortFields.Substring(iRetVal+2); //skip comma and space
						iRetVal = sSortFields.IndexOf(",");
						if (iRetVal > 0)
						{
							ReportSettings.GroupField2 = sSortFields.Substring(0, iRetVal);
							if (iGroupLevel>1)
							{
								ReportSettings.SuppressGroup2 = false;
							}
							sSortFields = sSortFields.Substring(iRetVal+2); //skip comma and space
							iRetVal = sSortFields.IndexOf(",");
							if (iRetVal > 0)
							{
								// Any fields past the third are dropped from grouping but stay in
								// the ORDER BY.
								sSortFields = sSortFields.Substring(0, iRetVal);
							}
							ReportSettings.GroupField3 = sSortFields;
							if (iGroupLevel>2)
							{
								ReportSettings.SuppressGroup3 = false;
							}
						}
						else
						{
							ReportSettings.GroupField2 = sSortFields;
							if (iGroupLevel>1)
							{
								ReportSettings.SuppressGroup2 = false;
							}
						}
					}
					else
					{
						ReportSettings.GroupField1 = sSortFields;
						if (iGroupLevel>0)
						{
							ReportSettings.SuppressGroup1 = false;
						}
					}
				}
				// GetSummaryDetail returning 0 means a summary-only report with detail suppressed.
				iRetVal = oSortHeader.GetSummaryDetail(iHeader);
				if (iRetVal == 0)
				{
					ReportSettings.SuppressDetail = true;
				}
				else
				{
					ReportSettings.SuppressDetail = false;
				}
			}
		}

		/// <summary>
		/// Opening the Tax tab switches the schedule box to its first entry, which fires the
		/// schedule handler.
		/// </summary>
		private void tabReports_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabReports.SelectedTab.Text.Trim() == "Tax")
			{
				cboSchedule.Text = "IRS";
			}
		}

		/// <summary>
		/// Builds a SQL expression that joins substrings of the configured GL segment fields; a
		/// segment named ASSET_GL is replaced by the requested GL column. For example, segments
		/// ASSET_GL length 4 with a "-" separator and USER6 length 3, asked for ACCUM_GL, give
		/// "substring(accum_gl, 1, 4)+'-'+substring(user6, 1, 3)".
		/// </summary>
		private string GlueString(string sGlType)
		{
			string sGlueString = "";
			string sGlue1 = "";
			string sGlue2;
			int iGlCount;
			for(iGlCount=0;iGlCount < appSettings.GlueSegments;iGlCount++)
			{
				// Blank segment entries are skipped; the "+" joiner depends only on the position
				// being past the first.
				if (appSettings.GLfield[iGlCount].Trim().Length>0)
				{
					if (iGlCount > 0)
					{
						sGlueString += "+";
					}
					if (appSettings.GLfield[iGlCount] == "ASSET_GL")
					{
						sGlue2 = sGlType.ToLower();
					}
					else
					{
						sGlue2 = appSettings.GLfield[iGlCount].ToLower();
					}
					// For two specific organization names, the USER6 segment of an expense GL is
					// read from user5 instead.
					if (sGlue2.ToUpper() == "USER6" & sGlType.ToUpper() == "EXPENSE_GL" & (appSettings.OrganizationName == "AAA" | appSettings.OrganizationName == "CP"))
					{
						sGlue2 = "user5";
					}
					sGlue1 = "substring(" + sGlue2 + ", 1, " + appSettings.GLlength[iGlCount].ToString() + ")";
					// For organization names with a certain prefix, the third segment becomes the
					// literal '0000' except for expense GL.
					if (appSettings.OrganizationName.StartsWith("HUB") & iGlCount == 2)
					{
						if (sGlType.ToUpper() != "EXPENSE_GL")
						{
							sGlue1 = "'0000'";
						}
					}
					sGlueString += sGlue1;
					if (appSettings.GLseperator[iGlCount])
					{
						sGlueString += "+'" + appSettings.GLcharacter[iGlCount] + "'";
					}
				}
			}
			return sGlueString;
		}

		/// <summary>
		/// The differences-only option is visible and usable only while the 4x comparison is
		/// checked.
		/// </summary>
		private void chkCompare4x_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkCompare4x.Checked)
			{
				chkShow.Enabled = true;
				chkShow.Visible = true;
			}
			else
			{
				chkShow.Enabled = false;
				chkShow.Visible = false;
			}
		}

		/// <summary>
		/// Index 0 to 3 picks the matching FourFourFive and ThirteenPeriod setting pair; the
		/// 13-period flag is set only together with 4-4-5. An index of -1 changes nothing.
		/// </summary>
		private void cboSchedule_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (cboSchedule.SelectedIndex != -1)
			{
				DeprDates.ReportSchedule445 = false;
				DeprDates.ReportSchedule13 = false;
				switch (cboSchedule.SelectedIndex)
				{
					case 0:
						if (appSettings.FourFourFive1)
						{
							DeprDates.ReportSchedule445 = true;
							if (appSettings.ThirteenPeriod1)
							{
								DeprDates.ReportSchedule13 = true;
							}
						}
						break;
					case 1:
						if (appSettings.FourFourFive2)
						{
							DeprDates.ReportSchedule445 = true;
							if (appSettings.ThirteenPeriod2)
							{
								DeprDates.ReportSchedule13 = true;
							}
						}
						break;
					case 2:
						if (appSettings.FourFourFive3)
						{
							DeprDates.ReportSchedule445 = true;
							if (appSettings.ThirteenPeriod3)
							{
								DeprDates.ReportSchedule13 = true;
							}
						}
						break;
					case 3:
						if (appSettings.FourFourFive4)
						{
							DeprDates.ReportSchedule445 = true;
							if (appSettings.ThirteenPeriod4)
							{
								DeprDates.ReportSchedule13 = true;
							}
						}
						break;
				}
				// The schedule number is the 1-based position in the box, so AMT is 4, the same
				// value T2 sets directly.
				DeprDates.ReportSchedule = cboSchedule.Text;
				DeprDates.ReportScheduleNumber = cboSchedule.SelectedIndex + 1;
			}
		}
	}
}
