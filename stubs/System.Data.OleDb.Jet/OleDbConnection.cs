// Stand-in for System.Data.OleDb with the Jet 4.0 / ACE 12.0 providers, which are Windows parts:
// a connection to an Excel workbook (read with NPOI) or to a folder of text files, comma-separated
// or fixed-width with the widths that the folder's schema.ini gives, as Jet reads them.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb.Jet
{
	/// <summary>
	/// The connection string names the provider, the Extended Properties ('Excel 8.0;HDR=Yes;IMEX=1',
	/// 'Text;FMT=Delimited(,);HDR=No', 'Text;FMT=FixedLength;HDR=No') and the Data Source: the
	/// workbook, or the folder that holds the text file.
	/// </summary>
	public class OleDbConnection
	{
		private readonly string dataSource;
		private readonly string kind;
		private readonly Dictionary<string, string> properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		private IWorkbook workbook;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			// The path comes in Windows form.
			dataSource = ((string)builder["Data Source"]).Replace('\\', Path.DirectorySeparatorChar);
			string[] parts = ((string)builder["Extended Properties"]).Split(';');
			kind = parts[0].Trim();
			for (int i = 1; i < parts.Length; i++)
			{
				string[] pair = parts[i].Split(new char[] {'='}, 2);
				properties[pair[0].Trim()] = pair.Length > 1 ? pair[1].Trim() : "";
			}
		}

		private bool IsExcel
		{
			get { return kind.StartsWith("Excel", StringComparison.OrdinalIgnoreCase); }
		}

		private string Property(string name, string defaultValue)
		{
			string value;
			return properties.TryGetValue(name, out value) ? value : defaultValue;
		}

		public void Open()
		{
			if (IsExcel)
			{
				using (FileStream file = new FileStream(dataSource, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
					workbook = WorkbookFactory.Create(file);
			}
			else if (!Directory.Exists(dataSource))
				throw new DirectoryNotFoundException("'" + dataSource + "' is not a valid path.");
		}

		public void Close()
		{
			if (workbook != null)
				workbook.Close();
			workbook = null;
		}

		/// <summary>
		/// The tables of a workbook (OleDbSchemaGuid.Tables): its sheets, named as Jet names them
		/// ("Sheet1$"), in the workbook's order. Every sheet is of type TABLE.
		/// </summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			DataTable tables = new DataTable("Tables");
			tables.Columns.Add("TABLE_NAME");
			tables.Columns.Add("TABLE_TYPE");
			for (int i = 0; i < workbook.NumberOfSheets; i++)
				tables.Rows.Add(workbook.GetSheetName(i) + "$", "TABLE");
			return tables;
		}

		/// <summary>
		/// Reads a whole sheet or text file. With HDR=Yes (Jet's default) the first row names the
		/// columns; other columns, and all with HDR=No, are named F1, F2, ... A fixed-width file
		/// takes its column names from schema.ini. Empty values are null; sheet cells keep their
		/// type (number, date, text, yes/no), text files give text.
		/// </summary>
		internal DataTable Select(string table)
		{
			bool header = Property("HDR", "Yes").Equals("Yes", StringComparison.OrdinalIgnoreCase);
			List<string> names = new List<string>();
			List<object[]> rows;
			if (IsExcel)
				rows = ReadSheet(table);
			else if (Property("FMT", "Delimited").Equals("FixedLength", StringComparison.OrdinalIgnoreCase))
				rows = ReadFixedWidth(table, names, ref header);
			else
				rows = ReadDelimited(table);

			DataTable result = new DataTable("Table");
			int width = names.Count;
			foreach (object[] row in rows)
				width = Math.Max(width, row.Length);
			for (int i = 0; i < width; i++)
			{
				string name = "";
				if (i < names.Count)
					name = names[i];
				else if (header && rows.Count > 0 && i < rows[0].Length)
					name = Convert.ToString(rows[0][i]).Trim();
				result.Columns.Add(name.Length > 0 ? name : "F" + (i + 1), typeof(object));
			}
			for (int r = header ? 1 : 0; r < rows.Count; r++)
				result.Rows.Add(rows[r]);
			return result;
		}

		private List<object[]> ReadSheet(string table)
		{
			ISheet sheet = workbook.GetSheet(table.TrimEnd('$'));
			if (sheet == null)
				throw new ArgumentException("The workbook " + dataSource + " has no sheet '" + table + "'.");
			List<object[]> rows = new List<object[]>();
			for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				object[] values = new object[row == null ? 0 : Math.Max((int)row.LastCellNum, 0)];
				for (int c = 0; c < values.Length; c++)
					values[c] = CellValue(row.GetCell(c));
				rows.Add(values);
			}
			return rows;
		}

		private static object CellValue(ICell cell)
		{
			if (cell == null)
				return DBNull.Value;
			switch (cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType)
			{
				case CellType.Numeric:
					if (DateUtil.IsCellDateFormatted(cell))
						return cell.DateCellValue;
					return cell.NumericCellValue;
				case CellType.String:
					return Text(cell.StringCellValue);
				case CellType.Boolean:
					return cell.BooleanCellValue;
				default:
					return DBNull.Value;
			}
		}

		private static object Text(string value)
		{
			return value.Length > 0 ? (object)value : DBNull.Value;
		}

		/// <summary>
		/// Fields split at the delimiter of FMT=Delimited(x), a comma by default; a field in double
		/// quotes may hold the delimiter, and "" in it stands for one quote.
		/// </summary>
		private List<object[]> ReadDelimited(string table)
		{
			string format = Property("FMT", "Delimited");
			char delimiter = format.StartsWith("Delimited(", StringComparison.OrdinalIgnoreCase) && format.Length > 10 ? format[10] : ',';
			List<object[]> rows = new List<object[]>();
			foreach (string line in File.ReadAllLines(Path.Combine(dataSource, table)))
			{
				List<object> fields = new List<object>();
				StringBuilder field = new StringBuilder();
				bool quoted = false;
				for (int i = 0; i < line.Length; i++)
				{
					if (line[i] == '"' && quoted && i + 1 < line.Length && line[i + 1] == '"')
						field.Append(line[++i]);
					else if (line[i] == '"')
						quoted = !quoted;
					else if (line[i] == delimiter && !quoted)
					{
						fields.Add(Text(field.ToString()));
						field.Length = 0;
					}
					else
						field.Append(line[i]);
				}
				fields.Add(Text(field.ToString()));
				rows.Add(fields.ToArray());
			}
			return rows;
		}

		/// <summary>
		/// Jet reads a fixed-width file only with a schema.ini in its folder, whose section named
		/// after the file gives the columns in order ("Col1=AssetNo Text Width 6") and may say
		/// ColNameHeader=True|False, which then stands for HDR. Values are trimmed.
		/// </summary>
		private List<object[]> ReadFixedWidth(string table, List<string> names, ref bool header)
		{
			List<int> widths = new List<int>();
			string section = "";
			foreach (string ini in Directory.GetFiles(dataSource, "*.ini"))
			{
				if (!Path.GetFileName(ini).Equals("schema.ini", StringComparison.OrdinalIgnoreCase))
					continue;
				foreach (string line in File.ReadAllLines(ini))
				{
					string text = line.Trim();
					Match column = Regex.Match(text, @"^Col\d+\s*=\s*(""[^""]*""|\S+).*\bWidth\s+(\d+)", RegexOptions.IgnoreCase);
					if (text.StartsWith("["))
						section = text.Trim('[', ']');
					else if (!section.Equals(table, StringComparison.OrdinalIgnoreCase))
						continue;
					else if (column.Success)
					{
						names.Add(column.Groups[1].Value.Trim('"'));
						widths.Add(int.Parse(column.Groups[2].Value));
					}
					else if (text.StartsWith("ColNameHeader=", StringComparison.OrdinalIgnoreCase))
						header = text.Substring(14).Trim().Equals("True", StringComparison.OrdinalIgnoreCase);
				}
			}
			if (widths.Count == 0)
				throw new InvalidOperationException("The schema.ini in " + dataSource + " gives no column widths for " + table + ".");

			List<object[]> rows = new List<object[]>();
			foreach (string line in File.ReadAllLines(Path.Combine(dataSource, table)))
			{
				object[] values = new object[widths.Count];
				int start = 0;
				for (int i = 0; i < widths.Count; i++)
				{
					values[i] = Text(start < line.Length ? line.Substring(start, Math.Min(widths[i], line.Length - start)).Trim() : "");
					start += widths[i];
				}
				rows.Add(values);
			}
			return rows;
		}
	}

	/// <summary>
	/// The OLE DB schema rowsets asked for.
	/// </summary>
	public static class OleDbSchemaGuid
	{
		public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
	}
}
