using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace MiraLix.MM.Main.Windows.Forms 
{
    /// <summary>
    /// Summary description for mmNavigationToolStrip.
    /// </summary>
    [ToolboxBitmap(typeof(ToolStrip))]
    public class mmNavigationToolStrip : mmToolStrip, ImmNavigationToolBar
    {
        #region protected/public fields
        
        private IContainer components = null;
        public mmToolStripButton btnFirst;
        public mmToolStripButton btnPrior;
        public mmToolStripButton btnNext;
        public mmToolStripButton btnLast;

        /// <summary>
        /// Holds the forms passed to RegisterForm. An entry is removed only when that form's
        /// Closing event is not cancelled.
        /// </summary>
        protected ArrayList formList = new ArrayList();
        #endregion

        #region public constructors, destructors
        public mmNavigationToolStrip()
        {
            InitializeComponent();
        }
        #endregion

        #region private functions

        /// <summary>
        /// Event handler for the toolstrip's ItemClicked event.
        /// It handles the item mouse button click event and processes
        /// the data navigation commands First, Prior, Next, and Last.
        /// </summary>
        private void mmNavigationToolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Navigation targets the form that the main form reports as active. Clicks are ignored
            // when there is none or when it does not implement ImmBusinessForm.
            Form frm = mmAppDesktop.MainForm.GetActiveForm();
            if (frm != null && frm is ImmBusinessForm)
            {
                ImmBusinessForm businessForm = (ImmBusinessForm)frm;
                // The command is chosen by item position, so Items must stay in the order First,
                // Prior, Next, Last. Inserting an item before them shifts every command, and items
                // past index 3 do nothing.
                switch (this.Items.IndexOf(e.ClickedItem))
                {
                    case 0:
                        businessForm.NavigateData(mmNavigate.First);
                        break;
                    case 1:
                        businessForm.NavigateData(mmNavigate.Prior);
                        break;
                    case 2:
                        businessForm.NavigateData(mmNavigate.Next);
                        break;
                    case 3:
                        businessForm.NavigateData(mmNavigate.Last);
                        break;
                }
            }
        }

        #endregion

        #region protected functions

        /// <summary>
        /// Method to register a Form with the navigation toolstrip.
        /// When a form is activated, the wire up to the toolstrip's
        /// data navigation buttons so the toolstrip can control
        /// navigation.
        /// </summary>
        /// <param name="form"></param>
        public virtual void RegisterForm(ImmBusinessForm form)
        {
            // Registering the same form twice subscribes each handler twice and adds two list
            // entries. One uncancelled Closing removes only one of each.
            form.Activated += new System.EventHandler(FormActivatedHandler);
            form.Deactivate += new System.EventHandler(FormDeactivateHandler);
            form.Closing += new System.ComponentModel.CancelEventHandler(FormClosingHandler);
            formList.Add(form);
        }

        /// <summary>
        /// Form event Activated handler. 
        /// It is assumed that all forms implement the ImmBusinessForm inteface.
        /// </summary>
        public virtual void FormActivatedHandler(object sender, EventArgs e)
        {
            // As a form is activated, it is assumed to have a dependency on
            // the navigation toolstrip. The toolstrip is shown and form
            // navigation is refreshed.
            ImmBusinessForm businessForm = (ImmBusinessForm)sender;
            // The form refreshes its navigation state before the toolbar is shown, so the buttons
            // reflect the newly active form.
            businessForm.NavigateData(mmNavigate.Refresh);
            ShowToolBar();
        }

        /// <summary>
        /// Form event Deactivate handler. 
        /// </summary>
        public virtual void FormDeactivateHandler(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Form event Closing handler.
        /// It is assumed that all forms implement the ImmBusinessForm inteface.
        /// Handle the Closing event as Close outright to unwire event handlers
        /// and remove the closed form from the list of tracked forms.
        /// </summary>
        public virtual void FormClosingHandler(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Only respond if the form closing wasn't cancelled
            if (!e.Cancel)
            {
                ImmBusinessForm businessForm = (ImmBusinessForm)sender;

                // Removing with a new delegate works because delegates compare equal by target and
                // method.
                businessForm.Activated -= new System.EventHandler(this.FormActivatedHandler);
                businessForm.Deactivate -= new System.EventHandler(this.FormDeactivateHandler);
                businessForm.Closing -= new System.ComponentModel.CancelEventHandler(this.FormClosingHandler);
                // After safely unwired of events, pull form from watchlist of forms.
                int FormIndex = formList.IndexOf(sender);
                // IndexOf returns -1 for a form that was never registered, so that case is
                // skipped.
                if (FormIndex >= 0)
                {
                    formList.RemoveAt(FormIndex);
                }
            }
        }

        #endregion

        #region public functions

        /// <summary>
        /// For example, with count 5, position 0 disables First/Prior and position 4 disables
        /// Next/Last. Count 0 disables all four, and count 1 at position 0 also disables all four.
        /// </summary>
        public virtual void SetNavButtonsEnabled(int position, int count)
        {
            btnFirst.Enabled = position != 0 && count > 0;
            btnPrior.Enabled = position != 0 && count > 0;
            btnNext.Enabled  = position != count - 1 && count > 0;
            btnLast.Enabled  = position != count - 1 && count > 0;
        }

        /// <summary>
        /// Overrides the position-based rule and sets all four buttons to the same state.
        /// </summary>
        public virtual void SetNavButtonsEnabled(bool enabled)
        {
            btnFirst.Enabled = enabled;
            btnPrior.Enabled = enabled;
            btnNext.Enabled  = enabled;
            btnLast.Enabled  = enabled;

        }

        #endregion

        #region protected overriden functions
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mmNavigationToolStrip));
            this.btnFirst = new mmToolStripButton();
            this.btnPrior = new mmToolStripButton();
            this.btnNext = new mmToolStripButton();
            this.btnLast = new mmToolStripButton();
            this.SuspendLayout();
            // 
            // btnFirst
            // 
            this.btnFirst.BindingSource = null;
            this.btnFirst.BindingSourceMember = null;
            this.btnFirst.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnFirst.Image = ((System.Drawing.Image)(resources.GetObject("btnFirst.Image")));
            this.btnFirst.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(23, 22);
            this.btnFirst.ToolTipText = "First";
            // 
            // btnPrior
            // 
            this.btnPrior.BindingSource = null;
            this.btnPrior.BindingSourceMember = null;
            this.btnPrior.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnPrior.Image = ((System.Drawing.Image)(resources.GetObject("btnPrior.Image")));
            this.btnPrior.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrior.Name = "btnPrior";
            this.btnPrior.Size = new System.Drawing.Size(23, 22);
            this.btnPrior.ToolTipText = "Prior";
            // 
            // btnNext
            // 
            this.btnNext.BindingSource = null;
            this.btnNext.BindingSourceMember = null;
            this.btnNext.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
            this.btnNext.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(23, 22);
            this.btnNext.ToolTipText = "Next";
            // 
            // btnLast
            // 
            this.btnLast.BindingSource = null;
            this.btnLast.BindingSourceMember = null;
            this.btnLast.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnLast.Image = ((System.Drawing.Image)(resources.GetObject("btnLast.Image")));
            this.btnLast.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(23, 20);
            this.btnLast.ToolTipText = "Last";
            // 
            // Items
            // 
            this.Items.AddRange(new ToolStripItem[] {
            this.btnFirst,
            this.btnPrior,
            this.btnNext,
            this.btnLast});
            this.ItemClicked += new ToolStripItemClickedEventHandler(this.mmNavigationToolStrip_ItemClicked);

            this.ResumeLayout(false);
        }
        #endregion
    }
}
