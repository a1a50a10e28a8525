using System;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinTabControl;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;
using System.Windows.Forms;
using System.Data;
using System.Text.RegularExpressions;

namespace ALVERO.Briravel.MelroLor
{
	public partial class DataImport : mmBusinessForm
	{
		private void btnMapFields_Click(object sender, EventArgs e)
		{
			//Switch the tab to the Mapping Panel
			this.ultraTabPageControl3.Enabled = true;
			this.mmUltraTabControl1.SelectedTab = this.tabs[2];

			//Load the Named Existing Mappings based on the selection
			DataSet SavedMaps;
			// The same AP/compare-only test is used at map creation, so saved maps load from the
			// category they were saved under. Keep the three tests in step.
			if(sImportType == "AP" & optCompareOnly.Checked)
				SavedMaps = oMapHeader.getSavedMaps("cip");
			else
				SavedMaps = oMapHeader.getSavedMaps("asset");

			cboSavedMappings.Items.Clear();
			// Index 0 must stay "<New Map>": btnSaveMapping_Click compares against this text to
			// decide whether to prompt for a name.
			cboSavedMappings.Items.Add("<New Map>");
			cboSavedMappings.SelectedIndex = 0;
			foreach(DataRow dRow in SavedMaps.Tables[0].Rows)
			{
				cboSavedMappings.Items.Add(dRow[0]);
			}
			mmShowSampleDataRow.Minimum = 1;
			mmShowSampleDataRow.Maximum = importSet.Tables[0].Rows.Count;

			//Create the Mapping Table if necessary
			mappingTable.Tables.Clear();
			// The table is rebuilt on every visit to this tab, which discards earlier column
			// choices.
			DataTable mapTable = new DataTable("mappingTable");

			DataColumn newCol = new DataColumn("eDepre_Field_Label");
			newCol.MaxLength = 100;
			mapTable.Columns.Add(newCol);
			newCol = new DataColumn("Field_Type");
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("Field_Length");
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("Import_Column");
			newCol.MaxLength = 100;
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("ErrorMsg");
			newCol.MaxLength = 100;
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("SampleData");
			newCol.MaxLength = 100;
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("eDepre_Field_Name");
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("Import_Column_Number", System.Type.GetType("System.Int16"));
			mapTable.Columns.Add(newCol); 
			newCol = new DataColumn("Is_Required", System.Type.GetType("System.Int16"));
			mapTable.Columns.Add(newCol);
			newCol = new DataColumn("BookName", System.Type.GetType("System.String"));
			mapTable.Columns.Add(newCol);

			mappingTable.Tables.Add(mapTable);

			//Then for Each field in the mmFields table associated with the Asset, add a Row
			DataRow mapRow;
			DataSet eDeprFlds;
			if(sImportType == "AP" & optCompareOnly.Checked)
			{
				//Add static fields for the CIP dataset
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "projectno";
				mapRow["eDepre_Field_Label"] = "Project No";
				mapRow["Field_Type"] = "Character";
				mapRow["Field_Length"] = "50";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "ponumber";
				mapRow["eDepre_Field_Label"] = "PO Number";
				mapRow["Field_Type"] = "Character";
				mapRow["Field_Length"] = "50";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "vendor";
				mapRow["eDepre_Field_Label"] = "Vendor";
				mapRow["Field_Type"] = "Character";
				mapRow["Field_Length"] = "50";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "invoiceno";
				mapRow["eDepre_Field_Label"] = "Invoice No";
				mapRow["Field_Type"] = "Character";
				mapRow["Field_Length"] = "50";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "description";
				mapRow["eDepre_Field_Label"] = "Description";
				mapRow["Field_Type"] = "Character";
				mapRow["Field_Length"] = "50";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "invoicedate";
				mapRow["eDepre_Field_Label"] = "Invoice Date";
				mapRow["Field_Type"] = "Date";
				mapRow["Field_Length"] = "8";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = "invoiceamt";
				mapRow["eDepre_Field_Label"] = "Invoice Amount";
				mapRow["Field_Type"] = "Numeric";
				mapRow["Field_Length"] = "13";
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = 0;
				mapTable.Rows.Add(mapRow);

				//Now Get the rest of the fields from the field table
				eDeprFlds = oMflds.GetCipFields();
			}
			else
				eDeprFlds = oMflds.GetImportFields();

			//Add Book Constants based on selected books and number of books selected:
			//Default Field List should show the Book(s) or AMT that are checked
			string[] sBookPrefix = new string[4];
			// Checked books are packed from index 0 in the order Book, IRS, State, AMT, so
			// sBookPrefix[0] is the first checked book and unused slots stay null. At least one
			// book must be checked, because book fields read sBookPrefix[0].
			int iBookNum = 0;
			if(bookBook.Checked) { sBookPrefix[iBookNum] = "Book "; iBookNum++; }
			if(bookIRS.Checked) { sBookPrefix[iBookNum] = "IRS "; iBookNum++; }
			if(bookState.Checked) { sBookPrefix[iBookNum] = "State "; iBookNum++; }
			if(bookAMT.Checked) { sBookPrefix[iBookNum] = "AMT "; iBookNum++; }

			foreach(DataRow efldRow in eDeprFlds.Tables[0].Rows)
			{
				//Add the main row (no book, or default book)
				mapRow = mapTable.NewRow();
				mapRow["eDepre_Field_Name"] = efldRow["fieldname"];
				mapRow["eDepre_Field_Label"] = efldRow["fieldlabel"];
				if(efldRow["is_bookfield"].ToString() == "1") //Default the prefix for the map
					mapRow["eDepre_Field_Label"] = sBookPrefix[0] + mapRow["eDepre_Field_Label"];
				mapRow["Field_Type"] = efldRow["field_type"];
				mapRow["Field_Length"] = efldRow["field_length"].ToString(); 
				mapRow["SampleData"] = "";
				mapRow["Import_Column"] = "";
				mapRow["Import_Column_Number"] = 0;
				mapRow["Is_Required"] = efldRow["import_required"];
				if(efldRow["is_bookfield"].ToString() == "1") //Default the prefix for the map
					mapRow["BookName"] = (sBookPrefix[0]).Trim();
				mapTable.Rows.Add(mapRow);
			}

			//Add the remaining rows IF multiple books are checked
			if(iBookNum > 1)
			{
				// Index 0 was already added by the main loop. Only book fields are repeated for
				// each extra book; other fields appear once.
				for(int iCnt=1; iCnt < 4; iCnt++)
				{
					if((sBookPrefix[iCnt] != null) && (sBookPrefix[iCnt] != ""))
					{
						foreach(DataRow efldRow in eDeprFlds.Tables[0].Rows)
						{
							if(efldRow["is_bookfield"].ToString() == "1")
							{
								mapRow = mapTable.NewRow();
								mapRow["eDepre_Field_Name"] = efldRow["fieldname"];
								mapRow["eDepre_Field_Label"] = sBookPrefix[iCnt] + efldRow["fieldlabel"];
								mapRow["Field_Type"] = efldRow["field_type"];
								mapRow["Field_Length"] = efldRow["field_length"].ToString(); 
								mapRow["SampleData"] = "";
								mapRow["Import_Column"] = "";
								mapRow["Import_Column_Number"] = 0;
								mapRow["Is_Required"] = efldRow["import_required"];
								mapRow["BookName"] = (sBookPrefix[iCnt]).Trim();
								mapTable.Rows.Add(mapRow);
							}
						}
					}
				}
			}

			//Bind the Grid to display that table
			grdMapping.SetDataBinding(mapTable, null);

			//Setup the Value List in the Grid
			grdMapping.DisplayLayout.ValueLists.Clear();
			grdMapping.DisplayLayout.ValueLists.Add("ImportFlds");
			// The blank first item lets a field be left unmapped. Item values are import column
			// names, which ValueChanged uses as column keys.
			grdMapping.DisplayLayout.ValueLists["ImportFlds"].ValueListItems.Add(new ValueListItem("",""));
			foreach(DataColumn impCols in importSet.Tables[0].Columns)
			{
				grdMapping.DisplayLayout.ValueLists["ImportFlds"].ValueListItems.Add(new ValueListItem(impCols.ColumnName,impCols.ColumnName));
			}

			//Setup Column Properties
			grdMapping.DisplayLayout.Bands[0].Columns["Import_Column"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
			grdMapping.DisplayLayout.Bands[0].Columns["Import_Column"].ValueList = grdMapping.DisplayLayout.ValueLists["ImportFlds"];


			grdMapping.DisplayLayout.Bands[0].Columns["eDepre_Field_Name"].Header.Caption = "Field Name";
			grdMapping.DisplayLayout.Bands[0].Columns["eDepre_Field_Label"].Header.Caption = "Field Label";
			grdMapping.DisplayLayout.Bands[0].Columns["Field_Type"].Header.Caption = "Field Type";
			grdMapping.DisplayLayout.Bands[0].Columns["Field_Length"].Header.Caption = "Field Length";
			grdMapping.DisplayLayout.Bands[0].Columns["Import_Column"].Header.Caption = "Import Column";
			grdMapping.DisplayLayout.Bands[0].Columns["SampleData"].Header.Caption = "Sample Data";

			grdMapping.DisplayLayout.Bands[0].Columns["eDepre_Field_Label"].CellActivation = Activation.NoEdit;
			grdMapping.DisplayLayout.Bands[0].Columns["Field_Type"].CellActivation = Activation.NoEdit;
			grdMapping.DisplayLayout.Bands[0].Columns["Field_Length"].CellActivation = Activation.NoEdit;
			grdMapping.DisplayLayout.Bands[0].Columns["SampleData"].CellActivation = Activation.NoEdit;

			grdMapping.DisplayLayout.Bands[0].Columns["Import_Column"].CellAppearance.BackColor = System.Drawing.Color.Yellow;

			resizeColumn("Field_Length");
			resizeColumn("eDepre_Field_Label");
			resizeColumn("Field_Type");

			grdMapping.DisplayLayout.Bands[0].Columns["eDepre_Field_Name"].Hidden = true;
			grdMapping.DisplayLayout.Bands[0].Columns["Import_Column_Number"].Hidden = true;
			grdMapping.DisplayLayout.Bands[0].Columns["Is_Required"].Hidden = true;
			grdMapping.DisplayLayout.Bands[0].Columns["ErrorMsg"].Hidden = true;

			//Scan the mapping table for required fields, and make them stand out in the grid
			int iCnt2 = 0;
			short iReq;
			// iCnt2 indexes grid rows by table position, so the grid rows must stay in mapTable
			// order. The same holds for iRowPos in btnValidate_Click.
			foreach(DataRow mapRow2 in mapTable.Rows)
			{
				iReq = 0;
				if(mapRow2["is_required"] != null)
					iReq = Convert.ToInt16(mapRow2["is_required"]);
				if(iReq == 1)
				    grdMapping.DisplayLayout.Rows[iCnt2].CellAppearance.ForeColor = System.Drawing.Color.DarkRed;
				iCnt2++;
			}
		}

		private void DataImport_Load(object sender, System.EventArgs e)
		{
			this.tabs = this.mmUltraTabControl1.Tabs;

			// Toggling off then on makes CheckedChanged fire even when the designer already left
			// typeXLS checked.
			typeXLS.Checked = false;
			typeXLS.Checked = true;
		}

		private void grdMapping_CellListSelect(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) 
		{
			//Dis-Allow Saving Till after Validation
			this.ultraTabPageControl4.Enabled = false;
			btnExportMappingToExcel.Enabled = true;
			btnSaveMapping.Enabled = true;

			//Get the Column Name From the datagrid
			string sColumn;
			// Choosing the blank item gives "", so SetSample leaves the row's earlier sample and
			// column number as they were.
			sColumn = e.Cell.ValueListResolved.GetValue(e.Cell.ValueListResolved.SelectedItemIndex).ToString();
		    
			//Set the Sample data - Add to Mapping Table (based on which row is selected)
			SetSample(sColumn);

		}

		private string SetSample(string sColumn)
		{
			//This method will find the data column based on the sColumn name
			//And Update the sample data table with the related row number (based on the mmShowSampleDataRow)
			//And Update the mapping table with the source data
			string retVal = "";
			if(sColumn != "")
			{
				//Select the corresponding column in the sample data grid
				for(int i = 0; i < mmPreviewGrid.Columns.Count; i++)
				{
					if(mmPreviewGrid.Columns[i].Name == sColumn)
					{
						mmPreviewGrid.Columns[i].Selected = true;
						// The sample always comes from the first import row. The row selector
						// refreshes it later through mmShowSampleDataRow_ValueChanged.
						string sSource = importSet.Tables[0].Rows[0][sColumn].ToString();
						if(grdMapping.ActiveCell != null)
						{
							grdMapping.ActiveCell.Row.Cells["SampleData"].Value = sSource;
							// This stores the preview grid's column index, and importSave persists
							// it. A saved map is only right while the preview grid's column order
							// matches the import file's.
							grdMapping.ActiveCell.Row.Cells["Import_Column_Number"].Value = i;
						}
						else
						{
							// With no active cell, the sample is returned instead of written to
							// the grid.
							retVal = sSource;
						}

						// Pushing i past the end stops at the first column whose name matches.
						i = mmPreviewGrid.Columns.Count; //Drop out of the For Loop
					}
				}

				//Resize the affected columns
				resizeColumn("SampleData");
				resizeColumn("Import_Column");
			}

			return retVal;
		}

		private void mmPreviewGrid_RowEnter(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// RowIndex is zero-based, hence the +1.
				lblRowStatus.Text = "Row " + (e.RowIndex + 1).ToString() + " of " + importSet.Tables[0].Rows.Count.ToString();
			}
			catch
			{

			}
		}

		private void btnValidate_Click(object sender, EventArgs e)
		{
			//Validate the fields
			bool convertFields = true;
			string sRowError = "";

			//Disallow Saving Till after Validation
			this.ultraTabPageControl4.Enabled = false;

			//Native Data Cursor while working
			System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

			//Clear out the Import Validation Column
			foreach(DataRow irow in importSet.Tables[0].Rows)
			{
				// Clearing the column first keeps errors from piling up across repeated
				// validations. The import table must already contain this column.
				irow["eDepre Validation Error Details"] = "";
			}

			bool bValErrorFound = false;
			int iRowPos = 0;
			int iFields = 0;
			int iErrorRows = 0;
			foreach(DataRow mrow in mappingTable.Tables[0].Rows)
			{
				mrow["ErrorMsg"] = null;

				bool isRequired = false;
				isRequired = Convert.ToInt16(mrow["is_required"]) == 1; 
				// ASSETNO is never treated as required here, whatever its flag says.
				if(mrow["eDepre_Field_Name"].ToString().ToUpper().Trim() == "ASSETNO")
					isRequired = false;

				if(isRequired && (mrow["Import_Column"].ToString() == ""))
					mrow["ErrorMsg"] = "A Mapping Is Required";
					
				//Check the sample data for the field type compatibility
				if(mrow["Import_Column"].ToString() != "")
				{
					//Point to the first row again
					mmShowSampleDataRow.Value = mmShowSampleDataRow.Minimum;
					sRowError = "";
					DataRow irow = importSet.Tables[0].Rows[(int)mmShowSampleDataRow.Value-1];

					// Integer fields use the same test as Numeric, so "1.5" passes for an Integer
					// field.
					if(((mrow["Field_Type"].ToString().Trim() == "Numeric") || (mrow["Field_Type"].ToString().Trim() == "Integer")))
					{
						if(!IsNumber(mrow["SampleData"].ToString().Trim()))
						{
							mrow["ErrorMsg"] = "Cannot Convert To Numeric Value";
							sRowError = mrow["Import_Column"].ToString() + " (Not Numeric Value); ";
						}
					}

					if(mrow["Field_Type"].ToString().Trim() == "Date")
					{
						if(!IsDate(mrow["SampleData"].ToString()))
						{
							mrow["ErrorMsg"] = "Cannot Convert To Date Value";
							sRowError = mrow["Import_Column"].ToString() + " (Not Date Value); ";
						}
						else if(mrow["eDepre_Field_Name"].ToString().ToUpper().Trim() == "ADJUSTDATE")
						{
							//Checking the Adjustment period to warn the user if it's different than the current depreciation period
							DateTime adjDATE = DateTime.Parse(mrow["SampleData"].ToString());
							// The adjustment date is expected to be the day before the period
							// start. For example, 12/31 passes only when StartDate is 1/1. A
							// mismatch only warns; it does not set ErrorMsg.
							if(DeprDates.StartDate != adjDATE.AddDays(1))
							{
								MessageBox.Show("The adjustment date of " + adjDATE.ToShortDateString() + 
									" does not match the current period of " + 
									DeprDates.PeriodBeg + " - " + DeprDates.PeriodEnd 
									 , "Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}

					}

					//When field fails to pass validation, set the import error column
					if(sRowError.Length > 0)
					{
						// A message is added only while the total stays under 100 characters; a
						// message that would reach 100 is dropped whole, not cut. For example, 80
						// existing characters plus a 25-character message gives 105, so that
						// message is skipped.
						if((irow["eDepre Validation Error Details"].ToString().Length + sRowError.Length) < 100)
							irow["eDepre Validation Error Details"] = irow["eDepre Validation Error Details"] + sRowError;
					}

				}

				// ErrorMsg was set to null above, which is stored as DBNull; its ToString() gives
				// "", so a cleared row counts as error-free.
				bValErrorFound = bValErrorFound || (mrow["ErrorMsg"].ToString() != "");
				//Count this error
				if(mrow["ErrorMsg"].ToString() != "")
					iFields++;
				//Color the row Red if there was an Error
				if(mrow["ErrorMsg"].ToString() != "")
					grdMapping.DisplayLayout.Rows[iRowPos].CellAppearance.ForeColor = System.Drawing.Color.Red ;
				else if(isRequired)
					grdMapping.DisplayLayout.Rows[iRowPos].CellAppearance.ForeColor = System.Drawing.Color.DarkRed;
				else
					grdMapping.DisplayLayout.Rows[iRowPos].CellAppearance.ForeColor = System.Drawing.Color.Black;

				iRowPos++;
			}

			//Point to the first row after validation
			mmShowSampleDataRow.Value = mmShowSampleDataRow.Minimum;

			//And Show the Error column if needed
			grdMapping.DisplayLayout.Bands[0].Columns["ErrorMsg"].Hidden = bValErrorFound;

			//Restore the Native Cursor
			System.Windows.Forms.Cursor.Current = Cursors.Default;

			bool bContinue = true;
			
			//Ask User if they want to continue on the error prone data
			if(bValErrorFound)
			{
				//Check if any import rows are confirmed to have errors
				foreach(DataRow irow in importSet.Tables[0].Rows)
				{
					if(irow["eDepre Validation Error Details"].ToString().Trim() != "")
						iErrorRows++;
				}

				//Show any Errors confirmed on the grid
				grdMapping.DisplayLayout.Bands[0].Columns["ErrorMsg"].ResetHidden();
				resizeColumn("ErrorMsg");

				if(MessageBox.Show("Errors were found in the Field Mapping: " +
					"\r\nFields with Errors: " + iFields + "\r\nImport Rows with Errors: " + 
					iErrorRows + "\r\n\r\nDo you want to export the error detail to Excel for review?" , 
					"Data Import Mapping Validation", 
					MessageBoxButtons.YesNo) == DialogResult.Yes)
					exportResults();

				bContinue = false;
				if(MessageBox.Show("Even though there are some mapping errors, would you like to continue with the Import?",
					 "Validation", MessageBoxButtons.YesNo) == DialogResult.Yes)
				{
					bContinue = true;
				}
			}

			//Save this data mapping for the next time an import is done
			importSave();

			if(bContinue)
			{
				//Display the Save/Review Tab
				validated();
			}
		}

		private void validated()
		{
			//Allow Save Tab Access
			this.ultraTabPageControl4.Enabled = true;

			//Move to the Save Tab
			this.mmUltraTabControl1.SelectedTab = this.tabs[3];

			//Format the Review Message with remaining information
			string sData = importSet.Tables[0].Rows.Count.ToString();
			lblProcess1.Text = "You are about to process approximately " + sData  + " records to client: " + appSettings.ClientName;
			string sType = "EXCEL";
			if(typeCSV.Checked)
				sType = "COMMA SEPERATED";
			string sUpdate = "be Appended to";
			if(optReplaceAssets.Checked)
				sUpdate = "Replace the contents of";
			if(optUpdateAssets.Checked)
				sUpdate = "Update";

			string selBooks = "";
			if(bookBook.Checked) selBooks = selBooks + ", Book";
			if(bookIRS.Checked) selBooks = selBooks + ", IRS";
			if(bookState.Checked) selBooks = selBooks + ", STATE";
			if(bookAMT.Checked) selBooks = selBooks + ", AMT";

			// Each name carries a leading ", ". Substring(1) drops the comma and keeps the space,
			// for example " Book, IRS". With no book checked the string is empty and Substring(1)
			// throws.
			selBooks = selBooks.Substring(1);
			lblProcess2.Text = "The " + sType + " file: " + txtImportFileName.TxtFileName.Text.Trim() + " will " +
				sUpdate + " the " + selBooks + " schedule(s).";
		}

		private void exportResults()
		{
			UltraGridExcelExporter oExport = new UltraGridExcelExporter();
			// A file-open dialog is used as the save picker; CheckFileExists = false lets a new
			// file name be typed.
			OpenFileDialog saveExport = new OpenFileDialog();

			//Export the resulting fields into Excel for review

			saveExport.CheckFileExists = false;
			saveExport.AutoUpgradeEnabled = true;
			saveExport.CheckPathExists = true;
			saveExport.AddExtension = true;
			saveExport.DefaultExt = "XLS";
			saveExport.Filter = "Excel files (*.xls)|*.xls";
			saveExport.Multiselect = false;
			
			//Save the exported Excel File
			if(saveExport.ShowDialog() == DialogResult.OK)
			{
				try
				{
					oExport.Export(previewGrid, saveExport.FileName.ToString());
				}
				catch(Exception e)
				{
					MessageBox.Show("Error exporting the error details to file: " + e.Message,
						"File Export Error", MessageBoxButtons.OK);
				}
			}

		}

		#region Data type checking

		private bool IsNumber(String strNumber)
		{
			// Rejects any character other than digits, '.' and '-', any value with two dots or two
			// dashes, and anything the final pattern misses. For example, "-12.5" passes, while
			// "1,000", "1.2.3", "5-" and "" fail. Callers trim first, because spaces fail.
			Regex objNotNaturalPattern = new Regex("[^0-9.-]");
			Regex objNaturalRangePattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
			Regex objNaturalSSNPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
			string strValidRealPattern = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
			string strValidIntegerPattern = @"^([-]|[0-9])[0-9]*$";
			Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

			return !objNotNaturalPattern.IsMatch(strNumber) &&
				!objNaturalRangePattern.IsMatch(strNumber) &&
				!objNaturalSSNPattern.IsMatch(strNumber) &&
				objNumberPattern.IsMatch(strNumber);
		}

		/// <summary>
		/// Parsing uses the current culture; an empty string is not a date.
		/// </summary>
		private bool IsDate(string sDate)
		{
			//Test Conversion to date
			//If the parse fails, then the field is invalid
			DateTime dtChk;
			bool bReturn = true;
			try
			{
				dtChk = DateTime.Parse(sDate);
			}
			catch
			{
				bReturn = false;
			}
			return bReturn;
		}

		/// <summary>
		/// Parse failures, including values above 32767, return 0, so a failure cannot be told
		/// apart from a real zero.
		/// </summary>
		private System.Int16 String2Int(string sVal)
		{
			System.Int16 iVal;
			try
			{
				iVal = System.Int16.Parse(sVal);
			}
			catch
			{
				iVal = 0;
			}
			return iVal;
		}

		private double String2Double(string sVal)
		{
			double nVal;
			try
			{
				nVal = double.Parse(sVal);
			}
			catch
			{
				nVal = 0.0;
			}
			return nVal;
		}
		
		/// <summary>
		/// An unparsable value returns DateTime.MinValue rather than throwing.
		/// </summary>
		private DateTime String2Date(string sVal)
		{
			DateTime dtVal;
			try
			{
				dtVal = DateTime.Parse(sVal);
			}
			catch
			{
				dtVal = DateTime.MinValue;
			}
			return dtVal;
		}
		#endregion

		private void resizeColumn(string colName)
		{
			//Resize the Sample Data Column based on the size of the text
			grdMapping.DisplayLayout.Bands[0].Columns[colName].AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
			grdMapping.DisplayLayout.Bands[0].Columns[colName].PerformAutoResize(PerformAutoSizeType.VisibleRows, true);
		}

		private void mmShowSampleDataRow_ValueChanged(object sender, System.EventArgs e)
		{
			try
			{
				//Update the Sample Data Table based on the new row number
				string sValue;
				foreach(DataRow drow in mappingTable.Tables[0].Rows)
				{
					if(drow["Import_Column"].ToString() != "")
					{
						//Based on the position of the Import_Column in the grid, and the row number of data, get the sample data
						sValue = importSet.Tables[0].Rows[Convert.ToInt16(mmShowSampleDataRow.Value)-1]
							[drow["Import_Column"].ToString()].ToString();
						drow["SampleData"] = sValue;
					}
				}
			}
			catch
			{

			}
		}

		private void btnSaveMapping_Click(object sender, EventArgs e)
		{
			if(cboSavedMappings.Text == "<New Map>")
			{
				//Show the prompt to enter a name
				grpSaveMap.Visible = true;
				grpSaveMap.BringToFront();
				txtFieldMapName.Visible = true;
				grpSaveMap.Focus();
				txtFieldMapName.Focus();
			}
			else
			{
				importSave();
			}
		}

		private void txtFieldMapName_Leave(object sender, System.EventArgs e)
		{
			// Focus stays locked in the name box while the panel is shown; only Save or Cancel
			// hides it.
			if(grpSaveMap.Visible)
				txtFieldMapName.Focus();
		}

		private void btnMapNameSave_Click(object sender, EventArgs e)
		{
			grpSaveMap.Visible = false;
			// The placeholder is refused because the combo box uses it to mean an unsaved map.
			if(txtFieldMapName.Text != "<New Map>")
			{
				//Create the custom Map header in the database
				string MAPFOR = "asset";
				if(sImportType == "AP" & optCompareOnly.Checked)
				{
					MAPFOR = "cip";
				}
				// mapNumber has to be set before importSave so the fields are stored under the new
				// header.
				mapNumber = oMapHeader.NewMap(txtFieldMapName.Text, MAPFOR);

				//Save the mapping fields
				importSave();

				//Add the new map name to the combo box
				cboSavedMappings.Items.Add(txtFieldMapName.Text);
				cboSavedMappings.SelectedItem = txtFieldMapName.Text;
			}
			else
			{
				MessageBox.Show("<New Map> is the default value, please enter a name for this map.");
			}

		}

		private void importSave()
		{
			//Before Saving - Clear out the map detail table associated with this map
			oMapDetail.clearSavedFields(mapNumber);
			//Save the mapping to the database for future use

			//Save the field mappings into the table
			string sFieldName;
			int iMapColumn;
			foreach(DataRow mrow in mappingTable.Tables[0].Rows)
			{
				if(mrow["Import_Column"].ToString() != "")
				{
					sFieldName = mrow["eDepre_Field_Name"].ToString().ToUpper().Trim();
					// Book rows are stored as "BOOKNAME|FIELDNAME", for example "STATE|X" for
					// BookName "State" and field "x". Rows with no BookName are stored bare.
					if(mrow["BookName"].ToString() != "") //Make sure that any book mapping has the Book Name prefixed
						sFieldName = mrow["BookName"].ToString().ToUpper().Trim() + "|" + sFieldName;
					iMapColumn = Convert.ToInt16(mrow["Import_Column_Number"].ToString());
					oMapDetail.NewMapField(sFieldName, iMapColumn, mapNumber); 
				}
			}

			//Update the database with the new data
			oMapHeader.SaveDataSet();
			oMapDetail.SaveDataSet();
		}

		private void btnMapNameCancel_Click(object sender, EventArgs e)
		{
			grpSaveMap.Visible = false;
		}
	}
}
