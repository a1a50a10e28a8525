/*
 * Provides a two-tab maintenance form: a list page holding New, Delete and Close buttons, and a
 * properties page for editing. Clicking New runs NavigateNew, which may reposition the form's
 * bound data and then always switches to the properties page. SelectEditPage and NavigateNew are
 * virtual, so subclasses can change either step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using MiraLix.MM.Main;

namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>Main maintenance form (simple CRUD MDI app)</summary>
    public class mmMaintenanceForm : mmBusinessForm
    {
        // Control declarations
        //
        protected mmTabControl TabControl;
        protected mmTabPage ListPage;
        protected mmTabPage PropertiesPage;
        protected mmButtonClose btnClose;
        protected mmButtonDelete btnDelete;
        protected mmButtonNew btnNew;
        /// <summary>Component designer container</summary>
        private System.ComponentModel.Container components = null;
        /// <summary>Default constructor</summary>
        public mmMaintenanceForm()
            : base()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>Clean up any resources being used</summary>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose, not from the finalizer path.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>Required method for Designer support - do not modify the 
        /// contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.TabControl = new MiraLix.MM.Main.Windows.Forms.mmTabControl();
            this.ListPage = new MiraLix.MM.Main.Windows.Forms.mmTabPage();
            this.btnClose = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
            this.btnDelete = new MiraLix.MM.Main.Windows.Forms.mmButtonDelete();
            this.btnNew = new MiraLix.MM.Main.Windows.Forms.mmButtonNew();
            this.PropertiesPage = new MiraLix.MM.Main.Windows.Forms.mmTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.TabControl.Controls.Add(this.ListPage);
            this.TabControl.Controls.Add(this.PropertiesPage);
            this.TabControl.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.TabControl.Location = new System.Drawing.Point(0, 0);
            this.TabControl.Name = "TabControl";
            this.TabControl.SelectedIndex = 0;
            this.TabControl.Size = new System.Drawing.Size(407, 312);
            this.TabControl.TabIndex = 0;
            // 
            // ListPage
            // 
            this.ListPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ListPage.BindingSource = null;
            this.ListPage.BindingSourceMember = null;
            this.ListPage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.ListPage.Controls.Add(this.btnClose);
            this.ListPage.Controls.Add(this.btnDelete);
            this.ListPage.Controls.Add(this.btnNew);
            this.ListPage.Location = new System.Drawing.Point(4, 22);
            this.ListPage.Name = "ListPage";
            this.ListPage.Size = new System.Drawing.Size(399, 286);
            this.ListPage.TabIndex = 0;
            this.ListPage.Text = "&List";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.btnClose.BindingProperty = "";
            this.btnClose.BindingSource = null;
            this.btnClose.BindingSourceMember = null;
            this.btnClose.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(312, 184);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "&Close";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.btnDelete.BindingProperty = "";
            this.btnDelete.BindingSource = null;
            this.btnDelete.BindingSourceMember = null;
            this.btnDelete.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(312, 112);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 10;
            this.btnDelete.Text = "&Delete";
            // 
            // btnNew
            // 
            this.btnNew.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right))));
            this.btnNew.BindingProperty = "";
            this.btnNew.BindingSource = null;
            this.btnNew.BindingSourceMember = null;
            this.btnNew.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnNew.Location = new System.Drawing.Point(312, 72);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(75, 23);
            this.btnNew.TabIndex = 9;
            this.btnNew.Text = "&New";
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.PropertiesPage.BindingSource = null;
            this.PropertiesPage.BindingSourceMember = null;
            this.PropertiesPage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.PropertiesPage.Location = new System.Drawing.Point(4, 22);
            this.PropertiesPage.Name = "PropertiesPage";
            this.PropertiesPage.Size = new System.Drawing.Size(399, 286);
            this.PropertiesPage.TabIndex = 1;
            this.PropertiesPage.Text = "&Properties";
            // 
            // mmMaintenanceForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(408, 310);
            this.Controls.Add(this.TabControl);
            this.Name = "mmMaintenanceForm";
            this.Text = "MaintenanceForm";
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        /// <summary>Select the edit page</summary>
        protected virtual void SelectEditPage()
        {
            TabControl.SelectedTab = PropertiesPage;
            return;
        }
        /// <summary>Handle new button clicked</summary>
        protected virtual void btnNew_Click(object sender, System.EventArgs e)
        {
            NavigateNew();
            return;
        }
        /// <summary>Navigates the bound data and selects the edit page</summary>
        public virtual void NavigateNew()
        {
            string bindingSourceName;
            string bindingSourcePath;
            // Navigation happens only when the form has a navigation control and that control's
            // binding source resolves to the same business object as the New button; otherwise
            // only the page switch occurs.
            if (NavControl != null &&
                GetBizObj(NavControl.BindingSource)
                    == btnNew.GetBizObj(this))
            {
                // get source name
                mmBindingStrategyBase.GetBindingSource(
                    btnNew.BindingSourceMember,
                    out bindingSourceName,
                    out bindingSourcePath);
                // GetBindingSource splits the button's BindingSourceMember into a source name and
                // a path. With an empty path the data moves to the last record; otherwise it moves
                // to the first.
                if (mmString.Empty(bindingSourcePath))
                    NavigateData(mmNavigate.Last, false);
                else
                    NavigateData(mmNavigate.First, false);
            }
            SelectEditPage();
            return;
        }
    }
}
