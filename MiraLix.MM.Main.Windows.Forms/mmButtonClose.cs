/*
 * A button that, when clicked, passes itself to mmButtonHelper.CloseHandler; InitializeComponent
 * sets its name, gives it the caption Close with Alt+C as its access key, and wires the click
 * handler.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;


namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Summary description for mmButtonClose.
	/// </summary>
    [ToolboxItem(true)]
	public class mmButtonClose : mmButtonBehavior
	{
        #region public constructors, destructors

        public mmButtonClose() : base()
        {
            InitializeComponent();
        }
        #endregion

        private void InitializeComponent()
        {
            this.Name = "mmButtonClose";
            this.Text = "&Close";
            this.Click += new System.EventHandler(this.mmButtonClose_Click);
        }

        #region protected/public member functions
        
        /// <summary>
        /// This method is virtual and is subscribed through a delegate, so a subclass override of
        /// it runs on every click in place of this body.
        /// </summary>
        protected virtual void mmButtonClose_Click(object sender, System.EventArgs e)
        {
            mmButtonHelper.CloseHandler(this);
        }

        #endregion
	}

}
