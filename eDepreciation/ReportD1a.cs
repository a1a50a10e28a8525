/*
 * Wraps a Crystal Reports report loaded from the resource named "ReportD1a.rpt" and exposes its
 * sections by position, together with a component that builds new copies of the report for a
 * report cache. ReportD1a fixes the resource name and maps each named section property to a fixed
 * index in ReportDefinition.Sections, so those properties rely on the report file keeping its
 * section order. CachedReportD1a implements ICachedReport. It reports itself as cacheable with the
 * default timeout and declines shared database logon info, and CreateReport hands back a new
 * ReportD1a each time it is called.
 */
using System;
using CrystalDecisions.CrystalReports.Engine;
using System.ComponentModel;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;
using System.Drawing.Design;

namespace ALVERO.Briravel
{
	/// <summary>
	/// Summary description for ReportD1a.
	/// </summary>
	/// 
	
	public class ReportD1a : ReportClass
	{
		public ReportD1a() : base()
		{
		}
		
		/// <summary>
		/// The setter discards any value, so the resource name stays "ReportD1a.rpt" whatever a
		/// caller or designer assigns.
		/// </summary>
		public override string ResourceName
		{
			get
			{
				return "ReportD1a.rpt";
			}
			set
			{
				// do nothing...  shouldn't be able to set this
			}
		}
		
		/// <summary>
		/// Each section property reads ReportDefinition.Sections by a hard-coded position: report
		/// header 0, page header 1, group headers 2 to 4, details 5, group footers 6 to 8 in
		/// reverse group order, then report footer 9. Adding, removing or reordering sections in
		/// the report file shifts every name below.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sReportHeader
		{
			get
			{
				return this.ReportDefinition.Sections[0];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sPageHeader
		{
			get
			{
				return this.ReportDefinition.Sections[1];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupHeader1
		{
			get
			{
				return this.ReportDefinition.Sections[2];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupHeader2
		{
			get
			{
				return this.ReportDefinition.Sections[3];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupHeader3
		{
			get
			{
				return this.ReportDefinition.Sections[4];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sDetails
		{
			get
			{
				return this.ReportDefinition.Sections[5];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupFooter3
		{
			get
			{
				return this.ReportDefinition.Sections[6];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupFooter2
		{
			get
			{
				return this.ReportDefinition.Sections[7];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sGroupFooter1
		{
			get
			{
				return this.ReportDefinition.Sections[8];
			}
		}
			
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sReportFooter
		{
			get
			{
				return this.ReportDefinition.Sections[9];
			}
		}
			
		/// <summary>
		/// The page footer sits last at index 10, after the report footer, so the property order
		/// here does not follow the printed page order.
		/// </summary>
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)] 
		public Section sPageFooter
		{
			get
			{
				return this.ReportDefinition.Sections[10];
			}
		}
	}
	
	[System.Drawing.ToolboxBitmapAttribute(typeof(ExportOptions), "report.bmp")]
	public class CachedReportD1a : Component, ICachedReport
	{	
		public CachedReportD1a()
		{
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool IsCacheable
		{
			get
			{
				return true;
			}
			// The setters of IsCacheable, ShareDBLogonInfo and CacheTimeOut ignore their values,
			// so the cache always sees true, false and the default timeout.
			set
			{}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool ShareDBLogonInfo
		{
			get
			{
				return false;
			}
			set
			{}
		}
		
		[Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual TimeSpan CacheTimeOut
		{
			get
			{
				return CachedReportConstants.DEFAULT_TIMEOUT;
			}
			set
			{}
		}
		
		public virtual ReportDocument CreateReport()
		{			
			ReportD1a rptdoc = new ReportD1a();
			// Copying Site puts the new report in the same container site as this component.
			rptdoc.Site = this.Site;
			return rptdoc;
		}
		
		public virtual string GetCustomizedCacheKey(RequestContext request)
		{
			// This method returns a cache ID that will be used to do cache lookups.
			// Return null will cause default ID to be used.
			string key = null;
			return key;
		}
	}
}
