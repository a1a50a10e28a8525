/*
 * Wraps a Crystal Reports layout named by an embedded report resource and exposes its five
 * sections as typed properties, each read by fixed position from the report definition's section
 * collection.
 */
namespace ALVERO.Briravel
{
    using System.ComponentModel;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    
    public class Report4562vi : ReportClass
    {
        public Report4562vi()
        {
        }
        public override string ResourceName
        {
            get
            {
                // ReportClass locates the layout by this name; the setter discards any assigned
                // value, so the name cannot be changed.
                return "Report4562vi.rpt";
            }
            set
            {
            }
        }
        
        /// <summary>
        /// Hidden from the property grid and from designer code serialization, like every section
        /// property below.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sReportHeader
        {
            get
            {
                // Indexes 0 to 4 must match the section order stored in the report file, or a
                // property returns the wrong section.
                return this.ReportDefinition.Sections[0];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sPageHeader
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sDetails
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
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
                // Page footer sits at index 4, after report footer at 3.
                return this.ReportDefinition.Sections[4];
            }
        }
    }
}
