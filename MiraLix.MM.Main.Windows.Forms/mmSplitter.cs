/*
 * Splitter that takes part only in the UI security scheme. Setting ControlID registers the control
 * with the security strategy. Setting AccessLevel stores the level and passes it to mmUIHelper.
 * SecuritySetup adds or removes the security setup icon, and the access methods set Visible and
 * Enabled. AutoSetEnabled is stored but has no binding members here that read it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using MiraLix.MM.Main.Windows.Forms;
using Generic = System.Collections.Generic;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Security;
using MiraLix.MM.Main.Builders;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Splitter implementing the security interface
	/// </summary>
	[System.Drawing.ToolboxBitmap(typeof(Splitter))]
	public class mmSplitter : Splitter, ImmUISecurity
	{
        #region Constructors

        /// <summary>
        /// Nothing is registered at construction. Security registration waits until ControlID is
        /// assigned.
        /// </summary>
        public mmSplitter()
		{
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			base.OnPaint (pe);
		}
		#endregion
		
		#region ImmBindingSimple Members

		/// <summary>
		/// Only stored here. This class never reads it.
		/// </summary>
		[Browsable(true), Description("Specifies if the control is automatically disabled when bound to an empty table, and enabled when bound to a table containing data (while respecting security state)."), Category("Data"), DefaultValue(true)]
		public virtual bool AutoSetEnabled
		{
			get	{ return _autoSetEnabled; }
			set	{ _autoSetEnabled = value; }
		}
		private bool _autoSetEnabled = true;

		#endregion

		#region ImmUISecurity Members

		/// <summary>
		/// Routes the flag through SecuritySetup, which adds or removes the icon.
		/// </summary>
		public virtual void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e)
		{
			this.SecuritySetup = e.SetupFlag;
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public virtual mmSecurityAccessLevel AccessLevel
		{
			get { return _accessLevel; }
			set
			{
				// Stored before the helper call, so the getter already returns the new level while
				// the helper runs.
				_accessLevel = value;
				mmUIHelper.SetSecurityAccessLevel(this, value);
			}
		}
		private mmSecurityAccessLevel _accessLevel;

		[Editor(typeof(mmControlIDTypeEditor), typeof(System.Drawing.Design.UITypeEditor)),
			Browsable(true), Category("Security"), Description("Unique security control ID."), DefaultValue(null)]
		public virtual Guid ControlID
		{
			get	{ return _controlID; }
			set
			{
				_controlID = value;
				// Registers on every assignment, including a repeat of the same ID or Guid.Empty.
				this.RegisterSecurity();
			}
		}
		private Guid _controlID = Guid.Empty;

		/// <summary>
		/// Set by AddSecurityIcon and passed back to RemoveSecurityIcon. It stays null until
		/// SecuritySetup has first been set to true.
		/// </summary>
		protected mmSecuritySetupIcon SecuritySetupIcon;

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual bool SecuritySetup
		{
			get { return _securitySetup;	}
			set
			{
				_securitySetup = value;
				// Setting true twice replaces the held icon reference. Setting false hands over
				// whatever reference is currently stored.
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

		/// <summary>
		/// Only hides the splitter and leaves Enabled as it was.
		/// </summary>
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
	}
}
