/*
 * Maintains foreign currency exchange rate records on two tabs: a read-only grid on the list tab
 * and edit controls on the properties tab. The constructor registers the rate business object as
 * primary, loads all rate rows and fills the currency combo from the currency code list. New puts
 * defaults into the current row. Switching to the properties tab copies the row's currency and
 * rate-type letter into the combo and radio buttons. Save writes them back, derives year and month
 * from the date, saves the row and returns to the list.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel.MelroLor
{
	/// <summary>
	/// Summary description for currConvForm.
	/// </summary>
	public class currConvForm : MiraLix.MM.Main.Windows.Forms.mmMaintenanceForm
	{
		/// <summary>
		/// Primary business object; its DataRow is the current record that every handler reads and
		/// writes.
		/// </summary>
		private global::MelroLor.currConv oCurr;
		private DataSet dsCurr;
		
		/// <summary>
		/// Supplies the currency code rows whose "mvalue" column fills the combo.
		/// </summary>
		private mlist oMList;
		private DataSet dsMList;
		private MiraLix.MM.Main.Windows.Forms.mmDataGrid mmDataGrid1;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboCurrCode;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtEffDate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel1;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtRateValue;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel3;
		private MiraLix.MM.Main.Windows.Forms.mmDataGridView grdCurrRates;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnCurrCodeMaint;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtMonthly;
		private MiraLix.MM.Main.Windows.Forms.mmLabel mmLabel4;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtDaily;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtYearly;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtQuarterly;
		private System.Windows.Forms.DataGridViewTextBoxColumn mcurr;
		private System.Windows.Forms.DataGridViewTextBoxColumn depredate;
		private System.Windows.Forms.DataGridViewTextBoxColumn nRate;
		private System.Windows.Forms.DataGridViewTextBoxColumn RateType;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtWeekly;
		private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtMonthEnd;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public currConvForm()
		{
			//
			// Required for Windows Form Designer support
			//
			oCurr = (global::MelroLor.currConv)this.RegisterPrimaryBizObj(new global::MelroLor.currConv());
			oMList = (mlist)this.RegisterBizObj( new mlist() );
			InitializeComponent();
			// The grid's four columns are declared by hand with DataPropertyName set, so auto
			// generation is off to avoid a second set of columns.
			this.grdCurrRates.AutoGenerateColumns = false;
			this.dsCurr = oCurr.GetAllRecs();
			this.dsMList = oMList.GetMlist(oCurr.MLIST_CURRENCY);
			
			this.NavControl = (mmDataGridView)grdCurrRates;
			
			
			cboCurrCode.BindingSource = "mlist";
			// On an empty list nothing is added or selected, so the combo stays blank.
			if (dsMList.Tables[0].Rows.Count > 0)
			{
				foreach (DataRow row in dsMList.Tables[0].Rows)
				{
					cboCurrCode.Items.Add(row["mvalue"].ToString());
				}
				cboCurrCode.SelectedIndex = 0;
			}

		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.oCurr.DataRow["mcurr"] = this.cboCurrCode.Text.Trim();

			// The default is "D", and each checked button below overrides it; with Quarterly
			// checked the result is "Q". These letters must match the ones read back in
			// TabControl_SelectedIndexChanged.
			string f = "D";

			if (this.rbtDaily.Checked)
				f = "D";
			if (this.rbtMonthEnd.Checked)
				f = "N";
			if (this.rbtWeekly.Checked)
				f = "W";
			if (this.rbtMonthly.Checked)
				f = "M";
			if (this.rbtQuarterly.Checked)
				f = "Q";
			if (this.rbtYearly.Checked)
				f = "Y";

			this.oCurr.DataRow["rateType"] = f;
			// Year and month are split out of the effective date, so a depredate in month 3 stores
			// nmonth 3.
			if (this.oCurr.DataRow["depredate"] != null)
			{
				DateTime temp = DateTime.Parse(this.oCurr.DataRow["depredate"].ToString());
				this.oCurr.DataRow["nyear"] = temp.Year;
				this.oCurr.DataRow["nmonth"] = temp.Month;
			}
			this.oCurr.SaveRow();
			this.TabControl.SelectedTab = this.ListPage;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.TabControl.SelectedTab = this.ListPage;
		}

		private void btnNew_Click_1(object sender, System.EventArgs e)
		{
			// nyear and nmonth stay 0 until Save derives them from depredate.
			this.oCurr.DataRow["Client_Id"] = appSettings.ClientId;
			this.oCurr.DataRow["nyear"] = 0;
			this.oCurr.DataRow["nmonth"] = 0;
			this.oCurr.DataRow["depredate"] = DateTime.Today;
			this.oCurr.DataRow["nrate"] = 0;
			this.oCurr.DataRow["rateType"] = "D";
		}

		private void grdCurrRates_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			this.TabControl.SelectedTab = this.PropertiesPage;
		}

		private void btnCurrCodeMaint_Click(object sender, EventArgs e)
		{
			// ShowDialog is modal, so the reload below runs only after the dialog closes and picks
			// up any codes edited there.
			FieldMaintenanceForm frm = new FieldMaintenanceForm(oCurr.MLIST_CURRENCY);
			frm.Text = "Currency Code Maintenance";
			frm.ShowDialog();
			string currText = this.cboCurrCode.Text;
			this.dsMList = oMList.GetMlist(oCurr.MLIST_CURRENCY);
			this.cboCurrCode.Items.Clear();
			foreach (DataRow row in dsMList.Tables[0].Rows)
				this.cboCurrCode.Items.Add(row["mvalue"].ToString());
			this.cboCurrCode.Text = currText;
			// In a DropDownList, text that is not among the items leaves SelectedIndex at -1, so a
			// removed code falls back to the first item.
			if (this.cboCurrCode.SelectedIndex < 0 && this.cboCurrCode.Items.Count > 0)
				this.cboCurrCode.SelectedIndex = 0;
			this.cboCurrCode.Refresh();
		}

		private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The properties tab is recognised by its caption text, not by its index.
			if (TabControl.SelectedTab.Text.Contains("Properties"))
			{
				cboCurrCode.Text = this.oCurr.DataRow["mcurr"].ToString();

				// A DBNull rate type, or a letter with no match, leaves the radio buttons as they
				// were.
				if (this.oCurr.DataRow["rateType"] != System.DBNull.Value)
				{
					string stemp = (string)this.oCurr.DataRow["rateType"];

					if (stemp == "D")
						rbtDaily.Checked = true;

					if (stemp == "N")
						rbtMonthEnd.Checked = true;

					if (stemp == "W")
						rbtWeekly.Checked = true;

					if (stemp == "M")
						rbtMonthly.Checked = true;
						
					if (stemp == "Q")
						rbtQuarterly.Checked = true;
						
					if (stemp == "Y")
						rbtYearly.Checked = true;
				}
			}

		}

		#region Code Generated by Designer
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is disposed only on an explicit Dispose; base.Dispose runs
			// in both cases.
			if( disposing )
			{
				if (components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.mmDataGrid1 = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
			this.mmLabel1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtEffDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.cboCurrCode = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.txtRateValue = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.mmLabel2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.mmLabel3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.grdCurrRates = new MiraLix.MM.Main.Windows.Forms.mmDataGridView();
			this.mcurr = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.depredate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.RateType = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.btnCurrCodeMaint = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.rbtDaily = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.mmLabel4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.rbtMonthly = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtQuarterly = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtYearly = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtWeekly = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			this.rbtMonthEnd = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmDataGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCurrRates)).BeginInit();
			this.SuspendLayout();
			// 
			// TabControl
			// 
			this.TabControl.Size = new System.Drawing.Size(407, 470);
			this.TabControl.SelectedIndexChanged += new System.EventHandler(this.TabControl_SelectedIndexChanged);
			// 
			// ListPage
			// 
			this.ListPage.Controls.Add(this.btnCurrCodeMaint);
			this.ListPage.Controls.Add(this.grdCurrRates);
			this.ListPage.Controls.Add(this.mmDataGrid1);
			this.ListPage.Size = new System.Drawing.Size(399, 444);
			this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
			this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
			this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
			this.ListPage.Controls.SetChildIndex(this.mmDataGrid1, 0);
			this.ListPage.Controls.SetChildIndex(this.grdCurrRates, 0);
			this.ListPage.Controls.SetChildIndex(this.btnCurrCodeMaint, 0);
			// 
			// PropertiesPage
			// 
			this.PropertiesPage.Controls.Add(this.rbtMonthEnd);
			this.PropertiesPage.Controls.Add(this.rbtWeekly);
			this.PropertiesPage.Controls.Add(this.rbtYearly);
			this.PropertiesPage.Controls.Add(this.rbtQuarterly);
			this.PropertiesPage.Controls.Add(this.rbtMonthly);
			this.PropertiesPage.Controls.Add(this.mmLabel4);
			this.PropertiesPage.Controls.Add(this.rbtDaily);
			this.PropertiesPage.Controls.Add(this.mmLabel3);
			this.PropertiesPage.Controls.Add(this.btnSave);
			this.PropertiesPage.Controls.Add(this.btnCancel);
			this.PropertiesPage.Controls.Add(this.mmLabel2);
			this.PropertiesPage.Controls.Add(this.txtRateValue);
			this.PropertiesPage.Controls.Add(this.cboCurrCode);
			this.PropertiesPage.Controls.Add(this.txtEffDate);
			this.PropertiesPage.Controls.Add(this.mmLabel1);
			this.PropertiesPage.Size = new System.Drawing.Size(399, 444);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(312, 400);
			// 
			// btnDelete
			// 
			this.btnDelete.Location = new System.Drawing.Point(312, 81);
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(312, 52);
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
			// 
			// mmDataGrid1
			// 
			this.mmDataGrid1.AddRowsWithDownArrow = false;
			this.mmDataGrid1.AutoResizeColumns = false;
			this.mmDataGrid1.BindingSource = null;
			this.mmDataGrid1.BindingSourceMember = null;
			this.mmDataGrid1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmDataGrid1.DataMember = "";
			this.mmDataGrid1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.mmDataGrid1.Location = new System.Drawing.Point(3, 30);
			this.mmDataGrid1.MultiSelect = false;
			this.mmDataGrid1.Name = "mmDataGrid1";
			this.mmDataGrid1.ReadOnly = true;
			this.mmDataGrid1.Size = new System.Drawing.Size(303, 393);
			this.mmDataGrid1.TabIndex = 12;
			this.mmDataGrid1.Visible = false;
			// 
			// mmLabel1
			// 
			this.mmLabel1.BindingSource = null;
			this.mmLabel1.BindingSourceMember = null;
			this.mmLabel1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel1.Location = new System.Drawing.Point(88, 114);
			this.mmLabel1.Name = "mmLabel1";
			this.mmLabel1.Size = new System.Drawing.Size(81, 13);
			this.mmLabel1.TabIndex = 4;
			this.mmLabel1.Text = "Exchange Rate";
			// 
			// txtEffDate
			// 
			this.txtEffDate.BindingSource = "currConv";
			this.txtEffDate.BindingSourceMember = "depredate";
			this.txtEffDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtEffDate.Format = "d";
			this.txtEffDate.Location = new System.Drawing.Point(197, 77);
			this.txtEffDate.Name = "txtEffDate";
			this.txtEffDate.Size = new System.Drawing.Size(100, 20);
			this.txtEffDate.TabIndex = 3;
			// 
			// cboCurrCode
			// 
			this.cboCurrCode.AutoDisabledList = false;
			this.cboCurrCode.AutoDisabledValue = false;
			this.cboCurrCode.BindingValueSource = "currConv";
			this.cboCurrCode.BindingValueSourceMember = "mcurr";
			this.cboCurrCode.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboCurrCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCurrCode.FormattingEnabled = true;
			this.cboCurrCode.Location = new System.Drawing.Point(198, 38);
			this.cboCurrCode.Name = "cboCurrCode";
			this.cboCurrCode.Size = new System.Drawing.Size(121, 21);
			this.cboCurrCode.TabIndex = 1;
			// 
			// txtRateValue
			// 
			this.txtRateValue.BindingSource = "currConv";
			this.txtRateValue.BindingSourceMember = "nrate";
			this.txtRateValue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtRateValue.Format = "0.000000";
			this.txtRateValue.Location = new System.Drawing.Point(197, 114);
			this.txtRateValue.Name = "txtRateValue";
			this.txtRateValue.Size = new System.Drawing.Size(100, 20);
			this.txtRateValue.TabIndex = 5;
			// 
			// mmLabel2
			// 
			this.mmLabel2.BindingSource = null;
			this.mmLabel2.BindingSourceMember = null;
			this.mmLabel2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel2.Location = new System.Drawing.Point(88, 77);
			this.mmLabel2.Name = "mmLabel2";
			this.mmLabel2.Size = new System.Drawing.Size(75, 13);
			this.mmLabel2.TabIndex = 2;
			this.mmLabel2.Text = "Effective Date";
			// 
			// btnCancel
			// 
			this.btnCancel.BindingProperty = "";
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.Location = new System.Drawing.Point(198, 297);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnSave
			// 
			this.btnSave.BindingProperty = "";
			this.btnSave.BindingSource = null;
			this.btnSave.BindingSourceMember = null;
			this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSave.Location = new System.Drawing.Point(103, 297);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "&Save";
			this.btnSave.UseVisualStyleBackColor = true;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// mmLabel3
			// 
			this.mmLabel3.BindingSource = null;
			this.mmLabel3.BindingSourceMember = null;
			this.mmLabel3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel3.Location = new System.Drawing.Point(88, 38);
			this.mmLabel3.Name = "mmLabel3";
			this.mmLabel3.Size = new System.Drawing.Size(77, 13);
			this.mmLabel3.TabIndex = 0;
			this.mmLabel3.Text = "Currency Code";
			// 
			// grdCurrRates
			// 
			this.grdCurrRates.AllowUserToAddRows = false;
			this.grdCurrRates.AllowUserToDeleteRows = false;
			this.grdCurrRates.BindingSource = "currConv";
			this.grdCurrRates.BindingSourceMember = null;
			this.grdCurrRates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.grdCurrRates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mcurr,
            this.depredate,
            this.nRate,
            this.RateType});
			this.grdCurrRates.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grdCurrRates.Location = new System.Drawing.Point(3, 30);
			this.grdCurrRates.MultiSelect = false;
			this.grdCurrRates.Name = "grdCurrRates";
			this.grdCurrRates.ReadOnly = true;
			this.grdCurrRates.RowTemplate.ReadOnly = true;
			this.grdCurrRates.Size = new System.Drawing.Size(303, 393);
			this.grdCurrRates.TabIndex = 13;
			this.grdCurrRates.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdCurrRates_CellContentDoubleClick);
			// 
			// mcurr
			// 
			this.mcurr.DataPropertyName = "mcurr";
			this.mcurr.HeaderText = "Currency";
			this.mcurr.Name = "mcurr";
			this.mcurr.ReadOnly = true;
			this.mcurr.Width = 70;
			// 
			// depredate
			// 
			this.depredate.DataPropertyName = "depredate";
			dataGridViewCellStyle1.Format = "d";
			this.depredate.DefaultCellStyle = dataGridViewCellStyle1;
			this.depredate.HeaderText = "Date";
			this.depredate.Name = "depredate";
			this.depredate.ReadOnly = true;
			this.depredate.Width = 75;
			// 
			// nRate
			// 
			this.nRate.DataPropertyName = "nrate";
			dataGridViewCellStyle2.Format = "0.000000";
			this.nRate.DefaultCellStyle = dataGridViewCellStyle2;
			this.nRate.HeaderText = "Rate";
			this.nRate.Name = "nRate";
			this.nRate.ReadOnly = true;
			this.nRate.Width = 80;
			// 
			// RateType
			// 
			this.RateType.DataPropertyName = "rateType";
			this.RateType.HeaderText = "Rate Type";
			this.RateType.Name = "RateType";
			this.RateType.ReadOnly = true;
			this.RateType.Width = 50;
			// 
			// btnCurrCodeMaint
			// 
			this.btnCurrCodeMaint.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.btnCurrCodeMaint.BindingSource = null;
			this.btnCurrCodeMaint.BindingSourceMember = null;
			this.btnCurrCodeMaint.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCurrCodeMaint.Location = new System.Drawing.Point(313, 134);
			this.btnCurrCodeMaint.Name = "btnCurrCodeMaint";
			this.btnCurrCodeMaint.Size = new System.Drawing.Size(75, 37);
			this.btnCurrCodeMaint.TabIndex = 14;
			this.btnCurrCodeMaint.Text = "Currency Codes";
			this.btnCurrCodeMaint.UseVisualStyleBackColor = false;
			this.btnCurrCodeMaint.Click += new System.EventHandler(this.btnCurrCodeMaint_Click);
			// 
			// rbtDaily
			// 
			this.rbtDaily.AutoSize = true;
			this.rbtDaily.BindingSource = null;
			this.rbtDaily.BindingSourceMember = null;
			this.rbtDaily.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtDaily.Location = new System.Drawing.Point(197, 150);
			this.rbtDaily.Name = "rbtDaily";
			this.rbtDaily.Size = new System.Drawing.Size(74, 17);
			this.rbtDaily.TabIndex = 8;
			this.rbtDaily.Text = "Daily Rate";
			this.rbtDaily.UseVisualStyleBackColor = true;
			// 
			// mmLabel4
			// 
			this.mmLabel4.BindingSource = null;
			this.mmLabel4.BindingSourceMember = null;
			this.mmLabel4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmLabel4.Location = new System.Drawing.Point(88, 152);
			this.mmLabel4.Name = "mmLabel4";
			this.mmLabel4.Size = new System.Drawing.Size(57, 13);
			this.mmLabel4.TabIndex = 9;
			this.mmLabel4.Text = "Rate Type";
			// 
			// rbtMonthly
			// 
			this.rbtMonthly.AutoSize = true;
			this.rbtMonthly.BindingSource = null;
			this.rbtMonthly.BindingSourceMember = null;
			this.rbtMonthly.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtMonthly.Location = new System.Drawing.Point(197, 210);
			this.rbtMonthly.Name = "rbtMonthly";
			this.rbtMonthly.Size = new System.Drawing.Size(105, 17);
			this.rbtMonthly.TabIndex = 10;
			this.rbtMonthly.Text = "Monthly Average";
			this.rbtMonthly.UseVisualStyleBackColor = true;
			// 
			// rbtQuarterly
			// 
			this.rbtQuarterly.AutoSize = true;
			this.rbtQuarterly.BindingSource = null;
			this.rbtQuarterly.BindingSourceMember = null;
			this.rbtQuarterly.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtQuarterly.Location = new System.Drawing.Point(197, 230);
			this.rbtQuarterly.Name = "rbtQuarterly";
			this.rbtQuarterly.Size = new System.Drawing.Size(110, 17);
			this.rbtQuarterly.TabIndex = 11;
			this.rbtQuarterly.Text = "Quarterly Average";
			this.rbtQuarterly.UseVisualStyleBackColor = true;
			// 
			// rbtYearly
			// 
			this.rbtYearly.AutoSize = true;
			this.rbtYearly.BindingSource = null;
			this.rbtYearly.BindingSourceMember = null;
			this.rbtYearly.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtYearly.Location = new System.Drawing.Point(198, 250);
			this.rbtYearly.Name = "rbtYearly";
			this.rbtYearly.Size = new System.Drawing.Size(97, 17);
			this.rbtYearly.TabIndex = 12;
			this.rbtYearly.Text = "Yearly Average";
			this.rbtYearly.UseVisualStyleBackColor = true;
			// 
			// rbtWeekly
			// 
			this.rbtWeekly.AutoSize = true;
			this.rbtWeekly.BindingSource = null;
			this.rbtWeekly.BindingSourceMember = null;
			this.rbtWeekly.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtWeekly.Location = new System.Drawing.Point(197, 190);
			this.rbtWeekly.Name = "rbtWeekly";
			this.rbtWeekly.Size = new System.Drawing.Size(104, 17);
			this.rbtWeekly.TabIndex = 13;
			this.rbtWeekly.Text = "Weekly Average";
			this.rbtWeekly.UseVisualStyleBackColor = true;
			// 
			// rbtMonthEnd
			// 
			this.rbtMonthEnd.AutoSize = true;
			this.rbtMonthEnd.BindingSource = null;
			this.rbtMonthEnd.BindingSourceMember = null;
			this.rbtMonthEnd.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.rbtMonthEnd.Location = new System.Drawing.Point(197, 170);
			this.rbtMonthEnd.Name = "rbtMonthEnd";
			this.rbtMonthEnd.Size = new System.Drawing.Size(77, 17);
			this.rbtMonthEnd.TabIndex = 14;
			this.rbtMonthEnd.Text = "Month End";
			this.rbtMonthEnd.UseVisualStyleBackColor = true;
			// 
			// currConvForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(412, 475);
			this.Name = "currConvForm";
			this.Text = "Foreign Currency Exchange Rate Maintenance";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			this.PropertiesPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mmDataGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.grdCurrRates)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
