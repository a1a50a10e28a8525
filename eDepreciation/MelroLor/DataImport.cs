/*
 * Reads a user-chosen Excel, comma-delimited or fixed-length text file through OLE DB into an
 * all-string DataTable and shows it in two preview grids. The constructor takes an import type of
 * Data, Barcode or AP. It stores the form in the matching AppDesktop slot and registers the
 * business objects the form uses, then adjusts captions and option groups for that type. The
 * file-type radio buttons set the open-file dialog's filter. The preview button reads the file
 * according to whichever type is checked. It validates the inputs, builds a connection string,
 * fills importSet and binds its single table to both grids before moving to the second tab.
 */
using System;
using System.Data;
using System.Data.OleDb.Jet;
using System.IO;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;

using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms.Infragistics;
using Infragistics.Win.UltraWinTabControl;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using Microsoft.Win32;

namespace ALVERO.Briravel.MelroLor
{
    public partial class DataImport : mmBusinessForm
    {
        long mapNumber = -1;
        ALVERO.Briravel.Business.mfields oMflds;
        ALVERO.Briravel.Business.mapheader oMapHeader;
        ALVERO.Briravel.Business.mapdetail oMapDetail;
        int nPreviewColumn = 0;
        /// <summary>
        /// Holds a single table, WorkSheetData, which btnPreviewData_Click clears and rebuilds on
        /// every preview; both preview grids bind to its default view, so they show the same rows.
        /// </summary>
        DataSet importSet = new DataSet();
        DataSet mappingTable = new DataSet();

        DataSet MyDataSet;
        
        assetDetail oAssetGroup;
        asset oAsset;
        bookDetail oBbook;
        cip oCip;
        Abasis oAbasis;
        arlife oArlife;
        cMaster oCmaster;
        mlist oMlist;
        mglcode oMglcode;
        Report4xI1 o4xData;

        private FilterHeader oFilterHeader;
        private string SelFilterName;
        private string SelFilter;
        private string SelDisplay;
        /// <summary>
        /// Set by the preview to the grid's column count, which includes the two columns appended
        /// after the file's own, so a three-column file gives 5.
        /// </summary>
        int PreviewColCount = 0;
        /// <summary>
        /// The same string is both the key opened under HKEY_CLASSES_ROOT to detect the newer
        /// provider and the provider name placed in the connection string; unlike OLEDB04 it has no
        /// trailing semicolon, so the preview appends one.
        /// </summary>
        string OLEDB12 = "Microsoft.ACE.OLEDB.12.0"; //registry path seeker for check 64 bit OS
        string OLEDB04 = "Microsoft.Jet.OLEDB.4.0;";

        private System.ComponentModel.IContainer components = null;
    
        //Global Variables used with Designer created Controls
        private string sImportType = "";
        private Infragistics.Win.UltraWinTabControl.UltraTabsCollection tabs;
        private mmUltraTabControl mmUltraTabControl1;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private mmOpenFileDialog txtImportFileName;
        private System.Windows.Forms.Label lblRowStatus;
        private mmGroupBox mmGroupBox1;
        private mmRadioButton typeTXT;
        private mmRadioButton typeCSV;
        private mmRadioButton typeXLS;
        private mmGroupBox mmGroupBox2;
        private mmRadioButton optUpdateAssets;
        private mmRadioButton optReplaceAssets;
        private mmRadioButton optAppendAssets;
        private mmButton btnPreviewData;
        private mmButton btnMapFields;
        private mmCheckBox optFirstRowColumnHeadings;
        private mmLabel mmLabel1;
        private mmButton btnSaveMapping;
        private mmUltraGrid grdMapping;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private mmDataGridView mmPreviewGrid;
        private mmButton btnValidate;
        private mmLabel mmLabel2;
        private mmNumericUpDown mmShowSampleDataRow;
        private mmGroupBox grpSaveMap;
        private mmLabel mmLabel3;
        private mmTextBox txtFieldMapName;
        private mmButtonSave btnMapNameSave;
        private mmButtonCancel btnMapNameCancel;
        private mmComboBox cboSavedMappings;
        private UltraGridExcelExporter ultraGridExcelExporter1;
        private mmUltraGrid previewGrid;
        private mmButton btnExportMappingToExcel;
        private mmButton btnProcess;
        private mmLabel lblProcessing;
        private mmGroupBox mmGroupBox3;
        private mmGroupBox mmGroupBox4;
        private mmRadioButton optCompanyNumber;
        private mmRadioButton optSystemNumber;
        private TextBox txtPreviewColumn;
        private Label lblPreviewColumn;
        private NumericUpDown nudPreviewColumn;
        private mmButton btnDelete;
        private mmLabel lblProcess1;
        private mmLabel lblProcess2;
        private mmButton btnClearDemo;
        private mmPanel pnlPeriod;
        private mmLabel lblPeriodEnd2;
        private mmLabel lblPeriodBegin2;
        private mmLabel lblTaxYear2;
        private mmLabel lblPeriod;
        private mmLabel lblPeriodEnd;
        private mmLabel lblPeriodBegin;
        private mmLabel lblTaxYear;
        private mmGroupBox mmGroupBox5;
        private mmRadioButton optUpdatesChanges;
        private mmRadioButton optCompareOnly;
        private mmComboBox cboFilter;
        private mmButton btnFilter;
        private mmButton btnSkipValidation;
        private mmButton btnI1Export;
        private mmCheckBox bookAMT;
        private mmCheckBox bookState;
        private mmCheckBox bookBook;
        private mmCheckBox bookIRS;

        public DataImport()
        {
        }
        
        /// <summary>
        /// The switch stores this instance in the AppDesktop slot for its type; any other string
        /// matches no case, so no slot is set and the form gets neither the Barcode nor the AP
        /// layout changes below.
        /// </summary>
        public DataImport(string ImportType)
        {
            switch (ImportType)
            {
                case ("Data"):
                    AppDesktop.oImportForm = this;
                    break;
                case ("Barcode"):
                    AppDesktop.oBarcodeImportForm = this;
                    break;
                case ("AP"):
                    AppDesktop.oApImportForm = this;
                    break;
            }
            // Business objects are registered before InitializeComponent, with the map header as
            // the primary one; oBbook and oFilterHeader are then used as soon as the controls
            // exist.
            oMapHeader = (mapheader)this.RegisterPrimaryBizObj(new ALVERO.Briravel.Business.mapheader());
            oMapDetail = (mapdetail)this.RegisterBizObj(new ALVERO.Briravel.Business.mapdetail());
            oMflds = (mfields)this.RegisterBizObj(new ALVERO.Briravel.Business.mfields("asset"));
            oAssetGroup = (assetDetail)this.RegisterBizObj(new ALVERO.Briravel.Business.assetDetail());
            oAsset = (asset)this.RegisterBizObj(new ALVERO.Briravel.Business.asset());
            oBbook = (bookDetail)this.RegisterBizObj(new ALVERO.Briravel.Business.bookDetail());
            oCip = (cip)this.RegisterBizObj(new ALVERO.Briravel.Business.cip());
            oAbasis = (Abasis)this.RegisterBizObj(new ALVERO.Briravel.Business.Abasis());
            oArlife = (arlife)this.RegisterBizObj(new ALVERO.Briravel.Business.arlife());
            oCmaster = (cMaster)this.RegisterBizObj(new ALVERO.Briravel.Business.cMaster());
            oMlist = (mlist)this.RegisterBizObj(new ALVERO.Briravel.Business.mlist());
            oMglcode = (mglcode)this.RegisterBizObj(new ALVERO.Briravel.Business.mglcode());
            
            // Under SqlCE this object is not created, so o4xData stays null; the I1 export button
            // at the end of the preview is likewise only offered when the type is not SqlCE.
            if (appSettings.SqlType != "SqlCE") { o4xData = (Report4xI1)this.RegisterBizObj(new ALVERO.Briravel.Business.Report4xI1()); }

            oFilterHeader = (FilterHeader) this.RegisterBizObj(new ALVERO.Briravel.Business.FilterHeader());

            InitializeComponent();
            // Ordinal comparison makes the DEMO prefix case-sensitive, so a company named "Demo
            // Co" does not get the clear button.
            if (AppDesktop.oRules.CompanyName.StartsWith("DEMO", StringComparison.Ordinal)) { btnClearDemo.Enabled = true; btnClearDemo.Visible = true; }

            oBbook.DataImport = true;
            lblPeriodBegin2.Text = DeprDates.PeriodBeg;
            lblPeriodEnd2.Text = DeprDates.PeriodEnd;
            lblTaxYear2.Text = DeprDates.TaxYear;

            //Filters

            oFilterHeader.STableType = "asset";
             // STableType is set first so GetAllRecs runs for the asset table; the filter combo is
             // then hidden for every type except Barcode, which shows it again below.
             oFilterHeader.GetAllRecs("Head0");
            cboFilter.Enabled = false; cboFilter.Visible = false;

            // Barcode imports are fixed to updating existing assets: Update is checked and then
            // its group is disabled, the period panel is hidden and the filter controls are shown.
            if (ImportType.Equals("Barcode"))
            {
                Text = "Barcode Import";
                optUpdateAssets.Checked = true;
                mmGroupBox2.Enabled = false;
                mmGroupBox5.Enabled = true; mmGroupBox5.Visible = true;
                pnlPeriod.Enabled = false;
                pnlPeriod.Visible = false;
                btnFilter.Enabled = true; btnFilter.Visible = true;
                cboFilter.Enabled = true; cboFilter.Visible = true;
            }

            // Replace is only switched on here when the setting allows it; otherwise it keeps
            // whatever state the designer gave it.
            if (appSettings.ImportReplace) { optReplaceAssets.Enabled = true; }

            // AP reuses the asset controls with invoice captions: Update is disabled and blanked,
            // and mmGroupBox5's two options are relabelled as the target table, CIP or Asset, then
            // moved and shown.
            if (ImportType.Equals("AP"))
            {
                Text = "Accounts Payable Import";
                optAppendAssets.Checked = true;
                optUpdateAssets.Enabled = false;
                optAppendAssets.Text = "Append Invoices";
                optUpdateAssets.Text = "";
                optReplaceAssets.Text = "Replace Invoices";

                pnlPeriod.Enabled = false;
                pnlPeriod.Visible = false;

                this.mmGroupBox3.Visible = false; mmGroupBox3.Enabled = false;
                this.mmGroupBox4.Visible = false; mmGroupBox4.Enabled = false;
                this.mmGroupBox5.Text = "Process invoices into table:";
                this.optCompareOnly.Text = "Construction in Progress (CIP)";
                this.optUpdatesChanges.Text = "Asset";
                mmGroupBox5.Location = new System.Drawing.Point(513, 41);
                mmGroupBox5.Visible = true;
                mmGroupBox5.Enabled = true;
            }

            // The type is kept for later handlers, and focus goes to the file name box so the user
            // starts by picking a file.
            sImportType = ImportType;
            txtImportFileName.TxtFileName.Select();
        }

        private void mmUltraTabControl1_SelectedTabChanged(object sender, SelectedTabChangedEventArgs  e)
        {
        }

        private void mmUltraOptionSet1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each file-type button sets only the dialog's default extension and filter; the preview
        /// decides how to read the file from which button is checked, not from the file's
        /// extension.
        /// </summary>
        private void mmRadioButton3_CheckedChanged(object sender, EventArgs e)
        {
            txtImportFileName.DefaultExt = "TXT";
            txtImportFileName.Filter = "Text files (*.txt)|*.txt|Flat files (*.dat)|*.dat|All files (*.*)|*.*";
        }

        private void mmRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            txtImportFileName.DefaultExt = "CSV";
            txtImportFileName.Filter = "CSV files (*.CSV)|*.CSV";
        }

        private void mmRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            txtImportFileName.DefaultExt = "XLS";
            txtImportFileName.Filter = "Excel files (*.xls)|*.xls|Excel 2007 files (*.xlsx)|*.xlsx";
        }

        private void mmButtonCancel1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Checks run in order: at least one schedule, a non-blank file name, then that the file
        /// exists; a missing file also clears the name box so the user must pick again.
        /// </summary>
        private void btnPreviewData_Click(object sender, EventArgs e)
        {
            if (!(bookAMT.Checked || bookBook.Checked || bookIRS.Checked || bookState.Checked))
            {
                MessageBox.Show("You must select at least one Schedule before proceeding.", "Select a Schedule",
                    MessageBoxButtons.OK);
                return;
            }

            if (txtImportFileName.TxtFileName.Text.Trim().Length == 0)
            {
                MessageBox.Show("You must select a file before proceeding.", "Select a file",
                    MessageBoxButtons.OK);
                return;
            }

            if (!File.Exists(txtImportFileName.FileName))
            {
                MessageBox.Show("The file     " + txtImportFileName.TxtFileName.Text.Trim() + "     does not exist.  Please use the ... button to select a valid file.");
                txtImportFileName.TxtFileName.Text = "";
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            // Text drivers treat a folder as the database and each file in it as a table, so CSV
            // and TXT use the folder as Data Source and the file name as the table, while Excel
            // uses the full path and reads a sheet.
            string folder = Path.GetDirectoryName(txtImportFileName.FileName) + "\\";
            string file = Path.GetFileName(txtImportFileName.FileName);
            // With a header row and XLS checked, strIMEX becomes 'Excel 8.0;HDR=Yes;IMEX=1'; the
            // single quotes keep the inner semicolons inside the Extended Properties value.
            string strHDR = (optFirstRowColumnHeadings.Checked ? "HDR=Yes" : "HDR=No");
            string strIMEX = "";
            if (typeXLS.Checked) strIMEX = "'Excel 8.0;" + strHDR + ";IMEX=1'";
            if (typeCSV.Checked) strIMEX = "'Text;FMT=Delimited(,);" + strHDR + "'";
            if (typeTXT.Checked) strIMEX = "'Text;FMT=FixedLength;" + strHDR + "'";

            OleDbDataAdapter objDataAdapter = null;
            // Jet 4.0 is the default; it is replaced by ACE 12.0 when is64Bit() returns true or
            // the ACE key's default value is non-empty, and for Excel the properties are then
            // rebuilt as Excel 12.0 without IMEX.
            string OLEDB = OLEDB04;

            //Fix to flip flop 64 bit Access and Excel 
            //http://www.microsoft.com/en-us/download/details.aspx?id=13255
            
            RegistryKey aceRegKey = Registry.ClassesRoot.OpenSubKey(((string)OLEDB12), false);
            bool AceInstalled = ((aceRegKey != null) && aceRegKey.GetValue("").ToString() != "");
            if (is64Bit() || AceInstalled)
            {
                OLEDB = OLEDB12 + ";";
                if (typeXLS.Checked) strIMEX = "'Excel 12.0;" + strHDR + "'";
            }

            string connectionString;
            // For a CSV at C:\Data\fa.csv with headings under Jet, this yields
            // Provider=Microsoft.Jet.OLEDB.4.0;Extended
            // Properties='Text;FMT=Delimited(,);HDR=Yes';Data Source=C:\Data\; with fa.csv then
            // used as the table name.
            connectionString = @"Provider=" + OLEDB + "Extended Properties=" + strIMEX + ";";
            if (typeXLS.Checked) connectionString += "Data Source=" + txtImportFileName.FileName;
            else connectionString += "Data Source=" + folder + ";";

            OleDbConnection objConnection = null;
            try
            {
                objConnection = new OleDbConnection(connectionString);
                objConnection.Open();

                if (typeXLS.Checked)
                {
                    // The schema query restricted to TABLE returns sheet names such as Sheet1$;
                    // only the first row is used, so one sheet is imported per file.
                    DataTable sheets = objConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new String[] { null, null, null, "TABLE" });
                    string sheet = sheets.Rows[0]["TABLE_NAME"].ToString();

                    objDataAdapter = new OleDbDataAdapter("SELECT * FROM [" + sheet + "]", objConnection);                
                }
                else
                {
                    objDataAdapter = new OleDbDataAdapter("SELECT * FROM [" + file + "]", objConnection);
                }

                // The first Fill only discovers the column names under the driver's own types; a
                // new table is then built with every column typed as string and filled again, so
                // cell values arrive as text rather than as numbers or dates.
                DataSet columnsTable = new DataSet();
                objDataAdapter.Fill(columnsTable);
                // Clearing and re-adding the table makes each preview replace the previous file's
                // columns rather than merge with them.
                importSet.Tables.Clear();
                importSet.Tables.Add("WorkSheetData");
                foreach (DataColumn col in columnsTable.Tables[0].Columns)
                {
                    importSet.Tables[0].Columns.Add(col.ColumnName, typeof(string));
                }

                objDataAdapter.Fill(importSet.Tables[0]);
                objConnection.Close();
            }
            catch (Exception errImport)
            {
                // The message includes the provider and full connection string so a driver
                // mismatch can be seen; Close is wrapped because objConnection is still null if
                // its constructor threw, and nothing is rebound on this path.
                MessageBox.Show("Error importing the file: " + file + "\r\n\r\n" + errImport.Message
                    + "\r\n\r\nOLE DB Provider = " + OLEDB + "\r\n\r\nConnection String = " + connectionString + "\r\n\r\n",
                    "eDepreciation - Data Import Error", MessageBoxButtons.OK);

                try
                {
                    objConnection.Close();
                }
                catch (Exception)
                { }

                return;
            }
            
            //Lets add a couple Columns to the DataSet so we can put Validation Error Messages into the Data Grid to show the Users if they have bad data in their file
            try
            {
                // Two extra columns follow the file's own: one for validation messages, capped at
                // 100 characters, and a spacer named by a single blank; if the file already has a
                // column with either name, Add throws and the catch leaves the table as it stands.
                DataColumn ErrorMessage = new DataColumn("eDepre Validation Error Details");
                ErrorMessage.MaxLength = 100;
                importSet.Tables[0].Columns.Add(ErrorMessage);
                DataColumn SpaceHolder = new DataColumn(" ");
                importSet.Tables[0].Columns.Add(SpaceHolder);
            }
            catch { }

            mmPreviewGrid.DataSource = importSet.Tables[0].DefaultView;
            // Sorting is turned off on every column, keeping grid order equal to file order, and
            // column-header selection lets the user pick a source column by clicking its header.
            for (int c = 0; c < mmPreviewGrid.Columns.Count; c++)
            {
                mmPreviewGrid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            PreviewColCount = mmPreviewGrid.Columns.Count;

            mmPreviewGrid.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
            mmPreviewGrid.ScrollBars = ScrollBars.Both;

            mmPreviewGrid.Enabled = true;
            mmPreviewGrid.Select();
            mmPreviewGrid.AutoResizeRows(DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders);
            mmPreviewGrid.BeginEdit(false);
            mmPreviewGrid.NavigateData(mmNavigate.First);

            previewGrid.DataSource = importSet.Tables[0].DefaultView;
            
            previewGrid.NavigateData(mmNavigate.First);
            
            myEnableHScrollBar(mmPreviewGrid);
            myEnableVScrollBar(mmPreviewGrid);
            lblRowStatus.Text = "Row " + mmPreviewGrid.CurrentRow.Index.ToString() + " of " + importSet.Tables[0].Rows.Count.ToString();
            // The second tab is enabled only after a successful read, then selected.
            ultraTabPageControl2.Enabled = true;
            
            mmUltraTabControl1.SelectedTab = tabs[1];

            Cursor.Current = Cursors.Default;

            if (appSettings.SqlType != "SqlCE")
            {
                // The I1 export button appears only off SqlCE and when the file name contains "4x"
                // exactly and "I1" in any case, so "Data4x_i1.xls" qualifies but "Data4X_I1.xls"
                // does not.
                if (( ( (string)txtImportFileName.TxtFileName.Text).Contains("4x") & ((string)txtImportFileName.TxtFileName.Text).ToUpper().Contains("I1")))
                {
                    btnI1Export.Enabled = true; btnI1Export.Visible = true;
                }
            }


        }

    }
}
