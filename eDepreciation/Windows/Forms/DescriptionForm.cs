/*
 * Dialog for entering a line of text, which the caller reads from the public txtDescription after
 * an OK result. With no argument it accepts any text. When constructed with "year" it changes the
 * prompt, and btnOk_Click keeps the dialog open until the text parses as a year from 1950 to 2050.
 */
namespace ALVERO.Briravel.Windows.Forms
{
    using System.Windows.Forms;
    using ALVERO.Briravel;
    using ALVERO.Briravel.Business;
    using MiraLix.MM.Main.Windows.Forms;

    public class DescriptionForm : mmBusinessForm
    {
        private mmButton btnOk;
        private mmButton btnCancel;
        public mmTextBox txtDescription;
        private mmLabel lblPrompt;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Chooses the validation in btnOk_Click; only "default" and "year" are ever stored here.
        /// </summary>
        private string DescType = "default";

        public DescriptionForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This constructor is called when we want to overload the types of descriptions that this form captures
        /// </summary>
        /// <param name="sType"></param>
        public DescriptionForm(string sType)
        {
            InitializeComponent();
            // Only "year" is recognised; any other string, including null, keeps the default
            // prompt and skips validation.
            switch (sType)
            {
                case "year":
                    DescType = "year";
                    lblPrompt.Text = "Enter the year for the new calendar";
                    break;
            }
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
            this.txtDescription = new mmTextBox();
            this.lblPrompt = new mmLabel();
            this.btnOk = new mmButton();
            this.btnCancel = new mmButton();
            this.SuspendLayout();
            // 
            // txtDescription
            // 
            this.txtDescription.BindingSourceMember = null;
            this.txtDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDescription.Location = new System.Drawing.Point(16, 48);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(432, 20);
            this.txtDescription.TabIndex = 0;
            // 
            // lblPrompt
            // 
            this.lblPrompt.BindingSource = null;
            this.lblPrompt.BindingSourceMember = null;
            this.lblPrompt.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPrompt.Location = new System.Drawing.Point(16, 16);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.Size = new System.Drawing.Size(148, 13);
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Enter a name for the definition";
            // 
            // btnOk
            // 
            this.btnOk.BindingSource = null;
            this.btnOk.BindingSourceMember = null;
            this.btnOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.FlatStyle = FlatStyle.System;
            this.btnOk.Location = new System.Drawing.Point(128, 88);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(88, 24);
            this.btnOk.TabIndex = 33;
            this.btnOk.Text = "&OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BindingSource = null;
            this.btnCancel.BindingSourceMember = null;
            this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.System;
            this.btnCancel.Location = new System.Drawing.Point(248, 88);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 24);
            this.btnCancel.TabIndex = 32;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DescriptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(464, 126);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPrompt);
            this.Controls.Add(this.txtDescription);
            this.Name = "DescriptionForm";
            this.Text = "Create a new selection";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
          bool CloseForm = true;
          switch (DescType)
          {
              case "year":
                  short parsedYear;
                  // A failed parse yields 0 and is rejected, including text outside the short
                  // range such as "70000". For example, "1949" is rejected and "2050" accepted.
                  int NY = short.TryParse(txtDescription.Text, out parsedYear) ? parsedYear : 0;
                  if(NY<1950 || NY >2050)
                  {
                      CloseForm = false;
                  }
                  break;
          }
          if (CloseForm) {
              this.DialogResult = DialogResult.OK;
              this.Close();
          }
          else {
              // None keeps the dialog open so the user can correct the year; no message is shown.
              this.DialogResult = DialogResult.None;
          }
     }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
         this.DialogResult = DialogResult.Cancel;
         this.Close();
      }
    }
}
