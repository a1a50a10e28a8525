/*
 * Confirmation dialog for capitalizing or consolidating invoices. The constructor writes a message
 * from the operation type, a number and a dollar amount. OK or Cancel stores "OK" or "Cancel" in
 * ReturnValue and closes the form, and the caller reads ReturnValue afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Resources;

using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;

namespace ALVERO.Briravel.Windows.Forms
{
	public class ConsolidateForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
        /// <summary>
        /// Null until a button is clicked, and it stays null if the form is closed any other way.
        /// </summary>
        public string ReturnValue;
        private System.Windows.Forms.Label ConsolMessage;
        private System.ComponentModel.IContainer components = null;

        public ConsolidateForm()
        {
        }

        public ConsolidateForm(string ConsolType, int ConsolNumber, decimal ConsolAmount)
        {
            // Required by Designer
            InitializeComponent();
            // This must follow InitializeComponent, which creates ConsolMessage and sets the
            // default "Consolidation" title that this line replaces.
            this.Text = ConsolType;
            string ConsolString;

            // Exact, case-sensitive match; any other value, null included, gets the consolidation
            // wording. ConsolNumber means an invoice number here and an invoice count otherwise.
            // For example, ("Capitalize", 1042, 2500.50m) shows "invoice number 1042" and
            // "$2500.50", with the amount formatted in the current culture.
            if (ConsolType == "Capitalize")
            {
                ConsolString = "You are about to Captialize " + Environment.NewLine + Environment.NewLine + "     invoice number " + ConsolNumber + Environment.NewLine + "     total dollar amount of $" + ConsolAmount + "." + Environment.NewLine + Environment.NewLine + "Would you like to proceed?";
                ConsolMessage.Text = ConsolString;
            }
            else
            {
                ConsolString = "You are about to Consolidate " + Environment.NewLine + Environment.NewLine + "     number of invoices = " + ConsolNumber + Environment.NewLine + "     total dollar amount = $" + ConsolAmount + "." + Environment.NewLine + Environment.NewLine + "Would you like to proceed?";
                ConsolMessage.Text = ConsolString;
            }
        }

		/// <summary>
		/// The designer container is released only on an explicit dispose, and the base form is
		/// disposed afterwards.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.ConsolMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(169, 200);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 4;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(49, 200);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 3;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // ConsolMessage
            // 
            this.ConsolMessage.AutoSize = true;
            this.ConsolMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConsolMessage.Location = new System.Drawing.Point(26, 28);
            this.ConsolMessage.Name = "ConsolMessage";
            this.ConsolMessage.Size = new System.Drawing.Size(154, 17);
            this.ConsolMessage.TabIndex = 5;
            this.ConsolMessage.Text = "Consolidation Message";
            // 
            // ConsolidateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 234);
            this.Controls.Add(this.ConsolMessage);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Name = "ConsolidateForm";
            this.Text = "Consolidation";
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#region Action Methods to perform actions on the form
		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
            // ReturnValue is set before Close so the caller finds it as soon as the form closes.
            ReturnValue = "Cancel";
            this.Close();
		}

		private void cmdOk_Click(object sender, System.EventArgs e)
		{
            ReturnValue = "OK";
            this.Close();
		}
		#endregion
	}
}
