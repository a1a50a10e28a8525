// Stand-in for Crystal Reports (report caching): the contract the program's cached report
// components implement.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
	public interface ICachedReport
	{
		bool IsCacheable {get; set;}
		bool ShareDBLogonInfo {get; set;}
		TimeSpan CacheTimeOut {get; set;}
		ReportDocument CreateReport();
		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		/// <summary>How long a cached report is kept when its component names no other time.</summary>
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromMinutes(10);
	}
}
