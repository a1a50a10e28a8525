/*
 * A wizard dialog that shows one page at a time inside a panel and moves between pages with
 * Previous, Next and Finish buttons. Pages are registered through AddPage, which stores them in
 * WizardPages, links them back to the form and subscribes them to Reset. The 1-based CurrentStep
 * drives navigation: setting it updates the buttons, and ShowCurrentPage then swaps the matching
 * page into pnlStep. On load the form either closes or grows to fit its largest page, and Finish
 * only calls the overridable HookFinish.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;

using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Windows.Forms;
using System.Runtime.CompilerServices;

namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmWizardForm : System.Windows.Forms.Form, ImmWizardForm
    {
        private System.ComponentModel.Container components = null;
        
        /// <summary>
        /// Replacing the collection through the setter bypasses AddPage, so pages in the new
        /// collection get no back reference and are not subscribed to Reset.
        /// </summary>
        private mmWizardPageCollection _wizardPages = new mmWizardPageCollection();
        public mmWizardPageCollection WizardPages
        {
            get
            {
                return _wizardPages;
            }
            set
            {
                _wizardPages = value;
            }
        }
        private bool _closeForm;
        public bool CloseForm
        {
            get
            {
                return _closeForm;
            }
            set
            {
                _closeForm = value;
            }
        }
        /// <summary>
        /// CurrentStep is 1-based, so step 1 shows WizardPages[0]. CurrentStep must be at least 1
        /// before this is read.
        /// </summary>
        public Control CurrentPage
        {
            get
            {
                return this.WizardPages[this.CurrentStep - 1];
            }
        }

        /// <summary>
        /// Starts at 0, which maps to no page; CurrentPage would index -1 until a step of at least
        /// 1 is set, for example by the first Next click.
        /// </summary>
        private int _currentStep;
        protected int CurrentStep
        {
            // The buttons are updated before the step is stored. With a single page, step 1 leaves
            // Next disabled.
            set
            {
                if (value == 1)
                {
                    this.btnPrevious.Enabled = false;
                    this.btnNext.Enabled = this.WizardPages.Count > 1;
                    if (this.WizardPages.Count == 1)
                        this.btnFinish.Enabled = true;
                }
                else if (value == this.WizardPages.Count)
                {
                    this.btnNext.Enabled = false;
                    this.btnFinish.Enabled = true;
                    this.btnPrevious.Enabled = true;
                }
                else
                {
                    this.btnPrevious.Enabled = true;
                    this.btnNext.Enabled = true;
                }
                _currentStep = value;
            }
            get
            {
                return _currentStep;
            }
        }

        public System.Windows.Forms.Button btnCancel;
        public MiraLix.MM.Main.Windows.Forms.mmButton btnPrevious;
        public MiraLix.MM.Main.Windows.Forms.mmButton btnNext;
        public MiraLix.MM.Main.Windows.Forms.mmButton btnFinish;
        public mmPanel pnlStep;

        public mmWizardForm()
        {
            InitializeComponent();
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the full-size panel above four bottom-right buttons and wires their clicks and
        /// the Load handler. Next starts enabled while Previous and Finish start disabled, until
        /// CurrentStep is first set.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrevious = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnNext = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.btnFinish = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.pnlStep = new MiraLix.MM.Main.Windows.Forms.mmPanel();
            this.SuspendLayout();
            // 
            // btnCancel
            //
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(531, 428);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";

            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.BindingSource = null;
            this.btnPrevious.BindingSourceMember = null;
            this.btnPrevious.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnPrevious.Enabled = false;
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPrevious.Location = new System.Drawing.Point(282, 428);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "< &Previous";

            this.btnPrevious.Click += new EventHandler(this.btnPrevious_Click);

            // 
            // btnNext
            //
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BindingSource = null;
            this.btnNext.BindingSourceMember = null;
            this.btnNext.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNext.Location = new System.Drawing.Point(365, 428);
            this.btnNext.Name = "btnNext";
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "&Next >";

            this.btnNext.Click += new EventHandler(btnNext_Click);

            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFinish.BindingSource = null;
            this.btnFinish.BindingSourceMember = null;
            this.btnFinish.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnFinish.Enabled = false;
            this.btnFinish.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFinish.Location = new System.Drawing.Point(448, 428);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.TabIndex = 3;
            this.btnFinish.Text = "&Finish";

            this.btnFinish.Click += new EventHandler(this.btnFinish_Click);

            // 
            // pnlStep
            // 
            this.pnlStep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlStep.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.pnlStep.Location = new System.Drawing.Point(0, 0);
            this.pnlStep.Name = "pnlStep";
            this.pnlStep.Size = new System.Drawing.Size(624, 409);
            this.pnlStep.TabIndex = 0;
            // 
            // mmWizardForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(624, 471);
            this.Controls.Add(this.pnlStep);
            this.Controls.Add(this.btnFinish);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnCancel);
            this.Name = "mmWizardForm";
            this.Text = "mmWizardForm";

            this.Load += new System.EventHandler(this.mmBusinessGeneratorForm_Load);
            this.ResumeLayout(false);

        }

        #region "Event Handler Implementation"

        /// <summary>
        /// Raised with the page as sender. Every page added through AddPage is subscribed.
        /// </summary>
        public event mmWizardFormResetDelegate Reset;
        /// <summary>
        /// The delegate is copied to a local before the null check, so a handler removed in between
        /// cannot cause a call on null. Every subscribed page receives the event, not only the one
        /// passed as sender.
        /// </summary>
        public virtual void OnReset(mmWizardPage page, int stepNumber)
        {
            mmWizardFormResetDelegate handlers = this.Reset;
            if (handlers != null)
                handlers(page, new mmWizardFormResetEventArgs(stepNumber));
        }

        public virtual void AddPage(mmWizardPage page)
        {
            this.WizardPages.Add(page);
            // Each added page gets a back reference to this form and receives Reset.
            page.WizardForm = this;
            // Adding the same page twice subscribes its handler twice, so it would receive each
            // Reset twice.
            this.Reset += new mmWizardFormResetDelegate(page.WizardFormResetHandler);
        }

        #endregion

        /// <summary>
        /// Grows the form so the panel fits the largest page, because pnlStep is anchored on all
        /// sides. Example: a 624x409 panel and a largest page of 700x450 make the form 76 wider and
        /// 41 taller.
        /// </summary>
        public virtual void ResizeForm()
        {
            Size pnlStepSize = this.pnlStep.Size;
            foreach (Control cntrl in this.WizardPages)
            {
                if (pnlStepSize.Height < cntrl.Height)
                    pnlStepSize.Height = cntrl.Height;
                if (pnlStepSize.Width < cntrl.Width)
                    pnlStepSize.Width = cntrl.Width;
            }
            // Only grows the form: if every page is smaller than the panel, pnlStepSize keeps the
            // panel size and both differences are 0.
            this.Height += pnlStepSize.Height - this.pnlStep.Height;
            this.Width += pnlStepSize.Width - this.pnlStep.Width;
        }

        public virtual void ShowCurrentPage()
        {
            // The panel holds one page at a time. It is cleared only when the page is not already
            // shown, so repeated calls do not re-add it.
            if (this.CurrentPage != null)
                if (!this.pnlStep.Controls.Contains(this.CurrentPage))
                {
                    // Clear removes the previous page without disposing it, and it stays in
                    // WizardPages, so it can be shown again later.
                    this.pnlStep.Controls.Clear();
                    this.pnlStep.Controls.Add(this.CurrentPage);
                    this.CurrentPage.Dock = DockStyle.Fill;
                }

            this.CurrentPage.Focus();
        }

        #region "Button Events"

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without calling HookFinish, so Cancel skips any finishing work.
            this.Close();
        }

        protected virtual void btnNext_Click(object sender, System.EventArgs e)
        {
            // The step changes first so the buttons update before the page appears. Staying in
            // range relies on Next and Previous being disabled at the ends.
            this.CurrentStep++;
            this.ShowCurrentPage();
        }

        protected virtual void btnPrevious_Click(object sender, System.EventArgs e)
        {
            // Mirrors Next. From step 3 of 3 this goes to step 2, which takes the middle branch
            // and enables both Previous and Next.
            this.CurrentStep--;
            this.ShowCurrentPage();
        }

        protected virtual void mmBusinessGeneratorForm_Load(object sender, System.EventArgs e)
        {
            // Setting CloseForm before the form loads closes it at once, without resizing.
            if (this.CloseForm)
                this.Close();
            else
                this.ResizeForm();
        }


        #endregion
        
        /// <summary>
        /// Finish does not close the form here; any closing or saving belongs in an override of
        /// HookFinish.
        /// </summary>
        private void btnFinish_Click(object sender, System.EventArgs e)
        {
            this.HookFinish();
        }

        /// <summary>
        /// Called by Finish. It does nothing here and is meant to be overridden.
        /// </summary>
        protected virtual void HookFinish()
        {
            
        }
        
    }

}
