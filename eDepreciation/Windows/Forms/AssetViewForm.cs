/*
 * Offers seven asset view names in a combo box and, on OK, converts the chosen name to a stored
 * view key and assigns it to appSettings.DefaultView before closing. Cancel closes the form
 * without assigning anything. The constructor fills the list from a fixed array and preselects
 * "Depreciation", so OK with no change stores "AllAssets".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Lets the user choose the default asset view.
	/// </summary>
		
	public class AssetViewForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
		#region Windows Forms Designer generated code

		private MiraLix.MM.Main.Windows.Forms.mmLabel lblAssetView;
		private MiraLix.MM.Main.Windows.Forms.mmComboBox cboAssetView;
		private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
		private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose( bool disposing )
		{
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

        private void InitializeComponent()
        {
            this.lblAssetView = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.cboAssetView = new MiraLix.MM.Main.Windows.Forms.mmComboBox();
            this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.SuspendLayout();
            // 
            // lblAssetView
            // 
            this.lblAssetView.BindingSource = null;
            this.lblAssetView.BindingSourceMember = null;
            this.lblAssetView.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAssetView.Location = new System.Drawing.Point(32, 18);
            this.lblAssetView.Name = "lblAssetView";
            this.lblAssetView.Size = new System.Drawing.Size(59, 13);
            this.lblAssetView.TabIndex = 41;
            this.lblAssetView.Text = "Asset View";
            // 
            // cboAssetView
            // 
            this.cboAssetView.AutoDisabledList = false;
            this.cboAssetView.AutoDisabledValue = false;
            this.cboAssetView.BindingSource = null;
            this.cboAssetView.BindingSourceDisplayMember = null;
            this.cboAssetView.BindingSourceValueMember = null;
            this.cboAssetView.BindingValueSource = null;
            this.cboAssetView.BindingValueSourceMember = null;
            this.cboAssetView.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cboAssetView.Location = new System.Drawing.Point(108, 14);
            this.cboAssetView.Name = "cboAssetView";
            this.cboAssetView.Size = new System.Drawing.Size(152, 21);
            this.cboAssetView.TabIndex = 40;
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(170, 58);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 39;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(50, 58);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 38;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // AssetViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 99);
            this.Controls.Add(this.lblAssetView);
            this.Controls.Add(this.cboAssetView);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Name = "AssetViewForm";
            this.Text = "AssetViewForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
	
		#region Constructors

		public AssetViewForm() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			////get data load into combo box
			string[] src = {"Depreciation", "Active",
							"Fully Depreciated",  "Acquisitions",
							"Sales",  "Disposals",
							"Transfers"};

				this.cboAssetView.DataSource = src;
				// Setting Text after DataSource selects the matching list item, so the form opens
				// with "Depreciation" chosen.
				this.cboAssetView.Text = "Depreciation";
		}
		
		#endregion

		#region Event Handlers
		private void cmdOk_Click(object sender, System.EventArgs e)
		{
			String asstView = cboAssetView.Text;
			// Each display name maps to a key, for example "Active" becomes "activeAssets" and
			// "Acquisitions" becomes "acquisition". Text that matches no case is stored as it
			// stands.
			switch (asstView)
			{
				case "Depreciation":
					asstView = "AllAssets";
					break;
				case "Active":
					asstView = "activeAssets";
					break;
				case "Fully Depreciated":
					asstView =  "FullyDepreciated";
					break;
				case "Acquisitions":
					asstView = "acquisition";
					break;
				case "Sales":
					asstView = "Sales";
					break;
				case "Disposals":
					asstView = "Disposals";
					break;
				case "Transfers":
					asstView = "Transfers";
					break;
			}

			// DefaultView is assigned only on this path, so cancelling leaves it as it was.
			appSettings.DefaultView = asstView;
			this.Close();
		}

		private void cmdCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion

	}
}
