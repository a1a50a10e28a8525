/*
 * Extends the tool strip progress bar with simple data binding and with localization of both its
 * Text and its tool tip. Setting BindingSourceMember registers the control with the binding
 * strategy. Business object state changes reach StateChangeHandler, which calls OnBindData to bind
 * through the strategy and then raise BindData. An empty BindingSource falls back to the parent
 * mmToolStrip's value. Text and tool tip are each kept untranslated in OriginalText and
 * OriginalToolTipText. A language change from LocalizeHandler retranslates both from those stored
 * values.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;


namespace MiraLix.MM.Main.Windows.Forms
{
[ToolboxBitmapAttribute( typeof(ToolStripProgressBar) )]
public class mmToolStripProgressBar : ToolStripProgressBar, ImmLocalizeText, ImmLocalizeToolTip, ImmBindingSimple
{


	/// <summary>
	/// Designer container created by InitializeComponent and released in Dispose.
	/// </summary>
	private System.ComponentModel.IContainer components = null;


	#region  MOD_TOOLSTRIPPROGRESSBAR
	// ADD-ON localization
	private  object _currentLanguage;
	/// <summary>
	/// Untranslated Text kept for retranslation; LocalizeText always starts from this value rather
	/// than from the displayed text.
	/// </summary>
	private  string _originalText;
	/// <summary>
	/// Untranslated tool tip text; LocalizeToolTipText and LocalizeSetupHandler read this value.
	/// </summary>
	private  string _originalToolTipText;

	/// <summary>
	/// Declared without new or override, this property hides the base Text. Only callers holding an
	/// mmToolStripProgressBar reference reach this setter, which stores the untranslated value in
	/// OriginalText and shows the translation for CurrentLanguage. A caller using a ToolStripItem
	/// reference sets the base Text directly and leaves OriginalText unchanged.
	/// </summary>
	public string Text
	{
		get
		{
			return base.Text;
		}
		set
		{
			// Update this control's text immediately.
			OriginalText = value;
			base.Text = mmTextHelper.SetText( this, value, CurrentLanguage );
		}
	}


	/// <summary>
	/// Calls InitializeComponent so the components container exists for Dispose to release.
	/// </summary>
	public mmToolStripProgressBar()
	{
		InitializeComponent();
	}
	#region  Binding Functions
	private		string		_bindingSourceMember;

	// Optionally, the following properties may be defined for simple
	// binding to enum-based properties.
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Data")]
	[Editor(typeof  (mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The source business object member to bind this control.")]
	public virtual string BindingSourceMember
	{
		get
		{
			return _bindingSourceMember;
		}
		// Unregisters first only when this control has its own _bindingSource, then registers
		// again on every set, even for a null or empty member. The field is checked rather than
		// the property, so a source inherited from the parent tool strip does not trigger the
		// unregister.
		set
		{
			// Remove existing binding
			if ( ( _bindingSource != "" ) && ( _bindingSource != null ) )
			{
				mmBindingStrategyBase.UnregisterBoundControl( this );
			}

			_bindingSourceMember = value;

			// Register the new binding
			mmBindingStrategyBase.RegisterBoundControl( this );
		}
	}
	/// <summary>
	/// Property name that the binding strategy writes to. The default binds Text, not the bar's
	/// Value.
	/// </summary>
	private		string		_bindingProperty	= "Text";

	[DefaultValue("Text")]
	[Browsable( true ) ]
	[Category("Data")]
	[Description("The control property to data bind.")]
	public virtual string BindingProperty
	{
		get
		{
			return _bindingProperty;
		}
		set
		{
			_bindingProperty = value;
		}
	}

	/// <summary>
	/// Adds no Format or Parse handlers to the Binding it receives.
	/// </summary>
	public virtual void RegisterBindingFormatEventHandlers( Binding b )
	{
	}
	#endregion
	#region  BindingFlag

	/// <summary>
	/// OnBindData checks this first; false skips both the strategy binding and the BindData event.
	/// </summary>
	private		bool		_bindingFlag		= true;

	[Category("Data")]
	[Browsable( true )]
	[DefaultValue(true)]
	[Description("Specifies if the control is automatically bound.")]
	public virtual bool BindingFlag
	{
		get
		{
			return _bindingFlag;
		}
		set
		{
			_bindingFlag = value;
		}
	}
	#endregion
	#region  General Binding

	private		string		_bindingSource;
	/// <summary>
	/// Invocation list built by the BindData accessors and invoked by OnBindData.
	/// </summary>
	private mmBindDataDelegate _bindData;

	public event mmBindDataDelegate  BindData
	{
		add
		{
			_bindData = (mmBindDataDelegate)Delegate.Combine( _bindData, value );
		}
		remove
		{
			_bindData = (mmBindDataDelegate)Delegate.Remove( _bindData, value );
		}
	}

	/// <summary>
	/// Example: with BindingFlag true and one BindData handler, the strategy binds this control to
	/// bindingSource. The handler then receives this control and a new mmBindDataEventArgs for that
	/// source. With BindingFlag false, neither step runs.
	/// </summary>
	public virtual void OnBindData( mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e )
	{
		if ( BindingFlag )
		{
			// Perform the actual binding.
			mmBindingStrategySimple.BindData( this, bindingSource, e );

			// Call the BindData handler.
			if ( _bindData != null )
			{
				_bindData( this, new mmBindDataEventArgs( bindingSource ) );
			}
		}
	}

	/// <summary>
	/// Navigation is left wholly to the simple binding strategy.
	/// </summary>
	public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition )
	{
		return mmBindingStrategySimple.NavigateData( bindingContext, this, bizObj, navPosition );
	}

	/// <summary>
	/// Rebinds only for the Added, Retrieved, Edit, Deleted and Undelete states; any other state
	/// leaves the control untouched.
	/// </summary>
	public virtual void StateChangeHandler( mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e )
	{
		if ( ( e.State == mmBusinessState.Added ) || ( e.State == mmBusinessState.Retrieved ) ||
				( e.State == mmBusinessState.Edit ) || ( e.State == mmBusinessState.Deleted ) ||
				( e.State == mmBusinessState.Undelete ) )
		{
			this.OnBindData( bizObj, e );
		}
	}

	[Category("Data")]
	[DefaultValue("")]
	[Browsable( true ) ]
	[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The name of the source business object class to bind this control.")]
	public virtual string BindingSource
	{
		// An explicitly set source wins. The tool strip's BindingSource is returned instead only
		// when mmString.Empty treats the field as empty and the parent is an mmToolStrip.
		// Otherwise the field itself is returned, which may be null.
		get
		{
			// All attempts to retrieve the binding source will first delegate to the tool strip.
			mmToolStrip toolBar;
			if ( mmString.Empty( _bindingSource ) )
			{
				toolBar = this.Parent as mmToolStrip;
				if ( toolBar != null )
				{
					return toolBar.BindingSource;
				}
			}

			return _bindingSource;
		}
		set
		{
			_bindingSource = value;
		}
	}
	#endregion
	#region Text Property ADD-ON localization

	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public virtual object CurrentLanguage
	{
		get
		{
			return _currentLanguage;
		}
		// Changing this retranslates nothing. It affects only text set afterwards and calls to the
		// parameterless LocalizeText.
		set
		{
			_currentLanguage = value;
		}
	}
	private		bool		_localize		= true;

	[Category("Appearance")]
	[DescriptionAttribute("Specifies if the control should be localized")]
	[DefaultValue(true)]
	[Browsable( true ) ]
	public virtual bool Localize
	{
		get
		{
			return _localize;
		}
		set
		{
			_localize = value;
		}
	}

	/// <summary>
	/// Set by the Text setter. LocalizeSetupHandler hands this value, not the displayed
	/// translation, to the message manager.
	/// </summary>
	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public virtual string OriginalText
	{
		get
		{
			return _originalText;
		}
		set
		{
			_originalText = value;
		}
	}
	#endregion
	#region ToolTipText Localization

	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public virtual string OriginalToolTipText
	{
		get
		{
			return _originalToolTipText;
		}
		set
		{
			_originalToolTipText = value;
		}
	}

	/// <summary>
	/// Like Text, this property hides the base ToolTipText. A caller using a ToolStripItem
	/// reference bypasses the setter and leaves OriginalToolTipText unchanged.
	/// </summary>
	[Category("Appearance")]
	[DefaultValue("")]
	[Browsable( true ) ]
	[Description( "Tool tip text" )]
	public string ToolTipText
	{
		get
		{
			return base.ToolTipText;
		}
		// Stores the untranslated value before translating, so later language changes start from
		// the source text.
		set
		{
			// Explicitly set the OriginalText.
			OriginalToolTipText = value;

			// Update this control's text immediately.
			base.ToolTipText = mmTextHelper.SetToolTipText( this, value, CurrentLanguage );
		}
	}
	#endregion
	#region  Handler Functions	ADD-ON localization
	/// <summary>
	/// The language is stored first. Both localize calls use it, and so does any Text or
	/// ToolTipText set afterwards.
	/// </summary>
	public virtual void LocalizeHandler( object sender, mmLocalizeEventArgs e )
	{
		CurrentLanguage = e.CurrentLanguage;
		LocalizeText( CurrentLanguage );
		LocalizeToolTipText( CurrentLanguage );
	}

	/// <summary>
	/// Only the LocalizeForm setup type collects strings. Both untranslated texts are added, the
	/// text before the tool tip.
	/// </summary>
	public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e )
	{
		if ( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm )
		{
			e.MessageManager.AddLocalizeSetupText( OriginalText );
			e.MessageManager.AddLocalizeSetupText( OriginalToolTipText );
		}
	}
	#endregion
	#region  Localization Methods	ADD-ON localization
	/// <summary>
	/// Takes the language key as given and does not change CurrentLanguage.
	/// </summary>
	public virtual void LocalizeText( object languagePK )
	{
		// Make the updates with the originally defined text,
		// so that you never set the text twice on a control, as this will
		// force a warning to be generated.
		base.Text = mmTextHelper.SetText( this, OriginalText, languagePK );
	}

	/// <summary>
	/// Retranslates Text with whatever CurrentLanguage holds, which is null until a language is
	/// set.
	/// </summary>
	public virtual void LocalizeText()
	{
		LocalizeText( CurrentLanguage );
	}


	/// <summary>
	/// Like LocalizeText, this translates from the stored original and leaves CurrentLanguage
	/// unchanged.
	/// </summary>
	public virtual void LocalizeToolTipText( object languagePK )
	{
		// Make the updates with the originally defined text,
		// so that you never set the text twice on a control, as this will
		// force a warning to be generated.
		base.ToolTipText = mmTextHelper.SetToolTipText( this, OriginalToolTipText, languagePK );
	}
	#endregion
	#region  Component Designer generated code	ADD-ON localization
	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		// The container is released only on an explicit Dispose; the base class is given the call
		// in both cases.
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// Creates the empty container that Dispose releases.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
	}
	#endregion
	#endregion
}


}
