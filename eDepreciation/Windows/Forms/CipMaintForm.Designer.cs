namespace ALVERO.Briravel.Windows.Forms
{
	partial class CipMaintForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			this.TabMaint = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
			this.pagBrowse = new System.Windows.Forms.TabPage();
			this.grdCip = new alveroUltraGrid();
			this.pagFields = new System.Windows.Forms.TabPage();
			this.fldCip09 = new FieldObject();
			this.fldCip08 = new FieldObject();
			this.fldCip07 = new FieldObject();
			this.fldCip06 = new FieldObject();
			this.fldCip05 = new FieldObject();
			this.fldCip04 = new FieldObject();
			this.fldCip03 = new FieldObject();
			this.fldCip02 = new FieldObject();
			this.fldCip01 = new FieldObject();
			this.fldCip10 = new FieldObject();
			this.panel1 = new System.Windows.Forms.Panel();
			this.fldInvoiceNo = new FieldObject();
			this.txtInvoiceDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtInvoiceAmt = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblInvoiceDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblInvoiceAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.fldVendor = new FieldObject();
			this.fldPOnumber = new FieldObject();
			this.fldProjectNo = new FieldObject();
			this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtDescription = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.pagNotes = new System.Windows.Forms.TabPage();
			this.txtNotes = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor();
			this.pagImage = new System.Windows.Forms.TabPage();
			this.webImage = new System.Windows.Forms.WebBrowser();
			this.grpSize = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbtnZoom = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnAutosize = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnNormal = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.btnClearImage = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnGetImage = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.picImage = new MiraLix.MM.Main.Windows.Forms.mmPictureBox();
			this.txtImage = new alveroTextBox();
			this.lblImage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnPrintGrid = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnExport = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
			this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.lblConsolidated = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabMaint)).BeginInit();
			this.TabMaint.SuspendLayout();
			this.pagBrowse.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdCip)).BeginInit();
			this.pagFields.SuspendLayout();
			this.pagNotes.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
			this.pagImage.SuspendLayout();
			this.grpSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			this.SuspendLayout();
			// 
			// TabMaint
			// 
			this.TabMaint.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.TabMaint.Controls.Add(this.pagBrowse);
			this.TabMaint.Controls.Add(this.pagFields);
			this.TabMaint.Controls.Add(this.pagNotes);
			this.TabMaint.Controls.Add(this.pagImage);
			this.TabMaint.Dock = System.Windows.Forms.DockStyle.Fill;
			this.TabMaint.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			this.TabMaint.Location = new System.Drawing.Point(0, 0);
			this.TabMaint.Name = "TabMaint";
			this.TabMaint.SelectedIndex = 0;
			this.TabMaint.Size = new System.Drawing.Size(707, 457);
			this.TabMaint.TabIndex = 0;
			this.TabMaint.SelectedIndexChanged += new System.EventHandler(this.TabMaint_SelectedIndexChanged);
			// 
			// pagBrowse
			// 
			this.pagBrowse.Controls.Add(this.grdCip);
			this.pagBrowse.Location = new System.Drawing.Point(4, 22);
			this.pagBrowse.Name = "pagBrowse";
			this.pagBrowse.Padding = new System.Windows.Forms.Padding(3);
			this.pagBrowse.Size = new System.Drawing.Size(699, 431);
			this.pagBrowse.TabIndex = 0;
			this.pagBrowse.Text = "Browse";
			this.pagBrowse.UseVisualStyleBackColor = true;
			// 
			// grdCip
			// 
			this.grdCip.BindingSource = null;
			this.grdCip.BindingSourceMember = null;
			this.grdCip.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.grdCip.DisplayLayout.Appearance = appearance1;
			this.grdCip.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.grdCip.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdCip.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.grdCip.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdCip.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.grdCip.DisplayLayout.MaxColScrollRegions = 1;
			this.grdCip.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grdCip.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.grdCip.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.grdCip.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.grdCip.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdCip.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.grdCip.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.grdCip.DisplayLayout.Override.CellAppearance = appearance8;
			this.grdCip.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdCip.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.grdCip.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.grdCip.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.grdCip.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdCip.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.grdCip.DisplayLayout.Override.RowAppearance = appearance11;
			this.grdCip.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.HideFilteredOutRows;
			this.grdCip.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
			this.grdCip.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grdCip.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.grdCip.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdCip.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdCip.DisplayLayout.UseFixedHeaders = true;
			this.grdCip.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.grdCip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdCip.Location = new System.Drawing.Point(3, 3);
			this.grdCip.Name = "grdCip";
			this.grdCip.Size = new System.Drawing.Size(693, 425);
			this.grdCip.TabIndex = 0;
			this.grdCip.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.grdCip_InitializeLayout);
			this.grdCip.AfterRowFilterChanged += new Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventHandler(this.grdCip_AfterRowFilterChanged);
			this.grdCip.AfterCellActivate += new System.EventHandler(this.grdCip_AfterCellActivate);
			// 
			// pagFields
			// 
			this.pagFields.Controls.Add(this.fldCip09);
			this.pagFields.Controls.Add(this.fldCip08);
			this.pagFields.Controls.Add(this.fldCip07);
			this.pagFields.Controls.Add(this.fldCip06);
			this.pagFields.Controls.Add(this.fldCip05);
			this.pagFields.Controls.Add(this.fldCip04);
			this.pagFields.Controls.Add(this.fldCip03);
			this.pagFields.Controls.Add(this.fldCip02);
			this.pagFields.Controls.Add(this.fldCip01);
			this.pagFields.Controls.Add(this.fldCip10);
			this.pagFields.Controls.Add(this.panel1);
			this.pagFields.Controls.Add(this.fldInvoiceNo);
			this.pagFields.Controls.Add(this.txtInvoiceDate);
			this.pagFields.Controls.Add(this.txtInvoiceAmt);
			this.pagFields.Controls.Add(this.lblInvoiceDate);
			this.pagFields.Controls.Add(this.lblInvoiceAmount);
			this.pagFields.Controls.Add(this.fldVendor);
			this.pagFields.Controls.Add(this.fldPOnumber);
			this.pagFields.Controls.Add(this.fldProjectNo);
			this.pagFields.Controls.Add(this.lblDescription);
			this.pagFields.Controls.Add(this.txtDescription);
			this.pagFields.Location = new System.Drawing.Point(4, 22);
			this.pagFields.Name = "pagFields";
			this.pagFields.Padding = new System.Windows.Forms.Padding(3);
			this.pagFields.Size = new System.Drawing.Size(699, 431);
			this.pagFields.TabIndex = 1;
			this.pagFields.Text = "Fields";
			this.pagFields.UseVisualStyleBackColor = true;
			// 
			// fldCip09
			// 
			this.fldCip09.BindingSource = "cip";
			this.fldCip09.BindingSourceDisplayMember = null;
			this.fldCip09.BindingSourceMember = "cip09";
			this.fldCip09.BindingSourceValueMember = null;
			this.fldCip09.BindingValueSource = null;
			this.fldCip09.BindingValueSourceMember = null;
			this.fldCip09.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip09.FieldNum = 89;
			this.fldCip09.Location = new System.Drawing.Point(360, 228);
			this.fldCip09.Name = "fldCip09";
			this.fldCip09.Size = new System.Drawing.Size(331, 24);
			this.fldCip09.TabIndex = 32;
			// 
			// fldCip08
			// 
			this.fldCip08.BindingSource = "cip";
			this.fldCip08.BindingSourceDisplayMember = null;
			this.fldCip08.BindingSourceMember = "cip08";
			this.fldCip08.BindingSourceValueMember = null;
			this.fldCip08.BindingValueSource = null;
			this.fldCip08.BindingValueSourceMember = null;
			this.fldCip08.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip08.FieldNum = 88;
			this.fldCip08.Location = new System.Drawing.Point(360, 203);
			this.fldCip08.Name = "fldCip08";
			this.fldCip08.Size = new System.Drawing.Size(331, 24);
			this.fldCip08.TabIndex = 31;
			// 
			// fldCip07
			// 
			this.fldCip07.BindingSource = "cip";
			this.fldCip07.BindingSourceDisplayMember = null;
			this.fldCip07.BindingSourceMember = "cip07";
			this.fldCip07.BindingSourceValueMember = null;
			this.fldCip07.BindingValueSource = null;
			this.fldCip07.BindingValueSourceMember = null;
			this.fldCip07.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip07.FieldNum = 87;
			this.fldCip07.Location = new System.Drawing.Point(360, 178);
			this.fldCip07.Name = "fldCip07";
			this.fldCip07.Size = new System.Drawing.Size(331, 24);
			this.fldCip07.TabIndex = 30;
			// 
			// fldCip06
			// 
			this.fldCip06.BindingSource = "cip";
			this.fldCip06.BindingSourceDisplayMember = null;
			this.fldCip06.BindingSourceMember = "cip06";
			this.fldCip06.BindingSourceValueMember = null;
			this.fldCip06.BindingValueSource = null;
			this.fldCip06.BindingValueSourceMember = null;
			this.fldCip06.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip06.FieldNum = 86;
			this.fldCip06.Location = new System.Drawing.Point(360, 153);
			this.fldCip06.Name = "fldCip06";
			this.fldCip06.Size = new System.Drawing.Size(331, 24);
			this.fldCip06.TabIndex = 29;
			// 
			// fldCip05
			// 
			this.fldCip05.BindingSource = "cip";
			this.fldCip05.BindingSourceDisplayMember = null;
			this.fldCip05.BindingSourceMember = "cip05";
			this.fldCip05.BindingSourceValueMember = null;
			this.fldCip05.BindingValueSource = null;
			this.fldCip05.BindingValueSourceMember = null;
			this.fldCip05.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip05.FieldNum = 85;
			this.fldCip05.Location = new System.Drawing.Point(8, 253);
			this.fldCip05.Name = "fldCip05";
			this.fldCip05.Size = new System.Drawing.Size(328, 24);
			this.fldCip05.TabIndex = 28;
			// 
			// fldCip04
			// 
			this.fldCip04.BindingSource = "cip";
			this.fldCip04.BindingSourceDisplayMember = null;
			this.fldCip04.BindingSourceMember = "cip04";
			this.fldCip04.BindingSourceValueMember = null;
			this.fldCip04.BindingValueSource = null;
			this.fldCip04.BindingValueSourceMember = null;
			this.fldCip04.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip04.FieldDefault = "Test";
			this.fldCip04.FieldNum = 84;
			this.fldCip04.Location = new System.Drawing.Point(8, 228);
			this.fldCip04.Name = "fldCip04";
			this.fldCip04.Size = new System.Drawing.Size(328, 24);
			this.fldCip04.TabIndex = 27;
			// 
			// fldCip03
			// 
			this.fldCip03.BindingSource = "cip";
			this.fldCip03.BindingSourceDisplayMember = null;
			this.fldCip03.BindingSourceMember = "cip03";
			this.fldCip03.BindingSourceValueMember = null;
			this.fldCip03.BindingValueSource = null;
			this.fldCip03.BindingValueSourceMember = null;
			this.fldCip03.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip03.FieldNum = 83;
			this.fldCip03.Location = new System.Drawing.Point(8, 203);
			this.fldCip03.Name = "fldCip03";
			this.fldCip03.Size = new System.Drawing.Size(328, 24);
			this.fldCip03.TabIndex = 26;
			// 
			// fldCip02
			// 
			this.fldCip02.BindingSource = "cip";
			this.fldCip02.BindingSourceDisplayMember = null;
			this.fldCip02.BindingSourceMember = "cip02";
			this.fldCip02.BindingSourceValueMember = null;
			this.fldCip02.BindingValueSource = null;
			this.fldCip02.BindingValueSourceMember = null;
			this.fldCip02.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip02.FieldNum = 82;
			this.fldCip02.Location = new System.Drawing.Point(8, 178);
			this.fldCip02.Name = "fldCip02";
			this.fldCip02.Size = new System.Drawing.Size(328, 24);
			this.fldCip02.TabIndex = 25;
			// 
			// fldCip01
			// 
			this.fldCip01.BindingSource = "cip";
			this.fldCip01.BindingSourceDisplayMember = null;
			this.fldCip01.BindingSourceMember = "cip01";
			this.fldCip01.BindingSourceValueMember = null;
			this.fldCip01.BindingValueSource = null;
			this.fldCip01.BindingValueSourceMember = null;
			this.fldCip01.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip01.FieldNum = 81;
			this.fldCip01.Location = new System.Drawing.Point(8, 153);
			this.fldCip01.Name = "fldCip01";
			this.fldCip01.Size = new System.Drawing.Size(328, 24);
			this.fldCip01.TabIndex = 24;
			// 
			// fldCip10
			// 
			this.fldCip10.BindingSource = "cip";
			this.fldCip10.BindingSourceDisplayMember = null;
			this.fldCip10.BindingSourceMember = "cip10";
			this.fldCip10.BindingSourceValueMember = null;
			this.fldCip10.BindingValueSource = null;
			this.fldCip10.BindingValueSourceMember = null;
			this.fldCip10.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldCip10.FieldNum = 90;
			this.fldCip10.Location = new System.Drawing.Point(360, 253);
			this.fldCip10.Name = "fldCip10";
			this.fldCip10.Size = new System.Drawing.Size(331, 24);
			this.fldCip10.TabIndex = 33;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.Black;
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Location = new System.Drawing.Point(14, 132);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(670, 1);
			this.panel1.TabIndex = 23;
			// 
			// fldInvoiceNo
			// 
			this.fldInvoiceNo.BindingSource = "cip";
			this.fldInvoiceNo.BindingSourceDisplayMember = null;
			this.fldInvoiceNo.BindingSourceMember = "invoiceno";
			this.fldInvoiceNo.BindingSourceValueMember = null;
			this.fldInvoiceNo.BindingValueSource = null;
			this.fldInvoiceNo.BindingValueSourceMember = null;
			this.fldInvoiceNo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldInvoiceNo.FieldNum = 93;
			this.fldInvoiceNo.Location = new System.Drawing.Point(360, 39);
			this.fldInvoiceNo.Name = "fldInvoiceNo";
			this.fldInvoiceNo.Size = new System.Drawing.Size(331, 24);
			this.fldInvoiceNo.TabIndex = 9;
			// 
			// txtInvoiceDate
			// 
			this.txtInvoiceDate.BindingSource = "cip";
			this.txtInvoiceDate.BindingSourceMember = "invoicedate";
			this.txtInvoiceDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtInvoiceDate.Format = "d";
			this.txtInvoiceDate.Location = new System.Drawing.Point(475, 68);
			this.txtInvoiceDate.Name = "txtInvoiceDate";
			this.txtInvoiceDate.Size = new System.Drawing.Size(100, 20);
			this.txtInvoiceDate.TabIndex = 10;
			this.txtInvoiceDate.TextChanged += new System.EventHandler(this.txtInvoiceDate_TextChanged);
			// 
			// txtInvoiceAmt
			// 
			this.txtInvoiceAmt.BindingSource = "cip";
			this.txtInvoiceAmt.BindingSourceMember = "invoiceamt";
			this.txtInvoiceAmt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtInvoiceAmt.Format = "C";
			this.txtInvoiceAmt.Location = new System.Drawing.Point(475, 95);
			this.txtInvoiceAmt.Name = "txtInvoiceAmt";
			this.txtInvoiceAmt.Size = new System.Drawing.Size(100, 20);
			this.txtInvoiceAmt.TabIndex = 12;
			this.txtInvoiceAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// lblInvoiceDate
			// 
			this.lblInvoiceDate.BindingSource = null;
			this.lblInvoiceDate.BindingSourceMember = null;
			this.lblInvoiceDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblInvoiceDate.Location = new System.Drawing.Point(360, 71);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(30, 13);
			this.lblInvoiceDate.TabIndex = 13;
			this.lblInvoiceDate.Text = "Date";
			// 
			// lblInvoiceAmount
			// 
			this.lblInvoiceAmount.BindingSource = null;
			this.lblInvoiceAmount.BindingSourceMember = null;
			this.lblInvoiceAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblInvoiceAmount.Location = new System.Drawing.Point(360, 96);
			this.lblInvoiceAmount.Name = "lblInvoiceAmount";
			this.lblInvoiceAmount.Size = new System.Drawing.Size(43, 13);
			this.lblInvoiceAmount.TabIndex = 11;
			this.lblInvoiceAmount.Text = "Amount";
			// 
			// fldVendor
			// 
			this.fldVendor.BindingSource = "cip";
			this.fldVendor.BindingSourceDisplayMember = null;
			this.fldVendor.BindingSourceMember = "vendor";
			this.fldVendor.BindingSourceValueMember = null;
			this.fldVendor.BindingValueSource = null;
			this.fldVendor.BindingValueSourceMember = null;
			this.fldVendor.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldVendor.FieldNum = 92;
			this.fldVendor.Location = new System.Drawing.Point(8, 89);
			this.fldVendor.Name = "fldVendor";
			this.fldVendor.Size = new System.Drawing.Size(319, 24);
			this.fldVendor.TabIndex = 8;
			// 
			// fldPOnumber
			// 
			this.fldPOnumber.BindingSource = "cip";
			this.fldPOnumber.BindingSourceDisplayMember = null;
			this.fldPOnumber.BindingSourceMember = "ponumber";
			this.fldPOnumber.BindingSourceValueMember = null;
			this.fldPOnumber.BindingValueSource = null;
			this.fldPOnumber.BindingValueSourceMember = null;
			this.fldPOnumber.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldPOnumber.FieldNum = 91;
			this.fldPOnumber.Location = new System.Drawing.Point(8, 64);
			this.fldPOnumber.Name = "fldPOnumber";
			this.fldPOnumber.Size = new System.Drawing.Size(319, 24);
			this.fldPOnumber.TabIndex = 7;
			// 
			// fldProjectNo
			// 
			this.fldProjectNo.BindingSource = "cip";
			this.fldProjectNo.BindingSourceDisplayMember = null;
			this.fldProjectNo.BindingSourceMember = "projectno";
			this.fldProjectNo.BindingSourceValueMember = null;
			this.fldProjectNo.BindingValueSource = null;
			this.fldProjectNo.BindingValueSourceMember = null;
			this.fldProjectNo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.fldProjectNo.FieldNum = 80;
			this.fldProjectNo.Location = new System.Drawing.Point(8, 39);
			this.fldProjectNo.Name = "fldProjectNo";
			this.fldProjectNo.Size = new System.Drawing.Size(319, 24);
			this.fldProjectNo.TabIndex = 6;
			// 
			// lblDescription
			// 
			this.lblDescription.BindingSource = null;
			this.lblDescription.BindingSourceMember = null;
			this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDescription.Location = new System.Drawing.Point(8, 13);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 4;
			this.lblDescription.Text = "Description";
			// 
			// txtDescription
			// 
			this.txtDescription.BindingSource = "cip";
			this.txtDescription.BindingSourceMember = "description";
			this.txtDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDescription.Location = new System.Drawing.Point(116, 10);
			this.txtDescription.Name = "txtDescription";
			this.txtDescription.Size = new System.Drawing.Size(404, 20);
			this.txtDescription.TabIndex = 5;
			// 
			// pagNotes
			// 
			this.pagNotes.Controls.Add(this.txtNotes);
			this.pagNotes.Location = new System.Drawing.Point(4, 22);
			this.pagNotes.Name = "pagNotes";
			this.pagNotes.Size = new System.Drawing.Size(699, 431);
			this.pagNotes.TabIndex = 2;
			this.pagNotes.Text = "Notes";
			this.pagNotes.UseVisualStyleBackColor = true;
			// 
			// txtNotes
			// 
			this.txtNotes.AcceptsReturn = true;
			this.txtNotes.BindingSource = "cip";
			this.txtNotes.BindingSourceMember = "invnotes";
			this.txtNotes.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtNotes.Location = new System.Drawing.Point(0, 0);
			this.txtNotes.Multiline = true;
			this.txtNotes.Name = "txtNotes";
			this.txtNotes.Scrollbars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtNotes.Size = new System.Drawing.Size(699, 431);
			this.txtNotes.TabIndex = 1;
			this.txtNotes.Text = " ";
			// 
			// pagImage
			// 
			this.pagImage.Controls.Add(this.webImage);
			this.pagImage.Controls.Add(this.grpSize);
			this.pagImage.Controls.Add(this.btnClearImage);
			this.pagImage.Controls.Add(this.btnGetImage);
			this.pagImage.Controls.Add(this.picImage);
			this.pagImage.Controls.Add(this.txtImage);
			this.pagImage.Controls.Add(this.lblImage);
			this.pagImage.Location = new System.Drawing.Point(4, 22);
			this.pagImage.Name = "pagImage";
			this.pagImage.Size = new System.Drawing.Size(699, 431);
			this.pagImage.TabIndex = 3;
			this.pagImage.Text = "Image";
			this.pagImage.UseVisualStyleBackColor = true;
			// 
			// webImage
			// 
			this.webImage.Location = new System.Drawing.Point(109, 45);
			this.webImage.MinimumSize = new System.Drawing.Size(20, 20);
			this.webImage.Name = "webImage";
			this.webImage.Size = new System.Drawing.Size(570, 378);
			this.webImage.TabIndex = 45;
			// 
			// grpSize
			// 
			this.grpSize.BindingSource = null;
			this.grpSize.BindingSourceMember = null;
			this.grpSize.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grpSize.Controls.Add(this.rbtnZoom);
			this.grpSize.Controls.Add(this.rbtnAutosize);
			this.grpSize.Controls.Add(this.rbtnNormal);
			this.grpSize.Enabled = false;
			this.grpSize.Location = new System.Drawing.Point(9, 134);
			this.grpSize.Name = "grpSize";
			this.grpSize.Size = new System.Drawing.Size(78, 126);
			this.grpSize.TabIndex = 44;
			this.grpSize.TabStop = false;
			this.grpSize.Text = "Size";
			this.grpSize.Visible = false;
			// 
			// rbtnZoom
			// 
			this.rbtnZoom.AutoSize = true;
			this.rbtnZoom.BindingSource = null;
			this.rbtnZoom.BindingSourceMember = null;
			this.rbtnZoom.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnZoom.Location = new System.Drawing.Point(10, 90);
			this.rbtnZoom.Name = "rbtnZoom";
			this.rbtnZoom.Size = new System.Drawing.Size(52, 17);
			this.rbtnZoom.TabIndex = 37;
			this.rbtnZoom.TabStop = true;
			this.rbtnZoom.Text = "Zoom";
			this.rbtnZoom.UseVisualStyleBackColor = true;
			// 
			// rbtnAutosize
			// 
			this.rbtnAutosize.AutoSize = true;
			this.rbtnAutosize.BindingSource = null;
			this.rbtnAutosize.BindingSourceMember = null;
			this.rbtnAutosize.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnAutosize.Location = new System.Drawing.Point(10, 60);
			this.rbtnAutosize.Name = "rbtnAutosize";
			this.rbtnAutosize.Size = new System.Drawing.Size(65, 17);
			this.rbtnAutosize.TabIndex = 34;
			this.rbtnAutosize.TabStop = true;
			this.rbtnAutosize.Text = "Autosize";
			this.rbtnAutosize.UseVisualStyleBackColor = true;
			// 
			// rbtnNormal
			// 
			this.rbtnNormal.AutoSize = true;
			this.rbtnNormal.BindingSource = null;
			this.rbtnNormal.BindingSourceMember = null;
			this.rbtnNormal.Checked = true;
			this.rbtnNormal.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnNormal.Location = new System.Drawing.Point(10, 30);
			this.rbtnNormal.Name = "rbtnNormal";
			this.rbtnNormal.Size = new System.Drawing.Size(58, 17);
			this.rbtnNormal.TabIndex = 33;
			this.rbtnNormal.TabStop = true;
			this.rbtnNormal.Text = "Normal";
			this.rbtnNormal.UseVisualStyleBackColor = true;
			// 
			// btnClearImage
			// 
			this.btnClearImage.BindingSource = null;
			this.btnClearImage.BindingSourceMember = null;
			this.btnClearImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnClearImage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClearImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClearImage.Location = new System.Drawing.Point(9, 75);
			this.btnClearImage.Name = "btnClearImage";
			this.btnClearImage.Size = new System.Drawing.Size(75, 23);
			this.btnClearImage.TabIndex = 43;
			this.btnClearImage.Text = "Clear Image";
			this.btnClearImage.Click += new System.EventHandler(this.btnClearImage_Click_1);
			// 
			// btnGetImage
			// 
			this.btnGetImage.BindingSource = null;
			this.btnGetImage.BindingSourceMember = null;
			this.btnGetImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnGetImage.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnGetImage.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnGetImage.Location = new System.Drawing.Point(9, 45);
			this.btnGetImage.Name = "btnGetImage";
			this.btnGetImage.Size = new System.Drawing.Size(75, 23);
			this.btnGetImage.TabIndex = 42;
			this.btnGetImage.Text = "Get Image";
			this.btnGetImage.Click += new System.EventHandler(this.btnGetImage_Click);
			// 
			// picImage
			// 
			this.picImage.BindingSource = null;
			this.picImage.BindingSourceMember = null;
			this.picImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.picImage.Enabled = false;
			this.picImage.Location = new System.Drawing.Point(9, 280);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(81, 79);
			this.picImage.TabIndex = 39;
			this.picImage.TabStop = false;
			this.picImage.Visible = false;
			// 
			// txtImage
			// 
			this.txtImage.BindingSource = "cip";
			this.txtImage.BindingSourceMember = "invImage";
			this.txtImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtImage.Location = new System.Drawing.Point(94, 10);
			this.txtImage.Name = "txtImage";
			this.txtImage.Size = new System.Drawing.Size(430, 20);
			this.txtImage.TabIndex = 40;
			// 
			// lblImage
			// 
			this.lblImage.BindingSource = null;
			this.lblImage.BindingSourceMember = null;
			this.lblImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblImage.Location = new System.Drawing.Point(18, 13);
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size(58, 13);
			this.lblImage.TabIndex = 41;
			this.lblImage.Text = "Image File:";
			// 
			// btnPrintGrid
			// 
			this.btnPrintGrid.BindingSource = null;
			this.btnPrintGrid.BindingSourceMember = null;
			this.btnPrintGrid.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnPrintGrid.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnPrintGrid.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnPrintGrid.Location = new System.Drawing.Point(538, 0);
			this.btnPrintGrid.Name = "btnPrintGrid";
			this.btnPrintGrid.Size = new System.Drawing.Size(75, 23);
			this.btnPrintGrid.TabIndex = 6;
			this.btnPrintGrid.Text = "Print Grid";
			this.btnPrintGrid.Click += new System.EventHandler(this.btnPrintGrid_Click);
			// 
			// btnExport
			// 
			this.btnExport.BindingSource = null;
			this.btnExport.BindingSourceMember = null;
			this.btnExport.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnExport.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnExport.Location = new System.Drawing.Point(438, 0);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new System.Drawing.Size(75, 23);
			this.btnExport.TabIndex = 5;
			this.btnExport.Text = "Export";
			this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
			// 
			// ultraPrintPreviewDialog1
			// 
			this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
			this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
			// 
			// lblConsolidated
			// 
			this.lblConsolidated.BackColor = System.Drawing.SystemColors.Control;
			this.lblConsolidated.BindingSource = null;
			this.lblConsolidated.BindingSourceMember = null;
			this.lblConsolidated.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblConsolidated.ForeColor = System.Drawing.Color.Red;
			this.lblConsolidated.Location = new System.Drawing.Point(435, 33);
			this.lblConsolidated.Name = "lblConsolidated";
			this.lblConsolidated.Size = new System.Drawing.Size(68, 13);
			this.lblConsolidated.TabIndex = 8;
			this.lblConsolidated.Text = "Consolidated";
			// 
			// CipMaintForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(707, 457);
			this.Controls.Add(this.lblConsolidated);
			this.Controls.Add(this.btnPrintGrid);
			this.Controls.Add(this.btnExport);
			this.Controls.Add(this.TabMaint);
			this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnActiveForm;
			this.FocusOnLoadControl = this.grdCip;
			this.Name = "CipMaintForm";
			this.Text = "Construction In Progress";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CipMaintForm_FormClosing);
			((System.ComponentModel.ISupportInitialize)(this.TabMaint)).EndInit();
			this.TabMaint.ResumeLayout(false);
			this.pagBrowse.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdCip)).EndInit();
			this.pagFields.ResumeLayout(false);
			this.pagFields.PerformLayout();
			this.pagNotes.ResumeLayout(false);
			this.pagNotes.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
			this.pagImage.ResumeLayout(false);
			this.pagImage.PerformLayout();
			this.grpSize.ResumeLayout(false);
			this.grpSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private MiraLix.MM.Main.Windows.Forms.mmTabControl TabMaint;
		private System.Windows.Forms.TabPage pagBrowse;
		private System.Windows.Forms.TabPage pagFields;
		private FieldObject fldVendor;
		private FieldObject fldPOnumber;
		private FieldObject fldProjectNo;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDescription;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDescription;
		private FieldObject fldInvoiceNo;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtInvoiceDate;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtInvoiceAmt;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblInvoiceDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblInvoiceAmount;
		private System.Windows.Forms.Panel panel1;
		private FieldObject fldCip09;
		private FieldObject fldCip08;
		private FieldObject fldCip07;
		private FieldObject fldCip06;
		private FieldObject fldCip05;
		private FieldObject fldCip04;
		private FieldObject fldCip03;
		private FieldObject fldCip02;
		private FieldObject fldCip01;
		private FieldObject fldCip10;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnPrintGrid;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnExport;
		private System.Windows.Forms.TabPage pagNotes;
		private System.Windows.Forms.TabPage pagImage;
		private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
		private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
		private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
		private MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor txtNotes;
		private MiraLix.MM.Main.Windows.Forms.mmGroupBox grpSize;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnZoom;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnAutosize;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnNormal;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnClearImage;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnGetImage;
		private MiraLix.MM.Main.Windows.Forms.mmPictureBox picImage;
		private alveroTextBox txtImage;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblImage;
		private System.Windows.Forms.WebBrowser webImage;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblConsolidated;
		public alveroUltraGrid grdCip;

	}
}
