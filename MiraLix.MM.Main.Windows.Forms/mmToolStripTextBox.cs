/*
 * A tool strip text box that takes part in data binding through ImmBindingSimple and in text and
 * tool tip localization through ImmLocalizeText and ImmLocalizeToolTip. Text and ToolTipText hide
 * the base properties: assigning through them saves the untranslated value in OriginalText or
 * OriginalToolTipText and writes the translation for CurrentLanguage to the base property.
 * LocalizeHandler later translates both again from those saved originals. Assigning
 * BindingSourceMember registers the control for binding, and StateChangeHandler binds again
 * through OnBindData only for a fixed set of business object states. The constructor does not
 * register for localization, so CurrentLanguage stays null until something sets it.
 */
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
	/// Shows the standard ToolStripTextBox icon in the designer toolbox.
	/// </summary>
	[ToolboxBitmap(typeof(ToolStripTextBox))]
	public class mmToolStripTextBox : ToolStripTextBox, ImmLocalizeText, ImmLocalizeToolTip, ImmBindingSimple
   {
      /// <summary>
      /// Created in InitializeComponent and released in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      public mmToolStripTextBox()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The container is only released on an explicit Dispose call and only if it was created.
         if (disposing && (this.components != null))
         {
            this.components.Dispose();
         }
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

      #region ImmLocalizeText Members

      #region Text

      /// <summary>
      /// Because this uses new, only code holding an mmToolStripTextBox reference goes through this
      /// setter; assigning through a ToolStripItem reference sets base.Text directly and leaves
      /// OriginalText unchanged.
      /// </summary>
      public new string Text
      {
         get
         {
            return base.Text;
         }
         set
         {
            // The untranslated text is saved before the translation replaces what is displayed.
            OriginalText = value;
            base.Text = mmTextHelper.SetText(this,
               value, 
               this.CurrentLanguage);
         }
      }

      #endregion // Text

      #region OriginalText

      private string _originalText;
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

      #endregion // OriginalText

      #endregion // ImmLocalizeText Members

      #region ImmBindingSimple Members

      #region BindingSourceMember

      private string _bindingSourceMember;
      /// <summary>
      /// The source business object member to bind this control to.
      /// </summary>
      [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Category("Data")]
      [Browsable(true)]
      [Description("The source business object member to bind this control.")]
      [DefaultValue("")]
      public virtual string BindingSourceMember
      {
         get
         {
            return _bindingSourceMember;
         }
         set
         {
            // Unregistering is tried only when BindingSource has a name; after that, every
            // assignment registers the control again.
            if (_bindingSource != "" && _bindingSource != null)
               mmBindingStrategyBase.UnregisterBoundControl(this);
            _bindingSourceMember = value;
            mmBindingStrategyBase.RegisterBoundControl(this);
         }
      }

      #endregion // BindingSourceMember

      #region BindingProperty

      /// <summary>
      /// Binds the displayed text unless another property name is set.
      /// </summary>
      private string _bindingProperty = "Text";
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
      /// An empty hook that adds no Format or Parse handlers; override it to attach them.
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

      public event mmBindDataDelegate BindData;

      /// <summary>
      /// When BindingFlag is false neither the strategy binding nor the event runs; otherwise the
      /// control is bound before handlers are notified.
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
            if (BindData != null)
               BindData(this,
                  new mmBindDataEventArgs(bindingSource));
         }
      }

      public virtual DataRowView NavigateData(BindingContext bindingContext, 
         mmBaseBusinessObject bizObj,
         mmNavigate navPosition)
      {
         return mmBindingStrategySimple.NavigateData(bindingContext,
            (ImmBindingSimple)this,
            bizObj,
            navPosition);
      }

      /// <summary>
      /// Only adding an item, deleting an item, and beginning, committing or rolling back a
      /// transaction cause a rebind; other states are ignored, and no state-handled event is
      /// raised.
      /// </summary>
      public virtual void StateChangeHandler(mmBaseBusinessObject bizObj,
         mmBusinessStateChangeEventArgs e)
      {
         //Respond to business object state change events and set UI state accordingly
         if (e.State == mmBusinessState.ItemAdding ||
            e.State == mmBusinessState.TransactionBeginning ||
            e.State == mmBusinessState.TransactionCommitted ||
            e.State == mmBusinessState.TransactionRolledBack ||
            e.State == mmBusinessState.ItemDeleted)
         {
            ImmBinding bindingUI = (ImmBinding)this;
            // The call goes through the interface to this class's OnBindData, so BindingFlag still
            // decides whether binding happens.
            bindingUI.OnBindData(bizObj,
                e);
         }
      }

      #region BindingSource

      /// <summary>
      /// Checked by the BindingSourceMember setter before unregistering.
      /// </summary>
      private string _bindingSource;
      /// <summary>
      /// The name of the source business object class to bind this control.
      /// </summary>
      [Editor(typeof(mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Category("Data")]
      [Browsable(true)]
      [Description("The name of the source business object class to bind this control.")]
      [DefaultValue("")]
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

      #region ImmLocalizeText Members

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
      /// The text is updated before the tool tip, and both are translated from their saved
      /// originals.
      /// </summary>
      public virtual void LocalizeHandler(object sender,
         mmLocalizeEventArgs e)
      {
         //Localize the control.
         //Ignore Localize property setting because this is a UI thread call.
         CurrentLanguage = e.CurrentLanguage;
         LocalizeText(CurrentLanguage);
         LocalizeToolTipText(CurrentLanguage);
      }

      public virtual void LocalizeSetupHandler(object sender,
         mmLocalizeSetupEventArgs e)
      {
         // During a form-level setup, both the text and the tool tip originals are handed to the
         // message manager.
         if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
         {
            //Add all displayable text into localization database
            // during setup to ensure that it is localized regardless
            // of whether or not the user checks the Localize check box.
            e.MessageManager.AddLocalizeSetupText(this.OriginalText);
            e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
         }
      }

      public virtual void LocalizeText(object languagePK)
      {
         // Writes base.Text directly; going through this.Text would save the translation into
         // OriginalText, and later translations would then start from translated text.
         base.Text = mmTextHelper.SetText(this,
            this.OriginalText,
            languagePK);
      }

      public virtual void LocalizeText()
      {
         // Uses the stored language, which is null if nothing has set it yet.
         LocalizeText(this.CurrentLanguage);
      }

      #endregion // ImmLocalizeText Members

      #region ImmLocalizeToolTip Members

      #region OriginalToolTipText

      /// <summary>
      /// Keeps the tool tip source text so that each translation starts from it.
      /// </summary>
      private string _originalToolTipText;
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

      [Category("Appearance")]
      [Browsable(true)]
      [Description("Tool tip text")]
      [DefaultValue("")]
      public new string ToolTipText
      {
         get
         {
            return base.ToolTipText;
         }
         set
         {
            OriginalToolTipText = value;
            // The original is saved first, and then the base tool tip receives the translation for
            // CurrentLanguage.
            base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
         }
      }

      #endregion // ToolTipText

      public virtual void LocalizeToolTipText(object languagePK)
      {
         // Writes base.ToolTipText so that OriginalToolTipText is not overwritten with the
         // translated text.
         base.ToolTipText = mmTextHelper.SetToolTipText(this,
            OriginalToolTipText,
            languagePK);
      }

      #endregion // ImmLocalizeToolTip Members
	}
}
