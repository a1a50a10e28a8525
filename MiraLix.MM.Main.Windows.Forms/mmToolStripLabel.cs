/*
 * A tool strip label that can show a value from a bound business object and localized text.
 * Setting Text or ToolTipText stores the value as the original and displays a translation for
 * CurrentLanguage through mmTextHelper; later language changes translate again from those
 * originals. The control registers with mmBindingStrategyBase whenever its member changes. When
 * none is set, it takes its binding source from the parent mmToolStrip. On selected business state
 * changes it rebinds through mmBindingStrategySimple and then raises BindData.
 */
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms {
    [ToolboxBitmap(typeof(ToolStripLabel))]
    public class mmToolStripLabel : ToolStripLabel, ImmLocalizeText, ImmLocalizeToolTip, 
        ImmLocalizeable, ImmBindingSimple {
        /// <summary>
        /// Hides the base Text with new, so only assignments made through this type are recorded as
        /// OriginalText and translated; code holding a ToolStripLabel reference sets the base text
        /// directly.
        /// </summary>
        public new string Text {
            get {
                return base.Text;
            }
            set {
                OriginalText = value;
                base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
            }
        }

        #region Constructors and destructors
        public mmToolStripLabel() : base() {
            InitializeComponent();
        }
		#endregion

        #region Control Designer Properties
        string _bindingSourceMember;
        [Description("The source business object member to bind this control.")]
        [DefaultValue("")]
        [Category("Data"),
        Browsable(true),
        Editor(typeof(mmBindingSourceMemberTypeEditor),
        typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSourceMember {
            get {
                return _bindingSourceMember;
            }
            set {
                // When a binding source name is stored on this label, the earlier registration is
                // removed first; the control is then registered again with the new member.
                if (!(_bindingSource == "" || _bindingSource == null)) {
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }
                _bindingSourceMember = value;
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Names the label property that receives the bound value; Text by default.
        /// </summary>
        string _bindingProperty = "Text";
        [Browsable(true),
        DefaultValue("Text"),
        Category("Data"),
        Description("The control property to data bind.")]
        public virtual string BindingProperty {
            get {
                return _bindingProperty;
            }
            set {
                _bindingProperty = value;
            }
        }

        /// <summary>
        /// Left empty: this label adds no Format or Parse handlers to its Binding.
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b) {}

        bool _bindingFlag = true;
        [DefaultValue(true),
        Browsable(true),
        Category("Data"),
        Description("Specifies if the control is automatically bound.")]
        public virtual bool BindingFlag {
            get {
                return _bindingFlag;
            }
            set {
                _bindingFlag = value;
            }
        }
        #endregion

        #region Control event handlers

        public event mmBindDataDelegate BindData;

        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) {

            // With BindingFlag off, neither the binding nor the BindData event happens.
            if (BindingFlag) {
                mmBindingStrategySimple.BindData((ImmBindingSimple) this, bindingSource, e);

                // The handler list is copied to a local first, so a subscriber removed between the
                // null check and the call cannot cause a null invocation.
                mmBindDataDelegate localEventHandler = BindData;
                if (localEventHandler != null) {
                    localEventHandler(this,
                        new mmBindDataEventArgs(bindingSource));
                }
            }
        }
        
        public virtual DataRowView NavigateData(BindingContext bindingContext, 
                mmBaseBusinessObject bizObj, mmNavigate navPosition) {
                    
            return mmBindingStrategySimple.NavigateData(
                bindingContext, this, bizObj, navPosition);
        }

        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {

            // Rebinds after a save, add, query, query load or cancel; other states leave the shown
            // value unchanged.
            if (e.State == mmBusinessState.Saved || e.State == mmBusinessState.Added ||
                e.State == mmBusinessState.QueryLoad || 
                e.State == mmBusinessState.Query || 
                e.State == mmBusinessState.Canceled) {

                ((ImmBinding) this).OnBindData(bizObj, e);
            }
        }
        #endregion

        #region Control Designer Properties
        string _bindingSource = "";
        [Browsable(true),
        DefaultValue(""),
        Category("Data"),
        Description("The name of the source business object class to bind this control."),
        Editor(typeof(mmBindingSourceTypeEditor),
        typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSource {
            get {
                // An empty local name falls back to the parent mmToolStrip's binding source, so
                // labels on one strip can share it; outside such a strip the empty local value is
                // returned.
                if (mmString.Empty(_bindingSource)) {
                    mmToolStrip parent = this.Parent as mmToolStrip;
                    if (parent != null) {
                        return parent.BindingSource;
                    }
                }
                return _bindingSource;
            }
            set {
                _bindingSource = value;
            }
        }
        #endregion

        #region ImmLocalizable Properties
        /// <summary>
        /// Set by LocalizeHandler and used when Text or ToolTipText is assigned; it stays null
        /// until a language is given.
        /// </summary>
        object _currentLanguage;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage {
            get { 
                return _currentLanguage;
            }
            set { 
                _currentLanguage = value;
            }
        }

        bool _localize = true;
        [Description("Specifies if the control should be localized"),
        Browsable(true),
        Category("Appearance"),
        DefaultValue(true)]
        public virtual bool Localize {
            get {
                return _localize;
            }
            set {
                _localize = value;
            }
        }

        /// <summary>
        /// Holds the untranslated text set through Text; every localization pass starts from it.
        /// </summary>
        string _originalText;
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText {
            get {
                return _originalText;
            }
            set {
                _originalText = value;
            }
        }

        string _originalToolTipText;
        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText {
            get { 
                return _originalToolTipText;
            }
            set { 
                _originalToolTipText = value;
            }
        }

        [Category("Appearance"),
        Browsable(true),
        Description("Tool tip text"),
        DefaultValue("")]
        public new string ToolTipText {
            get {
                return base.ToolTipText;
            }
            set {
                OriginalToolTipText = value;
                base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }
        #endregion

        #region ImmLocalizeable Methods

        // Handle the localize control event
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
            // The language is stored first, so both translations below and any later Text or
            // ToolTipText assignment use it.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }

        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
            // Only form-level setup collects strings; both untranslated originals are handed to
            // the message manager.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }

        // Localize the text for this control based on the specified languagePK
        public virtual void LocalizeText(object languagePK) {
            // Writes base.Text rather than Text, because the Text setter would overwrite
            // OriginalText with the translated string, and later language changes would then
            // translate a translation.
            base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
        }

        // Localize the text for this control
        public virtual void LocalizeText() {
            LocalizeText(CurrentLanguage);
        }

        // Localize the ToolTip text for this control based on the specified languagePK
        public virtual void LocalizeToolTipText(object languagePK) {
            // Uses base.ToolTipText for the same reason, so OriginalToolTipText keeps the
            // untranslated value.
            base.ToolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing) {
            // Only the designer container is released here; base disposal runs in every case.
            if (disposing  &&  components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
		#endregion

		#region Component Designer Members
		private System.ComponentModel.IContainer components = null;

		private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }
		#endregion
	}
}
