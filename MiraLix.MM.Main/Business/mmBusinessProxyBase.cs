/*
 * Relays business state changes to whoever listens on a proxy. The StateChangeHandler overloads
 * take notifications from business objects and keep only events for the proxy's own
 * BusinessObject, or, for proxy events, events with a matching ProxyContext. OnStateChange then
 * records the new state in State and raises StateChange with new mmBusinessStateChangeEventArgs.
 */
namespace MiraLix.MM.Main.Business
{
	public class mmBusinessProxyBase
	{	
		#region Members
		public mmBaseBusinessObject BusinessObject = null;
		protected mmBusinessState	State;
		protected object			ProxyContext = null;
		#endregion

		#region Constructors

		public mmBusinessProxyBase() {}

		#endregion

		#region Event declarations

		/// <summary>
		/// This optional event is fired when the business state on the business 
		/// object is changed.
		/// </summary>
		public event mmBusinessStateChangeDelegate StateChange;

		#endregion
		#region Internal business methods
		/// <summary>
		/// Table-less form: the raised args carry a null table name.
		/// </summary>
		protected virtual void OnStateChange(mmBaseBusinessObject bizObj, mmBusinessState bizState, 
			object primaryKeyValue, object[] primaryKeyValues)
		{
			this.State = bizState;
			if (this.StateChange != null)
			{
				this.StateChange(bizObj, new mmBusinessStateChangeEventArgs(bizState, null, 
					primaryKeyValue, primaryKeyValues));
			}
		}
		protected virtual void OnStateChange(mmBaseBusinessObject bizObj, mmBusinessState bizState, string tableName,
			object primaryKeyValue, object[] primaryKeyValues)
		{
			this.State = bizState;
			if (this.StateChange != null)
			{
				this.StateChange(bizObj, new mmBusinessStateChangeEventArgs(bizState, tableName,
					primaryKeyValue, primaryKeyValues));
			}
		}
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, 
			mmProxyStateChangeEventArgs e)
		{
			// ProxyContext is compared by reference, so while both sides are still null every
			// proxy event passes this test.
			if(e.ProxyContext == this.ProxyContext || this.BusinessObject == bizObj)
				this.OnStateChange(bizObj, e.State, e.PrimaryKeyValue, e.PrimaryKeyValues);
		}
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			if(this.BusinessObject == bizObj)
			{
				// Entity objects are forwarded without a table name, other mmBusinessObject
				// instances keep e.TableName, and any other type is dropped.
				if(bizObj is mmEntityBusinessObject)
					this.OnStateChange(bizObj, e.State, e.PrimaryKeyValue, e.PrimaryKeyValues);
				else if(bizObj is mmBusinessObject)
					this.OnStateChange(bizObj, e.State, e.TableName, e.PrimaryKeyValue, e.PrimaryKeyValues);
			}
		}
		#endregion
	}
}
