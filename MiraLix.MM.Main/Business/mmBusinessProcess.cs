using System.ComponentModel;

using MiraLix.MM.Main.Collections;

namespace MiraLix.MM.Main.Business
{
	/// <summary>
	/// A business process that spans several business objects, which a form registers together.
	/// </summary>
	public class mmBusinessProcess : Component
	{
		/// <summary>
		/// The business objects of the process; subclasses add theirs.
		/// </summary>
		protected mmReferenceCollection ParticipatingObjects = new mmReferenceCollection();

		public virtual mmReferenceCollection GetParticipatingObjects()
		{
			return ParticipatingObjects;
		}
	}
}
