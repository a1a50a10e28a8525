/*
 * Shows one report's rows in a read-only grid that fills the form, with the report's name in the
 * caption. DisplayDetail takes the first table of the report's data set. When asked, and when that
 * table has an AssetNo column, Compare4x first adds the 4.x figures from Report4xI1 and may drop
 * rows. Only then is the table bound to the grid, so the grid shows the added columns.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Shows the rows of a report in a grid instead of the report preview, optionally beside the
    /// figures the 4.x version reported for the same assets.
    /// </summary>
    public class AnalyzeDetailForm : mmBusinessForm
    {
        private DataGrid grdDetail;
        private System.ComponentModel.Container components = null;

        public AnalyzeDetailForm(string sReportName)
        {
            InitializeComponent();
            this.Text = "Analyze Report Detail - " + sReportName;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdDetail = new DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDetail
            // 
            this.grdDetail.DataMember = "";
            this.grdDetail.Dock = DockStyle.Fill;
            this.grdDetail.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.ReadOnly = true;
            this.grdDetail.TabIndex = 0;
            // 
            // AnalyzeDetailForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.grdDetail);
            this.Name = "AnalyzeDetailForm";
            this.Text = "Analyze Report Detail";
            ((System.ComponentModel.ISupportInitialize)(this.grdDetail)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Shows the report's first table. With bCompare4x each column the 4.x report table also
        /// holds gets a "4x ..." column with that asset's 4.x figure; with bDifferences only the
        /// assets whose figures differ (to the cent) are kept.
        /// </summary>
        public void DisplayDetail(DataSet reportDataSet, bool bCompare4x, bool bDifferences)
        {
            DataTable dtDetail = reportDataSet.Tables[0];
            if (bCompare4x && dtDetail.Columns.Contains("AssetNo"))
            {
                Compare4x(dtDetail, bDifferences);
            }
            grdDetail.DataSource = dtDetail;
        }

        private void Compare4x(DataTable dtDetail, bool bDifferences)
        {
            // The 4.x rows are indexed by asset number, so each detail row finds its match without
            // scanning the table.
            DataTable dt4x = new Report4xI1().GetAllRecs().Tables[0];
            System.Collections.Hashtable rows4x = new System.Collections.Hashtable();
            foreach (DataRow row4x in dt4x.Rows)
            {
                // Keys are converted to long, so the same number matches even when the two tables
                // store it as different numeric types. A repeated asset number keeps its last row.
                rows4x[Convert.ToInt64(row4x["AssetNo"])] = row4x;
            }
            System.Collections.ArrayList columns = new System.Collections.ArrayList();
            foreach (DataColumn column in dt4x.Columns)
            {
                // Only columns that both tables hold are compared, leaving out the key columns
                // AssetNo and iid. Each one gets a decimal "4x" twin.
                if (dtDetail.Columns.Contains(column.ColumnName) && column.ColumnName != "AssetNo" && column.ColumnName != "iid")
                {
                    columns.Add(column.ColumnName);
                    dtDetail.Columns.Add("4x " + column.ColumnName, typeof(decimal));
                }
            }
            // The loop runs from the end, so removing a row does not shift the rows still to be
            // visited.
            for (int i = dtDetail.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = dtDetail.Rows[i];
                DataRow row4x = (DataRow)rows4x[Convert.ToInt64(row["AssetNo"])];
                // An asset with no 4.x row counts as differing, so it stays even when only
                // differences are kept.
                bool bDiffers = row4x == null;
                foreach (string name in columns)
                {
                    // Missing and null values count as 0, and both sides are rounded to two
                    // places. For example, 10.004 and 10.001 both become 10.00 and match, while
                    // 10.01 against 10.00 differs.
                    decimal dValue4x = row4x == null || row4x[name] == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(row4x[name]), 2);
                    decimal dValue = row[name] == DBNull.Value ? 0 : Math.Round(Convert.ToDecimal(row[name]), 2);
                    row["4x " + name] = dValue4x;
                    // A difference in any one column is enough to keep the row.
                    bDiffers = bDiffers || dValue != dValue4x;
                }
                if (bDifferences && !bDiffers)
                {
                    dtDetail.Rows.Remove(row);
                }
            }
        }
    }
}
