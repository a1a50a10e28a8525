/*
 * Collects how much of an asset's purchase price to transfer, either all of it or a share given as
 * a percentage or an amount, plus a transfer date. The constructor stores the price in OrigCost,
 * and the two amount handlers use it to keep txtPercentage and txtDollar in step. Whichever box's
 * mode button is checked drives the other box. The type radio buttons enable or disable these
 * inputs, and choosing Complete resets them to 100%. The Transfer button parses the amount and
 * date into TransferAmount and TransferDate before closing, and the date box inserts slashes as
 * the user types.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Dialog for moving an asset to a new record. Callers read ReturnValue, TransferAmount and
	/// TransferDate after it closes; ReturnValue is "Transferred" only when the user confirmed with
	/// a date that parsed.
	/// </summary>
	public class AssetTransfer : System.Windows.Forms.Form
	{
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTransferDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans1;
		private MiraLix.MM.Main.Windows.Forms.mmGroupBox TransferType;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnComplete;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnPartial;
		private MiraLix.MM.Main.Windows.Forms.mmGroupBox Percentage;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnDollar;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnPercentage;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans3;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans6;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans7;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans4;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans5;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans8;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans9;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrans10;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPercentage;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDollar;
		
		private decimal _transferAmount = 0;
		[ Description("transfer amount"),
          DefaultValue(0)]
		public decimal TransferAmount
		{
			get
			{
				return _transferAmount;
			}
			set
			{
				_transferAmount = value;
			}
		}
		/// <summary>
		/// Stays at today's date unless cmdOk_Click parses the date box successfully.
		/// </summary>
		private DateTime _transferDate = System.DateTime.Today;
		[ Description("transfer date"),
          DefaultValue((string)null)]
		public System.DateTime TransferDate
		{
			get
			{
				return _transferDate;
			}
			set
			{
				_transferDate = value;
			}
		}
		public decimal OrigCost = 0;
		/// <summary>
		/// Only the handlers below change this field. After a failed Transfer click it stays "", so
		/// closing the window after that leaves neither "Cancel" nor "Transferred".
		/// </summary>
		public string ReturnValue = "Cancel";
		private System.ComponentModel.Container components = null;

		public AssetTransfer(decimal purchasePrice)
		{
			InitializeComponent();
			// OrigCost is the base for converting between percentage and amount, so it must be set
			// before either text box changes.
			OrigCost = purchasePrice;
			// The designer checks percentage mode, so the next line fires
			// txtPercentage_TextChanged. That handler replaces this text with the price rounded to
			// cents; for example, 1234.567 becomes 1234.57.
			txtDollar.Text = purchasePrice.ToString();
			// Both fields start at the full 100% share, so a complete transfer returns the whole
			// purchase price.
			txtPercentage.Text = "100.00";
			txtTransferDate.Text = System.DateTime.Today.ToShortDateString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Sets the starting state the constructor relies on: Complete and Percentage are checked,
		/// and both mode buttons and both amount boxes are disabled.
		/// </summary>
		private void InitializeComponent()
		{
			this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.txtTransferDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblTrans1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.TransferType = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbtnPartial = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnComplete = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.Percentage = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.txtDollar = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtPercentage = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.rbtnDollar = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtnPercentage = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.lblTrans2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans6 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans7 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans5 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans8 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans9 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblTrans10 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.TransferType.SuspendLayout();
			this.Percentage.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmdCancel
			// 
			this.cmdCancel.BindingProperty = "";
			this.cmdCancel.BindingSource = null;
			this.cmdCancel.BindingSourceMember = null;
			this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdCancel.Location = new System.Drawing.Point(336, 320);
			this.cmdCancel.Name = "cmdCancel";
			this.cmdCancel.Size = new System.Drawing.Size(75, 23);
			this.cmdCancel.TabIndex = 5;
			this.cmdCancel.Text = "&Cancel";
			this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
			// 
			// cmdOk
			// 
			this.cmdOk.BindingSource = null;
			this.cmdOk.BindingSourceMember = null;
			this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cmdOk.Location = new System.Drawing.Point(152, 320);
			this.cmdOk.Name = "cmdOk";
			this.cmdOk.Size = new System.Drawing.Size(75, 23);
			this.cmdOk.TabIndex = 4;
			this.cmdOk.Text = "&Transfer";
			this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
			// 
			// txtTransferDate
			// 
			this.txtTransferDate.BindingSourceMember = null;
			this.txtTransferDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtTransferDate.Format = "d";
			this.txtTransferDate.Location = new System.Drawing.Point(432, 200);
			this.txtTransferDate.Name = "txtTransferDate";
			this.txtTransferDate.Size = new System.Drawing.Size(80, 20);
			this.txtTransferDate.TabIndex = 3;
			this.txtTransferDate.TextChanged += new System.EventHandler(this.txtTransferDate_TextChanged);
			// 
			// lblTrans1
			// 
			this.lblTrans1.BindingSource = null;
			this.lblTrans1.BindingSourceMember = null;
			this.lblTrans1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans1.Location = new System.Drawing.Point(16, 8);
			this.lblTrans1.Name = "lblTrans1";
			this.lblTrans1.Size = new System.Drawing.Size(269, 13);
			this.lblTrans1.TabIndex = 4;
			this.lblTrans1.Text = "To transfer an asset, please perform the following steps:";
			// 
			// TransferType
			// 
			this.TransferType.BindingSource = null;
			this.TransferType.BindingSourceMember = null;
			this.TransferType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.TransferType.Controls.Add(this.rbtnPartial);
			this.TransferType.Controls.Add(this.rbtnComplete);
			this.TransferType.Location = new System.Drawing.Point(312, 24);
			this.TransferType.Name = "TransferType";
			this.TransferType.Size = new System.Drawing.Size(216, 64);
			this.TransferType.TabIndex = 0;
			this.TransferType.TabStop = false;
			// 
			// rbtnPartial
			// 
			this.rbtnPartial.BindingSource = null;
			this.rbtnPartial.BindingSourceMember = null;
			this.rbtnPartial.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnPartial.Location = new System.Drawing.Point(16, 32);
			this.rbtnPartial.Name = "rbtnPartial";
			this.rbtnPartial.Size = new System.Drawing.Size(136, 24);
			this.rbtnPartial.TabIndex = 1;
			this.rbtnPartial.Text = "Partial (some portion)";
			this.rbtnPartial.CheckedChanged += new System.EventHandler(this.rbtnPartial_CheckedChanged);
			// 
			// rbtnComplete
			// 
			this.rbtnComplete.BindingSource = null;
			this.rbtnComplete.BindingSourceMember = null;
			this.rbtnComplete.Checked = true;
			this.rbtnComplete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnComplete.Location = new System.Drawing.Point(16, 8);
			this.rbtnComplete.Name = "rbtnComplete";
			this.rbtnComplete.Size = new System.Drawing.Size(144, 24);
			this.rbtnComplete.TabIndex = 0;
			this.rbtnComplete.TabStop = true;
			this.rbtnComplete.Text = "Complete (entire 100%)";
			this.rbtnComplete.CheckedChanged += new System.EventHandler(this.rbtnComplete_CheckedChanged);
			// 
			// Percentage
			// 
			this.Percentage.BindingSource = null;
			this.Percentage.BindingSourceMember = null;
			this.Percentage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.Percentage.Controls.Add(this.txtDollar);
			this.Percentage.Controls.Add(this.txtPercentage);
			this.Percentage.Controls.Add(this.rbtnDollar);
			this.Percentage.Controls.Add(this.rbtnPercentage);
			this.Percentage.Location = new System.Drawing.Point(312, 104);
			this.Percentage.Name = "Percentage";
			this.Percentage.Size = new System.Drawing.Size(216, 80);
			this.Percentage.TabIndex = 1;
			this.Percentage.TabStop = false;
			// 
			// txtDollar
			// 
			this.txtDollar.BindingSourceMember = null;
			this.txtDollar.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtDollar.Enabled = false;
			this.txtDollar.Location = new System.Drawing.Point(120, 48);
			this.txtDollar.Name = "txtDollar";
			this.txtDollar.Size = new System.Drawing.Size(80, 20);
			this.txtDollar.TabIndex = 7;
			this.txtDollar.TextChanged += new System.EventHandler(this.txtDollar_TextChanged);
			// 
			// txtPercentage
			// 
			this.txtPercentage.BindingSourceMember = null;
			this.txtPercentage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtPercentage.Enabled = false;
			this.txtPercentage.Location = new System.Drawing.Point(120, 16);
			this.txtPercentage.Name = "txtPercentage";
			this.txtPercentage.Size = new System.Drawing.Size(80, 20);
			this.txtPercentage.TabIndex = 6;
			this.txtPercentage.TextChanged += new System.EventHandler(this.txtPercentage_TextChanged);
			// 
			// rbtnDollar
			// 
			this.rbtnDollar.BindingSource = null;
			this.rbtnDollar.BindingSourceMember = null;
			this.rbtnDollar.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnDollar.Enabled = false;
			this.rbtnDollar.Location = new System.Drawing.Point(16, 48);
			this.rbtnDollar.Name = "rbtnDollar";
			this.rbtnDollar.Size = new System.Drawing.Size(96, 24);
			this.rbtnDollar.TabIndex = 1;
			this.rbtnDollar.Text = "Dollar Amount";
			this.rbtnDollar.Click += new System.EventHandler(this.rbtnDollar_Click);
			// 
			// rbtnPercentage
			// 
			this.rbtnPercentage.BindingSource = null;
			this.rbtnPercentage.BindingSourceMember = null;
			this.rbtnPercentage.Checked = true;
			this.rbtnPercentage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtnPercentage.Enabled = false;
			this.rbtnPercentage.Location = new System.Drawing.Point(16, 16);
			this.rbtnPercentage.Name = "rbtnPercentage";
			this.rbtnPercentage.Size = new System.Drawing.Size(80, 24);
			this.rbtnPercentage.TabIndex = 0;
			this.rbtnPercentage.TabStop = true;
			this.rbtnPercentage.Text = "Percentage";
			this.rbtnPercentage.Click += new System.EventHandler(this.rbtnPercentage_Click);
			// 
			// lblTrans2
			// 
			this.lblTrans2.BindingSource = null;
			this.lblTrans2.BindingSourceMember = null;
			this.lblTrans2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans2.Location = new System.Drawing.Point(16, 48);
			this.lblTrans2.Name = "lblTrans2";
			this.lblTrans2.Size = new System.Drawing.Size(143, 13);
			this.lblTrans2.TabIndex = 10;
			this.lblTrans2.Text = "1.  Select the type of transfer";
			// 
			// lblTrans3
			// 
			this.lblTrans3.BindingSource = null;
			this.lblTrans3.BindingSourceMember = null;
			this.lblTrans3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans3.Location = new System.Drawing.Point(16, 104);
			this.lblTrans3.Name = "lblTrans3";
			this.lblTrans3.Size = new System.Drawing.Size(249, 13);
			this.lblTrans3.TabIndex = 11;
			this.lblTrans3.Text = "2. If this is a complete transfer, skip ahead to step 3";
			// 
			// lblTrans6
			// 
			this.lblTrans6.BindingSource = null;
			this.lblTrans6.BindingSourceMember = null;
			this.lblTrans6.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans6.Location = new System.Drawing.Point(16, 200);
			this.lblTrans6.Name = "lblTrans6";
			this.lblTrans6.Size = new System.Drawing.Size(187, 13);
			this.lblTrans6.TabIndex = 12;
			this.lblTrans6.Text = "3. Enter the date the transfer occurred";
			// 
			// lblTrans7
			// 
			this.lblTrans7.BindingSource = null;
			this.lblTrans7.BindingSourceMember = null;
			this.lblTrans7.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans7.Location = new System.Drawing.Point(16, 232);
			this.lblTrans7.Name = "lblTrans7";
			this.lblTrans7.Size = new System.Drawing.Size(232, 13);
			this.lblTrans7.TabIndex = 13;
			this.lblTrans7.Text = "4. Finally, transfer will create a new asset record";
			// 
			// lblTrans4
			// 
			this.lblTrans4.BindingSource = null;
			this.lblTrans4.BindingSourceMember = null;
			this.lblTrans4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans4.Location = new System.Drawing.Point(16, 128);
			this.lblTrans4.Name = "lblTrans4";
			this.lblTrans4.Size = new System.Drawing.Size(236, 13);
			this.lblTrans4.TabIndex = 14;
			this.lblTrans4.Text = "   For a partial, enter either a percentage or dollar";
			// 
			// lblTrans5
			// 
			this.lblTrans5.BindingSource = null;
			this.lblTrans5.BindingSourceMember = null;
			this.lblTrans5.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans5.Location = new System.Drawing.Point(16, 152);
			this.lblTrans5.Name = "lblTrans5";
			this.lblTrans5.Size = new System.Drawing.Size(243, 13);
			this.lblTrans5.TabIndex = 15;
			this.lblTrans5.Text = "   amount of the acquisition value to be transferred";
			// 
			// lblTrans8
			// 
			this.lblTrans8.BindingSource = null;
			this.lblTrans8.BindingSourceMember = null;
			this.lblTrans8.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans8.Location = new System.Drawing.Point(16, 256);
			this.lblTrans8.Name = "lblTrans8";
			this.lblTrans8.Size = new System.Drawing.Size(211, 13);
			this.lblTrans8.TabIndex = 16;
			this.lblTrans8.Text = "   You must then edit the fields changed by ";
			// 
			// lblTrans9
			// 
			this.lblTrans9.BindingSource = null;
			this.lblTrans9.BindingSourceMember = null;
			this.lblTrans9.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans9.Location = new System.Drawing.Point(16, 280);
			this.lblTrans9.Name = "lblTrans9";
			this.lblTrans9.Size = new System.Drawing.Size(69, 13);
			this.lblTrans9.TabIndex = 17;
			this.lblTrans9.Text = "   the transfer";
			// 
			// lblTrans10
			// 
			this.lblTrans10.BindingSource = null;
			this.lblTrans10.BindingSourceMember = null;
			this.lblTrans10.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTrans10.Location = new System.Drawing.Point(328, 200);
			this.lblTrans10.Name = "lblTrans10";
			this.lblTrans10.Size = new System.Drawing.Size(75, 13);
			this.lblTrans10.TabIndex = 2;
			this.lblTrans10.Text = "Transfer Date:";
			// 
			// AssetTransfer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(544, 358);
			this.Controls.Add(this.lblTrans10);
			this.Controls.Add(this.lblTrans9);
			this.Controls.Add(this.lblTrans8);
			this.Controls.Add(this.lblTrans5);
			this.Controls.Add(this.lblTrans4);
			this.Controls.Add(this.lblTrans7);
			this.Controls.Add(this.lblTrans6);
			this.Controls.Add(this.lblTrans3);
			this.Controls.Add(this.lblTrans2);
			this.Controls.Add(this.Percentage);
			this.Controls.Add(this.TransferType);
			this.Controls.Add(this.cmdCancel);
			this.Controls.Add(this.cmdOk);
			this.Controls.Add(this.txtTransferDate);
			this.Controls.Add(this.lblTrans1);
			this.Name = "AssetTransfer";
			this.Text = "Transfer";
			this.TransferType.ResumeLayout(false);
			this.Percentage.ResumeLayout(false);
			this.Percentage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			ReturnValue = "Cancel";
			Close();
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			ReturnValue = "Transferred";
			// The amount always comes from txtDollar, whichever mode set it.
			decimal DollarAmount;
			// If the amount fails to parse, the method returns before the date is checked, leaving
			// ReturnValue empty so the dialog stays open.
			if (!System.Decimal.TryParse(txtDollar.Text, out DollarAmount))
			{
				System.Windows.Forms.MessageBox.Show(txtDollar.Text + " is not a valid amount, please correct.","Amount Error", 
					System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				txtDollar.Select();
				ReturnValue = "";
				return;
			}
			// This is set even when the date then fails, so callers should check ReturnValue
			// before using it.
			TransferAmount = DollarAmount;
			try
			{
				TransferDate = System.DateTime.Parse(txtTransferDate.Text);
			}
			catch 
			{
				System.Windows.Forms.MessageBox.Show(txtTransferDate.Text + " is not a valid date, please correct.","Date Error", 
					System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Error);
				txtTransferDate.Text = System.DateTime.Today.ToShortDateString();
				txtTransferDate.Select();
				// Clearing ReturnValue keeps the dialog open after a bad date, and the date is
				// reset to today.
				ReturnValue = "";
			}
			// Only true when both the amount and the date parsed.
			if (ReturnValue == "Transferred")
			{
				Close();
			}
		}
		
		/// <summary>
		/// Bound to Click rather than CheckedChanged, so setting Checked in code does not run this
		/// handler.
		/// </summary>
		private void rbtnPercentage_Click(object sender, System.EventArgs e)
		{
			if (rbtnPercentage.Checked == true)
			{
				txtPercentage.Enabled = true;
				txtDollar.Enabled = false;
			}
		}

		private void rbtnDollar_Click(object sender, System.EventArgs e)
		{
			if (rbtnDollar.Checked == true)
			{
				txtDollar.Enabled = true;
				txtPercentage.Enabled = false;
			}
		}

		private void rbtnPartial_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnPartial.Checked == true)
			{
				rbtnPercentage.Enabled = true;
				txtPercentage.Enabled = true;
				rbtnDollar.Enabled = true;
				txtDollar.Enabled = false;
				// Setting Checked does not raise Click, which is why the box enabling is done by
				// hand just above.
				rbtnPercentage.Checked = true;
				txtPercentage.Select();
			}
		}

		private void rbtnComplete_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rbtnComplete.Checked == true)
			{
				rbtnPercentage.Enabled = false;
				txtPercentage.Enabled = false;
				rbtnDollar.Enabled = false;
				txtDollar.Enabled = false;
				txtPercentage.Text = "100.00";
				// This runs after the percentage assignment, whose handler may already have
				// written a rounded amount. This line overwrites that with the unrounded OrigCost.
				txtDollar.Text = OrigCost.ToString();
			}
		}

		private void txtPercentage_TextChanged(object sender, System.EventArgs e)
		{
			decimal PercentageValue;
			if (rbtnPercentage.Checked == true && decimal.TryParse(txtPercentage.Text, out PercentageValue))
			{
				// Rounds to cents. For example, a cost of 1234.56 at 25% gives 308.64. Writing
				// txtDollar fires its handler, but that handler does nothing while percentage mode
				// is checked, so the two boxes never loop.
				decimal TemporaryDecimalValue = System.Math.Round(OrigCost * (PercentageValue / 100),2);
				txtDollar.Text = TemporaryDecimalValue.ToString();
			}
		}

		private void txtDollar_TextChanged(object sender, System.EventArgs e)
		{
			decimal DollarValue;
			// A zero OrigCost skips the conversion rather than dividing by zero. For example, 500
			// of 2000 gives 25.
			if (rbtnDollar.Checked == true && OrigCost != 0 && decimal.TryParse(txtDollar.Text, out DollarValue))
			{
				// The result is not rounded, so 1 of 3 fills txtPercentage with a long decimal
				// fraction.
				decimal TemporaryDecimalValue = 100 * (DollarValue / OrigCost);
				txtPercentage.Text = TemporaryDecimalValue.ToString();
			}
		}

		/// <summary>
		/// Starts at 0. The mask only runs when the text grows, so deleting back over a slash does
		/// not put it back.
		/// </summary>
		private int lastTransferDateLength;

		private void txtTransferDate_TextChanged(object sender, System.EventArgs e)
		{
			// Setting Text re-enters this handler. The new length of 3 or 6 matches no rule, so it
			// stops. The caret is moved because setting Text resets it.
			if (txtTransferDate.Text.Length > lastTransferDateLength) txtTransferDate.Text = DateInputMask(txtTransferDate.Text);
			lastTransferDateLength = txtTransferDate.Text.Length;
			txtTransferDate.SelectionStart = txtTransferDate.Text.Length;
		}
		private string DateInputMask(string DateString)
		{
			int StringLength;
			string rtStr = DateString;

			StringLength = DateString.Length;
			if (StringLength == 2)
			{
				// "12" becomes "12/", while "1/" is left unchanged.
				if (DateString.Substring(1,1) != @"/")
				{
					rtStr = DateString.Trim() + "/";
				}
			}
			// The check skips the text when a slash sits at either of the last two positions, as
			// in "12/3/" or "1/23/".
			if (StringLength == 5)
			{
				// "12/31" becomes "12/31/".
				if ((DateString.Substring(3,1) != @"/") & (DateString.Substring(4,1) != @"/"))
				{
					rtStr = DateString.Trim() + @"/";
				}
			}
			return rtStr;
		}
	}
}
