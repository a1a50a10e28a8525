/*
 * Wraps the Infragistics drop-down button so it takes part in the framework's security, data
 * binding and localization schemes. When the application is running with localization on, the
 * constructor registers the control for localization, and the language returned becomes
 * CurrentLanguage. The Text and ToolTipText setters translate incoming values with that language.
 * They also keep an untranslated copy in OriginalText and OriginalToolTipText, so LocalizeHandler
 * can translate again from the source whenever the language changes. The security and binding
 * members mostly forward to the framework's strategy and helper classes, passing this control so
 * they can work through its interfaces.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using System.Runtime.CompilerServices;
using System.Drawing.Design;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
	public class mmUltraDropDownButton : 
						global::Infragistics.Win.Misc.UltraDropDownButton,
                        ImmUISecurity,
                        ImmSecurityBase,
                        ImmLocalizeText,
                        ImmLocalizeToolTip,
                        ImmLocalizeable,
                        ImmBindingSimple,
                        ImmBinding,
                        ImmBindingBase
	{
        /// <summary>
        /// Holds the icon returned when security setup mode is switched on, so the same instance
        /// can be handed back for removal when it is switched off.
        /// </summary>
        protected mmSecuritySetupIcon SecuritySetupIcon;
 
        private bool _securitySetup = false;

        private bool _autoSetEnabled = true; 

        #region - fields - 

        /// <summary>
        /// The value is only stored here; this class does not read it itself.
        /// </summary>
        [Category("Data"), Browsable(true), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."), DefaultValue(true)]
        public virtual bool AutoSetEnabled { 
            get { return _autoSetEnabled; } 
            set { _autoSetEnabled = value; } 
        } 
        
		public override string Text {
			get {
				return base.Text;
			}
            set
            {
                // The untranslated value is recorded before translation, so later language changes
                // start from the source text and not from an already translated one.
                OriginalText = value;
                base.Text = mmTextHelper.SetText((ImmLocalizeText)this, value, CurrentLanguage);
            }
		}

		#endregion

		#region - Constructor/Destructor - construction - destruction - 

		private IContainer components = null;

		public mmUltraDropDownButton()
		{
			//
			// Required for Windows Forms Designer support
			//
			InitializeComponent();
             // At design time, or with localization off, registration is skipped and
             // CurrentLanguage stays null, so mmTextHelper then receives a null language from the
             // Text setter.
             if (mmAppBase.IsRunning)
            {
                if (mmAppBase.Localize )
                {
                    CurrentLanguage = mmLocalizeStrategy.
                        RegisterLocalizableControl(this);
                }
            }

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			// Owned components are released only on explicit disposal (disposing true); the base
			// class is called in both cases.
			if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#endregion construction - destruction - 

		#region - Component Designer generated code - 

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

        /// <summary>
        /// Defaults to Full until the AccessLevel setter assigns another level.
        /// </summary>
        private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessLevel AccessLevel
        {
            get
            {
                return _accessLevel;
            }
            set
            {
                _accessLevel = value;

                // The setter records the level and then passes it, together with this control, to
                // mmUIHelper to be applied.
                mmUIHelper.SetSecurityAccessLevel(this, value);
            }
        }

        private Guid _controlID = Guid.Empty;

        [Localizable(false), Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor)), DefaultValue(null), Description("Unique security control ID."), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Category("Security")]
        public virtual Guid ControlID
        {
            get
            {
                return _controlID;
            }
            set
            {
                // Each assignment re-registers the control with the security strategy, even when
                // the same ID is assigned again.
                _controlID = value;
                RegisterSecurity();
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool SecuritySetup 
        { 
            get 
            { 
                return _securitySetup; 
            } 
            set 
            { 
                _securitySetup = value; 
                // Switching on keeps the returned icon so that switching off can pass the same one
                // back; switching off before ever switching on passes the still-null field.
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
 
        public virtual void RegisterSecurity()
        {
            mmUISecurityStrategy.RegisterSecureControl(this);
        }

        public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e  ) 
        { 
            // Goes through the SecuritySetup property so that the icon is added or removed as well
            // as the flag being stored.
            SecuritySetup = e.SetupFlag; 
        } 
        
        /// <summary>
        /// Full shows and enables the button, ReadOnly keeps it visible but disabled, and None only
        /// hides it, leaving Enabled as it was.
        /// </summary>
        public virtual void SetAccessFull() { 
            Visible = true; 
            Enabled = true; 
        } 
        
        public virtual void SetAccessNone() { 
            Visible = false; 
        } 
        
        public virtual void SetAccessReadOnly() { 
            Visible = true; 
            Enabled = false; 
        } 
        
		#region ImmBindingSimple implementation 
		
		#region mmFwWinDataBinding 
        private string _bindingSourceMember;

        [Category("Data"), Description("The source business object member to bind this control."), Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(UITypeEditor)), DefaultValue(""), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public virtual string BindingSourceMember 
		{
			get
			{
				return _bindingSourceMember;
			}
			set
			{
                // If a BindingSource name is set, the control is unregistered before the member
                // changes and then registered again; with BindingSource null or empty, only the
                // registration runs.
                if (!((_bindingSource == "") || (_bindingSource == null)))
                {
                    mmBindingStrategyBase.UnregisterBoundControl(this);
                }
              
                _bindingSourceMember = value;
                
                mmBindingStrategyBase.RegisterBoundControl(this);
            }
        }

        /// <summary>
        /// Binds the Text property unless another property name is chosen.
        /// </summary>
        private string _bindingProperty = "Text";

        [Browsable(true), DefaultValue("Text"), Description("The control property to data bind."), Category("Data")]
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
        /// Empty hook: this control attaches no format or parse handlers to the binding; a subclass
        /// can override it.
        /// </summary>
        public virtual  void RegisterBindingFormatEventHandlers(Binding b) 
        {
		}

        #endregion #endregion mmFwWinDataBinding
 
        private bool _bindingFlag = true;

        [Category("Data"), Browsable(true), DefaultValue(true), Description("Specifies if the control is automatically bound.")]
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
        
		public event mmBindDataDelegate BindData; 
		
		public virtual void OnBindData(mmBaseBusinessObject bindingSource, 
                        mmBusinessStateChangeEventArgs e)
        {
            // With BindingFlag false the whole bind is skipped, and the BindData event is not
            // raised either.
            if (BindingFlag)
            {
                // The framework binding runs first, so BindData subscribers see the control
                // already bound to the business object.
                mmBindingStrategySimple.BindData(this, bindingSource, e);
    			
                if (BindData != null)
			    {
			        BindData(this, new mmBindDataEventArgs(bindingSource));
			    }
            }
		}
		
		/// <summary>
		/// Delegates entirely to mmBindingStrategySimple, passing this control along with the
		/// binding context and business object.
		/// </summary>
		public virtual System.Data.DataRowView NavigateData(System.Windows.Forms.BindingContext 
                        bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
			return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, 
                        navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) 
		{
			mmUIHelper.StateChangeHandlerSimple(this, bizObj, e);
		}
#endregion

        private string _bindingSource;

        [Category("Data"), Description("The name of the source business object class to bind this control."), Editor(typeof(mmBindingSourceTypeEditor), typeof(UITypeEditor)), DefaultValue(""), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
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
#region ImmLocalizeText implementation 
        private string _originalText;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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
        /// <summary>
        /// Translates from OriginalText rather than the current Text, so each language switch
        /// starts from the untranslated text.
        /// </summary>
        public virtual void LocalizeText(object languagePK)
        {
            base.Text = mmTextHelper.SetText((ImmLocalizeText)this, OriginalText, languagePK);
        }
        /// <summary>
        /// Uses the stored CurrentLanguage, which stays null if the constructor skipped
        /// registration and no LocalizeHandler call has set it.
        /// </summary>
        public virtual void LocalizeText()
        {
            LocalizeText(CurrentLanguage);
        }
#endregion
#region ImmLocalizeToolTip implementation
        private string _originalToolTipText;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

        private string _toolTipText;

        [DefaultValue(null), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Tool tip text"), Category("Appearance")]
        public virtual string ToolTipText
        {
            get
            {
                return _toolTipText;
            }
            set
            {
                OriginalToolTipText = value;
                // The translated tool tip is kept only in _toolTipText; this class does not pass
                // it to the base control.
                _toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, value, CurrentLanguage);
            }
        }
        public virtual void LocalizeToolTipText(object languagePK)
        {
            _toolTipText = mmTextHelper.SetToolTipText((ImmLocalizeToolTip)this, OriginalToolTipText, languagePK);
        }
#endregion
#region ImmLocalizeable implementation
        private object _currentLanguage;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual  object CurrentLanguage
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

        private bool _localize = true;

        [DefaultValue(true), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), Description("Specifies if the control should be localized"), Category("Appearance")]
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
        /// CurrentLanguage is updated first, so later calls to the parameterless LocalizeText, and
        /// later assignments to Text or ToolTipText, also use the new language.
        /// </summary>
        public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
        {
            CurrentLanguage = e.CurrentLanguage;
            LocalizeText(CurrentLanguage);
            LocalizeToolTipText(CurrentLanguage);
        }
        public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e
            )
        {
            // Only the LocalizeForm setup type contributes; both untranslated texts are handed to
            // the message manager, including when either is null.
            if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(OriginalText);
                e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
            }
        }
#endregion
 
     }
}
