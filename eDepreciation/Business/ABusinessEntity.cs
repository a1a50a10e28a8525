using System;
using System.Data;
using MiraLix.MM.Main.Business;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Base of the program's entities: typed reads and writes of the columns of the entity's row,
	/// which is the current DataRow of its business object. With no row, values read as null (or
	/// "") and writes are dropped.
	/// </summary>
	[Serializable]
	public class ABusinessEntity : mmBusinessEntity
	{
		/// <summary>
		/// The column's value, or null when it holds DBNull.
		/// </summary>
		protected T? GetValue<T>(string column) where T : struct
		{
			object value = Row == null ? DBNull.Value : Row[column];
			if (value == null || value == DBNull.Value)
			{
				return null;
			}
			return (T)Convert.ChangeType(value, typeof(T));
		}

		/// <summary>
		/// The column's text; DBNull reads as "".
		/// </summary>
		protected string GetString(string column)
		{
			return Row == null ? "" : Row[column].ToString();
		}

		/// <summary>
		/// Writes the value into the row; null is stored as DBNull.
		/// </summary>
		protected void SetValue(string column, object value)
		{
			if (Row != null)
			{
				Row[column] = value ?? DBNull.Value;
			}
		}
	}
}
