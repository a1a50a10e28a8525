using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;

using Microsoft.VisualBasic;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxBitmap(typeof(CheckedListBox))]
	public class mmCheckedListBox : CheckedListBox
		, ImmUISecurity, ImmBindingList, ImmLocalizeToolTip
	{
		// *****  SECURITY  *****
		//
		private bool _securitySetup;
		protected mmSecuritySetupIcon SecuritySetupIcon;
		#region IMPLEMENTS: ImmUISecurity

		private bool _autoSetEnabled = true;
		[DefaultValue(true)
		, Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")
		, Category("Data")
		, Browsable(true)
		]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		// called from form
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			SecuritySetup = e.SetupFlag;
		}

		/// <summary>
		/// Starts as ReadOnly, so until security assigns a level the control is not editable.
		/// </summary>
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.ReadOnly;
		[Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				_accessLevel = value;
				// The helper is called on every set, even when the level is unchanged.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		private Guid _controlID = Guid.Empty;
		[Description("Unique security control ID.")
		, DefaultValue(null)
		, Category("Security")
		, Browsable(true)
		, Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set
			{
				_controlID = value;
				// Every assignment re-registers the control with the security strategy, including
				// setting it back to Guid.Empty.
				RegisterSecurity();
			}
		}

		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, Browsable(false)
		]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set
			{
				_securitySetup = value;
				if (value)
				{
					// The icon reference is kept so that turning setup off can hand the same icon
					// back for removal.
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				}
				else
				{
					// If setup is turned off before it was ever on, SecuritySetupIcon is still
					// null here.
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
				}
			}
		}
		public virtual void SetAccessFull()
		{
			Visible = true;
			Enabled = true;
		}
		/// <summary>
		/// Enabled is left as it was; a later SetAccessFull or SetAccessReadOnly sets it again.
		/// </summary>
		public virtual void SetAccessNone()
		{
			Visible = false;
		}
		public virtual void SetAccessReadOnly()
		{
			Visible = true;
			Enabled = false;
		}

		#endregion IMPLEMENTS: ImmUISecurity


		// *****  DATA BINDING  *****
		//

		#region IMPLEMENTS: ImmBindingList

		private bool _autoDisabledList;
		[Browsable(false)]
		public virtual bool AutoDisabledList
		{
			get { return _autoDisabledList; }
			set { _autoDisabledList = value; }
		}

		private bool _autoDisabledValue;
		[Browsable(false)]
		public virtual bool AutoDisabledValue
		{
			get { return _autoDisabledValue; }
			set { _autoDisabledValue = value; }
		}

		[Browsable(false)]
		public virtual bool BindingCaseSensitive
		{ get { return false; } }

		/// <summary>
		/// Names the list property that value bindings attach to.
		/// </summary>
		private string _selectedValueProperty = "SelectedValue";
		public virtual string SelectedValueProperty
		{ get { return _selectedValueProperty; } }

		private Binding _valueBinding;
		[DefaultValue(null)
		, Browsable(false)
		]
		public virtual Binding ValueBinding
		{
			get { return _valueBinding; }
			set { _valueBinding = value; }
		}

		private bool _bindingFlag = true;
		[Category("Data")
		, Browsable(true)
		, Description("Specifies if the control is automatically bound.")
		, DefaultValue(true)
		]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		#endregion IMPLEMENTS: ImmBindingList
		#region IMPLEMENTS: ImmBinding

		#region event BindData

		private mmBindDataDelegate _bindData;
		public virtual event mmBindDataDelegate BindData
		{
			// Synchronized locks the instance, so concurrent add and remove cannot lose a handler
			// from the combined delegate.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				_bindData += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				_bindData -= value;
			}
		}

		#endregion event BindData
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// When BindingFlag is false the control is neither bound nor raises BindData.
			if (BindingFlag)
			{
				mmBindingStrategyList.BindData((ImmBindingList)this, bindingSource, e);
				// The delegate is copied first so a handler removed on another thread between the
				// check and the call cannot cause a null call.
				mmBindDataDelegate handler = _bindData;
				if (handler != null)
				{
					handler(this, new mmBindDataEventArgs(bindingSource));
				}
			}
		}

		public virtual System.Data.DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return mmBindingStrategyList.NavigateData(bindingContext, (ImmBindingList)this, bizObj, navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerList(this, bizObj, e);
		}

		#endregion IMPLEMENTS: ImmBinding

		private string _bindingSource;
		[Category("Data")
		, Browsable(true)
		, Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		, Description("The name of the source business object class to bind this control.")
		, DefaultValue("")
		]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set
			{
				_bindingSource = value;
			}
		}

		private string _bindingSourceDisplayMember;
		[Category("Data")
		, Browsable(true)
		, Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		, Description("The member of the binding source whose contents you want to display.")
		, DefaultValue("")
		]
		public virtual string BindingSourceDisplayMember
		{
			get { return _bindingSourceDisplayMember; }
			set
			{
				_bindingSourceDisplayMember = value;
			}
		}

		private string _bindingSourceValueMember;
		[Category("Data")
		, Browsable(true)
		, Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		, Description("The member of the binding source from which to draw the value.")
		, DefaultValue("")
		]
		public virtual string BindingSourceValueMember
		{
			get { return _bindingSourceValueMember; }
			set
			{
				// A member that was set before is unregistered before the new value is stored, so
				// the control is not registered twice; on the first assignment (null or "") only
				// registration happens.
				if (_bindingSourceValueMember != "" && _bindingSourceValueMember != null)
				{
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				_bindingSourceValueMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}

		}

		private string _bindingValueSource;
		[Category("Data")
		, Browsable(true)
		, Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		, Description("The name of the source business object class to bind the SelectedValue property of this control.")
		, DefaultValue("")
		]
		public virtual string BindingValueSource
		{
			get { return _bindingValueSource; }
			set { _bindingValueSource = value; }
		}

		private string _bindingValueSourceMember;
		[Category("Data")
		, Browsable(true)
		, Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))
		, Description("The member of the binding value source you want bind to.")
		, DefaultValue("")
		]
		public virtual string BindingValueSourceMember
		{
			get { return _bindingValueSourceMember; }
			set 
			{
				// Same pattern as BindingSourceValueMember, but the new registration is a
				// value-control one.
				if (_bindingValueSourceMember != "" && _bindingValueSourceMember != null)
				{
					mmBindingStrategyBase.UnregisterBoundControl(this);
				}
				_bindingValueSourceMember = value;
				mmBindingStrategyBase.RegisterBoundValueControl(this);
			}
		}


		// *****  LOCALIZATION  *****
		//

		#region IMPLEMENTS: ImmLocalizeToolTip

		private string _originalToolTipText;
		[Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		private string _toolTipText;
		[Category("Appearance")
		, DefaultValue(null)
		, Browsable(true)
		, Description("Tool tip text")
		]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				// The untranslated text is kept so a later language change can translate from the
				// source rather than from an earlier translation.
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Translates from OriginalToolTipText, not from the current translated text.
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		#endregion IMPLEMENTS: ImmLocalizeToolTip

		#region IMPLEMENTS: ImmLocalizeable

		private object _currentLanguage;
		[Browsable(false)
		, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		private bool _localize = true;
		[DefaultValue(true)
		, Description("Specifies if the control should be localized")
		, Category("Appearance")
		, Browsable(true)
		]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
			}
		}

		#endregion IMPLEMENTS: ImmLocalizeable

		public mmCheckedListBox()
		{
			// Only registers when the application is running with localization on, so a control
			// built in the designer gets no language and CurrentLanguage stays null.
			if (mmAppBase.IsRunning == true && mmAppBase.Localize == true)
			{
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}


		#region IMPLEMENTS: ImmBindingList

		/// <summary>
		/// Explicit implementations send the interface members to the inherited ListControl
		/// properties.
		/// </summary>
		object ImmBindingList.DataSource
		{
			get { return DataSource; }
			set { DataSource = value; }
		}

		string ImmBindingList.DisplayMember
		{
			get { return DisplayMember; }
			set { DisplayMember = value; }
		}

		string ImmBindingList.ValueMember
		{
			get { return ValueMember; }
			set { ValueMember = value; }
		}

		#endregion IMPLEMENTS: ImmBindingList
	}
}
