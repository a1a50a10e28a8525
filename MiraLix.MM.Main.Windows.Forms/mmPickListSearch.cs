using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;


namespace MiraLix.MM.Main.Windows.Forms
{
public class mmPickListSearch
{

	protected ImmPickListBusinessObject  oPickList;


	 public mmPickListSearch()
	 {
	 }


	#region  PerformSearch

	/// <summary>
	/// Loads the records, then either returns them directly or opens the pick list form. The result
	/// starts as ItemSelected and is changed only for no match or a cancelled dialog. Returns null
	/// when nothing matched, when the dialog is cancelled, or when it closes with any result other
	/// than OK.
	/// </summary>
	public DataSet PerformSearch( mmPickListParameters pickListParams, out mmPickerSearchResult result )
	{
		DataSet			oPickListDataSet		 = null;

		DialogResult	iResult;

		mmPickListForm	oPickListForm			 = null;

		bool 		bShowPickList 			 = true;


		// Default result; the one-row cases keep it whether or not the form is shown.
		result = mmPickerSearchResult.ItemSelected;

		// Retrieve the picker list data.
		DataSet dsPickList = GetPickListData( pickListParams );

		// Check if the skip interface flags are set, and if so, automatically
		// select the record depending on if more than 1 result was returned.
		// Open hte interface only if there are more than 1 result.
		switch ( dsPickList.Tables[0].Rows.Count )
		{
			// Zero rows ends the search here, so the pick list form is never opened for an empty
			// result.
			case 0:
				// No records were found.
				mmAppDesktop.MessageBox.Show(
					"No record was found matching the specified criteria",
					null,
					MessageBoxButtons.OK,
					MessageBoxIcon.Asterisk );

				// Don't show the interface.
				bShowPickList = false;

				// Clear the dataset so that references to it are removed.
				dsPickList = null;

				result = mmPickerSearchResult.ItemNotFound;

				break;

			// Exactly one row may skip the form, depending on the display mode; more than one row
			// always falls through to the form.
			case 1:
				switch ( pickListParams.PickListFormDisplayMode )
				{
		  			// The single row is accepted with no check against the typed filter.
		  			case mmPickListFormDisplayMode.AutoFillOnSingleResult:
						// Don't show the interface.
						bShowPickList = false;
						result = mmPickerSearchResult.ItemSelected;
						break;

		  			// The single row is accepted only if its bound column, trimmed, equals the
		  			// filter string exactly; otherwise the form still opens.
		  			case mmPickListFormDisplayMode.AutoFillOnSingleResultExact:
						// Determine if the returned result was based on an exact search.
						bool bExactMatch = !mmString.Empty( pickListParams.BindingSourceMember );
						// With no BindingSourceMember there is no column to compare, so the form
						// is shown.
						if ( bExactMatch )
						{
							// Only the column value is trimmed, so a filter string with
							// surrounding spaces never matches. For example, a cell value of "AB
							// " matches a filter of "AB" but not " AB".
							bExactMatch = ( dsPickList.Tables[0].Rows[0][pickListParams.BindingSourceMember].ToString().Trim() == pickListParams.SearchFilterString );

							// Determine if the results were returned based on an exact search,
							// and automatically select the record if they were.
							if ( bExactMatch )
							{
								// Don't show the interface.
								bShowPickList = false;
							}
						}
						break;

					default:
						break;
				}
				break;
		}


		// If we should show the list of records, bring up the picker list.
		if ( bShowPickList )
		{
			// The form, not this search, supplies the returned data set when the user confirms.
			oPickListForm = CreatePickListForm( pickListParams );

			iResult = mmAppDesktop.FormMgr.ShowDialog( oPickListForm );
			// The form is hidden rather than disposed, so its data set can still be read below.
			oPickListForm.Visible = false;


			switch ( iResult )
			{
				case DialogResult.OK:
					oPickListDataSet	 = oPickListForm.dsPickList;
					break;


				case DialogResult.Cancel:
					result = mmPickerSearchResult.SearchCanceled;
					break;

				default:
					break;
			}
		}
		else
		{
			// The form is skipped here, so the loaded data set is returned directly; it is null
			// when nothing matched.
			oPickListDataSet = dsPickList;
		}


		return oPickListDataSet;
	}


	/// <summary>
	/// An empty PickListForm name uses the desktop factory. Otherwise the named class is created
	/// through the generic factory and must accept the parameters as its only constructor argument.
	/// </summary>
	protected virtual mmPickListForm CreatePickListForm( mmPickListParameters pickListParams )
	{
		if ( mmString.Empty( pickListParams.PickListForm ) )
		{
			return  ( ( mmFactoryDesktop)mmAppBase.Factory).CreatePickListForm( pickListParams );
		}
		else
		{
			return ( mmPickListForm )mmAppBase.GenericFactory.CreateObject( pickListParams.PickListForm, new object[] { pickListParams } );
		}
	}
	#endregion


	/// <summary>
	/// Sets the wait cursor, and throws before any query when no DataCommand is given. The cursor
	/// is not restored in this method.
	/// </summary>
	protected virtual DataSet GetPickListData( mmPickListParameters pickListParams )
	{
		// Set the cursor to the wait state.
		Cursor.Current = Cursors.WaitCursor;

		if ( mmString.Empty( pickListParams.DataCommand ) )
		{
			throw new Exception( "Picker error: You must specify a DataCommand" );
		}

		// Populate the dataset.
		DataSet ds = HookGetPickListData( pickListParams );

		// The sort is applied to the table's default view, so the row order in the table itself is
		// unchanged.
		if ( pickListParams.GridDefaultSortColumn != null )
		{
			if ( !mmString.Empty( pickListParams.GridDefaultSortColumn.BindingSourceMember ) )
			{
				// An ascending sort on the default column, e.g. "Name ASC".
				ds.Tables[0].DefaultView.Sort = pickListParams.GridDefaultSortColumn.BindingSourceMember + " ASC";
			}
		}

		return ds;
	}

	/// <summary>
	/// Returns null when there is no pick list business object. PerformSearch then fails on the row
	/// count.
	/// </summary>
	protected virtual DataSet HookGetPickListData( mmPickListParameters pickListParams )
	{
		DataSet ds = null;

		if ( pickListParams.PickListBusinessObject != null )
		{
			// Create the search filter parameter.
			CreateSearchFilterParameter( pickListParams );

			// Retrieve records.
			ds = ( ( ImmPickListBusinessObject)pickListParams.PickListBusinessObject).GetPickList
			(
				pickListParams.DataCommand,
				pickListParams.DataCommandType,
				pickListParams.Parameters
			);
		}

		return ds;
	}
	#region  CreateSearchFilterParameter

	/// <summary>
	/// Text commands get a filter parameter only when a filter string was typed; other command
	/// types always get one.
	/// </summary>
	protected virtual void CreateSearchFilterParameter( mmPickListParameters pickListParams )
	{
		if ( !( pickListParams.DataCommandType == CommandType.Text )
				||
			( ( pickListParams.DataCommandType == CommandType.Text ) && !mmString.Empty( pickListParams.SearchFilterString ) )
		)
		{

			mmBusinessObject bizObj = pickListParams.PickListBusinessObject as mmBusinessObject;

			if ( bizObj != null )
			{

				mmDataAccessBase oDAO = bizObj.GetDataAccessObject();


				// For text commands, the search filter parameter name is built
				// from the data access object's parameter prefix.
				if ( pickListParams.DataCommandType == CommandType.Text )
				{
					// For text commands the parameter name is always rebuilt from the data access
					// object's prefix, replacing any name the caller supplied.
					pickListParams.DataCommandFilterParameterName = oDAO.ParameterPrefixChar + "mm_SearchFilter";
				}


				// Ensure that a parameter name for the search filter has
				// been specified
				if ( !mmString.Empty( pickListParams.DataCommandFilterParameterName ) )
				{

					string sSearchFilter = "";
					if ( !mmString.Empty( pickListParams.PickListSearchField ) )
					{
						IDbDataParameter  parmSearchFilter = null;

						switch ( pickListParams.DataCommandType )
						{
							case CommandType.StoredProcedure:
								sSearchFilter = oDAO.BuildSearchFilterSproc( pickListParams.PickListSearchField, pickListParams.SearchFilterString );
								parmSearchFilter = oDAO.CreateParameter(
									pickListParams.DataCommandFilterParameterName,
									sSearchFilter );
								break;

							case CommandType.Text:
								// DataCommand is passed by ref, so the SQL text in the parameters
								// object may be rewritten to include the filter.
								parmSearchFilter = oDAO.BuildSearchFilterSql( ref pickListParams.DataCommand, pickListParams.PickListSearchField, pickListParams.SearchFilterString, pickListParams.DataCommandFilterParameterName );
								break;

						}


						// The array is grown by one and the filter parameter is appended last.
						// Each call appends another parameter, so running the search twice on the
						// same parameters object adds the filter twice.
						if ( pickListParams.Parameters == null )
						{
							pickListParams.Parameters = new IDbDataParameter[1];
						}
						else
						{
							IDbDataParameter[] newParameters = new IDbDataParameter[pickListParams.Parameters.Length+1];
							Array.Copy( pickListParams.Parameters, newParameters, pickListParams.Parameters.Length );
							pickListParams.Parameters = newParameters;
						}

						// For command types other than StoredProcedure and Text, this stores a
						// null parameter.
						pickListParams.Parameters[pickListParams.Parameters.Length-1] = parmSearchFilter;

					}


				}


			}
		}


	}
	#endregion
}


}
