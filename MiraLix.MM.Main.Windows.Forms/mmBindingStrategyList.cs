/*
 * Binds a list control that implements ImmBindingList to a business object's current DataSet in
 * two roles. The items role uses DataSource, DisplayMember and ValueMember; the selected-value
 * role uses a Binding on SelectedValueProperty kept in ValueBinding. The state-change overload
 * tries the items role first, and tries the value role only when the items were not bound in that
 * call. Each role binds to a table, its DefaultView or a named view of an mmDataSet. Navigation
 * follows the items role, and errors are shown only for the value member's column.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
  public class mmBindingStrategyList : mmBindingStrategyBase
  {
    #region Windows Data Binding

    /// <summary>
    /// As for grids, the entity type is tested first, and an object of neither type is ignored.
    /// </summary>
    public static void BindData(ImmBindingList mmControl, mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      if (bizObj is mmEntityBusinessObject) BindData(mmControl,(mmEntityBusinessObject) bizObj, e); 
      else if (bizObj is mmBusinessObject) BindData(mmControl, (mmBusinessObject)bizObj, e);
    }

    public static void BindData(ImmBindingList mmControl, mmEntityBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
    }

    public static void BindData(ImmBindingList mmControl, mmBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      bool setIt = false;

      DataSet ds = bizObj.GetCurrentDataSet();
      if (ds != null)
      {
        // BindingSource and BindingValueSource are compared with the lower-cased full type names
        // of the object and of its base class, each put through mmString.JustExt, so a control may
        // name either class.
        string bindingSourceBase = mmString.JustExt(bizObj.GetType().ToString().ToLower());
        string bindingSourceBase2 = mmString.JustExt(bizObj.GetType().BaseType.ToString().ToLower());
        if (mmControl.BindingSource != null && (mmControl.BindingSource.ToLower() == bindingSourceBase || mmControl.BindingSource.ToLower() == bindingSourceBase2))
        {

          string tableName;
          string viewName;
          string safeName;

          // The items' table and view are resolved from BindingSourceDisplayMember, and only a
          // state change for that table, compared without case, binds them.
          mmBindingStrategyBase.GetBindingSource(bizObj, mmControl.BindingSourceDisplayMember, out tableName, out viewName, out safeName);

          if (tableName.ToLower() == e.TableName.ToLower())
          {
            if (viewName != "")
            {
              if (viewName.ToLower() == "defaultview")
              {
                BindData(mmControl, ds.Tables[tableName].DefaultView, bizObj);
              }
              else
              {
                // A named view is looked up only when the DataSet is an mmDataSet; unlike the grid
                // strategy, no exception is raised here, and GetDataView's result is passed on as
                // it is.
                mmDataSet mmds = ds as mmDataSet;
                if (mmds != null)
                {
                  BindData(mmControl, mmds.GetDataView(viewName, tableName), bizObj);
                }
              }
            }
            else
            {
              BindData(mmControl, ds, tableName, bizObj);
            }

            // setIt is set only after a table match, so a control whose BindingSource names this
            // object but whose table differs from the event's can still have its value binding
            // refreshed below.
            setIt = true;

          }

        }

        if (!setIt && mmControl.BindingValueSource != null && (mmControl.BindingValueSource.ToLower() == bindingSourceBase || mmControl.BindingValueSource.ToLower() == bindingSourceBase2))
        {
          
          string tableName2;
          string viewName2;
          string safeName2;

          // The value role resolves its own table and view from BindingValueSourceMember, so the
          // items and the selected value may come from different tables.
          mmBindingStrategyBase.GetBindingSource(bizObj, mmControl.BindingValueSourceMember, out tableName2, out viewName2, out safeName2);

          if (tableName2.ToLower() == e.TableName.ToLower())
          {
            if (viewName2 != "")
            {
              if (viewName2.ToLower() == "defaultview")
              {
                BindValueData(mmControl, ds.Tables[tableName2].DefaultView, bizObj);
              }
              else
              {
                mmDataSet mmds = ds as mmDataSet;
                if (mmds != null)
                {
                  BindValueData(mmControl, mmds.GetDataView(viewName2, tableName2), bizObj);
                }
              }
            }
            else
            {
              BindValueData(mmControl, ds, tableName2, bizObj);
            }
          }
        }
      }
    }

    public static void BindData(ImmBindingList listControl, DataSet ds, string tableName, mmBusinessObject bizObj)
    {
      // All DataBindings are cleared and the existing ValueBinding is added straight back, so
      // rebinding the items keeps the selected-value binding.
      listControl.DataBindings.Clear();

      // Remove errors from binding source
      ClearError((Control)listControl);

      if (listControl.ValueBinding != null)
      {
        listControl.DataBindings.Add(listControl.ValueBinding);
      }

      // The items come from the DataTable itself, not from the DataSet plus a member as in the
      // grid strategy.
      listControl.DataSource = ds.Tables[tableName];

      // The results of GetBindingSourceMember are the names used to look up columns below.
      string bindingSourceDisplayMember = GetBindingSourceMember(listControl.BindingSourceDisplayMember);
      string bindingSourceValueMember = GetBindingSourceMember(listControl.BindingSourceValueMember);
      // In case-insensitive mode, each column is renamed to lower case only while DisplayMember or
      // ValueMember is assigned, then given its old name back. For column CustName and member
      // custName, the column is briefly custname, DisplayMember becomes custname, and the column
      // is CustName again. If a member names no column, dc is null and the rename throws a
      // NullReferenceException.
      if (!listControl.BindingCaseSensitive)
      {
        // Use lower case field names in target data source DataTable object.
        DataColumn dc = ds.Tables[tableName].Columns[bindingSourceDisplayMember];
        string oldString = dc.ColumnName;
        dc.ColumnName = dc.ColumnName.ToLower();
        listControl.DisplayMember = bindingSourceDisplayMember.ToLower();
        dc.ColumnName = oldString;

        dc = ds.Tables[tableName].Columns[bindingSourceValueMember];
        oldString = dc.ColumnName;
        dc.ColumnName = dc.ColumnName.ToLower();
        listControl.ValueMember = bindingSourceValueMember.ToLower();
        dc.ColumnName = oldString;
      }
      else
      {
        listControl.DisplayMember = bindingSourceDisplayMember;
        listControl.ValueMember = bindingSourceValueMember;
      }

      // The two roles share the control's enabled state: this role calls SetEnabled only while
      // AutoDisabledValue is false and stores the negated result in AutoDisabledList, which the
      // value role checks in turn.
      if (!listControl.AutoDisabledValue)
      {
        listControl.AutoDisabledList = !SetEnabled((ImmUISecurity)listControl, bizObj, tableName);
      }

    }
    /// <summary>
    /// Follows the same steps for a DataView: the view becomes the DataSource, and the
    /// case-insensitive renaming acts on the view's underlying table.
    /// </summary>
    public static void BindData(ImmBindingList listControl, DataView dv, mmBusinessObject bizObj)
    {
      listControl.DataBindings.Clear();

      // Remove errors from binding source
      ClearError((Control)listControl);


      if (listControl.ValueBinding != null)
      {
        listControl.DataBindings.Add(listControl.ValueBinding);
      }

      listControl.DataSource = dv;

      string bindingSourceDisplayMember = GetBindingSourceMember(listControl.BindingSourceDisplayMember);
      string bindingSourceValueMember = GetBindingSourceMember(listControl.BindingSourceValueMember);
      if (!listControl.BindingCaseSensitive)
      {
        // Use lower case field names in target data source DataTable object.
        DataColumn dc = dv.Table.Columns[bindingSourceDisplayMember];
        string oldString = dc.ColumnName;
        dc.ColumnName = dc.ColumnName.ToLower();
        listControl.DisplayMember = bindingSourceDisplayMember.ToLower();
        dc.ColumnName = oldString;

        dc = dv.Table.Columns[bindingSourceValueMember];
        oldString = dc.ColumnName;
        dc.ColumnName = dc.ColumnName.ToLower();
        listControl.ValueMember = bindingSourceValueMember.ToLower();
        dc.ColumnName = oldString;
      }
      else
      {
        listControl.DisplayMember = bindingSourceDisplayMember;
        listControl.ValueMember = bindingSourceValueMember;
      }
      if (!listControl.AutoDisabledValue)
      {
        listControl.AutoDisabledList = !SetEnabled((ImmUISecurity)listControl, bizObj, dv.Table.ToString());
      }
    }

    /// <summary>
    /// Replaces the selected-value binding: the old binding's source is unregistered, released and
    /// removed before a new Binding on SelectedValueProperty is created and registered.
    /// </summary>
    public static void BindValueData(ImmBindingList listControl, DataSet ds, string tableName, mmBusinessObject bizObj)
    {

      // Remove current binding source (if any)
      if (listControl.ValueBinding != null)
      {
        DataSet ds1 = listControl.ValueBinding.DataSource as DataSet;
        // For a DataSet source, the table is found by passing the old binding's BindingMember
        // through mmString.JustStem; otherwise a DataView source is unregistered directly.
        if (ds1 != null && !mmString.Empty(listControl.ValueBinding.BindingMemberInfo.BindingMember))
        {
          RemoveBindingSourceDataTable((Control)listControl, ds1.Tables[mmString.JustStem(listControl.ValueBinding.BindingMemberInfo.BindingMember)]);
        }
        else
        {
          DataView dv = listControl.ValueBinding.DataSource as DataView;
          if (dv != null)
          {
            RemoveBindingSourceDataView((Control)listControl, dv);
          }
        }
        ReleaseBinding(listControl.ValueBinding);
        listControl.DataBindings.Remove(listControl.ValueBinding);
      }

      // Against a DataSet, the data member is a path of table and column: for table Orders and a
      // value member giving CustID, the path is Orders.CustID.
      listControl.ValueBinding = listControl.DataBindings.Add(listControl.SelectedValueProperty, ds, tableName + "." + GetBindingSourceMember(listControl.BindingValueSourceMember));

      if (!listControl.AutoDisabledList)
      {
        listControl.AutoDisabledValue = !SetEnabled((ImmUISecurity)listControl, bizObj, tableName);
      }

      AddBindingSourceDataTable((Control)listControl, ds.Tables[tableName]);

    }
    public static void BindValueData(ImmBindingList listControl, DataView dv, mmBusinessObject bizObj)
    {

      // Remove current binding source (if any)
      if (listControl.ValueBinding != null)
      {
        DataView dv1 = listControl.ValueBinding.DataSource as DataView;
        if (dv1 != null)
        {
          RemoveBindingSourceDataView((Control)listControl, dv1);
        }
        else
        {
          DataSet ds = listControl.ValueBinding.DataSource as DataSet;
          if (ds != null && !mmString.Empty(listControl.ValueBinding.BindingMemberInfo.BindingMember))
          {
            RemoveBindingSourceDataTable((Control)listControl, ds.Tables[mmString.JustStem(listControl.ValueBinding.BindingMemberInfo.BindingMember)]);
          }
        }
        ReleaseBinding(listControl.ValueBinding);
        listControl.DataBindings.Remove(listControl.ValueBinding);
      }

      // Against a DataView, the member is the column alone, since the view is already the list.
      listControl.ValueBinding = listControl.DataBindings.Add(listControl.SelectedValueProperty, dv, GetBindingSourceMember(listControl.BindingValueSourceMember));

      if (!listControl.AutoDisabledList)
      {
        listControl.AutoDisabledValue = !SetEnabled((ImmUISecurity)listControl, bizObj, dv.Table.ToString());
      }

      AddBindingSourceDataView((Control)listControl, dv);

    }

    #endregion
    #region Navigation

    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingList mmListControl, mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      DataRowView drv = null;

      if (bizObj is mmBusinessObject) drv = NavigateData(bindingContext, mmListControl, (mmBusinessObject)bizObj, navPosition); 
      else if (bizObj is mmEntityBusinessObject) drv = NavigateData(bindingContext,mmListControl, (mmEntityBusinessObject)bizObj, navPosition);

      return drv;

    }
    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingList mmListControl, mmEntityBusinessObject bizObj, mmNavigate navPosition)
    {
      return null;
    }
    /// <summary>
    /// Resolves its source from BindingSourceDisplayMember, so navigation follows the list items,
    /// not the selected-value binding.
    /// </summary>
    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingList mmListControl, mmBusinessObject bizObj, mmNavigate navPosition)
    {
      string tableName;
      string viewName;
      string safeName;

      mmBindingStrategyBase.GetBindingSource(bizObj, mmListControl.BindingSourceDisplayMember, out tableName, out viewName, out safeName);

      return mmBindingStrategyBase.NavigateData(bindingContext, mmListControl, bizObj, tableName, viewName, navPosition);

    }


    #endregion
    #region Error Reporting

    public static void SetError(System.Windows.Forms.Control control, mmErrorProviderArgs epArgs)
    {
      // The cast throws unless the control implements ImmBindingList. Errors for any column other
      // than BindingSourceValueMember, compared without case, are ignored, and nothing happens
      // without a parent business form.
      ImmBindingList bindingControl = (ImmBindingList)control;

      if (epArgs.ColumnName.ToLower() == bindingControl.BindingSourceValueMember.ToLower())
      {
        mmBusinessBaseForm bizForm = mmAppDesktop.FormMgr.GetParentBusinessForm(control);
        if (bizForm != null)
        {
          // The form's error provider is created on first use, as in the simple strategy.
          if (bizForm.CurrentErrorProvider == null)
          {
            bizForm.CurrentErrorProvider = bizForm.CreateErrorProvider();
          }
          bizForm.CurrentErrorProvider.SetError(control, epArgs.ErrorText);
        }
      }

    }

    #endregion

  }
}
