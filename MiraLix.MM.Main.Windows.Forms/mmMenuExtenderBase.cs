/*
 * Serves as the shared base for menu extender providers that attach a security ControlID and an
 * original text to each menu component. IDs and texts are kept per component in hashtables. The
 * single ControlID property is loaded with one component's ID just before RegisterSecurity runs or
 * the security setup form is given this extender, so each such call works on that one component.
 * At runtime, SetControlID applies security access at once. In security setup mode, clicking an
 * item that has an ID opens a modal setup dialog for it. Derived classes supply CanExtend,
 * SetTextOriginal, the access level and the three access methods.
 */
using System;
using System.Collections;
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
    public abstract class mmMenuExtenderBase : Component, IExtenderProvider, ImmUISecurity, ImmSecurityBase 
    {
        #region Variables
        //----------------------
        protected bool MainMenuLinked = false;
        [Category("Appearance"), Description("Secure menu item text color when in Security Setup mode")]
        public virtual Color SecureMenuItemColor
        {
            get { return (_secureMenuItemColor); }
            set { _secureMenuItemColor = value; }
        }
        private Color _secureMenuItemColor = Color.Red;

        //----------------------
        protected Hashtable ControlProperties = new Hashtable();
        /// <summary>
        /// Maps each extended component to the text it had before localization; GetTextOriginal
        /// returns an empty string for components not in it.
        /// </summary>
        protected Hashtable OriginalText = new Hashtable();
        protected Hashtable TextProperties = new Hashtable();
        #endregion

        #region publics
        //----------------------------------
        public mmMenuExtenderBase()
        {
        }
        //----------------------------------
        public mmMenuExtenderBase(IContainer container)
        {
            // The container disposes this component along with the form's other components.
            container.Add(this);
        }
        //----------------------------------
        [Description("Unique security control ID." )]
        [DefaultValue(null)]
        [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [Category("Security")]
        public virtual Guid GetControlID(Component component)
        {
            // Components with no stored ID yield Guid.Empty, which OnClick and RegisterSecurity
            // treat as carrying no security.
            if(ControlProperties.Contains(component))
            {
                return ((Guid)ControlProperties[component]);
            }
            else
            {
                return (Guid.Empty);
            }
        }
        //----------------------------------
        [DefaultValue(null)]
        [Browsable (true)]
        [Category("Security")]
        [Description("Unique security control ID." )]
        [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual void SetControlID(Component component, Guid controlID)
        {
            if(ControlProperties.Contains(component))
            {
                ControlProperties[component] = controlID;
            }
            else
            {
                ControlProperties.Add(component, controlID);
            }
            // At design time the ID is only stored. At runtime it is loaded into ControlID first,
            // because RegisterSecurity reads ControlID rather than the component.
            if(mmAppBase.IsRunning)
            {
                ControlID = controlID;
                RegisterSecurity();
            }
        }
        //----------------------------------
        [Browsable(false)]
        public virtual string GetTextOriginal(Component component)
        {
            if(OriginalText.Contains(component))
                return ((string)OriginalText[component]);
            else
                return (string.Empty);
        }

        #region OnClick
        //----------------------------------
        protected virtual void OnClick(Object sender, EventArgs e)
        {
            // The sender must be a Component; mmMenuStripExtender wires this handler to menu item
            // Click and DropDownOpened events.
            Component c = (Component)sender;

            // Outside security setup mode a click does nothing here.
            if(mmAppDesktop.SecuritySetupMode)
            {
                Guid controlID = GetControlID(c);
                if(controlID != Guid.Empty)
                {
                    ControlID = controlID;

                    // Change cursor to hourglass to indicate please wait.
                    Cursor.Current = Cursors.WaitCursor;

                    mmFactoryDesktop fact = (mmFactoryDesktop)mmAppBase.Factory;
                    mmSecuritySetupForm f = fact.CreateSecuritySetupForm(this);

                    // ShowDialog blocks until the setup form closes.
                    f.ShowDialog();
                }
            }
        }
        #endregion

        /// <summary>
        /// Always reports false and ignores assignments; SecuritySetup below behaves the same way.
        /// </summary>
        [Browsable(false)]
        public virtual bool AutoSetEnabled
        {
            get{ return false; }
            set{}
        }
        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
        {
        }

        private Guid _controlID = Guid.Empty;
        /// <summary>Sets this control's accessLevel to 'full' (all access).</summary>
        public abstract void SetAccessFull();
        /// <summary>Sets this control's accessLevel to 'none' (no access).</summary>
        public abstract void SetAccessNone();
        /// <summary>Sets this control's accessLevel to 'readonly' (no updating).</summary>
        public abstract void SetAccessReadOnly();

        // ImmSecurityBase
        public virtual void RegisterSecurity()
        {
            // Access is applied only outside setup mode, only for a non-empty ID, and only when
            // security is enabled application-wide.
            if(!mmAppDesktop.SecuritySetupMode)
            {
                if(ControlID != Guid.Empty && mmAppBase.SecurityEnabled)
                {
                    mmAppBase.SecurityMgr.SetControlAccess(this);
                }
            }
        }

        // ImmSecurityBase
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Guid ControlID
        {
            get { return (_controlID); }
            set { _controlID = value; }
        }

        // ImmSecurityBase
        [Browsable(false)]
        public abstract MiraLix.MM.Main.Security.mmSecurityAccessLevel AccessLevel
        {
            get;
            set;
        }
        // ImmSecurityBase
        [Browsable(false)]
        public virtual bool SecuritySetup
        {
            get{return false;}
            set{}
        }

        //----------------------------------
        public abstract bool CanExtend(object extendee);
        /// <summary>
        /// The mmMenuStripExtender version ignores the passed text and stores the item's current
        /// Text.
        /// </summary>
        [Browsable(false)]
        public abstract void SetTextOriginal(Component component, string text);
        #endregion
    }
}
