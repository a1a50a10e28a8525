/*
 * Holds the text pieces of a concurrency-conflict message. Each string field is set when an
 * instance is built: translated through mmAppBase.MessageMgr with a trailing separator when
 * mmAppBase.Localize is true, otherwise the English literal as is.
 */
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Exceptions
{
	public class mmConcurrencyExceptionMessage
	{ 
		public mmConcurrencyExceptionType ExceptionType;

		/// <summary>
		/// The localized preface ends with a space so further text can follow directly.
		/// </summary>
		public string PrefaceMessage = 
			mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Another user has changed the") + " " 
			:"Another user has changed the";

		public string OriginalDataMessage = 
			mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Original data") + ":\n" 
			: "Original data";

		public string CurrentDataInDbcMessage = 
			mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Current data in the database") + ":\n"
			: "Current data in the database";

		public string ProposedDataMessage = 
			mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Proposed data")+":\n"
			: "Proposed data";

		/// <summary>
		/// These initializers read mmAppBase.Localize only at construction, so later changes to it
		/// leave existing instances unchanged.
		/// </summary>
		public string PromptMessage = 
			mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage("Do you want to overwrite the current data in the database with the proposed change?")+"\n"
			: "Do you want to overwrite the current data in the database with the proposed change?";

		public string CompleteMessage = ""; 
	}
}
