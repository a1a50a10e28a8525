/*
 * Imports the rows of importSet.Tables[0] into asset and book records. mappingTable.Tables[0] says
 * which import column feeds which field, the field's type, and optionally which book the mapping
 * is limited to. The option controls decide how rows are applied: replace clears the client's
 * records first, append numbers new assets after the last existing number, and update finds an
 * existing asset for each row by system number or asset number. The "AP" type first builds each
 * new asset and its books from GL or class code defaults, and the mapped fields are then applied
 * book by book. The "Barcode" type compares rows with the current asset set and collects
 * differences in a "Depreciation" table, which is shown in a report preview at the end. Rows are
 * processed until the first row whose first cell is empty or "END", and the pick lists and GL code
 * lists are rebuilt afterwards.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;



namespace ALVERO.Briravel.MelroLor
{
	/// <summary>
	/// Summary description for DataImport.
	/// </summary>
	public partial class DataImport : mmBusinessForm
	{
        /// <summary>
        /// Reads the option controls, sImportType, SelFilter, nPreviewColumn and the preloaded
        /// importSet and mappingTable, and writes through the DataRow of each business object.
        /// Field assignments go to whichever row oAsset or oBbook currently holds, so the order of
        /// NewRow, BookNew2, GetBookById, assignment and SaveRow calls below decides which record
        /// receives each value.
        /// </summary>
        private void convertData()
        {
            string sAdditionalCriteria;
            string sFieldName;
            string sFieldType;
            string sImportField;
            int nImportField;
            string sTable;
            string sTempField;
            double dTempField;
            DateTime sDateTempField;
            string sOrigText = "";
            string sValue = "";
            string sLabel = "";
            string sAssetNumber = "";
            int nItem;
            double dItem;
            double dAcqValue;
            // Id of the asset the current import row applies to. In update mode it comes from the
            // row itself; otherwise it is numberOffset plus the running row count.
            double dLastAssetId = 0;

            //data set for preview
            MyDataSet = new DataSet();
            // Filled only for Barcode imports. Its user1 to user5 columns hold the asset id, the
            // asset number shown to the user, a field label or message, the original value and the
            // imported value.
            DataTable tbl = new DataTable("Depreciation");
            DataColumn col; DataRow reportRow;

            // Import column positions the code reads directly rather than through the mapping
            // loop. A value of 0 means unmapped for the checks below that test for more than 0,
            // but nDescription is read with no such check, so an AP import with no description
            // mapping takes the first column.
            int nAdjustDate = 0;
            int nAbasisDate = 0;
            int nDescription = 0;
            int nClassCode = 0;
            int nAcqDate = 0;
            int nAcqValue = 0;

            // Added to the row count to form new asset numbers. For example, with 120 as the last
            // asset number in append mode, the third imported row becomes asset 123.
            long numberOffset = 0;
            // False until the first book of the current asset has been saved. After that, later
            // books of the same asset skip saving the asset row and skip SetAsset before
            // recalculation.
            bool MoveOn;
            // Index into sTypes of the book being processed, which also becomes its booknumber. It
            // keeps its value across rows, so the update lookup for the next row uses the last
            // index from the previous row, or 0 on the first row.
            int bookType = 0;
            int nBookNumber;
            // Set only for a Barcode compare-only run. Differences are then reported, but no
            // imported value is written to any record.
            bool lRetirementProcessing = false;
            int nAssetCount;
            string sBT = "";
            // Once set, it stays true, so every row after the first "END" or blank first cell is
            // ignored, even if it has data.
            bool lSkipRow = false;
            string Validation;
            int nAssetNo = 0;
            // Starts true for each asset, so replace and append write every mapped field. Update
            // mode resets it for each field from ValueChanged.
            bool AssetValueChanged;
            bool lGoodAsset = true;
            bool lGoodImport;
            bool lDynamic = false;


            // With more than one client, only this client's asset, book, list and GL code records
            // are cleared; with a single client, all records are removed. newClient then runs, and
            // numberOffset 0 makes the imported assets number 1, 2, 3 and so on.
            if (optReplaceAssets.Checked)
            {
                if (oCmaster.GetClientCount() > 1)
                {
                    oAsset.ClearClient();
                    oBbook.ClearClient();
                    oMlist.ClearClient();
                    oMglcode.ClearClient();
                } else
                {
                    oAsset.ClearAllRecords();
                    oBbook.ClearAllRecords();
                    oMlist.ClearAllRecords();
                    oMglcode.ClearAllRecords();
                }
                oMlist.newClient();
                numberOffset = 0;
            }
            if (optAppendAssets.Checked)
            {
                // New assets continue after the highest existing asset number, so appended rows do
                // not collide with existing ones.
                numberOffset = oAsset.LastAssetNumber();
            }
            DataSet Data;
            DataSet assetSet;
            // Index 0 always stays empty, so only the books at indexes 1 to 4 are ever processed,
            // and each index matches the booknumber written later. For example, with only the IRS
            // and State boxes checked, the book loop visits indexes 1 and 3.
            string[] sTypes = { "", "", "", "", "" };
            if (bookIRS.Checked) sTypes[1] = appSettings.SchedType1;
            if (bookBook.Checked) sTypes[2] = appSettings.SchedType2;
            if (bookState.Checked) sTypes[3] = appSettings.SchedType3;
            if (bookAMT.Checked) sTypes[4] = appSettings.SchedType4;

            // Barcode comparisons need five string columns in the report table, and the table is
            // added to MyDataSet so the preview can bind to it.
            if (sImportType == "Barcode")
            {
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "user1";
                tbl.Columns.Add(col);
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "user2";
                tbl.Columns.Add(col);
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "user3";
                tbl.Columns.Add(col);
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "user4";
                tbl.Columns.Add(col);
                col = new DataColumn();
                col.DataType = System.Type.GetType("System.String");
                col.ColumnName = "user5";
                tbl.Columns.Add(col);
                MyDataSet.Tables.Add(tbl);
                if (optCompareOnly.Checked)
                {
                    lRetirementProcessing = true;
                }
                // Limits the comparison to assets with no t_date_in or one on or before the period
                // end. The date and SelFilter are joined into the criteria as raw text, so
                // SelFilter must be a valid condition on its own.
                sAdditionalCriteria = " (t_date_in IS NULL OR t_date_in <= '" + DeprDates.PeriodEnd + "')";
                if (SelFilter.Trim().Length > 0)
                {
                    sAdditionalCriteria = sAdditionalCriteria + " AND " + SelFilter;
                }
                nAssetCount = oAssetGroup.GetCount(sAdditionalCriteria);
                assetSet = oAssetGroup.GetAssetSet(sAdditionalCriteria);
            } else
            {
                // assetSet is read only in Barcode branches, so other import types fetch it with
                // the criterion AssetNo < 0.
                sAdditionalCriteria = "AssetNo < 0";
                assetSet = oAssetGroup.GetAssetSet(sAdditionalCriteria);
            }

            DataTable mappingTbl = mappingTable.Tables[0];
            DataTable dtSource = importSet.Tables[0];

            // The first pass over the mappings records the column numbers that rows need before
            // any field loop runs: the adjustment and basis dates for every type, and for AP also
            // the description, acquisition date, acquisition value and code columns.
            foreach (DataRow mapping in mappingTbl.Rows)
            {

                sFieldName = mapping["eDepre_Field_Name"].ToString().Trim().ToUpper();

                if (sFieldName == "ADJUSTDATE")
                {
                    sImportField = mapping["Import_Column"].ToString().Trim();
                    if (sImportField.Length > 0)
                    {
                        // A mapping counts as present when Import_Column has text, and the column
                        // position comes from Import_Column_Number. Int16.Parse throws on a
                        // non-numeric value or one outside the Int16 range.
                        nImportField = System.Int16.Parse(mapping["Import_Column_Number"].ToString());
                        nAdjustDate = nImportField;
                    }
                }
                if (sFieldName == "BASISDATE")
                {
                    sImportField = mapping["Import_Column"].ToString().Trim();
                    if (sImportField.Length > 0)
                    {
                        nImportField = System.Int16.Parse(mapping["Import_Column_Number"].ToString());
                        nAbasisDate = nImportField;
                    }
                }

                if (sImportType == "AP")
                {
                    // CLASSCODE and ASSET_GL both feed nClassCode. appSettings.RecoveryPeriods
                    // picks which one is honoured, and the chosen code is then looked up in
                    // oMglcode for each new asset.
                    if (sFieldName == "DESCRIPTION" || sFieldName == "ACQDATE" || sFieldName == "ACQVALUE" || sFieldName == "CLASSCODE" || sFieldName == "ASSET_GL")
                    {
                        sImportField = mapping["Import_Column"].ToString().Trim();
                        if (sImportField.Length > 0)
                        {
                            nImportField = System.Int16.Parse(mapping["Import_Column_Number"].ToString());
                            switch (sFieldName)
                            {
                                case "DESCRIPTION":
                                    nDescription = nImportField;
                                    break;
                                case "ACQDATE":
                                    nAcqDate = nImportField;
                                    break;
                                case "ACQVALUE":
                                    nAcqValue = nImportField;
                                    break;
                                case "CLASSCODE":
                                    if (appSettings.RecoveryPeriods) nClassCode = nImportField;
                                    break;
                                case "ASSET_GL":
                                    if (!appSettings.RecoveryPeriods) nClassCode = nImportField;
                                    break;
                            }
                        }
                    }
                }
            }

            // Each import row becomes one asset: it is either matched to an existing one or
            // created, and then every checked book is updated from the mappings.
            foreach (DataRow row in dtSource.Rows)
            {

                Validation = row[0].ToString().Trim().ToUpper();
                // The non-short-circuit | evaluates all three tests. The row is skipped when any
                // of them holds.
                if (Validation == "END" | Validation.Length == 0 | lSkipRow)
                {
                    lSkipRow = true;
                } else
                {

                    // Counts only rows that are actually processed. The count drives the progress
                    // label and, in replace or append, the new asset number.
                    nAssetNo = nAssetNo + 1;
                    lblProcessing.Text = "Processing asset " + nAssetNo.ToString();
                    // Refresh repaints the label immediately, because the loop keeps running
                    // without returning to the message loop.
                    lblProcessing.Refresh();
                    lDynamic = false;

                    if (optUpdateAssets.Checked)
                    {
                        if (optSystemNumber.Checked)
                        {
                            // The preview column holds the system id directly. double.Parse throws
                            // if that cell is not numeric.
                            dLastAssetId = double.Parse(row[nPreviewColumn].ToString());
                        } else
                        {
                            sAssetNumber = row[nPreviewColumn].ToString();
                            // GetAssetNo converts the user's asset number to the system id as
                            // text, which is then parsed like the system number case.
                            Validation = oAsset.GetAssetNo(sAssetNumber);
                            dLastAssetId = double.Parse(Validation);
                        }

                        // An existing asset gets a book row for the current bookType if it has
                        // none. A row whose asset is not found sets lGoodAsset false, so none of
                        // its mapped fields are applied.
                        Data = oAsset.GetAssetById(dLastAssetId);
                        if (Data.Tables[0].Rows.Count > 0)
                        {
                            Data = oBbook.GetBookById(dLastAssetId, bookType);
                            if (Data.Tables[0].Rows.Count == 0)
                            {
                                // appSettings.Assetid is set to this asset before each book row is
                                // created in this method.
                                appSettings.Assetid = dLastAssetId;
                                oBbook.BookNew2();
                            }
                            lGoodAsset = true;
                        } else
                        {
                            lGoodAsset = false;
                        }

                        if (sImportType == "Barcode")
                        {
                            DataRow workRow;
                            lGoodImport = false;
                            // Scans the whole asset set for the row's id. A match is marked
                            // active_status "Y", and the final pass uses that mark to list assets
                            // that never appeared in the file.
                            foreach (Object workRow_loopVariable in assetSet.Tables[0].Rows)
                            {
                                workRow = ((DataRow)workRow_loopVariable);
                                dTempField = double.Parse(workRow["AssetNo"].ToString());
                                if (dLastAssetId == dTempField)
                                {
                                    lGoodImport = true;
                                    workRow["active_status"] = "Y";
                                }
                            }

                            // An id with no match in the filtered asset set is reported with user1
                            // "0", and its field comparison is skipped.
                            if (!lGoodImport)
                            {
                                reportRow = tbl.NewRow();
                                reportRow["user1"] = "0";
                                if (optSystemNumber.Checked)
                                {
                                    reportRow["user2"] = dLastAssetId.ToString();
                                } else
                                {
                                    reportRow["user2"] = sAssetNumber;
                                }
                                reportRow["user3"] = "Matching asset not found";
                                tbl.Rows.Add(reportRow);
                                lGoodAsset = false;
                            }
                        }
                    } else
                    {
                        // Replace and append create a new asset numbered numberOffset + nAssetNo,
                        // with amounts zeroed and propertype "P" and listprop "N" as defaults. The
                        // mapped fields applied later can override any of these.
                        oAsset.NewRow();
                        appSettings.Assetid = numberOffset + nAssetNo;
                        oAsset.DataRow["AssetNo"] = appSettings.Assetid;
                        dLastAssetId = appSettings.Assetid;
                        oAsset.DataRow["Client_Id"] = appSettings.ClientId;
                        oAsset.DataRow["description"] = "                         ";
                        oAsset.DataRow["disposamt"] = 0;
                        oAsset.DataRow["dispos_to"] = 0;
                        oAsset.DataRow["transamt"] = 0;
                        oAsset.DataRow["trans_orig"] = 0;
                        oAsset.DataRow["trans_new"] = 0;
                        oAsset.DataRow["trans_remain"] = 0;
                        oAsset.DataRow["itcamount"] = 0;
                        oAsset.DataRow["itcrecapt"] = 0;
                        oAsset.DataRow["totunits"] = 0;
                        oAsset.DataRow["purchase_amt"] = 0;
                        oAsset.DataRow["propertype"] = "P";
                        oAsset.DataRow["listprop"] = "N";

                        if (sImportType == "AP")
                        {
                            sTempField = row[nDescription].ToString().Trim();
                            oAsset.DataRow["description"] = sTempField;
                            // Today is the fallback depreciation date for the AP books when the
                            // acquisition date is unmapped or String2Date returns
                            // DateTime.MinValue. In that case acqdate and servdate are left unset.
                            sDateTempField = DateTime.Today;
                            if (nAcqDate > 0)
                            {
                                sDateTempField = String2Date(row[nAcqDate].ToString());
                                if (sDateTempField != DateTime.MinValue)
                                {
                                    oAsset.DataRow["acqdate"] = sDateTempField;
                                    oAsset.DataRow["servdate"] = sDateTempField;
                                }
                            }
                            // The acquisition value stays 0 for every book when its column is
                            // unmapped. When it is mapped, purchase_amt takes the same value.
                            dAcqValue = 0;
                            if (nAcqValue > 0)
                            {
                                dAcqValue = String2Double(row[nAcqValue].ToString());
                                oAsset.DataRow["purchase_amt"] = dAcqValue;
                            }

                            // The GL or class code supplies the asset's accumulated depreciation
                            // and expense accounts, and it overrides propertype and listprop only
                            // when those entity fields are non-empty. If the code is not found,
                            // asset_gl is still stored, but no books are created here.
                            if (nClassCode > 0)
                            {
                                sTempField = row[nClassCode].ToString().Trim();
                                oMglcode.GetMglcode(sTempField);
                                oAsset.DataRow["asset_gl"] = sTempField;
                                if (oMglcode.Entity.HasValues)
                                {
                                    oAsset.DataRow["accum_gl"] = oMglcode.Entity.accum_gl_code;
                                    oAsset.DataRow["expense_gl"] = oMglcode.Entity.exp_gl_code;
                                    if (oMglcode.Entity.proper_type.Length > 0)
                                    {
                                        oAsset.DataRow["propertype"] = oMglcode.Entity.proper_type;
                                    }
                                    if (oMglcode.Entity.listprop.Length > 0)
                                    {
                                        oAsset.DataRow["listprop"] = oMglcode.Entity.listprop;
                                    }
                                    // Each schedule not flagged inactive gets its own book,
                                    // numbered 1 to 4. Its type, method and first-year convention
                                    // come from settings, and its life in years and months comes
                                    // from the entity's irs, book, state or amt fields
                                    // respectively.
                                    if (!appSettings.SchedInactive1)
                                    {
                                        oBbook.BookNew2();
                                        oBbook.DataRow["booktype"] = appSettings.SchedType1;
                                        oBbook.DataRow["booknumber"] = 1;
                                        oBbook.DataRow["acqvalue"] = dAcqValue;
                                        oBbook.DataRow["depredate"] = sDateTempField;
                                        oBbook.DataRow["depremetho"] = appSettings.DeprMethod1;
                                        oBbook.DataRow["firstyearc"] = appSettings.FirstYear1;
                                        oBbook.DataRow["estlifeyea"] = oMglcode.Entity.irs_years;
                                        oBbook.DataRow["estlifemon"] = oMglcode.Entity.irs_months;
                                    }
                                    if (!appSettings.SchedInactive2)
                                    {
                                        oBbook.BookNew2();
                                        oBbook.DataRow["booktype"] = appSettings.SchedType2;
                                        oBbook.DataRow["booknumber"] = 2;
                                        oBbook.DataRow["acqvalue"] = dAcqValue;
                                        oBbook.DataRow["depredate"] = sDateTempField;
                                        oBbook.DataRow["depremetho"] = appSettings.DeprMethod2;
                                        oBbook.DataRow["firstyearc"] = appSettings.FirstYear2;
                                        oBbook.DataRow["estlifeyea"] = oMglcode.Entity.book_years;
                                        oBbook.DataRow["estlifemon"] = oMglcode.Entity.book_months;
                                    }
                                    if (!appSettings.SchedInactive3)
                                    {
                                        oBbook.BookNew2();
                                        oBbook.DataRow["booktype"] = appSettings.SchedType3;
                                        oBbook.DataRow["booknumber"] = 3;
                                        oBbook.DataRow["acqvalue"] = dAcqValue;
                                        oBbook.DataRow["depredate"] = sDateTempField;
                                        oBbook.DataRow["depremetho"] = appSettings.DeprMethod3;
                                        oBbook.DataRow["firstyearc"] = appSettings.FirstYear3;
                                        oBbook.DataRow["estlifeyea"] = oMglcode.Entity.state_years;
                                        oBbook.DataRow["estlifemon"] = oMglcode.Entity.state_months;
                                    }
                                    if (!appSettings.SchedInactive4)
                                    {
                                        oBbook.BookNew2();
                                        oBbook.DataRow["booktype"] = appSettings.SchedType4;
                                        oBbook.DataRow["booknumber"] = 4;
                                        oBbook.DataRow["acqvalue"] = dAcqValue;
                                        oBbook.DataRow["depredate"] = sDateTempField;
                                        oBbook.DataRow["depremetho"] = appSettings.DeprMethod4;
                                        oBbook.DataRow["firstyearc"] = appSettings.FirstYear4;
                                        oBbook.DataRow["estlifeyea"] = oMglcode.Entity.amt_years;
                                        oBbook.DataRow["estlifemon"] = oMglcode.Entity.amt_months;
                                    }
                                }
                            }
                            // Saves the AP-built asset and book data before the book loop below
                            // applies the mapped fields.
                            oAsset.SaveRow();
                            oBbook.SaveRow();
                        }
                    }


                    // The mapped fields are applied once per checked book. Asset fields are
                    // written during each book's pass, but the asset row is saved only after the
                    // first book.
                    if (lGoodAsset)
                    {
                        MoveOn = false;
                        AssetValueChanged = true;
                        for (nBookNumber = 0; nBookNumber < sTypes.Length; nBookNumber++)
                        {
                            if (sTypes[nBookNumber] != "")
                            {
                                bookType = nBookNumber;
                                sBT = sTypes[nBookNumber];

                                // Loads this asset's book row for the current book type, or
                                // creates it when absent. In replace or append, the book dataset
                                // is cleared after each save, so each book starts from a fresh
                                // load.
                                Data = oBbook.GetBookById(dLastAssetId, bookType);
                                if (Data.Tables[0].Rows.Count == 0)
                                {
                                    appSettings.Assetid = dLastAssetId;
                                    oBbook.BookNew2();
                                }

                                // The second pass over the mappings applies every mapped field for
                                // this asset and book.
                                foreach (DataRow mapping in mappingTbl.Rows)
                                {
                                    sFieldName = mapping["eDepre_Field_Name"].ToString().Trim().ToUpper();
                                    sFieldType = mapping["Field_Type"].ToString().Trim();
                                    sImportField = mapping["Import_Column"].ToString().Trim();

                                    // A non-empty BookName limits a mapping to the book whose
                                    // schedule type matches it, compared without regard to case.
                                    // An empty BookName applies the mapping to every book.
                                    if (mapping["BookName"].ToString() != "")
                                    {
                                        if (mapping["BookName"].ToString().ToUpper() != sTypes[nBookNumber].ToUpper())
                                        {
                                            continue;
                                        }
                                    }

                                    if (sImportField.Length > 0)
                                    {
                                        nImportField = System.Int16.Parse(mapping["Import_Column_Number"].ToString());

                                        sTable = "asset";
                                        // Only the fields listed here go to the book row, and
                                        // every other field name is used as an asset column name.
                                        // DEPREMETHOD is accepted as an alias and renamed to the
                                        // DEPREMETHO column.
                                        if (sFieldName == "ACQVALUE" || sFieldName == "DEPREDATE" || sFieldName == "ESTLIFEYEA" || sFieldName == "ESTLIFEMON" || sFieldName == "AMOUNT179" || sFieldName == "SALVAGEVAL" || sFieldName == "ADJUSTTOBA" || sFieldName == "PERCENTALL" || sFieldName == "ADJUSTTODE" || sFieldName == "ADJUSTDATE" || sFieldName == "DEPREMETHOD" || sFieldName == "DEPREMETHO" || sFieldName == "FIRSTYEARC" || sFieldName == "BASISDATE")
                                        {
                                            sTable = "book";
                                            if (sFieldName == "DEPREMETHOD")
                                            {
                                                sFieldName = "DEPREMETHO";
                                            }
                                        }
                                        // BASISDATE has no column on the book row. It is used only
                                        // through nAbasisDate, so no original value is read for
                                        // it.
                                        if (sFieldName != "BASISDATE")
                                        {
                                            if (sTable == "book")
                                            {
                                                sOrigText = oBbook.DataRow[sFieldName].ToString();
                                            } else
                                            {
                                                sOrigText = oAsset.DataRow[sFieldName].ToString();
                                            }

                                            if (optUpdateAssets.Checked)
                                            {
                                                sValue = row[nImportField].ToString().Trim();
                                                // In update mode, a field is written and reported
                                                // only when ValueChanged finds a difference for its
                                                // type. ADJUSTTODE always counts as changed, so its
                                                // adjustment logic runs on every update.
                                                AssetValueChanged = false;
                                                if (ValueChanged(sValue, sOrigText, sFieldType))
                                                {
                                                    AssetValueChanged = true;
                                                }
                                                if (sFieldName == "ADJUSTTODE")
                                                {
                                                    AssetValueChanged = true;
                                                }
                                            }
                                        }

                                        if (sImportType == "Barcode")
                                        {
                                            // Each changed field adds a report row with its
                                            // display label from oMflds and its old and new text.
                                            if (AssetValueChanged)
                                            {
                                                reportRow = tbl.NewRow();
                                                reportRow["user1"] = dLastAssetId.ToString();
                                                if (optSystemNumber.Checked)
                                                {
                                                    reportRow["user2"] = dLastAssetId.ToString();
                                                } else
                                                {
                                                    reportRow["user2"] = sAssetNumber;
                                                }
                                                sLabel = oMflds.GetFieldLabel(sFieldName);
                                                reportRow["user3"] = sLabel.Trim();
                                                reportRow["user4"] = sOrigText;
                                                reportRow["user5"] = sValue;
                                                tbl.Rows.Add(reportRow);

                                            }
                                        }
                                        // Compare-only runs never write. Otherwise, the field type
                                        // from the mapping decides how the cell is converted and
                                        // where it is stored.
                                        if (!lRetirementProcessing && AssetValueChanged)
                                        {
                                            switch (sFieldType)
                                            {
                                                case "Integer":
                                                    nItem = String2Int(row[nImportField].ToString());
                                                    if (sTable == "asset")
                                                    {
                                                        // The asset number is never overwritten from the
                                                        // import, so the record keeps the id assigned or
                                                        // matched above.
                                                        if (sFieldName != "ASSETNO")
                                                        {
                                                            oAsset.DataRow[sFieldName] = nItem;
                                                        }
                                                    } else
                                                    {
                                                        oBbook.DataRow[sFieldName] = nItem;
                                                    }
                                                    break;
                                                case "Numeric":
                                                    dItem = String2Double(row[nImportField].ToString());
                                                    if (sTable == "asset")
                                                    {
                                                        oAsset.DataRow[sFieldName] = dItem;
                                                    } else
                                                    {
                                                        oBbook.DataRow[sFieldName] = dItem;
                                                        // The imported acquisition value is also copied to
                                                        // the asset's purchase_amt, matching what AP
                                                        // creation does.
                                                        if (sFieldName == "ACQVALUE")
                                                        {
                                                            oAsset.DataRow["purchase_amt"] = dItem;
                                                        }
                                                        if (sFieldName == "ADJUSTTODE")
                                                        {
                                                            // A nonzero adjustment is made dynamic only when the
                                                            // mapped adjustment date is the day before
                                                            // DeprDates.StartDate. The book is then recalculated
                                                            // with the adjustment zeroed, and the prior
                                                            // depreciation is subtracted. For example, an
                                                            // imported 5000 with DeprePrior 3200.456 gives
                                                            // 1799.544, which rounds to 1799.54.
                                                            if (dItem != 0)
                                                            {
                                                                //go get the adjustment date
                                                                if (nAdjustDate > 0)
                                                                {
                                                                    sDateTempField = String2Date(row[nAdjustDate].ToString());
                                                                    if (DeprDates.StartDate == sDateTempField.AddDays(1))
                                                                    {
                                                                        appSettings.Assetid = String2Double(oAsset.DataRow["AssetNo"].ToString());
                                                                        oBbook.DataRow["adjusttode"] = 0;
                                                                        oBbook.DeprObj.SetAsset(oAsset.DataRow);
                                                                        oBbook.SingleReclaculate();
                                                                        dItem = dItem - oBbook.DeprObj.DeprePrior;
                                                                        dItem = Math.Round(dItem, 2);
                                                                        lDynamic = true;
                                                                    }
                                                                }
                                                            } else
                                                            {
                                                                // A zero adjustment clears its date, so an old
                                                                // adjustment date does not stay on the book.
                                                                oBbook.DataRow["adjustdate"] = DBNull.Value;
                                                            }
                                                        }
                                                        if (sFieldName == "ADJUSTTOBA")
                                                        {
                                                            // A nonzero basis adjustment with a mapped, parsable
                                                            // basis date adds a separate basis record. It is
                                                            // keyed by this asset and the book's schedule type
                                                            // name, and the amount is also stored on the book.
                                                            if (dItem != 0)
                                                            {
                                                                //go get the basis date
                                                                if (nAbasisDate > 0)
                                                                {
                                                                    sDateTempField = String2Date(row[nAbasisDate].ToString());
                                                                    if (sDateTempField != DateTime.MinValue)
                                                                    {
                                                                        oAbasis.NewRow();
                                                                        oAbasis.DataRow["assetid"] = dLastAssetId;
                                                                        oAbasis.DataRow["booktype"] = sBT;
                                                                        oAbasis.DataRow["basisdate"] = sDateTempField;
                                                                        oAbasis.DataRow["basisamt"] = dItem;
                                                                        oAbasis.DataRow["Client_Id"] = appSettings.ClientId;
                                                                        oAbasis.SaveRow();
                                                                    }
                                                                }
                                                            }
                                                        }

                                                        // Written again because the ADJUSTTODE branch may
                                                        // have changed dItem after the first write. This
                                                        // makes the stored value the adjusted amount.
                                                        oBbook.DataRow[sFieldName] = dItem;
                                                    }
                                                    break;
                                                case "Character":
                                                    sTempField = row[nImportField].ToString().Trim();
                                                    // Text is cut to 50 characters except in NOTES. For
                                                    // example, a 60-character description keeps only its
                                                    // first 50.
                                                    if (sTempField.Length > 50 & sFieldName != "NOTES")
                                                    {
                                                        sTempField = sTempField.Substring(0, 50);
                                                    }
                                                    if (sTable == "asset")
                                                    {
                                                        oAsset.DataRow[sFieldName] = sTempField;
                                                    } else
                                                    {
                                                        oBbook.DataRow[sFieldName] = sTempField;
                                                    }
                                                    // A stored value of "RLIFE" also creates a record in
                                                    // oArlife from the next four cells. Column +3 goes
                                                    // to field 3, column +4 as a date to field 4, and
                                                    // columns +1 and +2 as short values to fields 5 and
                                                    // 6. If any step throws, the rest are left unset,
                                                    // but the record is still saved with Client_Id.
                                                    if (sTempField == "RLIFE")
                                                    {
                                                        oArlife.NewRow();
                                                        try
                                                        {
                                                            oArlife.DataRow[1] = dLastAssetId;
                                                            oArlife.DataRow[2] = 1;
                                                            oArlife.DataRow[3] = row[nImportField + 3].ToString().Trim();
                                                            sTempField = row[nImportField + 4].ToString().Trim();
                                                            if (sTempField.Length > 0)
                                                            {
                                                                sDateTempField = String2Date(sTempField);
                                                                oArlife.DataRow[4] = sDateTempField;
                                                            }
                                                            oArlife.DataRow[5] = short.Parse(row[nImportField + 1].ToString().Trim());
                                                            oArlife.DataRow[6] = short.Parse(row[nImportField + 2].ToString().Trim());

                                                        } catch
                                                        {
                                                        }
                                                        oArlife.DataRow["Client_Id"] = appSettings.ClientId;
                                                        oArlife.SaveRow();
                                                    }
                                                    break;
                                                case "Date":
                                                    sDateTempField = String2Date(row[nImportField].ToString());
                                                    // An unparsable date leaves the existing value
                                                    // untouched.
                                                    if (sDateTempField != DateTime.MinValue)
                                                    {
                                                        if (sTable == "asset")
                                                        {
                                                            // User fields on the asset row hold text, so a date
                                                            // is stored there in short date form rather than as
                                                            // a DateTime.
                                                            if (sFieldName.Substring(0, 4).ToUpper() == "USER")
                                                            {
                                                                oAsset.DataRow[sFieldName] = sDateTempField.ToShortDateString();
                                                            } else
                                                            {
                                                                oAsset.DataRow[sFieldName] = sDateTempField;
                                                            }
                                                            // The service date also becomes the acquisition date
                                                            // and the book's depreciation date.
                                                            if (sFieldName == "SERVDATE")
                                                            {
                                                                oAsset.DataRow["acqdate"] = sDateTempField;
                                                                oBbook.DataRow["depredate"] = sDateTempField;
                                                            }
                                                        } else
                                                        {
                                                            if (sFieldName != "BASISDATE")
                                                            {
                                                                oBbook.DataRow[sFieldName] = sDateTempField;
                                                            }
                                                        }
                                                    }
                                                    break;

                                            }
                                        }
                                    }
                                }

                                // Reset after the mappings, so the book's type and number always
                                // follow sTypes even if a mapping wrote to them.
                                oBbook.DataRow["booktype"] = sBT;
                                oBbook.DataRow["booknumber"] = bookType;
                                // lDynamic is cleared only per row, so once one book triggers it,
                                // every later book of the same asset is recalculated too. SetAsset
                                // runs only before the first book's save.
                                if (lDynamic)
                                {
                                    if(!MoveOn) oBbook.DeprObj.SetAsset(oAsset.DataRow);

                                    oBbook.SingleReclaculate();
                                }

                                // Any book whose final adjustment is zero has its adjustment date
                                // cleared, whether or not the import touched it.
                                dItem = String2Double(oBbook.DataRow["adjusttode"].ToString());
                                if (dItem == 0)
                                {
                                    oBbook.DataRow["adjustdate"] = DBNull.Value;
                                }

                                // Both modes save the asset only on its first book. Replace and
                                // append also clear the book dataset, so the next book's
                                // GetBookById starts from a fresh set.
                                if (optUpdateAssets.Checked)
                                {
                                    if(!MoveOn) oAsset.SaveRow();
                                    oBbook.SaveRow();
                                } else
                                {
                                    if (!MoveOn) oAsset.SaveRow();
                                    oBbook.SaveRow();
                                    oBbook.ClearDataSet();
                                }
                                MoveOn = true;
                            }
                        }
                        // Clears the asset data after all books are done, so the next row's NewRow
                        // or lookup does not carry over the previous asset.
                        oAsset.ClearDataSet();
                    }
                }
            }

            // Final saves after the row loop.
            oAsset.SaveRow();
            oBbook.SaveRow();

            // mListBuild runs once for each of the 22 user fields and for classcode, asset_gl and
            // expense_gl, each paired with a list number. mGlcodeBuild then runs for lists 41 and
            // 42, after all rows are saved.
            mListBuild(1, "user1");
            mListBuild(2, "user2");
            mListBuild(3, "user3");
            mListBuild(4, "user4");
            mListBuild(5, "user5");
            mListBuild(6, "user6");
            mListBuild(7, "user7");
            mListBuild(8, "user8");
            mListBuild(9, "user9");
            mListBuild(10, "user10");
            mListBuild(11, "user11");
            mListBuild(12, "user12");
            mListBuild(13, "user13");
            mListBuild(14, "user14");
            mListBuild(15, "user15");
            mListBuild(16, "user16");
            mListBuild(17, "user17");
            mListBuild(18, "user18");
            mListBuild(19, "user19");
            mListBuild(20, "user20");
            mListBuild(21, "user21");
            mListBuild(22, "user22");
            mListBuild(41, "classcode");
            mListBuild(42, "asset_gl");
            mListBuild(44, "expense_gl");
            mGlcodeBuild(41);
            mGlcodeBuild(42);

            if (sImportType == "Barcode")
            {
                // Only when a selection filter was used, assets in the filtered set that no row
                // matched are reported as missing from the barcode file, with user2 "0".
                if (SelFilter.Trim().Length > 0)
                {
                    DataRow workRow;
                    foreach (Object workRow_loopVariable in assetSet.Tables[0].Rows)
                    {
                        workRow = ((DataRow)workRow_loopVariable);
                        if (workRow["active_status"].ToString().Trim().Length == 0)
                        {
                            reportRow = tbl.NewRow();
                            reportRow["user1"] = workRow["AssetNo"].ToString();
                            reportRow["user2"] = "0";
                            reportRow["user3"] = "Missing in the barcode file";
                            tbl.Rows.Add(reportRow);
                        }
                    }
                }
                ReportPreviewForm frmPreview = new ReportPreviewForm();
                // The report is shown only when CrystalTest returns true. ReportName is set before
                // DisplayReport binds MyDataSet.
                if (frmPreview.CrystalTest())
                {
                    ReportSettings.ReportName = "Barcode";
                    frmPreview.DisplayReport(MyDataSet);
                    frmPreview.ShowDialog();
                }

            }
        }
    }
}
