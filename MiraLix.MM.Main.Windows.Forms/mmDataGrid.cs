using System;
using System.ComponentModel;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms {

	// Event raised when the current selected row changes
	public delegate void mmDataGridRowChangedDelegate(object sender, mmDataGridRowChangedEventArgs e);

	// Event raised when the current selected row count changes
	public delegate void mmSelectedRowCountChangeDelegate(object sender, mmSelectedRowCountChangeEventArgs e);

	// DataGrid class
	[ToolboxBitmap(typeof(System.Windows.Forms.DataGrid))]
	public class mmDataGrid : System.Windows.Forms.DataGrid, ImmBindingDataGrid, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable, System.ComponentModel.ISupportInitialize {

		#region private member variables

		private bool _addRowsWithDownArrow = true;
		private bool _autoResizeColumns = true;
		private bool _multiSelect = true;
		private bool _selectRowOnCellClick = false;
		protected int[] OriginalColumnWidths;
		private DataGridColumnStyle _resizeColumn = null;
		private bool _autoSetEnabled = true;
		private Guid _controlID = Guid.Empty;
		#region Named Event Fields

		// RowChanged Event
		private mmDataGridRowChangedDelegate RowChangedEvent;

		// SelectedRowCountChanged Event
		private mmSelectedRowCountChangeDelegate SelectedRowCountChangedEvent;

		#endregion

		#region ImmUISecurity Fields

		// Current security access level
		private mmSecurityAccessLevel _accessLevel;
		
		// Security setup mode icon
		protected mmSecuritySetupIcon SecuritySetupIcon = null;

		// Indicates that the control is displaying its security setup icon
		private bool _securitySetup = false;

		#endregion

		#region ImmBinding Fields

		// BindingSourceMember
		private string _bindingSourceMember;

		// Event fired when control needs to be bound
		private mmBindDataDelegate BindDataEvent;

		// BindingFlag
		private bool _bindingFlag = true;

		// Business class to bind the control to
		private string _bindingSource;

		#endregion

		#region ImmLocalizeText Fields

		// OriginalText
		private string _originalText = null;

		// Hashtable of column styles and header text field
		protected Hashtable OriginalTextValues = new Hashtable();

		#endregion

		#region ImmLocalizeToolTip Fields

		// OriginalToolTipText
		private string _originalToolTipText = null;

		// ToolTipText
		private string _toolTipText = null;

		#endregion

		#region ImmLocalizeable Fields

		// CurrentLanguage
		private object _currentLanguage = null;

		// Localize
		private bool _localize = true;

		#endregion

		#endregion

		#region public properties

		// AddRowsWithDownArrow property
		[Browsable(true),
		Category("Behavior"),
		Description("Specifies if the user is allowed to enter new rows in the DataGrid by pressing the down arrow key"),
		DefaultValue(true)]
		public bool AddRowsWithDownArrow {
			get {return _addRowsWithDownArrow;}
			set {_addRowsWithDownArrow = value;}
		}

		// AutoResizeColumns property
		[Browsable(true),
		Category("Behavior"),
		Description("Specifies if columns should be automatically resized with the DataGrid"),
		DefaultValue(true)]
		public bool AutoResizeColumns {
			get {return _autoResizeColumns;}
			set {_autoResizeColumns = value;}
		}

		// MultiSelect property
		[Browsable(true),
		Category("Behavior"),
		Description("Specifies if the user can select multiple rows"),
		DefaultValue(true)]
		public bool MultiSelect {
			get {return _multiSelect;}
			set {_multiSelect = value;}
		}

		// ResizeColumn property
		[Browsable(true),
		Category("Behavior"),
		Description("Single column to be resized with the DataGrid"),
		DefaultValue(null)]
		public DataGridColumnStyle ResizeColumn {
			get {return _resizeColumn;}
			set {_resizeColumn = value;}
		}

		// SelectRowOnCellClick property
		[Browsable(true),
		Category("Behavior"),
		Description("Specifies if the entire row is selected when an individual cell is clicked"),
		DefaultValue(false)]
		public bool SelectRowOnCellClick {
			get {return _selectRowOnCellClick;}
			set {_selectRowOnCellClick = value;}
		}

		#endregion

		#region protected member variables

		protected DateTime dateTime = DateTime.Now;
		protected bool ResizeColumnsOnPaint = true;
		protected int OriginalColumnWidthTotal = 0;
		public ArrayList SelectedRows = new ArrayList();  // ArrayList of selected rows for MultiSelect property set to true
		public int LastRow = 0;  // Used for indicating row that was just un-selected
		protected int OldSelectedRow = 0;  // Used for indicating row that was originally selected
		protected bool Navigating = false;

		#endregion

		#region constructors

		/// <summary>
		/// The default constructor
		/// </summary>
		public mmDataGrid() { 

			// Set up event forwarder
			RowChanged += new mmDataGridRowChangedDelegate(RowChangedHandler);

			// This call is required by the designer.
			InitializeComponent();

			// Implement localization
			if (mmAppBase.IsRunning && mmAppBase.Localize) {
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}

		}

		#endregion

		#region public events

		// RowChanged event
		[Description("Event fired when navigating to a different row in the DataGrid")]
		public event mmDataGridRowChangedDelegate RowChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { RowChangedEvent = (mmDataGridRowChangedDelegate) Delegate.Combine(RowChangedEvent, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { RowChangedEvent = (mmDataGridRowChangedDelegate) Delegate.Remove(RowChangedEvent, value); }
		}
		
		// OnRowChanged event
		public virtual void OnRowChanged(mmDataGridRowChangedEventArgs e) {
			if (RowChangedEvent != null) 
				RowChangedEvent(this, e);
		}

		#endregion

		#region DataGrid methods

		// Resizes grid columns on resizing the DataGrid
		protected override void OnResize(System.EventArgs e) {
			base.OnResize(e);
			if (AutoResizeColumns) 
				ResizeColumns();
		}

		// SelectedRowCountChanged event
		public event mmSelectedRowCountChangeDelegate SelectedRowCountChanged {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { SelectedRowCountChangedEvent = (mmSelectedRowCountChangeDelegate) Delegate.Combine(SelectedRowCountChangedEvent, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { SelectedRowCountChangedEvent = (mmSelectedRowCountChangeDelegate) Delegate.Remove(SelectedRowCountChangedEvent, value); }
		}

		public virtual void OnSelectedRowCountChanged() {
			if (SelectedRowCountChangedEvent != null) 
				SelectedRowCountChangedEvent(this, new mmSelectedRowCountChangeEventArgs(SelectedRows.Count));
		}

		#endregion

		#region Windows Generated Code

		private void InitializeComponent() {
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion

		#region ImmUISecurity Members

		// AutoSetEnabled property
		[Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."),
		DefaultValue(true)]
		public virtual bool AutoSetEnabled {
			get {return _autoSetEnabled;}
			set {_autoSetEnabled = value;}
		}
		
		// SecuritySetupHandler method
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {

			// Toggle SecuritySetup property
			SecuritySetup = e.SetupFlag;

		}

		// AccessLevel property
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual mmSecurityAccessLevel AccessLevel {
			get { return _accessLevel; }
			set {
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		// ControlID property
		[
		Browsable(true),
		Category("Security"),
		Description("Unique security control ID."),
		DefaultValue(null),
		Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor),
		typeof(UITypeEditor))
		]
		public virtual Guid ControlID {
			get { return _controlID; }
			set {
				_controlID = value;
				RegisterSecurity();
			}
		}

		// SecuritySetup property
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual bool SecuritySetup {
			get { return _securitySetup; }
			set {
				_securitySetup = value;

				// Turn on SecuritySetupIcon
				if (value)
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				else
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
			}
		}

		// RegisterSecurity method
		public virtual void RegisterSecurity() {

			// Register the control as security controlled
			mmUISecurityStrategy.RegisterSecureControl(this);

		}

		#endregion

		#region methods

		// Resize columns method
		public void ResizeColumns() {

			// Returns before doing anything at design time, with no table style, or with no column
			// styles, because every step below indexes TableStyles[0].
			if (!(mmAppBase.IsRunning && TableStyles.Count > 0 && TableStyles[0].GridColumnStyles.Count > 0)) return;

			// Get number of grid columns
			int gridColumnCount = TableStyles[0].GridColumnStyles.Count;
			int oldPixelWidth = 0;

			// Calculate initial pixel width
			if (OriginalColumnWidths == null) {
				SaveColumnWidths();
				oldPixelWidth = OriginalColumnWidthTotal;
			} else {
				for (int i=0; i<gridColumnCount; i++) oldPixelWidth += TableStyles[0].GridColumnStyles[i].Width;
			}

			// Compute column width multiplier
			if (oldPixelWidth != 0) {

				// Get width of grid vertical scroll bar if it's visible
				int gridScrollBarWidth = 0;
				if (VertScrollBar.Visible) 
					gridScrollBarWidth = VertScrollBar.Width;

				// Get width of grid row header if it's visible
				int gridRowHeaderWidth = RowHeadersVisible ? RowHeaderWidth : 0;

				// Compute net width adjustment for the grid
				int gridWidth = this.Width - gridRowHeaderWidth - gridScrollBarWidth - 4;
				// xNet is negative when the grid has shrunk below the current column total, so
				// ResizeColumn.Width can be reduced by it.
				int xNet = gridWidth - oldPixelWidth;

				// Proportionately resize columns
				if (ResizeColumn == null || oldPixelWidth <= OriginalColumnWidthTotal) {

					// No resize columns specified by user
					int sumPixelWidth = 0;
					int newPixelWidth = 0;
					for (int i=0; i<gridColumnCount-1; i++ ) {
						// Each of the first n-1 columns keeps its share of the saved total, scaled
						// to the current grid width; integer division truncates. For example,
						// saved widths 100 and 300 (total 400) in a grid 800 wide give the first
						// column 100*800/400 = 200.
						newPixelWidth = OriginalColumnWidths[i]*gridWidth/OriginalColumnWidthTotal;
						TableStyles[0].GridColumnStyles[i].Width = newPixelWidth;
						sumPixelWidth += newPixelWidth;
					}
					// The last column takes whatever width is left, so truncation loss lands here
					// and the columns always add up exactly to gridWidth. In the example above the
					// last column gets 800 - 200 = 600.
					TableStyles[0].GridColumnStyles[gridColumnCount-1].Width = gridWidth - sumPixelWidth;

				} else {

					// Resize user-specified column
					ResizeColumn.Width += xNet;  // don't use ratio method

				}

			}

			// Display cell after resize (Mono's grid refuses a current cell before its window exists)
			if (CurrentRowIndex > -1 && IsHandleCreated) {
				if (SelectRowOnCellClick) {
					SelectRow(CurrentCell.RowNumber);   // select current row only
				} else {
					// Mono gives row 0 as current in an empty list, and lays out a row just added to
					// the list only when it paints it: until then there is no cell to edit there.
					try {
						BeginEdit(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber],CurrentCell.RowNumber);  // open editor to show cursor
					} catch (IndexOutOfRangeException) {
					}
				}
			}

		}

		// Set user access to full
		public virtual void SetAccessFull() {
			Enabled = true;
			Visible = true;
			ReadOnly = false;
		}

		// Set user access to none
		public virtual void SetAccessNone() {
			Visible = false;
		}

		// Set user access to readonly
		public virtual void SetAccessReadOnly() {
			Enabled = true;
			Visible = true;
			ReadOnly = true;
		}

		#endregion

		#region ImmBinding Members

		// BindingSourceMember property
		[
		Browsable(true),
		Category("Data"),
		Description("The source business object member to bind this control."),
		DefaultValue(""),
		]
		public virtual string BindingSourceMember {
			get { return _bindingSourceMember; }
			set {
				_bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}
		
		// BindingFlag property
		[Browsable(true),
		Category("Data"),
		Description("Specifies if the control is automatically bound."),
		DefaultValue(true)]
		public virtual bool BindingFlag {
			get {return _bindingFlag;}
			set {_bindingFlag = value;}
		}

		// BindData event
		public virtual event mmBindDataDelegate BindData {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { BindDataEvent = (mmBindDataDelegate) Delegate.Combine(BindDataEvent, value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { BindDataEvent = (mmBindDataDelegate) Delegate.Remove(BindDataEvent, value); }
		}
		
		// OnBindData method
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e) { 
			if (BindingFlag) {
				// -1 forces the next OnCurrentCellChanged to raise RowChanged, because
				// CurrentRowIndex is never -1 while a row is current.
				LastRow = -1;
				mmBindingStrategyDataGrid.BindData(this, bindingSource, e);
				// With down-arrow adding turned off, AllowNew on the bound view is cleared after
				// binding. This assumes the currency manager exists and its list is a DataView.
				if (!AddRowsWithDownArrow && DataSource != null) {
					CurrencyManager cm = GetCurrencyManager();
					((DataView) cm.List).AllowNew = false; // disable grid's new row capability
				}
				if (BindDataEvent != null) BindDataEvent(this, new mmBindDataEventArgs(bindingSource));
			}
		}
		
		// NavigateData method
		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition) {
			// The Navigating flag tells RowChangedHandler that the row change came from code; it
			// then moves the selection instead of calling the form back. The flag stays true if
			// NavigateData throws.
			Navigating = true;
			DataRowView drv = mmBindingStrategyDataGrid.NavigateData(bindingContext, this, bizObj, navPosition);
			Navigating = false;
			return drv;
		}

		// NavigateData method
		public virtual DataRowView NavigateData(mmNavigate navPosition) {
			return mmBindingStrategyDataGrid.NavigateData(this, navPosition);
		}

		// StateChangeHandler method
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) {
			mmUIHelper.StateChangeHandlerGrid(this, bizObj, e);
            // After a clear-for-new, LastRow is reset and RowChanged is raised with -1 as the
            // previous row, so handlers see it as a fresh row.
            if (e.State == mmBusinessState.ClearedForNew) {
                LastRow = -1;
                OnRowChanged(new mmDataGridRowChangedEventArgs(LastRow, CurrentRowIndex));
            }
		}

		// BindingSource property
		[Browsable(true),
		Category("Data"),
		Description("The name of the source business object class to bind this control."),
		DefaultValue(""),
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor),
		typeof(UITypeEditor))
		]
		public virtual string BindingSource {
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}


		#endregion

		#region ImmLocalizeText Members

		// OriginalText property
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual string OriginalText {
			get { return _originalText; }
			set { _originalText = value; }
		}

		// LocalizeText method
		public virtual void LocalizeText(object languagePK) {

			string originalText = null;

			foreach (DataGridTableStyle tableStyle in TableStyles) {
				foreach (DataGridColumnStyle columnStyle in tableStyle.GridColumnStyles) {
					// The first time a column is seen its untranslated header is recorded, so
					// later language switches always translate from the original and not from
					// earlier output.
					if (!OriginalTextValues.Contains(columnStyle)) {
						OriginalTextValues.Add(columnStyle, columnStyle.HeaderText);
						originalText = columnStyle.HeaderText;
					} else {
						originalText = (string) OriginalTextValues[columnStyle];
					}
					columnStyle.HeaderText = mmTextHelper.SetText(this, originalText, languagePK);
				}
			}

			// Toggling header visibility makes the grid redraw the translated header texts.
			ColumnHeadersVisible = false;
			ColumnHeadersVisible = true;				
		}

		// LocalizeText method
		public virtual void LocalizeText() {
			LocalizeText(CurrentLanguage);	
		}

		#endregion

		#region ImmLocalizeToolTip Members

		// OriginalToolTipText property
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual string OriginalToolTipText {
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		// ToolTipText property
		[
		Browsable(true),
		Category("Appearance"),
		Description("Tool tip text"),
		DefaultValue(null)
		]
		public virtual string ToolTipText {
			get { return _toolTipText; }
			set {
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		// LocalizeToolTipText method
		public virtual void LocalizeToolTipText(object languagePK) {
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}


		#endregion

		#region ImmLocalizeable Members

		// CurrentLanguage property
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)
		]
		public virtual object CurrentLanguage {
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		// Localize property
		[Browsable(true),
		Category("Appearance"),
		Description("Specifies if the control should be localized"),
		DefaultValue(true)]
		public virtual bool Localize {
			get {return _localize;}
			set {_localize = value;}
		}

		// LocalizeHandler method
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
			CurrentLanguage = e.CurrentLanguage;
			LocalizeText(CurrentLanguage);
			LocalizeToolTipText(CurrentLanguage);
		}

		// LocalizeSetupHandler method
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {

			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
				// The original headers are captured here only if no localization pass has run yet.
				if (OriginalTextValues.Count == 0) {
					foreach (DataGridTableStyle tableStyle in TableStyles) 
						foreach (DataGridColumnStyle columnStyle in tableStyle.GridColumnStyles) 
							if (!OriginalTextValues.Contains(columnStyle))
								OriginalTextValues.Add(columnStyle, columnStyle.HeaderText);
				}
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
				foreach (string text in OriginalTextValues.Values) 
					e.MessageManager.AddLocalizeSetupText(text);
			}
		}


		#endregion

		#region new methods

		// Handles the RowChanged event
		protected virtual void RowChangedHandler(object sender, mmDataGridRowChangedEventArgs e) {

			// For DataGrids in non-MultiSelect mode, save LastRow for MouseDown event handler
			if (!MultiSelect) OldSelectedRow = e.CurrentRow;

			// Check state for navigating
			if (Navigating) {

				// During navigation, a selection on the row being left moves to the new row. A row
				// that was not selected leaves the selection as it is.
				if (e.LastRow >= 0 && IsSelected(e.LastRow)) {
					UnSelectRow(e.LastRow);
					SelectRow(e.CurrentRow);
				}

			} else {  // Check for moving past last row

				// Get the parent business form
				mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
				
				// Verify the form is not null
				if (form != null) {
				
					// Verify form's nav control is this DataGrid instance
					if (form.NavControl == this) {
						// On a change made by the user, the form is told to update its navigation
						// state, but only when this grid is the form's nav control.
						form.NavigateData(mmNavigate.Update);
					}
				}
			}
		}

		// Saves current column widths in a private member array
		// Called from within ResizeColumns method
		protected virtual void SaveColumnWidths() {
			int gridColumnCount = TableStyles[0].GridColumnStyles.Count;
			OriginalColumnWidths = new int[gridColumnCount]; 
			for (int i=0; i<gridColumnCount; i++) {
				OriginalColumnWidths[i] = TableStyles[0].GridColumnStyles[i].Width;
				// OriginalColumnWidthTotal is not reset here. This method runs only while
				// OriginalColumnWidths is null, which a new data source resets with the total.
				OriginalColumnWidthTotal += OriginalColumnWidths[i];
			}
		}

		// Method for selecting rows with MultiSelect property
		public virtual void SelectRow(int rowNum) {
			Select(rowNum);
			// Select is called on every request, but a row enters SelectedRows only once, and the
			// count event fires only when the list actually changes.
			if (!SelectedRows.Contains(rowNum)) {
				SelectedRows.Add(rowNum);
				OnSelectedRowCountChanged();
			}
		}

		// Method for de-selecting rows in the DataGrid with MultiSelect property
		public virtual void UnSelectRow(int rowNum) {
			UnSelect(rowNum);
			if (SelectedRows.Contains(rowNum)) {
				SelectedRows.Remove(rowNum);
				OnSelectedRowCountChanged();
			}
		}

		// Overrides the OnCurrentCellChanged method so that we can raise the RowChanged event
		protected override void OnCurrentCellChanged(System.EventArgs e)
		{
			// Raise our event if the row has changed
			if (LastRow != CurrentRowIndex) {
				OnRowChanged(new mmDataGridRowChangedEventArgs(LastRow, CurrentRowIndex));
				LastRow = CurrentRowIndex;
			}

			// Invoke the OnCurrentCellChange on base
			base.OnCurrentCellChanged(e);
		}

		// Overridden OnDataSourceChanged method
		protected override void OnDataSourceChanged(System.EventArgs e)
		{
			base.OnDataSourceChanged(e);
			// Sets the flag that makes the next paint refit the columns. The widths are saved again
			// from the column styles of the new source.
			ResizeColumnsOnPaint = true;	// Causes re-sizing of columns in the next OnPaint operation
			OriginalColumnWidths = null;
			OriginalColumnWidthTotal = 0;
			// Hooks the cell textboxes of the current column styles, once each.
			SetColumnStyleHandler();
		}

		// Overrides the OnMouseDown method to add support for row selection and security setup
		protected override void OnMouseDown(MouseEventArgs e)
		{
		
			// Get info to determine where the mouse was pressed
			DataGrid.HitTestInfo hti = HitTest(e.X,e.Y);
		
			// Raise DoubleClick for read-only grids or when SelectRowOnCellClick is enabled
			if (ReadOnly || SelectRowOnCellClick) {

				// Two mouse downs within the system double-click time raise DoubleClick
				// themselves, for grids whose cell clicks select the row or are read-only.
				DateTime newTime = DateTime.Now;
				if(newTime < dateTime.AddMilliseconds((double) SystemInformation.DoubleClickTime))
				{
					this.OnDoubleClick(new EventArgs());
				}
				dateTime = newTime;

			}

			// Figure out if we're in setup security mode
			if (mmAppDesktop.SecuritySetupMode) {
			
				// Double-check to see if we show the security setup form
				if (hti.Type == DataGrid.HitTestType.ColumnHeader) { 
					int colNum = hti.Column;
					// Only mmDataGridTextBoxColumn headers with a non-empty ControlID open the
					// security setup form. In setup mode the click is not passed to the base, so
					// the grid does not sort or select.
					if (TableStyles[0].GridColumnStyles[colNum] is mmDataGridTextBoxColumn) { 
						mmDataGridTextBoxColumn col = (mmDataGridTextBoxColumn) TableStyles[0].GridColumnStyles[colNum];
						if (col.ControlID != Guid.Empty) { 
							mmUISecurityStrategy.DisplaySecuritySetupForm(col);
						}
					}
				}

			} else {

				// See if MultiSelect mode is off
				if (!MultiSelect) {

					if (hti.Type == DataGrid.HitTestType.Cell) {  
						// Base handler will position current cell on clicked cell 
						// DataGrid.EndEdit method is fired, which handles validation and requerying
						if (OldSelectedRow > -1)
							UnSelectRow(OldSelectedRow);  // Re-select if row was marked for deselection in RowChanged event handler
						OldSelectedRow = -1;
						base.OnMouseDown(e);
					} else if (hti.Type == DataGrid.HitTestType.RowHeader) {  // Select rows on row header click
						// A row-header click without MultiSelect starts a new selection list. With
						// SHIFT held the base handling is skipped, so the base cannot extend the
						// selection, and only the current cell moves.
						SelectedRows.Clear();  // Re-initialize selected rows collection

						// Let base handle the click unless SHIFT is pressed
						if ((Control.ModifierKeys & Keys.Shift) == 0)
							base.OnMouseDown(e);  // base will update the current cell
						else
							CurrentCell = new DataGridCell(hti.Row,hti.Column);  // move the current cell
						SelectRow(hti.Row);  // perform the select operation
						OldSelectedRow = hti.Row;
					} else {
						base.OnMouseDown(e);  // perform base operations for anything else
					}
				
				} else {
					base.OnMouseDown(e);  // perform base operations in MultiSelect mode
				}

			}
		}

		// Overrides the OnMouseMove method to suppress left-button moves when MultiSelect is off
		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Left-button moves are swallowed when MultiSelect is off, so the base grid cannot
			// extend the selection by dragging.
			if (!(!MultiSelect && e.Button == MouseButtons.Left)) {  // Left behavior used for drag objects
				base.OnMouseMove(e);
			}
		}

		// Overrides the OnMouseUp method to add in support for de-selecting single rows
		// This method also provides row selection support for cell click
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);

			// Get info to determine where the mouse was clicked
			DataGrid.HitTestInfo hti = HitTest(e.X,e.Y);

			// Handle single cell click if SelectRowOnCellClick is enabled
			if (hti.Type == DataGrid.HitTestType.Cell) {
				if (SelectRowOnCellClick) {

					// Select entire row on cell click
					CurrentCell = new DataGridCell(hti.Row,hti.Column);
					// With SelectRowOnCellClick on, a cell click toggles the highlight on its row.
					// SelectedRows is brought in line with it in the code below.
					if (IsSelected(hti.Row)) {
						UnSelect(hti.Row);
					} else {
						Select(hti.Row);
					}

				} 
			} 

			// See if SHIFT is not held down
			if ((Control.ModifierKeys & Keys.Shift) == 0) {  

				// Synchronize the current row with the SelectedRows collection
				if (CurrentRowIndex > -1) {
					// Without SHIFT, the current row's entry in SelectedRows follows the grid's
					// own highlight state for that row.
					if (IsSelected(CurrentRowIndex)) {
						SelectRow(CurrentRowIndex);
					} else {
						UnSelectRow(CurrentRowIndex);
					}
				}

			} else {

				// Re-synch SelectedRows collection with actual selected rows (an unbound grid, or
				// one on no form, has no currency manager, and keeps its collection)
				CurrencyManager cMgr = GetCurrencyManager();
				if (cMgr != null) {
					SelectedRows.Clear();
					for (int i=0; i<cMgr.Count; i++) {
						if (IsSelected(i)) {
							SelectedRows.Add(i);
						}
					}
				}

			}
		}

		// Overrides the OnPaint event so that we can auto-size columns
		// Autosizing is done the first time the control is rendered only
		protected override void OnPaint(PaintEventArgs pe)
		{

			// Call the base OnPaint
			base.OnPaint(pe);

			// Verify that this is the first paint occurrance
			if (ResizeColumnsOnPaint) {
		
				// Resize the columns
				if (AutoResizeColumns) ResizeColumns();

				// The flag is cleared even when AutoResizeColumns is off, so later paints do not
				// resize.
				ResizeColumnsOnPaint = false;
					
			}
		
		}

		// Method used in mmDataGrid GridTextBox MouseDown event handler
		private void GridTextBox_MouseDown(object sender, MouseEventArgs e) {
			// This does not update dateTime, so the click time is taken from the last mouse down
			// on the grid itself.
			if (DateTime.Now < dateTime.AddMilliseconds((double) SystemInformation.DoubleClickTime))
			{
				this.OnDoubleClick(new EventArgs());
			}
		}
		
		// Determines when the grid text boxes were created
		protected virtual void SetColumnStyleHandler() {
			if (TableStyles.Count > 0) {
				for (int i = 0; i < TableStyles[0].GridColumnStyles.Count; i++) {
					DataGridTextBoxColumn col = TableStyles[0].GridColumnStyles[i] as DataGridTextBoxColumn;
					if (col != null) col.TextBox.MouseDown -= new MouseEventHandler(GridTextBox_MouseDown);
					if (col != null) col.TextBox.MouseDown += new MouseEventHandler(GridTextBox_MouseDown);
				}
			}
		}

		#endregion

		#region ISupportInitialize methods

		// BeginInit method
		public void BeginInit() {
		}

		// EndInit method
		public void EndInit() {
 
			// Localize text 
			if (mmAppBase.IsRunning) {
 				// Headers and tooltip are localized once initialization ends, and only at run
 				// time.
 				LocalizeText(CurrentLanguage);
				LocalizeToolTipText(CurrentLanguage);
			}

			base.EndInit();

		}

		#endregion

		#region clear selected rows

		// Clears the selected rows of the grid
		public virtual void ClearSelectedRows() {

			// De-select rows
			for (int i = SelectedRows.Count - 1; i >= 0; i--) {
				UnSelect((int)SelectedRows[i]);
				SelectedRows.Remove((int)SelectedRows[i]);
			}

			// Fire event
			OnSelectedRowCountChanged();
	
		}

		#endregion

		#region EndEdit

		// EndEdit method is needed to EndEdit on current cell before saving
		public virtual bool EndEdit() {
			// The base edit is committed first, then the DataRow of the current grid row is ended,
			// found through the grid's own list, so a sorted or filtered grid ends the right row
			// and an empty one none.
			// Mono's grid needs the column of the current cell (where null stands for it on .NET).
			bool result = TableStyles.Count > 0 && CurrentRowIndex >= 0
				&& base.EndEdit(TableStyles[0].GridColumnStyles[CurrentCell.ColumnNumber],CurrentRowIndex,false);

			// Handle late-binding datasets se we can cancel edit at a later time
			BindingManagerBase rows = null;
			DataSet ds = DataSource as DataSet;
			if (ds != null) {

				string tableName = null;
				string bindingSource = null;
				mmBusinessObject bizObj = (mmBusinessObject) mmAppDesktop.FormMgr.GetControlBizObj(this);
				if (bizObj != null) {
					mmBindingStrategyBase.GetBindingSource(bizObj, this.BindingSourceMember, out tableName, out bindingSource);
				}

				// See if we're using late-bound dataviews in the BindingSource
				if (!mmString.Empty(tableName)) {

					// Late-bound dataview code
					rows = BindingContext[ds, tableName];

				} else {

					// Standard typed dataset code
					rows = BindingContext[ds, ds.Tables[0].TableName];

				}

			} else {

				// Handle list binding sources
				DataView dataView = DataSource as DataView;
				if (dataView != null) {
					// Standard code 
					rows = BindingContext[dataView];
				}
			}
			if (rows != null && rows.Position >= 0) ((DataRowView) rows.Current).Row.EndEdit();

			return result;

		}
		#endregion

		#region GetCurrencyManager
		
		// Gets the BindingContext currency manager for this grid's DataSource
		public virtual CurrencyManager GetCurrencyManager() {

			// Off a business form the grid's own binding context serves. Returns null when the
			// grid is unbound or sits on no form at all. Callers that cast cm.List depend on one.
			CurrencyManager cMgr = null;

			// Get form
			mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
			if (form != null) {

				// Get currency manager
				cMgr = (CurrencyManager) form.BindingContext[DataSource, DataMember];

			} else if (BindingContext != null && DataSource != null) {
				cMgr = (CurrencyManager) BindingContext[DataSource, DataMember];
			}

			return cMgr;

		}

		#endregion

		#region GetCurrentRow methods
		
		// Gets the current DataRow from the BindingContext
		public virtual DataRowView GetCurrentRow(string tableName, out mmBusinessObject bizObj) {

			DataRowView drv = null;
			bizObj = null;

			// Get form
			mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
			if (form != null) {

				// Get the business object bound to this grid
				mmBaseBusinessObject bo = form.GetBizObj(BindingSource);

				// Check the business object type
				if (bo is mmBusinessObject) {
	
					// Set the out parameter
					bizObj = (mmBusinessObject) bo;

					// Get data set
					DataSet ds = bizObj.GetCurrentDataSet();

					// Get DataView
					if (ds != null) {

						string bindingSource = null;

						// If tableName = null, use BindingSourceMember property
						if (mmString.Empty(tableName)) {
							mmBindingStrategyBase.GetBindingSource(bizObj, this.BindingSourceMember, out tableName, out bindingSource);
						}
						
						// Handle late-bound dataviews
						if (!mmString.Empty(bindingSource)) {

							mmDataSet set = ds as mmDataSet;
							if (set != null) {
								drv = (DataRowView) form.BindingContext[set.GetDataView(bindingSource, tableName)].Current;
							}
							
						} else {  // Handles multi-table typed datasets

							// The count is checked first because Current throws on an empty list.
							if (form.BindingContext[ds, tableName].Count > 0)
								drv = (DataRowView) form.BindingContext[ds, tableName].Current;

						}

					}

				}

			}

			// Return the row
			return drv;

		}

		// Gets the current DataRow from the BindingContext
		public virtual DataRowView GetCurrentRow(out mmBusinessObject bizObj) {
			return GetCurrentRow(null, out bizObj);
		}

		// Gets the current DataRow from the BindingContext
		public virtual DataRowView GetCurrentRow() {
			mmBusinessObject bizObj;
			return GetCurrentRow(null, out bizObj);
		}

		#endregion

		#region GetCurrentRowPK methods

		// Returns PK of current row
		public virtual object GetCurrentRowPK() {
			mmBusinessObject bizObj;
			object pk = null;
			DataRowView drv = GetCurrentRow(out bizObj);
			if (drv != null) {
				// bizObj is only guaranteed set when drv is non-null, which is why it is used only
				// inside this check.
				pk = drv[bizObj.PrimaryKey];
			}
			return pk;
		}

		// Returns PK of current row
		public virtual object[] GetCurrentRowPKs() {
			mmBusinessObject bizObj;
			object[] pks = null;
			DataRowView drv = GetCurrentRow(out bizObj);
			if (drv != null) {
				pks = new object[bizObj.PrimaryKeys.Length];
				for (int i=0; i<bizObj.PrimaryKeys.Length; i++) {
					pks[i] = drv[bizObj.PrimaryKeys[i]];
				}
			}
			return pks;
		}

		#endregion

		#region GetSelectRow methods

		// Gets the selected rows
		public virtual DataSet GetSelectedRows() {

			// Create a dataset
			DataSet ds = mmAppBase.Factory.CreateDataSet();

			// Get the binding context
			CurrencyManager cMgrs = GetCurrencyManager();

			// Get a data view
			DataView dataView = (DataView) cMgrs.List;

			// Clone the data table from the data view
			DataTable dataTable = dataView.Table.Clone();
			ds.Tables.Add(dataTable);

			// Copy rows to new data table
			for (int i=0; i<SelectedRows.Count; i++) {
				ds.Tables[0].ImportRow(dataView[(int) SelectedRows[i]].Row);
			}
		
			return ds;

		}
		
		#endregion

	}
}
