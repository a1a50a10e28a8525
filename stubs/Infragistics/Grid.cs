// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid): the grid, built on a DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
	public enum Activation { AllowEdit, NoEdit }
	public enum AllowAddNew { No }
	public enum AllowColMoving { NotAllowed }
	public enum AllowColSwapping { NotAllowed }
	public enum CellClickAction { Default, EditAndSelectText, RowSelect, CellSelect }
	public enum ColumnAutoSizeMode { AllRowsInBand }
	public enum ColumnStyle { Default, DropDownList }
	public enum HeaderClickAction { SortMulti }
	public enum PerformAutoSizeType { VisibleRows }
	public enum RowFilterAction { HideFilteredOutRows }
	public enum RowFilterMode { AllRowsInBand }
	public enum ScrollBounds { ScrollToFill }
	public enum ScrollStyle { Immediate }
	public enum SelectType { None, Single }
	public enum SortIndicator { Ascending }
	public enum SummaryDisplayAreas { None }
	public enum TabNavigation { NextControl }
	public enum ViewStyle { SingleBand }
	public enum ViewStyleBand { OutlookGroupBy }

	/// <summary>The last four of these land on the first visible cell of the row.</summary>
	public enum UltraGridAction
	{
		ExitEditMode, NextRow, PrevRow, FirstRowInBand, LastRowInBand, FirstRowInGrid, LastRowInGrid,
		NextRowCellByTab, PrevRowCellByTab, FirstRowFirstVisibleCell, LastRowFirstVisibleCell
	}

	public delegate void CellEventHandler(object sender, CellEventArgs e);
	public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);
	public delegate void AfterRowFilterChangedEventHandler(object sender, AfterRowFilterChangedEventArgs e);

	public class CellEventArgs : EventArgs
	{
		internal CellEventArgs(UltraGridCell cell)
		{
			Cell = cell;
		}

		public UltraGridCell Cell { get; private set; }
	}

	public class InitializeLayoutEventArgs : EventArgs
	{
		internal InitializeLayoutEventArgs(UltraGridLayout layout)
		{
			Layout = layout;
		}

		public UltraGridLayout Layout { get; private set; }
	}

	public class AfterRowFilterChangedEventArgs : EventArgs
	{
	}

	/// <summary>
	/// The grid: a panel holding a caption (the grid's Text) over a DataGridView. Band 0 of the
	/// layout describes the DataGridView's columns; the rows are the DataGridView's rows, which
	/// follow the order of the bound list.
	/// </summary>
	public class UltraGrid : Panel, ISupportInitialize
	{
		internal readonly DataGridView View = new DataGridView();
		private readonly Label caption = new Label();
		private readonly UltraGridLayout layout;
		private readonly RowsCollection rows;
		private bool hideNewColumns;
		private int activeRowIndex = -1;
		private CurrencyManager manager;

		public UltraGrid()
		{
			layout = new UltraGridLayout(this);
			rows = new RowsCollection(this);
			View.Dock = DockStyle.Fill;
			View.AllowUserToAddRows = false;
			View.AllowUserToDeleteRows = false;
			View.MultiSelect = false;
			caption.Dock = DockStyle.Top;
			caption.TextAlign = ContentAlignment.MiddleCenter;
			caption.Visible = false;
			Controls.Add(View);
			Controls.Add(caption);
			// The panel takes the focus only to hand it on to the DataGridView.
			SetStyle(ControlStyles.Selectable, true);
			View.CurrentCellChanged += View_CurrentCellChanged;
			View.DataBindingComplete += View_DataBindingComplete;
			View.EditingControlShowing += View_EditingControlShowing;
			// A value that a drop-down column does not list is shown as it is.
			View.DataError += delegate(object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			// The DataGridView covers the panel, so the grid paints when it does.
			View.Paint += delegate(object sender, PaintEventArgs e) { OnPaint(e); };
		}

		public event EventHandler AfterCellActivate;
		public event EventHandler AfterRowActivate;
		/// <summary>Never raised: the DataGridView offers no row filter to change.</summary>
		public event AfterRowFilterChangedEventHandler AfterRowFilterChanged;
		public event CellEventHandler CellListSelect;
		public event InitializeLayoutEventHandler InitializeLayout;

		public UltraGridLayout DisplayLayout { get { return layout; } }
		public RowsCollection Rows { get { return rows; } }

		public object DataSource
		{
			get { return View.DataSource; }
			set { SetDataBinding(value, null); }
		}

		public void SetDataBinding(object dataSource, string dataMember)
		{
			SetDataBinding(dataSource, dataMember, false);
		}

		/// <summary>
		/// Binds the grid; a data set with no member shows its first table. With hideNewColumns,
		/// columns that band 0 did not have before are hidden, if it had any.
		/// </summary>
		public void SetDataBinding(object dataSource, string dataMember, bool hideNewColumns)
		{
			DataSet ds = dataSource as DataSet;
			if (string.IsNullOrEmpty(dataMember) && ds != null && ds.Tables.Count > 0)
				dataMember = ds.Tables[0].TableName;
			this.hideNewColumns = hideNewColumns;
			activeRowIndex = -1;
			// Binding activates no row: the DataGridView's own choice of a first cell is undone
			// without raising the activation events.
			binding = true;
			View.DataSource = null;
			View.Columns.Clear();
			View.DataMember = "";
			// Mono clears DataMember when DataSource is set, so the member goes second.
			View.DataSource = dataSource;
			View.DataMember = dataMember ?? "";
			View.CurrentCell = null;
			binding = false;
			AttachColumns();
			if (dataSource != null && InitializeLayout != null)
				InitializeLayout(this, new InitializeLayoutEventArgs(layout));
		}

		public UltraGridRow ActiveRow
		{
			get { return View.CurrentCell == null ? null : rows[View.CurrentCell.RowIndex]; }
			set
			{
				// Activating a row raises AfterRowActivate, not AfterCellActivate.
				rowOnly = true;
				if (value == null)
					View.CurrentCell = null;
				else
					Activate(value.Index, View.CurrentCell == null ? -1 : View.CurrentCell.ColumnIndex);
				rowOnly = false;
			}
		}

		internal bool rowOnly;
		private bool binding;

		public UltraGridCell ActiveCell
		{
			get { return View.CurrentCell == null ? null : new UltraGridCell(this, View.CurrentCell); }
			set
			{
				if (value == null)
					View.CurrentCell = null;
				else
					value.Activate();
			}
		}

		public bool PerformAction(UltraGridAction action)
		{
			return PerformAction(action, false, false);
		}

		/// <summary>
		/// Leaves edit mode or moves the active row. The ...CellByTab and ...FirstVisibleCell
		/// actions land on the first visible cell, the others stay in the current column.
		/// Returns false when there is nowhere to move.
		/// </summary>
		public bool PerformAction(UltraGridAction action, bool shiftKeyDown, bool ctlKeyDown)
		{
			if (action == UltraGridAction.ExitEditMode)
				return View.EndEdit();
			DataGridViewCell current = View.CurrentCell;
			int row = current == null ? -1 : current.RowIndex;
			int target;
			switch (action)
			{
				case UltraGridAction.NextRow:
				case UltraGridAction.NextRowCellByTab:
					target = VisibleRow(row + 1, 1);
					break;
				case UltraGridAction.PrevRow:
				case UltraGridAction.PrevRowCellByTab:
					target = row < 0 ? -1 : VisibleRow(row - 1, -1);
					break;
				case UltraGridAction.FirstRowInBand:
				case UltraGridAction.FirstRowInGrid:
				case UltraGridAction.FirstRowFirstVisibleCell:
					target = VisibleRow(0, 1);
					break;
				default:
					target = VisibleRow(View.Rows.Count - 1, -1);
					break;
			}
			if (target < 0 || target == row)
				return false;
			bool firstCell = current == null || action >= UltraGridAction.NextRowCellByTab;
			Activate(target, firstCell ? -1 : current.ColumnIndex);
			return true;
		}

		public void BeginInit()
		{
			((ISupportInitialize)View).BeginInit();
		}

		public void EndInit()
		{
			((ISupportInitialize)View).EndInit();
		}

		internal CurrencyManager Manager
		{
			get { return (CurrencyManager)View.BindingContext[View.DataSource, View.DataMember]; }
		}

		/// <summary>Band 0's visible columns, in order.</summary>
		internal List<UltraGridColumn> VisibleColumns()
		{
			return layout.Bands[0].Columns.FindAll(c => !c.Hidden && c.Column != null);
		}

		/// <summary>Makes a cell current; a hidden column (or -1) gives way to the first visible one.</summary>
		internal void Activate(int rowIndex, int columnIndex)
		{
			if (columnIndex < 0 || !View.Columns[columnIndex].Visible)
			{
				columnIndex = -1;
				foreach (DataGridViewColumn column in View.Columns)
				{
					if (column.Visible)
					{
						columnIndex = column.Index;
						break;
					}
				}
			}
			if (columnIndex >= 0)
				View.CurrentCell = View.Rows[rowIndex].Cells[columnIndex];
		}

		/// <summary>The first visible row from index on, stepping by step; -1 if there is none.</summary>
		private int VisibleRow(int index, int step)
		{
			for (; index >= 0 && index < View.Rows.Count; index += step)
			{
				if (View.Rows[index].Visible)
					return index;
			}
			return -1;
		}

		/// <summary>
		/// Gives each DataGridView column its band 0 column, keeping the settings of a column with
		/// the same key from the designer or an earlier binding.
		/// </summary>
		private void AttachColumns()
		{
			ColumnsCollection columns = layout.Bands[0].Columns;
			if (View.Columns.Count == 0 || (columns.Count == View.Columns.Count && columns.TrueForAll(c => c.Column != null && c.Column.DataGridView == View)))
				return;
			List<UltraGridColumn> old = new List<UltraGridColumn>(columns);
			DataGridViewColumn[] shown = new DataGridViewColumn[View.Columns.Count];
			View.Columns.CopyTo(shown, 0);
			columns.Clear();
			foreach (DataGridViewColumn shownColumn in shown)
			{
				string key = shownColumn.DataPropertyName.Length > 0 ? shownColumn.DataPropertyName : shownColumn.Name;
				UltraGridColumn column = old.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
				if (column == null)
				{
					column = new UltraGridColumn(key);
					column.Hidden = hideNewColumns && old.Count > 0;
				}
				columns.Add(column);
				column.Attach(shownColumn);
			}
			ApplyOverride();
		}

		/// <summary>
		/// Editing, selection and row selectors follow the layout's override, over which band 0's
		/// own settings take precedence.
		/// </summary>
		internal void ApplyOverride()
		{
			UltraGridOverride general = layout.Override;
			UltraGridOverride own = layout.Bands.Count > 0 ? layout.Bands[0].Override : general;
			DefaultableBoolean update = own.AllowUpdate != DefaultableBoolean.Default ? own.AllowUpdate : general.AllowUpdate;
			CellClickAction click = own.CellClickAction != CellClickAction.Default ? own.CellClickAction : general.CellClickAction;
			DefaultableBoolean selectors = own.RowSelectors != DefaultableBoolean.Default ? own.RowSelectors : general.RowSelectors;
			View.ReadOnly = update == DefaultableBoolean.False || click == CellClickAction.RowSelect || click == CellClickAction.CellSelect;
			View.SelectionMode = click == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
			View.RowHeadersVisible = selectors != DefaultableBoolean.False;
			if (layout.Bands.Count > 0)
				layout.Bands[0].Columns.ForEach(c => c.Apply());
		}

		/// <summary>The caption shows the grid's Text, unless the layout hides it.</summary>
		internal void ShowCaption()
		{
			Appearance look = layout.CaptionAppearance;
			caption.Text = Text;
			caption.Visible = Text.Length > 0 && layout.CaptionVisible != DefaultableBoolean.False;
			caption.BackColor = look.BackColor.IsEmpty ? SystemColors.ActiveCaption : look.BackColor;
			caption.ForeColor = look.ForeColor.IsEmpty ? SystemColors.ActiveCaptionText : look.ForeColor;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			ShowCaption();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			View.Focus();
		}

		private void View_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			AttachColumns();
			CurrencyManager bound = View.DataSource == null || View.BindingContext == null ? null : Manager;
			if (bound != manager)
			{
				if (manager != null)
					manager.ListChanged -= Manager_ListChanged;
				manager = bound;
				if (manager != null)
					manager.ListChanged += Manager_ListChanged;
			}
		}

		/// <summary>
		/// Mono's DataView reports a row added through AddNew again when the row is committed, and
		/// Mono's DataGridView then shows it twice: the rows are laid anew from the list once the
		/// grid has finished with the change.
		/// </summary>
		private void Manager_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemAdded && IsHandleCreated)
				BeginInvoke((MethodInvoker)delegate
				{
					if (manager != null && View.Rows.Count > manager.Count)
						manager.Refresh();
				});
		}

		private void View_CurrentCellChanged(object sender, EventArgs e)
		{
			if (View.CurrentCell == null || binding)
				return;
			if (View.CurrentCell.RowIndex != activeRowIndex)
			{
				activeRowIndex = View.CurrentCell.RowIndex;
				if (AfterRowActivate != null)
					AfterRowActivate(this, EventArgs.Empty);
			}
			if (AfterCellActivate != null && !rowOnly)
				AfterCellActivate(this, EventArgs.Empty);
		}

		private void View_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			ComboBox list = e.Control as ComboBox;
			if (list != null)
			{
				list.SelectionChangeCommitted -= List_SelectionChangeCommitted;
				list.SelectionChangeCommitted += List_SelectionChangeCommitted;
			}
		}

		/// <summary>An item picked from a column's value list is committed and raises CellListSelect.</summary>
		private void List_SelectionChangeCommitted(object sender, EventArgs e)
		{
			UltraGridCell cell = ActiveCell;
			ValueList list = cell == null ? null : cell.ValueListResolved;
			if (list == null)
				return;
			list.SelectedItemIndex = ((ComboBox)sender).SelectedIndex;
			View.CommitEdit(DataGridViewDataErrorContexts.Commit);
			if (CellListSelect != null)
				CellListSelect(this, new CellEventArgs(cell));
		}
	}

	public class UltraGridLayout
	{
		private readonly UltraGrid grid;
		private DefaultableBoolean captionVisible;

		internal UltraGridLayout(UltraGrid grid)
		{
			this.grid = grid;
			Bands = new BandsCollection(grid);
			CaptionAppearance = new Appearance();
			CaptionAppearance.Changed += grid.ShowCaption;
			GroupByBox = new GroupByBox();
			Override = new UltraGridOverride();
			Override.Grid = grid;
			RowScrollRegions = new RowScrollRegion[] { new RowScrollRegion(grid) };
			ValueLists = new ValueListsCollection();
		}

		public BandsCollection Bands { get; private set; }

		/// <summary>Designer code adds its bands here.</summary>
		public BandsCollection BandsSerializer { get { return Bands; } }

		public Appearance CaptionAppearance { get; private set; }

		public DefaultableBoolean CaptionVisible
		{
			get { return captionVisible; }
			set { captionVisible = value; grid.ShowCaption(); }
		}

		public UltraGridOverride Override { get; private set; }
		public RowsCollection Rows { get { return grid.Rows; } }
		public RowScrollRegion[] RowScrollRegions { get; private set; }
		public ValueListsCollection ValueLists { get; private set; }

		public Appearance Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public GroupByBox GroupByBox { get; private set; }
		public int MaxColScrollRegions { get; set; }
		public int MaxRowScrollRegions { get; set; }
		public ScrollBounds ScrollBounds { get; set; }
		public ScrollStyle ScrollStyle { get; set; }
		public TabNavigation TabNavigation { get; set; }
		public bool UseFixedHeaders { get; set; }
		public ViewStyle ViewStyle { get; set; }
		public ViewStyleBand ViewStyleBand { get; set; }
	}

	public class GroupByBox
	{
		public Appearance Appearance { get; set; }
		public Appearance BandLabelAppearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool Hidden { get; set; }
		public Appearance PromptAppearance { get; set; }
	}

	/// <summary>Settings for the grid or a band. AllowUpdate, CellClickAction and RowSelectors reach the grid.</summary>
	public class UltraGridOverride
	{
		private DefaultableBoolean allowUpdate, rowSelectors;
		private CellClickAction cellClickAction;
		internal UltraGrid Grid;

		public DefaultableBoolean AllowUpdate
		{
			get { return allowUpdate; }
			set { allowUpdate = value; Changed(); }
		}

		public CellClickAction CellClickAction
		{
			get { return cellClickAction; }
			set { cellClickAction = value; Changed(); }
		}

		public DefaultableBoolean RowSelectors
		{
			get { return rowSelectors; }
			set { rowSelectors = value; Changed(); }
		}

		private void Changed()
		{
			if (Grid != null)
				Grid.ApplyOverride();
		}

		public Appearance ActiveCellAppearance { get; set; }
		public Appearance ActiveRowAppearance { get; set; }
		public AllowAddNew AllowAddNew { get; set; }
		public AllowColMoving AllowColMoving { get; set; }
		public AllowColSwapping AllowColSwapping { get; set; }
		public DefaultableBoolean AllowDelete { get; set; }
		public DefaultableBoolean AllowRowFiltering { get; set; }
		public UIElementBorderStyle BorderStyleCell { get; set; }
		public UIElementBorderStyle BorderStyleRow { get; set; }
		public Appearance CardAreaAppearance { get; set; }
		public Appearance CellAppearance { get; set; }
		public int CellPadding { get; set; }
		public ColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
		public Appearance GroupByRowAppearance { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public HeaderClickAction HeaderClickAction { get; set; }
		public HeaderStyle HeaderStyle { get; set; }
		public Appearance RowAppearance { get; set; }
		public RowFilterAction RowFilterAction { get; set; }
		public RowFilterMode RowFilterMode { get; set; }
		public SelectType SelectTypeCell { get; set; }
		public SelectType SelectTypeCol { get; set; }
		public SelectType SelectTypeRow { get; set; }
		public SummaryDisplayAreas SummaryDisplayArea { get; set; }
		public Appearance TemplateAddRowAppearance { get; set; }
	}

	public class BandsCollection : IEnumerable
	{
		private readonly UltraGrid grid;
		private readonly List<UltraGridBand> bands = new List<UltraGridBand>();

		internal BandsCollection(UltraGrid grid)
		{
			this.grid = grid;
		}

		public int Count { get { return bands.Count; } }

		/// <summary>Band 0 always exists: one without settings is made when first asked for.</summary>
		public UltraGridBand this[int index]
		{
			get
			{
				if (bands.Count == 0)
					Add(new UltraGridBand("", -1));
				return bands[index];
			}
		}

		public void Add(UltraGridBand band)
		{
			band.Grid = grid;
			band.Override.Grid = grid;
			bands.Add(band);
			grid.ApplyOverride();
		}

		public IEnumerator GetEnumerator()
		{
			return bands.GetEnumerator();
		}
	}

	public class UltraGridBand
	{
		internal UltraGrid Grid;

		public UltraGridBand(string key, int parentIndex)
		{
			Key = key;
			Columns = new ColumnsCollection();
			Override = new UltraGridOverride();
		}

		public string Key { get; private set; }
		public ColumnsCollection Columns { get; private set; }
		public UltraGridOverride Override { get; private set; }

		/// <summary>Adds a row to the bound list and makes it the active row (a row activation).</summary>
		public UltraGridRow AddNew()
		{
			CurrencyManager manager = Grid.Manager;
			Grid.rowOnly = true;
			manager.AddNew();
			Grid.rowOnly = false;
			Grid.ActiveRow = Grid.Rows[manager.Position];
			return Grid.ActiveRow;
		}
	}

	public class ColumnsCollection : List<UltraGridColumn>
	{
		/// <summary>The column with this key, in any case.</summary>
		public UltraGridColumn this[string key]
		{
			get
			{
				UltraGridColumn column = Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase));
				if (column == null)
					throw new ArgumentException("Key not found: " + key, "key");
				return column;
			}
		}

		public void AddRange(object[] columns)
		{
			foreach (UltraGridColumn column in columns)
				Add(column);
		}
	}

	public class ColumnHeader
	{
		private readonly UltraGridColumn column;
		private string caption;

		internal ColumnHeader(UltraGridColumn column)
		{
			this.column = column;
		}

		/// <summary>The header text; the column's key until set.</summary>
		public string Caption
		{
			get { return caption ?? column.Key; }
			set { caption = value; column.Apply(); }
		}

		public int VisiblePosition { get; set; }
	}

	/// <summary>
	/// A column of a band. Its settings go onto the DataGridView column it describes once the
	/// grid is bound.
	/// </summary>
	public class UltraGridColumn
	{
		private DataGridViewColumn column;
		private Appearance cellAppearance;
		private bool hidden;
		private Activation cellActivation;
		private ColumnStyle style;
		private ValueList valueList;
		private int width;

		public UltraGridColumn(string key)
		{
			Key = key;
			Header = new ColumnHeader(this);
			CellAppearance = new Appearance();
		}

		public UltraGridColumn(string key, int visiblePosition, object valueList, int sortedIndex, SortIndicator sortIndicator, bool hidden)
			: this(key)
		{
			Header.VisiblePosition = visiblePosition;
			this.hidden = hidden;
		}

		public string Key { get; private set; }
		public ColumnHeader Header { get; private set; }
		public ColumnAutoSizeMode AutoSizeMode { get; set; }

		public Appearance CellAppearance
		{
			get { return cellAppearance; }
			set { cellAppearance = value; value.Changed += Apply; Apply(); }
		}

		public bool Hidden
		{
			get { return hidden; }
			set { hidden = value; Apply(); }
		}

		public Activation CellActivation
		{
			get { return cellActivation; }
			set { cellActivation = value; Apply(); }
		}

		public ColumnStyle Style
		{
			get { return style; }
			set { style = value; Apply(); }
		}

		public ValueList ValueList
		{
			get { return valueList; }
			set { valueList = value; Apply(); }
		}

		public int Width
		{
			get { return column == null ? width : column.Width; }
			set { width = value; Apply(); }
		}

		public void ResetHidden()
		{
			Hidden = false;
		}

		public void PerformAutoResize(PerformAutoSizeType type, bool includeHeader)
		{
			if (column != null)
				column.DataGridView.AutoResizeColumn(column.Index, includeHeader ? DataGridViewAutoSizeColumnMode.DisplayedCells : DataGridViewAutoSizeColumnMode.DisplayedCellsExceptHeader);
		}

		internal DataGridViewColumn Column { get { return column; } }

		internal void Attach(DataGridViewColumn column)
		{
			this.column = column;
			Apply();
		}

		internal void Apply()
		{
			if (column == null)
				return;
			if (style == ColumnStyle.DropDownList && valueList != null)
				ShowList();
			column.HeaderText = Header.Caption;
			column.Visible = !hidden;
			if (cellActivation == Activation.NoEdit)
				column.ReadOnly = true;
			if (width > 0)
				column.Width = width;
			cellAppearance.ApplyTo(column.DefaultCellStyle);
		}

		/// <summary>
		/// A drop-down list column takes the place of the text column, bound to the same field. It
		/// lists the items' values (Mono's combo box cell ignores DisplayMember and ValueMember).
		/// </summary>
		private void ShowList()
		{
			DataGridViewComboBoxColumn list = column as DataGridViewComboBoxColumn;
			if (list == null)
			{
				list = new DataGridViewComboBoxColumn();
				list.Name = column.Name;
				list.DataPropertyName = column.DataPropertyName;
				DataGridView view = column.DataGridView;
				int index = column.Index;
				view.Columns.RemoveAt(index);
				view.Columns.Insert(index, list);
				column = list;
			}
			list.Items.Clear();
			list.Items.AddRange(valueList.ValueListItems.ConvertAll(item => item.DataValue).ToArray());
		}
	}

	public class RowsCollection : IEnumerable
	{
		private readonly UltraGrid grid;

		internal RowsCollection(UltraGrid grid)
		{
			this.grid = grid;
		}

		public int Count { get { return grid.View.Rows.Count; } }

		public int VisibleRowCount
		{
			get
			{
				int count = 0;
				foreach (DataGridViewRow row in grid.View.Rows)
				{
					if (row.Visible)
						count++;
				}
				return count;
			}
		}

		public UltraGridRow this[int index]
		{
			get { return new UltraGridRow(grid, grid.View.Rows[index]); }
		}

		/// <summary>The row showing item listIndex of the bound list: the rows keep the list's order.</summary>
		public UltraGridRow GetRowWithListIndex(int listIndex)
		{
			return listIndex >= 0 && listIndex < Count ? this[listIndex] : null;
		}

		public IEnumerator GetEnumerator()
		{
			for (int i = 0; i < Count; i++)
				yield return this[i];
		}
	}

	public class UltraGridRow
	{
		private readonly UltraGrid grid;
		private readonly DataGridViewRow row;

		internal UltraGridRow(UltraGrid grid, DataGridViewRow row)
		{
			this.grid = grid;
			this.row = row;
		}

		public int Index { get { return row.Index; } }

		/// <summary>The row's place among the visible rows; -1 when it is hidden.</summary>
		public int VisibleIndex
		{
			get
			{
				if (!row.Visible)
					return -1;
				int index = 0;
				for (int i = 0; i < row.Index; i++)
				{
					if (grid.View.Rows[i].Visible)
						index++;
				}
				return index;
			}
		}

		public CellsCollection Cells { get { return new CellsCollection(grid, row); } }

		/// <summary>Colours set here go onto the row's cells.</summary>
		public Appearance CellAppearance
		{
			get
			{
				Appearance appearance = new Appearance();
				appearance.Changed += delegate { appearance.ApplyTo(row.DefaultCellStyle); };
				return appearance;
			}
		}

		public void Activate()
		{
			grid.ActiveRow = this;
		}

		/// <summary>Commits the row's edits to its item in the bound list.</summary>
		public void Update()
		{
			grid.View.EndEdit();
			IEditableObject item = row.DataBoundItem as IEditableObject;
			if (item != null)
				item.EndEdit();
		}
	}

	public class CellsCollection
	{
		private readonly UltraGrid grid;
		private readonly DataGridViewRow row;

		internal CellsCollection(UltraGrid grid, DataGridViewRow row)
		{
			this.grid = grid;
			this.row = row;
		}

		public UltraGridCell this[int index]
		{
			get { return new UltraGridCell(grid, row.Cells[index]); }
		}

		public UltraGridCell this[string key]
		{
			get { return this[grid.DisplayLayout.Bands[0].Columns[key].Column.Index]; }
		}
	}

	public class UltraGridCell
	{
		private readonly UltraGrid grid;
		private readonly DataGridViewCell cell;

		internal UltraGridCell(UltraGrid grid, DataGridViewCell cell)
		{
			this.grid = grid;
			this.cell = cell;
		}

		public UltraGridRow Row { get { return new UltraGridRow(grid, cell.OwningRow); } }

		/// <summary>The value list of the cell's column.</summary>
		public ValueList ValueListResolved
		{
			get
			{
				UltraGridColumn column = grid.DisplayLayout.Bands[0].Columns.Find(c => c.Column == cell.OwningColumn);
				return column == null ? null : column.ValueList;
			}
		}

		/// <summary>
		/// A bound cell reads and writes the field of its row's item (DBNull for an empty field);
		/// an unbound one its own value.
		/// </summary>
		public object Value
		{
			get
			{
				PropertyDescriptor field = Field;
				return field == null ? cell.Value : field.GetValue(cell.OwningRow.DataBoundItem);
			}
			set
			{
				PropertyDescriptor field = Field;
				if (field == null)
					cell.Value = value;
				else
				{
					field.SetValue(cell.OwningRow.DataBoundItem, value);
					grid.View.InvalidateCell(cell);
				}
			}
		}

		/// <summary>The value as the grid shows it.</summary>
		public string Text { get { return Convert.ToString(cell.FormattedValue); } }

		public void Activate()
		{
			grid.Activate(cell.RowIndex, cell.ColumnIndex);
		}

		private PropertyDescriptor Field
		{
			get
			{
				object item = cell.OwningRow.DataBoundItem;
				string name = cell.OwningColumn.DataPropertyName;
				return item == null || name.Length == 0 ? null : TypeDescriptor.GetProperties(item)[name];
			}
		}
	}

	public class RowScrollRegion
	{
		private readonly UltraGrid grid;

		internal RowScrollRegion(UltraGrid grid)
		{
			this.grid = grid;
		}

		/// <summary>The row shown at the top.</summary>
		public UltraGridRow FirstRow
		{
			get { return grid.View.FirstDisplayedScrollingRowIndex < 0 ? null : grid.Rows[grid.View.FirstDisplayedScrollingRowIndex]; }
			set { grid.View.FirstDisplayedScrollingRowIndex = value.Index; }
		}
	}
}
