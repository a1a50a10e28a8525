namespace ALVERO.Briravel.Business
{
    using System;
    using System.Windows.Forms;
    using ALVERO.Briravel.Main;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Read-only list of the changes made to the client's assets and books while auditing is on:
    /// asset, date, user, table, field, old and new value. A column header sorts the list.
    /// </summary>
    public class AuditForm : mmBusinessForm
    {
        private audit oAudit;
        private DataGrid grdAudit;
        private System.ComponentModel.Container components = null;

        public AuditForm()
        {
            oAudit = (audit)RegisterBizObj(new audit());
            InitializeComponent();
            grdAudit.DataSource = oAudit.GetAudit().Tables[0];
            // The main menu activates this instance instead of opening a second one.
            AppDesktop.oAuditForm = this;
        }

        /// <summary>
        /// Clean up any resources being used.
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

        protected override void OnClosed(EventArgs e)
        {
            AppDesktop.oAuditForm = null;
            base.OnClosed(e);
        }

        private void InitializeComponent()
        {
            this.grdAudit = new DataGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdAudit)).BeginInit();
            this.SuspendLayout();
            // 
            // grdAudit
            // 
            this.grdAudit.DataMember = "";
            this.grdAudit.Dock = DockStyle.Fill;
            this.grdAudit.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdAudit.Name = "grdAudit";
            this.grdAudit.ReadOnly = true;
            this.grdAudit.TabIndex = 0;
            // 
            // AuditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(720, 360);
            this.Controls.Add(this.grdAudit);
            this.Name = "AuditForm";
            this.Text = "Activity Auditing";
            ((System.ComponentModel.ISupportInitialize)(this.grdAudit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
