using System.Drawing.Printing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for ReportD9.
    /// </summary>
    public class ReportD9 : ReportClass
    {
        /// <summary>
        /// Typed wrapper over ReportD9.rpt. The layout comes from that file, and this class only
        /// exposes its sections.
        /// </summary>
        public ReportD9() {}

        // This property returns the file name of the report.
        public override string ResourceName
        {
            // ReportClass loads the embedded report by this name, so it must match the .rpt
            // resource exactly.
            get
            {
                return "ReportD9.rpt";
            }
            // Assigned values are discarded, and the name stays fixed.
            set
            {
                // Do nothing since the resource name is hard coded
            }
        }

        /// <summary>
        /// This property gets the ReportHeader instance for direct manipulation.
        /// </summary>
        /// <value>The ReportHeader instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sReportHeader
        {
            get
            {
                // Every section property reads ReportDefinition.Sections by position. The names
                // hold only while the .rpt keeps this order of eleven sections, and a report with
                // fewer sections fails on the higher indexes.
                return ReportDefinition.Sections[0];
            }
        }

        /// <summary>
        /// This property gets the PageHeader instance for direct manipulation.
        /// </summary>
        /// <value>The PageHeader instance...</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sPageHeader
        {
            get
            {
                // The page header follows the report header at index 1.
                return ReportDefinition.Sections[1];
            }
        }

        /// <summary>
        /// This property gets the GroupHeader1 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupHeader1 instance...</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sGroupHeader1
        {
            get
            {
                return ReportDefinition.Sections[2];
            }
        }

        /// <summary>
        /// This property gets the GroupHeader2 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupHeader2 instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupHeader2
        {
            get
            {
                return ReportDefinition.Sections[3];
            }
        }

        /// <summary>
        /// This property gets the GroupHeader3 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupHeader3 instance...</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sGroupHeader3
        {
            get
            {
                // Group headers 1 to 3 take indexes 2 to 4, outermost group first.
                return ReportDefinition.Sections[4];
            }
        }

        /// <summary>
        /// This property gets the Details instance for direct manipulation.
        /// </summary>
        /// <value>The Details instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sDetails
        {
            get
            {
                // Details sits between the headers and footers at index 5.
                return ReportDefinition.Sections[5];
            }
        }

        /// <summary>
        /// This property gets the GroupFooter3 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupFooter3 instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupFooter3
        {
            get
            {
                // Group footers run innermost first: footer 3 at 6, footer 2 at 7, footer 1 at 8.
                return ReportDefinition.Sections[6];
            }
        }

        /// <summary>
        /// This property gets the GroupFooter2 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupFooter2 instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupFooter2
        {
            get
            {
                return ReportDefinition.Sections[7];
            }
        }

        /// <summary>
        /// This property gets the GroupFooter1 instance for direct manipulation.
        /// </summary>
        /// <value>The GroupFooter1 instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupFooter1
        {
            get
            {
                return ReportDefinition.Sections[8];
            }
        }

        /// <summary>
        /// This property gets the ReportFooter instance for direct manipulation.
        /// </summary>
        /// <value>The ReportFooter instance...</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sReportFooter
        {
            get
            {
                // The report footer comes before the page footer, at 9 and 10.
                return ReportDefinition.Sections[9];
            }
        }

        /// <summary>
        /// This property gets the PageFooter instance for direct manipulation.
        /// </summary>
        /// <value>The PageFooter instance...</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sPageFooter
        {
            get
            {
                return ReportDefinition.Sections[10];
            }
        }

    }
}
