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
	/// Summary description for CachedReportD1.
	/// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedReportD1 : System.ComponentModel.Component, ICachedReport
	{
		public CachedReportD1()
		{}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool IsCacheable
		{
			// The report is always cacheable, and values assigned here are dropped.
			get	{return true;}
			set	{}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool ShareDBLogonInfo
		{
			// Logon information is never shared among cached copies, and the setter ignores input.
			get	{return false;}
			set	{}
		}
		
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			// This timeout is fixed to the shared default constant, so assigning a new span has no
			// effect.
			get	{return CachedReportConstants.DEFAULT_TIMEOUT;}
			set {}
		}

		/// <summary>
		/// Every call yields a fresh ReportD1 carrying this component's Site, never a reused
		/// instance.
		/// </summary>
		public virtual ReportDocument CreateReport()
		{
			ReportD1 rpt = new ReportD1();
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
			// Null means the default cache key is used unchanged.
			return cacheKey;
		}
	}
}
