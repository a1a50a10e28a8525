/*
 * Binds the inherited book controls to bookDetailA fields and shows the first schedule's name;
 * when that schedule is inactive, it calls DeactiveSchedule instead.
 */
namespace ALVERO.Briravel
{
	public class bookObjectA : ALVERO.Briravel.BookObject
{
		private System.ComponentModel.IContainer components = null;

		public bookObjectA()
		{
			InitializeComponent();
			// Checks the same flag that InitializeComponent tested, so the label is renamed only
			// when the controls were bound.
			if (!ALVERO.Briravel.Business.appSettings.SchedInactive1)
			{
			            this.BookNameLabel.Text = ALVERO.Briravel.Business.appSettings.SchedName1;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			if (!ALVERO.Briravel.Business.appSettings.SchedInactive1)
			{

			    //PurchasePriceText
			    PurchasePriceText.BindingSource = "bookDetailA";
			    PurchasePriceText.BindingSourceMember = "acqvalue";
			    PurchasePriceText.Name = "PurchasePriceText";

			    //DepreciationMethodCombo
			    DepreciationMethodCombo.BindingValueSource = "bookDetailA";
			    DepreciationMethodCombo.BindingValueSourceMember = "depremetho";
			    DepreciationMethodCombo.Name = "DepreciationMethodCombo";
			    
			    //DepreciationDateText
			    DepreciationDateText.BindingSource = "bookDetailA";
			    DepreciationDateText.BindingSourceMember = "depredate";
 			    DepreciationDateText.Name = "DepreciationDateText";
			    
			    //lifeYearsText
			    LifeYearsText.BindingSource = "bookDetailA";
			    LifeYearsText.BindingSourceMember = "estlifeyea";
			    LifeYearsText.Name = "LifeYearsText";
			    
                PriorLabel.Name = "PriorLabel";
                CurrentLabel.Name = "CurrentLabel";
                TotalLabel.Name = "TotalLabel";
                NetLabel.Name = "NetLabel";
                
                //lifeMonthText
			    LifeMonthsText.BindingSource = "bookDetailA";
			    LifeMonthsText.BindingSourceMember = "estlifemon";
			    LifeMonthsText.Name = "LifeMonthsText";
			    
                //Section179Text
			    Section179Text.BindingSource = "bookDetailA";
			    Section179Text.BindingSourceMember = "amount179";
			    Section179Text.Name = "Section179Text";
			    
			    //salvageValueText
			    SalvageValueText.BindingSource = "bookDetailA";
			    SalvageValueText.BindingSourceMember = "salvageval";
			    SalvageValueText.Name = "SalvageValueText";
			    
			    //AdjToBasisText
			    AdjToBasisText.BindingSource = "bookDetailA";
			    AdjToBasisText.BindingSourceMember = "adjusttoba";
			    AdjToBasisText.Name = "AdjToBasisText";
			    
			    //BusinessUseText
			    BusinessUseText.BindingSource = "bookDetailA";
			    BusinessUseText.BindingSourceMember = "percentall";
			    BusinessUseText.Name = "BusinessUseText";
			    
			    //AdjToDepreText
			    AdjToDepreText.BindingSource = "bookDetailA";
			    AdjToDepreText.BindingSourceMember = "adjusttode";
			    AdjToDepreText.Name = "AdjToDepreText";
			    
			    //AdjustedDateText
			    AdjustedDateText.BindingSource = "bookDetailA";
			    AdjustedDateText.BindingSourceMember = "adjustdate";
			    AdjustedDateText.Name = "AdjustedDateText";
			    
			    BookNameLabel.Name = "BookNameLabel";

			    FirstYearCombo.BindingValueSource = "bookDetailA";
			    FirstYearCombo.BindingValueSourceMember = "firstyearc";
			    FirstYearCombo.Name = "FirstYearCombo";
			    
			}

			else
			{
				DeactiveSchedule();
			}

			this.Name = "bookObjectA";

		}
	}
}
