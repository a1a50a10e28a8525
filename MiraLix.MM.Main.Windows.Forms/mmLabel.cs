/*
 * A WinForms label that works with the framework's security, simple data binding and localization
 * services. While the application runs with localization on, the constructor registers the label,
 * and the strategies later call back through its public handlers. Setting Text keeps the
 * untranslated value in OriginalText, shows the translated text and, for right justification,
 * moves the label so its right edge stays where it first was. LocalizeText translates again from
 * OriginalText when the language changes. Security levels only show or hide the label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	using MiraLix.MM.Main.Security;
	using MiraLix.MM.Main.Builders;
	using MiraLix.MM.Main.Globalization;
	using MiraLix.MM.Main.Business;

	[
	ToolboxBitmap(typeof(System.Windows.Forms.Label))
	]
	public class mmLabel : System.Windows.Forms.Label, ImmBindingSimple, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip 
	{
		/// <summary>
		/// Holds the components created by InitializeComponent; Dispose releases them.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#region UI Label Properties
			/// <summary>
			/// Only SecuritySetup reads this flag; while it is false, entering or leaving security
			/// setup mode adds or removes no icon.
			/// </summary>
			private bool _displaySecuritySetupIcon = false;
			[Browsable(true)]
			[Description("Specifies if an icon should be displayed next to the label when the application is in Security Setup mode.")]
			[Category("Security")]
			[DefaultValue(false)]
			public virtual bool DisplaySecuritySetupIcon
			{
				get{ return _displaySecuritySetupIcon; }
				set{ _displaySecuritySetupIcon = value; }
			}

			/// <summary>
			/// Redeclared so the designer treats true as the default, which matches the
			/// constructor, and so does not serialize AutoSize = true.
			/// </summary>
			[DefaultValue(true)]
			public override bool AutoSize
			{
				get	{ return base.AutoSize; }
				set	{ base.AutoSize = value; }
			}

			/// <summary>
			/// Left leaves the label in place when its text changes; Right makes Reposition keep
			/// the right edge fixed.
			/// </summary>
			private mmLabelJustification _justification = mmLabelJustification.Left;
			[Browsable(true)]
			[Description("Label justification")]
			[DefaultValue(mmLabelJustification.Left)]
			[Category("Appearance")]
			public virtual mmLabelJustification Justification
			{
				get { return _justification; }
				set { _justification = value; }
			}
		#endregion

		#region Constructors
			public mmLabel()
			{
				// AutoSize is turned on after InitializeComponent, so the label resizes to each
				// text and Reposition can use the new Width.
				InitializeComponent();
				this.AutoSize = true;				
				// Registration returns the starting language; at design time, or with localization
				// off, CurrentLanguage stays null.
				if(mmAppBase.IsRunning && mmAppBase.Localize)
					this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}

			protected override void Dispose( bool disposing )
			{
				if(disposing)
					if(components != null)
						components.Dispose();
				base.Dispose(disposing);
			}

			#region Text Property
				public override string Text
				{
					get{ return base.Text; }
					set
					{
						// The order matters: raw text first, then OriginalText, whose first
						// assignment records OriginalPosition from the current Left and Width,
						// then the translated text, then Reposition to fit Left to the new Width.
						base.Text = value;
						this.OriginalText = value;
						base.Text= mmTextHelper.SetText(this, value, CurrentLanguage);
						this.Reposition();
					}
				}

			#endregion

			/// <summary>
			/// -1 means not yet recorded. The first OriginalText assignment sets it once, to Left
			/// for left justification or to the right edge (Left + Width) otherwise.
			/// </summary>
			protected int OriginalPosition = -1;

			/// <summary>
			/// Example: right-justified with Left 100 and Width 50 gives OriginalPosition 150. If a
			/// translation widens the label to 80, Left becomes 70 and the right edge stays at 150.
			/// Left justification changes nothing.
			/// </summary>
			public virtual void Reposition()
			{
				if(Justification == mmLabelJustification.Right)
					this.Left = this.OriginalPosition - this.Width;
			}

			private  void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
			}
		#endregion

		#region ImmUISecurity Members

			[Browsable(true)]
			[Description("Unique security control ID.")]
			[Category("Security")]
			[DefaultValue(null)]
			[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
			public virtual Guid ControlID
			{
				get { return _controlID; }
				set 
				{	_controlID = value;
					// Registers with mmUISecurityStrategy on every assignment, whatever the value,
					// Guid.Empty included.
					this.RegisterSecurity();
				}
			}
			private Guid _controlID = Guid.Empty;

			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual mmSecurityAccessLevel AccessLevel
			{
				get { return _accessLevel; }
				set 
				{ 	
					// The field is updated before the helper runs, so AccessLevel already returns
					// the new level during that call.
					_accessLevel = value;
					mmUIHelper.SetSecurityAccessLevel(this, value); 
				}
			}
			private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;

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

			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual bool SecuritySetup
			{
				get { return _securitySetup; }
				set
				{	
					_securitySetup = value;
					// Nothing happens unless DisplaySecuritySetupIcon is true. The icon created on
					// entering setup is kept in SecuritySetupIcon, so leaving setup removes that
					// same icon.
					if(this.DisplaySecuritySetupIcon)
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

			public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
			{ 
				// Goes through the SecuritySetup setter so that its icon logic runs.
				this.SecuritySetup = e.SetupFlag;
			}

			/// <summary>
			/// A label has nothing to edit, so full and read-only access both just show it, and
			/// SetAccessNone hides it.
			/// </summary>
			public virtual void SetAccessFull()
			{
				this.Visible = true;
			}
	
			public virtual void SetAccessNone()
			{
				this.Visible = false;
			}
	
			public virtual void SetAccessReadOnly()
			{
				this.Visible = true;
			}
		#endregion ImmUISecurity Members

		#region ImmUIBinding Members

			#region ImmUIBinding Properties
				private bool _bindingFlag = true;
				[Browsable(true)]
				[Description("Specifies if the control is automatically bound.")]				
				[DefaultValue(true)]
				[Category("Data")]
				public virtual bool BindingFlag
				{
					get { return _bindingFlag; }
					set { _bindingFlag = value; }
				}
				
				private string _bindingSource;
				[Category("Data")]
				[Browsable(true)]
				[Description("The name of the source business object class to bind this control.")]
				[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
				[DefaultValue("")]
				public virtual string BindingSource
				{
					get { return _bindingSource; }
					set { _bindingSource = value; }
				}

				private mmBindDataDelegate _bindDataHandler = null;
				public event mmBindDataDelegate BindData 
				{
					// Add and remove take a lock on this instance, so concurrent subscriptions do
					// not lose changes to the handler chain.
					[MethodImpl(MethodImplOptions.Synchronized)]
					add { _bindDataHandler += value; }
					[MethodImpl(MethodImplOptions.Synchronized)]
					remove { _bindDataHandler -= value; }
				} 

			#endregion

			#region ImmUIBinding Methods
				public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
				{
					// With BindingFlag false nothing is bound and BindData subscribers are not
					// told. Otherwise the strategy binds first, and then the event fires with the
					// same business object.
					if(BindingFlag)
					{
						mmBindingStrategySimple.BindData(this, bindingSource, e);
						if(_bindDataHandler != null)
							_bindDataHandler(this, new mmBindDataEventArgs(bindingSource));
					}
				}

				public virtual System.Data.DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
				{
					return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
				}

				public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
				{
					mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
				}
			#endregion

			#region ImmBindingSimple Members
				private string _bindingSourceMember;
				[Category("Data")]
				[Description("The source business object member to bind this control.")]
				[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
				[DefaultValue("")]
				[Browsable(true)]
				public virtual string BindingSourceMember
				{
					get { return _bindingSourceMember; }
					set 
					{ 
						// The existing registration is dropped only when BindingSource is set. The
						// control is then registered again with the new member, even if the value
						// has not changed.
						if(this._bindingSource!="" && this._bindingSource!=null)
							mmBindingStrategyBase.UnregisterBoundControl(this);
						_bindingSourceMember = value;
						mmBindingStrategyBase.RegisterBoundControl(this);
					}
				}

				private string _bindingProperty = "Text";
				[Browsable(true)]
				[Description("The control property to data bind.")]				
				[Category("Data")]
				[DefaultValue("Text")]
				public string BindingProperty
				{
					get { return _bindingProperty; }
					set { _bindingProperty = value; }
				}
				/// <summary>
				/// Left empty: a label adds no Format or Parse handlers to its bindings.
				/// </summary>
				public virtual void RegisterBindingFormatEventHandlers(Binding b){ }
	
			#endregion
		#endregion

		#region ImmLocalizeText Members
			private string _originalText;
			[Browsable(false)]
			[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
			public virtual string OriginalText
			{
				get{ return _originalText; }
				set
				{
					_originalText = value; 
					if(this.OriginalPosition == -1)
					{
						if(this.Justification == mmLabelJustification.Left)
							this.OriginalPosition = this.Left;
						else
							this.OriginalPosition = this.Left + this.Width;
					}
				}
			}

			public virtual void LocalizeText(object languagePK)
			{
				// Always translates from OriginalText rather than from the text on screen, so
				// switching languages several times never translates text that is already
				// translated; the label is then realigned.
				base.Text = mmTextHelper.SetText(this, this.OriginalText, languagePK);
				this.Reposition();
			}

			public virtual void LocalizeText()
			{
				// Uses the language last stored in CurrentLanguage.
				this.LocalizeText(this.CurrentLanguage);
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

			[Description("Tool tip text")]
			[Browsable(true)]
			[DefaultValue(null)]
			[Category("Appearance")]
			public virtual string ToolTipText
			{
				get { return _toolTipText; }
				set 
				{ 
					// The getter returns the translated text; the untranslated value stays in
					// OriginalToolTipText for later LocalizeToolTipText calls.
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
			[Browsable(true)]
			[Description("Specifies if the control should be localized")]
			[DefaultValue(true)]
			public virtual bool Localize
			{
				get { return _localize; }
				set { _localize = value; }
			}
			private bool _localize = true;

			public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
			{
				// CurrentLanguage is updated first, so later calls to LocalizeText() without
				// arguments and later ToolTipText assignments use the new language.
				this.CurrentLanguage = e.CurrentLanguage;
				this.LocalizeText(CurrentLanguage);
				this.LocalizeToolTipText(CurrentLanguage);
			}

			public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
			{
				// Only a form-level setup request hands the untranslated label and tooltip texts
				// to the message manager; other setup types are ignored.
				if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
				{
					e.MessageManager.AddLocalizeSetupText(this.OriginalText);
					e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
				}
			}

		#endregion ImmLocalizeable Members
	}
}
