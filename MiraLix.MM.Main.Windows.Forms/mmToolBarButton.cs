/*
 * A toolbar button that binds to a business object and localizes its text and tooltip. The Text
 * and ToolTipText setters keep the untranslated values, so each later language change translates
 * from those values again. BindingSource falls back to the parent mmToolBar's source when its own
 * is empty. Setting BindingSourceMember registers the button with mmBindingStrategyBase. Certain
 * business-state changes call OnBindData, which binds through mmBindingStrategySimple and then
 * raises BindData.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.ToolBarButton))]
    public class mmToolBarButton : System.Windows.Forms.ToolBarButton, ImmLocalizeText, ImmLocalizeToolTip,
	    ImmLocalizeable, ImmBindingSimple
	{
        #region Attributes
        private string _bindingSourceMember;
        private string _bindingSource;
        private object _currentLanguage;
        private string _originalText;
        private string _originalToolTipText;
		private string _bindingProperty = "Text";
		private bool _bindingFlag = true;
        private bool _localize = true;

		#endregion

        #region DataBinding
		[Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceMemberTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), 
		    DefaultValue(""), Category("Data"),
		    Description("The source business object member to bind this control."), Browsable(true)]
		public virtual string BindingSourceMember
		{
			get	{return _bindingSourceMember;}
			set
			{
				// Unregistering happens only when the stored source field is non-null and
				// non-empty. The check reads the field, not the BindingSource property, so a
				// source inherited from the parent toolbar does not trigger unregistering. The
				// control is registered again after the new member is stored.
				if (_bindingSource != "" & _bindingSource != null)
					mmBindingStrategyBase.UnregisterBoundControl(this);
                _bindingSourceMember = value;
				mmBindingStrategyBase.RegisterBoundControl(this);
			}
		}

		[Browsable(true), Description("The control property to data bind."),
			Category("Data"), DefaultValue("Text")]
		public virtual string BindingProperty
		{
			get	{return _bindingProperty;}
			set {_bindingProperty = value;}
		}

		public virtual void RegisterBindingFormatEventHandlers(Binding b)
		{
		}

		[Category("Data"), Browsable(true), Description("Specifies if the control is automatically bound."), 
			DefaultValue(true)]
		public virtual bool BindingFlag
		{
			get	{return _bindingFlag;}
			set {_bindingFlag = value;}
		}

		public event mmBindDataDelegate BindData;

		public virtual void OnBindData(mmBaseBusinessObject bindingSource, mmBusinessStateChangeEventArgs e)
		{
			// With BindingFlag false, nothing is bound and BindData is not raised. The strategy
			// binds first, then subscribers get the same source. Copying the event to a local
			// variable means the null check and the call see the same delegate.
			if (BindingFlag)
			{
                mmBindingStrategySimple.BindData(this, bindingSource, e);
				mmBindDataDelegate bindData = this.BindData;
					if (bindData != null)
						bindData(this, new mmBindDataEventArgs(bindingSource));
			}
		}

		public virtual DataRowView NavigateData(BindingContext bindingContext, mmBaseBusinessObject bizObj, mmNavigate navPosition)
		{
            return mmBindingStrategySimple.NavigateData(bindingContext, this, bizObj, navPosition);
		}

		public virtual void StateChangeHandler(mmBaseBusinessObject bizObj, mmBusinessStateChangeEventArgs e)
		{
			// Rebinding happens for Added, Retrieved, AfterClearItems, Canceled and Deleted only,
			// and every other state is ignored. The non-short-circuit | evaluates all five
			// comparisons but gives the same result as ||.
			if (e.State == mmBusinessState.Added | e.State == mmBusinessState.Retrieved
				| e.State == mmBusinessState.AfterClearItems | e.State == mmBusinessState.Canceled
				| e.State == mmBusinessState.Deleted)
			{
				this.OnBindData(bizObj, e);
			}
		}
        #endregion

        #region Localization
		[Browsable(true), Category("Data"), 
			Description("The name of the source business object class to bind this control."),	DefaultValue(""),
			Editor(typeof(MiraLix.MM.Main.Builders.mmBindingSourceTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public virtual string BindingSource
        {
            get
            {
                // When mmString.Empty reports the stored value empty and the parent is an
                // mmToolBar, the toolbar's source is returned. If the parent is not an mmToolBar,
                // the stored value is returned as it is.
                if (MiraLix.MM.Main.mmString.Empty(this._bindingSource))
                {
                    mmToolBar parentToolBar = this.Parent as mmToolBar;
                    if (parentToolBar != null)
                        return parentToolBar.BindingSource;
                }
                return this._bindingSource;
            }
            set
            {
                this._bindingSource = value;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get {return _currentLanguage;}
			set {_currentLanguage = value;}
		}

		[Browsable(true), Category("Appearance"), DefaultValue(true),
			Description("Specifies if the control should be localized")]
		public virtual bool Localize
		{
			get {return _localize;}
			set {_localize = value;}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalText
		{
			get {return _originalText;}
			set {_originalText = value;}
		}

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string OriginalToolTipText
		{
			get {return _originalToolTipText;}
			set {_originalToolTipText = value;}
		}

		[Category("Appearance"), DefaultValue(""), Description("Tool tip text"), Browsable(true)]
		public new string ToolTipText
		{
			get {return base.ToolTipText;}
			set 
			{
				// The untranslated value is stored before translation, so LocalizeToolTipText can
				// rebuild from it for another language. The displayed tooltip is whatever
				// mmTextHelper returns for CurrentLanguage.
				OriginalToolTipText = value;
				base.ToolTipText = mmTextHelper.SetToolTipText(this, value, CurrentLanguage);
			}
		}

		public new string Text
		{
			get {return base.Text;}
			set
			{
				// Same pattern as ToolTipText: OriginalText keeps the untranslated string, and the
				// visible text is the translation for CurrentLanguage.
				OriginalText = value;
				base.Text = mmTextHelper.SetText(this, value, CurrentLanguage);
			}
		}

		public virtual void LocalizeHandler(object sender, MiraLix.MM.Main.Globalization.mmLocalizeEventArgs e)
		{
			// The language is stored first, so later calls to the parameterless LocalizeText use
			// it.
			CurrentLanguage = e.CurrentLanguage;
			LocalizeText(CurrentLanguage);
			LocalizeToolTipText(CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, MiraLix.MM.Main.Globalization.mmLocalizeSetupEventArgs e)
		{
            // Strings are collected only for form-level setup. The original, untranslated text and
            // tooltip are handed over, not the displayed ones.
            if (e.LocalizeSetupType ==  MiraLix.MM.Main.Globalization.mmLocalizeSetupType.LocalizeForm)
            {
                e.MessageManager.AddLocalizeSetupText(this.OriginalText);
                e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
            }
		}

		public virtual void LocalizeText(object languagePK)
		{
			// Writing to base.Text skips the Text setter, so OriginalText stays unchanged. Each
			// switch translates from the untranslated string, not from the previously displayed
			// one.
			base.Text = mmTextHelper.SetText(this, OriginalText, languagePK);
		}

		public virtual void LocalizeText()
		{
			LocalizeText(CurrentLanguage);
		}

		public virtual void LocalizeToolTipText(object languagePK)
		{
			base.ToolTipText = mmTextHelper.SetToolTipText(this, OriginalToolTipText, languagePK);
		}
		#endregion
    }
}
