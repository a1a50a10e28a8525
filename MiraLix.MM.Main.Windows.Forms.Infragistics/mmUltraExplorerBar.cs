/*
 * Extends the Infragistics explorer bar with security access levels and localization of its
 * tooltip and of every group and item caption. Security members work as in the other wrappers, by
 * calling mmUISecurityStrategy and mmUIHelper with this control. For localization, the
 * OriginalTextValues table records each group's and item's text the first time it is seen, and
 * LocalizeText always translates from that recorded text. The table is filled by LocalizeText, by
 * the LocalizeForm setup pass, and through the Paint handler, which calls LocalizeText while
 * Localized is false and the application is running with localization on.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms.Infragistics
{
	/// <summary>
	/// mmUltraExplorerBar is a wrapper for Infragistics UltraExplorerBar
	/// </summary>
	public class mmUltraExplorerBar : UltraExplorerBar, ImmUISecurity, ImmLocalizeText, ImmLocalizeToolTip
	{
		/// <summary>
		/// The Paint handler runs localization while this stays false.
		/// </summary>
		protected bool Localized;

		#region windows contorls variables
		protected mmSecuritySetupIcon SecuritySetupIcon;
		#endregion
		/// <summary>
		/// Keyed by the UltraExplorerBarGroup or UltraExplorerBarItem object itself, with the
		/// caption it had when first recorded as the value.
		/// </summary>
		protected Hashtable OriginalTextValues = new Hashtable();
		private System.ComponentModel.Container components = null;

		#region constructors and destructors
		/// <summary>
		/// A constructor initializes the control and registers it for localization
		/// </summary>
		public mmUltraExplorerBar()
		{	    
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// IMPORTANT need to come after InitializeComponent()
			if (mmAppBase.IsRunning && mmAppBase.Localize) 
			{
				// As in the constructor check above, CurrentLanguage stays null unless the
				// application is running with localization on.
				this.CurrentLanguage = mmLocalizeStrategy.RegisterLocalizableControl(this);
			}
		}

		/// <summary>
		/// Component disposing code handles freeing up the resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Hooks the Paint handler inside a BeginInit/EndInit pair on the control.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmUltraExplorerBar)); 
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.mmUltraExplorerBar_Paint);
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#region Properties
		
		/// <summary>
		/// Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a 
		/// table containing data (while respecting security state).
		/// </summary>
		private bool _autoSetEnabled = true;
		[BrowsableAttribute(true)]
		[DefaultValueAttribute(true)]
		[CategoryAttribute("Data")]
		[Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state).")]
		public virtual bool AutoSetEnabled 
		{
			get { return _autoSetEnabled; }
			set { _autoSetEnabled = value; }
		}

		/// <summary>
		/// SecuritySetupHandler sets the security setup state from the event arguments.
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			this.SecuritySetup = e.SetupFlag;
		}

		#endregion
		#region mmUISecurity interface implementation

		///<inheritdoc />
		private mmSecurityAccessLevel _accessLevel = mmSecurityAccessLevel.Full;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual mmSecurityAccessLevel AccessLevel 
		{
			get { return _accessLevel; } 
			set 
			{ 
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		
		///<inheritdoc />
		private Guid _controlID = Guid.Empty;
		[Category("Security")]
		[Description("Unique security control ID.")]
		[Editor(typeof(MiraLix.MM.Main.Builders.mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(null)]
		[Browsable(true)]
		public virtual Guid ControlID 
		{
			get { return _controlID; }
			set 
			{
				_controlID = value;
				RegisterSecurity();
			}
		}

		///<inheritdoc />
		private bool _securitySetup = false;
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		virtual public bool SecuritySetup 
		{
			get { return _securitySetup; } 
			set 
			{ 
				_securitySetup = value;
				// True keeps the icon AddSecurityIcon returns; false passes that same stored icon
				// to RemoveSecurityIcon.
				if (value) 
					SecuritySetupIcon = mmUISecurityStrategy.AddSecurityIcon(this);
				else 
					mmUISecurityStrategy.RemoveSecurityIcon(SecuritySetupIcon, this);
			}
		}

		///<inheritdoc />
		public virtual void RegisterSecurity()
		{
			mmUISecurityStrategy.RegisterSecureControl(this);
		}

		///<inheritdoc />
		virtual public void SetAccessFull()
		{				
			this.Visible = true;
			this.Enabled = true;
		}

		///<inheritdoc />
		virtual public void SetAccessNone()
		{								   
			this.Visible = false;
		}

		///<inheritdoc />
		virtual public void SetAccessReadOnly()
		{		
			this.Visible = true;						   
			this.Enabled = false;
		}
		#endregion
		#region ImmLocalizeToolTip interface implementation
		///<inheritdoc />		
		private string _originalToolTipText;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		virtual public string OriginalToolTipText
		{
			get { return _originalToolTipText; }
			set { _originalToolTipText = value; }
		}

		///<inheritdoc />
		private string _toolTipText;
		[DefaultValue(null)]
		[Browsable(true)]
		[Category("Appearance")]
		[Description("Tool tip text")]
		virtual public string ToolTipText
		{
			get { return _toolTipText; }
			set 
			{ 
				this.OriginalToolTipText = value;
				_toolTipText = mmTextHelper.SetToolTipText(this, value, this.CurrentLanguage); 
			}
		}

		///<inheritdoc />
		virtual public void LocalizeToolTipText(object languagePK)
		{
			_toolTipText = mmTextHelper.SetToolTipText(this, this.OriginalToolTipText, languagePK);
		}

		#endregion
		#region ImmLocalizeText interface implementation

		private object _currentLanguage;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		virtual public object CurrentLanguage
		{
			get { return _currentLanguage; }
			set { _currentLanguage = value; }
		}

		private bool _localize = true;
		[DefaultValue(true)]
		[Category("Appearance")]
		[Browsable(true)]
		[Description("Specifies if the control should be localized")]
		virtual public bool Localize
		{
			get { return _localize; }
			set { _localize = value; }
		}

		///<inheritdoc />
		virtual public void LocalizeHandler(object sender,  MiraLix.MM.Main.Globalization.mmLocalizeEventArgs e)
		{
			this.CurrentLanguage = e.CurrentLanguage;
			LocalizeText(this.CurrentLanguage);
			LocalizeToolTipText(this.CurrentLanguage);
		}

		///<inheritdoc />
		virtual public void LocalizeSetupHandler(object sender,  MiraLix.MM.Main.Globalization.mmLocalizeSetupEventArgs e)
		{
			if (e.LocalizeSetupType == mmLocalizeSetupType.LocalizeForm) 
			{
				// The table is filled only when it is empty; Contains skips objects already
				// present. Every stored text then goes to the message manager after the tooltip;
				// for example, one group with two items gives three captions plus the tooltip.
				if (this.OriginalTextValues.Count == 0)
				{
					foreach (UltraExplorerBarGroup group in this.Groups)
					{
						if (!OriginalTextValues.Contains(group))
						{
							OriginalTextValues.Add(group, group.Text);
						}
						foreach (UltraExplorerBarItem item in group.Items)
						{
							if (!OriginalTextValues.Contains(item))
							{
								OriginalTextValues.Add(item, item.Text);
							}
						}
					}
				}
				e.MessageManager.AddLocalizeSetupText(OriginalToolTipText);
				// Texts come out in Hashtable order, not in group and item order.
				foreach (string text in this.OriginalTextValues.Values)
				{
					e.MessageManager.AddLocalizeSetupText(text);
				}
			}
		}

		private string _originalText;
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		virtual public string OriginalText
		{
			get { return _originalText; }
			set { _originalText = value; }
		}

		virtual public void LocalizeText()
		{
			// Overload without arguments that translates into the stored CurrentLanguage.
			this.LocalizeText(this.CurrentLanguage);
		}

		///<inheritdoc />
		virtual public void LocalizeText(object languagePK)
		{
			// Holds the source caption of the group or item being translated.
			string debugText = null;
			foreach (UltraExplorerBarGroup group in this.Groups)
			{
				// The first time an object is seen, its current caption is recorded as its source.
				// Later calls read the recorded caption instead, so a group first shown as
				// "Orders" is translated from "Orders" every time, never from a translation
				// already written to group.Text.
				if (!OriginalTextValues.Contains(group))
				{
					OriginalTextValues.Add(group, group.Text);
					debugText = group.Text;
				}
				else
				{
					debugText = (string)OriginalTextValues[group];
				}
				group.Text = mmTextHelper.SetText(this, debugText, languagePK);
				// Items are handled inside their group's pass, so a group's caption is set before
				// its items' captions.
				foreach (UltraExplorerBarItem item in group.Items)
				{
					if (!OriginalTextValues.Contains(item))
					{
						OriginalTextValues.Add(item, item.Text);
						debugText = item.Text;
					}
					else
					{
						debugText = (string)OriginalTextValues[item];
					}
					item.Text = mmTextHelper.SetText(this, debugText, languagePK);
				}				
			}
		}

		#endregion
		#region windows control events
		virtual protected void mmUltraExplorerBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Localizes on every paint while Localized is false, so groups or items added since
			// the last pass are recorded and translated.
			if (this.Localized == false && mmAppBase.IsRunning && mmAppBase.Localize)
			{
				LocalizeText(this.CurrentLanguage);
				LocalizeToolTipText(this.CurrentLanguage);
			}
		}
		#endregion
	}
}
