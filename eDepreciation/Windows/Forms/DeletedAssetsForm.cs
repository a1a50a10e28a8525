/*
 * Lists the client's deleted assets in a read-only grid and restores the selected one. The
 * constructor registers a deletedAsset business object, builds the controls, then binds the grid
 * to the first table that GetDeletedAssets returns, kept in dtDeleted. Restore finds the grid's
 * current row through that table's default view, passes the row's AssetNo to RestoreAsset, then
 * removes the row so the grid stops listing it.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System;
    using System.Data;
    using System.Windows.Forms;
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;

    /// <summary>
    /// Lists the client's deleted assets; Restore brings the selected asset and its books back
    /// into the client.
    /// </summary>
    public class DeletedAssetsForm : mmBusinessForm
    {
        private deletedAsset oAsset;
        private DataTable dtDeleted;
        private DataGrid grdDeleted;
        private DataGridTableStyle DeletedTableStyle;
        private DataGridTextBoxColumn grcAssetNo;
        private DataGridTextBoxColumn grcDescription;
        private DataGridTextBoxColumn grcAcqDate;
        private DataGridTextBoxColumn grcPurchase;
        private mmButton btnRestore;
        private System.ComponentModel.Container components = null;

        public DeletedAssetsForm()
        {
            oAsset = (deletedAsset)RegisterBizObj(new deletedAsset());
            InitializeComponent();
            dtDeleted = oAsset.GetDeletedAssets().Tables[0];
            grdDeleted.DataSource = dtDeleted;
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

        private void InitializeComponent()
        {
            this.grdDeleted = new DataGrid();
            this.DeletedTableStyle = new DataGridTableStyle();
            this.grcAssetNo = new DataGridTextBoxColumn();
            this.grcDescription = new DataGridTextBoxColumn();
            this.grcAcqDate = new DataGridTextBoxColumn();
            this.grcPurchase = new DataGridTextBoxColumn();
            this.btnRestore = new mmButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdDeleted)).BeginInit();
            this.SuspendLayout();
            // 
            // grdDeleted
            // 
            this.grdDeleted.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grdDeleted.CaptionText = "Deleted Assets";
            this.grdDeleted.DataMember = "";
            this.grdDeleted.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdDeleted.Location = new System.Drawing.Point(8, 8);
            this.grdDeleted.Name = "grdDeleted";
            this.grdDeleted.ReadOnly = true;
            this.grdDeleted.Size = new System.Drawing.Size(464, 248);
            this.grdDeleted.TabIndex = 0;
            this.grdDeleted.TableStyles.AddRange(new DataGridTableStyle[] {this.DeletedTableStyle});
            // 
            // DeletedTableStyle
            // 
            this.DeletedTableStyle.DataGrid = this.grdDeleted;
            this.DeletedTableStyle.GridColumnStyles.AddRange(new DataGridColumnStyle[] {
                this.grcAssetNo, this.grcDescription, this.grcAcqDate, this.grcPurchase});
            this.DeletedTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.DeletedTableStyle.MappingName = "asset";
            this.DeletedTableStyle.ReadOnly = true;
            // 
            // grcAssetNo
            // 
            this.grcAssetNo.HeaderText = "System Number";
            this.grcAssetNo.MappingName = "AssetNo";
            this.grcAssetNo.Width = 90;
            // 
            // grcDescription
            // 
            this.grcDescription.HeaderText = "Description";
            this.grcDescription.MappingName = "description";
            this.grcDescription.Width = 180;
            // 
            // grcAcqDate
            // 
            this.grcAcqDate.Format = "d";
            this.grcAcqDate.HeaderText = "Acquired";
            this.grcAcqDate.MappingName = "acqdate";
            this.grcAcqDate.Width = 80;
            // 
            // grcPurchase
            // 
            this.grcPurchase.Format = "N2";
            this.grcPurchase.HeaderText = "Cost";
            this.grcPurchase.MappingName = "purchase_amt";
            this.grcPurchase.Width = 80;
            // 
            // btnRestore
            // 
            this.btnRestore.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnRestore.BindingSource = null;
            this.btnRestore.BindingSourceMember = null;
            this.btnRestore.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnRestore.FlatStyle = FlatStyle.System;
            this.btnRestore.Location = new System.Drawing.Point(384, 264);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(88, 24);
            this.btnRestore.TabIndex = 1;
            this.btnRestore.Text = "&Restore";
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // DeletedAssetsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(480, 296);
            this.Controls.Add(this.grdDeleted);
            this.Controls.Add(this.btnRestore);
            this.Name = "DeletedAssetsForm";
            this.Text = "Recall Deleted Assets";
            ((System.ComponentModel.ISupportInitialize)(this.grdDeleted)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Restores the selected asset and takes it off the list.
        /// </summary>
        private void btnRestore_Click(object sender, EventArgs e)
        {
            int iRow = grdDeleted.CurrentRowIndex;
            // CurrentRowIndex is -1 when there is no current row; that or an index past the view
            // ends the click with nothing restored.
            if (iRow < 0 || iRow >= dtDeleted.DefaultView.Count)
            {
                return;
            }
            // The grid shows the table's default view, whose order can differ from Rows once a
            // column is sorted, so the row is found through it.
            DataRow oRow = dtDeleted.DefaultView[iRow].Row;
            oAsset.RestoreAsset(Convert.ToDouble(oRow["AssetNo"]));
            dtDeleted.Rows.Remove(oRow);
        }
    }
}
