/*
 * Shows an asset's transferred date and amount in two text boxes so the user can confirm clearing
 * them. The two-argument constructor builds the controls and fills the boxes. Proceed parses the
 * boxes into TransferDate and TransferAmount, sets ReturnValue and closes the form. Cancel closes
 * the form without touching either value.
 */
#region using

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

#endregion

namespace ALVERO.Briravel.Windows.Forms
{
	public class AssetUntransferForm : Form
	{
		[DefaultValue(0), Description("transfer amount")]
		public decimal? TransferAmount
		{
			get { return _transferAmount; }
			set { _transferAmount = value; }
		}

		[DefaultValue((string)null), Description("transfer date")]
		public DateTime? TransferDate
		{
			get { return _transferDate; }
			set { _transferDate = value; }
		}

		/// <summary>
		/// Until Proceed assigns them, these keep 0 and null, so a cancelled dialog reports a zero
		/// amount and no date.
		/// </summary>
		private decimal? _transferAmount = 0;
		private DateTime? _transferDate = null;

		/// <summary>
		/// Callers read this after the form closes. Only Proceed changes it, so closing the form
		/// any other way leaves "Cancel".
		/// </summary>
		public string ReturnValue = "Cancel";

		private IContainer components = null;
		private mmLabel lblTransDate;
		private mmLabel lblTrans3;
		private mmLabel lblTrans2;
		private mmButtonCancel cmdCancel;
		private mmButton cmdOk;
		private mmTextBox txtTransferDate;
		private mmLabel lblTrans1;
		private mmLabel lblTrans4;
		private mmLabel lblTransAmt;
		private mmTextBox txtTransferAmount;

		#region Public
        /// <summary>
        /// Builds no controls, because only the two-argument constructor calls InitializeComponent.
        /// </summary>
        public AssetUntransferForm()
        {
        }

        public AssetUntransferForm(DateTime? dDate, decimal? nAmount)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // A null argument shows as an empty box, which cmdOk_Click maps back to no date and a
            // zero amount.
            txtTransferDate.Text = dDate.ToString();
            txtTransferAmount.Text = nAmount.ToString();
        }
		#endregion

		#region Event Handlers

		private void cmdOk_Click(object sender, EventArgs e)
		{
            // ReturnValue is set before parsing, so if a Parse throws, it already reads
            // "Untransferred" while the form stays open.
            ReturnValue = "Untransferred";
            string sDate = txtTransferDate.Text;
            // A blank or whitespace-only box means no date. Other text is parsed with the current
            // culture and throws if it is not a date.
            if (sDate.Trim().Length == 0)
		        TransferDate = null;
            else
                TransferDate = DateTime.Parse(sDate);

            string sAmount = txtTransferAmount.Text;
            // A blank amount becomes zero rather than null.
            if (sAmount.Trim().Length == 0)
                TransferAmount = 0;
            else
                TransferAmount = decimal.Parse(sAmount);

            // Closing comes last so a caller reading the properties afterwards sees both parsed
            // values.
            this.Close();		    
		}

		private void cmdCancel_Click(object sender, EventArgs e)
        {
            ReturnValue = "Cancel";
            this.Close();
		}
		#endregion

		#region Infrastructure

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so it stays null here and only the
			// base class disposes the controls.
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: the two text boxes take tab stops 0 and 1, so focus starts on the date,
		/// then moves to the amount, Proceed and Cancel.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblTransDate = new mmLabel();
            this.lblTrans3 = new mmLabel();
            this.lblTrans2 = new mmLabel();
            this.cmdCancel = new mmButtonCancel();
            this.cmdOk = new mmButton();
            this.txtTransferDate = new mmTextBox();
            this.lblTrans1 = new mmLabel();
            this.lblTrans4 = new mmLabel();
            this.lblTransAmt = new mmLabel();
            this.txtTransferAmount = new mmTextBox();
            this.SuspendLayout();
            // 
            // lblTransDate
            // 
            this.lblTransDate.BindingSource = null;
            this.lblTransDate.BindingSourceMember = null;
            this.lblTransDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTransDate.Location = new System.Drawing.Point(32, 139);
            this.lblTransDate.Name = "lblTransDate";
            this.lblTransDate.Size = new System.Drawing.Size(90, 13);
            this.lblTransDate.TabIndex = 25;
            this.lblTransDate.Text = "Transferred Date:";
            // 
            // lblTrans3
            // 
            this.lblTrans3.BindingSource = null;
            this.lblTrans3.BindingSourceMember = null;
            this.lblTrans3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTrans3.Location = new System.Drawing.Point(32, 71);
            this.lblTrans3.Name = "lblTrans3";
            this.lblTrans3.Size = new System.Drawing.Size(197, 13);
            this.lblTrans3.TabIndex = 24;
            this.lblTrans3.Text = "1. Clear the transferred date and amount";
            // 
            // lblTrans2
            // 
            this.lblTrans2.BindingSource = null;
            this.lblTrans2.BindingSourceMember = null;
            this.lblTrans2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTrans2.Location = new System.Drawing.Point(13, 40);
            this.lblTrans2.Name = "lblTrans2";
            this.lblTrans2.Size = new System.Drawing.Size(70, 13);
            this.lblTrans2.TabIndex = 23;
            this.lblTrans2.Text = "To untransfer";
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(154, 228);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(32, 228);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "&Proceed";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // txtTransferDate
            // 
            this.txtTransferDate.BindingSourceMember = null;
            this.txtTransferDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtTransferDate.Format = "d";
            this.txtTransferDate.Location = new System.Drawing.Point(149, 136);
            this.txtTransferDate.Name = "txtTransferDate";
            this.txtTransferDate.Size = new System.Drawing.Size(80, 20);
            this.txtTransferDate.TabIndex = 0;
            // 
            // lblTrans1
            // 
            this.lblTrans1.BindingSource = null;
            this.lblTrans1.BindingSourceMember = null;
            this.lblTrans1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTrans1.Location = new System.Drawing.Point(13, 10);
            this.lblTrans1.Name = "lblTrans1";
            this.lblTrans1.Size = new System.Drawing.Size(145, 13);
            this.lblTrans1.TabIndex = 19;
            this.lblTrans1.Text = "This asset was transferred to ";
            // 
            // lblTrans4
            // 
            this.lblTrans4.BindingSource = null;
            this.lblTrans4.BindingSourceMember = null;
            this.lblTrans4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTrans4.Location = new System.Drawing.Point(31, 101);
            this.lblTrans4.Name = "lblTrans4";
            this.lblTrans4.Size = new System.Drawing.Size(188, 13);
            this.lblTrans4.TabIndex = 26;
            this.lblTrans4.Text = "2. Click the Proceed button to process";
            // 
            // lblTransAmt
            // 
            this.lblTransAmt.BindingSource = null;
            this.lblTransAmt.BindingSourceMember = null;
            this.lblTransAmt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTransAmt.Location = new System.Drawing.Point(32, 168);
            this.lblTransAmt.Name = "lblTransAmt";
            this.lblTransAmt.Size = new System.Drawing.Size(103, 13);
            this.lblTransAmt.TabIndex = 28;
            this.lblTransAmt.Text = "Transferred Amount:";
            // 
            // txtTransferAmount
            // 
            this.txtTransferAmount.BindingSourceMember = null;
            this.txtTransferAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtTransferAmount.Format = "d";
            this.txtTransferAmount.Location = new System.Drawing.Point(149, 166);
            this.txtTransferAmount.Name = "txtTransferAmount";
            this.txtTransferAmount.Size = new System.Drawing.Size(80, 20);
            this.txtTransferAmount.TabIndex = 1;
            // 
            // AssetUntransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(264, 268);
            this.Controls.Add(this.lblTransAmt);
            this.Controls.Add(this.txtTransferAmount);
            this.Controls.Add(this.lblTrans4);
            this.Controls.Add(this.lblTransDate);
            this.Controls.Add(this.lblTrans3);
            this.Controls.Add(this.lblTrans2);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.txtTransferDate);
            this.Controls.Add(this.lblTrans1);
            this.Name = "AssetUntransferForm";
            this.Text = "Transfer Maintenance";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
