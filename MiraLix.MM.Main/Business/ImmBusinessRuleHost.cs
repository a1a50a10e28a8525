/*
 * Declares callbacks a rule host receives as broken rules and warnings are added or cleared, as
 * text or error-provider arguments.
 */
namespace MiraLix.MM.Main.Business
{
	/// 
	/// Summary description for iBusinessRuleHost.
	/// 
	public interface ImmBusinessRuleHost
	{

		void	OnBrokenRuleAdd(string brokenRule);
		void	OnBrokenRuleClear(string brokenRule);
		void	OnWarningAdd(string warning);
		void	OnWarningClear(string warning);
		void	OnErrorProviderBrokenRuleAdd(mmErrorProviderArgs arg);
		void	OnErrorProviderWarningAdd(mmErrorProviderArgs arg);

	}
}
