/*
 * Wraps the WinForms StatusBar with the framework's security, simple data binding and localization
 * of both its text and its tooltip. At runtime with localization enabled, the constructor
 * registers the bar for localization and stores the returned language key in CurrentLanguage,
 * which the Text and ToolTipText setters use to translate. Each localizable string is kept twice:
 * the untranslated value in OriginalText or OriginalToolTipText, and the translated one in
 * base.Text or _toolTipText. LocalizeHandler switches the language and translates both again from
 * their originals. The ControlID and BindingSourceMember setters register the bar with the
 * security and binding strategies, whose callbacks reach the handlers defined here.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
   using System;
   using System.ComponentModel;
   using System.Windows.Forms;
   using System.Drawing;
   using System.Data;

   using MiraLix.MM.Main;
   using MiraLix.MM.Main.Globalization;
   using MiraLix.MM.Main.Business;
   using MiraLix.MM.Main.Security;

   /// <summary>
   /// ToolboxBitmap reuses the stock StatusBar icon in the designer toolbox.
   /// </summary>
   [ToolboxBitmap(typeof(StatusBar))]
   public class mmStatusBar
      :
     StatusBar,
     ImmBindingSimple,
     ImmUISecurity,
     ImmLocalizeText,
     ImmLocalizeToolTip

   {
      /// <summary>
      /// C'tor
      /// </summary>
      public mmStatusBar()
      {
         // The bar is registered only when mmAppBase.IsRunning and mmAppBase.Localize are both
         // true; otherwise CurrentLanguage stays null until LocalizeHandler sets it.
         if ( mmAppBase.IsRunning && mmAppBase.Localize )
         {
            CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl( this );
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
      /// Holds the icon created when SecuritySetup turns on, so the SecuritySetup setter can pass
      /// the same instance back when setup turns off.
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
         // Routes through the SecuritySetup setter so the icon is added or removed, not just the
         // flag stored.
         this.SecuritySetup = e.SetupFlag;
      }
      #endregion
      #region ImmSecurityBase Members
      /// <summary>
      /// Stores control access level
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel
      {
         get 
         {
            return _accessLevel; 
         }
         set
         {
            _accessLevel = value;
            // Stored first, then handed to mmUIHelper together with this control, so the getter
            // already reflects the new level during that call.
            mmUIHelper.SetSecurityAccessLevel( this, value);
         }
      }

      private bool _securitySetup;

      /// <summary>
      /// Stores whether the control is a part of security setup
      /// </summary>
      [Browsable(false)] 
      [DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup
      {
         get { return _securitySetup; }
         set
         {
            _securitySetup = value;
            if ( value )
            {
               SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon( this );
            }
            else
            {
               // When setup was never switched on, SecuritySetupIcon is still null, and that null
               // is what is passed for removal.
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
            // Registration runs on every assignment, including repeated or empty IDs.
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
         // Hides the bar but leaves Enabled unchanged.
         this.Visible = false;
      }
      public virtual void SetAccessReadOnly()
      {
         // Leaves the bar enabled and visible, which is the same state SetAccessFull produces.
         this.Enabled = true;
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
         // When BindingFlag is false, both the strategy binding and the BindData event are
         // skipped.
         if ( BindingFlag )
         {
            mmBindingStrategySimple.BindData( this, bindingSource, e);
            
            // The local copy keeps the handler list fixed between the null check and the
            // invocation, and subscribers run after the strategy has bound the bar.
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
            // The old registration is removed only when BindingSource holds a non-empty name, but
            // RegisterBoundControl below runs every time, so setting BindingSource first matters
            // when rebinding.
            if ( _bindingSource != "" && _bindingSource != null)
            {
               mmBindingStrategyBase.UnregisterBoundControl( this);
            }	
            _bindingSourceMember = value;
            mmBindingStrategyBase.RegisterBoundControl( this);
         }
      }

      /// <summary>
      /// The binding targets the bar's Text property unless changed.
      /// </summary>
      private string _bindingProperty = "Text";

      [ Category("Data")]
      [ DefaultValue("Text")]
      [ Browsable(true)]
      [ Description( "The control property to data bind.")]
      public string BindingProperty { get { return _bindingProperty; } set { _bindingProperty = value; } }

      public virtual void RegisterBindingFormatEventHandlers(Binding b)
      {
         // Leaves the Binding untouched; no format or parse handlers are added for this control.
         return;
      }
      #endregion
      #region ImmLocalizeText members

      private string _originalText;

      /// <summary>
      /// Stores the original (not localized) control text
      /// </summary>
      [ DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
      [ Browsable(false)]
      public virtual string OriginalText
      {
         get { return _originalText; }
         set { _originalText = value; }
      }

      public virtual void LocalizeText( object languagePK)
      {
         // Writes base.Text rather than this.Text, because the overridden Text setter would
         // overwrite OriginalText with the translated string and later translations would start
         // from that translation.
         base.Text = mmTextHelper.SetText( this, OriginalText, languagePK); 
      }

      public virtual void LocalizeText()
      {
         // Translates again into whichever language CurrentLanguage currently holds.
         LocalizeText(CurrentLanguage);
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
            // Saves the untranslated tooltip first so later language switches can start from it.
            OriginalToolTipText = value;
            _toolTipText = mmTextHelper.SetToolTipText( this, value, CurrentLanguage);
         }
      }

      public virtual void LocalizeToolTipText( object languagePK)
      {
         // Always starts from OriginalToolTipText, so switching language several times never
         // compounds translations.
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
         // The language key is stored before anything is translated so that text and tooltip both,
         // and any later Text or ToolTipText assignment, use the same new language.
         CurrentLanguage = e.CurrentLanguage;
         LocalizeText( CurrentLanguage);
         LocalizeToolTipText( CurrentLanguage);
      }
      
      public virtual void LocalizeSetupHandler( object sender, mmLocalizeSetupEventArgs e)
      {
         // Only form-level localization setup gathers strings; the bar submits its untranslated
         // text and then its untranslated tooltip.
         if ( e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm )
         {
            e.MessageManager.AddLocalizeSetupText( this.OriginalText);
            e.MessageManager.AddLocalizeSetupText( OriginalToolTipText);
         }
      }
      #endregion

      /// <summary>
      /// Stores control text
      /// </summary>
      [ 
      RefreshProperties(RefreshProperties.Repaint)
      ]
      public override string Text 
      { 
         get 
         { 
            // Returns the text as displayed, which is the translated form when localization has
            // run, not OriginalText.
            return base.Text;
         }
         set
         {
            // Keeps the untranslated text so LocalizeText can translate it again when the language
            // changes.
            OriginalText = value;
            // Assigns through base.Text so this setter is not re-entered; for example, setting
            // Text to a message stores that message in OriginalText and shows its translation for
            // CurrentLanguage.
            base.Text = mmTextHelper.SetText( this, value, CurrentLanguage);
         }
      }
      #endregion
   }
}
