/*
 * Shows a confirmation dialog for recalculating depreciation across all asset records, then runs
 * that recalculation when the user clicks OK. The constructor registers the business objects and
 * attaches the asset, suspend, life and basis objects to the bookDetail object. It also attaches
 * period data when that rule is enabled, then fills the labels from the record count and
 * application settings. OK runs the whole recalculation on the UI thread, reports completion, sets
 * ReturnValue and closes the form, while Cancel only sets ReturnValue and closes. While the form
 * is open, AppDesktop.oMassForm holds a reference to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;


using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;

using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;


namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for MassRecalculateForm.
	/// </summary>
	public class MassRecalculateForm : mmBusinessForm
	{
		#region Private/Public Variables
		public	string		ReturnValue =  null;
		private bookDetail		oBookDetail;
		private period445		oPeriod;		
		private mmDataSet		dsPeriods;
		private assetDetail		oAssetDetail;
		private asuspend		oSuspend;
		private arlife			oRlife;
		private Abasis			oAbasis;
		private mmButton		cmdOk;
		private mmButtonCancel	cmdCancel;
		private mmLabel			lblMessage1;
		private aProgessBar			aProgessBar1;
		/// <summary>
		/// Holds the count from NumberOfRecords and is used only to build the lblMessage1 text.
		/// </summary>
		private int				nMax;
		private mmLabel			lblMessage2;
		private mmLabel			lblMessage3;
		private Label			lblBegin;
		private Label			lblEnd;
		private Label			lblYearEnd;
		private mmLabel			lblPeriod;
		private mmLabel			lblYear;
		private mmLabel			lblThrough;
		private mmLabel			lblBaseyear;
		private System.ComponentModel.Container components = null;

		#endregion	
		// *****************************************************************
		#region Constructors/Dispose
		public MassRecalculateForm()
		{
			// Publishes this instance through AppDesktop.oMassForm; the FormClosing handler resets
			// it to null.
			AppDesktop.oMassForm	= this;
			// Each object is registered before InitializeComponent runs and before the setup below
			// touches it. The cast recovers the concrete type from what RegisterBizObj returns.
			oBookDetail				= (bookDetail) RegisterBizObj(new	bookDetail());
			oPeriod					= (period445) RegisterBizObj(new	period445());
			oAssetDetail			= (assetDetail)RegisterBizObj(new	assetDetail());
			oSuspend				= (asuspend)   RegisterBizObj(new	asuspend());
			oRlife					= (arlife)     RegisterBizObj(new	arlife());
			oAbasis					= (Abasis)	   RegisterBizObj(new	Abasis());
			InitializeComponent();
			//
			oAssetDetail.isAudit	= false;
			oBookDetail.isAudit		= false;
			//
			nMax = oBookDetail.NumberOfRecords();
			// The count is appended to the designer text: with 250 records the label reads "Click
			// OK to  recalculate depreciation for 250 asset records.", keeping the double space
			// from the designer string.
			lblMessage1.Text = this.lblMessage1.Text + nMax.ToString().Trim() + " asset records.";

			// InitializeComponent hides these three labels, so the period dates are filled in but
			// not shown.
			lblBegin.Text		= appSettings.PeriodBeg.ToShortDateString();
			lblEnd.Text			= appSettings.PeriodEnd.ToShortDateString();
			lblYearEnd.Text		= appSettings.FiscalYear.ToShortDateString();
			// Appends the current base year to the designer prefix "System base year is currently
			// set to  ".
			lblBaseyear.Text	= lblBaseyear.Text + DeprDates.BaseYear.ToString();

			// Set secondary objects
			oBookDetail.SetAsset	(oAssetDetail);
			oBookDetail.SetSuspend	(oSuspend);
			oBookDetail.SetRlife	(oRlife);
			oBookDetail.SetBasis	(oAbasis);
			// Period data is loaded and attached only when AppDesktop.oRules.Has445 is true;
			// otherwise bookDetail gets no period object.
			if	(AppDesktop.oRules.Has445)
			{
				dsPeriods = oPeriod.GetAllRecs(appSettings.ClientId);
				// The period object gets the client's full period dataset together with the
				// ThirteenPeriod1 setting before it is handed to bookDetail.
				oPeriod.SetData	(dsPeriods, appSettings.ThirteenPeriod1);
				oBookDetail.Set445(oPeriod);
			}
			
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		// ***************************************************************
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdOk					= new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.cmdCancel				= new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.lblMessage1			= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage2			= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage3			= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblBegin				= new System.Windows.Forms.Label();
			this.lblEnd					= new System.Windows.Forms.Label();
			this.lblYearEnd				= new System.Windows.Forms.Label();
			this.lblPeriod				= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblYear				= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblThrough				= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblBaseyear			= new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.aProgessBar1				= new ALVERO.Briravel.aProgessBar();
			this.SuspendLayout();
			// 
			// cmdOk
			// 
			this.cmdOk.BindingSource = null;
			this.cmdOk.BindingSourceMember = null;
			this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOk.Location = new System.Drawing.Point(112, 200);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 0;
			this.cmdOk.Text = "&OK";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// cmdCancel
			// 
			this.cmdCancel.BindingProperty = "";
			this.cmdCancel.BindingSource = null;
			this.cmdCancel.BindingSourceMember = null;
			this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(264, 200);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 1;
			this.cmdCancel.Text = "&Cancel";	
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// lblMessage1
			// 
			this.lblMessage1.BindingSource = null;
			this.lblMessage1.BindingSourceMember = null;
			this.lblMessage1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage1.Location = new System.Drawing.Point(72, 16);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(239, 13);
			this.lblMessage1.TabIndex = 2;
			this.lblMessage1.Text = "Click OK to  recalculate depreciation for ";
			// 
			// lblMessage2
			// 
			this.lblMessage2.BindingSource = null;
			this.lblMessage2.BindingSourceMember = null;
			this.lblMessage2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage2.Location = new System.Drawing.Point(24, 41);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(406, 13);
			this.lblMessage2.TabIndex = 7;
			this.lblMessage2.Text = "This procedure will take some time to process as it updates the detail depreciati" +
				"on for";
			// 
			// lblMessage3
			// 
			this.lblMessage3.BindingSource = null;
			this.lblMessage3.BindingSourceMember = null;
			this.lblMessage3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage3.Location = new System.Drawing.Point(26, 58);
			this.lblMessage3.Name = "lblMessage3";
			this.lblMessage3.Size = new System.Drawing.Size(225, 13);
			this.lblMessage3.TabIndex = 8;
			this.lblMessage3.Text = "the entire life of each schedule for each asset.";
			// 
			// lblBegin
			// 
			this.lblBegin.AutoSize = true;
			this.lblBegin.Location = new System.Drawing.Point(125, 133);
			this.lblBegin.Name = "lblBegin";
			this.lblBegin.Size = new System.Drawing.Size(34, 13);
			this.lblBegin.TabIndex = 11;
			this.lblBegin.Text = "Begin";
			this.lblBegin.Visible = false;
			// 
			// lblEnd
			// 
			this.lblEnd.AutoSize = true;
			this.lblEnd.Location = new System.Drawing.Point(196, 133);
			this.lblEnd.Name = "lblEnd";
			this.lblEnd.Size = new System.Drawing.Size(26, 13);
			this.lblEnd.TabIndex = 12;
			this.lblEnd.Text = "End";
			this.lblEnd.Visible = false;
			// 
			// lblYearEnd
			// 
			this.lblYearEnd.AutoSize = true;
			this.lblYearEnd.Location = new System.Drawing.Point(324, 133);
			this.lblYearEnd.Name = "lblYearEnd";
			this.lblYearEnd.Size = new System.Drawing.Size(51, 13);
			this.lblYearEnd.TabIndex = 13;
			this.lblYearEnd.Text = "Year End";
			this.lblYearEnd.Visible = false;
			// 
			// lblPeriod
			// 
			this.lblPeriod.BindingSource = null;
			this.lblPeriod.BindingSourceMember = null;
			this.lblPeriod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblPeriod.Location = new System.Drawing.Point(24, 133);
			this.lblPeriod.Name = "lblPeriod";
			this.lblPeriod.Size = new System.Drawing.Size(95, 13);
			this.lblPeriod.TabIndex = 14;
			this.lblPeriod.Text = "Calculation Period:";
			this.lblPeriod.Visible = false;
			// 
			// lblYear
			// 
			this.lblYear.BindingSource = null;
			this.lblYear.BindingSourceMember = null;
			this.lblYear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblYear.Location = new System.Drawing.Point(266, 133);
			this.lblYear.Name = "lblYear";
			this.lblYear.Size = new System.Drawing.Size(54, 13);
			this.lblYear.TabIndex = 16;
			this.lblYear.Text = "Year End:";
			this.lblYear.Visible = false;
			// 
			// lblThrough
			// 
			this.lblThrough.BindingSource = null;
			this.lblThrough.BindingSourceMember = null;
			this.lblThrough.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblThrough.Location = new System.Drawing.Point(179, 133);
			this.lblThrough.Name = "lblThrough";
			this.lblThrough.Size = new System.Drawing.Size(10, 13);
			this.lblThrough.TabIndex = 15;
			this.lblThrough.Text = "-";
			this.lblThrough.Visible = false;
			// 
			// lblBaseyear
			// 
			this.lblBaseyear.BindingSource = null;
			this.lblBaseyear.BindingSourceMember = null;
			this.lblBaseyear.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblBaseyear.Location = new System.Drawing.Point(24, 102);
			this.lblBaseyear.Name = "lblBaseyear";
			this.lblBaseyear.Size = new System.Drawing.Size(178, 13);
			this.lblBaseyear.TabIndex = 17;
			this.lblBaseyear.Text = "System base year is currently set to  ";
			// 
			// aProgessBar1
			// 
			this.aProgessBar1.BindingSource = "bookDetail";
			this.aProgessBar1.Location = new System.Drawing.Point(14, 161);
			this.aProgessBar1.Name = "aProgessBar1";
			this.aProgessBar1.Size = new System.Drawing.Size(456, 24);
			this.aProgessBar1.Step = 1;
			this.aProgessBar1.TabIndex = 6;
			// 
			// MassRecalculateForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(480, 239);
			this.Controls.Add(this.lblBaseyear);
			this.Controls.Add(this.lblYear);
			this.Controls.Add(this.lblThrough);
			this.Controls.Add(this.lblPeriod);
			this.Controls.Add(this.lblYearEnd);
			this.Controls.Add(this.lblEnd);
			this.Controls.Add(this.lblBegin);
			this.Controls.Add(this.lblMessage3);
			this.Controls.Add(this.lblMessage2);
			this.Controls.Add(this.aProgessBar1);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Name = "MassRecalculateForm";
			this.Text = "Mass Recalculate";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MassRecalculateForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion	
		// *************************************************
		#region Form Events

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Calculating ...";
			Cursor.Current								= Cursors.WaitCursor;
			// This runs synchronously inside the click handler; the status text and wait cursor
			// set above cover that span.
			oBookDetail.MassReclaculate();
			
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
			// The OKCancel result is not read, so either button continues to the cursor reset and
			// close.
			MessageBox.Show("The calculations are complete - " + System.DateTime.Now.ToShortTimeString(), "Mass Recalculate",
			System.Windows.Forms.MessageBoxButtons.OKCancel,System. Windows.Forms.MessageBoxIcon.Asterisk);
			// The default cursor comes back only after the message box is dismissed.
			Cursor.Current								= Cursors.Default;
			// Callers read ReturnValue after the form closes. It is "OK" here, "Cancel" from
			// cmdCancel, and null if the form closes any other way.
			ReturnValue = "OK";
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			// Cancel closes without touching the business objects, so nothing is recalculated.
			this.ReturnValue = "Cancel";
			this.Close();
		}


		/// <summary>
		/// This returns true for every key without calling the base, so Escape, Enter and Tab get
		/// no default dialog handling. The Escape case adds nothing.
		/// </summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			bool	Result = true;
			switch(keyData)
			{
				case Keys.Escape:
				{
					break;
				}
			}
			return Result;
		}

		public void ProgressHandler  (ABusinessObject sender, ProgressEventsArgs e) 
		{
			// This closes the dialog once the reported value reaches the maximum, e.g. 250 of 250.
			if(e.CurrentValue == e.MaxValue)
			{
				
				AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
				MessageBox.Show("The calculations are complete", "Mass Recalculate",
					System.Windows.Forms.MessageBoxButtons.OKCancel,
					System. Windows.Forms.MessageBoxIcon.Asterisk);
				Cursor.Current								= Cursors.Default;
				// Close raises FormClosing, which clears AppDesktop.oMassForm. ReturnValue is not
				// set here, so it stays null unless a button handler already set it.
				this.Close();
			}
			
		}

		private void MassRecalculateForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Drops the global reference so it never points at a closed form.
			AppDesktop.oMassForm = null;
		}
		#endregion		

	}
}
