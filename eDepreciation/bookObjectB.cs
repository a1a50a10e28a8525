/*
 * Second-schedule variant of BookObject: when SchedInactive2 is false it binds the inherited
 * controls to bookDetailB fields and shows SchedName2, otherwise it calls DeactiveSchedule.
 */
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel
{
    public class bookObjectB : BookObject
    {
        private System.ComponentModel.IContainer components = null;

        public bookObjectB()
        {        
            InitializeComponent();

            // When the schedule is inactive the label keeps its inherited text.
            if (Business.appSettings.SchedInactive2 == false) BookNameLabel.Text = Business.appSettings.SchedName2;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            if (Business.appSettings.SchedInactive2 == false)
            {
                this.PurchasePriceText.BindingSource = "bookDetailB";
                this.PurchasePriceText.BindingSourceMember = "acqvalue";
                this.PurchasePriceText.Name = "PurchasePriceText";
                this.DepreciationMethodCombo.BindingValueSource = "bookDetailB";
                this.DepreciationMethodCombo.BindingValueSourceMember = "depremetho";
                this.DepreciationMethodCombo.Name = "DepreciationMethodCombo";
                this.DepreciationDateText.BindingSource = "bookDetailB";
                this.DepreciationDateText.BindingSourceMember = "depredate";
                this.DepreciationDateText.Name = "DepreciationDateText";
                this.LifeYearsText.BindingSource = "bookDetailB";
                this.LifeYearsText.BindingSourceMember = "estlifeyea";
                this.LifeYearsText.Name = "LifeYearsText";
                this.PriorLabel.Name = "PriorLabel";
                this.CurrentLabel.Name = "CurrentLabel";
                this.TotalLabel.Name = "TotalLabel";
                this.NetLabel.Name = "NetLabel";
                this.LifeMonthsText.BindingSource = "bookDetailB";
                this.LifeMonthsText.BindingSourceMember = "estlifemon";
                this.LifeMonthsText.Name = "LifeMonthsText";
                this.Section179Text.BindingSource = "bookDetailB";
                this.Section179Text.BindingSourceMember = "amount179";
                this.Section179Text.Name = "Section179Text";
                this.SalvageValueText.BindingSource = "bookDetailB";
                this.SalvageValueText.BindingSourceMember = "salvageval";
                this.SalvageValueText.Name = "SalvageValueText";
                this.AdjToBasisText.BindingSource = "bookDetailB";
                this.AdjToBasisText.BindingSourceMember = "adjusttoba";
                this.AdjToBasisText.Name = "AdjToBasisText";
                this.BusinessUseText.BindingSource = "bookDetailB";
                this.BusinessUseText.BindingSourceMember = "percentall";
                this.BusinessUseText.Name = "BusinessUseText";
                this.AdjToDepreText.BindingSource = "bookDetailB";
                this.AdjToDepreText.BindingSourceMember = "adjusttode";
                this.AdjToDepreText.Name = "AdjToDepreText";
                this.AdjustedDateText.BindingSource = "bookDetailB";
                this.AdjustedDateText.BindingSourceMember = "adjustdate";
                this.AdjustedDateText.Name = "AdjustedDateText";
                this.BookNameLabel.Name = "BookNameLabel";
                this.FirstYearCombo.BindingValueSource = "bookDetailB";
                this.FirstYearCombo.BindingValueSourceMember = "firstyearc";
                this.FirstYearCombo.Name = "FirstYearCombo";
            }
            else
            {
                DeactiveSchedule();
            }
            this.Name = "bookObjectB";
        }
    }
}
