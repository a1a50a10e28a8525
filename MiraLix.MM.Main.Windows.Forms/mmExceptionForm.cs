/*
 * Shows an application error with its message and stack trace in read-only text boxes. The
 * two-string constructor fills both boxes and passes the heading through GetMessage. More and Less
 * swap visibility with each other, resize the window, and show or hide the stack-trace label and
 * box.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MiraLix.MM.Main.Windows.Forms
{
    public class mmExceptionForm : mmBusinessForm
    {
        #region Attributes & Properties
        protected System.Windows.Forms.Label shpException;
        protected mmLabel lblDescription;
        protected mmTextBox edtDescription;
        protected mmLabel lblException;
        protected mmPictureBox pctException;
        protected mmButton btnMore;
        protected mmTextBox edtStackTrace;
        protected mmButton btnLess;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected mmLabel lblStackTrace;
        protected mmButtonClose btnClose;
        protected System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        #endregion

        public mmExceptionForm()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public mmExceptionForm(string exception, string stackTrace)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // These assignments must stay after InitializeComponent, because the controls exist
            // only once it has run. The heading's designer text is replaced by whatever GetMessage
            // returns for the same string.
            lblException.Text = GetMessage("An Application Exception Occurred");
            edtDescription.Text = exception;
            edtStackTrace.Text = stackTrace;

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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(mmExceptionForm));
            this.shpException = new System.Windows.Forms.Label();
            this.lblException = new mmLabel();
            this.pctException = new mmPictureBox();
            this.lblDescription = new mmLabel();
            this.edtDescription = new mmTextBox();
            this.btnMore = new mmButton();
            this.edtStackTrace = new mmTextBox();
            this.lblStackTrace = new mmLabel();
            this.btnLess = new mmButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnClose = new mmButtonClose();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // shpException
            // 
            this.shpException.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.shpException.BackColor = System.Drawing.Color.White;
            this.shpException.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.shpException.Location = new System.Drawing.Point(-1, 0);
            this.shpException.Name = "shpException";
            this.shpException.Size = new System.Drawing.Size(522, 87);
            this.shpException.TabIndex = 0;
            // 
            // lblException
            // 
            this.lblException.AutoSize = false;
            this.lblException.BackColor = System.Drawing.Color.White;
            this.lblException.BindingSource = null;
            this.lblException.BindingSourceMember = null;
            this.lblException.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblException.Font = new System.Drawing.Font("Verdana", 15.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblException.Location = new System.Drawing.Point(14, 23);
            this.lblException.Name = "lblException";
            this.lblException.Size = new System.Drawing.Size(411, 55);
            this.lblException.TabIndex = 1;
            this.lblException.Text = "An Application Exception Occurred";
            this.lblException.ToolTipText = null;

            // 
            // pctException
            // 
            this.pctException.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pctException.BindingProperty = "Image";
            this.pctException.BindingSource = null;
            this.pctException.BindingSourceMember = null;
            this.pctException.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.pctException.Image = ((System.Drawing.Image)(resources.GetObject("pctException.Image")));
            this.pctException.Location = new System.Drawing.Point(431, 10);
            this.pctException.Name = "pctException";
            this.pctException.Size = new System.Drawing.Size(63, 64);
            this.pctException.TabIndex = 2;
            this.pctException.TabStop = false;
            this.pctException.ToolTipText = null;

            // 
            // lblDescription
            // 
            this.lblDescription.BindingSource = null;
            this.lblDescription.BindingSourceMember = null;
            this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDescription.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(28, 103);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(80, 18);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            this.lblDescription.ToolTipText = null;

            // 
            // edtDescription
            // 
            this.edtDescription.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.edtDescription.BindingSource = null;
            this.edtDescription.BindingSourceMember = null;
            this.edtDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.edtDescription.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.edtDescription.Format = null;
            this.edtDescription.FormatInfo = null;
            this.edtDescription.Location = new System.Drawing.Point(25, 125);
            this.edtDescription.Multiline = true;
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.NullText = "(null)";
            this.edtDescription.ReadOnly = true;
            this.edtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edtDescription.Size = new System.Drawing.Size(464, 88);
            this.edtDescription.TabIndex = 3;
            this.edtDescription.TabStop = false;
            this.edtDescription.ToolTipText = null;

            // 
            // btnMore
            // 
            this.btnMore.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnMore.BindingSource = null;
            this.btnMore.BindingSourceMember = null;
            this.btnMore.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnMore.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnMore.Location = new System.Drawing.Point(26, 234);
            this.btnMore.Name = "btnMore";
            this.btnMore.TabIndex = 7;
            this.btnMore.Text = "More >>";
            this.btnMore.ToolTipText = null;
            this.btnMore.Click += new System.EventHandler(this.btnMore_Click);

            // 
            // edtStackTrace
            // 
            this.edtStackTrace.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.edtStackTrace.BindingSource = null;
            this.edtStackTrace.BindingSourceMember = null;
            this.edtStackTrace.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.edtStackTrace.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.edtStackTrace.Format = null;
            this.edtStackTrace.FormatInfo = null;
            this.edtStackTrace.Location = new System.Drawing.Point(25, 259);
            this.edtStackTrace.Multiline = true;
            this.edtStackTrace.Name = "edtStackTrace";
            this.edtStackTrace.NullText = "(null)";
            this.edtStackTrace.ReadOnly = true;
            this.edtStackTrace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.edtStackTrace.Size = new System.Drawing.Size(464, 161);
            this.edtStackTrace.TabIndex = 5;
            this.edtStackTrace.ToolTipText = null;
            this.edtStackTrace.Visible = false;
            // 
            // lblStackTrace
            // 
            this.lblStackTrace.BindingSource = null;
            this.lblStackTrace.BindingSourceMember = null;
            this.lblStackTrace.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblStackTrace.Font = new System.Drawing.Font("Verdana", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblStackTrace.Location = new System.Drawing.Point(28, 234);
            this.lblStackTrace.Name = "lblStackTrace";
            this.lblStackTrace.Size = new System.Drawing.Size(83, 18);
            this.lblStackTrace.TabIndex = 4;
            this.lblStackTrace.Text = "Stack Trace:";
            this.lblStackTrace.ToolTipText = null;
            this.lblStackTrace.Visible = false;

            // 
            // btnLess
            // 
            this.btnLess.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.btnLess.BindingSource = null;
            this.btnLess.BindingSourceMember = null;
            this.btnLess.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnLess.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnLess.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnLess.Location = new System.Drawing.Point(27, 234);
            this.btnLess.Name = "btnLess";
            this.btnLess.TabIndex = 9;
            this.btnLess.Text = "<< Less";
            this.btnLess.ToolTipText = null;
            this.btnLess.Visible = false;
            this.btnLess.Click += new System.EventHandler(this.btnLess_Click);

            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
            this.groupBox1.Location = new System.Drawing.Point(25, 221);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(465, 5);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // btnClose
            // 
			this.btnClose.BindingProperty = "";
            this.btnClose.BindingSource = null;
            this.btnClose.BindingSourceMember = null;
            this.btnClose.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(120, 234);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "&Close";
            this.btnClose.ToolTipText = null;

            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // mmExceptionForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(523, 276);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.edtStackTrace);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblStackTrace);
            this.Controls.Add(this.lblException);
            this.Controls.Add(this.btnMore);
            this.Controls.Add(this.pctException);
            this.Controls.Add(this.shpException);
            this.Controls.Add(this.btnLess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MinimumSize = new System.Drawing.Size(529, 300);
            this.Name = "mmExceptionForm";
            this.Text = "Application Exception";
            this.ResumeLayout(false);

        }
		#endregion

        #region Event Handlers
        protected virtual void btnMore_Click(object sender, System.EventArgs e)
        {
            // 500 pixels of height leaves room for the stack-trace box, which starts at y 259 and
            // is 161 tall, so it ends at 420.
            this.Size = new Size(521, 500);
            btnMore.Visible = false;
            btnLess.Visible = true;
            // More and Less are anchored to the bottom and move when the form resizes, but Close
            // keeps its default anchor. Copying Top keeps Close on the same row as the visible
            // toggle.
            btnClose.Top = btnLess.Top;
            edtStackTrace.Visible = true;
            lblStackTrace.Visible = true;
        }

        protected virtual void btnLess_Click(object sender, System.EventArgs e)
        {
            // 300 is the height of the form's MinimumSize, so this collapses the form back to its
            // smallest size.
            this.Size = new Size(521, 300);
            btnLess.Visible = false;
            btnMore.Visible = true;
            btnClose.Top = btnMore.Top;
            edtStackTrace.Visible = false;
            lblStackTrace.Visible = false;
        }
        #endregion


    }
}
