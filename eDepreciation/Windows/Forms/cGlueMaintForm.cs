/*
 * Maintains the current client's glue segments, each with a segment name, a length, a separator
 * flag and a separator character. The constructor registers the glue business object as primary
 * and an "asset" field list as secondary, then loads the client's glue records and the glue field
 * list. The list page's read-only grid shows segment number, field and length, and the properties
 * page edits one record. When a segment name is validated, the matching field entry's second
 * column is copied into glfield.
 */
using System;
using System.Data;

using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	
	public class cGlueMaintForm : mmMaintenanceForm
	{
		
		private cGlue         oCglue;
		private mfields       oMfields;
		
		private System.ComponentModel.IContainer  components = null;
	
		private DataSet       dsCglue;
		/// <summary>
		/// The constructor overwrites this default with its iClient argument.
		/// </summary>
		private int           ClientNumber = appSettings.ClientId;
		private DataSet       dsMfields;
		private mmDataGrid grdGlueGL;
		private System.Windows.Forms.DataGridTableStyle GlueTableStyle;
		private System.Windows.Forms.DataGridTextBoxColumn grcSegmentNumber;
		private System.Windows.Forms.DataGridTextBoxColumn grcSegment;
		private System.Windows.Forms.DataGridTextBoxColumn grcLength;
		private mmButtonCancel btnCancel;
		private mmButtonSave btnSave;
		private mmComboBox cboGLsegment;
		private mmLabel lblSegment;
		private mmNumericUpDown nudGLlength;
		private mmLabel lblLength;
		private mmCheckBox chkGLseperator;
		private mmTextBox txtGLcharacter;
		private mmLabel lblCharacter;

		public cGlueMaintForm(int iClient)
		{
			ClientNumber = iClient;
			oCglue = (cGlue)RegisterPrimaryBizObj(new cGlue());
			
			oMfields   = (mfields)RegisterBizObj(new mfields("asset"));
			InitializeComponent();

			dsCglue   = oCglue.GetAllRecs(iClient);
			this.dsMfields  = oMfields.GetGlueFields();
			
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
			this.grdGlueGL = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
			this.GlueTableStyle = new System.Windows.Forms.DataGridTableStyle();
			this.grcSegmentNumber = new System.Windows.Forms.DataGridTextBoxColumn();
			this.grcSegment = new System.Windows.Forms.DataGridTextBoxColumn();
			this.grcLength = new System.Windows.Forms.DataGridTextBoxColumn();
			this.cboGLsegment = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
			this.lblSegment = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.nudGLlength = new MiraLix.MM.Main.Windows.Forms.mmNumericUpDown();
			this.lblLength = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.chkGLseperator = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.txtGLcharacter = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
			this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
			this.lblCharacter = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
			this.TabControl.SuspendLayout();
			this.ListPage.SuspendLayout();
			this.PropertiesPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grdGlueGL)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGLlength)).BeginInit();
			this.SuspendLayout();
			// 
			// ListPage
			// 
			this.ListPage.Controls.Add(this.grdGlueGL);
			this.ListPage.Controls.SetChildIndex(this.grdGlueGL, 0);
			this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
			this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
			this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
			// 
			// PropertiesPage
			// 
			this.PropertiesPage.BindingSource = "";
			this.PropertiesPage.BindingSourceMember = "";
			this.PropertiesPage.Controls.Add(this.btnCancel);
			this.PropertiesPage.Controls.Add(this.btnSave);
			this.PropertiesPage.Controls.Add(this.lblCharacter);
			this.PropertiesPage.Controls.Add(this.txtGLcharacter);
			this.PropertiesPage.Controls.Add(this.chkGLseperator);
			this.PropertiesPage.Controls.Add(this.lblLength);
			this.PropertiesPage.Controls.Add(this.nudGLlength);
			this.PropertiesPage.Controls.Add(this.lblSegment);
			this.PropertiesPage.Controls.Add(this.cboGLsegment);
			// 
			// btnNew
			// 
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// grdGlueGL
			// 
			this.grdGlueGL.AddRowsWithDownArrow = false;
			this.grdGlueGL.BindingSource = "cGlue";
			this.grdGlueGL.BindingSourceMember = null;
			this.grdGlueGL.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grdGlueGL.DataMember = "";
			this.grdGlueGL.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdGlueGL.Location = new System.Drawing.Point(16, 16);
			this.grdGlueGL.Name = "grdGlueGL";
			this.grdGlueGL.ReadOnly = true;
			this.grdGlueGL.Size = new System.Drawing.Size(272, 256);
			this.grdGlueGL.TabIndex = 12;
			this.grdGlueGL.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								  this.GlueTableStyle});
			// 
			// GlueTableStyle
			// 
			this.GlueTableStyle.DataGrid = this.grdGlueGL;
			this.GlueTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											  this.grcSegmentNumber,
																											  this.grcSegment,
																											  this.grcLength});
			this.GlueTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.GlueTableStyle.MappingName = "cGlue";
			this.GlueTableStyle.ReadOnly = true;
			// 
			// grcSegmentNumber
			// 
			this.grcSegmentNumber.Format = "";
			this.grcSegmentNumber.FormatInfo = null;
			this.grcSegmentNumber.HeaderText = "Segment";
			this.grcSegmentNumber.MappingName = "SegmentNumber";
			this.grcSegmentNumber.ReadOnly = true;
			this.grcSegmentNumber.Width = 30;
			// 
			// grcSegment
			// 
			this.grcSegment.Format = "";
			this.grcSegment.FormatInfo = null;
			this.grcSegment.HeaderText = "Field";
			this.grcSegment.MappingName = "GLsegment";
			this.grcSegment.ReadOnly = true;
			this.grcSegment.Width = 75;
			// 
			// grcLength
			// 
			this.grcLength.Format = "";
			this.grcLength.FormatInfo = null;
			this.grcLength.HeaderText = "Length";
			this.grcLength.MappingName = "GLlength";
			this.grcLength.ReadOnly = true;
			this.grcLength.Width = 30;
			// 
			// cboGLsegment
			// 
			this.cboGLsegment.AutoDisabledList = false;
			this.cboGLsegment.AutoDisabledValue = false;
			this.cboGLsegment.BindingSource = "mfields";
			this.cboGLsegment.BindingSourceDisplayMember = "fieldlabel";
			this.cboGLsegment.BindingSourceValueMember = "fieldlabel";
			this.cboGLsegment.BindingValueSource = "cGlue";
			this.cboGLsegment.BindingValueSourceMember = "GLsegment";
			this.cboGLsegment.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.cboGLsegment.Location = new System.Drawing.Point(144, 24);
			this.cboGLsegment.Name = "cboGLsegment";
			this.cboGLsegment.Size = new System.Drawing.Size(160, 21);
			this.cboGLsegment.TabIndex = 0;
			this.cboGLsegment.Validated += new System.EventHandler(this.cboGLsegment_Validated);
			// 
			// lblSegment
			// 
			this.lblSegment.BindingSource = null;
			this.lblSegment.BindingSourceMember = null;
			this.lblSegment.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblSegment.Location = new System.Drawing.Point(24, 24);
			this.lblSegment.Name = "lblSegment";
			this.lblSegment.Size = new System.Drawing.Size(80, 13);
			this.lblSegment.TabIndex = 1;
			this.lblSegment.Text = "Segment Name";
			// 
			// nudGLlength
			// 
			this.nudGLlength.BindingSource = "cGlue";
			this.nudGLlength.BindingSourceMember = "GLlength";
			this.nudGLlength.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.nudGLlength.Location = new System.Drawing.Point(144, 64);
			this.nudGLlength.Maximum = new System.Decimal(new int[] {
																		50,
																		0,
																		0,
																		0});
			this.nudGLlength.Name = "nudGLlength";
			this.nudGLlength.Size = new System.Drawing.Size(56, 20);
			this.nudGLlength.TabIndex = 2;
			this.nudGLlength.Value = new System.Decimal(new int[] {
																	  1,
																	  0,
																	  0,
																	  0});
			// 
			// lblLength
			// 
			this.lblLength.BindingSource = null;
			this.lblLength.BindingSourceMember = null;
			this.lblLength.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblLength.Location = new System.Drawing.Point(24, 64);
			this.lblLength.Name = "lblLength";
			this.lblLength.Size = new System.Drawing.Size(85, 13);
			this.lblLength.TabIndex = 3;
			this.lblLength.Text = "Segment Length";
			// 
			// chkGLseperator
			// 
			this.chkGLseperator.BindingSource = "cGlue";
			this.chkGLseperator.BindingSourceMember = "GLseperator";
			this.chkGLseperator.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkGLseperator.Location = new System.Drawing.Point(24, 104);
			this.chkGLseperator.Name = "chkGLseperator";
			this.chkGLseperator.Size = new System.Drawing.Size(296, 24);
			this.chkGLseperator.TabIndex = 4;
			this.chkGLseperator.Text = "Add a seperator between this segment and the next";
			// 
			// txtGLcharacter
			// 
			this.txtGLcharacter.BindingSource = "cGlue";
			this.txtGLcharacter.BindingSourceMember = "GLcharacter";
			this.txtGLcharacter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtGLcharacter.Location = new System.Drawing.Point(144, 144);
			this.txtGLcharacter.Name = "txtGLcharacter";
			this.txtGLcharacter.Size = new System.Drawing.Size(40, 20);
			this.txtGLcharacter.TabIndex = 5;
			// 
			// btnCancel
			// 
			this.btnCancel.BindingProperty = "";
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(218, 240);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 27;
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
			this.btnSave.Location = new System.Drawing.Point(106, 240);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 26;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// lblCharacter
			// 
			this.lblCharacter.BindingSource = null;
			this.lblCharacter.BindingSourceMember = null;
			this.lblCharacter.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblCharacter.Location = new System.Drawing.Point(24, 144);
			this.lblCharacter.Name = "lblCharacter";
			this.lblCharacter.Size = new System.Drawing.Size(102, 13);
			this.lblCharacter.TabIndex = 6;
			this.lblCharacter.Text = "Seperator Character";
			// 
			// cGlueMaintForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(416, 318);
			this.Name = "cGlueMaintForm";
			this.Text = "Glue Maintenance Form";
			((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
			this.TabControl.ResumeLayout(false);
			this.ListPage.ResumeLayout(false);
			this.PropertiesPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.grdGlueGL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGLlength)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion


		private void btnSave_Click(object sender, System.EventArgs e)
		{
			TabControl.SelectedTab = ListPage;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			TabControl.SelectedTab = ListPage;		
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Moves the cGlue binding to the table's last row before the client id is stamped, so
			// with three rows the position becomes 2.
			BindingContext[oCglue.GetCurrentDataSet(), "cGlue"].Position = oCglue.GetCurrentDataSet().Tables["cGlue"].Rows.Count -1;
			// Set the client number
			oCglue.DataRow["Clientid"] = ClientNumber;
		}

		private void cboGLsegment_Validated(object sender, System.EventArgs e)
		{
			string tmp = cboGLsegment.Text.Trim();
			DataTable dt = this.dsMfields.Tables[0];
			// Single quotes are doubled so a label containing one does not break the filter
			// expression.
			DataRow[] drr = dt.Select("fieldlabel = '" + tmp.Replace("'", "''") + "'");
			// With no matching label, glfield is left as it was.
			if (drr.Length>0)
			{
				// Every glue row with this segment name gets the second column of the first
				// matching field row, not only the current row.
				foreach (DataRow dr in oCglue.DataSet.Tables[0].Rows)
				{
					if (dr["glsegment"].ToString().Trim()== tmp)
						dr["glfield"] = drr[0].ItemArray[1].ToString();
				}
			}
		}
			
	}
}
