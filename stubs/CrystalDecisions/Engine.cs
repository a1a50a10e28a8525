// Stand-in for Crystal Reports (report engine): a report holds its data source and the text objects
// and sections the program addresses by name; there is no layout file behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>
	/// A report: the data handed to it and its definition (text objects and sections).
	/// </summary>
	public class ReportDocument : Component
	{
		private readonly ReportDefinition reportDefinition = new ReportDefinition();
		private DataView[] dataViews = new DataView[0];

		public ReportDefinition ReportDefinition
		{
			get {return reportDefinition;}
		}

		/// <summary>
		/// Binds every table of the DataSet; a null DataSet leaves the report without data.
		/// </summary>
		public void SetDataSource(DataSet dataSet)
		{
			dataViews = new DataView[dataSet == null ? 0 : dataSet.Tables.Count];
			for (int i = 0; i < dataViews.Length; i++)
			{
				dataViews[i] = dataSet.Tables[i].DefaultView;
			}
		}

		/// <summary>
		/// Binds the view itself, so its sort and filter carry into the report.
		/// </summary>
		public void SetDataSource(DataView dataView)
		{
			dataViews = dataView == null ? new DataView[0] : new DataView[] {dataView};
		}

		/// <summary>The bound data, one view per table, in table order.</summary>
		internal DataView[] DataViews
		{
			get {return dataViews;}
		}
	}

	/// <summary>
	/// Base of the typed report classes, which name their layout through ResourceName.
	/// </summary>
	public class ReportClass : ReportDocument
	{
		public virtual string ResourceName
		{
			get; set;
		}
	}

	public class ReportDefinition
	{
		private readonly ReportObjects reportObjects = new ReportObjects();
		private readonly Sections sections = new Sections();

		public ReportObjects ReportObjects
		{
			get {return reportObjects;}
		}

		public Sections Sections
		{
			get {return sections;}
		}
	}

	/// <summary>
	/// Items looked up by name; an unknown name makes a new item, kept in order of first use.
	/// </summary>
	public abstract class NamedItems<T> : IEnumerable<T>
	{
		private readonly Dictionary<string, T> byName = new Dictionary<string, T>();
		private readonly List<T> items = new List<T>();

		protected abstract T Create(string name);

		public T this[string name]
		{
			get
			{
				T item;
				if (!byName.TryGetValue(name, out item))
				{
					item = Create(name);
					byName.Add(name, item);
					items.Add(item);
				}
				return item;
			}
		}

		public IEnumerator<T> GetEnumerator()
		{
			return items.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	public class ReportObjects : NamedItems<ReportObject>
	{
		/// <summary>Every object the program names is a text object.</summary>
		protected override ReportObject Create(string name)
		{
			return new TextObject(name);
		}
	}

	public class Sections : NamedItems<Section>
	{
		protected override Section Create(string name)
		{
			return new Section(name);
		}

		/// <summary>
		/// The typed report classes read sections by position. With no layout behind them,
		/// position n is the section named "Section" + (n + 1), not one asked for by its own
		/// name such as "sDetails".
		/// </summary>
		public Section this[int index]
		{
			get {return this["Section" + (index + 1)];}
		}
	}

	public class ReportObject
	{
		internal ReportObject(string name)
		{
			Name = name;
		}

		public string Name
		{
			get; private set;
		}
	}

	public class TextObject : ReportObject
	{
		internal TextObject(string name) : base(name)
		{
		}

		public string Text
		{
			get; set;
		}
	}

	public class Section
	{
		private readonly SectionFormat sectionFormat = new SectionFormat();

		internal Section(string name)
		{
			Name = name;
		}

		public string Name
		{
			get; private set;
		}

		public SectionFormat SectionFormat
		{
			get {return sectionFormat;}
		}
	}

	public class SectionFormat
	{
		public bool EnableSuppress
		{
			get; set;
		}
	}
}
