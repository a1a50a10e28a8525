using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Tool strip with a language picker, which translates the application, and four buttons that
	/// open the localize setup form, or refresh it when it is open, for the form, the menus, the
	/// toolbars or the messages.
	/// </summary>
	[ToolboxItem(false)]
	public class mmLocalizeToolStrip : mmToolStrip
	{
		#region Variables
		protected ToolStripComboBox cboLanguage;
		protected ToolStripButton btnForm;
		protected ToolStripButton btnMenu;
		protected ToolStripButton btnToolbar;
		protected ToolStripButton btnMessages;
		/// <summary>
		/// Set while the language list is filled, so filling it does not translate the application.
		/// </summary>
		private bool _fillingLanguages = false;
		#endregion

		public mmLocalizeToolStrip()
		{
			InitializeComponent();
			if (mmAppBase.IsRunning)
			{
				GetLanguages();
			}
		}

		private void InitializeComponent()
		{
			this.cboLanguage = new ToolStripComboBox();
			this.btnForm = new ToolStripButton();
			this.btnMenu = new ToolStripButton();
			this.btnToolbar = new ToolStripButton();
			this.btnMessages = new ToolStripButton();
			this.SuspendLayout();
			// 
			// cboLanguage
			// 
			this.cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLanguage.Name = "cboLanguage";
			this.cboLanguage.Size = new System.Drawing.Size(121, 21);
			this.cboLanguage.SelectedIndexChanged += new EventHandler(this.cboLanguage_SelectedIndexChanged);
			// 
			// btnForm
			// 
			this.btnForm.Name = "btnForm";
			this.btnForm.Tag = mmLocalizeSetupType.LocalizeForm;
			this.btnForm.Text = "Form";
			this.btnForm.ToolTipText = "Localize Form";
			// 
			// btnMenu
			// 
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.Tag = mmLocalizeSetupType.LocalizeMenu;
			this.btnMenu.Text = "Menu";
			this.btnMenu.ToolTipText = "Localize Menu";
			// 
			// btnToolbar
			// 
			this.btnToolbar.Name = "btnToolbar";
			this.btnToolbar.Tag = mmLocalizeSetupType.LocalizeToolbar;
			this.btnToolbar.Text = "Toolbar";
			this.btnToolbar.ToolTipText = "Localize Toolbar";
			// 
			// btnMessages
			// 
			this.btnMessages.Name = "btnMessages";
			this.btnMessages.Tag = mmLocalizeSetupType.LocalizeMessages;
			this.btnMessages.Text = "Messages";
			this.btnMessages.ToolTipText = "Localize Messages";
			// 
			// mmLocalizeToolStrip
			// 
			this.Items.AddRange(new ToolStripItem[] {
				this.cboLanguage,
				this.btnForm,
				this.btnMenu,
				this.btnToolbar,
				this.btnMessages});
			this.Name = "mmLocalizeToolStrip";
			this.ItemClicked += new ToolStripItemClickedEventHandler(this.ButtonClickHandler);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Fills the language picker from the language table again, keeping the selected language.
		/// </summary>
		public virtual void GetLanguages()
		{
			object current = cboLanguage.ComboBox.SelectedValue;
			_fillingLanguages = true;
			DataSet ds = mmAppBase.LanguageMgr.GetAllLanguages();
			cboLanguage.ComboBox.DisplayMember = mmAppBase.LanguageMgr.DescriptionField;
			cboLanguage.ComboBox.ValueMember = mmAppBase.LanguageMgr.PrimaryKey;
			cboLanguage.ComboBox.DataSource = ds.Tables[mmAppBase.LanguageMgr.TableName];
			if (current != null)
			{
				cboLanguage.ComboBox.SelectedValue = current;
			}
			_fillingLanguages = false;
		}

		/// <summary>
		/// Setting the language raises SelectedIndexChanged and so translates the application.
		/// </summary>
		public virtual void SetCurrentLanguage(object languagePK)
		{
			cboLanguage.ComboBox.SelectedValue = languagePK;
		}

		protected virtual void ButtonClickHandler(object sender, ToolStripItemClickedEventArgs e)
		{
			if (!(e.ClickedItem.Tag is mmLocalizeSetupType))
				return;
			mmLocalizeSetupType setupType = (mmLocalizeSetupType)e.ClickedItem.Tag;
			mmLocalizeForm localizeForm = mmAppDesktop.FormMgr.LocalizeForm;
			if (localizeForm == null)
			{
				localizeForm = ((mmFactoryDesktop)mmAppBase.Factory).CreateLocalizeForm(setupType);
				mmAppDesktop.FormMgr.Show(localizeForm, mmAppDesktop.MainForm);
			}
			else
			{
				localizeForm.LocalizeSetup(setupType);
				localizeForm.Focus();
			}
		}

		protected void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_fillingLanguages && cboLanguage.ComboBox.SelectedValue != null)
			{
				mmAppDesktop.LocalizeApplication(cboLanguage.ComboBox.SelectedValue);
			}
		}
	}
}
