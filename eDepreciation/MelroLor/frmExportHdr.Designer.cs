using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main;

namespace MelroLor
{
	public class frmExportHdr : mmBusinessForm
	{
		private IContainer components = null;

		#region "Properties and Variables"

		private exports oExports;

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
            this.lblFieldName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtFieldName = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.SuspendLayout();
            // 
            // lblFieldName
            // 
            this.lblFieldName.BindingSource = null;
            this.lblFieldName.BindingSourceMember = null;
            this.lblFieldName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblFieldName.Location = new System.Drawing.Point(35, 30);
            this.lblFieldName.Name = "lblFieldName";
            this.lblFieldName.Size = new System.Drawing.Size(60, 13);
            this.lblFieldName.TabIndex = 4;
            this.lblFieldName.Text = "Field Name";
            // 
            // txtFieldName
            // 
            this.txtFieldName.BindingSource = "exports";
            this.txtFieldName.BindingSourceMember = "ExportName";
            this.txtFieldName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtFieldName.Location = new System.Drawing.Point(115, 30);
            this.txtFieldName.Name = "txtFieldName";
            this.txtFieldName.Size = new System.Drawing.Size(196, 20);
            this.txtFieldName.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(184, 87);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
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
            this.btnSave.Location = new System.Drawing.Point(64, 87);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // frmExportHdr
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(362, 273);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblFieldName);
            this.Controls.Add(this.txtFieldName);
            this.Name = "frmExportHdr";
            this.Text = "frmExportHdr";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

		private MiraLix.MM.Main.Windows.Forms.mmLabel lblFieldName;
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtFieldName;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;

        #region Import /Export Configuration
       
        public frmExportHdr()
		{
			oExports = (exports)this.RegisterPrimaryBizObj(new exports());
			oExports.GetAllExports();
			InitializeComponent();
		}

        /// <summary>
        /// Close the form when the Cancel button is clicked
        /// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

	}
}
