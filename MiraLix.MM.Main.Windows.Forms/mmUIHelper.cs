/*
 * Static helpers keep controls in step with security levels and business-object state.
 * SetSecurityAccessLevel turns an access level into one call on the control's ImmUISecurity
 * methods. Each of the three StateChangeHandler methods takes a control, the business object
 * raising the change and its event data. Per state, it decides whether to rebind the control
 * through ImmBinding.OnBindData, enable it, set an error on it or clear one. They differ in the
 * binding strategy used for errors and in how they treat empty and partial bindings. Error details
 * arrive in the event's PrimaryKeyValue and are used only for entity business objects.
 */
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmUIHelper
    {
        #region Constructors
        /// <summary>
        /// The private constructor blocks instances; every member is static.
        /// </summary>
        private mmUIHelper() {}
        #endregion

        #region Methods
        /// <summary>Centralized setting of security access level.</summary>
        /// <param name="control">The control whose access level is being set.</param>
        /// <param name="accessLevel">The new access level.</param>
        public static void SetSecurityAccessLevel(ImmUISecurity control, mmSecurityAccessLevel accessLevel)
        {
            // Levels other than Full, ReadOnly and None fall through and leave the control
            // unchanged.
            switch (accessLevel)
            {
                case mmSecurityAccessLevel.Full:
                    control.SetAccessFull();
                    break;
                case mmSecurityAccessLevel.ReadOnly:
                    control.SetAccessReadOnly();
                    break;
                case mmSecurityAccessLevel.None:
                    control.SetAccessNone();
                    break;
            }
        }
        #endregion

        #region Help Routines
        public static void StateChangeHandlerSimple(Control control, 
            mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            ImmBinding imm;
            mmErrorProviderArgs epArgs;

            // These five states all lead to a rebind, and for entity business objects any error
            // shown on the control is cleared first.
            if ((e.State == mmBusinessState.BoundPartial) 
                || (e.State == mmBusinessState.UnboundBound) 
                || (e.State == mmBusinessState.UnboundChanged) 
                || (e.State == mmBusinessState.UnboundNew) 
                || (e.State == mmBusinessState.BoundEmpty))
            {
                if (bizObj is mmEntityBusinessObject)
                {
                    mmBindingStrategyBase.ClearError(control);
                }

                // The cast throws InvalidCastException if the control does not implement
                // ImmBinding.
                imm = (ImmBinding)control;
                imm.OnBindData(bizObj, e);
            }
            else if (e.State == mmBusinessState.Error)
            {
                if (bizObj is mmEntityBusinessObject)
                {
                    // In the Error state PrimaryKeyValue carries error provider details rather
                    // than a key; any other value there is ignored, as is every state not tested
                    // above.
                    if (e.PrimaryKeyValue is mmErrorProviderArgs)
                    {
                        epArgs = (mmErrorProviderArgs)e.PrimaryKeyValue;
                        mmBindingStrategySimple.SetError(control, epArgs);
                    }
                }
            }
        }

        public static void StateChangeHandlerList(Control control, 
            mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            // Both casts run before the switch, so the control must implement ImmUISecurity and
            // ImmBinding even when only an error is being set.
            ImmUISecurity ctlSecure = (ImmUISecurity)control;
            ImmBinding imm = (ImmBinding)control;
            mmBusinessObject bo;
            mmEntityBusinessObject entity;
            mmErrorProviderArgs epArgs;

            switch (e.State)
            {
                // Empty data still enables the control before rebinding it.
                case mmBusinessState.BoundEmpty:
                    mmBindingStrategyBase.SetEnabled(ctlSecure, true);
                    imm.OnBindData(bizObj, e);
                    break;
                case mmBusinessState.BoundPartial:
                    // A classic business object decides enabled state from its data for the named
                    // table, while entity objects are simply enabled.
                    if (bizObj is mmBusinessObject)
                    {
                        bo = (mmBusinessObject)bizObj;
                        mmBindingStrategyBase.SetEnabled(ctlSecure, bo, e.TableName);
                    }
                    else if (bizObj is mmEntityBusinessObject)
                    {
                        entity = (mmEntityBusinessObject)bizObj;
                        mmBindingStrategyBase.SetEnabled(ctlSecure, true);
                    }
                    imm.OnBindData(bizObj, e);
                    break;
                case mmBusinessState.UnboundBound:
                case mmBusinessState.UnboundChanged:
                case mmBusinessState.UnboundNew:
                    imm.OnBindData(bizObj, e);
                    break;
                case mmBusinessState.Error:
                    if (bizObj is mmEntityBusinessObject)
                    {
                        if (e.PrimaryKeyValue is mmErrorProviderArgs)
                        {
                            epArgs = (mmErrorProviderArgs)e.PrimaryKeyValue;
                            mmBindingStrategyList.SetError(control, epArgs);
                        }
                    }
                    // Returns early so the error just set is not cleared by the step after the
                    // switch.
                    return;
            }

            // Every state that reaches here, including ones the switch does not list, clears
            // errors on the control for entity business objects.
            if (bizObj is mmEntityBusinessObject)
                mmBindingStrategyBase.ClearError(control);
        }

        public static void StateChangeHandlerGrid(Control control, 
            mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
        {
            ImmUISecurity ctlSecure = (ImmUISecurity)control;
            ImmBinding imm = (ImmBinding)control;
            mmBusinessObject bo;
            mmEntityBusinessObject entity;
            mmErrorProviderArgs epArgs;

            switch (e.State)
            {
                case mmBusinessState.BoundEmpty:
                    // As in the list handler, an empty table enables a disabled grid and then
                    // rebinds it.
                    if (control.Enabled == false)
                        mmBindingStrategyBase.SetEnabled(ctlSecure, true);
                    imm.OnBindData(bizObj, e);
                    break;
                // Unlike the list handler, a partial binding here only updates enabled state and
                // does not call OnBindData.
                case mmBusinessState.BoundPartial:
                    if (bizObj is mmBusinessObject)
                    {
                        bo = (mmBusinessObject)bizObj;
                        mmBindingStrategyBase.SetEnabled(ctlSecure, bo, e.TableName);
                    }
                    else if (bizObj is mmEntityBusinessObject)
                    {
                        entity = (mmEntityBusinessObject)bizObj;
                        mmBindingStrategyBase.SetEnabled(ctlSecure, true);
                    }
                    break;
                case mmBusinessState.UnboundBound:
                case mmBusinessState.UnboundChanged:
                case mmBusinessState.UnboundNew:
                    imm.OnBindData(bizObj, e);
                    break;
                case mmBusinessState.Error:
                    if (bizObj is mmEntityBusinessObject)
                    {
                        if (e.PrimaryKeyValue is mmErrorProviderArgs)
                        {
                            epArgs = (mmErrorProviderArgs)e.PrimaryKeyValue;
                            // Errors are attached through the grid binding strategy instead of the
                            // list one.
                            mmBindingStrategyDataGrid.SetError(control, epArgs);
                        }
                    }
                    // Early return keeps the error from being cleared below.
                    return;
            }

            // As in the list handler, any non-error state clears entity errors on the grid.
            if (bizObj is mmEntityBusinessObject)
                mmBindingStrategyBase.ClearError(control);
        }
        #endregion
    }
}
