/*
 * Adds a language picker and four localization buttons to mmToolBar. At runtime the constructor
 * fills the combo from the language manager, and picking a language calls
 * mmAppDesktop.LocalizeApplication with that language's primary key. Each button opens the shared
 * localization form in one setup mode (form, menu, toolbar or messages). If that form is already
 * open, the button switches its mode and focuses it instead. SetCurrentLanguage lets callers move
 * the combo to a language without user input.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;


namespace MiraLix.MM.Main.Windows.Forms
{
    [ToolboxItem(false)]
    public class mmLocalizeToolBar : mmToolBar
    {
        #region Variables
        //---------------------------------------------
        protected ImageList ToolBarImageList;
        protected mmToolBarButton btnForm;
        protected mmToolBarButton btnMenu;
        protected mmToolBarButton btnToolbar;
        protected mmToolBarButton btnMessages;
        protected mmComboBox cboLanguage;
        protected System.Collections.ArrayList formList = new System.Collections.ArrayList();
        //---------------------------------------------
        private System.ComponentModel.IContainer components;
        //---------------------------------------------
        public int LanguageComboLeft = 100;
        public int LanguageComboTop = 2;
        #endregion

        //-------------------------------------
        public mmLocalizeToolBar()
        {
            InitializeComponent();
            // The language manager is used only while the application runs, so the designer shows
            // an empty combo.
            if (mmAppBase.IsRunning)
            {
                // The fields' initial values (100 and 2) are read here, so assigning
                // LanguageComboLeft or LanguageComboTop after construction does not move the
                // combo.
                cboLanguage.Left = LanguageComboLeft;
                cboLanguage.Top = LanguageComboTop;
                cboLanguage.BindingSourceDisplayMember = mmAppBase.LanguageMgr.DescriptionField;
                cboLanguage.BindingSourceValueMember = mmAppBase.LanguageMgr.PrimaryKey;
                System.Data.DataSet ds = mmAppBase.LanguageMgr.GetAllLanguages();
                mmBindingStrategyList.BindData(cboLanguage, ds, mmAppBase.LanguageMgr.TableName, mmAppBase.LanguageMgr);
                // The handler is attached after BindData, so any selection change caused by
                // binding does not relocalize the application.
                cboLanguage.SelectedIndexChanged += new System.EventHandler(cboLanguage_SelectedIndexChanged);
            }
        }

        public virtual void SetCurrentLanguage(object languagePK)
        {
            // When this selects a different row, the combo raises SelectedIndexChanged and, at
            // runtime, the whole application is relocalized through
            // cboLanguage_SelectedIndexChanged.
            cboLanguage.SelectedValue = languagePK;
        }
        //-------------------------------------
        // Method signatures maintained for Code Generator Compatibility
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmLocalizeToolBar));
            this.btnForm = new mmToolBarButton();
            this.btnMenu = new mmToolBarButton();
            this.btnToolbar = new mmToolBarButton();
            this.btnMessages = new mmToolBarButton();
            this.cboLanguage = new mmComboBox();
            this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();

            #region ToolBar Buttons
            // 
            // btnForm
            // 
            this.btnForm.ImageIndex = 0;
            this.btnForm.ToolTipText = "Localize Form";
            // 
            // btnMenu
            // 
            this.btnMenu.ImageIndex = 1;
            this.btnMenu.ToolTipText = "Localize Menu";
            // 
            // btnToolbar
            // 
            this.btnToolbar.ImageIndex = 2;
            this.btnToolbar.ToolTipText = "Localize Toolbar";
            // 
            // btnMessages
            // 
            this.btnMessages.ImageIndex = 3;
            this.btnMessages.ToolTipText = "Localize Messages";
            #endregion

            #region ComboBox
            // 
            // cboLanguage
            // 
            this.cboLanguage.AutoDisabledList = false;
            this.cboLanguage.AutoDisabledValue = false;
            this.cboLanguage.BindingSource = null;
            this.cboLanguage.BindingSourceDisplayMember = null;
            this.cboLanguage.BindingSourceValueMember = null;
            this.cboLanguage.BindingValueSource = null;
            this.cboLanguage.BindingValueSourceMember = null;
            this.cboLanguage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.Location = new System.Drawing.Point(172, 17);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(121, 21);
            this.cboLanguage.TabIndex = 0;
            this.cboLanguage.ToolTipText = null;
            #endregion

            #region Toolbar
            // 
            // ToolBarImageList
            // 
            this.ToolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ToolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolBarImageList.ImageStream")));
            this.ToolBarImageList.TransparentColor = System.Drawing.Color.White;
            this.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            // 
            // ToolBar
            // 
            this.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                     this.btnForm,
                                                                                     this.btnMenu,
                                                                                     this.btnToolbar,
                                                                                     this.btnMessages});
            this.Controls.Add(this.cboLanguage);
            this.Dock = System.Windows.Forms.DockStyle.None;
            this.ImageList = this.ToolBarImageList;
            this.Size = new System.Drawing.Size(1000, 28);
            this.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.ButtonClickHandler);
            #endregion

            this.ResumeLayout(false);
        }
        //-------------------------------------
        protected virtual void ButtonClickHandler(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            mmFactoryDesktop fact = (mmFactoryDesktop)mmAppBase.Factory;
            mmLocalizeForm localizeForm = null;
            // Buttons are matched by position, so the order of the AddRange call in
            // InitializeComponent must stay in step with cases 0 to 3.
            switch(Buttons.IndexOf(e.Button))
            {
                case 0:
                    // Only one localization form exists at a time: create it in the chosen mode,
                    // or tell the open one to switch to that mode.
                    if(mmAppDesktop.FormMgr.LocalizeForm == null)
                        localizeForm = fact.CreateLocalizeForm(MiraLix.MM.Main.Globalization.mmLocalizeSetupType.LocalizeForm);
                    else
                        mmAppDesktop.FormMgr.LocalizeForm.LocalizeSetupForm();
                    break;

                case 1:
                    if(mmAppDesktop.FormMgr.LocalizeForm == null)
                        localizeForm = fact.CreateLocalizeForm(MiraLix.MM.Main.Globalization.mmLocalizeSetupType.LocalizeMenu);
                    else
                        mmAppDesktop.FormMgr.LocalizeForm.LocalizeSetupMenu();
                    break;

                case 2:
                    if(mmAppDesktop.FormMgr.LocalizeForm == null)
                        localizeForm = fact.CreateLocalizeForm(MiraLix.MM.Main.Globalization.mmLocalizeSetupType.LocalizeToolbar);
                    else
                        mmAppDesktop.FormMgr.LocalizeForm.LocalizeSetupToolBar();
                    break;

                case 3:
                    if(mmAppDesktop.FormMgr.LocalizeForm == null)
                        localizeForm = fact.CreateLocalizeForm(MiraLix.MM.Main.Globalization.mmLocalizeSetupType.LocalizeMessages);
                    else
                        mmAppDesktop.FormMgr.LocalizeForm.LocalizeSetupMessages();
                    break;
            }

            // A newly created form is shown owned by the main form; otherwise the existing one is
            // brought forward.
            if(localizeForm!=null)
            {
                mmAppDesktop.FormMgr.Show(localizeForm, mmAppDesktop.MainForm);
            }
            else
            {
                mmAppDesktop.FormMgr.LocalizeForm.Focus();
            }
        }
        //-------------------------------------
        protected void cboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            mmAppDesktop.LocalizeApplication(cboLanguage.SelectedValue);
        }
    }
}
