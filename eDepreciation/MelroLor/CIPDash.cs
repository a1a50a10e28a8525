/*
 * Shows a year of CIP invoice counts and amounts on one form, split into twelve fiscal periods,
 * four fiscal quarters and the all, active and consolidated totals. The constructor registers the
 * cip, FilterHeader and ColumnDetail business objects and builds the controls. It then sets the
 * year picker, whose ValueChanged handler calls LoadYear. The year picker, the Consolidated radio
 * button and the filter combo all reload through LoadYear, which rebuilds aPeriods, requeries each
 * period table in oCip.dsCip and rewrites the quarter and annual boxes. Double-click handlers and
 * ShowPeriodDetail open a CipMaintForm as an MDI sibling for a period, quarter or total, or show a
 * no-invoices message when its count is zero.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel.MelroLor
{
    /// <summary>
    /// Dashboard of CIP invoice counts and amounts by fiscal period, fiscal quarter and year, plus
    /// the all, active and consolidated totals.
    /// </summary>
    public class CIPDash : mmBusinessForm
    {
        /// <summary>
        /// Twelve rows in fiscal order. Column 0 holds the two-digit month ("01" to "12") and
        /// column 1 holds the four-digit calendar year. LoadYear fills them, so every entry is null
        /// before the first load.
        /// </summary>
        public string[,] aPeriods = new string[12, 2];
        /// <summary>
        /// Stays false until the last step of the constructor. Only cboFilter_SelectedIndexChanged
        /// checks it. The year picker and radio button handlers reload whether or not it is set.
        /// </summary>
        bool bRefresh = false;

        public CIPDash()
        {
            // The dashboard publishes itself on AppDesktop. CIPDash_FormClosing clears the
            // reference again.
            AppDesktop.oCipDash = this;

            // The registered result is cast back to cip and kept in oCip, whose dsCip tables
            // LoadYear reads and sums.
            this.oCip = (cip)this.RegisterPrimaryBizObj(new cip());
            this.oFilterHeader = (FilterHeader)this.RegisterBizObj(new FilterHeader());

            this.oColumnHeader = (ColumnDetail)this.RegisterBizObj(new ColumnDetail());

            InitializeComponent();

            // wipPeriod1 to wipPeriod12 map to rows 0 to 11 of aPeriods in fiscal order, not to
            // January through December.
            this.wipPeriod1.SetParentForm(this);
            this.wipPeriod2.SetParentForm(this);
            this.wipPeriod3.SetParentForm(this);
            this.wipPeriod4.SetParentForm(this);
            this.wipPeriod5.SetParentForm(this);
            this.wipPeriod6.SetParentForm(this);
            this.wipPeriod7.SetParentForm(this);
            this.wipPeriod8.SetParentForm(this);
            this.wipPeriod9.SetParentForm(this);
            this.wipPeriod10.SetParentForm(this);
            this.wipPeriod11.SetParentForm(this);
            this.wipPeriod12.SetParentForm(this);

            this.wipPeriod1.SetDataBinding("cip", "Per" + this.aPeriods[0, 0]);
            this.wipPeriod2.SetDataBinding("cip", "Per" + this.aPeriods[1, 0]);
            this.wipPeriod3.SetDataBinding("cip", "Per" + this.aPeriods[2, 0]);
            this.wipPeriod4.SetDataBinding("cip", "Per" + this.aPeriods[3, 0]);
            this.wipPeriod5.SetDataBinding("cip", "Per" + this.aPeriods[4, 0]);
            this.wipPeriod6.SetDataBinding("cip", "Per" + this.aPeriods[5, 0]);
            this.wipPeriod7.SetDataBinding("cip", "Per" + this.aPeriods[6, 0]);
            this.wipPeriod8.SetDataBinding("cip", "Per" + this.aPeriods[7, 0]);
            this.wipPeriod9.SetDataBinding("cip", "Per" + this.aPeriods[8, 0]);
            this.wipPeriod10.SetDataBinding("cip", "Per" + this.aPeriods[9, 0]);
            this.wipPeriod11.SetDataBinding("cip", "Per" + this.aPeriods[10, 0]);
            this.wipPeriod12.SetDataBinding("cip", "Per" + this.aPeriods[11, 0]);

            // Setting Value raises ValueChanged whenever the year differs, which runs LoadYear and
            // fills aPeriods. Keep this after oCip is registered and after the twelve
            // SetParentForm calls, because LoadYear queries oCip and calls SetPeriod on every
            // period control.
            nudYear.Value = DateTime.Today.Year;
            // The year picker is limited to the four years before the current one through the next
            // one. In a year Y, that is Y-4 to Y+1. These bounds come after the Value above, which
            // the designer's range already holds, so they change nothing and LoadYear runs once.
            nudYear.Minimum = DateTime.Today.Year - 4;
            nudYear.Maximum = DateTime.Today.Year + 1;

            oColumnHeader.STableType = "cip";

            oColumnHeader.GetAllRecs();

            oFilterHeader.STableType = "cip";
            this.oFilterHeader.GetAllRecs("Head0");
            // This is set last so that selection changes raised while the constructor loads the
            // filter list do not rerun LoadYear before the form is ready.
            bRefresh = true;
        }

        /// <summary>
        /// Requeries the totals and the twelve periods for fiscal year tnYear, then rewrites the
        /// quarter and annual boxes.
        /// </summary>
        public void LoadYear(int tnYear)
        {


            // These three calls back the boxes the designer binds to the all, consol and uncon
            // members of the cip source. GetConsolidated is called before the CalendarYear shift
            // below, so it receives the year exactly as picked.
            this.oCip.GetAll();
            this.oCip.GetConsolidated(tnYear);
            this.oCip.GetUnconsolidated();

            // A non-calendar fiscal year labelled N opens in calendar year N-1. With a June year
            // end and N = 2024, the periods run 07/2023 to 06/2024. With CalendarYear set, they
            // start in N itself.
            if (!appSettings.CalendarYear)
            {
                tnYear = tnYear - 1;
            }

            // The first fiscal period is the month after DeprDates.YearEnd, and a December year
            // end wraps to 1. For example, a June year end gives periods 07 through 06.
            int tnMonth = (DeprDates.YearEnd.Month + 1);

            if (tnMonth == 13)
                tnMonth = 1;

            // Both are overwritten on every pass of the loop. tcName is the table name that GetPer
            // fills and that the quarter sums read back.
            string tcMonth = string.Empty;
            string tcName = string.Empty;
            // This builds the twelve periods in fiscal order. Column 0 gets the two-digit month
            // and column 1 gets that month's calendar year. The year steps up by one when the
            // month passes 12, so one fiscal year can span two calendar years.
            for (int tn = 0; tn <= 11; tn++)
            {
                // PadLeft keeps months two digits wide, so 7 becomes "07" and 11 stays "11".
                tcMonth = tnMonth.ToString().PadLeft(2, '0');
                tcName = "Per" + tcMonth;

                this.aPeriods[tn, 0] = tcMonth;
                this.aPeriods[tn, 1] = tnYear.ToString();

                // Each period is loaded into a table named "Per" plus the padded month, such as
                // "Per07". The quarter sums below read that table by the same name.
                this.oCip.GetPer(tcMonth, tnYear.ToString(), tcName, GetCalcMethod());

                tnMonth += 1;

                if (tnMonth > 12)
                {
                    tnMonth = 1;
                    // tnYear is changed in place, so each row's year is written before this step.
                    // With a June year end and fiscal 2024, rows 0 to 5 get 2023 and rows 6 to 11
                    // get 2024. With a December year end and CalendarYear set, all twelve rows get
                    // the same year, and this step only runs after the last pass.
                    tnYear = tnYear + 1;
                }
            }

            // SetPeriod receives the row index and the month as a number, so "07" is passed as 7.
            // wipPeriod1 shows January only when the year end is December.
            this.wipPeriod1.SetPeriod(0, Convert.ToInt32(this.aPeriods[0, 0]));
            this.wipPeriod2.SetPeriod(1, Convert.ToInt32(this.aPeriods[1, 0]));
            this.wipPeriod3.SetPeriod(2, Convert.ToInt32(this.aPeriods[2, 0]));
            this.wipPeriod4.SetPeriod(3, Convert.ToInt32(this.aPeriods[3, 0]));
            this.wipPeriod5.SetPeriod(4, Convert.ToInt32(this.aPeriods[4, 0]));
            this.wipPeriod6.SetPeriod(5, Convert.ToInt32(this.aPeriods[5, 0]));
            this.wipPeriod7.SetPeriod(6, Convert.ToInt32(this.aPeriods[6, 0]));
            this.wipPeriod8.SetPeriod(7, Convert.ToInt32(this.aPeriods[7, 0]));
            this.wipPeriod9.SetPeriod(8, Convert.ToInt32(this.aPeriods[8, 0]));
            this.wipPeriod10.SetPeriod(9, Convert.ToInt32(this.aPeriods[9, 0]));
            this.wipPeriod11.SetPeriod(10, Convert.ToInt32(this.aPeriods[10, 0]));
            this.wipPeriod12.SetPeriod(11, Convert.ToInt32(this.aPeriods[11, 0]));

            //	Set totals by quarter, and for the year
            // QUARTER 1
            decimal lnOne = new decimal(0);
            // Quarters are fiscal, not calendar. Quarter 1 is the first three periods from the
            // fiscal start month. Each period table needs at least one row, because Rows[0] throws
            // on an empty table. Convert.ToDecimal throws if Amount is DBNull.
            lnOne += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[0, 0]].Rows[0]["Amount"]);
            lnOne += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[1, 0]].Rows[0]["Amount"]);
            lnOne += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[2, 0]].Rows[0]["Amount"]);
            // Format "C" uses the current culture's currency symbol and decimal places.
            this.txtQ1.Text = lnOne.ToString("C");

            // QUARTER 2
            decimal lnTwo = new decimal(0);
            lnTwo += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[3, 0]].Rows[0]["Amount"]);
            lnTwo += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[4, 0]].Rows[0]["Amount"]);
            lnTwo += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[5, 0]].Rows[0]["Amount"]);
            this.txtQ2.Text = lnTwo.ToString("C");

            // QUARTER 3
            decimal lnThree = new decimal(0);
            lnThree += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[6, 0]].Rows[0]["Amount"]);
            lnThree += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[7, 0]].Rows[0]["Amount"]);
            lnThree += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[8, 0]].Rows[0]["Amount"]);
            this.txtQ3.Text = lnThree.ToString("C");

            // QUARTER 4
            decimal lnFour = new decimal(0);
            lnFour += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[9, 0]].Rows[0]["Amount"]);
            lnFour += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[10, 0]].Rows[0]["Amount"]);
            lnFour += Convert.ToDecimal(this.oCip.dsCip.Tables["Per" + this.aPeriods[11, 0]].Rows[0]["Amount"]);
            this.txtQ4.Text = lnFour.ToString("C");

            // ALL
            decimal lnAllSum = lnOne + lnTwo + lnThree + lnFour;
            // This annual total is the sum of the twelve period tables for the chosen year and
            // date basis. It is separate from txtAllAmount, which shows the all.allsum figure
            // loaded by GetAll.
            this.txtSumAll.Text = lnAllSum.ToString("C");

            // Counts follow the same period-to-quarter grouping as the amounts, read from the
            // "Count" column of the same tables.
            int q1count = 0;
            // Convert.ToInt32 throws on a DBNull Count, just as the amount reads do.
            q1count = q1count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[0, 0]].Rows[0]["Count"]);
            q1count = q1count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[1, 0]].Rows[0]["Count"]);
            q1count = q1count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[2, 0]].Rows[0]["Count"]);

            // The quarter double-click handlers compare these count texts with "0" to decide
            // whether to open the detail form.
            this.txtQ1Count.Text = q1count.ToString();

            int q2count = 0;
            q2count = q2count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[3, 0]].Rows[0]["Count"]);
            q2count = q2count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[4, 0]].Rows[0]["Count"]);
            q2count = q2count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[5, 0]].Rows[0]["Count"]);

            this.txtQ2Count.Text = q2count.ToString();

            int q3count = 0;
            q3count = q3count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[6, 0]].Rows[0]["Count"]);
            q3count = q3count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[7, 0]].Rows[0]["Count"]);
            q3count = q3count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[8, 0]].Rows[0]["Count"]);

            this.txtQ3Count.Text = q3count.ToString();

            int q4count = 0;
            q4count = q4count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[9, 0]].Rows[0]["Count"]);
            q4count = q4count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[10, 0]].Rows[0]["Count"]);
            q4count = q4count + Convert.ToInt32(this.oCip.dsCip.Tables["Per" + this.aPeriods[11, 0]].Rows[0]["Count"]);

            this.txtQ4Count.Text = q4count.ToString();

            // The int sum converts to a decimal with no fraction digits, so ToString shows a whole
            // number such as 42.
            decimal SumAllCount = q1count + q2count + q3count + q4count;

            this.txtSumAllCount.Text = SumAllCount.ToString();
        }

        public void LoadPeriod(string cMonth, string tcYear, string tcName)
        {

        }

        /// <summary>
        /// Runs on every change of the picker, including the one the constructor makes, and reloads
        /// the whole year. The value is narrowed to short and then widened to the int that LoadYear
        /// takes. The picker's range keeps it well inside short.
        /// </summary>
        private void nudYear_ValueChanged(object sender, EventArgs e)
        {
            this.LoadYear(Convert.ToInt16(this.nudYear.Value));
        }


        /// <summary>
        /// Opens the invoice detail for one period box, numbered 1 to 12 in fiscal order, when that
        /// period control reports a count above zero.
        /// </summary>
        public void ShowPeriodDetail(int tnRow)
        {
            bool selected = false;
            // tnRow runs 1 to 12, matching wipPeriod1 to wipPeriod12. Any other value leaves
            // selected false and shows the no-invoices message.
            switch (tnRow)
            {
                case 1:
                    if (this.wipPeriod1.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 2:
                    if (this.wipPeriod2.GetCount() > 0)
                    {
                        selected = true;

                    }
                    break;
                case 3:
                    if (this.wipPeriod3.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 4:
                    if (this.wipPeriod4.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 5:
                    if (this.wipPeriod5.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 6:
                    if (this.wipPeriod6.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 7:
                    if (this.wipPeriod7.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 8:
                    if (this.wipPeriod8.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 9:
                    if (this.wipPeriod9.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 10:
                    if (this.wipPeriod10.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 11:
                    if (this.wipPeriod11.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;
                case 12:
                    if (this.wipPeriod12.GetCount() > 0)
                    {
                        selected = true;
                    }
                    break;

            }

            if (selected)
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // tnRow - 1 turns the 1-based box number into the aPeriods row. With a June year
                // end and fiscal 2024, tnRow 7 passes "01" and "2024" along with the current date
                // basis.
                invDetail.LoadPeriod(this.aPeriods[tnRow - 1, 0], this.aPeriods[tnRow - 1, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                // Reached for a period with a zero count or for a tnRow outside 1 to 12. aPeriods
                // is not read in this branch, so an out-of-range row never indexes the array.
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Invoiced and Consolidated form a radio pair, so switching either one changes this
        /// button's Checked state. This single handler therefore reloads on every switch.
        /// </summary>
        private void rdoConsolidated_CheckedChanged(object sender, EventArgs e)
        {
            this.LoadYear(Convert.ToInt16(this.nudYear.Value));
        }

        /// <summary>
        /// The returned text is passed to GetPer and to the detail form as the date basis. It must
        /// match what those methods expect.
        /// </summary>
        public string GetCalcMethod()
        {
            // rdoInvoiced is checked by the designer, so the constructor's first LoadYear uses
            // "InvoiceDate". Any state in which it is unchecked yields "Consolidate".
            string lcResult = "";
            if (this.rdoInvoiced.Checked)
                lcResult = "InvoiceDate";
            else
                lcResult = "Consolidate";

            return lcResult;
        }

        /// <summary>
        /// The Consolidated header panel, its label and both consolidated boxes all route to
        /// LoadConsolidated_Detail, so its count check applies to each of them.
        /// </summary>
        private void pnlConsol1_DoubleClick(object sender, EventArgs e)
        {
            this.LoadConsolidated_Detail();
        }

        private void lblConsol_DoubleClick(object sender, EventArgs e)
        {
            this.LoadConsolidated_Detail();
        }

        /// <summary>
        /// The Quarter 1 panel and lblQuarter1 run identical code, so a change to one must be
        /// copied to the other. Each quarter has such a pair, with its own count box and aPeriods
        /// rows.
        /// </summary>
        private void pnlQtr11_DoubleClick(object sender, EventArgs e)
        {
            // LoadYear writes this text, so "0" means the three period counts summed to zero. The
            // trim ignores stray spaces around the number.
            if (txtQ1Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // A quarter is passed as the month and year of its first and third periods. Those
                // may fall in different calendar years.
                invDetail.LoadQuarterlyDetail(this.aPeriods[0, 0], this.aPeriods[0, 1], this.aPeriods[2, 0], this.aPeriods[2, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblQuarter1_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ1Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // Uses rows 0 and 2. With a June year end and fiscal 2024, this passes 07/2023
                // through 09/2023.
                invDetail.LoadQuarterlyDetail(this.aPeriods[0, 0], this.aPeriods[0, 1], this.aPeriods[2, 0], this.aPeriods[2, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pnlQtr21_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ2Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // Uses rows 3 and 5. With a June year end and fiscal 2024, this passes 10/2023
                // through 12/2023.
                invDetail.LoadQuarterlyDetail(this.aPeriods[3, 0], this.aPeriods[3, 1], this.aPeriods[5, 0], this.aPeriods[5, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblQuarter2_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ2Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadQuarterlyDetail(this.aPeriods[3, 0], this.aPeriods[3, 1], this.aPeriods[5, 0], this.aPeriods[5, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pnlQtr31_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ3Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // Uses rows 6 and 8. With a June year end and fiscal 2024, this passes 01/2024
                // through 03/2024.
                invDetail.LoadQuarterlyDetail(this.aPeriods[6, 0], this.aPeriods[6, 1], this.aPeriods[8, 0], this.aPeriods[8, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblQuarter3_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ3Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadQuarterlyDetail(this.aPeriods[6, 0], this.aPeriods[6, 1], this.aPeriods[8, 0], this.aPeriods[8, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pnlQtr41_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ4Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // Uses rows 9 and 11. With a June year end and fiscal 2024, this passes 04/2024
                // through 06/2024.
                invDetail.LoadQuarterlyDetail(this.aPeriods[9, 0], this.aPeriods[9, 1], this.aPeriods[11, 0], this.aPeriods[11, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblQuarter4_DoubleClick(object sender, EventArgs e)
        {
            if (txtQ4Count.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadQuarterlyDetail(this.aPeriods[9, 0], this.aPeriods[9, 1], this.aPeriods[11, 0], this.aPeriods[11, 1], this.GetCalcMethod());
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void pnlAll1_DoubleClick(object sender, EventArgs e)
        {
            // This tests txtAllCount, the figure bound to all.allcount, not the twelve-period
            // total in txtSumAllCount.
            if (txtAllCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // LoadAllDetail receives no year and no date basis, so this view does not follow
                // the year picker or the radio buttons.
                invDetail.LoadAllDetail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void lblAll_DoubleClick(object sender, EventArgs e)
        {
            if (txtAllCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadAllDetail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtConsolidatedAmount_DoubleClick(object sender, EventArgs e)
        {
            this.LoadConsolidated_Detail();
        }

        private void txtConsolidatedCount_DoubleClick(object sender, EventArgs e)
        {
            this.LoadConsolidated_Detail();
        }
        private void LoadConsolidated_Detail()
        {
            // Only the exact text "0" counts as no records. A blank box passes the test.
            if (this.txtConsolidatedCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                // No year or date basis is passed here either, even though GetConsolidated took
                // the picked year when the count was loaded.
                invDetail.LoadConsolidated_Detail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// This handler tests the count box, not the amount box, so it matches the test used for
        /// the count box and the Active panel.
        /// </summary>
        private void txtUnConSolidatedAmount_DoubleClick(object sender, EventArgs e)
        {
            if (this.txtUnconsolidatedCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadUnConsolidated_Detail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void txtUnconsolidatedCount_DoubleClick(object sender, EventArgs e)
        {
            if (this.txtUnconsolidatedCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadUnConsolidated_Detail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The Active panel shows the unconsolidated figures, so it opens the unconsolidated
        /// detail.
        /// </summary>
        private void pnlActive1_DoubleClick(object sender, EventArgs e)
        {
            if (this.txtUnconsolidatedCount.Text.Trim() != "0")
            {
                CipMaintForm invDetail = new CipMaintForm();
                invDetail.MdiParent = this.MdiParent;
                invDetail.LoadUnConsolidated_Detail();
                invDetail.Show();
            }
            else
            {
                MessageBox.Show(this, "Sorry, there are not any matching invoices.", "Detail Asset Display", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Pairs with the assignment at the start of the constructor, so AppDesktop.oCipDash does
        /// not keep pointing at a closed form.
        /// </summary>
        private void CIPDash_FormClosing(object sender, FormClosingEventArgs e)
        {
            AppDesktop.oCipDash = null;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter form opens modeless as an MDI sibling, so this dashboard stays usable
            // while it is open.
            FilteringForm frmFilter = new FilteringForm("cip", "CipHome");
            frmFilter.MdiParent = this.MdiParent;
            frmFilter.Show();
        }

        /// <summary>
        /// Reloads the filter headers and stores the chosen filter's condition and display text in
        /// DeprDates. A blank value becomes a single space.
        /// </summary>
        public void setFilter()
        {
            string lcResult;
            // The stored name is trimmed and then used as the combo text, as the saved default and
            // as the key for both the condition and the display lookups.
            string lcFilterName = DeprDates.CipFilterName.Trim();
            // Reloading the headers first makes the list match the stored headers before the combo
            // text is set.
            this.oFilterHeader.GetAllRecs("Head0");

            this.cboFilter.Text = lcFilterName;
            appSettings.DefaultCipFilter = lcFilterName;

            // Unlike cboFilter_SelectedIndexChanged, which writes CipFilter and CipDisplay with no
            // prefix, this writes SelFilter and SelDisplay and does not call LoadYear.
            lcResult = oFilterHeader.GetResult(lcFilterName);

            if (lcResult.Length > 0)
            {
                // A non-empty filter is stored with a leading " and " so it can follow other
                // conditions. An empty result is stored as a single space.
                DeprDates.SelFilter = " and " + lcResult;
            }
            else
            {
                DeprDates.SelFilter = " ";
            }

            lcResult = oFilterHeader.GetDisplay(lcFilterName);
            if (lcResult.Length > 0)
            {
                DeprDates.SelDisplay = lcResult;
            }
            else
            {
                DeprDates.SelDisplay = " ";
            }
        }

        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index -1 means nothing is selected. The bRefresh check skips the changes raised
            // during construction.
            if (this.cboFilter.SelectedIndex != -1 && bRefresh)
            {
                // The trimmed text is the header name. It is used for the lookup and is stored as
                // CipFilterName.
                string lcFilter = this.cboFilter.Text.Trim();
                // The header is found by its name, and its condition and display text are then
                // fetched by the returned number.
                int lnHeader = oFilterHeader.GetHeaderNumber(lcFilter);

                DeprDates.CipFilterName = lcFilter;

                lcFilter = oFilterHeader.GetHeaderResult(lnHeader);

                // An empty condition is stored as a single space, the same blank rule setFilter
                // uses, but without the " and " prefix.
                if (lcFilter.Length > 0)
                {
                    DeprDates.CipFilter = lcFilter;
                }
                else
                {
                    DeprDates.CipFilter = " ";
                }

                lcFilter = this.oFilterHeader.GetHeaderDisplay(lnHeader);

                if (lcFilter.Length > 0)
                {
                    DeprDates.CipDisplay = lcFilter;
                }
                else
                {
                    DeprDates.CipDisplay = " ";
                }
                // The filter values are written to DeprDates before this reload, so the year is
                // requeried with the newly chosen filter.
                this.LoadYear(Convert.ToInt16(this.nudYear.Value));
            }
        }

        /// <summary>
        /// Disposes the designer container when disposing is true and it exists, then lets the base
        /// form dispose.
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
        /// Builds and lays out every control and wires the event handlers. nudYear.Value is set to
        /// 1980 before ValueChanged is hooked up, so the designer value alone never calls LoadYear.
        /// Of the two radio buttons, only rdoConsolidated has a CheckedChanged handler. cboFilter
        /// is bound to the FilterHeader source, showing HeaderName and using FilterHeaderNum as the
        /// value.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAll1 = new System.Windows.Forms.Panel();
            this.lblAll = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.txtSumAllCount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblAnnual = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.rdoInvoiced = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.rdoConsolidated = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.lblDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlConsol2 = new System.Windows.Forms.Panel();
            this.txtConsolidatedCount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtConsolidatedAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.pnlQtr11 = new System.Windows.Forms.Panel();
            this.lblQuarter1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlQtr12 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.mmLabel13 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel14 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.wipPeriod2 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod3 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod1 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.txtSumAll = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.pnlQtr32 = new System.Windows.Forms.Panel();
            this.wipPeriod9 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod8 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod7 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.pnlQtr22 = new System.Windows.Forms.Panel();
            this.wipPeriod6 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod5 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod4 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.pnlQtr42 = new System.Windows.Forms.Panel();
            this.wipPeriod12 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod11 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.wipPeriod10 = new ALVERO.Briravel.MelroLor.WipPeriod();
            this.lblQuarter3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlQtr31 = new System.Windows.Forms.Panel();
            this.mmLabel10 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblQuarter4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlQtr41 = new System.Windows.Forms.Panel();
            this.mmLabel12 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlQtr21 = new System.Windows.Forms.Panel();
            this.lblQuarter2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel16 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlConsol1 = new System.Windows.Forms.Panel();
            this.lblConsol = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel6 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmLabel5 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtAllAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtAllCount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.pnlAll2 = new System.Windows.Forms.Panel();
            this.txtQ1 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtQ1Count = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.llblQ1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtQ3 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtQ3Count = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblQ3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtQ2 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtQ2Count = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblQ2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtQ4 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtQ4Count = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblQ4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboFilter = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.btnFilter = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.pnlActive1 = new System.Windows.Forms.Panel();
            this.lblActive = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.pnlActive2 = new System.Windows.Forms.Panel();
            this.txtUnConSolidatedAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtUnconsolidatedCount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.pnlAll1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).BeginInit();
            this.pnlConsol2.SuspendLayout();
            this.pnlQtr11.SuspendLayout();
            this.pnlQtr12.SuspendLayout();
            this.panel11.SuspendLayout();
            this.pnlQtr32.SuspendLayout();
            this.pnlQtr22.SuspendLayout();
            this.pnlQtr42.SuspendLayout();
            this.pnlQtr31.SuspendLayout();
            this.pnlQtr41.SuspendLayout();
            this.pnlQtr21.SuspendLayout();
            this.pnlConsol1.SuspendLayout();
            this.pnlAll2.SuspendLayout();
            this.pnlActive1.SuspendLayout();
            this.pnlActive2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAll1
            // 
            this.pnlAll1.BackColor = System.Drawing.Color.LightGray;
            this.pnlAll1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAll1.Controls.Add(this.lblAll);
            this.pnlAll1.ForeColor = System.Drawing.Color.Black;
            this.pnlAll1.Location = new System.Drawing.Point(10, 5);
            this.pnlAll1.Name = "pnlAll1";
            this.pnlAll1.Size = new System.Drawing.Size(225, 23);
            this.pnlAll1.TabIndex = 119;
            this.pnlAll1.DoubleClick += new System.EventHandler(this.pnlAll1_DoubleClick);
            // 
            // lblAll
            // 
            this.lblAll.BindingSource = null;
            this.lblAll.BindingSourceMember = null;
            this.lblAll.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAll.Location = new System.Drawing.Point(3, 3);
            this.lblAll.Name = "lblAll";
            this.lblAll.Size = new System.Drawing.Size(26, 17);
            this.lblAll.TabIndex = 116;
            this.lblAll.Text = "All";
            this.lblAll.DoubleClick += new System.EventHandler(this.lblAll_DoubleClick);
            // 
            // lblYear
            // 
            this.lblYear.BindingSource = null;
            this.lblYear.BindingSourceMember = null;
            this.lblYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblYear.Location = new System.Drawing.Point(256, 312);
            this.lblYear.Name = "lblYear";
            this.lblYear.Size = new System.Drawing.Size(29, 13);
            this.lblYear.TabIndex = 50;
            this.lblYear.Text = "Year";
            // 
            // nudYear
            // 
            this.nudYear.BindingSource = null;
            this.nudYear.BindingSourceMember = null;
            this.nudYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.nudYear.Location = new System.Drawing.Point(293, 309);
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
            this.nudYear.Size = new System.Drawing.Size(60, 20);
            this.nudYear.TabIndex = 49;
            this.nudYear.Value = new decimal(new int[] {
            1980,
            0,
            0,
            0});
            this.nudYear.ValueChanged += new System.EventHandler(this.nudYear_ValueChanged);
            // 
            // txtSumAllCount
            // 
            this.txtSumAllCount.BackColor = System.Drawing.Color.White;
            this.txtSumAllCount.BindingSource = "";
            this.txtSumAllCount.BindingSourceMember = null;
            this.txtSumAllCount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSumAllCount.Format = "";
            this.txtSumAllCount.Location = new System.Drawing.Point(533, 309);
            this.txtSumAllCount.Name = "txtSumAllCount";
            this.txtSumAllCount.ReadOnly = true;
            this.txtSumAllCount.Size = new System.Drawing.Size(60, 20);
            this.txtSumAllCount.TabIndex = 87;
            this.txtSumAllCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAnnual
            // 
            this.lblAnnual.BindingSource = null;
            this.lblAnnual.BindingSourceMember = null;
            this.lblAnnual.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAnnual.Location = new System.Drawing.Point(462, 313);
            this.lblAnnual.Name = "lblAnnual";
            this.lblAnnual.Size = new System.Drawing.Size(67, 13);
            this.lblAnnual.TabIndex = 89;
            this.lblAnnual.Text = "Annual Total";
            // 
            // rdoInvoiced
            // 
            this.rdoInvoiced.AutoSize = true;
            this.rdoInvoiced.BindingSource = null;
            this.rdoInvoiced.BindingSourceMember = null;
            this.rdoInvoiced.Checked = true;
            this.rdoInvoiced.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rdoInvoiced.Location = new System.Drawing.Point(53, 275);
            this.rdoInvoiced.Name = "rdoInvoiced";
            this.rdoInvoiced.Size = new System.Drawing.Size(66, 17);
            this.rdoInvoiced.TabIndex = 90;
            this.rdoInvoiced.TabStop = true;
            this.rdoInvoiced.Text = "Invoiced";
            this.rdoInvoiced.UseVisualStyleBackColor = true;
            // 
            // rdoConsolidated
            // 
            this.rdoConsolidated.AutoSize = true;
            this.rdoConsolidated.BindingSource = null;
            this.rdoConsolidated.BindingSourceMember = null;
            this.rdoConsolidated.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rdoConsolidated.Location = new System.Drawing.Point(125, 275);
            this.rdoConsolidated.Name = "rdoConsolidated";
            this.rdoConsolidated.Size = new System.Drawing.Size(86, 17);
            this.rdoConsolidated.TabIndex = 103;
            this.rdoConsolidated.Text = "Consolidated";
            this.rdoConsolidated.UseVisualStyleBackColor = true;
            this.rdoConsolidated.CheckedChanged += new System.EventHandler(this.rdoConsolidated_CheckedChanged);
            // 
            // lblDate
            // 
            this.lblDate.BindingSource = null;
            this.lblDate.BindingSourceMember = null;
            this.lblDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDate.Location = new System.Drawing.Point(9, 277);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(30, 13);
            this.lblDate.TabIndex = 104;
            this.lblDate.Text = "Date";
            // 
            // pnlConsol2
            // 
            this.pnlConsol2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConsol2.Controls.Add(this.txtConsolidatedCount);
            this.pnlConsol2.Controls.Add(this.txtConsolidatedAmount);
            this.pnlConsol2.Location = new System.Drawing.Point(10, 210);
            this.pnlConsol2.Name = "pnlConsol2";
            this.pnlConsol2.Size = new System.Drawing.Size(225, 59);
            this.pnlConsol2.TabIndex = 111;
            // 
            // txtConsolidatedCount
            // 
            this.txtConsolidatedCount.BackColor = System.Drawing.Color.White;
            this.txtConsolidatedCount.BindingSource = "cip";
            this.txtConsolidatedCount.BindingSourceMember = "consol.consolcount";
            this.txtConsolidatedCount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtConsolidatedCount.Format = "";
            this.txtConsolidatedCount.Location = new System.Drawing.Point(42, 18);
            this.txtConsolidatedCount.Name = "txtConsolidatedCount";
            this.txtConsolidatedCount.ReadOnly = true;
            this.txtConsolidatedCount.Size = new System.Drawing.Size(60, 20);
            this.txtConsolidatedCount.TabIndex = 129;
            this.txtConsolidatedCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConsolidatedCount.DoubleClick += new System.EventHandler(this.txtConsolidatedCount_DoubleClick);
            // 
            // txtConsolidatedAmount
            // 
            this.txtConsolidatedAmount.BackColor = System.Drawing.Color.White;
            this.txtConsolidatedAmount.BindingSource = "cip";
            this.txtConsolidatedAmount.BindingSourceMember = "consol.consolsum";
            this.txtConsolidatedAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtConsolidatedAmount.Format = "C";
            this.txtConsolidatedAmount.Location = new System.Drawing.Point(112, 18);
            this.txtConsolidatedAmount.Name = "txtConsolidatedAmount";
            this.txtConsolidatedAmount.ReadOnly = true;
            this.txtConsolidatedAmount.Size = new System.Drawing.Size(100, 20);
            this.txtConsolidatedAmount.TabIndex = 130;
            this.txtConsolidatedAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtConsolidatedAmount.DoubleClick += new System.EventHandler(this.txtConsolidatedAmount_DoubleClick);
            // 
            // pnlQtr11
            // 
            this.pnlQtr11.BackColor = System.Drawing.Color.Green;
            this.pnlQtr11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr11.Controls.Add(this.lblQuarter1);
            this.pnlQtr11.Controls.Add(this.mmLabel2);
            this.pnlQtr11.ForeColor = System.Drawing.Color.Black;
            this.pnlQtr11.Location = new System.Drawing.Point(250, 5);
            this.pnlQtr11.Name = "pnlQtr11";
            this.pnlQtr11.Size = new System.Drawing.Size(225, 23);
            this.pnlQtr11.TabIndex = 113;
            this.pnlQtr11.DoubleClick += new System.EventHandler(this.pnlQtr11_DoubleClick);
            // 
            // lblQuarter1
            // 
            this.lblQuarter1.BindingSource = null;
            this.lblQuarter1.BindingSourceMember = null;
            this.lblQuarter1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQuarter1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuarter1.ForeColor = System.Drawing.Color.White;
            this.lblQuarter1.Location = new System.Drawing.Point(3, 3);
            this.lblQuarter1.Name = "lblQuarter1";
            this.lblQuarter1.Size = new System.Drawing.Size(78, 17);
            this.lblQuarter1.TabIndex = 116;
            this.lblQuarter1.Text = "Quarter 1";
            this.lblQuarter1.DoubleClick += new System.EventHandler(this.lblQuarter1_DoubleClick);
            // 
            // mmLabel2
            // 
            this.mmLabel2.BindingSource = null;
            this.mmLabel2.BindingSourceMember = null;
            this.mmLabel2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel2.Location = new System.Drawing.Point(3, 1);
            this.mmLabel2.Name = "mmLabel2";
            this.mmLabel2.Size = new System.Drawing.Size(31, 13);
            this.mmLabel2.TabIndex = 115;
            this.mmLabel2.Text = "Total";
            // 
            // pnlQtr12
            // 
            this.pnlQtr12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr12.Controls.Add(this.panel11);
            this.pnlQtr12.Controls.Add(this.wipPeriod2);
            this.pnlQtr12.Controls.Add(this.wipPeriod3);
            this.pnlQtr12.Controls.Add(this.wipPeriod1);
            this.pnlQtr12.Location = new System.Drawing.Point(250, 28);
            this.pnlQtr12.Name = "pnlQtr12";
            this.pnlQtr12.Size = new System.Drawing.Size(225, 89);
            this.pnlQtr12.TabIndex = 114;
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.Green;
            this.panel11.Controls.Add(this.mmLabel13);
            this.panel11.Controls.Add(this.mmLabel14);
            this.panel11.ForeColor = System.Drawing.Color.White;
            this.panel11.Location = new System.Drawing.Point(17, 118);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(278, 23);
            this.panel11.TabIndex = 117;
            // 
            // mmLabel13
            // 
            this.mmLabel13.BindingSource = null;
            this.mmLabel13.BindingSourceMember = null;
            this.mmLabel13.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmLabel13.Location = new System.Drawing.Point(3, 3);
            this.mmLabel13.Name = "mmLabel13";
            this.mmLabel13.Size = new System.Drawing.Size(69, 17);
            this.mmLabel13.TabIndex = 116;
            this.mmLabel13.Text = "Quarter 1";
            // 
            // mmLabel14
            // 
            this.mmLabel14.BindingSource = null;
            this.mmLabel14.BindingSourceMember = null;
            this.mmLabel14.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel14.Location = new System.Drawing.Point(3, 1);
            this.mmLabel14.Name = "mmLabel14";
            this.mmLabel14.Size = new System.Drawing.Size(31, 13);
            this.mmLabel14.TabIndex = 115;
            this.mmLabel14.Text = "Total";
            // 
            // wipPeriod2
            // 
            this.wipPeriod2.BackColor = System.Drawing.Color.White;
            this.wipPeriod2.Location = new System.Drawing.Point(12, 30);
            this.wipPeriod2.Name = "wipPeriod2";
            this.wipPeriod2.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod2.TabIndex = 98;
            // 
            // wipPeriod3
            // 
            this.wipPeriod3.BackColor = System.Drawing.Color.White;
            this.wipPeriod3.Location = new System.Drawing.Point(12, 55);
            this.wipPeriod3.Name = "wipPeriod3";
            this.wipPeriod3.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod3.TabIndex = 99;
            // 
            // wipPeriod1
            // 
            this.wipPeriod1.BackColor = System.Drawing.Color.White;
            this.wipPeriod1.Location = new System.Drawing.Point(12, 5);
            this.wipPeriod1.Name = "wipPeriod1";
            this.wipPeriod1.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod1.TabIndex = 97;
            // 
            // txtSumAll
            // 
            this.txtSumAll.BackColor = System.Drawing.Color.White;
            this.txtSumAll.BindingSource = "";
            this.txtSumAll.BindingSourceMember = null;
            this.txtSumAll.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSumAll.Format = "C";
            this.txtSumAll.Location = new System.Drawing.Point(603, 309);
            this.txtSumAll.Name = "txtSumAll";
            this.txtSumAll.ReadOnly = true;
            this.txtSumAll.Size = new System.Drawing.Size(100, 20);
            this.txtSumAll.TabIndex = 115;
            this.txtSumAll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlQtr32
            // 
            this.pnlQtr32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr32.Controls.Add(this.wipPeriod9);
            this.pnlQtr32.Controls.Add(this.wipPeriod8);
            this.pnlQtr32.Controls.Add(this.wipPeriod7);
            this.pnlQtr32.Location = new System.Drawing.Point(490, 28);
            this.pnlQtr32.Name = "pnlQtr32";
            this.pnlQtr32.Size = new System.Drawing.Size(225, 89);
            this.pnlQtr32.TabIndex = 115;
            // 
            // wipPeriod9
            // 
            this.wipPeriod9.BackColor = System.Drawing.Color.White;
            this.wipPeriod9.Location = new System.Drawing.Point(12, 55);
            this.wipPeriod9.Name = "wipPeriod9";
            this.wipPeriod9.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod9.TabIndex = 105;
            // 
            // wipPeriod8
            // 
            this.wipPeriod8.BackColor = System.Drawing.Color.White;
            this.wipPeriod8.Location = new System.Drawing.Point(12, 30);
            this.wipPeriod8.Name = "wipPeriod8";
            this.wipPeriod8.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod8.TabIndex = 104;
            // 
            // wipPeriod7
            // 
            this.wipPeriod7.BackColor = System.Drawing.Color.White;
            this.wipPeriod7.Location = new System.Drawing.Point(12, 5);
            this.wipPeriod7.Name = "wipPeriod7";
            this.wipPeriod7.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod7.TabIndex = 103;
            // 
            // pnlQtr22
            // 
            this.pnlQtr22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr22.Controls.Add(this.wipPeriod6);
            this.pnlQtr22.Controls.Add(this.wipPeriod5);
            this.pnlQtr22.Controls.Add(this.wipPeriod4);
            this.pnlQtr22.Location = new System.Drawing.Point(250, 180);
            this.pnlQtr22.Name = "pnlQtr22";
            this.pnlQtr22.Size = new System.Drawing.Size(225, 89);
            this.pnlQtr22.TabIndex = 116;
            // 
            // wipPeriod6
            // 
            this.wipPeriod6.BackColor = System.Drawing.Color.White;
            this.wipPeriod6.Location = new System.Drawing.Point(12, 55);
            this.wipPeriod6.Name = "wipPeriod6";
            this.wipPeriod6.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod6.TabIndex = 102;
            // 
            // wipPeriod5
            // 
            this.wipPeriod5.BackColor = System.Drawing.Color.White;
            this.wipPeriod5.Location = new System.Drawing.Point(12, 30);
            this.wipPeriod5.Name = "wipPeriod5";
            this.wipPeriod5.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod5.TabIndex = 101;
            // 
            // wipPeriod4
            // 
            this.wipPeriod4.BackColor = System.Drawing.Color.White;
            this.wipPeriod4.Location = new System.Drawing.Point(12, 5);
            this.wipPeriod4.Name = "wipPeriod4";
            this.wipPeriod4.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod4.TabIndex = 100;
            // 
            // pnlQtr42
            // 
            this.pnlQtr42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr42.Controls.Add(this.wipPeriod12);
            this.pnlQtr42.Controls.Add(this.wipPeriod11);
            this.pnlQtr42.Controls.Add(this.wipPeriod10);
            this.pnlQtr42.Location = new System.Drawing.Point(490, 180);
            this.pnlQtr42.Name = "pnlQtr42";
            this.pnlQtr42.Size = new System.Drawing.Size(225, 89);
            this.pnlQtr42.TabIndex = 117;
            // 
            // wipPeriod12
            // 
            this.wipPeriod12.BackColor = System.Drawing.Color.White;
            this.wipPeriod12.Location = new System.Drawing.Point(12, 55);
            this.wipPeriod12.Name = "wipPeriod12";
            this.wipPeriod12.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod12.TabIndex = 108;
            // 
            // wipPeriod11
            // 
            this.wipPeriod11.BackColor = System.Drawing.Color.White;
            this.wipPeriod11.Location = new System.Drawing.Point(12, 30);
            this.wipPeriod11.Name = "wipPeriod11";
            this.wipPeriod11.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod11.TabIndex = 107;
            // 
            // wipPeriod10
            // 
            this.wipPeriod10.BackColor = System.Drawing.Color.White;
            this.wipPeriod10.Location = new System.Drawing.Point(12, 5);
            this.wipPeriod10.Name = "wipPeriod10";
            this.wipPeriod10.Size = new System.Drawing.Size(200, 24);
            this.wipPeriod10.TabIndex = 106;
            // 
            // lblQuarter3
            // 
            this.lblQuarter3.BindingSource = null;
            this.lblQuarter3.BindingSourceMember = null;
            this.lblQuarter3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQuarter3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuarter3.Location = new System.Drawing.Point(3, 3);
            this.lblQuarter3.Name = "lblQuarter3";
            this.lblQuarter3.Size = new System.Drawing.Size(78, 17);
            this.lblQuarter3.TabIndex = 116;
            this.lblQuarter3.Text = "Quarter 3";
            this.lblQuarter3.DoubleClick += new System.EventHandler(this.lblQuarter3_DoubleClick);
            // 
            // pnlQtr31
            // 
            this.pnlQtr31.BackColor = System.Drawing.Color.Blue;
            this.pnlQtr31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr31.Controls.Add(this.lblQuarter3);
            this.pnlQtr31.Controls.Add(this.mmLabel10);
            this.pnlQtr31.ForeColor = System.Drawing.Color.White;
            this.pnlQtr31.Location = new System.Drawing.Point(490, 5);
            this.pnlQtr31.Name = "pnlQtr31";
            this.pnlQtr31.Size = new System.Drawing.Size(225, 23);
            this.pnlQtr31.TabIndex = 118;
            this.pnlQtr31.DoubleClick += new System.EventHandler(this.pnlQtr31_DoubleClick);
            // 
            // mmLabel10
            // 
            this.mmLabel10.BindingSource = null;
            this.mmLabel10.BindingSourceMember = null;
            this.mmLabel10.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel10.Location = new System.Drawing.Point(3, 1);
            this.mmLabel10.Name = "mmLabel10";
            this.mmLabel10.Size = new System.Drawing.Size(31, 13);
            this.mmLabel10.TabIndex = 115;
            this.mmLabel10.Text = "Total";
            // 
            // lblQuarter4
            // 
            this.lblQuarter4.BindingSource = null;
            this.lblQuarter4.BindingSourceMember = null;
            this.lblQuarter4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQuarter4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuarter4.Location = new System.Drawing.Point(3, 3);
            this.lblQuarter4.Name = "lblQuarter4";
            this.lblQuarter4.Size = new System.Drawing.Size(78, 17);
            this.lblQuarter4.TabIndex = 116;
            this.lblQuarter4.Text = "Quarter 4";
            this.lblQuarter4.DoubleClick += new System.EventHandler(this.lblQuarter4_DoubleClick);
            // 
            // pnlQtr41
            // 
            this.pnlQtr41.BackColor = System.Drawing.Color.Purple;
            this.pnlQtr41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr41.Controls.Add(this.lblQuarter4);
            this.pnlQtr41.Controls.Add(this.mmLabel12);
            this.pnlQtr41.ForeColor = System.Drawing.Color.White;
            this.pnlQtr41.Location = new System.Drawing.Point(490, 157);
            this.pnlQtr41.Name = "pnlQtr41";
            this.pnlQtr41.Size = new System.Drawing.Size(225, 23);
            this.pnlQtr41.TabIndex = 117;
            this.pnlQtr41.DoubleClick += new System.EventHandler(this.pnlQtr41_DoubleClick);
            // 
            // mmLabel12
            // 
            this.mmLabel12.BindingSource = null;
            this.mmLabel12.BindingSourceMember = null;
            this.mmLabel12.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel12.Location = new System.Drawing.Point(3, 1);
            this.mmLabel12.Name = "mmLabel12";
            this.mmLabel12.Size = new System.Drawing.Size(31, 13);
            this.mmLabel12.TabIndex = 115;
            this.mmLabel12.Text = "Total";
            // 
            // pnlQtr21
            // 
            this.pnlQtr21.BackColor = System.Drawing.Color.Red;
            this.pnlQtr21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlQtr21.Controls.Add(this.lblQuarter2);
            this.pnlQtr21.Controls.Add(this.mmLabel16);
            this.pnlQtr21.ForeColor = System.Drawing.Color.Black;
            this.pnlQtr21.Location = new System.Drawing.Point(250, 157);
            this.pnlQtr21.Name = "pnlQtr21";
            this.pnlQtr21.Size = new System.Drawing.Size(225, 24);
            this.pnlQtr21.TabIndex = 119;
            this.pnlQtr21.DoubleClick += new System.EventHandler(this.pnlQtr21_DoubleClick);
            // 
            // lblQuarter2
            // 
            this.lblQuarter2.BindingSource = null;
            this.lblQuarter2.BindingSourceMember = null;
            this.lblQuarter2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQuarter2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuarter2.ForeColor = System.Drawing.Color.White;
            this.lblQuarter2.Location = new System.Drawing.Point(3, 3);
            this.lblQuarter2.Name = "lblQuarter2";
            this.lblQuarter2.Size = new System.Drawing.Size(78, 17);
            this.lblQuarter2.TabIndex = 116;
            this.lblQuarter2.Text = "Quarter 2";
            this.lblQuarter2.DoubleClick += new System.EventHandler(this.lblQuarter2_DoubleClick);
            // 
            // mmLabel16
            // 
            this.mmLabel16.BindingSource = null;
            this.mmLabel16.BindingSourceMember = null;
            this.mmLabel16.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel16.Location = new System.Drawing.Point(3, 1);
            this.mmLabel16.Name = "mmLabel16";
            this.mmLabel16.Size = new System.Drawing.Size(31, 13);
            this.mmLabel16.TabIndex = 115;
            this.mmLabel16.Text = "Total";
            // 
            // pnlConsol1
            // 
            this.pnlConsol1.BackColor = System.Drawing.Color.Orange;
            this.pnlConsol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlConsol1.Controls.Add(this.lblConsol);
            this.pnlConsol1.Location = new System.Drawing.Point(10, 187);
            this.pnlConsol1.Name = "pnlConsol1";
            this.pnlConsol1.Size = new System.Drawing.Size(225, 23);
            this.pnlConsol1.TabIndex = 121;
            this.pnlConsol1.DoubleClick += new System.EventHandler(this.pnlConsol1_DoubleClick);
            // 
            // lblConsol
            // 
            this.lblConsol.BindingSource = null;
            this.lblConsol.BindingSourceMember = null;
            this.lblConsol.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConsol.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConsol.ForeColor = System.Drawing.Color.Black;
            this.lblConsol.Location = new System.Drawing.Point(5, 3);
            this.lblConsol.Name = "lblConsol";
            this.lblConsol.Size = new System.Drawing.Size(102, 17);
            this.lblConsol.TabIndex = 117;
            this.lblConsol.Text = "Consolidated";
            this.lblConsol.DoubleClick += new System.EventHandler(this.lblConsol_DoubleClick);
            // 
            // mmLabel6
            // 
            this.mmLabel6.BindingSource = null;
            this.mmLabel6.BindingSourceMember = null;
            this.mmLabel6.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel6.Location = new System.Drawing.Point(142, 8);
            this.mmLabel6.Name = "mmLabel6";
            this.mmLabel6.Size = new System.Drawing.Size(70, 13);
            this.mmLabel6.TabIndex = 126;
            this.mmLabel6.Text = "Total Amount";
            // 
            // mmLabel5
            // 
            this.mmLabel5.BindingSource = null;
            this.mmLabel5.BindingSourceMember = null;
            this.mmLabel5.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmLabel5.Location = new System.Drawing.Point(3, 8);
            this.mmLabel5.Name = "mmLabel5";
            this.mmLabel5.Size = new System.Drawing.Size(99, 13);
            this.mmLabel5.TabIndex = 125;
            this.mmLabel5.Text = "Number of Invoices";
            // 
            // txtAllAmount
            // 
            this.txtAllAmount.BackColor = System.Drawing.Color.White;
            this.txtAllAmount.BindingSource = "cip";
            this.txtAllAmount.BindingSourceMember = "all.allsum";
            this.txtAllAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtAllAmount.Format = "C";
            this.txtAllAmount.Location = new System.Drawing.Point(112, 31);
            this.txtAllAmount.Name = "txtAllAmount";
            this.txtAllAmount.ReadOnly = true;
            this.txtAllAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAllAmount.TabIndex = 124;
            this.txtAllAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAllCount
            // 
            this.txtAllCount.BackColor = System.Drawing.Color.White;
            this.txtAllCount.BindingSource = "cip";
            this.txtAllCount.BindingSourceMember = "all.allcount";
            this.txtAllCount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtAllCount.Format = "";
            this.txtAllCount.Location = new System.Drawing.Point(42, 31);
            this.txtAllCount.Name = "txtAllCount";
            this.txtAllCount.ReadOnly = true;
            this.txtAllCount.Size = new System.Drawing.Size(60, 20);
            this.txtAllCount.TabIndex = 123;
            this.txtAllCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlAll2
            // 
            this.pnlAll2.BackColor = System.Drawing.Color.Transparent;
            this.pnlAll2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAll2.Controls.Add(this.mmLabel6);
            this.pnlAll2.Controls.Add(this.txtAllCount);
            this.pnlAll2.Controls.Add(this.mmLabel5);
            this.pnlAll2.Controls.Add(this.txtAllAmount);
            this.pnlAll2.ForeColor = System.Drawing.Color.Black;
            this.pnlAll2.Location = new System.Drawing.Point(10, 28);
            this.pnlAll2.Name = "pnlAll2";
            this.pnlAll2.Size = new System.Drawing.Size(225, 59);
            this.pnlAll2.TabIndex = 127;
            // 
            // txtQ1
            // 
            this.txtQ1.BindingSource = "";
            this.txtQ1.BindingSourceMember = null;
            this.txtQ1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ1.Format = "C";
            this.txtQ1.Location = new System.Drawing.Point(363, 124);
            this.txtQ1.Name = "txtQ1";
            this.txtQ1.Size = new System.Drawing.Size(100, 20);
            this.txtQ1.TabIndex = 130;
            this.txtQ1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtQ1Count
            // 
            this.txtQ1Count.BindingSource = "";
            this.txtQ1Count.BindingSourceMember = null;
            this.txtQ1Count.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ1Count.Format = "C";
            this.txtQ1Count.Location = new System.Drawing.Point(293, 124);
            this.txtQ1Count.Name = "txtQ1Count";
            this.txtQ1Count.Size = new System.Drawing.Size(60, 20);
            this.txtQ1Count.TabIndex = 129;
            this.txtQ1Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // llblQ1
            // 
            this.llblQ1.BindingSource = null;
            this.llblQ1.BindingSourceMember = null;
            this.llblQ1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.llblQ1.Location = new System.Drawing.Point(256, 127);
            this.llblQ1.Name = "llblQ1";
            this.llblQ1.Size = new System.Drawing.Size(31, 13);
            this.llblQ1.TabIndex = 131;
            this.llblQ1.Text = "Total";
            // 
            // txtQ3
            // 
            this.txtQ3.BindingSource = "";
            this.txtQ3.BindingSourceMember = null;
            this.txtQ3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ3.Format = "C";
            this.txtQ3.Location = new System.Drawing.Point(603, 124);
            this.txtQ3.Name = "txtQ3";
            this.txtQ3.Size = new System.Drawing.Size(100, 20);
            this.txtQ3.TabIndex = 133;
            this.txtQ3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtQ3Count
            // 
            this.txtQ3Count.BindingSource = "";
            this.txtQ3Count.BindingSourceMember = null;
            this.txtQ3Count.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ3Count.Format = "";
            this.txtQ3Count.Location = new System.Drawing.Point(533, 124);
            this.txtQ3Count.Name = "txtQ3Count";
            this.txtQ3Count.Size = new System.Drawing.Size(60, 20);
            this.txtQ3Count.TabIndex = 132;
            this.txtQ3Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQ3
            // 
            this.lblQ3.BindingSource = null;
            this.lblQ3.BindingSourceMember = null;
            this.lblQ3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQ3.Location = new System.Drawing.Point(496, 127);
            this.lblQ3.Name = "lblQ3";
            this.lblQ3.Size = new System.Drawing.Size(31, 13);
            this.lblQ3.TabIndex = 134;
            this.lblQ3.Text = "Total";
            // 
            // txtQ2
            // 
            this.txtQ2.BindingSource = "";
            this.txtQ2.BindingSourceMember = null;
            this.txtQ2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ2.Format = "C";
            this.txtQ2.Location = new System.Drawing.Point(363, 275);
            this.txtQ2.Name = "txtQ2";
            this.txtQ2.Size = new System.Drawing.Size(100, 20);
            this.txtQ2.TabIndex = 136;
            this.txtQ2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtQ2Count
            // 
            this.txtQ2Count.BindingSource = "";
            this.txtQ2Count.BindingSourceMember = null;
            this.txtQ2Count.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ2Count.Format = "C";
            this.txtQ2Count.Location = new System.Drawing.Point(293, 275);
            this.txtQ2Count.Name = "txtQ2Count";
            this.txtQ2Count.Size = new System.Drawing.Size(60, 20);
            this.txtQ2Count.TabIndex = 135;
            this.txtQ2Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQ2
            // 
            this.lblQ2.BindingSource = null;
            this.lblQ2.BindingSourceMember = null;
            this.lblQ2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQ2.Location = new System.Drawing.Point(256, 278);
            this.lblQ2.Name = "lblQ2";
            this.lblQ2.Size = new System.Drawing.Size(31, 13);
            this.lblQ2.TabIndex = 137;
            this.lblQ2.Text = "Total";
            // 
            // txtQ4
            // 
            this.txtQ4.BindingSource = "";
            this.txtQ4.BindingSourceMember = null;
            this.txtQ4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ4.Format = "C";
            this.txtQ4.Location = new System.Drawing.Point(603, 275);
            this.txtQ4.Name = "txtQ4";
            this.txtQ4.Size = new System.Drawing.Size(100, 20);
            this.txtQ4.TabIndex = 139;
            this.txtQ4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtQ4Count
            // 
            this.txtQ4Count.BindingSource = "";
            this.txtQ4Count.BindingSourceMember = null;
            this.txtQ4Count.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtQ4Count.Format = "";
            this.txtQ4Count.Location = new System.Drawing.Point(533, 275);
            this.txtQ4Count.Name = "txtQ4Count";
            this.txtQ4Count.Size = new System.Drawing.Size(60, 20);
            this.txtQ4Count.TabIndex = 138;
            this.txtQ4Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblQ4
            // 
            this.lblQ4.BindingSource = null;
            this.lblQ4.BindingSourceMember = null;
            this.lblQ4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblQ4.Location = new System.Drawing.Point(496, 278);
            this.lblQ4.Name = "lblQ4";
            this.lblQ4.Size = new System.Drawing.Size(31, 13);
            this.lblQ4.TabIndex = 140;
            this.lblQ4.Text = "Total";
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
            this.cboFilter.Location = new System.Drawing.Point(105, 307);
            this.cboFilter.Name = "cboFilter";
            this.cboFilter.Size = new System.Drawing.Size(130, 21);
            this.cboFilter.TabIndex = 145;
            this.cboFilter.SelectedIndexChanged += new System.EventHandler(this.cboFilter_SelectedIndexChanged);
            // 
            // btnFilter
            // 
            this.btnFilter.BackColor = System.Drawing.Color.LightGray;
            this.btnFilter.BindingSource = null;
            this.btnFilter.BindingSourceMember = null;
            this.btnFilter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnFilter.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFilter.Location = new System.Drawing.Point(9, 305);
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Size = new System.Drawing.Size(88, 24);
            this.btnFilter.TabIndex = 142;
            this.btnFilter.Text = "Filter";
            this.btnFilter.UseVisualStyleBackColor = false;
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // pnlActive1
            // 
            this.pnlActive1.BackColor = System.Drawing.Color.Yellow;
            this.pnlActive1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlActive1.Controls.Add(this.lblActive);
            this.pnlActive1.Location = new System.Drawing.Point(10, 96);
            this.pnlActive1.Name = "pnlActive1";
            this.pnlActive1.Size = new System.Drawing.Size(225, 23);
            this.pnlActive1.TabIndex = 147;
            this.pnlActive1.DoubleClick += new System.EventHandler(this.pnlActive1_DoubleClick);
            // 
            // lblActive
            // 
            this.lblActive.BindingSource = null;
            this.lblActive.BindingSourceMember = null;
            this.lblActive.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblActive.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActive.ForeColor = System.Drawing.Color.Black;
            this.lblActive.Location = new System.Drawing.Point(5, 3);
            this.lblActive.Name = "lblActive";
            this.lblActive.Size = new System.Drawing.Size(52, 17);
            this.lblActive.TabIndex = 117;
            this.lblActive.Text = "Active";
            // 
            // pnlActive2
            // 
            this.pnlActive2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlActive2.Controls.Add(this.txtUnConSolidatedAmount);
            this.pnlActive2.Controls.Add(this.txtUnconsolidatedCount);
            this.pnlActive2.Location = new System.Drawing.Point(10, 119);
            this.pnlActive2.Name = "pnlActive2";
            this.pnlActive2.Size = new System.Drawing.Size(225, 59);
            this.pnlActive2.TabIndex = 146;
            // 
            // txtUnConSolidatedAmount
            // 
            this.txtUnConSolidatedAmount.BackColor = System.Drawing.Color.White;
            this.txtUnConSolidatedAmount.BindingSource = "cip";
            this.txtUnConSolidatedAmount.BindingSourceMember = "uncon.unconsum";
            this.txtUnConSolidatedAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtUnConSolidatedAmount.Format = "C";
            this.txtUnConSolidatedAmount.Location = new System.Drawing.Point(112, 18);
            this.txtUnConSolidatedAmount.Name = "txtUnConSolidatedAmount";
            this.txtUnConSolidatedAmount.ReadOnly = true;
            this.txtUnConSolidatedAmount.Size = new System.Drawing.Size(100, 20);
            this.txtUnConSolidatedAmount.TabIndex = 134;
            this.txtUnConSolidatedAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtUnconsolidatedCount
            // 
            this.txtUnconsolidatedCount.BackColor = System.Drawing.Color.White;
            this.txtUnconsolidatedCount.BindingSource = "cip";
            this.txtUnconsolidatedCount.BindingSourceMember = "uncon.unconcount";
            this.txtUnconsolidatedCount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtUnconsolidatedCount.Format = "";
            this.txtUnconsolidatedCount.Location = new System.Drawing.Point(42, 18);
            this.txtUnconsolidatedCount.Name = "txtUnconsolidatedCount";
            this.txtUnconsolidatedCount.ReadOnly = true;
            this.txtUnconsolidatedCount.Size = new System.Drawing.Size(60, 20);
            this.txtUnconsolidatedCount.TabIndex = 133;
            this.txtUnconsolidatedCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CIPDash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(726, 338);
            this.Controls.Add(this.pnlActive1);
            this.Controls.Add(this.pnlActive2);
            this.Controls.Add(this.cboFilter);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.txtQ4);
            this.Controls.Add(this.txtQ4Count);
            this.Controls.Add(this.lblQ4);
            this.Controls.Add(this.txtQ2);
            this.Controls.Add(this.txtQ2Count);
            this.Controls.Add(this.lblQ2);
            this.Controls.Add(this.txtQ3);
            this.Controls.Add(this.txtQ3Count);
            this.Controls.Add(this.lblQ3);
            this.Controls.Add(this.txtQ1);
            this.Controls.Add(this.txtQ1Count);
            this.Controls.Add(this.llblQ1);
            this.Controls.Add(this.pnlAll2);
            this.Controls.Add(this.pnlAll1);
            this.Controls.Add(this.pnlConsol1);
            this.Controls.Add(this.pnlQtr21);
            this.Controls.Add(this.pnlQtr41);
            this.Controls.Add(this.pnlQtr31);
            this.Controls.Add(this.pnlQtr22);
            this.Controls.Add(this.pnlQtr42);
            this.Controls.Add(this.pnlQtr32);
            this.Controls.Add(this.txtSumAll);
            this.Controls.Add(this.pnlQtr12);
            this.Controls.Add(this.pnlQtr11);
            this.Controls.Add(this.pnlConsol2);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.rdoConsolidated);
            this.Controls.Add(this.rdoInvoiced);
            this.Controls.Add(this.txtSumAllCount);
            this.Controls.Add(this.lblAnnual);
            this.Controls.Add(this.lblYear);
            this.Controls.Add(this.nudYear);
            this.Name = "CIPDash";
            this.Text = "CIP Home Page";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CIPDash_FormClosing);
            this.pnlAll1.ResumeLayout(false);
            this.pnlAll1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudYear)).EndInit();
            this.pnlConsol2.ResumeLayout(false);
            this.pnlConsol2.PerformLayout();
            this.pnlQtr11.ResumeLayout(false);
            this.pnlQtr11.PerformLayout();
            this.pnlQtr12.ResumeLayout(false);
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.pnlQtr32.ResumeLayout(false);
            this.pnlQtr22.ResumeLayout(false);
            this.pnlQtr42.ResumeLayout(false);
            this.pnlQtr31.ResumeLayout(false);
            this.pnlQtr31.PerformLayout();
            this.pnlQtr41.ResumeLayout(false);
            this.pnlQtr41.PerformLayout();
            this.pnlQtr21.ResumeLayout(false);
            this.pnlQtr21.PerformLayout();
            this.pnlConsol1.ResumeLayout(false);
            this.pnlConsol1.PerformLayout();
            this.pnlAll2.ResumeLayout(false);
            this.pnlAll2.PerformLayout();
            this.pnlActive1.ResumeLayout(false);
            this.pnlActive1.PerformLayout();
            this.pnlActive2.ResumeLayout(false);
            this.pnlActive2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private mmLabel lblYear;
        private mmNumericUpDown nudYear;
        private mmTextBox txtSumAllCount;
        private mmLabel lblAnnual;
        private mmRadioButton rdoInvoiced;
        private mmRadioButton rdoConsolidated;
        private mmLabel lblDate;
        private System.Windows.Forms.Panel pnlConsol2;
        private System.Windows.Forms.Panel pnlQtr11;
        private System.Windows.Forms.Panel pnlQtr12;
        private mmLabel lblQuarter1;
        private mmLabel mmLabel2;
        private WipPeriod wipPeriod2;
        private WipPeriod wipPeriod3;
        private WipPeriod wipPeriod1;
        private mmTextBox txtSumAll;
        private System.Windows.Forms.Panel pnlQtr32;
        private WipPeriod wipPeriod9;
        private WipPeriod wipPeriod8;
        private WipPeriod wipPeriod7;
        private System.Windows.Forms.Panel pnlQtr22;
        private WipPeriod wipPeriod6;
        private WipPeriod wipPeriod5;
        private WipPeriod wipPeriod4;
        private System.Windows.Forms.Panel pnlQtr42;
        private WipPeriod wipPeriod12;
        private WipPeriod wipPeriod11;
        private WipPeriod wipPeriod10;
        private System.Windows.Forms.Panel panel11;
        private mmLabel mmLabel13;
        private mmLabel mmLabel14;
        private mmLabel lblQuarter3;
        private System.Windows.Forms.Panel pnlQtr31;
        private mmLabel mmLabel10;
        private mmLabel lblQuarter4;
        private System.Windows.Forms.Panel pnlQtr41;
        private mmLabel mmLabel12;
        private System.Windows.Forms.Panel pnlQtr21;
        private mmLabel lblQuarter2;
        private mmLabel mmLabel16;
        private System.Windows.Forms.Panel pnlAll1;
        private mmLabel lblAll;
        private System.Windows.Forms.Panel pnlConsol1;
        private mmLabel lblConsol;
        private mmLabel mmLabel6;
        private mmLabel mmLabel5;
        private mmTextBox txtAllAmount;
        private mmTextBox txtAllCount;
        private System.Windows.Forms.Panel pnlAll2;
        private mmTextBox txtConsolidatedAmount;
        private mmTextBox txtConsolidatedCount;
        private mmTextBox txtQ1;
        private mmTextBox txtQ1Count;
        private mmLabel llblQ1;
        private mmTextBox txtQ3;
        private mmTextBox txtQ3Count;
        private mmLabel lblQ3;
        private mmTextBox txtQ2;
        private mmTextBox txtQ2Count;
        private mmLabel lblQ2;
        private mmTextBox txtQ4;
        private mmTextBox txtQ4Count;
        private mmLabel lblQ4;
        private mmComboBox cboFilter;
        private mmButton btnFilter;
        private System.Windows.Forms.Panel pnlActive1;
        private mmLabel lblActive;
        private System.Windows.Forms.Panel pnlActive2;
        private mmTextBox txtUnConSolidatedAmount;
        private mmTextBox txtUnconsolidatedCount;

        /// <summary>
        /// oCip owns dsCip, whose Per-named tables LoadYear fills and sums. The total boxes are
        /// bound through the "cip" source to its all, consol and uncon members.
        /// </summary>
        private ALVERO.Briravel.Business.cip oCip;
        /// <summary>
        /// oFilterHeader supplies the cboFilter list and turns a filter name or header number into
        /// that filter's condition and display text.
        /// </summary>
        private ALVERO.Briravel.Business.FilterHeader oFilterHeader;
        private ALVERO.Briravel.Business.ColumnDetail oColumnHeader;
    }
}
