/*
 * Shows an asset's current disposal date, proceeds and method in editable text boxes and hands the
 * edited values back to the caller. The three-argument constructor builds the controls and fills
 * the boxes. Proceed parses the boxes into DisposeAmount, DisposeDate and DisposeMethod, sets
 * ReturnValue to "Undisposed" and closes. Cancel only resets ReturnValue and closes, so the caller
 * should check ReturnValue before reading the properties.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using MiraLix.MM.Main.Windows.Forms;

    
    public class AssetUndisposeForm : System.Windows.Forms.Form
    {
        private IContainer components = null;
        /// <summary>
        /// These backing fields keep their starting values (zero, today and a single space) unless
        /// Proceed is clicked.
        /// </summary>
        private decimal _disposeAmount = 0;
        private DateTime _disposeDate = DateTime.Today;
        private string _disposeMethod = " ";

        // PUBLIC return value
        public string ReturnValue = "Cancel";

        /// <summary>
        /// The control fields are created only in InitializeComponent.
        /// </summary>
        mmLabel lblDispoalDate;
        mmLabel lblDipos2;
        mmButtonCancel cmdCancel;
        mmButton cmdOk;
        mmTextBox txtDisposalDate;
        mmLabel lblDispos1;
        mmLabel lblProceeds;
        mmTextBox txtProceeds;
        mmLabel lblDisposalMethod;
        mmTextBox txtDisposalMethod;

        /// <summary>
        /// Releases the components container when disposing, then lets the base Form dispose the
        /// controls it holds in Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }


        /// <summary>
        /// Only the three-argument constructor calls InitializeComponent, so this one leaves every
        /// control null.
        /// </summary>
        public AssetUndisposeForm()
            : base()
        {
        }
        /// <summary>
        /// sMethod must not be null because ToString is called on it. The date and amount are shown
        /// using the current culture.
        /// </summary>
        public AssetUndisposeForm(DateTime dDate, decimal nAmount, string sMethod)
             : base()
        {
            // This must run before the three assignments below, because it creates the text boxes
            // they write to.
            InitializeComponent();
            //  Set initial values
            this.txtDisposalDate.Text = dDate.ToShortDateString();
            // The amount is written with the current culture, so 1500.5 appears as "1500,5" where
            // the comma is the decimal separator.
            this.txtProceeds.Text = nAmount.ToString();
            this.txtDisposalMethod.Text = sMethod.ToString();
        }
        private void InitializeComponent()
        {
            lblDispoalDate = new mmLabel();
            lblDipos2 = new mmLabel();
            cmdCancel = new mmButtonCancel();
            cmdOk = new mmButton();
            txtDisposalDate = new mmTextBox();
            lblDispos1 = new mmLabel();
            lblProceeds = new mmLabel();
            txtProceeds = new mmTextBox();
            lblDisposalMethod = new mmLabel();
            txtDisposalMethod = new mmTextBox();
            this.SuspendLayout();
            // 
            // lblDispoalDate
            // 
            this.lblDispoalDate.BindingSource = null;
            this.lblDispoalDate.BindingSourceMember = null;
            this.lblDispoalDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDispoalDate.Location = new System.Drawing.Point(40, 81);
            this.lblDispoalDate.Name = "lblDispoalDate";
            this.lblDispoalDate.Size = new System.Drawing.Size(76, 13);
            this.lblDispoalDate.TabIndex = 32;
            this.lblDispoalDate.Text = "Disposal Date:";
            // 
            // lblDipos2
            // 
            this.lblDipos2.BindingSource = null;
            this.lblDipos2.BindingSourceMember = null;
            this.lblDipos2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDipos2.Location = new System.Drawing.Point(12, 33);
            this.lblDipos2.Name = "lblDipos2";
            this.lblDipos2.Size = new System.Drawing.Size(151, 13);
            this.lblDipos2.TabIndex = 30;
            this.lblDipos2.Text = "make any changes necessary:";
            // 
            // cmdCancel
            // 
            cmdCancel.BindingProperty = "";
            cmdCancel.BindingSource = null;
            cmdCancel.BindingSourceMember = null;
            cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdCancel.Location = new System.Drawing.Point(147, 227);
            cmdCancel.Name = "cmdCancel";
            cmdCancel.Size = new System.Drawing.Size(75, 23);
            cmdCancel.TabIndex = 4;
            cmdCancel.Text = "&Cancel";
            cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            cmdOk.BindingSource = null;
            cmdOk.BindingSourceMember = null;
            cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            cmdOk.Location = new System.Drawing.Point(31, 227);
            cmdOk.Name = "cmdOk";
            cmdOk.Size = new System.Drawing.Size(75, 23);
            cmdOk.TabIndex = 3;
            cmdOk.Text = "&Proceeed";
            cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // txtDisposalDate
            // 
            txtDisposalDate.BindingSourceMember = null;
            txtDisposalDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            txtDisposalDate.Format = "d";
            txtDisposalDate.Location = new System.Drawing.Point(147, 78);
            txtDisposalDate.Name = "txtDisposalDate";
            txtDisposalDate.Size = new System.Drawing.Size(80, 20);
            txtDisposalDate.TabIndex = 0;
            // 
            // lblDispos1
            // 
            this.lblDispos1.BindingSource = null;
            this.lblDispos1.BindingSourceMember = null;
            this.lblDispos1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDispos1.Location = new System.Drawing.Point(12, 9);
            this.lblDispos1.Name = "lblDispos1";
            this.lblDispos1.Size = new System.Drawing.Size(186, 13);
            this.lblDispos1.TabIndex = 26;
            this.lblDispos1.Text = "Below are the current disposal values,";
            // 
            // lblProceeds
            // 
            this.lblProceeds.BindingSource = null;
            this.lblProceeds.BindingSourceMember = null;
            this.lblProceeds.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProceeds.Location = new System.Drawing.Point(40, 115);
            this.lblProceeds.Name = "lblProceeds";
            this.lblProceeds.Size = new System.Drawing.Size(91, 13);
            this.lblProceeds.TabIndex = 34;
            this.lblProceeds.Text = "Proceeds of Sale:";
            // 
            // txtProceeds
            // 
            txtProceeds.BindingSourceMember = null;
            txtProceeds.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            txtProceeds.Format = "d";
            txtProceeds.Location = new System.Drawing.Point(147, 112);
            txtProceeds.Name = "txtProceeds";
            txtProceeds.Size = new System.Drawing.Size(80, 20);
            txtProceeds.TabIndex = 1;
            // 
            // lblDisposalMethod
            // 
            this.lblDisposalMethod.BindingSource = null;
            this.lblDisposalMethod.BindingSourceMember = null;
            this.lblDisposalMethod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDisposalMethod.Location = new System.Drawing.Point(40, 151);
            this.lblDisposalMethod.Name = "lblDisposalMethod";
            this.lblDisposalMethod.Size = new System.Drawing.Size(89, 13);
            this.lblDisposalMethod.TabIndex = 36;
            this.lblDisposalMethod.Text = "Disposal Method:";
            // 
            // txtDisposalMethod
            // 
            txtDisposalMethod.BindingSourceMember = null;
            txtDisposalMethod.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            txtDisposalMethod.Format = "d";
            txtDisposalMethod.Location = new System.Drawing.Point(147, 148);
            txtDisposalMethod.Name = "txtDisposalMethod";
            txtDisposalMethod.Size = new System.Drawing.Size(33, 20);
            txtDisposalMethod.TabIndex = 2;
            // 
            // AssetUndisposeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 278);
            this.Controls.Add(lblDisposalMethod);
            this.Controls.Add(txtDisposalMethod);
            this.Controls.Add(lblProceeds);
            this.Controls.Add(txtProceeds);
            this.Controls.Add(lblDispoalDate);
            this.Controls.Add(lblDipos2);
            this.Controls.Add(cmdCancel);
            this.Controls.Add(cmdOk);
            this.Controls.Add(txtDisposalDate);
            this.Controls.Add(lblDispos1);
            this.Name = "AssetUndisposeForm";
            this.Text = "Disposal Maintenance";
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        /// <summary>
        /// This is a plain property with no validation, and cmdOk_Click assigns it from the
        /// proceeds box.
        /// </summary>
        [Description("dispose amount"),
        DefaultValue(0)]
        public decimal DisposeAmount
        {
            get
            {
                return _disposeAmount;
            }
            set
            {
                _disposeAmount = value;
            }
        }

        [Description("dispose date"),
        DefaultValue(null)]
        public DateTime DisposeDate
        {
            get
            {
                return _disposeDate;
            }
            set
            {
                _disposeDate = value;
            }
        }

        [Description("dispose method"),
        DefaultValue(" ")]
        public string DisposeMethod
        {
            get
            {
                return _disposeMethod;
            }
            set
            {
                _disposeMethod = value;
            }
        }


        /// <summary>
        /// ReturnValue changes only here. Closing by Cancel or the window frame leaves it "Cancel",
        /// which tells the caller whether the three properties were refreshed.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // This is set before parsing, so a fallback value of zero or MinValue still counts as
            // "Undisposed".
            ReturnValue = "Undisposed";
            try
            {
                // decimal.Parse uses the current culture, matching the ToString output placed in
                // the box by the constructor.
                this.DisposeAmount = decimal.Parse(this.txtProceeds.Text);
            }
            catch
            {
                // Empty or unreadable proceeds become zero instead of raising an error.
                this.DisposeAmount = 0;
            }
            try
            {
                // This parses with the current culture, matching the ToShortDateString text the
                // constructor wrote.
                this.DisposeDate = DateTime.Parse(this.txtDisposalDate.Text);
            }
            catch
            {
                // An empty or unreadable date yields DateTime.MinValue instead of raising an
                // error.
                this.DisposeDate = DateTime.MinValue;
            }
            // The method text is kept exactly as typed, with no trimming or check.
            this.DisposeMethod = this.txtDisposalMethod.Text;
            // The form closes only after all three properties are assigned.
            this.Close();
        }

        /// <summary>
        /// The three properties are left holding whatever they held before.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = "Cancel";
            this.Close();
        }
    }
}
