/*
 * Extends the WinForms ToolBar with button localization and security access levels. At runtime the
 * constructor registers the toolbar with its parent form, or with the main form when none is
 * found, and keeps the current language that registration returns. LocalizeHandler later stores
 * each new language and retranslates every button. Plain ToolBarButtons have their first text and
 * tooltip saved in two hashtables, and every translation starts from those saved originals;
 * mmToolBarButton instances localize themselves. LocalizeSetupHandler hands the original strings
 * to the message manager when toolbar localization setup runs and the toolbar is visible.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxBitmap(typeof(ToolBar))]
    public class mmToolBar : ToolBar, ImmLocalizeToolbar, ImmLocalizeable
    {
        private string _bindingSource;
        [Category("Data"), Editor(typeof (mmBindingSourceTypeEditor), typeof (System.Drawing.Design.UITypeEditor)), DefaultValue(""), Description("The name of the source business object class " +
                            "to bind this control."), Browsable(true) ]
        public virtual string BindingSource
        {
            get { return (_bindingSource); }
            set { _bindingSource = value;}
        }

        private object _currentLanguage;
        protected Hashtable OriginalText = new Hashtable();
        protected Hashtable OriginalToolTipText = new Hashtable();
        private bool _localize = true;

        //-----------------------------------------
        public mmToolBar()
        {
            // Registration and the ParentChanged hook need the running application's managers, so
            // neither happens in the designer.
            if(mmAppBase.IsRunning)
            {
                RegisterToolbarWithParentForm();
                ParentChanged += new EventHandler(mmToolBar_ParentChanged);
            }
        }
        //-----------------------------------------
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
		}
        //-----------------------------------------
        public virtual void HideToolBar()
        {
            Visible = false;
        }
        //-----------------------------------------
        protected void LocalizeButton(ToolBarButton button, object languagePK)
        {
            if(button is mmToolBarButton)
            {
                mmToolBarButton b = (mmToolBarButton)button;
                b.LocalizeText(languagePK);
                b.LocalizeToolTipText(languagePK);
            }
            else
            {
                // Originals are captured once, the first time a button is localized, and both
                // tables are filled together. For example, a button reading Save that is localized
                // to one language and then to another is looked up as Save both times, never from
                // the first translation.
                if(!OriginalText.Contains(button))
                {
                    OriginalText.Add(button, button.Text);
                    OriginalToolTipText.Add(button, button.ToolTipText);
                }

                string msg = (string)OriginalText[button];
                button.Text = mmAppBase.MessageMgr.GetMessage(msg, languagePK);
                msg = (string)OriginalToolTipText[button];
                button.ToolTipText = mmAppBase.MessageMgr.GetMessage(msg, languagePK);
            }
        }
        //-----------------------------------------
        protected void LocalizeButton(ToolBarButton button)
        {
            // Uses the language stored by registration or by the last LocalizeHandler call.
            LocalizeButton(button, CurrentLanguage);
        }
        //-----------------------------------------
        public virtual void ShowToolBar()
        {
            Visible = true;
        }
        //-----------------------------------------
        public virtual void SetButtonsEnabled(bool enabled)
        {
            // Sets each button individually; the toolbar's own Enabled is unchanged.
            foreach(ToolBarButton button in Buttons)
            {
                button.Enabled = enabled;
            }
        }
        //-----------------------------------------
        protected virtual void mmToolBar_ParentChanged(object sender, EventArgs e)
        {
            foreach(ToolBarButton button in Buttons)
            {
                // mmToolBarButton instances are skipped here. Only plain buttons are localized on
                // a parent change, and only when localization is on application-wide.
                if(button is mmToolBarButton)
                {
                }
                else
                {
                    if(mmAppBase.Localize)
                    {
                        LocalizeButton(button);
                    }
                }
            }
        }
        //-----------------------------------------
        public void SetAccessFull()
        {
            Visible = true;
            Enabled = true;
        }
        //-----------------------------------------
        public void SetAccessNone()
        {
            Visible = false;
        }
        //-----------------------------------------
        public void SetAccessReadOnly()
        {
            // The toolbar's own Enabled is left alone. SetAccessFull sets Enabled but does not
            // re-enable buttons disabled here; that takes SetButtonsEnabled(true).
            Visible = true;
            foreach(ToolBarButton button in Buttons)
            {
                button.Enabled = false;
            }
        }
        //-----------------------------------------
        public void LocalizeToolBar(object languagePK)
        {
            foreach(ToolBarButton button in Buttons)
            {
                LocalizeButton(button, languagePK);
            }
        }

        private void InitializeComponent()
        {
        }
        //-----------------------------------------
        public virtual void RegisterToolbarWithParentForm()
        {
            Form f = mmAppDesktop.FormMgr.GetParentForm(this);
            // Falls back to the main form when no parent form is found. Only an mmBaseForm can
            // register the toolbar; otherwise CurrentLanguage keeps its value.
            if((f)==null) f=mmAppDesktop.MainForm;

            if(f!=null && f is mmBaseForm)
            {
                mmBaseForm frm = (mmBaseForm)f;
                CurrentLanguage = frm.RegisterLocalizableControl(this);
            }
        }

        #region Locatlize Properties
        //--------------------------------------------------
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual object CurrentLanguage
        {
            get { return _currentLanguage; }
            set { _currentLanguage = value; }
        }
        //-----------------------------------------
        [Description("Specifies if the control should be localized")]
        [Category("Appearance")]
        [Browsable(true)]
        [DefaultValue(true)]
        public virtual bool Localize
        {
            get { return (_localize); }
            set { _localize = value; }
        }

        #endregion

        #region LocalizeHandler
        //--------------------------------------------------
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            // The language is stored first so later LocalizeButton(button) calls use it too.
            CurrentLanguage = e.CurrentLanguage;
            LocalizeToolBar(e.CurrentLanguage);
        }
        //--------------------------------------------------
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
        {
            string val = null;
            // Contributes strings only for the toolbar setup type and only while the toolbar is
            // visible.
            if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeToolbar && Visible)
            {
                {
                    foreach (ToolBarButton button in Buttons)
                    {
                        if (button is mmToolBarButton)
                        {
                            mmToolBarButton b = (mmToolBarButton)button;
                            e.MessageManager.AddLocalizeSetupText((b.OriginalText));
                            e.MessageManager.AddLocalizeSetupText((b.OriginalToolTipText));
                        }
                        else
                        {
                            // A plain button that was never localized has no entry, so this lookup
                            // yields null and null is what gets added.
                            val = (string)OriginalText[button];
                            e.MessageManager.AddLocalizeSetupText((val));
                            val = (string)OriginalToolTipText[button];
                            e.MessageManager.AddLocalizeSetupText((val));
                        }
                    }
                }
            }
        }
        #endregion
    }
}
