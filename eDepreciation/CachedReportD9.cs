using System;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;


namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for CachedReportD9.
    /// </summary>
    [ToolboxBitmapAttribute(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
    public class CachedReportD9 : System.ComponentModel.Component, ICachedReport
    {

        /// <summary>
        /// Cache wrapper that hands out ReportD9 documents.
        /// </summary>
        public CachedReportD9() { }
        
        /// <summary>
        /// This property determines whether this instance should be pre-loaded when used in the Web Forms Report Viewer.
        /// </summary>
        /// <value><c>true</c> if this instance should be preloaded when used in the Web Form Report Viewer; otherwise, <c>false</c>.</value>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            get
            {
                // Always true, and the setter discards any value.
                return true;
            }
            set
            {
                // Do nothing since the report is always cacheable.
            }
        }


        /// <summary>
        /// This property indicates whether this instance shares database login
        /// information with other instances.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual bool ShareDBLogonInfo
        {
            get
            {
                // Always false, so no logon information is shared between instances.
                return false;
            }
            set
            {
                // Do nothing since the report doesn't have any database logons.
            }
        }


        /// <summary>
        /// This property determines how long the object should be cached for, before it is considered to be invalid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual TimeSpan CacheTimeOut
        {
            get
            {
                // Always the library default timeout, and assigned values are discarded.
                return CachedReportConstants.DEFAULT_TIMEOUT;
            }
            set
            {
                // Do nothing since this will always return the default timeout.
            }
        }


        /// <summary>
        /// This method returns a fresh instance of the <c>ReportDocument</c> class.
        /// </summary>
        /// <returns>The report document.</returns>
        public virtual ReportDocument CreateReport()
        {

                // A new ReportD9 is made on every call, so callers never share one document. It
                // takes this component's Site.
                ReportD9 rpt = new ReportD9();
            rpt.Site = this.Site;
                return rpt;

        }


        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Returns null for every request, and no request-specific key is built here.
            string key = null;
            
            return key;
        }
    }
}
