/*
 * Modal picker that lists the codes for one field and hands the chosen code back to the caller
 * through ReturnValue. The constructor registers an mglcode business object, builds the controls,
 * loads the list for fieldNum and binds the grid to the resulting mglcode table. The label becomes
 * the grid caption, and windowType "CLASS" gives the title "Class Codes" while any other value
 * gives "G/L Codes". Select, Enter (the accept button) and a double-click on the grid all run the
 * same handler, which stores the current row's asset_gl_code, sets DialogResult to OK and closes.
 * Cancel and Escape set DialogResult to Cancel and leave ReturnValue as "none".
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Dialog that picks a G/L code (windowType "GL", field 42) or class code (windowType "CLASS",
    /// field 41) from the client's codes, with their accumulated and expense accounts.
    /// </summary>
    public class FieldGlcodeForm : mmBusinessForm
    {
        private mglcode oMglcode;
        private DataGrid grdCodes;
        private DataGridTableStyle CodeTableStyle;
        private DataGridTextBoxColumn grcCode;
        private DataGridTextBoxColumn grcDescription;
        private DataGridTextBoxColumn grcAccum;
        private DataGridTextBoxColumn grcExpense;
        private mmButton btnSelect;
        private mmButton btnCancel;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// The chosen code; stays "none" when the dialog closes without a choice.
        /// </summary>
        public string ReturnValue = "none";

        public FieldGlcodeForm(int fieldNum, string windowType, string label)
        {
            oMglcode = (mglcode)RegisterBizObj(new mglcode());
            InitializeComponent();
            oMglcode.GetList(fieldNum);
            // The table is looked up by name, and that name must match CodeTableStyle's
            // MappingName "mglcode" for the styled columns to apply.
            grdCodes.DataSource = oMglcode.GetCurrentDataSet().Tables["mglcode"];
            grdCodes.CaptionText = label;
            this.Text = windowType == "CLASS" ? "Class Codes" : "G/L Codes";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.grdCodes = new DataGrid();
            this.CodeTableStyle = new DataGridTableStyle();
            this.grcCode = new DataGridTextBoxColumn();
            this.grcDescription = new DataGridTextBoxColumn();
            this.grcAccum = new DataGridTextBoxColumn();
            this.grcExpense = new DataGridTextBoxColumn();
            this.btnSelect = new mmButton();
            this.btnCancel = new mmButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes)).BeginInit();
            this.SuspendLayout();
            // 
            // grdCodes
            // 
            this.grdCodes.DataMember = "";
            this.grdCodes.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdCodes.Location = new System.Drawing.Point(8, 8);
            this.grdCodes.Name = "grdCodes";
            this.grdCodes.ReadOnly = true;
            this.grdCodes.Size = new System.Drawing.Size(448, 248);
            this.grdCodes.TabIndex = 0;
            this.grdCodes.TableStyles.AddRange(new DataGridTableStyle[] {this.CodeTableStyle});
            this.grdCodes.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // CodeTableStyle
            // 
            this.CodeTableStyle.DataGrid = this.grdCodes;
            this.CodeTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
                this.grcCode, this.grcDescription, this.grcAccum, this.grcExpense});
            this.CodeTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.CodeTableStyle.MappingName = "mglcode";
            this.CodeTableStyle.ReadOnly = true;
            // 
            // grcCode
            // 
            this.grcCode.HeaderText = "Code";
            this.grcCode.MappingName = "asset_gl_code";
            this.grcCode.Width = 100;
            // 
            // grcDescription
            // 
            this.grcDescription.HeaderText = "Description";
            this.grcDescription.MappingName = "description";
            this.grcDescription.Width = 140;
            // 
            // grcAccum
            // 
            this.grcAccum.HeaderText = "Accumulated G/L";
            this.grcAccum.MappingName = "accum_gl_code";
            this.grcAccum.Width = 90;
            // 
            // grcExpense
            // 
            this.grcExpense.HeaderText = "Expense G/L";
            this.grcExpense.MappingName = "exp_gl_code";
            this.grcExpense.Width = 90;
            // 
            // btnSelect
            // 
            this.btnSelect.BindingSource = null;
            this.btnSelect.BindingSourceMember = null;
            this.btnSelect.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSelect.FlatStyle = FlatStyle.System;
            this.btnSelect.Location = new System.Drawing.Point(264, 264);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(88, 24);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "&Select";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(368, 264);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            // 
            // FieldGlcodeForm
            // 
            this.AcceptButton = this.btnSelect;
            this.CancelButton = this.btnCancel;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(464, 296);
            this.Controls.Add(this.grdCodes);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldGlcodeForm";
            this.StartPosition = FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.grdCodes)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns the code of the current row; with no codes listed the dialog stays open.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            DataTable dtCodes = (DataTable)grdCodes.DataSource;
            int iRow = grdCodes.CurrentRowIndex;
            if (iRow < 0 || iRow >= dtCodes.DefaultView.Count)
            {
                return;
            }
            // Reading through DefaultView follows the row order the grid shows, including after a
            // header sort.
            ReturnValue = dtCodes.DefaultView[iRow]["asset_gl_code"].ToString();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
