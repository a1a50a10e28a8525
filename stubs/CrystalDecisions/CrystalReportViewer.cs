// Stand-in for Crystal Reports (report viewer): shows the text objects the program set on the
// report, the totals and the rows of its data source, so its figures can be read on screen.
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	public class CrystalReportViewer : UserControl
	{
		private readonly TextBox txtObjects = new TextBox();
		private readonly TabControl tabData = new TabControl();
		private object reportSource;

		public CrystalReportViewer()
		{
			txtObjects.Multiline = true;
			txtObjects.ReadOnly = true;
			txtObjects.ScrollBars = ScrollBars.Vertical;
			txtObjects.Dock = DockStyle.Top;
			txtObjects.Height = 120;
			tabData.Dock = DockStyle.Fill;
			Controls.Add(tabData);
			Controls.Add(txtObjects);
		}

		// Designer settings of the page view; this viewer has a single view and no group tree.
		public int ActiveViewIndex {get; set;}
		public bool DisplayGroupTree {get; set;}
		public string SelectionFormula {get; set;}
		public string ViewTimeSelectionFormula {get; set;}

		/// <summary>
		/// The report shown; setting it, even to the same report, shows its current content.
		/// </summary>
		public object ReportSource
		{
			get {return reportSource;}
			set
			{
				reportSource = value;
				ShowReport(value as ReportDocument);
			}
		}

		/// <summary>
		/// Names the report's layout, lists every text object with text, one "name: text" a line,
		/// and the report totals of each bound table (the sum of each decimal column, as the
		/// report footers print them), then puts each table in a tab of its own. The rows are left
		/// out when the details section is suppressed.
		/// </summary>
		private void ShowReport(ReportDocument report)
		{
			StringBuilder lines = new StringBuilder();
			tabData.TabPages.Clear();
			if (report != null)
			{
				ReportClass layout = report as ReportClass;
				if (layout != null)
				{
					lines.AppendLine(layout.ResourceName);
				}
				foreach (ReportObject reportObject in report.ReportDefinition.ReportObjects)
				{
					TextObject textObject = reportObject as TextObject;
					if (textObject != null && textObject.Text != null && textObject.Text.Trim().Length > 0)
					{
						lines.AppendLine(textObject.Name + ": " + textObject.Text);
					}
				}
				bool suppressed = report.ReportDefinition.Sections["sDetails"].SectionFormat.EnableSuppress;
				if (suppressed)
				{
					lines.AppendLine("(detail rows suppressed)");
				}
				foreach (DataView view in report.DataViews)
				{
					lines.Append(view.Table.TableName + " totals (" + view.Count + " rows):");
					foreach (DataColumn column in view.Table.Columns)
					{
						if (column.DataType == typeof(decimal))
						{
							decimal total = 0;
							foreach (DataRowView row in view)
							{
								total += row[column.ColumnName] == DBNull.Value ? 0 : (decimal)row[column.ColumnName];
							}
							lines.Append(" " + column.ColumnName + " " + total.ToString("N2"));
						}
					}
					lines.AppendLine();
					if (!suppressed)
					{
						DataGridView grid = new DataGridView();
						grid.Dock = DockStyle.Fill;
						grid.ReadOnly = true;
						grid.AllowUserToAddRows = false;
						grid.AllowUserToDeleteRows = false;
						grid.DataSource = view;
						TabPage page = new TabPage(view.Table.TableName);
						page.Controls.Add(grid);
						tabData.TabPages.Add(page);
					}
				}
			}
			txtObjects.Text = lines.ToString();
			// With no rows to show, the text takes the whole viewer.
			tabData.Visible = tabData.TabPages.Count > 0;
			txtObjects.Dock = tabData.TabPages.Count > 0 ? DockStyle.Top : DockStyle.Fill;
		}
	}
}
