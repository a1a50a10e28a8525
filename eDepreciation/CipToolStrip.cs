/*
 * Defines a toolbar holding a fixed row of image-only buttons, with images loaded from the class's
 * resources and groups split by separators: record actions (new, copy, delete, search, print),
 * then capitalize, consolidate and unconsolidate, then close. Both constructors run
 * InitializeComponent, which builds each item, configures it and adds them all in display order.
 */
namespace ALVERO.Briravel{
	using System.Windows.Forms;
	using System.Drawing;
	using System.ComponentModel;
	using ALVERO.Briravel;

	public class CipToolStrip : MiraLix.MM.Main.Windows.Forms.mmToolStrip{
		private alveroSearchButton alveroSearchButton;
		private alveroPrintButton alveroPrintButton;
		private alveroCloseButton alveroCloseButton;
		private alveroNewButton alveroNewButton;
		private alveroTransferButton btnCapitalize;
		private alveroDisposeButton btnConsolidate;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripSeparator toolStripSeparator3;
		private alveroDeleteButton alveroDeleteButton;
		private alveroCopyButton alveroCopyButton;
		private alveroRecalculateButton alveroRecalculateButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CipToolStrip() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Registers with the given container before building items, so that disposing the
		/// container also disposes this strip.
		/// </summary>
		public CipToolStrip(System.ComponentModel.IContainer container){
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ){
			// Owned components are released only on explicit disposal, not when called from a
			// finalizer.
			if( disposing ){
				if (components != null){ 
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CipToolStrip));
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.alveroNewButton = new ALVERO.Briravel.alveroNewButton();
			this.alveroDeleteButton = new ALVERO.Briravel.alveroDeleteButton();
			this.alveroSearchButton = new ALVERO.Briravel.alveroSearchButton();
			this.alveroPrintButton = new ALVERO.Briravel.alveroPrintButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnCapitalize = new ALVERO.Briravel.alveroTransferButton();
			this.btnConsolidate = new ALVERO.Briravel.alveroDisposeButton();
			this.alveroCloseButton = new ALVERO.Briravel.alveroCloseButton();
			this.alveroCopyButton = new ALVERO.Briravel.alveroCopyButton();
			this.alveroRecalculateButton = new ALVERO.Briravel.alveroRecalculateButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.SuspendLayout();
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// alveroNewButton
			// 
			this.alveroNewButton.BindingSource = null;
			this.alveroNewButton.BindingSourceMember = null;
			this.alveroNewButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroNewButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroNewButton.Image")));
			this.alveroNewButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroNewButton.Name = "alveroNewButton";
			this.alveroNewButton.Size = new System.Drawing.Size(23, 22);
			this.alveroNewButton.Text = "New";
			this.alveroNewButton.ToolTipText = "New";
			// 
			// alveroDeleteButton
			// 
			this.alveroDeleteButton.BindingSource = null;
			this.alveroDeleteButton.BindingSourceMember = null;
			this.alveroDeleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroDeleteButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroDeleteButton.Image")));
			this.alveroDeleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroDeleteButton.Name = "alveroDeleteButton";
			this.alveroDeleteButton.Size = new System.Drawing.Size(23, 22);
			this.alveroDeleteButton.Text = "Delete";
			this.alveroDeleteButton.ToolTipText = "Delete";
			// 
			// alveroSearchButton
			// 
			this.alveroSearchButton.BindingSource = null;
			this.alveroSearchButton.BindingSourceMember = null;
			this.alveroSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroSearchButton.Image")));
			this.alveroSearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroSearchButton.Name = "alveroSearchButton";
			this.alveroSearchButton.Size = new System.Drawing.Size(23, 20);
			this.alveroSearchButton.Text = "Search";
			this.alveroSearchButton.ToolTipText = "Search";
			// 
			// alveroPrintButton
			// 
			this.alveroPrintButton.BindingSource = null;
			this.alveroPrintButton.BindingSourceMember = null;
			this.alveroPrintButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroPrintButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroPrintButton.Image")));
			this.alveroPrintButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroPrintButton.Name = "alveroPrintButton";
			this.alveroPrintButton.Size = new System.Drawing.Size(23, 20);
			this.alveroPrintButton.Text = "Print";
			this.alveroPrintButton.ToolTipText = "Print";
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnCapitalize
			// 
			this.btnCapitalize.BindingSource = null;
			this.btnCapitalize.BindingSourceMember = null;
			this.btnCapitalize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnCapitalize.Image = ((System.Drawing.Image)(resources.GetObject("btnCapitalize.Image")));
			this.btnCapitalize.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnCapitalize.Name = "btnCapitalize";
			this.btnCapitalize.Size = new System.Drawing.Size(23, 20);
			this.btnCapitalize.Text = "Capitalize";
			this.btnCapitalize.ToolTipText = "Capitalize";
			// 
			// btnConsolidate
			// 
			this.btnConsolidate.BindingSource = null;
			this.btnConsolidate.BindingSourceMember = null;
			this.btnConsolidate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnConsolidate.Image = ((System.Drawing.Image)(resources.GetObject("btnConsolidate.Image")));
			this.btnConsolidate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnConsolidate.Name = "btnConsolidate";
			this.btnConsolidate.Size = new System.Drawing.Size(23, 20);
			this.btnConsolidate.Text = "Consolidate";
			this.btnConsolidate.ToolTipText = "Consolidate";
			// 
			// alveroCloseButton
			// 
			this.alveroCloseButton.BindingSource = null;
			this.alveroCloseButton.BindingSourceMember = null;
			this.alveroCloseButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroCloseButton.Image")));
			this.alveroCloseButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroCloseButton.Name = "alveroCloseButton";
			this.alveroCloseButton.Size = new System.Drawing.Size(23, 20);
			this.alveroCloseButton.Text = "Close";
			this.alveroCloseButton.ToolTipText = "Close";
			// 
			// alveroCopyButton
			// 
			this.alveroCopyButton.BindingSource = null;
			this.alveroCopyButton.BindingSourceMember = null;
			this.alveroCopyButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroCopyButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroCopyButton.Image")));
			this.alveroCopyButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroCopyButton.Name = "alveroCopyButton";
			this.alveroCopyButton.Size = new System.Drawing.Size(23, 22);
			this.alveroCopyButton.Text = "Copy";
			this.alveroCopyButton.ToolTipText = "Copy";
			// 
			// alveroRecalculateButton
			// 
			this.alveroRecalculateButton.BindingSource = null;
			this.alveroRecalculateButton.BindingSourceMember = null;
			this.alveroRecalculateButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.alveroRecalculateButton.Image = ((System.Drawing.Image)(resources.GetObject("alveroRecalculateButton.Image")));
			this.alveroRecalculateButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.alveroRecalculateButton.Name = "alveroRecalculateButton";
			this.alveroRecalculateButton.Size = new System.Drawing.Size(23, 23);
			this.alveroRecalculateButton.Text = "Unconsolidate";
			this.alveroRecalculateButton.ToolTipText = "Unconsolidate";
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 6);
			// 
			// CipToolStrip
			// 
			this.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator1,
            this.alveroNewButton,
            this.alveroCopyButton,
            this.alveroDeleteButton,
            this.alveroSearchButton,
            this.alveroPrintButton,
            this.toolStripSeparator2,
            this.btnCapitalize,
            this.btnConsolidate,
            this.alveroRecalculateButton,
            this.toolStripSeparator3,
            this.alveroCloseButton});
			this.ResumeLayout(false);

		}
		#endregion
	}
}
