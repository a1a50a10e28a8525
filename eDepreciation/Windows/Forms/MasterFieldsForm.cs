/*
 * Edits the properties of one field definition. The constructor that takes a field number
 * registers an mfields business object for "asset" as the primary one and an mlist object, builds
 * the controls, then loads the field and a value list. Text boxes, check boxes and the length
 * spinner are bound by name to "mfields" columns, and the data type combo lists values from
 * "mlist" and stores into "field_type". Save closes the form only when its result is RulesPassed,
 * Cancel just closes, and clicking a text box selects all its text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ALVERO.Briravel.Business;


namespace ALVERO.Briravel.Windows.Forms
{
	public class MasterFieldsForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
		ALVERO.Briravel.Business.mfields oMfields;
		DataSet dsMfields;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblFieldName;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtFieldName;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDefault;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDefault;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTipText;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblTipText;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDataType;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblFieldLength;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboDataType;
		private MiraLix.MM.Main.Windows.Forms.mmNumericUpDown nudFieldLength;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkInput;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkMaster;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkDescription;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkEdit;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkNew;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkDelete;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMapField;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtMapField;
		ALVERO.Briravel.Business.mlist oMlist; 
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// This constructor runs neither registration nor InitializeComponent, so this form's
		/// controls and both business object fields stay unset.
		/// </summary>
		public  MasterFieldsForm()
		{
		}

		public MasterFieldsForm(int fieldNum)
		{
			// Both business objects are registered first, the controls are built next, and only
			// then are the field record and the value list loaded.
			oMfields = 
				(ALVERO.Briravel.Business.mfields)this.RegisterPrimaryBizObj(new 
				mfields("asset"));
			oMlist =
				(ALVERO.Briravel.Business.mlist)this.RegisterBizObj(new 
				mlist());
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			dsMfields = oMfields.GetMfields(fieldNum);
			oMlist.GetValues(203);

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.lblFieldName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtFieldName = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtDefault = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblDefault = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtTipText = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.lblTipText = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblDataType = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblFieldLength = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.cboDataType = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.nudFieldLength = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.chkInput = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkMaster = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkDescription = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkEdit = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkNew = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkDelete = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.lblMapField = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtMapField = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			((System.ComponentModel.ISupportInitialize)(this.nudFieldLength)).BeginInit();
			this.SuspendLayout();
			// 
			// btnSave
			// 
			this.btnSave.BindingProperty = "";
			this.btnSave.BindingSource = null;
			this.btnSave.BindingSourceMember = null;
			this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSave.Location = new System.Drawing.Point(96, 246);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 12;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BindingProperty = "";
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(216, 246);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblFieldName
			// 
			this.lblFieldName.BindingSource = null;
			this.lblFieldName.BindingSourceMember = null;
			this.lblFieldName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblFieldName.Location = new System.Drawing.Point(16, 18);
			this.lblFieldName.Name = "lblFieldName";
			this.lblFieldName.Size = new System.Drawing.Size(60, 13);
			this.lblFieldName.TabIndex = 2;
			this.lblFieldName.Text = "Field Name";
			// 
			// txtFieldName
			// 
			this.txtFieldName.BindingSource = "mfields";
			this.txtFieldName.BindingSourceMember = "fieldlabel";
			this.txtFieldName.ControlID = new System.Guid("16450d46-ce51-422c-a1f2-ed93083596f1");
			this.txtFieldName.Location = new System.Drawing.Point(96, 16);
			this.txtFieldName.Name = "txtFieldName";
			this.txtFieldName.Size = new System.Drawing.Size(100, 20);
			this.txtFieldName.TabIndex = 0;
			this.txtFieldName.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtFieldName_MouseClick);
			// 
			// txtDefault
			// 
			this.txtDefault.BindingSource = "mfields";
			this.txtDefault.BindingSourceMember = "default_value";
			this.txtDefault.ControlID = new System.Guid("9838a9ef-2925-499f-9f6a-04f42fd106ce");
			this.txtDefault.Location = new System.Drawing.Point(96, 56);
			this.txtDefault.Name = "txtDefault";
			this.txtDefault.Size = new System.Drawing.Size(100, 20);
			this.txtDefault.TabIndex = 1;
			this.txtDefault.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtDefault_MouseClick);
			// 
			// lblDefault
			// 
			this.lblDefault.BindingSource = null;
			this.lblDefault.BindingSourceMember = null;
			this.lblDefault.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDefault.Location = new System.Drawing.Point(16, 58);
			this.lblDefault.Name = "lblDefault";
			this.lblDefault.Size = new System.Drawing.Size(71, 13);
			this.lblDefault.TabIndex = 4;
			this.lblDefault.Text = "Default Value";
			// 
			// txtTipText
			// 
			this.txtTipText.BindingSource = "mfields";
			this.txtTipText.BindingSourceMember = "tip_text";
			this.txtTipText.ControlID = new System.Guid("ba56fc8e-977b-43cc-bb14-6358b236c1be");
			this.txtTipText.Location = new System.Drawing.Point(96, 176);
			this.txtTipText.Name = "txtTipText";
			this.txtTipText.Size = new System.Drawing.Size(272, 20);
			this.txtTipText.TabIndex = 4;
			this.txtTipText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtTipText_MouseClick);
			// 
			// lblTipText
			// 
			this.lblTipText.BindingSource = null;
			this.lblTipText.BindingSourceMember = null;
			this.lblTipText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblTipText.Location = new System.Drawing.Point(16, 178);
			this.lblTipText.Name = "lblTipText";
			this.lblTipText.Size = new System.Drawing.Size(46, 13);
			this.lblTipText.TabIndex = 6;
			this.lblTipText.Text = "Tip Text";
			// 
			// lblDataType
			// 
			this.lblDataType.BindingSource = null;
			this.lblDataType.BindingSourceMember = null;
			this.lblDataType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDataType.Location = new System.Drawing.Point(16, 99);
			this.lblDataType.Name = "lblDataType";
			this.lblDataType.Size = new System.Drawing.Size(57, 13);
			this.lblDataType.TabIndex = 8;
			this.lblDataType.Text = "Data Type";
			// 
			// lblFieldLength
			// 
			this.lblFieldLength.BindingSource = null;
			this.lblFieldLength.BindingSourceMember = null;
			this.lblFieldLength.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblFieldLength.Location = new System.Drawing.Point(16, 138);
			this.lblFieldLength.Name = "lblFieldLength";
			this.lblFieldLength.Size = new System.Drawing.Size(65, 13);
			this.lblFieldLength.TabIndex = 9;
			this.lblFieldLength.Text = "Field Length";
			// 
			// cboDataType
			// 
			this.cboDataType.AutoDisabledList = false;
			this.cboDataType.AutoDisabledValue = false;
			this.cboDataType.BindingSource = "mlist";
			this.cboDataType.BindingSourceDisplayMember = "mvalue";
			this.cboDataType.BindingSourceValueMember = "mvalue";
			this.cboDataType.BindingValueSource = "mfields";
			this.cboDataType.BindingValueSourceMember = "field_type";
			this.cboDataType.ControlID = new System.Guid("a0a4fcf2-5009-486b-b7c8-ec09ccc0b189");
			this.cboDataType.Items.AddRange(new object[] {
															 "Character",
															 "Numeric",
															 "Date"});
			this.cboDataType.Location = new System.Drawing.Point(96, 96);
			this.cboDataType.Name = "cboDataType";
			this.cboDataType.Size = new System.Drawing.Size(80, 21);
			this.cboDataType.TabIndex = 2;
			// 
			// nudFieldLength
			// 
			this.nudFieldLength.BindingSource = "mfields";
			this.nudFieldLength.BindingSourceMember = "field_length";
			this.nudFieldLength.ControlID = new System.Guid("d7be4760-5574-4e6d-a8d0-c7a26386e8db");
			this.nudFieldLength.Location = new System.Drawing.Point(96, 136);
			this.nudFieldLength.Maximum = new System.Decimal(new int[] {
																		   25,
																		   0,
																		   0,
																		   0});
			this.nudFieldLength.Name = "nudFieldLength";
			this.nudFieldLength.Size = new System.Drawing.Size(48, 20);
			this.nudFieldLength.TabIndex = 3;
			// 
			// chkInput
			// 
			this.chkInput.BindingSource = "mfields";
			this.chkInput.BindingSourceMember = "required";
			this.chkInput.ControlID = new System.Guid("358fa731-305c-4677-9657-783c8a05bc65");
			this.chkInput.Location = new System.Drawing.Point(240, 16);
			this.chkInput.Name = "chkInput";
			this.chkInput.Size = new System.Drawing.Size(104, 24);
			this.chkInput.TabIndex = 6;
			this.chkInput.Text = "Input Required";
			// 
			// chkMaster
			// 
			this.chkMaster.BindingSource = "mfields";
			this.chkMaster.BindingSourceMember = "master_field";
			this.chkMaster.ControlID = new System.Guid("bbe5522c-31da-4ba6-9893-ef5f1d00f293");
			this.chkMaster.Location = new System.Drawing.Point(240, 40);
			this.chkMaster.Name = "chkMaster";
			this.chkMaster.Size = new System.Drawing.Size(104, 24);
			this.chkMaster.TabIndex = 7;
			this.chkMaster.Text = "Use Master List";
			// 
			// chkDescription
			// 
			this.chkDescription.BindingSource = "mfields";
			this.chkDescription.BindingSourceMember = "description";
			this.chkDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkDescription.Location = new System.Drawing.Point(264, 64);
			this.chkDescription.Name = "chkDescription";
			this.chkDescription.Size = new System.Drawing.Size(120, 24);
			this.chkDescription.TabIndex = 8;
			this.chkDescription.Text = "Show Description";
			// 
			// chkEdit
			// 
			this.chkEdit.BindingSource = "mfields";
			this.chkEdit.BindingSourceMember = "allow_edit";
			this.chkEdit.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkEdit.Location = new System.Drawing.Point(264, 88);
			this.chkEdit.Name = "chkEdit";
			this.chkEdit.Size = new System.Drawing.Size(104, 24);
			this.chkEdit.TabIndex = 9;
			this.chkEdit.Text = "Allow Edit";
			// 
			// chkNew
			// 
			this.chkNew.BindingSource = "mfields";
			this.chkNew.BindingSourceMember = "allow_new";
			this.chkNew.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkNew.Location = new System.Drawing.Point(264, 112);
			this.chkNew.Name = "chkNew";
			this.chkNew.Size = new System.Drawing.Size(104, 24);
			this.chkNew.TabIndex = 10;
			this.chkNew.Text = "Allow New";
			// 
			// chkDelete
			// 
			this.chkDelete.BindingSource = "mfields";
			this.chkDelete.BindingSourceMember = "allow_delete";
			this.chkDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkDelete.Location = new System.Drawing.Point(264, 136);
			this.chkDelete.Name = "chkDelete";
			this.chkDelete.Size = new System.Drawing.Size(104, 24);
			this.chkDelete.TabIndex = 11;
			this.chkDelete.Text = "Allow Delete";
			// 
			// lblMapField
			// 
			this.lblMapField.BindingSource = null;
			this.lblMapField.BindingSourceMember = null;
			this.lblMapField.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMapField.Location = new System.Drawing.Point(16, 214);
			this.lblMapField.Name = "lblMapField";
			this.lblMapField.Size = new System.Drawing.Size(53, 13);
			this.lblMapField.TabIndex = 14;
			this.lblMapField.Text = "Map Field";
			// 
			// txtMapField
			// 
			this.txtMapField.BindingSource = "mfields";
			this.txtMapField.BindingSourceMember = "map_field";
			this.txtMapField.ControlID = new System.Guid("f5b289c0-6693-42ba-a338-f247ec4014ae");
			this.txtMapField.Location = new System.Drawing.Point(96, 211);
			this.txtMapField.Name = "txtMapField";
			this.txtMapField.Size = new System.Drawing.Size(100, 20);
			this.txtMapField.TabIndex = 5;
			this.txtMapField.MouseClick += new System.Windows.Forms.MouseEventHandler(this.txtMapField_MouseClick);
			// 
			// MasterFieldsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.ClientSize = new System.Drawing.Size(384, 281);
			this.Controls.Add(this.lblMapField);
			this.Controls.Add(this.txtMapField);
			this.Controls.Add(this.chkDelete);
			this.Controls.Add(this.chkNew);
			this.Controls.Add(this.chkEdit);
			this.Controls.Add(this.chkDescription);
			this.Controls.Add(this.chkMaster);
			this.Controls.Add(this.chkInput);
			this.Controls.Add(this.nudFieldLength);
			this.Controls.Add(this.cboDataType);
			this.Controls.Add(this.lblFieldLength);
			this.Controls.Add(this.lblDataType);
			this.Controls.Add(this.lblTipText);
			this.Controls.Add(this.lblDefault);
			this.Controls.Add(this.lblFieldName);
			this.Controls.Add(this.txtTipText);
			this.Controls.Add(this.txtDefault);
			this.Controls.Add(this.txtFieldName);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSave);
			this.Name = "MasterFieldsForm";
			this.Text = "Field Properties";
			((System.ComponentModel.ISupportInitialize)(this.nudFieldLength)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The form closes only when the save button's Result is RulesPassed. Any other result
			// leaves it open with the entered values in place.
			if(this.btnSave.Result==MiraLix.MM.Main.Business.mmSaveDataResult.RulesPassed)
				this.Close();
		}

		/// <summary>
		/// Selecting the whole text on click lets typing replace the old value at once. The three
		/// handlers below do the same for their own boxes.
		/// </summary>
		private void txtMapField_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.txtMapField.SelectAll();		
		}

		private void txtFieldName_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.txtFieldName.SelectAll();
		}

		private void txtDefault_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.txtDefault.SelectAll();		
		}

		private void txtTipText_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.txtTipText.SelectAll();		
		}
	}
}
