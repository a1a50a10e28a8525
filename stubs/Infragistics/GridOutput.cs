// Stand-in for Infragistics: the grid's Excel export, print document and print preview dialog.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
	/// <summary>
	/// Writes a grid's visible columns and its rows to a workbook: an .xlsx file for that
	/// extension, an .xls file otherwise. Numbers, dates and yes/no values keep their type.
	/// </summary>
	public class UltraGridExcelExporter : Component
	{
		public UltraGridExcelExporter()
		{
		}

		public UltraGridExcelExporter(IContainer container)
		{
			container.Add(this);
		}

		public void Export(UltraGrid grid, string fileName)
		{
			bool xlsx = string.Equals(Path.GetExtension(fileName.Trim()), ".xlsx", StringComparison.OrdinalIgnoreCase);
			IWorkbook book = xlsx ? (IWorkbook)new XSSFWorkbook() : new HSSFWorkbook();
			ISheet sheet = book.CreateSheet("Sheet1");
			ICellStyle dateStyle = book.CreateCellStyle();
			dateStyle.DataFormat = book.CreateDataFormat().GetFormat("m/d/yyyy");
			List<UltraGridColumn> columns = grid.VisibleColumns();
			int lines = 0;
			IRow line = sheet.CreateRow(lines++);
			for (int i = 0; i < columns.Count; i++)
				line.CreateCell(i).SetCellValue(columns[i].Header.Caption);
			foreach (UltraGridRow row in grid.Rows)
			{
				line = sheet.CreateRow(lines++);
				for (int i = 0; i < columns.Count; i++)
					SetValue(line.CreateCell(i), row.Cells[columns[i].Column.Index].Value, dateStyle);
			}
			using (FileStream file = File.Create(fileName))
				book.Write(file);
		}

		private static void SetValue(ICell cell, object value, ICellStyle dateStyle)
		{
			if (value == null || value is DBNull)
				return;
			TypeCode type = Type.GetTypeCode(value.GetType());
			if (type >= TypeCode.SByte && type <= TypeCode.Decimal)
				cell.SetCellValue(Convert.ToDouble(value));
			else if (type == TypeCode.Boolean)
				cell.SetCellValue((bool)value);
			else if (type == TypeCode.DateTime)
			{
				cell.SetCellValue((DateTime)value);
				cell.CellStyle = dateStyle;
			}
			else
				cell.SetCellValue(value.ToString());
		}
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	/// <summary>The three texts across the top of a printed page.</summary>
	public class HeaderFooter
	{
		public string TextLeft { get; set; }
		public string TextCenter { get; set; }
		public string TextRight { get; set; }
	}

	/// <summary>
	/// Prints a grid: the page header, then the visible columns' captions and the rows, over as
	/// many pages as they take. Columns share the page width in proportion to their widths.
	/// </summary>
	public class UltraGridPrintDocument : PrintDocument
	{
		private int nextRow;

		public UltraGridPrintDocument(IContainer container)
		{
			container.Add(this);
			Header = new HeaderFooter();
		}

		public UltraGrid Grid { get; set; }
		public HeaderFooter Header { get; private set; }

		protected override void OnBeginPrint(PrintEventArgs e)
		{
			base.OnBeginPrint(e);
			nextRow = 0;
		}

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Rectangle area = e.MarginBounds;
			Font font = Grid.Font;
			float height = font.GetHeight(e.Graphics) + 4;
			float y = area.Top;
			DrawText(e.Graphics, Header.TextLeft, font, area.Left, y, area.Width, height, StringAlignment.Near);
			DrawText(e.Graphics, Header.TextCenter, font, area.Left, y, area.Width, height, StringAlignment.Center);
			DrawText(e.Graphics, Header.TextRight, font, area.Left, y, area.Width, height, StringAlignment.Far);
			y += height * 2;

			List<UltraGridColumn> columns = Grid.VisibleColumns();
			float total = 0;
			foreach (UltraGridColumn column in columns)
				total += column.Width;
			using (Font bold = new Font(font, FontStyle.Bold))
				DrawLine(e.Graphics, columns, null, bold, area, y, height, total);
			y += height;
			e.Graphics.DrawLine(Pens.Black, area.Left, y, area.Right, y);
			for (; nextRow < Grid.Rows.Count && y + height <= area.Bottom; nextRow++, y += height)
				DrawLine(e.Graphics, columns, Grid.Rows[nextRow], font, area, y, height, total);
			e.HasMorePages = nextRow < Grid.Rows.Count;
		}

		/// <summary>One line of the table: the captions when row is null, else the row's texts.</summary>
		private static void DrawLine(Graphics graphics, List<UltraGridColumn> columns, UltraGridRow row, Font font, Rectangle area, float y, float height, float total)
		{
			float x = area.Left;
			foreach (UltraGridColumn column in columns)
			{
				float width = area.Width * column.Width / total;
				string text = row == null ? column.Header.Caption : row.Cells[column.Column.Index].Text;
				DrawText(graphics, text, font, x, y, width, height, StringAlignment.Near);
				x += width;
			}
		}

		private static void DrawText(Graphics graphics, string text, Font font, float x, float y, float width, float height, StringAlignment alignment)
		{
			using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap))
			{
				format.Alignment = alignment;
				format.Trimming = StringTrimming.EllipsisCharacter;
				graphics.DrawString(text ?? "", font, Brushes.Black, new RectangleF(x, y, width, height), format);
			}
		}
	}
}

namespace Infragistics.Win.Printing
{
	/// <summary>The print preview dialog, created with the form's components.</summary>
	public class UltraPrintPreviewDialog : PrintPreviewDialog
	{
		public UltraPrintPreviewDialog(IContainer container)
		{
			container.Add(this);
		}
	}
}
