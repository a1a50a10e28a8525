/*
 * Serves as a base entity business object that hands cancel, delete, change tracking and saving to
 * the application-wide persistence manager, with optional rule checking before a save. Save runs
 * HookPreSave, then rule checking through a lazily created rule manager, then PersistChanges only
 * when the object reports a change, and then HookPostSave. Each pre hook is a virtual extension
 * point that can veto its operation by returning false. State and IsChanged share _state: while it
 * is Unchanged they ask the persistence manager, and reading State turns it into Updated once a
 * change is seen.
 */
using System;
using MiraLix.MM.Main.Managers;

namespace MiraLix.MM.Main.Business
{
    /// <summary>
    /// Summary description for mmEntityBusinessObject.
    /// </summary>
    public class mmEntityBusinessObject : mmAbstractBusinessObject
    {
        #region Fields & Properties

        /// <summary>
        /// Read by Save right after HandleException; the base HandleException sets it to false, so
        /// a caught persistence exception is rethrown unless an override of HandleException sets it
        /// to true.
        /// </summary>
        public bool ExceptionHandled;

        protected mmEntityBusinessObject ParentBizObj = null;

        private mmEntityRuleManagerBase _ruleManager = null;
        /// <summary>
        /// Built on first read through CreateEntityRuleManager. The base factory returns null, so a
        /// subclass must override it or assign a manager, or Save skips rule checking entirely.
        /// </summary>
        public virtual mmEntityRuleManagerBase RuleManager
        {
            get
            {
                if (_ruleManager == null) _ruleManager = CreateEntityRuleManager();
                return (_ruleManager);
            }
            set { _ruleManager = value; }
        }

        /// <summary>
        /// Every instance shares the single manager held by mmAppBase, so all persistence calls
        /// here go through the same object.
        /// </summary>
        public virtual mmPersistenceManagerBase PersistenceManager
        {
            get { return (mmAppBase.PersistenceManager); }
        }

        private mmEntityBusinessState _state;
        public mmEntityBusinessState State
        {
            get
            { //State is updatable via property directly if wrapper obj is present

                // The object only moves from Unchanged to Updated while this getter is being read;
                // a state set explicitly to anything else is returned as it stands.
                if (this._state == mmEntityBusinessState.Unchanged && this.IsChanged())
                    this._state = mmEntityBusinessState.Updated;
                return (this._state);
            }
            set { _state = value; }
        }

        #endregion

        #region Constructors

        public mmEntityBusinessObject()
        { }

        #endregion

        #region Methods

        public override void Cancel()
        {
            // When HookPreCancel returns false, nothing is cancelled and HookPostCancel is not
            // called.
            if (HookPreCancel())
            {
                PersistenceManager.Cancel(this);
                HookPostCancel();
            }
        }

        protected virtual mmEntityRuleManagerBase CreateEntityRuleManager()
        {
            return (null);
        }

        public override bool Delete()
        {
            // Stays true on every path, including when HookPreMarkForDeletion vetoes the delete.
            bool rc = true;

            if (HookPreMarkForDeletion())
            {
                PersistenceManager.MarkForDeletion(this);
                HookPostMarkForDeletion();
                // The deletion is persisted at once, right after the post hook, so
                // HookPostMarkForDeletion runs while the object is marked but not yet persisted.
                PersistenceManager.PersistChanges(this);
            }
            return (rc);
        }

        public override string GetDescription()
        {
            string s = "";

            // A single DescriptionField takes priority over DescriptionFields. In the list case
            // each value is trimmed and followed by a space, so "Ann " and "Lee" give "Ann Lee "
            // with a trailing space.
            if (!mmString.Empty(DescriptionField))
                s = mmUtils.GetPropertyEx(this, DescriptionField).ToString();
            else
            {
                if (DescriptionFields != null && DescriptionFields.Length > 0)
                {
                    s = "";
                    foreach (string pn in DescriptionFields) s += mmUtils.GetPropertyEx(this, pn).ToString().Trim() + " ";
                }
            }
            return (s);
        }

        public override object GetPrimaryKeyValue()
        {
            object pk = null;
            
            // With no PrimaryKey property name, the key comes from the persistence manager rather
            // than from a property.
            if (mmString.Empty(PrimaryKey)) pk = PersistenceManager.GetObjectKey(this);
            else pk = mmUtils.GetPropertyEx(this, PrimaryKey);
            return (pk);
        }

        public override object[] GetPrimaryKeyValues()
        {
            object[] pk = null;
            
            // Returns null, not an empty array, when PrimaryKeys is null or empty.
            if (PrimaryKeys != null && PrimaryKeys.Length > 0)
            {
                pk = new object[PrimaryKeys.Length];
                for (int i = 0; i < PrimaryKeys.Length; i++) pk[i] = mmUtils.GetPropertyEx(this, PrimaryKeys[i]);
            }
            return (pk);
        }

        /// <summary>
        /// 0.9.0: Rewrote this section because it was giving stream-related exceptions
        /// </summary>
        public override void HandleException(Exception e)
        {
            ExceptionHandled = false; //indicate to client that exception hasn't been handled yet...
            // The exception is kept, and ExceptionObject is cleared, so custom logic after Save
            // can inspect what failed.
            Exception = e;  //hold onto it so we can use it later in our custom business logic
            ExceptionObject = null;
        }

        /// <summary>
        /// Returns true if object's contents are different than temp storage
        /// </summary>
        public override bool IsChanged()
        {
            bool rc = true;
            
            // Any state other than Unchanged counts as changed without asking the persistence
            // manager.
            if (_state == mmEntityBusinessState.Unchanged)
            {
                rc = PersistenceManager.GetObjectState(this) != mmEntityBusinessState.Unchanged;
            }
            return (rc);
        }

        public virtual mmSaveDataResult Save()
        {
            mmSaveDataResult rc = mmSaveDataResult.RulesPassed;
 
            if (HookPreSave())
            {
                if (AutoCheckRules && RuleManager != null)
                {
                    //checks rules 
                    mmCheckRuleResult rr = RuleManager.CheckRules(this);
                    // The rule result is cast straight into a save result, so the two enums must
                    // keep matching underlying values.
                    rc = (mmSaveDataResult)rr;
                }
                if (rc != mmSaveDataResult.RulesBroken)
                {
                    // An unchanged object is not persisted, but HookPostSave still runs for it.
                    if (IsChanged())
                    {
                        //0.8.17: Added Exception handling to aggregate the code that would normally
                        // only live in a user's biz object's overriden SaveDataObject() virtual method.
                        // This keeps is as standard as possible.
                        try
                        {
                            PersistenceManager.PersistChanges(this);
                        }
                        catch (Exception ex)
                        {
                            HandleException(ex);
                            rc = mmSaveDataResult.Exception;
                            if (!ExceptionHandled) throw;
                        }
                    }
                    //perform post save operations
                    if (rc != mmSaveDataResult.Exception)
                        HookPostSave();
                }
            }
            else
                rc = mmSaveDataResult.SaveCanceled;

            return (rc);
        }

        protected virtual bool HookPreCancel()
        {
            return (true);
        }

        protected virtual void HookPostCancel()
        { }

        protected virtual bool HookPreMarkForDeletion()
        {
            return (true);
        }

        protected virtual void HookPostMarkForDeletion()
        { }

        protected virtual bool HookPreSave()
        {
            return (true);
        }

        protected virtual void HookPostSave()
        { }

        #endregion
    }
}
