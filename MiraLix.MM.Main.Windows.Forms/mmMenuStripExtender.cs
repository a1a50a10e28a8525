/*
 * Applies the menu extender's security and localization to MenuStrip items. SetControlID and
 * SetMenuSecuritySetup set CurrentMenuItem before any call that may reach the access methods or
 * the AccessLevel setter, because those act on that field alone. Top-level items react to their
 * drop-down opening, and nested items react to Click; both are routed to the base OnClick.
 * SetTextOriginal records each item's text and, at runtime with localization on, replaces it with
 * its translation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(MainMenu))]
    [ProvideProperty("TextOriginal", typeof(Component))]
    [ProvideProperty("ControlID", typeof(Component))]
    public class mmMenuStripExtender : mmMenuExtenderBase, IExtenderProvider, ImmUISecurity, ImmSecurityBase 
    {
        #region Variables
        //----------------------
        protected ToolStripItem CurrentMenuItem;
        private mmSecurityAccessLevel _accessLevel;
        #endregion

        //----------------------------------
        public mmMenuStripExtender()
        {
        }
        //----------------------------------
        public override bool CanExtend(object extendee)
        {
            // Separators, text boxes and drop-downs are accepted for the designer, but
            // SetControlID and SetTextOriginal act only on ToolStripMenuItem.
            return (extendee is ToolStripMenuItem || extendee is ToolStripSeparator || extendee is ToolStripTextBox || extendee is ToolStripDropDown || extendee is mmMenuStrip );
        }
        [Browsable(false)]
        public override mmSecurityAccessLevel AccessLevel
        {
            get{ return (_accessLevel);}
            // The level is applied through mmUIHelper only while a current item is set; a level
            // assigned between operations is just stored.
            set{_accessLevel = value; if(CurrentMenuItem != null) mmUIHelper.SetSecurityAccessLevel(this,value);}
        }
        public override void SetAccessFull()
        {
            CurrentMenuItem.Visible = true;
            CurrentMenuItem.Enabled = true;
        }
        public override void SetAccessNone()
        {
            CurrentMenuItem.Visible = false;
        }
        public override void SetAccessReadOnly()
        {
            CurrentMenuItem.Visible = true;
            CurrentMenuItem.Enabled = false;
        }
        //----------------------------------
        public override void SetControlID(Component component, Guid controlID)
        {
            // Set here so that access applied by RegisterSecurity inside base.SetControlID reaches
            // this item; it is cleared again at the end.
            CurrentMenuItem = component as ToolStripMenuItem;

            if (CurrentMenuItem != null)
            {
                base.SetControlID(component, controlID);
                if (mmAppBase.IsRunning)
                {
                    ToolStripMenuItem item = CurrentMenuItem as ToolStripMenuItem;
                    if (item != null)
                    {
                        if(IsMenuPad(item))
                        {
                            // I don't like 'DropDownOpened' but  'Click' doesn't work
                            item.DropDownOpened += new EventHandler(OnClick);
                        }
                        else
                        {
                            item.Click += new EventHandler(OnClick);
                        }
                    }
                }
                CurrentMenuItem = null;
            }
        }

        public virtual void SetMenuSecuritySetup(ToolStripItemCollection menuItems, bool enabled)
        {
            // Walks the whole tree depth-first. With true, every item is shown and enabled. With
            // false, each item's stored ID is reapplied, and items with no ID are left as they are
            // because RegisterSecurity skips Guid.Empty. RegisterSecurity also does nothing while
            // SecuritySetupMode is on, so the false pass only takes effect once that mode is off.
            // CurrentMenuItem is left pointing at the last item visited.
            foreach (ToolStripItem item in menuItems)
            {
                CurrentMenuItem = item;

                if (enabled)
                {
                    SetAccessFull();
                }
                else
                {
                    ControlID = GetControlID(item);
                    RegisterSecurity();
                }

                ToolStripMenuItem m = item as ToolStripMenuItem;
                if (m != null && m.DropDownItems.Count > 0)
                {
                    SetMenuSecuritySetup(m.DropDownItems, enabled);
                }
            }
        }

        public static bool IsMenuPad(ToolStripItem menuItem)
        {
            // True for top-level items owned by a MenuStrip; items inside a drop-down are owned by
            // that ToolStripDropDown.
            return ( menuItem.Owner is MenuStrip);
        }

        [Browsable(false)]
        public override void SetTextOriginal(Component component, string text)
        {
            ToolStripMenuItem item = component as ToolStripMenuItem;

            if(item != null)
            {
                // The parent strip is linked once per extender, from the first menu item seen, and
                // the flag is set even when that parent is not an mmMenuStrip.
                if(!MainMenuLinked)
                {
                    ToolStrip strip = item.GetCurrentParent();
                    mmMenuStrip mnuStrip = strip as mmMenuStrip;
                    if (mnuStrip != null)
                    {
                        mnuStrip.MenuExtender = this;
                    }
                    MainMenuLinked = true;
                }
                // The passed text is replaced by the item's current Text, so the stored original
                // is whatever the item shows when this is called.
                text = item.Text;
                if(OriginalText.Contains(component))
                    OriginalText[component] = text;
                else
                    OriginalText.Add(component, text);

                if(mmAppBase.IsRunning && mmAppBase.Localize && !mmString.Empty(text))
                {
                    item.Text = mmAppBase.MessageMgr.GetMessage(text, mmAppBase.LanguageMgr.CurrentLanguage);
                }
            }
        }
    }
}
