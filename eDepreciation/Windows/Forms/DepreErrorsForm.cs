/*
 * Shows the rows of a Depr object's DeprErrors table in a read-only grid and closes with OK. The
 * Depr constructor captures the table, then builds the controls. OnLoad binds the table to the
 * grid and adds a table style with fixed columns for asset, book and message.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Patterns;

namespace ALVERO.Briravel.Windows.Forms
{
    /// <summary>
    /// Summary description for DepreErrorsForm.
    /// </summary>
	public class DepreErrorsForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
        private mmButton btnOk;
        private System.Windows.Forms.DataGrid grdErrors;
        private DataTable DErrors;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public DepreErrorsForm() { }

        public DepreErrorsForm(ALVERO.Briravel.Main.Depr oDepr)
        {
            // OnLoad binds whatever DErrors holds, so the table must be captured here before the
            // form loads.
            DErrors = oDepr.DeprErrors;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.grdErrors.DataSource = this.DErrors;

            DataGridTableStyle myTableStyle;
            myTableStyle = new DataGridTableStyle();
            // DataGrid applies a table style only when its MappingName matches the bound list's
            // name. DataTable.ToString returns the TableName, so a table named Errors gives the
            // mapping name Errors.
            myTableStyle.MappingName = grdErrors.DataSource.ToString();

            // Each column MappingName must equal a DataTable column name exactly. The widths add
            // up to 100 + 100 + 400 = 600 pixels, which is wider than the 544-pixel grid, so the
            // message column scrolls horizontally.
            DataGridColumnStyle myA = new DataGridTextBoxColumn();
            myA.MappingName = "ErrorAsset";
            myA.HeaderText = "Asset No.";
            myA.Width = 100;
            
            DataGridColumnStyle myB = new DataGridTextBoxColumn();
            myB.MappingName = "ErrorBook";
            myB.HeaderText = "Book";
            myB.Width = 100;

            DataGridColumnStyle myC = new DataGridTextBoxColumn();
            myC.MappingName = "ErrorMessage";
            myC.HeaderText = "Error Message";
            myC.Width = 400;

            myTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[]{myA, myB, myC});

            this.grdErrors.TableStyles.Add(myTableStyle);

            base.OnLoad(e);
        }
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Contained components are disposed only on an explicit Dispose, not during
            // finalization.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.btnOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.grdErrors = new System.Windows.Forms.DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrors)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(232, 216);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 35;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grdErrors
            // 
            this.grdErrors.DataMember = "";
            this.grdErrors.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdErrors.Location = new System.Drawing.Point(8, 8);
            this.grdErrors.Name = "grdErrors";
            this.grdErrors.Size = new System.Drawing.Size(544, 192);
            this.grdErrors.TabIndex = 36;
            // 
            // DepreErrorsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 254);
            this.Controls.Add(this.grdErrors);
            this.Controls.Add(this.btnOk);
            this.Name = "DepreErrorsForm";
            this.Text = "Depreciation Errors";
            ((System.ComponentModel.ISupportInitialize)(this.grdErrors)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // The button already carries DialogResult.OK, which ends a modal dialog. Setting it
            // again and calling Close also closes the form when it is shown modelessly.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }

}
