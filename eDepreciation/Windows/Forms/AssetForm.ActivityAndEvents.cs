/*
 * Shows the current asset's transfer and disposal history on the Activity page, follows links to
 * related assets, exports grids and fills GL, class and depreciation defaults. RefreshActivity
 * reads oAssetDetail.Entity, sets captions and a status label, and enables or disables the
 * transfer and dispose actions. GlLookup copies code records into appSettings and into the same
 * entity, and picks the schedule 4 method from schedule 1. Tab changes call SetBookDefaults once
 * while lSetDefaults is true and RefreshActivity otherwise. TextChanged handlers insert date
 * slashes as the user types.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms.Infragistics;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	public partial class AssetForm   :  alveroBusinessForm	
	{

		#region Public Methods  **********************************************

		/// <summary>
		/// Works in three passes over the entity: transfer in, transfer out, then disposal. It then
		/// derives lblActivity from the labels those passes filled and sets the action states from
		/// lOff. A page caption turns upper case when the page has content, e.g. "ACTIVITY",
		/// "IMAGE" or "NOTES".
		/// </summary>
		public void RefreshActivity()
		{
			// Every branch assigns sngDate before formatting it, so the initial Now is never
			// displayed.
			DateTime sngDate = System.DateTime.Now;

			// Set to true by a transfer out or a disposal; a disposal method of "U" puts it back
			// to false. It drives the enabling of the toolbar items at the end.
			bool lOff = false;
			pagActivity.Text = "Activity";
			// A "Consolidating" status survives a refresh; any other status is cleared and worked
			// out again below.
			if (this.lblActivity.Text != "Consolidating") this.lblActivity.Text = "";
			// All toolbar actions are enabled first; items 6, 9 and 10 are disabled again further
			// down when the asset has been transferred out or disposed.
			// The first asset is shown while the form is built, before its toolbar exists.
			if (this.NavToolBar != null)
			{
			this.NavToolBar.Items[5].Enabled = true;
			this.NavToolBar.Items[6].Enabled = true;
			this.NavToolBar.Items[7].Enabled = true;
			this.NavToolBar.Items[9].Enabled = true;
			this.NavToolBar.Items[10].Enabled = true;
			}
			 
			// A transfer-in date fills the original asset link and the amount. lblComplete gets
			// transcode only while there is no transfer-out date.
			if (oAssetDetail.Entity.t_date_in != null)
			{
				sngDate =  oAssetDetail.Entity.t_date_in.GetValueOrDefault();
				this.txtTranFromDate.Text = sngDate.ToShortDateString();
				this.lnkOriginal.Text = oAssetDetail.Entity.trans_orig.ToString();
				this.txtTranFromAmount.Text = oAssetDetail.Entity.transamt.ToString();
				if (oAssetDetail.Entity.t_date_out == null)
				{
						this.lblComplete.Text = oAssetDetail.Entity.transcode;
				}
				else
				{
					this.lblComplete.Text = "";
				}
				// A nonzero trans_remain shows a link to the remainder asset and zero hides it.
				// The transfer-out block repeats this check, so either block can show it.
				if (oAssetDetail.Entity.trans_remain != 0)
				{
					this.lnkRemainder.Visible = true;
					this.lnkRemainder.Text = oAssetDetail.Entity.trans_remain.ToString();
				}
				else
				{
					this.lnkRemainder.Visible = false;
				}
			}
			else
			{
				this.lnkOriginal.Text = "";
				this.lnkRemainder.Text = "";
				this.lnkPartial.Text = "";
				this.txtTranFromDate.Text = "";
				this.txtTranFromAmount.Text = "";
				this.lblComplete.Text = "";
			}
			// A transfer out fills lnkPartial from trans_new and sets lblOriginal. A non-empty
			// lblOriginal later marks the asset as transferred.
			if (oAssetDetail.Entity.t_date_out != null)
			{
				this.lnkPartial.Text = oAssetDetail.Entity.trans_new.ToString();
				sngDate =  oAssetDetail.Entity.t_date_out.GetValueOrDefault();
				this.txtTranToDate.Text = sngDate.ToShortDateString();
				this.txtTranToAmount.Text = oAssetDetail.Entity.transamt.ToString();
				if (oAssetDetail.Entity.trans_remain != 0)
				{
					this.lnkRemainder.Visible = true;
					this.lnkRemainder.Text = oAssetDetail.Entity.trans_remain.ToString();
				}
				else
				{
					this.lnkRemainder.Visible = false;
				}
				this.lblOriginal.Text = "Original";
				lOff = true;
			}
			else
			{
				this.lnkPartial.Text = "";
				// The remainder text is cleared only when the transfer-in block did not fill it.
				if (oAssetDetail.Entity.t_date_in == null) this.lnkRemainder.Text = "";
				this.txtTranToDate.Text = "";
				this.txtTranToAmount.Text = "";
				this.lblOriginal.Text = "";
			}

			// Cleared on every refresh; only a partial disposal with a nonzero dispos_from sets it
			// again.
			this.lblPartial2.Text = "";
			// The disposal is "Complete" when dispos_from and dispos_to are both zero or null,
			// e.g. 0 and null. Any nonzero value gives "Partially Disposed" and fills the matching
			// links.
			if (oAssetDetail.Entity.disposdate != null)
			{
				this.lnkDispFrom.Text = "";
				sngDate =  oAssetDetail.Entity.disposdate.GetValueOrDefault();
				this.txtDispDate.Text = sngDate.ToShortDateString();
				this.txtProceeds.Text = oAssetDetail.Entity.disposamt.ToString();
				this.txtMethod.Text = oAssetDetail.Entity.disposmthd;
				if ((oAssetDetail.Entity.dispos_from == 0 || oAssetDetail.Entity.dispos_from == null) && (oAssetDetail.Entity.dispos_to == 0 || oAssetDetail.Entity.dispos_to == null))
				{
					this.lblPartial.Text = "Complete";
				}
				else
				{
					this.lblPartial.Text = "Partially Disposed";
					this.lnkDispFrom.Text = "";
					this.lnkDispTo.Text = "";
					if (oAssetDetail.Entity.dispos_from != 0 || oAssetDetail.Entity.dispos_from == null)
					{
						this.lnkDispFrom.Text = oAssetDetail.Entity.dispos_from.ToString();
						this.lblPartial2.Text = oAssetDetail.Entity.purchase_amt.ToString();
					}
					if (oAssetDetail.Entity.dispos_to != 0 || oAssetDetail.Entity.dispos_to == null)
						this.lnkDispTo.Text = oAssetDetail.Entity.dispos_to.ToString();
				}
				lOff = true;
			}
			else
			{
				this.lnkDispFrom.Text = "";
				this.lnkDispTo.Text = "";
				this.txtDispDate.Text = "";
				this.txtProceeds.Text = "";
				this.txtMethod.Text = "";
				this.lblPartial.Text = "";
				// With no disposal date, a nonzero dispos_to alone still marks the asset
				// "Partially Disposed". lOff is not set here, so the transfer and dispose actions
				// stay enabled.
				if (oAssetDetail.Entity.dispos_to == null || oAssetDetail.Entity.dispos_to == 0)
				{
				}
				else
				{
					this.lblPartial.Text = "Partially Disposed";
					this.lnkDispTo.Text = oAssetDetail.Entity.dispos_to.ToString();
					pagActivity.Text = "ACTIVITY";
				}
			}

			// Mirrors the displayed method, so it becomes empty when there is no disposal date.
			appSettings.DisposalMethod = this.txtMethod.Text;
			// Any disposal text gives one of three statuses. Method "U" gives "Suspended" and
			// turns the actions back on. A nonzero dispos_to gives "Partial", and anything else
			// gives "Disposed".
			if (this.lblPartial.Text.Length > 0) 
			{
				pagActivity.Text = "ACTIVITY";
				if (oAssetDetail.Entity.disposmthd == "U")
				{
					this.lblActivity.Text = "Suspended";
					lOff = false;
				}
				else	if (oAssetDetail.Entity.dispos_to != 0 && oAssetDetail.Entity.dispos_to != null)
					this.lblActivity.Text = "Partial";
				else
					this.lblActivity.Text = "Disposed";
			}
			// Runs after the disposal check so both can combine: a disposed asset that was also
			// transferred goes from "Disposed" to "Trans/Disp". A kept "Consolidating" status also
			// becomes "Trans/Disp".
			if (this.lblComplete.Text.Length > 0 | this.lblOriginal.Text.Length > 0) 
			{
				pagActivity.Text = "ACTIVITY";
				if (this.lblActivity.Text.Trim().Length == 0) 
					this.lblActivity.Text = "Transferred"; 
				else
				{
					this.lblActivity.Text = "Trans/Disp";
				}
			}
			// The form's toolbar items and the main form's transfer and dispose bars are set
			// together from lOff.
			if (this.NavToolBar != null)
			{
				if (lOff == true)
				{
					this.NavToolBar.Items[9].Enabled = false;
					(AppDesktop.oMainForm.UtilityTransferBar).Enabled  = false;
					this.NavToolBar.Items[10].Enabled = false;
					(AppDesktop.oMainForm.UtilityDisposeBar).Enabled   = false;
					this.NavToolBar.Items[6].Enabled = false;
				}
				else
				{
					this.NavToolBar.Items[9].Enabled = true;
					(AppDesktop.oMainForm.UtilityTransferBar).Enabled  = true;
					this.NavToolBar.Items[10].Enabled = true;
					(AppDesktop.oMainForm.UtilityDisposeBar).Enabled   = true;
					this.NavToolBar.Items[6].Enabled = true;
				}

			}
			// A non-empty image path is displayed and its page caption is highlighted. Without
			// one, the browser is pointed at an empty address and the caption is reset.
			if (this.txtImage.Text.Length > 0) 
			{
				Display_Image (this.txtImage.Text);
				pagImage.Text = "IMAGE";
				pagImage.ForeColor = System.Drawing.SystemColors.HighlightText;
			}
			else
			{
				webImage.Navigate("");
				pagImage.Text = "Image";
				pagImage.ForeColor = System.Drawing.SystemColors.ControlText;
			}

			if (this.txtNotes.Text.Trim().Length > 0)
			{
				pagNotes.Text = "NOTES";
			}
			else
			{
				pagNotes.Text = "Notes";
			}
			if (AppDesktop.oRules.HasConstruction)
			{
				this.grdInvoices.SetDataBinding(null, null);
			}
			if (this.NavToolBar != null)
				this.NavToolBar.Refresh();
		}
		/// <summary>
		/// Clears lSetDefaults so the Books tab applies defaults only once. It fills appSettings
		/// before SetDefaults runs on the four book detail objects. Purchase text is parsed with
		/// currency style, e.g. "$1,250.00" gives 1250, and empty text gives 0. Text that does not
		/// parse throws.
		/// </summary>
		public void SetBookDefaults()
		{
			lSetDefaults = false;
			if (this.txtPurchase.Text.Trim().Length > 0)
				appSettings.PurchaseAmt = double.Parse (this.txtPurchase.Text,System.Globalization.NumberStyles.Currency);
			else
				appSettings.PurchaseAmt = 0;

			// The service date text is parsed only when the entity has a service date; otherwise
			// depreciation starts today.
			if (oAssetDetail.Entity.servdate != null)
				appSettings.DepreDate = System.DateTime.Parse (this.txtServiceDate.Text);
			else
				appSettings.DepreDate = System.DateTime.Today;
			oBookDetailA.SetDefaults();
			oBookDetailB.SetDefaults();
			oBookDetailC.SetDefaults();
			oBookDetailD.SetDefaults();
		}
		#endregion
		#region Event Handling  **********************************************

		public void AssetClose()
		{
			this.Close();
		}
		/// <summary>
		/// Each link's text is the asset number passed to AssetGoto; the four handlers below work
		/// the same way.
		/// </summary>
		private void lnkOriginal_Click(object sender, System.EventArgs e)
		{
			AssetGoto(this.lnkOriginal.Text);
		}

		private void lnkPartial_Click(object sender, System.EventArgs e)
		{
			AssetGoto(this.lnkPartial.Text);
		}

		private void lnkRemainder_Click(object sender, System.EventArgs e)
		{
			AssetGoto(this.lnkRemainder.Text);
		}

		private void lnkDispFrom_Click(object sender, System.EventArgs e)
		{
			AssetGoto(this.lnkDispFrom.Text);
		}

		private void lnkDispTo_Click(object sender, System.EventArgs e)
		{
			AssetGoto(this.lnkDispTo.Text);
		}
		/// <summary>
		/// On the Activity tab nothing is exported. If clientData is the string "true", a Yes loads
		/// client data and refreshes the form. Otherwise CurrentValues runs and the exception form
		/// opens. On any other tab, the tab caption picks the grid: "Detail" exports
		/// grdDepreciation, "Invoices" exports grdInvoices and any other tab exports grdDetail.
		/// </summary>
		private void btnExport_Click(object sender, System.EventArgs e)
		{
			if (this.tabMaint.SelectedTab.Text.Trim() == "Activity")
			{
				if (appSettings.clientData == "true")
				{
					if (MessageBox.Show("Do you want to load client data?", "Technical Support", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						SettingsObj.SetFromXml();
						ClientRefresh();

						MessageBox.Show("Client data has been sucessfully loaded.", "Import Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				else
				{
					CurrentValues();
					alveroExceptionForm Exceptions = new alveroExceptionForm();
					Exceptions.ShowDialog();
				}
			}
			else
			{
				SaveFileDialog saveFileDialog = new SaveFileDialog();
				saveFileDialog.Title = "Grid Export";
				saveFileDialog.Filter = "Excel Files (*.xls) |*.xls |All Files (*.*) |*.*";
				saveFileDialog.InitialDirectory = appSettings.UserDataPath;
				if (saveFileDialog.ShowDialog() == DialogResult.OK) 
				{
					switch (this.tabMaint.SelectedTab.Text.Trim())
					{
						case "Detail":	
							ultraGridExcelExporter1.Export(this.grdDepreciation, saveFileDialog.FileName);
							break;
						case "Invoices":	
							ultraGridExcelExporter1.Export(this.grdInvoices, saveFileDialog.FileName);
							break;
						default:	
							ultraGridExcelExporter1.Export(this.grdDetail, saveFileDialog.FileName);
							break;
					}
					MessageBox.Show(saveFileDialog.FileName + " created.", "Export Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				// The dialog is disposed whether the user confirmed or cancelled.
				saveFileDialog.Dispose();
			}
		}
		/// <summary>
		/// Passes the asset dataset and the four book datasets to SettingsObj, just before
		/// btnExport_Click opens the exception form.
		/// </summary>
		public void CurrentValues()
		{
			SettingsObj.SetAsset(dsAsset);
			SettingsObj.SetBookA(dsBookA);
			SettingsObj.SetBookB(dsBookB);
			SettingsObj.SetBookC(dsBookC);
			SettingsObj.SetBookD(dsBookD);

		}
		
		/// <summary>
		/// Entering Books while lSetDefaults is true runs SetBookDefaults, which clears the flag,
		/// so later tab changes run RefreshActivity instead. bFieldsTab stays true once Fields has
		/// been selected.
		/// </summary>
		private void tabMaint_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (lSetDefaults == true & this.tabMaint.SelectedTab.Text.Trim() == "Books")
			{
				SetBookDefaults();
			}
			else
			{
				this.RefreshActivity();
			}
			if (this.tabMaint.SelectedTab.Text.Trim() == "Fields")
				bFieldsTab = true;
		}

		#endregion

		#region General Procedures  ******************************************
		/// <summary>
		/// A click selects the whole row, so AfterCellActivate always has an active row to read.
		/// </summary>
		private void grdDetail_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
		}

		/// <summary>
		/// The asset is reloaded only when the row's AssetNo differs from appSettings.Assetid, so
		/// moving between cells of one row does not load it again. The cell value must hold an
		/// Int64 for the unboxing cast.
		/// </summary>
		private void grdDetail_AfterCellActivate(object sender, System.EventArgs e)
		{
			Int64 lAsset = (Int64)this.grdDetail.ActiveRow.Cells["AssetNo"].Value;
			if (lAsset != appSettings.Assetid)
			{
				appSettings.Assetid = lAsset;
				GetAsset(lAsset);
			}
		}

		/// <summary>
		/// The acquisition date is copied to the service date only while the entity has no service
		/// date.
		/// </summary>
		private void txtAcqDate_Validated(object sender, System.EventArgs e)
		{
			if (oAssetDetail.Entity.servdate == null)
				this.txtServiceDate.Text = this.txtAcqDate.Text;
		}

		private void afoGl_Validated(object sender, System.EventArgs e)
		{
			if (this.afoGl.FieldCombo != null)
				GlLookup("GL", this.afoGl.FieldCombo.Text);
		}

		private void afoClassCode_Validated(object sender, System.EventArgs e)
		{
			if (this.afoClassCode.FieldCombo != null)
				GlLookup("CLASS", this.afoClassCode.FieldCombo.Text);
		}
		/// <summary>
		/// appSettings.RecoveryPeriods decides which search runs: a "GL" search only when it is
		/// false, a "CLASS" search only when it is true. In every other case the method does
		/// nothing. For a class, the class record supplies the recovery periods. Its accum_gl_code
		/// then names a second record, which supplies the accounts and property type, and that GL
		/// code goes into the GL combo.
		/// </summary>
		public void GlLookup(string searchType,  string searchString)
		{
			bool recoverySetting = false;
			bool isClass = false;
			// Passed to GetList for GL searches; class searches switch it to 41.
			int listType = 42;
			string classCode = "";
            
			if (searchType == "GL")
			{
				if (appSettings.RecoveryPeriods == false)
                    recoverySetting = true;
			}
			else	//  Must be a class
			{
				if (appSettings.RecoveryPeriods == true)
				{
					recoverySetting = true;
					isClass = true;
				}
			}
			if (recoverySetting == true)
			{
				oMglcode.GetMglcode(searchString.ToString().Trim());
				if (isClass == true) 
				{
					listType = 41;          //  Classcode List
					classCode = searchString;
					// When the class record is empty there is no second lookup. The check below
					// sees the same empty record and applies the blank defaults.
					if (this.oMglcode.Entity.HasValues !=false) 
					{
						appSettings.IrsYears				= oMglcode.Entity.irs_years			;                   
						appSettings.IrsMonths			= oMglcode.Entity.irs_months		;                    
						appSettings.BookYears			= oMglcode.Entity.book_years		;                   
						appSettings.BookMonths			= oMglcode.Entity.book_months		;                    
						appSettings.StateYears			= oMglcode.Entity.state_years		;                    
						appSettings.StateMonths			= oMglcode.Entity.state_months	;                         
						appSettings.AmtYears 			= oMglcode.Entity.amt_years      ;                   
						appSettings.AmtMonths			= oMglcode.Entity.amt_months		;                    

						//  Search for accum gl account
						searchString = oMglcode.Entity.accum_gl_code;
						oMglcode.GetMglcode(searchString.ToString().Trim());
					}
				}
				// For a class search, the periods set from the class record stay unless this
				// record is empty, in which case they are zeroed.
				if (this.oMglcode.Entity.HasValues) 
				{                                
					appSettings.AccumGl			= oMglcode.Entity.accum_gl_code ;
					appSettings.ExpGl				= oMglcode.Entity.exp_gl_code ;                    
					appSettings.PropType			= oMglcode.Entity.proper_type ;                    
					appSettings.ListProp  		= oMglcode.Entity.listprop ;
					
					//  If this is a class, reset text on GL
					if (isClass == true) 
					{
						this.afoGl.FieldCombo.Text = searchString;
						oAssetDetail.Entity.asset_gl = searchString;
					}
					else
					{
						appSettings.IrsYears				= oMglcode.Entity.irs_years			;
						appSettings.IrsMonths			= oMglcode.Entity.irs_months		;
						appSettings.BookYears			= oMglcode.Entity.book_years		;
						appSettings.BookMonths			= oMglcode.Entity.book_months		;
						appSettings.StateYears			= oMglcode.Entity.state_years		;
						appSettings.StateMonths			= oMglcode.Entity.state_months	;
						appSettings.AmtYears 			= oMglcode.Entity.amt_years      ;
						appSettings.AmtMonths			= oMglcode.Entity.amt_months		;
					}
				} 
				else 
				{                                
					// A missing record gives blank accounts, property type "P", listed "N" and
					// zero periods.
					appSettings.AccumGl			= " " ;
					appSettings.ExpGl				= " " ;                    
					appSettings.PropType			= "P" ;                    
					appSettings.ListProp  		= "N" ;
					appSettings.IrsYears				= 0			;
					appSettings.IrsMonths			= 0		;
					appSettings.BookYears			= 0		;
					appSettings.BookMonths			= 0		;
					appSettings.StateYears			= 0		;
					appSettings.StateMonths			= 0	;
					appSettings.AmtYears 			= 0      ;
					appSettings.AmtMonths			= 0		;
				}                  
				this.afoAccumGl.FieldText.Text = appSettings.AccumGl;
				oAssetDetail.Entity.accum_gl = appSettings.AccumGl;
				// The expense field is optional and is written only when present.
				if (this.afoExpenseGl.FieldText != null)
				{
					this.afoExpenseGl.FieldText.Text = appSettings.ExpGl;
					oAssetDetail.Entity.expense_gl = appSettings.ExpGl;
				}
				this.afoPropType.FieldCombo.Text = appSettings.PropType;
				this.afoListed.FieldCombo.Text = appSettings.ListProp;
				oAssetDetail.Entity.propertype = appSettings.PropType;
				oAssetDetail.Entity.listprop = appSettings.ListProp;
				if (appSettings.PropType == "P")  //  Personal property uses half year, otherwise mid month
					appSettings.FirstYear1 = "HALFYR";
				else
					appSettings.FirstYear1 = "MIDM";

				// Schedule 4 is worked out again only when it is not "NONE". A personal-property
				// "MACRS" becomes "D150SL". For real property, "ACRS" becomes "SL" with HALFYR
				// replacing MIDM. A second character of "T" forces "SL" after the switch.
				if (appSettings.DeprMethod4 != "NONE") //  Default schedule 4 method from schedule 1
				{
					appSettings.FirstYear4 = appSettings.FirstYear1;
					if (appSettings.DefaultBonus == true)
					{
						appSettings.DeprMethod4 = appSettings.DeprMethod1;
					}
					else
					{
						if (appSettings.PropType == "R")
						{
							switch (appSettings.DeprMethod1)
							{
								case "NONE":
									appSettings.DeprMethod4 = "NONE";
									break;
								case "AMACRS":
									appSettings.DeprMethod4 = "AMACRS";
									break;
								case "ACRS":
								case "AACRS":
									appSettings.DeprMethod4 = "SL";
									appSettings.FirstYear4 = "HALFYR";
									break;
								default:
									appSettings.DeprMethod4 = "SL";
									break;
							}
							if (appSettings.DeprMethod1.Substring(1,1) == "T")
							{
								appSettings.DeprMethod4 = "SL";  //  No bonus depreciation for tax methods
							}
						}
						else
						{
							switch (appSettings.DeprMethod1)
							{
								case "NONE":
									appSettings.DeprMethod4 = "NONE";
									break;
								case "MACRS":
									appSettings.DeprMethod4 = "D150SL";
									break;
								default:
									appSettings.DeprMethod4 = appSettings.DeprMethod1;
									break;
							}
						}
					}           
					// Unless AMT periods are user defined they follow the IRS periods; this
					// happens only inside the schedule 4 branch.
					if (appSettings.UserDefinedAMT == false)
					{
						appSettings.AmtYears = appSettings.IrsYears;
						appSettings.AmtMonths= appSettings.IrsMonths;
					}
				}
				// After the list reloads, the searched code is written back. For a class, the GL
				// combo was already set above and the class combo gets the original class code.
				oMglcode.GetList(listType);
				if (searchType == "GL")
				{
					this.afoGl.FieldCombo.Text = searchString;
					oAssetDetail.Entity.asset_gl = searchString;
				}
				else
				{
					this.afoClassCode.FieldCombo.Text = classCode;
					oAssetDetail.Entity.classcode = classCode;
				}
			}
		}
		#endregion

		/// <summary>
		/// Unchecking also raises CheckedChanged, so only the newly checked button acts.
		/// SchedNumber is set before ShowDetail is called; the other three handlers work the same
		/// way.
		/// </summary>
		private void rdbSched1_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rdbSched1.Checked)
			{
				SchedNumber = 1;
				this.ShowDetail();
			}
		}

		private void rdbSched2_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rdbSched2.Checked)
			{
				SchedNumber = 2;
				this.ShowDetail();
			}
		}

		private void rdbSched3_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rdbSched3.Checked)
			{
				SchedNumber = 3;

				this.ShowDetail();
			}
		}

		private void rdbSched4_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rdbSched4.Checked)
			{
				SchedNumber = 4;
				this.ShowDetail();
			}
		}
		/// <summary>
		/// Appends "/" at two characters and at five, e.g. "12" becomes "12/" and "12/05" becomes
		/// "12/05/". Text that already has a slash where one is checked, such as "1/" or "1/5/2",
		/// is left as it is. Other lengths pass through unchanged.
		/// </summary>
		private string DateInputMask(string DateString)
		{
			int intpos;
			string strReturn = DateString;
			intpos = DateString.Length;
			if (intpos == 2)
			{
				if (DateString.Substring(1,1) != "/")
				{
					strReturn = (DateString.Trim() + "/");
				}
			}
			if (intpos == 5)
			{
				if (DateString.Substring(3,1) != "/" & DateString.Substring(4,1) != "/")
				{
					strReturn = (DateString.Trim() + "/");
				}
			}
			return strReturn;
		}
		
		/// <summary>
		/// These lengths tell typing from deleting, so backspacing over an inserted "/" does not
		/// add it back.
		/// </summary>
		private int lastAcqDateLength;
		private int lastServiceDateLength;

		private void txtAcqDate_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtAcqDate.Text.Length > lastAcqDateLength) this.txtAcqDate.Text = DateInputMask(this.txtAcqDate.Text);
			lastAcqDateLength = this.txtAcqDate.Text.Length;
			// Replacing Text moves the caret, so it is put back at the end to keep typing in
			// order.
			this.txtAcqDate.SelectionStart = this.txtAcqDate.Text.Length;
		}

		private void txtServiceDate_TextChanged(object sender, System.EventArgs e)
		{
			if (this.txtServiceDate.Text.Length > lastServiceDateLength) this.txtServiceDate.Text = DateInputMask(this.txtServiceDate.Text);
			lastServiceDateLength = this.txtServiceDate.Text.Length;
			this.txtServiceDate.SelectionStart = this.txtServiceDate.Text.Length;
		}
	}
}
