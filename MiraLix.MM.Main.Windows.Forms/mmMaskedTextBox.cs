/*
 * A masked text box that takes part in the framework's data binding, UI security and tool tip
 * localization by implementing ImmBindingSimple, ImmUISecurity and ImmLocalizeToolTip. When the
 * application is running with localization on, the constructor registers the control and keeps the
 * language it gets back. Assigning BindingSourceMember registers the control with the binding
 * strategy. OnBindData, NavigateData and StateChangeHandler pass the work to the shared strategy
 * and helper classes, then raise this control's own events. The tool tip keeps its untranslated
 * text in OriginalToolTipText, so it can be translated again whenever the language changes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;

using Font=System.Drawing.Font;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Shows the standard TextBox icon in the designer toolbox.
	/// </summary>
	[ToolboxBitmap(typeof(TextBox))]
	public class mmMaskedTextBox : MaskedTextBox, ImmBindingSimple,
    ImmUISecurity, ImmLocalizeToolTip
   {
      /// <summary>
      /// Created in InitializeComponent and disposed in Dispose.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Registration happens here so that CurrentLanguage is already set when ToolTipText is later
      /// assigned, because its setter translates with that language.
      /// </summary>
      public mmMaskedTextBox() : base()
      {
         // Outside a running application, or with localization off, nothing is registered and
         // CurrentLanguage stays null.
         if (mmAppBase.IsRunning && mmAppBase.Localize)
            this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The container is only released on an explicit Dispose call, not on finalization, and
         // only if InitializeComponent created it.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
         // The base class is always disposed, whether or not there was a container to release.
         base.Dispose(disposing);
      }

      /// <summary>
      /// Design Mode support - required method - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }

   #region  AutoSetEnabled

      /// <summary>
      /// Defaults to true, matching DefaultValue, so the designer writes the property out only when
      /// it is turned off.
      /// </summary>
      bool _autoSetEnabled = true;
      /// <summary>
      /// Specifies if the control is automatically disabled when bound to an empty
      /// table, and enabled when bound to a table containing data (while respecting
      /// security state).
      /// </summary>
      [Category("Data")]
      [Browsable(true)]
      [Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
      [DefaultValue(true)]
      public virtual bool AutoSetEnabled
      {
         get
         {
            return _autoSetEnabled ;
         }
         set
         {
            _autoSetEnabled = value;
         }
      }

   #endregion

   #region ImmUISecurity Members

      /// <summary>
      /// Copies the setup flag into SecuritySetup, whose setter adds or removes the security icon.
      /// </summary>
      public virtual void SecuritySetupHandler(ImmForm form,
         mmSecuritySetupEventArgs e)
      {
         this.SecuritySetup = e.SetupFlag;
      }

      #region AccessLevel

      /// <summary>
      /// Stores the last level assigned; the setter also applies it to the control.
      /// </summary>
      private mmSecurityAccessLevel _accessLevel;
      /// <summary>
      /// Specifies the control security access level. If this value is set within
      /// the form designer, the developer must handle the SecuritySetup event and
      /// specify the security accessLevel for each control.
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
            // Every assignment is passed to the helper, so assigning the same level again applies
            // it again.
            mmUIHelper.SetSecurityAccessLevel(this, value);
         }
      }

      #endregion //#region AccessLevel

      #region ControlID

      /// <summary>
      /// A Guid value type, so it reads as Guid.Empty until assigned.
      /// </summary>
      Guid _controlID;
      /// <summary>
      /// The security ControlID for the control
      /// </summary>
      [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [DefaultValue(null)]
      [Browsable(true)]
      [Category("Security")]
      [Description("Unique security control ID.")]
      public virtual Guid ControlID
      {
         get
         {
            return _controlID;
         }
         set
         {
            _controlID = value;
            // Each assignment registers the control with the security strategy again, so
            // registration follows whenever ControlID is set rather than construction.
            RegisterSecurity();
         }
      }

      #endregion // ControlID

      /// <summary>
      /// Holds the icon returned by AddSecurityIcon, so that a later removal passes that same
      /// instance back.
      /// </summary>
      protected mmSecuritySetupIcon SecuritySetupIcon;

      private bool _securitySetup;

      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup
      {
         get
         {
            return _securitySetup;
         }
         set
         {
            _securitySetup = value;
            // True adds a new icon and replaces the stored reference; false removes the icon held
            // from the last true assignment.
            if (value)
               SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
            else
               mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
         }
      }

      /// <summary>
      /// Called from the ControlID setter each time the ID changes.
      /// </summary>
      public virtual void RegisterSecurity()
      {
         mmUISecurityStrategy.RegisterSecureControl(this);
      }

      /// <summary>
      /// Undoes whatever SetAccessNone or SetAccessReadOnly left in place.
      /// </summary>
      public virtual void SetAccessFull()
      {
         this.Enabled = true;
         this.Visible = true;
         this.ReadOnly = false;
      }

      public virtual void SetAccessNone()
      {
         // Only hides the control; Enabled and ReadOnly keep their values, so a later
         // SetAccessFull or SetAccessReadOnly shows it again.
         this.Visible = false;
      }

      public virtual void SetAccessReadOnly()
      {
         // Stays enabled while ReadOnly blocks editing, so the text can still be selected, unlike
         // with a disabled control.
         this.Enabled = true;
         this.Visible = true;
         this.ReadOnly = true;
      }

   #endregion

   #region ImmBindingSimple Members

      #region BindingSourceMember

      private string _bindingSourceMember;
   
      /// <summary>
      /// The source business object member to bind this control to.
      /// </summary>
      [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Category("Data")]
      [Browsable(true)]
      [Description("The source business object member to bind this control to.")]
      [DefaultValue("")]
      public virtual string BindingSourceMember
      {
         get
         {
            return _bindingSourceMember;
         }
         set
         {
            // Unregistering is tried only when BindingSource holds a name; after that, every
            // assignment registers the control again with the new member.
            if (_bindingSource != "" && _bindingSource != null)
               mmBindingStrategyBase.UnregisterBoundControl(this);
            _bindingSourceMember = value;
            mmBindingStrategyBase.RegisterBoundControl(this);
         }
      }

      #endregion // BindingSourceMember

      #region BindingProperty

      /// <summary>
      /// Names the control property that receives the bound value; "Text" binds the displayed text.
      /// </summary>
      string _bindingProperty = "Text";

      /// <summary>
      /// The control property to data bind.
      /// </summary>
      [Category("Data")]
      [Browsable(true)]
      [Description("The control property to data bind.")]
      [DefaultValue("Text")]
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

      #endregion // BindingProperty

      /// <summary>
      /// An empty hook that attaches no Format or Parse handlers; derived classes can override it
      /// to add them.
      /// </summary>
      public virtual void RegisterBindingFormatEventHandlers(Binding b)
      {
      }

      #region BindingFlag

      bool _bindingFlag = true;
      /// <summary>
      /// Specifies if the control is automatically bound.
      /// </summary>
      [Category("Data")]
      [Browsable(true)]
      [Description("Specifies if the control is automatically bound.")]
      [DefaultValue(true)]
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

      #endregion // BindingFlag

      public virtual event mmBindDataDelegate BindData;

      /// <summary>
      /// When BindingFlag is false nothing happens, not even the event. Otherwise the strategy
      /// binds first and the event is raised after it, so handlers see a control that is already
      /// bound.
      /// </summary>
      public virtual void OnBindData(mmBaseBusinessObject bindingSource,
         mmBusinessStateChangeEventArgs e)
      {
         //Call if conditions are correct and event is hooked
         if (BindingFlag)
         {
            //Perform simple data binding behaviors
            mmBindingStrategySimple.BindData(
               (ImmBindingSimple)this,
               bindingSource,
               e);
            // The check skips raising the event when nothing has subscribed.
            if (BindData != null)
               BindData(this,
                  new mmBindDataEventArgs(bindingSource));
         }
      }

      public virtual DataRowView NavigateData(BindingContext bindingContext,
         mmBaseBusinessObject bizObj,
         mmNavigate navPosition)
      {
         // Returns whatever row view the simple binding strategy produces for the requested
         // position.
         return mmBindingStrategySimple.NavigateData(bindingContext,
            (ImmBindingSimple)this,
            bizObj,
            navPosition);
      }

      public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,
         mmBusinessStateChangeEventArgs e)
      {
         //Set UI based on business object state
         mmUIHelper.StateChangeHandlerSimple(this,
            bizObj,
            e);
         // Raised after the helper has updated the UI, so subscribers see the control in its new
         // state.
         OnStateChangeHandled(bizObj,
            e);
      }

      public event mmBusinessStateChangeDelegate StateChangeHandled;

      public virtual void OnStateChangeHandled(mmBaseBusinessObject bizObj,
         mmBusinessStateChangeEventArgs e)
      {
         // Passes the business object, not this control, as the first argument.
         if (StateChangeHandled != null)
            StateChangeHandled(bizObj,
               e);
      }

      #region BindingSource

      /// <summary>
      /// Null by default; the BindingSourceMember setter checks it before unregistering.
      /// </summary>
      string _bindingSource;
      /// <summary>
      /// The name of the source business object class to bind this control.
      /// </summary>
      [Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Category("Data")]
      [Browsable(true)]
      [Description("The name of the source business object class to bind this control.")]
      [DefaultValue(null)]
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

      #endregion // BindingSource

   #endregion // ImmBindingSimple Members

   #region ImmLocalizeToolTip Members

      #region OriginalToolTipText

      /// <summary>
      /// The untranslated text, kept so each translation starts from the source rather than from an
      /// earlier translation.
      /// </summary>
      string _originalToolTipText;
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

      #endregion // OriginalToolTipText

      #region ToolTipText

      /// <summary>
      /// Holds the translated text that the ToolTipText getter returns.
      /// </summary>
      private string _toolTipText;
      [Category("Appearance")]
      [Browsable(true)]
      [Description("Tool tip text")]
      [DefaultValue(null)]
      public virtual string ToolTipText
      {
         get
         {
            return _toolTipText;
         }
         set
         {
            OriginalToolTipText = value;
            // The untranslated value is saved first, and then the translation for CurrentLanguage
            // is stored.
            _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
         }
      }

      #endregion // ToolTipText

      /// <summary>
      /// Translates again from OriginalToolTipText for the given language without changing
      /// CurrentLanguage.
      /// </summary>
      public virtual void LocalizeToolTipText(object languagePK)
      {
         _toolTipText = mmTextHelper.SetToolTipText(this,
            OriginalToolTipText,
            languagePK);
      }

      /// <summary>
      /// A language key typed as object; null until constructor registration or LocalizeHandler
      /// sets it.
      /// </summary>
      private object _currentLanguage;

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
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

      bool _localize = true;
      [Category("Appearance")]
      [Browsable(true)]
      [Description("Specifies if the control should be localized")]
      [DefaultValue(true)]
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
      /// Stores the new language, then translates the tool tip again; the Localize property is not
      /// consulted here.
      /// </summary>
      public virtual void LocalizeHandler(object sender,
         mmLocalizeEventArgs e)
      {
         CurrentLanguage = e.CurrentLanguage;
         LocalizeToolTipText(CurrentLanguage);
      }

      public virtual void LocalizeSetupHandler(object sender,
         mmLocalizeSetupEventArgs e)
      {
         // Only a whole-form setup collects text; other setup types leave the control out.
         if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
         {
            e.MessageManager.AddLocalizeSetupText(
               this.OriginalToolTipText);
         }
      }

   #endregion // ImmLocalizeToolTip Members
	}
}
