/*
 * Loads one asset and its four depreciation books (A to D, schedules 1 to 4) into the maintenance
 * form, recalculates them and shows one schedule's detail in the grid. GetAsset saves pending
 * edits before switching assets, replaces dsAsset and the active book datasets, then either
 * recalculates or resets the book labels. ReCalculate and ShowDetail both read the first row of
 * dsAsset, so a successful GetAsset must come first. When the 4-4-5 rule is on, asset dates go to
 * oPeriod before each book's dates, and Set445 then takes the period date oPeriod holds.
 */
using System.Windows.Forms;
using System.Data;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Windows.Forms{
	public partial class AssetForm : alveroBusinessForm{

		/// <summary>
		/// Returns true only when the asset row is found; after a failed save or a missing row,
		/// dsAsset is left as it was. On the first call after form load the save step is skipped
		/// and lFormLoad is cleared, so every later call saves the current asset first.
		/// </summary>
		public bool GetAsset(double assetNum){
			bool lResult=false;
			//save if there are things to save		
			bool lCanContinue=true;
			if (lFormLoad){
				lFormLoad=false;
			}else{
				alveroRecalculate();
                // A false result from AssetSave stops the load and leaves lResult false.
                lCanContinue=AssetSave(true);
			}
			if (lCanContinue){
				DataSet dsTemporary=oAssetDetail.GetAssetById(assetNum);
				// An empty first table means no asset with this number; dsAsset is only replaced
				// when a row exists.
				if (dsTemporary.Tables[0].Rows.Count>0){
					dsAsset=dsTemporary;
					//	Load the Deprication Objects
					if (!appSettings.SchedInactive1){
						dsBookA=oBookDetailA.GetBookById(assetNum,1);
						bookObjectA1.DisplayTotals(oBookDetailA);
					}			
					if (!appSettings.SchedInactive2){
						dsBookB=oBookDetailB.GetBookById(assetNum,2);
						bookObjectB1.DisplayTotals(oBookDetailB);
					}			
					if (!appSettings.SchedInactive3){
						dsBookC=oBookDetailC.GetBookById(assetNum,3);
						bookObjectC1.DisplayTotals(oBookDetailC);
					}			
					if (!appSettings.SchedInactive4){
						dsBookD=oBookDetailD.GetBookById(assetNum,4);
						bookObjectD1.DisplayTotals(oBookDetailD);			
					}
					//	If rule to recalc is true and defaults are not being set
					//	then recalc
					if (appSettings.AutoCalc=="Yes" & !lSetDefaults){
						alveroRecalculate();
					}else{
						bookObjectA1.ResetLabels();
						bookObjectB1.ResetLabels();
						bookObjectC1.ResetLabels();
						bookObjectD1.ResetLabels();
						lblAsofdate2.Text=" ";
					}
					Text="Asset Maintenance - System Asset: "+assetNum.ToString()+" - "+oAssetDetail.Entity.description;
					// The grid is unbound and no schedule is selected, so no detail from the
					// previous asset stays visible.
					grdDepreciation.SetDataBinding(null,null);	
					rdbSched1.Checked=false;
					rdbSched2.Checked=false;
					rdbSched3.Checked=false;
					rdbSched4.Checked=false;
					RefreshActivity();
					lResult=true;
				}
			}
			return lResult;
		}

		/// <summary>
		/// When defaults are being set, book defaults are applied before any recalculation. Needs
		/// dsAsset to hold at least one row.
		/// </summary>
		public void ReCalculate(){
			if (lSetDefaults){
				SetBookDefaults();
			}
			DataTable tAsset=dsAsset.Tables[0];
			DataRow rAsset=tAsset.Rows[0];
			//	this handles the automated recalculations when data changes
			if (Main.AppDesktop.oRules.Has445){
				oPeriod.SetAssetDates(rAsset);
				if (appSettings.FourFourFive1){
					oPeriod.SetBookDates(oBookDetailA.DataRow);
					oBookDetailA.DeprObj.Set445(oPeriod.periodDate);
				}
				if (appSettings.FourFourFive2){
					oPeriod.SetBookDates(oBookDetailB.DataRow);
					oBookDetailB.DeprObj.Set445(oPeriod.periodDate);
				}
				if (appSettings.FourFourFive3){
					oPeriod.SetBookDates(oBookDetailC.DataRow);
					oBookDetailC.DeprObj.Set445(oPeriod.periodDate);
				}
				if (appSettings.FourFourFive4){
					oPeriod.SetBookDates(oBookDetailD.DataRow);
					oBookDetailD.DeprObj.Set445(oPeriod.periodDate);
				}
			}
			oBookDetailA.DeprObj.SetAsset(rAsset);
			oBookDetailA.SingleReclaculate();
			bookObjectA1.RefreshTotals(oBookDetailA.DeprObj);
			oBookDetailB.DeprObj.SetAsset(rAsset);
			oBookDetailB.SingleReclaculate();
			bookObjectB1.RefreshTotals(oBookDetailB.DeprObj);
			oBookDetailC.DeprObj.SetAsset(rAsset);
			oBookDetailC.SingleReclaculate();
			bookObjectC1.RefreshTotals(oBookDetailC.DeprObj);
			// Book D takes AceValue and AceLife from book A, copied after book A is recalculated
			// and before book D's SetAsset.
			oBookDetailD.DeprObj.AceValue=oBookDetailA.DeprObj.AceValue;
			oBookDetailD.DeprObj.AceLife=oBookDetailA.DeprObj.AceLife;
			oBookDetailD.DeprObj.SetAsset(rAsset);
			oBookDetailD.SingleReclaculate();
			bookObjectD1.RefreshTotals(oBookDetailD.DeprObj);
			// The as-of label shows DeprDates.PeriodEnd once all four books are recalculated.
			lblAsofdate2.Text=DeprDates.PeriodEnd.ToString();	
		}

		//	This is how we show the detail in the grid
		private void ShowDetail(){
			//Note: We set the grid to Nothing so that we can clear the result.
			grdDepreciation.SetDataBinding(null,null);	

			DataTable tAsset=dsAsset.Tables[0];
			DataRow rAsset=tAsset.Rows[0];
			if (Main.AppDesktop.oRules.Has445){
				oPeriod.SetAssetDates(rAsset);
			}
			// Only the selected schedule is recalculated; a SchedNumber outside 1 to 4 leaves
			// DepreDetail as it was, and the grid is rebound to it.
			switch (SchedNumber){
				case 1:
					if (appSettings.FourFourFive1){
						oPeriod.SetBookDates(oBookDetailA.DataRow);
						oBookDetailA.DeprObj.Set445(oPeriod.periodDate);
					}
					oBookDetailA.DeprObj.SetAsset(rAsset);
					oBookDetailA.SingleReclaculate();
					bookObjectA1.RefreshTotals(oBookDetailA.DeprObj);			
					DepreDetail=oBookDetailA.DeprObj.DisplayDetail();
					break;
				case 2:
					if (appSettings.FourFourFive2){
						oPeriod.SetBookDates(oBookDetailB.DataRow);
						oBookDetailB.DeprObj.Set445(oPeriod.periodDate);
					}
					oBookDetailB.DeprObj.SetAsset(rAsset);
					oBookDetailB.SingleReclaculate();
					bookObjectB1.RefreshTotals(oBookDetailB.DeprObj);			
					DepreDetail=oBookDetailB.DeprObj.DisplayDetail();
					break;
				case 3:
					if (appSettings.FourFourFive3){
						oPeriod.SetBookDates(oBookDetailC.DataRow);
						oBookDetailC.DeprObj.Set445(oPeriod.periodDate);
					}
					oBookDetailC.DeprObj.SetAsset(rAsset);
					oBookDetailC.SingleReclaculate();
					bookObjectC1.RefreshTotals(oBookDetailC.DeprObj);			
					DepreDetail=oBookDetailC.DeprObj.DisplayDetail();
					break;
				case 4:
					if (appSettings.FourFourFive4){
						oPeriod.SetBookDates(oBookDetailD.DataRow);
						oBookDetailD.DeprObj.Set445(oPeriod.periodDate);
					}
					oBookDetailD.DeprObj.SetAsset(rAsset);
					oBookDetailD.SingleReclaculate();
					bookObjectD1.RefreshTotals(oBookDetailD.DeprObj);			
					DepreDetail=oBookDetailD.DeprObj.DisplayDetail();
					break;

			}
			grdDepreciation.SetDataBinding(DepreDetail,null);	
		}

		#region Dispose Overridden Method
		/// <summary>
		/// Returns DialogResult.No without showing any prompt.
		/// </summary>
		public override System.Windows.Forms.DialogResult AskSaveChanges() {
			return DialogResult.No;
		}
		/// <summary>
		/// Components are disposed only when disposing is true; the base class then disposes its
		/// own resources.
		/// </summary>
		protected override void Dispose( bool disposing ){
			if( disposing ){
				if (components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
	}
}
