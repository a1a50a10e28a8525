/*
 * Fills master lookup lists and their GL code records, loads A/P invoice rows into CIP data
 * through a saved column mapping, copies fixed import columns into the 4x I1 report table, and
 * handles this form's option, map, filter, demo-clear and closing events. convertAP walks the
 * import set with the mapping table, writes each kept row through oCip, and then calls mListBuild
 * once per CIP lookup field. mListBuild and mGlcodeBuild act only when the field's master_field
 * value is "1", and both cut values to 25 characters. Several handlers branch on sImportType,
 * which decides whether CIP data or asset and book data are read or cleared.
 */
namespace ALVERO.Briravel.MelroLor
{
    using System;
    using System.IO;
    using System.Data;
    using System.Drawing;
    using System.Diagnostics;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinGrid;
    using MiraLix.MM.Main.Data;
    using MiraLix.MM.Main.Windows.Forms;
    using ALVERO.Briravel.Windows.Forms;
    using ALVERO.Briravel.Business;
    using ALVERO.Briravel.Main;
    
    //IMPORT PROCESSING MAIN FUNCTION
    public partial class DataImport : mmBusinessForm
    {    
        #region Build LookUp Lists
        /// <summary>
        /// For a master field, gets the values of sFieldName from GetMasterList and inserts into
        /// the master list of iFieldNo each value that GetMlistid does not already find.
        /// </summary>
        private void mListBuild(int iFieldNo, string sFieldName)
        {
            string sFieldVal;

//          Only breaks on Master Fields
            DataSet oDS = oMflds.GetMfields(iFieldNo);
            
            // Only the first row of the field definition is read; any value other than "1" makes
            // the whole method do nothing.
            if(oDS.Tables[0].Rows[0]["master_field"].ToString() == "1")
            {
                // Refresh repaints the label at once, because the work below runs on the UI thread
                // and the label would otherwise not update until it ends.
                lblProcessing.Text = "Building master list - " + sFieldName;
                lblProcessing.Refresh();
                
                DataSet MyDS;
                DataTable MyResult;
                // CIP data is the source only for an AP import in compare-only mode; every other
                // case, AP without compare-only included, reads asset data.
                if (sImportType == "AP")
                    {
                        if (optCompareOnly.Checked)
                            {
			                    MyDS = oCip.GetMasterList(sFieldName);
			                    MyResult = MyDS.Tables[0];                        
                            }
                        else
                            {
                                MyDS = oAsset.GetMasterList(sFieldName);
			                    MyResult = MyDS.Tables[0];
                            }                        
                    }
                    else
                    {
                        MyDS = oAsset.GetMasterList(sFieldName);
			            MyResult = MyDS.Tables[0];
                    }

//              Add each value to Master List if not already one of values IN DATABASE
                foreach(DataRow oGRow in MyResult.Rows)
                {
                    // The value is trimmed and cut to 25 characters before the existence check, so
                    // the check and the stored text agree; for example, a 30-character vendor name
                    // is looked up and stored as its first 25 characters, and two names that
                    // differ only after character 25 end up as one entry.
                    sFieldVal = oGRow[0].ToString().Trim();
                    if(sFieldVal.Length > 25)
                        sFieldVal = sFieldVal.Substring(0,25);

                    //Add to Master if not IN DATABASE
                    if(oMlist.GetMlistid(iFieldNo, sFieldVal) == 0)
                    {
                        // Columns are set by position, so this order must match the layout of
                        // oMlist's row; the id from NewMlist goes into column 5 and column 3 gets
                        // a single space.
                        long? lMasterId = oMlist.NewMlist();

                        oMlist.DataRow[5] = lMasterId;
                        oMlist.DataRow[1] =  iFieldNo;
                        oMlist.DataRow[2] =  sFieldVal;
                        oMlist.DataRow[3] =  " ";
                        oMlist.DataRow[4] =  appSettings.ClientId;
                        oMlist.SaveRow();
                    }
                }
            } //Master Fields
          
        }
            
        /// <summary>
        /// For a master field, walks the master list of iFieldNo and gives each entry that has no
        /// GL code record a new one, with asset_gl_code set to the entry's text cut to 25
        /// characters. Column 0 of a list row is read as the list id and column 1 as its text.
        /// </summary>
        private void mGlcodeBuild(int iFieldNo)
        {
            string sGlCode;

            DataSet oDS = oMflds.GetMfields(iFieldNo);
            if(oDS.Tables[0].Rows[0]["master_field"].ToString() == "1")
            {
                DataSet oMaster = oMlist.GetMlist(iFieldNo);
                DataTable dtbl = oMaster.Tables[0];

                if(dtbl.Rows.Count > 0)
                {
//                  Add a GL code record for each master list value that has none
                    DataSet oSet2;
                    foreach(DataRow oMRow in dtbl.Rows)
                    {
                        // Any exception in a row, from the lookup or the save as well as from the
                        // parse, ends up in the same empty catch, so one bad entry does not stop
                        // the rest.
                        try
                        {
                            sGlCode = oMRow[1].ToString().Trim();
                            if(sGlCode.Length > 25)
                                sGlCode = sGlCode.Substring(0,25);

                            // A list id that does not parse throws. The empty catch then skips
                            // that row and the loop goes on.
                            int imlistid = int.Parse(oMRow[0].ToString());                            
                            oSet2 = oMglcode.GetMlist(imlistid);
                            // A null set is left alone and only a set with zero rows counts as
                            // missing, so an existing GL code record is never overwritten.
                            if((oSet2 != null) && (oSet2.Tables[0].Rows.Count == 0))
                            {
                                oMglcode.NewMglcode(imlistid);
                                oMglcode.DataRow["mlistid"] = imlistid;
                                oMglcode.DataRow["asset_gl_code"] = sGlCode;
                                oMglcode.SaveRow();
                            }                                                    
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Parses both sides by field type before comparing; for example, if String2Int reads "05"
        /// and "5" both as 5, they count as unchanged under Integer but as changed under Character,
        /// where the compare is exact and case-sensitive. An unknown type returns false.
        /// </summary>
        private bool ValueChanged(string sOld, string sNew, string sType)
        {
            bool bValue = false;
            switch(sType)
            {
                case "Integer":
                    if(String2Int(sOld) != String2Int(sNew))
                        bValue = true;
                    break;
                case "Numeric":
                    if(String2Double(sOld) != String2Double(sNew))
                        bValue = true;
                    break;
                case "Character":
                    if(sOld != sNew)
                        bValue = true;
                    break;
                case "Date":
                    if(String2Date(sOld) != String2Date(sNew))
                        bValue = true;
                    break;
            }
            return bValue;
        }
        
        /// <summary>
        /// The group box is shown and enabled only while the update-assets option is checked.
        /// </summary>
        private void optUpdateAssets_CheckedChanged(object sender, EventArgs e)
        {
            if (optUpdateAssets.Checked)
                {
                    mmGroupBox4.Enabled = true;
                    mmGroupBox4.Visible = true;
                }
                else
                {
                    mmGroupBox4.Enabled = false;
                    mmGroupBox4.Visible = false;
                }
        }

        /// <summary>
        /// After a Yes, deletes header and then detail rows for mapNumber, not for the combo text,
        /// so mapNumber must already refer to the map on display; the combo is then rebuilt.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (cboSavedMappings.Text == "<New Map>")
                    MessageBox.Show("<New Map> is the default value and can not be deleted.");
                else
                {
                    if (MessageBox.Show("Are you sure you want to delete map: " + cboSavedMappings.Text,"Delete Map", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        oMapHeader.clearSavedFields(mapNumber);
                        oMapDetail.clearSavedFields(mapNumber);

                        // Saved maps are reloaded for the "asset" kind whatever sImportType is,
                        // with <New Map> first.
                        DataSet oData = oMapHeader.getSavedMaps("asset");
                        cboSavedMappings.Items.Clear();
                        cboSavedMappings.Items.Add("<New Map>");
                        // Selecting index 0 right after Clear moves the combo from -1 to 0 and
                        // raises SelectedIndexChanged before the saved names are added back.
                        cboSavedMappings.SelectedIndex = 0;
                        foreach(DataRow oRow in oData.Tables[0].Rows)
                        {
                            cboSavedMappings.Items.Add(oRow[0]);
                        }
                    }
                }
        }

        /// <summary>
        /// Asks for confirmation, then clears CIP data for AP imports or asset and book data for
        /// other types, per client when more than one client exists and as whole tables otherwise.
        /// </summary>
        private void btnClearDemo_Click(object sender, EventArgs e)
        {
            bool bUpdate = true;
            // Status text and wait cursor are set before the prompt and restored at the end on
            // both the Yes and the No path.
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Clearing Demo Data ...";
            Cursor.Current = Cursors.WaitCursor;
            if (MessageBox.Show("Are you sure you want to clear the demo data?","Clear Demo Data", MessageBoxButtons.YesNo) == DialogResult.No)
                bUpdate = false;
                
            if (bUpdate)
            {
                // A client count of 1 or less takes the ClearAllRecords branch below.
                if (oCmaster.GetClientCount() > 1)
                {
                    if (sImportType == "AP")
                        oCip.ClearClient();
                    else
                    {
                        oAsset.ClearClient();
                        oBbook.ClearClient();
                    }
                }                
                else
                {
                    if (sImportType == "AP")
                        oCip.ClearAllRecords();
                    else
                    {
                        oAsset.ClearAllRecords();
                        oBbook.ClearAllRecords();
                    }
                }

                MessageBox.Show("The demo data has been cleared", "Data Import",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
            }
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
            Cursor.Current = Cursors.Default;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
           // The filter form opens as a sibling MDI child through Show, so this handler returns at
           // once and reads no result from it.
           FilteringForm MyFilterForm = new FilteringForm("asset", "DataImport");
           MyFilterForm.MdiParent = this.MdiParent;
			MyFilterForm.Show();	
        }

        /// <summary>
        /// Looks up the chosen filter header and stores its name, result and display text in
        /// SelFilterName, SelFilter and SelDisplay, with a single space put in place of an empty
        /// result or display.
        /// </summary>
        private void cboFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboFilter.SelectedIndex != -1)
            {
                string sHeaderName = cboFilter.Text.Trim();
                // When the combo's Text gives the DataRowView type name and not a header name, a
                // single space is looked up instead.
                if (sHeaderName == "System.Data.DataRowView")
                    sHeaderName = " ";

                int iHeaderNumber = oFilterHeader.GetHeaderNumber(sHeaderName);
                SelFilterName = sHeaderName;

                // sHeaderName is reused to hold the result and then the display text;
                // SelFilterName has already taken the name.
                sHeaderName = oFilterHeader.GetHeaderResult(iHeaderNumber);
                if (sHeaderName.Length > 0)
                    SelFilter = sHeaderName;
                else
                    SelFilter = " ";

                sHeaderName = oFilterHeader.GetHeaderDisplay(iHeaderNumber);
                if (sHeaderName.Length > 0)
                    SelDisplay = sHeaderName;
                else
                    SelDisplay = " ";            
            }
        }

    /// <summary>
    /// Saves the import and then marks it validated, in that order, with no validation pass in
    /// between.
    /// </summary>
    private void btnSkipValidation_Click(object sender, EventArgs e)
        {
            importSave();
            validated();
        }

        /// <summary>
        /// Clears only the AppDesktop reference held for this form's import type; a type other than
        /// Data, AP or Barcode leaves all three unchanged.
        /// </summary>
        private void DataImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            switch(sImportType)
            {
                case"Data":
                    AppDesktop.oImportForm = null;
                    break;
                case"AP":
                    AppDesktop.oApImportForm = null;
                    break;
                case "Barcode":
                    AppDesktop.oBarcodeImportForm = null;
                    break;
            }
        }

        /// <summary>
        /// For AP imports, checking update-changes relabels and moves the group box to offer
        /// recovery-period sources, checks append and disables replace; unchecking only hides and
        /// disables the box. Other import types are not affected.
        /// </summary>
        private void optUpdatesChanges_CheckedChanged(object sender, EventArgs e)
        {
            if (sImportType == "AP")
                {
                    if (optUpdatesChanges.Checked)
                    {
                        mmGroupBox4.Text = "Determine recovery periods based on:";
                        optSystemNumber.Text = "General Ledger or Class code";
                        optCompanyNumber.Text = "A/P lookup";
                        mmGroupBox4.Location = new System.Drawing.Point(513, 139);
                        mmGroupBox4.Visible = true;
                        mmGroupBox4.Enabled = true;
                        optAppendAssets.Checked = true;
                        optReplaceAssets.Enabled = false;
                    }
                    else
                    {
                        mmGroupBox4.Visible = false;
                        mmGroupBox4.Enabled = false;
                    }

                }

        }

        /// <summary>
        /// Turns each import row whose first cell, trimmed and upper-cased, is neither empty nor
        /// END into a CIP row filled through the mapping table, then builds the CIP master lists
        /// from the stored data.
        /// </summary>
        private void convertAP()
        {
//          A/P INVOICE(CIP) DATA
            MyDataSet = new DataSet();
            DataTable MyTable = new DataTable("Depreciation");
            int iCount = 0;

            // With replace chosen, CIP data is cleared before loading: per client when several
            // clients exist, otherwise entirely.
            if(optReplaceAssets.Checked)
            {
                if(oCmaster.GetClientCount() > 1)
                {
                    oCip.ClearClient();
                }
                else
                {
                    oCip.ClearAllRecords();
                }
            }

            short    iNoCol;
            string    sTab;
            string    sType;
            string    sSource;
            int     iValue;
            double  dValue;
            string  sValue;
            DateTime dValue2;
            DataTable dtMap = mappingTable.Tables[0];
            DataTable dtImport = importSet.Tables[0];

//          Process File
            foreach(DataRow oRow in dtImport.Rows)
            {  
                // A row with END or a blank first cell is skipped, not used to stop the loop; a
                // row starting "end " is passed over and the rows after it are still read.
                sValue = oRow[0].ToString().Trim().ToUpper();
                if((sValue != "END") & (sValue.Length > 0))
			    {
                    iCount = iCount + 1;
                    lblProcessing.Text = "Processing invoice " + iCount.ToString();
                    lblProcessing.Refresh();

                    // Text columns start as a single space, so those that no mapping row fills
                    // still hold a value.
                    oCip.NewRow();
                    oCip.DataRow["Client_Id"] = appSettings.ClientId;
                    oCip.DataRow["projectno"] = " ";
                    oCip.DataRow["ponumber"] = " ";
                    oCip.DataRow["vendor"] = " ";
                    oCip.DataRow["invoiceno"] = " ";
                    oCip.DataRow["description"] = " ";

                    foreach(DataRow oMap in dtMap.Rows)
                    {
                        // Import_Column_Number is the source cell index and eDepre_Field_Name the
                        // target CIP column; a map row with a blank Import_Column is ignored, and
                        // so is an unknown Field_Type.
                        iNoCol = short.Parse(oMap["Import_Column_Number"].ToString());
                        sTab = oMap["eDepre_Field_Name"].ToString().Trim().ToUpper();
                        sType = oMap["Field_Type"].ToString().Trim();
                        sSource = oMap["Import_Column"].ToString().Trim();
                        
                        if(sSource.Length > 0)
                        {
                            switch(sType)
                            {
                                case"Integer":
                                    iValue = String2Int(oRow[iNoCol].ToString());
                                    oCip.DataRow[sTab] = iValue;
                                    break;
                                case"Numeric":
                                    dValue = String2Double(oRow[iNoCol].ToString());
                                    oCip.DataRow[sTab] = dValue;
                                    break;
                                case"Character":
                                    sValue = oRow[iNoCol].ToString().Trim();
                                    // Character values keep up to 50 characters here, while the
                                    // master lists built later keep only 25.
                                    if(sValue.Length > 50)
                                        sValue = sValue.Substring(0,50);
                                    oCip.DataRow[sTab] = sValue;
                                    break;
                                case"Date":
                                    dValue2 = String2Date(oRow[iNoCol].ToString());
                                    // A date that String2Date returns as DateTime.MinValue leaves
                                    // the column as NewRow set it.
                                    if(dValue2 != DateTime.MinValue)
	                                    oCip.DataRow[sTab] = dValue2;
                                    break;
                            }
                        }
                    }
			    }
            }
            // SaveRow is called once, after every kept row has been added with NewRow.
            oCip.SaveRow();

//          Build MasterList Values
            mListBuild(80, "projectno");
            // Each call pairs a field number with its CIP column name; mListBuild skips any pair
            // whose field definition is not a master field.
            mListBuild(81, "cip01");
            mListBuild(82, "cip02");
            mListBuild(83, "cip03");
            mListBuild(84, "cip04");
            mListBuild(85, "cip05");
            mListBuild(86, "cip06");
            mListBuild(87, "cip07");
            mListBuild(88, "cip08");
            mListBuild(89, "cip09");
            mListBuild(90, "cip10");
            mListBuild(91, "ponumber");
            mListBuild(92, "vendor");
        }
        
        /// <summary>
        /// A No answer only empties the 4x I1 table; Yes empties it and then writes one row per
        /// import row from fixed cell positions, so the file must follow that layout whatever the
        /// saved mapping says.
        /// </summary>
        private void btnI1Export_Click(object sender, EventArgs e)
        {   
//          ASSETS DATA
            int iCount=0;
            if(MessageBox.Show("Do you want to update the 4x I1 Report table?", "4x I1 Report Data", MessageBoxButtons.YesNo) == DialogResult.No)
                o4xData.ClearAll();
            else
            {
                MyDataSet = new DataSet();
                DataTable MyTable = new DataTable("Depreciation");
                DataTable dtImport = importSet.Tables[0];
                
                Cursor.Current = Cursors.WaitCursor;
                o4xData.ClearAll();

                // Unlike convertAP, END and blank rows are not skipped here; every import row
                // gives one report row.
                foreach(DataRow oRow in dtImport.Rows)
                {  
                    iCount = iCount + 1;
                    lblProcessing.Text = "Processing row " + iCount.ToString();
                    lblProcessing.Refresh();
                
                    o4xData.NewRow();
                    // Cells are read by fixed index, and 59 is the highest used, so a row with
                    // fewer than 60 columns throws.
                    o4xData.DataRow["AssetNo"] = String2Int(oRow[0].ToString());
                    o4xData.DataRow["acquisition_val"] = String2Double(oRow[21].ToString());
                    o4xData.DataRow["negpurchase"] = String2Double(oRow[58].ToString());
                    o4xData.DataRow["subpurchase"] = String2Double(oRow[59].ToString());
                    o4xData.DataRow["amount179"] = String2Double(oRow[29].ToString());
                    o4xData.DataRow["neg179"] = String2Double(oRow[40].ToString());
                    o4xData.DataRow["sub179"] = String2Double(oRow[47].ToString());
                    o4xData.DataRow["salvageval"] = String2Double(oRow[30].ToString());
                    o4xData.DataRow["negitc"] = String2Double(oRow[41].ToString());
                    o4xData.DataRow["subitc"] = String2Double(oRow[48].ToString());
                    o4xData.DataRow["nbonus"] = String2Double(oRow[55].ToString());
                    o4xData.DataRow["negbonus"] = String2Double(oRow[56].ToString());
                    o4xData.DataRow["subbonus"] = String2Double(oRow[57].ToString());
                    o4xData.DataRow["acqvalue"] = String2Double(oRow[24].ToString());
                    o4xData.DataRow["negacq"] = String2Double(oRow[42].ToString());
                    o4xData.DataRow["subacq"] = String2Double(oRow[49].ToString());
                    o4xData.DataRow["priordepre"] = String2Double(oRow[36].ToString());
                    o4xData.DataRow["negpri"] = String2Double(oRow[43].ToString());
                    o4xData.DataRow["subpri"] = String2Double(oRow[50].ToString());
                    o4xData.DataRow["currentdepre"] = String2Double(oRow[37].ToString());
                    o4xData.DataRow["negcur"] = String2Double(oRow[44].ToString());
                    o4xData.DataRow["subcur"] = String2Double(oRow[51].ToString());
                    o4xData.DataRow["totaldepre"] = String2Double(oRow[38].ToString());
                    o4xData.DataRow["negtot"] = String2Double(oRow[45].ToString());
                    o4xData.DataRow["subtot"] = String2Double(oRow[52].ToString());
                    o4xData.DataRow["netbook"] = String2Double(oRow[39].ToString());
                    o4xData.DataRow["negnet"] = String2Double(oRow[46].ToString());
                    o4xData.DataRow["subnet"] = String2Double(oRow[53].ToString());
                    o4xData.SaveRow();
                }

                MessageBox.Show("4x I1 Report table has been updated", "Data Import",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                // The cursor is restored only on the Yes path, the only path that set it.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Marshal.SizeOf of IntPtr is 8 bytes in a 64-bit process and 4 in a 32-bit one, so 8 × 8
        /// = 64 gives true; this reflects the process, not the operating system.
        /// </summary>
        private bool is64Bit()
        {
            int ptrsize = System.Runtime.InteropServices.Marshal.SizeOf(typeof(IntPtr)) * 8;
            return (ptrsize == 64);
        }

        /// <summary>
        /// Disposes the designer's components container only when disposing is true and it exists,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }   
}
