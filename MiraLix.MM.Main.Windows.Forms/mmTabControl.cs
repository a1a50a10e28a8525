/*
 * Tab control that localizes the caption and tooltip of each tab page. The first untranslated
 * value seen for each TabPage is kept in one of two hashtables, so repeated language switches
 * always translate from those originals. Translation is deferred to EndInit, so pages added during
 * designer initialization already exist when it runs. The captions are owner-drawn with the hotkey
 * prefix shown, and a matching mnemonic key selects its tab. The security members work as they do
 * on the other framework controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using Generic = System.Collections.Generic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// TabControl implementing security and localization interfaces
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(TabControl))]
	public class mmTabControl : TabControl, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip, System.ComponentModel.ISupportInitialize
	{
		protected bool Localized;

		#region TabControl Construction

		/// <summary>
		/// Registration happens before InitializeComponent, so CurrentLanguage is already set when
		/// EndInit translates the pages.
		/// </summary>
		public mmTabControl()
		{
			if (mmAppBase.IsRunning && mmAppBase.Localize)
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Enable drawing events for new tab titles
			this.DrawMode = TabDrawMode.OwnerDrawFixed; 
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SelectedIndexChanged += new System.EventHandler(this.mmTabControl_SelectedIndexChanged);
		}
		#endregion

		private void mmTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndex is -1 when no tab is selected, for example after the last page is
			// removed. Indexing TabPages with -1 would throw.
			if (this.SelectedIndex != - 1)
			{
				// Focus moves to the page that just became visible, and its CausesValidation is
				// switched on each time it is selected.
				this.TabPages[this.SelectedIndex].Focus();
				this.TabPages[this.SelectedIndex].CausesValidation = true;
			}
		}

		/// <summary>
		/// Reports the key as handled only when a tab caption matches, so other mnemonics on the
		/// form still work.
		/// </summary>
		protected override bool ProcessMnemonic(char charCode)
		{
			// Select tabpage by activated access key
			for (int i = 0; i < this.TabPages.Count; ++i)
			{
				// Control.IsMnemonic matches the character after '&' without regard to case. For
				// example, caption "&Orders" matches 'o'. The first matching page is selected, and
				// returning true stops the key from reaching other mnemonics.
				if (Control.IsMnemonic(charCode, this.TabPages[i].Text))
				{
					this.SelectedTab = this.TabPages[i];
					this.Focus();
					return true;
				}
			}
			return false;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);

			Graphics g = e.Graphics;
			// A new StringFormat is created for every draw call. HotkeyPrefix.Show renders
			// "&Orders" as "Orders" with the O underlined, centered in the tab rectangle.
			StringFormat sf = new StringFormat();
			sf.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
			sf.LineAlignment = StringAlignment.Center;
			sf.Alignment = StringAlignment.Center;

			// Every caption is drawn in the WindowText system color, whether or not its tab is
			// selected.
			g.DrawString(this.TabPages[e.Index].Text, this.Font, 
				System.Drawing.SystemBrushes.WindowText, this.GetTabRect(e.Index), sf);
		}
		#endregion
		
		#region ImmBindingSimple Members

		[Browsable(true), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."), Category("Data"), DefaultValue(true)]
		public virtual bool AutoSetEnabled
		{
			get	{ return _autoSetEnabled; }
			set	{ _autoSetEnabled = value; }
		}
		private bool _autoSetEnabled = true;

		#endregion

		#region ImmUISecurity Members

		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			// Routes the flag through SecuritySetup, which adds or removes the icon.
			this.SecuritySetup = e.SetupFlag;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		private mmSecurityAccessLevel _accessLevel;

		[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)), Browsable(true), Category("Security"), Description("Unique security control ID."), DefaultValue(null)]
		public virtual Guid ControlID
		{
			get	{ return _controlID; }
			set
			{
				_controlID = value;
				// Registers on every assignment, including a repeat of the same ID.
				this.RegisterSecurity();
			}
		}
		private Guid _controlID = Guid.Empty;

		/// <summary>
		/// Set by AddSecurityIcon and passed back to RemoveSecurityIcon. It stays null until
		/// SecuritySetup has been set to true.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup;	}
			set
			{
				_securitySetup = value;
				if (value)
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				else
					mmUISecurityStrategy.RemoveSecurityIcon(this.SecuritySetupIcon, this);
			}
		}
		private bool _securitySetup;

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
			this.Visible = false;
		}

		public virtual void SetAccessReadOnly()
		{
			this.Enabled = true;
			this.Visible = true;
		}

		#endregion

		#region ImmLocalizeText Members

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalText
		{
			get { return _originalText;	}
			set { _originalText = value; }
		}
		private string _originalText;

		[Browsable(true), Category("Appearance"), DefaultValue(true), Description("Specifies if the control should be localized")]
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
		private bool _localize = true;

		/// <summary>
		/// Maps each TabPage to the caption it had when this control first saw it. A page added
		/// later is captured on the next LocalizeText call, and removed pages stay in the table.
		/// </summary>
		protected System.Collections.Hashtable OriginalTextValues = new System.Collections.Hashtable();
		
		public void LocalizeText(object languagePK)
		{
			string OriginalStringValue = null;
			foreach (TabPage TabPageValue in this.TabPages)
			{
				// For example, a page first seen as "Orders" stores "Orders". After one switch its
				// caption shows a translation, and the next switch translates the stored "Orders"
				// again rather than that translation.
				if (!this.OriginalTextValues.Contains(TabPageValue))
				{
					this.OriginalTextValues.Add(TabPageValue, TabPageValue.Text);
					OriginalStringValue = TabPageValue.Text;
				}
				else
					OriginalStringValue = (string) this.OriginalTextValues[TabPageValue];

				TabPageValue.Text = mmTextHelper.SetText(this, OriginalStringValue, languagePK);
			}
		}

		/// <summary>
		/// Explicit interface member. Callers going through ImmLocalizeText get the stored
		/// CurrentLanguage, while the public overload requires a language argument.
		/// </summary>
		void ImmLocalizeText.LocalizeText()
		{
			this.LocalizeText(this.CurrentLanguage);
		}

		#endregion

		#region ImmLocalizeToolTip Members

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual string OriginalToolTipText
		{
			get { return _originalToolTipText;	}
			set { _originalToolTipText = value;	}
		}
		private string _originalToolTipText;

		[Browsable(true), Category("Appearance"), Description("Tool tip text"), DefaultValue(null)]
		public virtual string ToolTipText
		{
			get
			{
				return _toolTipText;
			}
			set
			{
				this.OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage);
			}
		}
		private string _toolTipText;

		/// <summary>
		/// Same first-seen capture as OriginalTextValues, but for each page's tooltip.
		/// </summary>
		protected System.Collections.Hashtable OriginalToolTipValues = new System.Collections.Hashtable();

		public virtual void LocalizeToolTipText(object languagePK)
		{
			string OriginalToolTipValue = null;
			// The control's own tooltip is translated first from its original. Then each page's
			// tooltip is translated from its stored value.
			_toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
			foreach (TabPage TabPageValue in this.TabPages)
			{
				if (!this.OriginalToolTipValues.Contains(TabPageValue))
				{
					this.OriginalToolTipValues.Add(TabPageValue, TabPageValue.ToolTipText);
					OriginalToolTipValue = TabPageValue.ToolTipText;
				}
				else
					OriginalToolTipValue = (string) this.OriginalToolTipValues[TabPageValue];

				TabPageValue.ToolTipText = mmTextHelper.SetText(this, OriginalToolTipValue, languagePK);
			}
		}

		#endregion

		#region ImmLocalizeable Members

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual object CurrentLanguage
		{
			get	{ return _currentLanguage; }
			set
			{
				_currentLanguage = value;
			}
		}
		private object _currentLanguage;

		public virtual void LocalizeHandler(object sender, mmLocalizeEventArgs e)
		{
			// The language is stored before translating, so later ToolTipText assignments use it
			// too.
			this.CurrentLanguage = e.CurrentLanguage;
			this.LocalizeText(this.CurrentLanguage);
			this.LocalizeToolTipText(this.CurrentLanguage);
		}

		public virtual void LocalizeSetupHandler(object sender, mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm)
			{
				// If the text has not been added to internal dictionary (because the control
				// was added dynamically after form Init event) add values here.
				if (this.OriginalTextValues.Count == 0)
				{
					foreach (TabPage TabPageValue in this.TabPages)
					{
						if (!this.OriginalTextValues.Contains(TabPageValue))
						{
							this.OriginalTextValues.Add(TabPageValue, TabPageValue.Text);
						}

						if (!this.OriginalToolTipValues.Contains(TabPageValue))
						{
							this.OriginalToolTipValues.Add(TabPageValue, TabPageValue.ToolTipText);
						}
					}
				}
				
				// Add the tool tip text
				if (!mmString.Empty(this.ToolTipText))
				{
					e.MessageManager.AddLocalizeSetupText(this.OriginalToolTipText);
				}
				// Load the tool tip text
				foreach (string OriginalToolTipValue in this.OriginalToolTipValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(OriginalToolTipValue);
				}
				// Load the text
				foreach (string OriginalTextValue in this.OriginalTextValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(OriginalTextValue);
				}
			}
		}
		#endregion

		#region ISupportInitialize Members

		/// <summary>
		/// Nothing to prepare. All the work happens in EndInit.
		/// </summary>
		public void BeginInit()
		{
		}

		public void EndInit()
		{
			// If not already localized, localize the control now.
			if ((!this.Localized && mmAppBase.IsRunning) && mmAppBase.Localize)
			{
				this.LocalizeText(this.CurrentLanguage);
				this.LocalizeToolTipText(this.CurrentLanguage);
			}
		}

		#endregion
	}
}
