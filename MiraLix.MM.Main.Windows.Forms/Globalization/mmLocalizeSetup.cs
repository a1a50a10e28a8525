namespace MiraLix.MM.Main.Globalization
{
	public delegate void mmLocalizeSetupDelegate(object sender, mmLocalizeSetupEventArgs e);

	/// <summary>
	/// Tells setup handlers which part is being collected; the checked list box only answers
	/// LocalizeForm.
	/// </summary>
	public enum mmLocalizeSetupType
	{
		LocalizeForm = 1,
		LocalizeMenu = 2,
		LocalizeToolbar = 3,
		LocalizeMessages = 4
	}
}
