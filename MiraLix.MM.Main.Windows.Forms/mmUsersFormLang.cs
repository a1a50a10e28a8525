/*
 * Extends the user maintenance form with a language combo box. While the application is running,
 * the constructor creates and registers a language manager and adds the label and combo. It then
 * points the combo's list at the manager's language view and its value at the user's language
 * foreign key, loads all languages and binds the combo.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Globalization;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// User Maintenance with Language support.
    /// </summary>
    public class mmUsersFormLang : mmUsersForm
    {
        protected mmLanguageManager oLanguage;
        protected mmLabel lblLanguage;
        protected mmComboBox cboLanguage;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor for mmUsersFormLang
        /// </summary>
        public mmUsersFormLang() :
                    base()
        {
            if(mmAppBase.IsRunning)
            {
                oLanguage = mmAppBase.Factory.CreateLanguageManager();
                RegisterBizObj(oLanguage);
            }

            InitializeComponent();

            if(mmAppBase.IsRunning)
            {
                // For a table Language and description field Descr, the display member becomes
                // Language.dvLanguageByDesc.Descr.
                string sLanguageSource = oLanguage.TableName + ".dvLanguageByDesc";
                cboLanguage.BindingSourceDisplayMember = sLanguageSource + "." + oLanguage.DescriptionField;
                cboLanguage.BindingSourceValueMember = sLanguageSource + "." + oLanguage.PrimaryKey;
                // Built as table, ".dv" plus table, then the key field, for example
                // Users.dvUsers.LanguageFK.
                cboLanguage.BindingValueSourceMember = oUser.TableName + ".dv" +
                    oUser.TableName + "." + oUser.LanguageFKField;
                // Languages are loaded before BindControl, so the list already holds rows when the
                // combo is bound.
                oLanguage.GetAllLanguages();
                BindControl(cboLanguage);
            }
        }

 
        /// <summary>
        /// Releases the resources used by the mmUsersFormLang.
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
            this.lblLanguage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboLanguage = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.grpUserProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).BeginInit();
            this.RolesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnSave.Location = new System.Drawing.Point(160, 275);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnCancel.Location = new System.Drawing.Point(248, 275);
            // 
            // grpUserProperties
            // 
            this.grpUserProperties.Controls.Add(this.cboLanguage);
            this.grpUserProperties.Controls.Add(this.lblLanguage);
            this.grpUserProperties.Location = new System.Drawing.Point(24, 19);
            this.grpUserProperties.Size = new System.Drawing.Size(424, 235);
            this.grpUserProperties.Controls.SetChildIndex(this.lblPassword, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.lblLastName, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.lblLanguage, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.lblFirstName, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.lblUserID, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.txtFirstName, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.cboLanguage, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.txtLastName, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.txtPassword, 0);
            this.grpUserProperties.Controls.SetChildIndex(this.txtUserID, 0);
            // 
            // lblFirstName
            // 
            this.lblFirstName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFirstName.Location = new System.Drawing.Point(50, 43);
            // 
            // lblLastName
            // 
            this.lblLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblLastName.Location = new System.Drawing.Point(51, 78);
            // 
            // txtLastName
            // 
            this.txtLastName.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtLastName.Location = new System.Drawing.Point(120, 75);
            // 
            // lblPassword
            // 
            this.lblPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPassword.Location = new System.Drawing.Point(55, 148);
            // 
            // lblUserID
            // 
            this.lblUserID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblUserID.Location = new System.Drawing.Point(66, 113);
            // 
            // txtPassword
            // 
            this.txtPassword.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtPassword.Location = new System.Drawing.Point(120, 145);
            // 
            // txtUserID
            // 
            this.txtUserID.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.txtUserID.Location = new System.Drawing.Point(120, 110);
            // 
            // btnCancelRoles
            // 
            this.btnCancelRoles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // btnSaveRoles
            // 
            this.btnSaveRoles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            // 
            // TabControl
            // 
            this.TabControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.TabControl.Location = new System.Drawing.Point(6, 6);
            // 
            // lblLanguage
            // 
            this.lblLanguage.BindingSource = null;
            this.lblLanguage.BindingSourceMember = null;
            this.lblLanguage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblLanguage.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
            this.lblLanguage.Location = new System.Drawing.Point(54, 183);
            this.lblLanguage.Name = "lblLanguage";
            this.lblLanguage.Size = new System.Drawing.Size(58, 13);
            this.lblLanguage.TabIndex = 8;
            this.lblLanguage.Text = "Language:";
            // 
            // cboLanguage
            // 
            this.cboLanguage.AutoDisabledList = false;
            this.cboLanguage.AutoDisabledValue = false;
            this.cboLanguage.BindingSource = "mmLanguageManager";
            this.cboLanguage.BindingSourceDisplayMember = null;
            this.cboLanguage.BindingSourceValueMember = null;
            this.cboLanguage.BindingValueSource = "mmUser";
            this.cboLanguage.BindingValueSourceMember = null;
            this.cboLanguage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboLanguage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.cboLanguage.Location = new System.Drawing.Point(120, 180);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(272, 21);
            this.cboLanguage.TabIndex = 9;
            // 
            // mmUsersFormLang
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(492, 364);
            this.Name = "mmUsersFormLang";
            this.grpUserProperties.ResumeLayout(false);
            this.grpUserProperties.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdUsers)).EndInit();
            this.RolesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.PropertiesPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
