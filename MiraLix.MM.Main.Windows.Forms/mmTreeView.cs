using System;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Collections;
using System.Drawing;


namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Implements the MiraLix mmTreeView control.
	/// </summary>
	/// <remarks>
	///   <para>
	///     The <see cref="mmTreeView"/> control extends the .NET
	///     <see cref="TreeView"/> control to exploit the MiraLix 
	///     framework security and multi-lingual-support (mls) features.
	///   </para>
	/// </remarks>
	/// <seealso cref="ImmUISecurity"/>
	/// <seealso cref="ImmLocalizeToolTip"/>
	/// <seealso cref="TreeView"/>
	/// <seealso cref="mmSecuritySetupIcon"/>
	/// <seealso cref="mmUISecurityStrategy"/>
	/// <seealso cref="mmTextHelper"/>
	[System.Drawing.ToolboxBitmap(typeof(System.Windows.Forms.TreeView))]
	public class mmTreeView : TreeView, ImmUISecurity, ImmLocalizeToolTip, ImmLocalizeable
	{
      #region Private Members

      private mmSecurityAccessLevel _accessLevel;

      protected mmSecuritySetupIcon SecuritySetupIcon;

      private bool _securitySetup;
      private bool _autoSetEnabled = true;
      private Guid _controlID = Guid.Empty;

      private string _originalToolTipText;
      private string _toolTipText;

      private object _currentLanguage;
      private bool _localize = true;

      #endregion

      #region Construction and Initialization

      /// <summary>
      /// Class constructor.
      /// </summary>
      /// <returns>
      /// A reference to an instance of the <see cref="mmTreeView"/> class.
      /// </returns>
      public mmTreeView()
		{
         // Registration happens only at run time with localization on; otherwise CurrentLanguage
         // stays null and ToolTipText is passed through with a null language.
         if (mmAppBase.IsRunning && mmAppBase.Localize)
         {
            CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
         }
      }
      #endregion

      #region Checked Nodes Override Support
      /// <summary>
      /// Gets the number of checked root nodes.
      /// </summary>
      /// <returns>
      /// A Int32 instance containing the number checked root nodes.
      /// </returns>
      public virtual int GetCheckedRootNodeCount()
      {
         // Only top-level nodes are counted. With CheckBoxes off this returns 0, even if nodes
         // have Checked set.
         int value = 0;

         if (CheckBoxes)
         {
            foreach(TreeNode tnn in Nodes)
            {
               if(tnn.Checked)
               {
                  value += 1;
               }
            }
         }
         return value;
      }
      /// <summary>
      /// Sets all nodes in the view checked or unchecked depending 
      /// on Boolean value supplied.
      /// </summary>
      /// <param name="checkValue">
      /// A Boolean value that specifies the checked/unchecked state 
      /// of the nodes.
      /// </param>
      public virtual void SetAllNodesChecked(bool checkValue)
      {
         // Walks the whole tree by recursion, one level per call, so stack depth grows with tree
         // depth. Setting Checked raises the tree view's BeforeCheck and AfterCheck events for
         // every node, so check handlers run here too.
         foreach(TreeNode n in Nodes)
         {
            n.Checked = checkValue;
            SetSubNodesChecked(checkValue,n.Nodes);
         }
      }
      /// <summary>
      /// Sets all child nodes to checked or unchecked 
      /// depending on the supplied  Boolean value.
      /// </summary>
      /// <param name="checkValue">
      /// A Boolean value that specifies the checked/unchecked state 
      /// of the nodes.
      /// </param>
      /// <param name="nodes">
      /// A TreeNodeCollection instance containing the nodes to check.
      /// </param>
      public virtual void SetSubNodesChecked(bool checkValue, TreeNodeCollection nodes)
      {
         // This is public so a caller can check or uncheck one subtree. An empty collection ends
         // the recursion.
         foreach(TreeNode n in nodes)
         {
            n.Checked = checkValue;
            SetSubNodesChecked(checkValue,n.Nodes);
         }
      }
      #endregion

      #region Overriden Methods
      /// <summary>
      /// Raises the Paint event.
      /// </summary>
      /// <param name="pe">A <see cref="PaintEventArgs"/> object containing 
      /// event data.</param>
      protected override void OnPaint(PaintEventArgs pe)
      {
         base.OnPaint(pe);
      }
      #endregion
      
      #region mmTreeView Properties

      #region AutoSetEnabled Property
      /// <summary>
      /// Used to specify whether the control will be automatically 
      /// disabled when the data bound to it is empty and enabled 
      /// when it contains data.
      /// <value type="bool">
      /// True if the control is automatically disabled when associated 
      /// data is empty to prevent the execution of invalid actions.
      /// The default value is true.
      /// </value>
      /// </summary>
      [DefaultValue(true)]
      [Category("Data")]
      [Browsable(true)]
      [Description("Specifies if the control is automatically disabled when bound to an empty table, "
         + "and enabled when bound to a table containing data (while respecting security state).")]
      public virtual bool AutoSetEnabled
      {
         // Only stored; nothing in this class reads it.
         get { return _autoSetEnabled; }
         set { _autoSetEnabled = value; }
      }
      #endregion

      #region ImmUISecurity Properties, Methods and Event Handlers

      /// <summary>
      /// The mmUISecurityStrategy.SecuritySetupHandler method is automatically hooked up to 
      /// all forms derived from the mmForm class. The method handles the OnSetup event 
      /// broadcast by the mmUISecurityStrategy.SecuritySetupMode method. The method sets 
      /// the visibility for all controls implmentingthe ImmUISecurity interface. If the 
      /// control has security setup enabled. It also sets the visibility of the border frame 
      /// around the control.
      /// </summary>
      /// <param name="form">
      /// The ImmForm instance in which the setup event was fired.
      /// </param>
      /// <param name="e">
      /// A mmSecuritySetupEventArgs instance containing event data.
      /// </param>
      public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
      {
         // The SecuritySetup setter adds or removes the setup icon, so this handler needs only the
         // flag.
         SecuritySetup = e.SetupFlag;
      }

      /// <summary>
      /// Gets or sets the level of security access the control represents.
      /// </summary>
      /// <remarks>
      /// This property can also be set via the mmUISecurityStrategy methods.
      /// The use of these methods sets the property value for the entire form.
      /// </remarks>
      /// <value>The security access level enum.</value>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual mmSecurityAccessLevel AccessLevel
      {
         get { return _accessLevel; }
         set 
         {
            _accessLevel = value;
            // The field is set before the helper runs, so the helper sees the new level if it
            // reads AccessLevel.
            mmUIHelper.SetSecurityAccessLevel(this, value);
         }
      }

      /// <summary>
      /// Gets or sets the control guid.
      /// </summary>
      [DefaultValue(null)]
      [Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
      [Browsable(true)]
      [Category("Security")]
      [Description("Unique security control ID.")]
      public virtual Guid ControlID
      { 
         get { return _controlID; }
         set 
         { 
            // Every assignment re-registers, including the one made when the designer restores the
            // ID. The field is set first so registration uses the new ID.
            _controlID = value;
            RegisterSecurity();
         }
      }

      /// <summary>
      /// Specifies whether the control has been setup with 
      /// security access settings. This flag is consulted 
      /// when the security setup mode = true. It specifies 
      /// whether to highlight a control with a dashed line 
      /// group box in the design view and whether to visually
      /// represent the security access state as it is applied 
      /// to the control.
      /// </summary>
      [Browsable(false)]
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      public virtual bool SecuritySetup
      {
         get { return _securitySetup; }
         set 
         { 
            _securitySetup = value;

            // The icon is kept in a field so that clearing the flag removes that same instance.
            // Clearing the flag before it was ever set passes the field's default null.
            if(value)
            {
               SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
            }
            else
            {
               mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon,this);
            }
         }
      }

      /// <summary>
      /// Registers the control with the current application security context.
      /// </summary>
      public virtual void RegisterSecurity()
      {
         mmUISecurityStrategy.RegisterSecureControl(this);
      }


      /// <summary>
      /// Sets the access levels of the control to read-write,
      /// Enabled = true, Visible = true.
      /// </summary>
      /// <remarks>
      /// Even with full read-write access to a control, you
      /// may not be able to change data in a bound control if the
      /// data table has been created with the readonly attribute set
      /// to true.
      /// </remarks>
      public virtual void SetAccessFull()
      {
         Enabled = true;
         Visible = true;
      }
      /// <summary>
      /// Sets the access level of the control to none,
      /// Visible = false.
      /// </summary>
      public virtual void SetAccessNone()
      {
         // Only Visible changes here; Enabled keeps whatever value it had.
         Visible = false;
      }
      /// <summary>
      /// Sets the access levels of the control to read,
      /// Enabled = true, Visible = true.
      /// </summary>
      public virtual void SetAccessReadOnly()
      {
         // Same settings as SetAccessFull, so read-only access does not disable the tree.
         Enabled = true;
         Visible = true;
      }

      #endregion
      
      #region ImmLocalizeToolTip Properties, Methods and Event Handlers

      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual string OriginalToolTipText
      {
         get { return _originalToolTipText; }
         set { _originalToolTipText = value; }
      }

      /// <summary>
      /// Gets or sets the ToolTop text property.
      /// </summary>
      [Description("Tool tip text")]
      [Category("Appearance")]
      [Browsable(true)]
      [DefaultValue(null)]
      public virtual string ToolTipText
      {
         get { return _toolTipText; }
         set 
         {
            // The untranslated text is saved first, so later language switches translate from it
            // rather than from an earlier translation. The getter returns the translated text.
            OriginalToolTipText = value;
            _toolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage); 
         }
      }

      /// <summary>
      /// Sets the localized ToolTip text.
      /// </summary>
      /// <param name="languagePK">Pointer to the current language.</param>
      public virtual void LocalizeToolTipText(object languagePK)
      {
         // Translates from OriginalToolTipText, so switching languages repeatedly does not stack
         // translations.
         _toolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
      }
      #endregion

      #region ImmLocalizeable Properties, Methods and Event Handlers

      /// <summary>
      /// Gets or sets the current language pointer.
      /// </summary>
      [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
      [Browsable(false)]
      public virtual object CurrentLanguage
      {
         get { return _currentLanguage; }
         set { _currentLanguage = value; }
      }

      /// <summary>
      /// Specifies whether the control should be localized.
      /// </summary>
      /// <remarks>
      /// This value is <see cref="DefaultValue">default</see>
      /// to <b>true</b>.
      /// </remarks>
      [Category("Appearance")]
      [DefaultValue(true)]
      [Browsable(true)]
      [Description("Specifies if the control should be localized")]
      public virtual bool Localize
      {
         // Only stored; nothing in this class reads it.
         get { return _localize; }
         set { _localize = value; }
      }

      /// <summary>
      /// Handles localization events by storing the new current 
      /// language and localizing the tool tip text.
      /// </summary>
      public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
      {
         // The language is stored before translating, so a later ToolTipText assignment uses the
         // same language.
         CurrentLanguage = e.CurrentLanguage;

         LocalizeToolTipText(CurrentLanguage);
      }

      /// <summary>
      /// The event handler hooks up to the static localization event generator. It adds its 
      /// original local text the static message collection if compile-time localization setup 
      /// has been initiated.
      /// </summary>
      public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
      {
         // Only the LocalizeForm setup type collects text, and only the tool tip is added; node
         // text is not collected.
         if(e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
         {
            e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
         }
      }

      #endregion
      
      #endregion
   }
}
