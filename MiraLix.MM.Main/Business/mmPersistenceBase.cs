/*
 * Declares the abstract persistence contract that concrete mechanisms implement. It covers loading
 * data sets, readers and object sets from a query string; creating and fetching business objects;
 * reading keys and tracked state; and marking, saving, resyncing, cancelling and tracking changes.
 * Nothing here has a body, so every behaviour belongs to the subclass, including what happens on
 * null or empty arguments.
 */
namespace MiraLix.MM.Main.Business
{
	public abstract class mmPersistenceBase
	{
		#region Persistence mechanism interface

		//these methods are the main API for the persistence mechanism 
		public abstract void						Cancel(mmBaseBusinessObject businessObject);
		public abstract System.Data.DataSet			GetDataSet(System.Type objectType, string queryString);
		public abstract mmBaseBusinessObject		NewObject(System.Type objectType);
		public abstract mmBaseBusinessObject		GetObject(System.Type objectType, object id);
		/// <summary>
		/// Overload of GetObject that takes a string instead of a key object.
		/// </summary>
		public abstract mmBaseBusinessObject		GetObject(System.Type objectType, string oPath);
		public abstract object						GetObjectKey(object businessObject);
		public abstract mmObjectReaderBase			GetObjectReader(System.Type objectType, string queryString);
		public abstract mmObjectSetBase				GetObjectSet(System.Type objectType, string queryString);
		public abstract mmEntityBusinessState		GetObjectState(object businessObject);
		/// <summary>
		/// MarkForDeletion, PersistChanges, Resync and StartTracking each come in a single-object
		/// form and an ICollection form.
		/// </summary>
		public abstract void						MarkForDeletion(mmBaseBusinessObject businessObject);
		public abstract void						MarkForDeletion(System.Collections.ICollection businessObjects);
		public abstract void						PersistChanges(mmBaseBusinessObject businessObject);
		public abstract void						PersistChanges(System.Collections.ICollection businessObjects);
		/// <summary>
		/// The depth overloads add an mmPersistDepth argument to the same single and collection
		/// forms.
		/// </summary>
		public abstract void						PersistChanges(mmBaseBusinessObject businessObject, mmPersistDepth depth);
		public abstract void						PersistChanges(System.Collections.ICollection businessObjects, mmPersistDepth depth);
		public abstract void						Resync(mmBaseBusinessObject businessObject);
		public abstract void						Resync(System.Collections.ICollection businessObjects);
		public abstract void						StartTracking(object businessObject, mmEntityInitialState initialState);
		public abstract void						StartTracking(System.Collections.ICollection businessObjects, mmEntityInitialState initialState);
		#endregion
	}
}
