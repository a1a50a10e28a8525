namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Caption colours of the activity views. The asset form names them in lower case, the detail
	/// form in Pascal case; both spellings stand for the same colour.
	/// </summary>
	public enum ColorStyles
	{
		yellow,
		orange,
		red,
		purple,
		blue,
		green,
		gray,
		black,
		white,
		Yellow = yellow,
		Orange = orange,
		Red = red,
		Purple = purple,
		Blue = blue,
		Green = green,
		Gray = gray,
		Black = black,
		White = white
	}
}
