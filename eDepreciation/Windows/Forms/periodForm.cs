/*
 * Runs a WinForms editor for a yearly 4-4-5 period calendar, with every date read and written
 * through the Entity of one registered period445 business object. The constructor sets up period
 * 13 from appSettings, loads the year list and opens the latest year. A user types each end date,
 * and a mask inserts slashes as they type. When the box is left, its Validated handler sets the
 * next period's start to the following day and calls CalcTotals, which shows day counts and writes
 * the range and day count back to the entity. Changing the year saves the current one and reloads.
 * The lNew flag pauses that save-and-reload and the totals while the New button creates a year.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Edits one tax year's 4-4-5 calendar at a time. Users type each period's end date, the next
	/// start date is derived, and day totals per period, quarter and year are recomputed on each
	/// change.
	/// </summary>
	public class periodForm : mmBusinessForm
	{
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP1s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP1;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboTaxYear;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTaxYear;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblYear1;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblYear2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQtr1;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblStart1;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblEnd1;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDays1;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQtr3;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDays2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblEnd2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblStart2;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP1e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP1d;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP2d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP2e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP2;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP2s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP3d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP3e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP3;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP3s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP4d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP4e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP4;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP4s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP5d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP5e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP5;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP5s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP6d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP6e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP6;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP6s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP7d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP7e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP7;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP7s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP8d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP8e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP8;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP8s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP9d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP9e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP9;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP9s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP10d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP10e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP10;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP10s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP11d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP11e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP11;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP11s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP12d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP12e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP12;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP12s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQtr2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQtr4;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP13d;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP13e;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblP13;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtP13s;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQ1d;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel38;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel39;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQ3d;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel41;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQ2d;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel43;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblQ4d;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnNew;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnDelete;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnCancel;
		/// <summary>
		/// Shared by every handler. Each start, end, range and day-count value is read from or
		/// written to oPeriods.Entity, so the entity rather than the text boxes holds the current
		/// year.
		/// </summary>
		private ALVERO.Briravel.Business.period445 oPeriods;
		private System.Data.DataSet dsPeriods;
		/// <summary>
		/// The list of existing years. Its last row gives the year opened at start-up and the base
		/// for the next-year suggestion in btnNew_Click. It is reloaded after a year is added or
		/// deleted.
		/// </summary>
		private System.Data.DataSet dsPeriodsHeader;
		/// <summary>
		/// Set only inside btnNew_Click while a year is being created. It blocks
		/// cboTaxYear_SelectedIndexChanged and CalcTotals until the new year has been saved.
		/// </summary>
		private bool lNew = false;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public periodForm()
		{
			// The new period445 is registered as the primary business object and kept as oPeriods.
			// The cast expects the registration call to return a period445.
			oPeriods=(period445)RegisterPrimaryBizObj(new period445() );
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Period 13 is shown when any of the four ThirteenPeriod settings is on;
			// bThirteenPeriod then makes CalcTotals count it in the year total and end date.
			if (appSettings.ThirteenPeriod1|appSettings.ThirteenPeriod2|appSettings.ThirteenPeriod3|appSettings.ThirteenPeriod4)
			{
				this.txtP13e.Enabled=true;
				this.txtP13e.Visible=true;
				this.txtP13s.Visible=true;					
				this.lblP13.Visible=true;
				this.lblP13d.Visible=true;
				// The same flag also makes txtP12e_Validated derive p13_beg from p12_end.
				oPeriods.bThirteenPeriod=true;
			}
			else
			{
				// lblP13 and lblP13d need no change here because the designer already creates them
				// hidden.
				this.txtP13s.Enabled=false;
				this.txtP13s.Visible=false;		
				// With period 13 off, the hidden P13 boxes are unbound so they neither show nor
				// write the p13 columns.
				this.txtP13s.BindingSource="";
				this.txtP13s.BindingSourceMember="";
				this.txtP13e.Enabled=false;
				this.txtP13e.Visible=false;		
				this.txtP13e.BindingSource="";
				this.txtP13e.BindingSourceMember="";
			}

			// Names the same "period445" binding source that every date box and the year combo
			// use.
			PrimaryBindingSourceTable = "period445";
			dsPeriodsHeader = oPeriods.GetYears();
			// ptr is the index of the last header row and is -1 when no years exist. In that case
			// the form opens on the blank detail set instead of a selected year.
			int ptr = dsPeriodsHeader.Tables[0].Rows.Count - 1;
			if (ptr >= 0)
			
			{
				// The tax_year cell is cast to string, so the column must hold text. The last row
				// is taken as the year to open.
				string taxyear = (string)dsPeriodsHeader.Tables[0].Rows[ptr]["tax_year"];
				this.cboTaxYear.Text = taxyear;
			}
			else
			{
				dsPeriods = oPeriods.GetPeriodDetail("          ");
			}

			RefreshDates();
		}

		private void cboTaxYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The year being left is saved before the selected year is loaded. While lNew is set,
			// combo changes caused by creating a year do not trigger that save and reload.
			if(!lNew)
			{
				Save();
				RefreshDates();
			}
		}

		private void RefreshDates()
		{
			// The detail is reloaded for whatever year the combo shows, so edits not yet saved for
			// that year are replaced.
			dsPeriods = oPeriods.GetPeriodDetail(this.cboTaxYear.Text );

			// Start boxes 2 to 12 are set disabled again after every load, so only end dates can
			// be typed. txtP1s and txtP13s are left as they are.
			this.txtP2s.Enabled=false;
			this.txtP3s.Enabled=false;
			this.txtP4s.Enabled=false;
			this.txtP5s.Enabled=false;
			this.txtP6s.Enabled=false;
			this.txtP7s.Enabled=false;
			this.txtP8s.Enabled=false;
			this.txtP9s.Enabled=false;
			this.txtP10s.Enabled=false;
			this.txtP11s.Enabled=false;
			this.txtP12s.Enabled=false;
			// Run after each load so the day labels and the entity's range and day count match the
			// dates just read.
			CalcTotals();
		}
		
		private void CalcTotals()
		{
			// Totals are skipped while a new year is being created, since the entity is being
			// replaced at that point.
			if (!lNew)
			{
				// Subtracting two DateTime values gives a TimeSpan. Its Days property counts whole
				// days only, so any time of day below a full day is dropped before the +1 below.
				TimeSpan diff = oPeriods.Entity.p1_end - oPeriods.Entity.p1_beg;
				int total_qtr1,total_qtr2,total_qtr3,total_qtr4,total_year;

				// Day counts are inclusive of both ends: 1 Jan to 28 Jan differs by 27 days, so +1
				// gives 28. An end before its start gives zero or a negative count, which flows
				// into the totals unchecked.
				int q1d1 = diff.Days+1;
				this.lblP1d.Text = q1d1.ToString();
				diff = oPeriods.Entity.p2_end.Subtract(oPeriods.Entity.p2_beg);
				int q1d2 = diff.Days+1;
				this.lblP2d.Text = q1d2.ToString();
				diff = oPeriods.Entity.p3_end.Subtract(oPeriods.Entity.p3_beg);
				int q1d3 = diff.Days+1;
				this.lblP3d.Text = q1d3.ToString();
				// For a 4-4-5 quarter of 28, 28 and 35 days, total_qtr1 is 28+28+35 = 91.
				total_qtr1 = q1d1+q1d2+q1d3;
				this.lblQ1d.Text =total_qtr1.ToString() ;
				diff = oPeriods.Entity.p4_end.Subtract(oPeriods.Entity.p4_beg);
				int q2d1 = diff.Days+1;
				this.lblP4d.Text = q2d1.ToString();
				diff = oPeriods.Entity.p5_end.Subtract(oPeriods.Entity.p5_beg);
				int q2d2	= diff.Days+1;
				this.lblP5d.Text = q2d2.ToString();
				diff = oPeriods.Entity.p6_end.Subtract(oPeriods.Entity.p6_beg);
				int q2d3 = diff.Days+1;
				this.lblP6d.Text = q2d3.ToString();
				total_qtr2	= q2d1+q2d2+q2d3;
				this.lblQ2d.Text = total_qtr2.ToString();
				diff = oPeriods.Entity.p7_end.Subtract(oPeriods.Entity.p7_beg);
				int q3d1= diff.Days+1;
				this.lblP7d.Text = q3d1.ToString();
				diff = oPeriods.Entity.p8_end.Subtract(oPeriods.Entity.p8_beg);
				int q3d2 = diff.Days+1;
				this.lblP8d.Text = q3d2.ToString();
				diff = oPeriods.Entity.p9_end.Subtract(oPeriods.Entity.p9_beg);
				int q3d3= diff.Days+1;
				this.lblP9d.Text = q3d3.ToString();
				total_qtr3 = q3d1+q3d2+q3d3;
				this.lblQ3d.Text = total_qtr3.ToString() ;
				diff = oPeriods.Entity.p10_end.Subtract(oPeriods.Entity.p10_beg);
				int q4d1= diff.Days+1;
				this.lblP10d.Text = q4d1.ToString();
				diff = oPeriods.Entity.p11_end.Subtract(oPeriods.Entity.p11_beg);
				int q4d2= diff.Days+1;
				this.lblP11d.Text = q4d2.ToString();
				diff = oPeriods.Entity.p12_end.Subtract(oPeriods.Entity.p12_beg);
				int q4d3= diff.Days+1;
				this.lblP12d.Text = q4d3.ToString();
				total_qtr4= q4d1+q4d2+q4d3;
				this.lblQ4d.Text = total_qtr4.ToString() ;
				// With four quarters of 91 days each, total_year is 364. This is also the value
				// stored in num_days when period 13 is off.
				total_year = total_qtr1+total_qtr2+total_qtr3+total_qtr4;
				this.lblYear2.Text = total_year.ToString();
				DateTime last_day;
				if (oPeriods.bThirteenPeriod)
				{
					last_day = oPeriods.Entity.p13_end;
					diff = oPeriods.Entity.p13_end.Subtract(oPeriods.Entity.p13_beg);
					// q4d1 is reused for period 13 only after total_qtr4 has been summed, so the
					// Q4 total keeps periods 10 to 12 and only the year total grows.
					q4d1= diff.Days+1;
					this.lblP13d.Text = q4d1.ToString();
					// With period 13 on, a 7-day period 13 turns a 364-day year into 371. lblYear2
					// is then written a second time with the larger total.
					total_year += q4d1;
					this.lblYear2.Text = total_year.ToString();
				}
				else
				{
					// Without period 13, the year's range ends on period 12's end date.
					last_day = oPeriods.Entity.p12_end;
				}

				// The range and day count are written back to the entity, so they are saved with
				// the year rather than only shown on screen.
				oPeriods.Entity.start_range = oPeriods.Entity.p1_beg;
				oPeriods.Entity.end_range = last_day;
				oPeriods.Entity.num_days = total_year;
			}
		}


		#region Add Period
		/// <summary>
		/// Runs once the end box has been left and validated. The next start is computed from
		/// p1_end as held by the entity, not from the box text, so the typed date must already have
		/// reached the entity.
		/// </summary>
		private void txtP1e_Validated(object sender, System.EventArgs e)
		{
			// Each period starts the day after the previous one ends, e.g. p1_end 28 Jan gives
			// p2_beg 29 Jan. This keeps the periods contiguous, which is why start boxes 2 to 12
			// are disabled for input.
			oPeriods.Entity.p2_beg = oPeriods.Entity.p1_end.AddDays(1);
			// The entity already holds the new start date. Setting the disabled box's text as well
			// shows it right away as a short date.
			this.txtP2s.Text = oPeriods.Entity.p2_beg.ToShortDateString() ;
			CalcTotals();
		}

		/// <summary>
		/// Same pattern as txtP1e_Validated: the end of period 2 fixes the start of period 3, then
		/// the totals are recomputed.
		/// </summary>
		private void txtP2e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p3_beg = oPeriods.Entity.p2_end.AddDays(1);
			this.txtP3s.Text = oPeriods.Entity.p3_beg.ToShortDateString() ;
			CalcTotals();
		}

		private void txtP3e_Validated(object sender, System.EventArgs e)
		{
			// The Q1 to Q2 boundary gets no special handling. Period 4 simply starts the day after
			// period 3 ends, so the quarters also meet with no gap.
			oPeriods.Entity.p4_beg = oPeriods.Entity.p3_end.AddDays(1);
			this.txtP4s.Text = oPeriods.Entity.p4_beg.ToShortDateString();
			CalcTotals();
		}

		private void txtP4e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p5_beg = oPeriods.Entity.p4_end.AddDays(1);
			this.txtP5s.Text = oPeriods.Entity.p5_beg.ToShortDateString() ;
			CalcTotals();
		}

		private void txtP5e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p6_beg = oPeriods.Entity.p5_end.AddDays(1);
			this.txtP6s.Text = oPeriods.Entity.p6_beg.ToShortDateString() ;
			CalcTotals();
		}

		private void txtP6e_Validated(object sender, System.EventArgs e)
		{
			// The link from period 6 to period 7 runs from the left column of the form to the
			// right column (Q2 to Q3). The date rule is the same as for every other period.
			oPeriods.Entity.p7_beg = oPeriods.Entity.p6_end.AddDays(1);
			this.txtP7s.Text = oPeriods.Entity.p7_beg.ToShortDateString();
			CalcTotals();
		}

		private void txtP7e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p8_beg = oPeriods.Entity.p7_end.AddDays(1);
			this.txtP8s.Text = oPeriods.Entity.p8_beg.ToShortDateString();
			CalcTotals();
		}

		private void txtP8e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p9_beg = oPeriods.Entity.p8_end.AddDays(1);
			this.txtP9s.Text = oPeriods.Entity.p9_beg.ToShortDateString() ;
			CalcTotals();
		}

		private void txtP9e_Validated(object sender, System.EventArgs e)
		{
			// Q3 hands over to Q4 here. Period 10's start follows period 9's end, just like the
			// other periods.
			oPeriods.Entity.p10_beg = oPeriods.Entity.p9_end.AddDays(1);
			this.txtP10s.Text = oPeriods.Entity.p10_beg.ToShortDateString() ;
			CalcTotals();
		}

		private void txtP10e_Validated(object sender, System.EventArgs e)
		{
			oPeriods.Entity.p11_beg = oPeriods.Entity.p10_end.AddDays(1);
			this.txtP11s.Text = oPeriods.Entity.p11_beg.ToShortDateString();
			CalcTotals();
		}

		private void txtP11e_Validated(object sender, System.EventArgs e)
		{
			// This is the last derived start in the 12-period chain. Period 13, when used, is
			// derived in txtP12e_Validated.
			oPeriods.Entity.p12_beg = oPeriods.Entity.p11_end.AddDays(1);
			this.txtP12s.Text = oPeriods.Entity.p12_beg.ToShortDateString();
			CalcTotals();
		}

		private void txtP12e_Validated(object sender, System.EventArgs e)
		{
			// Period 13 has a derived start only when it is in use; otherwise only the totals are
			// refreshed.
			if (oPeriods.bThirteenPeriod)
			{
				oPeriods.Entity.p13_beg = oPeriods.Entity.p12_end.AddDays(1);
				this.txtP13s.Text = oPeriods.Entity.p13_beg.ToShortDateString();
			}
			CalcTotals();
		}
		#endregion

		/// <summary>
		/// Period 13 has no following period to start, so only the totals change.
		/// </summary>
		private void txtP13e_Validated(object sender, System.EventArgs e)
		{
			CalcTotals();
		}

		/// <summary>
		/// Pending edits are saved before the dialog opens. They stay saved even if the dialog is
		/// then cancelled.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Pending edits are saved before the year is switched.
			oPeriods.SaveDataSet();
			int ptr = dsPeriodsHeader.Tables[0].Rows.Count - 1;
			if (ptr >= 0)
			
			{
				// The suggested year is the last header row's year plus one. With no years at all,
				// the current calendar year is suggested.
				ptr = Convert.ToInt16(dsPeriodsHeader.Tables[0].Rows[ptr]["tax_year"]);
				ptr++;
			}
			else
			{
				// With no years on file, the current calendar year is offered, for example 2024
				// when today falls in 2024.
				ptr = DateTime.Today.Year;
			}

			// The suggested year is passed to NumberForm. The chosen value is read from its
			// nudTaxYear control only when the dialog returns OK.
			NumberForm dlgNumber = new NumberForm(ptr);

			if(dlgNumber.ShowDialog()==System.Windows.Forms.DialogResult.OK)
			{
				decimal iValue	= dlgNumber.nudTaxYear.Value;
				// The new year's key is the decimal value's ToString text, for example 2024 gives
				// "2024". This text must match the stored tax_year text for the duplicate check to
				// find an existing year.
				string tax_year = iValue.ToString();
				int pos = 0;
				// DataView.Find needs the view sorted on the key. It returns -1 when the year is
				// absent, so an existing year is refused with a message.
				dsPeriodsHeader.Tables[0].DefaultView.Sort = "tax_year";
				pos = dsPeriodsHeader.Tables[0].DefaultView.Find(tax_year);
				if(pos==-1)
				{
					// lNew stays set until the new year is saved and the header list reloaded. The
					// combo is then pointed at the new year and its dates loaded.
					lNew = true;
					// The order matters. NewYear creates the year, SaveDataSet writes it, and
					// GetYears reloads the list so it includes the new year, all while lNew blocks
					// the combo's save-and-reload.
					oPeriods.NewYear(tax_year);
					oPeriods.SaveDataSet();
					dsPeriodsHeader = oPeriods.GetYears();
					lNew=false;
					// lNew is already false at this point, so any SelectedIndexChanged raised by
					// this assignment takes the normal save-and-reload path. RefreshDates then
					// loads the new year either way.
					this.cboTaxYear.Text = tax_year;
					RefreshDates();
				}
				else
				{
					MessageBox.Show(this,"Tax Year "+tax_year+" already exists.","New Calendar",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			string prompt_str = "Are you sure you want to delete year: "+this.cboTaxYear.Text ;
			DialogResult dlgRes = MessageBox.Show(this,prompt_str,"Delete Filter",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
			if (dlgRes == DialogResult.Yes) 
			{
				// Delete is called with no year argument, so it acts on whatever year the business
				// object currently holds.
				oPeriods.Delete();
				// The header list is reloaded so the next-year suggestion in btnNew reflects the
				// remaining years.
				dsPeriodsHeader = oPeriods.GetYears();
			}
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Saves before closing. Cancel below discards pending edits before closing.
			Save();
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel is inherited from the base form and is called before Close, as the comment
			// above btnSave_Click describes.
			this.Cancel();
			Close();
		}

		/// <summary>
		/// Adds slashes as the user types a date, looking only at text lengths 2 and 5. Any other
		/// length is returned unchanged. For example, "1/5" (length 3) is left alone, and at length
		/// 5 "1/5/2" already has a slash at index 3, so no slash is added.
		/// </summary>
		private string DateInputMask( string DateString)
		{
			int pos;
			string rString = DateString;
			pos = DateString.Length ;

			if (pos == 2) 
			{
				// After two characters, a slash is appended unless the second one already is one:
				// "12" becomes "12/", while "1/" is left alone.
				if (DateString.Substring(1,1)!="/")	rString = DateString.Trim()+"/";
			}

			if (pos == 5) 
			{
				// After five characters, a slash is appended unless a slash already sits in
				// position 3 or 4: "12/05" becomes "12/05/".
				if (DateString.Substring(3,1) != "/" & DateString.Substring(4,1) != "/") rString = DateString.Trim()+"/";
			}
			return rString;
		}

		/// <summary>
		/// One previous-length field per masked box. The mask runs only when a box's text has
		/// grown, so backspacing over a slash shrinks the text and is not undone by the mask
		/// putting the slash back.
		/// </summary>
		private int lastP1sLength;
		private int lastP1eLength;
		private int lastP2eLength;
		private int lastP3eLength;
		private int lastP4eLength;
		private int lastP5eLength;
		private int lastP6eLength;
		private int lastP7eLength;
		private int lastP8eLength;
		private int lastP9eLength;
		private int lastP10eLength;
		private int lastP11eLength;
		private int lastP12eLength;
		private int lastP13eLength;

		private void txtP1s_TextChanged(object sender, System.EventArgs e)
		{
			// Assigning Text raises TextChanged again, but the new length is 3 or 6, so the mask
			// leaves it unchanged and the recursion stops.
			if (this.txtP1s.Text.Length > lastP1sLength) this.txtP1s.Text = DateInputMask(this.txtP1s.Text);
			lastP1sLength = this.txtP1s.Text.Length;
			// Assigning Text moves the caret to the start, so it is put back at the end for
			// further typing.
			this.txtP1s.SelectionStart = this.txtP1s.Text.Length ;
		}

		private void txtP1e_TextChanged(object sender, System.EventArgs e)
		{
			// Same mask pattern as txtP1s_TextChanged, using this box's own length field. Sharing
			// one field between boxes would compare lengths from different boxes.
			if (this.txtP1e.Text.Length > lastP1eLength) this.txtP1e.Text = DateInputMask(this.txtP1e.Text);
			lastP1eLength = this.txtP1e.Text.Length;
			this.txtP1e.SelectionStart = this.txtP1e.Text.Length ;
		}

		private void txtP2e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP2e.Text.Length > lastP2eLength) this.txtP2e.Text = DateInputMask(this.txtP2e.Text);
			lastP2eLength = this.txtP2e.Text.Length;
			this.txtP2e.SelectionStart = this.txtP2e.Text.Length ;		
		}

		private void txtP3e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP3e.Text.Length > lastP3eLength) this.txtP3e.Text = DateInputMask(this.txtP3e.Text);
			lastP3eLength = this.txtP3e.Text.Length;
			this.txtP3e.SelectionStart = this.txtP3e.Text.Length ;
		}

		private void txtP4e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP4e.Text.Length > lastP4eLength) this.txtP4e.Text = DateInputMask(this.txtP4e.Text);
			lastP4eLength = this.txtP4e.Text.Length;
			this.txtP4e.SelectionStart = this.txtP4e.Text.Length ;
		}

		private void txtP5e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP5e.Text.Length > lastP5eLength) this.txtP5e.Text = DateInputMask(this.txtP5e.Text);
			lastP5eLength = this.txtP5e.Text.Length;
			this.txtP5e.SelectionStart = this.txtP5e.Text.Length ;
		}

		private void txtP6e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP6e.Text.Length > lastP6eLength) this.txtP6e.Text = DateInputMask(this.txtP6e.Text);
			lastP6eLength = this.txtP6e.Text.Length;
			this.txtP6e.SelectionStart = this.txtP6e.Text.Length ;
		}

		private void txtP7e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP7e.Text.Length > lastP7eLength) this.txtP7e.Text = DateInputMask(this.txtP7e.Text);
			lastP7eLength = this.txtP7e.Text.Length;
			this.txtP7e.SelectionStart = this.txtP7e.Text.Length ;
		}

		private void txtP8e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP8e.Text.Length > lastP8eLength) this.txtP8e.Text = DateInputMask(this.txtP8e.Text);
			lastP8eLength = this.txtP8e.Text.Length;
			this.txtP8e.SelectionStart = this.txtP8e.Text.Length ;
		}

		private void txtP9e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP9e.Text.Length > lastP9eLength) this.txtP9e.Text = DateInputMask(this.txtP9e.Text);
			lastP9eLength = this.txtP9e.Text.Length;
			this.txtP9e.SelectionStart = this.txtP9e.Text.Length ;
		}

		private void txtP10e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP10e.Text.Length > lastP10eLength) this.txtP10e.Text = DateInputMask(this.txtP10e.Text);
			lastP10eLength = this.txtP10e.Text.Length;
			this.txtP10e.SelectionStart = this.txtP10e.Text.Length ;
		}

		private void txtP11e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP11e.Text.Length > lastP11eLength) this.txtP11e.Text = DateInputMask(this.txtP11e.Text);
			lastP11eLength = this.txtP11e.Text.Length;
			this.txtP11e.SelectionStart = this.txtP11e.Text.Length ;
		}

		private void txtP12e_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtP12e.Text.Length > lastP12eLength) this.txtP12e.Text = DateInputMask(this.txtP12e.Text);
			lastP12eLength = this.txtP12e.Text.Length;
			this.txtP12e.SelectionStart = this.txtP12e.Text.Length ;
		}

		private void txtP13e_TextChanged(object sender, System.EventArgs e)
		{
			// Stays wired even when period 13 is off. The box is then hidden, disabled and
			// unbound, so the user cannot type into it.
			if (this.txtP13e.Text.Length > lastP13eLength) this.txtP13e.Text = DateInputMask(this.txtP13e.Text);
			lastP13eLength = this.txtP13e.Text.Length;
			this.txtP13e.SelectionStart = this.txtP13e.Text.Length ;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit dispose. The base class is always called
			// afterwards so the form's own resources are released.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls and binds each date box to its p1_beg to p13_end column of
		/// "period445", with short-date format "d". Every date box is created ReadOnly. Start boxes
		/// 2 to 13 are disabled, and the period 13 controls start hidden until the constructor
		/// decides whether to show them. Validated handlers are wired only on the end boxes.
		/// TextChanged masking is wired on the end boxes and txtP1s. The year combo shows and
		/// returns periodYears.tax_year.
		/// </summary>
		private void InitializeComponent()
		{
			this.txtP1s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboTaxYear = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.lblTaxYear = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblYear1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblYear2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQtr1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblStart1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblEnd1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDays1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQtr3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDays2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblEnd2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblStart2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP1e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP1d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblP2d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP2e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP2s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP3d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP3e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP3s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP4d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP4e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP4s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP5d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP5e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP5 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP5s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP6d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP6e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP6 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP6s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP7d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP7e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP7 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP7s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP8d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP8e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP8 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP8s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP9d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP9e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP9 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP9s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP10d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP10e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP10 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP10s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP11d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP11e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP11 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP11s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP12d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP12e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP12 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP12s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblQtr2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQtr4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblP13d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP13e = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblP13 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtP13s = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblQ1d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel38 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel39 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQ3d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel41 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQ2d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel43 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblQ4d = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnNew = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnDelete = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.SuspendLayout();
			// 
			// txtP1s
			// 
			this.txtP1s.BindingSource = "period445";
			this.txtP1s.BindingSourceMember = "p1_beg";
			this.txtP1s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP1s.Format = "d";
			this.txtP1s.Location = new System.Drawing.Point(70, 65);
			this.txtP1s.Name = "txtP1s";
			this.txtP1s.ReadOnly = true;
			this.txtP1s.Size = new System.Drawing.Size(70, 20);
			this.txtP1s.TabIndex = 1;
			this.txtP1s.TextChanged += new System.EventHandler(this.txtP1s_TextChanged);
			// 
			// lblP1
			// 
			this.lblP1.BindingSource = null;
			this.lblP1.BindingSourceMember = null;
			this.lblP1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1.Location = new System.Drawing.Point(27, 68);
			this.lblP1.Name = "lblP1";
			this.lblP1.Size = new System.Drawing.Size(14, 13);
			this.lblP1.TabIndex = 7;
			this.lblP1.Text = "1";
			// 
			// cboTaxYear
			// 
			this.cboTaxYear.AutoDisabledList = false;
			this.cboTaxYear.AutoDisabledValue = false;
			this.cboTaxYear.BindingSource = "period445";
			this.cboTaxYear.BindingSourceDisplayMember = "periodYears.tax_year";
			this.cboTaxYear.BindingSourceValueMember = "periodYears.tax_year";
			this.cboTaxYear.BindingValueSource = "period445";
			this.cboTaxYear.BindingValueSourceMember = "periodYears.tax_year";
			this.cboTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboTaxYear.Location = new System.Drawing.Point(80, 5);
			this.cboTaxYear.Name = "cboTaxYear";
			this.cboTaxYear.Size = new System.Drawing.Size(95, 21);
			this.cboTaxYear.TabIndex = 0;
			this.cboTaxYear.SelectedIndexChanged += new System.EventHandler(this.cboTaxYear_SelectedIndexChanged);
			// 
			// lblTaxYear
			// 
			this.lblTaxYear.BindingSource = null;
			this.lblTaxYear.BindingSourceMember = null;
			this.lblTaxYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTaxYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTaxYear.Location = new System.Drawing.Point(13, 9);
			this.lblTaxYear.Name = "lblTaxYear";
			this.lblTaxYear.Size = new System.Drawing.Size(62, 13);
			this.lblTaxYear.TabIndex = 9;
			this.lblTaxYear.Text = "Tax Year:";
			// 
			// lblYear1
			// 
			this.lblYear1.BindingSource = null;
			this.lblYear1.BindingSourceMember = null;
			this.lblYear1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblYear1.Location = new System.Drawing.Point(203, 9);
			this.lblYear1.Name = "lblYear1";
			this.lblYear1.Size = new System.Drawing.Size(165, 13);
			this.lblYear1.TabIndex = 10;
			this.lblYear1.Text = "Total Number of days for this year";
			// 
			// lblYear2
			// 
			this.lblYear2.BindingSource = null;
			this.lblYear2.BindingSourceMember = null;
			this.lblYear2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblYear2.Location = new System.Drawing.Point(404, 9);
			this.lblYear2.Name = "lblYear2";
			this.lblYear2.Size = new System.Drawing.Size(13, 13);
			this.lblYear2.TabIndex = 11;
			this.lblYear2.Text = "0";
			// 
			// lblQtr1
			// 
			this.lblQtr1.BindingSource = null;
			this.lblQtr1.BindingSourceMember = null;
			this.lblQtr1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQtr1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQtr1.Location = new System.Drawing.Point(12, 46);
			this.lblQtr1.Name = "lblQtr1";
			this.lblQtr1.Size = new System.Drawing.Size(44, 13);
			this.lblQtr1.TabIndex = 12;
			this.lblQtr1.Text = "QTR 1";
			// 
			// lblStart1
			// 
			this.lblStart1.BindingSource = null;
			this.lblStart1.BindingSourceMember = null;
			this.lblStart1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblStart1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStart1.Location = new System.Drawing.Point(86, 46);
			this.lblStart1.Name = "lblStart1";
			this.lblStart1.Size = new System.Drawing.Size(34, 13);
			this.lblStart1.TabIndex = 13;
			this.lblStart1.Text = "Start";
			// 
			// lblEnd1
			// 
			this.lblEnd1.BindingSource = null;
			this.lblEnd1.BindingSourceMember = null;
			this.lblEnd1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblEnd1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnd1.Location = new System.Drawing.Point(188, 46);
			this.lblEnd1.Name = "lblEnd1";
			this.lblEnd1.Size = new System.Drawing.Size(29, 13);
			this.lblEnd1.TabIndex = 14;
			this.lblEnd1.Text = "End";
			// 
			// lblDays1
			// 
			this.lblDays1.BindingSource = null;
			this.lblDays1.BindingSourceMember = null;
			this.lblDays1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDays1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDays1.Location = new System.Drawing.Point(263, 46);
			this.lblDays1.Name = "lblDays1";
			this.lblDays1.Size = new System.Drawing.Size(35, 13);
			this.lblDays1.TabIndex = 15;
			this.lblDays1.Text = "Days";
			// 
			// lblQtr3
			// 
			this.lblQtr3.BindingSource = null;
			this.lblQtr3.BindingSourceMember = null;
			this.lblQtr3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQtr3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQtr3.Location = new System.Drawing.Point(343, 46);
			this.lblQtr3.Name = "lblQtr3";
			this.lblQtr3.Size = new System.Drawing.Size(44, 13);
			this.lblQtr3.TabIndex = 16;
			this.lblQtr3.Text = "QTR 3";
			// 
			// lblDays2
			// 
			this.lblDays2.BindingSource = null;
			this.lblDays2.BindingSourceMember = null;
			this.lblDays2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDays2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblDays2.Location = new System.Drawing.Point(589, 46);
			this.lblDays2.Name = "lblDays2";
			this.lblDays2.Size = new System.Drawing.Size(35, 13);
			this.lblDays2.TabIndex = 19;
			this.lblDays2.Text = "Days";
			// 
			// lblEnd2
			// 
			this.lblEnd2.BindingSource = null;
			this.lblEnd2.BindingSourceMember = null;
			this.lblEnd2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblEnd2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEnd2.Location = new System.Drawing.Point(512, 46);
			this.lblEnd2.Name = "lblEnd2";
			this.lblEnd2.Size = new System.Drawing.Size(29, 13);
			this.lblEnd2.TabIndex = 18;
			this.lblEnd2.Text = "End";
			// 
			// lblStart2
			// 
			this.lblStart2.BindingSource = null;
			this.lblStart2.BindingSourceMember = null;
			this.lblStart2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblStart2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblStart2.Location = new System.Drawing.Point(415, 46);
			this.lblStart2.Name = "lblStart2";
			this.lblStart2.Size = new System.Drawing.Size(34, 13);
			this.lblStart2.TabIndex = 17;
			this.lblStart2.Text = "Start";
			// 
			// txtP1e
			// 
			this.txtP1e.BindingSource = "period445";
			this.txtP1e.BindingSourceMember = "p1_end";
			this.txtP1e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP1e.Format = "d";
			this.txtP1e.Location = new System.Drawing.Point(170, 65);
			this.txtP1e.Name = "txtP1e";
			this.txtP1e.ReadOnly = true;
			this.txtP1e.Size = new System.Drawing.Size(70, 20);
			this.txtP1e.TabIndex = 2;
			this.txtP1e.Validated += new System.EventHandler(this.txtP1e_Validated);
			this.txtP1e.TextChanged += new System.EventHandler(this.txtP1e_TextChanged);
			// 
			// lblP1d
			// 
			this.lblP1d.BindingSource = null;
			this.lblP1d.BindingSourceMember = null;
			this.lblP1d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP1d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP1d.Location = new System.Drawing.Point(273, 69);
			this.lblP1d.Name = "lblP1d";
			this.lblP1d.Size = new System.Drawing.Size(14, 13);
			this.lblP1d.TabIndex = 21;
			this.lblP1d.Text = "0";
			// 
			// lblP2d
			// 
			this.lblP2d.BindingSource = null;
			this.lblP2d.BindingSourceMember = null;
			this.lblP2d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP2d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2d.Location = new System.Drawing.Point(273, 94);
			this.lblP2d.Name = "lblP2d";
			this.lblP2d.Size = new System.Drawing.Size(14, 13);
			this.lblP2d.TabIndex = 25;
			this.lblP2d.Text = "0";
			// 
			// txtP2e
			// 
			this.txtP2e.BindingSource = "period445";
			this.txtP2e.BindingSourceMember = "p2_end";
			this.txtP2e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP2e.Format = "d";
			this.txtP2e.Location = new System.Drawing.Point(170, 90);
			this.txtP2e.Name = "txtP2e";
			this.txtP2e.ReadOnly = true;
			this.txtP2e.Size = new System.Drawing.Size(70, 20);
			this.txtP2e.TabIndex = 4;
			this.txtP2e.Validated += new System.EventHandler(this.txtP2e_Validated);
			this.txtP2e.TextChanged += new System.EventHandler(this.txtP2e_TextChanged);
			// 
			// lblP2
			// 
			this.lblP2.BindingSource = null;
			this.lblP2.BindingSourceMember = null;
			this.lblP2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP2.Location = new System.Drawing.Point(27, 93);
			this.lblP2.Name = "lblP2";
			this.lblP2.Size = new System.Drawing.Size(14, 13);
			this.lblP2.TabIndex = 23;
			this.lblP2.Text = "2";
			// 
			// txtP2s
			// 
			this.txtP2s.BindingSource = "period445";
			this.txtP2s.BindingSourceMember = "p2_beg";
			this.txtP2s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP2s.Enabled = false;
			this.txtP2s.Format = "d";
			this.txtP2s.Location = new System.Drawing.Point(70, 90);
			this.txtP2s.Name = "txtP2s";
			this.txtP2s.ReadOnly = true;
			this.txtP2s.Size = new System.Drawing.Size(70, 20);
			this.txtP2s.TabIndex = 3;
			// 
			// lblP3d
			// 
			this.lblP3d.BindingSource = null;
			this.lblP3d.BindingSourceMember = null;
			this.lblP3d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP3d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP3d.Location = new System.Drawing.Point(273, 119);
			this.lblP3d.Name = "lblP3d";
			this.lblP3d.Size = new System.Drawing.Size(14, 13);
			this.lblP3d.TabIndex = 29;
			this.lblP3d.Text = "0";
			// 
			// txtP3e
			// 
			this.txtP3e.BindingSource = "period445";
			this.txtP3e.BindingSourceMember = "p3_end";
			this.txtP3e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP3e.Format = "d";
			this.txtP3e.Location = new System.Drawing.Point(170, 115);
			this.txtP3e.Name = "txtP3e";
			this.txtP3e.ReadOnly = true;
			this.txtP3e.Size = new System.Drawing.Size(70, 20);
			this.txtP3e.TabIndex = 6;
			this.txtP3e.Validated += new System.EventHandler(this.txtP3e_Validated);
			this.txtP3e.TextChanged += new System.EventHandler(this.txtP3e_TextChanged);
			// 
			// lblP3
			// 
			this.lblP3.BindingSource = null;
			this.lblP3.BindingSourceMember = null;
			this.lblP3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP3.Location = new System.Drawing.Point(27, 118);
			this.lblP3.Name = "lblP3";
			this.lblP3.Size = new System.Drawing.Size(14, 13);
			this.lblP3.TabIndex = 27;
			this.lblP3.Text = "3";
			// 
			// txtP3s
			// 
			this.txtP3s.BindingSource = "period445";
			this.txtP3s.BindingSourceMember = "p3_beg";
			this.txtP3s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP3s.Enabled = false;
			this.txtP3s.Format = "d";
			this.txtP3s.Location = new System.Drawing.Point(70, 115);
			this.txtP3s.Name = "txtP3s";
			this.txtP3s.ReadOnly = true;
			this.txtP3s.Size = new System.Drawing.Size(70, 20);
			this.txtP3s.TabIndex = 5;
			// 
			// lblP4d
			// 
			this.lblP4d.BindingSource = null;
			this.lblP4d.BindingSourceMember = null;
			this.lblP4d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP4d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP4d.Location = new System.Drawing.Point(273, 194);
			this.lblP4d.Name = "lblP4d";
			this.lblP4d.Size = new System.Drawing.Size(14, 13);
			this.lblP4d.TabIndex = 33;
			this.lblP4d.Text = "0";
			// 
			// txtP4e
			// 
			this.txtP4e.BindingSource = "period445";
			this.txtP4e.BindingSourceMember = "p4_end";
			this.txtP4e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP4e.Format = "d";
			this.txtP4e.Location = new System.Drawing.Point(170, 190);
			this.txtP4e.Name = "txtP4e";
			this.txtP4e.ReadOnly = true;
			this.txtP4e.Size = new System.Drawing.Size(70, 20);
			this.txtP4e.TabIndex = 8;
			this.txtP4e.Validated += new System.EventHandler(this.txtP4e_Validated);
			this.txtP4e.TextChanged += new System.EventHandler(this.txtP4e_TextChanged);
			// 
			// lblP4
			// 
			this.lblP4.BindingSource = null;
			this.lblP4.BindingSourceMember = null;
			this.lblP4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP4.Location = new System.Drawing.Point(27, 193);
			this.lblP4.Name = "lblP4";
			this.lblP4.Size = new System.Drawing.Size(14, 13);
			this.lblP4.TabIndex = 31;
			this.lblP4.Text = "4";
			// 
			// txtP4s
			// 
			this.txtP4s.BindingSource = "period445";
			this.txtP4s.BindingSourceMember = "p4_beg";
			this.txtP4s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP4s.Enabled = false;
			this.txtP4s.Format = "d";
			this.txtP4s.Location = new System.Drawing.Point(70, 190);
			this.txtP4s.Name = "txtP4s";
			this.txtP4s.ReadOnly = true;
			this.txtP4s.Size = new System.Drawing.Size(70, 20);
			this.txtP4s.TabIndex = 7;
			// 
			// lblP5d
			// 
			this.lblP5d.BindingSource = null;
			this.lblP5d.BindingSourceMember = null;
			this.lblP5d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP5d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP5d.Location = new System.Drawing.Point(273, 219);
			this.lblP5d.Name = "lblP5d";
			this.lblP5d.Size = new System.Drawing.Size(14, 13);
			this.lblP5d.TabIndex = 37;
			this.lblP5d.Text = "0";
			// 
			// txtP5e
			// 
			this.txtP5e.BindingSource = "period445";
			this.txtP5e.BindingSourceMember = "p5_end";
			this.txtP5e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP5e.Format = "d";
			this.txtP5e.Location = new System.Drawing.Point(170, 215);
			this.txtP5e.Name = "txtP5e";
			this.txtP5e.ReadOnly = true;
			this.txtP5e.Size = new System.Drawing.Size(70, 20);
			this.txtP5e.TabIndex = 10;
			this.txtP5e.Validated += new System.EventHandler(this.txtP5e_Validated);
			this.txtP5e.TextChanged += new System.EventHandler(this.txtP5e_TextChanged);
			// 
			// lblP5
			// 
			this.lblP5.BindingSource = null;
			this.lblP5.BindingSourceMember = null;
			this.lblP5.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP5.Location = new System.Drawing.Point(27, 218);
			this.lblP5.Name = "lblP5";
			this.lblP5.Size = new System.Drawing.Size(14, 13);
			this.lblP5.TabIndex = 35;
			this.lblP5.Text = "5";
			// 
			// txtP5s
			// 
			this.txtP5s.BindingSource = "period445";
			this.txtP5s.BindingSourceMember = "p5_beg";
			this.txtP5s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP5s.Enabled = false;
			this.txtP5s.Format = "d";
			this.txtP5s.Location = new System.Drawing.Point(70, 215);
			this.txtP5s.Name = "txtP5s";
			this.txtP5s.ReadOnly = true;
			this.txtP5s.Size = new System.Drawing.Size(70, 20);
			this.txtP5s.TabIndex = 9;
			// 
			// lblP6d
			// 
			this.lblP6d.BindingSource = null;
			this.lblP6d.BindingSourceMember = null;
			this.lblP6d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP6d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP6d.Location = new System.Drawing.Point(273, 244);
			this.lblP6d.Name = "lblP6d";
			this.lblP6d.Size = new System.Drawing.Size(14, 13);
			this.lblP6d.TabIndex = 41;
			this.lblP6d.Text = "0";
			// 
			// txtP6e
			// 
			this.txtP6e.BindingSource = "period445";
			this.txtP6e.BindingSourceMember = "p6_end";
			this.txtP6e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP6e.Format = "d";
			this.txtP6e.Location = new System.Drawing.Point(170, 240);
			this.txtP6e.Name = "txtP6e";
			this.txtP6e.ReadOnly = true;
			this.txtP6e.Size = new System.Drawing.Size(70, 20);
			this.txtP6e.TabIndex = 12;
			this.txtP6e.Validated += new System.EventHandler(this.txtP6e_Validated);
			this.txtP6e.TextChanged += new System.EventHandler(this.txtP6e_TextChanged);
			// 
			// lblP6
			// 
			this.lblP6.BindingSource = null;
			this.lblP6.BindingSourceMember = null;
			this.lblP6.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP6.Location = new System.Drawing.Point(27, 243);
			this.lblP6.Name = "lblP6";
			this.lblP6.Size = new System.Drawing.Size(14, 13);
			this.lblP6.TabIndex = 39;
			this.lblP6.Text = "6";
			// 
			// txtP6s
			// 
			this.txtP6s.BindingSource = "period445";
			this.txtP6s.BindingSourceMember = "p6_beg";
			this.txtP6s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP6s.Enabled = false;
			this.txtP6s.Format = "d";
			this.txtP6s.Location = new System.Drawing.Point(70, 240);
			this.txtP6s.Name = "txtP6s";
			this.txtP6s.ReadOnly = true;
			this.txtP6s.Size = new System.Drawing.Size(70, 20);
			this.txtP6s.TabIndex = 11;
			// 
			// lblP7d
			// 
			this.lblP7d.BindingSource = null;
			this.lblP7d.BindingSourceMember = null;
			this.lblP7d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP7d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP7d.Location = new System.Drawing.Point(604, 69);
			this.lblP7d.Name = "lblP7d";
			this.lblP7d.Size = new System.Drawing.Size(14, 13);
			this.lblP7d.TabIndex = 45;
			this.lblP7d.Text = "0";
			// 
			// txtP7e
			// 
			this.txtP7e.BindingSource = "period445";
			this.txtP7e.BindingSourceMember = "p7_end";
			this.txtP7e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP7e.Format = "d";
			this.txtP7e.Location = new System.Drawing.Point(501, 65);
			this.txtP7e.Name = "txtP7e";
			this.txtP7e.ReadOnly = true;
			this.txtP7e.Size = new System.Drawing.Size(70, 20);
			this.txtP7e.TabIndex = 14;
			this.txtP7e.Validated += new System.EventHandler(this.txtP7e_Validated);
			this.txtP7e.TextChanged += new System.EventHandler(this.txtP7e_TextChanged);
			// 
			// lblP7
			// 
			this.lblP7.BindingSource = null;
			this.lblP7.BindingSourceMember = null;
			this.lblP7.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP7.Location = new System.Drawing.Point(358, 68);
			this.lblP7.Name = "lblP7";
			this.lblP7.Size = new System.Drawing.Size(14, 13);
			this.lblP7.TabIndex = 43;
			this.lblP7.Text = "7";
			// 
			// txtP7s
			// 
			this.txtP7s.BindingSource = "period445";
			this.txtP7s.BindingSourceMember = "p7_beg";
			this.txtP7s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP7s.Enabled = false;
			this.txtP7s.Format = "d";
			this.txtP7s.Location = new System.Drawing.Point(401, 65);
			this.txtP7s.Name = "txtP7s";
			this.txtP7s.ReadOnly = true;
			this.txtP7s.Size = new System.Drawing.Size(70, 20);
			this.txtP7s.TabIndex = 13;
			// 
			// lblP8d
			// 
			this.lblP8d.BindingSource = null;
			this.lblP8d.BindingSourceMember = null;
			this.lblP8d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP8d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP8d.Location = new System.Drawing.Point(604, 94);
			this.lblP8d.Name = "lblP8d";
			this.lblP8d.Size = new System.Drawing.Size(14, 13);
			this.lblP8d.TabIndex = 49;
			this.lblP8d.Text = "0";
			// 
			// txtP8e
			// 
			this.txtP8e.BindingSource = "period445";
			this.txtP8e.BindingSourceMember = "p8_end";
			this.txtP8e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP8e.Format = "d";
			this.txtP8e.Location = new System.Drawing.Point(501, 90);
			this.txtP8e.Name = "txtP8e";
			this.txtP8e.ReadOnly = true;
			this.txtP8e.Size = new System.Drawing.Size(70, 20);
			this.txtP8e.TabIndex = 16;
			this.txtP8e.Validated += new System.EventHandler(this.txtP8e_Validated);
			this.txtP8e.TextChanged += new System.EventHandler(this.txtP8e_TextChanged);
			// 
			// lblP8
			// 
			this.lblP8.BindingSource = null;
			this.lblP8.BindingSourceMember = null;
			this.lblP8.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP8.Location = new System.Drawing.Point(358, 93);
			this.lblP8.Name = "lblP8";
			this.lblP8.Size = new System.Drawing.Size(14, 13);
			this.lblP8.TabIndex = 47;
			this.lblP8.Text = "8";
			// 
			// txtP8s
			// 
			this.txtP8s.BindingSource = "period445";
			this.txtP8s.BindingSourceMember = "p8_beg";
			this.txtP8s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP8s.Enabled = false;
			this.txtP8s.Format = "d";
			this.txtP8s.Location = new System.Drawing.Point(401, 90);
			this.txtP8s.Name = "txtP8s";
			this.txtP8s.ReadOnly = true;
			this.txtP8s.Size = new System.Drawing.Size(70, 20);
			this.txtP8s.TabIndex = 15;
			// 
			// lblP9d
			// 
			this.lblP9d.BindingSource = null;
			this.lblP9d.BindingSourceMember = null;
			this.lblP9d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP9d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP9d.Location = new System.Drawing.Point(604, 119);
			this.lblP9d.Name = "lblP9d";
			this.lblP9d.Size = new System.Drawing.Size(14, 13);
			this.lblP9d.TabIndex = 53;
			this.lblP9d.Text = "0";
			// 
			// txtP9e
			// 
			this.txtP9e.BindingSource = "period445";
			this.txtP9e.BindingSourceMember = "p9_end";
			this.txtP9e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP9e.Format = "d";
			this.txtP9e.Location = new System.Drawing.Point(501, 115);
			this.txtP9e.Name = "txtP9e";
			this.txtP9e.ReadOnly = true;
			this.txtP9e.Size = new System.Drawing.Size(70, 20);
			this.txtP9e.TabIndex = 18;
			this.txtP9e.Validated += new System.EventHandler(this.txtP9e_Validated);
			this.txtP9e.TextChanged += new System.EventHandler(this.txtP9e_TextChanged);
			// 
			// lblP9
			// 
			this.lblP9.BindingSource = null;
			this.lblP9.BindingSourceMember = null;
			this.lblP9.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP9.Location = new System.Drawing.Point(358, 118);
			this.lblP9.Name = "lblP9";
			this.lblP9.Size = new System.Drawing.Size(14, 13);
			this.lblP9.TabIndex = 51;
			this.lblP9.Text = "9";
			// 
			// txtP9s
			// 
			this.txtP9s.BindingSource = "period445";
			this.txtP9s.BindingSourceMember = "p9_beg";
			this.txtP9s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP9s.Enabled = false;
			this.txtP9s.Format = "d";
			this.txtP9s.Location = new System.Drawing.Point(401, 115);
			this.txtP9s.Name = "txtP9s";
			this.txtP9s.ReadOnly = true;
			this.txtP9s.Size = new System.Drawing.Size(70, 20);
			this.txtP9s.TabIndex = 17;
			// 
			// lblP10d
			// 
			this.lblP10d.BindingSource = null;
			this.lblP10d.BindingSourceMember = null;
			this.lblP10d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP10d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP10d.Location = new System.Drawing.Point(604, 194);
			this.lblP10d.Name = "lblP10d";
			this.lblP10d.Size = new System.Drawing.Size(14, 13);
			this.lblP10d.TabIndex = 57;
			this.lblP10d.Text = "0";
			// 
			// txtP10e
			// 
			this.txtP10e.BindingSource = "period445";
			this.txtP10e.BindingSourceMember = "p10_end";
			this.txtP10e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP10e.Format = "d";
			this.txtP10e.Location = new System.Drawing.Point(501, 190);
			this.txtP10e.Name = "txtP10e";
			this.txtP10e.ReadOnly = true;
			this.txtP10e.Size = new System.Drawing.Size(70, 20);
			this.txtP10e.TabIndex = 20;
			this.txtP10e.Validated += new System.EventHandler(this.txtP10e_Validated);
			this.txtP10e.TextChanged += new System.EventHandler(this.txtP10e_TextChanged);
			// 
			// lblP10
			// 
			this.lblP10.BindingSource = null;
			this.lblP10.BindingSourceMember = null;
			this.lblP10.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP10.Location = new System.Drawing.Point(358, 193);
			this.lblP10.Name = "lblP10";
			this.lblP10.Size = new System.Drawing.Size(21, 13);
			this.lblP10.TabIndex = 55;
			this.lblP10.Text = "10";
			// 
			// txtP10s
			// 
			this.txtP10s.BindingSource = "period445";
			this.txtP10s.BindingSourceMember = "p10_beg";
			this.txtP10s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP10s.Enabled = false;
			this.txtP10s.Format = "d";
			this.txtP10s.Location = new System.Drawing.Point(401, 190);
			this.txtP10s.Name = "txtP10s";
			this.txtP10s.ReadOnly = true;
			this.txtP10s.Size = new System.Drawing.Size(70, 20);
			this.txtP10s.TabIndex = 19;
			// 
			// lblP11d
			// 
			this.lblP11d.BindingSource = null;
			this.lblP11d.BindingSourceMember = null;
			this.lblP11d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP11d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP11d.Location = new System.Drawing.Point(604, 219);
			this.lblP11d.Name = "lblP11d";
			this.lblP11d.Size = new System.Drawing.Size(14, 13);
			this.lblP11d.TabIndex = 61;
			this.lblP11d.Text = "0";
			// 
			// txtP11e
			// 
			this.txtP11e.BindingSource = "period445";
			this.txtP11e.BindingSourceMember = "p11_end";
			this.txtP11e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP11e.Format = "d";
			this.txtP11e.Location = new System.Drawing.Point(501, 215);
			this.txtP11e.Name = "txtP11e";
			this.txtP11e.ReadOnly = true;
			this.txtP11e.Size = new System.Drawing.Size(70, 20);
			this.txtP11e.TabIndex = 22;
			this.txtP11e.Validated += new System.EventHandler(this.txtP11e_Validated);
			this.txtP11e.TextChanged += new System.EventHandler(this.txtP11e_TextChanged);
			// 
			// lblP11
			// 
			this.lblP11.BindingSource = null;
			this.lblP11.BindingSourceMember = null;
			this.lblP11.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP11.Location = new System.Drawing.Point(358, 218);
			this.lblP11.Name = "lblP11";
			this.lblP11.Size = new System.Drawing.Size(21, 13);
			this.lblP11.TabIndex = 59;
			this.lblP11.Text = "11";
			// 
			// txtP11s
			// 
			this.txtP11s.BindingSource = "period445";
			this.txtP11s.BindingSourceMember = "p11_beg";
			this.txtP11s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP11s.Enabled = false;
			this.txtP11s.Format = "d";
			this.txtP11s.Location = new System.Drawing.Point(401, 215);
			this.txtP11s.Name = "txtP11s";
			this.txtP11s.ReadOnly = true;
			this.txtP11s.Size = new System.Drawing.Size(70, 20);
			this.txtP11s.TabIndex = 21;
			// 
			// lblP12d
			// 
			this.lblP12d.BindingSource = null;
			this.lblP12d.BindingSourceMember = null;
			this.lblP12d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP12d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP12d.Location = new System.Drawing.Point(604, 244);
			this.lblP12d.Name = "lblP12d";
			this.lblP12d.Size = new System.Drawing.Size(14, 13);
			this.lblP12d.TabIndex = 65;
			this.lblP12d.Text = "0";
			// 
			// txtP12e
			// 
			this.txtP12e.BindingSource = "period445";
			this.txtP12e.BindingSourceMember = "p12_end";
			this.txtP12e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP12e.Format = "d";
			this.txtP12e.Location = new System.Drawing.Point(501, 240);
			this.txtP12e.Name = "txtP12e";
			this.txtP12e.ReadOnly = true;
			this.txtP12e.Size = new System.Drawing.Size(70, 20);
			this.txtP12e.TabIndex = 24;
			this.txtP12e.Validated += new System.EventHandler(this.txtP12e_Validated);
			this.txtP12e.TextChanged += new System.EventHandler(this.txtP12e_TextChanged);
			// 
			// lblP12
			// 
			this.lblP12.BindingSource = null;
			this.lblP12.BindingSourceMember = null;
			this.lblP12.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP12.Location = new System.Drawing.Point(358, 243);
			this.lblP12.Name = "lblP12";
			this.lblP12.Size = new System.Drawing.Size(21, 13);
			this.lblP12.TabIndex = 63;
			this.lblP12.Text = "12";
			// 
			// txtP12s
			// 
			this.txtP12s.BindingSource = "period445";
			this.txtP12s.BindingSourceMember = "p12_beg";
			this.txtP12s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP12s.Enabled = false;
			this.txtP12s.Format = "d";
			this.txtP12s.Location = new System.Drawing.Point(401, 240);
			this.txtP12s.Name = "txtP12s";
			this.txtP12s.ReadOnly = true;
			this.txtP12s.Size = new System.Drawing.Size(70, 20);
			this.txtP12s.TabIndex = 23;
			// 
			// lblQtr2
			// 
			this.lblQtr2.BindingSource = null;
			this.lblQtr2.BindingSourceMember = null;
			this.lblQtr2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQtr2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQtr2.Location = new System.Drawing.Point(12, 168);
			this.lblQtr2.Name = "lblQtr2";
			this.lblQtr2.Size = new System.Drawing.Size(44, 13);
			this.lblQtr2.TabIndex = 66;
			this.lblQtr2.Text = "QTR 2";
			// 
			// lblQtr4
			// 
			this.lblQtr4.BindingSource = null;
			this.lblQtr4.BindingSourceMember = null;
			this.lblQtr4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQtr4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQtr4.Location = new System.Drawing.Point(343, 168);
			this.lblQtr4.Name = "lblQtr4";
			this.lblQtr4.Size = new System.Drawing.Size(44, 13);
			this.lblQtr4.TabIndex = 67;
			this.lblQtr4.Text = "QTR 4";
			// 
			// lblP13d
			// 
			this.lblP13d.BindingSource = null;
			this.lblP13d.BindingSourceMember = null;
			this.lblP13d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP13d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP13d.Location = new System.Drawing.Point(604, 308);
			this.lblP13d.Name = "lblP13d";
			this.lblP13d.Size = new System.Drawing.Size(14, 13);
			this.lblP13d.TabIndex = 71;
			this.lblP13d.Text = "0";
			this.lblP13d.Visible = false;
			// 
			// txtP13e
			// 
			this.txtP13e.BindingSource = "period445";
			this.txtP13e.BindingSourceMember = "p13_end";
			this.txtP13e.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP13e.Enabled = false;
			this.txtP13e.Format = "d";
			this.txtP13e.Location = new System.Drawing.Point(501, 304);
			this.txtP13e.Name = "txtP13e";
			this.txtP13e.ReadOnly = true;
			this.txtP13e.Size = new System.Drawing.Size(70, 20);
			this.txtP13e.TabIndex = 26;
			this.txtP13e.Visible = false;
			this.txtP13e.Validated += new System.EventHandler(this.txtP13e_Validated);
			this.txtP13e.TextChanged += new System.EventHandler(this.txtP13e_TextChanged);
			// 
			// lblP13
			// 
			this.lblP13.BindingSource = null;
			this.lblP13.BindingSourceMember = null;
			this.lblP13.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblP13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblP13.Location = new System.Drawing.Point(358, 307);
			this.lblP13.Name = "lblP13";
			this.lblP13.Size = new System.Drawing.Size(21, 13);
			this.lblP13.TabIndex = 69;
			this.lblP13.Text = "13";
			this.lblP13.Visible = false;
			// 
			// txtP13s
			// 
			this.txtP13s.BindingSource = "period445";
			this.txtP13s.BindingSourceMember = "p13_beg";
			this.txtP13s.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtP13s.Enabled = false;
			this.txtP13s.Format = "d";
			this.txtP13s.Location = new System.Drawing.Point(401, 304);
			this.txtP13s.Name = "txtP13s";
			this.txtP13s.ReadOnly = true;
			this.txtP13s.Size = new System.Drawing.Size(70, 20);
			this.txtP13s.TabIndex = 25;
			this.txtP13s.Visible = false;
			// 
			// lblQ1d
			// 
			this.lblQ1d.BindingSource = null;
			this.lblQ1d.BindingSourceMember = null;
			this.lblQ1d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQ1d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQ1d.Location = new System.Drawing.Point(273, 153);
			this.lblQ1d.Name = "lblQ1d";
			this.lblQ1d.Size = new System.Drawing.Size(14, 13);
			this.lblQ1d.TabIndex = 72;
			this.lblQ1d.Text = "0";
			// 
			// mmLabel38
			// 
			this.mmLabel38.BindingSource = null;
			this.mmLabel38.BindingSourceMember = null;
			this.mmLabel38.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mmLabel38.Location = new System.Drawing.Point(270, 136);
			this.mmLabel38.Name = "mmLabel38";
			this.mmLabel38.Size = new System.Drawing.Size(28, 13);
			this.mmLabel38.TabIndex = 73;
			this.mmLabel38.Text = "___";
			// 
			// mmLabel39
			// 
			this.mmLabel39.BindingSource = null;
			this.mmLabel39.BindingSourceMember = null;
			this.mmLabel39.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mmLabel39.Location = new System.Drawing.Point(602, 133);
			this.mmLabel39.Name = "mmLabel39";
			this.mmLabel39.Size = new System.Drawing.Size(28, 13);
			this.mmLabel39.TabIndex = 75;
			this.mmLabel39.Text = "___";
			// 
			// lblQ3d
			// 
			this.lblQ3d.BindingSource = null;
			this.lblQ3d.BindingSourceMember = null;
			this.lblQ3d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQ3d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQ3d.Location = new System.Drawing.Point(605, 150);
			this.lblQ3d.Name = "lblQ3d";
			this.lblQ3d.Size = new System.Drawing.Size(14, 13);
			this.lblQ3d.TabIndex = 74;
			this.lblQ3d.Text = "0";
			// 
			// mmLabel41
			// 
			this.mmLabel41.BindingSource = null;
			this.mmLabel41.BindingSourceMember = null;
			this.mmLabel41.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mmLabel41.Location = new System.Drawing.Point(270, 258);
			this.mmLabel41.Name = "mmLabel41";
			this.mmLabel41.Size = new System.Drawing.Size(28, 13);
			this.mmLabel41.TabIndex = 77;
			this.mmLabel41.Text = "___";
			// 
			// lblQ2d
			// 
			this.lblQ2d.BindingSource = null;
			this.lblQ2d.BindingSourceMember = null;
			this.lblQ2d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQ2d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQ2d.Location = new System.Drawing.Point(273, 275);
			this.lblQ2d.Name = "lblQ2d";
			this.lblQ2d.Size = new System.Drawing.Size(14, 13);
			this.lblQ2d.TabIndex = 76;
			this.lblQ2d.Text = "0";
			// 
			// mmLabel43
			// 
			this.mmLabel43.BindingSource = null;
			this.mmLabel43.BindingSourceMember = null;
			this.mmLabel43.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mmLabel43.Location = new System.Drawing.Point(601, 257);
			this.mmLabel43.Name = "mmLabel43";
			this.mmLabel43.Size = new System.Drawing.Size(28, 13);
			this.mmLabel43.TabIndex = 79;
			this.mmLabel43.Text = "___";
			// 
			// lblQ4d
			// 
			this.lblQ4d.BindingSource = null;
			this.lblQ4d.BindingSourceMember = null;
			this.lblQ4d.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblQ4d.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblQ4d.Location = new System.Drawing.Point(604, 274);
			this.lblQ4d.Name = "lblQ4d";
			this.lblQ4d.Size = new System.Drawing.Size(14, 13);
			this.lblQ4d.TabIndex = 78;
			this.lblQ4d.Text = "0";
			// 
			// btnNew
			// 
			this.btnNew.BindingSource = null;
			this.btnNew.BindingSourceMember = null;
			this.btnNew.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnNew.Location = new System.Drawing.Point(61, 283);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 23);
			this.btnNew.TabIndex = 27;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.BindingSource = null;
			this.btnDelete.BindingSourceMember = null;
			this.btnDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnDelete.Location = new System.Drawing.Point(165, 283);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 23);
			this.btnDelete.TabIndex = 28;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.BindingSource = null;
			this.btnSave.BindingSourceMember = null;
			this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(61, 330);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 29;
			this.btnSave.Text = "Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(165, 330);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 30;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// periodForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 367);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.mmLabel43);
			this.Controls.Add(this.lblQ4d);
			this.Controls.Add(this.mmLabel41);
			this.Controls.Add(this.lblQ2d);
			this.Controls.Add(this.mmLabel39);
			this.Controls.Add(this.lblQ3d);
			this.Controls.Add(this.mmLabel38);
			this.Controls.Add(this.lblQ1d);
			this.Controls.Add(this.lblP13d);
			this.Controls.Add(this.txtP13e);
			this.Controls.Add(this.lblP13);
			this.Controls.Add(this.txtP13s);
			this.Controls.Add(this.lblQtr4);
			this.Controls.Add(this.lblQtr2);
			this.Controls.Add(this.lblP12d);
			this.Controls.Add(this.txtP12e);
			this.Controls.Add(this.lblP12);
			this.Controls.Add(this.txtP12s);
			this.Controls.Add(this.lblP11d);
			this.Controls.Add(this.txtP11e);
			this.Controls.Add(this.lblP11);
			this.Controls.Add(this.txtP11s);
			this.Controls.Add(this.lblP10d);
			this.Controls.Add(this.txtP10e);
			this.Controls.Add(this.lblP10);
			this.Controls.Add(this.txtP10s);
			this.Controls.Add(this.lblP9d);
			this.Controls.Add(this.txtP9e);
			this.Controls.Add(this.lblP9);
			this.Controls.Add(this.txtP9s);
			this.Controls.Add(this.lblP8d);
			this.Controls.Add(this.txtP8e);
			this.Controls.Add(this.lblP8);
			this.Controls.Add(this.txtP8s);
			this.Controls.Add(this.lblP7d);
			this.Controls.Add(this.txtP7e);
			this.Controls.Add(this.lblP7);
			this.Controls.Add(this.txtP7s);
			this.Controls.Add(this.lblP6d);
			this.Controls.Add(this.txtP6e);
			this.Controls.Add(this.lblP6);
			this.Controls.Add(this.txtP6s);
			this.Controls.Add(this.lblP5d);
			this.Controls.Add(this.txtP5e);
			this.Controls.Add(this.lblP5);
			this.Controls.Add(this.txtP5s);
			this.Controls.Add(this.lblP4d);
			this.Controls.Add(this.txtP4e);
			this.Controls.Add(this.lblP4);
			this.Controls.Add(this.txtP4s);
			this.Controls.Add(this.lblP3d);
			this.Controls.Add(this.txtP3e);
			this.Controls.Add(this.lblP3);
			this.Controls.Add(this.txtP3s);
			this.Controls.Add(this.lblP2d);
			this.Controls.Add(this.txtP2e);
			this.Controls.Add(this.lblP2);
			this.Controls.Add(this.txtP2s);
			this.Controls.Add(this.lblP1d);
			this.Controls.Add(this.txtP1e);
			this.Controls.Add(this.lblDays2);
			this.Controls.Add(this.lblEnd2);
			this.Controls.Add(this.lblStart2);
			this.Controls.Add(this.lblQtr3);
			this.Controls.Add(this.lblDays1);
			this.Controls.Add(this.lblEnd1);
			this.Controls.Add(this.lblStart1);
			this.Controls.Add(this.lblQtr1);
			this.Controls.Add(this.lblYear2);
			this.Controls.Add(this.lblYear1);
			this.Controls.Add(this.lblTaxYear);
			this.Controls.Add(this.cboTaxYear);
			this.Controls.Add(this.lblP1);
			this.Controls.Add(this.txtP1s);
			this.Name = "periodForm";
			this.Text = "445 Accounting Periods";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
