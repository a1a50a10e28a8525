/*
 * Builds a read-only report from a rule manager. It shows the broken rules, adds the warnings
 * under a heading when there are any, and titles the window with text passed through GetText.
 */
using System;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Lists the broken rules and the warnings of a rule manager after a save did not pass.
	/// </summary>
	public class mmBrokenRulesForm : System.Windows.Forms.Form
	{
		#region DataMembers
		protected mmLabel lblBrokenRules;
		protected mmTextBox txtBrokenRules;
		protected mmButton btnOK;

		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		/// <summary>
		/// Shows the broken rules, then the warnings under a heading of their own.
		/// </summary>
		public mmBrokenRulesForm(mmRuleManagerBase ruleManager)
		{
			InitializeComponent();
			string text = ruleManager.GetAllBrokenRules();
			// With zero warnings the heading is left out, so only broken rules show.
			if (ruleManager.WarningCount > 0)
			{
				text += GetText("Warnings:") + "\r\n\r\n" + ruleManager.GetAllWarnings();
			}
			// TrimEnd removes trailing line breaks left by the rule lists, so the text box does
			// not end in blank lines.
			txtBrokenRules.Text = text.TrimEnd();
			Text = GetText("Unable to save the current data");
		}
		#endregion

		#region UI Infrastructure
		/// <summary>
		/// The container is only disposed when called from Dispose, not from the finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.lblBrokenRules = new mmLabel();
			this.txtBrokenRules = new mmTextBox();
			this.btnOK = new mmButton();
			this.SuspendLayout();
			// 
			// lblBrokenRules
			// 
			this.lblBrokenRules.Location = new System.Drawing.Point(8, 8);
			this.lblBrokenRules.Name = "lblBrokenRules";
			this.lblBrokenRules.Size = new System.Drawing.Size(376, 16);
			this.lblBrokenRules.TabIndex = 0;
			this.lblBrokenRules.Text = "Please correct the following:";
			// 
			// txtBrokenRules
			// 
			this.txtBrokenRules.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.txtBrokenRules.Location = new System.Drawing.Point(8, 28);
			this.txtBrokenRules.Multiline = true;
			this.txtBrokenRules.Name = "txtBrokenRules";
			this.txtBrokenRules.ReadOnly = true;
			this.txtBrokenRules.ScrollBars = ScrollBars.Vertical;
			this.txtBrokenRules.Size = new System.Drawing.Size(376, 180);
			this.txtBrokenRules.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(309, 216);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// mmBrokenRulesForm
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(392, 247);
			this.Controls.Add(this.lblBrokenRules);
			this.Controls.Add(this.txtBrokenRules);
			this.Controls.Add(this.btnOK);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "mmBrokenRulesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected virtual string GetText(string text)
		{
			// When localization is off, the English text is returned unchanged; otherwise the
			// message manager supplies the translation of that text.
			return mmAppBase.Localize ? mmAppBase.MessageMgr.GetMessage(text) : text;
		}
	}
}
