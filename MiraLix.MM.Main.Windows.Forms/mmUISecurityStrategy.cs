/*
 * Static helpers that carry out UI security for controls: adding and removing the setup icon
 * beside a control, registering a control with its form and the security manager, and showing the
 * setup dialog. AddSecurityIcon and RemoveSecurityIcon choose the container the same way, so an
 * icon is removed from where it was added as long as the control keeps the same parent.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
    // Simple "Strategy Pattern" handling all security aspects.
    //

    public class mmUISecurityStrategy
    {
        // Private instantiation to restrict outside access.
        private mmUISecurityStrategy()
        {
        }

        public static mmSecuritySetupIcon AddSecurityIcon(Control cntrl)
        {
            mmSecuritySetupIcon securityIcon;
            // The parent form is cast directly, so the control must sit on an mmBaseForm and must
            // implement ImmUISecurity, or the casts throw.
            mmBaseForm baseForm = (mmBaseForm)mmAppDesktop.FormMgr.GetParentForm(cntrl);
            mmSecurityIconAlign securityAlignment = baseForm.SecurityIconAlign;
            mmFactoryDesktop objFactory = (mmFactoryDesktop)mmAppBase.Factory;
            ImmUISecurity securityControl = (ImmUISecurity)cntrl;
            securityIcon = objFactory.CreateSecuritySetupIcon(securityControl, securityAlignment);

            // Selectively add control to form or parent control so controls are also removed!
            TableLayoutPanel tlp = cntrl.Parent as TableLayoutPanel;
            // Inside a TableLayoutPanel the icon goes to the panel's parent instead, so it is not
            // placed into a table cell.
            if (tlp != null)
                cntrl.Parent.Parent.Controls.Add(securityIcon);
            else
                cntrl.Parent.Controls.Add(securityIcon);

            // Brought to the front so it draws above the control and its siblings.
            securityIcon.BringToFront();
            return securityIcon;
        }

        public static void RemoveSecurityIcon(mmSecuritySetupIcon securityIcon, Control cntrl)
        {
            if (securityIcon != null)
            {
                TableLayoutPanel tlp = cntrl.Parent as TableLayoutPanel;
                if (tlp != null)
                    tlp.Parent.Controls.Remove(securityIcon);
                else
                    cntrl.Parent.Controls.Remove(securityIcon);
            }
        }

        public static void RegisterSecureControl(ImmUISecurity secureControl)
        {
            // Nothing happens outside a running application, when security is off, or when the
            // ControlID is empty.
            if (!mmAppBase.IsRunning) 
                return;

            if (mmAppBase.SecurityEnabled)
                if (secureControl.ControlID != System.Guid.Empty)
                {
                    System.Windows.Forms.Form parentForm = mmAppDesktop.FormMgr.GetParentForm(secureControl);
                    // Forms other than mmBaseForm are not told about the control, but access is
                    // still applied below unless setup mode is on.
                    if (parentForm is mmBaseForm)
                    {
                        mmBaseForm baseForm = (mmBaseForm)parentForm;
                        baseForm.RegisterSecureControl(secureControl);
                    }
                    if (!mmAppDesktop.SecuritySetupMode)
                        mmAppBase.SecurityMgr.SetControlAccess(secureControl);
                }
        }

        public static void DisplaySecuritySetupForm(ImmUISecurity secureControl)
        {
            Cursor.Current = Cursors.WaitCursor;
            mmFactoryDesktop objFactory = (mmFactoryDesktop)mmAppBase.Factory;
            mmSecuritySetupForm securitySetupForm = objFactory.CreateSecuritySetupForm(secureControl);
            // The dialog is modal, so this call returns only after it closes, and the wait cursor
            // is set before it opens.
            securitySetupForm.ShowDialog();
        }
    }
}
