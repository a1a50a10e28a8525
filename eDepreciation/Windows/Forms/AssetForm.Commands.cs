/*
 * Holds the command handlers of the fixed-asset maintenance form: closing, grid navigation, new,
 * copy, save, delete, transfer, dispose, their reversal, suspension, recalculation, refresh,
 * search, go-to and print. Every command works on the same shared state: the asset business object
 * oAssetDetail, the four book objects oBookDetailA to oBookDetailD, the grid grdDetail, and
 * appSettings.Assetid as the current asset number. Most commands first call ChangeFocus, then
 * ReCalculate, then AssetSave(true), and go on only when that save returns true. Transfer and
 * dispose build their extra assets by calling alveroCopy, so oAssetDetail and the books point at
 * the newest copy after each call. The flags lFormLoad, NavSave and iActiveAdd let these methods
 * skip or reset saves while a load or move is in progress.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    #region References

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;

    using MiraLix.MM.Main;
    using MiraLix.MM.Main.Business;
    using ALVERO.Briravel.Main;
    using MiraLix.MM.Main.Windows.Forms;
    using ALVERO.Briravel.Business;

    #endregion

    /// <summary>
    /// Maintenance form for fixed assets.
    /// </summary>
    public partial class AssetForm : alveroBusinessForm
    {
        #region Events

        /// <summary>
        /// An asset number above zero is the only case that gets a recalculation and a forced save
        /// before closing. After that, the desktop's reference to this form and the current asset
        /// id are cleared whether or not a save ran.
        /// </summary>
        private void AssetForm_Closing(object sender, CancelEventArgs e)
        {
            if (oAssetDetail.AssetNumber > 0)
            {
                ReCalculate();
                AssetSave(true);
            }
            AppDesktop.oAssetForm = null;
            appSettings.Assetid = 0;
        }
        /// <summary>
        /// Focus passes through three controls and ends on the book purchase price box. In WinForms
        /// the control that loses focus raises its Leave and Validating events, so a value still
        /// being typed can reach its binding before the command reads or saves the data.
        /// </summary>
        private void ChangeFocus()
        {
            btnExport.Focus();
            txtDescription.Focus();
            bookObjectA1.PurchasePriceText.Focus();
        }
        #endregion
        #region Custom Methods
        /// <summary>
        /// move back and forth between assets.
        /// don't navigate if the changes aren't saved.
        /// note: the navigation is done by the row identifier and not a number.
        /// This takes into consideration the sorted position of the grid.
        /// </summary>
        /// <param name="navPosition"></param>
        /// <param name="raiseEvents"></param>
        public override void NavigateData(mmNavigate navPosition, bool raiseEvents)
        {
            int iRow = 0;
            bool iSave = true;

            if (grdDetail.ActiveRow != null) iRow = grdDetail.ActiveRow.Index;
            ChangeFocus();
            // No save is made during form load, so iSave stays true and the move goes ahead. After
            // the explicit save, NavSave is raised. While it is true, AssetSave skips its whole
            // body and returns true, so any save reached during the move is a no-op until the flag
            // is cleared at the end of this method.
            if (!lFormLoad)
            {
                iSave = AssetSave(true);            // forcing the save of a changed row to the parent BizObj row.  Just in case they change a value then choose prev/next.
                NavSave = true;
            }
            // A false result from AssetSave means a required value failed, and the user then stays
            // on the current asset.
            if (iSave)
            {
                // The base moves the grid's row (the grid follows the binding's position), so Next
                // and Prior need no move of their own here.
                base.NavigateData(navPosition, raiseEvents);
                switch (navPosition)
                {
                    case mmNavigate.First:
                        grdDetail.PerformAction(UltraGridAction.FirstRowInBand, false, false);      // returns to the first row in the sorted order not by the crrent linenumber.
                        break;
                    case mmNavigate.Last:
                        grdDetail.PerformAction(UltraGridAction.LastRowInBand, false, false);
                        break;
                }
                // Activating cell 0 of the new active row puts the grid's cell focus on the asset
                // number column of the row that was reached.
                if (grdDetail.ActiveRow != null)
                {
                    try
                    {
                        iRow = grdDetail.ActiveRow.Index;
                        grdDetail.ActiveCell = grdDetail.Rows[iRow].Cells[0];
                        grdDetail.ActiveCell.Activate();
                    }
                    catch
                    {
                        // NextCell with no more rows to display, do nothing....
                    }
                }
            }
            // This is cleared on every path, including when the save refused the move.
            NavSave = false;
        }
        /// <summary>
        /// override the new button, then call the base form.
        /// </summary>
        public override void alveroNew()
        {
            // Starting from true lets New go ahead when no asset is loaded, since then nothing is
            // saved first.
            bool iSave = true;

            ChangeFocus();
            // Only a loaded asset, with a number above zero, is recalculated and saved. A refused
            // save cancels the New.
            if (oAssetDetail.AssetNumber > 0)
            {
                ReCalculate();
                iSave = AssetSave(true);            // forcing the save of a changed row to the parent BizObj row.  Just in case they change a value then choose prev/next.
            }
            if (iSave)
            {
                oAssetDetail.AssetNew();
                double dAssetNumber = oAssetDetail.AssetNumber;
                // appSettings.Assetid is set to the new number before the books are created and
                // before the new grid row is filled, because the row's first cell takes its value
                // from it.
                lSetDefaults = true;

                appSettings.Assetid = dAssetNumber;

                // A book is created only for a schedule whose SchedInactive flag is false, so the
                // number of books matches the enabled schedules.
                if (!appSettings.SchedInactive1) oBookDetailA.BookNew();
                if (!appSettings.SchedInactive2) oBookDetailB.BookNew();
                if (!appSettings.SchedInactive3) oBookDetailC.BookNew();
                if (!appSettings.SchedInactive4) oBookDetailD.BookNew();

                // AddNew appends a grid row in band 0, and its index is kept in iActiveAdd.
                // AssetSave resets iActiveAdd to 0 on its next full run.
                grdDetail.DisplayLayout.Bands[0].AddNew();
                if (grdDetail.ActiveRow != null)
                {
                    int iRow = grdDetail.ActiveRow.Index;
                    iActiveAdd = iRow;
                    grdDetail.Rows[iRow].Cells[0].Value = appSettings.Assetid;
                    grdDetail.ActiveCell = grdDetail.Rows[iRow].Cells[0];
                    grdDetail.ActiveCell.Activate();
                }
                // lFormLoad is raised before GetAsset. While it is true, NavigateData skips its
                // save, so a move raised during the load does not save first.
                lFormLoad = true;
                GetAsset(dAssetNumber);     // load asset data and set default fields

                // These defaults are written after GetAsset, so they replace whatever the load put
                // into these fields. Each default is trimmed. The purchase amount is set to zero
                // and the acquisition date to today.
                oAssetDetail.Entity.user1 = afoUser1.FieldDefault.Trim();
                oAssetDetail.Entity.user2 = afoUser2.FieldDefault.Trim();
                oAssetDetail.Entity.user3 = afoUser3.FieldDefault.Trim();
                oAssetDetail.Entity.user4 = afoUser4.FieldDefault.Trim();
                oAssetDetail.Entity.user5 = afoUser5.FieldDefault.Trim();
                oAssetDetail.Entity.user6 = afoUser6.FieldDefault.Trim();
                oAssetDetail.Entity.user7 = afoUser7.FieldDefault.Trim();
                oAssetDetail.Entity.user8 = afoUser8.FieldDefault.Trim();
                oAssetDetail.Entity.user9 = afoUser9.FieldDefault.Trim();
                oAssetDetail.Entity.user10 = afoUser10.FieldDefault.Trim();
                oAssetDetail.Entity.user11 = afoUser11.FieldDefault.Trim();
                oAssetDetail.Entity.user12 = afoUser12.FieldDefault.Trim();
                oAssetDetail.Entity.user13 = afoUser13.FieldDefault.Trim();
                oAssetDetail.Entity.user14 = afoUser14.FieldDefault.Trim();
                oAssetDetail.Entity.user15 = afoUser15.FieldDefault.Trim();
                oAssetDetail.Entity.user16 = afoUser16.FieldDefault.Trim();
                oAssetDetail.Entity.user17 = afoUser17.FieldDefault.Trim();
                oAssetDetail.Entity.user18 = afoUser18.FieldDefault.Trim();
                oAssetDetail.Entity.user19 = afoUser19.FieldDefault.Trim();
                oAssetDetail.Entity.user20 = afoUser20.FieldDefault.Trim();
                oAssetDetail.Entity.user21 = afoUser21.FieldDefault.Trim();
                oAssetDetail.Entity.user22 = afoUser22.FieldDefault.Trim();
                oAssetDetail.Entity.classcode = afoClassCode.FieldDefault.Trim();
                oAssetDetail.Entity.asset_gl = afoGl.FieldDefault.Trim();
                oAssetDetail.Entity.accum_gl = afoAccumGl.FieldDefault.Trim();
                oAssetDetail.Entity.expense_gl = afoExpenseGl.FieldDefault.Trim();
                oAssetDetail.Entity.propertype = afoPropType.FieldDefault.Trim();
                oAssetDetail.Entity.listprop = afoListed.FieldDefault.Trim();
                oAssetDetail.Entity.purchase_amt = 0;
                oAssetDetail.Entity.acqdate = DateTime.Today.Date;
                // Only when DefaultBonus is on does the new asset get the itcoption code "U".
                // Otherwise the field keeps what the load gave it.
                if (appSettings.DefaultBonus)
                {
                    oAssetDetail.Entity.itcoption = "U";
                }
                SetFieldsTab();
            }
        }
        public void SetFieldsTab()
        {
            // TabPages[1] is the second page of the tab control, and focus goes to the description
            // box on it.
            tabMaint.SelectedTab = tabMaint.TabPages[1];
            txtDescription.Select();
        }
        /// <summary>
        /// override the copy button, then call save.
        /// </summary>
        public override void alveroCopy()
        {
            ChangeFocus();
            // The source asset's number is kept in OrigAsset before Assetid is replaced by the
            // copy's number further down.
            appSettings.OrigAsset = appSettings.Assetid;
            ReCalculate();
            // The copy is made only after a successful forced save, so the copy starts from the
            // saved state of the source. AssetCopy returns the number of the new asset.
            if (AssetSave(true))            // save changes
            {
                double dAssetNumber = oAssetDetail.AssetCopy();
                appSettings.Assetid = dAssetNumber;

                // Books are copied only for active schedules, matching the books created by
                // alveroNew.
                if (!appSettings.SchedInactive1)
                {
                    oBookDetailA.BookCopy();
                }
                if (!appSettings.SchedInactive2)
                {
                    oBookDetailB.BookCopy();
                }
                if (!appSettings.SchedInactive3)
                {
                    oBookDetailC.BookCopy();
                }
                if (!appSettings.SchedInactive4)
                {
                    oBookDetailD.BookCopy();
                }

                // The new grid row is handled the same way as in alveroNew: its index goes to
                // iActiveAdd and its first cell gets the copy's number.
                grdDetail.DisplayLayout.Bands[0].AddNew();
                if (grdDetail.ActiveRow != null)
                {
                    int iRow = grdDetail.ActiveRow.Index;
                    iActiveAdd = iRow;
                    grdDetail.Rows[iRow].Cells[0].Value = appSettings.Assetid;
                    grdDetail.ActiveCell = grdDetail.Rows[iRow].Cells[0];
                    grdDetail.ActiveCell.Activate();
                }

                // Unlike alveroNew, no user-field defaults, amounts or dates are applied after the
                // load, so the copy keeps what GetAsset loads for it.
                lFormLoad = true;
                GetAsset(dAssetNumber);     // load asset data and set default fields
                tabMaint.SelectedTab = tabMaint.TabPages[1];
                txtDescription.Select();
            }
        }
        /// <summary>
        /// Perform the data save of the current business object.
        /// return true if the save was done, false if aborted.
        /// </summary>
        /// <returns></returns>
        public bool AssetSave(bool ForceSave)                // returns if it saved or not
        {
            // The result is true unless the required-field check below clears it. It is also true
            // when dsAsset is null, when the asset table has no rows, or while NavSave is set,
            // because in those cases nothing is saved.
            bool iSave = true;

            if (dsAsset != null)
            {
                // The non-short-circuit & evaluates both sides, but the outcome is the same: with
                // no asset rows, or during a navigation save, the whole save is skipped.
                if (dsAsset.Tables[0].Rows.Count > 0 & !NavSave)
                {
                    if (iActiveAdd > 0)
                    {
                        iActiveAdd = 0;
                    }

                    // The non-short-circuit | calls IsChanged() even when ForceSave is already
                    // true.
                    if (oAssetDetail.IsChanged() | ForceSave)       // only save information if it has been changed unless forcing the save
                    {
                        // special junk for the description tab
                        if (lblActivity.Text.Trim().Length == 0)
                        {
                            // RequiredMsg starts false here. With bFieldsTab set it becomes true,
                            // then false again if the description is blank. For example, with
                            // bFieldsTab set and a description of only spaces, the message box
                            // appears, RequiredMsg is false, and the method returns false unless
                            // one of the FieldValidate calls changes it.
                            appSettings.RequiredMsg = false;
                            if (bFieldsTab)
                            {
                                appSettings.RequiredMsg = true;
                                // description is required, so show a message
                                if (txtDescription.Text.Trim().Length == 0)
                                {
                                   MessageBox.Show("Description is required, please enter a valid value before advancing.");
                                   appSettings.RequiredMsg = false;
                                }
                            }
                            if (afoUser1.bInputRequired) afoUser1.FieldValidate();
                            if (afoUser2.bInputRequired) afoUser2.FieldValidate();
                            if (afoUser3.bInputRequired) afoUser3.FieldValidate();
                            if (afoUser4.bInputRequired) afoUser4.FieldValidate();
                            if (afoUser5.bInputRequired) afoUser5.FieldValidate();
                            if (afoUser6.bInputRequired) afoUser6.FieldValidate();
                            if (afoUser7.bInputRequired) afoUser7.FieldValidate();
                            if (afoUser8.bInputRequired) afoUser8.FieldValidate();
                            if (afoUser9.bInputRequired) afoUser9.FieldValidate();
                            if (afoUser10.bInputRequired) afoUser10.FieldValidate();
                            if (afoUser11.bInputRequired) afoUser11.FieldValidate();
                            if (afoUser12.bInputRequired) afoUser12.FieldValidate();
                            if (afoUser13.bInputRequired) afoUser13.FieldValidate();
                            if (afoUser14.bInputRequired) afoUser14.FieldValidate();
                            if (afoUser15.bInputRequired) afoUser15.FieldValidate();
                            if (afoUser16.bInputRequired) afoUser16.FieldValidate();
                            if (afoUser17.bInputRequired) afoUser17.FieldValidate();
                            if (afoUser18.bInputRequired) afoUser18.FieldValidate();
                            if (afoUser19.bInputRequired) afoUser19.FieldValidate();
                            if (afoUser20.bInputRequired) afoUser20.FieldValidate();
                            if (afoUser21.bInputRequired) afoUser21.FieldValidate();
                            if (afoUser22.bInputRequired) afoUser22.FieldValidate();
                            if (afoClassCode.bInputRequired) afoClassCode.FieldValidate();
                            if (afoGl.bInputRequired) afoGl.FieldValidate();
                            if (afoAccumGl.bInputRequired) afoAccumGl.FieldValidate();
                            if (afoExpenseGl.bInputRequired) afoExpenseGl.FieldValidate();
                            if (afoPropType.bInputRequired) afoPropType.FieldValidate();
                            if (afoListed.bInputRequired) afoListed.FieldValidate();
                            // Save(oAssetDetail) below runs whether or not iSave was cleared. The
                            // false result only tells the caller, such as NavigateData, alveroNew,
                            // alveroCopy, transfer or dispose, to stop.
                            if (bFieldsTab & !appSettings.RequiredMsg) iSave = false;
                        }
                        Save(oAssetDetail);
                    }
                    // Each book is saved on its own change or when forced. This does not check the
                    // SchedInactive flags, unlike the code that creates the books.
                    if (oBookDetailA.IsChanged() | ForceSave)       // only save information if it has been changed
                    {
                        oBookDetailA.SaveRow();
                    }
                    if (oBookDetailB.IsChanged() | ForceSave)       // only save information if it has been changed
                    {
                        oBookDetailB.SaveRow();
                    }
                    if (oBookDetailC.IsChanged() | ForceSave)       // only save information if it has been changed
                    {
                        oBookDetailC.SaveRow();
                    }
                    if (oBookDetailD.IsChanged() | ForceSave)       // only save information if it has been changed
                    {
                        oBookDetailD.SaveRow();
                    }
                }
            }
            return iSave;
        }
        public void AssetCancel()
        {
        }
        /// <summary>
        /// Override the delete button to set added records back to their default values.
        /// </summary>
        public override void alveroDelete()
        {
            ChangeFocus();
            // The prompt and the status text use appSettings.Assetid, which is the current asset
            // number set by New, Copy and the other commands.
            string sMessage = "Are you sure you want to delete system asset number : " + appSettings.Assetid.ToString();
            DialogResult iRetval;

            iRetval = MessageBox.Show(this, sMessage, "Delete Asset ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only a Yes answer marks the asset deleted. A No answer just resets the status bar.
            if (iRetval == DialogResult.Yes)
            {
                AppDesktop.oMainForm.BriravelStatusBar.Text = "Deleting System Asset Number " + appSettings.Assetid.ToString() + " - " + oAssetDetail.Entity.description;
                oAssetDetail.MarkAssetAsDeleted(appSettings.Assetid);
                // Read again, the deleted asset is no longer found, so the form holds no row of it
                // to save again (on closing or New) when no other asset is shown.
                dsAsset = oAssetDetail.GetAssetById(appSettings.Assetid);
                // lFormLoad is raised before DisplaySetup so that a move raised while the display
                // is rebuilt does not save first.
                lFormLoad = true;
                DisplaySetup(sBizObjType);
            }
            AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
        }
        /// <summary>
        /// override the transfer button, then call to the generic transfer method.
        /// </summary>
        public  override void alveroTransfer()
        {
            ChangeFocus();
            ReCalculate();
            if (AssetSave(true))            // saved the current asset, refreshed afterter the transfer.
            {
                double dTransferNumber;
                string sTransferStatus;
                // The transfer dialog is seeded with book B's purchase price as the current cost,
                // not the asset's purchase amount that alveroDispose uses.
                decimal dCurrentCost = oBookDetailB.PurchasePrice;
                decimal dTransferAmount;
                DateTime dTransferDate;
                decimal dCostPercent;
                double dTransferAssetFrom;
                decimal dCurrentCostNew;
                double dTransferAssetTo, dTransferAssetOut;

                AssetTransfer oAssetTransfer = new AssetTransfer(dCurrentCost);
                oAssetTransfer.ShowDialog();
                sTransferStatus = oAssetTransfer.ReturnValue;
                // A ReturnValue of "Cancel" leaves every asset untouched. The dialog is still
                // disposed afterwards.
                if (sTransferStatus != "Cancel")
                {
                    dTransferAmount = oAssetTransfer.TransferAmount;
                    dTransferDate = oAssetTransfer.TransferDate;
                    // The default of 1 avoids dividing by a zero cost. With a cost of 1000 and a
                    // transfer of 400, the ratio is 0.4.
                    dCostPercent = 1;
                    if (dCurrentCost != 0)
                    {
                        dCostPercent = dTransferAmount / dCurrentCost;
                    }

                    // The source number must be read before alveroCopy, because after the copy
                    // AssetNumber gives the copy.
                    dTransferAssetFrom = oAssetDetail.AssetNumber;
                    // After alveroCopy, oAssetDetail refers to the new copy, so AssetNumber now
                    // gives the "to" asset.
                    alveroCopy();

                    dTransferAssetTo = oAssetDetail.AssetNumber;
                    // A full transfer makes only the "to" copy, and the out number and remaining
                    // cost are 0. A partial one, for example a cost of 1000 with 400 transferred,
                    // first sets the active books of the "to" copy to 400. The next alveroCopy
                    // starts with a forced AssetSave, so that 400 is stored on the "to" asset
                    // before a third, "out" asset is copied from it and given the remaining 600.
                    if (dTransferAmount == dCurrentCost)
                    {
                        dTransferAssetOut = 0;
                        dCurrentCostNew = 0;
                    }
                    else
                    {
                        dCurrentCostNew = dCurrentCost - dTransferAmount;
                        if (!appSettings.SchedInactive1)
                        {
                            oBookDetailA.Entity.acqvalue = dTransferAmount;
                        }
                        if (!appSettings.SchedInactive2)
                        {
                            oBookDetailB.Entity.acqvalue = dTransferAmount;
                        }
                        if (!appSettings.SchedInactive3)
                        {
                            oBookDetailC.Entity.acqvalue = dTransferAmount;
                        }
                        if (!appSettings.SchedInactive4)
                        {
                            oBookDetailD.Entity.acqvalue = dTransferAmount;
                        }

                        alveroCopy();
                        dTransferAssetOut = oAssetDetail.AssetNumber;
                        if (!appSettings.SchedInactive1)
                        {
                            oBookDetailA.Entity.acqvalue = dCurrentCostNew;
                        }
                        if (!appSettings.SchedInactive2)
                        {
                            oBookDetailB.Entity.acqvalue = dCurrentCostNew;
                        }
                        if (!appSettings.SchedInactive3)
                        {
                            oBookDetailC.Entity.acqvalue = dCurrentCostNew;
                        }
                        if (!appSettings.SchedInactive4)
                        {
                            oBookDetailD.Entity.acqvalue = dCurrentCostNew;
                        }
                    }

                    // All three asset numbers go to the transfer record, with an out number of 0
                    // for a full transfer. The form then moves to the "to" asset in the grid and
                    // reloads it with lFormLoad raised. It recalculates again, refreshes the
                    // activity and shows the second tab page.
                    dTransferNumber = oAssetDetail.AssetTransfer(dTransferDate, dTransferAmount, dCurrentCostNew, dTransferAssetFrom, dTransferAssetTo, dTransferAssetOut);
                    ReCalculate();
                    AssetGoto(dTransferAssetTo.ToString());
                    lFormLoad = true;
                    GetAsset(dTransferAssetTo);     // load asset data and set default fields
                    ReCalculate();
                    RefreshActivity();
                    tabMaint.SelectedTab = tabMaint.TabPages[1];
                }
                oAssetTransfer.Dispose();
            }
        }
        /// <summary>
        /// override the dispose button, then call to the generic dispose method.
        ///  local asset  dispose to a glObj (generic)
        ///	dispose sets the asset depreciated until asset's book class schedule
        ///	is calculated to that date 
        ///
        /// performs a transfer
        /// A transfer amount needs to be created in order for the cost and accumulated to
        /// be zero out for life A.
        /// </summary>
        public override void alveroDispose()
        {
            ChangeFocus();
            ReCalculate();
            if (AssetSave(true))            // saved the current asset, refresh after the dispose
            {
                decimal dDispAsset, dDispAmount;
                // The dispose dialog is seeded with the asset's purchase amount. Its ReturnValue
                // is the amount to dispose, and -1 means the dialog was cancelled.
                decimal dCurrentCost = oAssetDetail.Entity.purchase_amt.Value;
                DateTime dDisposeDate;
                decimal dRatio;
                string sDisposeStatus;

                double dDispAsset2;
                decimal dTransferAmount;

                AssetDispose oAssetDispose = new AssetDispose(dCurrentCost);
                oAssetDispose.ShowDialog();
                dDispAsset = oAssetDispose.ReturnValue;
                int iRow;

                if (dDispAsset != -1)
                {
                    dDispAmount = oAssetDispose.DisposeAmount;
                    dDisposeDate = oAssetDispose.DisposeDate;
                    sDisposeStatus = oAssetDispose.DisposeMethod;

                    // get the transfer ratio.
                    if (dCurrentCost == 0 | dDispAsset == dCurrentCost)
                    {
                        dRatio = 1;
                    }
                    else
                    {
                        dRatio = Math.Round(dDispAsset / dCurrentCost, 2);
                    }

                    dDispAsset2 = 0;

                    // do transfer action to resolve disposal issues.
                    if (dDispAsset != dCurrentCost)
                    {
                        dTransferAmount = dCurrentCost - dDispAsset;
                        if (oBookDetailA.DataRow != null)
                        {
                            oBookDetailA.Entity.acqvalue = dTransferAmount;
                        }
                        if (oBookDetailB.DataRow != null)
                        {
                            oBookDetailB.Entity.acqvalue = dTransferAmount;
                        }
                        if (oBookDetailC.DataRow != null)
                        {
                            oBookDetailC.Entity.acqvalue = dTransferAmount;
                        }
                        if (oBookDetailD.DataRow != null)
                        {
                            oBookDetailD.Entity.acqvalue = dTransferAmount;
                        }

                        // The current asset's number is saved before alveroCopy, because
                        // afterwards oAssetDetail is the new copy. That copy is the one given the
                        // disposed amount and written into the grid's first cell.
                        dDispAsset2 = oAssetDetail.AssetNumber;
                        alveroCopy();              // spin the new asset

                        if (oBookDetailA.DataRow != null)
                        {
                            oBookDetailA.Entity.acqvalue = dDispAsset;
                        }
                        if (oBookDetailB.DataRow != null)
                        {
                            oBookDetailB.Entity.acqvalue = dDispAsset;
                        }
                        if (oBookDetailC.DataRow != null)
                        {
                            oBookDetailC.Entity.acqvalue = dDispAsset;
                        }
                        if (oBookDetailD.DataRow != null)
                        {
                            oBookDetailD.Entity.acqvalue = dDispAsset;
                        }

                        if (grdDetail.ActiveRow != null)
                        {
                            iRow = grdDetail.ActiveRow.Index;
                            iActiveAdd = iRow;
                            grdDetail.Rows[iRow].Cells[0].Value = oAssetDetail.AssetNumber;
                            grdDetail.ActiveCell = grdDetail.Rows[iRow].Cells[0];
                            grdDetail.ActiveCell.Activate();
                        }
                    }

                    // Dispose method "U" also opens a suspension record at the disposal date.
                    if (sDisposeStatus == "U")
                    {
                        oSuspend.NewSuspend(dDisposeDate);
                    }
                    // AssetDispose runs on the current oAssetDetail, which after a partial
                    // disposal is the copy, and is passed the kept asset's number. After a full
                    // disposal that number is 0 and no copy exists.
                    oAssetDetail.AssetDispose(dDispAsset2, dDisposeDate, dDispAmount, dDispAsset, sDisposeStatus);

                    ReCalculate();
                    // reload the original asset
                    if (dDispAsset2 != 0)
                    {
                        AssetGoto(dDispAsset2.ToString());
                        lFormLoad = true;
                        GetAsset(dDispAsset2);     // load asset data and set default fields                    
                        ReCalculate();
                    }
                }
                // The activity is refreshed and the dialog disposed even when the dialog was
                // cancelled.
                RefreshActivity();
                oAssetDispose.Dispose();
            }
        }
        public void alveroUntransfer()
        {
            ChangeFocus();
            string sReturn;
            decimal? dAmount;
            DateTime? dDate;
            bool lTransOut;


            // The dialog is given the transfer-out date when there is one, otherwise the
            // transfer-in date. lTransOut remembers which one was shown, so the edited date is
            // written back to that same field.
            if (oAssetDetail.Entity.t_date_out != null) {
                dDate = oAssetDetail.Entity.t_date_out;
                lTransOut = true;
            } else {
                dDate = oAssetDetail.Entity.t_date_in;
                lTransOut = false;
            }
            dAmount = oAssetDetail.Entity.transamt;

            AssetUntransferForm oAssetUntransferForm = new AssetUntransferForm(dDate, dAmount);
            oAssetUntransferForm.ShowDialog();
            sReturn = oAssetUntransferForm.ReturnValue;
            // On "Cancel" nothing is changed. Otherwise the date and amount are written to the
            // entity and recalculated, but no save is made here.
            if (sReturn != "Cancel")
            {
                dDate = oAssetUntransferForm.TransferDate;
                dAmount = oAssetUntransferForm.TransferAmount;

                if (lTransOut)
                {
                    oAssetDetail.Entity.t_date_out = dDate;
                }
                else
                {
                    oAssetDetail.Entity.t_date_in = dDate;
                }
                oAssetDetail.Entity.transamt = dAmount;
                ReCalculate();
            }
            RefreshActivity();
            RefreshActivity();
            // TabPages[4] is the fifth page of the tab control.
            tabMaint.SelectedTab = tabMaint.TabPages[4];
        }
        public void alveroUndispose()
        {
            ChangeFocus();
            string sReturn;
            DateTime dDispose;
            decimal dAmount;
            string sMethod;

            // A dispose date that is null or equal to DateTime.MinValue is treated as not
            // disposed. In that case only the message is shown, and the activity and tab are left
            // as they are.
            if (oAssetDetail.Entity.disposdate == null | oAssetDetail.Entity.disposdate == DateTime.MinValue)
            {
                MessageBox.Show("This asset has not been disposed, so it can not be undisposed.");
            }
            else
            {
                dDispose = oAssetDetail.Entity.disposdate.Value;
                dAmount = oAssetDetail.Entity.disposamt.Value;
                sMethod = oAssetDetail.Entity.disposmthd;

                AssetUndisposeForm oAssetUnisposeForm = new AssetUndisposeForm(dDispose, dAmount, sMethod);
                oAssetUnisposeForm.ShowDialog();
                sReturn = oAssetUnisposeForm.ReturnValue;
                if (sReturn != "Cancel")
                {
                    // A MinValue date coming back from the dialog clears the dispose date to null.
                    // The amount and method are taken from the dialog as returned.
                    if (oAssetUnisposeForm.DisposeDate == DateTime.MinValue)
                    {
                        oAssetDetail.Entity.disposdate = null;
                    }
                    else
                    {
                        oAssetDetail.Entity.disposdate = oAssetUnisposeForm.DisposeDate;
                    }
                    oAssetDetail.Entity.disposamt = oAssetUnisposeForm.DisposeAmount;
                    oAssetDetail.Entity.disposmthd = oAssetUnisposeForm.DisposeMethod;
                }
                RefreshActivity();
                tabMaint.SelectedTab = tabMaint.TabPages[4];
            }
        }
        /// <summary>
        /// Only for dispose method "U" is the dispose date copied into dSuspendStart and true
        /// returned. For any other method the result is false and dSuspendStart is left unchanged.
        /// </summary>
        public bool SuspendDate()
        {
            bool lSuspendRestart = false;

            if (oAssetDetail.Entity.disposmthd == "U")
            {
                dSuspendStart = oAssetDetail.Entity.disposdate;
                lSuspendRestart = true;
            }

            return lSuspendRestart;
        }
        /// <summary>
        /// The three dispose fields are cleared: the date to null, the amount to 0 and the method
        /// to a single space. No save is made here.
        /// </summary>
        public void SuspendRestart()
        {
            oAssetDetail.Entity.disposdate = null;
            oAssetDetail.Entity.disposamt = 0;
            oAssetDetail.Entity.disposmthd = " ";
        }
        /// <summary>
        /// Override the recalculate button, then call the base form.
        /// 
        /// This now uses the base form method, but the recalculate is called prior to the save.
        /// </summary>
        public override void alveroRecalculate()
        {
            ChangeFocus();
            // The depreciation object takes its start, end and year-end dates from DeprDates
            // before recalculating. The other commands call ReCalculate without copying these
            // dates first.
            DeprObj.StartDate = DeprDates.StartDate;
            DeprObj.EndDate = DeprDates.EndDate;
            DeprObj.YearEnd = DeprDates.YearEnd;
            ReCalculate();
        }
        /// <summary>
        /// refresh the data of the various assets.
        /// </summary>
        public override void alveroRefresh()
        {
            ChangeFocus();
            // Unlike most commands here, no recalculation or save runs before the display is
            // rebuilt.
            DisplaySetup(sBizObjType);
        }
        /// <summary>
        /// Search for an asset by company or system asset number.
        /// </summary>
        public override void alveroSearch()
        {
            string sReturn, sSearchType;
            int iSearch = 0;

            ChangeFocus();
            // The dialog opens in company or system mode according to SearchBy. Its SearchType is
            // read back afterwards, because the mode used can differ from the one it was given.
            if (appSettings.SearchBy)
            {
                sSearchType = "Company";
            }
            else
            {
                sSearchType = "System";
            }

            SearchForm oSearchForm = new SearchForm("Search", sSearchType);
            oSearchForm.ShowDialog();
            sReturn = oSearchForm.ReturnValue;
            if (oSearchForm.SearchType == "Company")        // get the system number based on the company number.
            {
                if (sReturn != "Cancel")
                {
                    // GetAssetNo converts a company number to a system number. A result of "0"
                    // shows the not-found message and turns the search into "Cancel", so AssetGoto
                    // then does nothing.
                    sSearchType = oAssetDetail.GetAssetNo(sReturn);
                    if (sSearchType == "0")
                    {
                        MessageBox.Show(this, "Company Asset Number " + sReturn + " is not found.", "Search Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        sReturn = "Cancel";
                    }
                    else
                    {
                        sReturn = sSearchType;
                    }
                }
            }
            else
            {
                // When a system number fails to parse, iSearch stays 0. Text such as "abc", or the
                // dialog's own "Cancel", becomes "Cancel", and the search ends silently with no
                // message.
                Int32.TryParse(sReturn, out iSearch);
                if (iSearch == 0)
                {
                    sReturn = "Cancel";
                }
            }
            AssetGoto(sReturn);
            oSearchForm.Dispose();
        }
        /// <summary>
        /// Fund the requrest asset to display.
        /// </summary>
        /// <param name="searchString"></param>
        public void AssetGoto(string searchString)
        {
            // Apart from "Cancel", text that is not a whole number parses to 0 in the catch and
            // goes straight to the not-found message.
            if (searchString != "Cancel")
            {
                int iSearch;
                try
                {
                    iSearch = Int32.Parse(searchString);
                }
                catch
                {
                    iSearch = 0;
                }
                if (iSearch != 0)
                {
                    foreach (UltraGridRow row in grdDetail.Rows)
                    {
                        // The cell's number must equal the requested number; the first matching
                        // row in grid order is chosen and scrolled to the top.
                        double dCell;
                        // Each cell's text is parsed as a double and compared with the requested
                        // number, so both "42" and "42.00" match a request for 42.
                        if (Double.TryParse(row.Cells[0].Text, out dCell) && dCell == iSearch)
                        {
                            row.Cells[0].Activate();
                            grdDetail.DisplayLayout.RowScrollRegions[0].FirstRow = row;
                            return;
                        }
                    }
                }
                // This message is reached only when no row matched or the text was not a whole
                // number, because a match returns early.
                System.Windows.Forms.MessageBox.Show(this, "System Asset Number " + searchString + " is not found.", "Search Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// report on the requested asset, show the report form.
        /// </summary>
        public override void alveroPrint()
        {
            ChangeFocus();
            ReCalculate();
            // The result of the save is not checked here, so the report form opens even when a
            // required value failed.
            AssetSave(true);
            // Only one report selection form is used. An existing one is brought forward, and a
            // new one opens in the same MDI parent as this form.
            if (AppDesktop.oReportForm == null)
            {
                ReportSelectionForm oReport = new ReportSelectionForm();
                oReport.MdiParent = this.MdiParent;
                oReport.Show();
            }
            else
            {
                AppDesktop.oReportForm.Activate();
            }
        }
        #endregion
    }
}
