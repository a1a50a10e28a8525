/*
 * The constructor builds the controls, then reads the whole settings file from the user data path
 * into a read-only, scrolling text box and shows the file's path above it; Close ends the form.
 */
using System.IO;
using System.Windows.Forms;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.MelroLor
{
	/// <summary>
	/// Shows the support report the About and exception forms have just written
	/// (BriravelSettings.xml, password masked) and where it is, for the user to send it to
	/// Technical Support. Nothing is sent from here.
	/// </summary>
	public class CommForm : mmBusinessForm
	{
		private mmLabel lblMessage;
		private mmTextBox txtFile;
		private mmTextBox txtReport;
		private mmButton btnClose;
		private System.ComponentModel.Container components = null;

		public CommForm()
		{
			// Runs first, because it creates the text boxes filled below.
			InitializeComponent();
			// The same path WriteSettings writes to.
			string sFile = appSettings.UserDataPath + "\\BriravelSettings.xml";
			txtFile.Text = sFile;
			// ReadAllText throws when the file is absent, so the report must be written before
			// this form is built.
			txtReport.Text = File.ReadAllText(sFile);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblMessage = new mmLabel();
			this.txtFile = new mmTextBox();
			this.txtReport = new mmTextBox();
			this.btnClose = new mmButton();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.BindingSource = null;
			this.lblMessage.BindingSourceMember = null;
			this.lblMessage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage.Location = new System.Drawing.Point(8, 8);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(480, 13);
			this.lblMessage.TabIndex = 0;
			this.lblMessage.Text = "Please e-mail this file to Briravel Technical Support:";
			// 
			// txtFile
			// 
			this.txtFile.BindingSourceMember = null;
			this.txtFile.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtFile.Location = new System.Drawing.Point(8, 28);
			this.txtFile.Name = "txtFile";
			this.txtFile.ReadOnly = true;
			this.txtFile.Size = new System.Drawing.Size(480, 20);
			this.txtFile.TabIndex = 1;
			// 
			// txtReport
			// 
			this.txtReport.BindingSourceMember = null;
			this.txtReport.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtReport.Location = new System.Drawing.Point(8, 56);
			this.txtReport.Multiline = true;
			this.txtReport.Name = "txtReport";
			this.txtReport.ReadOnly = true;
			this.txtReport.ScrollBars = ScrollBars.Both;
			this.txtReport.Size = new System.Drawing.Size(480, 280);
			this.txtReport.TabIndex = 2;
			this.txtReport.WordWrap = false;
			// 
			// btnClose
			// 
			this.btnClose.BindingSource = null;
			this.btnClose.BindingSourceMember = null;
			this.btnClose.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnClose.DialogResult = DialogResult.OK;
			this.btnClose.FlatStyle = FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(400, 344);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(88, 24);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// CommForm
			// 
			this.AcceptButton = this.btnClose;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 376);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.txtReport);
			this.Controls.Add(this.btnClose);
			this.Name = "CommForm";
			this.Text = "Send to Technical Support";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The button's DialogResult closes a modal dialog; this also closes the modeless one the
		/// About box opens.
		/// </summary>
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
