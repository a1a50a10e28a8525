/*
 * Static helpers that data-bound controls share. They set a control's access from a row count and
 * its security level, and they turn binding-source strings into table, view and member names
 * through mmBindingStrategyCommon. They move the current record of a data set table or a data view
 * through the BindingContext and then refresh the parent form's navigation buttons. They also
 * register and unregister bound controls with their business form and take bindings off a control.
 * They keep per-form reference counts for the tables and views that controls bind to, using two
 * pairs of parallel lists on mmBusinessForm, so every Add call must be matched by one Remove call.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;
    using System.Drawing.Design;

    using MiraLix.MM.Main.Business;
    using MiraLix.MM.Main.Security;
    using MiraLix.MM.Main.Data;

	/// <summary>
	/// Holds only static members; mmBindingStrategySimple inherits them and calls them without
	/// qualification.
	/// </summary>
	public abstract class mmBindingStrategyBase
    //=============================================================
    //  Common methods for preparing and using data binding
    //=============================================================
	{
        // Security methods

        public static bool SetEnabled( ImmUISecurity control, int rowCount )
        {
            // The result tells the caller whether to go on into the control's children. It stays
            // true unless the empty-table branch makes the control read-only, and nothing changes
            // at all when AutoSetEnabled is false.
            bool enumChildren = true;

            if ( control.AutoSetEnabled )
            {
                if ( rowCount == 0 )
                {

                    // With no rows, a control that has no security ID, or that has any access
                    // level other than None, becomes read-only. A control at level None is left as
                    // it is, and its children are still enumerated.
                    if ( (control.ControlID == Guid.Empty) || control.AccessLevel != mmSecurityAccessLevel.None )
                    {
                        control.SetAccessReadOnly();

                        // Do not enumerate container children
                        enumChildren = false;
                    }

                }
                else
                {
                    // RowCount > 0
                    Control baseControl = (Control)control;

                    // With rows, only an unsecured control or one with Full access is opened up;
                    // any other access level is left unchanged rather than lowered.
                    if ( (control.ControlID == Guid.Empty) || (control.AccessLevel == mmSecurityAccessLevel.Full) )
                    {
                        control.SetAccessFull();
                    }
                }
            }

            return enumChildren;
        }

        public static bool SetEnabled( ImmUISecurity control, mmBusinessObject bizObj, string tableName )
        {
            // Uses the row count of the named table, so a business object with rows in another
            // table still counts as empty here.
            return SetEnabled( control, bizObj.GetRowCount( tableName ) );
        }

        public static bool SetEnabled( ImmUISecurity control, mmBusinessObject bizObj )
        {
            // Falls back to the business object's own TableName.
            return SetEnabled( control, bizObj, bizObj.TableName );
        }

        /// <summary>
        /// true is treated as a table with records, false as an empty table.
        /// </summary>
        public static bool SetEnabled( ImmUISecurity control, bool enabled )
        {
            // true becomes a count of 1, so an unsecured control gets full access, and false
            // becomes 0, which makes it read-only.
            return SetEnabled( control, enabled ? 1 : 0 );
        }

        public static void GetBindingSource( mmBusinessObject bizObj, string member, out string dataTableName, out string dataViewName, out string memberName )
        {
            mmBindingStrategyCommon.GetBindingSource( bizObj, member, out dataTableName, out dataViewName, out memberName );
        }

        public static void GetBindingSource( mmBusinessObject bizObj, string member, out string dataTableName, out string dataViewName )
        {
            dataTableName = null;
            dataViewName = null;
            mmBindingStrategyCommon.GetBindingSource( bizObj, member, out dataTableName, out dataViewName );
        }

        public static void GetBindingSource( string member, out string dataTableName, out string dataViewName )
        {
            mmBindingStrategyCommon.GetBindingSource( member, out dataTableName, out dataViewName );
        }

        public static string GetBindingSourceMember( string member )
        {
            return mmBindingStrategyCommon.GetBindingSourceMember( member );
        }

		#region Data navigation

        public static System.Data.DataRowView NavigateData( BindingContext bindingContext, ImmBinding control, mmBusinessObject bizObj, string dataTableName, string dataViewName, mmNavigate navPosition )
        {
            // Stays null unless the navigated source has rows and a valid position, so callers
            // must handle a null row.
            System.Data.DataRowView drv = null;
            DataSet currentDS = bizObj.GetCurrentDataSet();

            if ( currentDS != null )
            {
                // An empty view name means navigating the table inside the data set. The name
                // "defaultview", in any letter case, means the table's DefaultView. Any other name
                // is looked up on mmDataSet, and a plain DataSet then gets no navigation and a
                // null result.
                if ( dataViewName != "" )
                {
                    if ( dataViewName.ToLower() == "defaultview" )
                    {
                        NavigateData( bindingContext, control, currentDS.Tables[dataTableName].DefaultView, navPosition );

                        // Current is read only when the source has rows and Position is not -1,
                        // because there is no current item to cast otherwise.
                        if ( bizObj.GetRowCount( currentDS.Tables[dataTableName].DefaultView ) != 0 )
                        {
                            // Indexing the BindingContext by the view returns the same currency
                            // manager that the view's bound controls use, so Position reflects the
                            // move just made.
                            BindingManagerBase dvCurrency = bindingContext[currentDS.Tables[dataTableName].DefaultView];

                            if ( dvCurrency.Position >= 0 )
                            {
                                drv = (DataRowView)dvCurrency.Current;
                            }
                        }
                    }
                    else
                    {
                        mmDataSet mmDS = currentDS as mmDataSet;

                        if ( mmDS != null )
                        {
                            NavigateData( bindingContext, control, mmDS.GetDataView( dataViewName, dataTableName ), navPosition );

                            if ( bizObj.GetRowCount( mmDS.GetDataView( dataViewName, dataTableName ) ) != 0 )
                            {
                                BindingManagerBase dvCurrency = bindingContext[mmDS.GetDataView( dataViewName, dataTableName )];

                                if ( dvCurrency.Position >= 0 )
                                {
                                    drv = (DataRowView)dvCurrency.Current;
                                }
                            }
                        }
                    }
                }
                else
                {
                    NavigateData( bindingContext, control, currentDS, dataTableName, navPosition );

                    if ( bizObj.GetRowCount( dataTableName ) != 0 )
                    {
                        // The key (data set, table name) is the one that bindings with a
                        // "table.field" member share, so this manager is the one the bound
                        // controls follow.
                        BindingManagerBase cs = bindingContext[currentDS, dataTableName];

                        if ( cs.Position >= 0 )
                        {
                            drv = (DataRowView)cs.Current;
                        }
                    }
                }

            }
            else
            {
                // Without a data set only Refresh and Update go on. They move nothing, but they
                // still reach the parent form's button update, with a null data set.
                if ( navPosition == mmNavigate.Refresh || navPosition == mmNavigate.Update )
                {
                    NavigateData( bindingContext, control, currentDS, dataTableName, navPosition );
                }
            }

            return drv;
        }

        public static void NavigateData( BindingContext bindingContext, ImmBinding control, DataSet ds, string tableName, mmNavigate navPosition )
        {
            // Update and Refresh leave the position alone and exist only to fall through to the
            // navigation-button refresh below.
            switch ( navPosition )
            {
                case mmNavigate.First:
                    bindingContext[ds, tableName].Position = 0;
                    break;
                case mmNavigate.Prior:
                    bindingContext[ds, tableName].Position -= 1;
                    break;
                case mmNavigate.Next:
                    bindingContext[ds, tableName].Position += 1;
                    break;
                case mmNavigate.Last:
                    // Last is taken from the table's row count; for example, 5 rows give position
                    // 4.
                    bindingContext[ds, tableName].Position = ds.Tables[tableName].Rows.Count - 1;
                    break;
                case mmNavigate.Update:
                    break;
                case mmNavigate.Refresh:
                    break;
            }

            // An mmBusinessForm refreshes its buttons only when this control is its navigation
            // control, while an mmEntityBusinessForm refreshes them for any control in this
            // overload.
            Form parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( parentForm is mmBusinessForm )
            {
                mmBusinessForm parentBizForm = (mmBusinessForm)parentForm;

                // Both sides are cast to object so the comparison is by reference and no
                // overloaded == is used.
                if ( (object)control == (object)parentBizForm.NavControl )
                {
                    parentBizForm.SetNavButtonsEnabled( ds, tableName );
                }
            }
            else if ( parentForm is mmEntityBusinessForm )
            {
                mmEntityBusinessForm parentBizForm = (mmEntityBusinessForm)parentForm;

                parentBizForm.SetNavButtonsEnabled();
            }
        }

        public static void NavigateData( BindingContext bindingContext, ImmBinding control, DataView dv, mmNavigate navPosition )
        {
            switch ( navPosition )
            {
                case mmNavigate.First:
                    bindingContext[dv].Position = 0;
                    break;
                case mmNavigate.Prior:
                    bindingContext[dv].Position -= 1;
                    break;
                case mmNavigate.Next:
                    bindingContext[dv].Position += 1;
                    break;
                case mmNavigate.Last:
                    // Last uses the view's count, which follows its filter; for example, 3 visible
                    // rows out of 10 give position 2.
                    bindingContext[dv].Position = dv.Count - 1;
                    break;
            }

            // Unlike the table overload, both form types here refresh their buttons only for their
            // own navigation control.
            Form parentForm = mmAppDesktop.FormMgr.GetParentForm( control );

            if ( parentForm is mmBusinessForm )
            {
                mmBusinessForm parentBizForm = (mmBusinessForm)parentForm;

                if ( (object)control == (object)parentBizForm.NavControl )
                    parentBizForm.SetNavButtonsEnabled( dv );
            }
            else if ( parentForm is mmEntityBusinessForm )
            {
                mmEntityBusinessForm parentBizForm = (mmEntityBusinessForm)parentForm;

                if ( (object)control == (object)parentBizForm.NavControl )
                    parentBizForm.SetNavButtonsEnabled();
            }
        }


        #endregion

        #region Register Binding

        public static void RegisterBoundControl( ImmBinding control )
        {
            // Nothing is registered while IsRunning is false, and only controls with a non-empty
            // BindingSource are handed to their business form.
            if ( mmAppBase.IsRunning )
            {
                if ( !mmString.Empty( control.BindingSource ) )
                {
                    mmBusinessBaseForm parentForm = mmAppDesktop.FormMgr.GetParentBusinessForm( control );

                    if ( parentForm != null )
                    {
                        parentForm.RegisterBoundControl( control );
                    }
                }
            }
        }

        public static void RegisterBoundValueControl( ImmBindingList listControl )
        {
            if ( mmAppBase.IsRunning )
            {
                // A list control whose BindingValueSource is null or empty is not registered.
                if ( listControl.BindingValueSource != null && listControl.BindingValueSource != string.Empty )
                {
                    Form baseForm = mmAppDesktop.FormMgr.GetParentForm( listControl );

                    if ( baseForm is mmBusinessBaseForm )
                    {
                        mmBusinessBaseForm bizForm = (mmBusinessBaseForm)baseForm;

                        bizForm.RegisterBoundValueControl( listControl );
                    }
                }
            }
        }

        public static void UnregisterBoundControl( ImmBinding control )
        {
            if ( mmAppBase.IsRunning )
            {
                // No BindingSource check is made here, so every control found on a business form
                // is passed to it for removal.
                Form baseForm = mmAppDesktop.FormMgr.GetParentForm( control );

                if ( baseForm is mmBusinessBaseForm )
                {
                    mmBusinessBaseForm bizForm = (mmBusinessBaseForm)baseForm;

                    bizForm.UnregisterBoundControl( control );
                }
            }
        }

        #endregion
        #region Errors and Bindings

        /// <summary>
        /// Takes the bindings off a control. Each stops moving values first: Mono leaves a removed
        /// binding attached to its control and its record, so it would go on writing the control's
        /// text into the old record and showing the old record's values.
        /// </summary>
        public static void ClearBindings( Control control )
        {
            foreach ( Binding binding in control.DataBindings )
            {
                ReleaseBinding( binding );
            }
            // The collection is cleared only after the loop, because removing bindings while the
            // foreach is enumerating them would break the enumeration.
            control.DataBindings.Clear();
        }

        public static void ReleaseBinding( Binding binding )
        {
            // Setting both modes to Never stops values from flowing in either direction between
            // the control and its data source.
            binding.ControlUpdateMode = ControlUpdateMode.Never;
            binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
        }

        public static void ClearError( Control control )
        {
            mmBusinessBaseForm businessForm = mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( businessForm != null && businessForm.CurrentErrorProvider != null )
            {
                // Passing an empty string to SetError removes the error icon for this control.
                businessForm.CurrentErrorProvider.SetError( control, "" );
            }
        }

        public static void AddBindingSourceDataTable( Control control, DataTable dt )
        {
            mmBusinessForm baseForm = (mmBusinessForm)mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( baseForm != null )
            {
                // The table's index in BindingSourceDataTables is also its index in
                // DataTablesRefCount; the two lists grow together. For example, three text boxes
                // bound to one table leave one entry with a count of 3.
                int i = baseForm.BindingSourceDataTables.IndexOf( dt );

                if ( i < 0 )
                {
                    baseForm.BindingSourceDataTables.Add( dt );
                    baseForm.DataTablesRefCount.Add( 1 );
                }
                else
                {
                    baseForm.DataTablesRefCount[i] = baseForm.DataTablesRefCount[i] + 1;
                }
            }
        }

        public static void AddBindingSourceDataView( Control control, DataView dv )
        {
            mmBusinessForm baseForm = (mmBusinessForm)mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( baseForm != null )
            {
                // The same parallel-list scheme as for tables, using BindingSourceDataViews and
                // DataViewsRefCount.
                int i = baseForm.BindingSourceDataViews.IndexOf( dv );

                if ( i < 0 )
                {
                    baseForm.BindingSourceDataViews.Add( dv );
                    baseForm.DataViewsRefCount.Add( 1 );
                }
                else
                {
                    baseForm.DataViewsRefCount[i] = baseForm.DataViewsRefCount[i] + 1;
                }
            }
        }

        public static void RemoveBindingSourceDataTable( Control control, DataTable dt )
        {
            mmBusinessForm baseForm = (mmBusinessForm)mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( baseForm != null )
            {
                // Each call undoes one earlier AddBindingSourceDataTable for the same table. For
                // example, a count of 1 drops to 0 and both entries at index i are removed, which
                // keeps the two lists aligned.
                int i = baseForm.BindingSourceDataTables.IndexOf( dt );

                baseForm.DataTablesRefCount[i] = baseForm.DataTablesRefCount[i] - 1;

                if ( baseForm.DataTablesRefCount[i] == 0 )
                {
                    // Remove finds the first match, which is the entry at index i returned by
                    // IndexOf above.
                    baseForm.BindingSourceDataTables.Remove( dt );
                    baseForm.DataTablesRefCount.RemoveAt( i );
                }
            }
        }

        public static void RemoveBindingSourceDataView( Control control, DataView dv )
        {
            mmBusinessForm baseForm = (mmBusinessForm)mmAppDesktop.FormMgr.GetParentBusinessForm( control );

            if ( baseForm != null )
            {
                // Each call undoes one earlier AddBindingSourceDataView; the view and its count
                // are removed together when the count reaches 0.
                int i = baseForm.BindingSourceDataViews.IndexOf( dv );

                baseForm.DataViewsRefCount[i] = baseForm.DataViewsRefCount[i] - 1;

                if ( baseForm.DataViewsRefCount[i] == 0 )
                {
                    baseForm.BindingSourceDataViews.Remove( dv );
                    baseForm.DataViewsRefCount.RemoveAt( i );
                }
            }
        }


        #endregion

    }
}
