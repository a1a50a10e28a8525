using System.Collections;

namespace ALVERO.Briravel.Business
{
	/// <summary>
	/// Segments of a client's G/L account number: which field fills each segment, its length and
	/// separator.
	/// </summary>
	public class cGlue : ABusinessObject
	{
		public cGlue()
		{
			TableName = "cGlue";
			PrimaryKey = "iid";
			RetrieveAutoIncrementPK = true;
			ClientColumn = "Clientid";
			// A new segment shows length 0 in its numeric box, which cannot show a null.
			Hashtable defaults = new Hashtable();
			defaults["GLlength"] = 0;
			DefaultValues = defaults;
		}
	}
}
