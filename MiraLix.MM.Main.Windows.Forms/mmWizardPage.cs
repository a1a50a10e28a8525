/*
 * Provides a base wizard page: a white header band with an image, a title and a description above
 * a free content area. The containing wizard form is reached through WizardForm, and
 * WizardFormResetHandler is a hook that does nothing here.
 */
namespace MiraLix.MM.Main.Windows.Forms
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

   using MiraLix.MM.Main;

	public class mmWizardPage 
		:
		System.Windows.Forms.UserControl
	{
      /// <summary>
      /// Public field giving the page access to its owning wizard form; nothing in this class
      /// assigns it.
      /// </summary>
      public mmWizardForm WizardForm;

		protected mmPictureBox pctImage;
		protected mmLabel lblTitle;
		protected mmLabel lblDescription;
      /// <summary>
      /// A white label anchored top, left and right, so the header band stretches with the page
      /// width. It is added to Controls last, which puts it behind the image and the two labels in
      /// z-order.
      /// </summary>
      protected mmLabel shpHeader;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// c'tor
      /// </summary>
		public mmWizardPage()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
         // The designer container is disposed only on an explicit Dispose and not during
         // finalization.
         if ( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
      private void InitializeComponent()
      {
         this.shpHeader = new mmLabel();
         this.pctImage = new mmPictureBox();
         this.lblTitle = new mmLabel();
         this.lblDescription = new mmLabel();
         this.SuspendLayout();
         // 
         // shpHeader
         // 
         this.shpHeader.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
         this.shpHeader.AutoSize = false;
         this.shpHeader.BackColor = System.Drawing.Color.White;
         this.shpHeader.BindingSource = null;
         this.shpHeader.BindingSourceMember = null;
         this.shpHeader.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.shpHeader.Location = new System.Drawing.Point(0, 0);
         this.shpHeader.Name = "shpHeader";
         this.shpHeader.Size = new System.Drawing.Size(575, 77);
         this.shpHeader.TabIndex = 0;
         // 
         // pctImage
         // 
         this.pctImage.BindingSource = null;
         this.pctImage.BindingSourceMember = null;
         this.pctImage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.pctImage.Location = new System.Drawing.Point(10, 10);
         this.pctImage.Name = "pctImage";
         this.pctImage.Size = new System.Drawing.Size(50, 50);
         this.pctImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
         this.pctImage.TabIndex = 1;
         this.pctImage.TabStop = false;
         // 
         // lblTitle
         // 
         this.lblTitle.BackColor = System.Drawing.Color.White;
         this.lblTitle.BindingSource = null;
         this.lblTitle.BindingSourceMember = null;
         this.lblTitle.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold 
            | System.Drawing.FontStyle.Bold))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.lblTitle.Location = new System.Drawing.Point(86, 17);
         this.lblTitle.Name = "lblTitle";
         this.lblTitle.Size = new System.Drawing.Size(68, 18);
         this.lblTitle.TabIndex = 2;
         this.lblTitle.Text = "Page Title";
         // 
         // lblDescription
         // 
         this.lblDescription.AutoSize = false;
         this.lblDescription.BackColor = System.Drawing.Color.White;
         this.lblDescription.BindingSource = null;
         this.lblDescription.BindingSourceMember = null;
         this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
         this.lblDescription.Location = new System.Drawing.Point(103, 41);
         this.lblDescription.Name = "lblDescription";
         this.lblDescription.Size = new System.Drawing.Size(450, 26);
         this.lblDescription.TabIndex = 3;
         this.lblDescription.Text = "Page Description";
         // 
         // mmWizardPage
         // 
         this.Controls.Add(this.lblDescription);
         this.Controls.Add(this.lblTitle);
         this.Controls.Add(this.pctImage);
         this.Controls.Add(this.shpHeader);
         this.Name = "mmWizardPage";
         this.Size = new System.Drawing.Size(575, 440);
         this.ResumeLayout(false);

      }

      #endregion

      #region ImmForm related methods

      /// <summary>
      /// Use to reset the search criteria when ever a new page is about to be show
      /// </summary>
      /// <param name="page"></param>
      /// <param name="e"></param>
      public virtual void WizardFormResetHandler(mmWizardPage page, mmWizardFormResetEventArgs e)
      {
      }

      #endregion
   }
}
