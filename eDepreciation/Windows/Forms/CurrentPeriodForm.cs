/*
 * Shows a dialog where the user picks a tax year and a begin and end period, then stores the
 * choice in the shared static DeprDates. The constructor loads DeprDates into three UtilDates
 * objects for the begin date, end date and year end. It then fills the labels, the year spinner
 * and the two combo boxes from them. Each change handler re-runs CheckYearEnd against YearEndDate
 * and refreshes its label, and the two combos push each other when begin would fall after end. OK
 * writes the selection back into DeprDates and sets ReturnValue to "OK"; Cancel only sets
 * ReturnValue to "Cancel" and closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	public class CurrentPeriodForm : mmBusinessForm
	{
		/// <summary>
		/// Set to "OK" or "Cancel" just before Close, so callers read it after the form has closed.
		/// </summary>
		public string ReturnValue;
		private ALVERO.Briravel.Business.UtilDates BeginDate;
		private ALVERO.Briravel.Business.UtilDates EndDate;
		private ALVERO.Briravel.Business.UtilDates YearEndDate;
		private mmPanel pnlPeriod;
		private mmLabel lblPeriodEnd2;
		private mmLabel lblPeriodBegin2;
		private mmLabel lblTaxYear2;
		private mmComboBox cboPeriodEnd;
		private mmComboBox cboPeriodBegin;
		private mmNumericUpDown nudTaxYear;
		private mmLabel lblPeriod;
		private mmLabel lblPeriodEnd;
		private mmLabel lblPeriodBegin;
		private mmLabel lblTaxYear;
		private mmButtonCancel cmdCancel;
		private mmButton cmdOk;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public CurrentPeriodForm()
		{
			int BeginMonth = 0;
			int EndMonth = 0;
			int TaxYear = 0;
			InitializeComponent();
			YearEndDate = new ALVERO.Briravel.Business.UtilDates();
			BeginDate = new ALVERO.Briravel.Business.UtilDates();
			// BeginDate is the only one of the three dates whose MonthEnd is set to false here.
			BeginDate.MonthEnd = false;
			EndDate = new ALVERO.Briravel.Business.UtilDates();
			// For a 4-4-5 schedule the whole dates are taken with DateSet, and their month and
			// year numbers are written back to DeprDates' current-period fields. Otherwise only
			// month and year are kept, and the year end takes its month from
			// appSettings.FiscalYear.
			if (ALVERO.Briravel.Business.DeprDates.SelSchedule445)
			{
				BeginDate.DateSet(DeprDates.StartDate);
				EndDate.DateSet(DeprDates.EndDate);
				YearEndDate.DateSet(DeprDates.YearEnd);
				DeprDates.CurrentBeg = BeginDate.MonthNumber;
				DeprDates.CurrentBegYear = BeginDate.YearNumber;
				DeprDates.CurrentEnd = EndDate.MonthNumber;
				DeprDates.CurrentEndYear = EndDate.YearNumber;
			}
			else
			{
				BeginDate.SetDate(DeprDates.StartDate.Month, DeprDates.StartDate.Year);
				EndDate.SetDate(DeprDates.EndDate.Month, DeprDates.EndDate.Year);
				YearEndDate.SetDate(appSettings.FiscalYear.Month, DeprDates.YearEnd.Year);
			}
			YearEndDate.FormatDate();
			lblPeriodEnd2.Text = EndDate.FullDate;
			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.FullDate;
			EndDate.CheckYearEnd(YearEndDate);
			lblTaxYear2.Text = YearEndDate.FullDate;
			BeginMonth = BeginDate.MonthNumber;
			EndMonth = EndDate.MonthNumber;
			TaxYear = YearEndDate.YearNumber;
			// The spinner allows BaseYear ±2, so BaseYear 2006 gives 2004 to 2008. A year end
			// outside that range is clamped to Maximum, because assigning an out-of-range Value to
			// a NumericUpDown throws. When the new Value differs from the current one,
			// ValueChanged fires and nudTaxYear_ValueChanged rewrites the labels in short-date
			// form.
			nudTaxYear.Minimum = DeprDates.BaseYear - 2;
			nudTaxYear.Maximum = DeprDates.BaseYear + 2;
			
			if ((nudTaxYear.Minimum <= YearEndDate.YearNumber & nudTaxYear.Maximum >= YearEndDate.YearNumber) == false)
			{
				nudTaxYear.Value = nudTaxYear.Maximum;
			}
			else
			{
				nudTaxYear.Value = TaxYear;
			}
			
			string[] periodBegin;
			string[] periodEnd;
			if (DeprDates.SelSchedule445)
			{
				if (appSettings.Period13)
				{
					// Thirteen periods when appSettings.Period13 is set, otherwise twelve. Without
					// the 4-4-5 schedule, month abbreviations are used, and the begin list has an
					// extra blank thirteenth item that the end list lacks.
					periodBegin = new string[]{"1","2", "3","4", "5","6", "7","8","9", "10","11","12","13"};
					periodEnd = new string[]{"1","2", "3","4", "5","6", "7","8","9", "10","11","12","13"};
				}
				else
				{
					periodBegin = new string[]{"1","2", "3","4", "5","6", "7","8","9", "10","11","12"};
					periodEnd = new string[]{"1","2", "3","4", "5","6", "7","8","9", "10","11","12"};
				}
			}
			else
			{
				periodBegin = new string[]{"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC", "   "};
				periodEnd = new string[]{"JAN", "FEB", "MAR", "APR", "MAY", "JUN", "JUL", "AUG", "SEP", "OCT", "NOV", "DEC"};
			}
			
			cboPeriodBegin.DataSource = periodBegin;
			cboPeriodEnd.DataSource = periodEnd;
			// Month numbers are 1-based, so they are decremented to get list indexes: month 3
			// gives index 2, which is "MAR" or "3". Both lookups use periodBegin, and a month
			// outside that list's range would throw.
			EndMonth--;
			BeginMonth--;
			cboPeriodEnd.Text = periodBegin[EndMonth];
			cboPeriodBegin.Text = periodBegin[BeginMonth];
			
		}
		
		/// <summary>
		/// Applies the new year to YearEndDate, then rechecks both period dates against it so all
		/// three labels move to the chosen year.
		/// </summary>
		private void nudTaxYear_ValueChanged(System.Object sender, System.EventArgs e)
		{
			YearEndDate.YearNumber = (int) nudTaxYear.Value;
			YearEndDate.FormatDate();
			lblTaxYear2.Text = YearEndDate.ActualDate.ToShortDateString();
			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();
			EndDate.CheckYearEnd(YearEndDate);
			lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();
		}
		
		/// <summary>
		/// Turns the combo text into a month number. If begin now falls after end, the end combo is
		/// set to the same text so that end moves up to begin.
		/// </summary>
		private void cboPeriodBegin_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			BeginDate.ShortMonth = cboPeriodBegin.Text;
			BeginDate.ShortMonthToNumber();
			BeginDate.CheckYearEnd(YearEndDate);
			lblPeriodBegin2.Text = BeginDate.ActualDate.ToShortDateString();
			if (BeginDate.ActualDate > EndDate.ActualDate)
			{
				cboPeriodEnd.Text = BeginDate.ShortMonth;
			}
		}
		
		/// <summary>
		/// Mirror of the begin handler: if end now falls before begin, begin is pulled down to
		/// match end.
		/// </summary>
		private void cboPeriodEnd_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			EndDate.ShortMonth = cboPeriodEnd.Text;
			EndDate.ShortMonthToNumber();
			EndDate.CheckYearEnd(YearEndDate);
			lblPeriodEnd2.Text = EndDate.ActualDate.ToShortDateString();
			if (EndDate.ActualDate < BeginDate.ActualDate)
			{
				cboPeriodBegin.Text = EndDate.ShortMonth;
			}
		}
		
		
		/// <summary>
		/// Stores the label strings and ActualDate values, then re-reads them the same way as the
		/// constructor, so the 4-4-5 current-period fields match the saved dates.
		/// </summary>
		private void cmdOk_Click(System.Object sender, System.EventArgs e)
		{
			ALVERO.Briravel.Business.DeprDates.PeriodBeg = lblPeriodBegin2.Text;
			ALVERO.Briravel.Business.DeprDates.PeriodEnd = lblPeriodEnd2.Text;
			ALVERO.Briravel.Business.DeprDates.TaxYear = lblTaxYear2.Text;
			ALVERO.Briravel.Business.DeprDates.StartDate = BeginDate.ActualDate;
			ALVERO.Briravel.Business.DeprDates.EndDate = EndDate.ActualDate;
			ALVERO.Briravel.Business.DeprDates.YearEnd = YearEndDate.ActualDate;
			if (ALVERO.Briravel.Business.DeprDates.SelSchedule445)
			{
				BeginDate.DateSet(DeprDates.StartDate);
				EndDate.DateSet(DeprDates.EndDate);
				YearEndDate.DateSet(DeprDates.YearEnd);
				DeprDates.CurrentBeg = BeginDate.MonthNumber;
				DeprDates.CurrentBegYear = BeginDate.YearNumber;
				DeprDates.CurrentEnd = EndDate.MonthNumber;
				DeprDates.CurrentEndYear = EndDate.YearNumber;
			}
			else
			{
				BeginDate.SetDate(DeprDates.StartDate.Month, DeprDates.StartDate.Year);
				EndDate.SetDate(DeprDates.EndDate.Month, DeprDates.EndDate.Year);
				YearEndDate.SetDate(appSettings.FiscalYear.Month, DeprDates.YearEnd.Year);
			}
			// The prior year end is one year earlier: a year end of 12/31/2005 gives 12/31/2004.
			ALVERO.Briravel.Business.DeprDates.PriorYearEnd = DeprDates.YearEnd.AddYears(-1);
			ALVERO.Briravel.Business.DeprDates.PriorTaxYear = DeprDates.PriorYearEnd.ToShortDateString();
			ReturnValue = "OK";
			this.Close();
		}
		
		/// <summary>
		/// Leaves DeprDates as it is and signals cancellation through ReturnValue.
		/// </summary>
		private void cmdCancel_Click(System.Object sender, System.EventArgs e)
		{
			ReturnValue = "Cancel";
			this.Close();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal, not when called from a finalizer.
			if (disposing)
			{
				if (!(components == null))
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlPeriod = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblPeriodEnd2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.cboPeriodBegin = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.nudTaxYear = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.lblPeriod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodEnd = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblPeriodBegin = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.pnlPeriod.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlPeriod
			// 
			this.pnlPeriod.BackColor = System.Drawing.Color.LightGray;
			this.pnlPeriod.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd2);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin2);
			this.pnlPeriod.Controls.Add(this.lblTaxYear2);
			this.pnlPeriod.Controls.Add(this.cboPeriodEnd);
			this.pnlPeriod.Controls.Add(this.cboPeriodBegin);
			this.pnlPeriod.Controls.Add(this.nudTaxYear);
			this.pnlPeriod.Controls.Add(this.lblPeriod);
			this.pnlPeriod.Controls.Add(this.lblPeriodEnd);
			this.pnlPeriod.Controls.Add(this.lblPeriodBegin);
			this.pnlPeriod.Controls.Add(this.lblTaxYear);
			this.pnlPeriod.Location = new System.Drawing.Point(22, 14);
			this.pnlPeriod.Name = "pnlPeriod";
			this.pnlPeriod.Size = new System.Drawing.Size(248, 120);
			this.pnlPeriod.TabIndex = 14;
			// 
			// lblPeriodEnd2
			// 
			this.lblPeriodEnd2.BindingSource = null;
			this.lblPeriodEnd2.BindingSourceMember = null;
			this.lblPeriodEnd2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriodEnd2.Location = new System.Drawing.Point(160, 88);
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
			this.lblPeriodBegin2.Location = new System.Drawing.Point(160, 64);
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
			this.lblTaxYear2.Location = new System.Drawing.Point(160, 40);
			this.lblTaxYear2.Name = "lblTaxYear2";
			this.lblTaxYear2.Size = new System.Drawing.Size(65, 13);
			this.lblTaxYear2.TabIndex = 10;
			this.lblTaxYear2.Text = "12/31/2004";
			// 
			// cboPeriodEnd
			// 
			this.cboPeriodEnd.AutoDisabledList = false;
			this.cboPeriodEnd.AutoDisabledValue = false;
			this.cboPeriodEnd.BindingSource = null;
			this.cboPeriodEnd.BindingSourceDisplayMember = null;
			this.cboPeriodEnd.BindingSourceValueMember = null;
			this.cboPeriodEnd.BindingValueSource = null;
			this.cboPeriodEnd.BindingValueSourceMember = null;
			this.cboPeriodEnd.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboPeriodEnd.Location = new System.Drawing.Point(88, 86);
			this.cboPeriodEnd.Name = "cboPeriodEnd";
			this.cboPeriodEnd.Size = new System.Drawing.Size(56, 21);
			this.cboPeriodEnd.TabIndex = 9;
			this.cboPeriodEnd.SelectedIndexChanged += new System.EventHandler(this.cboPeriodEnd_SelectedIndexChanged);
			// 
			// cboPeriodBegin
			// 
			this.cboPeriodBegin.AutoDisabledList = false;
			this.cboPeriodBegin.AutoDisabledValue = false;
			this.cboPeriodBegin.BindingSource = null;
			this.cboPeriodBegin.BindingSourceDisplayMember = null;
			this.cboPeriodBegin.BindingSourceValueMember = null;
			this.cboPeriodBegin.BindingValueSource = null;
			this.cboPeriodBegin.BindingValueSourceMember = null;
			this.cboPeriodBegin.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboPeriodBegin.Location = new System.Drawing.Point(88, 62);
			this.cboPeriodBegin.Name = "cboPeriodBegin";
			this.cboPeriodBegin.Size = new System.Drawing.Size(56, 21);
			this.cboPeriodBegin.TabIndex = 8;
			this.cboPeriodBegin.SelectedIndexChanged += new System.EventHandler(this.cboPeriodBegin_SelectedIndexChanged);
			// 
			// nudTaxYear
			// 
			this.nudTaxYear.BindingSource = null;
			this.nudTaxYear.BindingSourceMember = null;
			this.nudTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.nudTaxYear.Location = new System.Drawing.Point(88, 38);
			this.nudTaxYear.Maximum = new decimal(new int[] {
																2008,
																0,
																0,
																0});
			this.nudTaxYear.Minimum = new decimal(new int[] {
																2004,
																0,
																0,
																0});
			this.nudTaxYear.Name = "nudTaxYear";
			this.nudTaxYear.Size = new System.Drawing.Size(56, 20);
			this.nudTaxYear.TabIndex = 7;
			this.nudTaxYear.Value = new decimal(new int[] {
															  2004,
															  0,
															  0,
															  0});
			this.nudTaxYear.ValueChanged += new System.EventHandler(this.nudTaxYear_ValueChanged);
			// 
			// lblPeriod
			// 
			this.lblPeriod.BackColor = System.Drawing.Color.Transparent;
			this.lblPeriod.BindingSource = null;
			this.lblPeriod.BindingSourceMember = null;
			this.lblPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblPeriod.Location = new System.Drawing.Point(72, 8);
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
			// cmdCancel
			// 
			this.cmdCancel.BindingProperty = "";
			this.cmdCancel.BindingSource = null;
			this.cmdCancel.BindingSourceMember = null;
			this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(169, 149);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 16;
			this.cmdCancel.Text = "&Cancel";
			// 
			// cmdOk
			// 
			this.cmdOk.BindingSource = null;
			this.cmdOk.BindingSourceMember = null;
			this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOk.Location = new System.Drawing.Point(49, 149);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 15;
			this.cmdOk.Text = "&OK";
			// 
			// CurrentPeriodForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(292, 196);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.pnlPeriod);
			this.Name = "CurrentPeriodForm";
			this.Text = "Set the Current Period";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			this.pnlPeriod.ResumeLayout(false);
			this.pnlPeriod.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).EndInit();
			this.ResumeLayout(false);
			
		}
		#endregion
	}
}
