/*
 * Base Windows Forms form that ties each form into the mmApp framework: while the application
 * runs, the constructor takes the current language and a random FormID and adds the form to
 * FormMgr, and Closing removes it again. The caption is kept twice, as the untranslated
 * OriginalText and the shown Text, so the Text setter, AppendText and OnLocalize can rebuild the
 * translated caption through MessageMgr. Child controls register through
 * RegisterLocalizableControl and RegisterSecureControl and are then driven by the Localize,
 * LocalizeSetup and SecuritySetup events, which FormStateChangeHandler raises by state. It also
 * holds anchors fixed while ClientSize changes and validates only the focused control chain on
 * close.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Builders;
using System.Drawing.Design;
using System.Collections;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// MiraLix.MM form class designed to support the mmApp application framework.
	/// </summary>
	/// <remarks>
    /// WARNING: Anchor and Dock don't work properly with the ClientSize property on the 
    /// Design-Time. The control's anchor properties should be set to default Top, Left 
    /// to avoid the Design-Time Issue.
	/// </remarks>
	public class mmBaseForm : System.Windows.Forms.Form, ImmBaseForm, ImmForm
	{		
		private System.ComponentModel.Container components = null;
		private int _activateCounter = 0;
		private System.Guid _controlID = System.Guid.Empty;
		
		/// <summary>
		/// Language key handed to MessageMgr for every lookup; taken from LanguageMgr at
		/// construction and replaced by OnLocalize.
		/// </summary>
		public object CurrentLanguage = null;
		/// <summary>
		/// Random non-negative number from Random.Next, so two forms can share it; stays 0 when the
		/// application is not running.
		/// </summary>
		public int FormID = 0;

		/// <summary>
		/// Anchors saved by SaveAndResetAnchorStyles, kept by index in the same order as Controls.
		/// </summary>
		protected AnchorStyles[] ControlAnchorStyles;

        /// <summary>
        /// Hides Form.ClientSize so that sizing, including the designer code of this form, does not
        /// move or stretch anchored children: anchors are set to Top, Left for the resize and put
        /// back afterwards.
        /// </summary>
        public new System.Drawing.Size ClientSize
        {
            get
            {
                return base.ClientSize;
            }
            set
            {
                SaveAndResetAnchorStyles();
                base.ClientSize = value;
                RestoreAnchorStyles();
            }
        }

        protected void SaveAndResetAnchorStyles()
        {
            // A fresh array on each call, so only the latest save can be restored.
            this.ControlAnchorStyles = new AnchorStyles[this.Controls.Count];

            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.ControlAnchorStyles[i] = this.Controls[i].Anchor;

                this.Controls[i].Anchor = AnchorStyles.Top | AnchorStyles.Left;
            }
        }

        /// <summary>
        /// Matches anchors to controls by index, so Controls must keep the same count and order as
        /// at the last save.
        /// </summary>
        protected void RestoreAnchorStyles()
        {
            for (int i = 0; i < this.Controls.Count; i++)
            {
                this.Controls[i].Anchor = this.ControlAnchorStyles[i];
            }
        }        

        /// <summary>
        /// Validates the focused control and the controls holding it, up to the form, as .NET's
        /// ContainerControl.Validate does (Mono's validates nothing): their Validating and
        /// Validated events push the values of bound controls into their rows. False when one
        /// cancels.
        /// </summary>
        public new bool Validate()
        {
            // Descends through nested containers to the innermost focused control; validation then
            // runs from there outward to the form, itself excluded.
            Control control = this.ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
                control = ((ContainerControl)control).ActiveControl;
            for (; control != null && control != this; control = control.Parent)
            {
                if (!control.CausesValidation)
                    continue;
                CancelEventArgs e = new CancelEventArgs();
                // OnValidating and OnValidated are protected on Control, so they are reached by
                // reflection; calling them raises the control's own Validating and Validated
                // events.
                typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
                // The first cancel stops the walk; inner controls already validated stay
                // validated.
                if (e.Cancel)
                    return false;
                typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            }
            return true;
        }

        private bool _closing = false;

        /// <summary>
        /// Notes while a close (WM_CLOSE) is handled, for ValidateChildren.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // The previous flag is restored after the message, so messages handled inside a close
            // leave it correct for the close once they return.
            bool closing = _closing;
            _closing = m.Msg == 0x0010;
            base.WndProc(ref m);
            _closing = closing;
        }

        /// <summary>
        /// Mono validates every child control when a form closes (Form.WmClose calls
        /// ValidateChildren); .NET validates the focused one, and so does this then.
        /// </summary>
        public override bool ValidateChildren()
        {
            return _closing ? this.Validate() : base.ValidateChildren();
        }

		#region mmISecurityForm Area
		[Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual mmSecurityAccessFormLevel AccessLevel
		{
			get
			{
				return _accessLevel;
			}
			set
			{
				_accessLevel = value;
			}
		}
		[Editor(typeof(mmControlIDTypeEditor), typeof(UITypeEditor))]
		[Browsable(true)]
		[Category("Security")]
		[DefaultValue(null)]
		[Description("Unique security control ID.")]
		public virtual System.Guid ControlID
		{
			get
			{
				return _controlID;
			}
			set
			{
				_controlID = value;
			}
		}
		#endregion		

		#region mmIRunningForm Area
        [Browsable(false)]
		public virtual int ActivateCounter 
		{
			get
			{
				return this._activateCounter;
			}
			set
			{
				this._activateCounter = value;
			}
		}
		#endregion

		public mmBaseForm()
		{
			// At design time none of the framework setup runs, which leaves CurrentLanguage null
			// and FormID 0.
			if (mmAppBase.IsRunning)
			{
				if (mmAppBase.Localize)
				{
					CurrentLanguage = mmAppBase.LanguageMgr.CurrentLanguage;
				}

				Random randomValue = new Random();
				FormID = randomValue.Next();

				// ManageForm is virtual and read before any subclass constructor body runs, so
				// only the field default or an override decides registration here, not a value set
				// later by subclass designer code.
				if (ManageForm && mmAppDesktop.FormMgr != null)
				{
					mmAppDesktop.FormMgr.Add(this);
				}
			}
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();						
		}

        /// <summary>
        /// Starts from OriginalText, not the current caption, and writes base.Text so OriginalText
        /// is kept; with OriginalText "Orders", AppendText(" - 3") then AppendText(" - 4") shows
        /// "Orders - 4", not "Orders - 3 - 4".
        /// </summary>
        public virtual void AppendText(string text)
        {
            String newText;
            if (mmAppBase.IsRunning && mmAppBase.Localize)                        
                newText = mmAppBase.MessageMgr.GetMessage(OriginalText, CurrentLanguage);            
            else
                newText = OriginalText;

            base.Text = newText + text;
        }

		public virtual void FormStateChangeHandler(object sender, mmFormStateChangeEventArgs e)
		{									
			// StateValue must be a bool for SecuritySetup and an mmMessageManager for
			// LocalizeSetup, or the cast throws; states not listed are ignored.
			switch(e.State)
			{
			case mmFormState.Closing:
				Close();
				break;
			case mmFormState.SecuritySetup:
				OnSecuritySetup((bool)e.StateValue);
				break;
			case mmFormState.Localize:
				OnLocalize(e.StateValue);
				break;
			case mmFormState.LocalizeSetup:
				OnLocalizeSetup((mmMessageManager)e.StateValue, mmLocalizeSetupType.LocalizeForm);
				break;
			}			
		}		

		/// <summary>
		/// Returns defaultMessage when localization is off or the lookup comes back empty.
		/// </summary>
		public virtual string GetMessage(string message, string defaultMessage)
		{
			string msg;

			if (mmAppBase.Localize)
			{
				msg = mmAppBase.MessageMgr.GetMessage(message, CurrentLanguage, false);
				if (mmString.Empty(msg))
					msg = defaultMessage;
			}
			else
				msg = defaultMessage;
			
			return msg;
		}

		public virtual string GetMessage(string message)
		{
			return GetMessage(message, message);
		}
		public event mmLocalizeDelegate Localize;
		public virtual void OnLocalize(object languagePK)
		{
			// The language is stored first so controls that register later get it back from
			// RegisterLocalizableControl.
			CurrentLanguage = languagePK;
			// Relocalizes the caption even when LocalizeCaption is false, since that flag is only
			// read in the Text setter.
			LocalizeText(languagePK);

			// Copying the delegate makes the null check and the call use the same handler list.
			mmLocalizeDelegate localizeDelegate = Localize;
			if (localizeDelegate != null)
			{
				localizeDelegate(this, new mmLocalizeEventArgs(languagePK));
			}
		}
		public virtual void LocalizeText(object languagePK)
		{
			// Writing base.Text skips the Text setter, so OriginalText keeps the untranslated
			// caption.
			base.Text = mmAppBase.MessageMgr.GetMessage(OriginalText, languagePK);
		}
		
        public event mmLocalizeSetupDelegate LocalizeSetup;
        public virtual void OnLocalizeSetup(mmMessageManager messageMgr, mmLocalizeSetupType localizeSetupType)
		{
			// Only the form-level setup adds the caption; registered controls are notified for
			// every setup type.
			if (localizeSetupType == mmLocalizeSetupType.LocalizeForm)
				messageMgr.AddLocalizeSetupText(OriginalText);

			mmLocalizeSetupDelegate localizeSetupDelegate = LocalizeSetup;
			if (localizeSetupDelegate != null)
			{
				localizeSetupDelegate(this, new mmLocalizeSetupEventArgs(messageMgr, localizeSetupType));
			}
		}

		/// <summary>
		/// Each call adds another subscription, so a control registered twice is localized twice;
		/// the returned language lets the caller localize at once.
		/// </summary>
		public virtual object RegisterLocalizableControl(ImmLocalizeable localizableControl)
		{
			Localize += new mmLocalizeDelegate(localizableControl.LocalizeHandler);
			LocalizeSetup += new mmLocalizeSetupDelegate(localizableControl.LocalizeSetupHandler);
			
			return CurrentLanguage;
		}
		public virtual void RegisterSecureControl(ImmUISecurity control)
		{
			SecuritySetup += new mmSecuritySetupDelegate(control.SecuritySetupHandler);
		}
		public event mmSecuritySetupDelegate SecuritySetup;
		public virtual void OnSecuritySetup(bool flag)
		{
			mmSecuritySetupDelegate securitySetupDelegate = SecuritySetup;
			if (securitySetupDelegate != null)
			{
				securitySetupDelegate(this, new mmSecuritySetupEventArgs(flag));
			}

			// Forms without a ControlID still notify their controls but get no icon of their own.
			if (ControlID != System.Guid.Empty)
			{
				if (flag)
				{
					// A new icon is created on every call with true, placed at the form's top left
					// and brought in front of the other controls.
					SecuritySetupIcon = ((mmFactoryDesktop)mmAppBase.Factory).CreateSecuritySetupFormIcon(ControlID);
					SecuritySetupIcon.Location = new Point(3, 3);
					Controls.Add(SecuritySetupIcon);
					SecuritySetupIcon.BringToFront();
				}
				else
				{
					if (SecuritySetupIcon != null)
					{
						// Removed from Controls only; the field still refers to the icon.
						Controls.Remove(SecuritySetupIcon);
					}
				}
			}
		}
		
		public virtual void SetFocus(Control cntrl, bool formLoad)
		{
			if (cntrl != null)
			{
				// On load cntrl only has to be non-null; the control focused is
				// FocusOnLoadControl, made active on the form FormMgr finds for it.
				if (formLoad)
				{
					Form parentForm = mmAppDesktop.FormMgr.GetParentForm(FocusOnLoadControl);
					parentForm.ActiveControl = FocusOnLoadControl;
					parentForm.ActiveControl.Focus();
				}
				else
				{
					Control parentControl = cntrl.Parent;
					// Walks up to the nearest TabPage and selects it so the control can take
					// focus; only that closest tab is switched, not tabs further out.
					while (parentControl != null)
					{
						if (parentControl is Form)
						{
							break;
						}

						//If this control has tabs, select the one this control is on
						else if (parentControl is TabPage)
						{
							TabControl tabControl = (TabControl)parentControl.Parent;
							if (tabControl.SelectedTab != (TabPage)parentControl)
								tabControl.SelectedTab = (TabPage)parentControl;

							break;
						}

						parentControl = parentControl.Parent;
					}

					cntrl.Focus();
				}
			}
		}

		public virtual void SetFocus(Control cntrl)
		{
			this.SetFocus(cntrl, false);
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 265);
			this.Name = "mmBaseForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "BaseForm";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.mmBaseForm_Closing);
			this.Load += new System.EventHandler(this.mmBaseForm_Load);
			this.Closed += new System.EventHandler(this.mmBaseForm_Closed);
			this.Activated += new System.EventHandler(this.mmBaseForm_Activated);
		}
		#endregion

		#region Form Events
		#region Local Events

		protected virtual void mmBaseForm_Activated(object sender, System.EventArgs e)
		{
			// Counts every activation, including the ones raised by another form's Closed handler.
			ActivateCounter++;

			if (mmAppDesktop.LocalizeSetupMode && mmAppDesktop.FormMgr.LocalizeForm != null)
			{
				// FormMgr is read as an ICollection; with more than one managed form the main form
				// is skipped, so the setup goes to the other forms.
				if (this is mmMainAppForm && ((ICollection)mmAppDesktop.FormMgr).Count > 1)
						return;

				mmAppDesktop.FormMgr.LocalizeSetup(this);
			}
		}
		
		protected virtual void mmBaseForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// During shutdown this handler cancels every close request.
			if (mmAppBase.State == mmApplicationState.Shutdown)
			{
				e.Cancel = true;
			}			
			else if (ManageForm && mmAppDesktop.FormMgr != null)
				mmAppDesktop.FormMgr.Remove(this);
		}
		
		protected virtual void mmBaseForm_Closed(object sender, System.EventArgs e)
		{
			// After a modal form closes, the main form's active MDI child gets its Activated
			// handling run again, which increases its ActivateCounter and repeats the localize
			// setup check.
			if (mmAppBase.IsRunning && this.Modal)
			{
				if (mmAppDesktop.MainForm != null)
				{
					Form parentForm = mmAppDesktop.MainForm.GetActiveForm();
					if (parentForm != null && parentForm.IsMdiChild && parentForm is mmBaseForm)
					{
						mmBaseForm parentMmForm = (mmBaseForm)parentForm;
						parentMmForm.OnActivated(new System.EventArgs());
					}
				}
			}
		}

		protected virtual void mmBaseForm_Load(object sender, System.EventArgs e)
		{
			if (mmAppBase.IsRunning)
			{
				// Does nothing when FocusOnLoadControl is null.
				SetFocus(FocusOnLoadControl, true);

				if (mmAppDesktop.SecuritySetupMode)
				{
					OnSecuritySetup(true);
				}
			}
		}
		
		#endregion
		#endregion

		/// <summary>
		/// Only the Text setter checks this flag.
		/// </summary>
		private bool _localizeCaption = true;
		[Description("Specifies if the form's caption should be localized")]
		[Category("Appearance")]
		[DefaultValue(true)]
		[Browsable(true)]
		public virtual bool LocalizeCaption
		{
			get
			{
				return _localizeCaption;
			}
			set
			{
				_localizeCaption = value;
			}
		}

        private bool _manageForm = true;
        [Category("Behavior")]
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("Specifies if the Form Manager should manage this form")]
        public virtual bool ManageForm
        {
            get
            {
                return _manageForm;
            }
            set
            {
                _manageForm = value;
            }
        }
		
		#region Security Area
        private mmSecurityIconAlign _securityIconAlign = mmSecurityIconAlign.Right;
        [Category("Misc")]
        [DefaultValue(mmSecurityIconAlign.Right)]
        [Browsable(true)]
        [Description("Specifies the location of the Security Setup Icon relative to the UI control.")]
        public virtual mmSecurityIconAlign SecurityIconAlign
        {
            get
            {
                return _securityIconAlign;
            }
            set
            {
                _securityIconAlign = value;
            }
        }

        /// <summary>
        /// Untranslated caption that every localization lookup starts from; set by the Text setter.
        /// </summary>
        private String _originalText = null;
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual String OriginalText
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
		
		protected mmSecuritySetupIcon SecuritySetupIcon;
		#endregion
		#region Global UI Area
		[Category("Behavior")]
		[Description("Specifies the control to receive focus when the form first loads")]
		public virtual Control FocusOnLoadControl
		{
			get
			{
				return focusLoadControl;
			}
			set
			{
				focusLoadControl = value;
			}
		}
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{							
				base.Text = value;
				// Read back from base.Text after it is set, so the untranslated value is stored
				// before LocalizeText replaces the shown caption; for example Text = "Customers"
				// keeps "Customers" here and shows the MessageMgr lookup for the current language.
				OriginalText = Text;
				// An empty caption is left as it is, with no lookup.
				if (mmAppBase.IsRunning && LocalizeCaption && mmAppBase.Localize && !mmString.Empty(value))
				{
					LocalizeText(CurrentLanguage);
				}				
			}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public virtual ToolTip ToolTip
        {
            get
            {
                // Created on first read, so every caller shares one ToolTip per form unless the
                // setter replaces it.
                if (_toolTip == null)
                {
                    _toolTip = new ToolTip();
                }
                return _toolTip;
            }
            set
            {
                _toolTip = value;
            }
        }
		#endregion

		#region Privates
		ToolTip _toolTip = null;
		private mmSecurityAccessFormLevel _accessLevel;		
		protected Control focusLoadControl;
		#endregion
	}
}
