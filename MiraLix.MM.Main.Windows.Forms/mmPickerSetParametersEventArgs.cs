/*
 * Hands one pick-list parameter object to handlers through a public, writable field.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
public class mmPickerSetParametersEventArgs
{
	public mmPickListParameters     PickListParams;

	public mmPickerSetParametersEventArgs( mmPickListParameters pickListParams )
	{
		PickListParams = pickListParams;
	}

}


}
