using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Everything a pick list search needs, gathered by mmPicker for each search and passed on to
	/// mmPickListSearch and the pick list form. Handlers of SetParameters may change any of it.
	/// </summary>
	public class mmPickListParameters
	{
		// form
		public string PickListForm;
		public string PickListFormCaption;
		public mmPickListFormDisplayMode PickListFormDisplayMode = mmPickListFormDisplayMode.AutoFillOnSingleResult;

		// data
		public ImmPickListBusinessObject PickListBusinessObject;
		public string DatabaseKey;
		public string DataCommand;
		public System.Data.CommandType DataCommandType = System.Data.CommandType.Text;
		public System.Data.IDbDataParameter[] Parameters;
		public string DataCommandFilterParameterName;

		// search
		public string PickListSearchField;
		public string SearchFilterString;
		public string FilterText;

		// grid
		public mmGridColumnCollection GridColumns = new mmGridColumnCollection();
		public mmGridColumnDefinition GridDefaultSortColumn;
		public mmGridColumnDefinition GridResizeColumn;
		public bool GridMultiSelect;

		// binding of the chosen item
		public string BindingSource;
		public string BindingSourceMember;
		public string BindingValueSourceMember;
		public string PickListDisplayMember;
		public string PickListValueMember;
	}
}
