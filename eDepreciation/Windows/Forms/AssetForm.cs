/*
 * Windows Forms maintenance screen for depreciable assets. The constructor registers the asset,
 * book, lookup, period, suspension, remaining-life, basis and CIP business objects with the form.
 * It gives every book detail object the same suspension, remaining-life and basis objects, loads
 * 4-4-5 period data when that rule is on, and drops the invoices tab when the construction rule is
 * off. It then calls DisplaySetup, which uses a selector string to choose the primary detail
 * object and colours the grid caption. DisplaySetup also has AdjustCalcs turn placeholder tokens
 * in the shared column list into SQL expressions before it loads the detail rows. CreateNavToolBar
 * adds the asset tool items to the base navigation toolbar.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using alveroWin = MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using System.Windows.Forms;



namespace ALVERO.Briravel.Windows.Forms
{
	public partial class AssetForm : alveroBusinessForm
	{
		// declare business objects
		private DetailBaseObject oDetail = null;
		/// <summary>
		/// Holds the DataSet returned by oDetail.GetDetail each time DisplaySetup runs.
		/// </summary>
		private DataSet dsDetail = null;
		private assetDetail oAssetDetail = null;
		private DataSet dsAsset = null;
		private bookDetailA oBookDetailA = null;
		private bookDetailB oBookDetailB = null;
		private bookDetailC oBookDetailC = null;
		private bookDetailD oBookDetailD = null;
		private DataSet dsBookA = null;
		private DataSet dsBookB = null;
		private DataSet dsBookC = null;
		private DataSet dsBookD = null;
		private mfields oMfields = null;
		private mlist oMlist = null;
		private mglcode oMglcode = null;
		private period445 oPeriod = null;
		private mmDataSet dsPeriods = null;
		private asuspend oSuspend = null;
		private arlife oRlife = null;
		private Abasis oAbasis = null;
		private cip oCIP = null;
		private DataSet dsCip = null;
		private cipEntity eCip = null;
		private DataTable DepreDetail = null;

		/// <summary>
		/// Set to true in the constructor and not cleared by any code shown here.
		/// </summary>
		private bool lFormLoad;
		private bool bFieldsTab;
		
		public DateTime? dSuspendStart = null;
		/// <summary>
		/// The constructor clears this flag, NavSave and iActiveAdd before DisplaySetup reads any
		/// of them.
		/// </summary>
		private bool lSetDefaults;
		private int iActiveAdd;
		private bool NavSave;
		/// <summary>
		/// The selector string last passed to DisplaySetup, such as "activeAssets" or "Transfers".
		/// </summary>
		private string sBizObjType;
		private int SchedNumber;

		private mmTabControl tabMaint;
		private TabPage pagFields;
		private FieldObject afoListed;
		private FieldObject afoPropType;
		private FieldObject afoExpenseGl;
		private FieldObject afoAccumGl;
		private FieldObject afoGl;
		private FieldObject afoUser12;
		private FieldObject afoUser11;
		private FieldObject afoUser10;
		private FieldObject afoUser9;
		private FieldObject afoUser8;
		private FieldObject afoUser7;
		private FieldObject afoUser6;
		private FieldObject afoUser5;
		private FieldObject afoUser4;
		private FieldObject afoUser3;
		private FieldObject afoUser2;
		private FieldObject afoUser1;
		private TabPage pagBooks;
		private TabPage pagDetail;
		private System.Windows.Forms.Label lblRemaining;
		private System.Windows.Forms.Label lblCumulative;
		private System.Windows.Forms.Label lblAnnual;
		private System.Windows.Forms.Label lblPeriod12;
		private System.Windows.Forms.Label lblPeriod11;
		private System.Windows.Forms.Label lblPeriod10;
		private System.Windows.Forms.Label lblPeriod9;
		private System.Windows.Forms.Label lblPeriod8;
		private System.Windows.Forms.Label lblPeriod7;
		private System.Windows.Forms.Label lblPeriod6;
		private System.Windows.Forms.Label lblPeriod5;
		private System.Windows.Forms.Label lblPeriod4;
		private System.Windows.Forms.Label lblPeriod3;
		private System.Windows.Forms.Label lblPeriod2;
		private System.Windows.Forms.Label lblPeriod1;
		private System.Windows.Forms.Label lblPeriod;
		private TabPage pagBrowse;
		/// <summary>
		/// Shows the per-period depreciation figures; DisplaySetup makes it read-only.
		/// </summary>
		public alveroUltraGrid grdDepreciation;
		/// <summary>
		/// Lists the asset rows of the chosen view; the constructor makes it the form's NavControl,
		/// and DisplaySetup binds it and allows edits.
		/// </summary>
		public alveroUltraGrid grdDetail;
		private mmLabel lblAcqDate;
		private alveroTextBox txtAcqDate;
		private mmLabel lblServiceDate;
		private alveroTextBox txtServiceDate;
		private mmLabel DepreciationDateLabel;
		private mmLabel FirstYearLabel;
		private mmLabel LifeYearsLabel;
		private mmLabel DepreciationMethodLabel;
		private mmLabel PurchasePriceLabel;
		private mmLabel AdjToBasisLabel;
		private mmLabel BusinessUseLabel;
		private mmLabel SalvageValueLabel;
		private mmLabel Section179Label;
		private System.Windows.Forms.Label NetLabel;
		private System.Windows.Forms.Label TotalLabel;
		private System.Windows.Forms.Label CurrentLabel;
		private System.Windows.Forms.Label PriorLabel;
		private mmLabel AdjToDepreLabel;
		private mmLabel AdjDate;
		private mmLabel LifeMonthsLabel;
		private mmPanel pnlBooks;
		private TabPage pagActivity;
		private mmPanel pnlBonus;
		private mmTextBox txtBonusMethod;
		private mmLabel lblBonusMethod;
		private mmTextBox txtBonusAmount;
		private mmTextBox txtBonusDate;
		private mmLabel lblBonusAmount;
		private mmLabel lblBonusDate;
		private mmLabel lblBonus;
		private mmPanel pnlTransfers;
		private mmTextBox txtTranToAmount;
		private mmTextBox txtTranFromAmount;
		private mmTextBox txtTranToDate;
		private mmTextBox txtTranFromDate;
		private mmLinkLabel lnkRemainder;
		private mmLinkLabel lnkPartial;
		private mmLinkLabel lnkOriginal;
		private mmLabel lblTranTo;
		private mmLabel lblTranFrom;
		private mmLabel lblTranAmount;
		private mmLabel lblTranDate;
		private mmLabel lblTranAsset;
		private mmLabel lblTransfers;
		private mmLabel lblComplete;
		private mmLabel lblOriginal;
		private mmPanel mmPanel1;
		private mmLabel lblPartial;
		private mmLabel lblDispTo;
		private mmLinkLabel lnkDispTo;
		private mmTextBox txtMethod;
		private mmLabel lblMethod;
		private mmTextBox txtProceeds;
		private mmTextBox txtDispDate;
		private mmLinkLabel lnkDispFrom;
		private mmLabel lblDispFrom;
		private mmLabel lblProceeds;
		private mmLabel lblDispDate;
		private mmLabel lblDispAsset;
		private mmLabel lblDisposals;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
		private mmButton btnExport;
		private bookObjectA bookObjectA1;
		private bookObjectB bookObjectB1;
		private bookObjectC bookObjectC1;
		private bookObjectD bookObjectD1;
		private FieldObject afoItcRecap;
		private FieldObject afoItcAmount;
		private FieldObject afoItcOption;
		private mmLabel lblDescription;
		private FieldObject afoClassCode;
		private mmLabel lblPurchase;
		private FieldObject afoUser15;
		private FieldObject afoUser14;
		private FieldObject afoUser13;
		private FieldObject afoUser22;
		private FieldObject afoUser21;
		private FieldObject afoUser20;
		private FieldObject afoUser19;
		private FieldObject afoUser18;
		private FieldObject afoUser17;
		private FieldObject afoUser16;
		private alveroTextBox txtDescription;
		private alveroTextBox txtPurchase;
		private mmRadioButton rdbSched1;
		private mmRadioButton rdbSched2;
		private mmRadioButton rdbSched3;
		private mmRadioButton rdbSched4;
		private mmGroupBox grpSchedules;
		private mmButton btnEscape;
		private mmLabel lblAsofdate2;
		private mmLabel lblAsofdate;
		private mmButton btnPrintGrid;
		private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
		private TabPage pagNotes;
		private MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor txtNotes;
		private TabPage pagImage;
		private mmButton btnClearImage;
		private mmButton btnGetImage;
		private alveroTextBox txtImage;
		private mmLabel lblImage;
		private mmPanel pnlImage;
		private mmGroupBox grpSize;
		private mmRadioButton rbtnAutosize;
		private mmRadioButton rbtnNormal;
		private mmPictureBox picImage;
		private mmRadioButton rbtnZoom;
		private System.Windows.Forms.Label lblActiveFilter;
		private mmContextMenu mmContextMenu1;
		private mmLabel lblPartial2;
		private mmLabel lblActivity;
		private WebBrowser webImage;
		private TabPage pagInvoices;
		private mmButton btnGetInvoices;
		private mmButton btnCipForm;
		public alveroUltraGrid grdInvoices;
		private System.Windows.Forms.Label lblPeriod13;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Field initializers run before either constructor body, so these objects exist even when
		/// the parameterless constructor is used.
		/// </summary>
		private Depr DeprObj = new Depr();
		private SetBriravel SettingsObj = new SetBriravel();

		/// <summary>
		/// A holder for toolbar items; CreateNavToolBar moves its items onto the form's NavToolBar.
		/// </summary>
		private AssetToolStrip AssetTools = new AssetToolStrip();

	
		/// <summary>
		/// Constructor for AssetForm
		/// </summary>
		/// <returns></returns>
        public AssetForm()
        {
        }
		/// <summary>
		/// Constructor for AssetForm
		/// </summary>
		/// <returns></returns>
		public AssetForm(string bizObjType)
		{
			// Publishes this instance through AppDesktop before any business object is registered.
			AppDesktop.oAssetForm = this;
			// Business objects are registered before InitializeComponent, so they exist by the
			// time the designer code builds the controls.
			this.oAssetDetail = (assetDetail) this.RegisterBizObj(new assetDetail());
			this.oBookDetailA = (bookDetailA) this.RegisterBizObj(new bookDetailA());
			this.oBookDetailB = (bookDetailB) this.RegisterBizObj(new bookDetailB());
			this.oBookDetailC = (bookDetailC) this.RegisterBizObj(new bookDetailC());
			this.oBookDetailD = (bookDetailD) this.RegisterBizObj(new bookDetailD());
			// Book B is the only book passed to RegisterBook on the asset detail object; books A,
			// C and D are only registered with the form.
			this.oAssetDetail.RegisterBook(this.oBookDetailB);
			this.oMfields = (mfields) this.RegisterBizObj(new mfields("asset"));
			this.oMlist = (mlist) this.RegisterBizObj(new mlist());
			this.oMglcode = (mglcode) this.RegisterBizObj(new mglcode());
			this.oPeriod = (period445) this.RegisterBizObj(new period445());
			this.oSuspend = (asuspend) this.RegisterBizObj(new asuspend());
			this.oRlife = (arlife) this.RegisterBizObj(new arlife());
			this.oAbasis = (Abasis) this.RegisterBizObj(new Abasis());
			this.oCIP = (cip) this.RegisterBizObj(new cip());

			// Builds the controls; afoExpenseGl, tabMaint, lblPeriod13 and the grids used below
			// are only set after this call.
			InitializeComponent();

			// turn off validation while form is being loaded to prevent false errors
			this.lFormLoad = true;
			this.bFieldsTab = false;

            // The navigation toolbar works against the detail grid rather than the depreciation
            // grid.
            this.NavControl = this.grdDetail;
 
			this.NavSave = false;
			this.lSetDefaults = false;
			this.iActiveAdd = 0;

			// All four books get the same asuspend, arlife and Abasis instances, so any state held
			// in those objects is shared by the books.
			this.oBookDetailA.SetSuspend(this.oSuspend);
			this.oBookDetailB.SetSuspend(this.oSuspend);
			this.oBookDetailC.SetSuspend(this.oSuspend);
			this.oBookDetailD.SetSuspend(this.oSuspend);
			this.oBookDetailA.SetRlife(this.oRlife);
			this.oBookDetailB.SetRlife(this.oRlife);
			this.oBookDetailC.SetRlife(this.oRlife);
			this.oBookDetailD.SetRlife(this.oRlife);
			this.oBookDetailA.SetBasis(this.oAbasis);
			this.oBookDetailB.SetBasis(this.oAbasis);
			this.oBookDetailC.SetBasis(this.oAbasis);
			this.oBookDetailD.SetBasis(this.oAbasis);

			if (appSettings.MultipleExpense)
			{
				this.afoExpenseGl.Enabled = true;
			}
			// The 4-4-5 period data is fetched once per client, and each enabled FourFourFive flag
			// (1 to 4) calls SetData in turn with its own thirteen-period setting.
			if (AppDesktop.oRules.Has445)
			{
				this.dsPeriods = this.oPeriod.GetAllRecs(appSettings.ClientId);
				if (appSettings.FourFourFive1)
				{
					 this.oPeriod.SetData(this.dsPeriods,appSettings.ThirteenPeriod1);
				}
				if (appSettings.FourFourFive2)
				{
					this.oPeriod.SetData(this.dsPeriods,appSettings.ThirteenPeriod2);
				}
				if (appSettings.FourFourFive3)
				{
					this.oPeriod.SetData(this.dsPeriods,appSettings.ThirteenPeriod3);
				}
				if (appSettings.FourFourFive4)
				{
					this.oPeriod.SetData(this.dsPeriods,appSettings.ThirteenPeriod4);
				}

				// The thirteenth period label is shown only when both the 4-4-5 rule and the
				// Period13 setting are on.
				if (appSettings.Period13)
				{
					this.lblPeriod13.Visible = true;
				}

			}

			// The invoices tab is kept only when the construction rule is on; the empty branch
			// leaves the tab in place.
			if (AppDesktop.oRules.HasConstruction)
			{
			}
			else
			{
				this.tabMaint.TabPages.Remove(this.pagInvoices);
			}

			// The last step of construction, run after the controls and business objects are
			// ready.
			this.DisplaySetup(bizObjType);

		}
        /// <summary>
        /// Lets the base build its toolbar first, then appends the asset items after the base items
        /// and refreshes the activity display.
        /// </summary>
        protected override void CreateNavToolBar()
        {
            base.CreateNavToolBar();

            // The fourteen AssetTools items move, in order, onto the toolbar. They are copied out
            // first because Mono, unlike .NET, leaves an added item in its old strip's list too.
            ToolStripItem[] aTools = new ToolStripItem[this.AssetTools.Items.Count];
            this.AssetTools.Items.CopyTo(aTools, 0);
            this.NavToolBar.Items.AddRange(aTools);
            
            // Runs only after the asset items are on NavToolBar.
            this.RefreshActivity();
        }

		/// <summary>
		/// Display setup
		/// </summary>
		/// <returns></returns>
		public void DisplaySetup(string bizObjType)
		{
			sBizObjType = bizObjType;
			switch (bizObjType)
			{
				case "AllAssets":
					// RegisterPrimaryBizObj makes the chosen view the form's primary object; each
					// view is cast to DetailBaseObject so the rest of the method can treat them
					// all the same way.
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new AllAssets());
					break;
				case "activeAssets":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new activeAssets());
					break;
				case "FullyDepreciated":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new FullyDepreciated());
					break;
				case "acquisition":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new acquisition());
					break;
				case "Sales":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new Sales());
					break;
				case "Disposals":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new Disposals());
					break;
				case "Transfers":
					oDetail = (DetailBaseObject) this.RegisterPrimaryBizObj(new Transfers());
					break;
			}

			// The caption joins the view description with the period range from DeprDates, e.g.
			// "<description> <PeriodBeg> - <PeriodEnd>".
			this.grdDetail.Text = oDetail.Description + " " + DeprDates.PeriodBeg + " - " + DeprDates.PeriodEnd;
			this.grdDetail.DisplayLayout.CaptionAppearance.ThemedElementAlpha = 
				Infragistics.Win.Alpha.Opaque;

			// A BackColor or ForeColor with no matching case leaves the caption colour as it was.
			switch (oDetail.BackColor)
			{
				case ColorStyles.yellow:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Yellow;
					break;
				case ColorStyles.orange:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Orange;
					break;
				case ColorStyles.red:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Red;
					break;
				case ColorStyles.purple:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Purple;
					break;
				case ColorStyles.blue:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Blue;
					break;
				case ColorStyles.green:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.Green;
					break;
				case ColorStyles.gray:
					this.grdDetail.DisplayLayout.CaptionAppearance.BackColor = Color.LightGray;
					break;
			}
			switch (oDetail.ForeColor)
			{
				case ColorStyles.black:
					this.grdDetail.DisplayLayout.CaptionAppearance.ForeColor = Color.Black;
					break;
				case ColorStyles.white:
					this.grdDetail.DisplayLayout.CaptionAppearance.ForeColor = Color.White;
					break;
			}

			this.grdDetail.BindingSource = mmString.JustExt(oDetail.GetType().ToString());
			// The member path is built from the table name; for TableName "asset" it is
			// "asset.dvasset".
			this.grdDetail.BindingSourceMember = oDetail.TableName + ".dv" + oDetail.TableName;

			DeprDates.SelColumns = this.AdjustCalcs();

			// A filter longer than four characters that does not already start with " and" gets
			// the prefix. For example, "status='A'" becomes " and status='A'". Filters of four
			// characters or fewer are left as they are.
			if (DeprDates.SelFilter.Length > 4)
			{
				if (DeprDates.SelFilter.Substring(0, 4) != " and")
				{
					DeprDates.SelFilter = " and " + DeprDates.SelFilter;
				}
			}
			this.dsDetail = oDetail.GetDetail();

			this.grdDetail.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.grdDepreciation.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.Activate();
			// The first cell is activated only when rows exist and no add is in progress
			// (iActiveAdd is 0). The single & evaluates both operands.
			if (this.grdDetail.Rows.Count > 0 & iActiveAdd == 0)
			{
				this.grdDetail.ActiveCell = this.grdDetail.Rows[0].Cells[0];
				this.grdDetail.ActiveCell.Activate();
			}
			return;
		}
		/// <summary>
		/// Replaces the first occurrence of each placeholder token in DeprDates.SelColumns with SQL
		/// text built from DeprDates and returns the result without storing it. Each step keeps the
		/// text before the token (selstart) and the text after a fixed number of characters
		/// (selend), then splices the expression in between.
		/// </summary>
		private string AdjustCalcs()
		{
			int iloc;
			string selstart;
			string selend;
			string osel = DeprDates.SelColumns;

			// SELECTCOST has ten characters, but eleven are skipped, so the character after it
			// goes too. For example, "name, SELECTCOST as Cost" becomes "name, acqvalue as Cost".
			iloc = osel.IndexOf("SELECTCOST");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				selend = osel.Substring(iloc + 11, osel.Length - iloc - 11);
				osel = selstart + "acqvalue " + selend;
				// The "Purchase Price" rename is only done when a SELECTCOST token was found.
				osel = osel.Replace("Purchase Price", "PurchasePrice");
			}


			// Prior, current and total depreciation are forced to 0 when the asset was disposed
			// before PeriodBeg by a method other than 'U', or when t_date_out is on or before
			// PeriodEnd. Otherwise the value comes from PriorCalc, CurrentCalc or their sum.
			iloc = osel.IndexOf("SELECTPRIOR");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				// SELECTPRIOR, SELECTTOTAL and SELECTNET are skipped by their exact lengths of 11,
				// 11 and 9, so the text after them is kept whole.
				selend = osel.Substring(iloc + 11, osel.Length - iloc - 11);
				osel = selstart + "case when (disposdate < '"
					+ DeprDates.PeriodBeg + "' AND disposmthd != 'U') " 
					+ " OR t_date_out <= '"
					+ DeprDates.PeriodEnd 
					+ "' then 0 else (" 
					+ DeprDates.PriorCalc + ") end " + selend;
			}

			iloc = osel.IndexOf("SELECTCURRENT");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				selend = osel.Substring(iloc + 13, osel.Length - iloc - 13);
				osel = selstart + "case when (disposdate < '"
					+ DeprDates.PeriodBeg + "' AND disposmthd != 'U') " 
					+ " OR t_date_out <= '"
					+ DeprDates.PeriodEnd 
					+ "' then 0 else (" 
					+ DeprDates.CurrentCalc + ") end " + selend;
			}

			iloc = osel.IndexOf("SELECTTOTAL");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				selend = osel.Substring(iloc + 11, osel.Length - iloc - 11);
				osel = selstart 
					+ "case when (disposdate < '"
					+ DeprDates.PeriodBeg + "' AND disposmthd != 'U') " 
					+ " OR t_date_out <= '"
					+ DeprDates.PeriodEnd 
					+ "' then 0 else (" 
					+ DeprDates.PriorCalc + " + " + DeprDates.CurrentCalc + ") end " + selend;
			}

			// The net value uses disposdate <= PeriodEnd, not < PeriodBeg, so an asset disposed
			// within the period also shows 0. Otherwise it is acqvalue minus prior and current
			// depreciation, plus adjusttoba, minus amount179.
			iloc = osel.IndexOf("SELECTNET");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				selend = osel.Substring(iloc + 9, osel.Length - iloc - 9);
				osel = selstart 
					+ "case when (disposdate <= '"
					+ DeprDates.PeriodEnd + "' AND disposmthd != 'U') " 
					+ " OR t_date_out <= '"
					+ DeprDates.PeriodEnd 
					+ "' then 0 else (acqvalue - (" 
					+ DeprDates.PriorCalc + " + " + DeprDates.CurrentCalc + ") + adjusttoba - amount179) end " 
					+ selend;
			}

			// MONTHLYDETAIL is swapped for the PeriodDetail text as it stands, with no case
			// wrapper.
			iloc = osel.IndexOf("MONTHLYDETAIL");
			if (iloc > -1)
			{
				selstart = "";
				if (iloc > 0)
				{
					selstart = osel.Substring(0, iloc);
				}
				selend = osel.Substring(iloc + 13, osel.Length - iloc - 13);
				osel = selstart + DeprDates.PeriodDetail + selend;
			}

			return osel;
		}

	}
}
