/*
 * Localizes menu captions and registers menus with the form that hosts their localization.
 * LocalizeMenuCollection and LocalizeSetupMenuCollection walk the same menu tree recursively and
 * skip "-" separator captions. The setup walk hands each original caption to a message manager,
 * and the localize walk replaces each caption with the message manager's text for a language.
 * RegisterMenuWithParentForm finds the owning mmBaseForm and stores the language it returns on the
 * menu.
 */
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>Helper that localizes menus and registers them with their parent form</summary>
    public class mmLocalizeMenuHelper
    {
        //no instantiation or inheritance
        private mmLocalizeMenuHelper() { }
        /// <summary>Localizes a collection of menu items</summary>
        public static void LocalizeMenuCollection(Menu.MenuItemCollection menuItems, 
            object languagePK, mmMenuExtenderBase menuExtender)
        {
            string captionOriginal = null;
            foreach (MenuItem mnuItem in menuItems)
            {
                if (mnuItem.Text != "-")
                {
                    // When an extender is given, its original caption is the lookup key; otherwise
                    // the item's current Text is used, which after an earlier pass is already the
                    // translated text.
                    if (menuExtender != null)
                        captionOriginal = menuExtender.GetTextOriginal(mnuItem);
                    else
                        captionOriginal = mnuItem.Text;
                    mnuItem.Text = mmAppBase.MessageMgr.GetMessage(
                        captionOriginal, languagePK);
                    //force refresh
                    if (mmMenuExtender.IsMenuPad(mnuItem))
                    {
                        // Hiding and then reshowing a top-level menu pad makes it redraw with its
                        // new caption.
                        mnuItem.Visible = false;
                        mnuItem.Visible = true;
                    }
                    // Submenus under a separator are not visited here, unlike
                    // LocalizeSetupMenuCollection, which also recurses under separators.
                    if (mnuItem.MenuItems.Count > 0)
                    {
                        LocalizeMenuCollection(
                            mnuItem.MenuItems, languagePK, menuExtender);
                    }
                }
            }
            return;
        }
        /// <summary>Sets up localization for a collection of menu items</summary>
        public static void LocalizeSetupMenuCollection(Menu.MenuItemCollection menuItems, 
            mmMessageManager messageMgr, mmMenuExtenderBase menuExtender )
        {
            string captionOriginal = null;
            foreach (MenuItem mnuItem in menuItems)
            {
                if (mnuItem.Text != "-")
                {
                    if (menuExtender != null)
                        captionOriginal = menuExtender.GetTextOriginal(mnuItem);
                    else
                        captionOriginal = mnuItem.Text;
                    messageMgr.AddLocalizeSetupText(captionOriginal);
                }
                if (mnuItem.MenuItems.Count > 0)
                {
                    LocalizeSetupMenuCollection(
                        mnuItem.MenuItems, messageMgr, menuExtender);
                }
            }
            return;
        }
        /// <summary>Load the form's main menu with the localized captions</summary>
        public static void RegisterMenuWithParentForm(ImmLocalizeable menu)
        {
            Form form = mmAppDesktop.FormMgr.GetParentForm(menu);
            // If no parent form is found, the application's main form gets the registration; a
            // form that is not an mmBaseForm is skipped, and CurrentLanguage is left unchanged.
            if (form == null) form = mmAppDesktop.MainForm;
            if (form != null && (form is mmBaseForm))
            {
                mmBaseForm baseForm = (mmBaseForm)form;
                menu.CurrentLanguage = 
                    baseForm.RegisterLocalizableControl(menu);
            }
            return;
        }
    }
}
