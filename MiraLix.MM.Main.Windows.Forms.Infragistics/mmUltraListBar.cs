/*
 * Wraps the Infragistics list bar so the framework can secure and localize both its tooltip and
 * the text of its groups and items. OriginalTextValues maps each Group and Item object to its
 * untranslated text, filled the first time LocalizeText or LocalizeSetupHandler meets it. Every
 * translation starts from that stored text rather than the text currently shown. Translation is
 * triggered by LocalizeHandler on a language change and by the Paint handler while Localized is
 * false. Security state flows through AccessLevel, ControlID and SecuritySetup into mmUIHelper and
 * mmUISecurityStrategy.
 */
#region using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Infragistics.Win.UltraWinListBar;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Builders;
using MiraLix.MM.Main.Collections;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Windows.Forms;
#endregion // using directives
namespace MiraLix.MM.Main.Windows.Forms.Infragistics {
   public class mmUltraListBar : UltraListBar, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable {
       #region variable declarations

       // for use by ImmLocalizeText
       protected bool Localized = false;
       private object _currentLanguage = null;
       private string _originalText = null;
       /// <summary>
       /// Keys are the Group and Item objects themselves and values their text before any
       /// translation; the Contains checks before each Add keep Hashtable from throwing on a
       /// duplicate key.
       /// </summary>
       protected Hashtable OriginalTextValues = new Hashtable();

       // for use by ImmUISecurity
       protected mmSecuritySetupIcon SecuritySetupIcon;
       private bool _securitySetup = false;
       private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;   
       private Guid _controlID = Guid.Empty; 
       private bool _autoSetEnabled = true;

       // for use by ImmLocalizeToolTip
       private string _originalToolTipText = null;
       private string _toolTipText = null;

       // for use by ImmLocalizeable
       private bool _localize = true;

       private System.ComponentModel.Container components = null;

       #endregion // variable declarations

       #region constructor
      
       public mmUltraListBar() {
          InitializeComponent();

          if (mmAppBase.IsRunning && mmAppBase.Localize) {
             // When either check fails, CurrentLanguage stays null and the Paint handler, which
             // repeats the same checks, does no translation.
             this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
          }
       }

       protected override void Dispose(bool disposing) {
          // InitializeComponent here never creates the container, so components stays null and
          // only the base control is disposed.
          if (disposing) {
             if (components != null) {
                components.Dispose();
             }
          }
          base.Dispose(disposing);
       }

       /// <summary>
       /// Subscribes the Paint handler, which translates group, item and tooltip text when the bar
       /// is drawn.
       /// </summary>
       private void InitializeComponent() {
          this.Paint += new System.Windows.Forms.PaintEventHandler(this.mmUltraListBar_Paint);
       }
      #endregion // constructor

      #region ImmUISecurity
      
      #region AutoSetEnabled
      [Browsable(true)]
      [DefaultValue (true)]
      [Category ("Data"),
       Description ("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
      public virtual bool AutoSetEnabled {
         get { return this._autoSetEnabled; }
         set { _autoSetEnabled = value; }
      }
      #endregion // AutoSetEnabled
		
      #region ImmUISecurity Members
		
      public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e) {
         this.SecuritySetup = e.SetupFlag;
      }

      #region AccessLevel
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel {
         get { return _accessLevel; }
         set {
            _accessLevel = value;
            mmUIHelper.SetSecurityAccessLevel(this, value);
         }
      }
      #endregion // AccessLevel

      #region ControlID
      [Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Browsable(true)]
      [DefaultValue(null)]
      [Category("Security"),
       Description("Unique security control ID.")]
      public virtual Guid ControlID {
         get { return this._controlID; }
         set {
            this._controlID = value;
            this.RegisterSecurity();
         }
      }
      #endregion // ControlID

      #region SecuritySetup
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup {
         get { return _securitySetup; }
         set {
            _securitySetup = value;
            if (value)	{
               // The returned icon is kept so a later false hands the same icon back for removal.
               this.SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
            } else {
               mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
            }
         }
      }
      #endregion // SecuritySetup

      public virtual void RegisterSecurity() {
         mmUISecurityStrategy.RegisterSecureControl(this);
      }

      public virtual void SetAccessFull() {
         this.Visible = true;
         this.Enabled = true;
      }

      public virtual void SetAccessNone() {
         // Hides only; Enabled keeps its last value.
         this.Visible = false;
      }

      public virtual void SetAccessReadOnly() {
         this.Visible = true;
         this.Enabled = false;
      }
		
      #endregion // ImmUISecurity Members
		
      #endregion // ImmUISecurity
		
      #region ImmLocalizeToolTip
		
      #region ToolTipText
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string OriginalToolTipText {
         get { return this._originalToolTipText; }
         set { this._originalToolTipText = value;  }
      }

      [Description("Tool tip text")]
      [Browsable(true)]
      [DefaultValue(null)]
      [Category ("Appearance")]
      public virtual string ToolTipText {
         get { return this._toolTipText; }
         set {
            // The untranslated tooltip is kept for later language changes, while the field and
            // getter hold the translated form.
            this.OriginalToolTipText = value;
            this._toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
         }
      }

      public virtual void LocalizeToolTipText(object languagePK) {
         this._toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
      }

      [Browsable(false)    , DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual object CurrentLanguage {
         get { return _currentLanguage; }
         set { _currentLanguage = value; }
      }

      #endregion // ToolTipText
		
      #endregion // ImmLocalizeToolTip

      #region ImmLocalizeable Members
		
      #region Localize
      [DefaultValue(true)]
      [Browsable(true)]
      [Category("Appearance"),
       Description("Specifies if the control should be localized")]   
      public virtual bool Localize {
         get { return this._localize; }
         set { this._localize = value; }
      }

      public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e) {
         // The language is stored first, then groups, items and tooltip are all retranslated from
         // their originals.
         this.CurrentLanguage = e.CurrentLanguage;
         this.LocalizeText(this.CurrentLanguage);
         this.LocalizeToolTipText(this.CurrentLanguage);
      }
      #endregion // Localize
      #region Localization Setup
      public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e) {
         if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) {
            // Originals are collected only while the table is empty; once LocalizeText has filled
            // it, groups or items added later are not gathered here. For example, a bar whose
            // group Mail holds items Inbox and Sent yields three entries, with the group recorded
            // before its items.
            if (OriginalTextValues.Count==0) {
               // store individual group and item text valus (for *.Text.ExtData.Value prop)
               foreach (Group existingGroup in this.Groups) {
                  if (!OriginalTextValues.Contains(existingGroup)) {
                     OriginalTextValues.Add(existingGroup, existingGroup.Text);
                  }
                  foreach (Item existingItem in existingGroup.Items) {
                     if (!OriginalTextValues.Contains(existingItem)) {
                        OriginalTextValues.Add(existingItem, existingItem.Text);
                     }
                  }
               }
            }
            // Sends the tooltip, then every stored original; Hashtable has no defined order, so
            // the texts may arrive in any order, and equal texts from different groups or items
            // are each sent.
            e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            foreach (string origText in OriginalTextValues.Values) {
               e.MessageManager.AddLocalizeSetupText(origText);
            }
         }
      }
      #endregion // Localization Setup
      #endregion // ImmLocalizeable Members
		
      #region ImmLocalizeText
		
      #region Data Binding
      #region OriginalText
      [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual string OriginalText {
         get { return this._originalText; }
         set { this._originalText = value;  }
      }
      #endregion // OriginalText
		
      #region Text
      public virtual void LocalizeText() {
         // Uses the stored language, which is null if the control was never registered or
         // localized.
         LocalizeText(this.CurrentLanguage);
      }

      public virtual void LocalizeText(object languagePK) {
         string origText = null;
         foreach (Group existingGroup in this.Groups) {
            // On first sight the shown text is recorded as the original and then translated; later
            // passes ignore the shown text and translate the recorded one. Example: a group
            // showing Mail records Mail on the first pass, and a second pass translates Mail
            // again, not its earlier translation.
            if (!OriginalTextValues.Contains(existingGroup)) {
               OriginalTextValues.Add(existingGroup, existingGroup.Text);
               origText = existingGroup.Text;
            } else {
               origText = (string)OriginalTextValues[existingGroup];
            }
            existingGroup.Text = mmTextHelper.SetText(this, origText, languagePK);

            // Items are handled inside their group's pass, so each group's text is set before its
            // items' text.
            foreach (Item existingItem in existingGroup.Items) {
               if (!OriginalTextValues.Contains(existingItem)) {
                  OriginalTextValues.Add(existingItem, existingItem.Text);
                  origText = existingItem.Text;
               } else {
                  origText = (string)OriginalTextValues[existingItem];
               }
               existingItem.Text = mmTextHelper.SetText(this, origText, languagePK);
            }
         }
      }
      #endregion // Text
      #endregion // Data Binding
      #endregion // ImmLocalizeText
		
      private void mmUltraListBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
         // Runs on each paint while Localized is false and the app is running with localization
         // on, translating groups, items and tooltip from their stored originals.
         if (!this.Localized && mmAppBase.IsRunning && mmAppBase.Localize) {
            this.LocalizeText(this.CurrentLanguage);
            this.LocalizeToolTipText(this.CurrentLanguage);
         }
      }
   }
}
