/*
 * Supplies the Crystal Reports cached-report settings for Report4562ii: the report is always
 * cacheable, never shares database logon information and uses the default timeout from
 * CachedReportConstants. Each property setter discards its value, so these settings cannot be
 * changed. Each call to CreateReport builds a new Report4562ii.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for CachedReport4562ii.
	/// </summary>
	[ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
	public class CachedReport4562ii : System.ComponentModel.Component, ICachedReport
	{
		public CachedReport4562ii() 
			: base()
		{
		}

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
				// Do nothing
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
				// Do nothing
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
				// Do nothing
			}
		}

		public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport() 
		{
			Report4562ii rpt = new Report4562ii();
			// Gives the new report this component's Site, so it shares the same site as the
			// component that created it.
			rpt.Site = this.Site;
			return rpt;
		}

		public virtual string GetCustomizedCacheKey(RequestContext request) 
		{
			// Always null, so no customized cache key is given for any request.
			string key = null;

			return key;
		}
	}
}
