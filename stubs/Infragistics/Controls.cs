// Stand-in for Infragistics: the other controls the wrappers derive from, each on the plain
// Windows Forms control closest to it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	public class UltraButton : Button
	{
	}

	public class UltraDropDownButton : Button
	{
	}

	public class UltraLabel : Label
	{
	}

	public class UltraGroupBox : GroupBox
	{
	}

	public class UltraExpandableGroupBox : GroupBox
	{
	}
}

namespace Infragistics.Win.Misc.CommonControls
{
	/// <summary>Shows an animation, such as an animated picture.</summary>
	public class AnimationControl : PictureBox
	{
	}
}

namespace Infragistics.Win.UltraWinSchedule
{
	public class UltraCalendarCombo : DateTimePicker
	{
	}

	public class UltraDayView : MonthCalendar
	{
	}

	public class UltraWeekView : MonthCalendar
	{
	}

	public class UltraMonthViewSingle : MonthCalendar
	{
	}

	public class UltraMonthViewMulti : MonthCalendar
	{
	}
}

namespace Infragistics.Win.UltraWinChart
{
	public class UltraChart : Control
	{
	}
}

namespace Infragistics.Win.UltraWinExplorerBar
{
	/// <summary>Groups of items; the texts are kept for the wrapper to translate.</summary>
	public class UltraExplorerBar : Panel, ISupportInitialize
	{
		private readonly List<UltraExplorerBarGroup> groups = new List<UltraExplorerBarGroup>();

		public List<UltraExplorerBarGroup> Groups { get { return groups; } }

		// Nothing waits for the end of initialization.
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class UltraExplorerBarGroup
	{
		private readonly List<UltraExplorerBarItem> items = new List<UltraExplorerBarItem>();

		public string Text { get; set; }
		public List<UltraExplorerBarItem> Items { get { return items; } }
	}

	public class UltraExplorerBarItem
	{
		public string Text { get; set; }
	}
}

namespace Infragistics.Win.UltraWinListBar
{
	/// <summary>Groups of items; the texts are kept for the wrapper to translate.</summary>
	public class UltraListBar : Panel
	{
		private readonly List<Group> groups = new List<Group>();

		public List<Group> Groups { get { return groups; } }
	}

	public class Group
	{
		private readonly List<Item> items = new List<Item>();

		public string Text { get; set; }
		public List<Item> Items { get { return items; } }
	}

	public class Item
	{
		public string Text { get; set; }
	}
}

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>A status bar showing its Text.</summary>
	public class UltraStatusBar : StatusBar
	{
	}
}

namespace Infragistics.Win.UltraWinTree
{
	public class UltraTree : TreeView
	{
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	public class UltraCombo : ComboBox
	{
	}
}
