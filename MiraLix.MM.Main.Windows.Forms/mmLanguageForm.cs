/*
 * Builds the maintenance form for language records. At run time the constructor creates a language
 * manager, registers it as the primary business object and then builds the controls. It binds the
 * grid, text box, culture combo and buttons to a view under the manager's table, then loads all
 * languages. After each save or delete, the main form's localize toolbar reloads its language
 * list.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security;

using System.Runtime.CompilerServices;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Collections;

using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using MiraLix.MM.Main;


namespace MiraLix.MM.Main.Windows.Forms
{
   public class mmLanguageForm : mmMaintenanceForm
   {

      protected mmLanguageManager oLanguage;

      protected global::MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
      protected global::MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
      protected global::MiraLix.MM.Main.Windows.Forms.mmGroupBox grpLanguages;

      protected global::MiraLix.MM.Main.Windows.Forms.mmTextBox txtLanguage;
      protected global::MiraLix.MM.Main.Windows.Forms.mmLabel lblLanguage;

      private Container components = null;

      protected global::System.Windows.Forms.DataGridTableStyle LanguageTableStyle;
      protected global::System.Windows.Forms.DataGridTextBoxColumn Language;
      protected global::MiraLix.MM.Main.Windows.Forms.mmDataGrid grdLanguages;
      protected global::MiraLix.MM.Main.Windows.Forms.mmLabel lblCulture;
      protected global::MiraLix.MM.Main.Windows.Forms.mmComboBox cboCulture;
  
      public mmLanguageForm()
      {
         string bindingSource;
         System.Globalization.CultureInfo[] cultures;

         // At design time IsRunning is false, so oLanguage stays null; the later block is guarded
         // the same way because it dereferences oLanguage.
         if (mmAppBase.IsRunning)
         {
            oLanguage = mmAppBase.Factory.CreateLanguageManager();

            RegisterPrimaryBizObj(oLanguage);
         }            

         // Must run before the binding block, which configures the grid style, column and combo
         // that this call creates.
         InitializeComponent();

         if (mmAppBase.IsRunning)
         {
            // For a table named T, this yields "T.dvLanguageByDesc", and the text box binds to
            // "T.dvLanguageByDesc." followed by the description field name.
            bindingSource = oLanguage.TableName + ".dvLanguageByDesc";

            LanguageTableStyle.MappingName = oLanguage.TableName;
            Language.MappingName = oLanguage.DescriptionField;

            grdLanguages.BindingSourceMember = bindingSource;
            txtLanguage.BindingSourceMember = bindingSource + "." + oLanguage.DescriptionField;

            // Lists every culture the runtime knows; Name serves as both display and value, so the
            // culture field stores the culture name string.
            cultures = System.Globalization.CultureInfo.GetCultures(System.Globalization.CultureTypes.AllCultures);
            
            cboCulture.DataSource = cultures;
            cboCulture.DisplayMember = "Name";
            cboCulture.ValueMember = "Name";
            cboCulture.BindingValueSource = "mmLanguageManager";
            cboCulture.BindingValueSourceMember = bindingSource + "." + oLanguage.CultureField;

            btnDelete.BindingSourceMember = bindingSource;
            btnNew.BindingSourceMember = bindingSource;
            btnCancel.BindingSourceMember = bindingSource;
            btnSave.BindingSourceMember = bindingSource;

            // The grid becomes the control that list navigation moves through.
            NavControl = grdLanguages;
            
            // Force filling dataset
            oLanguage.GetAllLanguages();
         }            
      }


      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      
      protected override void Dispose( bool disposing )
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
   	      
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code

      private void InitializeComponent() 
      {
         this.grdLanguages = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
         this.LanguageTableStyle = new System.Windows.Forms.DataGridTableStyle();
         this.Language = new System.Windows.Forms.DataGridTextBoxColumn();
         this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
         this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
         this.grpLanguages = new MiraLix.MM.Main.Windows.Forms.mmGroupBox();
         this.cboCulture = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
         this.lblCulture = new MiraLix.MM.Main.Windows.Forms.mmLabel();
         this.txtLanguage = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
         this.lblLanguage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
         ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
         this.TabControl.SuspendLayout();
         this.ListPage.SuspendLayout();
         this.PropertiesPage.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.grdLanguages)).BeginInit();
         this.grpLanguages.SuspendLayout();
         this.SuspendLayout();
         // 
         // TabControl
         // 
         this.TabControl.Location = new System.Drawing.Point(5, 5);
         this.TabControl.Size = new System.Drawing.Size(407, 302);
         // 
         // ListPage
         // 
         this.ListPage.Controls.Add(this.grdLanguages);
         this.ListPage.Size = new System.Drawing.Size(399, 276);
         this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
         this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
         this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
         this.ListPage.Controls.SetChildIndex(this.grdLanguages, 0);
         // 
         // PropertiesPage
         // 
         this.PropertiesPage.Controls.Add(this.grpLanguages);
         this.PropertiesPage.Controls.Add(this.btnCancel);
         this.PropertiesPage.Controls.Add(this.btnSave);
         this.PropertiesPage.Size = new System.Drawing.Size(399, 276);
         // 
         // btnClose
         // 
         this.btnClose.BindingSource = "mmLanguageManager";
         this.btnClose.BindingSourceMember = "";
         this.btnClose.Location = new System.Drawing.Point(307, 178);
         // 
         // btnDelete
         // 
         this.btnDelete.BindingSource = "mmLanguageManager";
         this.btnDelete.BindingSourceMember = "";
         this.btnDelete.Location = new System.Drawing.Point(307, 116);
         // 
         // btnNew
         // 
         this.btnNew.BindingSource = "mmLanguageManager";
         this.btnNew.BindingSourceMember = "";
         this.btnNew.Location = new System.Drawing.Point(307, 76);
         // 
         // grdLanguages
         // 
         this.grdLanguages.AddRowsWithDownArrow = false;
         this.grdLanguages.AlternatingBackColor = System.Drawing.Color.Lavender;
         this.grdLanguages.BackColor = System.Drawing.Color.WhiteSmoke;
         this.grdLanguages.BackgroundColor = System.Drawing.Color.LightGray;
         this.grdLanguages.BindingSource = "mmLanguageManager";
         this.grdLanguages.BindingSourceMember = null;
         this.grdLanguages.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
         this.grdLanguages.CaptionFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
         this.grdLanguages.CaptionForeColor = System.Drawing.Color.MidnightBlue;
         this.grdLanguages.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.grdLanguages.DataMember = "";
         this.grdLanguages.FlatMode = true;
         this.grdLanguages.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.grdLanguages.ForeColor = System.Drawing.Color.MidnightBlue;
         this.grdLanguages.GridLineColor = System.Drawing.Color.Gainsboro;
         this.grdLanguages.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
         this.grdLanguages.HeaderBackColor = System.Drawing.Color.MidnightBlue;
         this.grdLanguages.HeaderFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
         this.grdLanguages.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
         this.grdLanguages.LinkColor = System.Drawing.Color.Teal;
         this.grdLanguages.Location = new System.Drawing.Point(19, 29);
         this.grdLanguages.Name = "grdLanguages";
         this.grdLanguages.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
         this.grdLanguages.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
         this.grdLanguages.SelectionBackColor = System.Drawing.Color.CadetBlue;
         this.grdLanguages.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
         this.grdLanguages.Size = new System.Drawing.Size(270, 214);
         this.grdLanguages.TabIndex = 12;
         this.grdLanguages.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                 this.LanguageTableStyle});
         // 
         // LanguageTableStyle
         // 
         this.LanguageTableStyle.DataGrid = this.grdLanguages;
         this.LanguageTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                              this.Language});
         this.LanguageTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
         // 
         // Language
         // 
         this.Language.Format = "";
         this.Language.FormatInfo = null;
         this.Language.HeaderText = "Language";
         this.Language.ReadOnly = true;
         this.Language.Width = 230;
         // 
         // btnSave
         // 
         this.btnSave.BindingProperty = "";
         this.btnSave.BindingSource = "mmLanguageManager";
         this.btnSave.BindingSourceMember = null;
         this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.btnSave.Location = new System.Drawing.Point(118, 226);
         this.btnSave.Name = "btnSave";
         this.btnSave.Size = new System.Drawing.Size(75, 23);
         this.btnSave.TabIndex = 1;
         this.btnSave.Text = "&Save";
         // 
         // btnCancel
         // 
         this.btnCancel.BindingProperty = "";
         this.btnCancel.BindingSource = "mmLanguageManager";
         this.btnCancel.BindingSourceMember = null;
         this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
         this.btnCancel.Location = new System.Drawing.Point(206, 226);
         this.btnCancel.Name = "btnCancel";
         this.btnCancel.Size = new System.Drawing.Size(75, 23);
         this.btnCancel.TabIndex = 2;
         this.btnCancel.Text = "&Cancel";
         // 
         // grpLanguages
         // 
         this.grpLanguages.BindingSource = null;
         this.grpLanguages.BindingSourceMember = null;
         this.grpLanguages.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.grpLanguages.Controls.Add(this.cboCulture);
         this.grpLanguages.Controls.Add(this.lblCulture);
         this.grpLanguages.Controls.Add(this.txtLanguage);
         this.grpLanguages.Controls.Add(this.lblLanguage);
         this.grpLanguages.Location = new System.Drawing.Point(16, 28);
         this.grpLanguages.Name = "grpLanguages";
         this.grpLanguages.Size = new System.Drawing.Size(366, 176);
         this.grpLanguages.TabIndex = 0;
         this.grpLanguages.TabStop = false;
         // 
         // cboCulture
         // 
         this.cboCulture.AutoDisabledList = false;
         this.cboCulture.AutoDisabledValue = false;
         this.cboCulture.BindingSource = null;
         this.cboCulture.BindingSourceDisplayMember = null;
         this.cboCulture.BindingSourceValueMember = null;
         this.cboCulture.BindingValueSource = null;
         this.cboCulture.BindingValueSourceMember = null;
         this.cboCulture.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.cboCulture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cboCulture.Location = new System.Drawing.Point(88, 95);
         this.cboCulture.Name = "cboCulture";
         this.cboCulture.Size = new System.Drawing.Size(123, 21);
         this.cboCulture.TabIndex = 4;
         // 
         // lblCulture
         // 
         this.lblCulture.BindingSource = null;
         this.lblCulture.BindingSourceMember = null;
         this.lblCulture.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.lblCulture.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
         this.lblCulture.Location = new System.Drawing.Point(38, 97);
         this.lblCulture.Name = "lblCulture";
         this.lblCulture.Size = new System.Drawing.Size(46, 13);
         this.lblCulture.TabIndex = 2;
         this.lblCulture.Text = "Culture:";
         // 
         // txtLanguage
         // 
         this.txtLanguage.BindingSource = "mmLanguageManager";
         this.txtLanguage.BindingSourceMember = null;
         this.txtLanguage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.txtLanguage.Location = new System.Drawing.Point(90, 58);
         this.txtLanguage.Name = "txtLanguage";
         this.txtLanguage.Size = new System.Drawing.Size(248, 21);
         this.txtLanguage.TabIndex = 1;
         // 
         // lblLanguage
         // 
         this.lblLanguage.BindingSource = null;
         this.lblLanguage.BindingSourceMember = null;
         this.lblLanguage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.lblLanguage.Justification = MiraLix.MM.Main.Windows.Forms.mmLabelJustification.Right;
         this.lblLanguage.Location = new System.Drawing.Point(25, 60);
         this.lblLanguage.Name = "lblLanguage";
         this.lblLanguage.Size = new System.Drawing.Size(58, 13);
         this.lblLanguage.TabIndex = 0;
         this.lblLanguage.Text = "Language:";
         // 
         // mmLanguageForm
         // 
         this.AddDescToFormTitle = true;
         this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
         this.ClientSize = new System.Drawing.Size(416, 313);
         this.DisplayNavigationToolbar = MiraLix.MM.Main.Windows.Forms.mmNavigationToolBars.ToolBarOnMainForm;
         this.FocusOnCancelControl = this.btnNew;
         this.FocusOnLoadControl = this.btnNew;
         this.FocusOnNewControl = this.txtLanguage;
         this.FocusOnSaveControl = this.btnNew;
         this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.Name = "mmLanguageForm";
         this.Text = "Languages";
         ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
         this.TabControl.ResumeLayout(false);
         this.ListPage.ResumeLayout(false);
         this.PropertiesPage.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.grdLanguages)).EndInit();
         this.grpLanguages.ResumeLayout(false);
         this.grpLanguages.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
      
      /// <summary>
      /// The toolbar's language list can go stale once a language is saved, so it is refreshed
      /// here.
      /// </summary>
      protected override void HookPostSave(mmBusinessObject bizObj) 
      {
         RefreshLocalizeToolBar();
      }
      
      protected override void HookPostDelete(mmBusinessObject bizObj, string tableName) 
      {
         RefreshLocalizeToolBar();
      }
      
      protected void RefreshLocalizeToolBar() 
      {
         // The main form may have no localize toolbar, in which case nothing is refreshed.
         if (mmAppDesktop.MainForm.LocalizeToolBar != null)
         {
            mmAppDesktop.MainForm.LocalizeToolBar.GetLanguages();
         }
      }
   }
}
