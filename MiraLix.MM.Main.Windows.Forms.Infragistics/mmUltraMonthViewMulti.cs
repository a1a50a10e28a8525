/*
 * Extends three Infragistics controls (a multi-month calendar view, a data grid and a delete
 * button) so they work with the surrounding framework's security, localization and data-binding
 * strategies. The calendar and the grid register for localization in their constructors when the
 * application is running with localization on, and keep the returned language in CurrentLanguage.
 * Later language changes arrive through LocalizeHandler, which re-translates from stored
 * untranslated text. Security is applied through AccessLevel and the SetAccess methods, and every
 * ControlID assignment re-registers the control. The grid binds itself to a business object's
 * table or view in OnBindData, and its row activation drives the parent form's navigation unless
 * the grid itself is navigating.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// UltraMonthViewMulti
	/// </summary>
	public class mmUltraMonthViewMulti : global::Infragistics.Win.UltraWinSchedule.UltraMonthViewMulti, ImmUISecurity, ImmLocalizeToolTip
	{
		#region Variable Declarations

		/// <summary></summary>
		private System.ComponentModel.Container components = null;

		#region Properties

		/// <summary></summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		/// <summary></summary>
		private bool _securitySetup = false;

		/// <summary></summary>
		private bool _autoSetEnabled = true;

		/// <summary></summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;

		/// <summary></summary>
		private Guid _controlID = Guid.Empty;

		/// <summary></summary>
		private string _originalToolTipText;

		/// <summary></summary>
		private string _toolTipText;

		/// <summary></summary>
		private bool _localize = true;

		/// <summary></summary>
		private object _currentLanguage;

		#endregion

		#endregion

		#region Contructors and Destructors

		/// <summary>
		/// </summary>
		public mmUltraMonthViewMulti()
		{
			// Creates the component container before localization registration; Dispose releases
			// it later.
			InitializeComponent();

			//Register this control for localization
			if (mmAppBase.IsRunning && mmAppBase.Localize)
			{
				// When either flag is off, CurrentLanguage stays null until LocalizeHandler sets
				// it, and the tooltip setter passes that null language to the text helper.
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		/// <summary>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, while the base class is
			// called on both paths.
			if (disposing)
			{
				if (components != null) components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Event Handlers

		#endregion

		#region Methods

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#region Security Methods and Properties

		/// <summary>
		/// 
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Data")]
		[System.ComponentModel.Description("Specifies if the control is automatically disabled when " +
			 "bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		/// <summary>
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// The form's security setup pass turns the setup icon on or off through the
			// SecuritySetup setter below.
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set 
			{ 
				// The level is stored before the control is handed to the UI helper, so
				// AccessLevel already reads back the new value during that call.
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		/// <summary>
		/// </summary>
		[DefaultValue(null)]
		[Browsable(true)]
		[Category("Security")]
		[System.ComponentModel.Description("Unique security control ID.")]
		[Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor),
			 typeof(System.Drawing.Design.UITypeEditor))]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set 
			{ 
				// Each assignment re-registers the control with the security strategy, even when
				// the value has not changed.
				_controlID = value;
				RegisterSecurity();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set 
			{ 
				_securitySetup = value;

				if (value)
				{
					// Keeps the returned icon so the false branch can pass the same instance back
					// for removal.
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					// Passes the stored icon, which is null if setup was never switched on for
					// this control.
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessFull()
		{
			// Full access undoes both restrictions that SetAccessNone and SetAccessReadOnly apply.
			Visible = true;
			Enabled = true;
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessNone()
		{
			// Only hides the control, and Enabled keeps whatever value it had.
			Visible = false;
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessReadOnly()
		{
			Visible = true;
			// Read-only is shown as a visible but disabled control.
			Enabled = false;
		}

		/// <summary>
		/// 
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set {_originalToolTipText = value; }
		}

		/// <summary>
		/// Tool tip text
		/// </summary>
		[Description("Tool tip text")]
		[Browsable(true)]
		[DefaultValue(null)]
		[Category("Appearance")]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set 
			{
				// The untranslated text is saved first, so later language switches translate from
				// it rather than from an already translated string.
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage); 
			}
		}

		/// <summary>
		/// </summary>
		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Rebuilds the displayed tooltip from the saved original for the given language,
			// without changing CurrentLanguage.
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		/// <summary>
		/// Specify if the control should be localized
		/// </summary>
		[Description("Specifies if the control should be localized")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Appearance")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			CurrentLanguage = e.CurrentLanguage;
			// The calendar has no caption text to translate, so only the tooltip follows the new
			// language.
			LocalizeToolTipText(CurrentLanguage);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				// Only a whole-form setup pass collects text, and the untranslated tooltip is the
				// one value this control adds.
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
			}
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// UltraGrid
	/// </summary>
	public class mmUltraGrid : global::Infragistics.Win.UltraWinGrid.UltraGrid, ImmBindingDataGrid, ImmBinding, ImmUISecurity, 
		ImmLocalizeText, ImmLocalizeToolTip
	{
		#region Variable Declarations

		/// <summary>
		/// </summary>
		public int LastRow = 0;

		/// <summary>
		/// </summary>
		protected bool Navigating = false;

		/// <summary>
		/// </summary>
		protected bool Localized = false;

		/// <summary>
		/// </summary>
		protected Hashtable OriginalTextValues = new Hashtable();

		/// <summary></summary>
		private System.ComponentModel.Container components = null;

		#region Properties

		/// <summary></summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		/// <summary></summary>
		private bool _securitySetup = false;

		/// <summary></summary>
		private bool _autoSetEnabled = true;

		/// <summary></summary>
		private mmSecurityAccessLevel _accessLevel;

		/// <summary></summary>
		private Guid _controlID = Guid.Empty;

		/// <summary></summary>
		private bool _bindingFlag = true;

		/// <summary></summary>
		private string _bindingSourceMember;

		/// <summary></summary>
		private string _bindingSource;

		/// <summary></summary>
		private string _originalText;

		/// <summary></summary>
		private string _originalToolTipText;

		/// <summary></summary>
		private string _toolTipText;

		/// <summary></summary>
		private bool _localize = true;

		/// <summary></summary>
		private object _currentLanguage;

		#endregion
	
		#endregion

		#region Contructors and Destructors

		/// <summary>
		/// </summary>
		public mmUltraGrid()
		{
			InitializeComponent();

			//Register this control for localization
			if (mmAppBase.IsRunning && mmAppBase.Localize)
			{
				// As with the calendar, CurrentLanguage stays null here unless the application is
				// running with localization enabled.
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		/// <summary>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Event Handlers

		/// <summary>
		/// 
		/// </summary>
		private mmDataGridRowChangedDelegate _rowChanged;
		/// <summary>
		/// Event fired when navigating to a different row in the DataGrid
		/// </summary>
		[Description("Event fired when navigating to a different row in the DataGrid")]
		public event mmDataGridRowChangedDelegate RowChanged
		{
			add{ _rowChanged += value; }
			remove{ _rowChanged -= value; }
		}

		/// <summary>
		/// </summary>
		public virtual void OnRowChanged(mmDataGridRowChangedEventArgs e) 
		{
			// If an event handler is assigned, invoke the handler's code
			mmDataGridRowChangedDelegate rowChanged = _rowChanged;
			// The check and call use the local copy taken above, so a handler removed between them
			// cannot cause a null invocation.
			if (rowChanged != null) rowChanged(this, e); 
		}

		#endregion

		#region Methods

		/// <summary>
		/// Hooks Paint for deferred caption localization and AfterRowActivate for form navigation,
		/// with the setup bracketed by BeginInit and EndInit.
		/// </summary>
		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();

			//Events
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.mmUltraGrid_Paint);
			this.AfterRowActivate += new EventHandler(this.mmUltraGrid_AfterRowActivate);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);
		}

		#region Security Methods and Properties

		/// <summary>
		/// 
		/// </summary>
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Data")]
		[System.ComponentModel.Description("Specifies if the control is automatically disabled when " +
			 "bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		/// <summary>
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set 
			{ 
				_accessLevel = value;
				// Same rule as the calendar: the field is set first, then the UI helper applies
				// the level to this grid.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		/// <summary>
		/// </summary>
		[DefaultValue(null)]
		[Browsable(true)]
		[Category("Security")]
		[System.ComponentModel.Description("Unique security control ID.")]
		[Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor),
			 typeof(System.Drawing.Design.UITypeEditor))]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set 
			{ 
				_controlID = value;
				RegisterSecurity();
			}
		}

		/// <summary>
		/// 
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set 
			{ 
				_securitySetup = value;

				if (value)
				{
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessFull()
		{
			// Same effect as the calendar's version, with the two assignments in the reverse
			// order.
			Enabled = true;
			Visible = true;
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessNone()
		{
			Visible = false;
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void SetAccessReadOnly()
		{
			Enabled = false;
			Visible = true;
		}

		#endregion

		#region Data Binding Methods

		/// <summary>
		/// The name of the data member to display in the DataGrid
		/// </summary>
		[Description("The source business object member to bind this control.")]
		[Browsable(true)]
		[DefaultValue("")]
		[Category("Data")]
		public virtual string BindingSourceMember
		{
			get { return _bindingSourceMember; }
			set 
			{ 
				// The member is stored before the grid registers with the binding strategy, so the
				// strategy sees the new value, and every assignment registers again.
				_bindingSourceMember = value;

				//Register this control for binding
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		/// <summary>
		/// Ends edits made to the grid.
		/// </summary>
		public virtual bool EndEdit()
		{
			// Leaves edit mode first so any pending cell edit is ended before the active row is
			// committed. The returned flag reflects only the exit-edit action.
			bool result = PerformAction(global::Infragistics.Win.UltraWinGrid.UltraGridAction.ExitEditMode);
			// With no active row there is nothing to commit, and only the exit-edit result is
			// returned.
			if (this.ActiveRow != null)
			{
				this.ActiveRow.Update();
			}
			return result;
		}

		/// <summary>
		/// </summary>
		[Browsable(true)]
		[Category("Data")]
		[System.ComponentModel.Description("Specifies if the control is automatically bound.")]
		[DefaultValue(true)]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		private mmBindDataDelegate _bindData;
		/// <summary>
		/// </summary>
		public virtual event mmBindDataDelegate BindData
		{
			add{ _bindData += value; }
			remove{ _bindData -= value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag off, nothing is bound and the BindData event is not raised.
			if (BindingFlag)
			{
				// LastRow is reset to -1 on every bind pass, including passes that end up binding
				// nothing.
				LastRow = -1;
				// Only an mmBusinessObject supplies a data set; any other binding source skips
				// straight to raising BindData.
				mmBusinessObject bizObj = bindingSource as mmBusinessObject;
				if (bizObj != null)
				{
					DataSet ds = bizObj.GetCurrentDataSet();
					if (ds != null)
					{
						string tableName;
						string viewName;
						// The binding strategy splits BindingSourceMember into a table name and a
						// view name.
						mmBindingStrategyBase.GetBindingSource(bizObj, BindingSourceMember, out tableName, out viewName);
						// The match ignores case, so a notice for table "Orders" also rebinds a
						// member naming "orders". Notices for other tables leave the grid's
						// binding as it is.
						if (tableName.ToLower() == e.TableName.ToLower())
						{
							// An empty view name binds the table itself, "DefaultView" in any
							// casing binds the table's default view, and any other name is looked
							// up as a named view.
							if (viewName == "")
							{
								BindDataTable(ds, tableName, bizObj);
							}
							//DefaultView
							else if (viewName.ToLower() == "defaultview")
							{
								BindDataView(ds.Tables[tableName].DefaultView, bizObj);
							}
							//Get DataView
							else
							{
								// Named views come only from mmDataSet. A plain DataSet with a
								// named view binds nothing and raises no error.
								if (ds is mmDataSet)
								{
									mmDataSet mmDS = (mmDataSet)ds;
									DataView dv = mmDS.GetDataView(viewName, tableName);
									if (dv != null)
									{
										BindDataView(mmDS.GetDataView(viewName, tableName), bizObj);
									}
									else
									{
										// A missing named view stops the bind with an exception,
										// so the BindData event below is not raised.
										throw new Exception("Data view " + viewName +" is not found on data table " + tableName);
									}
								}
							}
						}
					}
				}

				//Fire the bind data event
				mmBindDataDelegate binddata = _bindData;
				// Raised whenever BindingFlag is on and no exception occurred, whether or not this
				// pass bound anything, with the original binding source.
				if (binddata != null) 
				{
					binddata(this,new mmBindDataEventArgs(bindingSource)); 
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		protected virtual void BindDataTable(DataSet ds, string tableName, mmBusinessObject bizObj)
		{
			// Existing DataBindings are cleared before the grid's data source is set, and then the
			// binding strategy enables or disables the grid for that table.
			DataBindings.Clear();
			SetDataBinding(ds, tableName, true);
			mmBindingStrategyBase.SetEnabled(this, bizObj, tableName);
		}

		/// <summary>
		/// 
		/// </summary>
		protected virtual void BindDataView(DataView dv, mmBusinessObject bizObj)
		{
			DataBindings.Clear();
			SetDataBinding(dv, null, true);
			// The view's table is passed by its string form, so enabling follows the same
			// table-based rule as BindDataTable.
			mmBindingStrategyBase.SetEnabled(this, bizObj, dv.Table.ToString());
		}

		/// <summary>
		/// </summary>
		public virtual DataRowView NavigateData(BindingContext bindingContext, 
			mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			// Navigating wraps the strategy call so that the row activations it causes are ignored
			// by the AfterRowActivate handler.
			Navigating = true;
			DataRowView result = mmBindingStrategyDataGrid.NavigateData(bindingContext, this, bizObj, navPosition);
			Navigating = false;
			return result;
		}

		/// <summary>
		/// </summary>
		public virtual DataRowView NavigateData(mmNavigate navPosition)
		{
			// This overload leaves Navigating unset, so activations it causes still reach the
			// AfterRowActivate handler.
			return mmBindingStrategyDataGrid.NavigateData(this, navPosition);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, 
			mmBusinessStateChangeEventArgs e)
		{
			// State changes are handled entirely by the UI helper's grid path.
			mmUIHelper.StateChangeHandlerGrid(this, bizObj, e);
		}

		#endregion

		#region Text

		/// <summary>
		/// The MM data source business object class name
		/// </summary>
		[Description("The name of the source business object class to bind this control.")]
		[Browsable(true)]
		[Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor),
			 typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue("")]
		[Category("Data")]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalText
		{
			get { return _originalText; }
			set {_originalText = value; }
		}

		/// <summary>
		/// </summary>
		public virtual void LocalizeText(object languagePK)
		{
			// Captions are translated from a per-column cache of untranslated text, never from the
			// current caption. For example, a column first seen with caption "Name" stores "Name",
			// and two later language switches both translate "Name".
			string originalText = null;

			foreach (global::Infragistics.Win.UltraWinGrid.UltraGridBand band 
				in this.DisplayLayout.Bands)
			{
				foreach (global::Infragistics.Win.UltraWinGrid.UltraGridColumn col in band.Columns)
				{
					// A column not yet in the cache is stored on first sight, so columns added
					// after an earlier pass are picked up on the next call.
					if (!OriginalTextValues.Contains(col))
					{
						OriginalTextValues.Add(col, col.Header.Caption);
						originalText = col.Header.Caption;
					}
					else
					{
						originalText = (string)OriginalTextValues[col];
					}

					col.Header.Caption = mmTextHelper.SetText(this, originalText, languagePK);
				}
			}

			// Set even when the grid has no columns, which stops the Paint handler from localizing
			// again.
			Localized = true;
		}

		/// <summary>
		/// </summary>
		public virtual void LocalizeText()
		{
			// Uses the language stored by registration or by the last LocalizeHandler call.
			LocalizeText(CurrentLanguage);
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set {_originalToolTipText = value; }
		}

		/// <summary>
		/// Tool tip text
		/// </summary>
		[Description("Tool tip text")]
		[Browsable(true)]
		[DefaultValue(null)]
		[Category("Appearance")]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set 
			{
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage); 
			}
		}

		/// <summary>
		/// </summary>
		public virtual void LocalizeToolTipText(object languagePK)
		{
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		/// <summary>
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		/// <summary>
		/// Specify if the control should be localized
		/// </summary>
		[Description("Specifies if the control should be localized")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Appearance")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			CurrentLanguage = e.CurrentLanguage;
			// Captions and then the tooltip are re-translated, each from its stored original.
			LocalizeText(CurrentLanguage);
			LocalizeToolTipText(CurrentLanguage);
		}

		/// <summary>
		/// 
		/// </summary>
		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				// Captions are cached here only if LocalizeText has never run; otherwise the cache
				// already holds the untranslated text.
				if (OriginalTextValues.Count == 0)
				{
					foreach (global::Infragistics.Win.UltraWinGrid.UltraGridBand band 
						in this.DisplayLayout.Bands)
					{
						foreach (global::Infragistics.Win.UltraWinGrid.UltraGridColumn col in band.Columns)
						{
							if (!OriginalTextValues.Contains(col))
							{
								OriginalTextValues.Add(col, col.Header.Caption);
							}
						}
					}
				}

				// The tooltip goes first, then every cached caption, in the Hashtable's
				// unspecified enumeration order.
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
				foreach (string value in OriginalTextValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(value);
				}
			}
		}

		#endregion

		#region Display

		/// <summary>
		/// </summary>
		protected virtual void mmUltraGrid_Paint(object sender, 
			System.Windows.Forms.PaintEventArgs e)
		{
			// Localization is deferred until the grid paints. Once LocalizeText has set Localized,
			// later paints do nothing here.
			if (!Localized &&  mmAppBase.IsRunning && mmAppBase.Localize)
			{
				LocalizeText(CurrentLanguage);
				LocalizeToolTipText(CurrentLanguage);
			}
		}


		#endregion

		#region Events

		/// <summary>
		/// 
		/// </summary>
		private void mmUltraGrid_AfterRowActivate(object sender, EventArgs e)
		{
			// Row activation caused by NavigateData is ignored while Navigating is set, so the
			// form does not navigate again. A user clicking a row on the form's navigation control
			// makes the form move its business object to that row, using mmNavigate.Update.
			if (mmAppBase.IsRunning && !Navigating)
			{
				// Navigation is triggered only when the grid is its parent business form's
				// NavControl. A grid with no such form, or one that is not the form's NavControl,
				// leaves the form unchanged.
				mmBusinessBaseForm form = mmAppDesktop.FormMgr.GetParentBusinessForm(this);
				if (form != null)
				{
					if (form.NavControl == this)
					{
						form.NavigateData(mmNavigate.Update);
					}
				}
			}
		}

		#endregion

		#endregion
	}

	#region UltraButtons

	#region UltraButtonDelete

	/// <summary>
	/// UltraButtonDelete
	/// </summary>
	[ToolboxItem(true)]
	public class mmUltraButtonDelete : mmUltraButtonBehavior
	{
		#region Variable Declarations

		/// <summary></summary>
		public bool Result;

		/// <summary></summary>
		private System.ComponentModel.Container components = null;

		#region Properties

		/// <summary></summary>
		private bool _enableOnAdd = true;

		#endregion

		#endregion

		#region Contructors and Destructors

		/// <summary>
		/// </summary>
		public mmUltraButtonDelete() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Event Handlers

		#endregion

		#region Methods

		/// <summary>
		/// Gives the button its default caption and wires Click to the delete handler.
		/// </summary>
		private void InitializeComponent()
		{
			Text = "&Delete";
			this.Click += new EventHandler(this.mmUltraButtonDelete_Click);
		}

		#region Control Values

		/// <summary>
		/// 
		/// </summary>
		[Description("Specifies if the control is enabled when a new record is added to the associated business object.")]
		[Browsable(true)]
		[DefaultValue(true)]
		[Category("Data")]
		public bool EnableOnAdd
		{
			get { return _enableOnAdd; }
			set { _enableOnAdd = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public override void StateChangeHandler(mmBaseBusinessObject bizObj, 
			mmBusinessStateChangeEventArgs e)
		{
			// The base handler runs first, then Enabled is overwritten with the button helper's
			// result, so that result wins over anything the base set.
			base.StateChangeHandler(bizObj, e);
			// EnableOnAdd is passed to the helper along with the binding source and member, and
			// the helper computes the enabled state from the business object and the state change.
			Enabled = mmButtonHelper.StateChangeHandler(bizObj, e, BindingSource,
				BindingSourceMember, EnableOnAdd);
		}

		#endregion

		#region Button Methods

		/// <summary>
		/// 
		/// </summary>
		protected virtual void mmUltraButtonDelete_Click(object sender, System.EventArgs e)
		{
			// With binding turned off the click does nothing, and Result keeps its previous value.
			if (this.BindingFlag)
			{
				// BizObj is passed by reference, so the helper can replace the button's business
				// object, and its return value is kept in the public Result field.
				this.Result = mmButtonHelper.DeleteHandler(this, 
					BindingSource, this.BindingSourceMember, ref this.BizObj);
			}
		}

		#endregion

		#endregion
	}

	#endregion

	#endregion
}
