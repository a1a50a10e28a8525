/*
 * A tool strip button given the same localization and simple data-binding behavior as mmButton,
 * without the security members. Text and ToolTipText keep the untranslated originals and display
 * the translations from mmTextHelper. LocalizeHandler re-renders both when the language changes.
 * Binding runs through OnBindData, which StateChangeHandler triggers only for certain business
 * states. Unlike mmButton, the constructor does not register with the localization manager, so
 * CurrentLanguage stays null until it is assigned or a LocalizeHandler call sets it.
 */
using System.Windows.Forms;
using MiraLix.MM.Main;
using System.Data;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Builders;
using System.ComponentModel;
using mmAppDesktopInstance=MiraLix.MM.Main.Windows.Forms.mmAppDesktop;

using System.Drawing;
using System.Runtime.CompilerServices;


namespace MiraLix.MM.Main.Windows.Forms
{
  [ToolboxBitmap(typeof(ToolStripButton))]
  public class mmToolStripButton :
      ToolStripButton, ImmLocalizeText, ImmLocalizeToolTip, ImmLocalizeable
      , ImmBindingSimple
  {
    #region constructor and disposer

    private System.ComponentModel.IContainer components = null;

    public mmToolStripButton()
        : base()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }

    #endregion

    #region data binding code

    private string _bindingSourceMember;
    [Editor(typeof(mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
    [Browsable(true)]
    [Category("Data")]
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
          // The unregister step depends on BindingSource being non-empty, not on the previous
          // member value. Registration runs on every assignment.
          if ((_bindingSource != "")  && (_bindingSource!=null))
          {
            mmBindingStrategyBase.UnregisterBoundControl(this);
          }
          _bindingSourceMember = value;
          mmBindingStrategyBase.RegisterBoundControl(this);
        }
    }

    private string _bindingProperty="Text";
    [DefaultValue("Text")]
    [Description("The control property to data bind.")]
    [Browsable(true)]
    [Category("Data")]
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
    /// Empty hook: no handlers are added to the Binding passed in, and subclasses can override it
    /// to add them.
    /// </summary>
    public virtual void RegisterBindingFormatEventHandlers(Binding b)
    {
    }

    private bool _bindingFlag=true;
    [Description("Specifies if the control is automatically bound.")]
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("Data")]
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

    /// <summary>
    /// Event that notifies others when the control has been bound
    /// </summary>
    private mmBindDataDelegate _bindDataEvent;
    public event mmBindDataDelegate BindData
    {
      // The synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe
      // calls can't drop one another's change to the delegate field.
      [MethodImpl(MethodImplOptions.Synchronized)]
      add { _bindDataEvent += value; }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      { _bindDataEvent -= value; }
    }

    public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
    {
      if (BindingFlag)
      {
        mmBindingStrategySimple.BindData(this, bindingSource, e);

        // Reading the delegate into a local before the null check keeps a concurrent unsubscribe
        // from leaving a null to invoke.
        mmBindDataDelegate bindDataHandler = _bindDataEvent;
        if (bindDataHandler != null)
        {
          bindDataHandler(this, new mmBindDataEventArgs(bindingSource));
        }
      }
    }

    public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
    {
      return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
    }
    public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
    {
      // Rebinding happens only after navigate, cancel, retrieve, save or delete; any other state
      // leaves the bound value as it is.
      if (
          (e.State == mmBusinessState.Navigated) ||
          (e.State == mmBusinessState.Canceled) ||
          (e.State == mmBusinessState.Retrieved) ||
          (e.State == mmBusinessState.Saved) ||
          (e.State == mmBusinessState.Deleted) 
        )
      {
        OnBindData(bizObj, e);
      }
    }

    /// <summary>
    /// The BindingSourceMember setter reads this name to decide whether to unregister first, so its
    /// value at that moment matters.
    /// </summary>
    private string _bindingSource;
    [Description("The name of the source business object class to bind this control.")]
    [DefaultValue("")]
    [Category("Data")]
    [Browsable(true)]
    [Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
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


    #endregion

    #region localization code

    private object _currentLanguage;
    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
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

    private bool _localize = true;
    [DefaultValue(true)]
    [Browsable(true)]
    [Category("Appearance")]
    [Description("Specifies if the control should be localized")]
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

    private string _originalText = null;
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

    private string _originalToolTipText = null;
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

    [DefaultValue("")]
    [Description("Tool tip text")]
    [Browsable(true)]
    [Category("Appearance")]
    public new string ToolTipText
    {
      get
      {
        return base.ToolTipText;
      }
      set
      {
        OriginalToolTipText = value;
        base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
      }
    }

    /// <summary>
    /// Also hides the base Text with new, so the translation and the OriginalText bookkeeping apply
    /// only through this type's reference.
    /// </summary>
    public new string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        OriginalText = value;
        base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
      }
    }

    public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
    {
      // The language is stored first, so both re-renders below and later Text assignments use it.
      CurrentLanguage = e.CurrentLanguage;
      LocalizeText(CurrentLanguage);
      LocalizeToolTipText(CurrentLanguage);
    }

    public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
    {
      // Strings are collected only for form-level setup requests, and both originals are passed
      // even when null.
      if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
      {
        e.MessageManager.AddLocalizeSetupText(OriginalText);
        e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
      }
    }

    /// <summary>
    /// Writes base.Text rather than Text, so the translated result is not saved back as
    /// OriginalText.
    /// </summary>
    public virtual void LocalizeText(object languagePK)
    {
      base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
    }
    public virtual void LocalizeText()
    {
      LocalizeText(CurrentLanguage);
    }

    public virtual void LocalizeToolTipText(object languagePK)
    {
      // must use the base version of the ToolTipText since default implementation
      // also localizes text which couldn't already have been done - the controls
      // OriginalToolTipText wouldn't be assigned the localized value and thus getting
      // messed up
      base.ToolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
    }
    #endregion

  }

}
