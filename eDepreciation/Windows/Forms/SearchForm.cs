/*
 * A small dialog that asks for an asset or invoice number and hands it back through public fields
 * after it closes. The constructor builds the title, hides the company row for invoice searches
 * and for the "Restore" type, and then checks and focuses either the system or the company option
 * according to sLabel. OK copies the trimmed text of the box whose radio button is checked into
 * ReturnValue and records which box it was in SearchType. Cancel sets ReturnValue to "Cancel".
 * Pressing Enter in either text box is turned into simulated key presses that reach OK.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;
using System.Drawing;


namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for SearchForm.
	/// </summary>
    public class SearchForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
    {
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblSystem;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtSystem;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtCompany;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblCompany;
        private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnSystem;
        private MiraLix.MM.Main.Windows.Forms.mmContextMenuStrip mmContextMenuStrip1;
        private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnCompany;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// ReturnValue stays null if the form is closed by any route other than OK or Cancel.
        /// </summary>
        public string ReturnValue;
        /// <summary>
        /// SearchType holds the sLabel passed in until OK overwrites it with "System" or "Company".
        /// </summary>
        public string SearchType;

        public SearchForm(string sType,string sLabel)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // For example, sType "Find" gives the title "Find Asset Number". The two checks below
            // replace the title with sType alone.
            this.Text = sType + " Asset Number";
            if (sLabel == "Invoice No")
            {
                this.Text = sType;
                this.lblSystem.Text="Invoice Number";
                rbtnCompany.Visible = false;
                lblCompany.Visible = false;
                txtCompany.Visible = false;
            }
            // Both checks can match at once. They hide the same controls, so their order does not
            // change the result.
            if (sType == "Restore")
            {
                this.Text = sType;
                rbtnCompany.Visible = false;
                lblCompany.Visible = false;
                txtCompany.Visible = false;
            }


            SearchType = sLabel;
            // Any label other than "Company", "Invoice No" included, selects the system box, which
            // is the box that stays visible when the company row is hidden.
            if (SearchType == "Company")
            {
                rbtnCompany.Checked = true;
                txtCompany.Select();
            }
            else
            {
                rbtnSystem.Checked = true;
                txtSystem.Select();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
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


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblSystem = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtSystem = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.txtCompany = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblCompany = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.rbtnSystem = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.mmContextMenuStrip1 = new MiraLix.MM.Main.Windows.Forms.mmContextMenuStrip();
            this.rbtnCompany = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.SuspendLayout();
            // 
            // lblSystem
            // 
            this.lblSystem.BindingSource = null;
            this.lblSystem.BindingSourceMember = null;
            this.lblSystem.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblSystem.Location = new System.Drawing.Point(49, 30);
            this.lblSystem.Name = "lblSystem";
            this.lblSystem.Size = new System.Drawing.Size(110, 13);
            this.lblSystem.TabIndex = 0;
            this.lblSystem.Text = "System Asset Number";
            // 
            // txtSystem
            // 
            this.txtSystem.BindingSourceMember = null;
            this.txtSystem.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtSystem.Location = new System.Drawing.Point(182, 28);
            this.txtSystem.Name = "txtSystem";
            this.txtSystem.Size = new System.Drawing.Size(80, 20);
            this.txtSystem.TabIndex = 0;
            this.txtSystem.KeyPress += new KeyPressEventHandler(this.txtSearch_KeyPress);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(179, 121);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(59, 121);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // txtCompany
            // 
            this.txtCompany.BindingSourceMember = null;
            this.txtCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtCompany.Location = new System.Drawing.Point(181, 68);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(80, 20);
            this.txtCompany.TabIndex = 1;
            this.txtCompany.KeyPress += new KeyPressEventHandler(this.txtCompany_KeyPress);
            // 
            // lblCompany
            // 
            this.lblCompany.BindingSource = null;
            this.lblCompany.BindingSourceMember = null;
            this.lblCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblCompany.Location = new System.Drawing.Point(48, 70);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(120, 13);
            this.lblCompany.TabIndex = 4;
            this.lblCompany.Text = "Company Asset Number";
            // 
            // rbtnSystem
            // 
            this.rbtnSystem.AutoSize = true;
            this.rbtnSystem.BindingSource = null;
            this.rbtnSystem.BindingSourceMember = null;
            this.rbtnSystem.Checked = true;
            this.rbtnSystem.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rbtnSystem.Location = new System.Drawing.Point(20, 30);
            this.rbtnSystem.Name = "rbtnSystem";
            this.rbtnSystem.Size = new System.Drawing.Size(14, 13);
            this.rbtnSystem.TabIndex = 6;
            this.rbtnSystem.TabStop = true;
            this.rbtnSystem.UseVisualStyleBackColor = true;
            // 
            // mmContextMenuStrip1
            // 
            this.mmContextMenuStrip1.MenuExtender = null;
            this.mmContextMenuStrip1.Name = "mmContextMenuStrip1";
            this.mmContextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // rbtnCompany
            // 
            this.rbtnCompany.AutoSize = true;
            this.rbtnCompany.BindingSource = null;
            this.rbtnCompany.BindingSourceMember = null;
            this.rbtnCompany.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rbtnCompany.Location = new System.Drawing.Point(20, 70);
            this.rbtnCompany.Name = "rbtnCompany";
            this.rbtnCompany.Size = new System.Drawing.Size(14, 13);
            this.rbtnCompany.TabIndex = 8;
            this.rbtnCompany.TabStop = true;
            this.rbtnCompany.UseVisualStyleBackColor = true;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(304, 161);
            this.Controls.Add(this.rbtnCompany);
            this.Controls.Add(this.rbtnSystem);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.txtSystem);
            this.Controls.Add(this.lblSystem);
            this.Name = "SearchForm";
            this.Text = "Search";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = "Cancel";
            this.Close();
        }

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // The checked radio button decides the result, not which box has text. With the system
            // option checked, text typed only in the company box is ignored and an empty string is
            // returned.
            if (rbtnSystem.Checked)
            {
                SearchType = "System";
                ReturnValue = txtSystem.Text.Trim();
            }
            else
            {
                SearchType = "Company";
                ReturnValue = txtCompany.Text.Trim();
            }
            this.Close();
        }

        /// <summary>
        /// Enter becomes Tabs and an Enter, meant to reach OK and press it: two Tabs while the company
        /// box is shown, one while it is hidden, as the Tabs follow TabIndex over visible controls.
        /// </summary>
        private void txtSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{tab}");
                if (txtCompany.Visible)
                    SendKeys.Send("{tab}");
                SendKeys.Send("{enter}");
            }
        }

        /// <summary>
        /// From the company box a single Tab reaches OK, because TabIndex runs from 1 here to 2 on
        /// OK.
        /// </summary>
        private void txtCompany_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                SendKeys.Send("{tab}");
                SendKeys.Send("{enter}");
            }
        }


    }
}
