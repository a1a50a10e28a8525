/*
 * Wraps the WinForms DomainUpDown so it can take part in the framework's security, data binding
 * and tooltip localization. When the application is running with localization on, the constructor
 * registers the control for localization and keeps the returned language key in CurrentLanguage.
 * The ControlID and BindingSourceMember setters register the control with the security and binding
 * strategies. The framework then calls back into the handlers: SecuritySetupHandler, OnBindData,
 * StateChangeHandler, LocalizeHandler and LocalizeSetupHandler. Tooltip text is held twice, once
 * untranslated in OriginalToolTipText and once translated in _toolTipText, so each language switch
 * translates again from the original.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
   using System;
   using System.ComponentModel;
   using System.Data;
   using System.Windows.Forms;
   using System.Drawing;

   using MiraLix.MM.Main.Security;
   using MiraLix.MM.Main.Business;
   using MiraLix.MM.Main.Globalization;

   /// <summary>
   /// ToolboxBitmap reuses the stock DomainUpDown icon in the designer toolbox.
   /// </summary>
   [ToolboxBitmap(typeof(DomainUpDown))]
   public class mmDomainUpDown
      :
     DomainUpDown,
     ImmBindingSimple,
     ImmUISecurity,
     ImmLocalizeToolTip

   {
      /// <summary>
      /// C'tor
      /// </summary>
      public mmDomainUpDown()
      {
         // Registration is skipped when either mmAppBase.IsRunning or mmAppBase.Localize is false,
         // and CurrentLanguage then stays null; otherwise the value RegisterLocalizableControl
         // returns becomes the language key that ToolTipText uses.
         if ( mmAppBase.IsRunning && mmAppBase.Localize )
         {
            CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl( this);
         }
      }

      protected override void OnPaint(PaintEventArgs pe)
      {
         base.OnPaint(pe);
      }
      
      #region Compositional members

      #region ImmUISecurity members
      private mmSecurityAccessLevel _accessLevel;
      /// <summary>
      /// Holds the icon returned by AddSecurityIcon when SecuritySetup is switched on, so the same
      /// instance can later be handed to RemoveSecurityIcon; it is protected so derived controls
      /// can reach it.
      /// </summary>
      protected mmSecuritySetupIcon SecuritySetupIcon;
      private bool _autoSetEnabled = true;
      /// <summary>
      /// When set, will automatically disable the control, and if PowerForms enabled, disable the data section.
      /// </summary>
      [Browsable(true)]
      [DefaultValue(true)]
      [Category("Data")]
      [Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
      public virtual bool AutoSetEnabled
      {
            get { return _autoSetEnabled; }
            set { _autoSetEnabled = value; }
      }

      /// <summary>
      /// Invoked by form security state handler
      /// </summary>
      /// <param name="form"></param>
      /// <param name="e"></param>
      public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
      {
         // Assigns through the SecuritySetup property rather than the field, so the setup icon is
         // added or removed as a side effect of storing the flag.
         this.SecuritySetup = e.SetupFlag;
      }
      #endregion
      #region ImmSecurityBase Members
      /// <summary>
      /// Stores control security access level
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel
      {
         get 
         {
            return _accessLevel; 
         }
         set
         {
            _accessLevel = value;
            // The field is stored before delegating, so AccessLevel already returns the new level
            // while mmUIHelper applies it to this control.
            mmUIHelper.SetSecurityAccessLevel( this, value);
         }
      }

      private bool _securitySetup;
      /// <summary>
      /// Stores whether the control is a part of security setup
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup
      {
         get { return _securitySetup; }
         set
         {
            _securitySetup = value;
            if ( value )
            {
               // The icon is kept so the false branch below can pass back the same instance.
               SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon( this );
            }
            else
            {
               // If SecuritySetup was never true, SecuritySetupIcon still holds its default null,
               // and that null is what gets passed here.
               mmUISecurityStrategy.RemoveSecurityIcon( SecuritySetupIcon, this);
            }
         }
      }

      private Guid _controlID = Guid.Empty;
      /// <summary>
      /// Unique identifier which identifies security access level table entry
      /// uniqueidentifier on SQL Server
      /// GUID on Oracle
      /// </summary>
      [ Category("Security")]
      [ Browsable(true)]
      [ DefaultValue(null)]
      [ Description( "Unique security control ID.")]
      [ Editor( typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      public virtual Guid ControlID
      {
         get { return _controlID; }
         set 
         { 
            _controlID = value;
            // Every assignment registers again, including an assignment of the same ID or of
            // Guid.Empty, the default.
            RegisterSecurity();
         }
      }

      /// <summary>
      /// Registers itself for security management
      /// </summary>
      public virtual void RegisterSecurity()
      {
         mmUISecurityStrategy.RegisterSecureControl(this);
      }

      public virtual void SetAccessFull()
      {
         this.Enabled = true;
         this.Visible = true;
      }
      public virtual void SetAccessNone()
      {
         // Only hides the control; Enabled keeps whatever value it had before.
         this.Visible = false;
      }
      public virtual void SetAccessReadOnly()
      {
         // The control is disabled but stays visible, so its value still shows but the user cannot
         // change it.
         this.Enabled = false;
         this.Visible = true;
      }
      #endregion
      #region ImmBindingSimple members

      private bool _bindingFlag = true;

      /// <summary>
      /// Specifies if the bind engine is to automatically bind this control to a business object
      /// </summary>
      [ Category("Data")]
      [ DefaultValue(true)]
      [ Browsable(true)]
      [ Description( "Specifies if the control is automatically bound.")]
      public bool BindingFlag
      {
         get { return _bindingFlag; }
         set { _bindingFlag = value; }
      }

      private string _bindingSource;

      /// <summary>
      /// Gets and sets the binding source class name of the business object this control is bound to
      /// </summary>
      [ Category("Data")]
      [ DefaultValue("")]
      [ Browsable(true)]
      [ Editor( typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [ Description( "The name of the source business object class to bind this control.")]
      public virtual string BindingSource
      {
         get { return _bindingSource; }
         set 
         { 
            _bindingSource = value;
         }
      }

      private mmBindDataDelegate _bindData;

      public event mmBindDataDelegate BindData { add { _bindData += value; } remove { _bindData -= value; } }

      public virtual void OnBindData( mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
      {
         // With BindingFlag false, neither the strategy binding nor the BindData subscribers run.
         if ( BindingFlag )
         {
            mmBindingStrategySimple.BindData( this, bindingSource, e);
            
            // The delegate is copied to a local so that a handler removed between the null check
            // and the call cannot leave a null to invoke. Subscribers are notified only after the
            // strategy has done its binding.
            mmBindDataDelegate bindData = _bindData;
            if ( bindData != null )
            {
               bindData( this, new mmBindDataEventArgs( bindingSource));
            }
         }
      }

      public virtual DataRowView NavigateData( BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
      {
         return mmBindingStrategySimple.NavigateData( bindingContext, this, bizObj, navPosition);
      }
      
      /// <summary>
      /// Invoked in response to a saveinformclean or undocommitinform event
      /// Performs the logic necessary to enable or disable the control.
      /// </summary>
      /// <param name="bizObj"></param>
      /// <param name="e"></param>
      public virtual void StateChangeHandler( mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
      {
         mmUIHelper.StateChangeHandlerSimple( this, bizObj, e);
      }
      
      private string _bindingSourceMember;
      
      /// <summary>
      /// Stores the name of the business class property to which the control binds.
      /// </summary>
      [ Category("Data")]
      [ DefaultValue("")]
      [ Browsable(true)]
      [ Editor( typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [ Description( "The source business object member to bind this control.")]
      public string BindingSourceMember
      {
         get {return _bindingSourceMember;}
         set
         {
            // Unregisters only when a BindingSource name is set, meaning not null and not empty.
            // Registration below happens every time, so BindingSource should be assigned before
            // BindingSourceMember if the old registration is to be removed first.
            if ( _bindingSource != "" && _bindingSource != null)
            {
               mmBindingStrategyBase.UnregisterBoundControl( this);
            }	
            _bindingSourceMember = value;
            mmBindingStrategyBase.RegisterBoundControl( this);
         }
      }

      /// <summary>
      /// By default the binding targets the control's Text property.
      /// </summary>
      private string _bindingProperty = "Text";
      [ Category("Data")]
      [ DefaultValue("Text")]
      [ Browsable(true)]
      [ Description( "The control property to data bind.")]
      public string BindingProperty
      {
        get {return _bindingProperty;}
        set {_bindingProperty= value;}
      }

      public virtual void RegisterBindingFormatEventHandlers(Binding b)
      {
         // Returns at once, so no Format or Parse handlers are attached to the given Binding.
         return;
      }
      #endregion
      #region ImmLocalizeToolTip members

      private string _originalToolTipText;

      /// <summary>
      /// Stores the original (not localized) control tool tip
      /// </summary>
      [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
      [ Browsable(false)]
      public virtual string OriginalToolTipText
      {
         get { return _originalToolTipText; }
         set { _originalToolTipText = value; }
      }

      private string _toolTipText;
      /// <summary>
      /// Control tool tip text
      /// </summary>
      [ Category("Appearance")]
      [ Browsable(true)]
      [ DefaultValue(null)]
      [ Description( "Tool tip text")]
      public virtual string ToolTipText
      {
         get { return _toolTipText; }
         set 
         { 
            // The untranslated value is saved first so LocalizeToolTipText can translate from it
            // later; _toolTipText keeps only the result translated for CurrentLanguage.
            OriginalToolTipText = value;
            _toolTipText = mmTextHelper.SetToolTipText( this, value, CurrentLanguage);
         }
      }

      public virtual void LocalizeToolTipText( object languagePK)
      {
         // Translates from OriginalToolTipText and not from _toolTipText, so repeated language
         // switches never translate an already translated string.
         _toolTipText = mmTextHelper.SetToolTipText( this, OriginalToolTipText, languagePK);
      }
      #endregion
      #endregion 
      #region espite the interfaces being implemented above, the user cannot override default property getter/setters

      #region Localization related properties

      private object _currentLanguage;
      /// <summary>
      /// Stores the PrimaryKey valure for the currently selected language
      /// </summary>
      [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
      [ Browsable(false)]
      public virtual object CurrentLanguage
      {
         get { return _currentLanguage; }
         set
         {
            _currentLanguage = value;
         }
      }
      private bool _localize= true;
      /// <summary>
      /// Specifies if the form is to be localized
      /// </summary>
      [ Category("Appearance")]
      [ DefaultValue(true)]
      [ Browsable(true)]
      [ Description("Specifies if the control should be localized")]
      public virtual bool Localize
      {
         get {return _localize;}
         set {_localize = value;}
      }

      public virtual void LocalizeHandler( object sender, mmLocalizeEventArgs e)
      {
         // CurrentLanguage is updated before translating, so any later ToolTipText assignment also
         // uses the new language.
         CurrentLanguage = e.CurrentLanguage;
         LocalizeToolTipText( CurrentLanguage);
      }
      
      public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e)
      {
         // Text is collected only for form-level setup; this control adds its untranslated tooltip
         // and adds nothing for any other setup type.
         if ( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm )
         {
            e.MessageManager.AddLocalizeSetupText( OriginalToolTipText);
         }
      }
      #endregion

      #endregion
   }
}
