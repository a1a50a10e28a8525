/*
 * A dialog for disposing of an asset. It is built from the purchase price, lets the user choose a
 * complete or partial disposal, and keeps a percentage box and a dollar box in step with that
 * cost. It also masks the typed disposal date. The Dispose button checks the amounts and the date,
 * fills DisposeAmount, DisposeMethod and DisposeDate, puts the dollar amount in ReturnValue and
 * closes. After the dialog closes, the caller reads ReturnValue; -1 means Cancel or a close
 * without Dispose.
 */
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	public class AssetDispose : alveroBusinessForm
	{
		private mfields oMfields;
		private mlist oMlist;
		
		#region Windows Form Designer generated code
		
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp10;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp9;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp8;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp5;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp4;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp7;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp3;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp2;
		private MiraLix.MM.Main.Windows.Forms.mmGroupBox Percentage;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDollar;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPercentage;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnDollar;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnPercentage;
		private MiraLix.MM.Main.Windows.Forms.mmGroupBox TransferType;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnPartial;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnComplete;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp1;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtProceeds;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDisposalDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDisp11;
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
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
		/// Complete and Percentage start checked and both share boxes start disabled, so a new form
		/// is in complete-disposal mode until Partial is chosen.
		/// </summary>
		private void InitializeComponent()
		{
			lblDisp10 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp9 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp8 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp5 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp7 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			Percentage = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			txtDollar = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			txtPercentage = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			rbtnDollar = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			rbtnPercentage = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			TransferType = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			rbtnPartial = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			rbtnComplete = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
			txtDisposalDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			lblDisp1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			lblDisp11 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			txtProceeds = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			afoDisposalMethod = new FieldObject();
			Percentage.SuspendLayout();
			TransferType.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDisp10
			// 
			lblDisp10.BindingSource = null;
			lblDisp10.BindingSourceMember = null;
			lblDisp10.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp10.Location = new System.Drawing.Point(328, 184);
			lblDisp10.Name = "lblDisp10";
			lblDisp10.Size = new System.Drawing.Size(76, 13);
			lblDisp10.TabIndex = 4;
			lblDisp10.Text = "Disposal Date:";
			// 
			// lblDisp9
			// 
			lblDisp9.BindingSource = null;
			lblDisp9.BindingSourceMember = null;
			lblDisp9.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp9.Location = new System.Drawing.Point(24, 232);
			lblDisp9.Name = "lblDisp9";
			lblDisp9.Size = new System.Drawing.Size(77, 13);
			lblDisp9.TabIndex = 32;
			lblDisp9.Text = "   method used";
			// 
			// lblDisp8
			// 
			lblDisp8.BindingSource = null;
			lblDisp8.BindingSourceMember = null;
			lblDisp8.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp8.Location = new System.Drawing.Point(24, 208);
			lblDisp8.Name = "lblDisp8";
			lblDisp8.Size = new System.Drawing.Size(196, 13);
			lblDisp8.TabIndex = 31;
			lblDisp8.Text = "   any proceeds (if sold) and the disposal";
			// 
			// lblDisp5
			// 
			lblDisp5.BindingSource = null;
			lblDisp5.BindingSourceMember = null;
			lblDisp5.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp5.Location = new System.Drawing.Point(24, 152);
			lblDisp5.Name = "lblDisp5";
			lblDisp5.Size = new System.Drawing.Size(235, 13);
			lblDisp5.TabIndex = 30;
			lblDisp5.Text = "   amount of the acquisition value to be disposed";
			// 
			// lblDisp4
			// 
			lblDisp4.BindingSource = null;
			lblDisp4.BindingSourceMember = null;
			lblDisp4.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp4.Location = new System.Drawing.Point(24, 128);
			lblDisp4.Name = "lblDisp4";
			lblDisp4.Size = new System.Drawing.Size(236, 13);
			lblDisp4.TabIndex = 29;
			lblDisp4.Text = "   For a partial, enter either a percentage or dollar";
			// 
			// lblDisp7
			// 
			lblDisp7.BindingSource = null;
			lblDisp7.BindingSourceMember = null;
			lblDisp7.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp7.Location = new System.Drawing.Point(24, 184);
			lblDisp7.Name = "lblDisp7";
			lblDisp7.Size = new System.Drawing.Size(227, 13);
			lblDisp7.TabIndex = 28;
			lblDisp7.Text = "3. Finally, enter the date the disposal occurred,";
			// 
			// lblDisp3
			// 
			lblDisp3.BindingSource = null;
			lblDisp3.BindingSourceMember = null;
			lblDisp3.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp3.Location = new System.Drawing.Point(24, 104);
			lblDisp3.Name = "lblDisp3";
			lblDisp3.Size = new System.Drawing.Size(252, 13);
			lblDisp3.TabIndex = 26;
			lblDisp3.Text = "2. If this is a complete disposal, skip ahead to step 3";
			// 
			// lblDisp2
			// 
			lblDisp2.BindingSource = null;
			lblDisp2.BindingSourceMember = null;
			lblDisp2.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp2.Location = new System.Drawing.Point(16, 48);
			lblDisp2.Name = "lblDisp2";
			lblDisp2.Size = new System.Drawing.Size(146, 13);
			lblDisp2.TabIndex = 25;
			lblDisp2.Text = "1.  Select the type of disposal";
			// 
			// Percentage
			// 
			Percentage.BindingSource = null;
			Percentage.BindingSourceMember = null;
			Percentage.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			Percentage.Controls.Add(txtDollar);
			Percentage.Controls.Add(txtPercentage);
			Percentage.Controls.Add(rbtnDollar);
			Percentage.Controls.Add(rbtnPercentage);
			Percentage.Location = new System.Drawing.Point(312, 96);
			Percentage.Name = "Percentage";
			Percentage.Size = new System.Drawing.Size(216, 72);
			Percentage.TabIndex = 3;
			Percentage.TabStop = false;
			// 
			// txtDollar
			// 
			txtDollar.BindingSourceMember = null;
			txtDollar.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			txtDollar.Enabled = false;
			txtDollar.Location = new System.Drawing.Point(120, 40);
			txtDollar.Name = "txtDollar";
			txtDollar.Size = new System.Drawing.Size(80, 20);
			txtDollar.TabIndex = 1;
			txtDollar.TextChanged += new EventHandler(txtDollar_TextChanged);
			// 
			// txtPercentage
			// 
			txtPercentage.BindingSourceMember = null;
			txtPercentage.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			txtPercentage.Enabled = false;
			txtPercentage.Location = new System.Drawing.Point(120, 16);
			txtPercentage.Name = "txtPercentage";
			txtPercentage.Size = new System.Drawing.Size(80, 20);
			txtPercentage.TabIndex = 0;
			txtPercentage.TextChanged += new EventHandler(txtPercentage_TextChanged);
			// 
			// rbtnDollar
			// 
			rbtnDollar.BindingSource = null;
			rbtnDollar.BindingSourceMember = null;
			rbtnDollar.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			rbtnDollar.Location = new System.Drawing.Point(16, 40);
			rbtnDollar.Name = "rbtnDollar";
			rbtnDollar.Size = new System.Drawing.Size(96, 24);
			rbtnDollar.TabIndex = 0;
			rbtnDollar.Text = "Dollar Amount";
			rbtnDollar.Click += new EventHandler(rbtnDollar_Click);
			// 
			// rbtnPercentage
			// 
			rbtnPercentage.BindingSource = null;
			rbtnPercentage.BindingSourceMember = null;
			rbtnPercentage.Checked = true;
			rbtnPercentage.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			rbtnPercentage.Location = new System.Drawing.Point(16, 16);
			rbtnPercentage.Name = "rbtnPercentage";
			rbtnPercentage.Size = new System.Drawing.Size(80, 24);
			rbtnPercentage.TabIndex = 2;
			rbtnPercentage.TabStop = true;
			rbtnPercentage.Text = "Percentage";
			rbtnPercentage.Click += new EventHandler(rbtnPercentage_Click);
			// 
			// TransferType
			// 
			TransferType.BindingSource = null;
			TransferType.BindingSourceMember = null;
			TransferType.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			TransferType.Controls.Add(rbtnPartial);
			TransferType.Controls.Add(rbtnComplete);
			TransferType.Location = new System.Drawing.Point(312, 24);
			TransferType.Name = "TransferType";
			TransferType.Size = new System.Drawing.Size(216, 64);
			TransferType.TabIndex = 0;
			TransferType.TabStop = false;
			// 
			// rbtnPartial
			// 
			rbtnPartial.BindingSource = null;
			rbtnPartial.BindingSourceMember = null;
			rbtnPartial.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			rbtnPartial.Location = new System.Drawing.Point(16, 32);
			rbtnPartial.Name = "rbtnPartial";
			rbtnPartial.Size = new System.Drawing.Size(136, 24);
			rbtnPartial.TabIndex = 1;
			rbtnPartial.Text = "Partial (some portion)";
			rbtnPartial.CheckedChanged += new EventHandler(rbtnPartial_CheckedChanged);
			// 
			// rbtnComplete
			// 
			rbtnComplete.BindingSource = null;
			rbtnComplete.BindingSourceMember = null;
			rbtnComplete.Checked = true;
			rbtnComplete.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			rbtnComplete.Location = new System.Drawing.Point(16, 8);
			rbtnComplete.Name = "rbtnComplete";
			rbtnComplete.Size = new System.Drawing.Size(144, 24);
			rbtnComplete.TabIndex = 0;
			rbtnComplete.TabStop = true;
			rbtnComplete.Text = "Complete (entire 100%)";
			rbtnComplete.CheckedChanged += new EventHandler(rbtnComplete_CheckedChanged);
			// 
			// cmdCancel
			// 
			cmdCancel.BindingProperty = "";
			cmdCancel.BindingSource = null;
			cmdCancel.BindingSourceMember = null;
			cmdCancel.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			cmdCancel.FlatStyle = FlatStyle.System;
			cmdCancel.Location = new System.Drawing.Point(336, 280);
			cmdCancel.Name = "cmdCancel";
			cmdCancel.Size = new System.Drawing.Size(75, 23);
			cmdCancel.TabIndex = 9;
			cmdCancel.Text = "&Cancel";
			cmdCancel.Click += new EventHandler(cmdCancel_Click);
			// 
			// cmdOk
			// 
			cmdOk.BindingSource = null;
			cmdOk.BindingSourceMember = null;
			cmdOk.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			cmdOk.FlatStyle = FlatStyle.System;
			cmdOk.Location = new System.Drawing.Point(152, 280);
			cmdOk.Name = "cmdOk";
			cmdOk.Size = new System.Drawing.Size(75, 23);
			cmdOk.TabIndex = 8;
			cmdOk.Text = "&Dispose";
			cmdOk.Click += new EventHandler(cmdOk_Click);
			// 
			// txtDisposalDate
			// 
			txtDisposalDate.BindingSourceMember = null;
			txtDisposalDate.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			txtDisposalDate.Location = new System.Drawing.Point(432, 184);
			txtDisposalDate.Name = "txtDisposalDate";
			txtDisposalDate.Size = new System.Drawing.Size(80, 20);
			txtDisposalDate.TabIndex = 4;
			txtDisposalDate.TextChanged += new EventHandler(txtDisposalDate_TextChanged);
			// 
			// lblDisp1
			// 
			lblDisp1.BindingSource = null;
			lblDisp1.BindingSourceMember = null;
			lblDisp1.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp1.Location = new System.Drawing.Point(16, 8);
			lblDisp1.Name = "lblDisp1";
			lblDisp1.Size = new System.Drawing.Size(270, 13);
			lblDisp1.TabIndex = 19;
			lblDisp1.Text = "To dispose an asset, please perform the following steps:";
			// 
			// lblDisp11
			// 
			lblDisp11.BindingSource = null;
			lblDisp11.BindingSourceMember = null;
			lblDisp11.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			lblDisp11.Location = new System.Drawing.Point(328, 216);
			lblDisp11.Name = "lblDisp11";
			lblDisp11.Size = new System.Drawing.Size(91, 13);
			lblDisp11.TabIndex = 6;
			lblDisp11.Text = "Proceeds of Sale:";
			// 
			// txtProceeds
			// 
			txtProceeds.BindingSourceMember = null;
			txtProceeds.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			txtProceeds.Location = new System.Drawing.Point(432, 216);
			txtProceeds.Name = "txtProceeds";
			txtProceeds.Size = new System.Drawing.Size(80, 20);
			txtProceeds.TabIndex = 5;
			// 
			// afoDisposalMethod
			// 
			afoDisposalMethod.BindingSource = null;
			afoDisposalMethod.BindingSourceDisplayMember = "";
			afoDisposalMethod.BindingSourceMember = null;
			afoDisposalMethod.BindingSourceValueMember = null;
			afoDisposalMethod.BindingValueSource = null;
			afoDisposalMethod.BindingValueSourceMember = null;
			afoDisposalMethod.ControlID = new Guid("00000000-0000-0000-0000-000000000000");
			afoDisposalMethod.FieldNum = 61;
			afoDisposalMethod.Location = new System.Drawing.Point(328, 240);
			afoDisposalMethod.Name = "afoDisposalMethod";
			afoDisposalMethod.Size = new System.Drawing.Size(190, 28);
			afoDisposalMethod.TabIndex = 36;
			// 
			// AssetDispose
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 318);
			this.Controls.Add(afoDisposalMethod);
			this.Controls.Add(lblDisp11);
			this.Controls.Add(txtProceeds);
			this.Controls.Add(lblDisp10);
			this.Controls.Add(lblDisp9);
			this.Controls.Add(lblDisp8);
			this.Controls.Add(lblDisp5);
			this.Controls.Add(lblDisp4);
			this.Controls.Add(lblDisp7);
			this.Controls.Add(lblDisp3);
			this.Controls.Add(lblDisp2);
			this.Controls.Add(Percentage);
			this.Controls.Add(TransferType);
			this.Controls.Add(cmdCancel);
			this.Controls.Add(cmdOk);
			this.Controls.Add(txtDisposalDate);
			this.Controls.Add(lblDisp1);
			this.Name = "AssetDispose";
			this.Text = "Disposal";
			Percentage.ResumeLayout(false);
			Percentage.PerformLayout();
			TransferType.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
			
		}
		#endregion
		
		public AssetDispose()
		{
		}
		
		#region Properties
		/// <summary>
		/// Receives the proceeds of sale, not the disposed cost, in cmdOk_Click. If the proceeds
		/// box is empty it keeps its earlier value.
		/// </summary>
		private decimal _disposeAmount = 0;
		[DefaultValue(0), Description("dispose amount")]
		public decimal DisposeAmount
		{
			get
			{
				return _disposeAmount;
			} set
			{
				_disposeAmount = value;
			}
		}
		
		private DateTime _disposeDate = DateTime.Today;
		[DefaultValue((string)null), Description("dispose date")]
		public DateTime DisposeDate
		{
			get
			{
				return _disposeDate;
			} set
			{
				_disposeDate = value;
			}
		}
		
		private string _disposeMethod = " ";
		[DefaultValue(" "), Description("dispose method")]
		public string DisposeMethod
		{
			get
			{
				return _disposeMethod;
			} set
			{
				_disposeMethod = value;
			}
		}
		#endregion
		
		public decimal OrigCost = 0;
		public FieldObject afoDisposalMethod;
		/// <summary>
		/// Stays -1 unless Dispose succeeds, so closing the window by any other route reads as
		/// cancelled.
		/// </summary>
		public decimal ReturnValue = -1;
		/// <summary>
		/// Controls are built before their texts are set because each assignment fires a handler.
		/// Setting txtPercentage to "100" while Percentage is checked recomputes the dollar box as
		/// the full cost. The date text passes through the mask, which only changes strings of
		/// length 2 or 5.
		/// </summary>
		public AssetDispose(decimal purchasePrice)
		{
			oMfields = (mfields)RegisterBizObj(new mfields("asset"));
			oMlist = (mlist)RegisterBizObj(new mlist());
			
			InitializeComponent();
			
			OrigCost = purchasePrice;
			txtDollar.Text = purchasePrice.ToString();
			txtPercentage.Text = "100";
			txtProceeds.Text = "0";
			txtDisposalDate.Text = DateTime.Today.ToShortDateString();
		}
		
		/// <summary>
		/// Checks run in this order: dollar, then proceeds, then method, then date. A bad dollar or
		/// proceeds value returns before anything is written. txtDollar is checked even while it is
		/// disabled, since in percentage mode it holds the figure derived from the percentage.
		/// </summary>
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			string Flag = "Good";
			decimal dollar;
			if (!decimal.TryParse(txtDollar.Text, out dollar))
			{
				MessageBox.Show(txtDollar.Text + " is not a valid amount, please correct.", "Amount Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				txtDollar.Select();
				return;
			}
			
			if (txtProceeds.Text.Length > 0)
			{
				decimal proceeds;
				if (!decimal.TryParse(txtProceeds.Text, out proceeds))
				{
					MessageBox.Show(txtProceeds.Text + " is not a valid amount, please correct.", "Amount Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
					txtProceeds.Select();
					return;
				}
				DisposeAmount = proceeds;
			} 
			
			DisposeMethod = afoDisposalMethod.FieldCombo.Text;
			
			try
			{
				// On a bad date the dialog stays open with today's date restored so the user can
				// retry; the proceeds and method are already written by then.
				DisposeDate = DateTime.Parse(txtDisposalDate.Text);
			}
			catch
			{
				MessageBox.Show(txtDisposalDate.Text + " is not a valid date, please correct.", "Date Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				txtDisposalDate.Text = DateTime.Today.ToShortDateString();
				txtDisposalDate.Select();
				Flag = "Bad";
			}
			if (Flag == "Good")
			{
				ReturnValue = dollar;
				this.Close();
			}
		}
		
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			ReturnValue = -1;
			this.Close();
		}
		
		/// <summary>
		/// Only the checked option's box is editable, and only that box's TextChanged handler
		/// drives the other box.
		/// </summary>
		private void rbtnPercentage_Click(object sender, System.EventArgs e)
		{
			if (rbtnPercentage.Checked)
			{
				txtPercentage.Enabled = true;
				txtDollar.Enabled = false;
			}
		}
		
		private void rbtnDollar_Click(object sender, System.EventArgs e)
		{
			if (rbtnDollar.Checked)
			{
				txtDollar.Enabled = true;
				txtPercentage.Enabled = false;
			}
		}
		
		/// <summary>
		/// Switching to Partial always resets to percentage mode and puts focus in the percentage
		/// box.
		/// </summary>
		private void rbtnPartial_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnPartial.Checked)
			{
				rbtnPercentage.Enabled = true;
				txtPercentage.Enabled = true;
				rbtnDollar.Enabled = true;
				txtDollar.Enabled = false;
				rbtnPercentage.Checked = true;
				txtPercentage.Select();
			}
		}
		
		private void rbtnComplete_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnComplete.Checked)
			{
				// A complete disposal locks the share inputs and restores the full cost in the
				// dollar box.
				txtPercentage.Text = "100";
				txtDollar.Text = OrigCost.ToString();
				rbtnPercentage.Enabled = false;
				txtPercentage.Enabled = false;
				rbtnDollar.Enabled = false;
				txtDollar.Enabled = false;
			}
		}
		
		/// <summary>
		/// With OrigCost 2000 and percent 25, the dollar box becomes 2000 * 0.25 = 500.00. The
		/// write back into txtDollar does not loop, because its handler needs Dollar checked.
		/// </summary>
		private void txtPercentage_TextChanged(object sender, System.EventArgs e)
		{
			decimal percent;
			if (rbtnPercentage.Checked && decimal.TryParse(txtPercentage.Text, out percent))
			{
				decimal Convert = OrigCost * (percent / 100);
				Convert = decimal.Round(Convert, 2);
				txtDollar.Text = Convert.ToString();
			}
		}
		
		private void txtDollar_TextChanged(object sender, System.EventArgs e)
		{
			decimal dollar;
			// The OrigCost != 0 test keeps the division from throwing. With OrigCost 2000 and
			// dollar 500 the percentage becomes 100 * 0.25 = 25.00.
			if (rbtnDollar.Checked && OrigCost != 0 && decimal.TryParse(txtDollar.Text, out dollar))
			{
				decimal Convert = 100 * (dollar / OrigCost);
				Convert = decimal.Round(Convert, 2);
				txtPercentage.Text = Convert.ToString();
			}
		}
		
		/// <summary>
		/// Holds the previous text length so the mask runs only while the text grows; backspacing
		/// over a slash does not re-add it.
		/// </summary>
		private int lastDisposalDateLength;

		private void txtDisposalDate_TextChanged(object sender, System.EventArgs e)
		{
			// Assigning Text here re-enters this handler. The inner call sees a longer string that
			// the mask leaves alone, and the caret is then moved back to the end.
			if (txtDisposalDate.Text.Length > lastDisposalDateLength) txtDisposalDate.Text = DateInputMask(txtDisposalDate.Text);
			lastDisposalDateLength = txtDisposalDate.Text.Length;
			txtDisposalDate.SelectionStart = txtDisposalDate.Text.Length;
		}
		
		/// <summary>
		/// Adds a slash after a two-character start or a five-character start: "12" becomes "12/"
		/// and "12/31" becomes "12/31/". "1/" and "1/2/2" are left alone because a slash is already
		/// in a checked position.
		/// </summary>
		private string DateInputMask(string DateString)
		{
			int Len;
			string Result = DateString;
			
			Len = DateString.Length;
			
			if (Len == 2)
			{
				if (DateString.Substring(1, 1) != "/")
				{
					Result = DateString.Trim() + "/";
				}
			}
			if (Len == 5)
			{
				if (DateString.Substring(3, 1) != "/" & DateString.Substring(4, 1) != "/")
				{
					Result = DateString.Trim() + "/";
				}
			}
			
			return Result;
		}
	}
}
