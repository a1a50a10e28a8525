#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinSchedule;
using Infragistics.Win.UltraWinChart;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinListBar;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTree;

#endregion

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
    /// <summary>
    /// Summary description for mmUltraExpandableGroupBox.
    /// </summary>
    /// <remarks>
    /// <para>
    /// mmUltraExpandableGroupBox is a inheritance wrapper for the Infragistics
    /// UltraExpandableGroupBox control that enables design-time UI or programmatic <i>data
    /// binding</i> or <i>NULL data binding</i>, <i>state management</i>, 
    /// <i>security</i> and <i>localization</i>.
    /// <see cref="BindingSource"/>, 
    /// <see cref="BindingSourceMember"/>, and <see cref="BindingProperty"/> specify
    /// the binding source object, source member (normally property), and the
    /// databound control property, respectively.  The <see cref="BindingFlag" />
    /// is an agregate binding gate that controls binding/NULL binding on a control
    /// by control basis.  When presented with a new business object, mmUltraExpandableGroupBox
    /// will be bound or null bound, depending on the setting of the flag.
    /// </para>
    /// </remarks>
    public class mmUltraExpandableGroupBox : global::Infragistics.Win.Misc.UltraExpandableGroupBox,
        ImmLocalizeText, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip 
    {
        #region Control Security Member Variables

        /// <summary>
        /// Starts at Full access, whereas the masked edit and picture box leave this field at the
        /// enum's default value.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
        /// <summary>
        /// An empty Guid means no control ID has been assigned yet; setting ControlID registers the
        /// control with security on every assignment.
        /// </summary>
        private Guid _controlID = System.Guid.Empty;
        /// <summary>
        /// Holds the icon returned when SecuritySetup is switched on, so the same instance can be
        /// handed back when it is switched off.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon = null;
        private bool _securitySetup = false;

        #endregion

        #region Control Binding Member Variables

        /// <summary>
        /// Read by the binding strategy, which disables the control on an empty table and enables
        /// it on a populated one, within the limits of its security state.
        /// </summary>
        private bool _autoSetEnabled = true;
        private string _bindingSourceMember;
        /// <summary>
        /// The binding targets the Text property unless another property name is set, which means
        /// binding would replace the group box caption.
        /// </summary>
        private string _bindingProperty = "Text";
        /// <summary>
        /// When false, OnBindData does nothing at all, so neither a bind nor a null bind happens
        /// and BindData is not raised.
        /// </summary>
        private bool _bindingFlag = true;

        #endregion

        #region Control Localization Member Variable

        /// <summary>
        /// BindingSourceMember checks this field to decide whether an earlier registration must be
        /// removed first, so it should be set before the member.
        /// </summary>
        private string _bindingSource;

        /// <summary>
        /// Keeps the untranslated caption; LocalizeText always translates from this value, and it
        /// is never taken from Text automatically.
        /// </summary>
        private string _originalText;
        /// <summary>
        /// Keeps the untranslated tool tip so that each language change translates from the source
        /// text.
        /// </summary>
        private string _originalToolTipText;
        private string _toolTipText;

        /*** Control Localization Member Variables ***/
        private bool _localize = true;
        /// <summary>
        /// This constructor never registers the control for localization, so the value stays null
        /// until LocalizeHandler sets it.
        /// </summary>
        private object _currentLanguage = null;

        #endregion

        #region Constructor, Destructor, and Initializer

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Public constructor.
        /// </summary>
        public mmUltraExpandableGroupBox()
        {
            // This call is required by the WinForm Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Only the components container is disposed here; the security icon and the binding
        /// registration are not undone.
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
            components = new System.ComponentModel.Container();
        }

        #endregion

        #region ImmBindingSimple Members

        #region AutoSetEnabled

        /// <summary>
        /// Specifies if the control is automatically disabled when bound to an empty table,
        /// and enabled when bound to a table containing data (while respecting security state).
        /// </summary>
        [Browsable(true), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")
        ,DefaultValue(true), Category("Data")]
        public virtual bool AutoSetEnabled
        {
            get
            {
                return _autoSetEnabled;
            }
            set
            {
                _autoSetEnabled = value;
            }
        }

        #endregion

        #region Component Security Setup

        /// <summary>
        /// Sets the SecuritySetup flag which controls toggling of the security setup icon.
        /// </summary>
        /// <remarks>
        /// SecuritySetupHandler is called by mmUISecurityStrategy to
        /// setup the control access type.
        /// </remarks>
        /// <param name="form"><see cref="ImmForm"/> form containing the control</param>
        /// <param name="e">Event args component setup event</param>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// Going through the property rather than the field means the security icon is added or
			// removed to match the flag.
			SecuritySetup = e.SetupFlag;
		}

        #endregion

        #region ImmUISecurity Members

        /// <summary>
        /// The access property for this option.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get
            {
                return this._accessLevel;
            }
            set
            {
                this._accessLevel = value;
                // Storing the level alone would not change the control; the helper applies the
                // matching access state to it.
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        /// <summary>
        /// Unique security control ID.
        /// </summary>
        [Category("Security"), Browsable(true),
        Description("Unique security control ID."),
        Editor(typeof(Builders.mmControlIDTypeEditor), typeof(UITypeEditor)),
        DefaultValue(null)]
        public virtual Guid ControlID
        {
            get
            {
                return this._controlID;
            }
            set
            {
                this._controlID = value;
                // Every assignment, including the one the designer makes at load time, registers
                // the control again.
                RegisterSecurity();
            }
        }

        /// <summary>
        /// Toggles the security setup icon if incorrect control type.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        Browsable(false)]
        public virtual bool SecuritySetup
        {
            get
            {
                return this._securitySetup;
            }
            set
            {
                this._securitySetup = value;
                if (value)
                {
                    // The returned icon is kept so that the false branch can remove this exact
                    // instance.
                    SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
                }
                else
                {
                    // This branch runs even when no icon was added before, in which case
                    // SecuritySetupIcon is still null.
                    mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
                }

            }
        }

        /// <summary>
        /// Registers the Control with security.
        /// </summary>
        /// <seealso cref="ImmUISecurity"/>
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        /// <summary>
        /// Configures the control for full access.
        /// </summary>
        /// <seealso cref="ImmUISecurity"/>
        public virtual void SetAccessFull()
        {
            // Full access
            this.Visible = true;
            // Enabled is set as well as Visible, so a group disabled because its table was empty
            // becomes enabled again here.
            this.Enabled = true;
        }

        /// <summary>
        /// Configures the control for no access.
        /// </summary>
        /// <seealso cref="ImmUISecurity"/>
        public virtual void SetAccessNone()
        {
            // No access
            this.Visible = false;
        }

        /// <summary>
        /// Configures the control for read only access.
        /// </summary>
        /// <seealso cref="ImmUISecurity"/>
        public virtual void SetAccessReadOnly()
        {
            // Visible and disabled
            this.Visible = true;
            // A group box has no ReadOnly property, so read-only access disables it instead, and
            // its child controls are then disabled along with it.
            this.Enabled = false;
        }

        #endregion

        #region Control Binding

        /// <summary>
        /// The source business object member to bind this control.
        /// </summary>
        [Category("Data"), Description("The source business object member to bind this control."),
        Editor(typeof(Builders.mmBindingSourceMemberTypeEditor), typeof(UITypeEditor)),
        Browsable(true), DefaultValue("")]
        public virtual string BindingSourceMember
        {
            get
            {
                return _bindingSourceMember;
            }
            set
            {
                // Unbind previous
                if (_bindingSource != ""
                    && _bindingSource != null)
                {
                    // An earlier registration is removed only when a source name is present, so
                    // that a null or empty source never triggers an unregister.
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }

                // The member is changed between unregistering and registering, so the strategy
                // sees the old member when it removes and the new one when it adds.
                _bindingSourceMember = value;

                // Bind to source member
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// The control property to data bind.
        /// </summary>
        [Browsable(true), DefaultValue("Text"), Category("Data"),
        Description("The control property to data bind.")]
        public virtual string BindingProperty
        {
            get
            {
                return _bindingProperty;
            }
            set
            {
                // The new property name takes effect on the next bind and does not change a
                // binding already in place.
                _bindingProperty = value;
            }
        }

        /// <summary>
        /// Override if passing custom Format events to Binding.
        /// </summary>
        /// <param name="b"></param>
        /// <seealso cref="MiraLix.MM.Main.Globalization.mmNumberFormatter"/>
        /// <seealso cref="MiraLix.MM.Main.Globalization.mmDateTimeFormatter"/>

        public virtual void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b)
        {

        }

        /// <summary>
        /// Specifies if the control is automatically bound.
        /// </summary>
        [Browsable(true), DefaultValue(true), Description("Specifies if the control is automatically bound."),
        Category("Data")]
        public virtual bool BindingFlag
        {
            get
            {
                return _bindingFlag;
            }
            set
            {
                _bindingFlag = value;
            }
        }

        /// <summary>
        /// Event handler for external objects to participate in data binding sequence.
        /// External listeners subscribed with the addition + operator registred to the event will
        /// have their handlers called.
        /// <code>
        ///	txt1.BindData += new mmBindDataDelegate(HandBindData);
        /// </code>
        /// </summary>
        public event mmBindDataDelegate BindData;

        /// <summary>
        /// (De)Binds the control according to the binding source and BindingFlag.
        /// Raises the BindData event after the control has been bound.
        /// </summary>
        /// <param name="bindingSource">A new source business object, null if unbinding.</param>
        /// <param name="e">Business state change type event args</param>
        public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            if (BindingFlag)
            {
                // Binding, or null binding when bindingSource is null, finishes before subscribers
                // are notified, so handlers see the control in its new state.
                mmBindingStrategySimple.BindData(this, bindingSource, e);
                if (BindData != null)
                {
                    // Subscribers are notified only when BindingFlag is true and the bind has
                    // returned without throwing.
                    BindData(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }

        /// <summary>
        /// Navigates data by setting the binding context position to the requested move.
        /// </summary>
        /// <param name="bindingContext">Binding context of the form.</param>
        /// <param name="bizObj">Business object being controlled</param>
        /// <param name="navPosition">The navigation type or function.</param>
        /// <returns>Data row containing the field values.</returns>
        public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            // The shared strategy does the move; this control only passes itself as the bound
            // control.
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        /// <summary>
        /// Responds to a state change raised by a control inner code.
        /// </summary>
        /// <param name="bizObj">Business object being controlled</param>
        /// <param name="e">Business state change type event args</param>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            // State changes go through the same shared helper that the other simple bound controls
            // use.
            mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
        }

        #endregion

        #endregion

        #region ImmLocalizeText Members

        #region Text

        /// <summary>
        /// The name of the source business object class to bind this control.
        /// </summary>
        [Editor(typeof(Builders.mmBindingSourceTypeEditor), typeof(UITypeEditor)),
        Browsable(true), DefaultValue(""), Category("Data"),
        Description("The name of the source business object class to bind this control.")]
        public virtual string BindingSource
        {
            get
            {
                return _bindingSource;
            }
            set
            {
                // Changing the source does not rebind by itself; the registration is refreshed
                // only when BindingSourceMember is set.
                _bindingSource = value;
            }
        }


        /// <summary>
        /// The original, unlocalized value of the Text property.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalText
        {
            get
            {
                return _originalText;
            }
            set
            {
                // Setting this value does not change Text; the caption changes only on the next
                // call to LocalizeText.
                _originalText = value;

            }
        }

        /// <summary>
        /// Changes the text of the control based on a language PK.
        /// </summary>
        /// <param name="languagePK">The code of the language</param>
        public virtual void LocalizeText(object languagePK)
        {
            // Text is overwritten with the translation of OriginalText, so if OriginalText was
            // never set, the helper receives null and a caption typed into Text is replaced.
            Text = mmTextHelper.SetText(this, OriginalText, languagePK);
        }

        /// <summary>
        /// Changes the text of the control based on the current language.
        /// </summary>
        public virtual void LocalizeText()
        {
            // Uses the stored language, which is null until LocalizeHandler has run.
            LocalizeText(CurrentLanguage);
        }

        #endregion

        #endregion

        #region ImmLocalizeToolTip Members

        #region ToolTip

        /// <summary>
        /// Tool tip text
        /// </summary>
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

        /// <summary>
        /// Tool tip text
        /// </summary>
        [Category("Appearance"), DefaultValue(null), Browsable(true),
        Description("Tool tip text")]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                // The raw value is saved before translation so that it can be translated again
                // when the language changes.
                OriginalToolTipText = value;
                // Translates into the language in effect now, which may still be null.
                _toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
            }
        }

        #endregion

        #region ImmLocalizable

        /// <summary>
        /// Translates the stored original tool tip into the given language without changing
        /// CurrentLanguage.
        /// </summary>
        public virtual void LocalizeToolTipText(object languagePK)
        {
            _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }

        /// <summary>
        /// The current language property for this control.
        /// </summary>
        /// <remarks>
        /// Updated automatically when LocalizeHandler is called
        /// </remarks>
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

        /// <summary>
        /// Specifies if the control should be localized
        /// </summary>
        [Category("Appearance"), DefaultValue(true), Browsable(true),
        Description("Specifies if the control should be localized")]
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

        /// <summary>
        /// Sets the current language and localizes the text and tool tip text
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Localize Event Args</param>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored first so that both the caption and the tool tip are
            // translated into the same language.
            CurrentLanguage = e.CurrentLanguage;
            // The caption is translated before the tool tip; the two steps do not depend on each
            // other.
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(this.CurrentLanguage);
        }

        /// <summary>
        /// Adds the original text and tool tip text to the localize setup text
        /// </summary>
        /// <param name="sender">Caller</param>
        /// <param name="e">Localize Setup Event Args</param>
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Both originals are offered for localization setup, but only for the form text
            // property setup type.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                // The caption is added before the tool tip, which fixes the order in which the
                // setup text receives them.
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }

        #endregion

        #endregion

    }
}
