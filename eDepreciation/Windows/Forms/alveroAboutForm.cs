/*
 * An About dialog whose constructor replaces the placeholder label text set in InitializeComponent
 * with values worked out at run time. The last-update label and the version label both come from
 * the last write time of eDepreciation.exe in the application's startup folder. The product ID
 * label comes from the sProductID value on the desktop's rules object. The Send button first calls
 * CurrentValues on the open asset form, if there is one, then writes settings through a new
 * exception form and shows a separate form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace ALVERO.Briravel.Windows.Forms
{
    /// <summary>
    /// Summary description for alveroAboutForm.
    /// </summary>
    public class alveroAboutForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
    {
        private System.Windows.Forms.PictureBox pctLogo;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblProduct;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCompany;
        private MiraLix.MM.Main.Windows.Forms.mmButtonClose btnClose;
        private MiraLix.MM.Main.Windows.Forms.mmButtonClose btnSend;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblKeycode;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblKeycodeValue;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDate;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblVersion;
        private System.ComponentModel.Container components = null;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblUpdate;
        private ALVERO.Briravel.Business.SetBriravel SettingsObj = new Business.SetBriravel();

        public alveroAboutForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The path is built by joining strings onto StartupPath; if no such file exists,
            // FileInfo gives a default write time instead of throwing.
            FileInfo fi = new FileInfo(System.Windows.Forms.Application.StartupPath + "\\eDepreciation.exe");

            // The short date uses the current culture's format.
            this.lblDate.Text = fi.LastWriteTime.ToShortDateString();
            this.lblKeycodeValue.Text = ALVERO.Briravel.Main.AppDesktop.oRules.sProductID;
            // Year and month are not padded, so a year of 2010 and a month of 3 show "Version
            // Number: 2010.3", and month 11 gives "2010.11".
            this.lblVersion.Text = "Version Number: " + fi.LastWriteTime.Year.ToString() + "." + fi.LastWriteTime.Month.ToString();
        }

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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(alveroAboutForm));
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.lblProduct = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblCompany = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnClose = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
            this.btnSend = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
            this.lblKeycode = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblKeycodeValue = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblVersion = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblUpdate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // pctLogo
            // 
            this.pctLogo.Image = ((System.Drawing.Image)(resources.GetObject("pctLogo.Image")));
            this.pctLogo.Location = new System.Drawing.Point(16, 16);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(340, 129);
            this.pctLogo.TabIndex = 0;
            this.pctLogo.TabStop = false;
            // 
            // lblProduct
            // 
            this.lblProduct.BindingSource = null;
            this.lblProduct.BindingSourceMember = null;
            this.lblProduct.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProduct.Location = new System.Drawing.Point(72, 160);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(232, 25);
            this.lblProduct.TabIndex = 1;
            this.lblProduct.Text = "Briravel® eDepreciation™";
            // 
            // lblCompany
            // 
            this.lblCompany.BindingSource = null;
            this.lblCompany.BindingSourceMember = null;
            this.lblCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblCompany.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.Location = new System.Drawing.Point(72, 231);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(220, 17);
            this.lblCompany.TabIndex = 2;
            this.lblCompany.Text = "Example Software Inc.";
            // 
            // btnClose
            // 
            this.btnClose.BindingProperty = "";
            this.btnClose.BindingSource = null;
            this.btnClose.BindingSourceMember = null;
            this.btnClose.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(264, 344);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            // 
            // btnSend
            // 
            this.btnSend.BindingProperty = "";
            this.btnSend.BindingSource = null;
            this.btnSend.BindingSourceMember = null;
            this.btnSend.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSend.Location = new System.Drawing.Point(16, 344);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(112, 23);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "Send a Question";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lblKeycode
            // 
            this.lblKeycode.BindingSource = null;
            this.lblKeycode.BindingSourceMember = null;
            this.lblKeycode.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblKeycode.Location = new System.Drawing.Point(104, 304);
            this.lblKeycode.Name = "lblKeycode";
            this.lblKeycode.Size = new System.Drawing.Size(61, 13);
            this.lblKeycode.TabIndex = 5;
            this.lblKeycode.Text = "Product ID:";
            // 
            // lblKeycodeValue
            // 
            this.lblKeycodeValue.BindingSource = null;
            this.lblKeycodeValue.BindingSourceMember = null;
            this.lblKeycodeValue.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblKeycodeValue.Location = new System.Drawing.Point(168, 304);
            this.lblKeycodeValue.Name = "lblKeycodeValue";
            this.lblKeycodeValue.Size = new System.Drawing.Size(73, 13);
            this.lblKeycodeValue.TabIndex = 6;
            this.lblKeycodeValue.Text = "123-4567-890";
            // 
            // lblDate
            // 
            this.lblDate.BindingSource = null;
            this.lblDate.BindingSourceMember = null;
            this.lblDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDate.Location = new System.Drawing.Point(168, 272);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(65, 13);
            this.lblDate.TabIndex = 7;
            this.lblDate.Text = "01/01/2007";
            // 
            // lblVersion
            // 
            this.lblVersion.BindingSource = null;
            this.lblVersion.BindingSourceMember = null;
            this.lblVersion.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblVersion.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion.Location = new System.Drawing.Point(104, 192);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(146, 17);
            this.lblVersion.TabIndex = 8;
            this.lblVersion.Text = "Version Number: 1.00";
            // 
            // lblUpdate
            // 
            this.lblUpdate.BindingSource = null;
            this.lblUpdate.BindingSourceMember = null;
            this.lblUpdate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblUpdate.Location = new System.Drawing.Point(97, 272);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(68, 13);
            this.lblUpdate.TabIndex = 9;
            this.lblUpdate.Text = "Last Update:";
            // 
            // alveroAboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(368, 428);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.lblKeycodeValue);
            this.Controls.Add(this.lblKeycode);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pctLogo);
            this.Name = "alveroAboutForm";
            this.Text = "About Briravel eDepreciation";
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void btnSend_Click(object sender, System.EventArgs e)
        {
            // The cast to object makes this a plain reference check that skips any overloaded ==
            // operator.
            if ((object)ALVERO.Briravel.Main.AppDesktop.oAssetForm != null)
            {
                ALVERO.Briravel.Main.AppDesktop.oAssetForm.CurrentValues();
            }
            // The steps run in order, so the asset form's values are taken before settings are
            // written, and only then is the other form opened.
            ALVERO.Briravel.Windows.Forms.alveroExceptionForm settingsform = new Windows.Forms.alveroExceptionForm();
            settingsform.WriteSettings();
            MelroLor.CommForm OptForm = new MelroLor.CommForm();
            // Show is non-modal, so this dialog stays open and usable.
            OptForm.Show();

        }
    }
}
