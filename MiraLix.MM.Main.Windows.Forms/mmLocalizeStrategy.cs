/*
 * Static helper that hands a localizable control to the mmBaseForm containing it and returns
 * whatever handle that form gives back. It returns null when the desktop application is not
 * running, when localization is off, or when the parent form is not an mmBaseForm.
 */
using MiraLix.MM.Main;
using System.Windows.Forms;


namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmLocalizeStrategy
    {
        #region protected/public constructors, destructors
        private mmLocalizeStrategy()
        {
        }
        #endregion public constructors, destructors

        #region protected/public member static functions
        public static object RegisterLocalizableControl(ImmLocalizeable localizableControl)
        {
            object oHandle = null;
            if (mmAppDesktop.IsRunning && mmAppDesktop.Localize)
            { 
                // The cast throws InvalidCastException if the argument is not a Control.
                Control c = (Control)localizableControl;
                Form f = mmAppDesktop.FormMgr.GetParentForm(c);
                if (f is mmBaseForm)
                {
                    mmBaseForm frm = (mmBaseForm)f;
                    oHandle = frm.RegisterLocalizableControl(localizableControl);
                }
            }
            return oHandle;
        }
        #endregion
    }
}
