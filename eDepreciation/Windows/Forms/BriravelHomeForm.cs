/*
 * Shows the dashboard of a depreciation program: totals for the selected schedule, tax year and
 * period, panels that open an asset detail view, and links to other windows. The constructor
 * builds the starting period dates from the static DeprDates and appSettings state, fills the
 * combos, applies any saved default schedule, filter, columns and sort, and then calls
 * RefreshForm. RefreshForm writes the chosen dates to DeprDates, builds the SQL join text and
 * loads the totals through the asset business object. The combo and up-down handlers only change
 * shared selection state and show the "Click above to Refresh" prompt; the totals change only when
 * RefreshForm runs. Three UtilDates objects are shared by all of these paths, and YearChanged and
 * CheckYearEnd keep them consistent with one another.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    #region Namespaces

    using System;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    using MiraLix.MM.Main.Business;
    using MiraLix.MM.Main.Windows.Forms;

    #endregion Namespaces


    /// <summary>
    /// The constructor stores this instance in AppDesktop.oHomeForm and the Closing handler clears
    /// it. The public set* methods and RefreshForm are the entry points for code that holds that
    /// reference.
    /// </summary>
    public class BriravelHomeForm : mmBusinessForm
	{
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlGetStarted;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblGetStarted;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlDepreciationDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPurchasePrice;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalAssets;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPurchasePrice;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalAssets;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlDepreciation;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPrior;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPrior;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtCurrent;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblCurrent;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotal;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotal;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtNetBook;
		/// <summary>
		/// Primary business object. GetAssetInfo fills the depreciation totals, and the other text
		/// boxes read their values from it through the "asset" binding set in InitializeComponent.
		/// </summary>
		private ALVERO.Briravel.Business.asset oAsset;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtYearToDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblYearToDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDepreciation;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblNetBook;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlDisposal;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisposal;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlDisposalDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDisposalAmount;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalDisposals;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDispsoalAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalDisposals;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnRefresh;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlAcquisitions;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblAcquisitions;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalAcquisitions;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblAcquisitionAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalAcquisitions;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlAcquistionDetail;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlSales;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblSales;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlSalesDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtSoldAmount;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalSales;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblSoldAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalSales;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlTransfers;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTransfers;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlTransfersDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTransferAmount;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalTransfers;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTransferAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalTransfers;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtProceeds;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblProceeds;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtAcquisitionAmount;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlPeriod;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPeriodEnd;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPeriodBegin;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPeriod;
		private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudTaxYear;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboPeriodBegin;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboPeriodEnd;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPeriodEnd2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPeriodBegin2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear2;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber1;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber2;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber3;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber4;
		private MiraLix.MM.Main.Windows.Forms.mmLinkLabel lnkNumber5;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlActive;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblActive;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlActiveDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtActiveAmount;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalActive;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblActiveAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalActive;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlFullyDepreciated;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblFullyDepreciated;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlFullyDepreciatedDetail;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDepreciatedAmount;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDepreciatedAmount;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotalDepreciated;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotalDepreciated;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPage;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlPage;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboPage;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnColumns;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnFilter;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnSort;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboSchedule;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboColumns;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboFilter;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboSort;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblSchedule;
		private System.Windows.Forms.Label lblRefresh;

		/// <summary>
		/// Looked up by name in setFilter and by header number in cboFilter_SelectedIndexChanged,
		/// to get the condition and display strings stored in DeprDates.
		/// </summary>
		private ALVERO.Briravel.Business.FilterHeader oFilterHeader;
		/// <summary>
		/// Backs both cboColumns and cboSort. A header number maps to a field list, which becomes
		/// SelFields or the ORDER BY list, and to a result text, which becomes SelColumns.
		/// </summary>
		private ALVERO.Briravel.Business.ColumnDetail oColumnHeader;
		/// <summary>
		/// Begin, end and year-end dates of the current period, shared by the constructor,
		/// YearChanged, the period handlers and RefreshForm. BeginDate and EndDate are re-checked
		/// against YearEndDate whenever the year or a period changes.
		/// </summary>
		private ALVERO.Briravel.Business.UtilDates BeginDate;
        private ALVERO.Briravel.Business.UtilDates EndDate;
        private ALVERO.Briravel.Business.UtilDates YearEndDate;

		/// <summary> Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Order matters here. The business objects are registered before InitializeComponent, the
        /// dates are set before the combos are filled, and DeprDates selection state is reset
        /// before the saved defaults are applied. RefreshForm runs last, so the first totals use
        /// all of this state.
        /// </summary>
        public BriravelHomeForm() 
        {
			int liMonth = 0;
			int liYear = 0;
			int liYearEnd = 0;
			int liEndMonth = 0;
			int liEndYear = 0;
			string[] lsMonth;
			string[] lsMonth2;

            // Cleared again in BriravelHomeForm_Closing.
            ALVERO.Briravel.Main.AppDesktop.oHomeForm = this;

            // The designer binds controls by the names "asset", "FilterHeader" and "ColumnDetail",
            // which match the objects registered here before InitializeComponent runs.
            oAsset = (ALVERO.Briravel.Business.asset)this.RegisterPrimaryBizObj(new ALVERO.Briravel.Business.asset());
            oFilterHeader = (ALVERO.Briravel.Business.FilterHeader)this.RegisterBizObj(new ALVERO.Briravel.Business.FilterHeader());
            oColumnHeader = (ALVERO.Briravel.Business.ColumnDetail)this.RegisterBizObj(new ALVERO.Briravel.Business.ColumnDetail());

			//
			// Required designer support
			//
			InitializeComponent();

			this.Text = "Briravel® eDepreciation® Home Page";

			// Entry 0 is this page itself; cboPage_SelectedIndexChanged acts only on indexes 1 to
			// 7, in this order.
			lsMonth = new string[] { "Home", "Depreciation", "Active", "Fully Depreciated", "Acquisitions", "Sales", "Disposals", "Transfers" };
			cboPage.DataSource = lsMonth;

			// YearEndDate is flagged as a year end and BeginDate as not a month end; EndDate keeps
			// its defaults.
			YearEndDate = new ALVERO.Briravel.Business.UtilDates();
			YearEndDate.YearEnd = true;
			BeginDate = new ALVERO.Briravel.Business.UtilDates();
			BeginDate.MonthEnd = false;
			EndDate = new ALVERO.Briravel.Business.UtilDates();

            // When SelSchedule445 is set, the stored DateTime values are taken whole and their
            // month and year numbers are written back to DeprDates. Otherwise only the month and
            // year are kept, FormatDate builds each date, and the year-end month comes from the
            // fiscal year setting.
            if (ALVERO.Briravel.Business.DeprDates.SelSchedule445)
			{
                BeginDate.DateSet(ALVERO.Briravel.Business.DeprDates.StartDate);
                EndDate.DateSet(ALVERO.Briravel.Business.DeprDates.EndDate);
                YearEndDate.DateSet(ALVERO.Briravel.Business.DeprDates.YearEnd);
                ALVERO.Briravel.Business.DeprDates.CurrentBeg = BeginDate.MonthNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentBegYear = BeginDate.YearNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentEnd = EndDate.MonthNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentEndYear = EndDate.YearNumber;
			}
			else
			{
                BeginDate.SetDate(ALVERO.Briravel.Business.DeprDates.StartDate.Month, ALVERO.Briravel.Business.DeprDates.StartDate.Year);
                BeginDate.FormatDate();
                EndDate.SetDate(ALVERO.Briravel.Business.DeprDates.EndDate.Month, ALVERO.Briravel.Business.DeprDates.EndDate.Year);
                EndDate.FormatDate();
                YearEndDate.SetDate(ALVERO.Briravel.Business.appSettings.FiscalYear.Month, ALVERO.Briravel.Business.DeprDates.YearEnd.Year);
                YearEndDate.FormatDate();
			}

			liMonth = BeginDate.MonthNumber;
			liYear = BeginDate.YearNumber;
			liEndMonth = EndDate.MonthNumber;
			liEndYear = EndDate.YearNumber;
			liYearEnd = YearEndDate.YearNumber;

			// The year end must lie within two years of BaseYear; a value outside that range is
			// pinned to the top of it. Example: BaseYear 2024 and a stored year end of 2030 give
			// 2026 for the year end and for both period years. The single | evaluates both
			// comparisons.
			if(liYearEnd < ALVERO.Briravel.Business.DeprDates.BaseYear - 2 | liYearEnd > ALVERO.Briravel.Business.DeprDates.BaseYear + 2)
			{
				liYearEnd = ALVERO.Briravel.Business.DeprDates.BaseYear + 2;
				liYear = liYearEnd;
				liEndYear= liYearEnd;
			}

			// These bounds replace the designer's 2000 to 2100. Assigning Value raises
			// ValueChanged, whose handler is wired in InitializeComponent. So YearChanged runs
			// here and lblRefresh stays visible until a successful RefreshForm hides it.
			nudTaxYear.Minimum = ALVERO.Briravel.Business.DeprDates.BaseYear - 2;
			nudTaxYear.Maximum = ALVERO.Briravel.Business.DeprDates.BaseYear + 2;

			if(liYearEnd < nudTaxYear.Minimum | liYearEnd > nudTaxYear.Maximum)
			{
				nudTaxYear.Value = nudTaxYear.Maximum;
			}
			else
			{
				nudTaxYear.Value = liYearEnd;
			}

			// Numbered periods are used under SelSchedule445 or Period13, with 13 entries only
			// under Period13. Calendar schedules show month abbreviations instead. The begin list
			// has 13 entries in the calendar case, the last one blank.
			if(ALVERO.Briravel.Business.DeprDates.SelSchedule445 | ALVERO.Briravel.Business.appSettings.Period13)
			{
				if(ALVERO.Briravel.Business.appSettings.Period13)
				{
                    lsMonth = new string[] {"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13"};
                    lsMonth2 = new string[] {"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13"};
				}
				else
				{
                    lsMonth = new string[] {"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"};
                    lsMonth2 = new string[] {"1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12"};
				}
			}
			else
			{
                lsMonth = new string[] { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", "   " };
                lsMonth2 = new string[] { "JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC" };
			}

			// Binding a list selects its first item, so the period handlers wired in
			// InitializeComponent can already run with that first value. The Text assignments
			// below then select the real periods.
			cboPeriodBegin.DataSource = lsMonth;
			cboPeriodEnd.DataSource = lsMonth2;

			// Month numbers are 1-based and list indexes are 0-based. Month 3 becomes index 2,
			// which shows "MAR" or "3". Both lookups below index lsMonth.
			liEndMonth--;
			liMonth--;

            // Selecting an item by Text raises SelectedIndexChanged, so the period handlers
            // rebuild EndDate and BeginDate from the combo text.
            cboPeriodEnd.Text = lsMonth[liEndMonth];
            cboPeriodBegin.Text = lsMonth[liMonth];

            // cboSchedule's handler is attached only in BriravelHomeForm_Load, so setting "BOOK"
            // here changes no DeprDates state.
            lsMonth = new string[] { "IRS", "BOOK", "STATE", "AMT" };
			cboSchedule.DataSource = lsMonth;
			cboSchedule.Text = "BOOK";

			// Selection state is cleared before the saved defaults apply; with no saved sort, rows
			// are ordered by assetid.
			ALVERO.Briravel.Business.DeprDates.SelFilter = "";
			ALVERO.Briravel.Business.DeprDates.SelFields = "";
			ALVERO.Briravel.Business.DeprDates.SelColumns = "";
			ALVERO.Briravel.Business.DeprDates.SelSort = " ORDER BY assetid";

			oColumnHeader.GetAllRecs();
			oFilterHeader.STableType = "asset";
            oFilterHeader.GetAllRecs("Head0");

			// Each saved default is applied only when it is not blank. It is copied into
			// DeprDates, and the matching set* method puts it into its combo. This guard also
			// keeps SelFilterName non-null before setFilter trims it.
			if(ALVERO.Briravel.Business.appSettings.DefaultSchedule.Trim().Length > 0)
			{
                ALVERO.Briravel.Business.DeprDates.SelBook = ALVERO.Briravel.Business.appSettings.DefaultSchedule;
				setSchedule();
			}

			if(ALVERO.Briravel.Business.appSettings.DefaultFilter.Trim().Length > 0)
			{
                ALVERO.Briravel.Business.DeprDates.SelFilterName = ALVERO.Briravel.Business.appSettings.DefaultFilter;
				setFilter();
			}

			if(ALVERO.Briravel.Business.appSettings.DefaultColumns.Trim().Length > 0)
			{
                ALVERO.Briravel.Business.DeprDates.SelColumns = ALVERO.Briravel.Business.appSettings.DefaultColumns;
                ALVERO.Briravel.Business.DeprDates.ColumnChoice = ALVERO.Briravel.Business.appSettings.DefaultColumns;
				setColumns();
			}

			if(ALVERO.Briravel.Business.appSettings.DefaultSort.Trim().Length > 0)
			{
                ALVERO.Briravel.Business.DeprDates.SelSort = ALVERO.Briravel.Business.appSettings.DefaultSort;
				setSort();
			}

			// First load of the totals, once all selection state is in place.
			RefreshForm();
        }

		/// <summary> Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal; the finalizer path goes
			// straight to the base class.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary> Required method for Designer support - do not modify the
		/// contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlGetStarted = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lnkNumber5 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lnkNumber4 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lnkNumber3 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lnkNumber2 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lnkNumber1 = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lblGetStarted = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlDepreciationDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtYearToDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblYearToDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtNetBook = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblNetBook = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtTotal = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblTotal = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtCurrent = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblCurrent = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtPrior = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblPrior = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtPurchasePrice = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalAssets = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblPurchasePrice = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalAssets = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlDepreciation = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblDepreciation = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlDisposal = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblDisposal = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlDisposalDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtDisposalAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalDisposals = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblDispsoalAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalDisposals = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnRefresh = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.pnlAcquisitions = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblAcquisitions = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlAcquistionDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtAcquisitionAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalAcquisitions = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblAcquisitionAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalAcquisitions = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlSales = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblSales = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlSalesDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtProceeds = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblProceeds = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtSoldAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalSales = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblSoldAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalSales = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlTransfers = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblTransfers = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlTransfersDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtTransferAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalTransfers = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblTransferAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalTransfers = new MiraLix.MM.Main.Windows.Forms.mmLabel();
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
			this.pnlActive = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblActive = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlActiveDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtActiveAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalActive = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblActiveAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalActive = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlFullyDepreciated = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblFullyDepreciated = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlFullyDepreciatedDetail = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.txtDepreciatedAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTotalDepreciated = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblDepreciatedAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTotalDepreciated = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlPage = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblPage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboPage = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.btnColumns = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnFilter = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnSort = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.cboSchedule = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboColumns = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboSort = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.lblSchedule = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblRefresh = new System.Windows.Forms.Label();
			this.pnlGetStarted.SuspendLayout();
			this.pnlDepreciationDetail.SuspendLayout();
			this.pnlDepreciation.SuspendLayout();
			this.pnlDisposal.SuspendLayout();
			this.pnlDisposalDetail.SuspendLayout();
			this.pnlAcquisitions.SuspendLayout();
			this.pnlAcquistionDetail.SuspendLayout();
			this.pnlSales.SuspendLayout();
			this.pnlSalesDetail.SuspendLayout();
			this.pnlTransfers.SuspendLayout();
			this.pnlTransfersDetail.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).BeginInit();
			this.pnlActive.SuspendLayout();
			this.pnlActiveDetail.SuspendLayout();
			this.pnlFullyDepreciated.SuspendLayout();
			this.pnlFullyDepreciatedDetail.SuspendLayout();
			this.pnlPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlGetStarted
			// 
			this.pnlGetStarted.BackColor = System.Drawing.Color.White;
			this.pnlGetStarted.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlGetStarted.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlGetStarted.Controls.Add(this.lnkNumber5);
			this.pnlGetStarted.Controls.Add(this.lnkNumber4);
			this.pnlGetStarted.Controls.Add(this.lnkNumber3);
			this.pnlGetStarted.Controls.Add(this.lnkNumber2);
			this.pnlGetStarted.Controls.Add(this.lnkNumber1);
			this.pnlGetStarted.Controls.Add(this.lblGetStarted);
			this.pnlGetStarted.Location = new System.Drawing.Point(8, 48);
			this.pnlGetStarted.Name = "pnlGetStarted";
			this.pnlGetStarted.Size = new System.Drawing.Size(248, 232);
			this.pnlGetStarted.TabIndex = 11;
			// 
			// lnkNumber5
			// 
			this.lnkNumber5.BindingSource = null;
			this.lnkNumber5.BindingSourceMember = null;
			this.lnkNumber5.ControlID = new System.Guid("f762226b-860c-4f36-a142-d18f76a86098");
			this.lnkNumber5.Location = new System.Drawing.Point(24, 128);
			this.lnkNumber5.Name = "lnkNumber5";
			this.lnkNumber5.Size = new System.Drawing.Size(176, 16);
			this.lnkNumber5.TabIndex = 7;
			this.lnkNumber5.TabStop = true;
			this.lnkNumber5.Text = "5. Switch to another database";
			this.lnkNumber5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber5_LinkClicked);
			// 
			// lnkNumber4
			// 
			this.lnkNumber4.BindingSource = null;
			this.lnkNumber4.BindingSourceMember = null;
			this.lnkNumber4.ControlID = new System.Guid("4b500c0b-8406-4f73-8deb-0f5f496686d0");
			this.lnkNumber4.Location = new System.Drawing.Point(24, 104);
			this.lnkNumber4.Name = "lnkNumber4";
			this.lnkNumber4.Size = new System.Drawing.Size(176, 16);
			this.lnkNumber4.TabIndex = 6;
			this.lnkNumber4.TabStop = true;
			this.lnkNumber4.Text = "4. Data Import";
			this.lnkNumber4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber4_LinkClicked);
			// 
			// lnkNumber3
			// 
			this.lnkNumber3.BindingSource = null;
			this.lnkNumber3.BindingSourceMember = null;
			this.lnkNumber3.ControlID = new System.Guid("ca444042-d066-473c-be2c-f73886bcc940");
			this.lnkNumber3.Location = new System.Drawing.Point(24, 80);
			this.lnkNumber3.Name = "lnkNumber3";
			this.lnkNumber3.Size = new System.Drawing.Size(176, 16);
			this.lnkNumber3.TabIndex = 5;
			this.lnkNumber3.TabStop = true;
			this.lnkNumber3.Text = "3. Reports";
			this.lnkNumber3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber3_LinkClicked);
			// 
			// lnkNumber2
			// 
			this.lnkNumber2.BindingSource = null;
			this.lnkNumber2.BindingSourceMember = null;
			this.lnkNumber2.ControlID = new System.Guid("45e06623-8064-4555-be3c-724165deb560");
			this.lnkNumber2.Location = new System.Drawing.Point(24, 56);
			this.lnkNumber2.Name = "lnkNumber2";
			this.lnkNumber2.Size = new System.Drawing.Size(176, 16);
			this.lnkNumber2.TabIndex = 4;
			this.lnkNumber2.TabStop = true;
			this.lnkNumber2.Text = "2. Set your preferences";
			this.lnkNumber2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber2_LinkClicked);
			// 
			// lnkNumber1
			// 
			this.lnkNumber1.BindingSource = null;
			this.lnkNumber1.BindingSourceMember = null;
			this.lnkNumber1.ControlID = new System.Guid("e630442b-101b-4ee0-83c6-bd5e86fa2d29");
			this.lnkNumber1.Location = new System.Drawing.Point(24, 32);
			this.lnkNumber1.Name = "lnkNumber1";
			this.lnkNumber1.Size = new System.Drawing.Size(176, 16);
			this.lnkNumber1.TabIndex = 1;
			this.lnkNumber1.TabStop = true;
			this.lnkNumber1.Text = "1. Maintain your assets";
			this.lnkNumber1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkNumber1_LinkClicked);
			// 
			// lblGetStarted
			// 
			this.lblGetStarted.BackColor = System.Drawing.Color.Transparent;
			this.lblGetStarted.BindingSource = null;
			this.lblGetStarted.BindingSourceMember = null;
			this.lblGetStarted.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblGetStarted.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblGetStarted.Location = new System.Drawing.Point(72, 8);
			this.lblGetStarted.Name = "lblGetStarted";
			this.lblGetStarted.Size = new System.Drawing.Size(86, 16);
			this.lblGetStarted.TabIndex = 0;
			this.lblGetStarted.Text = "Get Started";
			// 
			// pnlDepreciationDetail
			// 
			this.pnlDepreciationDetail.BackColor = System.Drawing.Color.White;
			this.pnlDepreciationDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDepreciationDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlDepreciationDetail.Controls.Add(this.txtYearToDate);
			this.pnlDepreciationDetail.Controls.Add(this.lblYearToDate);
			this.pnlDepreciationDetail.Controls.Add(this.txtNetBook);
			this.pnlDepreciationDetail.Controls.Add(this.lblNetBook);
			this.pnlDepreciationDetail.Controls.Add(this.txtTotal);
			this.pnlDepreciationDetail.Controls.Add(this.lblTotal);
			this.pnlDepreciationDetail.Controls.Add(this.txtCurrent);
			this.pnlDepreciationDetail.Controls.Add(this.lblCurrent);
			this.pnlDepreciationDetail.Controls.Add(this.txtPrior);
			this.pnlDepreciationDetail.Controls.Add(this.lblPrior);
			this.pnlDepreciationDetail.Controls.Add(this.txtPurchasePrice);
			this.pnlDepreciationDetail.Controls.Add(this.txtTotalAssets);
			this.pnlDepreciationDetail.Controls.Add(this.lblPurchasePrice);
			this.pnlDepreciationDetail.Controls.Add(this.lblTotalAssets);
			this.pnlDepreciationDetail.Location = new System.Drawing.Point(264, 32);
			this.pnlDepreciationDetail.Name = "pnlDepreciationDetail";
			this.pnlDepreciationDetail.Size = new System.Drawing.Size(248, 184);
			this.pnlDepreciationDetail.TabIndex = 19;
			// 
			// txtYearToDate
			// 
			this.txtYearToDate.BindingSource = "";
			this.txtYearToDate.BindingSourceMember = null;
			this.txtYearToDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtYearToDate.Format = "C";
			this.txtYearToDate.Location = new System.Drawing.Point(120, 152);
			this.txtYearToDate.Name = "txtYearToDate";
			this.txtYearToDate.Size = new System.Drawing.Size(112, 20);
			this.txtYearToDate.TabIndex = 13;
			this.txtYearToDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblYearToDate
			// 
			this.lblYearToDate.BindingSource = null;
			this.lblYearToDate.BindingSourceMember = null;
			this.lblYearToDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblYearToDate.Location = new System.Drawing.Point(16, 152);
			this.lblYearToDate.Name = "lblYearToDate";
			this.lblYearToDate.Size = new System.Drawing.Size(65, 13);
			this.lblYearToDate.TabIndex = 12;
			this.lblYearToDate.Text = "Year-to-date";
			// 
			// txtNetBook
			// 
			this.txtNetBook.BindingSource = "";
			this.txtNetBook.BindingSourceMember = null;
			this.txtNetBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtNetBook.Format = "C";
			this.txtNetBook.Location = new System.Drawing.Point(120, 128);
			this.txtNetBook.Name = "txtNetBook";
			this.txtNetBook.Size = new System.Drawing.Size(112, 20);
			this.txtNetBook.TabIndex = 11;
			this.txtNetBook.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblNetBook
			// 
			this.lblNetBook.BindingSource = null;
			this.lblNetBook.BindingSourceMember = null;
			this.lblNetBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblNetBook.Location = new System.Drawing.Point(16, 128);
			this.lblNetBook.Name = "lblNetBook";
			this.lblNetBook.Size = new System.Drawing.Size(52, 13);
			this.lblNetBook.TabIndex = 10;
			this.lblNetBook.Text = "Net Book";
			// 
			// txtTotal
			// 
			this.txtTotal.BindingSource = "";
			this.txtTotal.BindingSourceMember = null;
			this.txtTotal.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotal.Format = "C";
			this.txtTotal.Location = new System.Drawing.Point(120, 104);
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(112, 20);
			this.txtTotal.TabIndex = 9;
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTotal
			// 
			this.lblTotal.BindingSource = null;
			this.lblTotal.BindingSourceMember = null;
			this.lblTotal.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotal.Location = new System.Drawing.Point(16, 104);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(31, 13);
			this.lblTotal.TabIndex = 8;
			this.lblTotal.Text = "Total";
			// 
			// txtCurrent
			// 
			this.txtCurrent.BindingSource = "";
			this.txtCurrent.BindingSourceMember = null;
			this.txtCurrent.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtCurrent.Format = "C";
			this.txtCurrent.Location = new System.Drawing.Point(120, 80);
			this.txtCurrent.Name = "txtCurrent";
			this.txtCurrent.Size = new System.Drawing.Size(112, 20);
			this.txtCurrent.TabIndex = 7;
			this.txtCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblCurrent
			// 
			this.lblCurrent.BindingSource = null;
			this.lblCurrent.BindingSourceMember = null;
			this.lblCurrent.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCurrent.Location = new System.Drawing.Point(16, 80);
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.Size = new System.Drawing.Size(41, 13);
			this.lblCurrent.TabIndex = 6;
			this.lblCurrent.Text = "Current";
			// 
			// txtPrior
			// 
			this.txtPrior.BindingSource = "";
			this.txtPrior.BindingSourceMember = null;
			this.txtPrior.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtPrior.Format = "C";
			this.txtPrior.Location = new System.Drawing.Point(120, 56);
			this.txtPrior.Name = "txtPrior";
			this.txtPrior.Size = new System.Drawing.Size(112, 20);
			this.txtPrior.TabIndex = 5;
			this.txtPrior.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPrior
			// 
			this.lblPrior.BindingSource = null;
			this.lblPrior.BindingSourceMember = null;
			this.lblPrior.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPrior.Location = new System.Drawing.Point(16, 56);
			this.lblPrior.Name = "lblPrior";
			this.lblPrior.Size = new System.Drawing.Size(28, 13);
			this.lblPrior.TabIndex = 4;
			this.lblPrior.Text = "Prior";
			// 
			// txtPurchasePrice
			// 
			this.txtPurchasePrice.BindingSource = "";
			this.txtPurchasePrice.BindingSourceMember = null;
			this.txtPurchasePrice.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtPurchasePrice.Format = "C";
			this.txtPurchasePrice.Location = new System.Drawing.Point(120, 32);
			this.txtPurchasePrice.Name = "txtPurchasePrice";
			this.txtPurchasePrice.Size = new System.Drawing.Size(112, 20);
			this.txtPurchasePrice.TabIndex = 3;
			this.txtPurchasePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalAssets
			// 
			this.txtTotalAssets.BackColor = System.Drawing.Color.White;
			this.txtTotalAssets.BindingSource = "";
			this.txtTotalAssets.BindingSourceMember = null;
			this.txtTotalAssets.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalAssets.Location = new System.Drawing.Point(120, 8);
			this.txtTotalAssets.Name = "txtTotalAssets";
			this.txtTotalAssets.ReadOnly = true;
			this.txtTotalAssets.Size = new System.Drawing.Size(112, 20);
			this.txtTotalAssets.TabIndex = 2;
			this.txtTotalAssets.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblPurchasePrice
			// 
			this.lblPurchasePrice.BindingSource = null;
			this.lblPurchasePrice.BindingSourceMember = null;
			this.lblPurchasePrice.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPurchasePrice.Location = new System.Drawing.Point(15, 32);
			this.lblPurchasePrice.Name = "lblPurchasePrice";
			this.lblPurchasePrice.Size = new System.Drawing.Size(79, 13);
			this.lblPurchasePrice.TabIndex = 1;
			this.lblPurchasePrice.Text = "Purchase Price";
			// 
			// lblTotalAssets
			// 
			this.lblTotalAssets.BindingSource = null;
			this.lblTotalAssets.BindingSourceMember = null;
			this.lblTotalAssets.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalAssets.Location = new System.Drawing.Point(15, 8);
			this.lblTotalAssets.Name = "lblTotalAssets";
			this.lblTotalAssets.Size = new System.Drawing.Size(87, 13);
			this.lblTotalAssets.TabIndex = 0;
			this.lblTotalAssets.Text = "Total # of Assets";
			// 
			// pnlDepreciation
			// 
			this.pnlDepreciation.BackColor = System.Drawing.Color.LightGray;
			this.pnlDepreciation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDepreciation.ControlID = new System.Guid("c5a578ff-84e0-4c8f-8bdf-48e6e37831b8");
			this.pnlDepreciation.Controls.Add(this.lblDepreciation);
			this.pnlDepreciation.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlDepreciation.Location = new System.Drawing.Point(264, 8);
			this.pnlDepreciation.Name = "pnlDepreciation";
			this.pnlDepreciation.Size = new System.Drawing.Size(248, 24);
			this.pnlDepreciation.TabIndex = 12;
			this.pnlDepreciation.DoubleClick += new System.EventHandler(this.pnlDepreciation_DoubleClick);
			// 
			// lblDepreciation
			// 
			this.lblDepreciation.BindingSource = null;
			this.lblDepreciation.BindingSourceMember = null;
			this.lblDepreciation.ControlID = new System.Guid("c5a578ff-84e0-4c8f-8bdf-48e6e37831b8");
			this.lblDepreciation.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDepreciation.Location = new System.Drawing.Point(16, 4);
			this.lblDepreciation.Name = "lblDepreciation";
			this.lblDepreciation.Size = new System.Drawing.Size(152, 17);
			this.lblDepreciation.TabIndex = 1;
			this.lblDepreciation.Text = "Depreciation - Book";
			this.lblDepreciation.DoubleClick += new System.EventHandler(this.lblDepreciation_DoubleClick);
			// 
			// pnlDisposal
			// 
			this.pnlDisposal.BackColor = System.Drawing.Color.Purple;
			this.pnlDisposal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDisposal.ControlID = new System.Guid("0584f110-f0d6-4aed-a6a9-b003ea66fa35");
			this.pnlDisposal.Controls.Add(this.lblDisposal);
			this.pnlDisposal.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlDisposal.ForeColor = System.Drawing.Color.White;
			this.pnlDisposal.Location = new System.Drawing.Point(520, 224);
			this.pnlDisposal.Name = "pnlDisposal";
			this.pnlDisposal.Size = new System.Drawing.Size(248, 24);
			this.pnlDisposal.TabIndex = 17;
			this.pnlDisposal.DoubleClick += new System.EventHandler(this.pnlDisposal_DoubleClick);
			// 
			// lblDisposal
			// 
			this.lblDisposal.BackColor = System.Drawing.Color.Transparent;
			this.lblDisposal.BindingSource = null;
			this.lblDisposal.BindingSourceMember = null;
			this.lblDisposal.ControlID = new System.Guid("0584f110-f0d6-4aed-a6a9-b003ea66fa35");
			this.lblDisposal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDisposal.Location = new System.Drawing.Point(16, 4);
			this.lblDisposal.Name = "lblDisposal";
			this.lblDisposal.Size = new System.Drawing.Size(78, 17);
			this.lblDisposal.TabIndex = 1;
			this.lblDisposal.Text = "Disposals";
			this.lblDisposal.DoubleClick += new System.EventHandler(this.lblDisposal_DoubleClick);
			// 
			// pnlDisposalDetail
			// 
			this.pnlDisposalDetail.BackColor = System.Drawing.Color.White;
			this.pnlDisposalDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlDisposalDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlDisposalDetail.Controls.Add(this.txtDisposalAmount);
			this.pnlDisposalDetail.Controls.Add(this.txtTotalDisposals);
			this.pnlDisposalDetail.Controls.Add(this.lblDispsoalAmount);
			this.pnlDisposalDetail.Controls.Add(this.lblTotalDisposals);
			this.pnlDisposalDetail.Location = new System.Drawing.Point(520, 248);
			this.pnlDisposalDetail.Name = "pnlDisposalDetail";
			this.pnlDisposalDetail.Size = new System.Drawing.Size(248, 64);
			this.pnlDisposalDetail.TabIndex = 24;
			// 
			// txtDisposalAmount
			// 
			this.txtDisposalAmount.BindingSource = "asset";
			this.txtDisposalAmount.BindingSourceMember = "DIS.disposalSum";
			this.txtDisposalAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDisposalAmount.Format = "C";
			this.txtDisposalAmount.Location = new System.Drawing.Point(120, 32);
			this.txtDisposalAmount.Name = "txtDisposalAmount";
			this.txtDisposalAmount.Size = new System.Drawing.Size(112, 20);
			this.txtDisposalAmount.TabIndex = 3;
			this.txtDisposalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalDisposals
			// 
			this.txtTotalDisposals.BindingSource = "asset";
			this.txtTotalDisposals.BindingSourceMember = "DIS.disposalCount";
			this.txtTotalDisposals.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalDisposals.Location = new System.Drawing.Point(120, 8);
			this.txtTotalDisposals.Name = "txtTotalDisposals";
			this.txtTotalDisposals.Size = new System.Drawing.Size(112, 20);
			this.txtTotalDisposals.TabIndex = 2;
			this.txtTotalDisposals.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDispsoalAmount
			// 
			this.lblDispsoalAmount.BindingSource = null;
			this.lblDispsoalAmount.BindingSourceMember = null;
			this.lblDispsoalAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDispsoalAmount.Location = new System.Drawing.Point(15, 32);
			this.lblDispsoalAmount.Name = "lblDispsoalAmount";
			this.lblDispsoalAmount.Size = new System.Drawing.Size(86, 13);
			this.lblDispsoalAmount.TabIndex = 1;
			this.lblDispsoalAmount.Text = "Disposal Amount";
			// 
			// lblTotalDisposals
			// 
			this.lblTotalDisposals.BindingSource = null;
			this.lblTotalDisposals.BindingSourceMember = null;
			this.lblTotalDisposals.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalDisposals.Location = new System.Drawing.Point(15, 8);
			this.lblTotalDisposals.Name = "lblTotalDisposals";
			this.lblTotalDisposals.Size = new System.Drawing.Size(87, 13);
			this.lblTotalDisposals.TabIndex = 0;
			this.lblTotalDisposals.Text = "Total # of Assets";
			// 
			// btnRefresh
			// 
			this.btnRefresh.BackColor = System.Drawing.Color.LightGray;
			this.btnRefresh.BindingSource = null;
			this.btnRefresh.BindingSourceMember = null;
			this.btnRefresh.ControlID = new System.Guid("d35e9a32-22ab-444d-b07f-3dea5c4d208a");
			this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnRefresh.Location = new System.Drawing.Point(80, 430);
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.Size = new System.Drawing.Size(88, 24);
			this.btnRefresh.TabIndex = 2;
			this.btnRefresh.Text = "Refresh";
			this.btnRefresh.UseVisualStyleBackColor = false;
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// pnlAcquisitions
			// 
			this.pnlAcquisitions.BackColor = System.Drawing.Color.Green;
			this.pnlAcquisitions.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAcquisitions.ControlID = new System.Guid("f5c5c373-4049-4c10-b4b3-8b2c7151f0b3");
			this.pnlAcquisitions.Controls.Add(this.lblAcquisitions);
			this.pnlAcquisitions.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlAcquisitions.Location = new System.Drawing.Point(520, 8);
			this.pnlAcquisitions.Name = "pnlAcquisitions";
			this.pnlAcquisitions.Size = new System.Drawing.Size(248, 24);
			this.pnlAcquisitions.TabIndex = 15;
			this.pnlAcquisitions.DoubleClick += new System.EventHandler(this.pnlAcquisitions_DoubleClick);
			// 
			// lblAcquisitions
			// 
			this.lblAcquisitions.BackColor = System.Drawing.Color.Transparent;
			this.lblAcquisitions.BindingSource = null;
			this.lblAcquisitions.BindingSourceMember = null;
			this.lblAcquisitions.ControlID = new System.Guid("f5c5c373-4049-4c10-b4b3-8b2c7151f0b3");
			this.lblAcquisitions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblAcquisitions.ForeColor = System.Drawing.Color.White;
			this.lblAcquisitions.Location = new System.Drawing.Point(16, 4);
			this.lblAcquisitions.Name = "lblAcquisitions";
			this.lblAcquisitions.Size = new System.Drawing.Size(95, 17);
			this.lblAcquisitions.TabIndex = 1;
			this.lblAcquisitions.Text = "Acquisitions";
			this.lblAcquisitions.DoubleClick += new System.EventHandler(this.lblAcquisitions_DoubleClick);
			// 
			// pnlAcquistionDetail
			// 
			this.pnlAcquistionDetail.BackColor = System.Drawing.Color.White;
			this.pnlAcquistionDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlAcquistionDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlAcquistionDetail.Controls.Add(this.txtAcquisitionAmount);
			this.pnlAcquistionDetail.Controls.Add(this.txtTotalAcquisitions);
			this.pnlAcquistionDetail.Controls.Add(this.lblAcquisitionAmount);
			this.pnlAcquistionDetail.Controls.Add(this.lblTotalAcquisitions);
			this.pnlAcquistionDetail.Location = new System.Drawing.Point(520, 32);
			this.pnlAcquistionDetail.Name = "pnlAcquistionDetail";
			this.pnlAcquistionDetail.Size = new System.Drawing.Size(248, 64);
			this.pnlAcquistionDetail.TabIndex = 22;
			// 
			// txtAcquisitionAmount
			// 
			this.txtAcquisitionAmount.BindingSource = "asset";
			this.txtAcquisitionAmount.BindingSourceMember = "ACQ.acqSum";
			this.txtAcquisitionAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtAcquisitionAmount.Format = "C";
			this.txtAcquisitionAmount.Location = new System.Drawing.Point(120, 32);
			this.txtAcquisitionAmount.Name = "txtAcquisitionAmount";
			this.txtAcquisitionAmount.Size = new System.Drawing.Size(112, 20);
			this.txtAcquisitionAmount.TabIndex = 3;
			this.txtAcquisitionAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalAcquisitions
			// 
			this.txtTotalAcquisitions.BindingSource = "asset";
			this.txtTotalAcquisitions.BindingSourceMember = "ACQ.acqCount";
			this.txtTotalAcquisitions.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalAcquisitions.Location = new System.Drawing.Point(120, 8);
			this.txtTotalAcquisitions.Name = "txtTotalAcquisitions";
			this.txtTotalAcquisitions.Size = new System.Drawing.Size(112, 20);
			this.txtTotalAcquisitions.TabIndex = 2;
			this.txtTotalAcquisitions.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblAcquisitionAmount
			// 
			this.lblAcquisitionAmount.BindingSource = null;
			this.lblAcquisitionAmount.BindingSourceMember = null;
			this.lblAcquisitionAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblAcquisitionAmount.Location = new System.Drawing.Point(15, 32);
			this.lblAcquisitionAmount.Name = "lblAcquisitionAmount";
			this.lblAcquisitionAmount.Size = new System.Drawing.Size(97, 13);
			this.lblAcquisitionAmount.TabIndex = 1;
			this.lblAcquisitionAmount.Text = "Acquisition Amount";
			// 
			// lblTotalAcquisitions
			// 
			this.lblTotalAcquisitions.BindingSource = null;
			this.lblTotalAcquisitions.BindingSourceMember = null;
			this.lblTotalAcquisitions.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalAcquisitions.Location = new System.Drawing.Point(15, 8);
			this.lblTotalAcquisitions.Name = "lblTotalAcquisitions";
			this.lblTotalAcquisitions.Size = new System.Drawing.Size(87, 13);
			this.lblTotalAcquisitions.TabIndex = 0;
			this.lblTotalAcquisitions.Text = "Total # of Assets";
			// 
			// pnlSales
			// 
			this.pnlSales.BackColor = System.Drawing.Color.Blue;
			this.pnlSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSales.ControlID = new System.Guid("d581ed9e-adaa-4539-96a5-99f4bf0a8f9e");
			this.pnlSales.Controls.Add(this.lblSales);
			this.pnlSales.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlSales.Location = new System.Drawing.Point(520, 104);
			this.pnlSales.Name = "pnlSales";
			this.pnlSales.Size = new System.Drawing.Size(248, 24);
			this.pnlSales.TabIndex = 16;
			this.pnlSales.DoubleClick += new System.EventHandler(this.pnlSales_DoubleClick);
			// 
			// lblSales
			// 
			this.lblSales.BackColor = System.Drawing.Color.Transparent;
			this.lblSales.BindingSource = null;
			this.lblSales.BindingSourceMember = null;
			this.lblSales.ControlID = new System.Guid("d581ed9e-adaa-4539-96a5-99f4bf0a8f9e");
			this.lblSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblSales.ForeColor = System.Drawing.Color.White;
			this.lblSales.Location = new System.Drawing.Point(16, 4);
			this.lblSales.Name = "lblSales";
			this.lblSales.Size = new System.Drawing.Size(48, 17);
			this.lblSales.TabIndex = 1;
			this.lblSales.Text = "Sales";
			this.lblSales.DoubleClick += new System.EventHandler(this.lblSales_DoubleClick);
			// 
			// pnlSalesDetail
			// 
			this.pnlSalesDetail.BackColor = System.Drawing.Color.White;
			this.pnlSalesDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlSalesDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlSalesDetail.Controls.Add(this.txtProceeds);
			this.pnlSalesDetail.Controls.Add(this.lblProceeds);
			this.pnlSalesDetail.Controls.Add(this.txtSoldAmount);
			this.pnlSalesDetail.Controls.Add(this.txtTotalSales);
			this.pnlSalesDetail.Controls.Add(this.lblSoldAmount);
			this.pnlSalesDetail.Controls.Add(this.lblTotalSales);
			this.pnlSalesDetail.Location = new System.Drawing.Point(520, 128);
			this.pnlSalesDetail.Name = "pnlSalesDetail";
			this.pnlSalesDetail.Size = new System.Drawing.Size(248, 88);
			this.pnlSalesDetail.TabIndex = 23;
			// 
			// txtProceeds
			// 
			this.txtProceeds.BindingSource = "asset";
			this.txtProceeds.BindingSourceMember = "SAL.saleAmount";
			this.txtProceeds.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtProceeds.Format = "C";
			this.txtProceeds.Location = new System.Drawing.Point(120, 56);
			this.txtProceeds.Name = "txtProceeds";
			this.txtProceeds.Size = new System.Drawing.Size(112, 20);
			this.txtProceeds.TabIndex = 5;
			this.txtProceeds.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblProceeds
			// 
			this.lblProceeds.BindingSource = null;
			this.lblProceeds.BindingSourceMember = null;
			this.lblProceeds.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProceeds.Location = new System.Drawing.Point(16, 56);
			this.lblProceeds.Name = "lblProceeds";
			this.lblProceeds.Size = new System.Drawing.Size(93, 13);
			this.lblProceeds.TabIndex = 4;
			this.lblProceeds.Text = "Proceeds of Sales";
			// 
			// txtSoldAmount
			// 
			this.txtSoldAmount.BindingSource = "asset";
			this.txtSoldAmount.BindingSourceMember = "SAL.saleSum";
			this.txtSoldAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtSoldAmount.Format = "C";
			this.txtSoldAmount.Location = new System.Drawing.Point(120, 32);
			this.txtSoldAmount.Name = "txtSoldAmount";
			this.txtSoldAmount.Size = new System.Drawing.Size(112, 20);
			this.txtSoldAmount.TabIndex = 3;
			this.txtSoldAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalSales
			// 
			this.txtTotalSales.BindingSource = "asset";
			this.txtTotalSales.BindingSourceMember = "SAL.saleCount";
			this.txtTotalSales.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalSales.Location = new System.Drawing.Point(120, 8);
			this.txtTotalSales.Name = "txtTotalSales";
			this.txtTotalSales.Size = new System.Drawing.Size(112, 20);
			this.txtTotalSales.TabIndex = 2;
			this.txtTotalSales.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblSoldAmount
			// 
			this.lblSoldAmount.BindingSource = null;
			this.lblSoldAmount.BindingSourceMember = null;
			this.lblSoldAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSoldAmount.Location = new System.Drawing.Point(15, 32);
			this.lblSoldAmount.Name = "lblSoldAmount";
			this.lblSoldAmount.Size = new System.Drawing.Size(67, 13);
			this.lblSoldAmount.TabIndex = 1;
			this.lblSoldAmount.Text = "Amount Sold";
			// 
			// lblTotalSales
			// 
			this.lblTotalSales.BindingSource = null;
			this.lblTotalSales.BindingSourceMember = null;
			this.lblTotalSales.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalSales.Location = new System.Drawing.Point(15, 8);
			this.lblTotalSales.Name = "lblTotalSales";
			this.lblTotalSales.Size = new System.Drawing.Size(87, 13);
			this.lblTotalSales.TabIndex = 0;
			this.lblTotalSales.Text = "Total # of Assets";
			// 
			// pnlTransfers
			// 
			this.pnlTransfers.BackColor = System.Drawing.Color.Red;
			this.pnlTransfers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTransfers.ControlID = new System.Guid("594853ae-1b9f-4fc5-9e2a-0c8ddd26f805");
			this.pnlTransfers.Controls.Add(this.lblTransfers);
			this.pnlTransfers.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlTransfers.Location = new System.Drawing.Point(520, 320);
			this.pnlTransfers.Name = "pnlTransfers";
			this.pnlTransfers.Size = new System.Drawing.Size(248, 24);
			this.pnlTransfers.TabIndex = 18;
			this.pnlTransfers.DoubleClick += new System.EventHandler(this.pnlTransfers_DoubleClick);
			// 
			// lblTransfers
			// 
			this.lblTransfers.BackColor = System.Drawing.Color.Transparent;
			this.lblTransfers.BindingSource = null;
			this.lblTransfers.BindingSourceMember = null;
			this.lblTransfers.ControlID = new System.Guid("594853ae-1b9f-4fc5-9e2a-0c8ddd26f805");
			this.lblTransfers.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTransfers.ForeColor = System.Drawing.Color.White;
			this.lblTransfers.Location = new System.Drawing.Point(16, 4);
			this.lblTransfers.Name = "lblTransfers";
			this.lblTransfers.Size = new System.Drawing.Size(78, 17);
			this.lblTransfers.TabIndex = 1;
			this.lblTransfers.Text = "Transfers";
			this.lblTransfers.DoubleClick += new System.EventHandler(this.lblTransfers_DoubleClick);
			// 
			// pnlTransfersDetail
			// 
			this.pnlTransfersDetail.BackColor = System.Drawing.Color.White;
			this.pnlTransfersDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTransfersDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlTransfersDetail.Controls.Add(this.txtTransferAmount);
			this.pnlTransfersDetail.Controls.Add(this.txtTotalTransfers);
			this.pnlTransfersDetail.Controls.Add(this.lblTransferAmount);
			this.pnlTransfersDetail.Controls.Add(this.lblTotalTransfers);
			this.pnlTransfersDetail.Location = new System.Drawing.Point(520, 344);
			this.pnlTransfersDetail.Name = "pnlTransfersDetail";
			this.pnlTransfersDetail.Size = new System.Drawing.Size(248, 64);
			this.pnlTransfersDetail.TabIndex = 25;
			// 
			// txtTransferAmount
			// 
			this.txtTransferAmount.BindingSource = "asset";
			this.txtTransferAmount.BindingSourceMember = "TRN.tranSum";
			this.txtTransferAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTransferAmount.Format = "C";
			this.txtTransferAmount.Location = new System.Drawing.Point(120, 32);
			this.txtTransferAmount.Name = "txtTransferAmount";
			this.txtTransferAmount.Size = new System.Drawing.Size(112, 20);
			this.txtTransferAmount.TabIndex = 3;
			this.txtTransferAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalTransfers
			// 
			this.txtTotalTransfers.BindingSource = "asset";
			this.txtTotalTransfers.BindingSourceMember = "TRN.tranCount";
			this.txtTotalTransfers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalTransfers.Location = new System.Drawing.Point(120, 8);
			this.txtTotalTransfers.Name = "txtTotalTransfers";
			this.txtTotalTransfers.Size = new System.Drawing.Size(112, 20);
			this.txtTotalTransfers.TabIndex = 2;
			this.txtTotalTransfers.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblTransferAmount
			// 
			this.lblTransferAmount.BindingSource = null;
			this.lblTransferAmount.BindingSourceMember = null;
			this.lblTransferAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTransferAmount.Location = new System.Drawing.Point(15, 32);
			this.lblTransferAmount.Name = "lblTransferAmount";
			this.lblTransferAmount.Size = new System.Drawing.Size(85, 13);
			this.lblTransferAmount.TabIndex = 1;
			this.lblTransferAmount.Text = "Transfer Amount";
			// 
			// lblTotalTransfers
			// 
			this.lblTotalTransfers.BindingSource = null;
			this.lblTotalTransfers.BindingSourceMember = null;
			this.lblTotalTransfers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalTransfers.Location = new System.Drawing.Point(15, 8);
			this.lblTotalTransfers.Name = "lblTotalTransfers";
			this.lblTotalTransfers.Size = new System.Drawing.Size(87, 13);
			this.lblTotalTransfers.TabIndex = 0;
			this.lblTotalTransfers.Text = "Total # of Assets";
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
			this.pnlPeriod.Location = new System.Drawing.Point(8, 288);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(248, 120);
			this.pnlPeriod.TabIndex = 1;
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
			this.lblPeriodEnd2.Text = "12/31/2010";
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
			this.lblPeriodBegin2.Text = "01/01/2010";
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
			this.lblTaxYear2.Text = "12/31/2010";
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
			this.cboPeriodEnd.ControlID = new System.Guid("3098a195-3f62-4559-ab5e-00b3e9887bfa");
			this.cboPeriodEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.cboPeriodBegin.ControlID = new System.Guid("4667893f-37a8-4ae6-b0d0-f41bd07cdcba");
			this.cboPeriodBegin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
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
			this.nudTaxYear.ControlID = new System.Guid("e9b2d3d5-3377-432e-93ad-e5f45dd5064a");
			this.nudTaxYear.Location = new System.Drawing.Point(88, 38);
			this.nudTaxYear.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
			this.nudTaxYear.Minimum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
			this.nudTaxYear.Name = "nudTaxYear";
			this.nudTaxYear.Size = new System.Drawing.Size(56, 20);
			this.nudTaxYear.TabIndex = 7;
			this.nudTaxYear.Value = new decimal(new int[] {
            2010,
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
			// pnlActive
			// 
			this.pnlActive.BackColor = System.Drawing.Color.Yellow;
			this.pnlActive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlActive.ControlID = new System.Guid("8f9e767e-66b4-4e46-af26-5ef85fe83d5c");
			this.pnlActive.Controls.Add(this.lblActive);
			this.pnlActive.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlActive.Location = new System.Drawing.Point(264, 224);
			this.pnlActive.Name = "pnlActive";
			this.pnlActive.Size = new System.Drawing.Size(248, 24);
			this.pnlActive.TabIndex = 13;
			this.pnlActive.DoubleClick += new System.EventHandler(this.pnlActive_DoubleClick);
			// 
			// lblActive
			// 
			this.lblActive.BackColor = System.Drawing.Color.Transparent;
			this.lblActive.BindingSource = null;
			this.lblActive.BindingSourceMember = null;
			this.lblActive.ControlID = new System.Guid("8f9e767e-66b4-4e46-af26-5ef85fe83d5c");
			this.lblActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblActive.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblActive.Location = new System.Drawing.Point(16, 4);
			this.lblActive.Name = "lblActive";
			this.lblActive.Size = new System.Drawing.Size(52, 17);
			this.lblActive.TabIndex = 1;
			this.lblActive.Text = "Active";
			this.lblActive.DoubleClick += new System.EventHandler(this.lblActive_DoubleClick);
			// 
			// pnlActiveDetail
			// 
			this.pnlActiveDetail.BackColor = System.Drawing.Color.White;
			this.pnlActiveDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlActiveDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlActiveDetail.Controls.Add(this.txtActiveAmount);
			this.pnlActiveDetail.Controls.Add(this.txtTotalActive);
			this.pnlActiveDetail.Controls.Add(this.lblActiveAmount);
			this.pnlActiveDetail.Controls.Add(this.lblTotalActive);
			this.pnlActiveDetail.Location = new System.Drawing.Point(264, 248);
			this.pnlActiveDetail.Name = "pnlActiveDetail";
			this.pnlActiveDetail.Size = new System.Drawing.Size(248, 64);
			this.pnlActiveDetail.TabIndex = 20;
			// 
			// txtActiveAmount
			// 
			this.txtActiveAmount.BindingSource = "asset";
			this.txtActiveAmount.BindingSourceMember = "ACT.acqSum";
			this.txtActiveAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtActiveAmount.Format = "C";
			this.txtActiveAmount.Location = new System.Drawing.Point(120, 32);
			this.txtActiveAmount.Name = "txtActiveAmount";
			this.txtActiveAmount.Size = new System.Drawing.Size(112, 20);
			this.txtActiveAmount.TabIndex = 3;
			this.txtActiveAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalActive
			// 
			this.txtTotalActive.BindingSource = "asset";
			this.txtTotalActive.BindingSourceMember = "ACT.actCount";
			this.txtTotalActive.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalActive.Location = new System.Drawing.Point(120, 8);
			this.txtTotalActive.Name = "txtTotalActive";
			this.txtTotalActive.Size = new System.Drawing.Size(112, 20);
			this.txtTotalActive.TabIndex = 2;
			this.txtTotalActive.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblActiveAmount
			// 
			this.lblActiveAmount.BindingSource = null;
			this.lblActiveAmount.BindingSourceMember = null;
			this.lblActiveAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblActiveAmount.Location = new System.Drawing.Point(15, 32);
			this.lblActiveAmount.Name = "lblActiveAmount";
			this.lblActiveAmount.Size = new System.Drawing.Size(76, 13);
			this.lblActiveAmount.TabIndex = 1;
			this.lblActiveAmount.Text = "Active Amount";
			// 
			// lblTotalActive
			// 
			this.lblTotalActive.BindingSource = null;
			this.lblTotalActive.BindingSourceMember = null;
			this.lblTotalActive.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalActive.Location = new System.Drawing.Point(15, 8);
			this.lblTotalActive.Name = "lblTotalActive";
			this.lblTotalActive.Size = new System.Drawing.Size(87, 13);
			this.lblTotalActive.TabIndex = 0;
			this.lblTotalActive.Text = "Total # of Assets";
			// 
			// pnlFullyDepreciated
			// 
			this.pnlFullyDepreciated.BackColor = System.Drawing.Color.Orange;
			this.pnlFullyDepreciated.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFullyDepreciated.ControlID = new System.Guid("c0817d20-1ee4-4bd6-8624-f36ac4f85a18");
			this.pnlFullyDepreciated.Controls.Add(this.lblFullyDepreciated);
			this.pnlFullyDepreciated.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pnlFullyDepreciated.Location = new System.Drawing.Point(264, 320);
			this.pnlFullyDepreciated.Name = "pnlFullyDepreciated";
			this.pnlFullyDepreciated.Size = new System.Drawing.Size(248, 24);
			this.pnlFullyDepreciated.TabIndex = 14;
			this.pnlFullyDepreciated.DoubleClick += new System.EventHandler(this.pnlFullyDepreciated_DoubleClick);
			// 
			// lblFullyDepreciated
			// 
			this.lblFullyDepreciated.BackColor = System.Drawing.Color.Transparent;
			this.lblFullyDepreciated.BindingSource = null;
			this.lblFullyDepreciated.BindingSourceMember = null;
			this.lblFullyDepreciated.ControlID = new System.Guid("c0817d20-1ee4-4bd6-8624-f36ac4f85a18");
			this.lblFullyDepreciated.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFullyDepreciated.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblFullyDepreciated.Location = new System.Drawing.Point(16, 4);
			this.lblFullyDepreciated.Name = "lblFullyDepreciated";
			this.lblFullyDepreciated.Size = new System.Drawing.Size(140, 17);
			this.lblFullyDepreciated.TabIndex = 1;
			this.lblFullyDepreciated.Text = "Fully Depreciated ";
			this.lblFullyDepreciated.DoubleClick += new System.EventHandler(this.lblFullyDepreciated_DoubleClick);
			// 
			// pnlFullyDepreciatedDetail
			// 
			this.pnlFullyDepreciatedDetail.BackColor = System.Drawing.Color.White;
			this.pnlFullyDepreciatedDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFullyDepreciatedDetail.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlFullyDepreciatedDetail.Controls.Add(this.txtDepreciatedAmount);
			this.pnlFullyDepreciatedDetail.Controls.Add(this.txtTotalDepreciated);
			this.pnlFullyDepreciatedDetail.Controls.Add(this.lblDepreciatedAmount);
			this.pnlFullyDepreciatedDetail.Controls.Add(this.lblTotalDepreciated);
			this.pnlFullyDepreciatedDetail.Location = new System.Drawing.Point(264, 344);
			this.pnlFullyDepreciatedDetail.Name = "pnlFullyDepreciatedDetail";
			this.pnlFullyDepreciatedDetail.Size = new System.Drawing.Size(248, 64);
			this.pnlFullyDepreciatedDetail.TabIndex = 21;
			// 
			// txtDepreciatedAmount
			// 
			this.txtDepreciatedAmount.BindingSource = "asset";
			this.txtDepreciatedAmount.BindingSourceMember = "FUL.fullSum";
			this.txtDepreciatedAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDepreciatedAmount.Format = "C";
			this.txtDepreciatedAmount.Location = new System.Drawing.Point(120, 32);
			this.txtDepreciatedAmount.Name = "txtDepreciatedAmount";
			this.txtDepreciatedAmount.Size = new System.Drawing.Size(112, 20);
			this.txtDepreciatedAmount.TabIndex = 3;
			this.txtDepreciatedAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtTotalDepreciated
			// 
			this.txtTotalDepreciated.BindingSource = "asset";
			this.txtTotalDepreciated.BindingSourceMember = "FUL.fullCount";
			this.txtTotalDepreciated.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTotalDepreciated.Location = new System.Drawing.Point(120, 8);
			this.txtTotalDepreciated.Name = "txtTotalDepreciated";
			this.txtTotalDepreciated.Size = new System.Drawing.Size(112, 20);
			this.txtTotalDepreciated.TabIndex = 2;
			this.txtTotalDepreciated.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblDepreciatedAmount
			// 
			this.lblDepreciatedAmount.BindingSource = null;
			this.lblDepreciatedAmount.BindingSourceMember = null;
			this.lblDepreciatedAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDepreciatedAmount.Location = new System.Drawing.Point(15, 32);
			this.lblDepreciatedAmount.Name = "lblDepreciatedAmount";
			this.lblDepreciatedAmount.Size = new System.Drawing.Size(104, 13);
			this.lblDepreciatedAmount.TabIndex = 1;
			this.lblDepreciatedAmount.Text = "Depreciated Amount";
			// 
			// lblTotalDepreciated
			// 
			this.lblTotalDepreciated.BindingSource = null;
			this.lblTotalDepreciated.BindingSourceMember = null;
			this.lblTotalDepreciated.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTotalDepreciated.Location = new System.Drawing.Point(15, 8);
			this.lblTotalDepreciated.Name = "lblTotalDepreciated";
			this.lblTotalDepreciated.Size = new System.Drawing.Size(87, 13);
			this.lblTotalDepreciated.TabIndex = 0;
			this.lblTotalDepreciated.Text = "Total # of Assets";
			// 
			// pnlPage
			// 
			this.pnlPage.BackColor = System.Drawing.Color.LightGray;
			this.pnlPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlPage.Controls.Add(this.lblPage);
			this.pnlPage.Controls.Add(this.cboPage);
			this.pnlPage.Location = new System.Drawing.Point(8, 8);
			this.pnlPage.Name = "pnlPage";
			this.pnlPage.Size = new System.Drawing.Size(248, 32);
			this.pnlPage.TabIndex = 0;
			// 
			// lblPage
			// 
			this.lblPage.BindingSource = null;
			this.lblPage.BindingSourceMember = null;
			this.lblPage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPage.Location = new System.Drawing.Point(8, 8);
			this.lblPage.Name = "lblPage";
			this.lblPage.Size = new System.Drawing.Size(115, 16);
			this.lblPage.TabIndex = 1;
			this.lblPage.Text = "Choose a Page";
			// 
			// cboPage
			// 
			this.cboPage.AutoDisabledList = false;
			this.cboPage.AutoDisabledValue = false;
			this.cboPage.BindingSource = null;
			this.cboPage.BindingSourceDisplayMember = null;
			this.cboPage.BindingSourceValueMember = null;
			this.cboPage.BindingValueSource = null;
			this.cboPage.BindingValueSourceMember = null;
			this.cboPage.ControlID = new System.Guid("2a30b684-41fc-4e50-a293-8817ede69c87");
			this.cboPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPage.Location = new System.Drawing.Point(120, 5);
			this.cboPage.Name = "cboPage";
			this.cboPage.Size = new System.Drawing.Size(120, 21);
			this.cboPage.TabIndex = 1;
			this.cboPage.SelectedIndexChanged += new System.EventHandler(this.cboPage_SelectedIndexChanged);
			// 
			// btnColumns
			// 
			this.btnColumns.BackColor = System.Drawing.Color.LightGray;
			this.btnColumns.BindingSource = null;
			this.btnColumns.BindingSourceMember = null;
			this.btnColumns.ControlID = new System.Guid("5de10a9b-8a7e-4003-b469-ef56b7c20fb8");
			this.btnColumns.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnColumns.Location = new System.Drawing.Point(264, 455);
			this.btnColumns.Name = "btnColumns";
			this.btnColumns.Size = new System.Drawing.Size(88, 24);
			this.btnColumns.TabIndex = 9;
			this.btnColumns.Text = "Columns";
			this.btnColumns.UseVisualStyleBackColor = false;
			this.btnColumns.Click += new System.EventHandler(this.btnColumns_Click);
			// 
			// btnFilter
			// 
			this.btnFilter.BackColor = System.Drawing.Color.LightGray;
			this.btnFilter.BindingSource = null;
			this.btnFilter.BindingSourceMember = null;
			this.btnFilter.ControlID = new System.Guid("9344094f-9bb2-4d01-ac17-5aa7fe370359");
			this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFilter.Location = new System.Drawing.Point(520, 420);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(88, 24);
			this.btnFilter.TabIndex = 8;
			this.btnFilter.Text = "Filter";
			this.btnFilter.UseVisualStyleBackColor = false;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// btnSort
			// 
			this.btnSort.BackColor = System.Drawing.Color.LightGray;
			this.btnSort.BindingSource = null;
			this.btnSort.BindingSourceMember = null;
			this.btnSort.ControlID = new System.Guid("4da20185-f83c-4749-9544-886479b760f6");
			this.btnSort.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSort.Location = new System.Drawing.Point(520, 455);
			this.btnSort.Name = "btnSort";
			this.btnSort.Size = new System.Drawing.Size(88, 24);
			this.btnSort.TabIndex = 10;
			this.btnSort.Text = "Sort";
			this.btnSort.UseVisualStyleBackColor = false;
			this.btnSort.Click += new System.EventHandler(this.btnSort_Click);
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
			this.cboSchedule.ControlID = new System.Guid("9536dbe9-9fb1-495e-bbf3-b17d0ce61800");
			this.cboSchedule.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSchedule.Location = new System.Drawing.Point(360, 422);
			this.cboSchedule.Name = "cboSchedule";
			this.cboSchedule.Size = new System.Drawing.Size(152, 21);
			this.cboSchedule.TabIndex = 3;
			// 
			// cboColumns
			// 
			this.cboColumns.AutoDisabledList = false;
			this.cboColumns.AutoDisabledValue = false;
			this.cboColumns.BindingSource = "ColumnDetail";
			this.cboColumns.BindingSourceDisplayMember = "ColHeader.ColumnsDescription";
			this.cboColumns.BindingSourceValueMember = "ColHeader.ColumnDetailNum";
			this.cboColumns.BindingValueSource = null;
			this.cboColumns.BindingValueSourceMember = null;
			this.cboColumns.ControlID = new System.Guid("7ee6f570-7c8d-4665-8701-3b8359543f53");
			this.cboColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboColumns.Location = new System.Drawing.Point(360, 457);
			this.cboColumns.Name = "cboColumns";
			this.cboColumns.Size = new System.Drawing.Size(152, 21);
			this.cboColumns.TabIndex = 5;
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
			this.cboFilter.ControlID = new System.Guid("5a64794f-b203-4236-9c92-65610b1a6345");
			this.cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilter.Location = new System.Drawing.Point(616, 422);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new System.Drawing.Size(152, 21);
			this.cboFilter.TabIndex = 4;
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
			this.cboSort.ControlID = new System.Guid("8422ddb6-45ba-4091-9a59-3b65b4ce1f9c");
			this.cboSort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSort.Location = new System.Drawing.Point(616, 457);
			this.cboSort.Name = "cboSort";
			this.cboSort.Size = new System.Drawing.Size(152, 21);
			this.cboSort.TabIndex = 6;
			// 
			// lblSchedule
			// 
			this.lblSchedule.BindingSource = null;
			this.lblSchedule.BindingSourceMember = null;
			this.lblSchedule.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSchedule.Location = new System.Drawing.Point(284, 426);
			this.lblSchedule.Name = "lblSchedule";
			this.lblSchedule.Size = new System.Drawing.Size(52, 13);
			this.lblSchedule.TabIndex = 7;
			this.lblSchedule.Text = "Schedule";
			// 
			// lblRefresh
			// 
			this.lblRefresh.AutoSize = true;
			this.lblRefresh.ForeColor = System.Drawing.Color.Red;
			this.lblRefresh.Location = new System.Drawing.Point(62, 465);
			this.lblRefresh.Name = "lblRefresh";
			this.lblRefresh.Size = new System.Drawing.Size(129, 13);
			this.lblRefresh.TabIndex = 26;
			this.lblRefresh.Text = "* Click above to Refresh *";
			this.lblRefresh.Visible = false;
			// 
			// BriravelHomeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(777, 486);
			this.Controls.Add(this.lblRefresh);
			this.Controls.Add(this.lblSchedule);
			this.Controls.Add(this.cboSort);
			this.Controls.Add(this.cboFilter);
			this.Controls.Add(this.cboColumns);
			this.Controls.Add(this.cboSchedule);
			this.Controls.Add(this.btnSort);
			this.Controls.Add(this.btnFilter);
			this.Controls.Add(this.btnColumns);
			this.Controls.Add(this.pnlPage);
			this.Controls.Add(this.pnlFullyDepreciated);
			this.Controls.Add(this.pnlFullyDepreciatedDetail);
			this.Controls.Add(this.pnlActive);
			this.Controls.Add(this.pnlActiveDetail);
			this.Controls.Add(this.pnlPeriod);
			this.Controls.Add(this.pnlTransfers);
			this.Controls.Add(this.pnlTransfersDetail);
			this.Controls.Add(this.pnlSales);
			this.Controls.Add(this.pnlSalesDetail);
			this.Controls.Add(this.pnlAcquisitions);
			this.Controls.Add(this.pnlAcquistionDetail);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.pnlDisposal);
			this.Controls.Add(this.pnlDisposalDetail);
			this.Controls.Add(this.pnlDepreciation);
			this.Controls.Add(this.pnlDepreciationDetail);
			this.Controls.Add(this.pnlGetStarted);
			this.MaximizeBox = false;
			this.Name = "BriravelHomeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Briravel® eDepreciation® Home Page";
			this.Load += new System.EventHandler(this.BriravelHomeForm_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BriravelHomeForm_Closing);
			this.pnlGetStarted.ResumeLayout(false);
			this.pnlGetStarted.PerformLayout();
			this.pnlDepreciationDetail.ResumeLayout(false);
			this.pnlDepreciationDetail.PerformLayout();
			this.pnlDepreciation.ResumeLayout(false);
			this.pnlDepreciation.PerformLayout();
			this.pnlDisposal.ResumeLayout(false);
			this.pnlDisposal.PerformLayout();
			this.pnlDisposalDetail.ResumeLayout(false);
			this.pnlDisposalDetail.PerformLayout();
			this.pnlAcquisitions.ResumeLayout(false);
			this.pnlAcquisitions.PerformLayout();
			this.pnlAcquistionDetail.ResumeLayout(false);
			this.pnlAcquistionDetail.PerformLayout();
			this.pnlSales.ResumeLayout(false);
			this.pnlSales.PerformLayout();
			this.pnlSalesDetail.ResumeLayout(false);
			this.pnlSalesDetail.PerformLayout();
			this.pnlTransfers.ResumeLayout(false);
			this.pnlTransfers.PerformLayout();
			this.pnlTransfersDetail.ResumeLayout(false);
			this.pnlTransfersDetail.PerformLayout();
			this.pnlPeriod.ResumeLayout(false);
			this.pnlPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).EndInit();
			this.pnlActive.ResumeLayout(false);
			this.pnlActive.PerformLayout();
			this.pnlActiveDetail.ResumeLayout(false);
			this.pnlActiveDetail.PerformLayout();
			this.pnlFullyDepreciated.ResumeLayout(false);
			this.pnlFullyDepreciated.PerformLayout();
			this.pnlFullyDepreciatedDetail.ResumeLayout(false);
			this.pnlFullyDepreciatedDetail.PerformLayout();
			this.pnlPage.ResumeLayout(false);
			this.pnlPage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        #region Events	

	/// <summary>
	/// Within this class, totals are recomputed only here and at construction. The other controls
	/// just change selection state and show lblRefresh.
	/// </summary>
	private void btnRefresh_Click(object sender, System.EventArgs e)
	{
		RefreshForm();
	}

        /// <summary>
        /// Writes the selected period to DeprDates, rebuilds the join text, then reloads the totals
        /// through oAsset. The status bar text and the wait cursor track progress until "Ready".
        /// </summary>
        public void RefreshForm()
        {
            bool bRetVal = true;

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing ...";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            // A tax year outside BaseYear ±2 resets the bounds and moves the value to BaseYear
            // itself, unlike the constructor, which uses BaseYear + 2.
            if (nudTaxYear.Value < ALVERO.Briravel.Business.DeprDates.BaseYear - 2 | nudTaxYear.Value > ALVERO.Briravel.Business.DeprDates.BaseYear + 2)
            {
                nudTaxYear.Minimum = ALVERO.Briravel.Business.DeprDates.BaseYear - 2;
                nudTaxYear.Maximum = ALVERO.Briravel.Business.DeprDates.BaseYear + 2;
                nudTaxYear.Value = ALVERO.Briravel.Business.DeprDates.BaseYear;
            }

			// Recomputes the three dates from the current up-down value before they are written to
			// DeprDates below.
			YearChanged();

            // setFilter trims SelFilterName, so it is called only once a filter name exists.
            if (ALVERO.Briravel.Business.DeprDates.SelFilterName != null)
            {
                setFilter();
            }

            // The string forms go to PeriodBeg, PeriodEnd and TaxYear, and the DateTime values go
            // to StartDate, EndDate and YearEnd. CalcCurrent.GetFields is called only after all
            // six are assigned.
            ALVERO.Briravel.Business.DeprDates.PeriodBeg = BeginDate.FullDate;
            ALVERO.Briravel.Business.DeprDates.PeriodEnd = EndDate.FullDate;
            ALVERO.Briravel.Business.DeprDates.TaxYear = YearEndDate.FullDate;
            ALVERO.Briravel.Business.DeprDates.StartDate = BeginDate.ActualDate;
            ALVERO.Briravel.Business.DeprDates.EndDate = EndDate.ActualDate;
            ALVERO.Briravel.Business.DeprDates.YearEnd = YearEndDate.ActualDate;
            new ALVERO.Briravel.Business.CalcCurrent().GetFields();

            // AddYears(-1) on a date in year 1 would throw, because DateTime cannot go below year
            // 1. In that case PriorYearEnd keeps its earlier value, which still feeds
            // PriorTaxYear.
            if (ALVERO.Briravel.Business.DeprDates.YearEnd.Year > 1)
            {
				ALVERO.Briravel.Business.DeprDates.PriorYearEnd = ALVERO.Briravel.Business.DeprDates.YearEnd.AddYears(-1);
            }

            ALVERO.Briravel.Business.DeprDates.PriorTaxYear = ALVERO.Briravel.Business.DeprDates.PriorYearEnd.ToShortDateString();

            // Re-synchronises the UtilDates objects from the DateTime values just written, using
            // the same two branches as the constructor.
            if (ALVERO.Briravel.Business.DeprDates.SelSchedule445)
            {
                BeginDate.DateSet(ALVERO.Briravel.Business.DeprDates.StartDate);
                EndDate.DateSet(ALVERO.Briravel.Business.DeprDates.EndDate);
                YearEndDate.DateSet(ALVERO.Briravel.Business.DeprDates.YearEnd);
                ALVERO.Briravel.Business.DeprDates.CurrentBeg = BeginDate.MonthNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentBegYear = BeginDate.YearNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentEnd = EndDate.MonthNumber;
                ALVERO.Briravel.Business.DeprDates.CurrentEndYear = EndDate.YearNumber;
            }
            else
            {
                BeginDate.SetDate(ALVERO.Briravel.Business.DeprDates.StartDate.Month, ALVERO.Briravel.Business.DeprDates.StartDate.Year);
                EndDate.SetDate(ALVERO.Briravel.Business.DeprDates.EndDate.Month, ALVERO.Briravel.Business.DeprDates.EndDate.Year);
                YearEndDate.SetDate(ALVERO.Briravel.Business.appSettings.FiscalYear.Month, ALVERO.Briravel.Business.DeprDates.YearEnd.Year);
            }

            // The join text is built by concatenation: book rows for the selected book number,
            // matched to the assets of the configured client. Example: SelBookNumber 2 adds " AND
            // booknumber=2".
            ALVERO.Briravel.Business.DeprDates.SelJoin = "FROM bbook, asset where bbook.assetid = asset.AssetNo "
                + " AND bbook.ClientId = asset.Client_Id "
                + " AND booknumber=" + ALVERO.Briravel.Business.DeprDates.SelBookNumber.ToString()
                + " AND Client_Id = " + ALVERO.Briravel.Business.appSettings.ClientId;

            // A security filter with any name other than "none" is resolved, and its condition is
            // appended with AND only when the result is not blank.
            if (ALVERO.Briravel.Business.appSettings.SecurityFilterName != "none")
            {
                ALVERO.Briravel.Business.appSettings.SecurityFilterResult = oFilterHeader.GetResult(ALVERO.Briravel.Business.appSettings.SecurityFilterName);

                if (ALVERO.Briravel.Business.appSettings.SecurityFilterResult.Trim().Length > 0)
                {
                    ALVERO.Briravel.Business.DeprDates.SelJoin = ALVERO.Briravel.Business.DeprDates.SelJoin + " AND " + ALVERO.Briravel.Business.appSettings.SecurityFilterResult;
                }
            }

			this.Text = "Briravel® eDepreciation® Home Page";

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Depreciation ...";
            // A false result is treated as a filter error. The depreciation boxes then keep their
            // previous text, and none of the other Get*Info calls run.
            bRetVal = oAsset.GetAssetInfo();

            if (bRetVal)
            {
				// These boxes have an empty BindingSource, so they are filled directly here; "C"
				// formats each value as currency in the current culture.
				txtTotalAssets.Text = oAsset.AssetCount.ToString();
				txtPurchasePrice.Text = oAsset.SumAcq.ToString("C");
				txtPrior.Text = oAsset.SumPrior.ToString("C");
				txtCurrent.Text = oAsset.SumCurrent.ToString("C");
				txtTotal.Text = oAsset.SumTotal.ToString("C");
				txtNetBook.Text = oAsset.SumNet.ToString("C");
				txtYearToDate.Text = oAsset.SumYtd.ToString("C");

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Disposals ...";
				// The disposal, sale, acquisition, transfer, active and fully depreciated boxes
				// are bound to "asset" members such as DIS.disposalSum, so no text assignments
				// follow these calls.
				oAsset.GetDisposalInfo();

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Sales ...";
				oAsset.GetSaleInfo();

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Acquisitions ...";
				oAsset.GetAcquisitionInfo();

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Transfers ...";
				oAsset.GetTransferInfo();

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Active ...";
				oAsset.GetActiveInfo();

ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Refreshing Fully Depreciated ...";
				oAsset.GetFullyDepreciatedInfo();

                // On success the prompt text is reset and the prompt is hidden.
                lblRefresh.Text = "* Click above to Refresh *";
                lblRefresh.Visible = false;
            }
            else
            {
                // This exact text is the error flag that RunDetailForm compares against; the
                // label's visibility is left unchanged.
                lblRefresh.Text = "Error in Filter, please correct";
            }

            // Re-applies the columns selection so that SelFields and SelColumns match cboColumns
            // after the refresh.
            GetSelectedColumns();

            lblDepreciation.Text = "Depreciation - " + ALVERO.Briravel.Business.DeprDates.SelBook;
ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        #endregion

        #region Methods

		/// <summary>
		/// Only recomputes the dates and shows the prompt; the totals wait for Refresh.
		/// </summary>
		private void nudTaxYear_ValueChanged(object sender, System.EventArgs e)
		{
			YearChanged();

			lblRefresh.Visible = true;
		}

		/// <summary>
		/// Sets the year-end year from the up-down value, then checks BeginDate and EndDate against
		/// it and updates the three date labels. Called from the ValueChanged handler and at the
		/// start of RefreshForm.
		/// </summary>
		private void YearChanged()
		{
			YearEndDate.YearNumber = (int)nudTaxYear.Value;
			YearEndDate.FormatDate();

			lblTaxYear2.Text = YearEndDate.ActualDate.ToShortDateString();

			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();

			EndDate.CheckYearEnd(YearEndDate);
			lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();
		}

		/// <summary>
		/// Opens the filter window modelessly under the same MDI parent, passing the table "asset"
		/// and the tag "HomePage".
		/// </summary>
		private void btnFilter_Click(object sender, System.EventArgs e)
		{
            FilteringForm oFilterForm = new FilteringForm("asset", "HomePage");
			oFilterForm.MdiParent = this.MdiParent;
			oFilterForm.Show();
		}

		/// <summary>
		/// Opens the asset detail window for a category, or re-targets the open one. It refuses
		/// while the last refresh failed or when the category's count box reads "0". An unknown
		/// name leaves the count at "0" and shows the no-match message. The test compares text, so
		/// a blank count box passes, since "" differs from "0".
		/// </summary>
		private void RunDetailForm(string bizName)
		{
			string lsCount = "0";

            // Must match the text set in RefreshForm's failure branch exactly.
            if (lblRefresh.Text == "Error in Filter, please correct")
            {
                System.Windows.Forms.MessageBox.Show(this, "Sorry, there is a problem with the selected filter.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
			switch (bizName)
			{
			case "AllAssets":
				lsCount = txtTotalAssets.Text;
				break;

			case "activeAssets":
				lsCount = txtTotalActive.Text;
				break;

			case "FullyDepreciated":
				lsCount = txtTotalDepreciated.Text;
				break;

			case "acquisition":
				lsCount = txtTotalAcquisitions.Text;
				break;

			case "Sales":
				lsCount = txtTotalSales.Text;
				break;

			case "Disposals":
				lsCount = txtTotalDisposals.Text;
				break;

			case "Transfers":
				lsCount = txtTotalTransfers.Text;
				break;
			}

			if (lsCount.Trim() != "0")
			{
ALVERO.Briravel.Main.AppDesktop.oMainForm.BriravelStatusBar.Text = "Building detail ...";
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // An open detail window is re-pointed with DisplaySetup instead of a second one
                // being created.
                if (ALVERO.Briravel.Main.AppDesktop.oAssetForm == null)
                {
			AssetForm oAssetForm = new AssetForm(bizName);
			oAssetForm.MdiParent = this.MdiParent;
			oAssetForm.Show();
				}
				else
				{
					ALVERO.Briravel.Main.AppDesktop.oAssetForm.DisplaySetup(bizName);
				}

				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(this, "Sorry, there are not any matching assets.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
        }
		}

        /// <summary>
        /// Each panel and its caption label need separate handlers, because a double-click on the
        /// label is raised on the label, not on the panel under it.
        /// </summary>
        private void pnlDepreciation_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("AllAssets");
        }

        private void lblDepreciation_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("AllAssets");
        }

        private void pnlActive_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("activeAssets");
        }

        private void lblActive_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("activeAssets");
        }

        private void pnlFullyDepreciated_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("FullyDepreciated");
        }

        private void lblFullyDepreciated_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("FullyDepreciated");
        }

        private void pnlAcquisitions_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("acquisition");
        }

        private void lblAcquisitions_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("acquisition");
        }

        private void pnlSales_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Sales");
        }

        private void lblSales_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Sales");
        }

        private void pnlDisposal_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Disposals");
        }

        private void lblDisposal_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Disposals");
        }

        private void pnlTransfers_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Transfers");
        }

        private void lblTransfers_DoubleClick(object sender, System.EventArgs e)
        {
            RunDetailForm("Transfers");
        }

        #endregion

        /// <summary>
        /// Clears the reference the constructor stored in AppDesktop.oHomeForm.
        /// </summary>
        private void BriravelHomeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            ALVERO.Briravel.Main.AppDesktop.oHomeForm = null;
        }

        /// <summary>
        /// Uses the same reuse rule as RunDetailForm, but without the count and filter-error
        /// checks.
        /// </summary>
        private void lnkNumber1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (ALVERO.Briravel.Main.AppDesktop.oAssetForm == null)
            {
                AssetForm oAssetForm = new AssetForm("AllAssets");
                oAssetForm.MdiParent = this.MdiParent;
                oAssetForm.Show();
            }
            else
            {
                ALVERO.Briravel.Main.AppDesktop.oAssetForm.DisplaySetup("AllAssets");
            }
        }

        /// <summary>
        /// Creates the settings window only when AppDesktop holds none; otherwise it activates the
        /// existing one. The Reports link below follows the same pattern.
        /// </summary>
        private void lnkNumber2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (ALVERO.Briravel.Main.AppDesktop.oClientForm == null)
            {
                ClientSettings oClientForm = new ClientSettings();
                oClientForm.MdiParent = this.MdiParent;
                oClientForm.Show();
            }
            else
            {
                ALVERO.Briravel.Main.AppDesktop.oClientForm.Activate();
            }
        }

        private void lnkNumber3_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (ALVERO.Briravel.Main.AppDesktop.oReportForm == null)
            {
                ReportSelectionForm oReportForm = new ReportSelectionForm();
                oReportForm.MdiParent = this.MdiParent;
                oReportForm.Show();
            }
            else
            {
                ALVERO.Briravel.Main.AppDesktop.oReportForm.Activate();
            }
        }

        private void lnkNumber4_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The import is refused while any of these ten tracked windows is open; this form is
            // not in the list. The single | evaluates every null test.
            if (ALVERO.Briravel.Main.AppDesktop.oDetailForm != null |
                ALVERO.Briravel.Main.AppDesktop.oAssetForm != null |
                ALVERO.Briravel.Main.AppDesktop.oReportForm != null |
                ALVERO.Briravel.Main.AppDesktop.oClientForm != null |
                ALVERO.Briravel.Main.AppDesktop.oConvertForm != null |
                ALVERO.Briravel.Main.AppDesktop.oMassForm != null |
                ALVERO.Briravel.Main.AppDesktop.oUsersForm != null |
                ALVERO.Briravel.Main.AppDesktop.oCipForm != null |
                ALVERO.Briravel.Main.AppDesktop.oCipDash != null |
                ALVERO.Briravel.Main.AppDesktop.oGlExport != null)
            {
                System.Windows.Forms.MessageBox.Show(this, 
                    "Please close all open forms before running a data import.", 
                    "Data Import");
                return;
            }

            // As with the other links, an open import window is activated rather than opened
            // again.
            if (ALVERO.Briravel.Main.AppDesktop.oImportForm == null)
            {
                ALVERO.Briravel.MelroLor.DataImport oImportForm = 
                    new ALVERO.Briravel.MelroLor.DataImport("Data");

                oImportForm.MdiParent = this.MdiParent;
                oImportForm.Show();
            }
            else
            {
                ALVERO.Briravel.Main.AppDesktop.oImportForm.Activate();
            }
        }

        /// <summary>
        /// Shown modally with this form as owner, so the home page waits until it closes.
        /// </summary>
        private void lnkNumber5_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            alveroUserOptionsForm oUserForm = new alveroUserOptionsForm();
            oUserForm.ShowDialog(this);
        }

        /// <summary>
        /// Modal, with mode "COL"; btnSort_Click opens the same form with "SORT".
        /// </summary>
        private void btnColumns_Click(object sender, System.EventArgs e)
        {
            ColumnsForm ocolumnsForm = new ColumnsForm("COL", "asset", "HomePage");
            ocolumnsForm.ShowDialog();
        }

        /// <summary>
        /// Index 0 to 3 maps to book number 1 to 4, to the matching SchedType name and to the
        /// matching FourFourFive and ThirteenPeriod settings. Both flags are cleared first so a
        /// previous book's flags do not carry over. Example: index 2 with FourFourFive3 true and
        /// ThirteenPeriod3 false gives book 3, SelSchedule445 true and SelSchedule13 false.
        /// </summary>
        private void cboSchedule_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboSchedule.SelectedIndex != -1)
            {
                ALVERO.Briravel.Business.DeprDates.SelSchedule445 = false;
                ALVERO.Briravel.Business.DeprDates.SelSchedule13 = false;

                switch (cboSchedule.SelectedIndex)
                {
                    case 0:
                        ALVERO.Briravel.Business.DeprDates.SelSchedule = "BookTypeA";
                        ALVERO.Briravel.Business.DeprDates.SelBook = ALVERO.Briravel.Business.appSettings.SchedType1;
                        ALVERO.Briravel.Business.DeprDates.SelBookNumber = 1;
                        if (ALVERO.Briravel.Business.appSettings.FourFourFive1)
                        {
                            ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                            if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod1)
                            {
                                ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                            }
                        }
                        break;

                    case 1:
                        ALVERO.Briravel.Business.DeprDates.SelSchedule = "BookTypeB";
                        ALVERO.Briravel.Business.DeprDates.SelBook = ALVERO.Briravel.Business.appSettings.SchedType2;
                        ALVERO.Briravel.Business.DeprDates.SelBookNumber = 2;
                        if (ALVERO.Briravel.Business.appSettings.FourFourFive2)
                        {
                            ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                            if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod2)
                            {
                                ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                            }
                        }
                        break;

                    case 2:
                        ALVERO.Briravel.Business.DeprDates.SelSchedule = "BookTypeC";
                        ALVERO.Briravel.Business.DeprDates.SelBook = ALVERO.Briravel.Business.appSettings.SchedType3;
                        ALVERO.Briravel.Business.DeprDates.SelBookNumber = 3;
                        if (ALVERO.Briravel.Business.appSettings.FourFourFive3)
                        {
                            ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                            if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod3)
                            {
                                ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                            }
                        }
                        break;

                    case 3:
                        ALVERO.Briravel.Business.DeprDates.SelSchedule = "BookTypeD";
                        ALVERO.Briravel.Business.DeprDates.SelBook = ALVERO.Briravel.Business.appSettings.SchedType4;
                        ALVERO.Briravel.Business.DeprDates.SelBookNumber = 4;
                        if (ALVERO.Briravel.Business.appSettings.FourFourFive4)
                        {
                            ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                            if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod4)
                            {
                                ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                            }
                        }
                        break;
                }

                // Without a 13-period schedule, a selected period 13 is pulled back to 12 in both
                // combos.
                if (!ALVERO.Briravel.Business.DeprDates.SelSchedule13)
                {
                    if (cboPeriodBegin.Text == "13")
                    {
                        cboPeriodBegin.Text = "12";
                    }

                    if (cboPeriodEnd.Text == "13")
                    {
                        cboPeriodEnd.Text = "12";
                    }
                }

                lblRefresh.Visible = true;
            }
        }

        /// <summary>
        /// Resolves the chosen name to its header number. The condition is stored prefixed with "
        /// and " so it can be appended to a WHERE clause, or as a single space when empty. The
        /// display text follows the same rule.
        /// </summary>
        private void cboFilter_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboFilter.SelectedIndex != -1)
            {
                string lsHeaderName = cboFilter.Text.Trim();
				int liHeaderNum;
				liHeaderNum = oFilterHeader.GetHeaderNumber(lsHeaderName);
                ALVERO.Briravel.Business.DeprDates.SelFilterName = lsHeaderName;


                lsHeaderName = oFilterHeader.GetHeaderResult(liHeaderNum);
                if (lsHeaderName.Length > 0)
                {
					ALVERO.Briravel.Business.DeprDates.SelFilter = " and " + lsHeaderName;
                }
                else
                {
					ALVERO.Briravel.Business.DeprDates.SelFilter = " ";
                }

                lsHeaderName = oFilterHeader.GetHeaderDisplay(liHeaderNum);
                if (lsHeaderName.Length > 0)
                {
					ALVERO.Briravel.Business.DeprDates.SelDisplay = lsHeaderName;
                }
                else
                {
					ALVERO.Briravel.Business.DeprDates.SelDisplay = " ";
                }

                lblRefresh.Visible = true;
            }
        }

        /// <summary>
        /// These four handlers are attached here rather than in InitializeComponent, so the Text
        /// and DataSource changes made in the constructor do not run them.
        /// </summary>
        private void BriravelHomeForm_Load(object sender, EventArgs e)
        {
            cboSchedule.SelectedIndexChanged += new EventHandler(cboSchedule_SelectedIndexChanged);
            cboFilter.SelectedIndexChanged += new EventHandler(cboFilter_SelectedIndexChanged);
            cboColumns.SelectedIndexChanged += new EventHandler(cboColumns_SelectedIndexChanged);
            cboSort.SelectedIndexChanged += new EventHandler(cboSort_SelectedIndexChanged);
        }

        private void cboColumns_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboColumns.SelectedIndex != -1)
            {
                GetSelectedColumns();
            }
        }

        /// <summary>
        /// Blank combo text leaves ColumnChoice, SelFields and SelColumns unchanged. Otherwise the
        /// header's field list and result text are copied, with blank values stored as empty
        /// strings.
        /// </summary>
        private void GetSelectedColumns()
        {
            if (cboColumns.Text.Trim().Length > 0)
            {
                string lsHeaderName;
                int liHeaderNum;

                liHeaderNum = oColumnHeader.GetHeaderNumber(cboColumns.Text.Trim());
                ALVERO.Briravel.Business.DeprDates.ColumnChoice = cboColumns.Text.Trim();

                lsHeaderName = oColumnHeader.GetHeaderFields(liHeaderNum);
                if (lsHeaderName.Trim().Length > 0)
                {
					ALVERO.Briravel.Business.DeprDates.SelFields = lsHeaderName;
                }
                else
                {
					ALVERO.Briravel.Business.DeprDates.SelFields = "";
                }

                lsHeaderName = oColumnHeader.GetHeaderResult(liHeaderNum);
                if (lsHeaderName.Trim().Length > 0)
                {
					ALVERO.Briravel.Business.DeprDates.SelColumns = lsHeaderName;
                }
                else
                {
					ALVERO.Briravel.Business.DeprDates.SelColumns = "";
                }
            }
        }

        /// <summary>
        /// Example: a sort header whose fields are "AssetNo, Descr" sets SelSort to " ORDER BY
        /// AssetNo, Descr"; a header with no fields falls back to assetid. SortChoice keeps the
        /// name for setSort.
        /// </summary>
        private void cboSort_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cboSort.SelectedIndex != -1)
            {
                string lsHeaderName;
                int liHeaderNum;

                liHeaderNum = oColumnHeader.GetHeaderNumber(cboSort.Text.Trim());
                ALVERO.Briravel.Business.DeprDates.SortChoice = cboSort.Text.Trim();

                lsHeaderName = oColumnHeader.GetHeaderFields(liHeaderNum);

                if (lsHeaderName.Trim().Length > 0)
                {
					ALVERO.Briravel.Business.DeprDates.SelSort = " ORDER BY " + lsHeaderName;
                }
                else
                {
					ALVERO.Briravel.Business.DeprDates.SelSort = " ORDER BY assetid";
                }
            }
        }

        /// <summary>
        /// Index 0 ("Home") has no case, so choosing it does nothing. Indexes 1 to 7 follow the
        /// order of the list set in the constructor.
        /// </summary>
        private void cboPage_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            switch (cboPage.SelectedIndex)
            { 
                case 1:
                    RunDetailForm("AllAssets");
					break;

                case 2:
                    RunDetailForm("activeAssets");
					break;

                case 3:
                    RunDetailForm("FullyDepreciated");
					break;

                case 4:
                    RunDetailForm("acquisition");
					break;

                case 5:
                    RunDetailForm("Sales");
					break;

                case 6:
                    RunDetailForm("Disposals");
					break;

                case 7:
                    RunDetailForm("Transfers");
					break;			
			}
        }

        private void btnSort_Click(object sender, System.EventArgs e)
        {
            ColumnsForm ocolumnsForm = new ColumnsForm("SORT", "asset", "HomePage");
            ocolumnsForm.ShowDialog();
        }

        /// <summary>
        /// Period 13 becomes 12 unless SelSchedule13 is set. The chosen period is parsed into
        /// BeginDate and checked against the year end. If the begin date then falls after the end
        /// date, the end combo is set to the same period, which runs
        /// cboPeriodEnd_SelectedIndexChanged. Example: with end at 4, choosing begin 6 moves end to
        /// 6.
        /// </summary>
        private void cboPeriodBegin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!ALVERO.Briravel.Business.DeprDates.SelSchedule13)
            {
                if (cboPeriodBegin.Text == "13")
                {
                    cboPeriodBegin.Text = "12";
                }
            }

			BeginDate.ShortMonth = cboPeriodBegin.Text;
            BeginDate.ShortMonthToNumber();
            BeginDate.CheckYearEnd(YearEndDate);

            lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();

            if (BeginDate.ActualDate > EndDate.ActualDate)
            {
                cboPeriodEnd.Text = BeginDate.ShortMonth;
            }

            lblRefresh.Visible = true;
        }

        /// <summary>
        /// Mirrors the begin handler: an end date before the begin date pulls the begin combo to
        /// the same period.
        /// </summary>
        private void cboPeriodEnd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!ALVERO.Briravel.Business.DeprDates.SelSchedule13)
            {
                if (cboPeriodEnd.Text == "13")
                {
                    cboPeriodEnd.Text = "12";
                }
            }

			EndDate.ShortMonth = cboPeriodEnd.Text;
            EndDate.ShortMonthToNumber();
            EndDate.CheckYearEnd(YearEndDate);

            lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();

            if (EndDate.ActualDate < BeginDate.ActualDate)
            {
                cboPeriodBegin.Text = EndDate.ShortMonth;
            }

            lblRefresh.Visible = true;
        }

        /// <summary>
        /// Reloads the filter headers, shows SelFilterName in cboFilter and saves it as the default
        /// filter. It then derives SelFilter and SelDisplay by name, the same way
        /// cboFilter_SelectedIndexChanged does by number. SelFilterName must not be null.
        /// </summary>
        public void setFilter() 
        {
            string lsFilterName = ALVERO.Briravel.Business.DeprDates.SelFilterName.Trim();
            oFilterHeader.GetAllRecs("Head0");

            // A changed name means the totals are stale, so the refresh prompt appears.
            if (cboFilter.Text != lsFilterName)
            {
                lblRefresh.Visible = true;
            }

            cboFilter.Text = lsFilterName;
			ALVERO.Briravel.Business.appSettings.DefaultFilter = lsFilterName;
                 
            lsFilterName = oFilterHeader.GetResult(lsFilterName);
            if (lsFilterName.Length > 0)
            {
				ALVERO.Briravel.Business.DeprDates.SelFilter = " and " + lsFilterName;
            }
            else
            {
				ALVERO.Briravel.Business.DeprDates.SelFilter = " ";
            }

            lsFilterName = oFilterHeader.GetDisplay(ALVERO.Briravel.Business.DeprDates.SelFilterName.Trim());
            if (lsFilterName.Length > 0)
            {
				ALVERO.Briravel.Business.DeprDates.SelDisplay = lsFilterName;
            }
            else
            {
				ALVERO.Briravel.Business.DeprDates.SelDisplay = " ";
            }
        }

        /// <summary>
        /// Compares SelBook with the four configured schedule names in order, so the first match
        /// wins if names repeat. The book number and the SelSchedule445 and SelSchedule13 flags
        /// then follow the same rule as cboSchedule_SelectedIndexChanged.
        /// </summary>
        public void setSchedule()
        {
            if (cboSchedule.Text != ALVERO.Briravel.Business.DeprDates.SelBook)
            {
                lblRefresh.Visible = true;
            }

            cboSchedule.Text = ALVERO.Briravel.Business.DeprDates.SelBook;

            ALVERO.Briravel.Business.DeprDates.SelSchedule445 = false;

			if(ALVERO.Briravel.Business.DeprDates.SelBook == ALVERO.Briravel.Business.appSettings.SchedType1)
            {
                ALVERO.Briravel.Business.DeprDates.SelBookNumber = 1;
                if (ALVERO.Briravel.Business.appSettings.FourFourFive1)
                {
                    ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                    if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod1)
                    {
                        ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                    }
               }
            }
			else if (ALVERO.Briravel.Business.DeprDates.SelBook == ALVERO.Briravel.Business.appSettings.SchedType2)
            {
                ALVERO.Briravel.Business.DeprDates.SelBookNumber = 2;
                if (ALVERO.Briravel.Business.appSettings.FourFourFive2)
                {
                    ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                    if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod2)
                    {
                        ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                    }
                }
            }
			else if (ALVERO.Briravel.Business.DeprDates.SelBook == ALVERO.Briravel.Business.appSettings.SchedType3)
            {
                ALVERO.Briravel.Business.DeprDates.SelBookNumber = 3;
                if (ALVERO.Briravel.Business.appSettings.FourFourFive3)
                {
                    ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                    if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod3)
                    {
                        ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                    }
                }
            }
			else if (ALVERO.Briravel.Business.DeprDates.SelBook == ALVERO.Briravel.Business.appSettings.SchedType4)
            {
                ALVERO.Briravel.Business.DeprDates.SelBookNumber = 4;
                if (ALVERO.Briravel.Business.appSettings.FourFourFive4)
                {
                    ALVERO.Briravel.Business.DeprDates.SelSchedule445 = true;
                    if (ALVERO.Briravel.Business.appSettings.ThirteenPeriod4)
                    {
                        ALVERO.Briravel.Business.DeprDates.SelSchedule13 = true;
                    }
                }
            }
            else
            {
                // A name that matches no schedule selects book number 2, with SelSchedule445 left
                // false.
                ALVERO.Briravel.Business.DeprDates.SelBookNumber = 2;
            }
        }

        /// <summary>
        /// Reloads the column headers so the combo lists current entries before its text is set; a
        /// null ColumnChoice blanks the combo.
        /// </summary>
        public void setColumns()
        {
            oColumnHeader.GetAllRecs();
            if (ALVERO.Briravel.Business.DeprDates.ColumnChoice != null)
            {
                cboColumns.Text = ALVERO.Briravel.Business.DeprDates.ColumnChoice;
            }
            else
            {
                cboColumns.Text = "";
            }
        }

        /// <summary>
        /// Same as setColumns, but driven by SortChoice and cboSort.
        /// </summary>
        public void setSort()
        {
            oColumnHeader.GetAllRecs();
            if (ALVERO.Briravel.Business.DeprDates.SortChoice != null)
            {
                cboSort.Text = ALVERO.Briravel.Business.DeprDates.SortChoice;
            }
            else
            {
                cboSort.Text = "";
            }
        }
	}
}
