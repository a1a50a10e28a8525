/*
 * Extends the tool strip combo box with simple data binding and tool tip localization. Setting
 * BindingSourceMember registers the control with the shared binding strategy. Business object
 * state changes reach StateChangeHandler, which calls OnBindData; OnBindData binds through the
 * strategy and then raises BindData. When the control has no BindingSource of its own, it uses the
 * one on its parent mmToolStrip. Tool tip text is stored untranslated in OriginalToolTipText, and
 * each translation starts from that stored text and a language key.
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
[ToolboxBitmapAttribute( typeof(ToolStripComboBox) )]
public class mmToolStripComboBox :  ToolStripComboBox, ImmLocalizeToolTip, ImmBindingSimple
{


	/// <summary>
	/// Releases the designer container only on an explicit Dispose, where disposing is true, and
	/// not from a finalizer. The base class is given the call in both cases.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing )
		{
			if(components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}


	/// <summary>
	/// Creates the empty component container that Dispose later releases.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}


	private System.ComponentModel.IContainer components = null;


	#region  MOD_TOOLSTRIPCOMBOBOX

	/// <summary>
	/// Name of the control property that the binding writes to. Unless this is changed, the combo
	/// box binds its Text.
	/// </summary>
	private		string		_bindingProperty	= "Text";
	private		string		_bindingSourceMember;


	public mmToolStripComboBox()
	{
		InitializeComponent();
	}
	#region BindingSourceMember, BindingProperty

	// Optionally, the following properties may be defined for simple
	// binding to enum-based properties.
	[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Data")]
	[Description("The source business object member to bind this control.")]
	public virtual string BindingSourceMember
	{
		get
		{
			return _bindingSourceMember;
		}
		// Unregisters first only when this control has its own binding source, then registers
		// again on every set, even when the new member is null or empty. The check reads the
		// _bindingSource field rather than the BindingSource property, so a source inherited from
		// the parent tool strip does not cause an unregister.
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
	/// Left empty: this control adds no Format or Parse handlers to the Binding it receives.
	/// </summary>
	public virtual void RegisterBindingFormatEventHandlers( Binding b )
	{
	}
	#endregion
	#region BindingFlag, BindData, OnBindData
	/// <summary>
	/// When false, OnBindData does nothing, so neither the strategy binding nor the BindData event
	/// runs.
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
	#region General Binding
	/// <summary>
	/// Holds the handlers added through the BindData event; OnBindData invokes them after binding.
	/// </summary>
	private mmBindDataDelegate _bindData;
	private		string		_bindingSource;

	/// <summary>
	/// The custom accessors combine handlers into, and remove them from, _bindData. Removing a
	/// handler that was never added leaves the list unchanged.
	/// </summary>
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
	/// The strategy binds the control before the event is raised, so BindData handlers run after
	/// the binding for bindingSource is done.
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
	/// Navigation is left wholly to the simple binding strategy, which receives this control along
	/// with the context and the business object.
	/// </summary>
	public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition )
	{
		return mmBindingStrategySimple.NavigateData( bindingContext, this, bizObj, navPosition );
	}

	/// <summary>
	/// Only the Added, Retrieved, Edit, Deleted and Undelete states rebind the control; any other
	/// state is ignored.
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

	// The name of the source business object class to bind this control.
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Data")]
	[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The name of the source business object class to bind this control.")]
	public virtual string BindingSource
	{
		// Example: if BindingSource was never set and the combo box sits on an mmToolStrip, the
		// tool strip's BindingSource is returned. If the parent is not an mmToolStrip, the field
		// is returned as is, which may be null.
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
		// Stores only this control's own value. Reading still falls back to the tool strip while
		// mmString.Empty treats this value as empty.
		set
		{
			_bindingSource = value;
		}
	}
	#endregion
	#region ToolTipText Localization
	/// <summary>
	/// Untranslated tool tip text that each translation starts from.
	/// </summary>
	private  string _originalToolTipText;
	/// <summary>
	/// Language key used when ToolTipText is set; LocalizeHandler updates it.
	/// </summary>
	private  object _currentLanguage;
	private		bool		_localize		= true;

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
	/// Declared without new or override, this property hides the base ToolTipText. Only code
	/// holding an mmToolStripComboBox reference goes through this setter. Code using a
	/// ToolStripItem reference sets the base text directly and leaves OriginalToolTipText
	/// unchanged.
	/// </summary>
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Appearance")]
	[Description( "Tool tip text" )]
	public string ToolTipText
	{
		get
		{
			return base.ToolTipText;
		}
		// Records the untranslated text before showing the translation, so a later language change
		// can translate from the source text.
		set
		{
			// Explicitly set the OriginalText.
			OriginalToolTipText = value;

			// Update this control's text immediately.
			base.ToolTipText = mmTextHelper.SetToolTipText( this, value, CurrentLanguage );
		}
	}

	/// <summary>
	/// Uses the given language key without storing it in CurrentLanguage; LocalizeHandler stores
	/// the key itself before calling this.
	/// </summary>
	public virtual void LocalizeToolTipText( object languagePK )
	{
		// Make the updates with the originally defined text,
		// so that you never set the text twice on a control, as this will
		// force a warning to be generated.
		base.ToolTipText = mmTextHelper.SetToolTipText( this, OriginalToolTipText, languagePK );
	}

	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public virtual object CurrentLanguage
	{
		get
		{
			return _currentLanguage;
		}
		set
		{
			_currentLanguage = value;
		}
	}

	[DefaultValue(true)]
	[Browsable( true ) ]
	[Category("Appearance")]
	[Description("Specifies if the control should be localized")]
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
	/// Stores the new language before translating, so tool tip text set later through ToolTipText
	/// is translated into the same language.
	/// </summary>
	public virtual void LocalizeHandler( object sender, mmLocalizeEventArgs e )
	{
		CurrentLanguage = e.CurrentLanguage;
		LocalizeToolTipText( CurrentLanguage );
	}

	/// <summary>
	/// Only a LocalizeForm setup collects text. The untranslated tool tip is added, so the message
	/// manager receives the source text rather than a translation.
	/// </summary>
	public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e )
	{
		if ( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm )
		{
			e.MessageManager.AddLocalizeSetupText( OriginalToolTipText );
		}
	}
	#endregion
	#endregion
}


}
