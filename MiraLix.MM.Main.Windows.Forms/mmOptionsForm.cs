/*
 * Options dialog with a tree of option nodes on the left, a database-set control below it, and OK,
 * Cancel and Help along the bottom. Tree selection is routed to tvwOptions_BeforeSelect and
 * tvwOptions_AfterSelect.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Globalization;
using MiraLix.MM.Main.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
	public partial class mmOptionsForm : 
		MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{
		/// <summary>
		/// Defines the visible option controls
		/// </summary>
		protected mmTreeView tvwOptions;

		/// <summary>
		/// Only 3 pixels tall, so it draws as a rule above the buttons.
		/// </summary>
		protected mmGroupBox grpBottom;
		protected System.Windows.Forms.ImageList imageList;
		/// <summary>
		/// OK is the AcceptButton but has no DialogResult, so pressing Enter clicks it without
		/// closing the form.
		/// </summary>
		protected MiraLix.MM.Main.Windows.Forms.mmButton btnOK;
		/// <summary>
		/// Carries DialogResult.Cancel and is the form's CancelButton, so a click or Escape closes
		/// the dialog with Cancel.
		/// </summary>
		protected MiraLix.MM.Main.Windows.Forms.mmButton btnCancel;
		protected MiraLix.MM.Main.Windows.Forms.mmButton btnHelp;
		/// <summary>
		/// The database set to work on.
		/// </summary>
		protected mmDatabaseSetControl DataControl;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The image list holds two folder bitmaps and an arrow icon. Nodes default to index 0 both
		/// selected and unselected.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mmOptionsForm));
			this.tvwOptions = new mmTreeView();
			this.grpBottom = new mmGroupBox();
			this.btnOK = new mmButton();
			this.btnCancel = new mmButton();
			this.btnHelp = new mmButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// tvwOptions
			// 
			this.tvwOptions.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.tvwOptions.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.tvwOptions.ImageIndex = 0;
			this.tvwOptions.ImageList = this.imageList;
			this.tvwOptions.Location = new System.Drawing.Point(6, 8);
			this.tvwOptions.Name = "tvwOptions";
			this.tvwOptions.SelectedImageIndex = 0;
			this.tvwOptions.ShowLines = false;
			this.tvwOptions.ShowPlusMinus = false;
			this.tvwOptions.ShowRootLines = false;
			this.tvwOptions.Size = new System.Drawing.Size(159, 294);
			this.tvwOptions.TabIndex = 0;
			this.tvwOptions.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwOptions_AfterSelect);
			this.tvwOptions.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvwOptions_BeforeSelect);
			// 
			// grpBottom
			// 
			this.grpBottom.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.grpBottom.BindingSource = null;
			this.grpBottom.BindingSourceMember = null;
			this.grpBottom.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.grpBottom.Location = new System.Drawing.Point(181, 294);
			this.grpBottom.Name = "grpBottom";
			this.grpBottom.Size = new System.Drawing.Size(397, 3);
			this.grpBottom.TabIndex = 1;
			this.grpBottom.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.BindingSource = null;
			this.btnOK.BindingSourceMember = null;
			this.btnOK.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(343, 313);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.BindingSource = null;
			this.btnCancel.BindingSourceMember = null;
			this.btnCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCancel.Location = new System.Drawing.Point(423, 313);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// btnHelp
			// 
			this.btnHelp.BindingSource = null;
			this.btnHelp.BindingSourceMember = null;
			this.btnHelp.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnHelp.Location = new System.Drawing.Point(503, 313);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "Help";
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.Images.SetKeyName(0, "foldercl.bmp");
			this.imageList.Images.SetKeyName(1, "folderop.bmp");
			this.imageList.Images.SetKeyName(2, "ARW02RT.ICO");
			// 
			// mmOptionsForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(589, 351);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.grpBottom);
			this.Controls.Add(this.tvwOptions);
			this.DataControl = new mmDatabaseSetControl();
			this.DataControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.DataControl.Location = new System.Drawing.Point(6, 258);
			this.DataControl.Size = new System.Drawing.Size(159, 44);
			this.Controls.Add(this.DataControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "mmOptionsForm";
			this.Text = "mmOptionsForm";
			this.ResumeLayout(false);

		}

		#region Constructors

		public mmOptionsForm() : base()
		{
			// Builds every control, including DataControl, which InitializeComponent creates
			// itself.
			InitializeComponent();
		}

		#endregion
	}
}
