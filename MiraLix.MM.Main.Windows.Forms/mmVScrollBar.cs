using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;


namespace MiraLix.MM.Main.Windows.Forms
{
/// <summary>
/// Vertical scrollbar that takes part in simple data binding and in UI security. Its bound property
/// defaults to Value.
/// </summary>
[ToolboxBitmapAttribute( typeof(VScrollBar) )]
public class mmVScrollBar : VScrollBar, ImmBindingSimple, ImmUISecurity
{


	#region  MOD_SCROLLBAR
	// ADD-ON security - default to true
	private		bool		_autoSetEnabled		= true;

	/// <summary>
	/// Stored so the getter can report the level last applied by the setter.
	/// </summary>
	private mmSecurityAccessLevel _accessLevel;
	private System.Guid _controlID			= System.Guid.Empty;

	protected		mmSecuritySetupIcon SecuritySetupIcon;
	private			bool				_securitySetup;


	public mmVScrollBar()
	{
	}

	protected override void OnPaint( PaintEventArgs pe )
	{
		base.OnPaint( pe );
	}


	/// <summary>
	/// Stored only; no code in this class reads it.
	/// </summary>
	[DescriptionAttribute( "Specifies if the control is automatically disabled when " +
		"bound to an empty table, and enabled when bound to a table containing data " +
		"(while respecting security state)." )]
	[DefaultValue( true )]
	[Browsable( true ) ]
	[Category( "Data" )]
	public virtual bool AutoSetEnabled
	{
		get
		{
			return _autoSetEnabled;
		}
		set
		{
			_autoSetEnabled = value;
		}
	}
	#region SecuritySetupHandler()	- ADD-ON security

	public virtual void SecuritySetupHandler( ImmForm form, mmSecuritySetupEventArgs e )
	{
		// Routed through the property so that the security icon is added or removed.
		SecuritySetup = e.SetupFlag;
	}
	#endregion
	#region AccessLevel property	- ADD-ON security

	[Browsable( false )]
	[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
	public virtual mmSecurityAccessLevel AccessLevel
	{
		get
		{
			return _accessLevel;
		}
		set
		{
			// Stored before the UI helper applies the level, so the control reports the new level
			// while it is being applied.
			_accessLevel = value;

			// Set the visiblity and availability of the control based on the
			// supplied access level.
			mmUIHelper.SetSecurityAccessLevel( this, value );
		}
	}
	#endregion
	#region ControlID		- ADD-ON security

	[Category("Security")]
	[DescriptionAttribute("Unique security control ID.")]
	[Browsable( true ) ]
	[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	[DefaultValue(null)]
	public virtual System.Guid ControlID
	{
		get
		{
			return _controlID;
		}
		set
		{
			// Every assignment registers the control again, including the designer's initial
			// assignment.
			_controlID = value;

			// Register the control for security.
			RegisterSecurity();
		}
	}
	#endregion
	[Browsable( false ), DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
	public virtual bool SecuritySetup
	{
		get
		{
			return _securitySetup;
		}
		set
		{
			// Clearing the flag removes whatever icon was last stored, which may be null if the
			// flag was never set.
			_securitySetup = value;

			// Show the user that this control has secure settings assigned.
			if ( value )
			{
				// Add/show the icon.
				SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon( this );
			}
			else
			{
				// Remove the icon.
				mmUISecurityStrategy.RemoveSecurityIcon( SecuritySetupIcon, this );
			}
		}
	}
	#region  RegisterSecurity()		- ADD-ON security

	/// <summary>
	///		Registers the control with the security subsystem.
	/// </summary>
	public virtual void RegisterSecurity()
	{
		mmUISecurityStrategy.RegisterSecureControl( this );
	}
	#endregion
	#region Set Access Level Functions		- ADD-ON security

	public virtual void SetAccessFull()
	{
		// Full access shows and enables the control, undoing a previous None level.
		this.Enabled = true;
		this.Visible = true;
	}

	// Set the control so that the user cannot see or use this control.
	public virtual void SetAccessNone()
	{
		// Only visibility changes, so Enabled keeps its previous value.
		this.Visible = false;
	}

	// Set the control so that the user can see this control.
	public virtual void SetAccessReadOnly()
	{
		// Read-only disables the scrollbar, so the user cannot move it.
		this.Enabled = false;
		this.Visible = true;
	}
	#endregion
	#region Bindable Control Example
	private		bool		_bindingFlag		= true;
	private mmBindDataDelegate _bindData;
	private		string		_bindingSource;
	private		string		_bindingSourceMember;
	private		string		_bindingProperty	= "Value";




	[Description("Specifies if the control is automatically bound.")]
	[DefaultValue(true)]
	[Browsable( true ) ]
	[Category("Data")]
	public bool BindingFlag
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

	// Provides access to the source business object (usually via the parent form).
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Data")]
	[Editor(typeof(mmBindingSourceTypeEditor),  typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The name of the source business object class to bind this control.")]
	public virtual string BindingSource
	{
		get
		{
			return _bindingSource;
		}
		set
		{
			_bindingSource = value;
		}
	}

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
	/// Nothing is bound and no handlers are raised while BindingFlag is false. Handlers run only
	/// after the binding strategy has bound the control.
	/// </summary>
	public virtual void OnBindData( mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e )
	{
		if ( BindingFlag )
		{
			// Perform the actual binding.
			mmBindingStrategySimple.BindData( this, bindingSource, e );

			// Fire off the OnBindData event.
			if ( _bindData != null )
			{
				_bindData( this, new mmBindDataEventArgs( bindingSource ) );
			}
		}
	}

	public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition )
	{
		return mmBindingStrategySimple.NavigateData( bindingContext, this, bizObj, navPosition );
	}

	public virtual void StateChangeHandler( mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e )
	{
		mmUIHelper.StateChangeHandlerSimple( this, bizObj, e );
	}
	// Optionally, the following properties may be defined for simple
	// binding to enum-based properties.
	[DefaultValue("")]
	[Browsable( true ) ]
	[Category("Data")]
	[Editor(typeof(mmBindingSourceMemberTypeEditor),  typeof(System.Drawing.Design.UITypeEditor))]
	[Description("The source business object member to bind this control.")]
	public string BindingSourceMember
	{
		get
		{
			return _bindingSourceMember;
		}
		set
		{
			// Remove existing binding
			if ( ( _bindingSource != "" ) && ( _bindingSource != null ) )
			{
				// The old registration is removed only when a binding source is set; the control
				// is registered again in either case.
				mmBindingStrategyBase.UnregisterBoundControl( this );
			}

			_bindingSourceMember = value;

			// Register the new binding
			mmBindingStrategyBase.RegisterBoundControl( this );
		}
	}

	[DefaultValue("Value")]
	[Browsable( true ) ]
	[Category("Data")]
	[Description("The control property to data bind.")]
	public string BindingProperty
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
	public void RegisterBindingFormatEventHandlers( Binding b )
	{
	}
	#endregion
	#endregion
}


}
