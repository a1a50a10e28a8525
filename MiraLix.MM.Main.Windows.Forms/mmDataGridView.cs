/*
 * A DataGridView wired into the framework's binding, security and localization services. The
 * constructor runs InitializeComponent, which turns off user add and delete rows and hooks
 * SelectionChanged. When the app runs with localization on, the constructor also registers with
 * mmLocalizeStrategy to get the starting language. Binding and navigation go through
 * mmBindingStrategyDataGrid, and the grid keeps its own selection handler quiet while the strategy
 * moves rows. A user's selection change on the form's NavControl therefore asks the parent form to
 * navigate. Header texts are cached per column in OriginalTextValues on first use, so each
 * language switch translates from the untranslated text. The GetCurrentRow methods find the bound
 * business object through the parent form and read the current row from that form's
 * BindingContext.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Collections;
using System.Runtime.CompilerServices;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business; //mmBaseBusinessObject
using MiraLix.MM.Main.Data; //mmDataSet
using MiraLix.MM.Main.Security;//mmSecurityAccessLevel
using MiraLix.MM.Main.Globalization;//mmLocalizeStrategy
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(DataGridView))]
    public class mmDataGridView : DataGridView, ImmBindingDataGrid, ImmUISecurity,
        ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable, ISupportInitialize
    {
        #region  Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ISupportInitialize casts reach this class's own BeginInit and EndInit, because the
        /// class lists that interface again. CurrentLanguage has not been assigned yet at this
        /// point, so when the app is running EndInit localizes with a null language.
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            //
            //mmDataGridView
            //
            base.AllowUserToAddRows = false;
            base.AllowUserToDeleteRows = false;
            this.SelectionChanged += new EventHandler(mmDataGridView_SelectionChanged);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Maps each DataGridViewColumn to its untranslated header text. It is filled lazily by
        /// LocalizeText or LocalizeSetupHandler and is never cleared in this class.
        /// </summary>
        protected Hashtable OriginalTextValues = new Hashtable();
        /// <summary>
        /// This flag is true only during the four-argument NavigateData, so the SelectionChanged
        /// handler ignores the selection moves that call causes.
        /// </summary>
        protected bool Navigating = false;

        public mmDataGridView() : base()
        {
            InitializeComponent();
            
            // Registration happens only at run time with localization enabled, and the returned
            // value becomes the grid's starting language.
            if(mmAppBase.IsRunning && mmAppBase.Localize) {
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
            }
        }
        #region  Auto Set Enabled

        private bool _autoSetEnabled = true;

        [
            Category("Data"),
            Browsable(true),
            Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
            DefaultValue(true)
        ]
        public virtual bool AutoSetEnabled {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }

        #endregion

        #region  Security

        /// <summary>
        /// Holds the icon returned by AddSecurityIcon so RemoveSecurityIcon can be given the same
        /// instance when setup mode ends.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;

        private bool _securitySetup = false;

        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
            SecuritySetup = e.SetupFlag;
        }

        private mmSecurityAccessLevel _accessLevel;
        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual mmSecurityAccessLevel AccessLevel {
            get { return _accessLevel; }
            set {
                _accessLevel = value;
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        private Guid _controlID = Guid.Empty;
        private bool _bindingFlag = true;
        private bool _localize = true;

        [
            DefaultValue(null),
            Browsable(true),
            Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)),
            Category("Security"),
            Description("Unique security control ID.")
        ]
        public virtual Guid ControlID {
            get { return _controlID; }
            set {
                _controlID = value;
                RegisterSecurity();
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual bool SecuritySetup {
            get { return _securitySetup; }
            set {
                // There is no equality check, so every true assignment calls AddSecurityIcon again
                // and this field then holds only the newest icon.
                _securitySetup = value;
                if (value) {
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                } else {
                    mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
                }
            }
        }

        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        public virtual void SetAccessFull()
        {
            // Full access also restores Visible and Enabled, undoing the hidden state left by
            // SetAccessNone.
            Enabled = true;
            Visible = true;
            ReadOnly = false;
        }

        public virtual void SetAccessNone()
        {
            // No access only hides the grid and leaves Enabled and ReadOnly as they were.
            Visible = false;
        }

        public virtual void SetAccessReadOnly()
        {
            Enabled = true;
            Visible = true;
            ReadOnly = true;
        }
        #endregion

        #region  Binding

        private string _bindingSourceMember;

        [
            Browsable(true),
            Category("Data"),
            Description("The source business object member to bind this control."),
            DefaultValue("")
        ]
        public virtual string BindingSourceMember {
            get { return _bindingSourceMember; }
            set {
                _bindingSourceMember = value;
                // Every assignment registers the grid with the binding strategy again, at design
                // time as well as run time.
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        [
            Browsable(true),
            Category("Data"),
            DefaultValue(true),
            Description("Specifies if the control is automatically bound.")
        ]
        public virtual bool BindingFlag {
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }

        #region  BindData
        public virtual event mmBindDataDelegate BindData;
        //=================================================

        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // When BindingFlag is false, both the strategy binding and the BindData event are
            // skipped.
            if (!BindingFlag)
                return;
            // The handler is detached so that selection changes raised while the strategy rebinds
            // do not trigger form navigation. Removing and then re-adding it leaves exactly one
            // subscription, provided there was one before.
            SelectionChanged -= mmDataGridView_SelectionChanged;
            mmBindingStrategyDataGrid.BindData(this, bindingSource, e);
            SelectionChanged += mmDataGridView_SelectionChanged;
            // The delegate is copied to a local so a handler unsubscribing between the null check
            // and the call cannot leave a null to invoke.
            mmBindDataDelegate b = BindData;
            if (b != null)
                b(this, new mmBindDataEventArgs(bindingSource));
        }
        #endregion

        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            Navigating = true;
            DataRowView drv = mmBindingStrategyDataGrid.NavigateData(bindingContext, this, bizObj, navPosition);
            Navigating = false;
            return drv;
        }

        /// <summary>
        /// This overload does not set Navigating, so any selection change it causes still reaches
        /// the SelectionChanged handler.
        /// </summary>
        public virtual DataRowView NavigateData(mmNavigate navPosition)
        {
            return mmBindingStrategyDataGrid.NavigateData(this, navPosition);
        }

        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            mmUIHelper.StateChangeHandlerGrid(this, bizObj, e);
        }

        private void mmDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            // The handler does nothing at design time or while NavigateData is moving the grid
            // itself.
            if (!mmAppBase.IsRunning || Navigating)
                return;
            mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
            if (form != null) {
                // Only the grid that is the form's navigation control drives the form's position,
                // through mmNavigate.Update. Other grids on the same form change selection without
                // effect.
                if (form.NavControl == this) {
                    form.NavigateData(mmNavigate.Update);
                }
            }
        }
        #endregion

        #region  BindingSource

        private string _bindingSource;

        [
            Browsable(true),
            Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor)),
            Category("Data"),
            Description("The name of the source business object class to bind this control."),
            DefaultValue("")
        ]
        public virtual string BindingSource {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }
        #endregion

        #region  Localize

        private string _originalText;

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual string OriginalText {
            get { return _originalText; }
            set { _originalText = value; }
        }

        #region  LocalizeText

        public virtual void LocalizeText(object languagePK)
        {
            string origText = null;
            // On the first pass each header is cached before it is translated, and later passes
            // translate from the cache. For example, "Name" is cached, shown in another language,
            // and switching back starts again from "Name" rather than from the translated text.
            foreach(DataGridViewColumn column in Columns) {
                if (!OriginalTextValues.Contains(column)) {
                    OriginalTextValues.Add(column, column.HeaderText);
                    origText = column.HeaderText;
                } else {                    
                    origText = (string) OriginalTextValues[column];
                }
                column.HeaderText = mmTextHelper.SetText(this, origText, languagePK);
            }

            // this is a nesessary hack to make the DataGrid redraw itself properly.
            ColumnHeadersVisible = false;
            ColumnHeadersVisible = true;
        }

        public virtual void LocalizeText()
        {
            LocalizeText(CurrentLanguage);
        }
        #endregion

        #endregion

        #region  mmToolTip

        private string _originalToolTipText;

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual string OriginalToolTipText {
            get { return _originalToolTipText; }
            set { _originalToolTipText = value; }
        }

        private string _toolTipText;

        [
            Browsable(true),
            Category("Appearance"),
            DefaultValue(null),
            Description("Tool tip text")
        ]
        public virtual string ToolTipText {
            get { return _toolTipText; }
            set {
                OriginalToolTipText = value;
                // The raw value is kept as OriginalToolTipText, while the field holds its
                // translation for the current language.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }

        #region  LocalizeToolTipText

        public virtual void LocalizeToolTipText(object languagePK)
        {
            // The tool tip is translated again from the stored original, so repeated switches
            // never translate an already translated text.
            _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }
        #endregion

        #endregion

        #region  CurrentLanguage

        private object _currentLanguage;

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual object CurrentLanguage {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }
        #endregion

        #region  Localize
        [
            Browsable(true),
            Description("Specifies if the control should be localized"),
            DefaultValue(true),
            Category("Appearance")
        ]
        public virtual bool Localize {
            get { return _localize; }
            set { _localize = value; }
        }

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored first so both localize calls below use the new one.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }

        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Only the LocalizeForm setup type acts; any other type is ignored.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
                // The cache is filled here only when it is empty, so if LocalizeText already
                // cached some columns, columns added later are not picked up by this branch.
                if (OriginalTextValues.Count == 0) {
                    foreach(DataGridViewColumn column in Columns) {
                        if (!OriginalTextValues.Contains(column)) {
                            OriginalTextValues.Add(column, column.HeaderText);
                        }
                    }
                }
                // The original tool tip text is passed as it stands, including null when none was
                // ever set.
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
                foreach(string text in OriginalTextValues.Values) {
                    e.MessageManager.AddLocalizeSetupText(text);
                }
            }
        }

        #endregion

        #region  Data

        #region  GetCurrentRow

        /// <summary>
        /// Returns null when there is no parent business form, when the object named by
        /// BindingSource is not an mmBusinessObject, when it has no current DataSet, or when the
        /// bound list is empty. The out bizObj is set as soon as the object is found, even if no
        /// row is returned.
        /// </summary>
        public virtual DataRowView GetCurrentRow(string tableName, out mmBusinessObject bizObj)
        {
            DataRowView drv = null;
            bizObj = null;
            mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
            if (parentForm != null) {
                mmBaseBusinessObject obj = parentForm.GetBizObj(BindingSource);
                if (obj is mmBusinessObject) {
                    bizObj = (mmBusinessObject) obj;
                    DataSet ds = bizObj.GetCurrentDataSet();
                    if (ds != null) {
                        string bindingSourceMember = null;
                        if (mmString.Empty(tableName)) {
                            // Only when tableName is empty are the table and member derived from
                            // BindingSourceMember. A caller-supplied tableName always takes the
                            // plain table path below.
                            mmBindingStrategyBase.GetBindingSource(bizObj, BindingSourceMember, out tableName, out bindingSourceMember);
                        }
                        if (mmString.Empty(bindingSourceMember)) {
                            // The Count check is needed because CurrencyManager.Current throws
                            // when its list has no rows.
                            if (parentForm.BindingContext[ds, tableName].Count > 0) drv = (DataRowView) parentForm.BindingContext[ds, tableName].Current;
                        } else {
                            mmDataSet mmDs = ds as mmDataSet;
                            // A DataSet that is not an mmDataSet gives no data view here, so the
                            // result stays null.
                            if (mmDs != null && parentForm.BindingContext[mmDs.GetDataView(bindingSourceMember, tableName)].Count > 0) {
                                drv = (DataRowView) 
                                    parentForm.BindingContext[mmDs.GetDataView(bindingSourceMember, tableName)].Current;
                            }
                        }
                    }
                }
            }
            return drv;
        }

        public virtual DataRowView GetCurrentRow(out mmBusinessObject bizObj)
        {
            // A null tableName makes the main overload derive the table from BindingSourceMember.
            return GetCurrentRow(null, out bizObj);
        }

        public virtual DataRowView GetCurrentRow()
        {
            mmBusinessObject b;
            return GetCurrentRow(null, out b);
        }
        #endregion

        #region  GetCurrentRowPK

        public virtual object GetCurrentRowPK()
        {
            mmBusinessObject bizObj;
            object rowPK = null;
            DataRowView drv = GetCurrentRow(out bizObj);
            if (drv != null) {
                // bizObj is always set whenever drv is non-null, because the row is read only
                // after the object is assigned.
                rowPK = drv[bizObj.PrimaryKey];
            }
            return rowPK;
        }

        public virtual object[] GetCurrentRowPKs()
        {
            mmBusinessObject bizObj;
            object[] rowPKs = null;
            DataRowView drv = GetCurrentRow(out bizObj);
            if (drv != null) {
                // Values follow the order of PrimaryKeys: keys {"OrderID", "LineNo"} give
                // {row["OrderID"], row["LineNo"]}. The result is null when there is no current
                // row.
                rowPKs = new object[bizObj.PrimaryKeys.Length];
                for (int elt = 0; elt < bizObj.PrimaryKeys.Length; elt++)
                    rowPKs[elt] = drv[bizObj.PrimaryKeys[elt]];
            }
            return rowPKs;
        }
        #endregion
        #endregion

        #region  ISupportInitialize Members
        public void BeginInit() {}

        public void EndInit()
        {
            // Localization runs only at run time and uses whatever CurrentLanguage holds when
            // initialization ends.
            if (mmAppBase.IsRunning) {
                LocalizeText(CurrentLanguage);
                LocalizeToolTipText(CurrentLanguage);
            }
        }
        #endregion
    }
}
