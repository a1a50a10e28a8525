/*
 * A dialog that edits one database connection setting, made of a name, a compact or server type,
 * and a connection string, and writes it to the program's config file through appCon. The
 * three-argument constructor fills the controls and splits the string into the Server, Database,
 * Trusted Connection, User Id and Password boxes. Test Connection joins those boxes back into a
 * string, puts it in the connection string box and tries to open it. OK copies the name, type and
 * string into public fields and appCon, saves them, sets ReturnValue and closes. Cancel only sets
 * ReturnValue and closes, so the caller reads ReturnValue and the s fields after the form shuts.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using MiraLix.MM.Main.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;

namespace ALVERO.Briravel
{
    /// <summary>
    /// Summary description for ConnectionForm.
    /// </summary>
    public class ConnectionForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
    {
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel cmdCancel;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdOk;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblConnectionName;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtConnectionName;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblConnectionType;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtConnectionString;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblConnectionString;
        private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnCE;
        private MiraLix.MM.Main.Windows.Forms.mmRadioButton rbtnServer;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdTest;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtServer;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblServer;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtUser;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblUser;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtPassword;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblPassword;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDatabase;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblDatabase;
        private MiraLix.MM.Main.Windows.Forms.mmButtonCancel btnServers;
        private MiraLix.MM.Main.Windows.Forms.mmListBox lstServers;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExePath2;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblExePath1;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtTrusted;
        private MiraLix.MM.Main.Windows.Forms.mmLabel lblTrusted;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Holds the name, type and string that cmdOk_Click copies in just before it calls
        /// WriteKeysToConfig.
        /// </summary>
        public ALVERO.Briravel.Main.AppConfigDatabase appCon = new ALVERO.Briravel.Main.AppConfigDatabase();
        /// <summary>
        /// Only the OK and Cancel handlers here set this, to "OK" or "Cancel".
        /// </summary>
        public string ReturnValue;
        /// <summary>
        /// This and the next two fields are filled only by cmdOk_Click, for the caller to read
        /// after the form closes.
        /// </summary>
        public string sDatabase;
        public string sConnectionType;
        public string sConnectionString;
        /// <summary>
        /// cmdTest_Click puts a new connection here on each test.
        /// </summary>
        public SqlConnection conn;

        public ConnectionForm()
        {
        }

        /// <summary>
        /// Repopulate the connection string via passed in parts
        /// </summary>
        /// <param name="tDb"></param>
        /// <param name="tType"></param>
        /// <param name="tString"></param>
        public ConnectionForm(string tDb, string tType, string tString)
        {
            // This must come first, because the lines below write into controls that it creates.
            InitializeComponent();

            this.txtConnectionName.Text = tDb;
            // This type name must match the one cmdOk_Click writes for the compact choice. The
            // test is disabled here because it only opens a SqlConnection.
            if (tType == "mmDataAccessSqlCe")
            {
                this.rbtnCE.Checked = true;
                this.cmdTest.Enabled = false;
            }
            else
                this.rbtnServer.Checked = true;

            // The part boxes are cleared before parsing, so any part the string does not contain
            // is shown as empty.
            this.txtConnectionString.Text = tString;
            txtServer.Text = "";
            txtUser.Text = "";
            txtPassword.Text = "";
            txtDatabase.Text = "";
            txtTrusted.Text = "";
            
            string sTemp;
            string sHolder;
            // The string is split on ";" and each segment is routed by its first three letters,
            // ignoring case, so "server=A;uid=b;" fills Server "A" and User Id "B". Values are
            // upper-cased as they are shown.
            int Pos = tString.IndexOf(";");
            // The loop ends once one character or less remains, so a trailing ";" adds no empty
            // segment.
            while (tString.Length > 1)
            {
                // A segment that starts with ";" gives Pos 0, and then the whole remainder is
                // taken as one segment.
                if (Pos > 0)
                    sTemp = tString.Substring(0, Pos).ToUpper();
                else
                    sTemp = tString.ToUpper();

                // The key is read from the start of the remaining string, which is also where
                // sTemp starts. For "database=Db1;more", sHolder is "DAT" and sTemp is
                // "DATABASE=DB1", so the box shows "DB1".
                sHolder = tString.Substring(0, 3).ToUpper();
                // Any key not listed below, such as "Initial Catalog", fills no box. A key written
                // with spaces, such as "Server = A", keeps its whole text, because Replace only
                // removes the exact "KEY=" form.
                switch (sHolder)
                {
                    case "SER":
                    {
                        this.txtServer.Text = sTemp.Replace("SERVER=", "");
                        break;
                    }
                    case "UID":
                        this.txtUser.Text = sTemp.Replace("UID=", "");
                        break;
                    case "PWD":
                        this.txtPassword.Text = sTemp.Replace("PWD=", "");
                        break;
                    case "DAT":
                        this.txtDatabase.Text = sTemp.Replace("DATABASE=", "");
                        break;
                    case "TRU":
                        this.txtTrusted.Text = sTemp.Replace("TRUSTED_CONNECTION=", "");
                        break;
                }
                // When no ";" is left, the remainder was the last segment and the loop ends.
                if (Pos > 0)
                {
                    // For "uid=b;pwd=c", Pos is 5, so the rest becomes "pwd=c" and the next
                    // IndexOf returns -1.
                    tString = tString.Substring(Pos + 1);
                    Pos = tString.IndexOf(";");
                }
                else
                    tString = "";
            }
            // Double-clicking this label opens the config file from this folder, so it must hold
            // the program's path.
            lblExePath2.Text = appSettings.ExePath;
        }

        /// <summary>
        /// Disposes the designer container, if there is one, before the base form is disposed.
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmdCancel = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.cmdOk = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.lblConnectionName = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtConnectionName = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblConnectionType = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtConnectionString = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblConnectionString = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.rbtnCE = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.rbtnServer = new MiraLix.MM.Main.Windows.Forms.mmRadioButton();
            this.cmdTest = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.txtServer = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblServer = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtUser = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblUser = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtPassword = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblPassword = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtDatabase = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblDatabase = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.btnServers = new MiraLix.MM.Main.Windows.Forms.mmButtonCancel();
            this.lstServers = new MiraLix.MM.Main.Windows.Forms.mmListBox();
            this.lblExePath2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.lblExePath1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.txtTrusted = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.lblTrusted = new MiraLix.MM.Main.Windows.Forms.mmLabel();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.BindingProperty = "";
            this.cmdCancel.BindingSource = null;
            this.cmdCancel.BindingSourceMember = null;
            this.cmdCancel.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdCancel.Location = new System.Drawing.Point(331, 362);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 22);
            this.cmdCancel.TabIndex = 13;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOk
            // 
            this.cmdOk.BindingSource = null;
            this.cmdOk.BindingSourceMember = null;
            this.cmdOk.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdOk.Location = new System.Drawing.Point(237, 362);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(75, 22);
            this.cmdOk.TabIndex = 12;
            this.cmdOk.Text = "&OK";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // lblConnectionName
            // 
            this.lblConnectionName.BindingSource = null;
            this.lblConnectionName.BindingSourceMember = null;
            this.lblConnectionName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConnectionName.Location = new System.Drawing.Point(21, 36);
            this.lblConnectionName.Name = "lblConnectionName";
            this.lblConnectionName.Size = new System.Drawing.Size(92, 13);
            this.lblConnectionName.TabIndex = 6;
            this.lblConnectionName.Text = "Connection Name";
            // 
            // txtConnectionName
            // 
            this.txtConnectionName.BindingSourceMember = null;
            this.txtConnectionName.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtConnectionName.Location = new System.Drawing.Point(136, 33);
            this.txtConnectionName.Name = "txtConnectionName";
            this.txtConnectionName.Size = new System.Drawing.Size(270, 20);
            this.txtConnectionName.TabIndex = 0;
            // 
            // lblConnectionType
            // 
            this.lblConnectionType.BindingSource = null;
            this.lblConnectionType.BindingSourceMember = null;
            this.lblConnectionType.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConnectionType.Location = new System.Drawing.Point(21, 73);
            this.lblConnectionType.Name = "lblConnectionType";
            this.lblConnectionType.Size = new System.Drawing.Size(88, 13);
            this.lblConnectionType.TabIndex = 8;
            this.lblConnectionType.Text = "Connection Type";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.BindingSourceMember = null;
            this.txtConnectionString.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtConnectionString.Location = new System.Drawing.Point(136, 105);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Size = new System.Drawing.Size(270, 20);
            this.txtConnectionString.TabIndex = 3;
            // 
            // lblConnectionString
            // 
            this.lblConnectionString.BindingSource = null;
            this.lblConnectionString.BindingSourceMember = null;
            this.lblConnectionString.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblConnectionString.Location = new System.Drawing.Point(21, 108);
            this.lblConnectionString.Name = "lblConnectionString";
            this.lblConnectionString.Size = new System.Drawing.Size(91, 13);
            this.lblConnectionString.TabIndex = 10;
            this.lblConnectionString.Text = "Connection String";
            // 
            // rbtnCE
            // 
            this.rbtnCE.AutoSize = true;
            this.rbtnCE.BindingSource = null;
            this.rbtnCE.BindingSourceMember = null;
            this.rbtnCE.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rbtnCE.Location = new System.Drawing.Point(140, 70);
            this.rbtnCE.Name = "rbtnCE";
            this.rbtnCE.Size = new System.Drawing.Size(120, 17);
            this.rbtnCE.TabIndex = 1;
            this.rbtnCE.TabStop = true;
            this.rbtnCE.Text = "Sql Compact Edition";
            this.rbtnCE.UseVisualStyleBackColor = true;
            // 
            // rbtnServer
            // 
            this.rbtnServer.AutoSize = true;
            this.rbtnServer.BindingSource = null;
            this.rbtnServer.BindingSourceMember = null;
            this.rbtnServer.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.rbtnServer.Location = new System.Drawing.Point(287, 70);
            this.rbtnServer.Name = "rbtnServer";
            this.rbtnServer.Size = new System.Drawing.Size(74, 17);
            this.rbtnServer.TabIndex = 2;
            this.rbtnServer.TabStop = true;
            this.rbtnServer.Text = "Sql Server";
            this.rbtnServer.UseVisualStyleBackColor = true;
            this.rbtnServer.Click += new System.EventHandler(this.rbtnServer_Click);
            // 
            // cmdTest
            // 
            this.cmdTest.BindingSource = null;
            this.cmdTest.BindingSourceMember = null;
            this.cmdTest.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmdTest.Location = new System.Drawing.Point(24, 362);
            this.cmdTest.Name = "cmdTest";
            this.cmdTest.Size = new System.Drawing.Size(88, 22);
            this.cmdTest.TabIndex = 11;
            this.cmdTest.Text = "Test Connection";
            this.cmdTest.Click += new System.EventHandler(this.cmdTest_Click);
            // 
            // txtServer
            // 
            this.txtServer.BindingSourceMember = null;
            this.txtServer.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtServer.Location = new System.Drawing.Point(136, 142);
            this.txtServer.Name = "txtServer";
            this.txtServer.Size = new System.Drawing.Size(225, 20);
            this.txtServer.TabIndex = 4;
            // 
            // lblServer
            // 
            this.lblServer.BindingSource = null;
            this.lblServer.BindingSourceMember = null;
            this.lblServer.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblServer.Location = new System.Drawing.Point(21, 145);
            this.lblServer.Name = "lblServer";
            this.lblServer.Size = new System.Drawing.Size(38, 13);
            this.lblServer.TabIndex = 15;
            this.lblServer.Text = "Server";
            // 
            // txtUser
            // 
            this.txtUser.BindingSourceMember = null;
            this.txtUser.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtUser.Location = new System.Drawing.Point(135, 255);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(124, 20);
            this.txtUser.TabIndex = 8;
            // 
            // lblUser
            // 
            this.lblUser.BindingSource = null;
            this.lblUser.BindingSourceMember = null;
            this.lblUser.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblUser.Location = new System.Drawing.Point(21, 258);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(41, 13);
            this.lblUser.TabIndex = 17;
            this.lblUser.Text = "User Id";
            // 
            // txtPassword
            // 
            this.txtPassword.BindingSourceMember = null;
            this.txtPassword.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtPassword.Location = new System.Drawing.Point(135, 290);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(124, 20);
            this.txtPassword.TabIndex = 9;
            // 
            // lblPassword
            // 
            this.lblPassword.BindingSource = null;
            this.lblPassword.BindingSourceMember = null;
            this.lblPassword.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblPassword.Location = new System.Drawing.Point(21, 293);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(53, 13);
            this.lblPassword.TabIndex = 19;
            this.lblPassword.Text = "Password";
            // 
            // txtDatabase
            // 
            this.txtDatabase.BindingSourceMember = null;
            this.txtDatabase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDatabase.Location = new System.Drawing.Point(135, 180);
            this.txtDatabase.Name = "txtDatabase";
            this.txtDatabase.Size = new System.Drawing.Size(125, 20);
            this.txtDatabase.TabIndex = 6;
            // 
            // lblDatabase
            // 
            this.lblDatabase.BindingSource = null;
            this.lblDatabase.BindingSourceMember = null;
            this.lblDatabase.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblDatabase.Location = new System.Drawing.Point(21, 183);
            this.lblDatabase.Name = "lblDatabase";
            this.lblDatabase.Size = new System.Drawing.Size(53, 13);
            this.lblDatabase.TabIndex = 21;
            this.lblDatabase.Text = "Database";
            // 
            // btnServers
            // 
            this.btnServers.BindingProperty = "";
            this.btnServers.BindingSource = null;
            this.btnServers.BindingSourceMember = null;
            this.btnServers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnServers.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnServers.Location = new System.Drawing.Point(377, 139);
            this.btnServers.Name = "btnServers";
            this.btnServers.Size = new System.Drawing.Size(24, 24);
            this.btnServers.TabIndex = 5;
            this.btnServers.Text = "...";
            this.btnServers.Click += new System.EventHandler(this.btnServers_Click);
            // 
            // lstServers
            // 
            this.lstServers.AutoDisabledList = false;
            this.lstServers.AutoDisabledValue = false;
            this.lstServers.BindingSource = null;
            this.lstServers.BindingSourceDisplayMember = null;
            this.lstServers.BindingSourceValueMember = null;
            this.lstServers.BindingValueSource = null;
            this.lstServers.BindingValueSourceMember = null;
            this.lstServers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lstServers.Enabled = false;
            this.lstServers.FormattingEnabled = true;
            this.lstServers.Location = new System.Drawing.Point(283, 178);
            this.lstServers.Name = "lstServers";
            this.lstServers.Size = new System.Drawing.Size(120, 134);
            this.lstServers.TabIndex = 10;
            this.lstServers.Visible = false;
            // 
            // lblExePath2
            // 
            this.lblExePath2.BindingSource = null;
            this.lblExePath2.BindingSourceMember = null;
            this.lblExePath2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExePath2.Location = new System.Drawing.Point(133, 326);
            this.lblExePath2.Name = "lblExePath2";
            this.lblExePath2.Size = new System.Drawing.Size(223, 13);
            this.lblExePath2.TabIndex = 14;
            this.lblExePath2.Text = "C:\\Program Files\\ALVERO\\Briravel eDepreciation";
            this.lblExePath2.DoubleClick += new System.EventHandler(this.lblExePath2_DoubleClick);
            // 
            // lblExePath1
            // 
            this.lblExePath1.BindingSource = null;
            this.lblExePath1.BindingSourceMember = null;
            this.lblExePath1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblExePath1.Location = new System.Drawing.Point(21, 326);
            this.lblExePath1.Name = "lblExePath1";
            this.lblExePath1.Size = new System.Drawing.Size(84, 13);
            this.lblExePath1.TabIndex = 26;
            this.lblExePath1.Text = "Application Path";
            this.lblExePath1.DoubleClick += new System.EventHandler(this.lblExePath1_DoubleClick);
            // 
            // txtTrusted
            // 
            this.txtTrusted.BindingSourceMember = null;
            this.txtTrusted.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtTrusted.Location = new System.Drawing.Point(135, 218);
            this.txtTrusted.Name = "txtTrusted";
            this.txtTrusted.Size = new System.Drawing.Size(125, 20);
            this.txtTrusted.TabIndex = 7;
            // 
            // lblTrusted
            // 
            this.lblTrusted.BindingSource = null;
            this.lblTrusted.BindingSourceMember = null;
            this.lblTrusted.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.lblTrusted.Location = new System.Drawing.Point(21, 221);
            this.lblTrusted.Name = "lblTrusted";
            this.lblTrusted.Size = new System.Drawing.Size(100, 13);
            this.lblTrusted.TabIndex = 27;
            this.lblTrusted.Text = "Trusted Connection";
            // 
            // ConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(437, 401);
            this.Controls.Add(this.txtTrusted);
            this.Controls.Add(this.lblTrusted);
            this.Controls.Add(this.lblExePath1);
            this.Controls.Add(this.lblExePath2);
            this.Controls.Add(this.lstServers);
            this.Controls.Add(this.btnServers);
            this.Controls.Add(this.txtDatabase);
            this.Controls.Add(this.lblDatabase);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.txtServer);
            this.Controls.Add(this.lblServer);
            this.Controls.Add(this.cmdTest);
            this.Controls.Add(this.rbtnServer);
            this.Controls.Add(this.rbtnCE);
            this.Controls.Add(this.txtConnectionString);
            this.Controls.Add(this.lblConnectionString);
            this.Controls.Add(this.lblConnectionType);
            this.Controls.Add(this.txtConnectionName);
            this.Controls.Add(this.lblConnectionName);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdOk);
            this.Name = "ConnectionForm";
            this.Text = "SQL Database Connections";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void cmdOk_Click(object sender, System.EventArgs e)
        {
            // The connection name box is saved as the database name.
            this.sDatabase = this.txtConnectionName.Text;
            // These two type names are the only values this form writes. The constructor checks
            // for the first one.
            if (this.rbtnCE.Checked)
                this.sConnectionType = "mmDataAccessSqlCe";
            else
                this.sConnectionType = "DataAccessSql";

            // The string is saved as it stands in its box, whether it was typed or rebuilt by
            // Test. The part boxes are not saved on their own.
            this.sConnectionString = this.txtConnectionString.Text;
            // appCon has to hold all three values before WriteKeysToConfig runs.
            appCon.DatabaseName = this.sDatabase;
            appCon.DataAccessClass = this.sConnectionType;
            appCon.Connection = this.sConnectionString;

            // This file name must match the one the path labels open in Notepad.
            string sAppConfigPath = "eDepreciation.exe.config";
            try 
            {
                // A failed save only shows a message, and the dialog still closes with "OK".
                appCon.WriteKeysToConfig(sAppConfigPath);
            }
            catch
            {
                // The message shows only the file name, not the exception.
                MessageBox.Show("Unable to save " + sAppConfigPath + ".");
            }

            // This is set whether or not the save succeeded.
            ReturnValue = "OK";
            this.Close();
        }

        /// <summary>
        /// Nothing is written to appCon or the config file on this path.
        /// </summary>
        private void cmdCancel_Click(object sender, System.EventArgs e)
        {
            ReturnValue = "Cancel";
            this.Close();
        }

        private void cmdTest_Click(object sender, System.EventArgs e)
        {
            string sConnect = "";

            // The wait cursor covers building the string and the blocking Open call.
            Cursor.Current = Cursors.WaitCursor;

            // A non-empty Trusted Connection entry wins, and User Id and Password are then left
            // out.
            if (this.txtTrusted.Text.Length > 0)
                sConnect = "server=" + this.txtServer.Text.Trim() + ";database=" + 
                    this.txtDatabase.Text.Trim() + ";trusted_connection=" + this.txtTrusted.Text.Trim() + ";";
            else
                sConnect = "server=" + this.txtServer.Text.Trim() + ";uid=" + 
                    this.txtUser.Text.Trim() + ";pwd=" + this.txtPassword.Text.Trim() + 
                    ";database=" + this.txtDatabase.Text.Trim() + ";";

            // The built string replaces the typed connection string, so OK saves what was last
            // tested.
            this.txtConnectionString.Text = sConnect;

            // A new SqlConnection replaces the one kept from any earlier test.
            this.conn = new SqlConnection();
            this.conn.ConnectionString = this.txtConnectionString.Text;
            try
            {
                // Open throws on a bad string or an unreachable server. The catch below reports
                // both cases.
                this.conn.Open();
                MessageBox.Show("The connection passed");
            }
            catch (Exception exp)
            {
                // exp.Message gives the reason reported by the provider.
                MessageBox.Show("The connection failed - " + exp.Message);
            }
            // The cursor is reset whether the open passed or failed.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Runs when the server choice is clicked.
        /// </summary>
        private void rbtnServer_Click(object sender, System.EventArgs e)
        {
            // This turns back on the test button that the constructor turns off for a compact
            // connection.
            cmdTest.Enabled = true;
        }

        /// <summary>
        /// List all servers on the network
        /// </summary>
        private void GetServers()
        {
            int iCnt = 0;

            Cursor.Current = Cursors.WaitCursor;
            // Clearing first stops a second click from adding the same names again.
            lstServers.Items.Clear();
            // The list stays hidden until it is refilled, and the enumeration holds the UI thread
            // until the network answers.
            lstServers.Visible = false;

            // Retrieve the enumerator instance and then the data.
            SqlDataSourceEnumerator instance = SqlDataSourceEnumerator.Instance;
            // The empty table means the loop below adds nothing when GetDataSources throws.
            DataTable table = new DataTable();
            // Mono has no enumeration: the list stays empty, as .NET leaves it where no server answers
            try
            {
                // GetDataSources blocks until the network search finishes.
                table = instance.GetDataSources();
            }
            catch (NotImplementedException)
            {
            }
            // Each row found adds one name to the list.
            foreach (DataRow row in table.Rows)
            {
                // Column 0 of the enumerator's table is the server name, so a named instance shows
                // only its server name.
                lstServers.Items.Add(row[0].ToString());
                iCnt ++;
            }

            // The list is shown and enabled even when it is empty.
            lstServers.Visible = true;
            lstServers.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each click runs a new search of the network.
        /// </summary>
        private void btnServers_Click(object sender, System.EventArgs e)
        {
            GetServers();
        }

        /// <summary>
        /// Opens the config file in the folder this label shows. Until the constructor sets the
        /// label, it shows the folder set in the designer.
        /// </summary>
        private void lblExePath2_DoubleClick(object sender, System.EventArgs e)
        {
            Process p = new Process();
            p.StartInfo.FileName = "notepad.exe";
            // The file name matches the one cmdOk_Click saves.
            p.StartInfo.Arguments = this.lblExePath2.Text + @"\eDepreciation.exe.config"; ;
            p.Start();
        }

        /// <summary>
        /// Opens a config file in a folder derived from the local application data path.
        /// </summary>
        private void lblExePath1_DoubleClick(object sender, System.EventArgs e)
        {
            int iPos;
            string sPath = appSettings.LocalAppDataPath;

            // VirtualStore is checked first, so a path that holds both folder names takes this
            // branch.
            if (appSettings.LocalAppDataPath.Contains("VirtualStore"))
            {
                iPos = sPath.IndexOf("VirtualStore");
                // "VirtualStore" is 12 characters, so the path is cut just after it, for example
                // "...\Local\VirtualStore\x" becomes "...\Local\VirtualStore\Program
                // Files\ALVERO\Briravel eDepreciation".
                sPath = sPath.Substring(0, iPos + 12);
                sPath += @"\Program Files\ALVERO\Briravel eDepreciation";
            } 
            else if (appSettings.LocalAppDataPath.Contains("Roaming"))
            {
                // IndexOf finds the first "Roaming" in the path, so the cut is made there.
                iPos = sPath.IndexOf("Roaming");
                // "Roaming" is 7 characters, so "...\Roaming\x" becomes "...\Roaming\ALVERO".
                sPath = sPath.Substring(0, iPos + 7);
                sPath += @"\ALVERO";
            }
            // If neither folder name is found, the local data path is used as it is.
            Process p = new Process();
            // Notepad receives the joined path as a single argument.
            p.StartInfo.FileName = "notepad.exe";
            p.StartInfo.Arguments = sPath + @"\eDepreciation.exe.config"; ;
            p.Start();
        }
    }
}
