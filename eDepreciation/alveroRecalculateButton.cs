using System;
using System.Windows.Forms;

namespace ALVERO.Briravel
{

	/// <summary>
	/// A class that extends the mmToolStripButton
	/// </summary>
    public class alveroRecalculateButton : MiraLix.MM.Main.Windows.Forms.mmToolStripButton
	{
		/// <summary>
		/// Initialize the recalculate button
		/// </summary>
		public alveroRecalculateButton()
		{
            InitializeComponent();
		}

		// button event Recalculate
		private void alveroRecalculateButton_Click(object sender, System.EventArgs e)
		{
            // Uses the active child form of the main window at the moment of the click.
            Form oForm  = MiraLix.MM.Main.Windows.Forms.mmAppDesktop.MainForm.GetActiveForm();

            alveroBusinessForm olForm = oForm as alveroBusinessForm;
            // Forms that are not alveroBusinessForm give null here, so the click does nothing on
            // them.
            if (olForm != null)
            {
                olForm.alveroRecalculate();
            }
			
		}//end recalculate button click

		//required designer method
		private void InitializeComponent()
		{
			this.Click += new System.EventHandler(this.alveroRecalculateButton_Click);
            
		}


	}
}
