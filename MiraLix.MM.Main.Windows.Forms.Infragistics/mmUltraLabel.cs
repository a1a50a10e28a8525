/*
 * Extends the Infragistics label with the framework's security, binding and localization hooks. It
 * also adds right justification, which keeps the label's right edge fixed as translated text
 * changes its width. The first time OriginalText is set, the anchor is recorded in
 * OriginalPosition: the left edge for Left justification, the right edge otherwise. Setting Text
 * and calling LocalizeText both translate from OriginalText and then call Reposition, which moves
 * a right-justified label so its new width ends at the anchor. Security setup shows an icon only
 * when DisplaySecuritySetupIcon is on, and the access levels change visibility only.
 */
using Infragistics.Win.Misc;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
    public class mmUltraLabel : UltraLabel, ImmBindingSimple, ImmBinding, ImmBindingBase, ImmUISecurity, ImmSecurityBase, ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable
    {
        protected mmSecuritySetupIcon SecuritySetupIcon; 
        
        /// <summary>
        /// Off by default, so a label shows no icon in security setup mode unless it opts in.
        /// </summary>
        private bool _displaySecuritySetupIcon = false; 
        
        [Description("Specifies if an icon should be displayed next to the label when the application is in Security Setup mode.")]
        [Browsable(true), DefaultValue(false), Category("Security")] 
        public virtual bool DisplaySecuritySetupIcon { 
            get { return _displaySecuritySetupIcon; } 
            set { _displaySecuritySetupIcon = value; } 
        } 
        
        private bool _securitySetup;

        
        [Description("Label justification"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), DefaultValue(mmLabelJustification.Left), Category("Appearance")]
        public virtual mmLabelJustification Justification
        {
            get
            {
                return _justification;
            }
            set
            {
                _justification = value;
            }
        }
        /// <summary>
        /// With the default Left, Reposition never moves the label.
        /// </summary>
        private mmLabelJustification _justification = mmLabelJustification.Left;
        
        /// <summary>
        /// -1 means the anchor has not been captured yet; the OriginalText setter fills it once and
        /// nothing here resets it, so moving the label afterwards does not change the anchor.
        /// </summary>
        protected int OriginalPosition = -1; 
        
        public override  string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // The raw value goes into base.Text first. It is then recorded as OriginalText,
                // which captures the anchor on the first call from the current Left and Width.
                // Next it is replaced by the translation, and finally Reposition realigns the
                // label to the translated width.
                base.Text = value;
                OriginalText = value;
                base.Text = mmTextHelper.SetText((ImmLocalizeText) this, value, CurrentLanguage);
                Reposition();
            }
        }


        private IContainer components = null;

        public mmUltraLabel()
        {
            InitializeComponent();
            // At design time, or with localization off, registration is skipped and
            // CurrentLanguage stays null.
            if (mmAppBase.IsRunning)
            {
                if (mmAppBase.Localize )
                {
                    CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal; the base class is called in
            // both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public virtual void Reposition()
        {
            // Example: right justification with Left 100 and Width 50 when the anchor was captured
            // gives OriginalPosition 150; if the translated text makes Width 80, Left becomes 150
            // - 80 = 70 and the right edge stays at 150.
            if (Justification == mmLabelJustification.Right)
            {
                this.Left = OriginalPosition - this.Width;
            }
        }

        private void InitializeComponent() { 
            components = new System.ComponentModel.Container(); 
        }

        private Guid _controlID = Guid.Empty; 
        
        [Localizable(false), Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)), DefaultValue(null), Description("Unique security control ID."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Security")] 
        public virtual Guid ControlID { 
            get { return _controlID; } 
            set { 
                // Each assignment re-registers the control with the security strategy.
                _controlID = value; 
                RegisterSecurity(); 
            } 
        } 
        
        private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full; 
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual mmSecurityAccessLevel AccessLevel { 
            get { return _accessLevel; } 
            set { 
                _accessLevel = value; 
                // The level is recorded and then passed to mmUIHelper through the ImmUISecurity
                // interface to be applied.
                mmUIHelper.SetSecurityAccessLevel((ImmUISecurity) this, value); 
            }
        }

        private bool _autoSetEnabled = true; 
        
        /// <summary>
        /// The value is only stored here; this class does not read it itself.
        /// </summary>
        [DefaultValue(true), Browsable(true), Category("Data"), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")] 
        public virtual bool AutoSetEnabled { 
            get { return _autoSetEnabled; } 
            set { _autoSetEnabled = value; } 
        } 
        
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
        public virtual bool SecuritySetup { 
            get { return _securitySetup; } 
            set { 
                // The flag is always stored, but the icon is added or removed only when
                // DisplaySecuritySetupIcon is true.
                _securitySetup = value; 
                if (DisplaySecuritySetupIcon) { 
                    if (value) { 
                        SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this); 
                    } else { 
                        mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this); 
                    } 
                } 
            } 
        } 
        
        public virtual void RegisterSecurity() { 
            mmUISecurityStrategy.RegisterSecureControl(this); 
        } 
        
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) { 
            SecuritySetup = e.SetupFlag; 
        } 
        
        /// <summary>
        /// Labels change visibility only: Full and ReadOnly both show the label, None hides it, and
        /// Enabled is never touched.
        /// </summary>
        public virtual void SetAccessFull() { 
            Visible = true; 
        } 
        
        public virtual void SetAccessNone() { 
            Visible = false; 
        } 
        
        public virtual void SetAccessReadOnly() { 
            Visible = true; 
        } 
        
        private bool _bindingFlag = true; 
        
        [DefaultValue(true), Browsable(true), Category("Data"), Description("Specifies if the control is automatically bound.")] 
        public virtual bool BindingFlag { 
            get { return _bindingFlag; } 
            set { _bindingFlag = value; } 
        } 
        
        private string _bindingSource; 
        
        [Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor)), DefaultValue(""), Description("The name of the source business object class to bind this control."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Data")] 
        public virtual string BindingSource { 
            get { return _bindingSource; } 
            set { _bindingSource = value; } 
        } 
        
        public event mmBindDataDelegate BindData;

        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            // With BindingFlag false the bind is skipped and BindData is not raised.
            if (BindingFlag)
            {
                // The framework binding runs before BindData, so subscribers see the label already
                // bound.
                mmBindingStrategySimple.BindData(this, bindingSource, e);
                if (BindData != null)
                {
                    BindData(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }
        
        /// <summary>
        /// Delegates entirely to mmBindingStrategySimple, passing this label as the bound control.
        /// </summary>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) { 
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition); 
        } 
        
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) { 
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e); 
        } 
        
        private string _bindingSourceMember; 
        
        [Category("Data"), Description("The source business object member to bind this control."), Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor)), DefaultValue(""), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)] 
        public virtual string BindingSourceMember { 
            get { return _bindingSourceMember; } 
            set { 
                // If a BindingSource name is set, the control is unregistered before the member
                // changes and then registered again; otherwise only the registration runs.
                if (!((_bindingSource == "")  || (_bindingSource == null))) { 
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }
                _bindingSourceMember = value;
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Binds the Text property unless another property name is chosen.
        /// </summary>
        private string _bindingProperty = "Text";

        [Browsable(true), DefaultValue("Text"), Description("The control property to data bind."), Category("Data")]
        public string BindingProperty
        {
            get
            {
                return _bindingProperty;
            }
            set
            {
                _bindingProperty = value;
            }
        }
        
        /// <summary>
        /// Empty hook: no format or parse handlers are attached for this label.
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b) {
        }

        private string _originalText;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText
        {
            get
            {
                return _originalText;
            }
            set
            {
                _originalText = value;
                // Only the first assignment captures the anchor. For example, with Left 20 and
                // Width 60, Left justification stores 20 and Right justification stores 20 + 60 =
                // 80.
                if (OriginalPosition == -1)
                {
                    if (Justification == mmLabelJustification.Left)
                        OriginalPosition = this.Left;
                    else
                        OriginalPosition = this.Left + this.Width;
                }
            }
        }
        
        public virtual void LocalizeText(object languagePK) {
            // Translates from OriginalText and then repositions, so a language switch keeps a
            // right-justified label's right edge in place.
            base.Text = mmTextHelper.SetText((ImmLocalizeText)this, OriginalText, languagePK);
            Reposition(); 
        }
        
        public virtual void LocalizeText() { 
            LocalizeText(CurrentLanguage); 
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
        {
            get
            {
                return _originalToolTipText;
            }
            set
            {
                _originalToolTipText = value;
            }
        }

        private string _originalToolTipText;

        private string _toolTipText;

        [DefaultValue(null), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Tool tip text"), Category("Appearance")]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                OriginalToolTipText = value;
                // The translated tool tip is kept only in _toolTipText; this class does not pass
                // it to the base control.
                _toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, value, CurrentLanguage);
            }
        }
        
        public virtual void LocalizeToolTipText(object languagePK) {
            _toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip) this, OriginalToolTipText, languagePK);
        }
        
        private object _currentLanguage;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get
            {
                return _currentLanguage;
            }
            set
            {
                _currentLanguage = value;
            }
        }

        private bool _localize = true;

        [DefaultValue(true), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Specifies if the control should be localized"), Category("Appearance")]
        public virtual bool Localize
        {
            get
            {
                return _localize;
            }
            set
            {
                _localize = value;
            }
        }

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // CurrentLanguage is updated first, so later parameterless LocalizeText calls and
            // later Text or ToolTipText assignments also use the new language.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }
        
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
            // Only the LocalizeForm setup type contributes; both untranslated texts are handed
            // over, even when either is null.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }
    }
}
