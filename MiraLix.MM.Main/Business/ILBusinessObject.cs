using System.Security.Principal;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// Business object base class
	/// </summary>
	public class ILBusinessObject:mmBusinessObject
	{
		// Empty constructor
		public ILBusinessObject()
		{

		}
    }
}
