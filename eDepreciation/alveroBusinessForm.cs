/*
 * Base form whose toolbar commands are virtual methods that do nothing until a derived form
 * overrides them. alveroRefreshButton finds the active form and, if it derives from this class,
 * calls alveroRefresh on it, so a form handles only the commands it overrides.
 */
namespace ALVERO.Briravel
{
    using System.Windows.Forms;
    using MiraLix.MM.Main.Windows.Forms;

    public class alveroBusinessForm : mmBusinessForm
    {
        /// <summary>
        /// Created in InitializeComponent and released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public alveroBusinessForm()
            : base()
        {        
            InitializeComponent();
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "alveroBusinessForm";
        }
        #region Core Button Methods

        public virtual void alveroNew()
        {}

        public virtual void alveroCopy()
        {}

        public virtual void alveroDelete()
        {}

        public virtual void alveroTransfer()
        {}

        public virtual void alveroDispose()
        {}

        public virtual void alveroRecalculate()
        {}

        /// <summary>
        /// alveroRefreshButton calls this on the active form, so a form without an override ignores
        /// the refresh button.
        /// </summary>
        public virtual void alveroRefresh()
        {}

        public virtual void alveroSave()
        {}

        public virtual void alveroSearch()
        {}

        public virtual void alveroPrint()
        {}

        public virtual void alveroClear()
        {}

        public virtual void alveroClose()
        {}

        public virtual void SetNavSave()
        {}

        #endregion Core Button Methods

        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the container; a finalizer call, with disposing
            // false, skips it, and the base class is disposed either way.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
