/*
 * Binds a grid that implements ImmBindingDataGrid to a table or view of a business object's
 * current DataSet, and handles navigation and error display for it. The state-change overload
 * resolves the grid's BindingSourceMember into table and view names. When the event concerns that
 * table, it calls the table overload or the DataView overload. Both unregister the grid's previous
 * source, clear its bindings, attach the new source, set the enabled state through SetEnabled and
 * register the new source, with DataGridView and DataGrid handled in parallel branches. Entity
 * business objects reach overloads that do nothing.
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
  public class mmBindingStrategyDataGrid : mmBindingStrategyBase
  {
    #region Windows Data Binding

    /// <summary>
    /// The entity type is tested first, so an object of that type always reaches the empty entity
    /// overload; an object of neither type is ignored.
    /// </summary>
    public static void BindData(ImmBindingDataGrid mmGrid, mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      if (bizObj is mmEntityBusinessObject) BindData(mmGrid, (mmEntityBusinessObject)bizObj, e); 
      else if (bizObj is mmBusinessObject) BindData(mmGrid, (mmBusinessObject)bizObj, e);
    }

    public static void BindData(ImmBindingDataGrid mmGrid, mmEntityBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
    }

    /// <summary>
    /// Acts only on a state change for the table the grid shows: with no current DataSet, or when
    /// the event names another table, the grid is left as it is.
    /// </summary>
    public static void BindData(ImmBindingDataGrid mmGrid, mmBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      string tableName;
      string viewName;
      DataSet ds = bizObj.GetCurrentDataSet();
      if (ds != null)
      {
        // Splits the grid's BindingSourceMember into a table name and a view name; the table
        // comparison below ignores case, so Orders and ORDERS match.
        mmBindingStrategyBase.GetBindingSource(bizObj, mmGrid.BindingSourceMember, out tableName, out viewName);

        if (tableName.ToLower() == e.TableName.ToLower())
        {
          // An empty view name binds the table through the DataSet, and defaultview in any case
          // binds the table's DefaultView. Any other name is a named view that only an mmDataSet
          // can supply, so with a plain DataSet nothing is bound.
          if (viewName != "")
          {
            if (viewName.ToLower() == "defaultview")
            {
              BindData(mmGrid, ds.Tables[tableName].DefaultView, bizObj);
            }
            else
            {
              mmDataSet mmds = ds as mmDataSet;
              if (mmds != null)
              {
                DataView dv = mmds.GetDataView(viewName, tableName);
                if (dv != null)
                {
                  BindData(mmGrid, mmds.GetDataView(viewName, tableName), bizObj);
                }
                else
                {
                  // A named view missing from the mmDataSet is reported by throwing, and the grid
                  // keeps its old binding.
                  System.Exception exc = new Exception("Data view " + viewName + " is not found on data table " + tableName);
                  throw exc;
                }
              }
            }

          }
          else
          {
            BindData(mmGrid, ds, tableName, bizObj);
          }

        }
      }
    }

    /// <summary>
    /// Reaches the table through the DataSet, with the table name as DataMember; errors are cleared
    /// before the new source is attached.
    /// </summary>
    public static void BindData(ImmBindingDataGrid mmGrid, DataSet ds, string tableName, mmBusinessObject bizObj)
    {

      DataGridView grid = mmGrid as DataGridView;
      if (grid != null)
      {
        // Remove current binding source (if any)
        if (grid.DataSource != null)
        {

          // A DataSet with a DataMember identifies the old table by that member; otherwise the
          // source is tried as a DataView, and any other kind of source is not unregistered.
          DataSet ds1 = grid.DataSource as DataSet;
          if (ds1 != null && !mmString.Empty(grid.DataMember))
          {
            RemoveBindingSourceDataTable(grid, ds1.Tables[grid.DataMember]);
          }
          else
          {
            DataView dv = grid.DataSource as DataView;
            if (dv != null)
            {
              RemoveBindingSourceDataView(grid, dv);
            }
          }
        }

        grid.DataBindings.Clear();

        // Remove errors from binding source
        ClearError(grid);

        grid.DataSource = ds;
        grid.DataMember = tableName;

        SetEnabled((ImmUISecurity)grid, bizObj, tableName);

      }
      else
      {

        DataGrid dataGrid = mmGrid as DataGrid;
        if (dataGrid != null)
        {
          // Remove current binding source (if any)
          if (dataGrid.DataSource != null)
          {
            DataSet ds1 = dataGrid.DataSource as DataSet;
            if (ds1 != null && !mmString.Empty(dataGrid.DataMember))
            {
              RemoveBindingSourceDataTable(dataGrid, ds1.Tables[dataGrid.DataMember]);
            }
            else
            {
              DataView dv = dataGrid.DataSource as DataView;
              if (dv != null)
              {
                RemoveBindingSourceDataView(dataGrid, dv);
              }
            }
          }

          dataGrid.DataBindings.Clear();

          // Remove errors from binding source
          ClearError(dataGrid);

          // DataGrid takes source and member together through SetDataBinding, where the
          // DataGridView branch assigns DataSource and DataMember one after the other.
          dataGrid.SetDataBinding(ds, tableName);

          SetEnabled((ImmUISecurity)dataGrid, bizObj, tableName);
        }

      }

      // Runs after either branch and also when the control is neither grid type, so the table is
      // registered even if nothing was bound.
      AddBindingSourceDataTable((Control)mmGrid, ds.Tables[tableName]);

    }
    /// <summary>
    /// Follows the same steps for a DataView, except that the old source is tested as a DataView
    /// before a DataSet and no DataMember is set. The table name for SetEnabled comes from the
    /// view's table through ToString.
    /// </summary>
    public static void BindData(ImmBindingDataGrid mmGrid, DataView dv, mmBusinessObject bizObj)
    {

      DataGridView grid = mmGrid as DataGridView;
      if (grid != null)
      {
        // Remove current binding source (if any)
        if (grid.DataSource != null)
        {

          DataView dv1 = grid.DataSource as DataView;
          if (dv1 != null)
          {
            RemoveBindingSourceDataView(grid, dv1);
          }
          else
          {
            DataSet ds = grid.DataSource as DataSet;
            if (ds != null && !mmString.Empty(grid.DataMember))
            {
              RemoveBindingSourceDataTable(grid, ds.Tables[grid.DataMember]);
            }
          }
        }

        grid.DataBindings.Clear();
        grid.DataSource = dv;

        SetEnabled((ImmUISecurity)grid, bizObj, dv.Table.ToString());

      }
      else
      {
        DataGrid dataGrid = mmGrid as DataGrid;
        if (dataGrid != null)
        {

          // Remove current binding source (if any)
          if (dataGrid.DataSource != null)
          {
            DataView dv1 = dataGrid.DataSource as DataView;
            if (dv1 != null)
            {
              RemoveBindingSourceDataView(dataGrid, dv1);
            }
            else
            {
              DataSet ds = dataGrid.DataSource as DataSet;
              if (ds != null && !mmString.Empty(dataGrid.DataMember))
              {
                RemoveBindingSourceDataTable(dataGrid, ds.Tables[dataGrid.DataMember]);
              }
            }
          }

          dataGrid.DataBindings.Clear();
          dataGrid.DataSource = dv;

          SetEnabled((ImmUISecurity)dataGrid, bizObj, dv.Table.ToString());

        }
      }

      AddBindingSourceDataView((Control)mmGrid, dv);

    }

    #endregion
    #region Navigation

    /// <summary>
    /// Here mmBusinessObject is tested first, the reverse of BindData; entity objects get null, as
    /// does an object of neither type.
    /// </summary>
    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingDataGrid mmGrid, mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      DataRowView drv = null;

      if (bizObj is mmBusinessObject) drv = NavigateData(bindingContext, mmGrid, (mmBusinessObject)bizObj, navPosition); 
      else if (bizObj is mmEntityBusinessObject) drv = NavigateData(bindingContext,mmGrid, (mmEntityBusinessObject)bizObj, navPosition);

      return drv;

    }
    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingDataGrid mmGrid, mmEntityBusinessObject bizObj, mmNavigate navPosition)
    {
      return null;
    }
    /// <summary>
    /// Resolves the same table and view names as BindData, so navigation addresses the source that
    /// binding attached.
    /// </summary>
    public static DataRowView NavigateData(BindingContext bindingContext, ImmBindingDataGrid mmGrid, mmBusinessObject bizObj, mmNavigate navPosition)
    {
      string tableName;
      string viewName;
      
      mmBindingStrategyBase.GetBindingSource(bizObj, mmGrid.BindingSourceMember, out tableName, out viewName);

      return mmBindingStrategyBase.NavigateData(bindingContext, mmGrid, bizObj, tableName, viewName, navPosition);

    }

    /// <summary>
    /// Starts navigation from the grid itself and returns null when there is no BindingSource, no
    /// parent business form, no business object registered on the form under that name, or an
    /// entity object. For a plain business object, it calls the grid's own NavigateData with the
    /// form's BindingContext.
    /// </summary>
    public static DataRowView NavigateData(ImmBindingDataGrid dataGrid, mmNavigate navPosition)
    {

      DataRowView drv = null;
      if (dataGrid.BindingSource != null)
      {
        mmBusinessBaseForm bizForm;
        bizForm = mmAppDesktop.FormMgr.GetParentBusinessForm(dataGrid);

        if (bizForm != null)
        {
          mmBaseBusinessObject bizObj = bizForm.GetBizObj(dataGrid.BindingSource);

          if (bizObj != null)
          {
            if (bizObj is mmEntityBusinessObject)
            {
              mmEntityBusinessObject entityBizObj =(mmEntityBusinessObject) bizObj;

            }
            else if (bizObj is mmBusinessObject)
            {
              mmBusinessObject simpleBizObj =  (mmBusinessObject)bizObj;
              drv = dataGrid.NavigateData(bizForm.BindingContext, bizObj, navPosition);
            }
          }
        }

      }
      return drv;
    }

    #endregion
    #region Error Reporting

    public static void SetError(System.Windows.Forms.Control control, mmErrorProviderArgs epArgs)
    {
      // The cast throws InvalidCastException unless the control is an mmDataGrid; nothing happens
      // without a parent business form.
      mmDataGrid bindingControl = (mmDataGrid)control;
      mmBusinessBaseForm bizForm = mmAppDesktop.FormMgr.GetParentBusinessForm(control);

      if (bizForm != null)
      {
        // Without table styles, the error is set on the whole control, whatever column it names.
        if (bindingControl.TableStyles.Count == 0)
        {
          bizForm.CurrentErrorProvider.SetError(control, epArgs.ErrorText);
          return;
        }
        
        // Searches only the first table style whose MappingName equals BindingSource, ignoring
        // case. The error is set when one of its column styles maps the error's column, and the
        // outer break ends the search whether or not a column matched.
        foreach (DataGridTableStyle dgTableStyle in bindingControl.TableStyles)
        {
          if (dgTableStyle.MappingName.ToLower() == bindingControl.BindingSource.ToLower())
          {
            foreach (DataGridColumnStyle dgColStyle in dgTableStyle.GridColumnStyles)
            {
              if (epArgs.ColumnName.ToLower() == dgColStyle.MappingName.ToLower())
              {
                bizForm.CurrentErrorProvider.SetError(control, epArgs.ErrorText);
                break;
              }

            }
            break;
          }
        }

      }
    }

    #endregion

  }
}
