namespace ALVERO.Briravel
{
    /// <summary>
    /// Book panel of the third schedule, bound to bookDetailC as bookObjectA, B and D are bound
    /// to their books.
    /// </summary>
    public class bookObjectC : BookObject
    {
        private const string BookSource = "bookDetailC";

        public bookObjectC()
        {
            InitializeComponent();

            // Only an active third schedule shows its name; otherwise InitializeComponent has
            // already deactivated the panel.
            if (!Business.appSettings.SchedInactive3) BookNameLabel.Text = Business.appSettings.SchedName3;
        }

        /// <summary>
        /// Fields are bound to bookDetailC only while the third schedule is active.
        /// </summary>
        private void InitializeComponent()
        {
            if (!Business.appSettings.SchedInactive3)
            {
                BindText(this.PurchasePriceText, "acqvalue");
                this.DepreciationMethodCombo.BindingValueSource = BookSource;
                this.DepreciationMethodCombo.BindingValueSourceMember = "depremetho";
                BindText(this.DepreciationDateText, "depredate");
                BindText(this.LifeYearsText, "estlifeyea");
                BindText(this.LifeMonthsText, "estlifemon");
                BindText(this.Section179Text, "amount179");
                BindText(this.SalvageValueText, "salvageval");
                BindText(this.AdjToBasisText, "adjusttoba");
                BindText(this.BusinessUseText, "percentall");
                BindText(this.AdjToDepreText, "adjusttode");
                BindText(this.AdjustedDateText, "adjustdate");
                this.FirstYearCombo.BindingValueSource = BookSource;
                this.FirstYearCombo.BindingValueSourceMember = "firstyearc";
            }
            else
            {
                DeactiveSchedule();
            }
            this.Name = "bookObjectC";
        }

        private static void BindText(alveroTextBox oText, string sColumn)
        {
            oText.BindingSource = BookSource;
            oText.BindingSourceMember = sColumn;
        }
    }
}
