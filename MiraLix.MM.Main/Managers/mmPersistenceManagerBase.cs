using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Managers
{
	/// <summary>A generic persistence manager for multiple data access sources
	/// </summary>
	public abstract class mmPersistenceManagerBase
	{
		/// <summary>
		/// This stays empty when the single-source constructor is used, so any key other than the
		/// one passed there is rejected by GetPersistenceObject as invalid.
		/// </summary>
		protected NameValueCollection PersistenceConfig = new NameValueCollection();
		/// <summary>
		/// This is keyed by persistence key and holds each persistence object once created. Later
		/// lookups for the same key reuse that entry.
		/// </summary>
		public Hashtable PersistenceObjects = new Hashtable();
		protected int PersistenceCount = 0;
		protected string SinglePersistenceKey;

		/// <summary>Create a persistence object that is aware of a specific data access
		/// object using the common properties abstracted in the mmPersistenceArgs
		/// class.</summary>
		/// <remarks>This method must be overridden as it is data access object
		/// specific.</remarks>
		/// <param name="persistArgs">A properties container that defines the mapping of
		/// classes to table, the data source, and connection settings.</param>
		/// <returns>The fully instantiated persistence object.</returns>
		protected abstract mmPersistenceBase CreatePersistenceObject(mmPersistenceArgs persistArgs);
		
		/// <summary>Constructor for unknown number of data sources.</summary>
		public mmPersistenceManagerBase()
		{
			// determine the number of persistence objects
			PersistenceCount = CountPersistenceObjects();
		}
		
		/// <summary>Constructor with only one data source.</summary>
		public mmPersistenceManagerBase(string persistenceKey, string mappingFile, mmDataSourceType dataSourceType, 
			string connectionString)
		{
			// load up persistence args and create persistence object
			mmPersistenceArgs persistenceArgs = new mmPersistenceArgs(persistenceKey, mappingFile, dataSourceType, connectionString);
			// CreatePersistenceObject is abstract and is called during base construction, before
			// the derived constructor body runs, so the override cannot depend on fields that body
			// assigns.
			PersistenceObjects.Add(persistenceKey, CreatePersistenceObject(persistenceArgs));
			// note that we have one persistence class here
			PersistenceCount = 1;
			// save the key for the user - they should not have to pass in the key when
			// the persist manager has a single data source, but approach with caution
			SinglePersistenceKey = persistenceKey;
		}
		
		/// <summary>
		/// The persistence object is looked up before Canceling is raised, so an invalid key throws
		/// before any observer is notified. State is reset to Unchanged before Canceled fires, so
		/// Canceled handlers see the reset state.
		/// </summary>
		public virtual void Cancel(mmBaseBusinessObject businessObject)
		{			
			// send state change 
			mmPersistenceBase persistObj = GetPersistenceObject(businessObject.PersistenceKey);
			
			// just to play it safe
			this.OnStateChange(businessObject, mmBusinessState.Canceling, null);
			// persistence object will handle it from here
			persistObj.Cancel(businessObject);
			
			// change the state of the object to unchanged
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}

			// just to play it safe
			this.OnStateChange(businessObject, mmBusinessState.Canceled, null);
		}

        public virtual System.Data.DataSet GetDataSet(string persistenceKey, Type objectType, string queryString)
        {
            mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
            return persistObj.GetDataSet(objectType, queryString);
        }

        public virtual System.Data.DataSet GetDataSet(Type objectType, string queryString)
        {
            return GetDataSet(null, objectType, queryString);
        }

		
		/// <summary>Retrieves object preconfigured with the specified persistence key.</summary>
		/// <param name="persistenceKey">A unique identifier used in the application 
		/// configuration file</param>
		/// <param name="objectType">The type of the desired object</param>
		/// <param name="id">The objects unique identifier</param>
		/// <returns>An instance of objectType with object state set to unchanged as well as
		/// the state tracker in the mmBusinessObject base class.</returns>
		public virtual mmBaseBusinessObject GetObject(string persistenceKey, Type objectType, object id)
		{
			// must get persistence instance based on persistence key
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);

			// now get the object
			mmBaseBusinessObject businessObject = persistObj.GetObject(objectType, id);
			// A fetched entity always leaves here as Unchanged, whatever state the persistence
			// object gave it.
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}
			
			return businessObject;
		}

		/// <summary>Retrieves object preconfigured with the specified persistence key.</summary>
		/// <param name="persistenceKey">A unique identifier used in the application 
		/// configuration file</param>
		/// <param name="objectType">The type of the desired object</param>
		/// <param name="oPath">The objects unique identifier</param>
		/// <returns>An instance of objectType with object state set to unchanged as well as
		/// the state tracker in the mmBusinessObject base class.</returns>
		public virtual mmBaseBusinessObject GetObject(string persistenceKey, Type objectType, string oPath)
		{
			// must get persistence instance based on persistence key
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			
			// now get the object
			mmBaseBusinessObject businessObject = persistObj.GetObject(objectType, oPath);
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}
			
			return businessObject;
		}

		/// <summary>Derived class overrides for convenience with internaly defined persistence objects</summary>
		public virtual mmBaseBusinessObject GetObject(Type objectType, object id)
		{
			// A null key selects the default persistence object. That works only when a single key
			// is known; otherwise GetPersistenceObject throws.
			return GetObject(null, objectType, id);
		}

		public virtual mmBaseBusinessObject GetObject(Type objectType, string oPath)
		{
			return GetObject(null, objectType, oPath);
		}

		/// <summary>Retrieves object preconfigured with the specified persistence key
		/// and responds to the mmProxyStateChange event in the persistence object</summary>
		/// <param name="persistenceKey">A unique identifier used in the application 
		/// configuration file</param>
		/// <param name="objectType">The type of the desired object</param>
		/// <param name="id">The objects unique identifier</param>
		/// <param name="proxyContext">The parameter sent to the event receipient</param>
		/// <returns>An instance of objectType with object state set to unchanged as well as
		/// the state tracker in the mmBusinessObject base class.</returns>
		public virtual mmBaseBusinessObject GetObject(string persistenceKey, Type objectType, object id, object proxyContext)
		{
			// must get persistence instance based on persistence key
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			
			// notify observers that fetch is happening
			this.OnStateChange(null, mmBusinessState.Retrieving, proxyContext);

			// now get the object
			mmBaseBusinessObject businessObject = persistObj.GetObject(objectType, id);
			
			// notify observers that fetch is complete
			this.OnStateChange(businessObject, mmBusinessState.Retrieved, proxyContext);

			// Retrieving was raised with a null object because nothing had been fetched yet.
			// Retrieved is raised before State is set, so its handlers see the state the
			// persistence object left, not Unchanged.
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}
			
			return businessObject;
		}
		
		/// <summary>Derived class overrides for convenience with internally defined persistence objects
		/// and mmProxyStateChange event</summary>
		public virtual mmBaseBusinessObject GetObject(Type objectType, object id, object proxyContext)
		{
			return GetObject(null, objectType, id, proxyContext);
		}

		public virtual object GetObjectKey(mmBaseBusinessObject businessObject)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(businessObject.PersistenceKey);
			return persistObj.GetObjectKey(businessObject);
		}
		
		public virtual mmObjectReaderBase GetObjectReader(string persistenceKey, Type objectType, string queryString)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			return persistObj.GetObjectReader(objectType, queryString);
		}
		
		public virtual mmObjectReaderBase GetObjectReader(Type objectType, string queryString)
		{
			return GetObjectReader(null, objectType, queryString);
		}
		
		public virtual mmObjectSetBase GetObjectSet(string persistenceKey, Type objectType, string queryString)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			return persistObj.GetObjectSet(objectType, queryString);
		}
		
		public virtual mmObjectSetBase GetObjectSet(Type objectType, string queryString)
		{
			return GetObjectSet(null, objectType, queryString);
		}
		
		public virtual mmEntityBusinessState GetObjectState(mmBaseBusinessObject businessObject)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(businessObject.PersistenceKey);
			return persistObj.GetObjectState(businessObject);
		}
		
		/// <summary>Retrieves the default persistence object.</summary>
		public virtual mmPersistenceBase GetPersistenceObject()
		{
			return GetPersistenceObject(null);
		}
		
		/// <summary>Retrieves persistence object based on key specified.</summary>
		public virtual mmPersistenceBase GetPersistenceObject(string persistenceKey)
		{			
			mmPersistenceBase persistObj = null;
			
			// if key is empty, can only use default object
			if (mmString.Empty(persistenceKey))
			{
				// getting default object without a key
				if (PersistenceCount > 1 || (PersistenceCount == 1 && mmString.Empty(SinglePersistenceKey)))
					// if they don't pass in a key and we're not sure which instance they want to 
					// use, then throw an exception
					throw new System.Exception("You must specify a persistence key when using multiple persistence objects");
				
				// An empty key resolves to the single recorded key. With more than one configured
				// source, or one source with no recorded key, the exception above is raised
				// instead.
				persistenceKey = SinglePersistenceKey;
			}
			
			// if we already have the object, return it
			if (PersistenceObjects.ContainsKey(persistenceKey))
			{
				persistObj = (mmPersistenceBase)PersistenceObjects[persistenceKey];
			}
			else
			{
				// builds a new one
				if (PersistenceConfig[persistenceKey + @"\MappingFile"] != null)
				{
					// load settings into persistence args and call create object method
					
					mmPersistenceArgs persistenceArgs = new mmPersistenceArgs();
					// A key not loaded yet is built on demand from the "<key>\MappingFile",
					// "<key>\Connection" and "<key>\DataSourceType" entries. The MappingFile entry
					// must exist, or the key is rejected below.
					persistenceArgs.PersistenceKey = persistenceKey;
					persistenceArgs.MappingFile = PersistenceConfig[persistenceKey + @"\MappingFile"];
					persistenceArgs.ConnectionString = PersistenceConfig[persistenceKey + @"\Connection"];
					string stringValue = PersistenceConfig[persistenceKey + @"\DataSourceType"];
					persistenceArgs.DataSourceType = ConvertDataSourceType(stringValue);
					
					// instantiate with persistence args
					persistObj = CreatePersistenceObject(persistenceArgs);
					
					// The new object is cached, so later calls for this key return the same
					// instance instead of creating another.
					PersistenceObjects.Add(persistenceKey, persistObj);
				}
				else
				{
					throw new System.Exception("Invalid persistence key: " + persistenceKey);
				}
			}
			
			return persistObj;
		}

		protected virtual mmDataSourceType ConvertDataSourceType(string dataSourceType)
		{
			mmDataSourceType typedDataSourceType;
			// Matching ignores case. Any unrecognised name falls back to MsSql rather than
			// failing.
			switch (dataSourceType.ToLower())
			{
				case "access":
					typedDataSourceType = mmDataSourceType.Access;
					break;
				case "mssql":
					typedDataSourceType = mmDataSourceType.MsSql;
					break;
				case "odbc":
					typedDataSourceType = mmDataSourceType.Odbc;
					break;
				case "oledb":
					typedDataSourceType = mmDataSourceType.OleDb;
					break;
				case "oracle":
					typedDataSourceType = mmDataSourceType.Oracle;
					break;
				default:
					typedDataSourceType = mmDataSourceType.MsSql;
					break;
			}
			return typedDataSourceType;
		}
		
		/// <summary>
		/// This runs from the parameterless base constructor, before any derived constructor body,
		/// so an override must not rely on state the derived class sets. It loads the "persistence"
		/// section into PersistenceConfig and returns the number of distinct keys.
		/// SinglePersistenceKey is set only when that number is 1.
		/// </summary>
		protected virtual int CountPersistenceObjects()
		{
			// load up persistence configuration
			PersistenceConfig = mmAppBase.BusinessSettingsMgr.GetSection("persistence");

			ArrayList keyArray = new ArrayList();
			string objectType = string.Empty;
			foreach (string persistValue in PersistenceConfig.Keys)
			{
				// Only entries ending in "\MappingFile" count as a data source. An entry with more
				// than one backslash loses its leading segment, so "A\Orders\MappingFile" and
				// "B\Orders\MappingFile" both reduce to "Orders\MappingFile" and count once.
				if (persistValue.EndsWith(@"\MappingFile"))
				{
					// also single persistence key will not have the object type at the beginning
					if (mmString.Occurs('\\', persistValue) > 1)
						// 1 extra delimeter character because of object type fetching to include
						objectType = persistValue.Substring(persistValue.IndexOf('\\') + 1);
					else
						objectType = persistValue;
					
					if (!keyArray.Contains(objectType))
					{
						// key array keeps track of what keys we've seen so far
						keyArray.Add(objectType);
					}
				}
			}
			// if there is only one key, it's the key that they'll want to use from Doc mgr
			if (keyArray.Count == 1)
			{
				string[] fragment = objectType.Split('\\');
				// Only one distinct key was seen, so the key is the segment before "MappingFile".
				// For example, "Orders\MappingFile" splits into ["Orders", "MappingFile"] and
				// fragment[0] is "Orders". A typed entry "Invoice\Orders\MappingFile" was already
				// trimmed to "Orders\MappingFile" and gives the same key.
				SinglePersistenceKey = fragment[fragment.Length - 2];
			}

			// return array count - this is true even for 1 data source
			return keyArray.Count;
		}

		/// <summary>
		/// Marks the given business object as being deleted and
		/// registers it with the underlying DbTransaction if one is 
		/// established. If a transaction is not established this method 
		/// inserts the change immediately into the database.
		/// </summary>
		/// <param name="businessObject">The business object to update</param>
		public virtual void MarkForDeletion(mmBaseBusinessObject businessObject)
		{
			// The lookup happens before Deleting, so a bad key raises no events. The entity
			// becomes Deleted before the Deleted event fires.
			mmPersistenceBase persistObj = GetPersistenceObject(businessObject.PersistenceKey);
			this.OnStateChange(businessObject, mmBusinessState.Deleting, null);
			persistObj.MarkForDeletion(businessObject);
			// change the state of the object to Deleted
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Deleted;
			}
			this.OnStateChange(businessObject, mmBusinessState.Deleted, null);
		}
		public virtual void MarkForDeletion(ICollection businessObjects)
		{
			// An empty collection does nothing. Otherwise the first item's PersistenceKey chooses
			// the persistence object for every item, and the collection must also implement IList.
			// No state events are raised and no entity State is changed here.
			if (businessObjects.Count > 0)
			{
                    IList businessObjectsIList = (IList)businessObjects;
                    mmBaseBusinessObject firstBizObj =
                        (mmBaseBusinessObject)businessObjectsIList[0];
                    mmPersistenceBase persistObj =
                        GetPersistenceObject(firstBizObj.PersistenceKey);
                    persistObj.MarkForDeletion(businessObjects);
                }
        }


		/// <summary>Create a new persistence aware object instance</summary>
		/// <param name="persistenceKey">The persistence key specific to the desired
		/// persistence object</param>
		/// <param name="objectType">The type of the object to be created</param>
		/// <returns>A newly instantiated and persistence aware object</returns>
		public virtual mmBaseBusinessObject NewObject(string persistenceKey, Type objectType, object proxyContext)
		{
			// Adding carries a null object because none exists yet. Added is raised before State
			// becomes Inserted, so its handlers see the state assigned by the persistence object.
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			
			// notify observers that add operation is happening
			this.OnStateChange(null, mmBusinessState.Adding, proxyContext);

			// create the new object
			mmBaseBusinessObject businessObject = persistObj.NewObject(objectType);
			
			// notify observers that add operation is complete
			this.OnStateChange(businessObject, mmBusinessState.Added, proxyContext);

			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = businessObject as mmEntityBusinessObject;
                    
				bizObj.State = mmEntityBusinessState.Inserted;
            }

			return businessObject;
		}
		
		/// <summary>Derived class overrides for convenience with internaly defined persistence objects</summary>
		public virtual mmBaseBusinessObject NewObject(string persistenceKey, Type objectType)
		{
			// Unlike the proxyContext overload, this one raises no Adding or Added events;
			// NewObject(Type) routes here.
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
	
 
           // create the new object
			mmBaseBusinessObject businessObject = persistObj.NewObject(objectType);

			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = businessObject as mmEntityBusinessObject;
                bizObj.State = mmEntityBusinessState.Inserted;

            }
			return businessObject;
		}
		public virtual mmBaseBusinessObject NewObject(Type objectType)
		{
			return NewObject(null, objectType);
		}

		/// <summary>Derived class overrides for convenience with internaly defined persistence objects</summary>
		public virtual mmBaseBusinessObject NewObject(Type objectType, object proxyContext)
		{
			return NewObject(null, objectType, proxyContext);
		}


		/// <summary>Implementation of the persist changes to data source.</summary>
		/// <param name="businessObject">A derived mmBusinessObject instance in a state that
		/// is ready to be persisted to a data source.</param>
		public virtual void PersistChanges(mmBaseBusinessObject businessObject)
		{
			// If PersistChanges throws, the exception propagates after Saving, so State is not
			// reset and Saved is never raised.
			mmPersistenceBase persistObj = GetPersistenceObject(businessObject.PersistenceKey);
			
			this.OnStateChange(businessObject, mmBusinessState.Saving, null);
			persistObj.PersistChanges(businessObject);
			// Set the entity to unchanged
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}
			this.OnStateChange(businessObject, mmBusinessState.Saved, null);
		}

		public virtual void PersistChanges(ICollection businessObjects)
		{
			// The same rules apply as for the collection MarkForDeletion: empty does nothing, the
			// first item's key serves all items, IList is required, and there are no events or
			// State changes.
			if (businessObjects.Count > 0)
			{
                IList businessObjectsIList = (IList)businessObjects;
                mmBaseBusinessObject firstBizObj =
                        (mmBaseBusinessObject)businessObjectsIList[0];
                mmPersistenceBase persistObj =
                    GetPersistenceObject(firstBizObj.PersistenceKey);
                persistObj.PersistChanges(businessObjects);
            }
        }

		/// <summary>Resync expects a valid object state with the actual data source.  </summary>
		/// <param name="persistenceKey">A reference to the persistence key that
		/// already must be loaded in the PersistenceObjects collection.</param>
		public virtual void Resync(string persistenceKey, mmBaseBusinessObject businessObject)
		{
			// Here the key is passed in rather than read from businessObject.PersistenceKey; null
			// falls back to the default persistence object.
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			// just to play it safe
			this.OnStateChange(businessObject, mmBusinessState.ReSyncing, null);
			
			// persistence object will handle rest
			persistObj.Resync(businessObject);
			// Set the entity to unchanged
			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				bizObj.State = mmEntityBusinessState.Unchanged;
			}
			// just to play it safe
			this.OnStateChange(businessObject, mmBusinessState.ReSynced, null);
		}
		
		public virtual void Resync(mmBaseBusinessObject businessObject)
		{
			Resync(null, businessObject);
		}
		
		public virtual void Resync(string persistenceKey, ICollection businessObjects)
		{
			// This raises no ReSyncing or ReSynced events and leaves entity states untouched.
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			persistObj.Resync(businessObjects);
		}

		/// <summary>Mark an object instance as being tracked but is not
		/// created or modified using the persistence object.</summary> 
		/// <param name="persistenceKey">The persistence key whose object will be 
		/// tracking the object instance.</param> 
		/// <param name="businessObject">The object to be tracked.</param> 
		/// <param name="initialState">The inital state of the instance.</param> 
		public virtual void StartTracking(string persistenceKey, object businessObject, 
			mmEntityInitialState initialState)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			persistObj.StartTracking(businessObject, initialState);
		}

		public virtual void StartTracking(object businessObject, mmEntityInitialState initialState)
		{
			StartTracking(null, businessObject, initialState);
		}
		
		public virtual void StartTracking(string persistenceKey, ICollection businessObjects, 
			mmEntityInitialState initialState)
		{
			mmPersistenceBase persistObj = GetPersistenceObject(persistenceKey);
			persistObj.StartTracking(businessObjects, initialState);
		}
		
		public virtual void StartTracking(ICollection businessObjects, mmEntityInitialState initialState)
		{
			StartTracking(null, businessObjects, initialState);
		}
		
		public virtual event mmProxyStateChangeDelegate StateChange;
		
		protected virtual void OnStateChange(mmBaseBusinessObject businessObject, 
			mmBusinessState bizState, object proxyContext)
		{
			// Nothing is built when no handler is subscribed. A null businessObject fails the type
			// test and takes the else branch, so events without an object carry no key values.
			if (StateChange != null)
			{
				// if it's an abstract object, get the primary keys
				if (businessObject is mmAbstractBusinessObject)
				{
					// Abstract objects supply both the single and the multi-part primary key
					// values to observers.
					mmAbstractBusinessObject typedBizObj = (mmAbstractBusinessObject)businessObject;
					StateChange(businessObject, new mmProxyStateChangeEventArgs(bizState, proxyContext, 
						typedBizObj.GetPrimaryKeyValue(), typedBizObj.GetPrimaryKeyValues()));
				}
				else
				{
					StateChange(businessObject, new mmProxyStateChangeEventArgs(bizState, proxyContext, null, null));
				}
			}
		}

	} //end of class
} 
