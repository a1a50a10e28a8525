/*
 * Shows one configurable data-entry field: a label plus either a text box or a combo box with a
 * "+" button, chosen at run time from the mfields row for FieldNum. Setting FieldNum runs
 * SetUserValues, which reads that row from the parent business form, builds or reuses the inner
 * control, copies the binding settings onto it, sizes it from the stored length and registers it
 * with the binding strategy. SetControlID passes ControlID to whichever inner control is active.
 * FieldValidate enforces the required flag. Double-clicking the label reopens the field setup and
 * reloads, and the button opens a value picker whose result is written into the combo.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel  {
    [System.ComponentModel.DefaultProperty("FieldNum")]
    [System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.Label))]


    public class FieldObject : System.Windows.Forms.UserControl {
        #region Private Properties
        //
        private System.Guid _controlID;
        /// <summary>
        /// Setting this through FieldNum rebuilds the control. The number selects the mfields row,
        /// forms the combo list name "user"+number, and picks the GL or class picker for 41 and 42.
        /// </summary>
        private int _fieldNum = 0;
        /// <summary>
        /// Null until SetUserValues needs a text box. Once created it is kept, and if the field
        /// later switches to a combo it stays hidden, disabled and sized 0x0.
        /// </summary>
        public alveroTextBox FieldText;
        /// <summary>
        /// Null until SetUserValues needs a combo. Once created it is kept, and if the field later
        /// switches to text it is hidden, disabled and sized 0x0.
        /// </summary>
        public alveroComboBox FieldCombo;
        /// <summary>
        /// 0 means the text box is the active input and 1 means the combo is. SetUserValues sets it
        /// from master_field, and SetControlID and FieldValidate read it to pick the control.
        /// </summary>
        public int TextOrCombo = 0;
        /// <summary>
        /// Filled from the row's description column in SetUserValues.
        /// </summary>
        private int WithDesc    = 0;
        /// <summary>
        /// True only when the row's required column reads exactly "1". FieldValidate checks for
        /// input only when this is set.
        /// </summary>
        public bool bInputRequired = false;
        //
        private string _bindingSource;
        private string _bindingSourceMember;
        
        private string _bindingSourceDisplayMember;
        private string _bindingSourceValueMember;

        /// <summary>
        /// In combo mode the combo's value source comes from BindingSource and BindingSourceMember,
        /// not from these two properties.
        /// </summary>
        private string _bindingValueSource;
        private string _bindingValueSourceMember;
        
        /// <summary>
        /// Copied only to the text box. The combo is given its source and member settings but not
        /// this property.
        /// </summary>
        private string _bindingProperty                = "Text";
        private bool _bindingFlag                          = true;
        //
        public bool bAllowEdit;
        public bool bAllowNew;
        public bool bAllowDelete;

        /// <summary>
        /// Filled from the row's default_value with trailing spaces removed.
        /// </summary>
        private	string		_fieldDefault               = "";
        /// <summary>
        /// Filled from field_type with trailing spaces removed. The value "Date" turns on the slash
        /// mask in FieldText_TextChanged.
        /// </summary>
        private	string		_fieldType                  = "";
        /// <summary>
        /// Filled from map_field with trailing spaces removed.
        /// </summary>
        private	string		_mapField                   = "";
        //
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblField;
        /// <summary>
        /// Shown only in combo mode, placed just right of the combo, and opens the picker or list
        /// editor.
        /// </summary>
        private MiraLix.MM.Main.Windows.Forms.mmButton btnAsterisk;
        //
        #endregion Private Properties
        //

        //
        #region Public Properties
        //
        #region ControlID
        //
        [System.ComponentModel.Category("Security")]
            [System.ComponentModel.Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(UITypeEditor))]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Description("Unique security control ID.")]
            [System.ComponentModel.DefaultValue(null)]
            public virtual System.Guid ControlID {
            get { return _controlID;}
            // Pushes the ID into the inner controls at once. If they do not exist yet,
            // SetUserValues applies it again after creating them.
            set { _controlID = value; SetControlID();}
            }
        #endregion
        #region FieldNum
        //
        // ** Design time properties **
        //
        [System.ComponentModel.DefaultValue(0)]
            [System.ComponentModel.Description("mField field number")]
            public int FieldNum {
            get { return _fieldNum; }
            // Every assignment, even of the same number, reruns SetUserValues. Outside a running
            // application that method changes nothing.
            set { _fieldNum = value; SetUserValues(); }
            }
        #endregion
        //
        #region BindingSource
        //
        [System.ComponentModel.Description("The name of the source business object class to bind this control.")]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(UITypeEditor))]
            [System.ComponentModel.DefaultValue("")]
            public string BindingSource {
            get { return _bindingSource;}
            set { _bindingSource = value;}
            }
        #endregion
        //
        #region BindingSourceMember
        //
        [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.DefaultValue("")]
            [System.ComponentModel.Description("The source business object member to bind this control to.")]
            [System.ComponentModel.Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(UITypeEditor))]
            public string BindingSourceMember {
            get {return _bindingSourceMember;}
            set {_bindingSourceMember = value;}
            }
        #endregion
        //
        #region BindingSourceDisplay
        //
        public string BindingSourceDisplayMember {
            get {return _bindingSourceDisplayMember;}
            set {_bindingSourceDisplayMember = value;}
            }
        #endregion
        //
        #region BindingSourceValue
        //
        public string BindingSourceValueMember {
            get {return _bindingSourceValueMember;}
            set {_bindingSourceValueMember = value;}
            }
        #endregion
        //
        #region BindingValueSource
        //
        public string BindingValueSource {
            get {return _bindingValueSource;}
            set {_bindingValueSource = value;}
            }
        #endregion
        //
        #region BindingValueSourceMember
        //
        public string BindingValueSourceMember {
            get {return _bindingValueSourceMember;}
            set {_bindingValueSourceMember = value;}
            }
        #endregion
        //
        #region BindingProperty
        //
        [System.ComponentModel.DefaultValue("Text")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.Description("The control property to data bind.")]
            public string BindingProperty {
            get {return _bindingProperty;}
            set {_bindingProperty = value;}
            }
        #endregion
        //
        #region BindingFlag
        //
        [System.ComponentModel.Description("Specifies if the control is automatically bound.")]
            [System.ComponentModel.Browsable(true)]
            [System.ComponentModel.Category("Data")]
            [System.ComponentModel.DefaultValue(true)]
            public bool BindingFlag {
            get {return _bindingFlag;}
            set {_bindingFlag = value;}
            }
        #endregion BindingFlag
        //
        #region FieldDefault
        //
        [System.ComponentModel.DefaultValue("")]
            [System.ComponentModel.Description("mField default field value")]
            public string FieldDefault {
            get { return _fieldDefault; }
            set { _fieldDefault = value; }
            }
        #endregion
        //
        #region FieldType
        //
        [System.ComponentModel.Description("mField field type")]
            [System.ComponentModel.DefaultValue("")]
            public string FieldType {
            get { return _fieldType; }
            set { _fieldType = value; }
            }
        #endregion
        //
        #region MapField
        //
        [System.ComponentModel.DefaultValue("")]
            [System.ComponentModel.Description("map field value")]
            public string MapField {
            get { return _mapField; }
            set { _mapField = value; }
            }
        #endregion
        //
        #endregion  Public Properties
        //
        //
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only the label and the button exist after construction. The text box or combo appears
        /// when SetUserValues finds a matching row.
        /// </summary>
        public FieldObject() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        //
        //
        public void SetUserValues() {
            // Width in pixels is field_length*6. For example, field_length 20 gives a 120-wide
            // text box, or a 146-wide combo once 26 is added.
            int Length = 0;
            // In the designer the application is not running, so no business objects are queried
            // and the layout stays as designed.
            if (mmAppBase.IsRunning) {
                mmBusinessForm Form = (mmBusinessForm) mmAppDesktop.FormMgr.GetParentBusinessForm(this);
                if (Form != null) {
                    mfields Biz = (mfields)Form.GetBizObj(typeof(mfields));
                    if (Biz != null) {
                        // Loads the row for FieldNum into Biz.DataRow. If no row comes back, the
                        // control is left unchanged.
                        Biz.GetMfields(FieldNum);
                        if (Biz.DataRow != null) {
                            lblField.Text = Biz.DataRow["fieldlabel"].ToString();

                            bInputRequired = (Biz.DataRow["required"].ToString() == "1");

                            FieldDefault = Biz.DataRow["default_value"].ToString().TrimEnd();
                            FieldType = Biz.DataRow["field_type"].ToString().TrimEnd();
                            MapField = Biz.DataRow["map_field"].ToString().TrimEnd();

                            // These are unboxing casts, so each column must hold a boxed int. Any
                            // other type, or DBNull, throws InvalidCastException.
                            Length = (int) Biz.DataRow["field_length"]*6;
                            WithDesc = (int) Biz.DataRow["description"];

                            // A master_field of 0 means free text. Any other value means a pick
                            // list shown in the combo with the "+" button.
                            if ((int)Biz.DataRow["master_field"] == 0) {
                                if (FieldCombo != null) {
                                    FieldCombo.Visible  = false;
                                    FieldCombo.Enabled  = false;
                                    FieldCombo.Size = new System.Drawing.Size(0,0);
                                }
                                // The box is created and its TextChanged handler attached only
                                // once, so reloading does not attach the handler twice.
                                if (FieldText == null) {
                                    FieldText = new alveroTextBox();
                                    FieldText.TextChanged += new System.EventHandler(this.FieldText_TextChanged);
                                }
                                this.TextOrCombo = 0;
                                FieldText.Visible  = true;
                                FieldText.Enabled  = true;

                                FieldText.BindingFlag               = BindingFlag;
                                FieldText.BindingProperty           = BindingProperty;
                                FieldText.BindingSource             = BindingSource;
                                FieldText.BindingSourceMember       = BindingSourceMember;

                                FieldText.Location                  = new System.Drawing.Point(115, 4);
                                FieldText.Size                      = new System.Drawing.Size(Length, 20);
                                FieldText.AcceptsReturn             = true;
                                FieldText.AcceptsTab                = true;

                                btnAsterisk.Visible            = false;
                                btnAsterisk.Enabled            = false;

                                this.Controls.Add(this.FieldText);
                            }
                            else {
                                this.TextOrCombo = 1;

                                if (FieldText != null) {
                                    FieldText.Visible  = false;
                                    FieldText.Enabled  = false;
                                    FieldText.Size = new System.Drawing.Size(0,0);
                                }

                                if (FieldCombo == null) {
                                    FieldCombo = new alveroComboBox();
                                }
                                FieldCombo.Visible  = true;
                                FieldCombo.Enabled  = true;
                                btnAsterisk.Visible = true;
                                btnAsterisk.Enabled = true;

                                FieldCombo.BindingFlag          = BindingFlag;

                                // The combo's chosen value is bound to this control's source and
                                // member, while its list items come from a separate list source.
                                FieldCombo.BindingValueSource       = BindingSource;
                                FieldCombo.BindingValueSourceMember = BindingSourceMember;

                                // For example, FieldNum 7 gives "user7", and both the display and
                                // value members become "user7.mvalue".
                                string BindingList          = "user" + FieldNum.ToString();

                                FieldCombo.BindingSource            = "mlist";
                                FieldCombo.BindingSourceDisplayMember = BindingList + ".mvalue";
                                FieldCombo.BindingSourceValueMember = BindingList + ".mvalue";

                                mlist   ListBiz       = (mlist) Form.GetBizObj(typeof(mlist));

                                // Adds 26 pixels to the combo width on top of the text width.
                                Length = Length + 26;

                                if (ListBiz != null) {
                                    // With RecoveryPeriods on, field 41 lists asset GL codes. With
                                    // it off, field 42 does. All other fields load their mlist
                                    // entries. This whole block runs only when the form has an
                                    // mlist object.
                                    if ( (ALVERO.Briravel.Business.appSettings.RecoveryPeriods && FieldNum == 41) || (!ALVERO.Briravel.Business.appSettings.RecoveryPeriods && FieldNum == 42) ) {
                                        mglcode Biz1   = (mglcode)Form.GetBizObj(typeof(mglcode));
                                        if ( Biz1 != null ) {
                                            FieldCombo.BindingSource             = "mglcode";
                                            FieldCombo.BindingSourceDisplayMember = "asset_gl_code";
                                            FieldCombo.BindingSourceValueMember = "asset_gl_code";
                                            Biz1.GetList(FieldNum);
                                        }
                                    }
                                    else {
                                        ListBiz.GetMlist(FieldNum);
                                    }
                                }

                                FieldCombo.Location                 = new System.Drawing.Point(115, 4);
                                FieldCombo.Size                     = new System.Drawing.Size(Length, 20);
                                // 115 for the combo's left edge plus a 3-pixel gap. With Length
                                // 146 the button lands at x 264.
                                btnAsterisk.Location           = new System.Drawing.Point(Length+118, 3);
                                this.Controls.Add(this.FieldCombo);
                            }

                            // Only the active inner control is registered. When a binding source
                            // is set, it is unregistered first and then registered again.
                            if (TextOrCombo == 0) {
                                if (_bindingSource != "" && _bindingSource != null) 
                                    mmBindingStrategyBase.UnregisterBoundControl((ImmBinding) FieldText);
                                mmBindingStrategyBase.RegisterBoundControl((ImmBinding) FieldText);
                            }
                            else {
                                if (_bindingSource != "" && _bindingSource != null) 
                                    mmBindingStrategyBase.UnregisterBoundControl((ImmBinding) FieldCombo);
                                mmBindingStrategyBase.RegisterBoundControl((ImmBinding) FieldCombo);
                            }

                            // Called after the inner control is created so that a new box or combo
                            // receives ControlID.
                            SetControlID();

                            // Any nonzero value grants the permission and 0 withholds it. The same
                            // holds for allow_new and allow_delete below.
                            if ((int) Biz.DataRow["allow_edit"] == 0) {
                                this.bAllowEdit = false;
                            }
                            else {
                                this.bAllowEdit = true;
                            }

                            if ((int) Biz.DataRow["allow_new"] == 0) {
                                this.bAllowNew = false;
                            }
                            else {
                                this.bAllowNew = true;
                            }

                            if ((int)Biz.DataRow["allow_delete"] == 0) {
                                this.bAllowDelete = false;
                            }
                            else {
                                this.bAllowDelete = true;
                            }
                        }
                    }
                }
            }
        }
        //
        private void SetControlID() {
            // When both controls exist, only the one in use receives the ID. The button is given an ID
            // only in this branch.
            if (this.FieldCombo != null && (this.TextOrCombo == 1 || this.FieldText == null)) {
                this.FieldCombo.ControlID = this.ControlID;
                this.btnAsterisk.ControlID = this.ControlID;
            }
            else if (this.FieldText != null) {
                // Reached in text mode when a text box exists. If neither control exists, no ID is
                // set.
                this.FieldText.ControlID = this.ControlID;
            }
        }
        //
        public bool FieldValidate() {
            // Returns true when the field is not required. Whitespace-only input counts as empty.
            bool Result = true;

            if (bInputRequired) {
                if (TextOrCombo == 1) {
                    if (FieldCombo.Text.Trim().Length == 0) {
                        Result = false;
                    }
                }
                else {
                    if (FieldText.Text.Trim().Length == 0) {
                        Result = false;
                    }
                }
                if (!Result) {
                    // The message box appears only while appSettings.RequiredMsg is true, and the
                    // flag is then cleared. Later failing fields return false silently until the
                    // flag is set true again.
                    if (ALVERO.Briravel.Business.appSettings.RequiredMsg) {
                        MessageBox.Show(lblField.Text.ToUpper().Trim() + " is required, please enter a valid value before advancing.");
                        ALVERO.Briravel.Business.appSettings.RequiredMsg = false;
                    }
                }
            }
            return Result;
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if( components != null )  components.Dispose();
            }
            base.Dispose( disposing );
        }
        //
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.lblField    = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnAsterisk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.SuspendLayout();
            // 
            // lblField
            // 
            this.lblField.BindingSource = null;
            this.lblField.BindingSourceMember = null;
            this.lblField.ControlID = new System.Guid("6776ca78-dae1-4362-a3a0-be8dc5d238ec");
            this.lblField.Location = new System.Drawing.Point(0, 5);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(55, 13);
            this.lblField.TabIndex = 0;
            this.lblField.Text = "mmLabel1";
            this.lblField.DoubleClick += new System.EventHandler(this.lblField_DoubleClick);
            // 
            // btnAsterisk
            // 
            this.btnAsterisk.BindingSource = null;
            this.btnAsterisk.BindingSourceMember = null;
            this.btnAsterisk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnAsterisk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAsterisk.Location = new System.Drawing.Point(290, 3);
            this.btnAsterisk.Name = "btnAsterisk";
            this.btnAsterisk.Size = new System.Drawing.Size(22, 22);
            this.btnAsterisk.TabIndex = 1;
            this.btnAsterisk.TabStop = false;
            this.btnAsterisk.Text = "+";
            this.btnAsterisk.Click += new System.EventHandler(this.btnAsterisk_Click);
            // 
            // FieldObject
            // 
            this.Controls.Add(this.btnAsterisk);
            this.Controls.Add(this.lblField);
            this.Name = "FieldObject";
            this.Size = new System.Drawing.Size(336, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        //
        //
        private void lblField_DoubleClick(object sender, System.EventArgs e) {
            // After the setup dialog closes, the field is rebuilt so that changes to label, kind,
            // length or list show at once.
            MasterFieldsForm FieldForm = new MasterFieldsForm(this.FieldNum);
            FieldForm.ShowDialog();
            SetUserValues();
            this.Refresh();
        }

        private void FieldCombo_DoubleClick(object sender, System.EventArgs e) {
            MasterFieldsForm FieldForm = new MasterFieldsForm(this.FieldNum);
            FieldForm.ShowDialog();
            SetUserValues();
            this.Refresh();
        }

        private void btnAsterisk_Click(object sender, System.EventArgs e) {
            // Kept so the combo can be restored if the picker returns "none".
            string existingValue = FieldCombo.Text;
            string ReturnValue;
            string windowType = "DEFAULT";
            alveroBusinessForm ParentForm = null;

            // Field 42 always uses the GL picker. Field 41 uses the class picker only when
            // RecoveryPeriods is on, and otherwise, like every other field, falls to DEFAULT.
            if (this.FieldNum == 42)  windowType = "GL";
            if (this.FieldNum == 41 && ALVERO.Briravel.Business.appSettings.RecoveryPeriods)  windowType = "CLASS";

            if ( mmAppBase.IsRunning ) {
                ParentForm = (alveroBusinessForm) mmAppDesktop.FormMgr.GetParentBusinessForm(this);
                if (ParentForm != null) {
                    // The parent form is told to save through SetNavSave before the dialog opens.
                    ParentForm.SetNavSave();
                }
            }

            if (windowType == "DEFAULT") {
                // The list editor receives the three allow flags and the label text. Afterwards
                // the mlist entries for this field are reloaded so the combo shows any edits.
                FieldMaintenanceForm FieldForm = new FieldMaintenanceForm(this.FieldNum, this.bAllowEdit, this.bAllowNew, this.bAllowDelete, this.lblField.Text);
                FieldForm.ShowDialog();
                ReturnValue = FieldForm.ReturnValue;

                if (ParentForm != null) {
                    mlist Biz = (mlist) ParentForm.GetBizObj(typeof(mlist));
                    if (Biz != null) {
                        Biz.GetMlist(FieldNum);
                    }
                }
            }
            else {
                // The GL or class picker. windowType tells it which of the two lists to present.
                FieldGlcodeForm FieldForm = new FieldGlcodeForm(this.FieldNum, windowType, this.lblField.Text);
                FieldForm.ShowDialog();
                ReturnValue = FieldForm.ReturnValue;

                if (this.FieldNum == 42 && ALVERO.Briravel.Business.appSettings.RecoveryPeriods) {
                }
                else {
                    // The mglcode list is reloaded for this field unless it is field 42 with
                    // RecoveryPeriods on, where nothing is reloaded.
                    if (ParentForm != null) {
                        mglcode Biz = (mglcode) ParentForm.GetBizObj(typeof(mglcode));
                        if (Biz != null) {
                            Biz.GetList(FieldNum);
                        }
                    }
                }
            }

            // "none" from either dialog means no choice was made, so the text shown before the
            // click is put back.
            if (ReturnValue == "none") {
                ReturnValue = existingValue;
            }

            // FieldCombo is used without a null check. The button is shown and enabled only in
            // combo mode, where the combo exists.
            FieldCombo.Text = ReturnValue;
            // Focus moves to the box so the binding stores the value when it is left.
            FieldCombo.Focus();
        
            this.Refresh();
        }

        /// <summary>
        /// Previous text length, so the date mask runs only when text grows. A slash deleted with
        /// backspace is not added back at once.
        /// </summary>
        private int lastFieldTextLength;

        private void FieldText_TextChanged(object sender, System.EventArgs e) {
            if (this.FieldType == "Date") {
                // For example, typing "05" gives a length of 2, which is greater than the previous
                // 1, so the text becomes "05/". That assignment raises TextChanged again, where
                // "05/" has length 3 and is left unchanged. The caret is then moved to the end.
                if (this.FieldText.Text.Length > lastFieldTextLength) this.FieldText.Text = DateInputMask(this.FieldText.Text);
                lastFieldTextLength = this.FieldText.Text.Length;
                this.FieldText.SelectionStart = this.FieldText.Text.Length;
            }
        }

        /// <summary>
        /// Only lengths 2 and 5 are changed. Length 2 gets "/" appended unless its second character
        /// is "/", so "05" becomes "05/" and "5/" stays. Length 5 gets "/" unless its fourth or
        /// fifth character is "/", so "05/12" becomes "05/12/" and "05/1/" stays. The text is
        /// trimmed before appending, so "1 " becomes "1/".
        /// </summary>
        private string DateInputMask(string DateString) {
            int mLen;
            string mRet = DateString;

            mLen = DateString.Length;
            if (mLen == 2) {
                if (DateString.Substring(1,1) != "/") {
                    mRet = DateString.Trim() + "/";
                }
            }

            if (mLen == 5) {
                if (DateString.Substring(3,1) != "/" && DateString.Substring(4,1) != "/") {
                    mRet = DateString.Trim() + "/";
                }
            }

            return mRet;
        }
    }
}
