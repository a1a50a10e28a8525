/*
 * Shows a fixed dialog with one number box limited to 1950 to 2100, and OK and Cancel buttons that
 * close it through their DialogResult, so the caller reads nudTaxYear once ShowDialog returns OK.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System.Windows.Forms;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Dialog that asks for a tax year, starting from the year it is given. The caller reads
    /// nudTaxYear.Value after OK.
    /// </summary>
    public class NumberForm : mmBusinessForm
    {
        public NumericUpDown nudTaxYear;
        private mmLabel lblPrompt;
        private mmButton btnOk;
        private mmButton btnCancel;
        private System.ComponentModel.Container components = null;

        public NumberForm(int iNumber)
        {
            // Must run first: it creates nudTaxYear and sets the range that the clamp below reads,
            // and NumericUpDown throws on a Value outside that range, so 1900 is loaded as 1950.
            InitializeComponent();
            // A year outside the range is brought to its nearest end.
            nudTaxYear.Value = System.Math.Max(nudTaxYear.Minimum, System.Math.Min(nudTaxYear.Maximum, iNumber));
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
            this.nudTaxYear = new NumericUpDown();
            this.lblPrompt = new mmLabel();
            this.btnOk = new mmButton();
            this.btnCancel = new mmButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrompt
            // 
            this.lblPrompt.BindingSource = null;
            this.lblPrompt.BindingSourceMember = null;
            this.lblPrompt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPrompt.Location = new System.Drawing.Point(16, 18);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(120, 13);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Tax year to add";
            // 
            // nudTaxYear
            // 
            this.nudTaxYear.Location = new System.Drawing.Point(144, 16);
            this.nudTaxYear.Maximum = new decimal(2100);
            this.nudTaxYear.Minimum = new decimal(1950);
            this.nudTaxYear.Name = "nudTaxYear";
            this.nudTaxYear.Size = new System.Drawing.Size(72, 20);
            this.nudTaxYear.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.FlatStyle = FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(24, 56);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "&OK";
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(128, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "&Cancel";
            // 
            // NumberForm
            // 
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(240, 96);
            this.Controls.Add(this.nudTaxYear);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NumberForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "New Tax Year";
            ((System.ComponentModel.ISupportInitialize)(this.nudTaxYear)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
