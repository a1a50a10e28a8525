/*
 * Drives record navigation for whichever business form is active, through four toolbar buttons
 * (First, Prior, Next and Last) that are all disabled at start. Forms join through RegisterForm,
 * which hooks their Activated, Deactivate and Closing events and records them in formList.
 * Activating a form refreshes its data and shows the toolbar, and a close that is not cancelled
 * unhooks the events and drops the form from the list. A button click is mapped by its position in
 * Buttons to an mmNavigate value and sent to the active form. SetNavButtonsEnabled switches the
 * buttons from a record position or all at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>Navigatoin toolbar with standard first, prior, next, last buttons</summary>
    [ToolboxBitmap(typeof(ToolBar))]
    public class mmNavigationToolBar : mmToolBar,
        ImmNavigationToolBar
    {
        /// <summary>Stores images for buttons</summary>
        protected ImageList ToolBarImageList;
        /// <summary>First button</summary>
        protected mmToolBarButton btnFirst;
        /// <summary>Prior button</summary>
        protected mmToolBarButton btnPrior;
        /// <summary>Next button</summary>
        protected mmToolBarButton btnNext;
        /// <summary>Last button</summary>
        protected mmToolBarButton btnLast;
        /// <summary>Container for this control</summary>
        protected System.ComponentModel.IContainer components;
        /// <summary>Associated forms</summary>
        protected ArrayList formList = new ArrayList();
        /// <summary>Creates the toolbar</summary>
        public mmNavigationToolBar()
            : base()
        {
            InitializeComponent();
            return;
        }
        /// <summary>Sets up control's properties</summary>
        private void InitializeComponent()
        {		//components 
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmNavigationToolBar));
            this.btnFirst = new mmToolBarButton();
            this.btnPrior = new mmToolBarButton();
            this.btnNext = new mmToolBarButton();
            this.btnLast = new mmToolBarButton();
            this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.btnFirst.Enabled = false;
            this.btnFirst.ImageIndex = 0;
            this.btnFirst.ToolTipText = "First";
            this.btnPrior.Enabled = false;
            this.btnPrior.ImageIndex = 1;
            this.btnPrior.ToolTipText = "Prior";
            this.btnNext.Enabled = false;
            this.btnNext.ImageIndex = 2;
            this.btnNext.ToolTipText = "Next";
            this.btnLast.Enabled = false;
            this.btnLast.ImageIndex = 3;
            this.btnLast.ToolTipText = "Last";
            this.ToolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ToolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolBarImageList.ImageStream")));
            this.ToolBarImageList.TransparentColor = System.Drawing.Color.White;
            this.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
			this.btnFirst, 																						 
			this.btnPrior, 																						 
			this.btnNext, 																						 
			this.btnLast});
            this.Dock = System.Windows.Forms.DockStyle.None;
            this.ImageList = this.ToolBarImageList;
            this.Size = new System.Drawing.Size(1000, 28);
            this.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ButtonClickHandler);
        }
        /// <summary>Button click navigation handler (navigate active form)</summary>
        protected virtual void ButtonClickHandler(
            object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            Form form = mmAppDesktop.MainForm.GetActiveForm();
            // An active form that is not an ImmBusinessForm is ignored, so the click does nothing.
            if (form != null && (form is ImmBusinessForm))
            {
                ImmBusinessForm busForm = (ImmBusinessForm)form;
                // Indexes follow the AddRange order in InitializeComponent (0 First, 1 Prior, 2
                // Next, 3 Last). Reordering Buttons changes which navigation each button triggers,
                // and any other index is ignored.
                switch (this.Buttons.IndexOf(e.Button))
                {
                    case 0:
                        busForm.NavigateData(mmNavigate.First);
                        break;
                    case 1:
                        busForm.NavigateData(mmNavigate.Prior);
                        break;
                    case 2:
                        busForm.NavigateData(mmNavigate.Next);
                        break;
                    case 3:
                        busForm.NavigateData(mmNavigate.Last);
                        break;
                }
            }
            return;
        }
        /// <summary>Register form with toolbar</summary>
        public virtual void RegisterForm(ImmBusinessForm form)
        {
            form.Activated +=
                new EventHandler(FormActivatedHandler);
            form.Deactivate +=
                new EventHandler(FormDeactivateHandler);
            form.Closing +=
                new CancelEventHandler(FormClosingHandler);
            formList.Add(form);
        }
        /// <summary>Respond to form activate event -- navigateDate(mmNavigate.Refresh) for the form then show button ansl</summary>
        public virtual void FormActivatedHandler(object sender, EventArgs e)
        {
            ImmBusinessForm form = (ImmBusinessForm)sender;
            // Refresh runs on every activation, before ShowToolBar.
            form.NavigateData(mmNavigate.Refresh);
            this.ShowToolBar();
            return;
        }
        /// <summary>Respond to form deactivate event -- no default code</summary>
        public virtual void FormDeactivateHandler(object sender, EventArgs e)
        {
            return;
        }
        /// <summary>Unregister from form closing event (automatic)</summary>
        public virtual void FormClosingHandler(
            object sender, CancelEventArgs e)
        {
            // A handler that ran earlier may already have cancelled the close; in that case the
            // form stays registered and its events stay hooked.
            if (!e.Cancel)
            {
                ImmBusinessForm form = (ImmBusinessForm)sender;
                // Removing with new delegate instances works because delegates compare equal when
                // they have the same target and method.
                form.Activated -=
                    new EventHandler(FormActivatedHandler);
                form.Deactivate -=
                    new EventHandler(FormDeactivateHandler);
                form.Closing -=
                    new CancelEventHandler(FormClosingHandler);
                int i = formList.IndexOf(sender);
                if (i >= 0)
                {
                    formList.RemoveAt(i);
                }
            }
            return;
        }
        /// <summary>Set the nav buttons on/off based on a record position and record count</summary>
        public virtual void SetNavButtonsEnabled(int position, int count)
        {
            // Position is zero-based. With position 0 and count 5, First and Prior are off and
            // Next and Last are on; with position 4 and count 5 it is the reverse; at position 2
            // all four are on.
            this.btnFirst.Enabled =
                (position != 0 && count > 0);
            this.btnPrior.Enabled =
                (position != 0 && count > 0);
            this.btnNext.Enabled =
                (position != count - 1);
            this.btnLast.Enabled =
                (position != count - 1);
            return;
        }
        /// <summary>Set the nav buttons on/off based on a record position and record count</summary>
        public virtual void SetNavButtonsEnabled(bool enabled)
        {
            this.btnFirst.Enabled = enabled;
            this.btnPrior.Enabled = enabled;
            this.btnNext.Enabled = enabled;
            this.btnLast.Enabled = enabled;
            return;
        }
    }
}
