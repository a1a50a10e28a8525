/*
 * Supplies ReportBarcode instances to Crystal Reports through the ICachedReport contract, so the
 * report engine can cache the generated report. Every setting is fixed: caching is on, database
 * logon info is not shared, and the timeout is the library default. All setters discard what is
 * assigned to them. CreateReport builds a fresh report each time and hands it this component's
 * Site.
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
	/// The toolbox icon is the report.bmp resource in the assembly that defines ExportOptions.
	/// </summary>
	[ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]    
    public class CachedReportBarcode : System.ComponentModel.Component, ICachedReport
    {
        public CachedReportBarcode()
        {
        }
        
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
                // Do nothing.
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                return false;
            }
            set
            {
                // Do nothing.
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual System.TimeSpan CacheTimeOut
        {
            // Returns the library's default timeout constant whatever was assigned.
            get
            {
                return CrystalDecisions.ReportSource.CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing.
            }
        }
        
        public virtual ReportDocument CreateReport()
        {
            // A new report is created on every call, and the Site is copied so the report resolves
            // services from the same container as this component.
            ReportBarcode rptDoc = new ReportBarcode();
            rptDoc.Site = this.Site;
            return rptDoc;
        }
        
        /// <summary>
        /// Always returns null without reading the request, so no request-specific cache key is
        /// supplied.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            string key = null;
            return key;
        }
    }
}
