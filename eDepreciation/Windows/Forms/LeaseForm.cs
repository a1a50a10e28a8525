/*
 * Lets the user edit the lease data of the asset whose id is held in the Business.appSettings
 * class. The constructor loads that asset's lease through a Lease business object registered as
 * the form's primary one, or starts a new row with defaults. The four combo boxes are copied from
 * the entity when the form opens and copied back when the user saves. The three date boxes share
 * DateInputMask, which adds slashes as the user types. Each box keeps its own last text length, so
 * a slash is added only when the text grows.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	public class LeaseForm : mmBusinessForm
	{
		public LeaseForm() 
		{
            // oLease has to exist before the lease is loaded on the next lines and before any
            // entity field is written.
            oLease = (Business.Lease)RegisterPrimaryBizObj(new Business.Lease());

			InitializeComponent();

            // The dataset is kept only so its row count can decide whether a new row is needed.
            // The values themselves are read through oLease.Entity.
            dsLease = oLease.GetAssetLease(ALVERO.Briravel.Business.appSettings.Assetid);

            // With no lease row for the asset, a new row is started: the dates are set to today,
            // amounts and term to zero, plus default type values matching the combo items.
            if (dsLease.Tables[0].Rows.Count == 0)
            {
                oLease.NewRow();
                oLease.Entity.assetid = Convert.ToInt64(Business.appSettings.Assetid);
                oLease.Entity.Client_Id = Business.appSettings.ClientId;
                oLease.Entity.leasetype = "Operating";
                oLease.Entity.opncldend = "Open";
                oLease.Entity.lessee = "Lessee";
                oLease.Entity.contract = DateTime.Today.Date;
                oLease.Entity.expiration = DateTime.Today.Date;
                oLease.Entity.optiondate = DateTime.Today.Date;
                oLease.Entity.trmmonths = 0;
                oLease.Entity.monthlyfee = 0;
                oLease.Entity.purchase = 0;
                oLease.Entity.cntrctint = 0;
                oLease.Entity.maintenanc = 0;
                oLease.Entity.frequency = "Monthly";
                oLease.Entity.totalcontr = 0;
            }
            // The lease type combo has no data binding, so its text is copied from the entity
            // by hand, for a new row as for a stored one.
            cboLeaseType.Text = oLease.Entity.leasetype;
            cboOpen.Text = oLease.Entity.opncldend;
            cboLessee.Text = oLease.Entity.lessee;
            cboFrequency.Text = oLease.Entity.frequency;

            this.Text = "Lease Maintenance - System Asset Number: " + Business.appSettings.Assetid.ToString();
		}

        private void InitializeComponent()
        {
            this.cboLeaseType = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblLeaseType = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtDescription = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.cboLessee = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblLessee = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboOpen = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblOpen = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboFrequency = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblFrequency = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblContract = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtContract = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblExpiration = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtExpiration = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblOption = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtOption = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblTerm = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.mmTextBox4 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblPurchase = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtPurchase = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblMaintenance = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtMaintenance = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblLeaseFee = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtLeaseFee = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblInterest = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtInterest = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblTotal = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtTotal = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.SuspendLayout();
            // 
            // cboLeaseType
            // 
            this.cboLeaseType.AutoDisabledList = false;
            this.cboLeaseType.AutoDisabledValue = false;
            this.cboLeaseType.BindingSource = null;
            this.cboLeaseType.BindingSourceDisplayMember = null;
            this.cboLeaseType.BindingSourceValueMember = null;
            this.cboLeaseType.BindingValueSource = null;
            this.cboLeaseType.BindingValueSourceMember = null;
            this.cboLeaseType.ControlID = new System.Guid("a0a4fcf2-5009-486b-b7c8-ec09ccc0b189");
            this.cboLeaseType.Items.AddRange(new object[] {
            "Operating",
            "Sales",
            "Direct Financing",
            "Capital",
            "Miscellaneous"});
            this.cboLeaseType.Location = new System.Drawing.Point(126, 57);
            this.cboLeaseType.Name = "cboLeaseType";
            this.cboLeaseType.Size = new System.Drawing.Size(146, 21);
            this.cboLeaseType.TabIndex = 1;
            this.cboLeaseType.SelectedIndexChanged += new System.EventHandler(this.cboLeaseType_SelectedIndexChanged);
            // 
            // lblLeaseType
            // 
            this.lblLeaseType.BindingSource = null;
            this.lblLeaseType.BindingSourceMember = null;
            this.lblLeaseType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLeaseType.Location = new System.Drawing.Point(32, 60);
            this.lblLeaseType.Name = "lblLeaseType";
            this.lblLeaseType.Size = new System.Drawing.Size(63, 13);
            this.lblLeaseType.TabIndex = 12;
            this.lblLeaseType.Text = "Lease Type";
            // 
            // lblDescription
            // 
            this.lblDescription.BindingSource = null;
            this.lblDescription.BindingSourceMember = null;
            this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDescription.Location = new System.Drawing.Point(32, 15);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "Description";
            // 
            // txtDescription
            // 
            this.txtDescription.BindingSource = "Lease";
            this.txtDescription.BindingSourceMember = "lsdescr";
            this.txtDescription.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtDescription.Location = new System.Drawing.Point(126, 12);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(338, 20);
            this.txtDescription.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(389, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BindingProperty = "";
            this.btnSave.BindingSource = null;
            this.btnSave.BindingSourceMember = null;
            this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(277, 403);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboLessee
            // 
            this.cboLessee.AutoDisabledList = false;
            this.cboLessee.AutoDisabledValue = false;
            this.cboLessee.BindingSource = null;
            this.cboLessee.BindingSourceDisplayMember = null;
            this.cboLessee.BindingSourceValueMember = null;
            this.cboLessee.BindingValueSource = null;
            this.cboLessee.BindingValueSourceMember = "lessee";
            this.cboLessee.ControlID = new System.Guid("a0a4fcf2-5009-486b-b7c8-ec09ccc0b189");
            this.cboLessee.Items.AddRange(new object[] {
            "Lessee",
            "Lessor"});
            this.cboLessee.Location = new System.Drawing.Point(126, 97);
            this.cboLessee.Name = "cboLessee";
            this.cboLessee.Size = new System.Drawing.Size(146, 21);
            this.cboLessee.TabIndex = 2;
            // 
            // lblLessee
            // 
            this.lblLessee.BindingSource = null;
            this.lblLessee.BindingSourceMember = null;
            this.lblLessee.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLessee.Location = new System.Drawing.Point(32, 100);
            this.lblLessee.Name = "lblLessee";
            this.lblLessee.Size = new System.Drawing.Size(77, 13);
            this.lblLessee.TabIndex = 16;
            this.lblLessee.Text = "Lessee/Lessor";
            // 
            // cboOpen
            // 
            this.cboOpen.AutoDisabledList = false;
            this.cboOpen.AutoDisabledValue = false;
            this.cboOpen.BindingSource = null;
            this.cboOpen.BindingSourceDisplayMember = null;
            this.cboOpen.BindingSourceValueMember = null;
            this.cboOpen.BindingValueSource = null;
            this.cboOpen.BindingValueSourceMember = "opncldend";
            this.cboOpen.ControlID = new System.Guid("a0a4fcf2-5009-486b-b7c8-ec09ccc0b189");
            this.cboOpen.Items.AddRange(new object[] {
            "Open",
            "Closed"});
            this.cboOpen.Location = new System.Drawing.Point(126, 137);
            this.cboOpen.Name = "cboOpen";
            this.cboOpen.Size = new System.Drawing.Size(146, 21);
            this.cboOpen.TabIndex = 3;
            // 
            // lblOpen
            // 
            this.lblOpen.BindingSource = null;
            this.lblOpen.BindingSourceMember = null;
            this.lblOpen.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblOpen.Location = new System.Drawing.Point(32, 140);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(92, 13);
            this.lblOpen.TabIndex = 18;
            this.lblOpen.Text = "Open/Closed End";
            // 
            // cboFrequency
            // 
            this.cboFrequency.AutoDisabledList = false;
            this.cboFrequency.AutoDisabledValue = false;
            this.cboFrequency.BindingSource = null;
            this.cboFrequency.BindingSourceDisplayMember = null;
            this.cboFrequency.BindingSourceValueMember = null;
            this.cboFrequency.BindingValueSource = null;
            this.cboFrequency.BindingValueSourceMember = "frequency";
            this.cboFrequency.ControlID = new System.Guid("a0a4fcf2-5009-486b-b7c8-ec09ccc0b189");
            this.cboFrequency.Items.AddRange(new object[] {
            "Annual",
            "Semi Annual",
            "Monthly",
            "Quarterly"});
            this.cboFrequency.Location = new System.Drawing.Point(129, 350);
            this.cboFrequency.Name = "cboFrequency";
            this.cboFrequency.Size = new System.Drawing.Size(77, 21);
            this.cboFrequency.TabIndex = 8;
            // 
            // lblFrequency
            // 
            this.lblFrequency.BindingSource = null;
            this.lblFrequency.BindingSourceMember = null;
            this.lblFrequency.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblFrequency.Location = new System.Drawing.Point(35, 354);
            this.lblFrequency.Name = "lblFrequency";
            this.lblFrequency.Size = new System.Drawing.Size(57, 13);
            this.lblFrequency.TabIndex = 20;
            this.lblFrequency.Text = "Frequency";
            // 
            // lblContract
            // 
            this.lblContract.BindingSource = null;
            this.lblContract.BindingSourceMember = null;
            this.lblContract.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblContract.Location = new System.Drawing.Point(32, 194);
            this.lblContract.Name = "lblContract";
            this.lblContract.Size = new System.Drawing.Size(73, 13);
            this.lblContract.TabIndex = 22;
            this.lblContract.Text = "Contract Date";
            // 
            // txtContract
            // 
            this.txtContract.BindingSource = "Lease";
            this.txtContract.BindingSourceMember = "contract";
            this.txtContract.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtContract.Format = "d";
            this.txtContract.Location = new System.Drawing.Point(126, 191);
            this.txtContract.Name = "txtContract";
            this.txtContract.Size = new System.Drawing.Size(80, 20);
            this.txtContract.TabIndex = 4;
            this.txtContract.TextChanged += new System.EventHandler(this.txtContract_TextChanged);
            // 
            // lblExpiration
            // 
            this.lblExpiration.BindingSource = null;
            this.lblExpiration.BindingSourceMember = null;
            this.lblExpiration.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExpiration.Location = new System.Drawing.Point(32, 234);
            this.lblExpiration.Name = "lblExpiration";
            this.lblExpiration.Size = new System.Drawing.Size(79, 13);
            this.lblExpiration.TabIndex = 24;
            this.lblExpiration.Text = "Expiration Date";
            // 
            // txtExpiration
            // 
            this.txtExpiration.BindingSource = "Lease";
            this.txtExpiration.BindingSourceMember = "expiration";
            this.txtExpiration.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtExpiration.Format = "d";
            this.txtExpiration.Location = new System.Drawing.Point(126, 231);
            this.txtExpiration.Name = "txtExpiration";
            this.txtExpiration.Size = new System.Drawing.Size(80, 20);
            this.txtExpiration.TabIndex = 5;
            this.txtExpiration.TextChanged += new System.EventHandler(this.txtExpiration_TextChanged);
            // 
            // lblOption
            // 
            this.lblOption.BindingSource = null;
            this.lblOption.BindingSourceMember = null;
            this.lblOption.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblOption.Location = new System.Drawing.Point(32, 274);
            this.lblOption.Name = "lblOption";
            this.lblOption.Size = new System.Drawing.Size(64, 13);
            this.lblOption.TabIndex = 26;
            this.lblOption.Text = "Option Date";
            // 
            // txtOption
            // 
            this.txtOption.BindingSource = "Lease";
            this.txtOption.BindingSourceMember = "optiondate";
            this.txtOption.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtOption.Format = "d";
            this.txtOption.Location = new System.Drawing.Point(126, 271);
            this.txtOption.Name = "txtOption";
            this.txtOption.Size = new System.Drawing.Size(80, 20);
            this.txtOption.TabIndex = 6;
            this.txtOption.TextChanged += new System.EventHandler(this.txtOption_TextChanged);
            // 
            // lblTerm
            // 
            this.lblTerm.BindingSource = null;
            this.lblTerm.BindingSourceMember = null;
            this.lblTerm.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTerm.Location = new System.Drawing.Point(32, 314);
            this.lblTerm.Name = "lblTerm";
            this.lblTerm.Size = new System.Drawing.Size(81, 13);
            this.lblTerm.TabIndex = 28;
            this.lblTerm.Text = "Term In Months";
            // 
            // mmTextBox4
            // 
            this.mmTextBox4.BindingSource = "Lease";
            this.mmTextBox4.BindingSourceMember = "trmmonths";
            this.mmTextBox4.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.mmTextBox4.Location = new System.Drawing.Point(126, 311);
            this.mmTextBox4.Name = "mmTextBox4";
            this.mmTextBox4.Size = new System.Drawing.Size(80, 20);
            this.mmTextBox4.TabIndex = 7;
            // 
            // lblPurchase
            // 
            this.lblPurchase.BindingSource = null;
            this.lblPurchase.BindingSourceMember = null;
            this.lblPurchase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPurchase.Location = new System.Drawing.Point(274, 194);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(91, 13);
            this.lblPurchase.TabIndex = 30;
            this.lblPurchase.Text = "Purchase Amount";
            // 
            // txtPurchase
            // 
            this.txtPurchase.BindingSource = "Lease";
            this.txtPurchase.BindingSourceMember = "purchase";
            this.txtPurchase.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtPurchase.Format = "c";
            this.txtPurchase.Location = new System.Drawing.Point(384, 191);
            this.txtPurchase.Name = "txtPurchase";
            this.txtPurchase.Size = new System.Drawing.Size(80, 20);
            this.txtPurchase.TabIndex = 9;
            // 
            // lblMaintenance
            // 
            this.lblMaintenance.BindingSource = null;
            this.lblMaintenance.BindingSourceMember = null;
            this.lblMaintenance.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblMaintenance.Location = new System.Drawing.Point(274, 235);
            this.lblMaintenance.Name = "lblMaintenance";
            this.lblMaintenance.Size = new System.Drawing.Size(90, 13);
            this.lblMaintenance.TabIndex = 32;
            this.lblMaintenance.Text = "Maintenance Fee";
            // 
            // txtMaintenance
            // 
            this.txtMaintenance.BindingSource = "Lease";
            this.txtMaintenance.BindingSourceMember = "maintenanc";
            this.txtMaintenance.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtMaintenance.Format = "c";
            this.txtMaintenance.Location = new System.Drawing.Point(384, 232);
            this.txtMaintenance.Name = "txtMaintenance";
            this.txtMaintenance.Size = new System.Drawing.Size(80, 20);
            this.txtMaintenance.TabIndex = 10;
            // 
            // lblLeaseFee
            // 
            this.lblLeaseFee.BindingSource = null;
            this.lblLeaseFee.BindingSourceMember = null;
            this.lblLeaseFee.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLeaseFee.Location = new System.Drawing.Point(274, 275);
            this.lblLeaseFee.Name = "lblLeaseFee";
            this.lblLeaseFee.Size = new System.Drawing.Size(57, 13);
            this.lblLeaseFee.TabIndex = 34;
            this.lblLeaseFee.Text = "Lease Fee";
            // 
            // txtLeaseFee
            // 
            this.txtLeaseFee.BindingSource = "Lease";
            this.txtLeaseFee.BindingSourceMember = "monthlyfee";
            this.txtLeaseFee.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtLeaseFee.Format = "c";
            this.txtLeaseFee.Location = new System.Drawing.Point(384, 272);
            this.txtLeaseFee.Name = "txtLeaseFee";
            this.txtLeaseFee.Size = new System.Drawing.Size(80, 20);
            this.txtLeaseFee.TabIndex = 11;
            // 
            // lblInterest
            // 
            this.lblInterest.BindingSource = null;
            this.lblInterest.BindingSourceMember = null;
            this.lblInterest.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblInterest.Location = new System.Drawing.Point(274, 314);
            this.lblInterest.Name = "lblInterest";
            this.lblInterest.Size = new System.Drawing.Size(85, 13);
            this.lblInterest.TabIndex = 36;
            this.lblInterest.Text = "Contract Interest";
            // 
            // txtInterest
            // 
            this.txtInterest.BindingSource = "Lease";
            this.txtInterest.BindingSourceMember = "cntrctint";
            this.txtInterest.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtInterest.Format = "c";
            this.txtInterest.Location = new System.Drawing.Point(384, 311);
            this.txtInterest.Name = "txtInterest";
            this.txtInterest.Size = new System.Drawing.Size(80, 20);
            this.txtInterest.TabIndex = 12;
            // 
            // lblTotal
            // 
            this.lblTotal.BindingSource = null;
            this.lblTotal.BindingSourceMember = null;
            this.lblTotal.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTotal.Location = new System.Drawing.Point(274, 354);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(74, 13);
            this.lblTotal.TabIndex = 38;
            this.lblTotal.Text = "Total Contract";
            // 
            // txtTotal
            // 
            this.txtTotal.BindingSource = "Lease";
            this.txtTotal.BindingSourceMember = "totalcontr";
            this.txtTotal.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
            this.txtTotal.Format = "c";
            this.txtTotal.Location = new System.Drawing.Point(384, 351);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.Size = new System.Drawing.Size(80, 20);
            this.txtTotal.TabIndex = 13;
            // 
            // LeaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(486, 444);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.txtTotal);
            this.Controls.Add(this.lblInterest);
            this.Controls.Add(this.txtInterest);
            this.Controls.Add(this.lblLeaseFee);
            this.Controls.Add(this.txtLeaseFee);
            this.Controls.Add(this.lblMaintenance);
            this.Controls.Add(this.txtMaintenance);
            this.Controls.Add(this.lblPurchase);
            this.Controls.Add(this.txtPurchase);
            this.Controls.Add(this.lblTerm);
            this.Controls.Add(this.mmTextBox4);
            this.Controls.Add(this.lblOption);
            this.Controls.Add(this.txtOption);
            this.Controls.Add(this.lblExpiration);
            this.Controls.Add(this.txtExpiration);
            this.Controls.Add(this.lblContract);
            this.Controls.Add(this.txtContract);
            this.Controls.Add(this.cboFrequency);
            this.Controls.Add(this.lblFrequency);
            this.Controls.Add(this.cboOpen);
            this.Controls.Add(this.lblOpen);
            this.Controls.Add(this.cboLessee);
            this.Controls.Add(this.lblLessee);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cboLeaseType);
            this.Controls.Add(this.lblLeaseType);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.txtDescription);
            this.Name = "LeaseForm";
            this.Text = "Lease";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
            // The combo boxes' display text, such as "Operating", is written into the entity just
            // before the save. New rows start with the same display values.
            oLease.Entity.leasetype = cboLeaseType.Text;
            oLease.Entity.opncldend = cboOpen.Text;
            oLease.Entity.lessee = cboLessee.Text;
            oLease.Entity.frequency = cboFrequency.Text;
            // The form closes only when the save button reports RulesPassed. Any other result
            // leaves it open with the user's entries in place, so they can be corrected.
            if (btnSave.Result == MiraLix.MM.Main.Business.mmSaveDataResult.RulesPassed)
            {
                this.Close();
            }
		}

		private ALVERO.Briravel.Business.Lease oLease;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboLeaseType;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblLeaseType;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDescription;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDescription;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboLessee;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblLessee;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboOpen;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblOpen;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboFrequency;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblFrequency;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblContract;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtContract;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblExpiration;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtExpiration;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblOption;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtOption;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTerm;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox mmTextBox4;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblPurchase;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPurchase;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMaintenance;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtMaintenance;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblLeaseFee;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtLeaseFee;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblInterest;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtInterest;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTotal;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTotal;
		private System.Data.DataSet dsLease;
		/// <summary>
		/// These hold the text length from the previous TextChanged of each date box and start at
		/// zero. Comparing against them tells typing (the text grows) apart from deleting, so
		/// backspacing over a slash does not put it straight back.
		/// </summary>
		private int lastContractLength;
		private int lastExpirationLength;
		private int lastOptionLength;
		
		private void txtContract_TextChanged(object sender, System.EventArgs e)
		{
            // Setting Text here raises TextChanged again before the length is saved. The nested
            // call passes the longer text to DateInputMask, and at length 3 or 6 it comes back
            // unchanged. For example, typing "12" becomes "12/", and the nested call sees "12/"
            // and keeps it.
            if (txtContract.Text.Length > lastContractLength) txtContract.Text = DateInputMask(txtContract.Text);
            lastContractLength = txtContract.Text.Length;
            // Setting Text moves the caret, so it is put back at the end for typing to continue.
            txtContract.SelectionStart = txtContract.Text.Length;
		}

		private void txtExpiration_TextChanged(object sender, System.EventArgs e)
		{
            if (txtExpiration.Text.Length > lastExpirationLength) txtExpiration.Text = DateInputMask(txtExpiration.Text);
            lastExpirationLength = txtExpiration.Text.Length;
            txtExpiration.SelectionStart = txtExpiration.Text.Length;
		}

		private void txtOption_TextChanged(object sender, System.EventArgs e)
		{
            if (txtOption.Text.Length > lastOptionLength) txtOption.Text = DateInputMask(txtOption.Text);
            lastOptionLength = txtOption.Text.Length;
            txtOption.SelectionStart = txtOption.Text.Length;
		}

		/// <summary>
		/// Adds a slash only at lengths 2 and 5 and returns every other input as it was. For
		/// example, "12" becomes "12/" and "12/31" becomes "12/31/". "1/" is kept because its
		/// second character is already a slash. "1/5/2" is kept because its fourth character is a
		/// slash. "1 " becomes "1/", because the text is trimmed before the slash is added.
		/// </summary>
		private string DateInputMask(string DateString)
		{
			int X;
			string DateOutput;

			DateOutput = DateString;
			X = DateString.Length;

			if (X == 2)
			{
				if( DateString.Substring(1,1) != "/" )
				{
					DateOutput = DateString.Trim() + "/";
				}
			}
			if (X == 5)
			{
				if( DateString.Substring(3,1) != "/" & DateString.Substring(4,1) != "/")
				{
					DateOutput = DateString.Trim() + "/";
				}
			}

			return DateOutput ;
		}

		/// <summary>
		/// The lease type reaches the entity on every selection change, as well as in the copy made
		/// at save.
		/// </summary>
		private void cboLeaseType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			oLease.Entity.leasetype = cboLeaseType.Text;
		}
	}
}
