/*
 * Shows a read-only window of runtime details: the program and user data paths, the executable's
 * last-write date, the selected database set, the connection string and product ID read from
 * eDepreciation.exe.config, and the local application data path. The constructor fills in every
 * value right after InitializeComponent creates the labels, so those two steps must stay in that
 * order. The OK button only closes the window.
 */
namespace ALVERO.Briravel.Business
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using MiraLix.MM.Main;
    using MiraLix.MM.Main.Windows.Forms;

    /// <include file='Doc/Public.xml' path='Comments/Client[@name="Name"]/Doc/Type[@name="Class"]/*' />
    public class DebugForm : mmBusinessForm
    {
        private mmButton cmdOk;
        /// <summary>
        /// Labels come in pairs: the plain name is the caption and the name ending in 2 holds the
        /// value. The constructor overwrites all six value labels, so their design-time texts never
        /// show on a constructed form.
        /// </summary>
        private mmLabel lblProgramPath;
        private mmLabel lblDataPath;
        private mmLabel lblUpdate;
        private mmLabel lblUpdate2;
        private mmLabel lblProductId2;
        private mmLabel lblProductId;
        private mmLabel lblProgramPath2;
        private mmLabel lblDataPath2;
        private mmLabel lblDefault2;
        private mmLabel lblDefault;
        private mmLabel lblConnect2;
        private mmLabel lblConnect;
        /// <summary>
        /// Has no caption partner and no design-time text; its width is set to zero here, and the
        /// constructor puts the local application data path into it.
        /// </summary>
        private mmLabel lblAppData;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <include file='Doc/Public.xml' path='Comments/Client[@name="Name"]/Doc/Type[@name="New"]/*' />
        public DebugForm()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
            // Stores the program path
            lblProgramPath2.Text = appSettings.ExePath;
            // Stores the data path
            lblDataPath2.Text = appSettings.UserDataPath;
            // Stores the time stamp of the last changed ( or created in this case) executable
            FileInfo fi = new FileInfo("eDepreciation.exe");
            // The relative name resolves against the process's current directory, not against
            // ExePath.
            lblUpdate2.Text = fi.LastWriteTime.ToShortDateString();
            // The next statement replaces appSettings.ConnectionString with the value from
            // eDepreciation.exe.config, so it does more than display it. For example, with
            // DatabaseSet "CustA" the key looked up is CustA\BriravelData\Connection in the
            // "databases" section.
            mmAppConfiguration config = new mmAppConfiguration();
            // Get the connection string from the config file
            appSettings.ConnectionString = config.GetKeyFromConfigSection(appSettings.DatabaseSet +
              "\\BriravelData\\Connection", "databases", "eDepreciation.exe.config");
            // Shows the value just read from the config file, not whatever appSettings held
            // before.
            lblConnect2.Text = appSettings.ConnectionString;
            // Get the default Database
            lblDefault2.Text = appSettings.DatabaseSet;
            // Get the Product Id
            lblProductId2.Text = config.GetKeyFromConfigSection("ProductID","appSettings",
              "eDepreciation.exe.config");
            // Get the Local Application User Settings path
            lblAppData.Text = appSettings.LocalAppDataPath;
        }

        /// <summary>
        /// Attached to cmdOk.Click in InitializeComponent; it sets no DialogResult before closing.
        /// </summary>
        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // True when called through Dispose(); only then are the designer components released.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            // Runs whether or not disposing is true, so the base form always gets its cleanup.
            base.Dispose( disposing );
        }

        /// <summary>
        /// Every control field stays null until this runs, so the constructor must call it before
        /// setting any label text.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdOk = new mmButton();
            this.lblProgramPath = new mmLabel();
            this.lblDataPath = new mmLabel();
            this.lblUpdate = new mmLabel();
            this.lblUpdate2 = new mmLabel();
            this.lblProductId2 = new mmLabel();
            this.lblProductId = new mmLabel();
            this.lblProgramPath2 = new mmLabel();
            this.lblDataPath2 = new mmLabel();
            this.lblDefault2 = new mmLabel();
            this.lblDefault = new mmLabel();
            this.lblConnect2 = new mmLabel();
            this.lblConnect = new mmLabel();
            this.lblAppData = new mmLabel();
            this.SuspendLayout();
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(298, 303);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 23);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lblProgramPath
            // 
            this.lblProgramPath.BindingSource = null;
            this.lblProgramPath.BindingSourceMember = null;
            this.lblProgramPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProgramPath.Location = new System.Drawing.Point(20, 25);
            this.lblProgramPath.Name = "lblProgramPath";
            this.lblProgramPath.Size = new System.Drawing.Size(71, 13);
            this.lblProgramPath.TabIndex = 3;
            this.lblProgramPath.Text = "Program Path";
            // 
            // lblDataPath
            // 
            this.lblDataPath.BindingSource = null;
            this.lblDataPath.BindingSourceMember = null;
            this.lblDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDataPath.Location = new System.Drawing.Point(20, 65);
            this.lblDataPath.Name = "lblDataPath";
            this.lblDataPath.Size = new System.Drawing.Size(80, 13);
            this.lblDataPath.TabIndex = 5;
            this.lblDataPath.Text = "User Data Path";
            // 
            // lblUpdate
            // 
            this.lblUpdate.BindingSource = null;
            this.lblUpdate.BindingSourceMember = null;
            this.lblUpdate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblUpdate.Location = new System.Drawing.Point(20, 105);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(68, 13);
            this.lblUpdate.TabIndex = 13;
            this.lblUpdate.Text = "Last Update:";
            // 
            // lblUpdate2
            // 
            this.lblUpdate2.BindingSource = null;
            this.lblUpdate2.BindingSourceMember = null;
            this.lblUpdate2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblUpdate2.Location = new System.Drawing.Point(120, 105);
            this.lblUpdate2.Name = "lblUpdate2";
            this.lblUpdate2.Size = new System.Drawing.Size(65, 13);
            this.lblUpdate2.TabIndex = 12;
            this.lblUpdate2.Text = "01/01/2007";
            // 
            // lblProductId2
            // 
            this.lblProductId2.BindingSource = null;
            this.lblProductId2.BindingSourceMember = null;
            this.lblProductId2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProductId2.Location = new System.Drawing.Point(120, 145);
            this.lblProductId2.Name = "lblProductId2";
            this.lblProductId2.Size = new System.Drawing.Size(73, 13);
            this.lblProductId2.TabIndex = 11;
            this.lblProductId2.Text = "123-4567-890";
            // 
            // lblProductId
            // 
            this.lblProductId.BindingSource = null;
            this.lblProductId.BindingSourceMember = null;
            this.lblProductId.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProductId.Location = new System.Drawing.Point(20, 145);
            this.lblProductId.Name = "lblProductId";
            this.lblProductId.Size = new System.Drawing.Size(61, 13);
            this.lblProductId.TabIndex = 10;
            this.lblProductId.Text = "Product ID:";
            // 
            // lblProgramPath2
            // 
            this.lblProgramPath2.BindingSource = null;
            this.lblProgramPath2.BindingSourceMember = null;
            this.lblProgramPath2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblProgramPath2.Location = new System.Drawing.Point(120, 25);
            this.lblProgramPath2.Name = "lblProgramPath2";
            this.lblProgramPath2.Size = new System.Drawing.Size(82, 13);
            this.lblProgramPath2.TabIndex = 14;
            this.lblProgramPath2.Text = "C:\\ProgramFiles";
            // 
            // lblDataPath2
            // 
            this.lblDataPath2.BindingSource = null;
            this.lblDataPath2.BindingSourceMember = null;
            this.lblDataPath2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDataPath2.Location = new System.Drawing.Point(120, 65);
            this.lblDataPath2.Name = "lblDataPath2";
            this.lblDataPath2.Size = new System.Drawing.Size(84, 13);
            this.lblDataPath2.TabIndex = 15;
            this.lblDataPath2.Text = "C:\\ProgramData";
            // 
            // lblDefault2
            // 
            this.lblDefault2.BindingSource = null;
            this.lblDefault2.BindingSourceMember = null;
            this.lblDefault2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDefault2.Location = new System.Drawing.Point(120, 185);
            this.lblDefault2.Name = "lblDefault2";
            this.lblDefault2.Size = new System.Drawing.Size(35, 13);
            this.lblDefault2.TabIndex = 17;
            this.lblDefault2.Text = "CustA";
            // 
            // lblDefault
            // 
            this.lblDefault.BindingSource = null;
            this.lblDefault.BindingSourceMember = null;
            this.lblDefault.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDefault.Location = new System.Drawing.Point(20, 185);
            this.lblDefault.Name = "lblDefault";
            this.lblDefault.Size = new System.Drawing.Size(90, 13);
            this.lblDefault.TabIndex = 16;
            this.lblDefault.Text = "Default Database";
            // 
            // lblConnect2
            // 
            this.lblConnect2.BindingSource = null;
            this.lblConnect2.BindingSourceMember = null;
            this.lblConnect2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConnect2.Location = new System.Drawing.Point(120, 225);
            this.lblConnect2.Name = "lblConnect2";
            this.lblConnect2.Size = new System.Drawing.Size(402, 13);
            this.lblConnect2.TabIndex = 19;
            this.lblConnect2.Text = "server=dbhost.example\\SQLEXPRESS;uid=sa;pwd=<password>;database=briravel5x;";
            // 
            // lblConnect
            // 
            this.lblConnect.BindingSource = null;
            this.lblConnect.BindingSourceMember = null;
            this.lblConnect.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConnect.Location = new System.Drawing.Point(20, 225);
            this.lblConnect.Name = "lblConnect";
            this.lblConnect.Size = new System.Drawing.Size(91, 13);
            this.lblConnect.TabIndex = 18;
            this.lblConnect.Text = "Connection String";
            // 
            // lblAppData
            // 
            this.lblAppData.BindingSource = null;
            this.lblAppData.BindingSourceMember = null;
            this.lblAppData.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblAppData.Location = new System.Drawing.Point(21, 263);
            this.lblAppData.Name = "lblAppData";
            this.lblAppData.Size = new System.Drawing.Size(0, 13);
            this.lblAppData.TabIndex = 20;
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 340);
            this.Controls.Add(this.lblAppData);
            this.Controls.Add(this.lblConnect2);
            this.Controls.Add(this.lblConnect);
            this.Controls.Add(this.lblDefault2);
            this.Controls.Add(this.lblDefault);
            this.Controls.Add(this.lblDataPath2);
            this.Controls.Add(this.lblProgramPath2);
            this.Controls.Add(this.lblUpdate);
            this.Controls.Add(this.lblUpdate2);
            this.Controls.Add(this.lblProductId2);
            this.Controls.Add(this.lblProductId);
            this.Controls.Add(this.lblDataPath);
            this.Controls.Add(this.lblProgramPath);
            this.Controls.Add(this.cmdOk);
            this.Name = "DebugForm";
            this.Text = "Debug Form";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
