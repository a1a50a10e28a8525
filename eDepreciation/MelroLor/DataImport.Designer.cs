using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms.Infragistics;

namespace ALVERO.Briravel.MelroLor
{
	public partial class DataImport : mmBusinessForm
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Windows.Forms Designer generated initialization of the form's controls.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("", -1);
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
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("eDepre Field");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Field Type");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Field Length");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Import Column", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sample Data");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("eDepre Field");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Field Type");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Field Length");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Import Column");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Sample Data");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.btnFilter = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.mmGroupBox5 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.optUpdatesChanges = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.optCompareOnly = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.pnlPeriod = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblPeriodEnd2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnClearDemo = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.mmGroupBox4 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.nudPreviewColumn = new System.Windows.Forms.NumericUpDown();
			this.txtPreviewColumn = new System.Windows.Forms.TextBox();
			this.lblPreviewColumn = new System.Windows.Forms.Label();
			this.optCompanyNumber = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.optSystemNumber = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.mmGroupBox3 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.optFirstRowColumnHeadings = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.btnPreviewData = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.mmGroupBox2 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.optUpdateAssets = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.optReplaceAssets = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.optAppendAssets = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.mmGroupBox1 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.typeTXT = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.typeCSV = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.typeXLS = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.txtImportFileName = new MiraLix.MM.Main.Windows.Forms.mmOpenFileDialog();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnI1Export = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.mmPreviewGrid = new MiraLix.MM.Main.Windows.Forms.mmDataGridView();
			this.btnMapFields = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.lblRowStatus = new System.Windows.Forms.Label();
			this.previewGrid = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraGrid();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.btnSkipValidation = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnDelete = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnExportMappingToExcel = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.cboSavedMappings = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.grpSaveMap = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.btnMapNameSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.btnMapNameCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.mmLabel3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtFieldMapName = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.mmLabel2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmShowSampleDataRow = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.btnValidate = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnSaveMapping = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.grdMapping = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraGrid();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.mmLabel1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.lblProcess2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblProcess1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblProcessing = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnProcess = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.mmUltraTabControl1 = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
			this.bookIRS = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.bookBook = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.bookState = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.bookAMT = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.ultraTabPageControl1.SuspendLayout();
			this.mmGroupBox5.SuspendLayout();
			this.pnlPeriod.SuspendLayout();
			this.mmGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPreviewColumn)).BeginInit();
			this.mmGroupBox3.SuspendLayout();
			this.mmGroupBox2.SuspendLayout();
			this.mmGroupBox1.SuspendLayout();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmPreviewGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			this.grpSaveMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmShowSampleDataRow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMapping)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.ultraTabPageControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmUltraTabControl1)).BeginInit();
			this.mmUltraTabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.cboFilter);
			this.ultraTabPageControl1.Controls.Add(this.btnFilter);
			this.ultraTabPageControl1.Controls.Add(this.mmGroupBox5);
			this.ultraTabPageControl1.Controls.Add(this.pnlPeriod);
			this.ultraTabPageControl1.Controls.Add(this.btnClearDemo);
			this.ultraTabPageControl1.Controls.Add(this.mmGroupBox4);
			this.ultraTabPageControl1.Controls.Add(this.mmGroupBox3);
			this.ultraTabPageControl1.Controls.Add(this.optFirstRowColumnHeadings);
			this.ultraTabPageControl1.Controls.Add(this.btnPreviewData);
			this.ultraTabPageControl1.Controls.Add(this.mmGroupBox2);
			this.ultraTabPageControl1.Controls.Add(this.mmGroupBox1);
			this.ultraTabPageControl1.Controls.Add(this.txtImportFileName);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(746, 322);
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
			this.cboFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboFilter.Enabled = false;
			this.cboFilter.Location = new System.Drawing.Point(349, 285);
			this.cboFilter.Name = "cboFilter";
			this.cboFilter.Size = new System.Drawing.Size(152, 21);
			this.cboFilter.TabIndex = 27;
			this.cboFilter.Visible = false;
			this.cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
			// 
			// btnFilter
			// 
			this.btnFilter.BackColor = System.Drawing.Color.LightGray;
			this.btnFilter.BindingSource = null;
			this.btnFilter.BindingSourceMember = null;
			this.btnFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnFilter.Enabled = false;
			this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnFilter.Location = new System.Drawing.Point(253, 283);
			this.btnFilter.Name = "btnFilter";
			this.btnFilter.Size = new System.Drawing.Size(88, 24);
			this.btnFilter.TabIndex = 26;
			this.btnFilter.Text = "Filter";
			this.btnFilter.UseVisualStyleBackColor = false;
			this.btnFilter.Visible = false;
			this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
			// 
			// mmGroupBox5
			// 
			this.mmGroupBox5.BindingSource = null;
			this.mmGroupBox5.BindingSourceMember = null;
			this.mmGroupBox5.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox5.Controls.Add(this.optUpdatesChanges);
			this.mmGroupBox5.Controls.Add(this.optCompareOnly);
			this.mmGroupBox5.Enabled = false;
			this.mmGroupBox5.Location = new System.Drawing.Point(513, 182);
			this.mmGroupBox5.Name = "mmGroupBox5";
			this.mmGroupBox5.Size = new System.Drawing.Size(209, 85);
			this.mmGroupBox5.TabIndex = 15;
			this.mmGroupBox5.TabStop = false;
			this.mmGroupBox5.Text = "When a match is found";
			this.mmGroupBox5.Visible = false;
			// 
			// optUpdatesChanges
			// 
			this.optUpdatesChanges.AutoSize = true;
			this.optUpdatesChanges.BindingSource = null;
			this.optUpdatesChanges.BindingSourceMember = null;
			this.optUpdatesChanges.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optUpdatesChanges.Location = new System.Drawing.Point(16, 39);
			this.optUpdatesChanges.Name = "optUpdatesChanges";
			this.optUpdatesChanges.Size = new System.Drawing.Size(124, 17);
			this.optUpdatesChanges.TabIndex = 1;
			this.optUpdatesChanges.Text = "Update any changes";
			this.optUpdatesChanges.UseVisualStyleBackColor = true;
			this.optUpdatesChanges.CheckedChanged += new System.EventHandler(this.optUpdatesChanges_CheckedChanged);
			// 
			// optCompareOnly
			// 
			this.optCompareOnly.AutoSize = true;
			this.optCompareOnly.BindingSource = null;
			this.optCompareOnly.BindingSourceMember = null;
			this.optCompareOnly.Checked = true;
			this.optCompareOnly.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optCompareOnly.Location = new System.Drawing.Point(16, 16);
			this.optCompareOnly.Name = "optCompareOnly";
			this.optCompareOnly.Size = new System.Drawing.Size(89, 17);
			this.optCompareOnly.TabIndex = 0;
			this.optCompareOnly.TabStop = true;
			this.optCompareOnly.Text = "Compare only";
			this.optCompareOnly.UseVisualStyleBackColor = true;
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.BackColor = System.Drawing.Color.LightGray;
			this.pnlPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd2);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin2);
			this.pnlPeriod.Controls.Add(this.lblTaxYear2);
			this.pnlPeriod.Controls.Add(this.lblPeriod);
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin);
			this.pnlPeriod.Controls.Add(this.lblTaxYear);
			this.pnlPeriod.Location = new System.Drawing.Point(29, 139);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(178, 120);
			this.pnlPeriod.TabIndex = 14;
			// 
			// lblPeriodEnd2
			// 
			this.lblPeriodEnd2.BindingSource = null;
			this.lblPeriodEnd2.BindingSourceMember = null;
			this.lblPeriodEnd2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodEnd2.Location = new System.Drawing.Point(90, 89);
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
			this.lblPeriodBegin2.Location = new System.Drawing.Point(90, 65);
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
			this.lblTaxYear2.Location = new System.Drawing.Point(90, 41);
			this.lblTaxYear2.Name = "lblTaxYear2";
			this.lblTaxYear2.Size = new System.Drawing.Size(65, 13);
			this.lblTaxYear2.TabIndex = 10;
			this.lblTaxYear2.Text = "12/31/2004";
			// 
			// lblPeriod
			// 
			this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
			this.lblPeriod.BindingSource = null;
			this.lblPeriod.BindingSourceMember = null;
			this.lblPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPeriod.Location = new System.Drawing.Point(28, 8);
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
			// btnClearDemo
			// 
			this.btnClearDemo.BindingSource = null;
			this.btnClearDemo.BindingSourceMember = null;
			this.btnClearDemo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnClearDemo.Enabled = false;
			this.btnClearDemo.Location = new System.Drawing.Point(29, 285);
			this.btnClearDemo.Name = "btnClearDemo";
			this.btnClearDemo.Size = new System.Drawing.Size(106, 23);
			this.btnClearDemo.TabIndex = 11;
			this.btnClearDemo.Text = "Clear Demo Data";
			this.btnClearDemo.UseVisualStyleBackColor = true;
			this.btnClearDemo.Visible = false;
			this.btnClearDemo.Click += new System.EventHandler(this.btnClearDemo_Click);
			// 
			// mmGroupBox4
			// 
			this.mmGroupBox4.BindingSource = null;
			this.mmGroupBox4.BindingSourceMember = null;
			this.mmGroupBox4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox4.Controls.Add(this.nudPreviewColumn);
			this.mmGroupBox4.Controls.Add(this.txtPreviewColumn);
			this.mmGroupBox4.Controls.Add(this.lblPreviewColumn);
			this.mmGroupBox4.Controls.Add(this.optCompanyNumber);
			this.mmGroupBox4.Controls.Add(this.optSystemNumber);
			this.mmGroupBox4.Enabled = false;
			this.mmGroupBox4.Location = new System.Drawing.Point(253, 139);
			this.mmGroupBox4.Name = "mmGroupBox4";
			this.mmGroupBox4.Size = new System.Drawing.Size(222, 128);
			this.mmGroupBox4.TabIndex = 10;
			this.mmGroupBox4.TabStop = false;
			this.mmGroupBox4.Text = "Match based on asset number";
			this.mmGroupBox4.Visible = false;
			// 
			// nudPreviewColumn
			// 
			this.nudPreviewColumn.Location = new System.Drawing.Point(16, 102);
			this.nudPreviewColumn.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.nudPreviewColumn.Name = "nudPreviewColumn";
			this.nudPreviewColumn.Size = new System.Drawing.Size(56, 20);
			this.nudPreviewColumn.TabIndex = 4;
			this.nudPreviewColumn.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// txtPreviewColumn
			// 
			this.txtPreviewColumn.Enabled = false;
			this.txtPreviewColumn.Location = new System.Drawing.Point(95, 102);
			this.txtPreviewColumn.Name = "txtPreviewColumn";
			this.txtPreviewColumn.Size = new System.Drawing.Size(145, 20);
			this.txtPreviewColumn.TabIndex = 3;
			this.txtPreviewColumn.Visible = false;
			// 
			// lblPreviewColumn
			// 
			this.lblPreviewColumn.AutoSize = true;
			this.lblPreviewColumn.Location = new System.Drawing.Point(11, 77);
			this.lblPreviewColumn.Name = "lblPreviewColumn";
			this.lblPreviewColumn.Size = new System.Drawing.Size(97, 13);
			this.lblPreviewColumn.TabIndex = 2;
			this.lblPreviewColumn.Text = "in Preview Column:";
			// 
			// optCompanyNumber
			// 
			this.optCompanyNumber.AutoSize = true;
			this.optCompanyNumber.BindingSource = null;
			this.optCompanyNumber.BindingSourceMember = null;
			this.optCompanyNumber.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optCompanyNumber.Location = new System.Drawing.Point(16, 39);
			this.optCompanyNumber.Name = "optCompanyNumber";
			this.optCompanyNumber.Size = new System.Drawing.Size(69, 17);
			this.optCompanyNumber.TabIndex = 1;
			this.optCompanyNumber.Text = "Company";
			this.optCompanyNumber.UseVisualStyleBackColor = true;
			// 
			// optSystemNumber
			// 
			this.optSystemNumber.AutoSize = true;
			this.optSystemNumber.BindingSource = null;
			this.optSystemNumber.BindingSourceMember = null;
			this.optSystemNumber.Checked = true;
			this.optSystemNumber.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optSystemNumber.Location = new System.Drawing.Point(16, 16);
			this.optSystemNumber.Name = "optSystemNumber";
			this.optSystemNumber.Size = new System.Drawing.Size(59, 17);
			this.optSystemNumber.TabIndex = 0;
			this.optSystemNumber.TabStop = true;
			this.optSystemNumber.Text = "System";
			this.optSystemNumber.UseVisualStyleBackColor = true;
			// 
			// mmGroupBox3
			// 
			this.mmGroupBox3.BindingSource = null;
			this.mmGroupBox3.BindingSourceMember = null;
			this.mmGroupBox3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox3.Controls.Add(this.bookAMT);
			this.mmGroupBox3.Controls.Add(this.bookState);
			this.mmGroupBox3.Controls.Add(this.bookBook);
			this.mmGroupBox3.Controls.Add(this.bookIRS);
			this.mmGroupBox3.Location = new System.Drawing.Point(513, 41);
			this.mmGroupBox3.Name = "mmGroupBox3";
			this.mmGroupBox3.Size = new System.Drawing.Size(209, 111);
			this.mmGroupBox3.TabIndex = 9;
			this.mmGroupBox3.TabStop = false;
			this.mmGroupBox3.Text = "Schedule(s)";
			// 
			// optFirstRowColumnHeadings
			// 
			this.optFirstRowColumnHeadings.AutoSize = true;
			this.optFirstRowColumnHeadings.BindingSourceMember = null;
			this.optFirstRowColumnHeadings.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optFirstRowColumnHeadings.Location = new System.Drawing.Point(513, 6);
			this.optFirstRowColumnHeadings.Name = "optFirstRowColumnHeadings";
			this.optFirstRowColumnHeadings.Size = new System.Drawing.Size(173, 17);
			this.optFirstRowColumnHeadings.TabIndex = 8;
			this.optFirstRowColumnHeadings.Text = "First Row Has Column Headers";
			this.optFirstRowColumnHeadings.UseVisualStyleBackColor = true;
			// 
			// btnPreviewData
			// 
			this.btnPreviewData.BindingSource = null;
			this.btnPreviewData.BindingSourceMember = null;
			this.btnPreviewData.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnPreviewData.Location = new System.Drawing.Point(585, 285);
			this.btnPreviewData.Name = "btnPreviewData";
			this.btnPreviewData.Size = new System.Drawing.Size(106, 23);
			this.btnPreviewData.TabIndex = 6;
			this.btnPreviewData.Text = "Preview Data >";
			this.btnPreviewData.UseVisualStyleBackColor = true;
			this.btnPreviewData.Click += new System.EventHandler(this.btnPreviewData_Click);
			// 
			// mmGroupBox2
			// 
			this.mmGroupBox2.BindingSource = null;
			this.mmGroupBox2.BindingSourceMember = null;
			this.mmGroupBox2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox2.Controls.Add(this.optUpdateAssets);
			this.mmGroupBox2.Controls.Add(this.optReplaceAssets);
			this.mmGroupBox2.Controls.Add(this.optAppendAssets);
			this.mmGroupBox2.Location = new System.Drawing.Point(253, 41);
			this.mmGroupBox2.Name = "mmGroupBox2";
			this.mmGroupBox2.Size = new System.Drawing.Size(222, 85);
			this.mmGroupBox2.TabIndex = 5;
			this.mmGroupBox2.TabStop = false;
			this.mmGroupBox2.Text = "Action";
			// 
			// optUpdateAssets
			// 
			this.optUpdateAssets.AutoSize = true;
			this.optUpdateAssets.BindingSource = null;
			this.optUpdateAssets.BindingSourceMember = null;
			this.optUpdateAssets.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optUpdateAssets.Location = new System.Drawing.Point(16, 39);
			this.optUpdateAssets.Name = "optUpdateAssets";
			this.optUpdateAssets.Size = new System.Drawing.Size(94, 17);
			this.optUpdateAssets.TabIndex = 2;
			this.optUpdateAssets.Text = "Update Assets";
			this.optUpdateAssets.UseVisualStyleBackColor = true;
			this.optUpdateAssets.CheckedChanged += new System.EventHandler(this.optUpdateAssets_CheckedChanged);
			// 
			// optReplaceAssets
			// 
			this.optReplaceAssets.AutoSize = true;
			this.optReplaceAssets.BindingSource = null;
			this.optReplaceAssets.BindingSourceMember = null;
			this.optReplaceAssets.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optReplaceAssets.Enabled = false;
			this.optReplaceAssets.Location = new System.Drawing.Point(16, 62);
			this.optReplaceAssets.Name = "optReplaceAssets";
			this.optReplaceAssets.Size = new System.Drawing.Size(99, 17);
			this.optReplaceAssets.TabIndex = 1;
			this.optReplaceAssets.Text = "Replace Assets";
			this.optReplaceAssets.UseVisualStyleBackColor = true;
			// 
			// optAppendAssets
			// 
			this.optAppendAssets.AutoSize = true;
			this.optAppendAssets.BindingSource = null;
			this.optAppendAssets.BindingSourceMember = null;
			this.optAppendAssets.Checked = true;
			this.optAppendAssets.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.optAppendAssets.Location = new System.Drawing.Point(16, 16);
			this.optAppendAssets.Name = "optAppendAssets";
			this.optAppendAssets.Size = new System.Drawing.Size(96, 17);
			this.optAppendAssets.TabIndex = 0;
			this.optAppendAssets.TabStop = true;
			this.optAppendAssets.Text = "Append Assets";
			this.optAppendAssets.UseVisualStyleBackColor = true;
			// 
			// mmGroupBox1
			// 
			this.mmGroupBox1.BindingSource = null;
			this.mmGroupBox1.BindingSourceMember = null;
			this.mmGroupBox1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmGroupBox1.Controls.Add(this.typeTXT);
			this.mmGroupBox1.Controls.Add(this.typeCSV);
			this.mmGroupBox1.Controls.Add(this.typeXLS);
			this.mmGroupBox1.Location = new System.Drawing.Point(29, 41);
			this.mmGroupBox1.Name = "mmGroupBox1";
			this.mmGroupBox1.Size = new System.Drawing.Size(178, 85);
			this.mmGroupBox1.TabIndex = 4;
			this.mmGroupBox1.TabStop = false;
			this.mmGroupBox1.Text = "File Type";
			// 
			// typeTXT
			// 
			this.typeTXT.AutoSize = true;
			this.typeTXT.BindingSource = null;
			this.typeTXT.BindingSourceMember = null;
			this.typeTXT.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.typeTXT.Enabled = false;
			this.typeTXT.Location = new System.Drawing.Point(16, 62);
			this.typeTXT.Name = "typeTXT";
			this.typeTXT.Size = new System.Drawing.Size(85, 17);
			this.typeTXT.TabIndex = 2;
			this.typeTXT.Text = "Flat Text File";
			this.typeTXT.UseVisualStyleBackColor = true;
			this.typeTXT.Visible = false;
			this.typeTXT.CheckedChanged += new System.EventHandler(this.mmRadioButton3_CheckedChanged);
			// 
			// typeCSV
			// 
			this.typeCSV.AutoSize = true;
			this.typeCSV.BindingSource = null;
			this.typeCSV.BindingSourceMember = null;
			this.typeCSV.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.typeCSV.Location = new System.Drawing.Point(16, 39);
			this.typeCSV.Name = "typeCSV";
			this.typeCSV.Size = new System.Drawing.Size(112, 17);
			this.typeCSV.TabIndex = 1;
			this.typeCSV.Text = "Comma Separated";
			this.typeCSV.UseVisualStyleBackColor = true;
			this.typeCSV.CheckedChanged += new System.EventHandler(this.mmRadioButton2_CheckedChanged);
			// 
			// typeXLS
			// 
			this.typeXLS.AutoSize = true;
			this.typeXLS.BindingSource = null;
			this.typeXLS.BindingSourceMember = null;
			this.typeXLS.Checked = true;
			this.typeXLS.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.typeXLS.Location = new System.Drawing.Point(16, 19);
			this.typeXLS.Name = "typeXLS";
			this.typeXLS.Size = new System.Drawing.Size(70, 17);
			this.typeXLS.TabIndex = 0;
			this.typeXLS.TabStop = true;
			this.typeXLS.Text = "Excel File";
			this.typeXLS.UseVisualStyleBackColor = true;
			this.typeXLS.CheckedChanged += new System.EventHandler(this.mmRadioButton1_CheckedChanged);
			// 
			// txtImportFileName
			// 
			this.txtImportFileName.Location = new System.Drawing.Point(29, 3);
			this.txtImportFileName.Name = "txtImportFileName";
			this.txtImportFileName.Size = new System.Drawing.Size(432, 25);
			this.txtImportFileName.TabIndex = 0;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.btnI1Export);
			this.ultraTabPageControl2.Controls.Add(this.mmPreviewGrid);
			this.ultraTabPageControl2.Controls.Add(this.btnMapFields);
			this.ultraTabPageControl2.Controls.Add(this.lblRowStatus);
			this.ultraTabPageControl2.Controls.Add(this.previewGrid);
			this.ultraTabPageControl2.Enabled = false;
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(746, 322);
			// 
			// btnI1Export
			// 
			this.btnI1Export.BindingSource = null;
			this.btnI1Export.BindingSourceMember = null;
			this.btnI1Export.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnI1Export.Enabled = false;
			this.btnI1Export.Location = new System.Drawing.Point(308, 284);
			this.btnI1Export.Name = "btnI1Export";
			this.btnI1Export.Size = new System.Drawing.Size(120, 23);
			this.btnI1Export.TabIndex = 10;
			this.btnI1Export.Text = "Update 4x I1 Table";
			this.btnI1Export.UseVisualStyleBackColor = true;
			this.btnI1Export.Visible = false;
			this.btnI1Export.Click += new System.EventHandler(this.btnI1Export_Click);
			// 
			// mmPreviewGrid
			// 
			this.mmPreviewGrid.AllowUserToAddRows = false;
			this.mmPreviewGrid.AllowUserToDeleteRows = false;
			this.mmPreviewGrid.BindingSource = null;
			this.mmPreviewGrid.BindingSourceMember = null;
			this.mmPreviewGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.mmPreviewGrid.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmPreviewGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.mmPreviewGrid.Location = new System.Drawing.Point(5, 3);
			this.mmPreviewGrid.MultiSelect = false;
			this.mmPreviewGrid.Name = "mmPreviewGrid";
			this.mmPreviewGrid.RowTemplate.ReadOnly = true;
			this.mmPreviewGrid.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.mmPreviewGrid.ShowCellToolTips = false;
			this.mmPreviewGrid.ShowEditingIcon = false;
			this.mmPreviewGrid.ShowRowErrors = false;
			this.mmPreviewGrid.Size = new System.Drawing.Size(740, 263);
			this.mmPreviewGrid.TabIndex = 8;
			this.mmPreviewGrid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.mmPreviewGrid_RowEnter);
			// 
			// btnMapFields
			// 
			this.btnMapFields.BindingSource = null;
			this.btnMapFields.BindingSourceMember = null;
			this.btnMapFields.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnMapFields.Location = new System.Drawing.Point(612, 285);
			this.btnMapFields.Name = "btnMapFields";
			this.btnMapFields.Size = new System.Drawing.Size(106, 23);
			this.btnMapFields.TabIndex = 7;
			this.btnMapFields.Text = "Map Fields >";
			this.btnMapFields.UseVisualStyleBackColor = true;
			this.btnMapFields.Click += new System.EventHandler(this.btnMapFields_Click);
			// 
			// lblRowStatus
			// 
			this.lblRowStatus.AutoSize = true;
			this.lblRowStatus.Location = new System.Drawing.Point(3, 292);
			this.lblRowStatus.Name = "lblRowStatus";
			this.lblRowStatus.Size = new System.Drawing.Size(57, 13);
			this.lblRowStatus.TabIndex = 3;
			this.lblRowStatus.Text = "Row x of y";
			// 
			// previewGrid
			// 
			this.previewGrid.BindingSource = null;
			this.previewGrid.BindingSourceMember = null;
			this.previewGrid.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.previewGrid.DisplayLayout.Appearance = appearance1;
			ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			ultraGridBand1.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			ultraGridBand1.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.previewGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.previewGrid.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.previewGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance2.BorderColor = System.Drawing.SystemColors.Window;
			this.previewGrid.DisplayLayout.GroupByBox.Appearance = appearance2;
			appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
			this.previewGrid.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
			this.previewGrid.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.previewGrid.DisplayLayout.GroupByBox.Hidden = true;
			appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance4.BackColor2 = System.Drawing.SystemColors.Control;
			appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
			this.previewGrid.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
			this.previewGrid.DisplayLayout.MaxColScrollRegions = 1;
			this.previewGrid.DisplayLayout.MaxRowScrollRegions = 1;
			appearance5.BackColor = System.Drawing.SystemColors.Window;
			appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.previewGrid.DisplayLayout.Override.ActiveCellAppearance = appearance5;
			appearance6.BackColor = System.Drawing.SystemColors.Highlight;
			appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.previewGrid.DisplayLayout.Override.ActiveRowAppearance = appearance6;
			this.previewGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.previewGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance7.BackColor = System.Drawing.SystemColors.Window;
			this.previewGrid.DisplayLayout.Override.CardAreaAppearance = appearance7;
			appearance8.BorderColor = System.Drawing.Color.Silver;
			appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.previewGrid.DisplayLayout.Override.CellAppearance = appearance8;
			this.previewGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.previewGrid.DisplayLayout.Override.CellPadding = 0;
			appearance9.BackColor = System.Drawing.SystemColors.Control;
			appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance9.BorderColor = System.Drawing.SystemColors.Window;
			this.previewGrid.DisplayLayout.Override.GroupByRowAppearance = appearance9;
			appearance10.TextHAlignAsString = "Left";
			this.previewGrid.DisplayLayout.Override.HeaderAppearance = appearance10;
			this.previewGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.previewGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance11.BackColor = System.Drawing.SystemColors.Window;
			appearance11.BorderColor = System.Drawing.Color.Silver;
			this.previewGrid.DisplayLayout.Override.RowAppearance = appearance11;
			this.previewGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
			this.previewGrid.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
			this.previewGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.previewGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.previewGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.previewGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.previewGrid.Location = new System.Drawing.Point(5, 3);
			this.previewGrid.Name = "previewGrid";
			this.previewGrid.Size = new System.Drawing.Size(740, 263);
			this.previewGrid.TabIndex = 9;
			this.previewGrid.Text = "mmUltraGrid1";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.btnSkipValidation);
			this.ultraTabPageControl3.Controls.Add(this.btnDelete);
			this.ultraTabPageControl3.Controls.Add(this.btnExportMappingToExcel);
			this.ultraTabPageControl3.Controls.Add(this.cboSavedMappings);
			this.ultraTabPageControl3.Controls.Add(this.grpSaveMap);
			this.ultraTabPageControl3.Controls.Add(this.mmLabel2);
			this.ultraTabPageControl3.Controls.Add(this.mmShowSampleDataRow);
			this.ultraTabPageControl3.Controls.Add(this.btnValidate);
			this.ultraTabPageControl3.Controls.Add(this.btnSaveMapping);
			this.ultraTabPageControl3.Controls.Add(this.grdMapping);
			this.ultraTabPageControl3.Controls.Add(this.mmLabel1);
			this.ultraTabPageControl3.Enabled = false;
			this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			this.ultraTabPageControl3.Size = new System.Drawing.Size(746, 322);
			// 
			// btnSkipValidation
			// 
			this.btnSkipValidation.BindingSource = null;
			this.btnSkipValidation.BindingSourceMember = null;
			this.btnSkipValidation.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSkipValidation.Location = new System.Drawing.Point(472, 285);
			this.btnSkipValidation.Name = "btnSkipValidation";
			this.btnSkipValidation.Size = new System.Drawing.Size(106, 23);
			this.btnSkipValidation.TabIndex = 15;
			this.btnSkipValidation.Text = "Skip Validation >";
			this.btnSkipValidation.UseVisualStyleBackColor = true;
			this.btnSkipValidation.Click += new System.EventHandler(this.btnSkipValidation_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BindingSource = null;
			this.btnDelete.BindingSourceMember = null;
			this.btnDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnDelete.Location = new System.Drawing.Point(527, 0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(105, 23);
			this.btnDelete.TabIndex = 14;
			this.btnDelete.Text = "Delete Field Map";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnExportMappingToExcel
			// 
			this.btnExportMappingToExcel.BindingSource = null;
			this.btnExportMappingToExcel.BindingSourceMember = null;
			this.btnExportMappingToExcel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnExportMappingToExcel.Enabled = false;
			this.btnExportMappingToExcel.Location = new System.Drawing.Point(416, 0);
			this.btnExportMappingToExcel.Name = "btnExportMappingToExcel";
			this.btnExportMappingToExcel.Size = new System.Drawing.Size(105, 23);
			this.btnExportMappingToExcel.TabIndex = 13;
			this.btnExportMappingToExcel.Text = "Export Mapping";
			this.btnExportMappingToExcel.UseVisualStyleBackColor = true;
			this.btnExportMappingToExcel.Click += new System.EventHandler(this.btnExportMappingToExcel_Click);
			// 
			// cboSavedMappings
			// 
			this.cboSavedMappings.AutoDisabledList = false;
			this.cboSavedMappings.AutoDisabledValue = false;
			this.cboSavedMappings.BindingSource = null;
			this.cboSavedMappings.BindingSourceDisplayMember = null;
			this.cboSavedMappings.BindingSourceValueMember = null;
			this.cboSavedMappings.BindingValueSource = null;
			this.cboSavedMappings.BindingValueSourceMember = null;
			this.cboSavedMappings.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboSavedMappings.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSavedMappings.FormattingEnabled = true;
			this.cboSavedMappings.Location = new System.Drawing.Point(131, 0);
			this.cboSavedMappings.Name = "cboSavedMappings";
			this.cboSavedMappings.Size = new System.Drawing.Size(226, 21);
			this.cboSavedMappings.TabIndex = 12;
			this.cboSavedMappings.SelectedValueChanged += new System.EventHandler(this.cboSavedMappings_SelectedValueChanged);
			// 
			// grpSaveMap
			// 
			this.grpSaveMap.BindingSource = null;
			this.grpSaveMap.BindingSourceMember = null;
			this.grpSaveMap.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grpSaveMap.Controls.Add(this.btnMapNameSave);
			this.grpSaveMap.Controls.Add(this.btnMapNameCancel);
			this.grpSaveMap.Controls.Add(this.mmLabel3);
			this.grpSaveMap.Controls.Add(this.txtFieldMapName);
			this.grpSaveMap.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.grpSaveMap.Location = new System.Drawing.Point(161, 98);
			this.grpSaveMap.Name = "grpSaveMap";
			this.grpSaveMap.Size = new System.Drawing.Size(450, 96);
			this.grpSaveMap.TabIndex = 11;
			this.grpSaveMap.TabStop = false;
			this.grpSaveMap.Text = "Save Field Mapping";
			this.grpSaveMap.Visible = false;
			// 
			// btnMapNameSave
			// 
			this.btnMapNameSave.BindingProperty = "";
			this.btnMapNameSave.BindingSource = null;
			this.btnMapNameSave.BindingSourceMember = null;
			this.btnMapNameSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnMapNameSave.Location = new System.Drawing.Point(357, 61);
			this.btnMapNameSave.Name = "btnMapNameSave";
			this.btnMapNameSave.Size = new System.Drawing.Size(75, 23);
			this.btnMapNameSave.TabIndex = 3;
			this.btnMapNameSave.Text = "&Save";
			this.btnMapNameSave.UseVisualStyleBackColor = true;
			this.btnMapNameSave.Click += new System.EventHandler(this.btnMapNameSave_Click);
			// 
			// btnMapNameCancel
			// 
			this.btnMapNameCancel.BindingProperty = "";
			this.btnMapNameCancel.BindingSource = null;
			this.btnMapNameCancel.BindingSourceMember = null;
			this.btnMapNameCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnMapNameCancel.Location = new System.Drawing.Point(276, 61);
			this.btnMapNameCancel.Name = "btnMapNameCancel";
			this.btnMapNameCancel.Size = new System.Drawing.Size(75, 23);
			this.btnMapNameCancel.TabIndex = 2;
			this.btnMapNameCancel.Text = "&Cancel";
			this.btnMapNameCancel.UseVisualStyleBackColor = true;
			this.btnMapNameCancel.Click += new System.EventHandler(this.btnMapNameCancel_Click);
			// 
			// mmLabel3
			// 
			this.mmLabel3.BindingSource = null;
			this.mmLabel3.BindingSourceMember = null;
			this.mmLabel3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel3.Location = new System.Drawing.Point(14, 19);
			this.mmLabel3.Name = "mmLabel3";
			this.mmLabel3.Size = new System.Drawing.Size(164, 13);
			this.mmLabel3.TabIndex = 1;
			this.mmLabel3.Text = "Enter a name for the Saved Map:";
			// 
			// txtFieldMapName
			// 
			this.txtFieldMapName.BindingSourceMember = null;
			this.txtFieldMapName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtFieldMapName.Location = new System.Drawing.Point(17, 35);
			this.txtFieldMapName.Name = "txtFieldMapName";
			this.txtFieldMapName.Size = new System.Drawing.Size(415, 20);
			this.txtFieldMapName.TabIndex = 0;
			this.txtFieldMapName.Leave += new System.EventHandler(this.txtFieldMapName_Leave);
			// 
			// mmLabel2
			// 
			this.mmLabel2.BindingSource = null;
			this.mmLabel2.BindingSourceMember = null;
			this.mmLabel2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel2.Location = new System.Drawing.Point(3, 290);
			this.mmLabel2.Name = "mmLabel2";
			this.mmLabel2.Size = new System.Drawing.Size(152, 13);
			this.mmLabel2.TabIndex = 10;
			this.mmLabel2.Text = "Show Sample Data From Row:";
			// 
			// mmShowSampleDataRow
			// 
			this.mmShowSampleDataRow.BindingSource = null;
			this.mmShowSampleDataRow.BindingSourceMember = null;
			this.mmShowSampleDataRow.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmShowSampleDataRow.Location = new System.Drawing.Point(161, 288);
			this.mmShowSampleDataRow.Name = "mmShowSampleDataRow";
			this.mmShowSampleDataRow.Size = new System.Drawing.Size(40, 20);
			this.mmShowSampleDataRow.TabIndex = 9;
			this.mmShowSampleDataRow.ValueChanged += new System.EventHandler(this.mmShowSampleDataRow_ValueChanged);
			// 
			// btnValidate
			// 
			this.btnValidate.BindingSource = null;
			this.btnValidate.BindingSourceMember = null;
			this.btnValidate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnValidate.Location = new System.Drawing.Point(612, 285);
			this.btnValidate.Name = "btnValidate";
			this.btnValidate.Size = new System.Drawing.Size(106, 23);
			this.btnValidate.TabIndex = 8;
			this.btnValidate.Text = "Validate >";
			this.btnValidate.UseVisualStyleBackColor = true;
			this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
			// 
			// btnSaveMapping
			// 
			this.btnSaveMapping.BindingSource = null;
			this.btnSaveMapping.BindingSourceMember = null;
			this.btnSaveMapping.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSaveMapping.Location = new System.Drawing.Point(638, 0);
			this.btnSaveMapping.Name = "btnSaveMapping";
			this.btnSaveMapping.Size = new System.Drawing.Size(105, 23);
			this.btnSaveMapping.TabIndex = 4;
			this.btnSaveMapping.Text = "Save Field Map";
			this.btnSaveMapping.UseVisualStyleBackColor = true;
			this.btnSaveMapping.Click += new System.EventHandler(this.btnSaveMapping_Click);
			// 
			// grdMapping
			// 
			this.grdMapping.BindingSource = null;
			this.grdMapping.BindingSourceMember = null;
			this.grdMapping.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grdMapping.DataSource = this.ultraDataSource1;
			appearance13.BackColor = System.Drawing.SystemColors.Window;
			appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.grdMapping.DisplayLayout.Appearance = appearance13;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn3.Header.VisiblePosition = 2;
			appearance14.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
			ultraGridColumn5.CellAppearance = appearance14;
			ultraGridColumn5.Header.VisiblePosition = 3;
			ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn5,
            ultraGridColumn4});
			this.grdMapping.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.grdMapping.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdMapping.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance15.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance15.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance15.BorderColor = System.Drawing.SystemColors.Window;
			this.grdMapping.DisplayLayout.GroupByBox.Appearance = appearance15;
			appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdMapping.DisplayLayout.GroupByBox.BandLabelAppearance = appearance16;
			this.grdMapping.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.grdMapping.DisplayLayout.GroupByBox.Hidden = true;
			appearance17.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance17.BackColor2 = System.Drawing.SystemColors.Control;
			appearance17.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance17.ForeColor = System.Drawing.SystemColors.GrayText;
			this.grdMapping.DisplayLayout.GroupByBox.PromptAppearance = appearance17;
			this.grdMapping.DisplayLayout.MaxColScrollRegions = 1;
			this.grdMapping.DisplayLayout.MaxRowScrollRegions = 1;
			appearance18.BackColor = System.Drawing.SystemColors.Window;
			appearance18.ForeColor = System.Drawing.SystemColors.ControlText;
			this.grdMapping.DisplayLayout.Override.ActiveCellAppearance = appearance18;
			appearance19.BackColor = System.Drawing.SystemColors.Highlight;
			appearance19.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.grdMapping.DisplayLayout.Override.ActiveRowAppearance = appearance19;
			this.grdMapping.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.grdMapping.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.grdMapping.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
			this.grdMapping.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.grdMapping.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.grdMapping.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.grdMapping.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.grdMapping.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance20.BackColor = System.Drawing.SystemColors.Window;
			this.grdMapping.DisplayLayout.Override.CardAreaAppearance = appearance20;
			appearance21.BorderColor = System.Drawing.Color.Silver;
			appearance21.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.grdMapping.DisplayLayout.Override.CellAppearance = appearance21;
			this.grdMapping.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.grdMapping.DisplayLayout.Override.CellPadding = 0;
			this.grdMapping.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
			appearance22.BackColor = System.Drawing.SystemColors.Control;
			appearance22.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance22.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance22.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance22.BorderColor = System.Drawing.SystemColors.Window;
			this.grdMapping.DisplayLayout.Override.GroupByRowAppearance = appearance22;
			appearance23.TextHAlignAsString = "Left";
			this.grdMapping.DisplayLayout.Override.HeaderAppearance = appearance23;
			this.grdMapping.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.grdMapping.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance24.BackColor = System.Drawing.SystemColors.Window;
			appearance24.BorderColor = System.Drawing.Color.Silver;
			this.grdMapping.DisplayLayout.Override.RowAppearance = appearance24;
			this.grdMapping.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.grdMapping.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdMapping.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
			this.grdMapping.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.grdMapping.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			appearance25.BackColor = System.Drawing.SystemColors.ControlLight;
			this.grdMapping.DisplayLayout.Override.TemplateAddRowAppearance = appearance25;
			this.grdMapping.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.grdMapping.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.grdMapping.DisplayLayout.TabNavigation = Infragistics.Win.UltraWinGrid.TabNavigation.NextControl;
			this.grdMapping.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.grdMapping.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			this.grdMapping.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grdMapping.Location = new System.Drawing.Point(3, 28);
			this.grdMapping.Name = "grdMapping";
			this.grdMapping.Size = new System.Drawing.Size(740, 251);
			this.grdMapping.TabIndex = 3;
			this.grdMapping.Text = "mmUltraGrid1";
			this.grdMapping.CellListSelect += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.grdMapping_CellListSelect);
			// 
			// ultraDataSource1
			// 
			ultraDataColumn1.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn2.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn3.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			ultraDataColumn5.ReadOnly = Infragistics.Win.DefaultableBoolean.True;
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5});
			// 
			// mmLabel1
			// 
			this.mmLabel1.BindingSource = null;
			this.mmLabel1.BindingSourceMember = null;
			this.mmLabel1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel1.Location = new System.Drawing.Point(0, 5);
			this.mmLabel1.Name = "mmLabel1";
			this.mmLabel1.Size = new System.Drawing.Size(125, 13);
			this.mmLabel1.TabIndex = 2;
			this.mmLabel1.Text = "Select Existing Field Map";
			// 
			// ultraTabPageControl4
			// 
			this.ultraTabPageControl4.Controls.Add(this.lblProcess2);
			this.ultraTabPageControl4.Controls.Add(this.lblProcess1);
			this.ultraTabPageControl4.Controls.Add(this.lblProcessing);
			this.ultraTabPageControl4.Controls.Add(this.btnProcess);
			this.ultraTabPageControl4.Enabled = false;
			this.ultraTabPageControl4.Location = new System.Drawing.Point(2, 24);
			this.ultraTabPageControl4.Name = "ultraTabPageControl4";
			this.ultraTabPageControl4.Size = new System.Drawing.Size(746, 322);
			// 
			// lblProcess2
			// 
			this.lblProcess2.BindingSource = null;
			this.lblProcess2.BindingSourceMember = null;
			this.lblProcess2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProcess2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProcess2.Location = new System.Drawing.Point(81, 87);
			this.lblProcess2.Name = "lblProcess2";
			this.lblProcess2.Size = new System.Drawing.Size(302, 17);
			this.lblProcess2.TabIndex = 10;
			this.lblProcess2.Text = "The file will be appended to the Book schedule";
			// 
			// lblProcess1
			// 
			this.lblProcess1.BindingSource = null;
			this.lblProcess1.BindingSourceMember = null;
			this.lblProcess1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProcess1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProcess1.Location = new System.Drawing.Point(81, 49);
			this.lblProcess1.Name = "lblProcess1";
			this.lblProcess1.Size = new System.Drawing.Size(313, 17);
			this.lblProcess1.TabIndex = 9;
			this.lblProcess1.Text = "You are about to process X assets to Client: Abc";
			// 
			// lblProcessing
			// 
			this.lblProcessing.BindingSource = null;
			this.lblProcessing.BindingSourceMember = null;
			this.lblProcessing.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProcessing.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblProcessing.Location = new System.Drawing.Point(154, 171);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(332, 17);
			this.lblProcessing.TabIndex = 8;
			this.lblProcessing.Text = "                                                                                 ";
			// 
			// btnProcess
			// 
			this.btnProcess.BindingSource = null;
			this.btnProcess.BindingSourceMember = null;
			this.btnProcess.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnProcess.Location = new System.Drawing.Point(612, 285);
			this.btnProcess.Name = "btnProcess";
			this.btnProcess.Size = new System.Drawing.Size(106, 23);
			this.btnProcess.TabIndex = 7;
			this.btnProcess.Text = "Process Import";
			this.btnProcess.UseVisualStyleBackColor = true;
			this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
			// 
			// mmUltraTabControl1
			// 
			this.mmUltraTabControl1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmUltraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
			this.mmUltraTabControl1.Controls.Add(this.ultraTabPageControl1);
			this.mmUltraTabControl1.Controls.Add(this.ultraTabPageControl2);
			this.mmUltraTabControl1.Controls.Add(this.ultraTabPageControl3);
			this.mmUltraTabControl1.Controls.Add(this.ultraTabPageControl4);
			this.mmUltraTabControl1.Location = new System.Drawing.Point(-2, -1);
			this.mmUltraTabControl1.Name = "mmUltraTabControl1";
			this.mmUltraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.mmUltraTabControl1.Size = new System.Drawing.Size(750, 348);
			this.mmUltraTabControl1.TabIndex = 0;
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "Select File";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "Preview Data";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			ultraTab3.Text = "Map Fields";
			ultraTab4.TabPage = this.ultraTabPageControl4;
			ultraTab4.Text = "Run Import";
			this.mmUltraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(746, 322);
			// 
			// bookIRS
			// 
			this.bookIRS.AutoSize = true;
			this.bookIRS.BindingSourceMember = null;
			this.bookIRS.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.bookIRS.Location = new System.Drawing.Point(16, 16);
			this.bookIRS.Name = "bookIRS";
			this.bookIRS.Size = new System.Drawing.Size(44, 17);
			this.bookIRS.TabIndex = 4;
			this.bookIRS.Text = "IRS";
			this.bookIRS.UseVisualStyleBackColor = true;
			// 
			// bookBook
			// 
			this.bookBook.AutoSize = true;
			this.bookBook.BindingSourceMember = null;
			this.bookBook.Checked = true;
			this.bookBook.CheckState = System.Windows.Forms.CheckState.Checked;
			this.bookBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.bookBook.Location = new System.Drawing.Point(16, 39);
			this.bookBook.Name = "bookBook";
			this.bookBook.Size = new System.Drawing.Size(51, 17);
			this.bookBook.TabIndex = 5;
			this.bookBook.Text = "Book";
			this.bookBook.UseVisualStyleBackColor = true;
			// 
			// bookState
			// 
			this.bookState.AutoSize = true;
			this.bookState.BindingSourceMember = null;
			this.bookState.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.bookState.Location = new System.Drawing.Point(16, 62);
			this.bookState.Name = "bookState";
			this.bookState.Size = new System.Drawing.Size(51, 17);
			this.bookState.TabIndex = 6;
			this.bookState.Text = "State";
			this.bookState.UseVisualStyleBackColor = true;
			// 
			// bookAMT
			// 
			this.bookAMT.AutoSize = true;
			this.bookAMT.BindingSourceMember = null;
			this.bookAMT.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.bookAMT.Location = new System.Drawing.Point(16, 85);
			this.bookAMT.Name = "bookAMT";
			this.bookAMT.Size = new System.Drawing.Size(49, 17);
			this.bookAMT.TabIndex = 7;
			this.bookAMT.Text = "AMT";
			this.bookAMT.UseVisualStyleBackColor = true;
			// 
			// DataImport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(746, 343);
			this.Controls.Add(this.mmUltraTabControl1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DataImport";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Data Import";
			this.Load += new System.EventHandler(this.DataImport_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataImport_FormClosing);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			this.mmGroupBox5.ResumeLayout(false);
			this.mmGroupBox5.PerformLayout();
			this.pnlPeriod.ResumeLayout(false);
			this.pnlPeriod.PerformLayout();
			this.mmGroupBox4.ResumeLayout(false);
			this.mmGroupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudPreviewColumn)).EndInit();
			this.mmGroupBox3.ResumeLayout(false);
			this.mmGroupBox3.PerformLayout();
			this.mmGroupBox2.ResumeLayout(false);
			this.mmGroupBox2.PerformLayout();
			this.mmGroupBox1.ResumeLayout(false);
			this.mmGroupBox1.PerformLayout();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.ultraTabPageControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmPreviewGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			this.ultraTabPageControl3.PerformLayout();
			this.grpSaveMap.ResumeLayout(false);
			this.grpSaveMap.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmShowSampleDataRow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdMapping)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ultraTabPageControl4.ResumeLayout(false);
			this.ultraTabPageControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmUltraTabControl1)).EndInit();
			this.mmUltraTabControl1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
