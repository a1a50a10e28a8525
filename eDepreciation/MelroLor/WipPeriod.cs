using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel.MelroLor
{
    /// <summary>
    /// One fiscal period of the CIP dashboard: its month, invoice count and amount, read from the
    /// period's totals table ("Per" + two-digit month) of the dashboard's business object. A
    /// double click opens the period's invoices.
    /// </summary>
    public class WipPeriod : System.Windows.Forms.UserControl
    {
        private CIPDash oParentForm;
        private string sBizObj = "";
        private string sTableName = "";
        private int nIndex = 0;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblMonth;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCount;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblAmount;

        public WipPeriod()
        {
            InitializeComponent();
        }

        public void SetParentForm(CIPDash oForm)
        {
            oParentForm = oForm;
        }

        /// <summary>
        /// Names the business object of the parent form and its table that hold the totals.
        /// </summary>
        public void SetDataBinding(string bizObj, string tableName)
        {
            sBizObj = bizObj;
            sTableName = tableName;
            ShowTotals();
        }

        /// <summary>
        /// Shows fiscal period index (0 to 11), which is calendar month period; its totals are in
        /// table "Per" + the two-digit month, e.g. "Per07" for July. Before the parent form is set
        /// only the month is shown.
        /// </summary>
        public void SetPeriod(int index, int period)
        {
            nIndex = index;
            sTableName = "Per" + period.ToString("00");
            lblMonth.Text = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(period);
            ShowTotals();
        }

        /// <summary>
        /// Number of invoices in the period; 0 while the totals are not loaded.
        /// </summary>
        public int GetCount()
        {
            DataRow oRow = GetTotals();
            return oRow == null ? 0 : Convert.ToInt32(oRow["Count"]);
        }

        private DataRow GetTotals()
        {
            if (oParentForm == null)
            {
                return null;
            }
            mmBusinessObject oBiz = oParentForm.GetBizObj(sBizObj) as mmBusinessObject;
            DataSet ds = oBiz == null ? null : oBiz.GetCurrentDataSet();
            if (ds == null || ds.Tables[sTableName] == null || ds.Tables[sTableName].Rows.Count == 0)
            {
                return null;
            }
            return ds.Tables[sTableName].Rows[0];
        }

        private void ShowTotals()
        {
            DataRow oRow = GetTotals();
            lblCount.Text = oRow == null ? "" : Convert.ToInt32(oRow["Count"]).ToString();
            lblAmount.Text = oRow == null ? "" : Convert.ToDecimal(oRow["Amount"]).ToString("C");
        }

        /// <summary>
        /// The dashboard numbers its periods 1 to 12.
        /// </summary>
        private void WipPeriod_DoubleClick(object sender, EventArgs e)
        {
            if (oParentForm != null)
            {
                oParentForm.ShowPeriodDetail(nIndex + 1);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMonth = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblCount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.SuspendLayout();
            // 
            // lblMonth
            // 
            this.lblMonth.AutoSize = false;
            this.lblMonth.Location = new System.Drawing.Point(3, 5);
            this.lblMonth.Name = "lblMonth";
            this.lblMonth.Size = new System.Drawing.Size(72, 14);
            this.lblMonth.DoubleClick += new System.EventHandler(this.WipPeriod_DoubleClick);
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = false;
            this.lblCount.Location = new System.Drawing.Point(75, 5);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(35, 14);
            this.lblCount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblCount.DoubleClick += new System.EventHandler(this.WipPeriod_DoubleClick);
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Location = new System.Drawing.Point(110, 5);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(87, 14);
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.lblAmount.DoubleClick += new System.EventHandler(this.WipPeriod_DoubleClick);
            // 
            // WipPeriod
            // 
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.lblMonth);
            this.Name = "WipPeriod";
            this.Size = new System.Drawing.Size(200, 24);
            this.DoubleClick += new System.EventHandler(this.WipPeriod_DoubleClick);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
