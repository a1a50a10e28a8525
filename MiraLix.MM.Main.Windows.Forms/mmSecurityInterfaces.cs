namespace MiraLix.MM.Main.Windows.Forms
{
	public delegate void mmSecuritySetupDelegate(ImmForm form, mmSecuritySetupEventArgs e);

	public interface ImmForm
	{
		/// <summary>
		/// Raised to turn security setup mode on or off for the controls that are registered.
		/// </summary>
		event mmSecuritySetupDelegate SecuritySetup;
		void RegisterSecureControl(ImmUISecurity control);
		void OnSecuritySetup(bool flag);
	}

	public interface ImmUISecurity : Security.ImmSecurityBase
	{
		/// <summary>
		/// When true, an empty bound table disables the control and data enables it again, but only
		/// within what security allows.
		/// </summary>
		bool AutoSetEnabled { get; set; }

		// each control registers a method to handle security setup
		void SecuritySetupHandler(ImmForm form, mmSecuritySetupEventArgs e);
	}

	public enum mmSecurityIconAlign
	{
		Right = 1,
		Left = 2,
		Top = 3,
		Bottom = 4
	}
}
