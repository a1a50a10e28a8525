/*
 * A WinForms text box that works with the framework's security, simple data binding and tooltip
 * localization services, with an optional Format applied when bound values are displayed. Binding
 * code calls RegisterBindingFormatEventHandlers to hook the Format handler, OnBindData to bind and
 * notify, and StateChangeHandler to update the box before StateChangeHandled is raised.
 * OnValidating and ShownText format values the same way as the Format handler, so text that still
 * matches the record's displayed value is not written back. Security levels switch Enabled,
 * Visible and ReadOnly. Localization translates only the tooltip, never Text.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
	using System;
	using System.ComponentModel;
	using System.ComponentModel.Design;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Design;
	using System.Data;
	using System.Runtime.CompilerServices;
	using System.Windows.Forms;
	
	using MiraLix.MM.Main.Globalization;
	using MiraLix.MM.Main.Security;
	using MiraLix.MM.Main.Business;
	using MiraLix.MM.Main.Builders;	

	[
	ToolboxBitmap(typeof(System.Windows.Forms.TextBox)),
	DefaultProperty("Name")	
	]
	public class mmTextBox : System.Windows.Forms.TextBox, ImmBindingSimple, ImmUISecurity, ImmLocalizeToolTip 
	{
		#region Format Properties
			/// <summary>
			/// When null, bound values are shown unformatted, and ShownText compares against the
			/// plain string form of the value.
			/// </summary>
			private string _format;
			[Category("Data")]
			[Description("Format for the value")]
			[DefaultValue(null)]
			public string Format
			{
				get{ return _format; }
				set{ _format = value; }
			}

			/// <summary>
			/// Passed with Format to mmString.GetText; it is hidden from the property grid, so only
			/// code sets it.
			/// </summary>
			private IFormatProvider _formatInfo;
			[Category("Data")]
			[Description("Format provider")]
			[DefaultValue(null)]
			[Browsable(false)]
			public IFormatProvider FormatInfo
			{
				get{ return _formatInfo; }
				set{ _formatInfo = value; }
			}

			[Category("Data")]
			[Description("Text to display for null values")]
			[DefaultValue("(null)")]
			public string NullText
			{
				get { return _nullText; }
				set { _nullText = value; }
			}
			/// <summary>
			/// Passed to mmString.GetText with Format, and used only when Format is set.
			/// </summary>
			private string _nullText = "(null)";

			[Category("Data")]
			[Description("Specifies if the default Format handler should be used")]
			[DefaultValue(true)]
			public bool RegisterDefaultHandlers
			{
				get { return _registerDefaultHandlers; }
				set { _registerDefaultHandlers = value; }
			}
			/// <summary>
			/// When false, RegisterBindingFormatEventHandlers hooks nothing onto the binding.
			/// </summary>
			private bool _registerDefaultHandlers = true;
		#endregion

		#region Other Properties
			private System.ComponentModel.Container components = null;
			private TypeConverter oTypeConverter = null;
		#endregion
		
		#region Constructor
			public mmTextBox()
			{
				// Unlike the label, registration comes before InitializeComponent; CurrentLanguage
				// stays null at design time or with localization off.
				if(mmAppBase.IsRunning && mmAppBase.Localize)
					this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
				InitializeComponent();
			}

			protected override void Dispose( bool disposing )
			{
				if(disposing)
					if(components != null)
						components.Dispose();
				base.Dispose( disposing );
			}

			/// <summary>
			/// As in .NET, text that still shows the record's value is not read back. Mono reads it
			/// back whenever the box is left: that puts the record into edit, so values code sets
			/// later are not shown, and keeps the focus in text it cannot read back, such as a
			/// currency amount.
			/// </summary>
			protected override void OnValidating(CancelEventArgs e)
			{
				// Holds the bindings whose update mode is switched off for this one validation, so
				// they can be restored afterwards.
				System.Collections.ArrayList aUnchanged = new System.Collections.ArrayList();
				foreach (Binding binding in this.DataBindings)
				{
					// Only Text bindings that write on validation qualify, and only while the box
					// shows exactly what ShownText returns. A null ShownText (no current record)
					// never matches, so those bindings write back as usual.
					if (binding.DataSourceUpdateMode == DataSourceUpdateMode.OnValidation && binding.PropertyName == "Text"
						&& this.Text == ShownText(binding))
					{
						binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
						aUnchanged.Add(binding);
					}
				}
				// Base validation runs while the matched bindings are set to Never, so their
				// unchanged text is not pushed into the record; edited text still writes back.
				base.OnValidating(e);
				foreach (Binding binding in aUnchanged)
				{
					// Set back to OnValidation so that the next real edit is written back.
					binding.DataSourceUpdateMode = DataSourceUpdateMode.OnValidation;
				}
			}

			/// <summary>
			/// The text the binding shows for its record's value; null when it has no record.
			/// </summary>
			private string ShownText(Binding binding)
			{
				BindingManagerBase manager = binding.BindingManagerBase;
				// A missing manager, a negative position or an empty list leaves no record to
				// compare with.
				if (manager == null || manager.Position < 0 || manager.Count == 0)
					return null;
				// Find is called with ignoreCase true, so the field name matches the item's
				// property regardless of case.
				PropertyDescriptor property = manager.GetItemProperties().Find(binding.BindingMemberInfo.BindingField, true);
				if (property == null)
					return null;
				object value = property.GetValue(manager.Current);
				// Formatted exactly as FormatEventHandler formats it, so an unedited formatted
				// value compares equal to the text in the box.
				if (this.Format != null)
					value = mmString.GetText(value, this.NullText, this.Format, this.FormatInfo, oTypeConverter);
				// Convert.ToString turns a null value into an empty string.
				return Convert.ToString(value);
			}

			[DefaultValue("")]
			public override string Text
			{
				get
				{
					return base.Text;
				}
				set
				{
					// At design time any value that starts with the control's Name is ignored, so
					// a name-based default such as "mmTextBox1" never appears; at run time every
					// value is kept.
					if (!this.DesignMode || !(value.StartsWith(this.Name)))
						base.Text=value;
				}
			}

			private void InitializeComponent()
			{
			}
		#endregion

		#region ImmSecurityBase Members
			private bool _autoSetEnabled = true;
			[Category("Data")]
			[DefaultValue(true)]
			[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
			[Browsable(true)]
			public virtual bool AutoSetEnabled
			{
				get { return _autoSetEnabled; }
				set { _autoSetEnabled = value; }
			}
		#endregion

		#region ImmUISecurity Members
			public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
			{ 
				this.SecuritySetup = e.SetupFlag;
			}

			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual mmSecurityAccessLevel AccessLevel
			{
				get { return _accessLevel; }
				set 
				{ 	
					_accessLevel = value;
					mmUIHelper.SetSecurityAccessLevel(this, value); 
				}
			}
			/// <summary>
			/// No initializer, so the level starts at the enum's zero value until something sets
			/// it.
			/// </summary>
			private mmSecurityAccessLevel _accessLevel;

			[Category("Security")]
			[Description("Unique security control ID.")]
			[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]	
			[DefaultValue(null)]
			[Browsable(true)]
			public virtual Guid ControlID
			{
				get { return _controlID; }
				set 
				{	_controlID = value;
					// Registers with mmUISecurityStrategy on every assignment, whatever the value.
					this.RegisterSecurity();
				}
			}
			private Guid _controlID;
			private mmBindDataDelegate _bindDataHandler = null;

			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			public virtual bool SecuritySetup
			{
				get { return _securitySetup; }
				set
				{	
					_securitySetup = value;
					// Unlike the label, there is no DisplaySecuritySetupIcon check: every switch
					// into setup adds an icon, and leaving setup removes the stored one.
					if(value)
						this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon((Control)this);
					else
						mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, (Control)this);
				}
			}
			protected mmSecuritySetupIcon SecuritySetupIcon;
			private bool _securitySetup;

			public virtual void RegisterSecurity()
			{
				mmUISecurityStrategy.RegisterSecureControl(this);
			}

			public virtual void SetAccessFull()
			{
				// Full access undoes the other two levels: it enables and shows the box and clears
				// the ReadOnly set by SetAccessReadOnly.
				this.Enabled = true;
				this.Visible = true;
				this.ReadOnly = false;
			}
	
			public virtual void SetAccessNone()
			{
				// Only hides the box; Enabled and ReadOnly keep their previous values.
				this.Visible = false;
			}
	
			public virtual void SetAccessReadOnly()
			{
				// The box stays enabled but read-only, so its text can still be selected and
				// copied but not edited.
				this.Enabled = true;
				this.Visible = true;
				this.ReadOnly = true;
			}
		#endregion

		#region ImmBinding Members
			private string _bindingSourceMember;
			[Browsable(true)]
			[Description("The source business object member to bind this control to.")]
			[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[DefaultValue("")]
			[Category("Data")]
			public virtual string BindingSourceMember
			{
				get { return _bindingSourceMember; }
				set 
				{ 
					// The old registration is dropped only when BindingSource is set; the control
					// is then registered again with the new member.
					if(this._bindingSource!="" && this._bindingSource!=null)
						mmBindingStrategyBase.UnregisterBoundControl(this);
					_bindingSourceMember = value;
					mmBindingStrategyBase.RegisterBoundControl(this);
				}
			}

			private string _bindingProperty = "Text";
			[Category("Data")]
			[Description("The control property to data bind.")]
			[DefaultValue("Text")]
			[Browsable(true)]
			public virtual string BindingProperty
			{
				get { return _bindingProperty; }
				set { _bindingProperty = value; }
			}

			#region ImmBindingSimple Members
				public virtual void RegisterBindingFormatEventHandlers(Binding b)
				{
					// Each call adds another pair of handlers to the binding; with
					// RegisterDefaultHandlers false the binding is left untouched.
					if(RegisterDefaultHandlers)
					{
						b.Format += new ConvertEventHandler(FormatEventHandler);
						b.Parse  += new ConvertEventHandler(ParseEventHandler);
					}
				}

				protected virtual void FormatEventHandler(object sender, ConvertEventArgs cevent)
				{
					// With no Format the value is left as it is, and the binding's own conversion
					// produces the text.
					if(this.Format != null)
					{
						cevent.Value = mmString.GetText(cevent.Value, this.NullText, this.Format, this.FormatInfo, oTypeConverter);
					}
				}

				protected virtual void ParseEventHandler(object sender, ConvertEventArgs cevent)
				{
					object val = cevent.Value;
					object t   = cevent.DesiredType;
				}
			#endregion ImmBindingSimple Members

			[Category("Data")]
			[DefaultValue(true)]
			[Description("Specifies if the control is automatically bound.")]
			[Browsable(true)]
			public virtual bool BindingFlag
			{
				get { return _bindingFlag; }
				set { _bindingFlag = value; }
			}
			private bool _bindingFlag = true;

			public virtual event mmBindDataDelegate BindData 
			{
				// Add and remove take a lock on this instance; OnBindData raises the event only
				// when BindingFlag is true, after the strategy has bound.
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { _bindDataHandler += value; }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { _bindDataHandler -= value; }
			} 

			public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
			{
				if(this.BindingFlag)
				{
					mmBindingStrategySimple.BindData(this, bindingSource, e);
					if(_bindDataHandler != null)
						_bindDataHandler(this, new mmBindDataEventArgs(bindingSource));
				}
			}

			public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
			{
				return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
			}
		#endregion

		#region ImmUIStateChange Members
			private mmBusinessStateChangeDelegate _stateChangeHandled = null;

			public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
			{
				// The helper updates the box first; StateChangeHandled is then raised with the
				// same arguments, so subscribers see the updated state.
				mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
				this.OnStateChangeHandled(bizObj, e);
			}
			
			public event mmBusinessStateChangeDelegate StateChangeHandled
			{
				[MethodImpl(MethodImplOptions.Synchronized)]
				add { _stateChangeHandled = (mmBusinessStateChangeDelegate)Delegate.Combine(_stateChangeHandled, value); }
				[MethodImpl(MethodImplOptions.Synchronized)]
				remove { _stateChangeHandled = (mmBusinessStateChangeDelegate)Delegate.Remove(_stateChangeHandled, value); }
			}

			public virtual void OnStateChangeHandled(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
			{
				if (_stateChangeHandled!=null)
					_stateChangeHandled(bizObj, e);
			}
		#endregion

		#region ImmBindingBase Members
			/// <summary>
			/// The BindingSourceMember setter checks this to decide whether to unregister first;
			/// setting it does not register anything by itself.
			/// </summary>
			private string _bindingSource;
			[Browsable(true)]
			[Description("The name of the source business object class to bind this control.")]
			[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
			[Category("Data")]
			[DefaultValue(null)]
			public virtual string BindingSource
			{
				get { return _bindingSource; }
				set { _bindingSource = value; }
			}
		#endregion

		#region ImmLocalizeToolTip Members
			private string _originalToolTipText;
			private string _toolTipText;
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual string OriginalToolTipText
			{
				get { return _originalToolTipText; }
				set { _originalToolTipText = value; }
			}

			[DefaultValue(null)]
			[Category("Appearance")]
			[Browsable(true)]
			[Description("Tool tip text")]
			public virtual string ToolTipText
			{
				get { return _toolTipText; }
				set 
				{ 
					// The getter returns the translated text; the untranslated value stays in
					// OriginalToolTipText so that LocalizeToolTipText can translate it again.
					this.OriginalToolTipText = value;
					this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage); 
				}
			}

			public virtual void LocalizeToolTipText(object languagePK)
			{
				this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
			}
		#endregion

		#region ImmLocalizeable Members
			private object _currentLanguage;
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			[Browsable(false)]
			public virtual object CurrentLanguage
			{
				get{ return _currentLanguage; }
				set{ _currentLanguage = value; }
			}

			[Category("Appearance")]
			[DefaultValue(true)]
			[Browsable(true)]
			[Description("Specifies if the control should be localized")]
			public virtual bool Localize
			{
				get { return _localize; }
				set { _localize = value; }
			}
			private bool _localize = true;

			public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
			{
				this.CurrentLanguage = e.CurrentLanguage;
				// Only the tooltip is translated; Text holds bound data and is left as it is.
				this.LocalizeToolTipText(CurrentLanguage);
			}

			public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
			{
				if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
					e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
			}
		#endregion ImmLocalizeable Members
	}
}
