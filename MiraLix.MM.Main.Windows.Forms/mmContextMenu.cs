using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>Custom context menu</summary>
    [ToolboxBitmap(typeof(ContextMenu))]
    public class mmContextMenu : System.Windows.Forms.ContextMenu,
        ImmLocalizeMenu, ImmLocalizeable
    {
        private mmMenuExtenderBase _menuExtender;
        private object _currentLanguage;
        private bool _localize = true;
        /// <summary>Default constructor -- ensure that registration occurs)</summary>
        public mmContextMenu()
            : base()
        {
            // Registration runs only at run time with localization switched on, so designer
            // instances and unlocalized applications never attach to a form.
            if (mmAppBase.IsRunning && mmAppBase.Localize)
            {
                // Registration stores the form's current language in CurrentLanguage, so captions
                // can match the form before any language change arrives.
                this.RegisterMenuWithParentForm();
            }
            return;
        }
        /// <summary>Gets or sets the menu extender</summary>
        public mmMenuExtenderBase MenuExtender
        {
            get
            {
                return _menuExtender;
            }
            set
            {
                _menuExtender = value;
                return;
            }
        }
        /// <summary>Localizes the context menu given the current language</summary>
        /// <param name="languagePK">a value identifying the current language</param>
        public virtual void LocalizeMenu(object languagePK)
        {
            // The extender, when present, supplies each item's original caption, so a menu can be
            // translated again after its Text has already been replaced.
            mmLocalizeMenuHelper.LocalizeMenuCollection(
                this.MenuItems, languagePK, this.MenuExtender);
            return;
        }
        /// <summary>Load the form's main menu with the localized captions</summary>
        public void RegisterMenuWithParentForm()
        {
            mmLocalizeMenuHelper.RegisterMenuWithParentForm(this);
            return;
        }
        /// <summary>Gets or sets the current language</summary>
        [
        Browsable(false), 
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual object CurrentLanguage
        {
            get
            {
                return _currentLanguage;
            }
            set
            {
                _currentLanguage = value;
                return;
            }
        }
        /// <summary>Specifies whether to localize the control</summary>
        [
        Browsable(true),
        DefaultValue(true),
        Category("Appearance"),
        Description("Specifies if the control should be localized")
        ]
        public virtual bool Localize
        {
            get
            {
                return _localize;
            }
            set
            {
                _localize = value;
                return;
            }
        }
        /// <summary>Localizes captions to the new language (per ImmLocalizeable interface)</summary>
        public void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is recorded before the captions are rewritten, so CurrentLanguage
            // matches what the menu shows once this handler returns.
            this.CurrentLanguage = e.CurrentLanguage;
            mmLocalizeMenuHelper.LocalizeMenuCollection(
                this.MenuItems, e.CurrentLanguage, this.MenuExtender);
            return;
        }
        /// <summary>Sets up catalog for localization of captions (per ImmLocalizeable interface)</summary>
        public void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            // Setup requests of other kinds are ignored; a menu only contributes its captions to
            // the catalog.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeMenu)
            {
                mmLocalizeMenuHelper.LocalizeSetupMenuCollection(
                    this.MenuItems, e.MessageManager, this.MenuExtender);
            }
            return;
        }
    }
}
