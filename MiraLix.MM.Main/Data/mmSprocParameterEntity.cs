/*
 * Holds the description of one stored procedure parameter (schema, package, name, data type,
 * direction flag, length, precision and scale) and exposes each value as a property. Every
 * property works in two modes: when the inherited Row is set, reads and writes go to a column of
 * that row, and when Row is null they use a private backing field. Setters always update the
 * backing field as well, so values set through the properties stay available if the entity is
 * later used without a row.
 */
using System;

using MiraLix.MM.Main.Business;


namespace MiraLix.MM.Main.Data
{
	/// <summary>
	/// Oracle Sproc Parameter Biz Entity
	/// </summary>
	[Serializable]
	public class mmSprocParameterEntity : mmBusinessEntity
	{
		#region Member Fields

		/// <summary>
		/// Backing fields are read only while Row is null; while a row is attached they just mirror
		/// the last value assigned through the property, not values loaded into the row.
		/// </summary>
		private string _schema;
		private string _package;
		private string _parameterName;
		private string _columnName;
		private int _id;
		private string _dataType;
		private string _isOutputParameter;
		private decimal? _length;
		private int? _numericPrecision;
		private int? _numericScale;

		#endregion


		#region Properties

		///<summary>
		/// Schema Property
		///</summary>
		public string Schema
		{
			// Writes go to the row first and then to the field, so both copies hold the same value
			// after any assignment.
			set 
			{
				if(Row != null)
					Row["STOREDPROCEDURE_SCHEMA"] = mmType.SetNullableDbValue(value);

				_schema = value;
			}
			get 
			{ 
				// A non-null Row always wins, so a value stored only in _schema is hidden once a
				// row is attached.
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["STOREDPROCEDURE_SCHEMA"]);
				else
					return _schema;
			}
		}


		///<summary>
		/// Package Property
		///</summary>
		public string Package
		{
			set 
			{
				if(Row != null)
					Row["PACKAGE_NAME"] = mmType.SetNullableDbValue(value);

				_package = value;
			}
			get 
			{ 
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["PACKAGE_NAME"]);
				else
					return _package;
			}
		}


		///<summary>
		/// ParameterName Property
		///</summary>
		public string ParameterName
		{
			set 
			{
				if(Row != null)
					Row["NAME"] = mmType.SetNullableDbValue(value);

				_parameterName = value;
			}
			get 
			{ 
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["NAME"]);
				else
					return _parameterName;
			}
		}


		///<summary>
		/// ColumnName Property
		///</summary>
		public string ColumnName
		{
			set 
			{
				// ColumnName is bound to the STOREDPROCEDURE_NAME column, not to a column named
				// after the property.
				if(Row != null)
					Row["STOREDPROCEDURE_NAME"] = mmType.SetNullableDbValue(value);

				_columnName = value;
			}
			get 
			{ 
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["STOREDPROCEDURE_NAME"]);
				else
					return _columnName;
			}
		}


		///<summary>
		/// ID Property
		///</summary>
		public int ID
		{
			set 
			{
				// Unlike the other setters, ID stores the plain int without passing it through
				// mmType.SetNullableDbValue.
				if(Row != null)
					Row["ID"] = value;

				_id = value;
			}
			get 
			{ 
				// The type name passed here tells the helper which non-null type to produce, and
				// the result is unboxed straight to int.
				if(Row != null)
					return (int)mmType.GetNonNullableDbValue(Row["ID"], "System.Int32");
				else
					return _id;
			}
		}


		///<summary>
		/// DataType Property
		///</summary>
		public string DataType
		{
			set 
			{
				if(Row != null)
					Row["DATATYPE"] = mmType.SetNullableDbValue(value);

				_dataType = value;
			}
			get 
			{ 
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["DATATYPE"]);
				else
					return _dataType;
			}
		}


		///<summary>
		/// IsOutputParameter Property
		///</summary>
		public string IsOutputParameter
		{
			set 
			{
				// The output-parameter flag is kept as a string, not a bool, in both the row and
				// the field.
				if(Row != null)
					Row["IsOutputParameter"] = mmType.SetNullableDbValue(value);

				_isOutputParameter = value;
			}
			get 
			{ 
				if(Row != null)
					return (string)mmType.GetNullableDbValue(Row["IsOutputParameter"]);
				else
					return _isOutputParameter;
			}
		}


		///<summary>
		/// Length Property
		///</summary>
		public decimal? Length
		{
			set 
			{
				if(Row != null)
					Row["Length"] = mmType.SetNullableDbValue(value);

				_length = value;
			}
			get 
			{ 
				// Unboxing to decimal? only succeeds if the helper returns null or a boxed
				// decimal; any other numeric type in the Length column throws
				// InvalidCastException.
				if(Row != null)
					return (decimal?)mmType.GetNullableDbValue(Row["Length"]);
				else
					return _length;
			}
		}


		///<summary>
		/// NumericPrecision Property
		///</summary>
		public int? NumericPrecision
		{
			set 
			{
				if(Row != null)
					Row["NumericPrecision"] = mmType.SetNullableDbValue(value);

				_numericPrecision = value;
			}
			get 
			{ 
				// The same unboxing rule applies here: the helper's result must be null or a boxed
				// int, which also holds for NumericScale below.
				if(Row != null)
					return (int?)mmType.GetNullableDbValue(Row["NumericPrecision"]);
				else
					return _numericPrecision;
			}
		}


		///<summary>
		/// NumericScale Property
		///</summary>
        public int? NumericScale
		{
			set 
			{
				if(Row != null)
					Row["NumericScale"] = mmType.SetNullableDbValue(value);

				_numericScale = value;
			}
			get 
			{ 
				if(Row != null)
					return (int?)mmType.GetNullableDbValue(Row["NumericScale"]);
				else
					return _numericScale;
			}
		}

		#endregion
	}
}
