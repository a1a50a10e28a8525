/*
 * Lets the user pick a saved column mapping, export the mapping grid to Excel and run the import.
 * Choosing a saved map clears every row of mappingTable, loads the map header through oMapHeader
 * and then its detail rows through oMapDetail by the resulting mapNumber. It fills each matching
 * row's import column name, number and sample from importSet, then enables export and save. The
 * process button checks the replace or update option, runs convertAP or convertData, reports
 * completion and closes the form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Windows.Forms;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win;
using System.IO;
using ALVERO.Briravel.Main;


namespace ALVERO.Briravel.MelroLor
{
    public partial class DataImport : mmBusinessForm
    {
        #region Form Events

        /// <summary>
        /// Runs only for a real saved map; "&lt;New Map&gt;" or a blank selection leaves the grid
        /// untouched.
        /// </summary>
        private void cboSavedMappings_SelectedValueChanged(object sender, EventArgs e)
        {
            int colNumber = 0;
            string sMap = cboSavedMappings.SelectedItem.ToString().Trim();
            if (sMap != "<New Map>" && sMap.CompareTo("") != 0)
            {
                DataRow aRow;
                // Clearing every row first means fields the chosen map does not mention end up
                // blank rather than keeping values from an earlier map.
                foreach (DataRow row in mappingTable.Tables[0].Rows)
                {
                    //initialize the fields
                    aRow = row;
                    aRow["Import_Column"] = "";
                    aRow["Import_Column_Number"] = 0;
                    aRow["SampleData"] = "";
                }

                // SetSample returns each row's sample only while no cell is active, as on a freshly
                // opened form; with one active it writes the sample into the active row.
                grdMapping.ActiveCell = null;

                //Open the selected map from the drop down
                oMapHeader.openSavedMap(sMap);
                // mapNumber must be taken from the header after openSavedMap, because the detail
                // query is keyed by it.
                mapNumber = oMapHeader.mapNumber;
                DataSet aSet = oMapDetail.openSavedMap(mapNumber);
                foreach (DataRow row in aSet.Tables[0].Rows)
                {
                    // A map field may carry a book prefix, e.g. "tax|cost" becomes MapBook "TAX"
                    // and MapField "COST". Without a pipe MapBook stays "", so only rows whose
                    // trimmed BookName is empty can match.
                    String MapField = row["MapField"].ToString().Trim().ToUpper();
                    String MapBook = "";
                    if (MapField.Contains("|"))
                    {
                        MapBook = MapField.Split('|')[0];
                        MapField = MapField.Split('|')[1];
                    }

                    // Every mapping row whose field and book both match receives this detail row's
                    // column, so the work is detail rows times mapping rows.
                    foreach (DataRow row2 in mappingTable.Tables[0].Rows)
                    {
                        aRow = row2;
                        if (MapField == aRow["eDepre_Field_Name"].ToString().Trim().ToUpper())
                        {

                            if (MapBook == aRow["BookName"].ToString().Trim().ToUpper())
                            {
                                colNumber = Convert.ToInt16(row["GridColumn"].ToString());
                                // Saved column indexes are zero-based; with PreviewColCount 5, a
                                // saved GridColumn of 5 is skipped and that row stays blank.
                                if (colNumber < PreviewColCount)
                                {
                                    aRow["Import_Column"] = importSet.Tables[0].Columns[colNumber].ColumnName;
                                    aRow["Import_Column_Number"] = Convert.ToInt16(row["GridColumn"].ToString());
                                    // The sample is looked up by the column name just stored on
                                    // this row.
                                    aRow["SampleData"] = SetSample(aRow["Import_Column"].ToString().Trim());
                                }
                            }
                        }
                    }

                }

                //allow the user to export or save the candidate mapping
                this.btnExportMappingToExcel.Enabled = true;
                this.btnSaveMapping.Enabled = true;

            }
        }

        /// <summary>
        /// Uses an OpenFileDialog with CheckFileExists off so a new file name can be typed.
        /// AddExtension with DefaultExt appends ".XLS" when none is given. Cancelling writes
        /// nothing, and export errors are shown in a message box.
        /// </summary>
        private void btnExportMappingToExcel_Click(object sender, EventArgs e)
        {
            UltraGridExcelExporter ultraGridExcelExporter1 = new UltraGridExcelExporter();
            OpenFileDialog saveFile = new OpenFileDialog();

            saveFile.CheckFileExists = false;
            saveFile.AutoUpgradeEnabled = true;
            saveFile.CheckPathExists = true;
            saveFile.AddExtension = true;
            saveFile.DefaultExt = "XLS";
            saveFile.Filter = "Excel files (*.xls)|*.xls";
            saveFile.Multiselect = false;
            if (saveFile.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    ultraGridExcelExporter1.Export(grdMapping, saveFile.FileName.ToString());
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error exporting the Field Mappings to file: " + ex.Message, "File Export Error", MessageBoxButtons.OK);
                }

            }

        }
        #endregion

        #region mm_methods
        
        /// <summary>
        /// Scans the grid's child controls, compares each upper-cased full type name, and enables
        /// the first horizontal scrollbar found. Exceptions are only written to the console.
        /// </summary>
        private void myEnableHScrollBar(mmDataGridView myGrid)
        {
            try
            {
		        foreach(System.Windows.Forms.Control ctrl in myGrid.Controls)
		        {
		            if (ctrl.GetType().ToString().ToUpper().Equals("SYSTEM.WINDOWS.FORMS.HSCROLLBAR"))
		            {
                        ctrl.Enabled = true;
                        break;
		            }
		        }

            }
            catch(Exception ex)
            {
                Console.WriteLine("Exception:" + ex.Message.ToString());
            }
            finally
            {
            }
        }

        /// <summary>
        /// Same scan as the horizontal version, but for the first vertical scrollbar.
        /// </summary>
        private void myEnableVScrollBar(mmDataGridView myGrid)
        {
            try
            {
		        foreach(System.Windows.Forms.Control ctrl in myGrid.Controls)
		        {
		            if (ctrl.GetType().ToString().ToUpper().Equals("SYSTEM.WINDOWS.FORMS.VSCROLLBAR"))
		            {
                        ctrl.Enabled = true;
                        break;
		            }
		        }

            }
            catch(Exception ex)
            {
                Console.WriteLine("Exception:" + ex.Message.ToString());
            }
            finally
            {
            }
        }

        #endregion

        private void btnProcess_Click(object sender, EventArgs e)
        {
            #region Validation of User
            bool lOkToProcess = true;
            string sErrMsg = "";
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Importing Data ...";
            Cursor.Current = Cursors.WaitCursor;
            // Replace mode asks for confirmation, and answering No cancels the run.
            if (optReplaceAssets.Checked)
            {
                if (MessageBox.Show("Are you sure you want to replace all existing data for this client?", "Import Replace", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    lOkToProcess = false;
                }
            }


            if (optUpdateAssets.Checked)
            {
                lOkToProcess = false;
                // The spinner is one-based, so a value above the preview's column count is
                // rejected.
                if (nudPreviewColumn.Value > importSet.Tables[0].Columns.Count)
                {
                    sErrMsg = "The column number is too large, it is beyond the last column in the Preview Data.";
                }
                else
                {
                    // The pre-decrement also lowers the spinner's own value. For example, 3 with 5
                    // columns stores 2 in nPreviewColumn and leaves the spinner showing 2.
                    nPreviewColumn = (int)--nudPreviewColumn.Value;
                    lOkToProcess = true;
                }


                if (!lOkToProcess)
                {
                    MessageBox.Show(sErrMsg + "  Please correct and try again.", "Import Update", MessageBoxButtons.OK);
                }

            }
            #endregion

            if (lOkToProcess)
            {
                #region Conversion
                // Only an AP import with compare-only selected goes through convertAP; every other
                // case goes through convertData.
                if (sImportType == "AP" & optCompareOnly.Checked)
                {
                    convertAP();
                }
                else
                {
                    convertData();
                }
                #endregion

                #region Finalization
                // Barcode imports finish without the completion message.
                if (sImportType != "Barcode")
                {
                    MessageBox.Show("The import is complete", "Data Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
                Cursor.Current = Cursors.Default;
                // The form closes after a run; a cancelled or rejected run keeps it open.
                this.Close();
                #endregion
            }
        }
    }
}
