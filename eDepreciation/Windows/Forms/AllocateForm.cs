/*
 * Loads the current client's expense allocations into a read-only grid on the list page and edits
 * the current one in bound text boxes on the properties page. The constructor registers the
 * Allocate business object, builds the controls bound to it, loads the records and records itself
 * on AppDesktop. OnClosed clears that entry. The New button fills defaults into the row it adds,
 * and Save and Cancel return to the list page.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using ALVERO.Briravel.Main;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Maintenance form for the client's expense allocations: the share (percent) of an asset's
    /// depreciation expense in one book that goes to an account and expense G/L code.
    /// </summary>
    public class AllocateForm : mmMaintenanceForm
    {
        private Allocate oAllocate;
        private mmDataGrid grdAllocate;
        private DataGridTableStyle AllocateTableStyle;
        private DataGridTextBoxColumn grcAssetNo;
        private mmLabel lblAssetNo;
        private mmTextBox txtAssetNo;
        private DataGridTextBoxColumn grcBook;
        private mmLabel lblBook;
        private mmTextBox txtBook;
        private DataGridTextBoxColumn grcAccount;
        private mmLabel lblAccount;
        private mmTextBox txtAccount;
        private DataGridTextBoxColumn grcExpenseGl;
        private mmLabel lblExpenseGl;
        private mmTextBox txtExpenseGl;
        private DataGridTextBoxColumn grcPercent;
        private mmLabel lblPercent;
        private mmTextBox txtPercent;
        private mmButtonSave btnSave;
        private mmButtonCancel btnCancel;
        private System.ComponentModel.IContainer components = null;

        public AllocateForm()
        {
            // The controls bind to "Allocate", so the object is registered before they are built.
            oAllocate = (Allocate)RegisterPrimaryBizObj(new Allocate());
            InitializeComponent();
            // The records are loaded with the client id from the application settings, the same id
            // the New button writes into each added row.
            oAllocate.GetAllRecs(appSettings.ClientId);
            // The main menu activates this instance instead of opening a second one.
            AppDesktop.oAllocateForm = this;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Clearing the entry lets the main menu build a fresh form next time instead of
            // activating this closed one.
            AppDesktop.oAllocateForm = null;
            base.OnClosed(e);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.grdAllocate = new mmDataGrid();
            this.AllocateTableStyle = new DataGridTableStyle();
            this.grcAssetNo = new DataGridTextBoxColumn();
            this.lblAssetNo = new mmLabel();
            this.txtAssetNo = new mmTextBox();
            this.grcBook = new DataGridTextBoxColumn();
            this.lblBook = new mmLabel();
            this.txtBook = new mmTextBox();
            this.grcAccount = new DataGridTextBoxColumn();
            this.lblAccount = new mmLabel();
            this.txtAccount = new mmTextBox();
            this.grcExpenseGl = new DataGridTextBoxColumn();
            this.lblExpenseGl = new mmLabel();
            this.txtExpenseGl = new mmTextBox();
            this.grcPercent = new DataGridTextBoxColumn();
            this.lblPercent = new mmLabel();
            this.txtPercent = new mmTextBox();
            this.btnSave = new mmButtonSave();
            this.btnCancel = new mmButtonCancel();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllocate)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Size = new System.Drawing.Size(552, 312);
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.grdAllocate);
            this.ListPage.Controls.SetChildIndex(this.grdAllocate, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.Controls.Add(this.lblAssetNo);
            this.PropertiesPage.Controls.Add(this.txtAssetNo);
            this.PropertiesPage.Controls.Add(this.lblBook);
            this.PropertiesPage.Controls.Add(this.txtBook);
            this.PropertiesPage.Controls.Add(this.lblAccount);
            this.PropertiesPage.Controls.Add(this.txtAccount);
            this.PropertiesPage.Controls.Add(this.lblExpenseGl);
            this.PropertiesPage.Controls.Add(this.txtExpenseGl);
            this.PropertiesPage.Controls.Add(this.lblPercent);
            this.PropertiesPage.Controls.Add(this.txtPercent);
            this.PropertiesPage.Controls.Add(this.btnSave);
            this.PropertiesPage.Controls.Add(this.btnCancel);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(457, 184);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(457, 112);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(457, 72);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
            // 
            // grdAllocate
            // 
            this.grdAllocate.BindingSource = "Allocate";
            this.grdAllocate.BindingSourceMember = null;
            this.grdAllocate.CaptionText = "Expense Allocations";
            this.grdAllocate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdAllocate.DataMember = "";
            this.grdAllocate.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdAllocate.Location = new System.Drawing.Point(16, 16);
            this.grdAllocate.Name = "grdAllocate";
            this.grdAllocate.ReadOnly = true;
            this.grdAllocate.Size = new System.Drawing.Size(428, 256);
            this.grdAllocate.TabIndex = 12;
            this.grdAllocate.TableStyles.AddRange(new DataGridTableStyle[] {this.AllocateTableStyle});
            // 
            // AllocateTableStyle
            // 
            this.AllocateTableStyle.DataGrid = this.grdAllocate;
            this.AllocateTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {this.grcAssetNo, this.grcBook, this.grcAccount, this.grcExpenseGl, this.grcPercent});
            this.AllocateTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.AllocateTableStyle.MappingName = "Allocate";
            this.AllocateTableStyle.ReadOnly = true;
            // 
            // grcAssetNo
            // 
            this.grcAssetNo.HeaderText = "Asset Number";
            this.grcAssetNo.MappingName = "assetid";
            this.grcAssetNo.Width = 80;
            // 
            // lblAssetNo
            // 
            this.lblAssetNo.BindingSource = null;
            this.lblAssetNo.BindingSourceMember = null;
            this.lblAssetNo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAssetNo.Location = new System.Drawing.Point(24, 26);
            this.lblAssetNo.Name = "lblAssetNo";
            this.lblAssetNo.Size = new System.Drawing.Size(80, 13);
            this.lblAssetNo.Text = "Asset Number";
            // 
            // txtAssetNo
            // 
            this.txtAssetNo.BindingSource = "Allocate";
            this.txtAssetNo.BindingSourceMember = "assetid";
            this.txtAssetNo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtAssetNo.Location = new System.Drawing.Point(120, 24);
            this.txtAssetNo.Name = "txtAssetNo";
            this.txtAssetNo.Size = new System.Drawing.Size(152, 20);
            this.txtAssetNo.TabIndex = 0;
            // 
            // grcBook
            // 
            this.grcBook.HeaderText = "Book";
            this.grcBook.MappingName = "booknumber";
            this.grcBook.Width = 50;
            // 
            // lblBook
            // 
            this.lblBook.BindingSource = null;
            this.lblBook.BindingSourceMember = null;
            this.lblBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblBook.Location = new System.Drawing.Point(24, 58);
            this.lblBook.Name = "lblBook";
            this.lblBook.Size = new System.Drawing.Size(80, 13);
            this.lblBook.Text = "Book";
            // 
            // txtBook
            // 
            this.txtBook.BindingSource = "Allocate";
            this.txtBook.BindingSourceMember = "booknumber";
            this.txtBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtBook.Location = new System.Drawing.Point(120, 56);
            this.txtBook.Name = "txtBook";
            this.txtBook.Size = new System.Drawing.Size(152, 20);
            this.txtBook.TabIndex = 1;
            // 
            // grcAccount
            // 
            this.grcAccount.HeaderText = "Account";
            this.grcAccount.MappingName = "account";
            this.grcAccount.Width = 110;
            // 
            // lblAccount
            // 
            this.lblAccount.BindingSource = null;
            this.lblAccount.BindingSourceMember = null;
            this.lblAccount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAccount.Location = new System.Drawing.Point(24, 90);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(80, 13);
            this.lblAccount.Text = "Account";
            // 
            // txtAccount
            // 
            this.txtAccount.BindingSource = "Allocate";
            this.txtAccount.BindingSourceMember = "account";
            this.txtAccount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtAccount.Location = new System.Drawing.Point(120, 88);
            this.txtAccount.Name = "txtAccount";
            this.txtAccount.Size = new System.Drawing.Size(152, 20);
            this.txtAccount.TabIndex = 2;
            // 
            // grcExpenseGl
            // 
            this.grcExpenseGl.HeaderText = "Expense G/L";
            this.grcExpenseGl.MappingName = "expense_gl";
            this.grcExpenseGl.Width = 110;
            // 
            // lblExpenseGl
            // 
            this.lblExpenseGl.BindingSource = null;
            this.lblExpenseGl.BindingSourceMember = null;
            this.lblExpenseGl.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExpenseGl.Location = new System.Drawing.Point(24, 122);
            this.lblExpenseGl.Name = "lblExpenseGl";
            this.lblExpenseGl.Size = new System.Drawing.Size(80, 13);
            this.lblExpenseGl.Text = "Expense G/L";
            // 
            // txtExpenseGl
            // 
            this.txtExpenseGl.BindingSource = "Allocate";
            this.txtExpenseGl.BindingSourceMember = "expense_gl";
            this.txtExpenseGl.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtExpenseGl.Location = new System.Drawing.Point(120, 120);
            this.txtExpenseGl.Name = "txtExpenseGl";
            this.txtExpenseGl.Size = new System.Drawing.Size(152, 20);
            this.txtExpenseGl.TabIndex = 3;
            // 
            // grcPercent
            // 
            this.grcPercent.HeaderText = "Percent";
            this.grcPercent.MappingName = "percentage";
            this.grcPercent.Width = 60;
            // 
            // lblPercent
            // 
            this.lblPercent.BindingSource = null;
            this.lblPercent.BindingSourceMember = null;
            this.lblPercent.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPercent.Location = new System.Drawing.Point(24, 154);
            this.lblPercent.Name = "lblPercent";
            this.lblPercent.Size = new System.Drawing.Size(80, 13);
            this.lblPercent.Text = "Percent";
            // 
            // txtPercent
            // 
            this.txtPercent.BindingSource = "Allocate";
            this.txtPercent.BindingSourceMember = "percentage";
            this.txtPercent.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtPercent.Location = new System.Drawing.Point(120, 152);
            this.txtPercent.Name = "txtPercent";
            this.txtPercent.Size = new System.Drawing.Size(152, 20);
            this.txtPercent.TabIndex = 4;
            // 
            // btnSave
            // 
            this.btnSave.BindingProperty = "";
            this.btnSave.BindingSource = null;
            this.btnSave.BindingSourceMember = null;
            this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSave.FlatStyle = FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(56, 200);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(168, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 21;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AllocateForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(560, 318);
            this.FocusOnNewControl = this.txtAssetNo;
            this.Name = "AllocateForm";
            this.Text = "Expense Allocation";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdAllocate)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The list page is shown again after Save.
            TabControl.SelectedTab = this.ListPage;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel likewise goes back to the list page.
            TabControl.SelectedTab = this.ListPage;
        }

        /// <summary>
        /// The new row, added last by the New button, starts on the asset open on the asset form
        /// (0 when none is) and the selected schedule, with the whole expense allocated.
        /// </summary>
        private void btnNew_Click_1(object sender, EventArgs e)
        {
            // The binding is moved to the last row of the Allocate table, the one just added, so
            // the writes below go to it; with three rows the position becomes 2.
            BindingContext[oAllocate.GetCurrentDataSet(), "Allocate"].Position = oAllocate.GetCurrentDataSet().Tables["Allocate"].Rows.Count - 1;
            oAllocate.DataRow["assetid"] = appSettings.Assetid;
            oAllocate.DataRow["booknumber"] = DeprDates.SelBookNumber;
            oAllocate.DataRow["percentage"] = 100;
            // The client id ties the new row to the client whose records the constructor loaded.
            oAllocate.DataRow["Client_Id"] = appSettings.ClientId;
            TabControl.SelectedTab = this.PropertiesPage;
        }
    }
}
