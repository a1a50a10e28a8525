namespace ALVERO.Briravel.Windows.Forms
{
	partial class AssetForm
	{
		/// <summary>
		/// Builds the asset form: the asset list, the asset's fields, its four books, the depreciation
		/// detail, its activity, notes, image and CIP invoices. The fields are declared in AssetForm.cs.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlHeader = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblActivity = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblActiveFilter = new System.Windows.Forms.Label();
			this.btnEscape = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnExport = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnPrintGrid = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.tabMaint = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
			this.pagBrowse = new System.Windows.Forms.TabPage();
			this.pagFields = new System.Windows.Forms.TabPage();
			this.pagBooks = new System.Windows.Forms.TabPage();
			this.pagDetail = new System.Windows.Forms.TabPage();
			this.pagActivity = new System.Windows.Forms.TabPage();
			this.pagNotes = new System.Windows.Forms.TabPage();
			this.pagImage = new System.Windows.Forms.TabPage();
			this.pagInvoices = new System.Windows.Forms.TabPage();
			this.grdDetail = new alveroUltraGrid();
			this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtDescription = new alveroTextBox();
			this.lblPurchase = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtPurchase = new alveroTextBox();
			this.lblAcqDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtAcqDate = new alveroTextBox();
			this.lblServiceDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtServiceDate = new alveroTextBox();
			this.afoClassCode = new FieldObject();
			this.afoGl = new FieldObject();
			this.afoAccumGl = new FieldObject();
			this.afoExpenseGl = new FieldObject();
			this.afoPropType = new FieldObject();
			this.afoListed = new FieldObject();
			this.afoItcOption = new FieldObject();
			this.afoItcAmount = new FieldObject();
			this.afoItcRecap = new FieldObject();
			this.afoUser1 = new FieldObject();
			this.afoUser2 = new FieldObject();
			this.afoUser3 = new FieldObject();
			this.afoUser4 = new FieldObject();
			this.afoUser5 = new FieldObject();
			this.afoUser6 = new FieldObject();
			this.afoUser7 = new FieldObject();
			this.afoUser8 = new FieldObject();
			this.afoUser9 = new FieldObject();
			this.afoUser10 = new FieldObject();
			this.afoUser11 = new FieldObject();
			this.afoUser12 = new FieldObject();
			this.afoUser13 = new FieldObject();
			this.afoUser14 = new FieldObject();
			this.afoUser15 = new FieldObject();
			this.afoUser16 = new FieldObject();
			this.afoUser17 = new FieldObject();
			this.afoUser18 = new FieldObject();
			this.afoUser19 = new FieldObject();
			this.afoUser20 = new FieldObject();
			this.afoUser21 = new FieldObject();
			this.afoUser22 = new FieldObject();
			this.pnlBooks = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblAsofdate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblAsofdate2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.PurchasePriceLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.DepreciationMethodLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.DepreciationDateLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.LifeYearsLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.LifeMonthsLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.Section179Label = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.SalvageValueLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.AdjToBasisLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.BusinessUseLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.FirstYearLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.AdjToDepreLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.AdjDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.PriorLabel = new System.Windows.Forms.Label();
			this.CurrentLabel = new System.Windows.Forms.Label();
			this.TotalLabel = new System.Windows.Forms.Label();
			this.NetLabel = new System.Windows.Forms.Label();
			this.bookObjectA1 = new bookObjectA();
			this.bookObjectB1 = new bookObjectB();
			this.bookObjectC1 = new bookObjectC();
			this.bookObjectD1 = new bookObjectD();
			this.grpSchedules = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rdbSched1 = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rdbSched2 = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rdbSched3 = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rdbSched4 = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.pnlPeriods = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblPeriod = new System.Windows.Forms.Label();
			this.lblPeriod1 = new System.Windows.Forms.Label();
			this.lblPeriod2 = new System.Windows.Forms.Label();
			this.lblPeriod3 = new System.Windows.Forms.Label();
			this.lblPeriod4 = new System.Windows.Forms.Label();
			this.lblPeriod5 = new System.Windows.Forms.Label();
			this.lblPeriod6 = new System.Windows.Forms.Label();
			this.lblPeriod7 = new System.Windows.Forms.Label();
			this.lblPeriod8 = new System.Windows.Forms.Label();
			this.lblPeriod9 = new System.Windows.Forms.Label();
			this.lblPeriod10 = new System.Windows.Forms.Label();
			this.lblPeriod11 = new System.Windows.Forms.Label();
			this.lblPeriod12 = new System.Windows.Forms.Label();
			this.lblPeriod13 = new System.Windows.Forms.Label();
			this.lblAnnual = new System.Windows.Forms.Label();
			this.lblCumulative = new System.Windows.Forms.Label();
			this.lblRemaining = new System.Windows.Forms.Label();
			this.grdDepreciation = new alveroUltraGrid();
			this.pnlTransfers = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblTransfers = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTranAsset = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTranDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTranAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTranFrom = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lnkOriginal = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.txtTranFromDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTranFromAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblComplete = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTranTo = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lnkPartial = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.txtTranToDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtTranToAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblOriginal = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lnkRemainder = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.mmPanel1 = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblDisposals = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDispAsset = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDispDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblProceeds = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMethod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDispFrom = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lnkDispFrom = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.txtDispDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtProceeds = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtMethod = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblPartial = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDispTo = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lnkDispTo = new MiraLix.MM.Main.Windows.Forms.mmLinkLabel();
			this.lblPartial2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.pnlBonus = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblBonus = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblBonusDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtBonusDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblBonusAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtBonusAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblBonusMethod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtBonusMethod = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtNotes = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor();
			this.lblImage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtImage = new alveroTextBox();
			this.btnGetImage = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnClearImage = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.grpSize = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbtnNormal = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnAutosize = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnZoom = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.pnlImage = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.picImage = new MiraLix.MM.Main.Windows.Forms.mmPictureBox();
			this.webImage = new System.Windows.Forms.WebBrowser();
			this.btnGetInvoices = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnCipForm = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.grdInvoices = new alveroUltraGrid();
			this.mmContextMenu1 = new MiraLix.MM.Main.Windows.Forms.mmContextMenu();
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
			this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			this.pnlHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMaint)).BeginInit();
			this.tabMaint.SuspendLayout();
			this.pagBrowse.SuspendLayout();
			this.pagFields.SuspendLayout();
			this.pagBooks.SuspendLayout();
			this.pagDetail.SuspendLayout();
			this.pagActivity.SuspendLayout();
			this.pagNotes.SuspendLayout();
			this.pagImage.SuspendLayout();
			this.pagInvoices.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
			this.pnlBooks.SuspendLayout();
			this.grpSchedules.SuspendLayout();
			this.pnlPeriods.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDepreciation)).BeginInit();
			this.pnlTransfers.SuspendLayout();
			this.mmPanel1.SuspendLayout();
			this.pnlBonus.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
			this.grpSize.SuspendLayout();
			this.pnlImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInvoices)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlHeader
			// 
			this.pnlHeader.Controls.Add(this.lblActivity);
			this.pnlHeader.Controls.Add(this.lblActiveFilter);
			this.pnlHeader.Controls.Add(this.btnEscape);
			this.pnlHeader.Controls.Add(this.btnExport);
			this.pnlHeader.Controls.Add(this.btnPrintGrid);
			this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlHeader.Name = "pnlHeader";
			this.pnlHeader.Size = new System.Drawing.Size(784, 28);
			// 
			// lblActivity
			// 
			this.lblActivity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblActivity.ForeColor = System.Drawing.Color.Red;
			this.lblActivity.Location = new System.Drawing.Point(8, 8);
			this.lblActivity.Name = "lblActivity";
			this.lblActivity.Size = new System.Drawing.Size(100, 13);
			// 
			// lblActiveFilter
			// 
			this.lblActiveFilter.Location = new System.Drawing.Point(120, 8);
			this.lblActiveFilter.Name = "lblActiveFilter";
			this.lblActiveFilter.Size = new System.Drawing.Size(300, 13);
			// 
			// btnEscape
			// 
			this.btnEscape.Location = new System.Drawing.Point(430, 3);
			this.btnEscape.Name = "btnEscape";
			this.btnEscape.Size = new System.Drawing.Size(75, 23);
			this.btnEscape.Text = "Escape";
			this.btnEscape.Visible = false;
			// 
			// btnExport
			// 
			this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExport.Location = new System.Drawing.Point(614, 3);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// btnPrintGrid
			// 
			this.btnPrintGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnPrintGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrintGrid.Location = new System.Drawing.Point(699, 3);
			this.btnPrintGrid.Name = "btnPrintGrid";
			this.btnPrintGrid.Size = new System.Drawing.Size(75, 23);
			this.btnPrintGrid.Text = "Print Grid";
			this.btnPrintGrid.Click += new System.EventHandler(this.btnPrintGrid_Click);
			// 
			// tabMaint
			// 
			this.tabMaint.Controls.Add(this.pagBrowse);
			this.tabMaint.Controls.Add(this.pagFields);
			this.tabMaint.Controls.Add(this.pagBooks);
			this.tabMaint.Controls.Add(this.pagDetail);
			this.tabMaint.Controls.Add(this.pagActivity);
			this.tabMaint.Controls.Add(this.pagNotes);
			this.tabMaint.Controls.Add(this.pagImage);
			this.tabMaint.Controls.Add(this.pagInvoices);
			this.tabMaint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabMaint.Location = new System.Drawing.Point(0, 28);
			this.tabMaint.Name = "tabMaint";
			this.tabMaint.SelectedIndex = 0;
			this.tabMaint.Size = new System.Drawing.Size(784, 572);
			this.tabMaint.SelectedIndexChanged += new System.EventHandler(this.tabMaint_SelectedIndexChanged);
			// 
			// pagBrowse
			// 
			this.pagBrowse.Controls.Add(this.grdDetail);
			this.pagBrowse.Location = new System.Drawing.Point(4, 22);
			this.pagBrowse.Name = "pagBrowse";
			this.pagBrowse.Padding = new System.Windows.Forms.Padding(3);
			this.pagBrowse.Size = new System.Drawing.Size(776, 546);
			this.pagBrowse.TabIndex = 0;
			this.pagBrowse.Text = "Browse";
			this.pagBrowse.UseVisualStyleBackColor = true;
			// 
			// pagFields
			// 
			this.pagFields.AutoScroll = true;
			this.pagFields.Controls.Add(this.lblDescription);
			this.pagFields.Controls.Add(this.txtDescription);
			this.pagFields.Controls.Add(this.lblPurchase);
			this.pagFields.Controls.Add(this.txtPurchase);
			this.pagFields.Controls.Add(this.lblAcqDate);
			this.pagFields.Controls.Add(this.txtAcqDate);
			this.pagFields.Controls.Add(this.lblServiceDate);
			this.pagFields.Controls.Add(this.txtServiceDate);
			this.pagFields.Controls.Add(this.afoClassCode);
			this.pagFields.Controls.Add(this.afoGl);
			this.pagFields.Controls.Add(this.afoAccumGl);
			this.pagFields.Controls.Add(this.afoExpenseGl);
			this.pagFields.Controls.Add(this.afoPropType);
			this.pagFields.Controls.Add(this.afoListed);
			this.pagFields.Controls.Add(this.afoItcOption);
			this.pagFields.Controls.Add(this.afoItcAmount);
			this.pagFields.Controls.Add(this.afoItcRecap);
			this.pagFields.Controls.Add(this.afoUser1);
			this.pagFields.Controls.Add(this.afoUser2);
			this.pagFields.Controls.Add(this.afoUser3);
			this.pagFields.Controls.Add(this.afoUser4);
			this.pagFields.Controls.Add(this.afoUser5);
			this.pagFields.Controls.Add(this.afoUser6);
			this.pagFields.Controls.Add(this.afoUser7);
			this.pagFields.Controls.Add(this.afoUser8);
			this.pagFields.Controls.Add(this.afoUser9);
			this.pagFields.Controls.Add(this.afoUser10);
			this.pagFields.Controls.Add(this.afoUser11);
			this.pagFields.Controls.Add(this.afoUser12);
			this.pagFields.Controls.Add(this.afoUser13);
			this.pagFields.Controls.Add(this.afoUser14);
			this.pagFields.Controls.Add(this.afoUser15);
			this.pagFields.Controls.Add(this.afoUser16);
			this.pagFields.Controls.Add(this.afoUser17);
			this.pagFields.Controls.Add(this.afoUser18);
			this.pagFields.Controls.Add(this.afoUser19);
			this.pagFields.Controls.Add(this.afoUser20);
			this.pagFields.Controls.Add(this.afoUser21);
			this.pagFields.Controls.Add(this.afoUser22);
			this.pagFields.Location = new System.Drawing.Point(4, 22);
			this.pagFields.Name = "pagFields";
			this.pagFields.Padding = new System.Windows.Forms.Padding(3);
			this.pagFields.Size = new System.Drawing.Size(776, 546);
			this.pagFields.TabIndex = 1;
			this.pagFields.Text = "Fields";
			this.pagFields.UseVisualStyleBackColor = true;
			// 
			// pagBooks
			// 
			this.pagBooks.Controls.Add(this.pnlBooks);
			this.pagBooks.Location = new System.Drawing.Point(4, 22);
			this.pagBooks.Name = "pagBooks";
			this.pagBooks.Padding = new System.Windows.Forms.Padding(3);
			this.pagBooks.Size = new System.Drawing.Size(776, 546);
			this.pagBooks.TabIndex = 2;
			this.pagBooks.Text = "Books";
			this.pagBooks.UseVisualStyleBackColor = true;
			// 
			// pagDetail
			// 
			this.pagDetail.Controls.Add(this.grpSchedules);
			this.pagDetail.Controls.Add(this.pnlPeriods);
			this.pagDetail.Controls.Add(this.grdDepreciation);
			this.pagDetail.Location = new System.Drawing.Point(4, 22);
			this.pagDetail.Name = "pagDetail";
			this.pagDetail.Padding = new System.Windows.Forms.Padding(3);
			this.pagDetail.Size = new System.Drawing.Size(776, 546);
			this.pagDetail.TabIndex = 3;
			this.pagDetail.Text = "Detail";
			this.pagDetail.UseVisualStyleBackColor = true;
			// 
			// pagActivity
			// 
			this.pagActivity.AutoScroll = true;
			this.pagActivity.Controls.Add(this.pnlTransfers);
			this.pagActivity.Controls.Add(this.mmPanel1);
			this.pagActivity.Controls.Add(this.pnlBonus);
			this.pagActivity.Location = new System.Drawing.Point(4, 22);
			this.pagActivity.Name = "pagActivity";
			this.pagActivity.Padding = new System.Windows.Forms.Padding(3);
			this.pagActivity.Size = new System.Drawing.Size(776, 546);
			this.pagActivity.TabIndex = 4;
			this.pagActivity.Text = "Activity";
			this.pagActivity.UseVisualStyleBackColor = true;
			// 
			// pagNotes
			// 
			this.pagNotes.Controls.Add(this.txtNotes);
			this.pagNotes.Location = new System.Drawing.Point(4, 22);
			this.pagNotes.Name = "pagNotes";
			this.pagNotes.Padding = new System.Windows.Forms.Padding(3);
			this.pagNotes.Size = new System.Drawing.Size(776, 546);
			this.pagNotes.TabIndex = 5;
			this.pagNotes.Text = "Notes";
			this.pagNotes.UseVisualStyleBackColor = true;
			// 
			// pagImage
			// 
			this.pagImage.Controls.Add(this.lblImage);
			this.pagImage.Controls.Add(this.txtImage);
			this.pagImage.Controls.Add(this.btnGetImage);
			this.pagImage.Controls.Add(this.btnClearImage);
			this.pagImage.Controls.Add(this.grpSize);
			this.pagImage.Controls.Add(this.pnlImage);
			this.pagImage.Location = new System.Drawing.Point(4, 22);
			this.pagImage.Name = "pagImage";
			this.pagImage.Padding = new System.Windows.Forms.Padding(3);
			this.pagImage.Size = new System.Drawing.Size(776, 546);
			this.pagImage.TabIndex = 6;
			this.pagImage.Text = "Image";
			this.pagImage.UseVisualStyleBackColor = true;
			// 
			// pagInvoices
			// 
			this.pagInvoices.Controls.Add(this.btnGetInvoices);
			this.pagInvoices.Controls.Add(this.btnCipForm);
			this.pagInvoices.Controls.Add(this.grdInvoices);
			this.pagInvoices.Location = new System.Drawing.Point(4, 22);
			this.pagInvoices.Name = "pagInvoices";
			this.pagInvoices.Padding = new System.Windows.Forms.Padding(3);
			this.pagInvoices.Size = new System.Drawing.Size(776, 546);
			this.pagInvoices.TabIndex = 7;
			this.pagInvoices.Text = "Invoices";
			this.pagInvoices.UseVisualStyleBackColor = true;
			// 
			// grdDetail
			// 
			this.grdDetail.BindingSource = null;
			this.grdDetail.BindingSourceMember = null;
			this.grdDetail.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdDetail.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdDetail.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdDetail.Location = new System.Drawing.Point(3, 3);
			this.grdDetail.Name = "grdDetail";
			this.grdDetail.Size = new System.Drawing.Size(770, 540);
			this.grdDetail.TabIndex = 0;
			this.grdDetail.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdDetail_InitializeLayout);
			this.grdDetail.AfterCellActivate += new System.EventHandler(this.grdDetail_AfterCellActivate);
			// 
			// lblDescription
			// 
			this.lblDescription.Location = new System.Drawing.Point(8, 13);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(105, 13);
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.BindingSource = "assetDetail";
			this.txtDescription.BindingSourceMember = "description";
			this.txtDescription.Location = new System.Drawing.Point(123, 10);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(520, 20);
			this.txtDescription.TabIndex = 1;
			// 
			// lblPurchase
			// 
			this.lblPurchase.Location = new System.Drawing.Point(8, 43);
			this.lblPurchase.Name = "lblPurchase";
			this.lblPurchase.Size = new System.Drawing.Size(105, 13);
			this.lblPurchase.Text = "Purchase Amount";
			// 
			// txtPurchase
			// 
			this.txtPurchase.BindingSource = "assetDetail";
			this.txtPurchase.BindingSourceMember = "purchase_amt";
			this.txtPurchase.Format = "c";
			this.txtPurchase.Location = new System.Drawing.Point(123, 40);
			this.txtPurchase.Name = "txtPurchase";
			this.txtPurchase.Size = new System.Drawing.Size(100, 20);
			this.txtPurchase.TabIndex = 2;
			// 
			// lblAcqDate
			// 
			this.lblAcqDate.Location = new System.Drawing.Point(8, 68);
			this.lblAcqDate.Name = "lblAcqDate";
			this.lblAcqDate.Size = new System.Drawing.Size(105, 13);
			this.lblAcqDate.Text = "Acquisition Date";
			// 
			// txtAcqDate
			// 
			this.txtAcqDate.BindingSource = "assetDetail";
			this.txtAcqDate.BindingSourceMember = "acqdate";
			this.txtAcqDate.Format = "d";
			this.txtAcqDate.Location = new System.Drawing.Point(123, 65);
			this.txtAcqDate.Name = "txtAcqDate";
			this.txtAcqDate.Size = new System.Drawing.Size(80, 20);
			this.txtAcqDate.TabIndex = 3;
			this.txtAcqDate.TextChanged += new System.EventHandler(this.txtAcqDate_TextChanged);
			this.txtAcqDate.Validated += new System.EventHandler(this.txtAcqDate_Validated);
			// 
			// lblServiceDate
			// 
			this.lblServiceDate.Location = new System.Drawing.Point(8, 93);
			this.lblServiceDate.Name = "lblServiceDate";
			this.lblServiceDate.Size = new System.Drawing.Size(105, 13);
			this.lblServiceDate.Text = "In Service Date";
			// 
			// txtServiceDate
			// 
			this.txtServiceDate.BindingSource = "assetDetail";
			this.txtServiceDate.BindingSourceMember = "servdate";
			this.txtServiceDate.Format = "d";
			this.txtServiceDate.Location = new System.Drawing.Point(123, 90);
			this.txtServiceDate.Name = "txtServiceDate";
			this.txtServiceDate.Size = new System.Drawing.Size(80, 20);
			this.txtServiceDate.TabIndex = 4;
			this.txtServiceDate.TextChanged += new System.EventHandler(this.txtServiceDate_TextChanged);
			// 
			// afoClassCode
			// 
			this.afoClassCode.BindingSource = "assetDetail";
			this.afoClassCode.BindingSourceMember = "classcode";
			this.afoClassCode.FieldNum = 41;
			this.afoClassCode.Location = new System.Drawing.Point(8, 115);
			this.afoClassCode.Name = "afoClassCode";
			this.afoClassCode.Size = new System.Drawing.Size(370, 24);
			this.afoClassCode.TabIndex = 5;
			this.afoClassCode.Validated += new System.EventHandler(this.afoClassCode_Validated);
			// 
			// afoGl
			// 
			this.afoGl.BindingSource = "assetDetail";
			this.afoGl.BindingSourceMember = "asset_gl";
			this.afoGl.FieldNum = 42;
			this.afoGl.Location = new System.Drawing.Point(8, 140);
			this.afoGl.Name = "afoGl";
			this.afoGl.Size = new System.Drawing.Size(370, 24);
			this.afoGl.TabIndex = 6;
			this.afoGl.Validated += new System.EventHandler(this.afoGl_Validated);
			// 
			// afoAccumGl
			// 
			this.afoAccumGl.BindingSource = "assetDetail";
			this.afoAccumGl.BindingSourceMember = "accum_gl";
			this.afoAccumGl.FieldNum = 43;
			this.afoAccumGl.Location = new System.Drawing.Point(8, 165);
			this.afoAccumGl.Name = "afoAccumGl";
			this.afoAccumGl.Size = new System.Drawing.Size(370, 24);
			this.afoAccumGl.TabIndex = 7;
			// 
			// afoExpenseGl
			// 
			this.afoExpenseGl.BindingSource = "assetDetail";
			this.afoExpenseGl.BindingSourceMember = "expense_gl";
			this.afoExpenseGl.Enabled = false;
			this.afoExpenseGl.FieldNum = 44;
			this.afoExpenseGl.Location = new System.Drawing.Point(8, 190);
			this.afoExpenseGl.Name = "afoExpenseGl";
			this.afoExpenseGl.Size = new System.Drawing.Size(370, 24);
			this.afoExpenseGl.TabIndex = 8;
			// 
			// afoPropType
			// 
			this.afoPropType.BindingSource = "assetDetail";
			this.afoPropType.BindingSourceMember = "propertype";
			this.afoPropType.FieldNum = 45;
			this.afoPropType.Location = new System.Drawing.Point(8, 215);
			this.afoPropType.Name = "afoPropType";
			this.afoPropType.Size = new System.Drawing.Size(370, 24);
			this.afoPropType.TabIndex = 9;
			// 
			// afoListed
			// 
			this.afoListed.BindingSource = "assetDetail";
			this.afoListed.BindingSourceMember = "listprop";
			this.afoListed.FieldNum = 46;
			this.afoListed.Location = new System.Drawing.Point(8, 240);
			this.afoListed.Name = "afoListed";
			this.afoListed.Size = new System.Drawing.Size(370, 24);
			this.afoListed.TabIndex = 10;
			// 
			// afoItcOption
			// 
			this.afoItcOption.BindingSource = "assetDetail";
			this.afoItcOption.BindingSourceMember = "itcoption";
			this.afoItcOption.FieldNum = 47;
			this.afoItcOption.Location = new System.Drawing.Point(8, 265);
			this.afoItcOption.Name = "afoItcOption";
			this.afoItcOption.Size = new System.Drawing.Size(370, 24);
			this.afoItcOption.TabIndex = 11;
			// 
			// afoItcAmount
			// 
			this.afoItcAmount.BindingSource = "assetDetail";
			this.afoItcAmount.BindingSourceMember = "itcamount";
			this.afoItcAmount.FieldNum = 48;
			this.afoItcAmount.Location = new System.Drawing.Point(8, 290);
			this.afoItcAmount.Name = "afoItcAmount";
			this.afoItcAmount.Size = new System.Drawing.Size(370, 24);
			this.afoItcAmount.TabIndex = 12;
			// 
			// afoItcRecap
			// 
			this.afoItcRecap.BindingSource = "assetDetail";
			this.afoItcRecap.BindingSourceMember = "itcrecapt";
			this.afoItcRecap.FieldNum = 49;
			this.afoItcRecap.Location = new System.Drawing.Point(8, 315);
			this.afoItcRecap.Name = "afoItcRecap";
			this.afoItcRecap.Size = new System.Drawing.Size(370, 24);
			this.afoItcRecap.TabIndex = 13;
			// 
			// afoUser1
			// 
			this.afoUser1.BindingSource = "assetDetail";
			this.afoUser1.BindingSourceMember = "user1";
			this.afoUser1.FieldNum = 1;
			this.afoUser1.Location = new System.Drawing.Point(8, 340);
			this.afoUser1.Name = "afoUser1";
			this.afoUser1.Size = new System.Drawing.Size(370, 24);
			this.afoUser1.TabIndex = 14;
			// 
			// afoUser2
			// 
			this.afoUser2.BindingSource = "assetDetail";
			this.afoUser2.BindingSourceMember = "user2";
			this.afoUser2.FieldNum = 2;
			this.afoUser2.Location = new System.Drawing.Point(8, 365);
			this.afoUser2.Name = "afoUser2";
			this.afoUser2.Size = new System.Drawing.Size(370, 24);
			this.afoUser2.TabIndex = 15;
			// 
			// afoUser3
			// 
			this.afoUser3.BindingSource = "assetDetail";
			this.afoUser3.BindingSourceMember = "user3";
			this.afoUser3.FieldNum = 3;
			this.afoUser3.Location = new System.Drawing.Point(8, 390);
			this.afoUser3.Name = "afoUser3";
			this.afoUser3.Size = new System.Drawing.Size(370, 24);
			this.afoUser3.TabIndex = 16;
			// 
			// afoUser4
			// 
			this.afoUser4.BindingSource = "assetDetail";
			this.afoUser4.BindingSourceMember = "user4";
			this.afoUser4.FieldNum = 4;
			this.afoUser4.Location = new System.Drawing.Point(8, 415);
			this.afoUser4.Name = "afoUser4";
			this.afoUser4.Size = new System.Drawing.Size(370, 24);
			this.afoUser4.TabIndex = 17;
			// 
			// afoUser5
			// 
			this.afoUser5.BindingSource = "assetDetail";
			this.afoUser5.BindingSourceMember = "user5";
			this.afoUser5.FieldNum = 5;
			this.afoUser5.Location = new System.Drawing.Point(8, 440);
			this.afoUser5.Name = "afoUser5";
			this.afoUser5.Size = new System.Drawing.Size(370, 24);
			this.afoUser5.TabIndex = 18;
			// 
			// afoUser6
			// 
			this.afoUser6.BindingSource = "assetDetail";
			this.afoUser6.BindingSourceMember = "user6";
			this.afoUser6.FieldNum = 6;
			this.afoUser6.Location = new System.Drawing.Point(392, 40);
			this.afoUser6.Name = "afoUser6";
			this.afoUser6.Size = new System.Drawing.Size(370, 24);
			this.afoUser6.TabIndex = 19;
			// 
			// afoUser7
			// 
			this.afoUser7.BindingSource = "assetDetail";
			this.afoUser7.BindingSourceMember = "user7";
			this.afoUser7.FieldNum = 7;
			this.afoUser7.Location = new System.Drawing.Point(392, 65);
			this.afoUser7.Name = "afoUser7";
			this.afoUser7.Size = new System.Drawing.Size(370, 24);
			this.afoUser7.TabIndex = 20;
			// 
			// afoUser8
			// 
			this.afoUser8.BindingSource = "assetDetail";
			this.afoUser8.BindingSourceMember = "user8";
			this.afoUser8.FieldNum = 8;
			this.afoUser8.Location = new System.Drawing.Point(392, 90);
			this.afoUser8.Name = "afoUser8";
			this.afoUser8.Size = new System.Drawing.Size(370, 24);
			this.afoUser8.TabIndex = 21;
			// 
			// afoUser9
			// 
			this.afoUser9.BindingSource = "assetDetail";
			this.afoUser9.BindingSourceMember = "user9";
			this.afoUser9.FieldNum = 9;
			this.afoUser9.Location = new System.Drawing.Point(392, 115);
			this.afoUser9.Name = "afoUser9";
			this.afoUser9.Size = new System.Drawing.Size(370, 24);
			this.afoUser9.TabIndex = 22;
			// 
			// afoUser10
			// 
			this.afoUser10.BindingSource = "assetDetail";
			this.afoUser10.BindingSourceMember = "user10";
			this.afoUser10.FieldNum = 10;
			this.afoUser10.Location = new System.Drawing.Point(392, 140);
			this.afoUser10.Name = "afoUser10";
			this.afoUser10.Size = new System.Drawing.Size(370, 24);
			this.afoUser10.TabIndex = 23;
			// 
			// afoUser11
			// 
			this.afoUser11.BindingSource = "assetDetail";
			this.afoUser11.BindingSourceMember = "user11";
			this.afoUser11.FieldNum = 11;
			this.afoUser11.Location = new System.Drawing.Point(392, 165);
			this.afoUser11.Name = "afoUser11";
			this.afoUser11.Size = new System.Drawing.Size(370, 24);
			this.afoUser11.TabIndex = 24;
			// 
			// afoUser12
			// 
			this.afoUser12.BindingSource = "assetDetail";
			this.afoUser12.BindingSourceMember = "user12";
			this.afoUser12.FieldNum = 12;
			this.afoUser12.Location = new System.Drawing.Point(392, 190);
			this.afoUser12.Name = "afoUser12";
			this.afoUser12.Size = new System.Drawing.Size(370, 24);
			this.afoUser12.TabIndex = 25;
			// 
			// afoUser13
			// 
			this.afoUser13.BindingSource = "assetDetail";
			this.afoUser13.BindingSourceMember = "user13";
			this.afoUser13.FieldNum = 13;
			this.afoUser13.Location = new System.Drawing.Point(392, 215);
			this.afoUser13.Name = "afoUser13";
			this.afoUser13.Size = new System.Drawing.Size(370, 24);
			this.afoUser13.TabIndex = 26;
			// 
			// afoUser14
			// 
			this.afoUser14.BindingSource = "assetDetail";
			this.afoUser14.BindingSourceMember = "user14";
			this.afoUser14.FieldNum = 14;
			this.afoUser14.Location = new System.Drawing.Point(392, 240);
			this.afoUser14.Name = "afoUser14";
			this.afoUser14.Size = new System.Drawing.Size(370, 24);
			this.afoUser14.TabIndex = 27;
			// 
			// afoUser15
			// 
			this.afoUser15.BindingSource = "assetDetail";
			this.afoUser15.BindingSourceMember = "user15";
			this.afoUser15.FieldNum = 15;
			this.afoUser15.Location = new System.Drawing.Point(392, 265);
			this.afoUser15.Name = "afoUser15";
			this.afoUser15.Size = new System.Drawing.Size(370, 24);
			this.afoUser15.TabIndex = 28;
			// 
			// afoUser16
			// 
			this.afoUser16.BindingSource = "assetDetail";
			this.afoUser16.BindingSourceMember = "user16";
			this.afoUser16.FieldNum = 16;
			this.afoUser16.Location = new System.Drawing.Point(392, 290);
			this.afoUser16.Name = "afoUser16";
			this.afoUser16.Size = new System.Drawing.Size(370, 24);
			this.afoUser16.TabIndex = 29;
			// 
			// afoUser17
			// 
			this.afoUser17.BindingSource = "assetDetail";
			this.afoUser17.BindingSourceMember = "user17";
			this.afoUser17.FieldNum = 17;
			this.afoUser17.Location = new System.Drawing.Point(392, 315);
			this.afoUser17.Name = "afoUser17";
			this.afoUser17.Size = new System.Drawing.Size(370, 24);
			this.afoUser17.TabIndex = 30;
			// 
			// afoUser18
			// 
			this.afoUser18.BindingSource = "assetDetail";
			this.afoUser18.BindingSourceMember = "user18";
			this.afoUser18.FieldNum = 18;
			this.afoUser18.Location = new System.Drawing.Point(392, 340);
			this.afoUser18.Name = "afoUser18";
			this.afoUser18.Size = new System.Drawing.Size(370, 24);
			this.afoUser18.TabIndex = 31;
			// 
			// afoUser19
			// 
			this.afoUser19.BindingSource = "assetDetail";
			this.afoUser19.BindingSourceMember = "user19";
			this.afoUser19.FieldNum = 19;
			this.afoUser19.Location = new System.Drawing.Point(392, 365);
			this.afoUser19.Name = "afoUser19";
			this.afoUser19.Size = new System.Drawing.Size(370, 24);
			this.afoUser19.TabIndex = 32;
			// 
			// afoUser20
			// 
			this.afoUser20.BindingSource = "assetDetail";
			this.afoUser20.BindingSourceMember = "user20";
			this.afoUser20.FieldNum = 20;
			this.afoUser20.Location = new System.Drawing.Point(392, 390);
			this.afoUser20.Name = "afoUser20";
			this.afoUser20.Size = new System.Drawing.Size(370, 24);
			this.afoUser20.TabIndex = 33;
			// 
			// afoUser21
			// 
			this.afoUser21.BindingSource = "assetDetail";
			this.afoUser21.BindingSourceMember = "user21";
			this.afoUser21.FieldNum = 21;
			this.afoUser21.Location = new System.Drawing.Point(392, 415);
			this.afoUser21.Name = "afoUser21";
			this.afoUser21.Size = new System.Drawing.Size(370, 24);
			this.afoUser21.TabIndex = 34;
			// 
			// afoUser22
			// 
			this.afoUser22.BindingSource = "assetDetail";
			this.afoUser22.BindingSourceMember = "user22";
			this.afoUser22.FieldNum = 22;
			this.afoUser22.Location = new System.Drawing.Point(392, 440);
			this.afoUser22.Name = "afoUser22";
			this.afoUser22.Size = new System.Drawing.Size(370, 24);
			this.afoUser22.TabIndex = 35;
			// 
			// pnlBooks
			// 
			this.pnlBooks.AutoScroll = true;
			this.pnlBooks.Controls.Add(this.lblAsofdate);
			this.pnlBooks.Controls.Add(this.lblAsofdate2);
			this.pnlBooks.Controls.Add(this.PurchasePriceLabel);
			this.pnlBooks.Controls.Add(this.DepreciationMethodLabel);
			this.pnlBooks.Controls.Add(this.DepreciationDateLabel);
			this.pnlBooks.Controls.Add(this.LifeYearsLabel);
			this.pnlBooks.Controls.Add(this.LifeMonthsLabel);
			this.pnlBooks.Controls.Add(this.Section179Label);
			this.pnlBooks.Controls.Add(this.SalvageValueLabel);
			this.pnlBooks.Controls.Add(this.AdjToBasisLabel);
			this.pnlBooks.Controls.Add(this.BusinessUseLabel);
			this.pnlBooks.Controls.Add(this.FirstYearLabel);
			this.pnlBooks.Controls.Add(this.AdjToDepreLabel);
			this.pnlBooks.Controls.Add(this.AdjDate);
			this.pnlBooks.Controls.Add(this.PriorLabel);
			this.pnlBooks.Controls.Add(this.CurrentLabel);
			this.pnlBooks.Controls.Add(this.TotalLabel);
			this.pnlBooks.Controls.Add(this.NetLabel);
			this.pnlBooks.Controls.Add(this.bookObjectA1);
			this.pnlBooks.Controls.Add(this.bookObjectB1);
			this.pnlBooks.Controls.Add(this.bookObjectC1);
			this.pnlBooks.Controls.Add(this.bookObjectD1);
			this.pnlBooks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlBooks.Location = new System.Drawing.Point(3, 3);
			this.pnlBooks.Name = "pnlBooks";
			this.pnlBooks.Size = new System.Drawing.Size(770, 540);
			// 
			// lblAsofdate
			// 
			this.lblAsofdate.Location = new System.Drawing.Point(8, 13);
			this.lblAsofdate.Name = "lblAsofdate";
			this.lblAsofdate.Size = new System.Drawing.Size(40, 13);
			this.lblAsofdate.Text = "As of:";
			// 
			// lblAsofdate2
			// 
			this.lblAsofdate2.Location = new System.Drawing.Point(50, 13);
			this.lblAsofdate2.Name = "lblAsofdate2";
			this.lblAsofdate2.Size = new System.Drawing.Size(90, 13);
			this.lblAsofdate2.Text = " ";
			// 
			// PurchasePriceLabel
			// 
			this.PurchasePriceLabel.Location = new System.Drawing.Point(8, 41);
			this.PurchasePriceLabel.Name = "PurchasePriceLabel";
			this.PurchasePriceLabel.Size = new System.Drawing.Size(130, 13);
			this.PurchasePriceLabel.Text = "Purchase Price";
			// 
			// DepreciationMethodLabel
			// 
			this.DepreciationMethodLabel.Location = new System.Drawing.Point(8, 63);
			this.DepreciationMethodLabel.Name = "DepreciationMethodLabel";
			this.DepreciationMethodLabel.Size = new System.Drawing.Size(130, 13);
			this.DepreciationMethodLabel.Text = "Depreciation Method";
			// 
			// DepreciationDateLabel
			// 
			this.DepreciationDateLabel.Location = new System.Drawing.Point(8, 85);
			this.DepreciationDateLabel.Name = "DepreciationDateLabel";
			this.DepreciationDateLabel.Size = new System.Drawing.Size(130, 13);
			this.DepreciationDateLabel.Text = "Depreciation Date";
			// 
			// LifeYearsLabel
			// 
			this.LifeYearsLabel.Location = new System.Drawing.Point(8, 107);
			this.LifeYearsLabel.Name = "LifeYearsLabel";
			this.LifeYearsLabel.Size = new System.Drawing.Size(130, 13);
			this.LifeYearsLabel.Text = "Life Years";
			// 
			// LifeMonthsLabel
			// 
			this.LifeMonthsLabel.Location = new System.Drawing.Point(8, 129);
			this.LifeMonthsLabel.Name = "LifeMonthsLabel";
			this.LifeMonthsLabel.Size = new System.Drawing.Size(130, 13);
			this.LifeMonthsLabel.Text = "Life Months";
			// 
			// Section179Label
			// 
			this.Section179Label.Location = new System.Drawing.Point(8, 151);
			this.Section179Label.Name = "Section179Label";
			this.Section179Label.Size = new System.Drawing.Size(130, 13);
			this.Section179Label.Text = "Section 179";
			// 
			// SalvageValueLabel
			// 
			this.SalvageValueLabel.Location = new System.Drawing.Point(8, 173);
			this.SalvageValueLabel.Name = "SalvageValueLabel";
			this.SalvageValueLabel.Size = new System.Drawing.Size(130, 13);
			this.SalvageValueLabel.Text = "Salvage Value";
			// 
			// AdjToBasisLabel
			// 
			this.AdjToBasisLabel.Location = new System.Drawing.Point(8, 195);
			this.AdjToBasisLabel.Name = "AdjToBasisLabel";
			this.AdjToBasisLabel.Size = new System.Drawing.Size(130, 13);
			this.AdjToBasisLabel.Text = "Adjustment to Basis";
			// 
			// BusinessUseLabel
			// 
			this.BusinessUseLabel.Location = new System.Drawing.Point(8, 217);
			this.BusinessUseLabel.Name = "BusinessUseLabel";
			this.BusinessUseLabel.Size = new System.Drawing.Size(130, 13);
			this.BusinessUseLabel.Text = "Business Use %";
			// 
			// FirstYearLabel
			// 
			this.FirstYearLabel.Location = new System.Drawing.Point(8, 239);
			this.FirstYearLabel.Name = "FirstYearLabel";
			this.FirstYearLabel.Size = new System.Drawing.Size(130, 13);
			this.FirstYearLabel.Text = "First Year Convention";
			// 
			// AdjToDepreLabel
			// 
			this.AdjToDepreLabel.Location = new System.Drawing.Point(8, 261);
			this.AdjToDepreLabel.Name = "AdjToDepreLabel";
			this.AdjToDepreLabel.Size = new System.Drawing.Size(130, 13);
			this.AdjToDepreLabel.Text = "Adjust Depreciation";
			// 
			// AdjDate
			// 
			this.AdjDate.Location = new System.Drawing.Point(8, 283);
			this.AdjDate.Name = "AdjDate";
			this.AdjDate.Size = new System.Drawing.Size(130, 13);
			this.AdjDate.Text = "Adjustment Date";
			// 
			// PriorLabel
			// 
			this.PriorLabel.Location = new System.Drawing.Point(8, 308);
			this.PriorLabel.Name = "PriorLabel";
			this.PriorLabel.Size = new System.Drawing.Size(130, 13);
			this.PriorLabel.Text = "Prior Depreciation";
			// 
			// CurrentLabel
			// 
			this.CurrentLabel.Location = new System.Drawing.Point(8, 333);
			this.CurrentLabel.Name = "CurrentLabel";
			this.CurrentLabel.Size = new System.Drawing.Size(130, 13);
			this.CurrentLabel.Text = "Current Depreciation";
			// 
			// TotalLabel
			// 
			this.TotalLabel.Location = new System.Drawing.Point(8, 358);
			this.TotalLabel.Name = "TotalLabel";
			this.TotalLabel.Size = new System.Drawing.Size(130, 13);
			this.TotalLabel.Text = "Total Depreciation";
			// 
			// NetLabel
			// 
			this.NetLabel.Location = new System.Drawing.Point(8, 383);
			this.NetLabel.Name = "NetLabel";
			this.NetLabel.Size = new System.Drawing.Size(130, 13);
			this.NetLabel.Text = "Net Book Value";
			// 
			// bookObjectA1
			// 
			this.bookObjectA1.BookNum = 1;
			this.bookObjectA1.Location = new System.Drawing.Point(145, 8);
			this.bookObjectA1.Name = "bookObjectA1";
			this.bookObjectA1.Size = new System.Drawing.Size(104, 400);
			this.bookObjectA1.TabIndex = 0;
			// 
			// bookObjectB1
			// 
			this.bookObjectB1.BookNum = 2;
			this.bookObjectB1.Location = new System.Drawing.Point(260, 8);
			this.bookObjectB1.Name = "bookObjectB1";
			this.bookObjectB1.Size = new System.Drawing.Size(104, 400);
			this.bookObjectB1.TabIndex = 1;
			// 
			// bookObjectC1
			// 
			this.bookObjectC1.BookNum = 3;
			this.bookObjectC1.Location = new System.Drawing.Point(375, 8);
			this.bookObjectC1.Name = "bookObjectC1";
			this.bookObjectC1.Size = new System.Drawing.Size(104, 400);
			this.bookObjectC1.TabIndex = 2;
			// 
			// bookObjectD1
			// 
			this.bookObjectD1.BookNum = 4;
			this.bookObjectD1.Location = new System.Drawing.Point(490, 8);
			this.bookObjectD1.Name = "bookObjectD1";
			this.bookObjectD1.Size = new System.Drawing.Size(104, 400);
			this.bookObjectD1.TabIndex = 3;
			// 
			// grpSchedules
			// 
			this.grpSchedules.Controls.Add(this.rdbSched1);
			this.grpSchedules.Controls.Add(this.rdbSched2);
			this.grpSchedules.Controls.Add(this.rdbSched3);
			this.grpSchedules.Controls.Add(this.rdbSched4);
			this.grpSchedules.Location = new System.Drawing.Point(8, 6);
			this.grpSchedules.Name = "grpSchedules";
			this.grpSchedules.Size = new System.Drawing.Size(600, 42);
			this.grpSchedules.TabIndex = 0;
			this.grpSchedules.TabStop = false;
			this.grpSchedules.Text = "Depreciation Detail";
			// 
			// rdbSched1
			// 
			this.rdbSched1.Enabled = !ALVERO.Briravel.Business.appSettings.SchedInactive1;
			this.rdbSched1.Location = new System.Drawing.Point(10, 16);
			this.rdbSched1.Name = "rdbSched1";
			this.rdbSched1.Size = new System.Drawing.Size(140, 20);
			this.rdbSched1.TabIndex = 0;
			this.rdbSched1.Text = ALVERO.Briravel.Business.appSettings.SchedName1;
			this.rdbSched1.CheckedChanged += new System.EventHandler(this.rdbSched1_CheckedChanged);
			// 
			// rdbSched2
			// 
			this.rdbSched2.Enabled = !ALVERO.Briravel.Business.appSettings.SchedInactive2;
			this.rdbSched2.Location = new System.Drawing.Point(155, 16);
			this.rdbSched2.Name = "rdbSched2";
			this.rdbSched2.Size = new System.Drawing.Size(140, 20);
			this.rdbSched2.TabIndex = 1;
			this.rdbSched2.Text = ALVERO.Briravel.Business.appSettings.SchedName2;
			this.rdbSched2.CheckedChanged += new System.EventHandler(this.rdbSched2_CheckedChanged);
			// 
			// rdbSched3
			// 
			this.rdbSched3.Enabled = !ALVERO.Briravel.Business.appSettings.SchedInactive3;
			this.rdbSched3.Location = new System.Drawing.Point(300, 16);
			this.rdbSched3.Name = "rdbSched3";
			this.rdbSched3.Size = new System.Drawing.Size(140, 20);
			this.rdbSched3.TabIndex = 2;
			this.rdbSched3.Text = ALVERO.Briravel.Business.appSettings.SchedName3;
			this.rdbSched3.CheckedChanged += new System.EventHandler(this.rdbSched3_CheckedChanged);
			// 
			// rdbSched4
			// 
			this.rdbSched4.Enabled = !ALVERO.Briravel.Business.appSettings.SchedInactive4;
			this.rdbSched4.Location = new System.Drawing.Point(445, 16);
			this.rdbSched4.Name = "rdbSched4";
			this.rdbSched4.Size = new System.Drawing.Size(140, 20);
			this.rdbSched4.TabIndex = 3;
			this.rdbSched4.Text = ALVERO.Briravel.Business.appSettings.SchedName4;
			this.rdbSched4.CheckedChanged += new System.EventHandler(this.rdbSched4_CheckedChanged);
			// 
			// pnlPeriods
			// 
			this.pnlPeriods.Controls.Add(this.lblPeriod);
			this.pnlPeriods.Controls.Add(this.lblPeriod1);
			this.pnlPeriods.Controls.Add(this.lblPeriod2);
			this.pnlPeriods.Controls.Add(this.lblPeriod3);
			this.pnlPeriods.Controls.Add(this.lblPeriod4);
			this.pnlPeriods.Controls.Add(this.lblPeriod5);
			this.pnlPeriods.Controls.Add(this.lblPeriod6);
			this.pnlPeriods.Controls.Add(this.lblPeriod7);
			this.pnlPeriods.Controls.Add(this.lblPeriod8);
			this.pnlPeriods.Controls.Add(this.lblPeriod9);
			this.pnlPeriods.Controls.Add(this.lblPeriod10);
			this.pnlPeriods.Controls.Add(this.lblPeriod11);
			this.pnlPeriods.Controls.Add(this.lblPeriod12);
			this.pnlPeriods.Controls.Add(this.lblPeriod13);
			this.pnlPeriods.Controls.Add(this.lblAnnual);
			this.pnlPeriods.Controls.Add(this.lblCumulative);
			this.pnlPeriods.Controls.Add(this.lblRemaining);
			this.pnlPeriods.Location = new System.Drawing.Point(8, 50);
			this.pnlPeriods.Name = "pnlPeriods";
			this.pnlPeriods.Size = new System.Drawing.Size(760, 18);
			this.pnlPeriods.Visible = false;
			// 
			// lblPeriod
			// 
			this.lblPeriod.Location = new System.Drawing.Point(0, 2);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(60, 13);
			this.lblPeriod.Text = "Period";
			// 
			// lblPeriod1
			// 
			this.lblPeriod1.Location = new System.Drawing.Point(64, 2);
			this.lblPeriod1.Name = "lblPeriod1";
			this.lblPeriod1.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod1.Text = "1";
			// 
			// lblPeriod2
			// 
			this.lblPeriod2.Location = new System.Drawing.Point(102, 2);
			this.lblPeriod2.Name = "lblPeriod2";
			this.lblPeriod2.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod2.Text = "2";
			// 
			// lblPeriod3
			// 
			this.lblPeriod3.Location = new System.Drawing.Point(140, 2);
			this.lblPeriod3.Name = "lblPeriod3";
			this.lblPeriod3.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod3.Text = "3";
			// 
			// lblPeriod4
			// 
			this.lblPeriod4.Location = new System.Drawing.Point(178, 2);
			this.lblPeriod4.Name = "lblPeriod4";
			this.lblPeriod4.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod4.Text = "4";
			// 
			// lblPeriod5
			// 
			this.lblPeriod5.Location = new System.Drawing.Point(216, 2);
			this.lblPeriod5.Name = "lblPeriod5";
			this.lblPeriod5.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod5.Text = "5";
			// 
			// lblPeriod6
			// 
			this.lblPeriod6.Location = new System.Drawing.Point(254, 2);
			this.lblPeriod6.Name = "lblPeriod6";
			this.lblPeriod6.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod6.Text = "6";
			// 
			// lblPeriod7
			// 
			this.lblPeriod7.Location = new System.Drawing.Point(292, 2);
			this.lblPeriod7.Name = "lblPeriod7";
			this.lblPeriod7.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod7.Text = "7";
			// 
			// lblPeriod8
			// 
			this.lblPeriod8.Location = new System.Drawing.Point(330, 2);
			this.lblPeriod8.Name = "lblPeriod8";
			this.lblPeriod8.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod8.Text = "8";
			// 
			// lblPeriod9
			// 
			this.lblPeriod9.Location = new System.Drawing.Point(368, 2);
			this.lblPeriod9.Name = "lblPeriod9";
			this.lblPeriod9.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod9.Text = "9";
			// 
			// lblPeriod10
			// 
			this.lblPeriod10.Location = new System.Drawing.Point(406, 2);
			this.lblPeriod10.Name = "lblPeriod10";
			this.lblPeriod10.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod10.Text = "10";
			// 
			// lblPeriod11
			// 
			this.lblPeriod11.Location = new System.Drawing.Point(444, 2);
			this.lblPeriod11.Name = "lblPeriod11";
			this.lblPeriod11.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod11.Text = "11";
			// 
			// lblPeriod12
			// 
			this.lblPeriod12.Location = new System.Drawing.Point(482, 2);
			this.lblPeriod12.Name = "lblPeriod12";
			this.lblPeriod12.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod12.Text = "12";
			// 
			// lblPeriod13
			// 
			this.lblPeriod13.Location = new System.Drawing.Point(520, 2);
			this.lblPeriod13.Name = "lblPeriod13";
			this.lblPeriod13.Size = new System.Drawing.Size(34, 13);
			this.lblPeriod13.Text = "13";
			this.lblPeriod13.Visible = false;
			// 
			// lblAnnual
			// 
			this.lblAnnual.Location = new System.Drawing.Point(558, 2);
			this.lblAnnual.Name = "lblAnnual";
			this.lblAnnual.Size = new System.Drawing.Size(60, 13);
			this.lblAnnual.Text = "Annual";
			// 
			// lblCumulative
			// 
			this.lblCumulative.Location = new System.Drawing.Point(622, 2);
			this.lblCumulative.Name = "lblCumulative";
			this.lblCumulative.Size = new System.Drawing.Size(60, 13);
			this.lblCumulative.Text = "Cumulative";
			// 
			// lblRemaining
			// 
			this.lblRemaining.Location = new System.Drawing.Point(686, 2);
			this.lblRemaining.Name = "lblRemaining";
			this.lblRemaining.Size = new System.Drawing.Size(60, 13);
			this.lblRemaining.Text = "Remaining";
			// 
			// grdDepreciation
			// 
			this.grdDepreciation.BindingSource = null;
			this.grdDepreciation.BindingSourceMember = null;
			this.grdDepreciation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grdDepreciation.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdDepreciation.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdDepreciation.Location = new System.Drawing.Point(8, 56);
			this.grdDepreciation.Name = "grdDepreciation";
			this.grdDepreciation.Size = new System.Drawing.Size(760, 482);
			this.grdDepreciation.TabIndex = 1;
			// 
			// pnlTransfers
			// 
			this.pnlTransfers.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlTransfers.Controls.Add(this.lblTransfers);
			this.pnlTransfers.Controls.Add(this.lblTranAsset);
			this.pnlTransfers.Controls.Add(this.lblTranDate);
			this.pnlTransfers.Controls.Add(this.lblTranAmount);
			this.pnlTransfers.Controls.Add(this.lblTranFrom);
			this.pnlTransfers.Controls.Add(this.lnkOriginal);
			this.pnlTransfers.Controls.Add(this.txtTranFromDate);
			this.pnlTransfers.Controls.Add(this.txtTranFromAmount);
			this.pnlTransfers.Controls.Add(this.lblComplete);
			this.pnlTransfers.Controls.Add(this.lblTranTo);
			this.pnlTransfers.Controls.Add(this.lnkPartial);
			this.pnlTransfers.Controls.Add(this.txtTranToDate);
			this.pnlTransfers.Controls.Add(this.txtTranToAmount);
			this.pnlTransfers.Controls.Add(this.lblOriginal);
			this.pnlTransfers.Controls.Add(this.lnkRemainder);
			this.pnlTransfers.Location = new System.Drawing.Point(8, 8);
			this.pnlTransfers.Name = "pnlTransfers";
			this.pnlTransfers.Size = new System.Drawing.Size(740, 104);
			// 
			// lblTransfers
			// 
			this.lblTransfers.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblTransfers.Location = new System.Drawing.Point(8, 6);
			this.lblTransfers.Name = "lblTransfers";
			this.lblTransfers.Size = new System.Drawing.Size(100, 13);
			this.lblTransfers.Text = "Transfers";
			// 
			// lblTranAsset
			// 
			this.lblTranAsset.Location = new System.Drawing.Point(110, 28);
			this.lblTranAsset.Name = "lblTranAsset";
			this.lblTranAsset.Size = new System.Drawing.Size(100, 13);
			this.lblTranAsset.Text = "Asset";
			// 
			// lblTranDate
			// 
			this.lblTranDate.Location = new System.Drawing.Point(220, 28);
			this.lblTranDate.Name = "lblTranDate";
			this.lblTranDate.Size = new System.Drawing.Size(100, 13);
			this.lblTranDate.Text = "Date";
			// 
			// lblTranAmount
			// 
			this.lblTranAmount.Location = new System.Drawing.Point(330, 28);
			this.lblTranAmount.Name = "lblTranAmount";
			this.lblTranAmount.Size = new System.Drawing.Size(100, 13);
			this.lblTranAmount.Text = "Amount";
			// 
			// lblTranFrom
			// 
			this.lblTranFrom.Location = new System.Drawing.Point(8, 52);
			this.lblTranFrom.Name = "lblTranFrom";
			this.lblTranFrom.Size = new System.Drawing.Size(100, 13);
			this.lblTranFrom.Text = "From";
			// 
			// lnkOriginal
			// 
			this.lnkOriginal.Location = new System.Drawing.Point(110, 52);
			this.lnkOriginal.Name = "lnkOriginal";
			this.lnkOriginal.Size = new System.Drawing.Size(100, 13);
			this.lnkOriginal.TabStop = true;
			this.lnkOriginal.Click += new System.EventHandler(this.lnkOriginal_Click);
			// 
			// txtTranFromDate
			// 
			this.txtTranFromDate.Location = new System.Drawing.Point(220, 49);
			this.txtTranFromDate.Name = "txtTranFromDate";
			this.txtTranFromDate.ReadOnly = true;
			this.txtTranFromDate.Size = new System.Drawing.Size(100, 20);
			this.txtTranFromDate.TabStop = false;
			// 
			// txtTranFromAmount
			// 
			this.txtTranFromAmount.Location = new System.Drawing.Point(330, 49);
			this.txtTranFromAmount.Name = "txtTranFromAmount";
			this.txtTranFromAmount.ReadOnly = true;
			this.txtTranFromAmount.Size = new System.Drawing.Size(100, 20);
			this.txtTranFromAmount.TabStop = false;
			// 
			// lblComplete
			// 
			this.lblComplete.Location = new System.Drawing.Point(450, 52);
			this.lblComplete.Name = "lblComplete";
			this.lblComplete.Size = new System.Drawing.Size(120, 13);
			this.lblComplete.Text = "";
			// 
			// lblTranTo
			// 
			this.lblTranTo.Location = new System.Drawing.Point(8, 78);
			this.lblTranTo.Name = "lblTranTo";
			this.lblTranTo.Size = new System.Drawing.Size(100, 13);
			this.lblTranTo.Text = "To";
			// 
			// lnkPartial
			// 
			this.lnkPartial.Location = new System.Drawing.Point(110, 78);
			this.lnkPartial.Name = "lnkPartial";
			this.lnkPartial.Size = new System.Drawing.Size(100, 13);
			this.lnkPartial.TabStop = true;
			this.lnkPartial.Click += new System.EventHandler(this.lnkPartial_Click);
			// 
			// txtTranToDate
			// 
			this.txtTranToDate.Location = new System.Drawing.Point(220, 75);
			this.txtTranToDate.Name = "txtTranToDate";
			this.txtTranToDate.ReadOnly = true;
			this.txtTranToDate.Size = new System.Drawing.Size(100, 20);
			this.txtTranToDate.TabStop = false;
			// 
			// txtTranToAmount
			// 
			this.txtTranToAmount.Location = new System.Drawing.Point(330, 75);
			this.txtTranToAmount.Name = "txtTranToAmount";
			this.txtTranToAmount.ReadOnly = true;
			this.txtTranToAmount.Size = new System.Drawing.Size(100, 20);
			this.txtTranToAmount.TabStop = false;
			// 
			// lblOriginal
			// 
			this.lblOriginal.Location = new System.Drawing.Point(450, 78);
			this.lblOriginal.Name = "lblOriginal";
			this.lblOriginal.Size = new System.Drawing.Size(60, 13);
			this.lblOriginal.Text = "";
			// 
			// lnkRemainder
			// 
			this.lnkRemainder.Location = new System.Drawing.Point(520, 78);
			this.lnkRemainder.Name = "lnkRemainder";
			this.lnkRemainder.Size = new System.Drawing.Size(100, 13);
			this.lnkRemainder.TabStop = true;
			this.lnkRemainder.Click += new System.EventHandler(this.lnkRemainder_Click);
			// 
			// mmPanel1
			// 
			this.mmPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.mmPanel1.Controls.Add(this.lblDisposals);
			this.mmPanel1.Controls.Add(this.lblDispAsset);
			this.mmPanel1.Controls.Add(this.lblDispDate);
			this.mmPanel1.Controls.Add(this.lblProceeds);
			this.mmPanel1.Controls.Add(this.lblMethod);
			this.mmPanel1.Controls.Add(this.lblDispFrom);
			this.mmPanel1.Controls.Add(this.lnkDispFrom);
			this.mmPanel1.Controls.Add(this.txtDispDate);
			this.mmPanel1.Controls.Add(this.txtProceeds);
			this.mmPanel1.Controls.Add(this.txtMethod);
			this.mmPanel1.Controls.Add(this.lblPartial);
			this.mmPanel1.Controls.Add(this.lblDispTo);
			this.mmPanel1.Controls.Add(this.lnkDispTo);
			this.mmPanel1.Controls.Add(this.lblPartial2);
			this.mmPanel1.Location = new System.Drawing.Point(8, 120);
			this.mmPanel1.Name = "mmPanel1";
			this.mmPanel1.Size = new System.Drawing.Size(740, 104);
			// 
			// lblDisposals
			// 
			this.lblDisposals.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDisposals.Location = new System.Drawing.Point(8, 6);
			this.lblDisposals.Name = "lblDisposals";
			this.lblDisposals.Size = new System.Drawing.Size(100, 13);
			this.lblDisposals.Text = "Disposals";
			// 
			// lblDispAsset
			// 
			this.lblDispAsset.Location = new System.Drawing.Point(110, 28);
			this.lblDispAsset.Name = "lblDispAsset";
			this.lblDispAsset.Size = new System.Drawing.Size(100, 13);
			this.lblDispAsset.Text = "Asset";
			// 
			// lblDispDate
			// 
			this.lblDispDate.Location = new System.Drawing.Point(220, 28);
			this.lblDispDate.Name = "lblDispDate";
			this.lblDispDate.Size = new System.Drawing.Size(100, 13);
			this.lblDispDate.Text = "Date";
			// 
			// lblProceeds
			// 
			this.lblProceeds.Location = new System.Drawing.Point(330, 28);
			this.lblProceeds.Name = "lblProceeds";
			this.lblProceeds.Size = new System.Drawing.Size(100, 13);
			this.lblProceeds.Text = "Proceeds";
			// 
			// lblMethod
			// 
			this.lblMethod.Location = new System.Drawing.Point(440, 28);
			this.lblMethod.Name = "lblMethod";
			this.lblMethod.Size = new System.Drawing.Size(100, 13);
			this.lblMethod.Text = "Method";
			// 
			// lblDispFrom
			// 
			this.lblDispFrom.Location = new System.Drawing.Point(8, 52);
			this.lblDispFrom.Name = "lblDispFrom";
			this.lblDispFrom.Size = new System.Drawing.Size(100, 13);
			this.lblDispFrom.Text = "From";
			// 
			// lnkDispFrom
			// 
			this.lnkDispFrom.Location = new System.Drawing.Point(110, 52);
			this.lnkDispFrom.Name = "lnkDispFrom";
			this.lnkDispFrom.Size = new System.Drawing.Size(100, 13);
			this.lnkDispFrom.TabStop = true;
			this.lnkDispFrom.Click += new System.EventHandler(this.lnkDispFrom_Click);
			// 
			// txtDispDate
			// 
			this.txtDispDate.Location = new System.Drawing.Point(220, 49);
			this.txtDispDate.Name = "txtDispDate";
			this.txtDispDate.ReadOnly = true;
			this.txtDispDate.Size = new System.Drawing.Size(100, 20);
			this.txtDispDate.TabStop = false;
			// 
			// txtProceeds
			// 
			this.txtProceeds.Location = new System.Drawing.Point(330, 49);
			this.txtProceeds.Name = "txtProceeds";
			this.txtProceeds.ReadOnly = true;
			this.txtProceeds.Size = new System.Drawing.Size(100, 20);
			this.txtProceeds.TabStop = false;
			// 
			// txtMethod
			// 
			this.txtMethod.Location = new System.Drawing.Point(440, 49);
			this.txtMethod.Name = "txtMethod";
			this.txtMethod.ReadOnly = true;
			this.txtMethod.Size = new System.Drawing.Size(60, 20);
			this.txtMethod.TabStop = false;
			// 
			// lblPartial
			// 
			this.lblPartial.Location = new System.Drawing.Point(520, 52);
			this.lblPartial.Name = "lblPartial";
			this.lblPartial.Size = new System.Drawing.Size(120, 13);
			this.lblPartial.Text = "";
			// 
			// lblDispTo
			// 
			this.lblDispTo.Location = new System.Drawing.Point(8, 78);
			this.lblDispTo.Name = "lblDispTo";
			this.lblDispTo.Size = new System.Drawing.Size(100, 13);
			this.lblDispTo.Text = "To";
			// 
			// lnkDispTo
			// 
			this.lnkDispTo.Location = new System.Drawing.Point(110, 78);
			this.lnkDispTo.Name = "lnkDispTo";
			this.lnkDispTo.Size = new System.Drawing.Size(100, 13);
			this.lnkDispTo.TabStop = true;
			this.lnkDispTo.Click += new System.EventHandler(this.lnkDispTo_Click);
			// 
			// lblPartial2
			// 
			this.lblPartial2.Location = new System.Drawing.Point(520, 78);
			this.lblPartial2.Name = "lblPartial2";
			this.lblPartial2.Size = new System.Drawing.Size(120, 13);
			this.lblPartial2.Text = "";
			// 
			// pnlBonus
			// 
			this.pnlBonus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBonus.Controls.Add(this.lblBonus);
			this.pnlBonus.Controls.Add(this.lblBonusDate);
			this.pnlBonus.Controls.Add(this.txtBonusDate);
			this.pnlBonus.Controls.Add(this.lblBonusAmount);
			this.pnlBonus.Controls.Add(this.txtBonusAmount);
			this.pnlBonus.Controls.Add(this.lblBonusMethod);
			this.pnlBonus.Controls.Add(this.txtBonusMethod);
			this.pnlBonus.Name = "pnlBonus";
			this.pnlBonus.Visible = false;
			this.pnlBonus.Location = new System.Drawing.Point(8, 232);
			this.pnlBonus.Size = new System.Drawing.Size(740, 80);
			// 
			// lblBonus
			// 
			this.lblBonus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblBonus.Location = new System.Drawing.Point(8, 6);
			this.lblBonus.Name = "lblBonus";
			this.lblBonus.Size = new System.Drawing.Size(100, 13);
			this.lblBonus.Text = "Bonus";
			// 
			// lblBonusDate
			// 
			this.lblBonusDate.Location = new System.Drawing.Point(8, 32);
			this.lblBonusDate.Name = "lblBonusDate";
			this.lblBonusDate.Size = new System.Drawing.Size(60, 13);
			this.lblBonusDate.Text = "Date";
			// 
			// txtBonusDate
			// 
			this.txtBonusDate.Location = new System.Drawing.Point(70, 29);
			this.txtBonusDate.Name = "txtBonusDate";
			this.txtBonusDate.ReadOnly = true;
			this.txtBonusDate.Size = new System.Drawing.Size(100, 20);
			this.txtBonusDate.TabStop = false;
			// 
			// lblBonusAmount
			// 
			this.lblBonusAmount.Location = new System.Drawing.Point(190, 32);
			this.lblBonusAmount.Name = "lblBonusAmount";
			this.lblBonusAmount.Size = new System.Drawing.Size(60, 13);
			this.lblBonusAmount.Text = "Amount";
			// 
			// txtBonusAmount
			// 
			this.txtBonusAmount.Location = new System.Drawing.Point(252, 29);
			this.txtBonusAmount.Name = "txtBonusAmount";
			this.txtBonusAmount.ReadOnly = true;
			this.txtBonusAmount.Size = new System.Drawing.Size(100, 20);
			this.txtBonusAmount.TabStop = false;
			// 
			// lblBonusMethod
			// 
			this.lblBonusMethod.Location = new System.Drawing.Point(372, 32);
			this.lblBonusMethod.Name = "lblBonusMethod";
			this.lblBonusMethod.Size = new System.Drawing.Size(60, 13);
			this.lblBonusMethod.Text = "Method";
			// 
			// txtBonusMethod
			// 
			this.txtBonusMethod.Location = new System.Drawing.Point(434, 29);
			this.txtBonusMethod.Name = "txtBonusMethod";
			this.txtBonusMethod.ReadOnly = true;
			this.txtBonusMethod.Size = new System.Drawing.Size(100, 20);
			this.txtBonusMethod.TabStop = false;
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.BindingSource = "assetDetail";
			this.txtNotes.BindingSourceMember = "notes";
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Location = new System.Drawing.Point(3, 3);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(770, 540);
			this.txtNotes.TabIndex = 0;
			// 
			// lblImage
			// 
			this.lblImage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblImage.Location = new System.Drawing.Point(9, 13);
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size(80, 13);
			this.lblImage.Text = "Image File:";
			// 
			// txtImage
			// 
			this.txtImage.BindingSource = "assetDetail";
			this.txtImage.BindingSourceMember = "image";
			this.txtImage.Location = new System.Drawing.Point(94, 10);
			this.txtImage.Name = "txtImage";
			this.txtImage.Size = new System.Drawing.Size(530, 20);
			this.txtImage.TabIndex = 0;
			this.txtImage.TextChanged += new System.EventHandler(this.txtImage_TextChanged);
			// 
			// btnGetImage
			// 
			this.btnGetImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGetImage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnGetImage.Location = new System.Drawing.Point(9, 45);
			this.btnGetImage.Name = "btnGetImage";
			this.btnGetImage.Size = new System.Drawing.Size(80, 23);
			this.btnGetImage.TabIndex = 1;
			this.btnGetImage.Text = "Get Image";
			this.btnGetImage.Click += new System.EventHandler(this.btnGetImage_Click);
			// 
			// btnClearImage
			// 
			this.btnClearImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClearImage.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnClearImage.Location = new System.Drawing.Point(9, 75);
			this.btnClearImage.Name = "btnClearImage";
			this.btnClearImage.Size = new System.Drawing.Size(80, 23);
			this.btnClearImage.TabIndex = 2;
			this.btnClearImage.Text = "Clear Image";
			this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click);
			// 
			// grpSize
			// 
			this.grpSize.Controls.Add(this.rbtnNormal);
			this.grpSize.Controls.Add(this.rbtnAutosize);
			this.grpSize.Controls.Add(this.rbtnZoom);
			this.grpSize.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grpSize.Location = new System.Drawing.Point(9, 110);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(80, 110);
			this.grpSize.TabIndex = 3;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Size";
			// 
			// rbtnNormal
			// 
			this.rbtnNormal.Location = new System.Drawing.Point(8, 22);
			this.rbtnNormal.Name = "rbtnNormal";
			this.rbtnNormal.Size = new System.Drawing.Size(68, 20);
			this.rbtnNormal.TabIndex = 0;
			this.rbtnNormal.Text = "Normal";
			this.rbtnNormal.CheckedChanged += new System.EventHandler(this.rbtnSize_CheckedChanged);
			// 
			// rbtnAutosize
			// 
			this.rbtnAutosize.Location = new System.Drawing.Point(8, 50);
			this.rbtnAutosize.Name = "rbtnAutosize";
			this.rbtnAutosize.Size = new System.Drawing.Size(68, 20);
			this.rbtnAutosize.TabIndex = 1;
			this.rbtnAutosize.Text = "Autosize";
			this.rbtnAutosize.CheckedChanged += new System.EventHandler(this.rbtnSize_CheckedChanged);
			// 
			// rbtnZoom
			// 
			this.rbtnZoom.Checked = true;
			this.rbtnZoom.Location = new System.Drawing.Point(8, 78);
			this.rbtnZoom.Name = "rbtnZoom";
			this.rbtnZoom.Size = new System.Drawing.Size(68, 20);
			this.rbtnZoom.TabIndex = 2;
			this.rbtnZoom.Text = "Zoom";
			this.rbtnZoom.CheckedChanged += new System.EventHandler(this.rbtnSize_CheckedChanged);
			// 
			// pnlImage
			// 
			this.pnlImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlImage.AutoScroll = true;
			this.pnlImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlImage.Controls.Add(this.picImage);
			this.pnlImage.Controls.Add(this.webImage);
			this.pnlImage.Location = new System.Drawing.Point(100, 45);
			this.pnlImage.Name = "pnlImage";
			this.pnlImage.Size = new System.Drawing.Size(668, 493);
			// 
			// picImage
			// 
			this.picImage.Location = new System.Drawing.Point(0, 0);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(640, 460);
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImage.TabStop = false;
			// 
			// webImage
			// 
			this.webImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webImage.MinimumSize = new System.Drawing.Size(20, 20);
			this.webImage.Name = "webImage";
			this.webImage.Visible = false;
			// 
			// btnGetInvoices
			// 
			this.btnGetInvoices.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGetInvoices.Location = new System.Drawing.Point(8, 6);
			this.btnGetInvoices.Name = "btnGetInvoices";
			this.btnGetInvoices.Size = new System.Drawing.Size(90, 23);
			this.btnGetInvoices.TabIndex = 0;
			this.btnGetInvoices.Text = "Get Invoices";
			this.btnGetInvoices.Click += new System.EventHandler(this.btnGetInvoices_Click);
			// 
			// btnCipForm
			// 
			this.btnCipForm.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCipForm.Location = new System.Drawing.Point(108, 6);
			this.btnCipForm.Name = "btnCipForm";
			this.btnCipForm.Size = new System.Drawing.Size(90, 23);
			this.btnCipForm.TabIndex = 1;
			this.btnCipForm.Text = "CIP Form";
			this.btnCipForm.Click += new System.EventHandler(this.btnCipForm_Click);
			// 
			// grdInvoices
			// 
			this.grdInvoices.BindingSource = null;
			this.grdInvoices.BindingSourceMember = null;
			this.grdInvoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.grdInvoices.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdInvoices.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdInvoices.Location = new System.Drawing.Point(8, 36);
			this.grdInvoices.Name = "grdInvoices";
			this.grdInvoices.Size = new System.Drawing.Size(760, 502);
			this.grdInvoices.TabIndex = 2;
			// 
			// ultraPrintPreviewDialog1
			// 
			this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			// 
			// AssetForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(784, 600);
			this.Controls.Add(this.tabMaint);
			this.Controls.Add(this.pnlHeader);
			this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnActiveForm;
			this.FocusOnLoadControl = this.grdDetail;
			this.Name = "AssetForm";
			this.Text = "Asset Maintenance";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.AssetForm_Closing);
			this.pnlHeader.ResumeLayout(false);
			this.pnlHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tabMaint)).EndInit();
			this.tabMaint.ResumeLayout(false);
			this.pagBrowse.ResumeLayout(false);
			this.pagBrowse.PerformLayout();
			this.pagFields.ResumeLayout(false);
			this.pagFields.PerformLayout();
			this.pagBooks.ResumeLayout(false);
			this.pagBooks.PerformLayout();
			this.pagDetail.ResumeLayout(false);
			this.pagDetail.PerformLayout();
			this.pagActivity.ResumeLayout(false);
			this.pagActivity.PerformLayout();
			this.pagNotes.ResumeLayout(false);
			this.pagNotes.PerformLayout();
			this.pagImage.ResumeLayout(false);
			this.pagImage.PerformLayout();
			this.pagInvoices.ResumeLayout(false);
			this.pagInvoices.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
			this.pnlBooks.ResumeLayout(false);
			this.pnlBooks.PerformLayout();
			this.grpSchedules.ResumeLayout(false);
			this.grpSchedules.PerformLayout();
			this.pnlPeriods.ResumeLayout(false);
			this.pnlPeriods.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdDepreciation)).EndInit();
			this.pnlTransfers.ResumeLayout(false);
			this.pnlTransfers.PerformLayout();
			this.mmPanel1.ResumeLayout(false);
			this.mmPanel1.PerformLayout();
			this.pnlBonus.ResumeLayout(false);
			this.pnlBonus.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
			this.grpSize.ResumeLayout(false);
			this.grpSize.PerformLayout();
			this.pnlImage.ResumeLayout(false);
			this.pnlImage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdInvoices)).EndInit();
			this.ResumeLayout(false);
		}

		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlHeader;
		/// <summary>
		/// Holds the period captions of the detail tab out of sight: the depreciation grid shows its own
		/// headers, while the constructor still turns lblPeriod13 on for thirteen-period books.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlPeriods;
	}
}
