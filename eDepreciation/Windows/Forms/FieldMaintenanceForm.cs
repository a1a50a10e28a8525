/*
 * Lists the values and descriptions of one master-list field and lets the user pick or edit them.
 * The constructors that take a field number register a business object and build the controls,
 * then load the list for that field into the object. The list-page grid and the two
 * properties-page text boxes all bind to the same "mlist" source name. New moves to the last row
 * and opens the properties page. Select copies one column of the current grid row into ReturnValue
 * and closes the form, so the caller reads the pick afterwards.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for FieldMaintenanceForm.
	/// </summary>
	public class FieldMaintenanceForm : mmMaintenanceForm
	{
		/// <summary>
		/// Set only by the constructors that take a field number; btnNew_Click reaches the current
		/// data set through it.
		/// </summary>
		private ALVERO.Briravel.Business.mlist oMlist;
		private System.Data.DataSet dsMlist;
		private System.Windows.Forms.DataGridTableStyle MasterListTableStyle;
		private System.Windows.Forms.DataGridTextBoxColumn grcValue;
		private System.Windows.Forms.DataGridTextBoxColumn grcDescription;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtValue;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblValue;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDescription;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDescription;
		private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdMaster;
		/// <summary>
		/// Stays "none" unless Select is clicked, so a caller can tell a form closed without a
		/// choice from a pick.
		/// </summary>
		public string ReturnValue = "none";
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSelect;

		/// <summary>
		/// Stays null unless the designer adds components, which is why Dispose checks it before
		/// disposing.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public FieldMaintenanceForm()
		{
		}

		public FieldMaintenanceForm(int fieldNum)
		{
			// The business object is registered before the controls are built; the grid and text
			// boxes bind to it as "mlist".
			oMlist = (ALVERO.Briravel.Business.mlist)this.RegisterPrimaryBizObj(new ALVERO.Briravel.Business.mlist());

			InitializeComponent();

			dsMlist = oMlist.GetMasterList(fieldNum);
		}

		/// <summary>
		/// Does the same setup as the one-argument constructor, then adjusts the built controls, so
		/// the flag and label steps must come after InitializeComponent.
		/// </summary>
		public FieldMaintenanceForm(int fieldNum, bool bEdit, bool bNew, bool bDelete, string sLabel)
		{
			oMlist = (ALVERO.Briravel.Business.mlist)this.RegisterPrimaryBizObj(new ALVERO.Briravel.Business.mlist());

			InitializeComponent();

			dsMlist = oMlist.GetMasterList(fieldNum);
			// Each flag can only disable a control; passing true leaves the designer's state
			// untouched.
			if(!bEdit)
			{
				txtValue.Enabled = false;
				txtDescription.Enabled = false;
			}
			if(!bNew)
			{
				btnNew.Enabled = false;
			}
			if(!bDelete)
			{
				btnDelete.Enabled = false;
			}
			// Replaces the designer caption with the caller's label.
			grdMaster.CaptionText = sLabel;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.grdMaster = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.MasterListTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.grcValue = new System.Windows.Forms.DataGridTextBoxColumn();
            this.grcDescription = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.txtValue = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblValue = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtDescription = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnSelect = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).BeginInit();
            this.SuspendLayout();
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.btnSelect);
            this.ListPage.Controls.Add(this.grdMaster);
            this.ListPage.Controls.SetChildIndex(this.grdMaster, 0);
            this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
            this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
            this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
            this.ListPage.Controls.SetChildIndex(this.btnSelect, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.ControlID = new System.Guid("0c236847-b984-407c-bc59-da26f19c28b2");
            this.PropertiesPage.Controls.Add(this.txtDescription);
            this.PropertiesPage.Controls.Add(this.lblDescription);
            this.PropertiesPage.Controls.Add(this.btnCancel);
            this.PropertiesPage.Controls.Add(this.btnSave);
            this.PropertiesPage.Controls.Add(this.txtValue);
            this.PropertiesPage.Controls.Add(this.lblValue);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(312, 226);
            // 
            // btnDelete
            // 
            this.btnDelete.ControlID = new System.Guid("b15562b2-d850-44b7-98ff-f9d1c11ad1d6");
            // 
            // btnNew
            // 
            this.btnNew.ControlID = new System.Guid("bda26763-1c78-4936-bc90-1d2935e70716");
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // grdMaster
            // 
            this.grdMaster.BindingSource = "mlist";
            this.grdMaster.BindingSourceMember = null;
            this.grdMaster.CaptionText = "Master List Field Values";
            this.grdMaster.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdMaster.DataMember = "";
            this.grdMaster.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grdMaster.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdMaster.Location = new System.Drawing.Point(16, 16);
            this.grdMaster.Name = "grdMaster";
            this.grdMaster.ReadOnly = true;
            this.grdMaster.Size = new System.Drawing.Size(280, 256);
            this.grdMaster.TabIndex = 12;
            this.grdMaster.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.MasterListTableStyle});
            // 
            // MasterListTableStyle
            // 
            this.MasterListTableStyle.DataGrid = this.grdMaster;
            this.MasterListTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.grcValue,
            this.grcDescription});
            this.MasterListTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.MasterListTableStyle.MappingName = "mlist";
            this.MasterListTableStyle.ReadOnly = true;
            // 
            // grcValue
            // 
            this.grcValue.Format = "";
            this.grcValue.FormatInfo = null;
            this.grcValue.HeaderText = "Value";
            this.grcValue.MappingName = "mvalue";
            this.grcValue.ReadOnly = true;
            this.grcValue.Width = 75;
            // 
            // grcDescription
            // 
            this.grcDescription.Format = "";
            this.grcDescription.FormatInfo = null;
            this.grcDescription.HeaderText = "Description";
            this.grcDescription.MappingName = "description";
            this.grcDescription.ReadOnly = true;
            this.grcDescription.Width = 75;
            // 
            // btnCancel
            // 
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(223, 244);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 26;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(111, 244);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 25;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtValue
            // 
            this.txtValue.BindingSource = "mlist";
            this.txtValue.BindingSourceMember = "mvalue";
            this.txtValue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtValue.Location = new System.Drawing.Point(96, 20);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(152, 20);
            this.txtValue.TabIndex = 23;
            // 
            // lblValue
            // 
            this.lblValue.BindingSource = null;
            this.lblValue.BindingSourceMember = null;
            this.lblValue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblValue.Location = new System.Drawing.Point(16, 20);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(34, 13);
            this.lblValue.TabIndex = 22;
            this.lblValue.Text = "Value";
            // 
            // txtDescription
            // 
            this.txtDescription.BindingSource = "mlist";
            this.txtDescription.BindingSourceMember = "description";
            this.txtDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDescription.Location = new System.Drawing.Point(96, 56);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(152, 20);
            this.txtDescription.TabIndex = 24;
            // 
            // lblDescription
            // 
            this.lblDescription.BindingSource = null;
            this.lblDescription.BindingSourceMember = null;
            this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDescription.Location = new System.Drawing.Point(16, 56);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(60, 13);
            this.lblDescription.TabIndex = 26;
            this.lblDescription.Text = "Description";
            // 
            // btnSelect
            // 
            this.btnSelect.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSelect.Location = new System.Drawing.Point(312, 177);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 17;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // FieldMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(416, 318);
            this.Name = "FieldMaintenanceForm";
            this.Text = "Field Maintenance";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMaster)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Save and Cancel here only return to the list page.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.TabControl.SelectedTab = this.ListPage;
		}

		/// <summary>
		/// Switching tabs is all this handler does; it does not roll back bound edits itself.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.TabControl.SelectedTab = this.ListPage;
		}

		/// <summary>
		/// Adds no row itself; it only moves to whatever row is currently last in the table.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Moves the binding position to the last row of Mlist, e.g. 5 rows gives position 4;
			// an empty table gives -1.
			this.BindingContext[oMlist.GetCurrentDataSet(), "mlist"].Position = oMlist.GetCurrentDataSet().Tables["Mlist"].Rows.Count - 1;
			// Switches to the second tab page and focuses the value box so entry can start at
			// once.
			this.TabControl.SelectedTab = this.TabControl.TabPages[1];
			txtValue.Select();
		}

		private void btnSelect_Click(object sender, System.EventArgs e)
		{
			DataRowView oRow;
			//--- Get the current row
			oRow = grdMaster.GetCurrentRow();
			//--- Set the return value
			ReturnValue = oRow.Row.ItemArray[2].ToString();
			// ReturnValue is set before Close, so a caller that showed the form can read it once
			// the form has closed.
			this.Close();
		}

    }
}
