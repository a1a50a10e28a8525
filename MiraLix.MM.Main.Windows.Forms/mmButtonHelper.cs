/*
 * Carries out the data actions of toolbar-style buttons (new, save, delete, cancel, close) and
 * decides whether such a button should be enabled. Each action handler finds the business form
 * that hosts the button and resolves a business object from the binding source name. It hands that
 * object back through the ref parameter and then dispatches on type. Entity objects on entity
 * forms go straight to the form. DataSet-based objects on business forms are first checked with
 * GetBindingInfo and then routed by table name or by data view. StateChangeHandler turns a
 * business state change into an enabled flag, and uses GetEnabledSetting to count rows.
 */
using System;
using System.Data;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Resources;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Windows;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms {
#region Helper class operating on ButtonBase based classes

/// <summary>
/// Holds only static methods and no state, so each call works solely from its arguments and the
/// form found from the button.
/// </summary>
public class mmButtonHelper {

    // Cycle through bindings and find bizObj that matches the bindingsource name
    public static mmBaseBusinessObject GetBizObj
        (mmBusinessBaseForm parentForm, string bindingSource) {

        mmBaseBusinessObject bizObj = null;

        // Without a parent form the result is null; an empty binding source name falls back to the
        // form's primary business object.
        if (parentForm != null) {
            if (!mmString.Empty(bindingSource)) {
                bizObj = parentForm.GetBizObj(bindingSource);
            } else {
                bizObj = parentForm.PrimaryBizObj;
            }
        }

        return bizObj;
    }

    // Check if there is data in the binding source
    public static bool GetEnabledSetting
        (mmBaseBusinessObject bizObj, string bindingSource, string bindingSourceMember) {

        // Defaults to enabled: the row check below only runs when a binding source name is given
        // and the object is a DataSet-based mmBusinessObject, so any other object type keeps the
        // button enabled.
        bool result = true;

        if (!mmString.Empty(bindingSource)) {                                                                                   // We have a binding source
            if (bizObj is mmBusinessObject) {                                                                                   // We have a collection based biz object
                mmBusinessObject obj = (mmBusinessObject) bizObj;

                int rowCount = 0;
                string tableName;
                string dataViewName;
                // Splits the member string into a table name and a data view name; each branch
                // below handles one of them.
                mmBindingStrategyCommon.GetBindingSource(bindingSourceMember, out tableName, out dataViewName);
                DataSet ds = obj.GetCurrentDataSet();
                if (mmString.Empty(dataViewName)) {                                                                             // No data view, just a table
                    if (mmString.Empty(tableName)) {                                                                            // No table set
                        // An unnamed table falls back to the business object's own table.
                        tableName = obj.TableName;
                    }

                    // With no current DataSet the count is zero, so the button ends up disabled.
                    if (ds != null) rowCount = ds.Tables[tableName].Rows.Count;                   // A regular DataSet 
                    else rowCount = 0;
                } else {                                                                                                        // We have a data view
                    // A data view can only be looked up in an mmDataSet; a plain DataSet, or a
                    // view that cannot be found, leaves the count at 0 and disables the button.
                    mmDataSet mmDs = ds as mmDataSet;
                    if (mmDs != null) {                                                                                         // We have an mmDataSet
                        DataView dv = mmDs.GetDataView(dataViewName, tableName);
                        if (dv != null) {                                                                                       // We found the dataview
                            rowCount = dv.Count;
                        }
                    }
                }

                // Example: a bound table with 3 rows gives true; an empty table gives false.
                result = rowCount > 0;
            }
        }

        return result;
    }

    // Helper method to get the tablename or dataview name for the current control
    public static void GetBindingInfo(
          string bindingSourceMember, DataSet ds, out string tableName,
          out string dataViewName) {
    
        // Validates the binding member against the current DataSet before any action runs, so a
        // misnamed table or view fails with an exception instead of acting on other data. An empty
        // table name is not checked, and a view is only checked when the DataSet is an mmDataSet.
        mmBindingStrategyBase.GetBindingSource(bindingSourceMember, out tableName, out dataViewName);

        if (mmString.Empty(dataViewName)) {
            if (!mmString.Empty(tableName)) {
                if (!ds.Tables.Contains(tableName)) {
                    throw new Exception(
                        "The table '" + tableName + "' specified for the button does not exist");
                }
            }
        } else {
            mmDataSet mmDs = ds as mmDataSet;
            if (mmDs != null) {
                if (mmDs.GetDataView(dataViewName, tableName) == null) {
                    throw new Exception(
                        "The data view '" + dataViewName + "' specified for the button does not exist");
                }
            }
        }
    }

    /// <summary>
    /// Cancels pending changes for the button's business object; when a parent business form is
    /// found, the ref parameter receives the resolved object even if it is null.
    /// </summary>
    public static void CancelHandler(object button, string bindingSource, string bindingSourceMember, 
        ref mmBaseBusinessObject bizObj) {

        mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(button);

        if (parentForm != null) {
            bizObj = GetBizObj(parentForm, bindingSource);

            if (bizObj != null) {
                // Entity objects need an entity form and DataSet objects need a plain business
                // form; any other pairing falls through and nothing is cancelled.
                if (bizObj is mmEntityBusinessObject && parentForm is mmEntityBusinessForm) {
                    mmEntityBusinessForm entityBusinessForm = (mmEntityBusinessForm) parentForm;

                    entityBusinessForm.Cancel(
                        (mmEntityBusinessObject) bizObj);
                } else if (bizObj is mmBusinessObject && parentForm is mmBusinessForm) {
                    mmBusinessObject bizObject = (mmBusinessObject) bizObj;
                    mmBusinessForm businessForm = (mmBusinessForm) parentForm;

                    DataSet ds = bizObject.GetCurrentDataSet();

                    string tableName;
                    string dataViewName;
                    // Throws before cancelling if the named table or view does not exist in the
                    // DataSet.
                    GetBindingInfo(bindingSourceMember, ds, out tableName, out dataViewName);

                    if (mmString.Empty(dataViewName)) {
                        businessForm.Cancel(bizObject, tableName);
                    } else {
                        mmDataSet mmDs = ds as mmDataSet;
                        // If the DataSet is not an mmDataSet the view cannot be resolved, and the
                        // cancel is skipped without any error.
                        if (mmDs != null) {
                            DataView dv = mmDs.GetDataView(dataViewName, tableName);
                            businessForm.Cancel(bizObject, dv);
                        }
                    }
                }
            }
        }
            
    }

    /// <summary>
    /// Closes the form that hosts the button; if no parent form is found, nothing happens.
    /// </summary>
    public static void CloseHandler(object button) {
        Form parentForm = mmAppDesktop.FormMgr.GetParentForm(button);

        if (parentForm != null) {
            parentForm.Close();
        }
    }

    public static bool DeleteHandler(object button, string bindingSource, string bindingSourceMember, 
        ref mmBaseBusinessObject bizObj) {

        // Starts as true, so the result stays true when no form or business object is found, when
        // the types do not pair up, or when a view cannot be resolved; only the form's Delete
        // calls can make it false.
        bool result = true;

        mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(button);

        if (parentForm != null) {
            bizObj = GetBizObj(parentForm, bindingSource);

            if (bizObj != null) {
                if (bizObj is mmEntityBusinessObject && parentForm is mmEntityBusinessForm) {
                    mmEntityBusinessForm entityBusinessForm = (mmEntityBusinessForm) parentForm;

                    entityBusinessForm.Delete(
                        (mmEntityBusinessObject) bizObj);
                } else if (bizObj is mmBusinessObject && parentForm is mmBusinessForm) {
                    mmBusinessObject bizObject = (mmBusinessObject) bizObj;
                    mmBusinessForm businessForm = (mmBusinessForm) parentForm;

                    DataSet ds = bizObject.GetCurrentDataSet();

                    string tableName;
                    string dataViewName;
                    GetBindingInfo(bindingSourceMember, ds, out tableName, out dataViewName);

                    if (mmString.Empty(dataViewName)) {
                        result = businessForm.Delete(bizObject, tableName);
                    } else {
                        mmDataSet mmDs = ds as mmDataSet;
                        if (mmDs != null) {
                            DataView dv = mmDs.GetDataView(dataViewName, tableName);
                            result = businessForm.Delete(bizObject, dv);
                        }
                    }
                }
            }
        }
            
        return result;
    }

    public static bool NewHandler(object button, string bindingSource, string bindingSourceMember, 
        ref mmBaseBusinessObject bizObj) {

        bool result = true;
        // The wait cursor is shown while the new record is created and is set back to the default
        // just before returning.
        Cursor.Current = Cursors.WaitCursor;
        mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(button);

        if (parentForm != null) {
            bizObj = GetBizObj(parentForm, bindingSource);

            if (bizObj != null) {
                // The entity path does not use any outcome of NewObject, so the result stays true.
                if (bizObj is mmEntityBusinessObject && parentForm is mmEntityBusinessForm) {
                    mmEntityBusinessForm entityBusinessForm = (mmEntityBusinessForm) parentForm;

                    entityBusinessForm.NewObject(
                        (mmEntityBusinessObject) bizObj);
                } else if (bizObj is mmBusinessObject && parentForm is mmBusinessForm) {
                    mmBusinessObject bizObject = (mmBusinessObject) bizObj;
                    mmBusinessForm businessForm = (mmBusinessForm) parentForm;

                    DataSet ds = bizObject.GetCurrentDataSet();

                    string tableName;
                    string dataViewName;
                    GetBindingInfo(bindingSourceMember, ds, out tableName, out dataViewName);

                    DataRow dr;

                    if (mmString.Empty(dataViewName)) {
                        dr = businessForm.NewRow(bizObject, tableName);
                        // Success means the form handed back a new row; a null row makes the
                        // result false.
                        result = dr != null;
                    } else {
                        mmDataSet mmDs = ds as mmDataSet;
                        if (mmDs != null) {
                            DataView dv = mmDs.GetDataView(dataViewName, tableName);
                            dr = businessForm.NewRow(bizObject, dv);
                            result = dr != null;
                        }
                    }
                }
            }
        }

        Cursor.Current = Cursors.Default;
        return result;
    }
        
    public static mmSaveDataResult SaveHandler(object button, string bindingSource, 
            string bindingSourceMember, ref mmBaseBusinessObject bizObj) {

        // Starts as Exception, and that value is returned whenever no save is attempted: no parent
        // form, no business object, an unmatched object and form pairing, or a view in a DataSet
        // that is not an mmDataSet.
        mmSaveDataResult result = mmSaveDataResult.Exception;

        mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm(button);

        if (parentForm != null) {
            bizObj = GetBizObj(parentForm, bindingSource);

            if (bizObj != null) {

                if (bizObj is mmEntityBusinessObject && parentForm is mmEntityBusinessForm) {
                    mmEntityBusinessForm entityBusinessForm = (mmEntityBusinessForm) parentForm;

                    // The entity path returns the form's own save outcome unchanged.
                    result = entityBusinessForm.Save(
                        (mmEntityBusinessObject) bizObj);
                } else if (bizObj is mmBusinessObject && parentForm is mmBusinessForm) {
                    mmBusinessObject bizObject = (mmBusinessObject) bizObj;
                    mmBusinessForm businessForm = (mmBusinessForm) parentForm;

                    DataSet ds = bizObject.GetCurrentDataSet();

                    string tableName;
                    string dataViewName;
                    GetBindingInfo(bindingSourceMember, ds, out tableName, out dataViewName);

                    if (mmString.Empty(dataViewName)) {
                        result = businessForm.Save(bizObject, tableName);
                    } else {
                        mmDataSet mmDs = ds as mmDataSet;
                        if (mmDs != null) {
                            DataView dv = mmDs.GetDataView(dataViewName, tableName);
                            result = businessForm.Save(bizObject, dv);
                        }
                    }
                }
            }
        }

        return result;
    }

    public static bool StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e,
        string bindingSource, string bindingSourceMember, bool enableOnAdd) {

        bool result = true;

        // Examples: Added with enableOnAdd false gives false; Saved with 0 rows in the bound table
        // gives false. NullValue, Undefined and any state not listed here keep the default true.
        switch (e.State) {
            case mmBusinessState.Added:
                result = enableOnAdd;
                break;
            case mmBusinessState.Saved:
            case mmBusinessState.Query:
            case mmBusinessState.QueryLoad:
                result = GetEnabledSetting(bizObj, bindingSource, bindingSourceMember);
                break;
            case mmBusinessState.NullValue:
                break;
            case mmBusinessState.Undefined:
                break;
        }

        return result;
    }

}

#endregion

}
