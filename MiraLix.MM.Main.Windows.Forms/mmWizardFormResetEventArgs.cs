/*
 * Event data carrying a single step number. The constructor sets it, and it stays writable
 * afterwards through StepNumber with no range check.
 */
using System;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Summary description for mmWizardFormResetEventArgs.
	/// </summary>
	public class mmWizardFormResetEventArgs : System.EventArgs
	{
		private int _stepNumber;

		public int StepNumber
		{
			get 
			{ 
				return this._stepNumber; 
			}
			set 
			{
				this._stepNumber = value; 
			}
		}

		public mmWizardFormResetEventArgs(int stepNumber) : base()
		{
			this.StepNumber = stepNumber;
		}

	}
}
