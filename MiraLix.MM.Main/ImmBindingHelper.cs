/*
 * Declares the binding contracts: a plain control gets one BindingSource string, and a list
 * control gets a value source plus display, value and value-source member names.
 */
namespace MiraLix.MM.Main
{
	public interface ImmBindingBase
	{
		string BindingSource { get; set; }
	}
	
	public interface ImmBindingListBase
	{
		string BindingValueSource{get;set;}
	}

	public interface ImmBindingListCommon :ImmBindingListBase
	{
		string BindingSourceDisplayMember{get;set;}
		string BindingSourceValueMember{get;set;}
		string BindingValueSourceMember{get;set;}
	}


	public enum mmBindingSourceType
	{
		Default = 0,
		Data = 1,
		ObjectProperty = 2
	}


}
