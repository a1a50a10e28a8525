// Stand-in for Infragistics (Infragistics.Win): appearances, the shared enums and value lists.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public enum Alpha { Opaque, Transparent }
	public enum DefaultableBoolean { Default, True, False }
	public enum GradientAlignment { Element }
	public enum GradientStyle { Elliptical, Horizontal, Vertical }
	public enum HeaderStyle { WindowsXPCommand }
	public enum TextTrimming { EllipsisCharacter }
	public enum UIElementBorderStyle { Dotted, Solid }

	/// <summary>
	/// Colours and styles of a grid element. Back and fore colour reach the element they belong
	/// to (cells, rows, the caption); the rest are kept as set.
	/// </summary>
	public class Appearance
	{
		private Color backColor, foreColor;

		/// <summary>Raised when the back or fore colour changes.</summary>
		internal event Action Changed;

		public Color BackColor
		{
			get { return backColor; }
			set { backColor = value; if (Changed != null) Changed(); }
		}

		public Color ForeColor
		{
			get { return foreColor; }
			set { foreColor = value; if (Changed != null) Changed(); }
		}

		public Color BackColor2 { get; set; }
		public GradientAlignment BackGradientAlignment { get; set; }
		public GradientStyle BackGradientStyle { get; set; }
		public Color BorderColor { get; set; }
		public string TextHAlignAsString { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public Alpha ThemedElementAlpha { get; set; }

		/// <summary>Copies the colours that were set onto a cell style.</summary>
		internal void ApplyTo(DataGridViewCellStyle style)
		{
			if (!backColor.IsEmpty) style.BackColor = backColor;
			if (!foreColor.IsEmpty) style.ForeColor = foreColor;
		}
	}

	public class ValueListItem
	{
		public ValueListItem(object dataValue, string displayText)
		{
			DataValue = dataValue;
			DisplayText = displayText;
		}

		public object DataValue { get; set; }
		public string DisplayText { get; set; }
	}

	public class ValueListItemsCollection : List<ValueListItem>
	{
	}

	/// <summary>
	/// A list of values a grid column offers in its drop-down. SelectedItemIndex is the item
	/// last picked from the list.
	/// </summary>
	public class ValueList
	{
		private readonly ValueListItemsCollection items = new ValueListItemsCollection();

		internal ValueList(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
		public ValueListItemsCollection ValueListItems { get { return items; } }
		public int SelectedItemIndex { get; internal set; }

		public object GetValue(int index)
		{
			return items[index].DataValue;
		}
	}

	public class ValueListsCollection
	{
		private readonly List<ValueList> lists = new List<ValueList>();

		public ValueList this[string key]
		{
			get { return lists.Find(l => string.Equals(l.Key, key, StringComparison.OrdinalIgnoreCase)); }
		}

		public ValueList Add(string key)
		{
			ValueList list = new ValueList(key);
			lists.Add(list);
			return list;
		}

		public void Clear()
		{
			lists.Clear();
		}
	}
}
