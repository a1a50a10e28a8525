/*
 * Builds a depreciation export for one month from a saved list of field definitions and writes it
 * as an Excel workbook, fixed-length text, comma-delimited text or XML. On Export,
 * btnProcess_Click turns each definition row into a column of four SQL select lists: an
 * accumulated side and an expense side, each in a grouped summary form and a per-asset detail
 * form. It then fetches the summary and detail sets through GlOutput, using the chosen filter and
 * the selected month's period column. LoadGrid links the two sets on a shared cKey for an optional
 * analysis window, and cmdExport_Click writes the files. The field layout array aFields, the
 * period total and the file-name fields are shared state: the export-type and file-picker events
 * set the names, and btnProcess_Click fills the rest before any file is written.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;


namespace ALVERO.Briravel.MelroLor
{
    /// <summary>
    /// Maintenance form whose list page runs the export and whose properties page edits one field
    /// definition of the primary gldef business object.
    /// </summary>
    public class glExport : mmMaintenanceForm
    {
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDefault;
        private MiraLix.MM.Main.Windows.Forms.mmLabel txtnDecimals;
        private MiraLix.MM.Main.Windows.Forms.mmLabel txtnLength;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDefault;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox mmTextBox3;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtLength;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cbomFields;
        private MiraLix.MM.Main.Windows.Forms.mmButtonSave mmButtonSave1;
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel mmButtonCancel1;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private MiraLix.MM.Main.Windows.Forms.mmLabel txtfDesc;
        private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdGLDef;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExportType;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboExportType;
        private MiraLix.MM.Main.Windows.Forms.mmLabel txtYear;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudYear;
        private MiraLix.MM.Main.Windows.Forms.mmLabel txtMonth;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudMonth;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboFilter;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblFilter;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdFindFile;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtExportFile;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblfileName;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnProcess;
        private MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraGrid mmUltraGrid1;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkExport;
        private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAnalyze;
        private MiraLix.MM.Main.Windows.Forms.mmComboBox cboDefault;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDefaultNAMessage;

        private IContainer components = null;
        /// <summary>
        /// Starts with no folder or extension; the export-type selection in the constructor
        /// replaces it through BuildSummaryFile before any export runs.
        /// </summary>
        private string SummaryFile = "Export";

        private string DetailFile = "Export_Detail.txt"; //Will be maintaind as .txt for compatability with rest of app

        private string CombinedFile = "Export_Merged.txt"; //Will be maintaind as .txt for compatability with rest of app

        //property indexes
        private int Column_Field = 0;
        /// <summary>
        /// Second-dimension indexes into aFields, where each row describes one output column: its
        /// source field, its caption, its fixed length, its decimals, its default and a display
        /// flag.
        /// </summary>
        private int Column_Caption = 1;
        private int Column_Length = 2;
        private int Column_Decimals = 3;
        private int Column_Default = 4;
        private int Column_Display = 5;

        /// <summary>
        /// Two characters long, which matches the two characters ExportToText strips from the end
        /// of each comma-delimited line; changing its length would leave a partial separator.
        /// </summary>
        private string cDelimeter = ", ";
        /// <summary>
        /// File extension without the dot, set from the export type and used by BuildSummaryFile
        /// for all three file names.
        /// </summary>
        private string ext = "";

        private SaveFileDialog dlg = new SaveFileDialog();
        gldef oGLDef;
        mfields omFields;
        FilterHeader oFilterHeader;
        GlOutput oGlOutput;
        DataSet dsGLDef;
        DataSet dsMFields;
        DataSet dsSummary;
        DataSet dsDetail;
        /// <summary>
        /// Reused on every run; LoadGrid removes its relation, constraints and tables before adding
        /// the new ones.
        /// </summary>
        mmDataSet dsDisplay = new mmDataSet();
        DataTable dtSummary = new DataTable("Summary");
        DataTable dtDetail = new DataTable("Detail");
        string sTotalAmount;
        /// <summary>
        /// Rows 0 and 1 are the cKey and ID columns the program adds itself, and rows 2 onward
        /// follow the gldef definition rows in order; ExportToText reads the lengths from here.
        /// </summary>
        private string[,] aFields;
        /// <summary>
        /// Overwritten from cboExportType in cmdExport_Click before it is used.
        /// </summary>
        private int nExportType = 1;

        public glExport()
            : base()
        {
            // Registers this instance globally; glExport_FormClosing sets the reference back to
            // null.
            AppDesktop.oGlExport = this;
            oGLDef = (gldef)this.RegisterPrimaryBizObj(new gldef());
            omFields = (mfields)this.RegisterBizObj(new mfields("asset"));
            oFilterHeader = (FilterHeader)this.RegisterBizObj(new FilterHeader());
            oGlOutput = (GlOutput)this.RegisterBizObj(new GlOutput());
            InitializeComponent();

            // Setting SelectedIndex raises SelectedValueChanged, which sets ext to "txt" and runs
            // BuildSummaryFile, so SummaryFile becomes "Export.txt" from the designer text of
            // txtExportFile.
            cboExportType.SelectedIndex = 1;
            // In month 1 the form opens on month 12 of the year before; in every other month it
            // opens on the current month and year.
            if (DateTime.Today.Month == 1)
            {
                nudMonth.Value = 12;
                nudYear.Value = DateTime.Today.Year - 1;

            }

            else
            {
                nudMonth.Value = DateTime.Today.Month;
                nudYear.Value = DateTime.Today.Year;

            }
            // Limits the year picker to a five-year window: with base year B, the user can choose
            // B-2 through B+2.
            nudYear.Minimum = DeprDates.BaseYear - 2;
            nudYear.Maximum = DeprDates.BaseYear + 2;
            DataSet ds = new mmDataSet();
            ds = oGLDef.GetExportList();
            // With no export defined, the fields list is that of an unnamed export.
            string cExportName = "";
            // Only the first export that GetExportList returns is loaded into dsGLDef, and
            // btnProcess_Click builds its columns from that set.
            if (ds.Tables[0].Rows.Count > 0)
            {
     
                cExportName = ds.Tables[0].Rows[0]["ExportName"].ToString();
            }
            dsGLDef = oGLDef.GetGlDef(cExportName);

            dsMFields = omFields.GetGlDefFields();
            oFilterHeader.GetAllRecs("Head0");
            SetDefaultDisplay();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cKey");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Accum_GL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Expense_GL");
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
            this.txtLength = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.mmTextBox3 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtDefault = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtnLength = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtnDecimals = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblDefault = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cbomFields = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.mmButtonSave1 = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.mmButtonCancel1 = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.txtfDesc = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.grdGLDef = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.lblExportType = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboExportType = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.txtYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.txtMonth = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudMonth = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblFilter = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblfileName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtExportFile = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.cmdFindFile = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnProcess = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.mmUltraGrid1 = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraGrid();
            this.chkAnalyze = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.chkExport = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.cboDefault = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblDefaultNAMessage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGLDef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmUltraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TabControl.Size = new System.Drawing.Size(510, 351);
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.chkExport);
            this.ListPage.Controls.Add(this.chkAnalyze);
            this.ListPage.Controls.Add(this.btnProcess);
            this.ListPage.Controls.Add(this.cmdFindFile);
            this.ListPage.Controls.Add(this.txtExportFile);
            this.ListPage.Controls.Add(this.lblfileName);
            this.ListPage.Controls.Add(this.lblExportType);
            this.ListPage.Controls.Add(this.cboExportType);
            this.ListPage.Controls.Add(this.txtYear);
            this.ListPage.Controls.Add(this.nudYear);
            this.ListPage.Controls.Add(this.txtMonth);
            this.ListPage.Controls.Add(this.nudMonth);
            this.ListPage.Controls.Add(this.cboFilter);
            this.ListPage.Controls.Add(this.lblFilter);
            this.ListPage.Controls.Add(this.grdGLDef);
            this.ListPage.Size = new System.Drawing.Size(502, 325);
            this.ListPage.UseVisualStyleBackColor = true;
            this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
            this.ListPage.Controls.SetChildIndex(this.grdGLDef, 0);
            this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
            this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
            this.ListPage.Controls.SetChildIndex(this.lblFilter, 0);
            this.ListPage.Controls.SetChildIndex(this.cboFilter, 0);
            this.ListPage.Controls.SetChildIndex(this.nudMonth, 0);
            this.ListPage.Controls.SetChildIndex(this.txtMonth, 0);
            this.ListPage.Controls.SetChildIndex(this.nudYear, 0);
            this.ListPage.Controls.SetChildIndex(this.txtYear, 0);
            this.ListPage.Controls.SetChildIndex(this.cboExportType, 0);
            this.ListPage.Controls.SetChildIndex(this.lblExportType, 0);
            this.ListPage.Controls.SetChildIndex(this.lblfileName, 0);
            this.ListPage.Controls.SetChildIndex(this.txtExportFile, 0);
            this.ListPage.Controls.SetChildIndex(this.cmdFindFile, 0);
            this.ListPage.Controls.SetChildIndex(this.btnProcess, 0);
            this.ListPage.Controls.SetChildIndex(this.chkAnalyze, 0);
            this.ListPage.Controls.SetChildIndex(this.chkExport, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.Controls.Add(this.lblDefaultNAMessage);
            this.PropertiesPage.Controls.Add(this.cboDefault);
            this.PropertiesPage.Controls.Add(this.mmButtonSave1);
            this.PropertiesPage.Controls.Add(this.mmButtonCancel1);
            this.PropertiesPage.Controls.Add(this.cbomFields);
            this.PropertiesPage.Controls.Add(this.lblDefault);
            this.PropertiesPage.Controls.Add(this.txtnDecimals);
            this.PropertiesPage.Controls.Add(this.txtnLength);
            this.PropertiesPage.Controls.Add(this.txtDefault);
            this.PropertiesPage.Controls.Add(this.mmTextBox3);
            this.PropertiesPage.Controls.Add(this.txtLength);
            this.PropertiesPage.Controls.Add(this.txtfDesc);
            this.PropertiesPage.Size = new System.Drawing.Size(502, 325);
            this.PropertiesPage.UseVisualStyleBackColor = true;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Location = new System.Drawing.Point(388, 157);
            this.btnClose.TabIndex = 9;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(388, 101);
            this.btnDelete.TabIndex = 8;
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnNew.Location = new System.Drawing.Point(388, 49);
            this.btnNew.TabIndex = 7;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // txtLength
            // 
            this.txtLength.BindingSource = "gldef";
            this.txtLength.BindingSourceMember = "nLength";
            this.txtLength.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtLength.Location = new System.Drawing.Point(141, 87);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(100, 20);
            this.txtLength.TabIndex = 1;
            // 
            // mmTextBox3
            // 
            this.mmTextBox3.BindingSource = "gldef";
            this.mmTextBox3.BindingSourceMember = "nDecimals";
            this.mmTextBox3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmTextBox3.Location = new System.Drawing.Point(141, 127);
            this.mmTextBox3.Name = "mmTextBox3";
            this.mmTextBox3.Size = new System.Drawing.Size(100, 20);
            this.mmTextBox3.TabIndex = 2;
            // 
            // txtDefault
            // 
            this.txtDefault.BindingSource = "gldef";
            this.txtDefault.BindingSourceMember = "cDefault";
            this.txtDefault.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDefault.Enabled = false;
            this.txtDefault.Location = new System.Drawing.Point(141, 167);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.Size = new System.Drawing.Size(100, 20);
            this.txtDefault.TabIndex = 3;
            // 
            // txtnLength
            // 
            this.txtnLength.BackColor = System.Drawing.Color.Transparent;
            this.txtnLength.BindingSource = null;
            this.txtnLength.BindingSourceMember = null;
            this.txtnLength.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtnLength.Location = new System.Drawing.Point(25, 90);
            this.txtnLength.Name = "txtnLength";
            this.txtnLength.Size = new System.Drawing.Size(40, 13);
            this.txtnLength.TabIndex = 22;
            this.txtnLength.Text = "Length";
            // 
            // txtnDecimals
            // 
            this.txtnDecimals.BackColor = System.Drawing.Color.Transparent;
            this.txtnDecimals.BindingSource = null;
            this.txtnDecimals.BindingSourceMember = null;
            this.txtnDecimals.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtnDecimals.Location = new System.Drawing.Point(25, 130);
            this.txtnDecimals.Name = "txtnDecimals";
            this.txtnDecimals.Size = new System.Drawing.Size(50, 13);
            this.txtnDecimals.TabIndex = 23;
            this.txtnDecimals.Text = "Decimals";
            // 
            // lblDefault
            // 
            this.lblDefault.BackColor = System.Drawing.Color.Transparent;
            this.lblDefault.BindingSource = null;
            this.lblDefault.BindingSourceMember = null;
            this.lblDefault.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDefault.Location = new System.Drawing.Point(25, 170);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(44, 13);
            this.lblDefault.TabIndex = 24;
            this.lblDefault.Text = "Default ";
            // 
            // cbomFields
            // 
            this.cbomFields.AutoDisabledList = false;
            this.cbomFields.AutoDisabledValue = false;
            this.cbomFields.BindingSource = "mfields";
            this.cbomFields.BindingSourceDisplayMember = "fieldlabel";
            this.cbomFields.BindingSourceValueMember = "fieldlabel";
            this.cbomFields.BindingValueSource = "gldef";
            this.cbomFields.BindingValueSourceMember = "cfielddesc";
            this.cbomFields.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cbomFields.FormattingEnabled = true;
            this.cbomFields.Location = new System.Drawing.Point(141, 47);
            this.cbomFields.Name = "cbomFields";
            this.cbomFields.Size = new System.Drawing.Size(157, 21);
            this.cbomFields.TabIndex = 0;
            this.cbomFields.SelectedIndexChanged += new System.EventHandler(this.cbomFields_SelectedIndexChanged);
            this.cbomFields.Validated += new System.EventHandler(this.cbomFields_Validated);
            // 
            // mmButtonSave1
            // 
            this.mmButtonSave1.BindingProperty = "";
            this.mmButtonSave1.BindingSource = null;
            this.mmButtonSave1.BindingSourceMember = null;
            this.mmButtonSave1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmButtonSave1.Location = new System.Drawing.Point(51, 231);
            this.mmButtonSave1.Name = "mmButtonSave1";
            this.mmButtonSave1.Size = new System.Drawing.Size(75, 23);
            this.mmButtonSave1.TabIndex = 5;
            this.mmButtonSave1.Text = "&Save";
            this.mmButtonSave1.UseVisualStyleBackColor = true;
            this.mmButtonSave1.Click += new System.EventHandler(this.mmButtonSave1_Click);
            // 
            // mmButtonCancel1
            // 
            this.mmButtonCancel1.BindingProperty = "";
            this.mmButtonCancel1.BindingSource = null;
            this.mmButtonCancel1.BindingSourceMember = null;
            this.mmButtonCancel1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmButtonCancel1.Location = new System.Drawing.Point(140, 231);
            this.mmButtonCancel1.Name = "mmButtonCancel1";
            this.mmButtonCancel1.Size = new System.Drawing.Size(75, 23);
            this.mmButtonCancel1.TabIndex = 6;
            this.mmButtonCancel1.Text = "&Cancel";
            this.mmButtonCancel1.UseVisualStyleBackColor = true;
            this.mmButtonCancel1.Click += new System.EventHandler(this.mmButtonCancel1_Click);
            // 
            // txtfDesc
            // 
            this.txtfDesc.BackColor = System.Drawing.Color.Transparent;
            this.txtfDesc.BindingSource = null;
            this.txtfDesc.BindingSourceMember = null;
            this.txtfDesc.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtfDesc.Location = new System.Drawing.Point(25, 50);
            this.txtfDesc.Name = "txtfDesc";
            this.txtfDesc.Size = new System.Drawing.Size(85, 13);
            this.txtfDesc.TabIndex = 18;
            this.txtfDesc.Text = "Field Description";
            // 
            // grdGLDef
            // 
            this.grdGLDef.BindingSource = "gldef";
            this.grdGLDef.BindingSourceMember = null;
            this.grdGLDef.CaptionText = "Export Fields";
            this.grdGLDef.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdGLDef.DataMember = "";
            this.grdGLDef.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdGLDef.Location = new System.Drawing.Point(8, 14);
            this.grdGLDef.Name = "grdGLDef";
            this.grdGLDef.Size = new System.Drawing.Size(340, 196);
            this.grdGLDef.TabIndex = 0;
            // 
            // lblExportType
            // 
            this.lblExportType.BackColor = System.Drawing.Color.Transparent;
            this.lblExportType.BindingSource = null;
            this.lblExportType.BindingSourceMember = null;
            this.lblExportType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExportType.Location = new System.Drawing.Point(37, 246);
            this.lblExportType.Name = "lblExportType";
            this.lblExportType.Size = new System.Drawing.Size(66, 13);
            this.lblExportType.TabIndex = 23;
            this.lblExportType.Text = "Output Type";
            // 
            // cboExportType
            // 
            this.cboExportType.AutoDisabledList = false;
            this.cboExportType.AutoDisabledValue = false;
            this.cboExportType.BindingSource = null;
            this.cboExportType.BindingSourceDisplayMember = null;
            this.cboExportType.BindingSourceValueMember = null;
            this.cboExportType.BindingValueSource = null;
            this.cboExportType.BindingValueSourceMember = null;
            this.cboExportType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboExportType.FormattingEnabled = true;
            this.cboExportType.Items.AddRange(new object[] {
            "Excel Spreadsheet",
            "Fixed Length Text",
            "Comma Delimited Text",
            "XML"});
            this.cboExportType.Location = new System.Drawing.Point(128, 243);
            this.cboExportType.Name = "cboExportType";
            this.cboExportType.Size = new System.Drawing.Size(121, 21);
            this.cboExportType.TabIndex = 2;
            this.cboExportType.Validating += new System.ComponentModel.CancelEventHandler(this.cboExportType_Validating);
            this.cboExportType.SelectedValueChanged += new System.EventHandler(this.cboExportType_SelectedValueChanged);
            // 
            // txtYear
            // 
            this.txtYear.BindingSource = null;
            this.txtYear.BindingSourceMember = null;
            this.txtYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtYear.Location = new System.Drawing.Point(202, 300);
            this.txtYear.Name = "txtYear";
            this.txtYear.Size = new System.Drawing.Size(29, 13);
            this.txtYear.TabIndex = 21;
            this.txtYear.Text = "Year";
            // 
            // nudYear
            // 
            this.nudYear.BindingSource = null;
            this.nudYear.BindingSourceMember = null;
            this.nudYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudYear.Location = new System.Drawing.Point(237, 297);
            this.nudYear.Maximum = new decimal(new int[] {
            2199,
            0,
            0,
            0});
            this.nudYear.Minimum = new decimal(new int[] {
            1970,
            0,
            0,
            0});
            this.nudYear.Name = "nudYear";
            this.nudYear.Size = new System.Drawing.Size(66, 20);
            this.nudYear.TabIndex = 6;
            this.nudYear.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            // 
            // txtMonth
            // 
            this.txtMonth.BackColor = System.Drawing.Color.Transparent;
            this.txtMonth.BindingSource = null;
            this.txtMonth.BindingSourceMember = null;
            this.txtMonth.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtMonth.Location = new System.Drawing.Point(37, 300);
            this.txtMonth.Name = "txtMonth";
            this.txtMonth.Size = new System.Drawing.Size(37, 13);
            this.txtMonth.TabIndex = 19;
            this.txtMonth.Text = "Month";
            // 
            // nudMonth
            // 
            this.nudMonth.BindingSource = null;
            this.nudMonth.BindingSourceMember = null;
            this.nudMonth.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudMonth.Location = new System.Drawing.Point(128, 297);
            this.nudMonth.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nudMonth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMonth.Name = "nudMonth";
            this.nudMonth.Size = new System.Drawing.Size(57, 20);
            this.nudMonth.TabIndex = 5;
            this.nudMonth.Value = new decimal(new int[] {
            12,
            0,
            0,
            0});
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
            this.cboFilter.FormattingEnabled = true;
            this.cboFilter.Location = new System.Drawing.Point(128, 214);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(121, 21);
            this.cboFilter.TabIndex = 1;
            // 
            // lblFilter
            // 
            this.lblFilter.BackColor = System.Drawing.Color.Transparent;
            this.lblFilter.BindingSource = null;
            this.lblFilter.BindingSourceMember = null;
            this.lblFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblFilter.Location = new System.Drawing.Point(41, 217);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(29, 13);
            this.lblFilter.TabIndex = 16;
            this.lblFilter.Text = "Filter";
            // 
            // lblfileName
            // 
            this.lblfileName.BackColor = System.Drawing.Color.Transparent;
            this.lblfileName.BindingSource = null;
            this.lblfileName.BindingSourceMember = null;
            this.lblfileName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblfileName.Location = new System.Drawing.Point(37, 274);
            this.lblfileName.Name = "lblfileName";
            this.lblfileName.Size = new System.Drawing.Size(87, 13);
            this.lblfileName.TabIndex = 24;
            this.lblfileName.Text = "Export File Name";
            // 
            // txtExportFile
            // 
            this.txtExportFile.BindingSourceMember = null;
            this.txtExportFile.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtExportFile.Location = new System.Drawing.Point(128, 270);
            this.txtExportFile.Name = "txtExportFile";
            this.txtExportFile.Size = new System.Drawing.Size(179, 20);
            this.txtExportFile.TabIndex = 3;
            this.txtExportFile.Text = "Export.txt";
            // 
            // cmdFindFile
            // 
            this.cmdFindFile.BindingSource = null;
            this.cmdFindFile.BindingSourceMember = null;
            this.cmdFindFile.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdFindFile.Location = new System.Drawing.Point(313, 268);
            this.cmdFindFile.Name = "cmdFindFile";
            this.cmdFindFile.Size = new System.Drawing.Size(25, 19);
            this.cmdFindFile.TabIndex = 4;
            this.cmdFindFile.Text = "...";
            this.cmdFindFile.UseVisualStyleBackColor = true;
            this.cmdFindFile.Click += new System.EventHandler(this.cmdFindFile_Click);
            // 
            // btnProcess
            // 
            this.btnProcess.BindingSource = null;
            this.btnProcess.BindingSourceMember = null;
            this.btnProcess.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnProcess.Location = new System.Drawing.Point(388, 225);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(75, 23);
            this.btnProcess.TabIndex = 10;
            this.btnProcess.Text = "&Export";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // mmUltraGrid1
            // 
            this.mmUltraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mmUltraGrid1.BindingSource = null;
            this.mmUltraGrid1.BindingSourceMember = null;
            this.mmUltraGrid1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 14;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 14;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            this.mmUltraGrid1.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mmUltraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.mmUltraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance1.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1.BorderColor = System.Drawing.SystemColors.Window;
            this.mmUltraGrid1.DisplayLayout.GroupByBox.Appearance = appearance1;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mmUltraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance2;
            this.mmUltraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance3.BackColor2 = System.Drawing.SystemColors.Control;
            appearance3.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mmUltraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance3;
            this.mmUltraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.mmUltraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance4.BackColor = System.Drawing.SystemColors.Window;
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mmUltraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance4;
            appearance5.BackColor = System.Drawing.SystemColors.Highlight;
            appearance5.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.mmUltraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            this.mmUltraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.mmUltraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.mmUltraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance6;
            appearance7.BorderColor = System.Drawing.Color.Silver;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mmUltraGrid1.DisplayLayout.Override.CellAppearance = appearance7;
            this.mmUltraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.mmUltraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance8.BackColor = System.Drawing.SystemColors.Control;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.mmUltraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance8;
            appearance9.TextHAlignAsString = "Left";
            this.mmUltraGrid1.DisplayLayout.Override.HeaderAppearance = appearance9;
            this.mmUltraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mmUltraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance10.BackColor = System.Drawing.SystemColors.Window;
            appearance10.BorderColor = System.Drawing.Color.Silver;
            this.mmUltraGrid1.DisplayLayout.Override.RowAppearance = appearance10;
            this.mmUltraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance11.BackColor = System.Drawing.SystemColors.ControlLight;
            this.mmUltraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance11;
            this.mmUltraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mmUltraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mmUltraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.mmUltraGrid1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmUltraGrid1.Location = new System.Drawing.Point(102, 331);
            this.mmUltraGrid1.Name = "mmUltraGrid1";
            this.mmUltraGrid1.Size = new System.Drawing.Size(385, 58);
            this.mmUltraGrid1.TabIndex = 14;
            this.mmUltraGrid1.Text = "Provided for export functionality only--do not display";
            this.mmUltraGrid1.Visible = false;
            // 
            // chkAnalyze
            // 
            this.chkAnalyze.AutoSize = true;
            this.chkAnalyze.BindingSourceMember = null;
            this.chkAnalyze.Checked = true;
            this.chkAnalyze.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAnalyze.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkAnalyze.Location = new System.Drawing.Point(397, 267);
            this.chkAnalyze.Name = "chkAnalyze";
            this.chkAnalyze.Size = new System.Drawing.Size(63, 17);
            this.chkAnalyze.TabIndex = 31;
            this.chkAnalyze.Text = "Analyze";
            this.chkAnalyze.UseVisualStyleBackColor = true;
            // 
            // chkExport
            // 
            this.chkExport.AutoSize = true;
            this.chkExport.BindingSourceMember = null;
            this.chkExport.Checked = true;
            this.chkExport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkExport.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkExport.Location = new System.Drawing.Point(397, 291);
            this.chkExport.Name = "chkExport";
            this.chkExport.Size = new System.Drawing.Size(56, 17);
            this.chkExport.TabIndex = 32;
            this.chkExport.Text = "Export";
            this.chkExport.UseVisualStyleBackColor = true;
            // 
            // cboDefault
            // 
            this.cboDefault.AutoDisabledList = false;
            this.cboDefault.AutoDisabledValue = false;
            this.cboDefault.BindingSource = null;
            this.cboDefault.BindingSourceDisplayMember = null;
            this.cboDefault.BindingSourceValueMember = null;
            this.cboDefault.BindingValueSource = "gldef";
            this.cboDefault.BindingValueSourceMember = "cdefault";
            this.cboDefault.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboDefault.FormattingEnabled = true;
            this.cboDefault.Items.AddRange(new object[] {
            "TODAY (MM/DD/YYYY)",
            "TODAY (YYYY/MM/DD)"});
            this.cboDefault.Location = new System.Drawing.Point(212, 166);
            this.cboDefault.Name = "cboDefault";
            this.cboDefault.Size = new System.Drawing.Size(157, 21);
            this.cboDefault.TabIndex = 4;
            this.cboDefault.SelectedIndexChanged += new System.EventHandler(this.cboDefault_SelectedIndexChanged);
            // 
            // lblDefaultNAMessage
            // 
            this.lblDefaultNAMessage.BackColor = System.Drawing.Color.Transparent;
            this.lblDefaultNAMessage.BindingSource = null;
            this.lblDefaultNAMessage.BindingSourceMember = null;
            this.lblDefaultNAMessage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDefaultNAMessage.Location = new System.Drawing.Point(96, 192);
            this.lblDefaultNAMessage.Name = "lblDefaultNAMessage";
            this.lblDefaultNAMessage.Size = new System.Drawing.Size(30, 13);
            this.lblDefaultNAMessage.TabIndex = 4;
            this.lblDefaultNAMessage.Text = "N/A ";
            this.lblDefaultNAMessage.Visible = false;
            // 
            // glExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(511, 380);
            this.Controls.Add(this.mmUltraGrid1);
            this.Name = "glExport";
            this.Text = "GL Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.glExport_FormClosing);
            this.Controls.SetChildIndex(this.mmUltraGrid1, 0);
            this.Controls.SetChildIndex(this.TabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.ListPage.PerformLayout();
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdGLDef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmUltraGrid1)).EndInit();
            this.ResumeLayout(false);
        }

        private void pckGLName_ItemSelected(object sender, mmPickerItemSelectedEventArgs e)
        {

        }

        /// <summary>
        /// Returns an empty string when no filter is selected; otherwise it returns the criteria
        /// text that oFilterHeader builds for the selected FilterHeaderNum, which the total,
        /// summary and detail queries all receive.
        /// </summary>
        private string GetFilterCriteria()
        {
            string cFilter = "";
            int nFilterHeaderNum;
            if (cboFilter.SelectedIndex != -1)
            {
                nFilterHeaderNum = Convert.ToInt32(cboFilter.SelectedValue);
                cFilter = oFilterHeader.GetHeaderResult(nFilterHeaderNum);
            }
            return cFilter;
        }

        /// <summary>
        /// Builds the column layout and the SQL select lists, fetches the data and then, if
        /// chkExport is checked, writes the files, so aFields and sTotalAmount are always current
        /// when ExportToText runs.
        /// </summary>
        private void btnProcess_Click(object sender, System.EventArgs e)
        {
          

            Cursor.Current = Cursors.WaitCursor;

            string cFilter = GetFilterCriteria();

            CalcCurrent calcCurrent = new CalcCurrent();

            // accumulate depreciation amounts
            string cForceAccum = " sum(per" + calcCurrent.GetCurrentPeriod((int)nudMonth.Value, (int)nudYear.Value) + ") ";
            
            //accumulate depreciation debit / credit fields
            string cForceAccumTB = " per" + calcCurrent.GetCurrentPeriod((int)nudMonth.Value, (int)nudYear.Value);
            // GetCurrentPeriod maps the chosen month and year to a period number N. The summary
            // form uses " sum(perN) ", the detail form uses the bare " perN" column, and the
            // header total is taken with the sum form under the same filter.
            sTotalAmount = oGlOutput.GetTotal(cForceAccum, cFilter);
            

            // Two leading aFields rows are reserved, so an export with three definitions needs a 5
            // by 6 array.
            int nNumberOfFieldsUsedByApp = 2;
            int nNumberOfFields = dsGLDef.Tables[0].Rows.Count;
            aFields = new string[nNumberOfFields + nNumberOfFieldsUsedByApp, 6];

            //set up app-critical fields
                //0 field name
            aFields[0, Column_Field] = "Accum_GL+Expense_GL";
                //1 caption
            aFields[0, Column_Caption] = "cKey";
                //2 length
            aFields[0, Column_Length] = "20";
                //3 decimals
            aFields[0, Column_Decimals] = "0";
                //4 default
            aFields[0, Column_Default] = "";
                //5 display
            aFields[0, Column_Display] = "NO";

            //set up asset id number field
            aFields[1, Column_Field] = "asset.iid";
            //1 caption
            aFields[1, Column_Caption] = "ID";
            //2 length
            aFields[1, Column_Length] = "20";
            //3 decimals
            aFields[1, Column_Decimals] = "0";
            //4 default
            aFields[1, Column_Default] = "";
            //5 display
            aFields[1, Column_Display] = "NO";

            
                // Accumulated-side keys are prefixed 'A' and expense-side keys 'E', so one account
                // number yields two distinct keys: an Accum_GL of 1500 gives A1500 and an
                // Expense_GL of 1500 gives E1500. LoadGrid joins the detail rows to the summary
                // rows on these keys.
                String cSummaryFields = "Max('A' +  Accum_GL ) as " + aFields[0, Column_Caption] + ", ";
                String cSummaryFieldsExpense = "Max('E'+Expense_GL) as " + aFields[0, Column_Caption] + ", ";
                
                // Detail rows carry the asset id as well as the key, and ExportToText starts the
                // detail output after both of them.
                String cDetailFieldsAccum = "'A' + Accum_GL as " + aFields[0, Column_Caption] + ", ";
                cDetailFieldsAccum += aFields[1, Column_Field] + " as " + aFields[1, Column_Caption] + ", ";
                
                String cDetailFieldsExpense = "'E' + Expense_GL as" + aFields[0, Column_Caption] + ", ";
                // With a numeric iid, the expense row of an asset gets an ID 0.1 above its
                // accumulated row, so asset 42 yields IDs 42 and 42.1.
                cDetailFieldsExpense += aFields[1, Column_Field] + "+.1 as " + aFields[1, Column_Caption] + ", ";
  
                string cFieldName, cCaption, cExportValue, cDefault;

                // Definition row i fills aFields row i + 2 and adds one column to each of the four
                // select lists, so all four lists keep the same column order as aFields.
                for (int i = 0; i <= dsGLDef.Tables[0].Rows.Count - 1; i++)
                {
                    aFields[i+nNumberOfFieldsUsedByApp, Column_Field] = dsGLDef.Tables[0].Rows[i]["cFieldName"].ToString();
                    aFields[i + nNumberOfFieldsUsedByApp, Column_Caption] = dsGLDef.Tables[0].Rows[i]["cFieldDesc"].ToString();
                    aFields[i + nNumberOfFieldsUsedByApp, Column_Length] = dsGLDef.Tables[0].Rows[i]["nLength"].ToString();
                    aFields[i + nNumberOfFieldsUsedByApp, Column_Decimals] = dsGLDef.Tables[0].Rows[i]["nDecimals"].ToString();
                    aFields[i + nNumberOfFieldsUsedByApp, Column_Default] = dsGLDef.Tables[0].Rows[i]["cDefault"].ToString();
                    aFields[i + nNumberOfFieldsUsedByApp, Column_Display] = "YES";

                    // Field names and captions are upper-cased and stripped of spaces and hyphens,
                    // and slashes become underscores, so a caption of "Debit/Credit Amt" becomes
                    // the alias DEBIT_CREDITAMT, which has no spaces to break the SQL alias.
                    cFieldName = dsGLDef.Tables[0].Rows[i]["cFieldName"].ToString().ToUpper().Trim().Replace(" ", "").Replace("/", "_").Replace("-", "");
                    cCaption = dsGLDef.Tables[0].Rows[i]["cFieldDesc"].ToString().ToUpper().Trim().Replace(" ", "").Replace("/", "_").Replace("-", "");
                    cDefault = dsGLDef.Tables[0].Rows[i]["cDefault"].ToString().Trim();


                    //Add selects for the various fields fields based on the field name
                    switch (cFieldName)
                    {
                        //forced version of GLCODE "sequested"
                        case "GLCODE":
                            // GLCODE takes the accumulated account on the accumulated side and the
                            // expense account on the expense side, so a single column carries
                            // whichever account fits each row.
                            cSummaryFields += "Max(accum_gl) as " + cCaption + ", ";
                            cSummaryFieldsExpense += "Max(expense_gl) as " + cCaption + ", ";
                            
                            cDetailFieldsAccum += "accum_gl as " + cCaption + ", ";
                            cDetailFieldsExpense += "expense_gl as " + cCaption + ", ";
                            break;
                        // The account column appears only on its own side; the other side selects
                        // a single space so that both sides keep the same column count.
                        case "ACCUM_GL":
                            cSummaryFields += "Max(" + cFieldName + ") as " + cCaption + ", ";
                            cSummaryFieldsExpense += "  ' ' as " + cCaption + ", ";

                            cDetailFieldsAccum += cFieldName + " as " + cCaption + ", ";
                            cDetailFieldsExpense += " ' '  as " + cCaption + ", ";
                            break;
                        case "EXPENSE_GL":
                            cSummaryFields += "  ' ' as " + cCaption + ", ";
                            cSummaryFieldsExpense += "Max(" + cFieldName + ") as " + cCaption + ", ";

                            cDetailFieldsAccum += " ' '  as " + cCaption + ", ";
                            cDetailFieldsExpense += cFieldName + " as " + cCaption + ", ";
                            break;
                        // The period amount goes into DEBIT on the accumulated side and into
                        // CREDIT on the expense side, and the opposite side gets 0.00, so every
                        // row pair balances on one amount.
                        case "DEBIT":
                            cSummaryFields += cForceAccum + " as " + cCaption + ", ";
                            cSummaryFieldsExpense += "0.00 as " + cCaption + ", ";
                            
                            cDetailFieldsAccum += cForceAccumTB + " as " + cCaption + ", ";
                            cDetailFieldsExpense += "0.00 as " + cCaption + ", ";
                            break;
                        case "CREDIT":
                            cSummaryFields += "0.00 as " + cCaption + ", ";
                            cSummaryFieldsExpense += cForceAccum + " as " + cCaption + ", ";


                            cDetailFieldsAccum += "0.00 as " + cCaption + ", ";
                            cDetailFieldsExpense += cForceAccumTB + " as " + cCaption + ", ";
                            break;
                        // Default columns append the loop index to the caption so that repeated
                        // defaults get distinct aliases, for example REF3 and REF5. Single quotes
                        // are doubled so that the value stays one SQL string literal.
                        case "DEFAULT_VALUE":
                            cCaption += i.ToString();
                            cSummaryFields += "'" + cDefault.Replace("'", "''") + "' as " + cCaption + ", ";
                            cSummaryFieldsExpense += "'" + cDefault.Replace("'", "''") + "' as " + cCaption + ", ";
                            cDetailFieldsAccum += "'" + cDefault.Replace("'", "''") + "' as " + cCaption + ", ";
                            cDetailFieldsExpense += "'" + cDefault.Replace("'", "''") + "' as " + cCaption + ", ";
                            break;
                        // The formula is evaluated once here into literal date text; a formula
                        // that EvalDefaultFormula does not recognise becomes an empty string
                        // literal.
                        case "DEFAULT_FORMULA":
                            cCaption += i.ToString();
                            cSummaryFields += "'" + EvalDefaultFormula(cDefault) + "' as " + cCaption + ", ";
                            cSummaryFieldsExpense += "'" + EvalDefaultFormula(cDefault) + "' as " + cCaption + ", ";
                            cDetailFieldsAccum += "'" + EvalDefaultFormula(cDefault) + "' as " + cCaption + ", ";
                            cDetailFieldsExpense += "'" + EvalDefaultFormula(cDefault) + "' as " + cCaption + ", ";
                            break;
                        // Any other field is aggregated with Max in the grouped summary and read
                        // as is in the detail.
                        default:
                            cSummaryFields += "Max(" + cFieldName + ") as " + cCaption + ", ";
                            cSummaryFieldsExpense += "Max(" + cFieldName + ") as " + cCaption + ", ";

                            cDetailFieldsAccum += cFieldName + " as " + cCaption + ", ";
                            cDetailFieldsExpense += cFieldName + " as " + cCaption + ", ";
                            break;
                    }
                }
            
            //beat the comma
            cSummaryFields = cSummaryFields.Substring(0, cSummaryFields.Length - 2);
            cSummaryFieldsExpense = cSummaryFieldsExpense.Substring(0, cSummaryFieldsExpense.Length - 2);
            cDetailFieldsAccum = cDetailFieldsAccum.Substring(0, cDetailFieldsAccum.Length - 2);
            cDetailFieldsExpense = cDetailFieldsExpense.Substring(0, cDetailFieldsExpense.Length - 2);
            
            // LoadGrid later looks up these tables by the names "Summary" and "Detail" and relates
            // them on their cKey columns.
            dsSummary = (mmDataSet)oGlOutput.GetSummary(cSummaryFields, cSummaryFieldsExpense, cFilter);
            dsDetail = (mmDataSet)oGlOutput.GetDetail(cDetailFieldsAccum, cDetailFieldsExpense, cFilter);
            LoadGrid();

            if (chkExport.Checked)
            {
                cmdExport_Click();
            }
            Cursor.Current = Cursors.Default;

        }

        /// <summary>
        /// The analysis view gets a two-table set in which each summary row is the parent of the
        /// detail rows that share its cKey.
        /// </summary>
        private void LoadGrid()
        {
            if (dsDisplay.Tables.Count > 0)
            {
                // Removal runs from child to parent: the foreign key on the detail table goes
                // first, then the unique key on the summary table, then the relation and both
                // tables. The unique key cannot be removed while the foreign key still refers to
                // it.
                dsDisplay.Tables[1].Constraints.Remove(dsDisplay.Tables[1].Constraints[0]);
                dsDisplay.Tables[0].Constraints.Remove(dsDisplay.Tables[0].Constraints[0]);
                dsDisplay.Relations.Remove(dsDisplay.Relations[0]);
                dsDisplay.Tables.Remove(dsDisplay.Tables[0]);
                dsDisplay.Tables.Remove(dsDisplay.Tables[0]);
            }

            // Copies are added because a DataTable can belong to only one DataSet, and the
            // originals stay in dsSummary and dsDetail for the export.
            dsDisplay.Tables.Add(dsSummary.Tables[0].Copy());
            dsDisplay.Tables.Add(dsDetail.Tables[0].Copy());

            DataColumn dsParent = dsDisplay.Tables["Summary"].Columns["cKey"];
            DataColumn dsChild = dsDisplay.Tables["Detail"].Columns["cKey"];

            // The relation creates a unique constraint on Summary.cKey and a foreign key on
            // Detail.cKey. A duplicate summary key, or a detail key with no matching summary row,
            // makes this Add throw.
            DataRelation drOrder = new DataRelation("Order", dsParent, dsChild);
            dsDisplay.Relations.Add(drOrder);

            

            if (chkAnalyze.Checked)
            {
                global::MelroLor.GlExportAnalysisView oGlExportView = new global::MelroLor.GlExportAnalysisView();
                oGlExportView.ShowData(dsDisplay);
                // Shown modeless and owned by this form, so the export below goes ahead while the
                // window stays open.
                oGlExportView.Show(this);
            }
        }

        /// <summary>
        /// Writes dsSummary and dsDetail, both filled by btnProcess_Click, in the selected format.
        /// A SelectedIndex of -1 matches no case, and nothing is written.
        /// </summary>
        private void cmdExport_Click()
        {
            //assume the app provided fully qualified directory for files if provides directory

            if (SummaryFile.Contains("\\") == false)
            {
                // Only SummaryFile is checked for a backslash. A name picked in the file dialog
                // carries a full path and is left alone, while a bare name places all three files
                // in the user data folder.
                SummaryFile = appSettings.UserDataPath + "\\" + SummaryFile;
                DetailFile = appSettings.UserDataPath + "\\" + DetailFile;
                CombinedFile = appSettings.UserDataPath + "\\" + CombinedFile;
            }
            
            nExportType = cboExportType.SelectedIndex;
            bool bIsFixedLength = true;

            switch (nExportType)
            {
                // The mmUltraGrid1 grid is rebound to each set in turn and exported to its own
                // file. The row deletions sit outside the try, so a summary with fewer than two
                // rows throws before the catch can show its message.
                case 0:     //export dataset to spreadsheet
                    //Delete Summary lines since this format does not fit the more generic 2-file methods used for text output.
                    dsSummary.Tables[0].Rows[0].Delete();
                    dsSummary.Tables[0].Rows[1].Delete();
                    try
                    {
                        mmUltraGrid1.DataSource = dsSummary;
                        ultraGridExcelExporter1.Export(mmUltraGrid1, SummaryFile);
                        mmUltraGrid1.DataSource = dsDetail;
                        ultraGridExcelExporter1.Export(mmUltraGrid1, DetailFile);
                        mmUltraGrid1.DataSource = dsDisplay;
                        ultraGridExcelExporter1.Export(mmUltraGrid1, CombinedFile);
                    }
                    catch
                    {
                        MessageBox.Show(this, "Please make sure the export file is not currently open in Excel.", "Export Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;
                // Summary output starts at column 1, which skips cKey; detail output starts at
                // column 2, which skips cKey and ID.
                case 1:
                     //summary part
                    ExportToText(dsSummary.Tables[0], SummaryFile, bIsFixedLength, 1);
                    //detail part
                    ExportToText(dsDetail.Tables[0], DetailFile, bIsFixedLength, 2);
                    break;
                case 2:     //Comma-delimted
                    bIsFixedLength = false;
                     //summary part
                    ExportToText(dsSummary.Tables[0], SummaryFile, bIsFixedLength, 1);
                    //detail part
                    ExportToText(dsDetail.Tables[0], DetailFile, bIsFixedLength, 2);
                    break;
                // The key columns are removed from dsSummary and dsDetail themselves, which
                // btnProcess_Click rebuilds on each run; each table is written as XML to its own
                // file.
                case 3:     //XML
                    dsSummary.Tables[0].Columns.Remove("cKey");
                    dsDetail.Tables[0].Columns.Remove("cKey");
                    dsDetail.Tables[0].Columns.Remove("ID");

                    dsSummary.Tables[0].WriteXml(SummaryFile);
                    dsDetail.Tables[0].WriteXml(DetailFile);
                    break;
            }

        }

        /// <summary>
        /// Event-signature wrapper around the parameterless export.
        /// </summary>
        private void cmdExport_Click(object sender, System.EventArgs e)
        {
            cmdExport_Click();
        }

        /// <summary>
        /// Writes one header line and then one line per row, from column nStartingColumn onward.
        /// Fixed-length output takes each width from aFields, and comma output joins the trimmed
        /// values with cDelimeter.
        /// </summary>
        public void ExportToText(DataTable dtOutput, string tcFileName, bool tlIsFixedLength, int nStartingColumn)
        {
            using (StreamWriter outputFile = File.CreateText(tcFileName))
            {
                int nNumberOfColumns = dtOutput.Columns.Count;
                string cOutputLine = "";
                int nLineCounter = 0;
                // A header line carrying the end of the selected month and the period total is
                // written before any data row. File.CreateText replaces an existing file.
                DateTime periodEnd = new DateTime((int)nudYear.Value, (int)nudMonth.Value, DateTime.DaysInMonth((int)nudYear.Value, (int)nudMonth.Value));
                // The date is the last day of the selected month in two-digit-year form, so month
                // 4 gives 04/30 followed by the two-digit year. sTotalAmount comes from the last
                // btnProcess_Click run.
                cOutputLine = "*,0001,Briravel GL Interface,Depreciation," + periodEnd.ToString("MM/dd/yy", System.Globalization.CultureInfo.InvariantCulture) + ",," + sTotalAmount;
                outputFile.WriteLine(cOutputLine);
                cOutputLine = "";
               
                foreach (DataRow row in dtOutput.Rows)
                {
                    nLineCounter++;
                    // Column i maps to aFields row i + 2 - nStartingColumn. Summary column 1 and
                    // detail column 2 therefore both map to row 2, the first user-defined field.
                    for (int i = nStartingColumn; i <= nNumberOfColumns - 1; i++)
                    {
                        if (tlIsFixedLength)
                        {
                            // aFields holds cKey and ID first, so the summary's fields sit one place on.
                            int nLength = Convert.ToInt32(aFields[i + 2 - nStartingColumn, Column_Length]);
                            // With a length of 5, "ABC" becomes "ABC" plus two spaces and
                            // "ABCDEFG" becomes "ABCDE"; a length of 0 writes nothing for that
                            // column.
                            cOutputLine += row[i].ToString().PadRight(nLength).Substring(0, nLength);  //pad to the required length and truncate extra length
                        }
                        else
                        {
                            cOutputLine += row[i].ToString().Trim() + cDelimeter;
                        }
                    }
                    //Stip off last comma if comma-delimited
                    if (tlIsFixedLength == false)
                    {
                        // This removes the trailing ", " that the loop added after the last value.
                        cOutputLine = cOutputLine.Substring(0, cOutputLine.Length - 2);
                    }
                    outputFile.WriteLine(cOutputLine);
                    cOutputLine = "";
                }
                outputFile.Close();
            }
        }

        /// <summary>
        /// Leaving the export type empty falls back to index 1, fixed-length text.
        /// </summary>
        private void cboExportType_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (cboExportType.SelectedIndex == -1)
            {
                cboExportType.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Sets the dialog filter and ext from the export type and opens the dialog in the user
        /// data folder.
        /// </summary>
        private void cmdFindFile_Click(object sender, System.EventArgs e)
        {
            dlg.Title = "GL Export";
            switch (cboExportType.SelectedIndex)
            {
                case 0:
                    dlg.Filter = "Excel Files (*.xls) |*.xls |All Files (*.*) |*.*";
                    ext = "xls";
                    break;
                case 1:
                    dlg.Filter = "Fixed Lenth (*.txt) |*.txt |All Files (*.*) |*.*";
                    ext = "txt";
                    break;
                case 2:
                    dlg.Filter = "Comma Delemited (*.txt) |*.txt |All Files (*.*) |*.*";
                    ext = "txt";
                    break;
                case 3:
                     dlg.Filter = "XML (*.xml) |*.xml |All Files (*.*) |*.*"; 
                    ext = "xml";
                    break;
            }
            dlg.InitialDirectory = appSettings.UserDataPath;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                txtExportFile.Text = dlg.FileName;
 
                
            }
            // This runs even when the dialog is cancelled, so the current extension is still
            // applied to whatever name the text box holds.
            BuildSummaryFile();
            dlg.Dispose();

        }

        private void BuildSummaryFile()
        {
            // Everything from the first dot of the file's name on is replaced by the current
            // extension. For example, "Export.txt" with ext "xls" gives "Export.xls",
            // "Export_Detail.xls" and "Export_Merged.xls". A name with no dot, or one starting
            // with a dot, is kept whole. A dot in a folder's name is kept.
            int nIndex = txtExportFile.Text.IndexOf(".", txtExportFile.Text.LastIndexOfAny(new char[] {'\\', '/'}) + 1);
            string fileName = "";
            if (nIndex <= 0)
            {
                fileName = txtExportFile.Text;
            }
            else
            {
                fileName = txtExportFile.Text.Substring(0, nIndex);
            }
            //use summary filename
            txtExportFile.Text = fileName + "." + ext;
            // These three names feed cmdExport_Click; a name without a backslash is placed in the
            // user data folder there.
            SummaryFile = fileName + "." + ext;
            DetailFile = fileName + "_Detail." + ext;
            CombinedFile = fileName + "_Merged." + ext;


        }

        private void BuildDetailFileName()
        {

            int nIndex = SummaryFile.IndexOf(".");
            string fileName = "";
            if (nIndex == 0)
            {
                fileName = SummaryFile;
            }
            else
            {
                int nTotalLength = SummaryFile.Length;
                int nFileExtLength = (nTotalLength - nIndex) - 1;
                fileName = SummaryFile.Substring(0, nIndex);
            }
            DetailFile = fileName + "_Detail." + ext;
            CombinedFile = "_Merged." + ext;


        }

        /// <summary>
        /// Only switches back to the list page; the handler itself writes nothing.
        /// </summary>
        private void mmButtonSave1_Click(object sender, System.EventArgs e)
        {
            TabControl.SelectedTab = ListPage;
        }


        private void cboExportType_SelectedValueChanged(object sender, System.EventArgs e)
        {
            switch (cboExportType.SelectedIndex)
            {
                case 0:
                    ext = "xls";
                    break;
                case 1:
                    ext = "txt";
                    break;
                case 2:
                    ext = "txt";
                    break;
                case 3:
                    ext = "xml";
                    break;
            }
            BuildSummaryFile();
        }

        private void cbomFields_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Translates the label the user picked into its underlying field name through mfields and
        /// stores it, trimmed, in the current gldef row's cfieldname column.
        /// </summary>
        private void cbomFields_Validated(object sender, System.EventArgs e)
        {
            string cGlFieldDisplayName = cbomFields.Text.Trim();
            string cFieldName = omFields.GetFieldName(cGlFieldDisplayName);
            oGLDef.DataRow["cfieldname"] = cFieldName.Trim();

        }

        /// <summary>
        /// Delete is enabled only when gldef holds more than one row. The default-value box and the
        /// formula list follow the chosen field label, and because the txtDefault line runs last,
        /// txtDefault ends up visible in every case.
        /// </summary>
        private void SetDefaultDisplay()
        {
            if (oGLDef.DataSet.Tables[0].Rows.Count > 1)
            {
                btnDelete.Enabled = true;
            }
            else
            {
                btnDelete.Enabled = false;
            }
            if (cbomFields.Text.Trim().ToUpper() == "DEFAULT VALUE")
            {
                this.txtDefault.Visible = true;
                this.lblDefaultNAMessage.Visible = false;
            }
            else
            {
                this.txtDefault.Visible = false;
            }
            if (cbomFields.Text.Trim().ToUpper() == "DEFAULT FORMULA")
            {
                this.cboDefault.Visible = true;
                this.lblDefaultNAMessage.Visible = false;
            }
            else
            {
                this.cboDefault.Visible = false;
            }
            txtDefault.Visible = true;
            this.txtLength.Focus();
        }

        private void mmButtonCancel1_Click(object sender, System.EventArgs e)
        {
            SetDefaultDisplay();
            TabControl.SelectedTab = ListPage;
        }

       
        /// <summary>
        /// Matches the cboDefault items case-insensitively after trimming and builds the date with
        /// zero-padded month and day, so March 7 gives "03/07/" and then the year. Any other text
        /// returns an empty string.
        /// </summary>
        string EvalDefaultFormula(string tcDefault)
        { 
        
            string returnValue = "";
            switch(tcDefault.ToUpper().Trim())
            {
                case "TODAY (MM/DD/YYYY)" :
                   returnValue = DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Day.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Year.ToString();
                    break;
                case "TODAY (YYYY/MM/DD)" :
                    returnValue = DateTime.Today.Year.ToString()+ "/" + DateTime.Today.Month.ToString().PadLeft(2, '0') + "/" + DateTime.Today.Day.ToString().PadLeft(2, '0');
                    break;

            }
    
            return returnValue;
        }

        /// <summary>
        /// Copies the chosen formula name into txtDefault, which is bound to gldef's cDefault, and
        /// then moves the focus on.
        /// </summary>
        private void cboDefault_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtDefault.Text = cboDefault.Text.Trim();
            txtDefault.Focus();
            txtnLength.Focus();
        }
        /// <summary>
        /// Clears the global reference that the constructor set.
        /// </summary>
        private void glExport_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppDesktop.oGlExport = null;
        }

        /// <summary>
        /// Moves the gldef binding to its last row, opens the properties page and puts the focus on
        /// the field list.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            this.BindingContext[oGLDef.GetCurrentDataSet(), "gldef"].Position = oGLDef.GetCurrentDataSet().Tables["gldef"].Rows.Count - 1 ;
            TabControl.SelectedTab = TabControl.TabPages[1];
            cbomFields.Select();
        }

    }
}
