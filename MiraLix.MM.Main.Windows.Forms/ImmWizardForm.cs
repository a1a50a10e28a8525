using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	// interfaces for wizard forms
	public interface ImmWizardForm
	{
		mmWizardPageCollection WizardPages { get; set; }
		Control CurrentPage { get; }
		
		bool CloseForm { get; set; }
		
		void AddPage(mmWizardPage page);
		/// <summary>
		/// stepNumber is the wizard step that the page is reset to.
		/// </summary>
		void OnReset(mmWizardPage page, int stepNumber);
		void ShowCurrentPage();
	}
}
