/*
 * A user control lays out one book's depreciation inputs and four totals in a single vertical
 * column. The totals come either from a calculated Depr object through RefreshTotals, which also
 * switches the book name to a clickable error link when that object holds errors, or from a
 * bookDetail through DisplayTotals. The Depr passed to RefreshTotals is kept so that the error
 * dialog and the depreciation-adjustment handler can read it later. Edits to the two adjustment
 * fields are pushed to the desktop asset form, keyed by the book label text. The two date boxes
 * add slashes as the user types.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Hosts twelve input controls (text boxes and combos) and five labels, all built in
    /// InitializeComponent and stacked at x = 0 below the book name.
    /// </summary>
    public class BookObject : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Copied into every input control by SetControlID whenever it is set.
        /// </summary>
        private System.Guid _controlID;

        /// <summary>
        /// Passed to bookDetail.SchedType to choose which adjustments the basis dialog edits.
        /// </summary>
        private int _bookNum = 0;

        public MiraLix.MM.Main.Windows.Forms.mmLabel PriorLabel;
        public MiraLix.MM.Main.Windows.Forms.mmLabel CurrentLabel;
        public MiraLix.MM.Main.Windows.Forms.mmLabel TotalLabel;
        public MiraLix.MM.Main.Windows.Forms.mmLabel NetLabel;
        public MiraLix.MM.Main.Windows.Forms.mmLabel BookNameLabel;
        private System.Windows.Forms.LinkLabel BookNameLinkLabel;

        /// <summary>
        /// Starts as a fresh Depr, so the error dialog and AdjToDepreText_Validated read an empty
        /// calculation until RefreshTotals replaces it.
        /// </summary>
        ALVERO.Briravel.Main.Depr DeprObj = new ALVERO.Briravel.Main.Depr();

        [DefaultValue((string)null)]
        [Category("Security"), Browsable(true), Description("Unique security control ID."), Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual System.Guid ControlID
        {
            get
            {
                return _controlID;
            }
            set
            {
                _controlID = value;
                // Setting the property fans the new value out to the child inputs, so later
                // changes reach them too.
                SetControlID();
            }
        }

        [DefaultValue(0)]
        [Description("book number")]
        public int BookNum
        {
            get
            {
                return _bookNum;
            }
            set
            {
                _bookNum = value;
            }
        }

        public BookObject()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because SetControlID writes to the child controls
            // and those are null until created.
            SetControlID();
        }

        /// <summary>
        /// Inputs run top to bottom from purchase price (y 30) to adjusted date (y 272) with tab
        /// indexes 0 to 11 in that order, and the four totals sit at y 300, 325, 350 and 375.
        /// </summary>
        private void InitializeComponent()
        {
            this.PriorLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.CurrentLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.TotalLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.NetLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.BookNameLabel = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.BookNameLinkLabel = new System.Windows.Forms.LinkLabel();
            this.AdjustedDateText = new ALVERO.Briravel.alveroTextBox();
            this.AdjToDepreText = new ALVERO.Briravel.alveroTextBox();
            this.BusinessUseText = new ALVERO.Briravel.alveroTextBox();
            this.AdjToBasisText = new ALVERO.Briravel.alveroTextBox();
            this.SalvageValueText = new ALVERO.Briravel.alveroTextBox();
            this.Section179Text = new ALVERO.Briravel.alveroTextBox();
            this.LifeMonthsText = new ALVERO.Briravel.alveroTextBox();
            this.FirstYearCombo = new ALVERO.Briravel.MlistCombo();
            this.LifeYearsText = new ALVERO.Briravel.alveroTextBox();
            this.DepreciationDateText = new ALVERO.Briravel.alveroTextBox();
            this.DepreciationMethodCombo = new ALVERO.Briravel.MlistCombo();
            this.PurchasePriceText = new ALVERO.Briravel.alveroTextBox();
            this.SuspendLayout();
            // 
            // PriorLabel
            // 
            this.PriorLabel.BindingSource = null;
            this.PriorLabel.BindingSourceMember = null;
            this.PriorLabel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PriorLabel.Location = new System.Drawing.Point(0, 300);
            this.PriorLabel.Name = "PriorLabel";
            this.PriorLabel.Size = new System.Drawing.Size(13, 13);
            this.PriorLabel.TabIndex = 0;
            this.PriorLabel.Text = "0";
            // 
            // CurrentLabel
            // 
            this.CurrentLabel.BindingSource = null;
            this.CurrentLabel.BindingSourceMember = null;
            this.CurrentLabel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.CurrentLabel.Location = new System.Drawing.Point(0, 325);
            this.CurrentLabel.Name = "CurrentLabel";
            this.CurrentLabel.Size = new System.Drawing.Size(13, 13);
            this.CurrentLabel.TabIndex = 0;
            this.CurrentLabel.Text = "0";

            // 
            // TotalLabel
            // 
            this.TotalLabel.BindingSource = null;
            this.TotalLabel.BindingSourceMember = null;
            this.TotalLabel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.TotalLabel.Location = new System.Drawing.Point(0, 350);
            this.TotalLabel.Name = "TotalLabel";
            this.TotalLabel.Size = new System.Drawing.Size(13, 13);
            this.TotalLabel.TabIndex = 0;
            this.TotalLabel.Text = "0";
            // 
            // NetLabel
            // 
            this.NetLabel.BindingSource = null;
            this.NetLabel.BindingSourceMember = null;
            this.NetLabel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.NetLabel.Location = new System.Drawing.Point(0, 375);
            this.NetLabel.Name = "NetLabel";
            this.NetLabel.Size = new System.Drawing.Size(13, 13);
            this.NetLabel.TabIndex = 0;
            this.NetLabel.Text = "0";

            // 
            // BookNameLabel
            // 
            this.BookNameLabel.BindingSource = null;
            this.BookNameLabel.BindingSourceMember = null;
            this.BookNameLabel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.BookNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
                ((System.Byte)(0)));
            this.BookNameLabel.Location = new System.Drawing.Point(35, 5);
            this.BookNameLabel.Name = "BookNameLabel";
            this.BookNameLabel.Size = new System.Drawing.Size(36, 13);
            this.BookNameLabel.TabIndex = 16;
            this.BookNameLabel.Text = "Book";
            // 
            // BookNameLinkLabel
            // 
            this.BookNameLinkLabel.Enabled = false;
            this.BookNameLinkLabel.LinkColor = System.Drawing.Color.Red;
            this.BookNameLinkLabel.Location = new System.Drawing.Point(80, 5);
            this.BookNameLinkLabel.Name = "BookNameLinkLabel";
            this.BookNameLinkLabel.Size = new System.Drawing.Size(100, 23);
            this.BookNameLinkLabel.TabIndex = 17;
            this.BookNameLinkLabel.TabStop = true;
            this.BookNameLinkLabel.Text = "Errors";
            this.BookNameLinkLabel.Visible = false;
            this.BookNameLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BookNameLinkLabel_LinkClicked);
            // 
            // AdjustedDateText
            // 
            this.AdjustedDateText.BindingSource = "";
            this.AdjustedDateText.BindingSourceMember = null;
            this.AdjustedDateText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.AdjustedDateText.Format = "d";
            this.AdjustedDateText.Location = new System.Drawing.Point(0, 272);
            this.AdjustedDateText.Name = "AdjustedDateText";
            this.AdjustedDateText.Size = new System.Drawing.Size(80, 20);
            this.AdjustedDateText.TabIndex = 11;
            this.AdjustedDateText.TextChanged += new System.EventHandler(this.AdjustedDateText_TextChanged);
            // 
            // AdjToDepreText
            // 
            this.AdjToDepreText.BindingSource = "";
            this.AdjToDepreText.BindingSourceMember = null;
            this.AdjToDepreText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.AdjToDepreText.Format = "c";
            this.AdjToDepreText.Location = new System.Drawing.Point(0, 250);
            this.AdjToDepreText.Name = "AdjToDepreText";
            this.AdjToDepreText.Size = new System.Drawing.Size(100, 20);
            this.AdjToDepreText.TabIndex = 10;
            this.AdjToDepreText.Validated += new System.EventHandler(this.AdjToDepreText_Validated);
            // 
            // BusinessUseText
            // 
            this.BusinessUseText.BindingSource = "";
            this.BusinessUseText.BindingSourceMember = null;
            this.BusinessUseText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.BusinessUseText.Format = "n";
            this.BusinessUseText.Location = new System.Drawing.Point(0, 206);
            this.BusinessUseText.Name = "BusinessUseText";
            this.BusinessUseText.Size = new System.Drawing.Size(60, 20);
            this.BusinessUseText.TabIndex = 8;
            // 
            // AdjToBasisText
            // 
            this.AdjToBasisText.BindingSource = "";
            this.AdjToBasisText.BindingSourceMember = null;
            this.AdjToBasisText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.AdjToBasisText.Format = "c";
            this.AdjToBasisText.Location = new System.Drawing.Point(0, 184);
            this.AdjToBasisText.Name = "AdjToBasisText";
            this.AdjToBasisText.Size = new System.Drawing.Size(100, 20);
            this.AdjToBasisText.TabIndex = 7;
            this.AdjToBasisText.DoubleClick += new System.EventHandler(this.AdjToBasisText_DoubleClick);
            // 
            // SalvageValueText
            // 
            this.SalvageValueText.BindingSource = "";
            this.SalvageValueText.BindingSourceMember = null;
            this.SalvageValueText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.SalvageValueText.Format = "c";
            this.SalvageValueText.Location = new System.Drawing.Point(0, 162);
            this.SalvageValueText.Name = "SalvageValueText";
            this.SalvageValueText.Size = new System.Drawing.Size(100, 20);
            this.SalvageValueText.TabIndex = 6;
            // 
            // Section179Text
            // 
            this.Section179Text.BindingSource = "";
            this.Section179Text.BindingSourceMember = null;
            this.Section179Text.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.Section179Text.Format = "c";
            this.Section179Text.Location = new System.Drawing.Point(0, 140);
            this.Section179Text.Name = "Section179Text";
            this.Section179Text.Size = new System.Drawing.Size(100, 20);
            this.Section179Text.TabIndex = 5;
            // 
            // LifeMonthsText
            // 
            this.LifeMonthsText.BindingSource = "";
            this.LifeMonthsText.BindingSourceMember = null;
            this.LifeMonthsText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.LifeMonthsText.Format = "d";
            this.LifeMonthsText.Location = new System.Drawing.Point(0, 118);
            this.LifeMonthsText.Name = "LifeMonthsText";
            this.LifeMonthsText.Size = new System.Drawing.Size(32, 20);
            this.LifeMonthsText.TabIndex = 4;
            // 
            // FirstYearCombo
            // 
            this.FirstYearCombo.AutoDisabledList = false;
            this.FirstYearCombo.AutoDisabledValue = false;
            this.FirstYearCombo.BindingSource = null;
            this.FirstYearCombo.BindingSourceDisplayMember = null;
            this.FirstYearCombo.BindingSourceValueMember = null;
            this.FirstYearCombo.BindingValueSource = null;
            this.FirstYearCombo.BindingValueSourceMember = null;
            this.FirstYearCombo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.FirstYearCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FirstYearCombo.FieldNum = 63;
            this.FirstYearCombo.Location = new System.Drawing.Point(0, 228);
            this.FirstYearCombo.Name = "FirstYearCombo";
            this.FirstYearCombo.Size = new System.Drawing.Size(104, 21);
            this.FirstYearCombo.TabIndex = 9;
            // 
            // LifeYearsText
            // 
            this.LifeYearsText.BindingSource = "";
            this.LifeYearsText.BindingSourceMember = null;
            this.LifeYearsText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.LifeYearsText.Format = "d";
            this.LifeYearsText.Location = new System.Drawing.Point(0, 96);
            this.LifeYearsText.Name = "LifeYearsText";
            this.LifeYearsText.Size = new System.Drawing.Size(32, 20);
            this.LifeYearsText.TabIndex = 3;
            // 
            // DepreciationDateText
            // 
            this.DepreciationDateText.BindingSource = "";
            this.DepreciationDateText.BindingSourceMember = null;
            this.DepreciationDateText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.DepreciationDateText.Format = "d";
            this.DepreciationDateText.Location = new System.Drawing.Point(0, 74);
            this.DepreciationDateText.Name = "DepreciationDateText";
            this.DepreciationDateText.Size = new System.Drawing.Size(80, 20);
            this.DepreciationDateText.TabIndex = 2;
            this.DepreciationDateText.TextChanged += new System.EventHandler(this.DepreciationDateText_TextChanged);
            // 
            // DepreciationMethodCombo
            // 
            this.DepreciationMethodCombo.AutoDisabledList = false;
            this.DepreciationMethodCombo.AutoDisabledValue = false;
            this.DepreciationMethodCombo.BindingSource = null;
            this.DepreciationMethodCombo.BindingSourceDisplayMember = null;
            this.DepreciationMethodCombo.BindingSourceValueMember = null;
            this.DepreciationMethodCombo.BindingValueSource = null;
            this.DepreciationMethodCombo.BindingValueSourceMember = null;
            this.DepreciationMethodCombo.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.DepreciationMethodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DepreciationMethodCombo.FieldNum = 62;
            this.DepreciationMethodCombo.Location = new System.Drawing.Point(0, 52);
            this.DepreciationMethodCombo.Name = "DepreciationMethodCombo";
            this.DepreciationMethodCombo.Size = new System.Drawing.Size(104, 21);
            this.DepreciationMethodCombo.TabIndex = 1;
            this.DepreciationMethodCombo.Validated += new System.EventHandler(this.DepreciationMethodCombo_Validated);
            // 
            // PurchasePriceText
            // 
            this.PurchasePriceText.BindingSourceMember = null;
            this.PurchasePriceText.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PurchasePriceText.Format = "c";
            this.PurchasePriceText.Location = new System.Drawing.Point(0, 30);
            this.PurchasePriceText.Name = "PurchasePriceText";
            this.PurchasePriceText.Size = new System.Drawing.Size(100, 20);
            this.PurchasePriceText.TabIndex = 0;
            //
            // BookObject
            // 
            this.Controls.Add(this.BookNameLinkLabel);
            this.Controls.Add(this.BookNameLabel);
            this.Controls.Add(this.AdjustedDateText);
            this.Controls.Add(this.AdjToDepreText);
            this.Controls.Add(this.BusinessUseText);
            this.Controls.Add(this.AdjToBasisText);
            this.Controls.Add(this.SalvageValueText);
            this.Controls.Add(this.Section179Text);
            this.Controls.Add(this.LifeMonthsText);
            this.Controls.Add(this.FirstYearCombo);
            this.Controls.Add(this.NetLabel);
            this.Controls.Add(this.TotalLabel);
            this.Controls.Add(this.CurrentLabel);
            this.Controls.Add(this.PriorLabel);
            this.Controls.Add(this.LifeYearsText);
            this.Controls.Add(this.DepreciationDateText);
            this.Controls.Add(this.DepreciationMethodCombo);
            this.Controls.Add(this.PurchasePriceText);
            this.Name = "BookObject";
            this.Size = new System.Drawing.Size(104, 400);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public void RefreshTotals(ALVERO.Briravel.Main.Depr oDepr)
        {
            // Kept for BookNameLinkLabel_LinkClicked and AdjToDepreText_Validated, which both read
            // this same object afterwards.
            DeprObj = oDepr;
            if (ALVERO.Briravel.Business.appSettings.RoundDollars == true)
            {
                // Math.Round with zero digits rounds a midpoint to the even neighbour, so 1234.5
                // shows as 1234 and 1235.5 as 1236, each formatted with the current culture's
                // currency format.
                double prior = Math.Round(oDepr.DeprePrior, 0);
                double curr = Math.Round(oDepr.DepreCurrent, 0);
                double total = Math.Round(oDepr.DepreTotal, 0);
                double net = Math.Round(oDepr.DepreNet, 0);

                this.PriorLabel.Text = prior.ToString("C");
                this.CurrentLabel.Text = curr.ToString("C");
                this.TotalLabel.Text = total.ToString("C");
                this.NetLabel.Text = net.ToString("C");
            }
            else
            {
                this.PriorLabel.Text = oDepr.DeprePrior.ToString("C");
                this.CurrentLabel.Text = oDepr.DepreCurrent.ToString("C");
                this.TotalLabel.Text = oDepr.DepreTotal.ToString("C");
                this.NetLabel.Text = oDepr.DepreNet.ToString("C");

            }

            // When any error row exists, the link label takes the book label's place at (35, 5)
            // and copies its text, so clicking the book name opens the error dialog.
            if (oDepr.DeprErrors.Rows.Count > 0)
            {
                this.BookNameLabel.Visible = false;
                this.BookNameLinkLabel.Enabled = true;
                this.BookNameLinkLabel.Visible = true;
                this.BookNameLinkLabel.Location = new System.Drawing.Point(35, 5);
                this.BookNameLinkLabel.Text = this.BookNameLabel.Text;
            }
            else
            {
                this.BookNameLabel.Visible = true;
                this.BookNameLinkLabel.Enabled = false;
                this.BookNameLinkLabel.Visible = false;
                // Returns the hidden link to its designer position, matching the start state.
                this.BookNameLinkLabel.Location = new System.Drawing.Point(80, 5);
            }
        }

        /// <summary>
        /// Restores only the name and error-link visibility; the totals, the link's position and
        /// anything hidden by DeactiveSchedule stay as they are.
        /// </summary>
        public void ResetLabels()
        {
            this.BookNameLabel.Visible = true;
            this.BookNameLinkLabel.Enabled = false;
            this.BookNameLinkLabel.Visible = false;
        }

        /// <summary>
        /// Computes the totals itself instead of reading them from a Depr object, and applies
        /// neither dollar rounding nor the error link. With price 10000, prior 3000 and current
        /// 2000, the total shows 5000 and the net 5000.
        /// </summary>
        public void DisplayTotals (ALVERO.Briravel.Business.bookDetail oBook)
        {
            this.PriorLabel.Text = oBook.CalcedPrior.ToString("C");
            this.CurrentLabel.Text = oBook.CalcedCurrent.ToString("C");
            decimal tot = oBook.CalcedPrior + oBook.CalcedCurrent;
            this.TotalLabel.Text = tot.ToString("C");

            decimal dNet = oBook.PurchasePrice - tot;
            this.NetLabel.Text = dNet.ToString("C");
        }

        /// <summary>
        /// Hides the whole column. The inputs are also shrunk to zero size, while the four total
        /// labels are only hidden and disabled. The book name text is cleared, which also empties
        /// the key used by the asset form and the RLIFE dialog.
        /// </summary>
        public void DeactiveSchedule()
        {
            this.BookNameLabel.Enabled = false;
            this.BookNameLabel.Visible = false;
            this.BookNameLabel.Size = new System.Drawing.Size(0, 0);
            this.BookNameLabel.Text = "";

            this.PurchasePriceText.Enabled = false;
            this.PurchasePriceText.Visible = false;
            this.PurchasePriceText.Size = new System.Drawing.Size(0, 0);

            this.DepreciationMethodCombo.Enabled = false;
            this.DepreciationMethodCombo.Visible = false;
            this.DepreciationMethodCombo.Size = new System.Drawing.Size(0, 0);

            this.DepreciationDateText.Enabled = false;
            this.DepreciationDateText.Visible = false;
            this.DepreciationDateText.Size = new System.Drawing.Size(0, 0);

            this.LifeYearsText.Enabled = false;
            this.LifeYearsText.Visible = false;
            this.LifeYearsText.Size = new System.Drawing.Size(0, 0);

            this.FirstYearCombo.Enabled = false;
            this.FirstYearCombo.Visible = false;
            this.FirstYearCombo.Size = new System.Drawing.Size(0, 0);

            this.LifeMonthsText.Enabled = false;
            this.LifeMonthsText.Visible = false;
            this.LifeMonthsText.Size = new System.Drawing.Size(0, 0);

            this.Section179Text.Enabled = false;
            this.Section179Text.Visible = false;
            this.Section179Text.Size = new System.Drawing.Size(0, 0);

            this.SalvageValueText.Enabled = false;
            this.SalvageValueText.Visible = false;
            this.SalvageValueText.Size = new System.Drawing.Size(0, 0);

            this.AdjToBasisText.Enabled = false;
            this.AdjToBasisText.Visible = false;
            this.AdjToBasisText.Size = new System.Drawing.Size(0, 0);

            this.BusinessUseText.Enabled = false;
            this.BusinessUseText.Visible = false;
            this.BusinessUseText.Size = new System.Drawing.Size(0, 0);

            this.AdjToDepreText.Enabled = false;
            this.AdjToDepreText.Visible = false;
            this.AdjToDepreText.Size = new System.Drawing.Size(0, 0);

            this.AdjustedDateText.Enabled = false;
            this.AdjustedDateText.Visible = false;
            this.AdjustedDateText.Size = new System.Drawing.Size(0, 0);

            this.PriorLabel.Enabled = false;
            this.PriorLabel.Visible = false;

            this.CurrentLabel.Enabled = false;
            this.CurrentLabel.Visible = false;

            this.TotalLabel.Enabled = false;
            this.TotalLabel.Visible = false;

            this.NetLabel.Enabled = false;
            this.NetLabel.Visible = false;
        }

        private void BookNameLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the errors held by the Depr object last given to RefreshTotals.
            ALVERO.Briravel.Windows.Forms.DepreErrorsForm depreErrForm = new ALVERO.Briravel.Windows.Forms.DepreErrorsForm(DeprObj);
            depreErrForm.ShowDialog();
        }

        /// <summary>
        /// These lengths tell typing apart from deleting, so backspacing over a slash does not add
        /// it back.
        /// </summary>
        private int lastDepreciationDateLength;
        private int lastAdjustedDateLength;

        private void DepreciationDateText_TextChanged(object sender, System.EventArgs e)
        {
            // The mask runs only when the text grew. Writing Text here can raise TextChanged
            // again, and that nested call sees text the mask leaves alone.
            if (this.DepreciationDateText.Text.Length > lastDepreciationDateLength) this.DepreciationDateText.Text = DateInputMask(this.DepreciationDateText.Text);
            lastDepreciationDateLength = this.DepreciationDateText.Text.Length;
            // Moves the caret to the end so typing continues after the slash that was just added.
            this.DepreciationDateText.SelectionStart = this.DepreciationDateText.Text.Length;
        }

        /// <summary>
        /// Adds a slash after the month and the day as they are completed. "12" becomes "12/" and
        /// "12/31" becomes "12/31/", while "1/" is left as it is. Other lengths pass through
        /// unchanged.
        /// </summary>
        private string DateInputMask(string DateString)
        {
            int len;
            string NewDate = DateString;

            len = DateString.Length;
            if (len == 2)
            {
                if (DateString.Substring(1, 1) != "/")
                {
                    // Trim drops a trailing space, so "1 " becomes "1/".
                    NewDate = DateString.Trim() + "/";
                }
            }

            if (len == 5)
            {
                // Both positions are checked, so "1/2/3" (slash at index 3) and "12/3/" (slash at
                // index 4) are left as they are.
                if (DateString.Substring(3, 1) != "/" &
                    DateString.Substring(4, 1) != "/")
                {
                    NewDate = DateString.Trim() + "/";
                }
            }

            return NewDate;
        }

        /// <summary>
        /// The five labels are not included; only the twelve inputs receive the ID.
        /// </summary>
        private void SetControlID()
        {
            this.PurchasePriceText.ControlID = this.ControlID;
            this.DepreciationMethodCombo.ControlID = this.ControlID;
            this.DepreciationDateText.ControlID = this.ControlID;
            this.LifeYearsText.ControlID = this.ControlID;
            this.LifeMonthsText.ControlID = this.ControlID;
            this.Section179Text.ControlID = this.ControlID;
            this.SalvageValueText.ControlID = this.ControlID;
            this.AdjToBasisText.ControlID = this.ControlID;
            this.BusinessUseText.ControlID = this.ControlID;
            this.FirstYearCombo.ControlID = this.ControlID;
            this.AdjToDepreText.ControlID = this.ControlID;
            this.AdjustedDateText.ControlID = this.ControlID;
        }

        public alveroTextBox PurchasePriceText;
        public MlistCombo DepreciationMethodCombo;
        public alveroTextBox DepreciationDateText;
        public alveroTextBox LifeYearsText;
        public MlistCombo FirstYearCombo;
        public alveroTextBox LifeMonthsText;
        public alveroTextBox Section179Text;
        public alveroTextBox SalvageValueText;
        public alveroTextBox AdjToBasisText;
        public alveroTextBox BusinessUseText;
        public alveroTextBox AdjToDepreText;
        public alveroTextBox AdjustedDateText;

        private void AdjToDepreText_Validated(object sender, System.EventArgs e)
        {
            // Parses with NumberStyles.Currency so text shown in "C" format, symbol and group
            // separators included, reads back as a number. Text that will not parse is left as it is.
            double dTemp;
            if (!double.TryParse(this.AdjToDepreText.Text,
                                                System.Globalization.NumberStyles.Currency,
                                                System.Globalization.NumberFormatInfo.CurrentInfo, out dTemp))
            {
                return;
            }

            // A zero entry skips the adjustment and is still reformatted and passed on as zero.
            if (dTemp != 0)
            {
                // When no adjustment has been stored, the entry is treated as a total and prior
                // depreciation is taken off. Typing 5000 with DeprePrior 3000 gives 2000.00,
                // rounded to cents.
                if (DeprObj.AdjustmentDepre == 0) //no value in from the Adjustment Maint Screen
                {
                    dTemp = dTemp - DeprObj.DeprePrior;
                    dTemp = System.Math.Round(dTemp, 2);
                }
            }
            else { }

            // Rewriting the box in currency format means the next validation parses this adjusted
            // amount, not the typed one.
            this.AdjToDepreText.Text = dTemp.ToString("C");

            decimal dTemp2 = Convert.ToDecimal(dTemp);
            if (ALVERO.Briravel.Main.AppDesktop.oAssetForm != null)
            {
                ALVERO.Briravel.Main.AppDesktop.oAssetForm.SetAdjustAmt(this.BookNameLabel.Text,
                        dTemp2);
            }
        }

        private void AdjToBasisText_DoubleClick(object sender, System.EventArgs e)
        {
             decimal mytotal = new Decimal(0);
            // The adjustments are kept under the book's type, as the calculation and the reports read them.
            ALVERO.Briravel.Windows.Forms.AbasisMaintForm frmAbasis =
                new ALVERO.Briravel.Windows.Forms.AbasisMaintForm(bookDetail.SchedType(BookNum));
            // The dialog is modal, so nTotalAdj is read only after it closes, however it was
            // closed.
            frmAbasis.ShowDialog();

            mytotal = frmAbasis.nTotalAdj;
            AdjToBasisText.Text = mytotal.ToString("C");

            // As in the depreciation adjustment path, the amount is passed on only when the asset form exists.
            if (ALVERO.Briravel.Main.AppDesktop.oAssetForm != null)
            {
                ALVERO.Briravel.Main.AppDesktop.oAssetForm.SetAdjBasisAmt(BookNameLabel.Text, mytotal);
            }
        }

        private void DepreciationMethodCombo_Validated(object sender, System.EventArgs e)
        {
            //this subroutine calls the RLIFE Maintenance form each time the 
            //depreciation method combo is changed to RLIFE
            if (DepreciationMethodCombo.Text == "RLIFE")
            {
                // The RLIFE dialog is keyed by the book label text, the same key the asset form
                // uses.
                ALVERO.Briravel.Windows.Forms.RlifeMaintForm frmRlife =
                    new ALVERO.Briravel.Windows.Forms.RlifeMaintForm(this.BookNameLabel.Text);
                frmRlife.ShowDialog();
            }
        }

        private void AdjustedDateText_TextChanged(object sender, System.EventArgs e)
        {
            // Uses the same growth check, mask and caret move as the depreciation date box, each
            // with its own length field.
            if (this.AdjustedDateText.Text.Length > lastAdjustedDateLength) this.AdjustedDateText.Text = DateInputMask(this.AdjustedDateText.Text);
            lastAdjustedDateLength = this.AdjustedDateText.Text.Length;
            this.AdjustedDateText.SelectionStart = this.AdjustedDateText.Text.Length;

            bool bnull = AdjustedDateText.Text == "(null)";
            string snull = AdjustedDateText.Text;
            DateTime dateNull = DateTime.MinValue;
            if (bnull | snull == dateNull.ToShortDateString())
            { }
        }
    }
}
