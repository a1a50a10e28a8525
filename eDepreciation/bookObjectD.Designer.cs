using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace ALVERO.Briravel
{
    public class bookObjectD : BookObject
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public bookObjectD()
        {
            this.InitializeComponent();
            if (!ALVERO.Briravel.Business.appSettings.SchedInactive4)
                this.BookNameLabel.Text = ALVERO.Briravel.Business.appSettings.SchedName4;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            if (!ALVERO.Briravel.Business.appSettings.SchedInactive4)
            {
                // 
                // PurchasePriceText
                // 
                this.PurchasePriceText.BindingSource = "bookDetailD";
                this.PurchasePriceText.BindingSourceMember = "acqvalue";
                this.PurchasePriceText.Name = "PurchasePriceText";
                // 
                // DepreciationMethodCombo
                // 
                this.DepreciationMethodCombo.BindingValueSource = "bookDetailD";
                this.DepreciationMethodCombo.BindingValueSourceMember = "depremetho";
                this.DepreciationMethodCombo.Name = "DepreciationMethodCombo";
                // 
                // DepreciationDateText
                // 
                this.DepreciationDateText.BindingSource = "bookDetailD";
                this.DepreciationDateText.BindingSourceMember = "depredate";
                this.DepreciationDateText.Name = "DepreciationDateText";
                // 
                // LifeYearsText
                // 
                this.LifeYearsText.BindingSource = "bookDetailD";
                this.LifeYearsText.BindingSourceMember = "estlifeyea";
                this.LifeYearsText.Name = "LifeYearsText";
                // 
                // PriorLabel
                // 
                this.PriorLabel.Name = "PriorLabel";
                // 
                // CurrentLabel
                // 
                this.CurrentLabel.Name = "CurrentLabel";
                // 
                // TotalLabel
                // 
                this.TotalLabel.Name = "TotalLabel";
                // 
                // NetLabel
                // 
                this.NetLabel.Name = "NetLabel";
                // 
                // LifeMonthsText
                // 
                this.LifeMonthsText.BindingSource = "bookDetailD";
                this.LifeMonthsText.BindingSourceMember = "estlifemon";
                this.LifeMonthsText.Name = "LifeMonthsText";
                // 
                // Section179Text
                // 
                this.Section179Text.BindingSource = "bookDetailD";
                this.Section179Text.BindingSourceMember = "amount179";
                this.Section179Text.Name = "Section179Text";
                // 
                // SalvageValueText
                // 
                this.SalvageValueText.BindingSource = "bookDetailD";
                this.SalvageValueText.BindingSourceMember = "salvageval";
                this.SalvageValueText.Name = "SalvageValueText";
                // 
                // AdjToBasisText
                // 
                this.AdjToBasisText.BindingSource = "bookDetailD";
                this.AdjToBasisText.BindingSourceMember = "adjusttoba";
                this.AdjToBasisText.Name = "AdjToBasisText";
                // 
                // BusinessUseText
                // 
                this.BusinessUseText.BindingSource = "bookDetailD";
                this.BusinessUseText.BindingSourceMember = "percentall";
                this.BusinessUseText.Name = "BusinessUseText";
                // 
                // AdjToDepreText
                // 
                this.AdjToDepreText.BindingSource = "bookDetailD";
                this.AdjToDepreText.BindingSourceMember = "adjusttode";
                this.AdjToDepreText.Name = "AdjToDepreText";
                // 
                // AdjustedDateText
                // 
                this.AdjustedDateText.BindingSource = "bookDetailD";
                this.AdjustedDateText.BindingSourceMember = "adjustdate";
                this.AdjustedDateText.Name = "AdjustedDateText";
                //
                // BookNameLabel
                //
                this.BookNameLabel.Name = "BookNameLabel";
                this.BookNameLabel.Size = new Size(29, 16);
                this.BookNameLabel.Text = "AMT";
                // 
                // FirstYearCombo
                // 
                this.FirstYearCombo.BindingValueSource = "bookDetailD";
                this.FirstYearCombo.BindingValueSourceMember = "firstyearc";
                this.FirstYearCombo.Name = "FirstYearCombo";
            }
            else
                this.DeactiveSchedule();
            // 
            // bookObjectD
            // 
            this.Name = "bookObjectD";
        }
        #endregion
    }
}
