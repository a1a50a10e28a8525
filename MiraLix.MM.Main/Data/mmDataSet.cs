using System;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Xml.Schema;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Data
{		
	///<summary>
	///mmDataSet extends System.Data.DataSet.  DataSet is the major object in ADO.Net
	///representing an in-memory cache of data retrieved from the system. 
	///</summary>	
	[Serializable]
	public class mmDataSet : DataSet
	{		
		///<summary>Returns an empty mmDataSet</summary>
		public mmDataSet() : base() {}	

		
		///<summary>
		///Returns an empty mmDataSet with an initialized DataSetName property value.
		///</summary>		
		public mmDataSet(string dataSetName)
		{
			DataSetName = dataSetName;
		}


		///<summary>
		///Handles the serialization duties fon mmDataSet when ASP is serializing/deserializing ViewState and converting it to a string
		///</summary>
		///<param name="info">Serialization info</param>
		///<param name="context">The streaming context</param>
		public mmDataSet(SerializationInfo info, StreamingContext context): base (info, context)
		{
		}


		///<summary>
		///Handles the serialization duties fon mmDataSet when ASP is serializing/deserializing ViewState and converting it to a string
		///</summary>
		///<param name="info">Serialization info</param>
		///<param name="context">The streaming context</param>
		///<param name="constructSchema">flag to constrind the schema of the DataSet created</param>
		public mmDataSet(SerializationInfo info, StreamingContext context, bool constructSchema): base(info, context, constructSchema)
		{
		}
		
		
		///<summary>Returns specified DataView from the specified Table</summary>		
		public virtual DataView GetDataView(string dataViewName, string tableName)
		{
			// "defaultview" in any case returns the table's DefaultView. Any other name is looked
			// up in the table's ExtendedProperties, where AddDataView stores views. An unknown
			// name returns null, and an unknown table name throws.
			if (dataViewName.ToLower() == "defaultview")
			{
				return Tables[tableName].DefaultView;
			}
			PropertyCollection Extended = Tables[tableName].ExtendedProperties;
			// The cast throws if something other than a DataView is stored under this name.
			return (DataView) Extended[dataViewName];

		}

		///<summary>Returns specified DataView from the the default DataTable (or optionally the specified DataTable Index)</summary>		
		public virtual DataView GetDataView(string dataViewName, int tableNum)
		{
			if (dataViewName.ToLower() == "defaultview")
			{
				return Tables[tableNum].DefaultView;
			}
			PropertyCollection Extended = Tables[tableNum].ExtendedProperties;
			return (DataView) Extended[dataViewName];

		}
	
		///<summary>Returns specified DataView from the default DataTable</summary>		
		public virtual DataView GetDataView(string dataViewName)
		{
			return GetDataView(dataViewName, 0);
		}

		///<summary>Adds a view to the specified table</summary>
		public virtual void AddDataView(DataView dv, string viewName, string tableName)
		{
			PropertyCollection Extended = Tables[tableName].ExtendedProperties;
			// The first view added under a name is kept, and later adds with the same name are
			// ignored.
			if (!Extended.Contains(viewName))
			{
				Extended.Add(viewName, dv);
			}
		}

		///<summary>Adds a view to the specified table number</summary>
		public virtual void AddDataView(DataView dv, string viewName, int tableNum)
		{		
			// The index is resolved to the table name, so views added by index and by name share
			// one store.
			AddDataView(dv, viewName, Tables[tableNum].TableName);
		}

		///<summary>Adds a view to the default table</summary>
		public virtual void AddDataView(DataView dv, string viewName)
		{		
			AddDataView(dv, viewName, 0);
		}	
	}
}
