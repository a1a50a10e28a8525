namespace ALVERO.Briravel.Windows.Forms
{
    partial class RlifeMaintForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.lblStep2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblStep1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.grdArlife = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.lblLifeYears = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblStartDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtLifeYears = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtStartDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            this.lblLifeMonths = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtLifeMonths = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblOriginalMethod = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtOriginalMethod = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArlife)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Size = new System.Drawing.Size(541, 309);
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.lblStep2);
            this.ListPage.Controls.Add(this.lblStep1);
            this.ListPage.Controls.Add(this.grdArlife);
            this.ListPage.Size = new System.Drawing.Size(533, 283);
            this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
            this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
            this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
            this.ListPage.Controls.SetChildIndex(this.grdArlife, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep1, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep2, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.Controls.Add(this.lblOriginalMethod);
            this.PropertiesPage.Controls.Add(this.txtOriginalMethod);
            this.PropertiesPage.Controls.Add(this.lblLifeMonths);
            this.PropertiesPage.Controls.Add(this.txtLifeMonths);
            this.PropertiesPage.Controls.Add(this.btnCancel);
            this.PropertiesPage.Controls.Add(this.btnSave);
            this.PropertiesPage.Controls.Add(this.lblLifeYears);
            this.PropertiesPage.Controls.Add(this.lblStartDate);
            this.PropertiesPage.Controls.Add(this.txtLifeYears);
            this.PropertiesPage.Controls.Add(this.txtStartDate);
            this.PropertiesPage.Size = new System.Drawing.Size(533, 283);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(445, 208);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(445, 139);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(445, 99);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
            // 
            // lblStep2
            // 
            this.lblStep2.BindingSource = null;
            this.lblStep2.BindingSourceMember = null;
            this.lblStep2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep2.Location = new System.Drawing.Point(24, 38);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(257, 13);
            this.lblStep2.TabIndex = 19;
            this.lblStep2.Text = "2. Click on the Properties Tab to change any settings";
            // 
            // lblStep1
            // 
            this.lblStep1.BindingSource = null;
            this.lblStep1.BindingSourceMember = null;
            this.lblStep1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep1.Location = new System.Drawing.Point(24, 14);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(151, 13);
            this.lblStep1.TabIndex = 18;
            this.lblStep1.Text = "1. Select a Recovery Life date";
            // 
            // grdArlife
            // 
            this.grdArlife.BindingSource = "arlife";
            this.grdArlife.BindingSourceMember = null;
            this.grdArlife.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdArlife.DataMember = "";
            this.grdArlife.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdArlife.Location = new System.Drawing.Point(18, 68);
            this.grdArlife.Name = "grdArlife";
            this.grdArlife.Size = new System.Drawing.Size(416, 204);
            this.grdArlife.TabIndex = 17;
            // 
            // lblLifeYears
            // 
            this.lblLifeYears.BindingSource = null;
            this.lblLifeYears.BindingSourceMember = null;
            this.lblLifeYears.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLifeYears.Location = new System.Drawing.Point(172, 68);
            this.lblLifeYears.Name = "lblLifeYears";
            this.lblLifeYears.Size = new System.Drawing.Size(54, 13);
            this.lblLifeYears.TabIndex = 7;
            this.lblLifeYears.Text = "Life Years";
            // 
            // lblStartDate
            // 
            this.lblStartDate.BindingSource = null;
            this.lblStartDate.BindingSourceMember = null;
            this.lblStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStartDate.Location = new System.Drawing.Point(172, 20);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(55, 13);
            this.lblStartDate.TabIndex = 6;
            this.lblStartDate.Text = "Start Date";
            // 
            // txtLifeYears
            // 
            this.txtLifeYears.BindingSource = "arlife";
            this.txtLifeYears.BindingSourceMember = "rlifeyear";
            this.txtLifeYears.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtLifeYears.Location = new System.Drawing.Point(260, 67);
            this.txtLifeYears.Name = "txtLifeYears";
            this.txtLifeYears.Size = new System.Drawing.Size(47, 20);
            this.txtLifeYears.TabIndex = 5;
            // 
            // txtStartDate
            // 
            this.txtStartDate.BindingSource = "arlife";
            this.txtStartDate.BindingSourceMember = "rdate";
            this.txtStartDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtStartDate.Format = "d";
            this.txtStartDate.Location = new System.Drawing.Point(260, 19);
            this.txtStartDate.Name = "txtStartDate";
            this.txtStartDate.Size = new System.Drawing.Size(87, 20);
            this.txtStartDate.TabIndex = 4;
            this.txtStartDate.TextChanged += new System.EventHandler(this.txtStartDate_TextChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(272, 234);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 25;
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
            this.btnSave.Location = new System.Drawing.Point(162, 234);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 24;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblLifeMonths
            // 
            this.lblLifeMonths.BindingSource = null;
            this.lblLifeMonths.BindingSourceMember = null;
            this.lblLifeMonths.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLifeMonths.Location = new System.Drawing.Point(172, 117);
            this.lblLifeMonths.Name = "lblLifeMonths";
            this.lblLifeMonths.Size = new System.Drawing.Size(62, 13);
            this.lblLifeMonths.TabIndex = 27;
            this.lblLifeMonths.Text = "Life Months";
            // 
            // txtLifeMonths
            // 
            this.txtLifeMonths.BindingSource = "arlife";
            this.txtLifeMonths.BindingSourceMember = "rlifemonth";
            this.txtLifeMonths.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtLifeMonths.Location = new System.Drawing.Point(260, 116);
            this.txtLifeMonths.Name = "txtLifeMonths";
            this.txtLifeMonths.Size = new System.Drawing.Size(47, 20);
            this.txtLifeMonths.TabIndex = 26;
            // 
            // lblOriginalMethod
            // 
            this.lblOriginalMethod.BindingSource = null;
            this.lblOriginalMethod.BindingSourceMember = null;
            this.lblOriginalMethod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblOriginalMethod.Location = new System.Drawing.Point(172, 165);
            this.lblOriginalMethod.Name = "lblOriginalMethod";
            this.lblOriginalMethod.Size = new System.Drawing.Size(81, 13);
            this.lblOriginalMethod.TabIndex = 29;
            this.lblOriginalMethod.Text = "Original Method";
            // 
            // txtOriginalMethod
            // 
            this.txtOriginalMethod.BindingSource = "arlife";
            this.txtOriginalMethod.BindingSourceMember = "rorigmetho";
            this.txtOriginalMethod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtOriginalMethod.Location = new System.Drawing.Point(260, 164);
            this.txtOriginalMethod.Name = "txtOriginalMethod";
            this.txtOriginalMethod.Size = new System.Drawing.Size(100, 20);
            this.txtOriginalMethod.TabIndex = 28;
            // 
            // RlifeMaintForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 310);
            this.Name = "RlifeMaintForm";
            this.Text = "Recovery Life Maintenance";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.ListPage.PerformLayout();
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdArlife)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private MiraLix.MM.Main.Windows.Forms.mmLabel lblStep2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblStep1;
        private MiraLix.MM.Main.Windows.Forms.mmDataGrid grdArlife;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblLifeYears;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblStartDate;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtLifeYears;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtStartDate;
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblOriginalMethod;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtOriginalMethod;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblLifeMonths;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtLifeMonths;




    }
}
