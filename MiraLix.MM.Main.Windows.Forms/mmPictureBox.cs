/*
 * Picture box that combines UI security, a translated tooltip and simple binding of its Image
 * property. When the application runs with localization, the constructor registers the control
 * with the localize strategy and keeps the language it returns. Setting ControlID registers the
 * control with the security strategy. AccessLevel hands the level to mmUIHelper, and SecuritySetup
 * shows or removes the setup icon. Setting BindingSourceMember registers the control for binding,
 * and OnBindData binds through mmBindingStrategySimple and then raises BindData. ToolTipText keeps
 * the untranslated text so the tooltip can be translated again for each new language.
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
	/// Picture box with UI security, a translated tooltip, and simple binding of its Image.
	/// </summary>
	[ToolboxBitmap(typeof(PictureBox))]
	public class mmPictureBox : PictureBox, ImmUISecurity, ImmLocalizeToolTip, ImmBindingSimple
	{
		/// <summary>
		/// The icon that AddSecurityIcon returns is kept so RemoveSecurityIcon can take it away
		/// when setup mode ends.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		public mmPictureBox()
		{
			// In the designer, or without localization, CurrentLanguage stays null.
			if (mmAppBase.IsRunning && mmAppBase.Localize)
				CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
		}

		#region security code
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
			// The flag from the event goes through SecuritySetup, which adds or removes the icon.
			SecuritySetup = e.SetupFlag;
		}

		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Unknown;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				// The level is stored first, then mmUIHelper applies it to this control.
				_accessLevel = value;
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
				// Every assignment registers the control with the security strategy again,
				// Guid.Empty included.
				_controlID = value;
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
				// True adds the icon and keeps it; false removes the kept icon.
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

		/// <summary>
		/// Full access shows and enables the control.
		/// </summary>
		public virtual void SetAccessFull()
		{
			Visible = true;
			Enabled = true;
		}

		public virtual void SetAccessNone()
		{
			// No access only hides the control; Enabled keeps its last value.
			Visible = false;
		}

		public virtual void SetAccessReadOnly()
		{
			// Read-only access shows the control but disables it.
			Visible = true;
			Enabled = false;
		}
		#endregion

		#region data binding code
		private string _bindingSource;
		[Category("Data"), DefaultValue(""), Browsable(true)]
		[Description("The name of the source business object class to bind this control.")]
		[Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingSource
		{
			get { return _bindingSource; }
			set { _bindingSource = value; }
		}

		private string _bindingSourceMember;
		[Category("Data"), DefaultValue(""), Browsable(true)]
		[Description("The source business object member to bind this control.")]
		[Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public virtual string BindingSourceMember
		{
			get { return _bindingSourceMember; }
			set
			{
				// An existing registration is dropped only when a source name is set. The new
				// member is then registered in every case, even when no source name is set.
				if (!mmString.Empty(_bindingSource))
					mmBindingStrategyBase.UnregisterBoundControl(this);
				_bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		/// <summary>
		/// The control property bound to the source member; it defaults to Image.
		/// </summary>
		private string _bindingProperty = "Image";
		[Category("Data"), DefaultValue("Image"), Browsable(true)]
		[Description("The control property to data bind.")]
		public virtual string BindingProperty
		{
			get { return _bindingProperty; }
			set { _bindingProperty = value; }
		}

		/// <summary>
		/// No format or parse handlers are added for the image binding; a subclass can override
		/// this to add them.
		/// </summary>
		public virtual void RegisterBindingFormatEventHandlers(Binding b)
		{
		}

		private bool _bindingFlag = true;
		[Category("Data"), DefaultValue(true), Browsable(true)]
		[Description("Specifies if the control is automatically bound.")]
		public virtual bool BindingFlag
		{
			get { return _bindingFlag; }
			set { _bindingFlag = value; }
		}

		private mmBindDataDelegate _bindDataEvent;
		public event mmBindDataDelegate BindData
		{
			// Synchronized locks on this instance, so concurrent adds and removes do not lose
			// handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _bindDataEvent += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _bindDataEvent -= value; }
		}

		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag false, the control is neither bound nor raises BindData.
			if (BindingFlag)
			{
				mmBindingStrategySimple.BindData(this, bindingSource, e);
				// The handlers are read into a local and run only after the strategy has bound the
				// control, so they see the bound state.
				mmBindDataDelegate bindDataHandler = _bindDataEvent;
				if (bindDataHandler != null)
					bindDataHandler(this, new mmBindDataEventArgs(bindingSource));
			}
		}

		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			// Moving to the requested position is done by mmBindingStrategySimple for this
			// control.
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			// State changes of the business object are applied through mmUIHelper's simple-control
			// handler.
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}
		#endregion

		#region localization code
		/// <summary>
		/// The untranslated tooltip, which is the source for every translation and the text offered
		/// to localize setup.
		/// </summary>
		private string _originalToolTipText = null;
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		private string _toolTipText = null;
		[DefaultValue(null), Browsable(true), Category("Appearance"), Description("Tool tip text")]
		public virtual string ToolTipText
		{
			get { return _toolTipText; }
			set
			{
				// The original is stored before translation. The field, and so the getter, holds
				// the text SetToolTipText returns for CurrentLanguage, not the text that was
				// assigned.
				OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		public virtual void LocalizeToolTipText(object languagePK)
		{
			// Translation starts from the original each time, not from the text already
			// translated, so switching languages repeatedly gives consistent results.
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
		[Category("Appearance"), Browsable(true), DefaultValue(true)]
		[Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored first, so later tooltip assignments are translated into it
			// too.
			CurrentLanguage = e.CurrentLanguage;
			LocalizeToolTipText(CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			// The tooltip is offered for translation only in form setup; menu, toolbar and message
			// setups skip it.
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
		}
		#endregion
	}
}
