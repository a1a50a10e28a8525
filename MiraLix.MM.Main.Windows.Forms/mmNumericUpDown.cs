/*
 * A NumericUpDown that takes part in the framework's data binding, UI security and tooltip
 * localization. The constructor registers the control for localization when the application runs
 * with localization on, and keeps the returned language. Setting BindingSourceMember re-registers
 * the control with the binding strategy; OnBindData binds through the simple strategy and then
 * raises BindData. Setting ControlID registers the control for security, AccessLevel is passed to
 * the UI helper, and SecuritySetup adds or removes the setup icon. ToolTipText keeps the
 * untranslated text so LocalizeHandler can translate it again when the language changes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(NumericUpDown))]
    public class mmNumericUpDown : NumericUpDown, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip
    {
        public mmNumericUpDown()
        {
            // Registration happens only at run time with localization on. Otherwise
            // CurrentLanguage stays null.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
                CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint (pe);
        }

        #region Controls.Add

        /// <summary>
        /// Defaults to true, matching the DefaultValue attribute on AutoSetEnabled.
        /// </summary>
        private bool _autoSetEnabled = true;

        /// <summary>
        /// Binding property
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Category("Data")]
        [Description("Specifies if the control is automatically bound.")]
        public bool BindingFlag
        {
            // When this is false, OnBindData returns before binding or raising BindData.
            get { return _bindingFlag; }
            set { _bindingFlag = value; }
        }

        /// <summary>
        /// Specifies if the control is automatically disabled when bound to an empty table,
        /// and enabled when bound to a table containing data (while respecting security state).
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        [Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
        [DefaultValue(true)]
        public virtual bool AutoSetEnabled
        {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
        }

        #endregion 

        #region Controls.Security

        private mmSecurityAccessLevel _accessLevel;

        /// <summary>
        /// Default event handler, called from form level security event
        /// </summary>
        public virtual void SecuritySetupHandler (ImmForm form, mmSecuritySetupEventArgs e)
        {
            SecuritySetup = e.SetupFlag;
        }

        /// <summary>
        /// Access level property
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get { return _accessLevel; }
            set
            {
                // Every assignment is stored and passed to mmUIHelper, even when the level has not
                // changed.
                _accessLevel = value;
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        private Guid _controlID = Guid.Empty;

        /// <summary>
        /// Unique security control ID
        /// </summary>
        [Browsable(true)]
        [Category("Security")]
        [Description("Unique security control ID.")]
        [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(null)]
        public virtual Guid ControlID
        {
            get { return _controlID; }
            set
            {
                // Every assignment registers the control again, including a repeated or empty ID.
                _controlID = value;
                RegisterSecurity();
            }
        }

        /// <summary>
        /// Holds the icon returned by AddSecurityIcon so that turning setup off can hand the same
        /// icon to RemoveSecurityIcon. It is null if setup is turned off before ever being turned
        /// on.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;
        private bool _securitySetup;

        /// <summary>
        /// Security setup property
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup
        {
            get { return _securitySetup; }
            set
            {
                _securitySetup = value;
                if (value) SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                else mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
            }
        }

        /// <summary>
        /// Register the control for security
        /// </summary>
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        /// Full access enables and shows the control.
        /// </summary>
        public virtual void SetAccessFull()
        {
            Enabled = true;
            Visible = true;
        }

        public virtual void SetAccessNone()
        {
            // Only hides the control; its Enabled state is left unchanged.
            Visible = false;
        }

        public virtual void SetAccessReadOnly()
        {
            // Read-only access disables the spinner so its value cannot be changed.
            Enabled = false;
            Visible = true;
        }

        #endregion

        #region Controls.DataBinding

        private string _bindingSource;
        private bool _bindingFlag = true;
        /// <summary>
        /// Private backing delegate for the public BindData event.
        /// </summary>
        event mmBindDataDelegate _bindDataListener;
        private string _bindingSourceMember;
        /// <summary>
        /// Defaults to "Value", the NumericUpDown property that holds the number.
        /// </summary>
        private string _bindingProperty = "Value";

        /// <summary>
        /// Name of the source business object class
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Data")]
        [Description("The name of the source business object class to bind this control.")]
        [Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSource
        {
            get { return _bindingSource; }
            set { _bindingSource = value; }
        }

        /// <summary>
        /// Event to bind the control
        /// </summary>
        public event mmBindDataDelegate BindData
        {
            // Subscribers are combined into _bindDataListener, which OnBindData invokes after the
            // strategy binding.
            add { _bindDataListener += value; }
            remove { _bindDataListener -= value; }
        }

        /// <summary>
        /// Default event handler for data binding event
        /// </summary>
        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            if (!BindingFlag) return;

            // override default binding strategy
            mmBindingStrategySimple.BindData(this, bindingSource, e);

            // raise event based binding mechanism
            mmBindDataDelegate handler = _bindDataListener;
            if (handler != null)
                handler(this, new mmBindDataEventArgs(bindingSource));
        }

        /// <summary>
        /// Bind the control to a specified business object
        /// </summary>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            // override default binding strategy
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        /// <summary>
        /// Default business state change event handler
        /// </summary>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            // State changes are handled entirely by the shared simple-control helper.
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        /// <summary>
        /// BindingSourceMember property
        /// </summary>
        [Browsable(true)]
        [DefaultValue("")]
        [Category("Data")]
        [Description("The source business object member to bind this control.")]
        [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string BindingSourceMember
        {
            get { return _bindingSourceMember; }
            set
            {
                // deregister the control from old data binding strategy
                if (_bindingSource != "" && _bindingSource != null)
                    mmBindingStrategyBase.UnregisterBoundControl(this);

                _bindingSourceMember = value;

                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// BindingProperty member
        /// </summary>
        [Browsable(true)]
        [Category("Data")]
        [DefaultValue("Value")]
        [Description("The control property to data bind.")]
        public string BindingProperty
        {
            // Names the control property that the binding targets.
            get	            {return _bindingProperty;}
            set	            {_bindingProperty = value;}		
        }

        /// <summary>
        /// This method exists for enum binding
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(Binding b) {}
            
        #endregion 

        #region ControlsLocalization

        /// <summary>
        /// ToolTip property
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [Description("Tool tip text")]
        [DefaultValue(null)]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                // The untranslated text is saved first, so later language changes translate from
                // the source text and not from a translation.
                OriginalToolTipText = value;
                _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
        }


        /// <summary>
        /// Localize ToolTip text
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Translates from OriginalToolTipText each time, so switching languages repeatedly
            // does not stack translations.
            _toolTipText = mmTextHelper.SetToolTipText (this, OriginalToolTipText, languagePK);
        }

        private string _originalToolTipText;
        private string _toolTipText;

        [Browsable(false)]
        [DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
        {
            get {return _originalToolTipText;}
            set {_originalToolTipText = value;}
        }

        /// <summary>
        /// Set by the constructor's localization registration and by LocalizeHandler. It is null
        /// when the control was never registered.
        /// </summary>
        private object _currentLanguage;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get {return _currentLanguage;}
            set {_currentLanguage = value;}
        }

        private bool _localize = true;

        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Specifies if the control should be localized")]
        public virtual bool Localize
        {
            get {return _localize;}
            set {_localize = value;}	
        }

        /// <summary>
        /// Localize Handler
        /// </summary>
        public virtual void LocalizeHandler(
            object sender,
            mmLocalizeEventArgs e)
        {
            // The new language is stored before the tooltip is translated, because
            // LocalizeToolTipText is passed that value.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolTipText (CurrentLanguage);
        }

        public virtual void LocalizeSetupHandler(
            object sender, 
            mmLocalizeSetupEventArgs e)
        {
            // add the sample localize text, to get it translated
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
                e.MessageManager.AddLocalizeSetupText (OriginalToolTipText);
        }

        #endregion
    }
}
