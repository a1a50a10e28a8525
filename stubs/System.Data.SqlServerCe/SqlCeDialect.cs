// Stand-in for System.Data.SqlServerCe (SQL Server Compact): hands the work on to SQLite
// through Mono.Data.Sqlite.
using System.Text.RegularExpressions;

namespace System.Data.SqlServerCe
{
	/// <summary>
	/// Rewrites the T-SQL forms the program's SQL uses into SQLite's. [Brackets] and @names need
	/// nothing, SQLite takes them as they are.
	/// </summary>
	internal static class SqlCeDialect
	{
		private const RegexOptions NoCase = RegexOptions.IgnoreCase;

		// A string literal, with '' inside; the optional + on either side joins strings in T-SQL.
		private static readonly Regex concat = new Regex(@"(\+\s*)?('(?:[^']|'')*')(\s*\+)?");
		private static readonly Regex identity = new Regex(@"@@IDENTITY\b|\bSCOPE_IDENTITY\(\s*\)", NoCase);
		private static readonly Regex tables = new Regex(@"\bINFORMATION_SCHEMA\.TABLES\b", NoCase);
		private static readonly Regex columns = new Regex(@"\bINFORMATION_SCHEMA\.COLUMNS\b", NoCase);
		private static readonly Regex usDate = new Regex(@"^'(\d{1,2})/(\d{1,2})/(\d{4})'$");
		private static readonly Regex unionBracket = new Regex(@"\bUNION(\s+ALL)?\s*\((?=\s*SELECT\b)", NoCase);

		private const string tablesView = "(SELECT name AS table_name, 'TABLE' AS table_type FROM sqlite_master"
			+ " WHERE type = 'table' AND name NOT LIKE 'sqlite%')";
		// The pragma's columns are given as expressions: Mono.Data.Sqlite cannot look up their origin.
		private const string columnsView = "(SELECT m.name AS table_name, '' || p.name AS column_name, '' || p.type AS data_type,"
			+ " p.cid + 1 AS ordinal_position FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type = 'table')";

		internal static string Translate(string sql)
		{
			// Literals are matched left to right, so a quote is never taken for an opening one
			// when it closes a literal.
			sql = concat.Replace(sql, m => (m.Groups[1].Success ? "|| " : "") + DateLiteral(m.Groups[2].Value) + (m.Groups[3].Success ? " ||" : ""));
			sql = identity.Replace(sql, "last_insert_rowid()");
			sql = tables.Replace(sql, tablesView);
			sql = columns.Replace(sql, columnsView);
			return UnbracketUnion(sql);
		}

		/// <summary>
		/// SQL Server reads '12/31/2024' as a date where it meets a date column; SQLite compares
		/// text, and keeps dates as "2024-12-31 00:00:00", so such a literal is written that way.
		/// </summary>
		private static string DateLiteral(string literal)
		{
			Match m = usDate.Match(literal);
			if (!m.Success)
				return literal;
			return "'" + m.Groups[3].Value + "-" + m.Groups[1].Value.PadLeft(2, '0') + "-" + m.Groups[2].Value.PadLeft(2, '0') + " 00:00:00'";
		}

		/// <summary>
		/// "... UNION ALL (SELECT ...) ORDER BY x": SQLite takes no brackets round a SELECT of a
		/// compound, so the bracket pair goes.
		/// </summary>
		private static string UnbracketUnion(string sql)
		{
			Match m;
			while ((m = unionBracket.Match(sql)).Success)
			{
				int open = m.Index + m.Length - 1, depth = 0, i;
				for (i = open; i < sql.Length; i++)
				{
					if (sql[i] == '\'') i = sql.IndexOf('\'', i + 1);
					if (i < 0) return sql;
					if (sql[i] == '(') depth++;
					else if (sql[i] == ')' && --depth == 0) break;
				}
				if (i >= sql.Length) return sql;
				sql = sql.Substring(0, open) + " " + sql.Substring(open + 1, i - open - 1) + " " + sql.Substring(i + 1);
			}
			return sql;
		}
	}
}
