using System;


namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Summary description for mmAbstractBusinessObject.
	/// </summary>

	public abstract class mmAbstractBusinessObject : mmBaseBusinessObject
	{

		// Private instance variables

		string _descriptionField = "";
		/// <summary>
		/// Starts as null, not an empty array, so callers must check for null before reading the
		/// list of description fields.
		/// </summary>
		string[] _descriptionFields = null;
		/// <summary>
		/// Defaults to null even though the designer default is an empty string, so an unset key
		/// reads as null.
		/// </summary>
		string _primaryKey = null;
		string[] _primaryKeys = null;



		// Public properties

		/// <summary>
		/// Description field
		/// </summary>
		[System.ComponentModel.Description("Description field"), 
			System.ComponentModel.Category("Data"), 
			System.ComponentModel.DefaultValue("")]
		public virtual string DescriptionField
		{
			get {return _descriptionField;}
			set {_descriptionField = value;}
		}

		/// <summary>
		/// Description fields associated with the table specified in TableName property
		/// </summary>
		[System.ComponentModel.Description("Description fields associated with the table specified in TableName property"), 
			System.ComponentModel.Category("Data"), 
			System.ComponentModel.DefaultValue("")]
		public virtual string[] DescriptionFields
		{
			get {return _descriptionFields;}
			set {_descriptionFields = value;}
		}


		/// <summary>
		/// Primary key field associated with the table specified in the TableName property.
		/// </summary>
		[System.ComponentModel.Description("Primary key field associated with the table specified in the TableName property."), 
			System.ComponentModel.Category("Data"), 
			System.ComponentModel.DefaultValue("")]
		public virtual string PrimaryKey
		{
			get {return _primaryKey;}
			set {_primaryKey = value;}
		}


		/// <summary>
		/// Has no designer attributes, unlike the single-key property, and starts as null until a
		/// subclass or caller sets it.
		/// </summary>
		public virtual string[] PrimaryKeys
		{
			get {return _primaryKeys;}
			set {_primaryKeys = value;}
		}
		

		public mmAbstractBusinessObject() : base()
		{
		}



		/// <summary>
		/// Method to cancel data entry.
		/// </summary>
		public virtual void Cancel()
		{
		}


		/// <summary>
		/// Method to delete a row from an object's table.
		/// </summary>
		/// <returns></returns>
		public virtual bool Delete()
		{
			// The default reports success without deleting anything; subclasses that own a table
			// must override this.
			return true;
		}


		/// <summary>
		/// Method to retrieve a value from the object's primary key field
		/// </summary>
		/// <returns></returns>
		public virtual object GetPrimaryKeyValue()
		{
			// Null here means no key value is available until a subclass overrides this.
			return null;
		}


		/// <summary>
		/// Method to retrieve a value from the object's primary key field
		/// </summary>
		/// <returns></returns>
		public virtual object[] GetPrimaryKeyValues()
		{
			// Returns null rather than an empty array, so callers must handle null.
			return null;
		}


		/// <summary>
		/// Method to retrieve a value from the object's Description field
		/// </summary>
		/// <returns></returns>
		public virtual string GetDescription()
		{
			// Returns null, not the empty string that DescriptionField defaults to.
			return null;
		}



		/// <summary>
		/// The default swallows the exception; nothing is logged or rethrown unless a subclass
		/// overrides this.
		/// </summary>
		public virtual void HandleException(System.Exception e)
		{
		}//HandleException


	}//class mmAbstractBusinessObject

}//namespace MiraLix.MM.Main.Business
