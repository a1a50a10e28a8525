/*
 * The application's main MDI container window. When the desktop application is running, the
 * constructor records this form as mmAppDesktop.MainForm and registers it with the form manager,
 * and each activation passes it to RegisterMainAppWindowForm. The navigation and localization
 * toolbars are built by the desktop factory the first time they are shown, docked by the matching
 * Dock property, and added to Controls; later Show calls only display them again. GetActiveForm
 * picks the active MDI child, so the navigation toolbar acts on the document form and not on this
 * frame. The Closed and Closing overrides do nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;


namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Summary description for mmMainAppForm.
    /// </summary>
    public class mmMainAppForm : ILBaseForm, ImmForm
    {
        #region fields
        private System.ComponentModel.IContainer components = null;
        public int LastActiveFormID = 0;

        /// <summary>
        /// Stays null until the first ShowLocalizeToolBar or CreateLocalizeToolBar call;
        /// HideLocalizeToolBar relies on that null to do nothing before then.
        /// </summary>
        private mmLocalizeToolStrip _localizeToolBar = null;
        private DockStyle _localizeToolBarDock = DockStyle.Top;
        private int _localizeToolBarTop = 0;
        private int _localizeToolBarLeft = 0;

        /// <summary>
        /// Backs the ManageForm override, so on this form ManageForm reads and writes this field,
        /// which starts false, and not the base class's property body.
        /// </summary>
        private bool _manageForm = false;
        

        private mmNavigationToolStrip _navToolBar = null;
        private DockStyle _navToolBarDock = DockStyle.Top;
        private int _navToolBarTop = 0;
        private int _navToolBarLeft = 0;
        #endregion

        #region properties
        public virtual mmLocalizeToolStrip LocalizeToolBar
        {
            get
            {
                return _localizeToolBar;
            }
            set
            {
                _localizeToolBar = value;
            }
        }

        [Category("Layout"),
        Description("Localize Toolbar Dock Style"),
        DefaultValue(DockStyle.Top)]
        public virtual DockStyle LocalizeToolBarDock
        {
            get
            {
                return _localizeToolBarDock;
            }
            set
            {
                _localizeToolBarDock = value;
            }
        }

        [Category("Layout"),
        Description("Localize Toolbar Top position. Ignored unless LocalizeToolBarDock = None"),
        DefaultValue(0)]
        public virtual int LocalizeToolBarTop
        {
            get
            {
                return _localizeToolBarTop;
            }
            set
            {
                _localizeToolBarTop = value;
            }
        }

        [Category("Layout"),
        Description("Localize Toolbar Left position.  Ignored unless LocalizeToolBarDock = None"),
        DefaultValue(0)]
        public virtual int LocalizeToolBarLeft
        {
            get
            {
                return _localizeToolBarLeft;
            }
            set
            {
                _localizeToolBarLeft = value;
            }
        }

        public override bool ManageForm
        {
            get
            {
                return _manageForm;
            }
            set
            {
                _manageForm = value;
            }
        }

        public virtual mmNavigationToolStrip NavToolBar
        {
            get
            {
                return _navToolBar;
            }
            set
            {
                _navToolBar = value;
            }
        }

        [Category("Layout"),
        Description("Navigation Toolbar Dock Style"),
        DefaultValue(DockStyle.Top)]
        public DockStyle NavToolBarDock
        {
            get
            {
                return _navToolBarDock;
            }
            set
            {
                _navToolBarDock = value;
            }
        }

        [Category("Layout"),
        Description("Navigation Toolbar Top position. Ignored unless NavToolBarDock = None"),
        DefaultValue(0)]
        public virtual int NavToolBarTop
        {
            get
            {
                return _navToolBarTop;
            }
            set
            {
                _navToolBarTop = value;
            }
        }

        [Category("Layout"),
        Description("Navigation Toolbar Left position.  Ignored unless NavToolBarDock = None"),
        DefaultValue(0)]
        public virtual int NavToolBarLeft
        {
            get
            {
                return _navToolBarLeft;
            }
            set
            {
                _navToolBarLeft = value;
            }
        }
        #endregion
        #region public constructors, destructors
        public mmMainAppForm() : base()
        {
            InitializeComponent();

            // When IsRunning is false, the form is built without touching MainForm or FormMgr.
            if (mmAppDesktop.IsRunning)
            {
                mmAppDesktop.MainForm = this;
                mmAppDesktop.FormMgr.RegisterForm(this);
            }
        }
        #endregion public constructors, destructors
		
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Child components are disposed only on an explicit Dispose (disposing true); the base
            // call runs in both cases.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region protected/public functions
        /// <summary>
        /// Empty virtual hooks for subclasses that show or hide a desktop background image.
        /// </summary>
        public virtual void ShowDesktopImage() { }
        public virtual void HideDesktopImage() { }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(883, 607);
            this.IsMdiContainer = true;
            this.Name = "mmMainAppForm";
            this.StartPosition = FormStartPosition.WindowsDefaultBounds;
            this.Text = "MainAppForm";
            this.WindowState = FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.MainAppForm_Activated);
        }
        #endregion Designer generated code

        #region nav toolbar functions
        public virtual void HideNavToolBar()
        {
            if (NavToolBar != null)
                NavToolBar.HideToolBar();
        }
        public virtual void ShowNavToolBar()
        {
            // The first call creates the strip and adds it to Controls, where its Dock setting
            // takes effect; later calls only show the existing strip.
            if (NavToolBar == null)
            {
                CreateNavToolBar();
                this.Controls.AddRange(new Control[]{NavToolBar});
            }
            else
            {
                NavToolBar.ShowToolBar();
            }
            // Moves the strip to the top of the z-order so other child controls do not cover it.
            NavToolBar.BringToFront();
        }
        public virtual void CreateNavToolBar()
        {
            // The form manager's last-instantiated form is set to this form while the factory
            // builds the strip, then set back at the end of the method; if the factory throws, the
            // earlier value is not restored.
            Form lastForm = mmAppDesktop.FormMgr.GetLastInstantiatedForm();
            mmAppDesktop.FormMgr.SetLastInstantiatedForm(this);
            // The cast throws InvalidCastException unless mmAppDesktop.Factory is an
            // mmFactoryDesktop.
            mmFactoryDesktop factory = (mmFactoryDesktop)mmAppDesktop.Factory;
            NavToolBar = factory.CreateNavigationToolStrip();
            // Only Dock is applied here; NavToolBarTop and NavToolBarLeft are not read by this
            // method.
            NavToolBar.Dock = NavToolBarDock;
            mmAppDesktop.FormMgr.SetLastInstantiatedForm(lastForm);
        }
        #endregion

        #region localize toolbar functions
        public virtual void HideLocalizeToolBar()
        {
            if (LocalizeToolBar != null)
                LocalizeToolBar.HideToolBar();
        }
        public virtual void ShowLocalizeToolBar()
        {
            if (LocalizeToolBar == null)
            {
                CreateLocalizeToolBar();
                this.Controls.AddRange(new Control[] { LocalizeToolBar });
            }
            else
            {
                LocalizeToolBar.ShowToolBar();
            }
            LocalizeToolBar.BringToFront();
            // Runs on every show, including the first, so the strip shows the language that is
            // current at that moment.
            LocalizeToolBar.SetCurrentLanguage(mmAppDesktop.LanguageMgr.CurrentLanguage);
        }
        public virtual void CreateLocalizeToolBar()
        {
            // Same save-and-restore of the last-instantiated form as in CreateNavToolBar, with the
            // same effect if the factory throws.
            Form lastForm = mmAppDesktop.FormMgr.GetLastInstantiatedForm();
            mmAppDesktop.FormMgr.SetLastInstantiatedForm(this);
            mmFactoryDesktop factory = (mmFactoryDesktop)mmAppDesktop.Factory;
            LocalizeToolBar = factory.CreateLocalizeToolStrip();
            LocalizeToolBar.Dock = LocalizeToolBarDock;
            mmAppDesktop.FormMgr.SetLastInstantiatedForm(lastForm);
        }
        #endregion

        #region public member override functions
        public virtual Form GetActiveForm()
        {
            Form frm;
            // InitializeComponent sets IsMdiContainer to true, so by default this returns
            // ActiveMdiChild, which is null when no child is open. Otherwise it returns
            // Form.ActiveForm, the active form of the whole application.
            if (this.IsMdiContainer)
            {
                frm = this.ActiveMdiChild;
            }
            else
            {
                frm = Form.ActiveForm;
            }
            return frm;
        }
        #endregion
        
        #region private functions
        protected virtual void MainAppForm_Activated(object sender, EventArgs e)
        {
            // Activated fires on every activation, so this registration repeats each time the main
            // window gains focus; it is skipped while FormMgr is null.
            if (mmAppDesktop.FormMgr != null)
                mmAppDesktop.FormMgr.RegisterMainAppWindowForm(this);
        }

        #endregion

        #region protected overriden functions
        /// <summary>
        /// Empty overrides, so calls to these handlers on the main form run neither the base class
        /// bodies nor any other code.
        /// </summary>
        protected override void mmBaseForm_Closed(object sender, EventArgs e)
        {
        }

        protected override void mmBaseForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }
        #endregion
    }
}
