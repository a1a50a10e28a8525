/*
 * A form that lets the user choose which fields appear, and in what order, in a listing, or which
 * fields to sort by, and saves each choice as a named layout. The constructor picks column or sort
 * mode and restores the layout last chosen, held in DeprDates. CheckFormType then shows or hides
 * the controls that belong only to sort mode. Choosing a saved layout in a combo calls setColumns
 * or setSort; OK turns the checked boxes into two comma-separated strings and saves the row. On
 * closing, the home or report form that opened this one has its own setColumns or setSort called.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
    /// <summary>
    /// Hosts the grid of ColumnCheckbox controls, each given a ColNum and a FieldNum in
    /// InitializeComponent. The form reads each box's checked state, order label and field name to
    /// build the saved layout.
    /// </summary>
    public class ColumnsForm : mmBusinessForm, IdstColumnCheckBoxHost
    {
        #region Instance variables
        /// <summary>
        /// Primary business object; its Entity is the layout row that setSort reads from and that
        /// OK fills in before SaveRow.
        /// </summary>
        ColumnDetail oColumns;
        /// <summary>
        /// Replaced on each GetColumnDetail call; the loaded detail reaches the controls through
        /// the business object rather than through this field.
        /// </summary>
        DataSet dsColumns;
        /// <summary>
        /// Header list, reloaded by CheckFormType and by New; after New, CheckFormType skips one
        /// reload because of lNew.
        /// </summary>
        DataSet dsColumnHeader;
        /// <summary>
        /// Registered for the table name passed to the constructor.
        /// </summary>
        mfields oMfields;
        /// <summary>
        /// Holds exactly "Sort" or "Columns"; every mode check compares against these literal
        /// strings.
        /// </summary>
        string DetailType;
        /// <summary>
        /// Starts at 1; SetAllColumns gives this number to each newly checked box and puts it back
        /// to 1 after unselecting all.
        /// </summary>
        int _columnCount = 1;
        /// <summary>
        /// Key of the current layout, set from the combo's value by setColumns or setSort, or from
        /// NewColumns by New; Delete acts only when it is above 1, so the initial 0 and key 1 are
        /// never deleted here.
        /// </summary>
        int HeaderNumber = 0;
        /// <summary>
        /// True only between New creating a layout and the CheckFormType call that follows it;
        /// while it is set, the set methods use HeaderNumber instead of the combo's SelectedValue.
        /// </summary>
        bool lNew = false;
        /// <summary>
        /// Set to true only by the OK button.
        /// </summary>
        bool _closingForm = false;
        [Description("holds the number of the next column selected"), DefaultValue(1)]
        public int ColumnCount
        {
            get { return _columnCount; }
            set { _columnCount = value; }
        }
        [Description("set to true when the form is closing"), DefaultValue(false)]
        public bool ClosingForm
        {
            get { return _closingForm; }
            set { _closingForm = value; }
        }
        /// <summary>
        /// Table name from the constructor, passed as the type argument to NewColumns.
        /// </summary>
        public string ColumnsType;
        /// <summary>
        /// FormClosing checks for the values "HomePage" and "ReportSelection"; any other value
        /// means no refresh on close.
        /// </summary>
        public string CallingForm;
        #endregion
        #region Constructors

        public ColumnsForm()
        {
        }
        /// <summary>
        /// ColOrSort equal to "SORT" selects sort mode; any other value gives column mode. sTable
        /// and sForm become ColumnsType and CallingForm.
        /// </summary>
        public ColumnsForm(string ColOrSort, string sTable, string sForm)
        {
            oColumns = (ColumnDetail)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.ColumnDetail());
            oMfields = (ALVERO.Briravel.Business.mfields)RegisterBizObj(new ALVERO.Briravel.Business.mfields(sTable));
            //Call the designer's method get his UI constructed
            InitializeComponent();
            this.PrimaryBindingSourceTable = "ColumnDetail";

            // Loads layout key 1 first; each branch below replaces it, by the saved choice or by a
            // blank key.
            dsColumns = oColumns.GetColumnDetail(1);
            if (ColOrSort == "SORT")
            {
                this.Text = "Sort Selection";
                DetailType = "Sort";
            }
            else
            {
                DetailType = "Columns";
            }
            // Runs before ColumnsType and CallingForm are assigned; it depends only on DetailType.
            this.CheckFormType();
            ColumnsType = sTable;
            CallingForm = sForm;

            // Without a home form the last choice is not restored, and a blank-padded key is
            // loaded in its place.
            if (AppDesktop.oHomeForm != null)
            {
                if (DetailType == "Sort")
                {
                    dsColumns = oColumns.GetColumnDetail(DeprDates.SortChoice);
                    // Setting Text selects the stored entry, but SelectedIndexChanged is only
                    // wired in Load, so setSort must be called here by hand; setColumns below is
                    // called for the same reason.
                    cboSort.Text = DeprDates.SortChoice;
                    this.setSort();
                    // These seven boxes are hidden and disabled in sort mode, so they can't be
                    // checked as sort keys.
                    chkCol36.Enabled = false;
                    chkCol36.Visible = false;
                    chkCol53.Enabled = false;
                    chkCol53.Visible = false;
                    chkCol54.Enabled = false;
                    chkCol54.Visible = false;
                    chkCol49.Enabled = false;
                    chkCol49.Visible = false;
                    chkCol50.Enabled = false;
                    chkCol50.Visible = false;
                    chkCol51.Enabled = false;
                    chkCol51.Visible = false;
                    chkCol52.Enabled = false;
                    chkCol52.Visible = false;
                }
                else
                {
                    dsColumns = oColumns.GetColumnDetail(DeprDates.ColumnChoice);
                    cboRetrieve.Text = DeprDates.ColumnChoice;
                    this.setColumns();
                }
            }
            else
            {
                dsColumns = oColumns.GetColumnDetail("          ");
            }
        }

        #endregion

        #region Auto-generated Code

        //=================================================================
        // NOTE - the following code was generated automatically by
        // the Visual Studio designer. It is included here to represent
        // how it would appear in the designer, had this form been
        // created using the designer instead of being coded. Normally,
        // a developer would not modify or remove this code.
        //=================================================================

        protected override void Dispose(bool disposing)
        {
            // Standard designer dispose; the controls are released through the components
            // container and the base form.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        // Required designer variable.
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Designer layout. Each chkColN receives ColNum N and a FieldNum. The sort-only controls
        /// start hidden, the sort label and combo at y = -8, until CheckFormType places them. The
        /// combos' SelectedIndexChanged handlers are not wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.grpAllColumn = new System.Windows.Forms.GroupBox();
            this.rbtnUnselect = new System.Windows.Forms.RadioButton();
            this.rbtnSelect = new System.Windows.Forms.RadioButton();
            this.cboRetrieve = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.lblRetrieve = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnNew = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnDelete = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.chkPlus = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
            this.lblSort = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboSort = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.grpAscDesc = new System.Windows.Forms.GroupBox();
            this.rbtnDescending = new System.Windows.Forms.RadioButton();
            this.rbtnAscending = new System.Windows.Forms.RadioButton();
            this.grpSumDet = new System.Windows.Forms.GroupBox();
            this.rbtnDetail = new System.Windows.Forms.RadioButton();
            this.rbtnSummary = new System.Windows.Forms.RadioButton();
            this.rbtnTwoLevel = new System.Windows.Forms.RadioButton();
            this.rbtnOneLevel = new System.Windows.Forms.RadioButton();
            this.rbtnThreeLevel = new System.Windows.Forms.RadioButton();
            this.grpGroupLevel = new System.Windows.Forms.GroupBox();
            this.rbtnNoLevel = new System.Windows.Forms.RadioButton();
            this.chkCol54 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol53 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol52 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol51 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol50 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol49 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol48 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol47 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol46 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol45 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol44 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol43 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol42 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol41 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol40 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol39 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol38 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol20 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol37 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol36 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol35 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol34 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol33 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol32 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol31 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol30 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol29 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol28 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol27 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol26 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol25 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol24 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol23 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol22 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol21 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol19 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol18 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol17 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol16 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol15 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol14 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol13 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol12 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol11 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol10 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol9 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol8 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol7 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol6 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol5 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol4 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol3 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol2 = new ALVERO.Briravel.ColumnCheckbox();
            this.chkCol1 = new ALVERO.Briravel.ColumnCheckbox();
            this.grpAllColumn.SuspendLayout();
            this.grpAscDesc.SuspendLayout();
            this.grpSumDet.SuspendLayout();
            this.grpGroupLevel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(588, 432);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 30;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(588, 400);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 31;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // grpAllColumn
            // 
            this.grpAllColumn.Controls.Add(this.rbtnUnselect);
            this.grpAllColumn.Controls.Add(this.rbtnSelect);
            this.grpAllColumn.Enabled = false;
            this.grpAllColumn.Location = new System.Drawing.Point(605, 462);
            this.grpAllColumn.Name = "grpAllColumn";
            this.grpAllColumn.Size = new System.Drawing.Size(79, 48);
            this.grpAllColumn.TabIndex = 36;
            this.grpAllColumn.TabStop = false;
            this.grpAllColumn.Text = "&All Columns";
            this.grpAllColumn.Visible = false;
            // 
            // rbtnUnselect
            // 
            this.rbtnUnselect.Location = new System.Drawing.Point(16, 56);
            this.rbtnUnselect.Name = "rbtnUnselect";
            this.rbtnUnselect.Size = new System.Drawing.Size(72, 24);
            this.rbtnUnselect.TabIndex = 1;
            this.rbtnUnselect.Text = "&Unselect";
            this.rbtnUnselect.Click += new System.EventHandler(this.rbtnUnselect_Click);
            // 
            // rbtnSelect
            // 
            this.rbtnSelect.Location = new System.Drawing.Point(16, 24);
            this.rbtnSelect.Name = "rbtnSelect";
            this.rbtnSelect.Size = new System.Drawing.Size(64, 24);
            this.rbtnSelect.TabIndex = 0;
            this.rbtnSelect.Text = "&Select";
            this.rbtnSelect.Click += new System.EventHandler(this.rbtnSelect_Click);
            // 
            // cboRetrieve
            // 
            this.cboRetrieve.AutoDisabledList = false;
            this.cboRetrieve.AutoDisabledValue = false;
            this.cboRetrieve.BindingSource = "ColumnDetail";
            this.cboRetrieve.BindingSourceDisplayMember = "ColHeader.ColumnsDescription";
            this.cboRetrieve.BindingSourceValueMember = "ColHeader.ColumnDetailNum";
            this.cboRetrieve.BindingValueSource = "ColumnDetail";
            this.cboRetrieve.BindingValueSourceMember = "ColHeader.ColumnsDescription";
            this.cboRetrieve.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboRetrieve.Location = new System.Drawing.Point(184, 8);
            this.cboRetrieve.Name = "cboRetrieve";
            this.cboRetrieve.Size = new System.Drawing.Size(424, 21);
            this.cboRetrieve.TabIndex = 38;
            // 
            // lblRetrieve
            // 
            this.lblRetrieve.BindingSource = null;
            this.lblRetrieve.BindingSourceMember = null;
            this.lblRetrieve.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblRetrieve.Location = new System.Drawing.Point(8, 8);
            this.lblRetrieve.Name = "lblRetrieve";
            this.lblRetrieve.Size = new System.Drawing.Size(165, 13);
            this.lblRetrieve.TabIndex = 37;
            this.lblRetrieve.Text = "Select a previously stored column";
            // 
            // btnNew
            // 
            this.btnNew.BindingSource = null;
            this.btnNew.BindingSourceMember = null;
            this.btnNew.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Location = new System.Drawing.Point(588, 40);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(88, 24);
            this.btnNew.TabIndex = 94;
            this.btnNew.Text = "&New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BindingSource = null;
            this.btnDelete.BindingSourceMember = null;
            this.btnDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(588, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(88, 24);
            this.btnDelete.TabIndex = 93;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // chkPlus
            // 
            this.chkPlus.BindingSource = "ColumnDetail";
            this.chkPlus.BindingSourceMember = "PlusDefault";
            this.chkPlus.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkPlus.Location = new System.Drawing.Point(592, 176);
            this.chkPlus.Name = "chkPlus";
            this.chkPlus.Size = new System.Drawing.Size(90, 16);
            this.chkPlus.TabIndex = 95;
            this.chkPlus.Text = "Plus Default";
            // 
            // lblSort
            // 
            this.lblSort.BindingSource = null;
            this.lblSort.BindingSourceMember = null;
            this.lblSort.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblSort.Enabled = false;
            this.lblSort.Location = new System.Drawing.Point(8, -8);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(148, 13);
            this.lblSort.TabIndex = 96;
            this.lblSort.Text = "Select a previously stored sort";
            this.lblSort.Visible = false;
            // 
            // cboSort
            // 
            this.cboSort.AutoDisabledList = false;
            this.cboSort.AutoDisabledValue = false;
            this.cboSort.BindingSource = "ColumnDetail";
            this.cboSort.BindingSourceDisplayMember = "SortHeader.ColumnsDescription";
            this.cboSort.BindingSourceValueMember = "SortHeader.ColumnDetailNum";
            this.cboSort.BindingValueSource = "ColumnDetail";
            this.cboSort.BindingValueSourceMember = "SortHeader.ColumnsDescription";
            this.cboSort.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboSort.Enabled = false;
            this.cboSort.Location = new System.Drawing.Point(184, -8);
            this.cboSort.Name = "cboSort";
            this.cboSort.Size = new System.Drawing.Size(424, 21);
            this.cboSort.TabIndex = 98;
            this.cboSort.Visible = false;
            // 
            // grpAscDesc
            // 
            this.grpAscDesc.Controls.Add(this.rbtnDescending);
            this.grpAscDesc.Controls.Add(this.rbtnAscending);
            this.grpAscDesc.Enabled = false;
            this.grpAscDesc.Location = new System.Drawing.Point(584, 192);
            this.grpAscDesc.Name = "grpAscDesc";
            this.grpAscDesc.Size = new System.Drawing.Size(100, 72);
            this.grpAscDesc.TabIndex = 99;
            this.grpAscDesc.TabStop = false;
            this.grpAscDesc.Visible = false;
            // 
            // rbtnDescending
            // 
            this.rbtnDescending.Location = new System.Drawing.Point(8, 40);
            this.rbtnDescending.Name = "rbtnDescending";
            this.rbtnDescending.Size = new System.Drawing.Size(88, 24);
            this.rbtnDescending.TabIndex = 1;
            this.rbtnDescending.Text = "&Descending";
            // 
            // rbtnAscending
            // 
            this.rbtnAscending.Checked = true;
            this.rbtnAscending.Location = new System.Drawing.Point(8, 16);
            this.rbtnAscending.Name = "rbtnAscending";
            this.rbtnAscending.Size = new System.Drawing.Size(80, 24);
            this.rbtnAscending.TabIndex = 0;
            this.rbtnAscending.TabStop = true;
            this.rbtnAscending.Text = "&Ascending";
            // 
            // grpSumDet
            // 
            this.grpSumDet.Controls.Add(this.rbtnDetail);
            this.grpSumDet.Controls.Add(this.rbtnSummary);
            this.grpSumDet.Enabled = false;
            this.grpSumDet.Location = new System.Drawing.Point(584, 104);
            this.grpSumDet.Name = "grpSumDet";
            this.grpSumDet.Size = new System.Drawing.Size(96, 72);
            this.grpSumDet.TabIndex = 100;
            this.grpSumDet.TabStop = false;
            this.grpSumDet.Visible = false;
            // 
            // rbtnDetail
            // 
            this.rbtnDetail.Checked = true;
            this.rbtnDetail.Location = new System.Drawing.Point(8, 40);
            this.rbtnDetail.Name = "rbtnDetail";
            this.rbtnDetail.Size = new System.Drawing.Size(72, 24);
            this.rbtnDetail.TabIndex = 1;
            this.rbtnDetail.TabStop = true;
            this.rbtnDetail.Text = "&Detail";
            // 
            // rbtnSummary
            // 
            this.rbtnSummary.Location = new System.Drawing.Point(8, 16);
            this.rbtnSummary.Name = "rbtnSummary";
            this.rbtnSummary.Size = new System.Drawing.Size(80, 24);
            this.rbtnSummary.TabIndex = 0;
            this.rbtnSummary.Text = "&Summary";
            // 
            // rbtnTwoLevel
            // 
            this.rbtnTwoLevel.Location = new System.Drawing.Point(16, 56);
            this.rbtnTwoLevel.Name = "rbtnTwoLevel";
            this.rbtnTwoLevel.Size = new System.Drawing.Size(72, 24);
            this.rbtnTwoLevel.TabIndex = 1;
            this.rbtnTwoLevel.Text = "Two";
            // 
            // rbtnOneLevel
            // 
            this.rbtnOneLevel.Location = new System.Drawing.Point(16, 36);
            this.rbtnOneLevel.Name = "rbtnOneLevel";
            this.rbtnOneLevel.Size = new System.Drawing.Size(64, 24);
            this.rbtnOneLevel.TabIndex = 0;
            this.rbtnOneLevel.Text = "One";
            // 
            // rbtnThreeLevel
            // 
            this.rbtnThreeLevel.Location = new System.Drawing.Point(16, 76);
            this.rbtnThreeLevel.Name = "rbtnThreeLevel";
            this.rbtnThreeLevel.Size = new System.Drawing.Size(72, 24);
            this.rbtnThreeLevel.TabIndex = 2;
            this.rbtnThreeLevel.Text = "Three";
            // 
            // grpGroupLevel
            // 
            this.grpGroupLevel.Controls.Add(this.rbtnNoLevel);
            this.grpGroupLevel.Controls.Add(this.rbtnThreeLevel);
            this.grpGroupLevel.Controls.Add(this.rbtnTwoLevel);
            this.grpGroupLevel.Controls.Add(this.rbtnOneLevel);
            this.grpGroupLevel.Enabled = false;
            this.grpGroupLevel.Location = new System.Drawing.Point(584, 280);
            this.grpGroupLevel.Name = "grpGroupLevel";
            this.grpGroupLevel.Size = new System.Drawing.Size(96, 112);
            this.grpGroupLevel.TabIndex = 101;
            this.grpGroupLevel.TabStop = false;
            this.grpGroupLevel.Text = "&Group Level";
            this.grpGroupLevel.Visible = false;
            // 
            // rbtnNoLevel
            // 
            this.rbtnNoLevel.Checked = true;
            this.rbtnNoLevel.Location = new System.Drawing.Point(16, 16);
            this.rbtnNoLevel.Name = "rbtnNoLevel";
            this.rbtnNoLevel.Size = new System.Drawing.Size(72, 24);
            this.rbtnNoLevel.TabIndex = 3;
            this.rbtnNoLevel.TabStop = true;
            this.rbtnNoLevel.Text = "None";
            // 
            // chkCol54
            // 
            this.chkCol54.ColNum = 54;
            this.chkCol54.FieldNum = 121;
            this.chkCol54.Location = new System.Drawing.Point(392, 448);
            this.chkCol54.Name = "chkCol54";
            this.chkCol54.Size = new System.Drawing.Size(184, 24);
            this.chkCol54.TabIndex = 141;
            // 
            // chkCol53
            // 
            this.chkCol53.ColNum = 53;
            this.chkCol53.FieldNum = 120;
            this.chkCol53.Location = new System.Drawing.Point(392, 424);
            this.chkCol53.Name = "chkCol53";
            this.chkCol53.Size = new System.Drawing.Size(184, 24);
            this.chkCol53.TabIndex = 140;
            // 
            // chkCol52
            // 
            this.chkCol52.ColNum = 52;
            this.chkCol52.FieldNum = 114;
            this.chkCol52.Location = new System.Drawing.Point(392, 400);
            this.chkCol52.Name = "chkCol52";
            this.chkCol52.Size = new System.Drawing.Size(184, 24);
            this.chkCol52.TabIndex = 139;
            // 
            // chkCol51
            // 
            this.chkCol51.ColNum = 51;
            this.chkCol51.FieldNum = 113;
            this.chkCol51.Location = new System.Drawing.Point(392, 376);
            this.chkCol51.Name = "chkCol51";
            this.chkCol51.Size = new System.Drawing.Size(184, 24);
            this.chkCol51.TabIndex = 138;
            // 
            // chkCol50
            // 
            this.chkCol50.ColNum = 50;
            this.chkCol50.FieldNum = 112;
            this.chkCol50.Location = new System.Drawing.Point(392, 352);
            this.chkCol50.Name = "chkCol50";
            this.chkCol50.Size = new System.Drawing.Size(184, 24);
            this.chkCol50.TabIndex = 137;
            // 
            // chkCol49
            // 
            this.chkCol49.ColNum = 49;
            this.chkCol49.FieldNum = 111;
            this.chkCol49.Location = new System.Drawing.Point(392, 328);
            this.chkCol49.Name = "chkCol49";
            this.chkCol49.Size = new System.Drawing.Size(184, 24);
            this.chkCol49.TabIndex = 136;
            // 
            // chkCol48
            // 
            this.chkCol48.ColNum = 48;
            this.chkCol48.FieldNum = 110;
            this.chkCol48.Location = new System.Drawing.Point(392, 304);
            this.chkCol48.Name = "chkCol48";
            this.chkCol48.Size = new System.Drawing.Size(184, 24);
            this.chkCol48.TabIndex = 135;
            // 
            // chkCol47
            // 
            this.chkCol47.ColNum = 47;
            this.chkCol47.FieldNum = 109;
            this.chkCol47.Location = new System.Drawing.Point(392, 280);
            this.chkCol47.Name = "chkCol47";
            this.chkCol47.Size = new System.Drawing.Size(184, 24);
            this.chkCol47.TabIndex = 134;
            // 
            // chkCol46
            // 
            this.chkCol46.ColNum = 46;
            this.chkCol46.FieldNum = 63;
            this.chkCol46.Location = new System.Drawing.Point(392, 256);
            this.chkCol46.Name = "chkCol46";
            this.chkCol46.Size = new System.Drawing.Size(184, 24);
            this.chkCol46.TabIndex = 133;
            // 
            // chkCol45
            // 
            this.chkCol45.ColNum = 45;
            this.chkCol45.FieldNum = 108;
            this.chkCol45.Location = new System.Drawing.Point(392, 232);
            this.chkCol45.Name = "chkCol45";
            this.chkCol45.Size = new System.Drawing.Size(184, 24);
            this.chkCol45.TabIndex = 132;
            // 
            // chkCol44
            // 
            this.chkCol44.ColNum = 44;
            this.chkCol44.FieldNum = 107;
            this.chkCol44.Location = new System.Drawing.Point(392, 208);
            this.chkCol44.Name = "chkCol44";
            this.chkCol44.Size = new System.Drawing.Size(184, 24);
            this.chkCol44.TabIndex = 131;
            // 
            // chkCol43
            // 
            this.chkCol43.ColNum = 43;
            this.chkCol43.FieldNum = 106;
            this.chkCol43.Location = new System.Drawing.Point(392, 184);
            this.chkCol43.Name = "chkCol43";
            this.chkCol43.Size = new System.Drawing.Size(184, 24);
            this.chkCol43.TabIndex = 130;
            // 
            // chkCol42
            // 
            this.chkCol42.ColNum = 42;
            this.chkCol42.FieldNum = 105;
            this.chkCol42.Location = new System.Drawing.Point(392, 160);
            this.chkCol42.Name = "chkCol42";
            this.chkCol42.Size = new System.Drawing.Size(184, 24);
            this.chkCol42.TabIndex = 129;
            // 
            // chkCol41
            // 
            this.chkCol41.ColNum = 41;
            this.chkCol41.FieldNum = 104;
            this.chkCol41.Location = new System.Drawing.Point(392, 136);
            this.chkCol41.Name = "chkCol41";
            this.chkCol41.Size = new System.Drawing.Size(184, 24);
            this.chkCol41.TabIndex = 128;
            // 
            // chkCol40
            // 
            this.chkCol40.ColNum = 40;
            this.chkCol40.FieldNum = 103;
            this.chkCol40.Location = new System.Drawing.Point(392, 112);
            this.chkCol40.Name = "chkCol40";
            this.chkCol40.Size = new System.Drawing.Size(184, 24);
            this.chkCol40.TabIndex = 127;
            // 
            // chkCol39
            // 
            this.chkCol39.ColNum = 39;
            this.chkCol39.FieldNum = 102;
            this.chkCol39.Location = new System.Drawing.Point(392, 88);
            this.chkCol39.Name = "chkCol39";
            this.chkCol39.Size = new System.Drawing.Size(184, 24);
            this.chkCol39.TabIndex = 126;
            // 
            // chkCol38
            // 
            this.chkCol38.ColNum = 38;
            this.chkCol38.FieldNum = 62;
            this.chkCol38.Location = new System.Drawing.Point(392, 64);
            this.chkCol38.Name = "chkCol38";
            this.chkCol38.Size = new System.Drawing.Size(184, 24);
            this.chkCol38.TabIndex = 125;
            // 
            // chkCol20
            // 
            this.chkCol20.ColNum = 20;
            this.chkCol20.FieldNum = 18;
            this.chkCol20.Location = new System.Drawing.Point(200, 64);
            this.chkCol20.Name = "chkCol20";
            this.chkCol20.Size = new System.Drawing.Size(184, 24);
            this.chkCol20.TabIndex = 124;
            // 
            // chkCol37
            // 
            this.chkCol37.ColNum = 37;
            this.chkCol37.FieldNum = 101;
            this.chkCol37.Location = new System.Drawing.Point(392, 40);
            this.chkCol37.Name = "chkCol37";
            this.chkCol37.Size = new System.Drawing.Size(184, 24);
            this.chkCol37.TabIndex = 122;
            // 
            // chkCol36
            // 
            this.chkCol36.ColNum = 36;
            this.chkCol36.FieldNum = -1;
            this.chkCol36.Location = new System.Drawing.Point(200, 448);
            this.chkCol36.Name = "chkCol36";
            this.chkCol36.Size = new System.Drawing.Size(184, 24);
            this.chkCol36.TabIndex = 121;
            // 
            // chkCol35
            // 
            this.chkCol35.ColNum = 35;
            this.chkCol35.FieldNum = 51;
            this.chkCol35.Location = new System.Drawing.Point(200, 424);
            this.chkCol35.Name = "chkCol35";
            this.chkCol35.Size = new System.Drawing.Size(184, 24);
            this.chkCol35.TabIndex = 120;
            // 
            // chkCol34
            // 
            this.chkCol34.ColNum = 34;
            this.chkCol34.FieldNum = 50;
            this.chkCol34.Location = new System.Drawing.Point(200, 400);
            this.chkCol34.Name = "chkCol34";
            this.chkCol34.Size = new System.Drawing.Size(184, 24);
            this.chkCol34.TabIndex = 119;
            // 
            // chkCol33
            // 
            this.chkCol33.ColNum = 33;
            this.chkCol33.FieldNum = 49;
            this.chkCol33.Location = new System.Drawing.Point(200, 376);
            this.chkCol33.Name = "chkCol33";
            this.chkCol33.Size = new System.Drawing.Size(184, 24);
            this.chkCol33.TabIndex = 118;
            // 
            // chkCol32
            // 
            this.chkCol32.ColNum = 32;
            this.chkCol32.FieldNum = 48;
            this.chkCol32.Location = new System.Drawing.Point(200, 352);
            this.chkCol32.Name = "chkCol32";
            this.chkCol32.Size = new System.Drawing.Size(184, 24);
            this.chkCol32.TabIndex = 117;
            // 
            // chkCol31
            // 
            this.chkCol31.ColNum = 31;
            this.chkCol31.FieldNum = 47;
            this.chkCol31.Location = new System.Drawing.Point(200, 328);
            this.chkCol31.Name = "chkCol31";
            this.chkCol31.Size = new System.Drawing.Size(184, 24);
            this.chkCol31.TabIndex = 116;
            // 
            // chkCol30
            // 
            this.chkCol30.ColNum = 30;
            this.chkCol30.FieldNum = 46;
            this.chkCol30.Location = new System.Drawing.Point(200, 304);
            this.chkCol30.Name = "chkCol30";
            this.chkCol30.Size = new System.Drawing.Size(184, 24);
            this.chkCol30.TabIndex = 115;
            // 
            // chkCol29
            // 
            this.chkCol29.ColNum = 29;
            this.chkCol29.FieldNum = 45;
            this.chkCol29.Location = new System.Drawing.Point(200, 280);
            this.chkCol29.Name = "chkCol29";
            this.chkCol29.Size = new System.Drawing.Size(184, 24);
            this.chkCol29.TabIndex = 114;
            // 
            // chkCol28
            // 
            this.chkCol28.ColNum = 28;
            this.chkCol28.FieldNum = 44;
            this.chkCol28.Location = new System.Drawing.Point(200, 256);
            this.chkCol28.Name = "chkCol28";
            this.chkCol28.Size = new System.Drawing.Size(184, 24);
            this.chkCol28.TabIndex = 113;
            // 
            // chkCol27
            // 
            this.chkCol27.ColNum = 27;
            this.chkCol27.FieldNum = 43;
            this.chkCol27.Location = new System.Drawing.Point(200, 232);
            this.chkCol27.Name = "chkCol27";
            this.chkCol27.Size = new System.Drawing.Size(184, 24);
            this.chkCol27.TabIndex = 112;
            // 
            // chkCol26
            // 
            this.chkCol26.ColNum = 26;
            this.chkCol26.FieldNum = 42;
            this.chkCol26.Location = new System.Drawing.Point(200, 208);
            this.chkCol26.Name = "chkCol26";
            this.chkCol26.Size = new System.Drawing.Size(184, 24);
            this.chkCol26.TabIndex = 111;
            // 
            // chkCol25
            // 
            this.chkCol25.ColNum = 25;
            this.chkCol25.FieldNum = 41;
            this.chkCol25.Location = new System.Drawing.Point(200, 184);
            this.chkCol25.Name = "chkCol25";
            this.chkCol25.Size = new System.Drawing.Size(184, 24);
            this.chkCol25.TabIndex = 110;
            // 
            // chkCol24
            // 
            this.chkCol24.ColNum = 24;
            this.chkCol24.FieldNum = 22;
            this.chkCol24.Location = new System.Drawing.Point(200, 160);
            this.chkCol24.Name = "chkCol24";
            this.chkCol24.Size = new System.Drawing.Size(184, 24);
            this.chkCol24.TabIndex = 109;
            // 
            // chkCol23
            // 
            this.chkCol23.ColNum = 23;
            this.chkCol23.FieldNum = 21;
            this.chkCol23.Location = new System.Drawing.Point(200, 136);
            this.chkCol23.Name = "chkCol23";
            this.chkCol23.Size = new System.Drawing.Size(184, 24);
            this.chkCol23.TabIndex = 108;
            // 
            // chkCol22
            // 
            this.chkCol22.ColNum = 22;
            this.chkCol22.FieldNum = 20;
            this.chkCol22.Location = new System.Drawing.Point(200, 112);
            this.chkCol22.Name = "chkCol22";
            this.chkCol22.Size = new System.Drawing.Size(184, 24);
            this.chkCol22.TabIndex = 107;
            // 
            // chkCol21
            // 
            this.chkCol21.ColNum = 21;
            this.chkCol21.FieldNum = 19;
            this.chkCol21.Location = new System.Drawing.Point(200, 88);
            this.chkCol21.Name = "chkCol21";
            this.chkCol21.Size = new System.Drawing.Size(184, 24);
            this.chkCol21.TabIndex = 106;
            // 
            // chkCol19
            // 
            this.chkCol19.ColNum = 19;
            this.chkCol19.FieldNum = 17;
            this.chkCol19.Location = new System.Drawing.Point(200, 40);
            this.chkCol19.Name = "chkCol19";
            this.chkCol19.Size = new System.Drawing.Size(184, 24);
            this.chkCol19.TabIndex = 104;
            // 
            // chkCol18
            // 
            this.chkCol18.ColNum = 18;
            this.chkCol18.FieldNum = 16;
            this.chkCol18.Location = new System.Drawing.Point(8, 448);
            this.chkCol18.Name = "chkCol18";
            this.chkCol18.Size = new System.Drawing.Size(184, 24);
            this.chkCol18.TabIndex = 103;
            // 
            // chkCol17
            // 
            this.chkCol17.ColNum = 17;
            this.chkCol17.FieldNum = 15;
            this.chkCol17.Location = new System.Drawing.Point(8, 424);
            this.chkCol17.Name = "chkCol17";
            this.chkCol17.Size = new System.Drawing.Size(184, 24);
            this.chkCol17.TabIndex = 102;
            // 
            // chkCol16
            // 
            this.chkCol16.ColNum = 16;
            this.chkCol16.FieldNum = 14;
            this.chkCol16.Location = new System.Drawing.Point(8, 400);
            this.chkCol16.Name = "chkCol16";
            this.chkCol16.Size = new System.Drawing.Size(184, 24);
            this.chkCol16.TabIndex = 54;
            // 
            // chkCol15
            // 
            this.chkCol15.ColNum = 15;
            this.chkCol15.FieldNum = 13;
            this.chkCol15.Location = new System.Drawing.Point(8, 376);
            this.chkCol15.Name = "chkCol15";
            this.chkCol15.Size = new System.Drawing.Size(184, 24);
            this.chkCol15.TabIndex = 53;
            // 
            // chkCol14
            // 
            this.chkCol14.ColNum = 14;
            this.chkCol14.FieldNum = 12;
            this.chkCol14.Location = new System.Drawing.Point(8, 352);
            this.chkCol14.Name = "chkCol14";
            this.chkCol14.Size = new System.Drawing.Size(184, 24);
            this.chkCol14.TabIndex = 52;
            // 
            // chkCol13
            // 
            this.chkCol13.ColNum = 13;
            this.chkCol13.FieldNum = 11;
            this.chkCol13.Location = new System.Drawing.Point(8, 328);
            this.chkCol13.Name = "chkCol13";
            this.chkCol13.Size = new System.Drawing.Size(184, 24);
            this.chkCol13.TabIndex = 51;
            // 
            // chkCol12
            // 
            this.chkCol12.ColNum = 12;
            this.chkCol12.FieldNum = 10;
            this.chkCol12.Location = new System.Drawing.Point(8, 304);
            this.chkCol12.Name = "chkCol12";
            this.chkCol12.Size = new System.Drawing.Size(184, 24);
            this.chkCol12.TabIndex = 50;
            // 
            // chkCol11
            // 
            this.chkCol11.ColNum = 11;
            this.chkCol11.FieldNum = 9;
            this.chkCol11.Location = new System.Drawing.Point(8, 280);
            this.chkCol11.Name = "chkCol11";
            this.chkCol11.Size = new System.Drawing.Size(184, 24);
            this.chkCol11.TabIndex = 49;
            // 
            // chkCol10
            // 
            this.chkCol10.ColNum = 10;
            this.chkCol10.FieldNum = 8;
            this.chkCol10.Location = new System.Drawing.Point(8, 256);
            this.chkCol10.Name = "chkCol10";
            this.chkCol10.Size = new System.Drawing.Size(184, 24);
            this.chkCol10.TabIndex = 48;
            // 
            // chkCol9
            // 
            this.chkCol9.ColNum = 9;
            this.chkCol9.FieldNum = 7;
            this.chkCol9.Location = new System.Drawing.Point(8, 232);
            this.chkCol9.Name = "chkCol9";
            this.chkCol9.Size = new System.Drawing.Size(184, 24);
            this.chkCol9.TabIndex = 47;
            // 
            // chkCol8
            // 
            this.chkCol8.ColNum = 8;
            this.chkCol8.FieldNum = 6;
            this.chkCol8.Location = new System.Drawing.Point(8, 208);
            this.chkCol8.Name = "chkCol8";
            this.chkCol8.Size = new System.Drawing.Size(184, 24);
            this.chkCol8.TabIndex = 46;
            // 
            // chkCol7
            // 
            this.chkCol7.ColNum = 7;
            this.chkCol7.FieldNum = 5;
            this.chkCol7.Location = new System.Drawing.Point(8, 184);
            this.chkCol7.Name = "chkCol7";
            this.chkCol7.Size = new System.Drawing.Size(184, 24);
            this.chkCol7.TabIndex = 45;
            // 
            // chkCol6
            // 
            this.chkCol6.ColNum = 6;
            this.chkCol6.FieldNum = 4;
            this.chkCol6.Location = new System.Drawing.Point(8, 160);
            this.chkCol6.Name = "chkCol6";
            this.chkCol6.Size = new System.Drawing.Size(184, 24);
            this.chkCol6.TabIndex = 44;
            // 
            // chkCol5
            // 
            this.chkCol5.ColNum = 5;
            this.chkCol5.FieldNum = 3;
            this.chkCol5.Location = new System.Drawing.Point(8, 136);
            this.chkCol5.Name = "chkCol5";
            this.chkCol5.Size = new System.Drawing.Size(184, 24);
            this.chkCol5.TabIndex = 43;
            // 
            // chkCol4
            // 
            this.chkCol4.ColNum = 4;
            this.chkCol4.FieldNum = 2;
            this.chkCol4.Location = new System.Drawing.Point(8, 112);
            this.chkCol4.Name = "chkCol4";
            this.chkCol4.Size = new System.Drawing.Size(184, 24);
            this.chkCol4.TabIndex = 42;
            // 
            // chkCol3
            // 
            this.chkCol3.ColNum = 3;
            this.chkCol3.FieldNum = 1;
            this.chkCol3.Location = new System.Drawing.Point(8, 88);
            this.chkCol3.Name = "chkCol3";
            this.chkCol3.Size = new System.Drawing.Size(184, 24);
            this.chkCol3.TabIndex = 41;
            // 
            // chkCol2
            // 
            this.chkCol2.ColNum = 2;
            this.chkCol2.FieldNum = 52;
            this.chkCol2.Location = new System.Drawing.Point(8, 64);
            this.chkCol2.Name = "chkCol2";
            this.chkCol2.Size = new System.Drawing.Size(184, 24);
            this.chkCol2.TabIndex = 40;
            // 
            // chkCol1
            // 
            this.chkCol1.ColNum = 1;
            this.chkCol1.FieldNum = 72;
            this.chkCol1.Location = new System.Drawing.Point(8, 40);
            this.chkCol1.Name = "chkCol1";
            this.chkCol1.Size = new System.Drawing.Size(184, 24);
            this.chkCol1.TabIndex = 39;
            // 
            // ColumnsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(701, 524);
            this.Controls.Add(this.chkCol54);
            this.Controls.Add(this.chkCol53);
            this.Controls.Add(this.chkCol52);
            this.Controls.Add(this.chkCol51);
            this.Controls.Add(this.chkCol50);
            this.Controls.Add(this.chkCol49);
            this.Controls.Add(this.chkCol48);
            this.Controls.Add(this.chkCol47);
            this.Controls.Add(this.chkCol46);
            this.Controls.Add(this.chkCol45);
            this.Controls.Add(this.chkCol44);
            this.Controls.Add(this.chkCol43);
            this.Controls.Add(this.chkCol42);
            this.Controls.Add(this.chkCol41);
            this.Controls.Add(this.chkCol40);
            this.Controls.Add(this.chkCol39);
            this.Controls.Add(this.chkCol38);
            this.Controls.Add(this.chkCol20);
            this.Controls.Add(this.chkCol37);
            this.Controls.Add(this.chkCol36);
            this.Controls.Add(this.chkCol35);
            this.Controls.Add(this.chkCol34);
            this.Controls.Add(this.chkCol33);
            this.Controls.Add(this.chkCol32);
            this.Controls.Add(this.chkCol31);
            this.Controls.Add(this.chkCol30);
            this.Controls.Add(this.chkCol29);
            this.Controls.Add(this.chkCol28);
            this.Controls.Add(this.chkCol27);
            this.Controls.Add(this.chkCol26);
            this.Controls.Add(this.chkCol25);
            this.Controls.Add(this.chkCol24);
            this.Controls.Add(this.chkCol23);
            this.Controls.Add(this.chkCol22);
            this.Controls.Add(this.chkCol21);
            this.Controls.Add(this.chkCol19);
            this.Controls.Add(this.chkCol18);
            this.Controls.Add(this.chkCol17);
            this.Controls.Add(this.grpGroupLevel);
            this.Controls.Add(this.grpSumDet);
            this.Controls.Add(this.grpAscDesc);
            this.Controls.Add(this.cboSort);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.lblRetrieve);
            this.Controls.Add(this.chkPlus);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.chkCol16);
            this.Controls.Add(this.chkCol15);
            this.Controls.Add(this.chkCol14);
            this.Controls.Add(this.chkCol13);
            this.Controls.Add(this.chkCol12);
            this.Controls.Add(this.chkCol11);
            this.Controls.Add(this.chkCol10);
            this.Controls.Add(this.chkCol9);
            this.Controls.Add(this.chkCol8);
            this.Controls.Add(this.chkCol7);
            this.Controls.Add(this.chkCol6);
            this.Controls.Add(this.chkCol5);
            this.Controls.Add(this.chkCol4);
            this.Controls.Add(this.chkCol3);
            this.Controls.Add(this.chkCol2);
            this.Controls.Add(this.chkCol1);
            this.Controls.Add(this.cboRetrieve);
            this.Controls.Add(this.grpAllColumn);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Name = "ColumnsForm";
            this.Text = "Column Selection";
            this.Load += new System.EventHandler(this.ColumnsForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ColumnsForm_FormClosing);
            this.grpAllColumn.ResumeLayout(false);
            this.grpAscDesc.ResumeLayout(false);
            this.grpSumDet.ResumeLayout(false);
            this.grpGroupLevel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        /// <summary>
        /// Reloads the header list unless called straight after New, then adjusts the controls to
        /// DetailType. In sort mode the sort label and combo take the retrieve pair's place at
        /// (8,8) and (184,8), and the direction, summary/detail and group-level groups appear while
        /// Plus Default is hidden. In column mode only the sort combo is hidden again.
        /// </summary>
        public void CheckFormType()
        {
            if (!lNew)
            {
                dsColumnHeader = oColumns.GetAllRecs();
            }
            else
            {
                // Clears lNew, so the next call reloads headers and the set methods read the
                // combo's value again.
                lNew = false;
            }

            if (DetailType == "Sort")
            {
                lblRetrieve.Enabled = false;
                lblRetrieve.Visible = false;
                lblRetrieve.Location = new Point(0, 0);
                cboRetrieve.Enabled = false;
                cboRetrieve.Visible = false;
                cboRetrieve.Location = new Point(0, 0);
                lblSort.Enabled = true;
                lblSort.Visible = true;
                lblSort.Location = new Point(8, 8);
                cboSort.Enabled = true;
                cboSort.Visible = true;
                cboSort.Location = new Point(184, 8);
                grpAscDesc.Visible = true;
                grpAscDesc.Enabled = true;
                grpSumDet.Visible = true;
                grpSumDet.Enabled = true;
                grpGroupLevel.Enabled = true;
                grpGroupLevel.Visible = true;
                chkPlus.Visible = false;
                chkPlus.Enabled = false;
            }
            else
            {
                cboSort.Enabled = false;
                cboSort.Visible = false;
            }

        }

        /// <summary>
        /// Closes the gap left at position colNum by moving each checked box numbered above it down
        /// by one. Example: checked boxes numbered 1, 2, 3, 4 and colNum 2 give 1, 2, 2, 3 before
        /// the caller renumbers the removed box; boxes at or below colNum keep their numbers.
        /// </summary>
        public void SetAllLabels(int colNum)
        {
            ColumnCheckbox columnBox;
            foreach (Control ctl in Controls)
            {
                columnBox = ctl as ColumnCheckbox;
                if (columnBox != null)
                {
                    if (columnBox.chkColumn.Checked)
                    {
                        if (columnBox.chkColumn.CheckedValue > colNum)
                        {
                            columnBox.chkColumn.CheckedValue = columnBox.chkColumn.CheckedValue - 1;
                            columnBox.SetCheckedValue();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Select-all gives every unchecked box the same number, the current ColumnCount, because
        /// nothing here increments it. With ColumnCount 3, each unchecked box gets 3. Unselect-all
        /// sets each checked box's value to 0 and resets the counter to 1.
        /// </summary>
        public void SetAllColumns(Boolean SelectAll)
        {
            ColumnCheckbox columnBox;
            foreach (Control ctl in Controls)
            {
                columnBox = ctl as ColumnCheckbox;
                if (columnBox != null)
                {
                    if (columnBox.chkColumn.Checked)
                    {
                        if (!SelectAll)
                        {
                            columnBox.chkColumn.CheckedValue = 0;
                            columnBox.SetCheckedValue();
                        }
                    }
                    else
                    {
                        if (SelectAll)
                        {
                            columnBox.chkColumn.CheckedValue = ColumnCount;
                            columnBox.SetCheckedValue();
                        }
                    }
                }
            }
            if (!SelectAll) ColumnCount = 1;
        }

        private void rbtnSelect_Click(object sender, EventArgs e)
        {
            SetAllColumns(true);
        }

        private void rbtnUnselect_Click(object sender, EventArgs e)
        {
            SetAllColumns(false);
        }

        private void cboRetrieve_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setColumns();
        }

        private void cboSort_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setSort();
        }

        /// <summary>
        /// Saves only when an entry past index 0 is chosen in either combo. The single | evaluates
        /// both comparisons. The buttons map to Entity values: ascending 0 and descending 1; detail
        /// 1 and summary 0; group level 0 to 3. FormatResult must run before SaveRow because it
        /// fills HeaderFields and HeaderResult on the Entity.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            ClosingForm = true;
            if (cboRetrieve.SelectedIndex > 0 | cboSort.SelectedIndex > 0)
            {
                if (rbtnAscending.Checked)
                { oColumns.Entity.AscendingDescending = 0; }
                else { oColumns.Entity.AscendingDescending = 1; }
                if (rbtnDetail.Checked)
                { oColumns.Entity.SummaryDetail = 1; }
                else { oColumns.Entity.SummaryDetail = 0; }
                // If none of the four buttons were checked, GroupLevel would keep its loaded
                // value; rbtnNoLevel starts checked, so one normally is.
                if (rbtnNoLevel.Checked) { oColumns.Entity.GroupLevel = 0; }
                if (rbtnOneLevel.Checked) { oColumns.Entity.GroupLevel = 1; }
                if (rbtnTwoLevel.Checked) { oColumns.Entity.GroupLevel = 2; }
                if (rbtnThreeLevel.Checked) { oColumns.Entity.GroupLevel = 3; }
                if (DetailType == "Columns")
                {
                    oColumns.Entity.ColumnsDescription = cboRetrieve.Text;
                }
                else
                {
                    oColumns.Entity.ColumnsDescription = cboSort.Text;
                }
                FormatResult();
                oColumns.SaveRow();
            }
            else
            {
                // With no stored entry chosen, pending edits are cancelled, and Close below still
                // runs FormClosing.
                this.Cancel();
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel before Close, so the calling form is refreshed by FormClosing from the
            // unchanged choice.
            this.Cancel();
            this.Close();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            string NewValue;
            DescriptionForm InputForm = new DescriptionForm();
            {
                // Only OK in the description dialog creates a layout.
                if (InputForm.ShowDialog() == DialogResult.OK)
                {
                    NewValue = InputForm.txtDescription.Text;
                    // Descriptions are cut to 50 characters, so a 60-character entry keeps its
                    // first 50.
                    if (NewValue.Length > 50)
                    {
                        NewValue = NewValue.Substring(0, 50);
                    }
                    // NewColumns returns the new layout's key. Setting lNew makes any setColumns
                    // or setSort triggered by the Text change below use this key. CheckFormType
                    // then clears lNew and skips the second header reload.
                    HeaderNumber = oColumns.NewColumns(NewValue, DetailType, ColumnsType);
                    lNew = true;
                    dsColumnHeader = oColumns.GetAllRecs();
                    if (DetailType == "Columns")
                    {
                        cboRetrieve.Text = NewValue;
                    }
                    else
                    {
                        cboSort.Text = NewValue;
                    }
                    this.CheckFormType();
                }
            }
        }




        /// <summary>
        /// Builds the two layout strings from the checked boxes. Each box's order label is its
        /// position, read from lblColumn, and fields are joined in position order. PhysicalColumns
        /// receives raw field names and ActualColumns the matching select expressions.
        /// </summary>
        private void FormatResult()
        {
            int ColNum;
            // Sized 61 so positions 1 to 60 index directly; slot 0 is never filled or read.
            string[] PhysicalColumns = new string[61];
            string[] ActualColumns = new string[61];
            string HeaderFields, HeaderResult;
            ColumnCheckbox columnBox;
            foreach (Control ctl in Controls)
            {
                columnBox = ctl as ColumnCheckbox;
                if (columnBox != null)
                {
                    if (columnBox.chkColumn.Checked)
                    {
                        // A label that isn't a number makes short.Parse throw, and positions above
                        // 60 are dropped. Two boxes with the same number share one slot, and the
                        // later one in Controls order wins.
                        ColNum = short.Parse(columnBox.lblColumn.Text);
                        if (ColNum <= 60)
                        {
                            if (columnBox.FieldName.Length > 0)
                            {
                                PhysicalColumns[ColNum] = columnBox.FieldName;
                                if (columnBox.chkColumn.Text.Length > 0)
                                {
                                    if (DetailType == "Columns")
                                    {
                                        HeaderFields = columnBox.FieldName;
                                        // A few field names are swapped for fixed select
                                        // expressions, some expanding into several aliased fields.
                                        // Any other field becomes name AS "caption"; for example,
                                        // field f with caption Name gives f AS "Name".
                                        switch (HeaderFields)
                                        {
                                            case "acqvalue":
                                                ActualColumns[ColNum] = "SELECTCOST AS Purchase Price";
                                                break;
                                            case "priordepre":
                                                ActualColumns[ColNum] = "SELECTPRIOR AS PriorSum";
                                                break;
                                            case "currentdepre":
                                                ActualColumns[ColNum] = "SELECTCURRENT AS CurrentSum";
                                                break;
                                            case "totaldepre":
                                                ActualColumns[ColNum] = "SELECTTOTAL AS TotalSum";
                                                break;
                                            case "netbook":
                                                ActualColumns[ColNum] = "SELECTNET AS NetBook";
                                                break;
                                            case "transfers":
                                                ActualColumns[ColNum] = "t_date_in as TransferInDate, t_date_out as TransferOutDate, transcode as TransferCode, transamt as TransferAmount, trans_orig as TransferFrom, trans_new as TransferTo, trans_remain as TrasnferPartial";
                                                break;
                                            case "disposals":
                                                ActualColumns[ColNum] = "disposdate as DisposalDate, disposmthd as DisposalMethod, disposamt as DisposalAmount";
                                                break;
                                            case "MonthlyDetail":
                                                ActualColumns[ColNum] = "MONTHLYDETAIL";
                                                break;
                                            default:
                                                ActualColumns[ColNum] = HeaderFields + " AS " + '"' + columnBox.chkColumn.Text + '"';
                                                break;
                                        }
                                    }
                                    else
                                    {
                                        // In sort mode the bare field name is used, with no alias.
                                        ActualColumns[ColNum] = columnBox.FieldName;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            HeaderFields = "";
            HeaderResult = "";
            // Walks positions 1 to 60 in order, so the output follows the column numbers, not the
            // order of Controls; empty positions are skipped with no separator.
            for (ColNum = 1; ColNum <= 60; ColNum++)
            {
                if (PhysicalColumns[ColNum] != null)
                {
                    // The comma goes in only after HeaderFields already holds text, which keeps a
                    // leading separator out of the first entry.
                    if (HeaderFields.Trim().Length > 1)
                    {
                        HeaderFields = HeaderFields + ", ";
                        HeaderResult = HeaderResult + ", ";
                    }
                    HeaderFields = HeaderFields + PhysicalColumns[ColNum];
                    HeaderResult = HeaderResult + ActualColumns[ColNum];
                    // In sort mode with Descending, every field gets " desc". Example: position 1
                    // = a and 3 = b give HeaderFields "a desc, b desc" and HeaderResult "a, b".
                    if (DetailType == "Sort" & rbtnDescending.Checked)
                    {
                        HeaderFields = HeaderFields + " desc";
                    }
                }

            }
            oColumns.Entity.HeaderFields = HeaderFields;
            oColumns.Entity.HeaderResult = HeaderResult;

        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Needs a layout loaded by setColumns, setSort or New; HeaderNumber 0 or 1 makes the
            // button do nothing.
            if (HeaderNumber > 1)
            {
                string Msg = "Are you sure you want to delete " + DetailType + ": ";
                if (DetailType == "Sort")
                {
                    Msg = Msg + cboSort.Text;
                }
                else
                {
                    Msg = Msg + cboRetrieve.Text;
                }

                DialogResult result = MessageBox.Show(this, Msg, "Delete " + DetailType, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                {
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        // After deleting, the combo text and the remembered choice in DeprDates
                        // are blanked, so the deleted layout is not restored on the next open.
                        // CheckFormType reloads the header list.
                        oColumns.Delete(HeaderNumber);
                        if (DetailType == "Sort")
                        {
                            cboSort.Text = "";
                            DeprDates.SortChoice = "";
                        }
                        else
                        {
                            cboRetrieve.Text = "";
                            DeprDates.ColumnChoice = "";
                        }
                        this.CheckFormType();

                    }
                }
            }
        }

        /// <summary>
        /// Wiring the handlers after construction keeps the constructor's own Text changes from
        /// calling setColumns or setSort a second time.
        /// </summary>
        private void ColumnsForm_Load(object sender, EventArgs e)
        {
            // Attach select string event handler here in case called by report
            cboRetrieve.SelectedIndexChanged += new EventHandler(cboRetrieve_SelectedIndexChanged);
            // Attach select string event handler here in case called by report
            cboSort.SelectedIndexChanged += new EventHandler(cboSort_SelectedIndexChanged);
        }
        /// <summary>
        /// Runs for OK, Cancel and the window's close box alike. The single &amp; evaluates both
        /// sides. A home caller refreshes its sort or columns, while a report caller refreshes only
        /// sort. After Delete the choice is "" rather than null, so the refresh still runs.
        /// </summary>
        private void ColumnsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (CallingForm == "HomePage" & AppDesktop.oHomeForm != null)
            {
                if (DetailType == "Sort")
                {
                    if (DeprDates.SortChoice != null)
                    { AppDesktop.oHomeForm.setSort(); }
                }
                else
                {
                    if (DeprDates.ColumnChoice != null)
                    { AppDesktop.oHomeForm.setColumns(); }
                }
            }
            if (CallingForm == "ReportSelection" & AppDesktop.oReportForm != null)
            {
                if (DetailType == "Sort")
                {
                    if (DeprDates.SortChoice != null)
                    { AppDesktop.oReportForm.setSort(); }
                }
            }
        }

        public void setColumns()
        {
            int oCurrent = 0;
            // With nothing selected, -1, both dsColumns and the remembered choice stay as they
            // are.
            if (cboRetrieve.SelectedIndex != -1)
            {
                if (!lNew)
                {
                    // The combo value is the layout's key, a 64-bit number from the database.
                    oCurrent = Convert.ToInt32(cboRetrieve.SelectedValue);
                    HeaderNumber = oCurrent;
                }
                else
                {
                    oCurrent = HeaderNumber;
                }
                dsColumns = oColumns.GetColumnDetail(oCurrent);
                // Stored so the constructor can restore this layout the next time the form opens
                // from the home form.
                DeprDates.ColumnChoice = cboRetrieve.Text;
            }
        }
        public void setSort()
        {
            {
                int oCurrent = 0;
                // Same selection rules as setColumns. GetColumnDetail must run first, because the
                // buttons below are set from the Entity it loads.
                if (cboSort.SelectedIndex != -1)
                {
                    if (!lNew)
                    {
                        oCurrent = Convert.ToInt32(cboSort.SelectedValue);
                        HeaderNumber = oCurrent;
                    }
                    else
                    {
                        oCurrent = HeaderNumber;
                    }
                    dsColumns = oColumns.GetColumnDetail(oCurrent);
                    // The reverse of the mapping in OK: 0 checks Ascending and Summary, any other
                    // value checks Descending and Detail.
                    if (oColumns.Entity.AscendingDescending.Value == 0)
                    { rbtnAscending.Checked = true; }
                    else { rbtnDescending.Checked = true; }
                    if (oColumns.Entity.SummaryDetail.Value == 0)
                    { rbtnSummary.Checked = true; }
                    else { rbtnDetail.Checked = true; }
                    oCurrent = oColumns.Entity.GroupLevel.Value;
                    // A group level outside 0 to 3 leaves the level buttons as they were.
                    switch (oCurrent)
                    {
                        case 0: rbtnNoLevel.Checked = true;
                            break;
                        case 1: rbtnOneLevel.Checked = true;
                            break;
                        case 2: rbtnTwoLevel.Checked = true;
                            break;
                        case 3: rbtnThreeLevel.Checked = true;
                            break;
                    }
                    chkPlus.Visible = false;
                    chkPlus.Enabled = false;
                    DeprDates.SortChoice = cboSort.Text;
                }
            }
        }
        /// <summary>
        /// Controls created by InitializeComponent; the column boxes are reached by looping over
        /// Controls, so the order of these declarations has no effect.
        /// </summary>
        private mmLabel lblSort;
        private ColumnCheckbox chkCol1;
        private ColumnCheckbox chkCol2;
        private ColumnCheckbox chkCol3;
        private ColumnCheckbox chkCol4;
        private ColumnCheckbox chkCol5;
        private ColumnCheckbox chkCol6;
        private ColumnCheckbox chkCol7;
        private ColumnCheckbox chkCol8;
        private ColumnCheckbox chkCol9;
        private ColumnCheckbox chkCol10;
        private ColumnCheckbox chkCol11;
        private ColumnCheckbox chkCol12;
        private ColumnCheckbox chkCol13;
        private ColumnCheckbox chkCol14;
        private ColumnCheckbox chkCol15;
        private ColumnCheckbox chkCol16;
        private mmCheckBox chkPlus;
        private mmComboBox cboSort;
        private ColumnCheckbox chkCol17;
        private ColumnCheckbox chkCol18;
        private ColumnCheckbox chkCol19;
        private ColumnCheckbox chkCol21;
        private ColumnCheckbox chkCol22;
        private ColumnCheckbox chkCol23;
        private ColumnCheckbox chkCol24;
        private ColumnCheckbox chkCol25;
        private ColumnCheckbox chkCol26;
        private ColumnCheckbox chkCol27;
        private ColumnCheckbox chkCol28;
        private ColumnCheckbox chkCol29;
        private ColumnCheckbox chkCol30;
        private ColumnCheckbox chkCol31;
        private ColumnCheckbox chkCol32;
        private ColumnCheckbox chkCol33;
        private ColumnCheckbox chkCol34;
        private ColumnCheckbox chkCol35;
        private ColumnCheckbox chkCol36;
        private ColumnCheckbox chkCol37;
        private ColumnCheckbox chkCol20;
        private GroupBox grpAllColumn;
        private mmButton btnDelete;
        private RadioButton rbtnUnselect;
        private RadioButton rbtnSelect;
        private mmButton btnNew;
        private ColumnCheckbox chkCol38;
        private ColumnCheckbox chkCol39;
        private ColumnCheckbox chkCol40;
        private ColumnCheckbox chkCol41;
        private ColumnCheckbox chkCol42;
        private ColumnCheckbox chkCol43;
        private ColumnCheckbox chkCol44;
        private ColumnCheckbox chkCol45;
        private ColumnCheckbox chkCol46;
        private ColumnCheckbox chkCol47;
        private ColumnCheckbox chkCol48;
        private ColumnCheckbox chkCol49;
        private ColumnCheckbox chkCol50;
        private ColumnCheckbox chkCol51;
        private ColumnCheckbox chkCol52;
        private ColumnCheckbox chkCol53;
        private ColumnCheckbox chkCol54;
        private GroupBox grpAscDesc;
        private RadioButton rbtnDescending;
        private RadioButton rbtnAscending;
        private GroupBox grpSumDet;
        private RadioButton rbtnDetail;
        private RadioButton rbtnSummary;
        private RadioButton rbtnTwoLevel;
        private RadioButton rbtnOneLevel;
        private RadioButton rbtnThreeLevel;
        private GroupBox grpGroupLevel;
        private RadioButton rbtnNoLevel;
        private mmLabel lblRetrieve;
        private mmComboBox cboRetrieve;
        private mmButton btnCancel;
        private mmButton btnOk;
    }
}
