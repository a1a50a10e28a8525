/*
 * Extends the Windows Forms list box so the framework's security, binding and localization
 * strategies can drive it. Setting ControlID registers it with the security strategy, and
 * AccessLevel and SecuritySetup then apply access and the setup icon. Setting either member
 * property registers it with the binding strategy, after which OnBindData, NavigateData and
 * StateChangeHandler work on a business object. The constructor registers it for localization;
 * LocalizeHandler then retranslates the tooltip from its stored original, and LocalizeSetupHandler
 * hands that original to the translation form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// List box with UI security, list binding (items from BindingSource, selected value to
	/// BindingValueSource) and a translated tooltip.
	/// </summary>
	[ToolboxBitmap(typeof(ListBox))]
	public class mmListBox : ListBox, ImmUISecurity, ImmBindingList, ImmLocalizeToolTip
	{
		/// <summary>
		/// Holds the icon the security strategy returned when setup mode was turned on; it is
		/// handed back for removal when setup turns off.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		public mmListBox()
		{
			// Outside a running application, or with localization off, nothing registers and
			// CurrentLanguage stays null.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
		}

		#region security code
		/// <summary>
		/// Stored only; this class never reads it itself.
		/// </summary>
		private bool _autoSetEnabled = true;
		[DefaultValue(true), Browsable(true), Category("Data")]
		[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// The form's setup flag goes through the SecuritySetup setter, which adds or removes
			// the icon.
			SecuritySetup = e.SetupFlag;
		}

		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Unknown;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				_accessLevel = value;
				// Every assignment is applied at once through the helper, even when the level has
				// not changed.
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}

		private Guid _controlID = Guid.Empty;
		[Description("Unique security control ID."), Browsable(true), Category("Security"), DefaultValue(null)]
		[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual Guid ControlID
		{
			get { return _controlID; }
			set
			{
				_controlID = value;
				// The ID is stored first and then registered again on every assignment, including
				// the one made while the form initializes its controls.
				RegisterSecurity();
			}
		}

		private bool _securitySetup;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup; }
			set
			{
				_securitySetup = value;
				// Turning on stores the new icon. Turning off passes the stored icon back, which
				// is null if setup was never turned on.
				if (value)
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				else
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
			}
		}

		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		public virtual void SetAccessFull()
		{
			Visible = true;
			Enabled = true;
		}

		public virtual void SetAccessNone()
		{
			// Enabled keeps its last value, so SetAccessFull sets both properties.
			Visible = false;
		}

		public virtual void SetAccessReadOnly()
		{
			// Read-only means visible but disabled, so no item can be picked.
			Visible = true;
			Enabled = false;
		}
		#endregion

		#region data binding code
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
		{
			// A constant false; only an override can change it.
			get { return false; }
		}

		public virtual string SelectedValueProperty
		{
			// Names the inherited ListBox property that holds the selected value.
			get { return "SelectedValue"; }
		}

		private Binding _valueBinding;
		[DefaultValue(null), Browsable(false)]
		public virtual Binding ValueBinding
		{
			get { return _valueBinding; }
			set { _valueBinding = value; }
		}

		private bool _bindingFlag = true;
		[Category("Data"), Browsable(true), DefaultValue(true)]
		[Description("Specifies if the control is automatically bound.")]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		private mmBindDataDelegate _bindData;
		public virtual event mmBindDataDelegate BindData
		{
			// Synchronized accessors lock the instance while a handler is added or removed.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _bindData += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _bindData -= value; }
		}

		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag off, neither the strategy binding nor the BindData event runs.
			if (BindingFlag)
			{
				// The strategy binds first, so BindData handlers see the list already filled from
				// the business object.
				mmBindingStrategyList.BindData(this, bindingSource, e);
				// The delegate is copied before the null check, so a handler removed at that
				// moment cannot turn the call into a null call.
				mmBindDataDelegate handler = _bindData;
				if (handler != null)
					handler(this, new mmBindDataEventArgs(bindingSource));
			}
		}

		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			// Returns whatever row view the list binding strategy gives back for the requested
			// position.
			return mmBindingStrategyList.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			mmUIHelper.StateChangeHandlerList(this, bizObj, e);
		}

		private string _bindingSource;
		[Category("Data"), Browsable(true), DefaultValue("")]
		[Description("The name of the source business object class to bind this control.")]
		[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}

		private string _bindingSourceDisplayMember;
		[Category("Data"), Browsable(true), DefaultValue("")]
		[Description("The member of the binding source whose contents you want to display.")]
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingSourceDisplayMember
		{
			get { return _bindingSourceDisplayMember; }
			set { _bindingSourceDisplayMember = value; }
		}

		/// <summary>
		/// Setting the value member registers the list with its form's business object.
		/// </summary>
		private string _bindingSourceValueMember;
		[Category("Data"), Browsable(true), DefaultValue("")]
		[Description("The member of the binding source from which to draw the value.")]
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingSourceValueMember
		{
			get { return _bindingSourceValueMember; }
			set
			{
				// A member set before is unregistered first. For example, going from empty to a
				// name only registers, while going from one name to another unregisters and then
				// registers.
				if (!mmString.Empty(_bindingSourceValueMember))
					mmBindingStrategyBase.UnregisterBoundControl(this);
				_bindingSourceValueMember = value;
				// Registers even when the new value is empty.
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		private string _bindingValueSource;
		[Category("Data"), Browsable(true), DefaultValue("")]
		[Description("The name of the source business object class to bind the SelectedValue property of this control.")]
		[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingValueSource
		{
			get { return _bindingValueSource; }
			set { _bindingValueSource = value; }
		}

		private string _bindingValueSourceMember;
		[Category("Data"), Browsable(true), DefaultValue("")]
		[Description("The member of the binding value source you want bind to.")]
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingValueSourceMember
		{
			get { return _bindingValueSourceMember; }
			set
			{
				// Same order as BindingSourceValueMember, but registration goes through the
				// value-control method.
				if (!mmString.Empty(_bindingValueSourceMember))
					mmBindingStrategyBase.UnregisterBoundControl(this);
				_bindingValueSourceMember = value;
				mmBindingStrategyBase.RegisterBoundValueControl(this);
			}
		}
		#endregion

		#region localization code
		private string _originalToolTipText;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		private string _toolTipText;
		[Category("Appearance"), DefaultValue(null), Browsable(true), Description("Tool tip text")]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				// The untranslated text is kept so every later translation starts from it.
				OriginalToolTipText = value;
				// Translated into CurrentLanguage, which is null when the constructor did not
				// register.
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Starts from OriginalToolTipText. Switching to one language and then another
			// translates the original each time, never an earlier translation.
			_toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}

		private object _currentLanguage;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		private bool _localize = true;
		[DefaultValue(true), Category("Appearance"), Browsable(true)]
		[Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored first, so a later ToolTipText assignment translates into the
			// same language.
			CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// Only form setup collects the tooltip; menu, toolbar and message setup skip this
			// control.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
		}
		#endregion
	}
}
