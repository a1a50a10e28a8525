using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace MiraLix.MM.Main.Windows.Forms
{
    /// <summary>
    /// Summary for mmOpenFileDialog: A control containing a textbox and an open file button.
    /// </summary>
    public class mmOpenFileDialog : UserControl
    {

        #region fields
        /// <summary>
        /// Starts at 10 to match DefaultValue(10). The designer layout below does not use this
        /// field; only the ButtonTextBoxMargin setter moves the button by it.
        /// </summary>
        private int _buttonTextBoxMargin = 10;
        /// <summary>
        /// Every dialog property on this control reads and writes this instance. It must exist
        /// before InitializeComponent or before any property is assigned.
        /// </summary>
        protected OpenFileDialog OFDialog;
        private System.ComponentModel.Container components = null;
        private mmButton btnOpenFile;
        private mmTextBox txtFileName;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets a value indicating whether the dialog box automaticallyadds an extension to a file name if the user omits the extension 
        /// </summary>
        /// <remarks>True if the dialog box adds an extension; otherwise, false.The default value is true.</remarks>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box automaticallyadds an extension to a file name if the user omits the extension"),
        System.ComponentModel.DefaultValue(true)]
        public bool AddExtension
        {
            get
            {
                return OFDialog.AddExtension;
            }
            set
            {
                OFDialog.AddExtension = value;
            }
        }

        /// <summary>
        /// Sets the gap between the textbox's right edge and the button, then resizes the whole
        /// control to fit both.
        /// </summary>
        [Category("Appearance"),
        Description("Margin between the textbox and the buttons"),
        DefaultValue(10)]
        public virtual int ButtonTextBoxMargin
        {
            get
            {
                return _buttonTextBoxMargin;
            }
            set
            {
                // Negative margins are clamped to 0, so the button can never overlap the textbox.
                if (value < 0) value = 0;
                _buttonTextBoxMargin = value;

                // store the original anchors
                AnchorStyles btnAnchor = btnOpenFile.Anchor;
                // The original anchors are saved here so they can be put back once the layout
                // change is done.
                AnchorStyles txtAnchor = txtFileName.Anchor;
                // temporarily change the anchors
                btnOpenFile.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // With Top|Left anchors, changing this.Width below does not stretch the textbox or
                // slide the Right-anchored button. Otherwise that anchor movement would undo the
                // positions computed here.
                txtFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // set the size and position
                btnOpenFile.Left = txtFileName.Left + txtFileName.Width + value;
                // The width formula assumes the textbox sits at Left 0. For example, textbox 393
                // wide, margin 10 and button 23 give button Left 403 and control width 426.
                this.Width = txtFileName.Width + value + btnOpenFile.Width;
                // restore the anchors
                btnOpenFile.Anchor = btnAnchor;
                // Restoring the anchors means later resizes again stretch the textbox and keep the
                // button on the right edge.
                txtFileName.Anchor = txtAnchor;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog box displays 
        /// a warning if the user specifies a file name that does not exist.
        /// </summary>
        /// <remarks>True if the dialog box displays a warning when the user specifies a file name that does not 
        /// exist; otherwise, false. The default value is true.</remarks>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box displays  " + 
                                    "a warning if the user specifies a file name that does not exist."),
        System.ComponentModel.DefaultValue(true)]
        public bool CheckFileExists
        {
            get
            {
                return OFDialog.CheckFileExists;
            }
            set
            {
                OFDialog.CheckFileExists = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog box displays 
        /// a warning if the user specifies a file name that does not exist.
        /// </summary>
        /// <remarks>True if the dialog box displays a warning when the user specifies a file name that does not 
        /// exist; otherwise, false. The default value is true.</remarks>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box displays  " +
                                    "a warning if the user specifies a file name that does not exist."),
        System.ComponentModel.DefaultValue(true)]
        public bool CheckPathExists
        {
            get
            {
                return OFDialog.CheckPathExists;
            }
            set
            {
                OFDialog.CheckPathExists = value;
            }
        }

        /// <summary>
        /// Gets or sets the default file name extension.
        /// </summary>
        /// <remarks>The default file name extension.The returned string does not include the period. 
        /// The default value is an empty string ("").</remarks>
        [Category("Behavior"),
        Description("Gets or sets the default file name extension."),
        System.ComponentModel.DefaultValue("")]
        public string DefaultExt
        {
            get
            {
                return OFDialog.DefaultExt;
            }
            set
            {
                OFDialog.DefaultExt = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the dialog box returns 
        /// the location of the file referenced by the shortcut or whether 
        /// it returns the location of the shortcut (.lnk).
        /// </summary>
        /// <remarks>true if the dialog box returns the location of the file referenced by a shortcut; false if the 
        /// dialog box returns the locations of shortcuts (.lnk).The default value is true.</remarks>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box returns  " +
                                    "the location of the file referenced by the shortcut or whether  " + 
                                    "it returns the location of the shortcut (.lnk)."),
        System.ComponentModel.DefaultValue(true)]
        public bool DereferenceLinks
        {
            get
            {
                return OFDialog.DereferenceLinks;
            }
            set
            {
                OFDialog.DereferenceLinks = value;
            }
        }

        /// <summary>
        /// Gets or sets a string containing the file name selected in the file dialog box.
        /// </summary>
        /// <remarks>The file name selected in the file dialog box. The default value is an empty 
        /// string ("").</remarks>
        [Category("Behavior"),
        Description("Gets or sets a string containing the file name selected in the file dialog box."),
        System.ComponentModel.DefaultValue("")]
        public string FileName
        {
            get
            {
                return OFDialog.FileName;
            }
            set
            {
                OFDialog.FileName = value;
            }
        }

        /// <summary>
        /// mmOpenFileDialog property Filter
        /// </summary>
        [Category("Behavior"),
        Description("Gets or sets the current file name filter string, which determines  " +
                                    "the choices that appear in the 'Save as file type' or 'Files of type' " + 
                                    " box in the dialog box."),
        System.ComponentModel.DefaultValue("")]
        public string Filter
        {
            get
            {
                return OFDialog.Filter;
            }
            set
            {
                OFDialog.Filter = value;
            }
        }

        /// <summary>
        /// mmOpenFileDialog property FilterIndex
        /// </summary>
        [Category("Behavior"),
        Description("Gets or sets the index of the filter currently selected in the file dialog box."),
        System.ComponentModel.DefaultValue(1)]
        public int FilterIndex
        {
            get
            {
                return OFDialog.FilterIndex;
            }
            set
            {
                OFDialog.FilterIndex = value;
            }
        }

        /// <summary>
        /// mmOpenFileDialog property InitialDirectory
        /// </summary>
        [Category("Behavior"),
        Description("Gets or sets the initial directory displayed by the file dialog box."),
        System.ComponentModel.DefaultValue("")]
        public string InitialDirectory
        {
            get
            {
                return OFDialog.InitialDirectory;
            }
            set
            {
                OFDialog.InitialDirectory = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the read-only check box is selected.
        /// </summary>
        /// <remarks>True if the check box is selected; otherwise, false. The default value 
        /// is false.</remarks>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the read-only check box is selected."),
        System.ComponentModel.DefaultValue(false)]
        public bool ReadOnlyChecked
        {
            get
            {
                return OFDialog.ReadOnlyChecked;
            }
            set
            {
                OFDialog.ReadOnlyChecked = value;
            }
        }

        /// <summary>
        /// mmOpenFileDialog property RestoreDirectory
        /// </summary>
        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box restores the current directory before closing."),
        System.ComponentModel.DefaultValue(false)]
        public bool RestoreDirectory
        {
            get
            {
                return OFDialog.RestoreDirectory;
            }
            set
            {
                OFDialog.RestoreDirectory = value;
            }
        }

        [Category("Appearance"),
        Description("Gets or sets a value indicating whether the Help button is displayed in the file dialog."),
        DefaultValue(false)]
        public bool ShowHelp
        {
            get
            {
                return OFDialog.ShowHelp;
            }
            set
            {
                OFDialog.ShowHelp = value;
            }
        }

        [Category("Behavior"),
        Description("Gets or sets a value indicating whether the dialog box accepts only valid Win32 file names."),
        DefaultValue(true)]
        public bool ValidateNames
        {
            get
            {
                return OFDialog.ValidateNames;
            }
            set
            {
                OFDialog.ValidateNames = value;
            }
        }

        [Category("Appearance"),
        Description("Gets or sets a value indicating whether the dialog box contains a read-only check box."),
        DefaultValue(false)]
        public bool ShowReadOnly
        {
            get
            {
                return OFDialog.ShowReadOnly;
            }
            set
            {
                OFDialog.ShowReadOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the file dialog box title.
        /// </summary>
        /// <remarks>The file dialog box title. The default value is an empty string ("").</remarks>
        [Category("Appearance"),
        Description("Gets or sets the file dialog box title."),
        DefaultValue("")]
        public string Title
        {
            get
            {
                return OFDialog.Title;
            }
            set
            {
                OFDialog.Title = value;
            }
        }

        /// <summary>
        /// Gets/sets the textbox
        /// </summary>
        public mmTextBox TxtFileName
        {
            get
            {
                return txtFileName;
            }
            set
            {
                txtFileName = value;
            }
        }
        #endregion

        #region public constructors, destructors
        /// <summary>
        /// The dialog is created before InitializeComponent so that property values applied during
        /// initialisation have a target to forward to.
        /// </summary>
        public mmOpenFileDialog()
        {
            // Required for Windows Form Designer support
            OFDialog = new OpenFileDialog();
            InitializeComponent();
        }
        #endregion

        #region member functions

        /// <summary>
        /// Clean up any resources being used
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOpenFile = new mmButton();
            this.txtFileName = new mmTextBox();
            this.SuspendLayout();
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Anchor = ((AnchorStyles.Top | AnchorStyles.Right));
            this.btnOpenFile.BindingSource = null;
            this.btnOpenFile.BindingSourceMember = null;
            this.btnOpenFile.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnOpenFile.FlatStyle = FlatStyle.System;
            this.btnOpenFile.Location = new System.Drawing.Point(409, 0);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(23, 23);
            this.btnOpenFile.TabIndex = 0;
            this.btnOpenFile.Text = "...";
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right));
            this.txtFileName.BindingSourceMember = null;
            this.txtFileName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtFileName.Location = new System.Drawing.Point(0, 1);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(393, 20);
            this.txtFileName.TabIndex = 1;
            // 
            // mmOpenFileDialog
            // 
            this.Controls.Add(txtFileName);
            this.Controls.Add(btnOpenFile);
            this.Name = "mmOpenFileDialog";
            this.Size = new System.Drawing.Size(432, 25);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Opens the dialog and copies the chosen path into the textbox.
        /// </summary>
        protected void btnOpenFile_Click(object sender, EventArgs e)
        {
            // update the initial folder based on the text of the textbox
            if (mmString.Empty(InitialDirectory) && !mmString.Empty(txtFileName.Text))
            {
                // Seeding happens only while mmString.Empty reports InitialDirectory empty and the
                // textbox has text. This assigns InitialDirectory, so later clicks no longer
                // re-seed from edits to the textbox.
                OFDialog.InitialDirectory = mmString.JustPath(txtFileName.Text);
                OFDialog.FileName = mmString.JustFileName(txtFileName.Text);
            }
            // if the user cancels, don't update the textbox
            if (OFDialog.ShowDialog() != DialogResult.Cancel)
            {
                // Any result other than Cancel copies the name back. The FileName property also
                // reads the dialog, so it matches the textbox after a pick.
                txtFileName.Text = OFDialog.FileName;
            }
        }

        #endregion
    }
}
