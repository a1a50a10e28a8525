using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using CrystalDecisions.Shared;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for CachedReport45621.
	/// </summary> 
	[ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedReport45621 : System.ComponentModel.Component, ICachedReport
	{
		public CachedReport45621()
		{}
		
		/// <summary>
		/// The getters return fixed values and the setters discard assignments, so these settings
		/// cannot be changed at run time.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			get	{return true;}
			set	{}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			// Database logon information is never shared between cached copies of this report.
			get	{return false;}
			set	{}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// The timeout comes from CachedReportConstants.DEFAULT_TIMEOUT rather than from
			// anything set on this component.
			get	{return CachedReportConstants.DEFAULT_TIMEOUT;}
			set {}
		}

		/// <summary>
		/// Each call builds a new Report45621 and hands it this component's Site, so the report
		/// joins the same container.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			Report45621 rpt = new Report45621();
			rpt.Site = this.Site;
			return rpt;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			//In most cases the default caching key based on the ReportSource properties,
			//the prompted parameters, and the logon information is enough for the ReportSource
			//object to decide if a cached copy can be used.
			//However, in some cases you may need more control over the cache key.  For example,
			//when the report uses parameter fields to filter records, those parameter fields
			//are used in the default cache key.  However, if the parameter fields are only used
			//for display in the report, you might want to generate a cache key not based on
			//the parameter fields but rather on the data filter.  In that case,
			//you would create a more specialized string based on the data filter and return it
			//as the cache key.
			string cacheKey = null;
			// A null key leaves caching to the default key described above.
			return cacheKey;
		}
	}
}
