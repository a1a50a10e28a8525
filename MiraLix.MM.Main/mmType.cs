/*
 * Converts values and type names between .NET, DbType and SQL forms, and decides when a value
 * counts as empty. The overloaded IsEmpty(object) dispatches on the runtime type to typed
 * overloads, and GetEmptyDataValue(Type) feeds the type's full name into the string overload that
 * GetNonNullableDbValue also uses. In the shown code, mmMessageManager calls IsEmpty and
 * ConvertToDbType to normalise a language key before looking up or saving messages. All members
 * are static and share no state.
 */
using System;
using System.Data;

namespace MiraLix.MM.Main
{
	public class mmType
	{		
		/// <summary>
		/// Picks a System.Convert call by dbType, so a bad input such as "abc" for Int32 throws the
		/// Convert exception, while "42" with DbType.Int32 returns a boxed 42.
		/// </summary>
		public static object ConvertToDbType(object objectValue, DbType dbType)
		{
			switch (dbType)
			{
				case DbType.Boolean:
					return Convert.ToBoolean(objectValue);
				
				case DbType.Byte:
					return Convert.ToByte(objectValue);
				
				case DbType.Currency:
					return Convert.ToDecimal(objectValue);
				
				case DbType.DateTime:
					return Convert.ToDateTime(objectValue);
				
				case DbType.Decimal:
					return Convert.ToDecimal(objectValue);
				
				case DbType.Double:
					return Convert.ToDouble(objectValue);
				
				// Guid yields the string form of the value, not a Guid instance.
				case DbType.Guid:
					return Convert.ToString(objectValue);
				
				case DbType.Int16:
					return Convert.ToInt16(objectValue);
				
				case DbType.Int32:
					return Convert.ToInt32(objectValue);
				
				case DbType.Int64:
					return Convert.ToInt64(objectValue);
				
				case DbType.SByte:
					return Convert.ToSByte(objectValue);
				
				case DbType.Single:
					return Convert.ToSingle(objectValue);
				
				case DbType.String:
					return objectValue.ToString();
				
				case DbType.UInt16:
					return Convert.ToUInt16(objectValue);
				
				case DbType.UInt32:
					return Convert.ToUInt32(objectValue);
				
				case DbType.UInt64:
					return Convert.ToUInt64(objectValue);
				
				// Any DbType not listed above, such as AnsiString or Binary, passes the value
				// through unchanged.
				default:
					return objectValue;
			}			
		}

		/// <summary>
		/// Matches the type name exactly and case-sensitively; a name with no branch, such as
		/// "Single", "Guid" or "int32", returns null rather than throwing, and "String" returns the
		/// value as given.
		/// </summary>
		public static object ConvertToType(object objectValue, string type)
		{
			if (type == "String")
			{
				return objectValue;
			}
			else if (type == "Int16")
			{
				return Convert.ToInt16(objectValue);
			}
			else if (type == "Int32")
			{
				return Convert.ToInt32(objectValue);
			}
			else if (type == "Int64")
			{
				return Convert.ToInt64(objectValue);
			}
			else if (type == "Byte")
			{
				return Convert.ToByte(objectValue);
			}				
			else if (type == "Decimal")
			{
				return Convert.ToDecimal(objectValue);
			}				
			else if (type == "Double")
			{
				return Convert.ToDouble(objectValue);
			}				
			else if (type == "Boolean")
			{
				return objectValue;
			}				
			else if (type == "DateTime")
			{
				return Convert.ToDateTime(objectValue);
			}
			else
			{				
				return null;
			}
		}			

		/// <summary>
		/// Builds type text for generated code. For example, "int" with nullable true in C# gives
		/// "int?", or "System.Int32?" with formalNotation; in VB it gives "Nullable(Of Integer)".
		/// </summary>
		public static string ConvertDbTypeStringToDotNetTypeString(string dbTypeString, bool nullable, mmDotNetLanguage language, bool formalNotation)
		{			
			// The "System." prefix is set before the lookup, so an unknown SQL name yields just
			// "System." or an empty string plus any nullable marker.
			string result = formalNotation ? "System." : "";
			// With a null name only the prefix and the nullable step below apply.
			if (dbTypeString != null)
			{
				switch (language)
				{
					case mmDotNetLanguage.CSharp:
						// Lower-casing lets "INT" or "NVarChar" match the lower-case cases.
						switch (dbTypeString.ToLower())
						{							
							case "bigint":
								result += "Int64";
								break;
								
							case "binary":
							case "image":
							case "timestamp":
							case "varbinary":
								// Byte arrays are reference types, so nullable is cleared and no
								// "?" is added later.
								result += "Byte[]";
								nullable = false;
								break;
							
							case "bit":
								// Only some cases have a separate keyword form; names like Int64,
								// DateTime, Single, Int16 and Guid read the same either way, so
								// "bigint" informally is just "Int64".
								result += formalNotation ? "Boolean" : "bool";
								break;
							
							case "char":
							case "nchar":
							case "ntext":
							case "nvarchar":
							case "text":
							case "varchar":
								result += formalNotation ? "String" : "string";
								nullable = false;
								break;

							case "datetime":
							case "smalldatetime":
								result += "DateTime";
								break;
							
							case "decimal":
							case "numeric":
							case "smallmoney":
							case "money":
								result += formalNotation ? "Decimal" : "decimal";
								break;
							
							case "float":
								result += formalNotation ? "Double" : "double";
								break;
							
							case "int":
								result += formalNotation ? "Int32" : "int";
								break;
							
							case "real":
								result += "Single";
								break;
							
							case "smallint":
								result += "Int16";
								break;
							
							case "sql_variant":
								result += formalNotation ? "Object" : "object";
								nullable = false;
								break;
							
							case "tinyint":
								result += formalNotation ? "Byte" : "byte";
								break;
							
							case "uniqueidentifier":
								result += "Guid";
								break;
							
							case "xml":
								result += "Xml";
								break;
							
							default:
								break;
						}
						break;
					
					case mmDotNetLanguage.VB:
						switch (dbTypeString.ToLower())
						{							
							case "bigint":
								result += "Int64";
								break;
								
							case "binary":
							case "image":
							case "timestamp":
							case "varbinary":
								result += "Byte()";
								nullable = false;
								break;
							
							case "bit":
								result += "Boolean";
								break;
							
							case "char":
							case "nchar":
							case "ntext":
							case "nvarchar":
							case "text":
							case "varchar":
								result += "String";
								nullable = false;
								break;

							case "datetime":
							case "smalldatetime":
								result += "DateTime";
								break;
							
							case "decimal":
							case "numeric":
							case "smallmoney":
							case "money":
								result += "Decimal";
								break;
							
							case "float":
								result += "Double";
								break;
							
							case "int":
								result += formalNotation ? "Int32" : "Integer";
								break;
							
							case "real":
								result += "Single";
								break;
							
							case "smallint":
								result += "Int16";
								break;
							
							case "sql_variant":
								result += "Object";
								nullable = false;
								break;
							
							case "tinyint":
								result += "Byte";
								break;
							
							case "uniqueidentifier":
								result += "Guid";
								break;
							
							case "xml":
								result += "Xml";
								break;
							
							default:								
								break;
						}
						break;
				}
			}
			// Runs after the lookup so it sees nullable as possibly cleared by a reference-type
			// case.
			switch (language)
			{				
				case mmDotNetLanguage.CSharp:
					if (nullable)
					{
						result += "?";
					}
					break;
				
				case mmDotNetLanguage.VB:
					if (nullable)
					{
						// Wraps the whole text including any prefix, e.g. "Nullable(Of
						// System.Int32)".
						result = "Nullable(Of " + result + ")";
					}
					break;
			}			
			return result;
		}
		
		/// <summary>
		/// Converts a .Net Formal Type to the "uninformal" version (FOO vs System.FOO).  
		/// The primary benefit of this method is that it ensures that value types represented
		/// as reference types (such as System.Integer) are converted to a value type 
		/// (such as integer).
		/// </summary>
		public static string ConvertToInformalType(string formalType, bool nullable, mmDotNetLanguage language)
		{			
			// Matching below is against the text returned by mmString.JustExt, not the raw
			// formalType.
			formalType = mmString.JustExt(formalType);
			string result = formalType;			
			
			switch (language)
			{				
				case mmDotNetLanguage.CSharp:
					// Only these names change in C#; others such as "Int64" or "DateTime" keep
					// their text and still get "?" when nullable.
					switch (formalType)
					{							
						case "Byte[]":
							nullable = false;
							break;

						case "Byte":
							break;

						case "Boolean":
							result = "bool";
							break;

						case "Decimal":
							result = "decimal";
							break;

						case "Double":
							result = "double";
							break;
							
						case "Int32":
							result = "int";
							break;
							
						case "String":
							result = "string";
							nullable = false;
							break;

						case "Object":
							result = "object";
							nullable = false;
							break;
							
						default:
							break;
					}
					if (nullable)
					{
						result += "?";
					}
					break;
				
				case mmDotNetLanguage.VB:
					switch (formalType)
					{
						// VB writes the byte array type as "[Byte]", and String and Object are
						// reference types, so none of these three are wrapped in Nullable(Of ...).
						case "Byte[]":
							result = "[Byte]";
							nullable = false;
							break;
						
						case "String":
						case "Object":
							nullable = false;
							break;
					}
					if (nullable)
					{
						result = "Nullable(Of " + result + ")";
					}
					break;

				// For any other language the reduced name is returned with no nullable handling.
				default:
					break;
			}

			
			return result;
		}
		#region IsEmpty methods
		
		/// <summary>
		/// Falls back to a null test for types not listed, so a boxed Byte or any class instance is
		/// never empty unless it is null. A language key of 0 or null is empty here, which makes
		/// mmMessageManager.GetMessage use language 1.
		/// </summary>
		public static bool IsEmpty(object value)
		{
			if (value is System.String)
			{
				return IsEmpty((System.String)value);
			}
			else if (value is System.Int16)
			{
				return IsEmpty((System.Int16)value);
			}
			else if (value is System.Int32)
			{
				return IsEmpty((System.Int32)value);
			}
			else if (value is System.Int64)
			{
				return IsEmpty((System.Int64)value);
			}
			else if (value is System.Double)
			{
				return IsEmpty((System.Double)value);
			}
			else if (value is System.Decimal)
			{
				return IsEmpty((System.Decimal)value);
			}
			else if (value is System.Single)
			{
				return IsEmpty((System.Single)value);
			}
			else if (value is System.DateTime)
			{
				return IsEmpty((System.DateTime)value);
			}
			else if (value is System.Boolean)
			{
				return IsEmpty((System.Boolean)value);
			}
			else if (value is System.Char)
			{
				return IsEmpty((System.Char)value);
			}
			else
			{
				return value == null;
			}
		}

		/// <summary>
		/// A Boolean is never empty, so false counts as a real value.
		/// </summary>
		public static bool IsEmpty(System.Boolean value)
		{
			return false;
		}
		
		public static bool IsEmpty(System.Char value)
		{
			// Whitespace characters such as a space or tab count as empty.
			return value.ToString().Trim() == "";
		}
		
		public static bool IsEmpty(System.Decimal value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.Single value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.Double value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.Int16 value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.Int32 value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.Int64 value)
		{
			return value == 0;
		}
		
		public static bool IsEmpty(System.String value)
		{
			return mmString.Empty(value);
		}
				
		public static bool IsEmpty(System.DateTime value)
		{
			// Compares only the date part, so DateTime.MinValue with any time of day still counts
			// as empty.
			return value.Date == DateTime.MinValue;
		}
		
		public static bool IsEmpty(Guid value)
		{
			return value == Guid.Empty;
		}
		#endregion

		/// <summary>
		/// Returns the zero or default value for a type name, e.g. "Int32" gives a boxed 0,
		/// "String" gives "" and "DateTime" gives DateTime.MinValue; unlisted names such as "Char"
		/// or "Byte[]" give null.
		/// </summary>
		public static object GetEmptyDataValue(string dataType)
		{
			object result = null;
			// The prefix test is case-sensitive, so "system.Int32" is not reduced and matches no
			// case.
			if (dataType.StartsWith("System."))
			{
				dataType = mmString.JustExt(dataType);
			}
			switch (dataType)
			{
				case "Byte":
					result = new byte();
					break;
				
				case "Int16":
					result = new short();
					break;
				
				case "Int32":
					result = new System.Int32();
					break;
				
				case "Int64":
					result = new Int64();
					break;
				
				case "Decimal":
					result = new Decimal();
					break;
				
				case "Double":
					result = new Double();
					break;
				
				case "Single":
					result = new Single();
					break;
				
				case "Guid":
					result = System.Guid.Empty;
					break;
				
				case "String":
					result = "";
					break;
				
				case "Boolean":
					result = false;
					break;
				
				case "DateTime":
					result = System.DateTime.MinValue;
					break;
			}
			return result;
		}		
		
		public static object GetEmptyDataValue(System.Type type)
		{
			// Type.ToString gives the full name, such as "System.Int32", so this relies on the
			// prefix branch of the string overload.
			string TypeName = type.ToString();
			return GetEmptyDataValue(TypeName);
		}
		
		/// <summary>
		/// Replaces DBNull with the empty value of dataType, so DBNull with "Int32" becomes 0;
		/// every other value, null included, is returned as is.
		/// </summary>
		public static object GetNonNullableDbValue(object value, string dataType)
		{
			return (ReferenceEquals(value, System.DBNull.Value)) ? GetEmptyDataValue(dataType) : value;
		}		
		/// <summary>
		/// GetNullableDbValue and SetNullableDbValue are inverses: one maps DBNull to null when
		/// reading, the other maps null to DBNull when writing.
		/// </summary>
		public static object GetNullableDbValue(object value)
		{
			return (ReferenceEquals(value, System.DBNull.Value)) ? null : value;
		}		
		public static object SetNullableDbValue(object value)
		{
			return (value == null) ? System.DBNull.Value : value;
		}			
	}
}
