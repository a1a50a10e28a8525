/*
 * Binds single-value controls such as text boxes to business-object data, and supplies navigation
 * and error display for them. For an mmBusinessObject, the control's BindingSourceMember is
 * resolved to a table or view and a field, and the control is rebound only when a state change
 * concerns that table. Each rebind releases the old binding's reference count, clears the old
 * bindings and any error, and adds one new Binding on the control's binding property, which
 * defaults to Text. It then hooks a ColumnChanged handler, limits a TextBox to the column's
 * length, sets access from the row count and adds a reference count for the new source. Navigation
 * resolves the same source and hands it to the base class's NavigateData.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using MiraLix.MM.Main.Business;
    using MiraLix.MM.Main.Data;
    using MiraLix.MM.Main.Security;

    public class mmBindingStrategySimple : mmBindingStrategyBase
    {
        #region Top level binding visitors

        public static void BindData( ImmBindingSimple mmControl, mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e )
        {
            // The entity type is tested first; an object that is neither type is ignored.
            if ( bizObj is mmEntityBusinessObject )
            {
                BindData( mmControl, (mmEntityBusinessObject)bizObj, e );
            }
            else if ( bizObj is mmBusinessObject )
            {
                BindData( mmControl, (mmBusinessObject)bizObj, e );
            }
        }

        public static void BindData( ImmBindingSimple mmControl, mmEntityBusinessObject bizObj, mmBusinessStateChangeEventArgs e )
        {
            Control control = (Control)mmControl;
            // Old bindings are removed first so that the property holds only the new binding.
            ClearBindings( control );

            string bindingProperty = GetBindingProperty( mmControl );

            // Binds to the business object itself, with the control's BindingSourceMember as the
            // property path.
            Binding binding = new Binding( bindingProperty, bizObj, mmControl.BindingSourceMember );
            mmControl.RegisterBindingFormatEventHandlers( binding );
            control.DataBindings.Add( binding );

            if ( control is ImmUISecurity )
            {
                // A count of 1 treats the entity as having data, so an unsecured control or one
                // with Full access becomes fully enabled.
                SetEnabled( (ImmUISecurity)control, 1 );
            }
        }

        public static void BindData( ImmBindingSimple mmControl, mmBusinessObject bizObj, mmBusinessStateChangeEventArgs e )
        {
            // Get Data _bindingSourceMember;
            string dataTableName;
            string dataViewName;
            string memberName;
            DataSet currentDS = bizObj.GetCurrentDataSet();

            if ( currentDS != null )
            {
                GetBindingSource( bizObj, mmControl.BindingSourceMember, out dataTableName, out dataViewName, out memberName );

                // Binding happens only when the resolved table matches the table in the event,
                // ignoring case, and a field name was resolved. For example, a change to "Orders"
                // leaves a control bound to "Customers" untouched.
                if ( dataTableName.ToLower() == e.TableName.ToLower() && !mmString.Empty( memberName ) )
                {
                    if ( dataViewName != "" )
                    {
                        if ( dataViewName.ToLower() == "defaultview" )
                        {
                            BindData( mmControl, currentDS.Tables[dataTableName].DefaultView, memberName, bizObj );
                        }
                        else
                        {
                            mmDataSet mmDS = currentDS as mmDataSet;

                            if ( mmDS != null )
                            {
                                BindData( mmControl, mmDS.GetDataView( dataViewName, dataTableName ), memberName, bizObj );
                            }
                        }
                    }
                    else if ( dataTableName != "" )
                    {
                        BindData( mmControl, currentDS, dataTableName, memberName, bizObj );
                    }
                }
            }
        }

        public static void BindData(
        ImmBindingSimple mmControl, DataSet ds, string tableName, string fieldName, mmBusinessObject bizObj )
        {
            // The current binding is looked up by the raw BindingProperty value; DataBindings
            // returns null when that property has no binding.
            string fdName = mmControl.BindingProperty;

            Control control = (Control)mmControl;

            Binding currentBinding = control.DataBindings[fdName];

            if ( currentBinding != null )    // Binding exists
            {
                DataSet currentDataSetBnd = currentBinding.DataSource as DataSet;   // Try to cast to DataSet

                // The old table is found from mmString.JustStem of the old binding member, which
                // this method builds as "table.field".
                if ( currentDataSetBnd != null && !mmString.Empty( currentBinding.BindingMemberInfo.BindingMember ) )
                {
                    // Decrement the current table reference count.
                    RemoveBindingSourceDataTable( control, currentDataSetBnd.Tables[mmString.JustStem( currentBinding.BindingMemberInfo.BindingMember )] );
                }
                else
                {
                    // Try to cast to DataView
                    DataView currentDataViewBnd = currentBinding.DataSource as DataView;

                    if ( currentDataViewBnd != null )
                    {
                        RemoveBindingSourceDataView( control, currentDataViewBnd );
                    }
                }
            }

            // The old source's count is released before its binding is cleared, because the
            // binding is the only place that records which table or view was in use.
            ClearBindings( control );
            ClearError( control );

            string bindingProperty = GetBindingProperty( mmControl );

            // GetRowCount used to set the enabled property of data bound controls.
            int rowCount = bizObj.GetRowCount( tableName );

            // Clear the text property of text boxes etc. when there are no records.
            if ( rowCount == 0 && bindingProperty == "Text" )
            {
                control.ResetText();
            }

            // The "table.field" member makes the binding share the currency manager that
            // bindingContext[ds, tableName] returns, so NavigateData moves this control.
            Binding binding = new Binding( bindingProperty, ds, tableName + "." + fieldName );
            mmControl.RegisterBindingFormatEventHandlers( binding );
            control.DataBindings.Add( binding );
            ShowColumnChanges( binding, ds.Tables[tableName] );

            TextBox tb = mmControl as TextBox;
            if ( tb != null )
            {
                // A DataColumn with MaxLength -1 has no limit, so only limited string columns cap
                // the text box; for example, a limit of 40 sets MaxLength to 40.
                if ( ds.Tables[tableName].Columns[fieldName].DataType == typeof( string ) && ds.Tables[tableName].Columns[fieldName].MaxLength > -1 )
                {
                    tb.MaxLength = ds.Tables[tableName].Columns[fieldName].MaxLength;
                }
            }

            if ( control is ImmUISecurity )
            {
                // The access level is set after the binding is added, using the row count read
                // before binding.
                SetEnabled( (ImmUISecurity)control, rowCount );
            }

            // Set the CurrentTable Reference Count.
            AddBindingSourceDataTable( control, ds.Tables[tableName] );
        }

        /// <summary>
        /// A value that code writes into the current row is shown at once, as the binding's
        /// currency manager does it on .NET (Mono's does not). The handler goes with the binding.
        /// </summary>
        private static void ShowColumnChanges( Binding binding, DataTable table )
        {
            // The variable is assigned null first so that the anonymous method can refer to itself
            // and unsubscribe.
            DataColumnChangeEventHandler handler = null;
            handler = delegate( object sender, DataColumnChangeEventArgs e )
            {
                // Once the control no longer holds this binding for its property, the handler
                // removes itself on the next column change in the table. This stops handlers from
                // piling up across rebinds.
                if ( binding.Control == null || binding.Control.DataBindings[binding.PropertyName] != binding )
                {
                    table.ColumnChanged -= handler;
                }
                else if ( e.Column.ColumnName == binding.BindingMemberInfo.BindingField && binding.BindingManagerBase != null
                    && binding.BindingManagerBase.Position >= 0 && binding.BindingManagerBase.Current is DataRowView
                    && ( (DataRowView)binding.BindingManagerBase.Current ).Row == e.Row )
                {
                    // Refreshes only when the changed column is the bound field and the changed
                    // row is the current one. For example, writing Name on some other row does not
                    // touch the control.
                    binding.ReadValue();
                }
            };
            table.ColumnChanged += handler;
        }

        public static void BindData( ImmBindingSimple mmControl,
        DataView dv, string fieldName, mmBusinessObject bizObj )
        {
            string fdName = mmControl.BindingProperty;

            Control control = (Control)mmControl;

            Binding currentBinding = control.DataBindings[fdName];

            if ( currentBinding != null )    // Binding exists
            {
                // Checks the view first, in the reverse order of the data set overload; either
                // way, exactly one reference count is released.
                DataView currentDataViewBnd = currentBinding.DataSource as DataView;   // Try to cast to DataView

                if ( currentDataViewBnd != null )
                {
                    // Decrement the current view reference count.
                    RemoveBindingSourceDataView( control, currentDataViewBnd );
                }
                else
                {
                    // Try to cast to DataSet
                    DataSet currentDataSetBnd = currentBinding.DataSource as DataSet;

                    if ( currentDataSetBnd != null && !mmString.Empty( currentBinding.BindingMemberInfo.BindingMember ) )
                    {
                        RemoveBindingSourceDataTable( control, currentDataSetBnd.Tables[mmString.JustStem( currentBinding.BindingMemberInfo.BindingMember )] );
                    }
                }
            }


            ClearBindings( control );
            ClearError( control );

            string bindingProperty = GetBindingProperty( mmControl );

            // GetRowCount used to set the enabled property of data bound controls.
            int rowCount = bizObj.GetRowCount( dv );

            // Clear the text property of text boxes etc. when there are no records.
            if ( rowCount == 0 && bindingProperty == "Text" )
            {
                control.ResetText();
            }

            // The view itself is the list, so the member is just the field name.
            Binding binding = new Binding( bindingProperty, dv, fieldName );
            mmControl.RegisterBindingFormatEventHandlers( binding );
            control.DataBindings.Add( binding );
            // The handler watches the view's underlying table, and the current-row test filters
            // out rows that are not current in this view.
            ShowColumnChanges( binding, dv.Table );

            if ( mmControl is TextBox )
            {
                TextBox tb = (TextBox)mmControl;

                // Same limit rule as the table overload: string columns only, and only when
                // MaxLength is not -1.
                if ( dv.Table.Columns[fieldName].DataType == typeof( string ) && dv.Table.Columns[fieldName].MaxLength > -1 )
                {
                    tb.MaxLength = dv.Table.Columns[fieldName].MaxLength;
                }
            }

            if ( control is ImmUISecurity )
            {
                SetEnabled( (ImmUISecurity)control, rowCount );
            }

            // Set the CurrentView Reference Count.
            AddBindingSourceDataView( control, dv );
        }


        public static System.Data.DataRowView NavigateData(
            BindingContext bindingContext, ImmBindingSimple mmControl, mmBaseBusinessObject bizObj, mmNavigate navPosition )
        {
            System.Data.DataRowView drv = null;

            // mmBusinessObject is tested first here, the reverse of BindData. Any other type
            // yields null.
            if ( bizObj is mmBusinessObject )
            {
                drv = NavigateData( bindingContext, mmControl, (mmBusinessObject)bizObj, navPosition );
            }

            else if ( bizObj is mmEntityBusinessObject )
            {
                drv = NavigateData( bindingContext, mmControl, (mmEntityBusinessObject)bizObj, navPosition );
            }

            return drv;
        }

        public static System.Data.DataRowView NavigateData(
            BindingContext bindingContext, ImmBindingSimple mmControl, mmEntityBusinessObject bizObj, mmNavigate navPosition )
        {
            return null;
        }

        public static System.Data.DataRowView NavigateData(
            BindingContext bindingContext, ImmBindingSimple mmControl, mmBusinessObject bizObj, mmNavigate navPosition )
        {
            // Get Data _bindingSourceMember;
            string dataTableName;
            string dataViewName;
            string memberName;
            // Resolves the same table and view that BindData used, so navigation moves the
            // currency manager the control is bound to.
            GetBindingSource( bizObj, mmControl.BindingSourceMember, out dataTableName, out dataViewName, out memberName );

            return NavigateData( bindingContext, mmControl, bizObj, dataTableName, dataViewName, navPosition );
        }


        protected static string GetBindingProperty( ImmBindingSimple mmControl )
        {
            // An empty BindingProperty falls back to "Text".
            return mmString.Empty( mmControl.BindingProperty ) ? "Text" : mmControl.BindingProperty;
        }

        #endregion Binding

        #region Error Provider

        public static void SetError( Control control, mmErrorProviderArgs epArgs )
        {
            ImmBindingSimple mmControl = (ImmBindingSimple)control;

            // The whole BindingSourceMember is compared with the error's column name, ignoring
            // case; for example, a member "name" matches the column "Name".
            if ( !mmString.Empty( mmControl.BindingSourceMember ) && epArgs.ColumnName.ToLower() == mmControl.BindingSourceMember.ToLower() )
            {
                mmBusinessBaseForm baseForm = mmAppDesktop.FormMgr.GetParentBusinessForm( control );

                if ( baseForm != null )
                {
                    // The error provider is created on the first error and stored on the form,
                    // where ClearError later finds it.
                    if ( baseForm.CurrentErrorProvider == null )
                    {
                        baseForm.CurrentErrorProvider = baseForm.CreateErrorProvider();
                    }

                    baseForm.CurrentErrorProvider.SetError( control, epArgs.ErrorText );
                }
            }
        }

        #endregion

    }
}
