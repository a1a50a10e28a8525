using System.Windows.Forms;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;

namespace MelroLor
{
	/// <summary>
	/// Shows the G/L export's summary entries in a grid; each entry opens onto the detail entries
	/// it sums (the "Order" relation of the data set).
	/// </summary>
	public class GlExportAnalysisView : mmBusinessForm
	{
		private DataGrid grdSummary;
		private System.ComponentModel.Container components = null;

		public GlExportAnalysisView()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.grdSummary = new DataGrid();
			((System.ComponentModel.ISupportInitialize)(this.grdSummary)).BeginInit();
			this.SuspendLayout();
			// 
			// grdSummary
			// 
			this.grdSummary.DataMember = "";
			this.grdSummary.Dock = DockStyle.Fill;
			this.grdSummary.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.grdSummary.Name = "grdSummary";
			this.grdSummary.ReadOnly = true;
			this.grdSummary.TabIndex = 0;
			// 
			// GlExportAnalysisView
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(760, 420);
			this.Controls.Add(this.grdSummary);
			this.Name = "GlExportAnalysisView";
			this.Text = "G/L Export Analysis";
			((System.ComponentModel.ISupportInitialize)(this.grdSummary)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// dsDisplay holds the tables "Summary" and "Detail", related on cKey.
		/// </summary>
		public void ShowData(mmDataSet dsDisplay)
		{
			grdSummary.SetDataBinding(dsDisplay, "Summary");
			// a view adds no entries (Mono's DataGrid edits the new entry of an empty list it does not show)
			((System.Data.DataView)((CurrencyManager)BindingContext[dsDisplay, "Summary"]).List).AllowNew = false;
		}
	}
}
