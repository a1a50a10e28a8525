/*
 * Shows the basis adjustments loaded for the current asset and one book type, and lets the user
 * add a new one on the properties tab. The book-type constructor registers an Abasis business
 * object, builds the controls and then loads rows with GetBasis. New_Abasis fills defaults into
 * the last row and switches tabs. On close, the form asks the same business object for the total
 * for that asset and book type and leaves it in nTotalAdj. Typing in the date box inserts slashes
 * after the month and the day.
 */
namespace ALVERO.Briravel.Windows.Forms
{
	using System;
    using System.Windows.Forms;
	using MiraLix.MM.Main;
	using MiraLix.MM.Main.Windows.Forms;
    using System.Data;
	/// <summary>
	/// Maintenance form for adjustments to basis.
	/// </summary>
	public class AbasisMaintForm : mmMaintenanceForm
	{
        private mmDataGrid grdBasis;
        private mmLabel lblBasisAmount;
        private mmLabel lblBasisDate;
        private mmTextBox txtBasisAmount;
        private mmTextBox txtBasisDate;
        /// <summary>
        /// Assigned only in the book-type constructor; New_Abasis and the closing handler both read
        /// through it.
        /// </summary>
        private ALVERO.Briravel.Business.Abasis oAbasis;
        private mmLabel lblStep2;
        private mmLabel lblStep1;
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButtonSave btnSave;
        private System.Data.DataSet dsAbasis;
        /// <summary>
        /// Stays 0 until the form closes, when the closing handler overwrites it.
        /// </summary>
        public decimal nTotalAdj = 0;
        /// <summary>
        /// The book type passed to the constructor. New rows are stamped with it, and the total on
        /// close is filtered by it.
        /// </summary>
        private string sType;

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
            this.grdBasis = new MiraLix.MM.Main.Windows.Forms.mmDataGrid();
            this.txtBasisDate = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.txtBasisAmount = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblBasisDate = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblBasisAmount = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblStep2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblStep1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.btnSave = new MiraLix.MM.Main.Windows.Forms.mmButtonSave();
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).BeginInit();
            this.TabControl.SuspendLayout();
            this.ListPage.SuspendLayout();
            this.PropertiesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBasis)).BeginInit();
            this.SuspendLayout();
            // 
            // TabControl
            // 
            this.TabControl.Size = new System.Drawing.Size(308, 312);
            // 
            // ListPage
            // 
            this.ListPage.Controls.Add(this.lblStep2);
            this.ListPage.Controls.Add(this.lblStep1);
            this.ListPage.Controls.Add(this.grdBasis);
            this.ListPage.Size = new System.Drawing.Size(300, 286);
            this.ListPage.Controls.SetChildIndex(this.grdBasis, 0);
            this.ListPage.Controls.SetChildIndex(this.btnNew, 0);
            this.ListPage.Controls.SetChildIndex(this.btnDelete, 0);
            this.ListPage.Controls.SetChildIndex(this.btnClose, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep1, 0);
            this.ListPage.Controls.SetChildIndex(this.lblStep2, 0);
            // 
            // PropertiesPage
            // 
            this.PropertiesPage.Controls.Add(this.btnCancel);
            this.PropertiesPage.Controls.Add(this.btnSave);
            this.PropertiesPage.Controls.Add(this.lblBasisAmount);
            this.PropertiesPage.Controls.Add(this.lblBasisDate);
            this.PropertiesPage.Controls.Add(this.txtBasisAmount);
            this.PropertiesPage.Controls.Add(this.txtBasisDate);
            this.PropertiesPage.Size = new System.Drawing.Size(300, 286);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(212, 199);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(212, 127);
            // 
            // btnNew
            // 
            this.btnNew.Location = new System.Drawing.Point(212, 87);
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click_1);
            // 
            // grdBasis
            // 
            this.grdBasis.BindingSource = "Abasis";
            this.grdBasis.BindingSourceMember = null;
            this.grdBasis.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.grdBasis.DataMember = "";
            this.grdBasis.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.grdBasis.Location = new System.Drawing.Point(14, 64);
            this.grdBasis.Name = "grdBasis";
            this.grdBasis.Size = new System.Drawing.Size(189, 204);
            this.grdBasis.TabIndex = 12;
            // 
            // txtBasisDate
            // 
            this.txtBasisDate.BindingSource = "Abasis";
            this.txtBasisDate.BindingSourceMember = "basisdate";
            this.txtBasisDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtBasisDate.Format = "d";
            this.txtBasisDate.Location = new System.Drawing.Point(146, 50);
            this.txtBasisDate.Name = "txtBasisDate";
            this.txtBasisDate.Size = new System.Drawing.Size(100, 20);
            this.txtBasisDate.TabIndex = 0;
            this.txtBasisDate.TextChanged += new System.EventHandler(this.txtBasisDate_TextChanged);
            // 
            // txtBasisAmount
            // 
            this.txtBasisAmount.BindingSource = "Abasis";
            this.txtBasisAmount.BindingSourceMember = "basisamt";
            this.txtBasisAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtBasisAmount.Location = new System.Drawing.Point(146, 111);
            this.txtBasisAmount.Name = "txtBasisAmount";
            this.txtBasisAmount.Size = new System.Drawing.Size(100, 20);
            this.txtBasisAmount.TabIndex = 1;
            // 
            // lblBasisDate
            // 
            this.lblBasisDate.BindingSource = null;
            this.lblBasisDate.BindingSourceMember = null;
            this.lblBasisDate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblBasisDate.Location = new System.Drawing.Point(58, 51);
            this.lblBasisDate.Name = "lblBasisDate";
            this.lblBasisDate.Size = new System.Drawing.Size(58, 13);
            this.lblBasisDate.TabIndex = 2;
            this.lblBasisDate.Text = "Basis Date";
            // 
            // lblBasisAmount
            // 
            this.lblBasisAmount.BindingSource = null;
            this.lblBasisAmount.BindingSourceMember = null;
            this.lblBasisAmount.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblBasisAmount.Location = new System.Drawing.Point(58, 112);
            this.lblBasisAmount.Name = "lblBasisAmount";
            this.lblBasisAmount.Size = new System.Drawing.Size(71, 13);
            this.lblBasisAmount.TabIndex = 3;
            this.lblBasisAmount.Text = "Basis Amount";
            // 
            // lblStep2
            // 
            this.lblStep2.BindingSource = null;
            this.lblStep2.BindingSourceMember = null;
            this.lblStep2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep2.Location = new System.Drawing.Point(20, 34);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(257, 13);
            this.lblStep2.TabIndex = 16;
            this.lblStep2.Text = "2. Click on the Properties Tab to change any settings";
            // 
            // lblStep1
            // 
            this.lblStep1.BindingSource = null;
            this.lblStep1.BindingSourceMember = null;
            this.lblStep1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStep1.Location = new System.Drawing.Point(20, 10);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(183, 13);
            this.lblStep1.TabIndex = 15;
            this.lblStep1.Text = "1. Select an Adjustment to Basis date";
            // 
            // btnCancel
            // 
            this.btnCancel.BindingProperty = "";
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(171, 231);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 23;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BindingProperty = "";
            this.btnSave.BindingSource = null;
            this.btnSave.BindingSourceMember = null;
            this.btnSave.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSave.Location = new System.Drawing.Point(61, 231);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 22;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // AbasisMaintForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
            this.ClientSize = new System.Drawing.Size(312, 310);
            this.Name = "AbasisMaintForm";
            this.Text = "Adjustment to Basis";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AbasisMaintForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.TabControl)).EndInit();
            this.TabControl.ResumeLayout(false);
            this.ListPage.ResumeLayout(false);
            this.ListPage.PerformLayout();
            this.PropertiesPage.ResumeLayout(false);
            this.PropertiesPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdBasis)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// This constructor builds no controls and leaves oAbasis null. Only the book-type
        /// constructor prepares the form.
        /// </summary>
        public AbasisMaintForm()
        {
            
        }
        public AbasisMaintForm(string sBookType)
        {
            // Stored before loading so later handlers filter by the same book type used for
            // GetBasis.
            sType = sBookType;
            // Required to initialize variables
            oAbasis = (ALVERO.Briravel.Business.Abasis)RegisterPrimaryBizObj(new ALVERO.Briravel.Business.Abasis());
            InitializeComponent();
            // Loads the adjustments for the current asset and this book type. An empty result is
            // accepted.
            dsAbasis = oAbasis.GetBasis(ALVERO.Briravel.Business.appSettings.Assetid, sBookType);
            if (dsAbasis.Tables[0].Rows.Count == 0)
            {
            }
            
        }

        private void btnSave_Click(object sender, System.EventArgs e)
        {   
            // Only returns to the list tab; this handler writes nothing to the data itself.
            TabControl.SelectedTab = this.ListPage;  
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            TabControl.SelectedTab = this.ListPage;  
        }

        private void btnNew_Click_1(object sender, System.EventArgs e)
        {
            New_Abasis();
        }

        private void New_Abasis()
        {
            // Moves to the last row so the defaults below are written to it. This relies on the
            // new row being at the end of the table.
            BindingContext[oAbasis.GetCurrentDataSet(),"Abasis"].Position = oAbasis.GetCurrentDataSet().Tables["abasis"].Rows.Count - 1;
            
            // Asset and client ids come from appSettings, so the new row belongs to whatever asset
            // is current when New is clicked.
            oAbasis.DataRow["assetid"] = ALVERO.Briravel.Business.appSettings.Assetid;
            oAbasis.DataRow["booktype"] = sType;
            oAbasis.DataRow["basisdate"] = DateTime.Today;
            oAbasis.DataRow["basisamt"] = 0;
            oAbasis.DataRow["Client_Id"] = ALVERO.Briravel.Business.appSettings.ClientId;
            // Shows the properties page so the user edits the defaults just written.
            this.TabControl.SelectedTab = this.PropertiesPage;
        }

        /// <summary>
        /// Depends on oAbasis, so closing a form made with the parameterless constructor has
        /// nothing to query.
        /// </summary>
        private void AbasisMaintForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Runs on every close, including after a cancel. Callers read the total from
            // nTotalAdj.
            nTotalAdj = oAbasis.GetTotal(ALVERO.Briravel.Business.appSettings.Assetid,sType);
        }

        /// <summary>
        /// Text length seen on the previous change. The mask runs only when the text grows, so
        /// backspacing "12/" to "12" does not add the slash back.
        /// </summary>
        private int lastBasisDateLength;

        private void txtBasisDate_TextChanged(object sender, System.EventArgs e)
        {
            // Setting Text raises TextChanged again. The second pass returns the text unchanged,
            // which ends the cycle.
            if (txtBasisDate.Text.Length > lastBasisDateLength) txtBasisDate.Text = DateInputMask(txtBasisDate.Text);
            // Recorded after any replacement, so the next keystroke is compared with the masked
            // length.
            lastBasisDateLength = txtBasisDate.Text.Length;
            // Puts the caret back at the end after the text is replaced.
            txtBasisDate.SelectionStart = txtBasisDate.Text.Length;  
        }
        /// <summary>
        /// Adds a slash after the first two characters and after the fifth. For example, "12"
        /// becomes "12/" and "12/31" becomes "12/31/". Text that already has a slash in those
        /// positions is left alone.
        /// </summary>
        private string DateInputMask(string DateString)
        {
            int nLen;
            string sRes=DateString;

            nLen=DateString.Length;

            // For "1/", the character at index 1 is already a slash, so no slash is added.
            if (nLen==2)
                if (DateString.Substring(1,1) !="/")
                    sRes=DateString.Trim() + "/";

            // Uses & rather than &&, so both Substring calls run. With the length exactly 5,
            // indexes 3 and 4 are both in range.
            if (nLen==5)
                if (DateString.Substring(3,1) !="/" & DateString.Substring(4,1) !="/")                
                    sRes=DateString.Trim() + "/";

            return sRes;
        }
	}
}
