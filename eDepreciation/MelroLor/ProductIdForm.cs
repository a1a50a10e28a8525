/*
 * A Windows form that builds, decodes and checks three-part product keys from an organization
 * name, feature check boxes, a user count and a license level, with a ProductIdRules instance
 * doing each encoding step. Generate Key draws one random value into nRandom, and each Add helper
 * encodes its piece with that value, so the helpers only give matching output after that draw.
 * Read Key and SetProductID go the other way: they call IsValidKey and then copy oRule's
 * properties back into the controls. DisplayKey shows the joined key plus one spelled-out line per
 * character in the tall side text box. Two check-box handlers keep CIP Budget checked only while
 * Construction In Progress is checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.MelroLor;

namespace ALVERO.Briravel.MelroLor
{

	public class ProductIdForm : mmBusinessForm
	{

		#region Windows Designer Generated variables and controls

		private mmLabel lblProductID;
		private mmLabel mmLabel2;
		private mmTextBox txtProdID1;
		private mmCheckBox chkSecurity;
		private mmTextBox txtProdID2;
		private mmTextBox txtProdID3;
		private mmCheckBox chkExpense;
		private mmCheckBox chkAP;
		private mmCheckBox chkLeased;
		/// <summary>
		/// Hidden, but its Checked state is still encoded as one bit of the first feature group and
		/// restored by Read Key.
		/// </summary>
		private mmCheckBox mmCheckBox5;
		private mmCheckBox chkState;
		private mmCheckBox chkCipBudget;
		private mmCheckBox chkBarCode;
		private mmCheckBox chkConstruction;
		private mmCheckBox chkCurrency;
		private mmCheckBox mmCheckBox11;
		private mmCheckBox mmCheckBox12;
		private mmCheckBox chkUnits;
		private mmCheckBox chk445;
		private mmCheckBox chkGl;
		private mmButton cmdClose;
		private mmTextBox txtCompany;
		private mmLabel mmLabel1;
		private mmLabel mmLabel3;
		private mmButton cmdGenerateKey;
		private mmButton cmdReadKey;
		private mmButton cmdClearSelections;
		/// <summary>
		/// Maximum is 99, so AddUserCount always gets at most two digits.
		/// </summary>
		private mmNumericUpDown nudUsers;
		private mmButton cmdValidateKey;
		private mmTextBox txtProductId;
		private mmGroupBox mmGroupBox1;
		private mmRadioButton rbLicTypeEnterprise;
		private mmRadioButton rbLicTypeStandard;
		private mmRadioButton rbLicTypeWorkgroup;
		private mmRadioButton rbLicTypeCompact;

		/// <summary>
		/// The radio buttons' Tag letters A to D match the letters AddProductLevel returns and the
		/// productLevel values cmdReadKey_Click compares against. MaxLength only limits typing, so
		/// code can still assign longer text to these boxes.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblProductID = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtProdID1 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.chkSecurity = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.txtProdID2 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtProdID3 = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.chkExpense = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkAP = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkLeased = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.mmCheckBox5 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkState = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkCipBudget = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkBarCode = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkConstruction = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkCurrency = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.mmCheckBox11 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.mmCheckBox12 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkUnits = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chk445 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkGl = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.cmdClose = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.txtCompany = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.mmLabel1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmLabel3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cmdGenerateKey = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.cmdReadKey = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.cmdClearSelections = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.nudUsers = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.cmdValidateKey = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.txtProductId = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.mmGroupBox1 = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
			this.rbLicTypeEnterprise = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbLicTypeStandard = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbLicTypeWorkgroup = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbLicTypeCompact = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.nudUsers)).BeginInit();
			this.mmGroupBox1.SuspendLayout();
			this.SuspendLayout();
			Control.ControlCollection controls = this.Controls;
			mmLabel tmploc = this.lblProductID;
			tmploc.BindingSource = null;
			tmploc.BindingSourceMember = null;
			tmploc.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc.Location = new System.Drawing.Point(44, 54);
			tmploc.Name = "lblProductID";
			tmploc.Size = new System.Drawing.Size(58, 13);
			tmploc.TabIndex = 4;
			tmploc.Text = "Product ID";
			mmLabel tmploc2 = this.mmLabel2;
			tmploc2.BindingSource = null;
			tmploc2.BindingSourceMember = null;
			tmploc2.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc2.Location = new System.Drawing.Point(423, 20);
			tmploc2.Name = "mmLabel2";
			tmploc2.Size = new System.Drawing.Size(34, 13);
			tmploc2.TabIndex = 5;
			tmploc2.Text = "Users";
			mmTextBox tmploc3 = this.txtProdID1;
			tmploc3.BindingSourceMember = null;
			tmploc3.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc3.Location = new System.Drawing.Point(106, 51);
			tmploc3.MaxLength = 5;
			tmploc3.Name = "txtProdID1";
			tmploc3.Size = new System.Drawing.Size(66, 20);
			tmploc3.TabIndex = 1;
            mmCheckBox tmploc4 = this.chkSecurity;
			tmploc4.AutoSize = true;
			tmploc4.BindingSourceMember = null;
			tmploc4.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc4.Size = new System.Drawing.Size(64, 17);
			tmploc4.Location = new System.Drawing.Point(50, 94);
			tmploc4.Name = "chkSecurity";
			tmploc4.TabIndex = 4;
			tmploc4.Text = "Security";
			tmploc4.UseVisualStyleBackColor = true;
            mmTextBox tmploc5 = this.txtProdID2;
			tmploc5.BindingSourceMember = null;
			tmploc5.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc5.Location = new System.Drawing.Point(200, 51);
			tmploc5.MaxLength = 5;
			tmploc5.Name = "txtProdID2";
			tmploc5.Size = new System.Drawing.Size(66, 20);
			tmploc5.TabIndex = 2;
            mmTextBox tmploc6 = this.txtProdID3;
			tmploc6.BindingSourceMember = null;
			tmploc6.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc6.Location = new System.Drawing.Point(289, 51);
			tmploc6.MaxLength = 5;
			tmploc6.Name = "txtProdID3";
			tmploc6.Size = new System.Drawing.Size(66, 20);
			tmploc6.TabIndex = 3;
            mmCheckBox tmploc7 = this.chkExpense;
			tmploc7.AutoSize = true;
			tmploc7.BindingSourceMember = null;
			tmploc7.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc7.Size = new System.Drawing.Size(116, 17);
			tmploc7.Location = new System.Drawing.Point(50, 117);
			tmploc7.Name = "chkExpense";
			tmploc7.TabIndex = 5;
			tmploc7.Text = "Expense Allocation";
			tmploc7.UseVisualStyleBackColor = true;
            mmCheckBox tmploc8 = this.chkAP;
			tmploc8.AutoSize = true;
			tmploc8.BindingSourceMember = null;
			tmploc8.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc8.Size = new System.Drawing.Size(85, 17);
			tmploc8.Location = new System.Drawing.Point(50, 161);
			tmploc8.Name = "chkAP";
			tmploc8.TabIndex = 7;
			tmploc8.Text = "AP Interface";
			tmploc8.UseVisualStyleBackColor = true;
            mmCheckBox tmploc9 = this.chkLeased;
			tmploc9.AutoSize = true;
			tmploc9.BindingSourceMember = null;
			tmploc9.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc9.Size = new System.Drawing.Size(95, 17);
			tmploc9.Location = new System.Drawing.Point(50, 138);
			tmploc9.Name = "chkLeased";
			tmploc9.TabIndex = 6;
			tmploc9.Text = "Leased Assets";
			tmploc9.UseVisualStyleBackColor = true;
            mmCheckBox tmploc10 = this.mmCheckBox5;
			tmploc10.AutoSize = true;
			tmploc10.BindingSourceMember = null;
			tmploc10.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc10.Size = new System.Drawing.Size(97, 17);
			tmploc10.Location = new System.Drawing.Point(50, 230);
			tmploc10.Name = "mmCheckBox5";
			tmploc10.TabIndex = 8;
			tmploc10.Text = "mmCheckBox5";
			tmploc10.UseVisualStyleBackColor = true;
			tmploc10.Visible = false;
            mmCheckBox tmploc11 = this.chkState;
			tmploc11.AutoSize = true;
			tmploc11.BindingSourceMember = null;
			tmploc11.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc11.Size = new System.Drawing.Size(100, 17);
			tmploc11.Location = new System.Drawing.Point(200, 207);
			tmploc11.Name = "chkState";
			tmploc11.TabIndex = 13;
			tmploc11.Text = "State Reporting";
			tmploc11.UseVisualStyleBackColor = true;
            mmCheckBox tmploc12 = this.chkCipBudget;
			tmploc12.AutoSize = true;
			tmploc12.BindingSourceMember = null;
			tmploc12.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc12.Size = new System.Drawing.Size(80, 17);
			tmploc12.Location = new System.Drawing.Point(200, 161);
			tmploc12.Name = "chkCipBudget";
			tmploc12.TabIndex = 12;
			tmploc12.Text = "CIP Budget";
			tmploc12.UseVisualStyleBackColor = true;
			tmploc12.CheckedChanged += new System.EventHandler(chkCipBudget_CheckedChanged);
            mmCheckBox tmploc13 = this.chkBarCode;
			tmploc13.AutoSize = true;
			tmploc13.BindingSourceMember = null;
			tmploc13.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc13.Size = new System.Drawing.Size(70, 17);
			tmploc13.Location = new System.Drawing.Point(200, 138);
			tmploc13.Name = "chkBarCode";
			tmploc13.TabIndex = 11;
			tmploc13.Text = "Bar Code";
			tmploc13.UseVisualStyleBackColor = true;
            mmCheckBox tmploc14 = this.chkConstruction;
			tmploc14.AutoSize = true;
			tmploc14.BindingSourceMember = null;
			tmploc14.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc14.Size = new System.Drawing.Size(141, 17);
			tmploc14.Location = new System.Drawing.Point(200, 117);
			tmploc14.Name = "chkConstruction";
			tmploc14.TabIndex = 10;
			tmploc14.Text = "Construction In Progress";
			tmploc14.UseVisualStyleBackColor = true;
			tmploc14.CheckedChanged += new System.EventHandler(chkConstruction_CheckedChanged);
            mmCheckBox tmploc15 = this.chkCurrency;
			tmploc15.AutoSize = true;
			tmploc15.BindingSourceMember = null;
			tmploc15.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc15.Size = new System.Drawing.Size(124, 17);
			tmploc15.Location = new System.Drawing.Point(200, 94);
			tmploc15.Name = "chkCurrency";
			tmploc15.TabIndex = 9;
			tmploc15.Text = "Currency Conversion";
			tmploc15.UseVisualStyleBackColor = true;
            mmCheckBox tmploc16 = this.mmCheckBox11;
			tmploc16.AutoSize = true;
			tmploc16.BindingSourceMember = null;
			tmploc16.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc16.Size = new System.Drawing.Size(103, 17);
			tmploc16.Location = new System.Drawing.Point(50, 253);
			tmploc16.Name = "mmCheckBox11";
			tmploc16.TabIndex = 18;
			tmploc16.Text = "mmCheckBox11";
			tmploc16.UseVisualStyleBackColor = true;
			tmploc16.Visible = false;
            mmCheckBox tmploc17 = this.mmCheckBox12;
			tmploc17.AutoSize = true;
			tmploc17.BindingSourceMember = null;
			tmploc17.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc17.Size = new System.Drawing.Size(103, 17);
			tmploc17.Location = new System.Drawing.Point(200, 230);
			tmploc17.Name = "mmCheckBox12";
			tmploc17.TabIndex = 17;
			tmploc17.Text = "mmCheckBox12";
			tmploc17.UseVisualStyleBackColor = true;
			tmploc17.Visible = false;
            mmCheckBox tmploc18 = this.chkUnits;
			tmploc18.AutoSize = true;
			tmploc18.BindingSourceMember = null;
			tmploc18.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc18.Size = new System.Drawing.Size(118, 17);
			tmploc18.Location = new System.Drawing.Point(50, 207);
			tmploc18.Name = "chkUnits";
			tmploc18.TabIndex = 16;
			tmploc18.Text = "Units Of Production";
			tmploc18.UseVisualStyleBackColor = true;
            mmCheckBox tmploc19 = this.chk445;
			tmploc19.AutoSize = true;
			tmploc19.BindingSourceMember = null;
			tmploc19.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc19.Size = new System.Drawing.Size(101, 17);
			tmploc19.Location = new System.Drawing.Point(200, 184);
			tmploc19.Name = "chk445";
			tmploc19.TabIndex = 15;
			tmploc19.Text = "445 Accounting";
			tmploc19.UseVisualStyleBackColor = true;
            mmCheckBox tmploc20 = this.chkGl;
			tmploc20.AutoSize = true;
			tmploc20.BindingSourceMember = null;
			tmploc20.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc20.Size = new System.Drawing.Size(90, 17);
			tmploc20.Location = new System.Drawing.Point(50, 184);
			tmploc20.Name = "chkGl";
			tmploc20.TabIndex = 14;
			tmploc20.Text = "G/L Interface";
			tmploc20.UseVisualStyleBackColor = true;
            mmButton tmploc21 = this.cmdClose;
			tmploc21.BindingSource = null;
			tmploc21.BindingSourceMember = null;
			tmploc21.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc21.Location = new System.Drawing.Point(481, 291);
			tmploc21.Name = "cmdClose";
			tmploc21.Size = new System.Drawing.Size(56, 23);
			tmploc21.TabIndex = 21;
			tmploc21.Text = "Close";
			tmploc21.UseVisualStyleBackColor = true;
			tmploc21.Click += new System.EventHandler(cmdClose_Click);
            mmTextBox tmploc22 = this.txtCompany;
			tmploc22.BindingSourceMember = null;
			tmploc22.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc22.Location = new System.Drawing.Point(145, 17);
			tmploc22.Name = "txtCompany";
			tmploc22.Size = new System.Drawing.Size(122, 20);
			tmploc22.TabIndex = 0;
			tmploc22.Text = "FAMXYZ";
			mmLabel tmploc23 = this.mmLabel1;
			tmploc23.BindingSource = null;
			tmploc23.BindingSourceMember = null;
			tmploc23.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
            tmploc23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tmploc23.Location = new System.Drawing.Point(24, 20);
			tmploc23.Name = "mmLabel1";
			tmploc23.Size = new System.Drawing.Size(114, 13);
			tmploc23.TabIndex = 26;
			tmploc23.Text = "Organization Name";
			mmLabel tmploc24 = this.mmLabel3;
			tmploc24.BindingSource = null;
			tmploc24.BindingSourceMember = null;
			tmploc24.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc24.Location = new System.Drawing.Point(277, 20);
			tmploc24.Name = "mmLabel3";
			tmploc24.Size = new System.Drawing.Size(95, 13);
			tmploc24.TabIndex = 27;
			tmploc24.Text = "(First 6 Chars Only)";
            mmButton tmploc25 = this.cmdGenerateKey;
			tmploc25.BindingSource = null;
			tmploc25.BindingSourceMember = null;
			tmploc25.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc25.Location = new System.Drawing.Point(26, 291);
			tmploc25.Name = "cmdGenerateKey";
			tmploc25.Size = new System.Drawing.Size(92, 23);
			tmploc25.TabIndex = 19;
			tmploc25.Text = "Generate Key";
			tmploc25.UseVisualStyleBackColor = true;
			tmploc25.Click += new System.EventHandler(this.cmdGenerateKey_Click);
            mmButton tmploc26 = this.cmdReadKey;
			tmploc26.BindingSource = null;
			tmploc26.BindingSourceMember = null;
			tmploc26.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc26.Location = new System.Drawing.Point(130, 291);
			tmploc26.Name = "cmdReadKey";
			tmploc26.Size = new System.Drawing.Size(92, 23);
			tmploc26.TabIndex = 20;
			tmploc26.Text = "Read Key";
			tmploc26.UseVisualStyleBackColor = true;
			tmploc26.Click += new System.EventHandler(this.cmdReadKey_Click);
            mmButton tmploc27 = this.cmdClearSelections;
			tmploc27.BindingSource = null;
			tmploc27.BindingSourceMember = null;
			tmploc27.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc27.Location = new System.Drawing.Point(248, 291);
			tmploc27.Name = "cmdClearSelections";
			tmploc27.Size = new System.Drawing.Size(92, 23);
			tmploc27.TabIndex = 28;
			tmploc27.Text = "Clear Selections";
			tmploc27.UseVisualStyleBackColor = true;
			tmploc27.Click += new System.EventHandler(cmdClearSelections_Click);
            mmNumericUpDown tmploc28 = this.nudUsers;
			tmploc28.BindingSource = null;
			tmploc28.BindingSourceMember = null;
			tmploc28.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc28.Location = new System.Drawing.Point(426, 52);
            tmploc28.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
			tmploc28.Name = "nudUsers";
			tmploc28.Size = new System.Drawing.Size(65, 20);
			tmploc28.TabIndex = 29;
            mmButton tmploc29 = this.cmdValidateKey;
			tmploc29.BindingSource = null;
			tmploc29.BindingSourceMember = null;
			tmploc29.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc29.Location = new System.Drawing.Point(362, 291);
			tmploc29.Name = "cmdValidateKey";
			tmploc29.Size = new System.Drawing.Size(92, 23);
			tmploc29.TabIndex = 30;
			tmploc29.Text = "Validate Key";
			tmploc29.UseVisualStyleBackColor = true;
			tmploc29.Click += new System.EventHandler(this.cmdValidateKey_Click);
            mmTextBox tmploc30 = this.txtProductId;
			tmploc30.BindingSourceMember = null;
			tmploc30.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
            tmploc30.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			tmploc30.Location = new System.Drawing.Point(562, 5);
			tmploc30.MaxLength = 5;
			tmploc30.Multiline = true;
			tmploc30.Name = "txtProductId";
			tmploc30.Size = new System.Drawing.Size(173, 309);
			tmploc30.TabIndex = 31;
            mmGroupBox tmploc31 = this.mmGroupBox1;
			tmploc31.BindingSource = null;
			tmploc31.BindingSourceMember = null;
			tmploc31.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc31.Controls.Add(this.rbLicTypeEnterprise);
			tmploc31.Controls.Add(this.rbLicTypeStandard);
			tmploc31.Controls.Add(this.rbLicTypeWorkgroup);
			tmploc31.Controls.Add(this.rbLicTypeCompact);
			tmploc31.Location = new System.Drawing.Point(380, 94);
			tmploc31.Name = "mmGroupBox1";
			tmploc31.Size = new System.Drawing.Size(111, 117);
			tmploc31.TabIndex = 32;
			tmploc31.TabStop = false;
			tmploc31.Text = "License Level";
            mmRadioButton tmploc32 = this.rbLicTypeEnterprise;
			tmploc32.AutoSize = true;
			tmploc32.BindingSource = null;
			tmploc32.BindingSourceMember = null;
			tmploc32.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc32.Location = new System.Drawing.Point(7, 90);
			tmploc32.Name = "rbLicTypeEnterprise";
			tmploc32.Size = new System.Drawing.Size(72, 17);
			tmploc32.TabIndex = 3;
			tmploc32.TabStop = true;
			tmploc32.Tag = "D";
			tmploc32.Text = "Enterprise";
			tmploc32.UseVisualStyleBackColor = true;
            mmRadioButton tmploc33 = this.rbLicTypeStandard;
			tmploc33.AutoSize = true;
			tmploc33.BindingSource = null;
			tmploc33.BindingSourceMember = null;
			tmploc33.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc33.Location = new System.Drawing.Point(7, 68);
			tmploc33.Name = "rbLicTypeStandard";
			tmploc33.Size = new System.Drawing.Size(68, 17);
			tmploc33.TabIndex = 2;
			tmploc33.TabStop = true;
			tmploc33.Tag = "C";
			tmploc33.Text = "Standard";
			tmploc33.UseVisualStyleBackColor = true;
            mmRadioButton tmploc34 = this.rbLicTypeWorkgroup;
			tmploc34.AutoSize = true;
			tmploc34.BindingSource = null;
			tmploc34.BindingSourceMember = null;
			tmploc34.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc34.Location = new System.Drawing.Point(7, 44);
			tmploc34.Name = "rbLicTypeWorkgroup";
			tmploc34.Size = new System.Drawing.Size(78, 17);
			tmploc34.TabIndex = 1;
			tmploc34.TabStop = true;
			tmploc34.Tag = "B";
			tmploc34.Text = "Workgroup";
			tmploc34.UseVisualStyleBackColor = true;
            mmRadioButton tmploc35 = this.rbLicTypeCompact;
			tmploc35.AutoSize = true;
			tmploc35.BindingSource = null;
			tmploc35.BindingSourceMember = null;
			tmploc35.ControlID = new System.Guid(((string)("00000000-0000-0000-0000-000000000000")));
			tmploc35.Location = new System.Drawing.Point(7, 20);
			tmploc35.Name = "rbLicTypeCompact";
			tmploc35.Size = new System.Drawing.Size(67, 17);
			tmploc35.TabIndex = 0;
			tmploc35.TabStop = true;
			tmploc35.Tag = "A";
			tmploc35.Text = "Compact";
			tmploc35.UseVisualStyleBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(746, 322);
			controls = this.Controls;
			controls.Add(this.mmGroupBox1);
			controls.Add(this.txtProductId);
			controls.Add(this.cmdValidateKey);
			controls.Add(this.nudUsers);
			controls.Add(this.cmdClearSelections);
			controls.Add(this.cmdReadKey);
			controls.Add(this.cmdGenerateKey);
			controls.Add(this.mmLabel3);
			controls.Add(this.mmLabel1);
			controls.Add(this.txtCompany);
			controls.Add(this.cmdClose);
			controls.Add(this.mmCheckBox11);
			controls.Add(this.mmCheckBox12);
			controls.Add(this.chkUnits);
			controls.Add(this.chk445);
			controls.Add(this.chkGl);
			controls.Add(this.chkState);
			controls.Add(this.chkCipBudget);
			controls.Add(this.chkBarCode);
			controls.Add(this.chkConstruction);
			controls.Add(this.chkCurrency);
			controls.Add(this.mmCheckBox5);
			controls.Add(this.chkAP);
			controls.Add(this.chkLeased);
			controls.Add(this.chkExpense);
			controls.Add(this.txtProdID3);
			controls.Add(this.txtProdID2);
			controls.Add(this.chkSecurity);
			controls.Add(this.txtProdID1);
			controls.Add(this.mmLabel2);
			controls.Add(this.lblProductID);
			this.Name = "ProductIdForm";
			this.Text = "Product ID Maintenance";
			((System.ComponentModel.ISupportInitialize)(this.nudUsers)).EndInit();
			this.mmGroupBox1.ResumeLayout(false);
			this.mmGroupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region Windows Designer Generated code

		/// <summary>
		/// A single instance, created in the constructor and shared by every handler; the Has
		/// properties, CompanyName, nUsers and productLevel are read from it after IsValidKey.
		/// </summary>
		ProductIdRules oRule;
		/// <summary>
		/// Set once per Generate Key and used as the encoding value by every Add helper in the same
		/// run.
		/// </summary>
		int nRandom;

		//Required by the Windows Forms Designer
		public ProductIdForm() : base()
		{

			//This call is required by the Windows Forms Designer.
			InitializeComponent();
			oRule = new ProductIdRules();
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		private void cmdGenerateKey_Click(object sender, System.EventArgs e)
		{
			// Uppercase first so the letters passed to CharToInt are capitals.
			this.txtCompany.Text = this.txtCompany.Text.ToUpper();

			this.txtProdID1.Text = "";
			this.txtProdID2.Text = "";
			this.txtProdID3.Text = "";

			// This must come before the Add helpers, because each of them encodes with nRandom.
			nRandom = oRule.GetRandomKey();
			// The first character of the key carries the random value itself.
			txtProdID1.Text = oRule.IntToChar(nRandom);
			txtProdID1.Text = txtProdID1.Text + AddFeatureGroup1();
			// The organization letters are split across both first parts: positions 0 and 1 go in
			// part one, and positions 2 to 5 go in part two around feature group 3.
			txtProdID1.Text = txtProdID1.Text + AddCompanyLetter(0);

			txtProdID1.Text = txtProdID1.Text + AddFeatureGroup2();
			txtProdID1.Text = txtProdID1.Text + AddCompanyLetter(1);

			txtProdID2.Text = txtProdID2.Text + AddCompanyLetter(2);
			txtProdID2.Text = txtProdID2.Text + AddCompanyLetter(3);
			txtProdID2.Text = txtProdID2.Text + AddFeatureGroup3();
			txtProdID2.Text = txtProdID2.Text + AddCompanyLetter(4);
			txtProdID2.Text = txtProdID2.Text + AddCompanyLetter(5);

			// Part three is two encoded user-count characters, the level letter, nRandom as
			// decimal text and then the check digit.
			txtProdID3.Text = AddUserCount();
			txtProdID3.Text = txtProdID3.Text + AddProductLevel();
			txtProdID3.Text = txtProdID3.Text + nRandom;
			// The check digit is computed over the three parts as they stand, so it has to be the
			// last piece appended.
			txtProdID3.Text = txtProdID3.Text + oRule.GenerateCheckDigit(txtProdID1.Text, txtProdID2.Text, txtProdID3.Text);

			DisplayKey();
		}

		public void DisplayKey()
		{
			// Each part must be at least five characters long, or Substring throws
			// ArgumentOutOfRangeException.
			this.txtProductId.Text = this.txtProdID1.Text + "-" + this.txtProdID2.Text + "-" + this.txtProdID3.Text + "\r\n\r\n";
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID1.Text.Substring(0, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID1.Text.Substring(1, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID1.Text.Substring(2, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID1.Text.Substring(3, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID1.Text.Substring(4, 1)) + "\r\n";
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID2.Text.Substring(0, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID2.Text.Substring(1, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID2.Text.Substring(2, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID2.Text.Substring(3, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID2.Text.Substring(4, 1)) + "\r\n";
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID3.Text.Substring(0, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID3.Text.Substring(1, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID3.Text.Substring(2, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID3.Text.Substring(3, 1));
			this.txtProductId.Text = this.txtProductId.Text + ReadDigit(txtProdID3.Text.Substring(4, 1));
		}

		public string ReadDigit(string sChar)
		{
			// Any character outside A to Z and 0 to 9 gives a blank line instead of a description.
			string writing = " ";
			switch (sChar)
			{
				case "A":
					writing = "A - Letter A";
					break;
				case "B":
					writing = "B - Letter B";
					break;
				case "C":
					writing = "C - Letter C";
					break;
				case "D":
					writing = "D - Letter D";
					break;
				case "E":
					writing = "E - Letter E";
					break;
				case "F":
					writing = "F - Letter F";
					break;
				case "G":
					writing = "G - Letter G";
					break;
				case "H":
					writing = "H - Letter H";
					break;
				case "I":
					writing = "I - Letter I";
					break;
				case "J":
					writing = "J - Letter J";
					break;
				case "K":
					writing = "K - Letter K";
					break;
				case "L":
					writing = "L - Letter L";
					break;
				case "M":
					writing = "M - Letter M";
					break;
				case "N":
					writing = "N - Letter N";
					break;
				case "O":
					writing = "O - Letter O";
					break;
				case "P":
					writing = "P - Letter P";
					break;
				case "Q":
					writing = "Q - Letter Q";
					break;
				case "R":
					writing = "R - Letter R";
					break;
				case "S":
					writing = "S - Letter S";
					break;
				case "T":
					writing = "T - Letter T";
					break;
				case "U":
					writing = "U - Letter U";
					break;
				case "V":
					writing = "V - Letter V";
					break;
				case "W":
					writing = "W - Letter W";
					break;
				case "X":
					writing = "X - Letter X";
					break;
				case "Y":
					writing = "Y - Letter Y";
					break;
				case "Z":
					writing = "Z - Letter Z";
					break;
				case "0":
					writing = "0 - Number 0";
					break;
				case "1":
					writing = "1 - Number 1";
					break;
				case "2":
					writing = "2 - Number 2";
					break;
				case "3":
					writing = "3 - Number 3";
					break;
				case "4":
					writing = "4 - Number 4";
					break;
				case "5":
					writing = "5 - Number 5";
					break;
				case "6":
					writing = "6 - Number 6";
					break;
				case "7":
					writing = "7 - Number 7";
					break;
				case "8":
					writing = "8 - Number 8";
					break;
				case "9":
					writing = "9 - Number 9";
					break;
			}
			return writing + "\r\n";
		}

		public void cmdReadKey_Click(object sender, System.EventArgs e)
		{
			cmdReadKey_Click();
		}

		public void cmdReadKey_Click()
		{
			string sKeyIn;
			// Joined as part1-part2-part3, the same layout SetProductID cuts apart.
			sKeyIn = this.txtProdID1.Text.Trim() + "-" + this.txtProdID2.Text.Trim() + "-" + this.txtProdID3.Text.Trim();
			// Its return value is ignored, so the controls below are filled from oRule's
			// properties whether or not the key passed.
			oRule.IsValidKey(sKeyIn);

			this.txtCompany.Text = oRule.CompanyName;
			this.chkSecurity.Checked = oRule.HasSecurity;
			this.chkExpense.Checked = oRule.HasExpense;
			this.chkLeased.Checked = oRule.HasLeased;
			this.chkAP.Checked = oRule.HasAP;
			this.mmCheckBox5.Checked = oRule.HasCheckBox5;
			this.chkCurrency.Checked = oRule.HasCurrency;
			this.chkConstruction.Checked = oRule.HasConstruction;
			this.chkBarCode.Checked = oRule.HasBarCode;
			this.chkState.Checked = oRule.HasState;
			this.chkCipBudget.Checked = oRule.HasCipBudget;
			this.chkGl.Checked = oRule.HasGl;
			this.chk445.Checked = oRule.Has445;
			this.chkUnits.Checked = oRule.HasUnits;
			this.mmCheckBox11.Checked = oRule.HasCheckBox11;
			this.mmCheckBox12.Checked = oRule.HasCheckBox12;
			// NumericUpDown throws if this value falls outside 0 to 99.
			this.nudUsers.Value = oRule.nUsers;
			// Any level other than D, C or B, including an empty one, selects Compact.
			if (oRule.productLevel == "D")
				this.rbLicTypeEnterprise.Checked = true;
			else if (oRule.productLevel == "C")
				this.rbLicTypeStandard.Checked = true;
			else if (oRule.productLevel == "B")
				this.rbLicTypeWorkgroup.Checked = true;
			else
				this.rbLicTypeCompact.Checked = true;
		}

		private string AddFeatureGroup1()
		{
			string sFeatures = "";
			// Five bits in a fixed order: Security, Expense, Leased, AP and the hidden box 5.
			// Changing this order changes every key generated afterwards.
			sFeatures = oRule.ChkToBit(this.chkSecurity.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkExpense.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkLeased.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkAP.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.mmCheckBox5.Checked);

			int nInt;
			// The bit string becomes a number, is encoded with nRandom, and is turned back into a
			// key string that becomes a single character.
			nInt = oRule.KeyToInt(sFeatures);
			nInt = oRule.Encode(nInt, nRandom);
			string sOrgKey = oRule.IntToKey(nInt);
			return oRule.KeyToChar(sOrgKey);
		}



		private string AddFeatureGroup2()
		{
			string sFeatures = "";
			sFeatures = oRule.ChkToBit(this.chkCurrency.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkConstruction.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkBarCode.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkCipBudget.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkState.Checked);

			int nInt;
			nInt = oRule.KeyToInt(sFeatures);
			nInt = oRule.Encode(nInt, nRandom);
			string sOrgKey = oRule.IntToKey(nInt);
			return oRule.KeyToChar(sOrgKey);
		}

		private string AddFeatureGroup3()
		{
			string sFeatures = "";
			sFeatures = oRule.ChkToBit(this.chkGl.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chk445.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.chkUnits.Checked);
			sFeatures = sFeatures + oRule.ChkToBit(this.mmCheckBox12.Checked);
			// In this group box 12 comes before box 11, which is the reverse of their numbering.
			sFeatures = sFeatures + oRule.ChkToBit(this.mmCheckBox11.Checked);

			int nInt;
			nInt = oRule.KeyToInt(sFeatures);
			nInt = oRule.Encode(nInt, nRandom);
			string sOrgKey = oRule.IntToKey(nInt);
			return oRule.KeyToChar(sOrgKey);
		}

		private string AddCompanyLetter(int tnStart)
		{
			// Short names are padded with 'A' in the text box itself, so "ACME" becomes "ACMEAA".
			// Only the first six characters are ever used.
			if (this.txtCompany.Text.Length < 6)
			{
				this.txtCompany.Text = this.txtCompany.Text.PadRight(6, 'A');
			}
			// The callers pass tnStart from 0 to 5, which the padding above keeps in range.
			string sLetter = this.txtCompany.Text.Substring(tnStart, 1);
			int nChar = oRule.CharToInt(sLetter);
			nChar = oRule.Encode(nChar, nRandom);
			return oRule.IntToChar(nChar);
		}

		private string AddUserCount()
		{
			string sUsers;
			// For example, 7 users gives "07"; the '0' and the '7' are each encoded with nRandom
			// into one character.
			sUsers = this.nudUsers.Value.ToString().PadLeft(2, '0');
			string sFirst;
			string sLetter;
			sFirst = sUsers.Substring(0, 1);
			sLetter = sUsers.Substring(1, 1);
			int nChar = oRule.CharToInt(sFirst);
			nChar = oRule.Encode(nChar, nRandom);
			sFirst = oRule.IntToChar(nChar);
			nChar = oRule.CharToInt(sLetter);
			nChar = oRule.Encode(nChar, nRandom);
			sLetter = oRule.IntToChar(nChar);
			return sFirst + sLetter;
		}

		private string AddProductLevel()
		{
			// Checked in order from Compact up to Enterprise; "A" is also the fallback when no
			// button is checked.
			if (this.rbLicTypeCompact.Checked) return "A";
			if (this.rbLicTypeWorkgroup.Checked) return "B";
			if (this.rbLicTypeStandard.Checked) return "C";
			if (this.rbLicTypeEnterprise.Checked) return "D";
			return "A";
		}

		private void cmdValidateKey_Click(object sender, System.EventArgs e)
		{
			// Uppercase before validating, so keys typed in lower case are compared in capitals.
			this.txtProdID1.Text = this.txtProdID1.Text.ToUpper();
			this.txtProdID2.Text = this.txtProdID2.Text.ToUpper();
			this.txtProdID3.Text = this.txtProdID3.Text.ToUpper();
			if (oRule.IsValidKey(this.txtProdID1.Text, this.txtProdID2.Text, this.txtProdID3.Text))
			{
				MessageBox.Show("The product id is valid.", "Product ID Validator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			else
			{
				MessageBox.Show("This product id is NOT valid.", "Product ID Validator", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}

		}

		private void cmdClearSelections_Click(object sender, System.EventArgs e)
		{
			// Only the features, the organization name and the user count are reset; the license
			// level and the key boxes are left as they are.
			this.chkSecurity.Checked = false;
			this.chkExpense.Checked = false;
			this.chkLeased.Checked = false;
			this.chkAP.Checked = false;
			this.mmCheckBox5.Checked = false;
			this.txtCompany.Text = "";
			this.chkCurrency.Checked = false;
			this.chkConstruction.Checked = false;
			this.chkBarCode.Checked = false;
			this.chkCipBudget.Checked = false;
			this.chkState.Checked = false;
			this.chkGl.Checked = false;
			this.chk445.Checked = false;
			this.chkUnits.Checked = false;
			this.mmCheckBox12.Checked = false;
			this.mmCheckBox11.Checked = false;
			this.nudUsers.Value = 0;
		}

		public string GetProductID()
		{
			string sKeyIn;
			sKeyIn = this.txtProdID1.Text.Trim() + "-" + this.txtProdID2.Text.Trim() + "-" + this.txtProdID3.Text.Trim();
			// An invalid key is returned as an empty string rather than the typed text.
			if (!oRule.IsValidKey(sKeyIn))
			{
				sKeyIn = "";
			}
			return sKeyIn;
		}

		public bool SetProductID(string tcKey)
		{
			bool bOK = false;
			if (oRule.IsValidKey(tcKey))
			{
				// The key is expected as three five-character parts at offsets 0, 6 and 12, with
				// separators at 5 and 11, for 17 characters in all.
				this.txtProdID1.Text = tcKey.Substring(0, 5).ToUpper();
				this.txtProdID2.Text = tcKey.Substring(6, 5).ToUpper();
				this.txtProdID3.Text = tcKey.Substring(12, 5).ToUpper();
				// The parts are written first, because cmdReadKey_Click rebuilds the key from
				// these boxes before DisplayKey spells it out.
				cmdReadKey_Click();
				bOK = true;
				DisplayKey();
			}
			return bOK;
		}

		private void chkCipBudget_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			// CIP Budget implies Construction. The handler this triggers does nothing, because
			// Construction is then checked.
			if (this.chkCipBudget.Checked)
			{
				this.chkConstruction.Checked = true;
			}
		}

		private void chkConstruction_CheckedChanged(System.Object sender, System.EventArgs e)
		{

			// Unchecking Construction also unchecks CIP Budget, and the CIP handler does nothing
			// on an unchecked box, so the two handlers never loop.
			if (!this.chkConstruction.Checked)
			{
				this.chkCipBudget.Checked = false;
			}
		}
		#endregion

	}

}
