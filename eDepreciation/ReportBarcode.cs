/*
 * Typed wrapper for the embedded Crystal report layout ReportBarcode.rpt. ReportClass loads the
 * layout through ResourceName, and the five section properties reach into its ReportDefinition by
 * position. In the code shown, CachedReportBarcode.CreateReport creates this class. The attributes
 * hide the section properties from the property grid and from designer serialization.
 */
namespace ALVERO.Briravel
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    public class ReportBarcode : ReportClass
    {
        
        public ReportBarcode()
        {
        }
        
        public override string ResourceName
        {
            get
            {
                // The resource name is fixed, and the setter ignores assignments, so the layout
                // this class loads cannot be redirected.
                return "ReportBarcode.rpt";
            }
            set
            {
                // Do nothing.
            }
        }
        
        /// <summary>
        /// Sections are read by index, so these properties depend on the .rpt keeping the order
        /// report header, page header, details, report footer, page footer. Reordering, adding or
        /// removing a section in the report file makes them return the wrong section.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sReportHeader
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sPageHeader
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sDetails
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sReportFooter
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sPageFooter
        {
            get
            {
                // The page footer sits at index 4, after the report footer at 3, so the indexes do
                // not follow the page from top to bottom.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
