using System;
using System.ComponentModel;
using System.Text;

namespace MiraLix.MM.Main
{
	/// <summary>
	/// String helpers shared by the framework and the application.
	/// </summary>
	public sealed class mmString
	{
		private mmString()
		{
		}

		/// <summary>
		/// True for null, an empty string or a string of blanks.
		/// </summary>
		public static bool Empty(string value)
		{
			return value == null || value.Trim().Length == 0;
		}

		/// <summary>
		/// True for null, DBNull, or a value whose text is empty or blank.
		/// </summary>
		public static bool Empty(object value)
		{
			return value == null || value == DBNull.Value || Empty(value.ToString());
		}

		/// <summary>
		/// The part after the last dot, e.g. "Sales" for "ALVERO.Briravel.Business.Sales".
		/// </summary>
		public static string JustExt(string value)
		{
			int pos = value.LastIndexOf('.');
			return pos < 0 ? "" : value.Substring(pos + 1);
		}

		/// <summary>
		/// The name without folder and without what follows its first dot, e.g. "file" for
		/// "c:\dir\file.txt" and "PKG" for "PKG.PROC".
		/// </summary>
		public static string JustStem(string value)
		{
			string name = JustFileName(value);
			int pos = name.IndexOf('.');
			return pos < 0 ? name : name.Substring(0, pos);
		}

		/// <summary>
		/// The folder part of a path, without the trailing backslash.
		/// </summary>
		public static string JustPath(string value)
		{
			int pos = value.LastIndexOfAny(new char[] {'\\', '/'});
			return pos < 0 ? "" : value.Substring(0, pos);
		}

		/// <summary>
		/// The file name part of a path, extension included.
		/// </summary>
		public static string JustFileName(string value)
		{
			int pos = value.LastIndexOfAny(new char[] {'\\', '/'});
			return pos < 0 ? value : value.Substring(pos + 1);
		}

		/// <summary>
		/// Adds a backslash to a folder name that does not end in one.
		/// </summary>
		public static string AddBackSlash(string value)
		{
			if (Empty(value) || value.EndsWith("\\") || value.EndsWith("/"))
				return value;
			return value + "\\";
		}

		/// <summary>
		/// Counts how often a character stands in a string.
		/// </summary>
		public static int Occurs(char character, string value)
		{
			int count = 0;
			foreach (char c in value)
			{
				if (c == character)
					count++;
			}
			return count;
		}

		/// <summary>
		/// Converts a string to the System type of the given short name (e.g. "Int32",
		/// "Decimal"); null when the value is missing or does not convert.
		/// </summary>
		public static object ConvertToType(string value, string typeName)
		{
			Type type = Type.GetType("System." + typeName);
			if (value == null || type == null)
				return null;
			try
			{
				return TypeDescriptor.GetConverter(type).ConvertFromInvariantString(value);
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// The display text of a bound value: nullText for a missing value, else the value
		/// formatted with the format string, or through the type converter.
		/// </summary>
		public static object GetText(object value, string nullText, string format, IFormatProvider formatInfo, TypeConverter typeConverter)
		{
			if (value == null || value == DBNull.Value)
				return nullText;
			if (value is IFormattable)
				return ((IFormattable)value).ToString(format, formatInfo);
			if (typeConverter != null)
				return typeConverter.ConvertToString(value);
			return value.ToString();
		}

		/// <summary>
		/// "FirstName" becomes "First Name".
		/// </summary>
		public static object InsertSpacesInPascalCasedString(string value)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < value.Length; i++)
			{
				if (i > 0 && char.IsUpper(value[i]) && !char.IsUpper(value[i - 1]))
					sb.Append(' ');
				sb.Append(value[i]);
			}
			return sb.ToString();
		}
	}
}
