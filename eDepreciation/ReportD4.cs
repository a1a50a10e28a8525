/*
 * Wraps the report layout stored in the embedded resource ReportD4.rpt as a typed Crystal Reports
 * document, and supplies a cache-aware factory for it. ReportD4 fixes its resource name and
 * exposes the layout's eleven sections through properties that each read a hard-coded index of
 * ReportDefinition.Sections. CachedReportD4 implements ICachedReport so report hosts can get fresh
 * ReportD4 instances from CreateReport. It also reports fixed caching settings whose setters
 * discard any assigned value.
 */
namespace ALVERO.Briravel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.Shared;
    
    
    /// <summary>
    /// Typed report bound to ReportD4.rpt. The section properties below depend on the section order
    /// inside that resource, so reordering or adding sections in the layout changes which section
    /// each property returns.
    /// </summary>
    public class ReportD4 : ReportClass
    {
        
        public ReportD4()
        {
        }
        
        /// <summary>
        /// Returns ReportD4.rpt and ignores assignments, so the report cannot be pointed at another
        /// resource through this property.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "ReportD4.rpt";
            }
            set
            {
                // Do nothing: resource name is fixed at design time
            }
        }
        
        /// <summary>
        /// Index 0 of ReportDefinition.Sections. The properties cover indices 0 to 10. Group
        /// footers run in reverse of group headers 1 to 3 (at 2 to 4): footer 3 is at 6 and footer
        /// 1 at 8. The page footer comes last at 10, after the report footer at 9.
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
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupHeader1
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupHeader2
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sGroupHeader3
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sDetails
        {
            get
            {
                return this.ReportDefinition.Sections[5];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sGroupFooter3
        {
            get
            {
                return this.ReportDefinition.Sections[6];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sGroupFooter2
        {
            get
            {
                return this.ReportDefinition.Sections[7];
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section sGroupFooter1
        {
            get
            {
                return this.ReportDefinition.Sections[8];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sReportFooter
        {
            get
            {
                return this.ReportDefinition.Sections[9];
            }
        }
        
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section sPageFooter
        {
            get
            {
                return this.ReportDefinition.Sections[10];
            }
        }
    }
    
    /// <summary>
    /// Factory component that hands out ReportD4 instances to callers working through
    /// ICachedReport. It keeps no fields of its own.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
    public class CachedReportD4 : Component, ICachedReport
    {
        
        public CachedReportD4()
        {
        }
        
        /// <summary>
        /// Returns true and ignores assignment, so callers see this report as cacheable unless a
        /// subclass overrides the property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
                // Do nothing: always cacheable
            }
        }
        
        /// <summary>
        /// Returns false, and setting it has no effect.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing: turned off by default.
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing: the default timeout is always used.
            }
        }
        
        /// <summary>
        /// Builds a new ReportD4 on every call rather than reusing one. It copies this component's
        /// Site onto the report so the report is sited in the same container as the factory.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            ReportD4 rpt = new ReportD4();
            rpt.Site = this.Site;
            return rpt;
        }
        
        /// <summary>
        /// Returns null for every request; the request argument is never read.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
