/*
 * Extends ToolStripSplitButton so its text and tooltip are localized and a chosen property can be
 * bound to a business object. Setting Text or ToolTipText keeps the untranslated value in
 * OriginalText or OriginalToolTipText and shows the version translated for CurrentLanguage.
 * LocalizeHandler later re-translates both from those originals when the language changes. For
 * binding, setting BindingSourceMember registers the button with mmBindingStrategyBase.
 * StateChangeHandler reacts to selected business state changes by calling OnBindData, which
 * delegates to mmBindingStrategySimple and then raises BindData; when no BindingSource is set, the
 * one of a parent mmToolStrip is used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Exceptions;
using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Simple <c>ToolStripSplitButton</c> extension that provides development-time and
    /// runtime localization, and flexible built-in data-binding
    /// </summary>
    [ToolboxBitmap(typeof(ToolStripSplitButton))]
    public class mmToolStripSplitButton
        : ToolStripSplitButton, ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable,
            ImmBindingSimple
    {
        #region fields

        private string _bindingSourceMember;
        private mmBindDataDelegate _bindDataEvent;
        private string _bindingSource;
        private object _currentLanguage;
        /// <summary>
        /// Untranslated text; base.Text holds the translation shown on screen.
        /// </summary>
        private string _originalText;
        private string _originalToolTipText;
        /// <summary>
        /// Defaults to "Text", matching the DefaultValue attribute on BindingProperty.
        /// </summary>
        private string _bindingProperty = "Text";
        /// <summary>
        /// When false, OnBindData does nothing, so state changes neither rebind the button nor
        /// raise BindData.
        /// </summary>
        private bool _bindingFlag = true;
        private bool _localize = true;
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region construction

        public mmToolStripSplitButton()
        {
            InitializeComponent();
        }

        #endregion

        #region ImmBindingSimple Members

        [
            Browsable(true),
            Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
            Category("Data"),
            Description("The source business object member to bind this control."),
            DefaultValue(""),
        ]
        public virtual string BindingSourceMember
        {
            set
            {
                // force complete unregistration!
                if (_bindingSource != "" && _bindingSource != null)
                {
                    // Runs only when a source name was set directly on this button; the field is
                    // checked rather than the BindingSource property, so a source inherited from a
                    // parent mmToolStrip does not cause unregistration.
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }

                // Registration happens on every assignment, including a null or empty member name.
                _bindingSourceMember = value;

                // register to get data binding messages
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
            get
            {
                return _bindingSourceMember;
            }
        }

        [
            Browsable(true),
            Description("The control property to data bind."),
            DefaultValue("Text"),
            Category("Data"),
        ]
        public virtual string BindingProperty
        {
            set
            {
                _bindingProperty = value;
            }
            get
            {
                return _bindingProperty;
            }
        }

        /// <summary>
        /// Empty, so this class attaches no format or parse handlers to the binding.
        /// </summary>
        public virtual void RegisterBindingFormatEventHandlers(System.Windows.Forms.Binding b)
        {
        }

        [
            DefaultValue(true),
            Description("Specifies if the control is automatically bound."),
            Category("Data"),
            Browsable(true),
        ]
        public virtual bool BindingFlag
        {
            set
            {
                _bindingFlag = value;
            }
            get
            {
                return _bindingFlag;
            }
        }

        public event mmBindDataDelegate BindData
        {
            add
            {
                // Explicit accessors keep the handler list in _bindDataEvent so OnBindData can
                // invoke it directly.
                _bindDataEvent = (mmBindDataDelegate)System.Delegate.Combine(_bindDataEvent, value);
            }
            remove
            {
                _bindDataEvent = (mmBindDataDelegate)System.Delegate.Remove(_bindDataEvent, value);
            }
        }

        public virtual void OnBindData(
            mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
        {
            if (BindingFlag)
            {
                // Handlers of BindData run only after this call to the binding strategy returns.
                mmBindingStrategySimple.BindData(this, bindingSource, e);

                // Copying to a local keeps the null check and the call on the same delegate, even
                // if a handler is removed in between.
                mmBindDataDelegate handlers = _bindDataEvent;
                if (handlers != null)
                {
                    handlers(this, new mmBindDataEventArgs(bindingSource));
                }
            }
        }

        public virtual DataRowView NavigateData(
            BindingContext bindingContext,
            mmBaseBusinessObject bizObj, mmNavigate navPosition)
        {
            // Navigation is left entirely to mmBindingStrategySimple, and the DataRowView it
            // returns is passed back unchanged.
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
        }

        /// <summary>
        /// Rebinds only for Retrieved, Navigated, Added, Deleted and Refreshed states; any other
        /// state leaves the displayed value alone.
        /// </summary>
        public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            // deal with messages we need to react to
            if (e.State == mmBusinessState.Retrieved
                || e.State == mmBusinessState.Navigated
                || e.State == mmBusinessState.Added
                || e.State == mmBusinessState.Deleted
                || e.State == mmBusinessState.Refreshed
                )
            {
                // reset current object
                ((ImmBinding)this).OnBindData(bizObj, e);
            }
        }

        [
            Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
            Category("Data"),
            Description("The name of the source business object class to bind this control."),
            Browsable(true),
            DefaultValue(""),
        ]
        public virtual string BindingSource
        {
            set
            {
                _bindingSource = value;
            }
            get
            {
                // An empty own name resolves to the parent strip's BindingSource; if the button
                // isn't on an mmToolStrip, the stored empty value is returned.
                if (mmString.Empty(_bindingSource))
                {
                    mmToolStrip parentStrip = Parent as mmToolStrip;
                    if (parentStrip != null)
                    {
                        return parentStrip.BindingSource;
                    }
                }

                return _bindingSource;
            }
        }

        #endregion

        #region ImmCurrentLanguage Members

        [
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
            Browsable(false),
        ]
        public virtual object CurrentLanguage
        {
            set
            {
                _currentLanguage = value;
            }
            get
            {
                return _currentLanguage;
            }
        }

        #endregion

        #region ImmLocalizable Members

        [
            DefaultValue(true),
            Browsable(true),
            Category("Appearance"),
            Description("Specifies if the control should be localized"),
        ]
        public virtual bool Localize
        {
            set
            {
                _localize = value;
            }
            get
            {
                return _localize;
            }
        }

        #endregion

        #region ImmLocalizeText Members

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public virtual string OriginalText
        {
            set
            {
                _originalText = value;
            }
            get
            {
                return _originalText;
            }
        }

        [
            Browsable(false),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        ]
        public virtual string OriginalToolTipText
        {
            set
            {
                _originalToolTipText = value;
            }
            get
            {
                return _originalToolTipText;
            }
        }

        [
            Category("Appearance"),
            DefaultValue(""),
            Browsable(true),
            Description("Tool tip text"),
        ]
        public string ToolTipText
        {
            set
            {
                OriginalToolTipText = value;
                // The original is stored before translating so LocalizeToolTipText can
                // re-translate from it later; the getter returns the translated text.
                base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
            }
            get
            {
                return base.ToolTipText;
            }
        }

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored first so that later Text and ToolTipText assignments
            // translate with it.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }

        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Answers only form setup requests; mmToolStrip answers toolbar requests itself and
            // reads this button's same OriginalText and OriginalToolTipText there.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }

        public virtual void LocalizeText(object languagePK)
        {
            // Writes base.Text directly so that OriginalText keeps the untranslated value instead
            // of the translation.
            base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
        }

        public virtual void LocalizeText()
        {
            LocalizeText(CurrentLanguage);
        }

        public virtual void LocalizeToolTipText(object languagePK)
        {
            // Like LocalizeText, writes the base property so OriginalToolTipText is kept.
            base.ToolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
        }

        #endregion

        #region Text Property

        /// <summary>
        /// Text
        /// </summary>
        new public string Text
        {
            // Declared with new, so only assignments made through an mmToolStripSplitButton
            // reference update OriginalText; setting Text through a ToolStripItem reference
            // changes only the display, and the next LocalizeText restores the translated
            // original.
            set
            {
                OriginalText = value;
                base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
            }
            get
            {
                return base.Text;
            }
        }

        #endregion

        #region IDisposable Members

        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent hasn't run; base disposal runs in
            // either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
