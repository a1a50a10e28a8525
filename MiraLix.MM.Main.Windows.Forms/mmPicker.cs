/*
 * A user control that joins a text box with a picker button and a clear button to look up a value
 * from a pick list. PerformSearch copies the control's settings into a fresh parameter object,
 * lets HookSetParameters and the SetParameters event adjust it, and runs the search through the
 * desktop factory. On a selection it writes the chosen row's display text into the text box and
 * the value into the bound business object, then raises ItemSelected. The TextValueChanged flag
 * carries typed-text state: TextChanged sets it, while SetText and some business state changes
 * clear it. Validating starts a search only while the flag is set. PositionButtons and SetWidth
 * keep the buttons and the overall width in step with the display settings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Provides PickList functionality.
	/// </summary>
	[DefaultEvent("ItemSelected")]
	public class mmPicker : System.Windows.Forms.UserControl, ImmBindingBase, ImmBindingListBase
	{
		#region Instance Variables and Objects
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// These are public fields, so outside code can reach the child controls directly as well
		/// as through the wrapper properties.
		/// </summary>
		public mmPickerButton btnPicker;
		public mmPickerButton btnClearEntry;
		public mmTextBox txtEntry;

		/// <summary>
		/// This is the pixel gap between the text box's right edge and the picker button.
		/// PositionButtons and SetWidth both read it.
		/// </summary>
		private int _buttonTextBoxMargin = 10;
		/// <summary>
		/// This is the pixel gap between the picker button and the clear button. It is only used
		/// when that button applies.
		/// </summary>
		private int _buttonMargin = 0;
		/// <summary>
		/// A new instance replaces this one on every PerformSearch, and SetText reads its
		/// PickListBusinessObject afterwards. SetText therefore relies on a search having run
		/// first.
		/// </summary>
		private mmPickListParameters _pickListParams;
		private CommandType _dataCommandType = CommandType.StoredProcedure;
		private bool _displayClearButton = true;
		private bool _displayTextBox = true;
		private bool _filterTextEntry = true;
		private mmGridColumnCollection _gridColumnDefinitions = new mmGridColumnCollection();
		private bool _gridMultiSelect = false;

		/// <summary>
		/// Set by every TextChanged of the text box, including changes made in code. It is cleared
		/// after SetText writes text, when Validating sees an empty box, and on the business states
		/// listed in txtEntry_StateChangeHandled.
		/// </summary>
		protected bool TextValueChanged = false;
		/// <summary>
		/// Captured when the text box gains focus and again after a successful SetText.
		/// </summary>
		protected string OriginalText;
		private string _bindingValueSource;
		private string _bindingValueSourceMember;
		private string _pickListDisplayMember;
		private string _pickListValueMember;
		private string _pickListSearchField;
		private string _databaseKey;
		private string _dataCommand;
		private string _dataCommandFilterParameterName;
		private mmGridColumnDefinition _gridDefaultSortColumn;
		private mmGridColumnDefinition _gridResizeColumn;
		private string pickListForm;
		private string _pickListFormCaption;
		private mmPickListFormDisplayMode _pickListFormDisplayMode = mmPickListFormDisplayMode.AutoFillOnSingleResult;
		private string _whereClause;


		#endregion

		#region mmPicker - Constructors
		public mmPicker()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
		}
		#endregion
	
		#region Windows Forms Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are only disposed on an explicit Dispose. A finalizer pass
			// (disposing false) leaves them alone.
			if( disposing == true && components != null )
			{
				components.Dispose();    
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Designer layout: the text box is 195 wide at the left, and the two 23-pixel buttons sit
		/// at 206 and 230, anchored right. The text box is anchored left and right, so it stretches
		/// when the control is resized.
		/// </summary>
		private void InitializeComponent() 
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mmPicker));
			this.txtEntry = new mmTextBox();
			this.btnPicker = new mmPickerButton();
			this.btnClearEntry = new mmPickerButton();
			this.SuspendLayout();
			//
			// txtEntry
			//
			this.txtEntry.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
			this.txtEntry.AutoSetEnabled = false;
			this.txtEntry.BindingSourceMember = null;
			this.txtEntry.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtEntry.Location = new System.Drawing.Point(0, 1);
			this.txtEntry.Name = "txtEntry";
			this.txtEntry.Size = new System.Drawing.Size(195, 20);
			this.txtEntry.TabIndex = 0;
			this.txtEntry.Enter += new System.EventHandler(this.txtEntry_Enter);
			this.txtEntry.StateChangeHandled += new mmBusinessStateChangeDelegate(this.txtEntry_StateChangeHandled);
			this.txtEntry.Validating += new System.ComponentModel.CancelEventHandler(this.txtEntry_Validating);
			this.txtEntry.TextChanged += new System.EventHandler(this.txtEntry_TextChanged);
			//
			// btnPicker
			//
			this.btnPicker.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnPicker.BindingSource = null;
			this.btnPicker.BindingSourceMember = null;
			this.btnPicker.ControlID = System.Guid.Empty;
			this.btnPicker.Image = (System.Drawing.Image)(resources.GetObject("btnPicker.Image"));
			this.btnPicker.Location = new System.Drawing.Point(206, 0);
			this.btnPicker.Name = "btnPicker";
			this.btnPicker.Size = new System.Drawing.Size(23, 23);
			this.btnPicker.TabIndex = 1;
			this.btnPicker.Click += new System.EventHandler(this.btnPicker_Click);
			//
			// btnClearEntry
			//
			this.btnClearEntry.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.btnClearEntry.BindingSource = null;
			this.btnClearEntry.BindingSourceMember = null;
			this.btnClearEntry.ControlID = System.Guid.Empty;
			this.btnClearEntry.Image = (System.Drawing.Image)(resources.GetObject("btnClearEntry.Image"));
			this.btnClearEntry.Location = new System.Drawing.Point(230, 0);
			this.btnClearEntry.Name = "btnClearEntry";
			this.btnClearEntry.Size = new System.Drawing.Size(23, 23);
			this.btnClearEntry.TabIndex = 2;
			this.btnClearEntry.Click += new System.EventHandler(this.btnClearEntry_Click);
			//
			// mmPicker
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtEntry);
			this.Controls.Add(this.btnClearEntry);
			this.Controls.Add(this.btnPicker);
			this.Name = "mmPicker";
			this.Size = new System.Drawing.Size(254, 25);
			this.ResumeLayout(false);
			this.PerformLayout();
				
		}

		/// <summary>
		/// Exposes the inner text box. Every member that uses txtEntry works on whatever instance
		/// the field currently holds.
		/// </summary>
		public mmTextBox TextBoxEntry
		{
			get
			{
				return txtEntry;
			}
			set
			{
				txtEntry = value;
			}
		}

		public mmPickerButton ButtonPicker
		{
			get
			{
				return btnPicker;
			}
			set
			{
				btnPicker = value;
			}
		}

		public mmPickerButton ButtonClearEntry
		{
			get
			{
				return btnClearEntry;
			}
			set
			{
				this.btnClearEntry = value;
			}
		}

		/// <summary>
		/// Holds the parameters of the most recent search. PerformSearch reassigns it each time.
		/// </summary>
		public mmPickListParameters PickListParams
		{
			get
			{
				return _pickListParams;
			}
			set
			{
				_pickListParams = value;
			}
		}

		/// <summary>
		/// The binding properties in this group read and write straight through to txtEntry. This
		/// control keeps no copy of its own.
		/// </summary>
		[
		Browsable(true),  
		Category("Data"), 
		Description("Specifies if the control is automatically bound."),  
		DefaultValue(true)] 
		public virtual bool BindingFlag
		{
			get
			{
				return txtEntry.BindingFlag;
			}
			set
			{
				txtEntry.BindingFlag = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Data"), 
		Description("The control property to data bind."),  
		DefaultValue("Text")] 
		public virtual string BindingProperty
		{
			get
			{
				return txtEntry.BindingProperty;
			}
			set
			{
				txtEntry.BindingProperty = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Data"), 
		Description("The name of the source business object class to bind this control."),  
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string BindingSource
		{
			get
			{
				return txtEntry.BindingSource;
			}
			set
			{
				txtEntry.BindingSource = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Data"), 
		Description("The source business object member to bind this control to."),  
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string BindingSourceMember
		{
			get
			{
				return txtEntry.BindingSourceMember;
			}
			set
			{
				txtEntry.BindingSourceMember = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Data"), 
		Description("The name of the source business object class to bind the SelectedValue property of this control."),  
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string BindingValueSource
		{
			// Falls back to BindingSource whenever no explicit value source is set.
			get
			{
				if (mmString.Empty(_bindingValueSource))
				{
					return this.BindingSource;
				}
				return _bindingValueSource;
			}
			set
			{
				_bindingValueSource = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Data"), 
		Description("The member of the binding value source to bind to."),  
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string BindingValueSourceMember
		{
			get
			{
				return _bindingValueSourceMember;
			}
			set
			{
				_bindingValueSourceMember = value;
			}
		}//PickerCode

		/// <summary>
		/// If no display member is set, this falls back to BindingSourceMember, which is the text
		/// box's own member. That means the text box shows the same column it is bound to.
		/// </summary>
		[
		Browsable(true),  
		Category("Data"), 
		Description("The pick list member that contains the display text"), 
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string PickListDisplayMember
		{
			get
			{
				if (mmString.Empty(_pickListDisplayMember))
				{
					return BindingSourceMember;
				}
				return _pickListDisplayMember;
			}
			set
			{
				_pickListDisplayMember = value;
			}
		}//PickerCode

		/// <summary>
		/// Falls back to BindingValueSourceMember, with no further fallback. When both are empty,
		/// SetText skips writing a value and only sets the display text.
		/// </summary>
		[
		Browsable(true),  
		Category("Data"), 
		Description("The pick list member that contains the value"), 
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string PickListValueMember
		{
			get
			{
				if (mmString.Empty(_pickListValueMember))
				{
					return BindingValueSourceMember;
				}
				return _pickListValueMember;
			}
			set
			{
				_pickListValueMember = value;
			}
		}//PickerCode

		///<exclude/>
		public virtual string PickListSearchField
		{
			get
			{
				if (mmString.Empty(_pickListSearchField))
				{
					return PickListDisplayMember;
				}
				return _pickListSearchField;
			}
			set
			{
				_pickListSearchField = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Display"), 
		Description("Picker button image"), 
		DefaultValue(null)] 
		public virtual Image ButtonImageClearEntry
		{
			get
			{
				return btnClearEntry.Image;
			}
			set
			{
				btnClearEntry.Image = value;
			}
		}//PickerCode

		[
		Browsable(true),  
		Category("Display"), 
		Description("Picker button image"), 
		DefaultValue(null)] 
		public virtual Image ButtonImagePicker
		{
			get
			{
				return btnPicker.Image;
			}
			set
			{
				btnPicker.Image = value;
			}
		}//PickerCode

		/// <summary>
		/// Setting either margin repositions the buttons immediately, and that in turn recomputes
		/// the control width.
		/// </summary>
		[
		Browsable(true),  
		Category("Display"), 
		Description("Margin between the textbox and the buttons"), 
		DefaultValue(10)] 
		public virtual int ButtonTextBoxMargin
		{
			get
			{
				return _buttonTextBoxMargin;
			}
			set
			{
				_buttonTextBoxMargin = value;
				PositionButtons();
			}
		}

		[
		Browsable(true),  
		Category("Display"), 
		Description("Margin between the buttons"), 
		DefaultValue(0)] 
		public virtual int ButtonMargin
		{
			get
			{
				return _buttonMargin;
			}
			set
			{
				_buttonMargin = value;
				PositionButtons();
			}
		}

		[
		Browsable(true),  
		Category("Data"), 
		Description("The database key. If your application has a single database you do not need to specify the database key"), 
		DefaultValue(null)] 
		public virtual string DatabaseKey
		{
			get
			{
				return _databaseKey;
			}
			set
			{
				_databaseKey = value;
			}
		}

		[
		Browsable(true),  
		Category("Data"), 
		Description("The data retrieval command. For example, a stored procedure name or SQL SELECT command."),  
		DefaultValue(null), 
		Editor(typeof(MiraLix.MM.Main.Builders.mmStoredProcedureTypeEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual string DataCommand
		{
			get
			{
				return _dataCommand;
			}
			set
			{
				_dataCommand = value;
			}
		}

		[
		Browsable(true),  
		Category("Data"), 
		Description("Filter parameter associated with stored procedures specified in the DataCommand property"), 
		DefaultValue(CommandType.StoredProcedure)] 
		public string DataCommandFilterParameterName
		{
			get
			{
				return _dataCommandFilterParameterName;
			}
			set
			{
				_dataCommandFilterParameterName = value;
			}
		}

		[
		Browsable(true),  
		Category("Data"), 
		Description("The data retrieval command type (StoredProcedure, Text, DataDirect)"), 
		DefaultValue(CommandType.StoredProcedure)] 
		public virtual CommandType DataCommandType
		{
			get
			{
				return _dataCommandType;
			}
			set
			{
				_dataCommandType = value;
			}
		}

		/// <summary>
		/// Hides or shows the clear button and recomputes the width. The buttons are not moved,
		/// because the clear button already sits last.
		/// </summary>
		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies if the Clear button is displayed"),  
		DefaultValue(true)] 
		public virtual bool DisplayClearButton
		{
			get
			{
				return _displayClearButton;
			}
			set
			{
				_displayClearButton = value;
				btnClearEntry.Visible = value;
				SetWidth();
			}
		}

		/// <summary>
		/// Hiding the text box moves the picker button to x = 0 and shrinks the control to the
		/// buttons alone.
		/// </summary>
		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies if the TextBox is displayed"),  
		DefaultValue(true)] 
		public virtual bool DisplayTextBox
		{
			get
			{
				return _displayTextBox;
			}
			set
			{
				_displayTextBox = value;
				this.txtEntry.Visible = value;
				PositionButtons();
				SetWidth();
			}
		}

		/// <summary>
		/// Decides whether PerformSearch passes the current text as FilterText. When this is false,
		/// FilterText is null.
		/// </summary>
		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies if the picklist should be filtered by the current picker text"), 
		DefaultValue(true)] 
		public virtual bool FilterTextEntry
		{
			get
			{
				return _filterTextEntry;
			}
			set
			{
				_filterTextEntry = value;
			}
		}

		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Picklist grid columns"),  
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content), 
		Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))] 
		public virtual mmGridColumnCollection GridColumns
		{
			get
			{
				return _gridColumnDefinitions;
			}
			set
			{
				_gridColumnDefinitions = value;
			}
		}

		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies the default column on which the DataGrid is sorted"), 
		DefaultValue(null)] 
		public virtual mmGridColumnDefinition GridDefaultSortColumn
		{
			get
			{
				return _gridDefaultSortColumn;
			}
			set
			{
				_gridDefaultSortColumn = value;
			}
		}

		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies if multiple values can be selected from the picklist DataGrid"), 
		DefaultValue(false)] 
		public virtual bool GridMultiSelect
		{
			get
			{
				return _gridMultiSelect;
			}
			set
			{
				_gridMultiSelect = value;
			}
		}

		[
		Browsable(true),  
		Category("Behavior"), 
		Description("Specifies a specific column to be resized when the DataGrid is resized"), 
		DefaultValue(null)] 
		public virtual mmGridColumnDefinition GridResizeColumn
		{
			get
			{
				return _gridResizeColumn;
			}
			set
			{
				_gridResizeColumn = value;
			}
		}

		[
		Browsable(true),  
		Category("Behavior"), 
		Description("PickList Form. If not specified, the generic mmPickListForm class is used"), 
		DefaultValue(null)] 
		public virtual string PickListForm
		{
			get
			{
				return pickListForm;
			}
			set
			{
				pickListForm = value;
			}
		}

		[
		Browsable(true),  
		Category("Display"), 
		Description("Caption of the PickList form"), 
		DefaultValue(null)] 
		public virtual string PickListFormCaption
		{
			get
			{
				return _pickListFormCaption;
			}
			set
			{
				_pickListFormCaption = value;
			}
		}


		[
		Browsable(true), 
		Category("Behavior"), 
		Description("PickList form display mode. Specifies under which conditions the PickList form is displayed"), 
		DefaultValue(mmPickListFormDisplayMode.AutoFillOnSingleResult)] 
		public virtual mmPickListFormDisplayMode PickListFormDisplayMode
		{
			get
			{
				return _pickListFormDisplayMode;
			}
			set
			{
				_pickListFormDisplayMode = value;
			}
		}

		/// <summary>
		/// Reads and writes the text box directly. Assigning it therefore raises TextChanged and
		/// sets TextValueChanged.
		/// </summary>
		[
		Browsable(false), 
		Category("Display"), 
		Description("Picker TextBox Text"), 
		DefaultValue(null)] 
		public virtual string Text
		{
			get
			{
				return txtEntry.Text;
			}
			set
			{
				txtEntry.Text = value;
			}
		}

		[
		Browsable(true),  
		Category("Display"), 
		Description("Clear button ToolTip text"), 
		DefaultValue(null)] 
		public string ToolTipClearButton
		{
			get
			{
				return btnClearEntry.ToolTipText;
			}
			set
			{
				btnClearEntry.ToolTipText = value;
			}
		}

		[
		Browsable(true),  
		Category("Display"), 
		Description("Picker button ToolTip text"), 
		DefaultValue(null)] 
		public string ToolTipPickerButton
		{
			get
			{
				return btnPicker.ToolTipText;
			}
			set
			{
				btnPicker.ToolTipText = value;
			}
		}

		[
		Browsable(true),  
		Category("Data"), 
		Description("Optional WHERE clause"), 
		DefaultValue(null)] 
		public virtual string WhereClause
		{
			get
			{
				return _whereClause;
			}
			set
			{
				_whereClause = value;
			}
		}//PickerCode

		#region Event Implementation


		#region ClearEntry - Write
		/// <summary>
		/// Event delegate for ClearEntry event handling.
		/// </summary>
		public event mmPickerClearEntryDelegate ClearEntry;

		/// <summary>
		/// Event delegate for ClearEntry event handling.
		/// </summary>
		public virtual void OnClearEntry()  
		{
			// Each On method below raises its event only when a handler is attached. A new args
			// object is built for each call.
			if (ClearEntry != null)  
			{
				ClearEntry(this, new EventArgs());
			}
		}
		#endregion

		#region ItemNotFound - Write
		/// <summary>
		/// Event delegate for ItemNotFound event handling.
		/// </summary>
		public event EventHandler ItemNotFound;

		/// <summary>
		/// Event delegate for ItemNotFound event handling.
		/// </summary>
		public virtual void OnItemNotFound()  
		{
			if (ItemNotFound != null)  
			{
				ItemNotFound(this, new EventArgs());
			}
		}

		#endregion

		#region ItemSelected - Write
		/// <summary>
		/// Event delegate for ItemSelected event handling.
		/// </summary>
		public event mmPickerItemSelectedDelegate ItemSelected;

		/// <summary>
		/// Event delegate for ItemSelected event handling.
		/// </summary>
		public virtual void OnItemSelected(DataSet dsSelectedItems)  
		{
			if (ItemSelected != null)  
			{
				ItemSelected(this, new mmPickerItemSelectedEventArgs(dsSelectedItems));
			}
		}
		#endregion

		#region SetParameters - Write
		/// <summary>
		/// Event delegate for SetParameters event handling.
		/// </summary>
		public event mmPickerSetParametersDelegate SetParameters;

		/// <summary>
		/// Event delegate for SetParameters event handling.
		/// </summary>
		public virtual void OnSetParameters(mmPickListParameters pickListParams)  
		{
			if (SetParameters != null)  
			{
				SetParameters(this, new mmPickerSetParametersEventArgs(pickListParams));
			}
		}
		#endregion


		#endregion

		#region mmPicker - Methods
		/// <summary>
		/// A virtual factory method that PerformSearch calls once per search, so a subclass can
		/// supply a derived parameter type.
		/// </summary>
		protected virtual mmPickListParameters CreatePickListParameterObject()
		{
			return new mmPickListParameters();
		}
		



		/// <summary>
		/// Example with the text box visible: Left 0, width 195, margins 10 and 0 put the picker at
		/// 205 and the clear button at 205 + 23 + 0 = 228. With the text box hidden, they go to 0
		/// and 23.
		/// </summary>
		protected virtual void PositionButtons()
		{
			if (this.DisplayTextBox)
			{
				btnPicker.Left = txtEntry.Left + txtEntry.Width + this.ButtonTextBoxMargin;
				btnClearEntry.Left = btnPicker.Left + btnPicker.Width + this.ButtonMargin;
			}
			else
			{
				btnPicker.Left = 0;
				btnClearEntry.Left = btnPicker.Width + this.ButtonMargin;
			}
			this.SetWidth();
		}

		/// <summary>
		/// Anchors are forced to Top|Left while Width changes, so that resizing neither moves the
		/// right-anchored buttons nor stretches the text box. The original anchors are restored
		/// afterwards.
		/// </summary>
		protected virtual void SetWidth()
		{
			AnchorStyles txtBoxAnchor = txtEntry.Anchor;
			AnchorStyles btnPickerAnchor = btnPicker.Anchor;
			AnchorStyles btnClearAnchor = btnClearEntry.Anchor;

			txtEntry.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			btnPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left;
			btnClearEntry.Anchor = AnchorStyles.Top | AnchorStyles.Left;
		
			// Example: 195 + 10 + 23 + 0 + 23 = 251. Without the clear button this is 228; with
			// only the buttons showing it is 46.
			int width = 0;

			if (this.DisplayTextBox)
			{
				width += (txtEntry.Width + this.ButtonTextBoxMargin);
			}

			width += btnPicker.Width;

			if (this.DisplayClearButton)
			{
				width += (this.ButtonMargin + btnClearEntry.Width);
			}

			this.Width = width;
			
			txtEntry.Anchor = txtBoxAnchor;
			btnPicker.Anchor = btnPickerAnchor;
			btnClearEntry.Anchor = btnClearAnchor;
			
		}
		
		/// <summary>
		/// The cursor is set to wait at the start of the search and returned to default at the end.
		/// </summary>
		public virtual void PerformSearch()
		{
			Cursor.Current = Cursors.WaitCursor;
			// Every search starts from a new parameter object, so nothing set by an earlier search
			// or handler carries over.
			PickListParams = this.CreatePickListParameterObject();
			PickListParams.PickListForm = this.PickListForm;
			PickListParams.PickListFormCaption = this.PickListFormCaption;
			PickListParams.PickListFormDisplayMode = this.PickListFormDisplayMode;
			PickListParams.PickListBusinessObject = this.CreatePickListBusinessObject();
			PickListParams.GridColumns = this.GridColumns;
			PickListParams.GridDefaultSortColumn = this.GridDefaultSortColumn;
			PickListParams.GridMultiSelect = this.GridMultiSelect;
			PickListParams.GridResizeColumn = this.GridResizeColumn;
			PickListParams.DatabaseKey = this.DatabaseKey;
			PickListParams.DataCommand = this.DataCommand;
			PickListParams.DataCommandFilterParameterName = this.DataCommandFilterParameterName;
			PickListParams.DataCommandType = this.DataCommandType;
			// FilterText follows FilterTextEntry, but SearchFilterString is only filled when the
			// user has changed the text. A button click without typing sends a null search string.
			PickListParams.FilterText = this.FilterTextEntry ? txtEntry.Text : null;
			PickListParams.BindingSource = this.BindingSource;
			PickListParams.BindingSourceMember = this.BindingSourceMember;
			PickListParams.BindingValueSourceMember = this.BindingValueSourceMember;
			PickListParams.PickListDisplayMember = this.PickListDisplayMember;
			PickListParams.PickListValueMember = this.PickListValueMember;
			PickListParams.PickListSearchField = this.PickListSearchField;
			PickListParams.SearchFilterString = TextValueChanged ? txtEntry.Text : null;
			// Parameters is cleared here so that the hook and the event below fill it fresh for
			// each search.
			PickListParams.Parameters = null;

			PickListParams.PickListBusinessObject.SetDatabaseKey(PickListParams.DatabaseKey);
			
			// The virtual hook runs before the SetParameters event, so subscribers see whatever a
			// subclass has set.
			this.HookSetParameters(PickListParams);
			this.OnSetParameters(PickListParams);
			// This requires mmAppBase.Factory to be an mmFactoryDesktop; otherwise the cast
			// throws.
			mmPickListSearch picklistSearch = ((mmFactoryDesktop)mmAppBase.Factory).CreatePickListSearch();

			mmPickerSearchResult searchResult;
			DataSet dsSelectedItems = picklistSearch.PerformSearch(PickListParams, out searchResult);

			switch (searchResult)
			{
				case mmPickerSearchResult.ItemSelected:
					// OriginalText is updated only when SetText actually wrote a value. ItemSelected
					// hands on the selection either way, the rows of a multi-select result too.
					if (this.SetText(dsSelectedItems))
					{
						this.OriginalText = txtEntry.Text;
					}
					this.OnItemSelected(dsSelectedItems);
					break;
				// A cancelled search raises no event and leaves the text as the user typed it.
				case mmPickerSearchResult.ItemNotFound:
					this.OnItemNotFound();
					break;
				case mmPickerSearchResult.SearchCanceled:
					break;	
			}
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Acts only for a non-null result, single-select mode and a non-empty display member. It
		/// reads row 0 of the first table, or of the named view. It returns true whenever those
		/// conditions hold, even if a branch found no mmDataSet and wrote nothing.
		/// </summary>
		public virtual bool SetText(DataSet dsSelectedItems)
		{
			bool rc = false;
			if (dsSelectedItems != null && !GridMultiSelect && !mmString.Empty(this.PickListDisplayMember))
			{
				string formName;
				string dvName;
				string reqValueMemberName;
				string bizValueMemberName;
				string bizMemberName;

				// The value write only happens when a parent business form exists and the
				// BindingValueSource object is an mmBusinessObject.
				mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);

				if (!mmString.Empty(this.PickListValueMember))
				{
					if (form != null)
					{
						mmBaseBusinessObject bizObj = form.GetBizObj(BindingValueSource);
						mmBusinessObject bizUIObj = bizObj as mmBusinessObject;
						if (bizUIObj != null)
						{
							// This first call supplies only bizValueMemberName, the column to
							// write. The second call overwrites formName, so the view tested below
							// is the pick list object's.
							mmBindingStrategyBase.GetBindingSource(bizUIObj, this.BindingValueSourceMember, out bizMemberName, out formName, out bizValueMemberName);
							mmBindingStrategyBase.GetBindingSource((mmBusinessObject)PickListParams.PickListBusinessObject, this.PickListValueMember, out bizMemberName, out formName, out reqValueMemberName);

							// An empty view name reads the first table directly. "defaultview",
							// matched case-insensitively, reads that table through its
							// DefaultView. Any other name is looked up as a named view on an
							// mmDataSet.
							if (formName != "")
							{
								if (formName.ToLower() == "defaultview")
								{
									bizUIObj.DataRow[bizValueMemberName] = dsSelectedItems.Tables[0].DefaultView.Table.Rows[0][reqValueMemberName];
								}
								else
								{
									mmDataSet mmds = dsSelectedItems as mmDataSet;
									if (mmds != null)
									{
										bizUIObj.DataRow[bizValueMemberName] = mmds.GetDataView(formName, mmds.Tables[0].TableName).Table.Rows[0][reqValueMemberName];
									}
								}
							}
							else
							{
								bizUIObj.DataRow[bizValueMemberName] = dsSelectedItems.Tables[0].Rows[0][reqValueMemberName];
							}
						}
					}
				}

				string displayBindingValueField;
				// The display column is resolved the same way as the value column, but against
				// PickListDisplayMember.
				mmBindingStrategyBase.GetBindingSource((mmBusinessObject)PickListParams.PickListBusinessObject, this.PickListDisplayMember, out bizMemberName, out formName, out displayBindingValueField);

				if (formName != "")
				{
					if (formName.ToLower() == "defaultview")
					{
						txtEntry.Text = dsSelectedItems.Tables[0].DefaultView.Table.Rows[0][displayBindingValueField].ToString();
					}
					else
					{
						mmDataSet mmds = dsSelectedItems as mmDataSet;
						if (mmds != null)
						{
							// This looks up the view with the index 0, where the value branch uses
							// the first table's name.
							txtEntry.Text = mmds.GetDataView(formName, 0).Table.Rows[0][displayBindingValueField].ToString();
						}
					}
				}
				else
				{
					txtEntry.Text = dsSelectedItems.Tables[0].Rows[0][displayBindingValueField].ToString();
				}

				// This must come after the text is written. Writing the text raised TextChanged
				// and set the flag, and left set it would make the next Validating search again.
				this.TextValueChanged = false;
				rc = true;
			}

			return rc;
		}


		/// <summary>
		/// An empty virtual hook. Subclasses can override it to adjust the parameters before the
		/// SetParameters event is raised.
		/// </summary>
		public virtual void HookSetParameters(mmPickListParameters pickListParams)
		{
		}
		#endregion

		#region mmPicker - Event Methods


		/// <summary>
		/// When the text was changed and then emptied, the flag is only cleared and no search runs.
		/// Any other changed text triggers a search. Validation is never cancelled here.
		/// </summary>
		protected virtual void txtEntry_Validating(object sender, CancelEventArgs e)
		{
			if (TextValueChanged)
			{
				if (mmString.Empty(txtEntry.Text))
				{
					TextValueChanged = false;
				}
				else
				{
					this.PerformSearch();
				}
			}
		}

		protected virtual void txtEntry_Enter(object sender, System.EventArgs e)
		{
			OriginalText = txtEntry.Text;
		}

		/// <summary>
		/// Always searches, whether or not the text changed. TextValueChanged only decides whether
		/// SearchFilterString is filled.
		/// </summary>
		protected virtual void btnPicker_Click(object sender, EventArgs e)
		{
			this.PerformSearch();
		}

		/// <summary>
		/// A virtual factory for the pick list business object. PerformSearch calls it once per
		/// search.
		/// </summary>
		protected virtual ImmPickListBusinessObject CreatePickListBusinessObject()
		{
			return mmAppBase.Factory.CreatePickListBusinessObject();
		}

		/// <summary>
		/// Setting the text to null raises TextChanged and sets the flag. Focus goes back to the
		/// box, so leaving it later runs Validating, which sees the empty text and clears the flag
		/// without searching.
		/// </summary>
		protected virtual void btnClearEntry_Click(object sender, EventArgs e)
		{
			txtEntry.Text = null;
			this.OnClearEntry();
			txtEntry.Focus();
		}

		protected virtual void txtEntry_TextChanged(object sender, EventArgs e)
		{
			TextValueChanged = true;
		}

		/// <summary>
		/// On any of these states the flag is cleared, so the next Validating will not search
		/// unless the user types again.
		/// </summary>
		protected virtual void txtEntry_StateChangeHandled(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			if (e.State == mmBusinessState.None || 
				e.State == mmBusinessState.Changed || 
				e.State == mmBusinessState.Edit || 
				e.State == mmBusinessState.Added || 
				e.State == mmBusinessState.SubmitCancel || 
				e.State == mmBusinessState.SubmitComplete)
			{
				TextValueChanged = false;
			}
		}

		#endregion
	}

	#region mmPickerItemSelectedEventArgs
	/// <summary>
	/// Defines the EventArgs parameter that is passed to the event delegate.
	/// </summary>
	public class mmPickerItemSelectedEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the DataSet returned by the pick list search, as passed in by OnItemSelected.
		/// </summary>
		private DataSet dataSetItemSelected = null;
		#region mmPickerItemSelectedEventArgs - Constructors
		public mmPickerItemSelectedEventArgs(DataSet dataSetItemSelected) 
		{
			this.dataSetItemSelected = dataSetItemSelected;
		}
		#endregion

		#region mmPickerItemSelectedEventArgs - Properties
		/// <summary>
		/// With multi-select on, this DataSet can hold several rows. SetText does not process these
		/// rows, but handlers receive them here.
		/// </summary>
		public DataSet PickedItem 
		{
			get 
			{
				return this.dataSetItemSelected;
			}
		}
		#endregion
	}//mmPickerItemSelectedEventArgs

	#endregion

	#region mmPickerSetParametersEventArgs
	/// <summary>
	/// Defines the EventArgs parameter that is passed to the event delegate.
	/// </summary>
	public class mmPickerSetParametersEventArgs : EventArgs
	{
		/// <summary>
		/// This refers to the same parameter object the picker searches with. Changes a handler
		/// makes to it are used by the search that follows.
		/// </summary>
		private mmPickListParameters _pickListParams;
		public mmPickerSetParametersEventArgs(mmPickListParameters pickListParams) 
		{
			_pickListParams = pickListParams;
		}

		public mmPickListParameters PickListParameters 
		{
			get 
			{
				return _pickListParams;
			}
		}
	}//mmPickerSetParametersEventArgs
	#endregion
}
