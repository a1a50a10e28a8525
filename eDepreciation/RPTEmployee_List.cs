/*
 * Employee_List loads the Crystal Reports layout stored as the embedded resource "Employee
 * List.rpt" and exposes its first five sections as typed properties. CachedEmployee_List
 * implements ICachedReport so a Crystal report host can cache the report. The host calls
 * CreateReport to get a fresh Employee_List that shares the component's Site. The other cache
 * settings are fixed values whose setters discard any assignment.
 */
namespace ALVERO.Briravel
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using CrystalDecisions.Shared;
    using CrystalDecisions.ReportSource;
    using CrystalDecisions.CrystalReports.Engine;
    
    
    public class Employee_List : ReportClass
    {
        public Employee_List()
        {
        }
        /// <summary>
        /// The getter always returns the same resource name and the setter ignores assignments, so
        /// the report layout cannot be redirected through this property.
        /// </summary>
        public override string ResourceName
        {
            get
            {
                return "Employee List.rpt";
            }
            set
            {
            }
        }
        /// <summary>
        /// Section1 to Section5 read ReportDefinition.Sections by position (Section1 is index 0,
        /// Section5 is index 4), so the .rpt must define at least five sections and reordering
        /// sections in the layout changes what each property returns.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section1
        {
            get
            {
                return this.ReportDefinition.Sections[0];
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section2
        {
            get
            {
                return this.ReportDefinition.Sections[1];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section3
        {
            get
            {
                return this.ReportDefinition.Sections[2];
            }
        }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Section Section4
        {
            get
            {
                return this.ReportDefinition.Sections[3];
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Section Section5
        {
            get
            {
                return this.ReportDefinition.Sections[4];
            }
        }
    }
    
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedEmployee_List : Component, ICachedReport
    {
        public CachedEmployee_List()
        {
        }
        /// <summary>
        /// Always reports the report as cacheable; assignments are discarded.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool IsCacheable
        {
            get
            {
                return true;
            }
            set
            {
            }
        }
        /// <summary>
        /// Always false, so this component does not ask the cache to share database logon details
        /// between report instances.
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
            }
        }
        /// <summary>
        /// Returns the library's default timeout constant; the setter does nothing, so the timeout
        /// cannot be changed per instance.
        /// </summary>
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
            }
        }
        /// <summary>
        /// Builds a new report object on every call and copies this component's Site onto it, so
        /// the report sees the same container as the component that created it.
        /// </summary>
        public virtual ReportDocument CreateReport()
        {
            Employee_List rpt = new Employee_List();
            rpt.Site = this.Site;
            return rpt;
        }
        /// <summary>
        /// Always returns null, so no request-specific key is supplied for caching.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
