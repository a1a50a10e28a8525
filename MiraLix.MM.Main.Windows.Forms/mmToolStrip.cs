/*
 * Extends the WinForms ToolStrip so its items can be localized, shown, hidden and enabled as a
 * group. On construction, when mmAppBase.IsRunning is true, it finds its hosting form or falls
 * back to the main form. If that form is an mmBaseForm, the strip registers with it and keeps the
 * language the form returns in CurrentLanguage. Later language changes arrive through
 * LocalizeHandler, which stores the new language and passes it to each item via LocalizeItem. Each
 * item then translates itself through whichever of ImmLocalizeText and ImmLocalizeToolTip it
 * implements, while LocalizeSetupHandler collects the items' untranslated strings for localization
 * setup.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Exceptions;
using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(ToolStrip))]
    public class mmToolStrip : System.Windows.Forms.ToolStrip, ImmLocalizeToolbar, ImmLocalizeable
    {
        #region fields

        private void InitializeComponent()
        {
            // 
            // mmToolStrip
            // 
            this.SuspendLayout();

            this.ResumeLayout(false);

        }

        /// <summary>
        /// Name of the business object class; mmToolStripSplitButton items read it through their
        /// own BindingSource getter when their own name is empty.
        /// </summary>
        private string _bindingSource;
        /// <summary>
        /// Language key from the parent form's registration or from LocalizeHandler; it stays null
        /// until one of them sets it, and LocalizeItem(item) then passes null on.
        /// </summary>
        private object _currentLanguage;

        #endregion

        #region ImmBinding Members

        [
            Category("Data"),
            Description("The name of the source business object class to bind this control."),
            Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
            DefaultValue(""),
            Browsable(true),
        ]
        public virtual string BindingSource
        {
            set
            {
                _bindingSource = value;
            }

            get
            {
                return _bindingSource;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public mmToolStrip()
        {
            InitializeComponent();

            // register IF we are already hosted
            if (mmAppBase.IsRunning)
            {
                // Skipped when mmAppBase.IsRunning is false; the strip then stays unregistered and
                // CurrentLanguage stays null unless RegisterToolbarWithParentForm is called later.
                RegisterToolbarWithParentForm();
            }
        }

        #endregion

        #region localization

        /// <summary>
        /// Both tables are keyed by ToolStripItem and read by LocalizeSetupHandler for items that
        /// don't implement ImmLocalizeText; a key with no entry reads as null.
        /// </summary>
        protected System.Collections.Hashtable OriginalText = new Hashtable();
        protected System.Collections.Hashtable OriginalToolTipText = new Hashtable();

        #endregion

        #region public methods

        /// <summary>
        /// HideToolBar
        /// </summary>
        ///
        public virtual void HideToolBar()
        {
            this.Visible = false;
        }

        /// <summary>
        /// Applies languagePK through each localization interface the item implements: an item with
        /// both gets its tooltip translated first and then its text, and an item with neither is
        /// left unchanged.
        /// </summary>
        protected void LocalizeItem(ToolStripItem item, object languagePK)
        {
            ImmLocalizeToolTip pit = item as ImmLocalizeToolTip;
            if (pit != null)
            {
                pit.LocalizeToolTipText(languagePK);
            }

            ImmLocalizeText mit = item as ImmLocalizeText;
            if (mit != null)
            {
                mit.LocalizeText(languagePK);
            }
        }

        protected void LocalizeItem(ToolStripItem item)
        {
            LocalizeItem(item, CurrentLanguage);
        }

        /// <summary>
        /// ShowToolBar
        /// </summary>
        ///
        public virtual void ShowToolBar()
        {
            this.Visible = true;
        }

        /// <summary>
        /// SetButtonsEnabled
        /// </summary>
        public virtual void SetButtonsEnabled(bool enabled)
        {
            // Changes only the items; the strip's own Enabled flag is not touched.
            foreach (ToolStripItem item in Items)
            {
                item.Enabled = enabled;
            }
        }

        /// <summary>
        /// Items implementing ImmLocalizeText are skipped, so for the rest only the tooltip is
        /// re-applied, and only when they implement ImmLocalizeToolTip, using the stored
        /// CurrentLanguage.
        /// </summary>
        private void mmToolStrip_ParentChanged(object sender, EventArgs e)
        {
            foreach (ToolStripItem item in Items)
            {
                ImmLocalizeText mit = item as ImmLocalizeText;
                if (mit == null)
                {
                    LocalizeItem(item);
                }
            }
        }

        #endregion

        #region IPermission Members

        public void SetAccessFull()
        {
            // Item Enabled states are left as they are, so items disabled by SetAccessReadOnly
            // stay disabled until SetButtonsEnabled(true) is called.
            this.Visible = true;
            this.Enabled = true;
        }

        public void SetAccessNone()
        {
            this.Visible = false;
        }

        public void SetAccessReadOnly()
        {
            this.Visible = true;
            // Keeps the strip visible but disables every item; the strip's own Enabled flag is not
            // changed.
            foreach (ToolStripItem item in Items)
            {
                item.Enabled = false;
            }
        }

        #endregion

        #region ImmLocalizeToolbar Members

        public void LocalizeToolBar(object languagePK)
        {
            foreach (ToolStripItem item in Items)
            {
                LocalizeItem(item, languagePK);
            }
        }

        /// <summary>
        /// RegisterToolbar
        /// </summary>
        public virtual void RegisterToolbarWithParentForm()
        {
            // try to find a parent form and register!
            Form parentForm = mmAppDesktop.FormMgr.GetParentForm(this);
            // When no hosting form is found, the application's main form is used instead; if that
            // is also null, nothing is registered.
            if (parentForm == null)
            {
                // try main form
                parentForm = mmAppDesktop.MainForm;
            }
            if (parentForm != null)
            {
                // Only an mmBaseForm can register the strip; any other form leaves CurrentLanguage
                // unchanged.
                if (parentForm is mmBaseForm)
                {
                    mmBaseForm localizeForm = (mmBaseForm)parentForm;
                    // The form's return value becomes the language used by later
                    // LocalizeItem(item) calls, including those made after a parent change.
                    CurrentLanguage = localizeForm.RegisterLocalizableControl(this);
                }
            }

            // deal with controls added later or changed
            this.ParentChanged +=
                new EventHandler(mmToolStrip_ParentChanged);
        }

        #endregion

        #region ImmLocalizeCurrentLanguage Members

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

        #region ImmLocalizeable Members

        private bool _localize = true;

        [
            Description("Specifies if the control should be localized"),
            DefaultValue(true),
            Category("Appearance"),
            Browsable(true),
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

        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // Stored before localizing so that later parent changes re-apply the same language.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolBar(e.CurrentLanguage);
        }

        #endregion

        #region ImmLocalizerSetup Members

        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            string stringToLocalize = null;
            // Answers only toolbar setup requests, and only while the strip is visible; a hidden
            // strip contributes no strings.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeToolbar
                && Visible == true)
            {
                foreach (ToolStripItem item in Items)
                {
                    ImmLocalizeText mit = item as ImmLocalizeText;
                    if (mit != null)
                    {
                        // Both the original text and the original tooltip text are added for each
                        // item, whatever their values.
                        e.MessageManager.AddLocalizeSetupText(mit.OriginalText);
                        e.MessageManager.AddLocalizeSetupText(mit.OriginalToolTipText);
                    }
                    else
                    {
                        // Items without ImmLocalizeText have their originals looked up in this
                        // strip's own tables, so an item with no entry adds null.
                        stringToLocalize = (string)OriginalText[item];
                        e.MessageManager.AddLocalizeSetupText(stringToLocalize);
                        stringToLocalize = (string)OriginalToolTipText[item];
                        e.MessageManager.AddLocalizeSetupText(stringToLocalize);
                    }
                }
            }
        }

        #endregion
    }
}
