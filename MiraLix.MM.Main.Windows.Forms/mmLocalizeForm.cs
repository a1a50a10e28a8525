using System;
using System.Data;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
	/// <summary>
	/// Translation form: lists the untranslated text of the active form (its controls, menus or
	/// toolbars) or of the messages, with the translation in the chosen language, and saves the
	/// translations to the message table. While it is open the application is in localize setup
	/// mode, and activating another form shows that form's text.
	/// </summary>
	public class mmLocalizeForm : mmBaseForm
	{
		#region DataMembers
		protected mmLabel lblLanguage;
		protected mmComboBox cboLanguage;
		protected DataGridView grdText;
		protected mmButton btnSave;
		protected mmButton btnClose;

		/// <summary>
		/// One row per text: the original text and its translation.
		/// </summary>
		protected DataTable TextTable;
		protected mmBaseForm TargetForm;
		protected mmLocalizeSetupType SetupType;

		private System.ComponentModel.Container components = null;
		#endregion

		#region Constructors
		public mmLocalizeForm(mmLocalizeSetupType setupType)
		{
			InitializeComponent();
			TextTable = new DataTable("LocalizeText");
			TextTable.Columns.Add("Original", typeof(string)).ReadOnly = true;
			TextTable.Columns.Add("Translation", typeof(string));
			SetupType = setupType;
			if (mmAppBase.IsRunning)
			{
				DataSet ds = mmAppBase.LanguageMgr.GetAllLanguages();
				cboLanguage.DisplayMember = mmAppBase.LanguageMgr.DescriptionField;
				cboLanguage.ValueMember = mmAppBase.LanguageMgr.PrimaryKey;
				cboLanguage.DataSource = ds.Tables[mmAppBase.LanguageMgr.TableName];
				if (mmAppBase.LanguageMgr.CurrentLanguage != null)
				{
					cboLanguage.SelectedValue = mmAppBase.LanguageMgr.CurrentLanguage;
				}
				cboLanguage.SelectedIndexChanged += new EventHandler(cboLanguage_SelectedIndexChanged);
				grdText.DataSource = TextTable;

				mmAppDesktop.LocalizeSetupMode = true;
				if (mmAppDesktop.MainForm != null)
				{
					TargetForm = mmAppDesktop.MainForm.GetActiveForm() as mmBaseForm;
					if (TargetForm == null)
					{
						TargetForm = mmAppDesktop.MainForm;
					}
				}
				LocalizeSetup(setupType);
			}
		}
		#endregion

		#region UI Infrastructure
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
			this.lblLanguage = new mmLabel();
			this.cboLanguage = new mmComboBox();
			this.grdText = new DataGridView();
			this.btnSave = new mmButton();
			this.btnClose = new mmButton();
			((System.ComponentModel.ISupportInitialize)(this.grdText)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLanguage
			// 
			this.lblLanguage.Location = new System.Drawing.Point(8, 11);
			this.lblLanguage.Name = "lblLanguage";
			this.lblLanguage.Size = new System.Drawing.Size(70, 16);
			this.lblLanguage.TabIndex = 0;
			this.lblLanguage.Text = "Language:";
			// 
			// cboLanguage
			// 
			this.cboLanguage.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cboLanguage.Location = new System.Drawing.Point(80, 8);
			this.cboLanguage.Name = "cboLanguage";
			this.cboLanguage.Size = new System.Drawing.Size(180, 21);
			this.cboLanguage.TabIndex = 1;
			// 
			// grdText
			// 
			this.grdText.AllowUserToAddRows = false;
			this.grdText.AllowUserToDeleteRows = false;
			this.grdText.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grdText.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grdText.Location = new System.Drawing.Point(8, 40);
			this.grdText.Name = "grdText";
			this.grdText.Size = new System.Drawing.Size(476, 280);
			this.grdText.TabIndex = 2;
			// 
			// btnSave
			// 
			this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnSave.Location = new System.Drawing.Point(328, 330);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(75, 23);
			this.btnSave.TabIndex = 3;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			this.btnClose.Location = new System.Drawing.Point(409, 330);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 4;
			this.btnClose.Text = "&Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// mmLocalizeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(492, 362);
			this.Controls.Add(this.lblLanguage);
			this.Controls.Add(this.cboLanguage);
			this.Controls.Add(this.grdText);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			this.Name = "mmLocalizeForm";
			this.Text = "Localize";
			((System.ComponentModel.ISupportInitialize)(this.grdText)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region Public Methods
		public virtual void LocalizeSetupForm()
		{
			LocalizeSetup(mmLocalizeSetupType.LocalizeForm);
		}

		public virtual void LocalizeSetupMenu()
		{
			LocalizeSetup(mmLocalizeSetupType.LocalizeMenu);
		}

		public virtual void LocalizeSetupToolBar()
		{
			LocalizeSetup(mmLocalizeSetupType.LocalizeToolbar);
		}

		public virtual void LocalizeSetupMessages()
		{
			LocalizeSetup(mmLocalizeSetupType.LocalizeMessages);
		}

		/// <summary>
		/// Collects the text to translate: the dialog messages, or what the target form's controls
		/// add for the setup type. Menus and toolbars usually sit on the main form, so it is asked as
		/// well.
		/// </summary>
		public virtual void LocalizeSetup(mmLocalizeSetupType setupType)
		{
			SetupType = setupType;
			mmMessageManager messageMgr = mmAppBase.MessageMgr;
			messageMgr.LocalizeSetupText.Clear();
			if (setupType == mmLocalizeSetupType.LocalizeMessages)
			{
				messageMgr.AddDialogSetupText();
			}
			else
			{
				if (TargetForm != null)
				{
					TargetForm.OnLocalizeSetup(messageMgr, setupType);
				}
				if (setupType != mmLocalizeSetupType.LocalizeForm && mmAppDesktop.MainForm != null
					&& TargetForm != mmAppDesktop.MainForm)
				{
					mmAppDesktop.MainForm.OnLocalizeSetup(messageMgr, setupType);
				}
			}
			FillGrid();
		}

		/// <summary>
		/// Shows the text of another form; the messages do not depend on the form.
		/// </summary>
		public virtual void SetTargetForm(mmBaseForm form)
		{
			TargetForm = form;
			if (SetupType != mmLocalizeSetupType.LocalizeMessages)
			{
				LocalizeSetup(SetupType);
			}
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// One row per collected text, with its translation in the chosen language or empty.
		/// </summary>
		protected virtual void FillGrid()
		{
			TextTable.Rows.Clear();
			object languagePK = cboLanguage.SelectedValue;
			foreach (string text in mmAppBase.MessageMgr.LocalizeSetupText)
			{
				string translation = languagePK == null ? null
					: mmAppBase.MessageMgr.GetMessage(text, languagePK, false);
				TextTable.Rows.Add(new object[] {text, translation == null ? "" : translation});
			}
			TextTable.AcceptChanges();
		}

		protected override void OnClosed(EventArgs e)
		{
			mmAppDesktop.LocalizeSetupMode = false;
			if (mmAppDesktop.FormMgr.LocalizeForm == this)
			{
				mmAppDesktop.FormMgr.LocalizeForm = null;
			}
			base.OnClosed(e);
		}
		#endregion

		#region Event Handlers
		protected virtual void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
		{
			FillGrid();
		}

		/// <summary>
		/// Saves the changed translations; when they are in the current language the application is
		/// translated again at once.
		/// </summary>
		protected virtual void btnSave_Click(object sender, EventArgs e)
		{
			grdText.EndEdit();
			object languagePK = cboLanguage.SelectedValue;
			if (languagePK == null)
				return;
			bool dialogText = SetupType == mmLocalizeSetupType.LocalizeMessages;
			foreach (DataRow row in TextTable.Rows)
			{
				string translation = row["Translation"].ToString().Trim();
				if (row.RowState == DataRowState.Modified && translation.Length > 0)
				{
					mmAppBase.MessageMgr.SaveTranslatedText((string)row["Original"], translation, languagePK, dialogText);
				}
			}
			TextTable.AcceptChanges();
			if (languagePK.Equals(mmAppBase.LanguageMgr.CurrentLanguage))
			{
				mmAppDesktop.FormMgr.RaiseLocalizeEvent(languagePK);
			}
		}

		protected virtual void btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion
	}
}
