/*
 * Declares an empty public class with no members.
 */
namespace MiraLix.MM.Main
{
	public class mmMainEntry
	{

	}
}
