/*
 * Shows a dialog that takes a tax year and, on Process, asks bookDetail for a percentage over the
 * twelve months that end on that year's fiscal-year date. If the result is above 40, it asks
 * whether to run Update40. The constructor and the year spinner's ValueChanged handler both call
 * RefreshDates, which writes the end date as text into lblTaxYear2. cmdOk_Click parses that text
 * back, so the label is the only place the date is kept between the two. The caller reads the
 * outcome from ReturnValue after the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Web;
using System.Resources;

using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Windows.Forms
{
    /// <summary>
    /// Asks bookDetail for a percentage over the tax year that ends on the fiscal-year month and
    /// day of the chosen year. Above 40 it offers to run Update40.
    /// </summary>
    public class Macrs40Form : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
    {
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lbl1;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lbl2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lbl3;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lbl4;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear2;
        private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudTaxYear;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear;
        /// <summary>
        /// Set to "OK" after processing or "Cancel" from the Cancel button. It stays null if the
        /// form is closed any other way.
        /// </summary>
        public string ReturnValue;
        /// <summary>
        /// Registered with the base form through RegisterBizObj. Both Macrs40 and Update40 are
        /// called on this instance.
        /// </summary>
        private bookDetail oBookDetail;
        private System.ComponentModel.IContainer components = null;

        public Macrs40Form()
        {
            oBookDetail = (bookDetail)this.RegisterBizObj(new bookDetail());
            InitializeComponent();
            // This must follow InitializeComponent because the control exists only then. Setting
            // Value raises ValueChanged, which refreshes the end date.
            nudTaxYear.Value = appSettings.FiscalYear.Year;
            // If the year equals the designer default of 2008, no ValueChanged fires, so the label
            // is refreshed here.
            RefreshDates();
        }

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

        /// <summary>
        /// The spinner is limited to 1950–2050, so RefreshDates always passes DaysInMonth a valid
        /// year.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.lbl1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lbl2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lbl3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lbl4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblTaxYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.nudTaxYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
            this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(174, 168);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(73, 168);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 8;
            this.cmdOk.Text = "&Process";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lbl1
            // 
            this.lbl1.BindingSource = null;
            this.lbl1.BindingSourceMember = null;
            this.lbl1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lbl1.Location = new System.Drawing.Point(12, 10);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(293, 13);
            this.lbl1.TabIndex = 21;
            this.lbl1.Text = "This routine will calculate the total acquisition value of assets";
            // 
            // lbl2
            // 
            this.lbl2.BindingSource = null;
            this.lbl2.BindingSourceMember = null;
            this.lbl2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lbl2.Location = new System.Drawing.Point(12, 30);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(278, 13);
            this.lbl2.TabIndex = 22;
            this.lbl2.Text = "acquired in the 4th quarter of the selected tax year.  If this";
            // 
            // lbl3
            // 
            this.lbl3.BindingSource = null;
            this.lbl3.BindingSourceMember = null;
            this.lbl3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lbl3.Location = new System.Drawing.Point(12, 50);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(291, 13);
            this.lbl3.TabIndex = 23;
            this.lbl3.Text = "total exceeds the MACRS 40% Rule, you will be prompted to";
            // 
            // lbl4
            // 
            this.lbl4.BindingSource = null;
            this.lbl4.BindingSourceMember = null;
            this.lbl4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lbl4.Location = new System.Drawing.Point(12, 70);
            this.lbl4.Name = "lbl4";
            this.lbl4.Size = new System.Drawing.Size(236, 13);
            this.lbl4.TabIndex = 24;
            this.lbl4.Text = "switch from Half Year convention to Mid Quarter.";
            // 
            // lblTaxYear2
            // 
            this.lblTaxYear2.BindingSource = null;
            this.lblTaxYear2.BindingSourceMember = null;
            this.lblTaxYear2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTaxYear2.Location = new System.Drawing.Point(185, 116);
            this.lblTaxYear2.Name = "lblTaxYear2";
            this.lblTaxYear2.Size = new System.Drawing.Size(65, 13);
            this.lblTaxYear2.TabIndex = 46;
            this.lblTaxYear2.Text = "12/31/2008";
            // 
            // nudTaxYear
            // 
            this.nudTaxYear.BindingSource = null;
            this.nudTaxYear.BindingSourceMember = null;
            this.nudTaxYear.ControlID = new System.Guid("3e6268a1-b356-4d0a-b37e-d4eeea8db80e");
            this.nudTaxYear.Location = new System.Drawing.Point(106, 113);
            this.nudTaxYear.Maximum = new decimal(new int[] {
            2050,
            0,
            0,
            0});
            this.nudTaxYear.Minimum = new decimal(new int[] {
            1950,
            0,
            0,
            0});
            this.nudTaxYear.Name = "nudTaxYear";
            this.nudTaxYear.Size = new System.Drawing.Size(56, 20);
            this.nudTaxYear.TabIndex = 45;
            this.nudTaxYear.Value = new decimal(new int[] {
            2008,
            0,
            0,
            0});
            this.nudTaxYear.ValueChanged += new System.EventHandler(this.nudTaxYear_ValueChanged);
            // 
            // lblTaxYear
            // 
            this.lblTaxYear.BindingSource = null;
            this.lblTaxYear.BindingSourceMember = null;
            this.lblTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTaxYear.Location = new System.Drawing.Point(41, 116);
            this.lblTaxYear.Name = "lblTaxYear";
            this.lblTaxYear.Size = new System.Drawing.Size(50, 13);
            this.lblTaxYear.TabIndex = 44;
            this.lblTaxYear.Text = "Tax Year";
            // 
            // Macrs40Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 210);
            this.Controls.Add(this.lblTaxYear2);
            this.Controls.Add(this.nudTaxYear);
            this.Controls.Add(this.lblTaxYear);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Name = "Macrs40Form";
            this.Text = "MACRS 40% Rule";
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs the whole check from the Process button: build the date range, get the percentage,
        /// optionally call Update40, report the result, then close.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Calculating ...";
            Cursor.Current = Cursors.WaitCursor;

            // The label holds month/day/year text built by RefreshDates, and the invariant culture
            // reads it month first.
            DateTime endDate = DateTime.Parse(lblTaxYear2.Text, CultureInfo.InvariantCulture);
            // Add the day before subtracting the year. 2/28/2009 gives 3/1/2009, then 3/1/2008;
            // the reverse order would give 2/29/2008. 12/31/2008 gives 1/1/2008.
            DateTime startDate = endDate.AddDays(1);
            startDate = startDate.AddYears(-1);
            // Both bounds come from the label text, so changing the text format in RefreshDates
            // would break the Parse above.
            double percent = oBookDetail.Macrs40(startDate, endDate);
            string message;
            // The test is strictly greater, so exactly 40 counts as not violated.
            if (percent > 40)
            {
                message = "MACRS 40% Rule has been violated, do you want to change HALFYR convention to MIDQ?";
                DialogResult result = MessageBox.Show(this, message, "MACRS 40% Rule", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    oBookDetail.Update40();
                }
                // Cleared so the final box does not append the not-violated text. The leading
                // spaces in that text separate it from "complete."
                message = "";
            }
            else
            {
                message = "  The MACRS 40% Rule has NOT been violated.";
            }
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
            // The button chosen here is not read, and ReturnValue is "OK" whenever processing has
            // run.
            MessageBox.Show("The calculations are complete." + message, "MACRS 40% Rule", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            Cursor.Current = Cursors.Default;

            ReturnValue = "OK";
            this.Close();
        }

        /// <summary>
        /// Closes without calling bookDetail, so no calculation or update runs.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = "Cancel";
            this.Close();
        }

        private void nudTaxYear_ValueChanged(object sender, EventArgs e)
        {
            RefreshDates();
        }

        /// <summary>
        /// Clamps the fiscal day to the length of the month in the chosen year. With a fiscal date
        /// of 2/29 and the year 2009, DaysInMonth gives 28, so the label reads "2/28/2009" rather
        /// than an invalid date.
        /// </summary>
        private void RefreshDates()
        {
            // There is no zero padding, so a 6/30 fiscal year with 2010 gives "6/30/2010".
            int day = Math.Min(appSettings.FiscalYear.Day, DateTime.DaysInMonth((int)nudTaxYear.Value, appSettings.FiscalYear.Month));
            lblTaxYear2.Text = appSettings.FiscalYear.Month.ToString() + "/" + day.ToString() + "/" + nudTaxYear.Value.ToString();
        }
    }
}
