/*
 * Maintains CIP budget records in a form with a read-only browse grid, a Fields tab of bound
 * editors and a Notes tab. The constructor registers a cbudget business object as primary, loads
 * its rows and binds the grid and editors to its "cbudget" data. Navigation, new, copy and any
 * goto other than "Cancel" first call CipSave, which commits the focused edit and saves the
 * current row; RefreshActivity then puts the record number and description in the title. RunReport
 * walks CIP invoice detail rows, keeps a running balance against each project's budget and hands
 * the rows to a report preview. The grid itself can also be exported to Excel or printed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel
{
    public class cBudgetMaintForm : alveroBusinessForm
    {
        /// <summary>
        /// Extra toolbar items, created with the form. Their ToolStripItem objects are moved onto
        /// the navigation toolbar by CreateNavToolBar.
        /// </summary>
        private CipToolStrip CipTools = new CipToolStrip();

        public cBudgetMaintForm()
        {
            // The business objects are registered before InitializeComponent, so they exist when
            // the designer code sets the controls' binding names.
            oCbudget =
                 (cbudget)this.RegisterPrimaryBizObj(new cbudget());
            omFields =
                (mfields)this.RegisterBizObj(new mfields("cip"));
            omList =
              (mlist)this.RegisterBizObj(new mlist());
            oCIP =
              (cip)this.RegisterBizObj(new cip());

            InitializeComponent();

            this.NavControl = grdCip;
            iActiveAdd = 0;
            // Rows are loaded before the grid's binding names are set, so the grid fills from data
            // that is already there.
            oCbudget.GetAllRows();
            grdCip.BindingSource = "cbudget";
            grdCip.BindingSourceMember = "cbudget";
            // Editing in the grid is turned off, so changes are made through the Fields and Notes
            // tabs.
            this.grdCip.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;

            this.Activate();

            // When there is at least one row, the first cell of the first row is activated so a
            // current record exists from the start; with no rows nothing is selected.
            if (grdCip.Rows.Count > 0)
            {
                this.grdCip.ActiveCell = this.grdCip.Rows[0].Cells[0];
                if (this.grdCip.ActiveCell != null)
                {
                    this.grdCip.ActiveCell.Activate();
                }
            }


            // Three items of the strip, picked by their position in it, start out disabled.
            CipTools.Items[7].Enabled = false;
            CipTools.Items[8].Enabled = false;
            CipTools.Items[9].Enabled = false;

            this.grdCip.DisplayLayout.CaptionAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;

        }

        #region private attributes

        /// <summary>
        /// oCbudget is the primary object that the grid and editors show. omFields and omList are
        /// only created and registered here. oCIP supplies the data for RunReport.
        /// </summary>
        private cbudget oCbudget;
        private mfields omFields;
        private mlist omList;
        private cip oCIP;
        /// <summary>
        /// Holds the number of a record just created by alveroNew, and is zero otherwise. While it
        /// is nonzero, CipGoto does not warn when that number is missing from the view.
        /// </summary>
        private int iActiveAdd;

        #endregion private attributes

        protected override void CreateNavToolBar()
        {

            base.CreateNavToolBar();


            // The CipTools items move, in order, onto the toolbar. They are copied out first because
            // Mono, unlike .NET, leaves an added item in its old strip's list too.
            ToolStripItem[] aTools = new ToolStripItem[CipTools.Items.Count];
            CipTools.Items.CopyTo(aTools, 0);
            NavToolBar.Items.AddRange(aTools);
        }

        /// <summary>
        /// Saves the current row, lets the base class move the record, then moves the grid the same
        /// way. For example, Next moves both to the following row. Afterward it activates the first
        /// cell of the new active row and refreshes the title.
        /// </summary>
        public override void NavigateData(mmNavigate navPosition, bool raiseEvents)
        {
            int iCurrent = 0;
             bool bValidData = true;
            if (grdCip.ActiveRow != null)
            {
                iCurrent = grdCip.ActiveRow.Index;
            }
            // Saving happens before the move, so edits to the row being left are stored.
            CipSave();

               if (bValidData == true)
               {
                   base.NavigateData(navPosition, raiseEvents);

                   switch (navPosition)
                   {
                       case mmNavigate.Next:
                           this.grdCip.PerformAction(UltraGridAction.NextRow, false, false);
                           break;
                       case mmNavigate.Prior:
                           this.grdCip.PerformAction(UltraGridAction.PrevRow, false, false);
                           break;
                       case mmNavigate.First:
                           this.grdCip.PerformAction(UltraGridAction.FirstRowInGrid, false, false);
                           break;
                       case mmNavigate.Last:
                           this.grdCip.PerformAction(UltraGridAction.LastRowInGrid, false, false);
                           break;
                   }

                   // Any exception raised while activating the cell is swallowed, so the title
                   // still gets refreshed below.
                   if (grdCip.ActiveRow != null)
                   {
                       try
                       {
                           iCurrent = grdCip.ActiveRow.Index;
                           this.grdCip.ActiveCell = this.grdCip.Rows[iCurrent].Cells[0];
                           this.grdCip.ActiveCell.Activate();
                       }
                       catch { }
                   }
               }

            RefreshActivity();
        }

        /// <summary>
        /// Commits the row being edited and clears iActiveAdd.
        /// </summary>
        public void CipSave()
        {
            // Focus moves to the Export button and then to the description box. Leaving the
            // control that had focus raises its validation, which lets its binding push a pending
            // edit into the row before SaveRow. The description box then keeps the focus.
            btnExport.Focus();
            txtDescription.Focus();
            // An empty table skips the save and leaves iActiveAdd unchanged.
            if (oCbudget.dsCbudget.Tables[0].Rows.Count > 0)
            {
                oCbudget.SaveRow();
                iActiveAdd = 0;
            }

        }

        /// <summary>
        /// Shows the current record in the window title and marks the Notes tab. If iid is 12 and
        /// bdescription is "Pump", the title reads "CIP Budget - Number: 12 - Pump". Nothing
        /// changes when there is no current row.
        /// </summary>
        public void RefreshActivity()
        {
            DataRowView DrActivity;
            string sRecordDisplay;
            string sNotes;
            DrActivity = GetCurrentRow(oCbudget);

            if (DrActivity != null)
            {
                sRecordDisplay = DrActivity.Row["iid"].ToString();
                this.Text = "CIP Budget - Number: " + sRecordDisplay + " - " + oCbudget.Entity.bdescription;
                // Notes made only of spaces count as empty, so the tab caption stays "Notes". Any
                // other text turns the caption to "NOTES".
                sNotes = DrActivity.Row["budnotes"].ToString(); if (sNotes.Trim().Length > 0)
                {
                    pagNotes.Text = "NOTES";
                }
                else
                {
                    pagNotes.Text = "Notes";
                }


            }

        }

        /// <summary>
        /// Saves, creates a record, jumps to it in the grid, and opens the Fields tab with the
        /// cursor in the description box.
        /// </summary>
        public override void alveroNew()
        {

            CipSave();
            oCbudget.CipNew();
            // The new number is stored as an int in iActiveAdd and passed as text to CipGoto,
            // which parses it back and looks it up by iid.
            iActiveAdd = (int)oCbudget.CipNumber;
            CipGoto(oCbudget.CipNumber.ToString());

            TabMaint.SelectedTab = TabMaint.TabPages[1];

            txtDescription.Select();

        }

        /// <summary>
        /// The source row is captured before alveroNew because creating the record changes the
        /// current row. The copied values are then written onto the new record and saved.
        /// </summary>
        public override void alveroCopy()
        {

            CipSave();
            DataRowView drView;
            drView = GetCurrentRow(oCbudget);
            this.alveroNew();
            setCipValues(drView);
            oCbudget.SaveRow();

        }

        /// <summary>
        /// Copies projectno, bdescription, ndollars and cip01 to cip10 from the given row into the
        /// current entity. A null row changes nothing. ndollars goes through its text form and
        /// decimal.Parse, so it is read back in the current culture.
        /// </summary>
        public void setCipValues(DataRowView drView)
        {
            if (drView != null)
            {
                oCbudget.Entity.projectno = drView.Row["projectno"].ToString();
                oCbudget.Entity.bdescription = drView.Row["bdescription"].ToString();
                oCbudget.Entity.ndollars = decimal.Parse(drView.Row["ndollars"].ToString());
                oCbudget.Entity.cip01 = drView.Row["cip01"].ToString();
                oCbudget.Entity.cip02 = drView.Row["cip02"].ToString();
                oCbudget.Entity.cip03 = drView.Row["cip03"].ToString();
                oCbudget.Entity.cip04 = drView.Row["cip04"].ToString();
                oCbudget.Entity.cip05 = drView.Row["cip05"].ToString();
                oCbudget.Entity.cip06 = drView.Row["cip06"].ToString();
                oCbudget.Entity.cip07 = drView.Row["cip07"].ToString();
                oCbudget.Entity.cip08 = drView.Row["cip08"].ToString();
                oCbudget.Entity.cip09 = drView.Row["cip09"].ToString();
                oCbudget.Entity.cip10 = drView.Row["cip10"].ToString();
                
            }
        }

        /// <summary>
        /// Opens the search dialog modally and passes its ReturnValue straight to CipGoto. The
        /// dialog is disposed only after that lookup returns.
        /// </summary>
        public override void alveroSearch()
        {
            string sSearchString;
            SearchForm SeaForm = new SearchForm("Search", "Invoice No");

            SeaForm.ShowDialog();
            sSearchString = SeaForm.ReturnValue;
            CipGoto(sSearchString);
            SeaForm.Dispose();
        }

        /// <summary>
        /// Shows a status message and a wait cursor while RunReport runs, then puts back "Ready"
        /// and the default cursor.
        /// </summary>
        public override void alveroPrint()
        {
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Importing Data ...";
            Cursor.Current = Cursors.WaitCursor;

            RunReport();

            AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
            Cursor.Current = Cursors.Default;

        }



        /// <summary>
        /// Moves the grid to the record whose iid matches the given text. "Cancel" does nothing,
        /// not even a save. Text that doesn't parse as an int, and "0", are dropped after the save.
        /// For "12", the view is sorted by iid and searched for 12.
        /// </summary>
        public void CipGoto(string searchString)
        {
            if (searchString != "Cancel")
            {
                CipSave();
                int iConvert;
                int iSearchNumber;
                try
                {
                    iConvert = int.Parse(searchString);
                }
                catch
                {
                    iConvert = 0;
                }
                if (iConvert != 0)
                {
                    iSearchNumber = 0;

                    // DataView.Find needs Sort to name the key column. It returns a position in
                    // that sorted view, or -1 when there is no match.
                    oCbudget.dsCbudget.Tables[0].DefaultView.Sort = "iid";
                    iSearchNumber = oCbudget.dsCbudget.Tables[0].DefaultView.Find(searchString);
                    if (iSearchNumber != -1)
                    {
                        // The view position is used as the grid's list index. This finds the right
                        // row when the grid lists the same view rows.
                        grdCip.ActiveRow = grdCip.Rows.GetRowWithListIndex(iSearchNumber);
                        grdCip.ActiveRow.Activate();
                        RefreshActivity();
                    }
                    else
                    {
                        // The warning appears only when the number is absent from the view and
                        // iActiveAdd is zero.
                        if (iActiveAdd == 0)
                        {
                            MessageBox.Show(this, "System Asset Number " + iConvert.ToString() + " is found, but is outside of the active browse.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
            }
        }

        public override void alveroDelete()
        {
            this.Delete(oCbudget);
        }

        /// <summary>
        /// Always answers No without showing a prompt. Rows are saved through CipSave instead.
        /// </summary>
        public override DialogResult AskSaveChanges()
        {
            DialogResult diaBox = DialogResult.No;

            return diaBox;
        }

        /// <summary>
        /// Builds a one-table data set with ten columns. The detail fields are mapped onto those
        /// generic names: recordno to AssetNo, projectno to user4, invoiceno to user1, ponumber to
        /// user2 and vendor to user3. The table is then shown in the report preview.
        /// </summary>
        private void RunReport()
        {
            string sProject = "";
            string sProject1 = "";
            double dInvoiceAmt = 0;
            double dPrjBudget = 0;
            double dPrjBalance = 0;
            
            DataSet dsReport = new DataSet();

            DataTable dtReport = new DataTable("Depreciation");

            DataRow drReport;
            DataColumn dcReport = new DataColumn();

            dcReport.DataType = System.Type.GetType("System.Int64");
            dcReport.ColumnName = "AssetNo";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "user4";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "user1";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "acqdate";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.Decimal");
            dcReport.ColumnName = "amount1"; 
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "description";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.Decimal");
            dcReport.ColumnName = "amount2";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.Decimal");
            dcReport.ColumnName = "amount3";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "user2";
            dtReport.Columns.Add(dcReport);

            dcReport = new DataColumn();
            dcReport.DataType = System.Type.GetType("System.String");
            dcReport.ColumnName = "user3";
            dtReport.Columns.Add(dcReport);
            
            dsReport.Tables.Add(dtReport);

            // The parameterless GetBudget_Detail returns the invoice rows. The overload that takes
            // a project returns that project's budget total as a number.
            DataSet dsDetail = oCIP.GetBudget_Detail();
            DataSet dsSummary = oCIP.GetBudget_Summary();

            DataTable dtTable = dsDetail.Tables[0];
            // The first detail row, when there is one, seeds the current project. Trimming and
            // uppercasing make "ab1 " and "AB1" count as the same project.
            if (dtTable.Rows.Count > 0)
            {
                sProject = dsDetail.Tables[0].Rows[0]["projectno"].ToString().Trim().ToUpper();
            }

 
            //Determine Budget for first project
            dPrjBudget = oCIP.GetBudget_Detail(sProject);
            // The balance starts at the full budget and drops by each invoice in turn.
            dPrjBalance = dPrjBudget; 

            // The budget resets only when the project differs from the previous row's, so this
            // works when the detail rows come grouped by project. For example, AB1 with a budget
            // of 1000 and invoices of 200 and 300 gives balances of 800 and 500. A following CD2
            // row starts again from CD2's budget. If the detail table is empty, no rows are added
            // and an empty report is shown.
            foreach (DataRow dr in dtTable.Rows)
            {
                sProject1 = dr["projectno"].ToString().Trim().ToUpper();
                //Get Budget total each time there is a new project
                if (sProject1 != sProject)
                {
                    sProject = sProject1;
                    dPrjBudget = oCIP.GetBudget_Detail(sProject);
                    dPrjBalance = dPrjBudget;

                }
                    dInvoiceAmt = double.Parse(dr["invoiceamt"].ToString());
                    dPrjBalance = dPrjBalance - dInvoiceAmt;

                    drReport = dtReport.NewRow();

                    // The recordno text is converted by the Int64 AssetNo column when stored.
                    drReport["AssetNo"] = dr["recordno"].ToString();
                    drReport["user4"] = dr["projectno"].ToString();
                    drReport["user1"] = dr["invoiceno"].ToString();
                    // The invoice date is parsed and stored as a short date string in the current
                    // culture.
                    drReport["acqdate"] = DateTime.Parse(dr["invoicedate"].ToString()).ToShortDateString();
                    drReport["amount1"] = dInvoiceAmt;
                    drReport["description"] = dr["cdescription"].ToString();
                    drReport["amount2"] = dPrjBudget;
                    drReport["amount3"] = dPrjBalance;
                    drReport["user2"] = dr["ponumber"].ToString();
                    drReport["user3"] = dr["vendor"].ToString();

                    dtReport.Rows.Add(drReport);

            }

 

            //Display Report
            ReportPreviewForm RptForm = new ReportPreviewForm();

            // The report is set up and shown only when CrystalTest returns true; otherwise the
            // method ends without showing anything.
            if ( RptForm.CrystalTest() )
            {
                // ReportName is set before DisplayReport is called.
                ReportSettings.ReportName = "CIP Budget";

                RptForm.DisplayReport(dsReport); RptForm.ShowDialog();
            }

        }

        /// <summary>
        /// Asks for a file name and exports the grid there. Cancelling the dialog writes nothing.
        /// The dialog is disposed either way.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlgExport = new SaveFileDialog();

            dlgExport.Title = "Grid Export";

            dlgExport.Filter = "Excel Files (*.xls) |*.xls |All Files (*.*) |*.*";
            dlgExport.InitialDirectory = appSettings.UserDataPath;

            if (dlgExport.ShowDialog() == DialogResult.OK)
            {
                ultraGridExcelExporter1.Export(grdCip, dlgExport.FileName);

                MessageBox.Show(dlgExport.FileName + " created.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            dlgExport.Dispose();

        }

        private void btnPrintGrid_Click(object sender, EventArgs e)
        {

            // The print document takes its rows from grdCip. The preview dialog was linked to this
            // document in InitializeComponent.
            ultraGridPrintDocument1.Grid = grdCip; 

            //Build printer header
            ultraGridPrintDocument1.Header.TextLeft = "Filter = " + DeprDates.SelFilterName;
            // The header shows the selected filter name on the left, the client name in the
            // center, and today's date and the current time on the right.
            ultraGridPrintDocument1.Header.TextCenter = appSettings.ClientName;
            ultraGridPrintDocument1.Header.TextRight = DateTime.Today.ToShortDateString() + "  " + DateTime.Now.ToShortTimeString();

            //Display the preview dialog
            ultraPrintPreviewDialog1.ShowDialog(this);


        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private alveroUltraGrid grdCip;
        private FieldObject fldCip09;
        private FieldObject fldCip08;
        private FieldObject fldCip07;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnPrintGrid;
        private FieldObject fldCip06;
        private FieldObject fldCip05;
        private FieldObject fldCip04;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnExport;
        private FieldObject fldCip03;
        private FieldObject fldCip02;
        private FieldObject fldCip01;
        private FieldObject fldCip10;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1;
        private Infragistics.Win.Printing.UltraPrintPreviewDialog ultraPrintPreviewDialog1;
        private Infragistics.Win.UltraWinGrid.UltraGridPrintDocument ultraGridPrintDocument1;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtInvoiceAmt;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblInvoiceAmount;
        private System.Windows.Forms.TabPage pagFields;
        private FieldObject fldProjectNo;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDescription;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDescription;
        private MiraLix.MM.Main.Windows.Forms.mmTabControl TabMaint;
        private System.Windows.Forms.TabPage pagBrowse;
        private System.Windows.Forms.TabPage pagNotes;
        private MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor txtNotes;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblConsolidated;

        /// <summary>
        /// Disposes the component container that owns the exporter, the print document and the
        /// preview dialog, then lets the base form dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds three tabs. Browse holds the grid. Fields holds editors bound to the cbudget
        /// columns projectno, bdescription, ndollars and cip01 to cip10. Notes holds a multiline
        /// editor bound to budnotes. These binding names match the columns that setCipValues and
        /// RefreshActivity read. Grid row filtering hides the rows that don't match, and header
        /// clicks sort by several columns.
        /// </summary>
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
            this.grdCip = new alveroUltraGrid();
            this.fldCip09 = new FieldObject();
            this.fldCip08 = new FieldObject();
            this.fldCip07 = new FieldObject();
            this.btnPrintGrid = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.fldCip06 = new FieldObject();
            this.fldCip05 = new FieldObject();
            this.fldCip04 = new FieldObject();
            this.btnExport = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.fldCip03 = new FieldObject();
            this.fldCip02 = new FieldObject();
            this.fldCip01 = new FieldObject();
            this.fldCip10 = new FieldObject();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter(this.components);
            this.ultraPrintPreviewDialog1 = new Infragistics.Win.Printing.UltraPrintPreviewDialog(this.components);
            this.ultraGridPrintDocument1 = new Infragistics.Win.UltraWinGrid.UltraGridPrintDocument(this.components);
            this.txtInvoiceAmt = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblInvoiceAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pagFields = new System.Windows.Forms.TabPage();
            this.fldProjectNo = new FieldObject();
            this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtDescription = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.TabMaint = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
            this.pagBrowse = new System.Windows.Forms.TabPage();
            this.pagNotes = new System.Windows.Forms.TabPage();
            this.txtNotes = new MiraLix.MM.Main.Windows.Forms.Infragistics.mmUltraTextEditor();
            this.lblConsolidated = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.grdCip)).BeginInit();
            this.pagFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabMaint)).BeginInit();
            this.TabMaint.SuspendLayout();
            this.pagBrowse.SuspendLayout();
            this.pagNotes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).BeginInit();
            this.SuspendLayout();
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
            // 
            // fldCip09
            // 
            this.fldCip09.BindingSource = "cbudget";
            this.fldCip09.BindingSourceDisplayMember = null;
            this.fldCip09.BindingSourceMember = "cip09";
            this.fldCip09.BindingSourceValueMember = null;
            this.fldCip09.BindingValueSource = null;
            this.fldCip09.BindingValueSourceMember = null;
            this.fldCip09.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip09.FieldNum = 89;
            this.fldCip09.Location = new System.Drawing.Point(360, 175);
            this.fldCip09.Name = "fldCip09";
            this.fldCip09.Size = new System.Drawing.Size(331, 24);
            this.fldCip09.TabIndex = 32;
            // 
            // fldCip08
            // 
            this.fldCip08.BindingSource = "cbudget";
            this.fldCip08.BindingSourceDisplayMember = null;
            this.fldCip08.BindingSourceMember = "cip08";
            this.fldCip08.BindingSourceValueMember = null;
            this.fldCip08.BindingValueSource = null;
            this.fldCip08.BindingValueSourceMember = null;
            this.fldCip08.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip08.FieldNum = 88;
            this.fldCip08.Location = new System.Drawing.Point(360, 150);
            this.fldCip08.Name = "fldCip08";
            this.fldCip08.Size = new System.Drawing.Size(331, 24);
            this.fldCip08.TabIndex = 31;
            // 
            // fldCip07
            // 
            this.fldCip07.BindingSource = "cbudget";
            this.fldCip07.BindingSourceDisplayMember = null;
            this.fldCip07.BindingSourceMember = "cip07";
            this.fldCip07.BindingSourceValueMember = null;
            this.fldCip07.BindingValueSource = null;
            this.fldCip07.BindingValueSourceMember = null;
            this.fldCip07.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip07.FieldNum = 87;
            this.fldCip07.Location = new System.Drawing.Point(360, 125);
            this.fldCip07.Name = "fldCip07";
            this.fldCip07.Size = new System.Drawing.Size(331, 24);
            this.fldCip07.TabIndex = 30;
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
            this.btnPrintGrid.TabIndex = 11;
            this.btnPrintGrid.Text = "Print Grid";
            this.btnPrintGrid.Click += new System.EventHandler(this.btnPrintGrid_Click);
            // 
            // fldCip06
            // 
            this.fldCip06.BindingSource = "cbudget";
            this.fldCip06.BindingSourceDisplayMember = null;
            this.fldCip06.BindingSourceMember = "cip06";
            this.fldCip06.BindingSourceValueMember = null;
            this.fldCip06.BindingValueSource = null;
            this.fldCip06.BindingValueSourceMember = null;
            this.fldCip06.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip06.FieldNum = 86;
            this.fldCip06.Location = new System.Drawing.Point(360, 100);
            this.fldCip06.Name = "fldCip06";
            this.fldCip06.Size = new System.Drawing.Size(331, 24);
            this.fldCip06.TabIndex = 29;
            // 
            // fldCip05
            // 
            this.fldCip05.BindingSource = "cbudget";
            this.fldCip05.BindingSourceDisplayMember = null;
            this.fldCip05.BindingSourceMember = "cip05";
            this.fldCip05.BindingSourceValueMember = null;
            this.fldCip05.BindingValueSource = null;
            this.fldCip05.BindingValueSourceMember = null;
            this.fldCip05.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip05.FieldNum = 85;
            this.fldCip05.Location = new System.Drawing.Point(8, 200);
            this.fldCip05.Name = "fldCip05";
            this.fldCip05.Size = new System.Drawing.Size(328, 24);
            this.fldCip05.TabIndex = 28;
            // 
            // fldCip04
            // 
            this.fldCip04.BindingSource = "cbudget";
            this.fldCip04.BindingSourceDisplayMember = null;
            this.fldCip04.BindingSourceMember = "cip04";
            this.fldCip04.BindingSourceValueMember = null;
            this.fldCip04.BindingValueSource = null;
            this.fldCip04.BindingValueSourceMember = null;
            this.fldCip04.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip04.FieldDefault = "Test";
            this.fldCip04.FieldNum = 84;
            this.fldCip04.Location = new System.Drawing.Point(8, 175);
            this.fldCip04.Name = "fldCip04";
            this.fldCip04.Size = new System.Drawing.Size(328, 24);
            this.fldCip04.TabIndex = 27;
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
            this.btnExport.TabIndex = 10;
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // fldCip03
            // 
            this.fldCip03.BindingSource = "cbudget";
            this.fldCip03.BindingSourceDisplayMember = null;
            this.fldCip03.BindingSourceMember = "cip03";
            this.fldCip03.BindingSourceValueMember = null;
            this.fldCip03.BindingValueSource = null;
            this.fldCip03.BindingValueSourceMember = null;
            this.fldCip03.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip03.FieldNum = 83;
            this.fldCip03.Location = new System.Drawing.Point(8, 150);
            this.fldCip03.Name = "fldCip03";
            this.fldCip03.Size = new System.Drawing.Size(328, 24);
            this.fldCip03.TabIndex = 26;
            // 
            // fldCip02
            // 
            this.fldCip02.BindingSource = "cbudget";
            this.fldCip02.BindingSourceDisplayMember = null;
            this.fldCip02.BindingSourceMember = "cip02";
            this.fldCip02.BindingSourceValueMember = null;
            this.fldCip02.BindingValueSource = null;
            this.fldCip02.BindingValueSourceMember = null;
            this.fldCip02.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip02.FieldNum = 82;
            this.fldCip02.Location = new System.Drawing.Point(8, 125);
            this.fldCip02.Name = "fldCip02";
            this.fldCip02.Size = new System.Drawing.Size(328, 24);
            this.fldCip02.TabIndex = 25;
            // 
            // fldCip01
            // 
            this.fldCip01.BindingSource = "cbudget";
            this.fldCip01.BindingSourceDisplayMember = null;
            this.fldCip01.BindingSourceMember = "cip01";
            this.fldCip01.BindingSourceValueMember = null;
            this.fldCip01.BindingValueSource = null;
            this.fldCip01.BindingValueSourceMember = null;
            this.fldCip01.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip01.FieldNum = 81;
            this.fldCip01.Location = new System.Drawing.Point(8, 100);
            this.fldCip01.Name = "fldCip01";
            this.fldCip01.Size = new System.Drawing.Size(328, 24);
            this.fldCip01.TabIndex = 24;
            // 
            // fldCip10
            // 
            this.fldCip10.BindingSource = "cbudget";
            this.fldCip10.BindingSourceDisplayMember = null;
            this.fldCip10.BindingSourceMember = "cip10";
            this.fldCip10.BindingSourceValueMember = null;
            this.fldCip10.BindingValueSource = null;
            this.fldCip10.BindingValueSourceMember = null;
            this.fldCip10.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.fldCip10.FieldNum = 90;
            this.fldCip10.Location = new System.Drawing.Point(360, 200);
            this.fldCip10.Name = "fldCip10";
            this.fldCip10.Size = new System.Drawing.Size(331, 24);
            this.fldCip10.TabIndex = 33;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(14, 79);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(670, 1);
            this.panel1.TabIndex = 23;
            // 
            // ultraPrintPreviewDialog1
            // 
            this.ultraPrintPreviewDialog1.Document = this.ultraGridPrintDocument1;
            this.ultraPrintPreviewDialog1.Name = "ultraPrintPreviewDialog1";
            // 
            // txtInvoiceAmt
            // 
            this.txtInvoiceAmt.BindingSource = "cbudget";
            this.txtInvoiceAmt.BindingSourceMember = "ndollars";
            this.txtInvoiceAmt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtInvoiceAmt.Format = "C";
            this.txtInvoiceAmt.Location = new System.Drawing.Point(474, 43);
            this.txtInvoiceAmt.Name = "txtInvoiceAmt";
            this.txtInvoiceAmt.Size = new System.Drawing.Size(100, 20);
            this.txtInvoiceAmt.TabIndex = 12;
            this.txtInvoiceAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInvoiceAmount
            // 
            this.lblInvoiceAmount.BindingSource = null;
            this.lblInvoiceAmount.BindingSourceMember = null;
            this.lblInvoiceAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblInvoiceAmount.Location = new System.Drawing.Point(359, 44);
            this.lblInvoiceAmount.Name = "lblInvoiceAmount";
            this.lblInvoiceAmount.Size = new System.Drawing.Size(43, 13);
            this.lblInvoiceAmount.TabIndex = 11;
            this.lblInvoiceAmount.Text = "Amount";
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
            this.pagFields.Controls.Add(this.txtInvoiceAmt);
            this.pagFields.Controls.Add(this.lblInvoiceAmount);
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
            // fldProjectNo
            // 
            this.fldProjectNo.BindingSource = "cbudget";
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
            this.txtDescription.BindingSource = "cbudget";
            this.txtDescription.BindingSourceMember = "bdescription";
            this.txtDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDescription.Location = new System.Drawing.Point(119, 10);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(404, 20);
            this.txtDescription.TabIndex = 5;
            // 
            // TabMaint
            // 
            this.TabMaint.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.TabMaint.Controls.Add(this.pagBrowse);
            this.TabMaint.Controls.Add(this.pagFields);
            this.TabMaint.Controls.Add(this.pagNotes);
            this.TabMaint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabMaint.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabMaint.Location = new System.Drawing.Point(0, 0);
            this.TabMaint.Name = "TabMaint";
            this.TabMaint.SelectedIndex = 0;
            this.TabMaint.Size = new System.Drawing.Size(707, 457);
            this.TabMaint.TabIndex = 9;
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
            this.txtNotes.BindingSource = "cbudget";
            this.txtNotes.BindingSourceMember = "budnotes";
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
            this.lblConsolidated.TabIndex = 12;
            this.lblConsolidated.Text = "Consolidated";
            // 
            // cBudgetMaintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 457);
            this.Controls.Add(this.btnPrintGrid);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.TabMaint);
            this.Controls.Add(this.lblConsolidated);
            this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnActiveForm;
            this.Name = "cBudgetMaintForm";
            this.Text = "CIP Budget Maintenance";
            ((System.ComponentModel.ISupportInitialize)(this.grdCip)).EndInit();
            this.pagFields.ResumeLayout(false);
            this.pagFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabMaint)).EndInit();
            this.TabMaint.ResumeLayout(false);
            this.pagBrowse.ResumeLayout(false);
            this.pagNotes.ResumeLayout(false);
            this.pagNotes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNotes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
