using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Security;
using System.Runtime.CompilerServices;
using System.Data;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Implements the MiraLix mmToolStripDropDownButton control.
	/// <see cref="ImmBindingSimple"/>
	/// <see cref="ImmLocalizeable"/>
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.ToolStripDropDownButton))]
   public class mmToolStripDropDownButton : System.Windows.Forms.ToolStripDropDownButton, 
    ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable, ImmBindingSimple
	{
      /// <summary>
      /// This hides the base Text property rather than overriding it. Code that sets Text through a
      /// ToolStripItem reference bypasses localization and leaves OriginalText unchanged.
      /// </summary>
      new public string Text
      {
         get { return base.Text; }
         set
         {
            OriginalText = value;
            base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
         }
      }

      #region Properties, Methods and Event Handlers

      private string _bindingSourceMember;
      private string _bindingProperty = "Text";
      private bool _bindingFlag = true;
      private bool _localize = true;
      /// <summary>
      /// Backing delegate for the BindData event; OnBindData reads it.
      /// </summary>
      private mmBindDataDelegate w;
      private string _bindingSource;
      private object _currentLanguage;

      private string _originalText;
      private string _originalToolTipText;

      #endregion

      #region Construction and Destruction

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Initializes an instance of the data bound drop-down button control.
      /// </summary>
      /// <returns>
      /// An mmToolStripDropDownButton control.
      /// </returns>
      public mmToolStripDropDownButton()
      {
         // The designer method is empty; it is kept for designer support.
         InitializeComponent();
      }

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
      }
      #endregion
      #endregion

      #region Data Binding and Navigation Properties, Methods and Event Handlers
      
      /// <summary>
      /// The source table member to which the control is bound.
      /// </summary>
      /// <remarks>
      /// To disassociate the control from its bound data table,
      /// or when the control or containing form Dispose() 
      /// method is called, this method unbinds the control from 
      /// its data source by calling the Unregister bound control
      /// method of the mmBindingStrategyBase class. The method 
      /// removes the control from the BindingManagerBase collection.
      /// <para>
      /// When a control is programmatically  assigned to a new table member,
      /// it sets the changes the binding type to the new binding, calls 
      /// the RegisterBoundControl method of the data binding strategy class
      /// to register the control for data binding.
      /// </para>
      /// The RegisterBoundControl method calls the virtual 
      /// DataBindControl method which adds a new Binding object to the 
      /// control.DataBindings collection and wires the new Binding instance.
      /// </remarks>
      [Browsable(true)]
      [Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [DefaultValue("")]
      [Category("Data")]
      [Description("The source business object member to bind this control.")]
      public virtual string BindingSourceMember
      {
         get 
         { 
            return _bindingSourceMember; 
         }

         set 
         { 
            // The test is on the field, not on the BindingSource property. A source inherited from
            // the parent mmToolStrip therefore does not cause an unregister before the new
            // registration.
            if (_bindingSource != "" && _bindingSource != null)
            {
               mmBindingStrategyBase.UnregisterBoundControl(this);
            }

            // The new member is stored before registering, so registration binds to it.
            // Registration happens on every assignment, including null or empty values.
            _bindingSourceMember = value;
            
            mmBindingStrategyBase.RegisterBoundControl(this);
         }
      }

      /// <summary>
      /// The control's data binding property. 
      /// </summary>
      /// <remarks>
      /// The default value is to change the Text property of the
      /// mmToolStripDropDownButton control. When a new binding source member is assigned,
      /// the old binding object property value from the control DataBinding
      /// collection is replaced by the new value.
      /// </remarks>
      [Browsable(true)]
      [DefaultValue("Text")]
      [Description("The control property to data bind.")]
      [Category("Data")]
      public virtual string BindingProperty
      {
         get 
         { 
            return _bindingProperty; 
         }

         set 
         { 
            // Only stored. An existing binding changes only at the next BindingSourceMember
            // assignment.
            _bindingProperty = value; 
         }
      }
      
      /// <summary>
      /// Virtual method usded to hook up changes to a binding object.
      /// Derived controls can override it to format the display of 
      /// the content being bound.
      /// </summary>
      /// <param name="b">The binding object.</param>
      public virtual void RegisterBindingFormatEventHandlers(Binding b)
      {
      }

      /// <summary>
      /// Flag used to specify whether the control is automatically bound
      /// to its data source. When programmatically binding a control to a
      /// data source this flag is set to false. 
      /// </summary>
      [Description("Specifies if the control is automatically bound.")]
      [DefaultValue(true)]
      [Category("Data")]
      [Browsable(true)]
      public virtual bool BindingFlag
      {
         get { return _bindingFlag; }
         set { _bindingFlag = value; }
      }
      
      /// <summary>
      /// The mmToolStripDropDownButton control implements the BindData() member of 
      /// the ImmBindingSimple interface.
      /// </summary>
      /// <seealso cref="ImmBindingSimple"/>
      public event mmBindDataDelegate BindData
      {
         // Synchronized on an instance accessor locks on this object, so concurrent add and remove
         // calls cannot lose a handler.
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]

         add
         {
            w = (mmBindDataDelegate)System.Delegate.Combine(w, value);
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]

         remove
         {
            w = (mmBindDataDelegate)System.Delegate.Remove(w, value);
         }

      }

      public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
      {
         // When BindingFlag is false, both the strategy binding and the BindData subscribers are
         // skipped.
         if (BindingFlag)
         {
            mmBindingStrategySimple.BindData(this, bindingSource, e);

            // The delegate is copied to a local so that a remove made between the null check and
            // the call cannot make it null.
            mmBindDataDelegate bindData = w;
            if (bindData != null)
            {
               bindData(this, new mmBindDataEventArgs(bindingSource));
            }
         }
      }

      public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
      {
         return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
      }

      /// <summary>
      /// Handles a bizObject BindData state change.
      /// </summary>
      /// <param name="bizObj">
      /// The source business object.
      /// </param>
      /// <param name="e">
      /// The mmBusinessStateChangeEventargs.
      /// </param>
      public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e) 
      {
         // Only these five states rebind; any other state leaves the control unchanged.
         if (e.State == mmBusinessState.Selected  || e.State == mmBusinessState.Added || e.State == mmBusinessState.Clear || 
            e.State == mmBusinessState.DataSourceChanged || e.State == mmBusinessState.Navigated) 
         {
            this.OnBindData(bizObj, e);
         }
      }

      /// <summary>
      /// The name of the source business object class to bind this control.
      /// </summary>
      /// <remarks>
      /// This property links the control to its associated business
      /// object class. When no value is set, the binding source of the
      /// parent mmToolStrip is returned.
      /// </remarks>
      [Category("Data")]
      [Description("The name of the source business object class to bind this control.")]
      [Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [DefaultValue("")]
      [Browsable(true)]
      public virtual string BindingSource
      {
         get 
         { 
            // When mmString.Empty treats the stored value as empty, the parent mmToolStrip's
            // source is returned. If there is no such parent, the stored value is returned. The
            // setter stores the raw value, so clearing it brings back the inherited source.
            if (MiraLix.MM.Main.mmString.Empty(_bindingSource))
            {
               mmToolStrip container = this.Parent as mmToolStrip;

               if (container != null) 
               {
                  return container.BindingSource;
               }
            }
            return _bindingSource; 
         }
         
         set { _bindingSource = value; }
      }
      #endregion

      #region ImmLocalizeable Properties, Methods and Event Handlers
      
      /// <summary>
      /// Gets or sets the language pointer associated with the current language.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual object CurrentLanguage
      {
         get { return _currentLanguage; }
         set { _currentLanguage = value; }
      }

      /// <summary>
      /// This value determines if the control should be localized. If false,
      /// the statically assigned values at design time are unchanged.
      /// </summary>
      /// <remarks>
      /// This value is <see cref="DefaultValue">default</see>
      /// to true.
      /// </remarks>
      [Category("Appearance")]
      [DefaultValue(true)]
      [Browsable(true)]
      [Description("Specifies if the control should be localized")]
      public virtual bool Localize
      {
         get { return _localize; }
         set { _localize = value; }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual string OriginalText
      {
         get { return _originalText; }
         set { _originalText = value; }
      }

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual string OriginalToolTipText
      {
         get { return _originalToolTipText; }
         set { _originalToolTipText = value; }
      }

      /// <summary>
      /// Gets or sets the Tool Tip text property.
      /// </summary>
      /// <remarks>
      /// The default value is an empty string ("").
      /// </remarks>
      [Description("Tool tip text")]
      [Category("Appearance")]
      [Browsable(true)]
      [DefaultValue("")]
      new public string ToolTipText
      {
         get { return base.ToolTipText; }
         set 
         {
            OriginalToolTipText = value;
            // Like Text, this hides the base property, so only assignments through this type save
            // the original and translate.
            base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage); 
         }
      }

      /// <summary>
      /// The event handler automatically hooks up to the dynamic 
      /// localization events generator.
      /// </summary>
      /// <param name="sender">The sender of the event.</param>
      /// <param name="e">Event data.</param>
      public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
      {
         CurrentLanguage = e.CurrentLanguage;

         // Text and tool tip are both re-translated from their saved originals in the new
         // language.
         LocalizeText(CurrentLanguage);
         LocalizeToolTipText(CurrentLanguage);
      }

      /// <summary>
      /// The event handler automatically hooks up to the static localization 
      /// events generator.
      /// </summary>
      /// <param name="sender">The sender of the event.</param>
      /// <param name="e">Event data.</param>
      public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
      {
         if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
         {
            // Both originals are added, even if either was never set and is still null.
            e.MessageManager.AddLocalizeSetupText(OriginalText);
            e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
         }
      }

      /// <summary>
      /// Sets the  Text  property of the control.
      /// </summary>
      /// <param name="languagePK">
      /// The language primary key for the localization pass.
      /// </param>
      public virtual void LocalizeText(object languagePK)
      {
         // Writes base.Text directly; going through the hiding Text setter would overwrite
         // OriginalText with the translated string.
         base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
      }

      public virtual void LocalizeText()
      {
         // Uses the last language stored by LocalizeHandler, or null if none was ever set.
         LocalizeText(CurrentLanguage);
      }

      /// <summary>
      /// Sets the localized ToolTip text.
      /// </summary>
      /// <param name="languagePK">Pointer to the current language.</param>
      public virtual void LocalizeToolTipText(object languagePK)
      {
         // Writes the base property directly so OriginalToolTipText keeps the untranslated text.
         base.ToolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
      }

      #endregion

	}
}
