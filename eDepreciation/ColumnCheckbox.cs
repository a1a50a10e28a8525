/*
 * A user control pairs a checkbox with a label so that a column can be picked and its pick order
 * shown. Setting FieldNum looks up field metadata through the parent business form's mfields
 * object, which fills the checkbox text and the Field properties. It also binds CheckedValue to a
 * "Col" member named by ColNum. Each check change runs SetLabel, which uses the host form, cast to
 * IdstColumnCheckBoxHost, as a shared count of selected columns.
 */
namespace ALVERO.Briravel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using MiraLix.MM.Main;
    using MiraLix.MM.Main.Windows.Forms;
    /// <summary>
    /// Summary description for ColumnCheckbox.
    /// </summary>
    /// 
    [ToolboxBitmapAttribute(typeof(System.Windows.Forms.CheckBox))]
    public class ColumnCheckbox : System.Windows.Forms.UserControl
    {
        public MiraLix.MM.Main.Windows.Forms.mmLabel lblColumn;
        public ALVERO.Briravel.myCheckBox chkColumn;
        /// <summary>
        /// Column slot that names the "Col" binding member; slot 36 also gets a fallback field when
        /// no metadata row is found.
        /// </summary>
        private int _colNum = 0;
        private int _fieldNum = 0;
        private string _fieldName = "";
        private string _fieldType="Character";
        private int _fieldWidth = 0;
        /// <summary>
        /// True only while SetCheckedValue runs, so SetLabel updates the label but leaves the
        /// host's count and other labels alone.
        /// </summary>
        bool ProgrammaticChange = false;

        [DefaultValue(0), Description("column number")]
        public int ColNum
        {
            get
            {
                return _colNum;
            }
            set
            {
                _colNum = value;
            }
        }
        [Description("mField field number"), DefaultValue(0)]
        public int FieldNum
        {
            get
            {
                return _fieldNum;
                
            }
            set
            {
                _fieldNum = value;
                // Setting the field number refreshes the labels and binding right away, so ColNum
                // should already be set.
                SetUserValues();
            }
        }
        [DefaultValue(""), Description("mField field name")]
        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }
        [DefaultValue("Character"), Description("mField field type")]
        public string FieldType
        {
            get
            {
                return _fieldType;
            }
            set
            {
                _fieldType = value;
            }
        }
        [DefaultValue(0), Description("mField field width")]
        public int FieldWidth
        {
            get
            {
                return _fieldWidth;
            }
            set
            {
                _fieldWidth = value;
            }
        }
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ColumnCheckbox()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.chkColumn = new ALVERO.Briravel.myCheckBox(this.components);
            this.lblColumn = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.SuspendLayout();
            // 
            // chkColumn
            // 
            this.chkColumn.BindingProperty = "CheckedValue";
            this.chkColumn.BindingSource = "ColumnDetail";
            this.chkColumn.BindingSourceMember = null;
            this.chkColumn.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.chkColumn.Location = new System.Drawing.Point(8, 0);
            this.chkColumn.Name = "chkColumn";
            this.chkColumn.Size = new System.Drawing.Size(152, 24);
            this.chkColumn.TabIndex = 0;
            this.chkColumn.Text = "Field Label";
            this.chkColumn.ToolTipText = null;
            this.chkColumn.CheckedChanged += new System.EventHandler(this.chkColumn_CheckedChanged);
            // 
            // lblColumn
            // 
            this.lblColumn.BindingSource = null;
            this.lblColumn.BindingSourceMember = null;
            this.lblColumn.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblColumn.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblColumn.Location = new System.Drawing.Point(168, 5);
            this.lblColumn.Name = "lblColumn";
            this.lblColumn.Size = new System.Drawing.Size(0, 16);
            this.lblColumn.TabIndex = 1;
            this.lblColumn.ToolTipText = null;
            // 
            // ColumnCheckbox
            // 
            this.Controls.Add(this.lblColumn);
            this.Controls.Add(this.chkColumn);
            this.Name = "ColumnCheckbox";
            this.Size = new System.Drawing.Size(184, 24);
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Runs only when the application is running. For a "cip" table, 79 is added to the field
        /// number, and only results up to 93, or exactly 151 or 152, are kept; any other result
        /// becomes 0. For example, FieldNum 10 gives 89, 20 gives 99 and then 0, and 72 gives 151.
        /// </summary>
        public void SetUserValues()
        {
            int iField =0;
            if(mmAppBase.IsRunning)
            {
                mmBusinessForm ParentForm = (mmBusinessForm)mmAppDesktop.FormMgr.GetParentBusinessForm(this);
                if(ParentForm != null)
                {
                    Business.mfields oMFields = (Business.mfields)ParentForm.GetBizObj(typeof(Business.mfields));
                    if(oMFields !=null)
                    {
                        iField = FieldNum;
                        if (oMFields.TableName == "cip")
                        {
                            iField = FieldNum + 79;
                            if (iField > 93)
                            {
                                if (iField == 151 || iField == 152)
                                {
                                    //Allow these fields.
                                }
                                else
                                    iField = 0;
                            }

                        }
                        oMFields.GetMfields(iField);
                        if(oMFields.DataRow != null)
                        {
                            this.chkColumn.Text =   oMFields.DataRow["fieldlabel"].ToString().TrimEnd();
                            this.FieldName =        oMFields.DataRow["fieldname"].ToString().TrimEnd();
                            this.FieldType =        oMFields.DataRow["field_type"].ToString().TrimEnd();
                            // field_length must parse as a short, or this throws.
                            this.FieldWidth =   short.Parse(oMFields.DataRow["field_length"].ToString());
                        }
                        else
                        {

                            // With no matching row, the text is cleared, except that column 36 of
                            // a table other than "cip" gets a fixed numeric field of width 13.
                            this.chkColumn.Text = "";
                            if(ColNum == 36 & oMFields.TableName != "cip")
                            {
                                this.chkColumn.Text = "Monthly Detail";
                                this.FieldName = "MonthlyDetail";
                                this.FieldType = "Numeric";
                                this.FieldWidth = 13;
                            }
                        }
                    }
                }
                // Set even when no parent form or mfields object was found.
                this.chkColumn.BindingSourceMember = "Col" + ColNum.ToString();
             }
        }
        /// <summary>
        /// Syncs the checkbox with a CheckedValue loaded from the binding. A zero unchecks the box,
        /// which can raise CheckedChanged; any other value shows its stored order number through
        /// SetLabel.
        /// </summary>
        public void SetCheckedValue()
        {
            ProgrammaticChange = true;
            if (this.chkColumn.CheckedValue == 0)
                this.chkColumn.Checked = false;
            else
                SetLabel();
            ProgrammaticChange = false;
        }
        /// <summary>
        /// Does nothing while the host form is closing, and the parent form must implement
        /// IdstColumnCheckBoxHost or the cast throws.
        /// </summary>
        public void SetLabel()
        {
            Form parentForm = mmAppDesktop.FormMgr.GetParentForm(this);
            IdstColumnCheckBoxHost oColumnChkboxHost = (IdstColumnCheckBoxHost)parentForm;
            if (!oColumnChkboxHost.ClosingForm)
            {
                int nCollabel = 0;
                if (this.chkColumn.Checked)
                {
                    // A newly checked box takes the host's ColumnCount as its number, and a user
                    // click then raises the count. With ColumnCount 3, the label shows 3 and the
                    // count becomes 4.
                    if (this.chkColumn.CheckedValue == 0)
                        this.chkColumn.CheckedValue = oColumnChkboxHost.ColumnCount;
                    this.lblColumn.Text = this.chkColumn.CheckedValue.ToString();

                    if (!ProgrammaticChange)
                        oColumnChkboxHost.ColumnCount = oColumnChkboxHost.ColumnCount + 1;
                }
                else
                {
                    // The label must still hold the number shown at check time, since an empty
                    // label makes short.Parse throw.
                    nCollabel = short.Parse(this.lblColumn.Text);
                    this.lblColumn.Text = "";
                    if (!ProgrammaticChange)
                    {
                        // A user uncheck passes the freed number to the host, lowers the count and
                        // resets the stored value to zero.
                        oColumnChkboxHost.SetAllLabels(nCollabel);
                        oColumnChkboxHost.ColumnCount = oColumnChkboxHost.ColumnCount - 1;
                        this.chkColumn.CheckedValue = 0;
                    }
                }
            }
        }
        /// <summary>
        /// Every check change, whether made by the user or by code, goes through SetLabel.
        /// </summary>
        private void chkColumn_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SetLabel();
        }
    }
}
