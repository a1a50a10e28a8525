/*
 * Keeps construction-in-progress invoice rows in a read-only browse grid, with tabs for the row's
 * fields, notes and image, and turns unconsolidated invoices into assets through the open asset
 * form. Toolbar navigation, grid cell activation, search and new all go through NavigateData or
 * CipGoto, which call CipSave before the current row changes. CipSave checks the required fields
 * only after the Fields tab has been shown, and it saves only if they pass. The flags lFormLoad
 * and NavSave stop that save while a new row is being reached, or after a navigation has already
 * saved. alveroTransfer consolidates one row and alveroDispose consolidates every visible row:
 * each gets a new asset id from Consolidate, stamps assetid and today's date on its rows, and
 * posts the amount to the asset form.
 */
using System;
using System.Windows.Forms;
using System.Data;

using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	public partial class CipMaintForm : ALVERO.Briravel.alveroBusinessForm
	{
		/// <summary>
		/// Primary business object: Entity holds the current row's values, and dsCip.Tables[0] is
		/// the table that CipGoto searches and alveroDispose stamps.
		/// </summary>
		private cip oCIP;
		private mfields omFields;
		private mlist omList;
		/// <summary>
		/// Invoice number of a row added by alveroNew; zero means no add is pending. While
		/// non-zero, CipGoto stays silent when the new number is not in the browse.
		/// </summary>
		private int iActiveAdd;
		/// <summary>
		/// True from construction, and again after alveroNew, until CipGoto finishes. While it is
		/// true, NavigateData and CipGoto skip CipSave.
		/// </summary>
		private bool lFormLoad;
		/// <summary>
		/// Set once the Fields tab is selected and never cleared; until then CipSave saves without
		/// checking any required field.
		/// </summary>
		private bool bFieldsTab;
		/// <summary>
		/// True from NavigateData's own save until the end of NavigateData, or after SetNavSave.
		/// While it is true, CipSave returns true at once and saves nothing.
		/// </summary>
		private bool NavSave;
		/// <summary>
		/// Its items are moved onto the navigation toolbar by CreateNavToolBar.
		/// </summary>
		private CipToolStrip CipTools = new CipToolStrip();

		public CipMaintForm()
		{
			// Published on the desktop so other forms can reach this one; FormClosing sets it back
			// to null.
			Main.AppDesktop.oCipForm = this;
			this.oCIP = (cip)this.RegisterPrimaryBizObj(new cip());
			this.omFields = (mfields)this.RegisterBizObj(new mfields("cip"));
			this.omList = (mlist)this.RegisterBizObj(new mlist());

			InitializeComponent();

			this.NavControl = this.grdCip;

			iActiveAdd = 0;
			NavSave = false;

			// GetAllRows loads the rows. The grid is bound by name to the "cip" source and its
			// "CIP" member, so the returned set is not kept.
			DataSet dsCip = this.oCIP.GetAllRows();
			grdCip.BindingSource = "cip";
			grdCip.BindingSourceMember = "CIP";
			// The grid is read-only; edits are made through the Fields tab controls, which bind to
			// the same "cip" source.
			grdCip.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			
			// Keeps the first navigation, raised while the form is still loading, from saving an
			// untouched row.
			lFormLoad = true;
			bFieldsTab = false;

			this.Activate();
			if (this.grdCip.Rows.Count > 0) 
			{
				this.grdCip.ActiveCell = this.grdCip.Rows[0].Cells[0];
				if (this.grdCip.ActiveCell != null)
				{
					this.grdCip.ActiveCell.Activate();
				}
			}
			grdCip.DisplayLayout.CaptionAppearance.ThemedElementAlpha = Infragistics.Win.Alpha.Transparent;


		}

		protected override void CreateNavToolBar()
		{
			// The base toolbar is built first, so the CipTools items are appended after its
			// buttons.
			base.CreateNavToolBar();

			//Add more buttons to Nav toolbar
			// The CipTools items move, in order, onto the toolbar. They are copied out first because
			// Mono, unlike .NET, leaves an added item in its old strip's list too.
			ToolStripItem[] aTools = new ToolStripItem[this.CipTools.Items.Count];
			this.CipTools.Items.CopyTo(aTools, 0);
			this.NavToolBar.Items.AddRange(aTools);
		}

		private void CipMaintForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Saves without asking, because AskSaveChanges always answers No.
			if (this.oCIP.Entity.HasValues)
			{
				this.CipSave();
			}
			Main.AppDesktop.oCipForm = null;
		}

		/// <summary>
		/// Moves focus away and back to the description box. Whichever control was being edited
		/// loses focus and ends its edit before a row is saved or read.
		/// </summary>
		private void ChangeFocus()
		{
			btnExport.Focus();
			txtDescription.Focus();
		}

		public override void NavigateData(mmNavigate navPosition, bool raiseEvents)
		{

			// Holds the row that was active before the move; it is reset to the reached row after
			// navigation.
			int iRowNum = 0;
			bool lExit = true;
			if(this.grdCip.ActiveRow != null)
				iRowNum = this.grdCip.ActiveRow.Index;

			ChangeFocus();

			// While a new row is being reached, nothing is saved or checked.
			if (!lFormLoad)
			{
				lExit = this.CipSave();
				// Any CipGoto that the grid move below raises through AfterCellActivate now finds
				// NavSave set, so its CipSave does not save a second time.
				NavSave = true;
			}
			
			// False only when CipSave rejected the row; the grid then stays on it so the user can
			// correct it.
			if (lExit)
			{
				base.NavigateData(navPosition, raiseEvents);
				switch (navPosition)
				{
					case mmNavigate.Next:
						this.grdCip.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.NextRowCellByTab, false, false);
						break;
					case mmNavigate.Prior:
						this.grdCip.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.PrevRowCellByTab, false, false);
						break;
					case mmNavigate.First:
						this.grdCip.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowFirstVisibleCell, false, false);
						break;
					case mmNavigate.Last:
						this.grdCip.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.LastRowFirstVisibleCell, false, false);
						break;
				}


				// Puts the active cell on the first column of the reached row; a failure here is
				// ignored and the row stays as reached.
				if (this.grdCip.ActiveRow != null)
				{
					try
					{
						iRowNum = this.grdCip.ActiveRow.Index;
						this.grdCip.ActiveCell = this.grdCip.Rows[iRowNum].Cells[0];
						this.grdCip.ActiveCell.Activate();
					}
					catch { }
				}
			}

			//Refresh Image Indicator
			this.RefreshActivity();

			//Reset Nav Save
			NavSave = false;

		}

		/// <summary>
		/// Returns true when the row was saved, or when the save was skipped because of NavSave.
		/// The checks run in order (description, then invoice date, then invoice number), and the
		/// first one that fails shows its message and returns false without saving. For example, a
		/// description "Pump" with a blank date shows the invoice-date message and returns false.
		/// </summary>
		public bool CipSave()
		{
			bool lReturn = true; // if false, the record is in error, and not moved (Invoice Number not populated)

			if (!NavSave)
			{
				btnExport.Focus();
				txtDescription.Focus();

				if (this.bFieldsTab) // only check once the fields tab has been shown
				{
					if (this.txtDescription.Text.Trim().Length > 0)
					{
						// A date box showing "(null)" counts as empty.
						if (this.txtInvoiceDate.Text.Trim().Length > 0 & this.txtInvoiceDate.Text.Trim() != "(null)")
						{
							// The invoice number is read from the FieldObject's text box when
							// TextOrCombo is 0, otherwise from its combo.
							if (this.fldInvoiceNo.TextOrCombo == 0)
							{
								if (this.fldInvoiceNo.FieldText.Text.Trim().Length == 0)
									lReturn = false;
							}
							else
							{
								if (this.fldInvoiceNo.FieldCombo.Text.Trim().Length == 0)
									lReturn = false;
							}
							if (!lReturn)
								MessageBox.Show("Invoice Number is required, please enter a valid value before advancing.");

						}
						else
						{
							MessageBox.Show("Invoice Date is required, please enter a valid value before advancing.");
							lReturn = false;
						}
					}
					else
					{
						MessageBox.Show("Description is required, please enter a valid value before advancing.");
						lReturn = false;
					}
				}


				if (lReturn)
				{
					oCIP.SaveRow();
					// A successful save ends any pending add, so CipGoto warns again about numbers
					// outside the browse.
					this.iActiveAdd = 0;
				}
			}
			


			return lReturn;
		}

		public void RefreshActivity()
		{
			string sIid;
			string sConsol;

			// If there is no current row, the caption, tabs and label keep their previous state.
			System.Data.DataRowView drView = this.GetCurrentRow((mmBusinessObject)oCIP);
			if (drView != null)
			{
				sIid = drView.Row["iid"].ToString();
				this.Text = "Construction In Progress - Invoice Number: " + sIid + " - " + oCIP.Entity.description;

				string sImage;
				sImage = drView.Row["invimage"].ToString();
				if (sImage.Trim().Length > 0)
				{
					// A row with an image path shows that path in the browser and marks the Image
					// tab in capitals and highlight colour.
					Display_Image(sImage);
					this.pagImage.Text = "IMAGE";
					this.pagImage.ForeColor = System.Drawing.SystemColors.HighlightText;
				}
				else
				{
					webImage.Navigate(System.String.Empty);
					this.pagImage.Text = "Image";
					this.pagImage.ForeColor = System.Drawing.SystemColors.ControlText;
				}
				string sNotes;
				sNotes = drView.Row["invnotes"].ToString();
				if (sNotes.Trim().Length > 0)
				{
					// The Notes tab is shown in capitals when the row has notes.
					this.pagNotes.Text = "NOTES";
				}
				else
				{
					this.pagNotes.Text = "Notes";
				}


				sConsol = drView.Row["consolidate"].ToString();
				if (sConsol.Trim().Length > 0)
				{
					string sAssetId = drView.Row["assetid"].ToString();
					// The consolidate column is read back through its string form, so a stored
					// date becomes, for example, "Consolidated on <short date> to Asset 57".
					DateTime dDate = DateTime.Parse(sConsol);

					this.lblConsolidated.Text = "Consolidated on " + dDate.ToShortDateString() + " to Asset " + sAssetId;
				}
				else
				{
					this.lblConsolidated.Text = "";
				}
			}
		}

		public void DisplaySetup()
		{
			// Reloads the detail rows, keeps the grid read-only and activates the first cell when
			// there is any row.
			this.oCIP.GetDetail();
			
			grdCip.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			
			this.Activate();
			if (this.grdCip.Rows.Count > 0)
			{
				this.grdCip.ActiveCell = this.grdCip.Rows[0].Cells[0];
				this.grdCip.ActiveCell.Activate();
			}
		}

		public override void alveroNew()
		{
			ChangeFocus();
			// An existing row that fails validation blocks the add.
			if (!CipSave())
				return;
			oCIP.CipNew();
			// Remembers the new number so that CipGoto does not warn if the new row lies outside
			// the current browse.
			iActiveAdd = (int)oCIP.CipNumber;
			// Stops CipGoto from saving the still-empty new row on the way to it.
			lFormLoad = true;
			CipGoto(oCIP.CipNumber.ToString());

			// Selecting the Fields tab (index 1) sets bFieldsTab, so the new row is checked on its
			// next save.
			TabMaint.SelectedTab = TabMaint.TabPages[1];
			this.txtDescription.Select();
		}

		/// <summary>
		/// The source row is captured before alveroNew, which moves the current row to the new
		/// record.
		/// </summary>
		public override void alveroCopy()
		{
			ChangeFocus();
			CipSave();

			DataRowView drView = this.GetCurrentRow((mmBusinessObject)oCIP);
			this.alveroNew();
			// Copies the captured source values into the new row's entity. SaveRow then stores
			// them directly, without going through CipSave's checks.
			this.setCipValues(drView);
			oCIP.SaveRow();
		}


		/// <summary>
		/// A null row copies nothing. An invoice date that does not parse leaves the entity's date
		/// unchanged. An invoice amount that does not parse as a decimal, such as an empty value,
		/// throws.
		/// </summary>
		public void setCipValues(DataRowView drView)
		{
			if(drView != null)
			{
				oCIP.Entity.projectno = drView.Row["projectno"].ToString();
				oCIP.Entity.ponumber = drView.Row["ponumber"].ToString();
				oCIP.Entity.vendor = drView.Row["vendor"].ToString();
				oCIP.Entity.invoiceno = drView.Row["invoiceno"].ToString();
				oCIP.Entity.description = drView.Row["description"].ToString();
				try
				{
					oCIP.Entity.invoicedate = DateTime.Parse(drView.Row["invoicedate"].ToString());
				}
				catch { }
				oCIP.Entity.invoiceamt = decimal.Parse(drView.Row["invoiceamt"].ToString());
				oCIP.Entity.cip01 = drView.Row["cip01"].ToString();
				oCIP.Entity.cip02 = drView.Row["cip02"].ToString();
				oCIP.Entity.cip03 = drView.Row["cip03"].ToString();
				oCIP.Entity.cip04 = drView.Row["cip04"].ToString();
				oCIP.Entity.cip05 = drView.Row["cip05"].ToString();
				oCIP.Entity.cip06 = drView.Row["cip06"].ToString();
				oCIP.Entity.cip07 = drView.Row["cip07"].ToString();
				oCIP.Entity.cip08 = drView.Row["cip08"].ToString();
				oCIP.Entity.cip09 = drView.Row["cip09"].ToString();
				oCIP.Entity.cip10 = drView.Row["cip10"].ToString();
			}
		}

		public void LoadPeriod(string tcMonth, string tcYear, string tcDateField)
		{
			// Reloads the rows for one month and year, filtered on the named date column, under a
			// white caption.
			this.oCIP.GetPeriodDetail(tcMonth, tcYear, tcDateField);
			this.grdCip.Text = "Monthly Invoice Detail - " + tcMonth + "/" + tcYear;
			this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.White;
			this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.Black;
		}

		public void LoadDataSet(DataSet tds)
		{

		}

		public void LoadConsolidated_Detail()
		{
			// Consolidated rows get an orange caption, active rows yellow and all rows light gray.
			this.oCIP.GetConsolidated_Detail();
			this.grdCip.Text = "Consolidated Invoice Detail";
			this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Orange;
			this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.Black;
		}

		public void LoadUnConsolidated_Detail()
		{
			this.oCIP.GetUnConsolidated_Detail();
			this.grdCip.Text = "Active Invoice Detail";
			this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Yellow;
			this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.Black;
		}

		public void LoadQuarterlyDetail(string tcFromMonth, string tcFromYear, string tcToMonth, string tcToYear, string tcDateField)
		{
			this.oCIP.GetQuarterlyDetail(tcFromMonth, tcFromYear, tcToMonth, tcToYear, tcDateField);
			// The caption text uses the months as passed; only the colour below uses the adjusted
			// start month.
			this.grdCip.Text = @"Quarterly Invoice Detail   " + tcFromMonth + "/" + tcFromYear + " - " + tcToMonth + "/" + tcToYear;

			// In a fiscal year the start month is shifted by the year-end month and wrapped past
			// 12, so the colour follows the calendar quarter. With a June year end, "01" becomes
			// 7, or "07", which is blue; with a December year end, "04" becomes 16, then 4, which
			// is red.
			if (!appSettings.CalendarYear)
			{
				int iMonth = short.Parse(tcFromMonth);
				iMonth += DeprDates.YearEnd.Month;
				if (iMonth > 12)
					iMonth -= 12;

				tcFromMonth = iMonth.ToString();
				if (tcFromMonth.Length == 1)
					tcFromMonth = "0" + tcFromMonth;
			}

			// Any start month other than 01, 04, 07 or 10 leaves the caption colours as they were.
			switch (tcFromMonth)
			{
				case "01":
					this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Green;
					this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.White;
					break;
				case "04":
					this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Red;
					this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.White;
					break;
				case "07":
					this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Blue;
					this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.White;
					break;
				case "10":
					this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.Purple;
					this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.White;
					break;
			}
		}

		public void LoadAllDetail()
		{
			this.oCIP.GetAllDetail();
			this.grdCip.Text = "Invoice Detail - ALL";
			this.grdCip.DisplayLayout.CaptionAppearance.BackColor = System.Drawing.Color.LightGray;
			this.grdCip.DisplayLayout.CaptionAppearance.ForeColor = System.Drawing.Color.Black;
		}

		public override void alveroSearch()
		{
			ChangeFocus();

			string sSearch;

			SearchForm oSearch = new SearchForm("Search", "Invoice No");
			oSearch.ShowDialog();
			// The dialog returns "Cancel" when it is dismissed; CipGoto ignores that value.
			sSearch = oSearch.ReturnValue;
			CipGoto(sSearch);
			oSearch.Dispose();

		}

		public override void alveroPrint()
		{
			ChangeFocus();

			// Prints the grid as filtered. The header shows the filter name on the left, the
			// client name in the centre and the current date and time on the right, the same as
			// the Print Grid button.
			this.ultraGridPrintDocument1.Grid = this.grdCip;
			this.ultraGridPrintDocument1.Header.TextLeft = "Filter = " + DeprDates.SelFilterName;
			this.ultraGridPrintDocument1.Header.TextCenter = appSettings.ClientName;
			this.ultraGridPrintDocument1.Header.TextRight = DateTime.Today.ToShortDateString() + "  " + System.DateTime.Now.ToShortTimeString();
			this.ultraPrintPreviewDialog1.ShowDialog(this);
		}





		public void CipGoto(string searchString)
		{
			// "Cancel" does nothing at all and even leaves lFormLoad set. Any other text clears
			// lFormLoad at the end, whether or not a row was found.
			if (searchString != "Cancel")
			{
				//Save Navigation Save
				// lFormLoad is cleared only once the row is reached, so the navigation the grid
				// raises on the way does not save (and check) the new row either.
				if (!lFormLoad)
				{
					CipSave();
				}

				int iSearch = 0;
				try
				{
					// Text that is not a number leaves iSearch at 0, so the grid is not moved.
					iSearch = int.Parse(searchString);
				}
				catch { }

				if (iSearch != 0)
				{
					int iRow = 0;

					oCIP.dsCip.Tables[0].DefaultView.Sort = "iid";
					// Find returns the position of the iid in the view sorted by iid, or -1 when
					// the iid is not in the view.
					iRow = oCIP.dsCip.Tables[0].DefaultView.Find(searchString);

					if (iRow != -1)
					{
						this.grdCip.ActiveRow = this.grdCip.Rows.GetRowWithListIndex(iRow);
						this.grdCip.ActiveRow.Activate();
					
						//Refresh Image Indicator
						this.RefreshActivity();
					}
					else
					{
						// don't display if not found - an invoice number would be displayed when a new invoice is added.
						if (this.iActiveAdd == 0)
						{
							MessageBox.Show(this, "System Asset Number " + iSearch.ToString() + " is found, but is outside of the active browse.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
				}
				lFormLoad = false;
			}
		}

		public override void alveroDelete()
		{
			ChangeFocus();
			// Deletion is handled by the base form's Delete for the primary business object.
			Delete(oCIP);
		}

		public override void alveroTransfer()
		{
			ChangeFocus();

			DataRowView drView = GetCurrentRow(this.oCIP);
			if (drView != null)
			{
				int iReturn;
				decimal iAmount;
				double dAssetId = 0;
				string sReturn = "Capitalize";
				string sConsol;

				iReturn = int.Parse(drView.Row["iid"].ToString());
				iAmount = decimal.Parse(drView.Row["invoiceamt"].ToString());
				sConsol = drView.Row["consolidate"].ToString();

				// A row that already has a consolidate date cannot be capitalized again.
				if (sConsol.Trim().Length == 0)
				{
					// have to verify if the assetmaint form is open
					if (Main.AppDesktop.oAssetForm == null)
					{
						string sMsg = "The Asset Maintenace Form is not open.  Click on Activites "
										+ "and then Asset Maintenance before proceeding.";
						MessageBox.Show(this, sMsg, "CIP Consolidation", MessageBoxButtons.OK);
					}
					else
					{
						ConsolidateForm oConsol = new ConsolidateForm(sReturn, iReturn, iAmount);
						oConsol.ShowDialog();
						sReturn = oConsol.ReturnValue;
						if (sReturn == "OK")
						{
							// Consolidate returns the new asset id; 0 or less means no asset was
							// made, and the row is then left unchanged.
							dAssetId = this.Consolidate(iAmount);
							if (dAssetId > 0)
							{
								drView.Row["assetid"] = dAssetId;
								drView.Row["consolidate"] = System.DateTime.Today.Date;
								oCIP.SaveRow();
								// The row is stamped and saved first; the asset form is then
								// activated and given the amount.
								oCIP.Set_Consolidate((double)iReturn, dAssetId);

								//Post CIP Asset CIP Additions
								Main.AppDesktop.oAssetForm.Activate();
								Main.AppDesktop.oAssetForm.postCip(iAmount);

							}
						}
					}
				}
				else
				{
					MessageBox.Show(this, "Sorry, this asset has already been consolidated on " + sConsol, "Warning", MessageBoxButtons.OK);
				}
			}
			else
			{
				MessageBox.Show(this, "Please first select an asset to capitalize.", "Warning", MessageBoxButtons.OK);
			}
		}

		public override void alveroDispose()
		{
			// Consolidates all rows shown in the grid that have no consolidate date into one
			// asset. For example, visible rows of 100, 250 (already consolidated) and 400 give a
			// count of 2 and a total of 500.
			ChangeFocus();
			DataTable dtBase = oCIP.dsCip.Tables[0];
			decimal iTotAmt = 0;

			// Post Selected to CIP Asset via Browse Area

			int iCnt = this.grdCip.Rows.VisibleRowCount;
			// Sized by the visible row count, which bounds the number of ids collected; any unused
			// slots stay null.
			string[] aIid = new string[iCnt];
			string sConsolidate;

			iCnt = 0;
			for (int i = 0; i < this.grdCip.Rows.Count; i++)
			{
				// Rows hidden by the grid filter have a negative VisibleIndex and are skipped.
				if (this.grdCip.Rows[i].VisibleIndex >= 0)
				{
					string sCip = this.grdCip.Rows[i].Cells["iid"].Value.ToString();
					string sAmount = this.grdCip.Rows[i].Cells["invoiceamt"].Value.ToString();
					sConsolidate = this.grdCip.Rows[i].Cells["consolidate"].Value.ToString();
					if (sConsolidate.Trim().Length == 0)
					{
						aIid[iCnt] = sCip;
						iCnt += 1;
						iTotAmt += decimal.Parse(sAmount);
					}
				}
			}

			if (iCnt == 0)
			{
				MessageBox.Show(this, "There are not any invoices to consolidate or they all have been previously consolidated.", "Consolidate", MessageBoxButtons.OK);
			}
			else
			{
				// have to verify if the assetmaint form is open
				if (Main.AppDesktop.oAssetForm == null)
				{
					string sMsg = "The Asset Maintenace Form is not open.  Click on Activites "
									+ "and then Asset Maintenance before proceeding.";
					MessageBox.Show(this, sMsg, "CIP Consolidation", MessageBoxButtons.OK);
				}
				else
				{
					ConsolidateForm oConsol = new ConsolidateForm("Consolidate", iCnt, iTotAmt);
					oConsol.ShowDialog();
					string sReturn = oConsol.ReturnValue;
					if (sReturn == "OK")
					{
						double dAssetId = this.Consolidate(iTotAmt);
						// Without a new asset, no row is stamped and nothing is posted.
						if (dAssetId <= 0)
							return;

						foreach (DataRow drow in dtBase.Rows)
						{
							string sCip = drow["iid"].ToString();
							// iCnt is reused here as the match position of this row's iid in the
							// collected ids.
							iCnt = Array.IndexOf(aIid, sCip);
							if (iCnt >= 0)
							{
								drow["assetid"] = dAssetId;
								drow["consolidate"] = System.DateTime.Today.Date;
								// Each matching row is saved as soon as it is stamped.
								oCIP.SaveRow();
							}
						}

						Main.AppDesktop.oAssetForm.Activate();
						Main.AppDesktop.oAssetForm.postCip(iTotAmt);
					}
				}
			}

		}

		public override void alveroRecalculate()
		{
			ChangeFocus();

			this.CipSave();

			// Asks for an asset number and undoes the consolidation of every invoice tied to it. A
			// dialog returning "Cancel" changes nothing.
			SearchForm oSearch = new SearchForm("Unconsolidate", "System Asset No");
			oSearch.ShowDialog();
			string sAsset = oSearch.ReturnValue;
			if (sAsset != "Cancel")
			{
				oCIP.Set_Unconsolidate(sAsset);
				MessageBox.Show(this, "System Asset Number " + sAsset + " has been unconsolidated.", "Unconsolidate", MessageBoxButtons.OK);
				// Reloads all rows so the cleared consolidate dates show in the browse; the
				// returned set is not kept.
				DataSet dsCip = this.oCIP.GetAllRows();
			}
			oSearch.Dispose();

		}



		// Calls main form to add asset and return asset number
		private double Consolidate(decimal iAmount)
		{
			double BaseAssedId = 0.00;
			DataRowView drView = this.GetCurrentRow((mmBusinessObject)oCIP);
			// Loads the current grid row into the entity so that cipNew receives its fields. In
			// alveroDispose these are the active row's fields, even though the amount covers
			// several rows.
			this.setCipValues(drView);
			BaseAssedId = Main.AppDesktop.oAssetForm.cipNew(iAmount, oCIP.Entity);
			return BaseAssedId;
		}

		//Summary format for date as mm/DD
		private int lastInvoiceDateLength;

		private void txtInvoiceDate_TextChanged(object sender, EventArgs e)
		{
			// The mask runs only while the text grows, so deleting a slash does not add it back.
			// Typing "12" gives "12/". Setting Text raises this handler again, but the mask leaves
			// "12/" unchanged.
			if (this.txtInvoiceDate.Text.Length > lastInvoiceDateLength) this.txtInvoiceDate.Text = DateInputMask(this.txtInvoiceDate.Text);
			lastInvoiceDateLength = this.txtInvoiceDate.Text.Length;
			// Keeps the caret at the end so typing continues after an added slash.
			this.txtInvoiceDate.SelectionStart = this.txtInvoiceDate.Text.Length;
		}

		//Summary format for date as mm/DD
		private string DateInputMask(string DateString)
		{
			int StringLength;
			string StringToReturn = DateString;

			StringLength = DateString.Length;

			// At two characters a slash is added unless the second character is one: "12" becomes
			// "12/", while "1/" stays as it is.
			if (StringLength == 2)
			{
				if (DateString.Substring(1, 1) != "/")
				{
					StringToReturn = DateString.Trim() + "/";
				}
			}
			// At five characters a slash is added unless the fourth or fifth is one: "12/31"
			// becomes "12/31/", while "1/31/" stays as it is.
			if (StringLength == 5)
			{
				if (DateString.Substring(3, 1) != "/" & DateString.Substring(4, 1) != "/")
				{
					StringToReturn = DateString.Trim() + "/";
				}
			}
			return StringToReturn;

		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog sDialog = new SaveFileDialog();
			sDialog.Title = "Grid Export";
			sDialog.Filter = "Excel Files (*.xls) |*.xls |All Files (*.*) |*.*";
			sDialog.InitialDirectory = appSettings.UserDataPath;
			// Exports the grid as filtered to the chosen .xls file, starting in the user data
			// folder; cancelling writes nothing.
			if (sDialog.ShowDialog() == DialogResult.OK)
			{
				this.ultraGridExcelExporter1.Export(this.grdCip, sDialog.FileName);
				MessageBox.Show(sDialog.FileName + " created.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			sDialog.Dispose();
		}

		private void btnPrintGrid_Click(object sender, EventArgs e)
		{
			this.ultraGridPrintDocument1.Grid = this.grdCip;
			this.ultraGridPrintDocument1.Header.TextLeft = "Filter = " + DeprDates.SelFilterName;
			this.ultraGridPrintDocument1.Header.TextCenter = appSettings.ClientName;
			this.ultraGridPrintDocument1.Header.TextRight = DateTime.Today.ToShortDateString() + "  " + System.DateTime.Now.ToShortTimeString();
			this.ultraPrintPreviewDialog1.ShowDialog(this);
		}

		private void btnGetImage_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.OpenFileDialog strFilName = new OpenFileDialog();
			strFilName.Filter = "Image Files(JPEG, GIF, BMP, TIFF, PDF)|*.jpg; *.jpeg; *.gif; *.bmp; *.tiff; *.pdf" +
								"|JPEG Files (*.jpg; *.jpeg)|*.jpg; *.jpeg" +
								"|GIF Files (*.gif)|*.gif" +
								"|BMP Files (*.bmp)|*.bmp" +
								"|TIFF Files (*.tiff)|*.tiff" +
								"|PDF Files (*.pdf)|*.pdf";

			if (strFilName.ShowDialog() == DialogResult.OK)
			{
				this.txtImage.Text = strFilName.FileName;
				this.txtImage.Focus();
			}
			// Even when the dialog is cancelled, any path already in the box is shown again in the
			// browser.
			if (this.txtImage.Text.Length > 0)
			{
				Display_Image(this.txtImage.Text);
			}
		}

		private void btnClearImage_Click(object sender, EventArgs e)
		{
			this.picImage.Image = null;
			this.txtImage.Text = "";
		}

		private void rbtnNormal_CheckedChanged(object sender, EventArgs e)
		{
			this.picImage.SizeMode = PictureBoxSizeMode.Normal;
		}

		private void rbtnAutosize_CheckedChanged(object sender, EventArgs e)
		{
			this.picImage.SizeMode = PictureBoxSizeMode.AutoSize;
		}

		private void rbtnZoom_CheckedChanged(object sender, EventArgs e)
		{
			this.picImage.SizeMode = PictureBoxSizeMode.Zoom;
		}

		private void Display_Image(string sImage)
		{
			this.webImage.Navigate(sImage);
		}

		private void grdCip_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Replaces the designer's edit-on-click with cell selection, in line with the
			// read-only grid.
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
		}

		private void grdCip_AfterCellActivate(object sender, EventArgs e)
		{
			// The iid value is unboxed as long, so the column must hold 64-bit integers.
			long iAssetId = (long)this.grdCip.ActiveRow.Cells["iid"].Value;
			string sAssetId = iAssetId.ToString();
			// Moving between cells of the same row does nothing; only a change of row calls
			// CipGoto.
			if (iAssetId != appSettings.Cipid)
			{
				appSettings.Cipid = iAssetId;
				CipGoto(sAssetId);
			}
		}

		private void btnClearImage_Click_1(object sender, EventArgs e)
		{
			// Clears the path in the box, on the entity and in the browser.
			this.txtImage.Text = "";

			this.oCIP.Entity.invimage = "";
			this.webImage.Navigate(string.Empty);
		}

		public override DialogResult AskSaveChanges()
		{
			// Always No, so the base form never prompts; saving goes through CipSave.
			return DialogResult.No;
		}

		private void TabMaint_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Matched by tab text. RefreshActivity renames only the Notes and Image tabs, so the
			// Fields text stays as it is.
			if (this.TabMaint.SelectedTab.Text.Trim() == "Fields")
			{
				bFieldsTab = true;
			}
		}

		public override void SetNavSave()
		{
			// CipSave now returns true without saving until NavigateData clears the flag at its
			// end.
			NavSave = true;
		}

		private void grdCip_AfterRowFilterChanged(object sender, Infragistics.Win.UltraWinGrid.AfterRowFilterChangedEventArgs e)
		{
			// After a filter change, the first visible row becomes active and its first cell is
			// activated; a failure in that step is ignored.
			this.grdCip.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.FirstRowFirstVisibleCell, false, false);
			if (this.grdCip.ActiveRow != null)
			{
				try
				{
					int iRowNum = this.grdCip.ActiveRow.Index;
					this.grdCip.ActiveCell = this.grdCip.Rows[iRowNum].Cells[0];
					this.grdCip.ActiveCell.Activate();
				}
				catch { }
			}
		}



	}
}
