using System;


namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets instances be used by reference across application
	/// domain or remoting boundaries.
	/// </summary>
	public abstract class mmBaseBusinessObject : MarshalByRefObject
	{	



		/// <summary>
		/// The default reports no pending changes, so change tracking is off until a subclass
		/// overrides this.
		/// </summary>
		public virtual bool IsChanged() {return false;}


		//
		// Instance variables
		// 

		// The AutoCheckRules property indicates whether we want to check business rules automatically when the user
		// attempts to save data.  If this property is false, it is the responsibility of the Data Entry screen
		// to call the CheckRules method of this class.
		private bool						_autoCheckRules = true;

		//
		//  Publicly exposed properties 
		//

		public System.Exception				Exception;
		/// <summary>
		/// Public field with no setter logic; callers assign it directly.
		/// </summary>
		public mmBusinessObject				ExceptionObject;

		//a unique format to help identify objects 
		//as a single business transaction on the middle tier
		private string						_persistenceKey;


		/// <summary>
		/// The AutoCheckRules property indicates whether we want to check business rules automatically when the user
		/// attempts to save data.  If this property is false, it is the responsibility of the Data Entry screen to 
		/// call the CheckRules method of this class.
		/// </summary>
		[System.ComponentModel.Description("Specifies if business rules are automatically checked when saving data."), 
			System.ComponentModel.Category("Rules"), 
			System.ComponentModel.DefaultValue(true)]
		public virtual bool AutoCheckRules
		{
			get {return _autoCheckRules;}
			set {_autoCheckRules = value;}
		}


		//
		// PersistenceKey property
		//
		public virtual string PersistenceKey
		{
			// Null until assigned; the class never generates a key itself.
			get {return this._persistenceKey;}
			set {this._persistenceKey = value;}
		}
		
	
	}//mmBaseBusinessObject
}//MiraLix.MM.Main.Business
