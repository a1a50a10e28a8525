// Stand-in for Infragistics (Infragistics.Win.UltraWinTabControl): tab controls on a TabControl.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	public delegate void SelectedTabChangedEventHandler(object sender, SelectedTabChangedEventArgs e);

	public class SelectedTabChangedEventArgs : EventArgs
	{
	}

	/// <summary>The page of controls a tab shows.</summary>
	public class UltraTabPageControl : TabPage
	{
	}

	/// <summary>
	/// The page for controls shown on every tab. The tab control keeps it out of its tabs; the
	/// program puts no controls on it.
	/// </summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}

	/// <summary>A tab; its text and tooltip are those of its page.</summary>
	public class UltraTab
	{
		private UltraTabPageControl tabPage;
		private string text = "";
		private string toolTipText = "";

		public UltraTabPageControl TabPage
		{
			get { return tabPage; }
			set
			{
				tabPage = value;
				if (value != null)
				{
					value.Text = text;
					value.ToolTipText = toolTipText;
				}
			}
		}

		public string Text
		{
			get { return text; }
			set { text = value; if (tabPage != null) tabPage.Text = value; }
		}

		public string ToolTipText
		{
			get { return toolTipText; }
			set { toolTipText = value; if (tabPage != null) tabPage.ToolTipText = value; }
		}
	}

	public class UltraTabsCollection : IEnumerable
	{
		private readonly TabControl owner;
		private readonly List<UltraTab> tabs = new List<UltraTab>();

		internal UltraTabsCollection(TabControl owner)
		{
			this.owner = owner;
		}

		public UltraTab this[int index] { get { return tabs[index]; } }

		/// <summary>Adds tabs after those there; their pages (made for a tab without one) follow in the same order.</summary>
		public void AddRange(UltraTab[] range)
		{
			foreach (UltraTab tab in range)
			{
				if (tab.TabPage == null)
					tab.TabPage = new UltraTabPageControl();
				tabs.Add(tab);
				owner.TabPages.Remove(tab.TabPage);
				owner.TabPages.Add(tab.TabPage);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return tabs.GetEnumerator();
		}
	}

	public class UltraTabControl : TabControl, ISupportInitialize
	{
		public UltraTabControl()
		{
			Tabs = new UltraTabsCollection(this);
		}

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabsCollection Tabs { get; private set; }
		public UltraTabSharedControlsPage SharedControlsPage { get; set; }

		public new UltraTab SelectedTab
		{
			get
			{
				foreach (UltraTab tab in Tabs)
				{
					if (tab.TabPage == base.SelectedTab)
						return tab;
				}
				return null;
			}
			set { base.SelectedTab = value == null ? null : value.TabPage; }
		}

		// Nothing waits for the end of initialization.
		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, new SelectedTabChangedEventArgs());
		}

		protected override Control.ControlCollection CreateControlsInstance()
		{
			return new PageCollection(this);
		}

		/// <summary>Takes tab pages, as a TabControl does, and lets the shared controls page pass.</summary>
		private class PageCollection : TabControl.ControlCollection
		{
			public PageCollection(TabControl owner) : base(owner)
			{
			}

			public override void Add(Control value)
			{
				if (!(value is UltraTabSharedControlsPage))
					base.Add(value);
			}
		}
	}

	public class UltraTabStripControl : UltraTabControl
	{
	}
}
