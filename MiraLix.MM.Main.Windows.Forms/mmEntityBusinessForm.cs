/*
 * A Windows Forms base form that runs entity business objects through creating, fetching, saving,
 * cancelling and deleting records, each step wrapped in overridable pre and post hooks. A pre hook
 * that returns false skips its step and its post hook. When a new or get replaces a record with
 * unsaved changes, the user is asked first: Yes saves the record, No discards the edits, and a
 * failed save cancels the replacement. Save results pass through PostSaveProcessing, which shows
 * broken rules or exceptions. The AutoNewOnSave and AutoNewOnDelete settings register a fresh
 * primary business object after a save or delete of the current one.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using System.ComponentModel;
using System.Data;

namespace MiraLix.MM.Main.Windows.Forms
{
	public class mmEntityBusinessForm : mmBusinessBaseForm
	{
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
	
		public mmEntityBusinessForm()
		{
			// Set before InitializeComponent, so the broken-rule dialog is off unless a subclass
			// or caller turns it back on; the error-provider path in DisplayBrokenRules does not
			// depend on this flag.
			DisplayErrorDialog = false;
			
			InitializeComponent();

		}

		/// <summary>
		/// For non-entity objects the dialog's answer is returned untouched and nothing is saved or
		/// cancelled; other answers such as Cancel are passed through for entity objects too.
		/// </summary>
		public override DialogResult AskSaveChanges(mmBaseBusinessObject businessObject)
		{
		
			DialogResult result = base.DisplaySaveChangesDialog();
			
			if (businessObject is mmEntityBusinessObject)
			{

				mmEntityBusinessObject bizObj = (mmEntityBusinessObject)businessObject;
				mmSaveDataResult saveResult = mmSaveDataResult.RulesPassed;
			
				switch(result)
				{
					case DialogResult.Yes:
						saveResult = Save(bizObj);
						if (saveResult != mmSaveDataResult.RulesPassed)
						{
							// Turning a failed save into Cancel stops the caller from replacing
							// the record. For example, Yes leads to Save returning RulesBroken, so
							// NewObject receives Cancel and returns null, and the edited record
							// stays loaded.
							result = DialogResult.Cancel;
						}
						break;
					case DialogResult.No:
						Cancel(bizObj);
						break;
					default:
						break;
				}

			}

			return result;

		}
		
		/// <summary>
		/// Entity objects are bound by sending the control a Retrieved state change that carries
		/// the object's primary key value and values, as if the record had just been fetched. Other
		/// business object types are ignored here.
		/// </summary>
		public override void BindControl(mmBaseBusinessObject businessObject, ImmBinding control) 
		{
			if (businessObject is mmEntityBusinessObject) 
			{
				mmEntityBusinessObject bizObject = (mmEntityBusinessObject)businessObject;
				control.OnBindData(
					businessObject, 
					new mmBusinessStateChangeEventArgs(
						mmBusinessState.Retrieved, "", bizObject.GetPrimaryKeyValue(), 
						bizObject.GetPrimaryKeyValues()));

			}
		}
		
		public override void Cancel(mmBaseBusinessObject businessObject)
		{

			if (businessObject is mmEntityBusinessObject)
			{
				mmEntityBusinessObject bizObject = (mmEntityBusinessObject)businessObject;
				// A false result from HookPreCancel leaves the edits in place, and HookPostCancel
				// is not called.
				if (HookPreCancel(bizObject))
				{
					bizObject.Cancel();
					HookPostCancel(bizObject);
				}
			}

		}

		public virtual bool Delete(mmEntityBusinessObject businessObject)
		{

			bool objectDeleted = false;

			DialogResult result = DisplayDeleteDialog();

			if (result == DialogResult.Yes)
			{
				// When HookPreDelete vetoes, objectDeleted stays false, so neither the post hook
				// nor the auto-new step runs.
				if (HookPreDelete(businessObject)) 
				{
					objectDeleted = businessObject.Delete();
				}
				if (objectDeleted)
				{
					HookPostDelete(businessObject);
					if (AutoNewOnDelete && (businessObject == PrimaryBizObj))
					{
						// The replacement has the same runtime type as the deleted object.
						// NewObject returns null if HookPreNew vetoes, and that null is what gets
						// registered.
						RegisterPrimaryBizObj(NewObject(businessObject.GetType()));
					}
				}
			}

			return objectDeleted;
		
		}

		public override bool Delete()
		{
			
			// Returns true without deleting or prompting when the primary business object is not
			// an entity object, including when it is null.
			bool objectDeleted = true;

			if (PrimaryBizObj is mmEntityBusinessObject)
			{
				objectDeleted = Delete((mmEntityBusinessObject)PrimaryBizObj);
			}

			return objectDeleted;

		}
		
		protected virtual void DisplayBrokenRuleDialog(mmEntityRuleManagerBase ruleManager)
		{
			new mmBrokenRulesForm(ruleManager).ShowDialog();
		}
		
		protected virtual void DisplayBrokenRules(mmEntityRuleManagerBase ruleManager)
		{
			// The dialog needs at least one broken rule or warning, but the error provider is
			// refreshed even when both counts are zero.
			if ((ruleManager.BrokenRuleCount > 0) || (ruleManager.WarningCount > 0))
			{
				if (DisplayErrorDialog)
				{
					DisplayBrokenRuleDialog(ruleManager);
				}
			}
			if (DisplayErrorProvider)
			{
				DisplayErrorProviderRules(ruleManager);
			}
		}
		
		protected override void DisplayErrorProviderRules(mmRuleManagerBase ruleManager)
		{
			
			// The base rules are applied first. Entity rule managers then send every broken rule
			// (indexes 0 to BrokenRuleCount minus 1) and then every warning to SetErrorProvider.
			base.DisplayErrorProviderRules(ruleManager);
			
			if (ruleManager is mmEntityRuleManagerBase)
			{
				mmEntityRuleManagerBase entRules = (mmEntityRuleManagerBase)ruleManager;
				if ((ruleManager.BrokenRuleCount > 0) || (ruleManager.WarningCount > 0))
				{
					for(int i=0;i<entRules.BrokenRuleCount;i++)
					{
						SetErrorProvider(entRules.GetBrokenRule(i));						
					}
					for(int i=0;i<entRules.WarningCount;i++)
					{
						SetErrorProvider(entRules.GetWarning(i));
					}
				}
			}
		}
		
		public virtual mmEntityBusinessObject NewObject(string persistenceKey, System.Type objectType)
		{
			
			mmEntityBusinessObject bizObj = null;

			// The focus change and the cursor reset run even when HookPreNew vetoes, in which case
			// null is returned.
			Cursor.Current = Cursors.WaitCursor;
			if (HookPreNew(objectType))
			{
				// The cast throws InvalidCastException if the persistence manager returns
				// something that is not an mmEntityBusinessObject.
				bizObj = (mmEntityBusinessObject)mmAppBase.PersistenceManager.NewObject(objectType, this);
				HookPostNew(bizObj);
			} 
			SetFocus(FocusOnNewControl);
			Cursor.Current = Cursors.Default;

			return bizObj;

		}
		
		public virtual mmEntityBusinessObject NewObject(System.Type bizObjType) 
		{
			return NewObject(null, bizObjType);
		}
		
		public virtual mmEntityBusinessObject NewObject(string persistenceKey, mmEntityBusinessObject businessObject)
		{

			mmEntityBusinessObject bizObj = null;
			DialogResult result = DialogResult.Yes;
			
			// Only changed records trigger the save prompt; unchanged records go straight on as if
			// Yes had been answered, and a null record gives null.
			if ((businessObject != null) && businessObject.IsChanged())
			{
				result = AskSaveChanges(businessObject);
			}
			if ((result != DialogResult.Cancel) && (businessObject != null))
			{		
				// Only the runtime type of the passed object is used; the passed object itself is
				// not reused.
				bizObj = NewObject(persistenceKey, businessObject.GetType());
			}
			
			return bizObj;

		}

        public virtual mmEntityBusinessObject NewObject(mmEntityBusinessObject businessObject)
		{
			return NewObject(null, businessObject);
		}

		public virtual mmEntityBusinessObject GetObject(string persistenceKey, System.Type objectType, object id)
		{

			mmEntityBusinessObject bizObj = null;
			DialogResult result = DialogResult.Yes;

			if (result != DialogResult.Cancel)
			{
				Cursor.Current = Cursors.WaitCursor;
				if (HookPreGet(objectType))
				{
					bizObj = (mmEntityBusinessObject)mmAppBase.PersistenceManager.GetObject(objectType, id, this);
					HookPostGet(bizObj);
				}
				SetFocus(FocusOnGetControl);
				Cursor.Current = Cursors.Default;
			} 

			// A null result from either a HookPreGet veto or the persistence manager shows the
			// data-not-found dialog, and null is returned.
			if (bizObj == null)
			{
				DisplayDataNotFoundDialog();
			}
			
			return bizObj;

		}
		
		public virtual mmEntityBusinessObject GetObject(System.Type objectType, object id)
		{
			return GetObject(null, objectType, id);
		}

		public virtual mmEntityBusinessObject GetObject(string persistenceKey, mmEntityBusinessObject businessObject, object id)
		{
			
			mmEntityBusinessObject bizObj = null;
			DialogResult result = DialogResult.Yes;
			
			if ((businessObject != null) && businessObject.IsChanged())
			{
				result = AskSaveChanges(businessObject);
			}
			// A Cancel from the save prompt, or a null businessObject, returns null without
			// fetching anything.
			if ((result != DialogResult.Cancel) && (businessObject != null))
			{
				bizObj = GetObject(persistenceKey, businessObject.GetType(), id);
			}
			
			return bizObj;

		}
		
		public virtual mmEntityBusinessObject GetObject(mmEntityBusinessObject businessObject, object id)
		{
			return GetObject(null, businessObject, id);
		}
		
		public virtual mmObjectReaderBase GetObjectReader(System.Type objectType, string queryString)
		{
			
			mmObjectReaderBase objReader = 
				mmAppBase.PersistenceManager.GetObjectReader(objectType, queryString);
			// The not-found dialog is shown, but the caller still receives the null reader and
			// must check for it.
			if (objReader == null) 
			{
				DisplayDataNotFoundDialog();
			}
			
			return objReader;

		}

		public virtual mmObjectSetBase GetObjectSet(System.Type objectType, string queryString)
		{
			
			mmObjectSetBase objSet = 
				mmAppBase.PersistenceManager.GetObjectSet(objectType, queryString);
			if (objSet == null)
			{
				DisplayDataNotFoundDialog();
			}

			return objSet;

		}

		public override void NavigateData(mmNavigate navPosition, bool raiseEvents)
		{
			
			// Navigation hooks run only when a navigation control is set. The form title is
			// extended only when the bound business object is an entity object and
			// AddDescToFormTitle is on.
			if (NavControl != null) 
			{
				if (HookPreNavigate()) 
				{
					mmBaseBusinessObject bizObj = GetBizObj(NavControl.BindingSource);
					if (bizObj is mmEntityBusinessObject)
					{
						mmEntityBusinessObject entBizObj = (mmEntityBusinessObject)bizObj;
						if (AddDescToFormTitle)
						{
							AddFormTitleDescription((entBizObj).GetDescription()); 
						}
					}
					HookPostNavigate();
				}
			}

		}

		protected virtual void PostSaveProcessing(mmEntityBusinessObject businessObject, mmSaveDataResult result)
		{

			switch(result)
			{
				// Both broken rules and warnings go to DisplayBrokenRules, whose dialog and
				// error-provider settings decide what is shown.
				case mmSaveDataResult.RulesBroken :
				case mmSaveDataResult.RuleWarnings :
					DisplayBrokenRules(businessObject.RuleManager);
					break;
				case mmSaveDataResult.Exception :
					// DBConcurrencyException is left out of DisplayException; every other
					// exception recorded on the object is shown.
					if (! (businessObject.Exception is DBConcurrencyException))
					{
						DisplayException(businessObject.Exception);
					}
					break;
				case mmSaveDataResult.SaveCanceled :
					break;
				// Only results other than cancelled saves, validation failures, warnings and exceptions
				// reach HookPostSave, so the hook never runs after a save that reported those results.
				default :
					HookPostSave(businessObject);
					break;
			}
		}
		
		public override void RegisterBoundControl(ImmBinding boundControl)
		{
			
			// Controls with a null or empty BindingSource are skipped. A control is registered
			// through the proxy when no business object is found for its source or when that
			// object is an entity object.
			if ((boundControl.BindingSource != string.Empty) && 
				(boundControl.BindingSource != null))
			{
				
				mmBaseBusinessObject bizObj = GetBizObj(boundControl.BindingSource);
				if ((bizObj == null) || (bizObj is mmEntityBusinessObject))
				{
					RegisterBoundControlWithProxy(boundControl);
				}

			} 

		}
		
		public override void UnregisterBoundControl(ImmBinding boundControl)
		{

			// Mirrors RegisterBoundControl, so a control is unregistered under the same conditions
			// it was registered.
			if ((boundControl.BindingSource != string.Empty) && 
				(boundControl.BindingSource != null))
			{
				
				mmBaseBusinessObject bizObj = GetBizObj(boundControl.BindingSource);
				if ((bizObj == null) || (bizObj is mmEntityBusinessObject))
				{
					UnregisterBoundControlWithProxy(boundControl);
				}

			} 

		}

		public virtual mmSaveDataResult Save(mmEntityBusinessObject businessObject)
		{
			
			mmEntityBusinessObject bizObj = businessObject;

			// Stays SaveCanceled when HookPreSave returns false, and PostSaveProcessing still runs
			// with that result.
			mmSaveDataResult result = mmSaveDataResult.SaveCanceled;
			
			if (HookPreSave(bizObj))
			{
				Cursor.Current = Cursors.WaitCursor;
				result = bizObj.Save();
				Cursor.Current = Cursors.Default;
			}

			PostSaveProcessing(bizObj, result);

			// Auto-new applies only to a fully passed save of the primary object. Passing the
			// saved object gives the replacement the same type; if that object still reports
			// changes, AskSaveChanges prompts first and may lead to null being registered.
			if ((result == mmSaveDataResult.RulesPassed) && AutoNewOnSave && 
				(bizObj == PrimaryBizObj))
			{
				RegisterPrimaryBizObj(NewObject(bizObj));
			}
			
			return result;

		}
		
		public virtual void SetErrorProvider(mmEntityErrorArgs arg)
		{
			mmBusinessProxy bizProxy = GetBusinessObjectProxy(arg.EntityObject);
			if (bizProxy != null)
			{
			}
		}
		
		public virtual void SetNavButtonsEnabled() 
		{
			if (NavToolBar != null) 
			{
			}
		}

		protected override void Dispose( bool disposing )
		{
			// Designer-created components are disposed only on an explicit Dispose, not during
			// finalization, before the base form disposes itself.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Every pre hook returns true by default. An override that returns false vetoes the
		/// matching operation, and the matching post hook is then skipped.
		/// </summary>
		protected virtual bool HookPreCancel(mmEntityBusinessObject businessObject) 
		{
			return true;
		}
		
		protected virtual bool HookPreClosing(DialogResult result) 
		{
			return true;
		}

		protected virtual void HookPostCancel(mmEntityBusinessObject businessObject) 
		{
		}
		
		protected virtual bool HookPreDelete(mmEntityBusinessObject businessObject) 
		{
			return true;
		}
		
		protected virtual void HookPostDelete(mmEntityBusinessObject businessObject) 
		{
		}
		
		protected virtual bool HookPreGet(System.Type bizObjType) 
		{
			return true;
		}
		
		protected virtual void HookPostGet(mmEntityBusinessObject businessObject) 
		{
		}
		
		protected virtual bool HookPreNavigate() 
		{
			return true;
		}
		
		protected virtual void HookPostNavigate() 
		{
		}
		
		protected virtual bool HookPreNew(System.Type bizObjType) 
		{
			return true;
		}
		
		protected virtual void HookPostNew(mmEntityBusinessObject businessObject) 
		{
		}
		
		protected virtual bool HookPreSave(mmEntityBusinessObject businessObject) 
		{
			return true;
		}
		
		protected virtual void HookPostSave(mmEntityBusinessObject businessObject) 
		{
		}

		/// <summary>
		/// Creates the components container that Dispose releases.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.Size = new System.Drawing.Size(300,300);
			this.Text = "mmEntityBusinessForm";
		}
	}
}
