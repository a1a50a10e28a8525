/*
 * A toolbox button whose caption is "&Close" (Alt+C), and whose click passes the button itself to
 * mmButtonHelper.CloseHandler; the click subscription is made in InitializeComponent, which the
 * constructor runs.
 */
#region using directives
using System;
using System.ComponentModel;

#endregion // using directives
namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	[ToolboxItem(true)]
	public class mmUltraButtonClose : mmUltraButtonBehavior {
		private System.ComponentModel.Container components = null;

		public mmUltraButtonClose() {
			InitializeComponent();
		}
		
		protected override void Dispose(bool disposing) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

      private void InitializeComponent() {
			this.Text = "&Close";
         this.Click += new System.EventHandler(this.mmUltraButtonClose_Click);
      }
      #region Event Handlers
      #region Button Click
		/// <summary>
		/// Virtual, so a subclass can replace the close behaviour while the subscription made in
		/// InitializeComponent still reaches it.
		/// </summary>
		protected virtual void mmUltraButtonClose_Click(object sender, EventArgs e) {
			mmButtonHelper.CloseHandler(this);
		}
      #endregion // Button Click
      #endregion // Event Handlers
	}
}
