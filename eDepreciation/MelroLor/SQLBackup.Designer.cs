using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.Business;
using MiraLix.MM.Main.Windows.Forms;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main;

namespace ALVERO.Briravel.MelroLor
{
    public class SQLBackup : mmBusinessForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.cmdStartBackupBAK = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.label1 = new System.Windows.Forms.Label();
            this.mmButtonClose1 = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.btnDataPath = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.txtDataPath = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
            this.cmdStartBackupCSV = new MiraLix.MM.Main.Windows.Forms.mmButton();
            this.SuspendLayout();
            // 
            // cmdStartBackupBAK
            // 
            this.cmdStartBackupBAK.BindingSource = null;
            this.cmdStartBackupBAK.BindingSourceMember = null;
            this.cmdStartBackupBAK.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdStartBackupBAK.Location = new System.Drawing.Point(158, 264);
            this.cmdStartBackupBAK.Name = "cmdStartBackupBAK";
            this.cmdStartBackupBAK.Size = new System.Drawing.Size(149, 23);
            this.cmdStartBackupBAK.TabIndex = 0;
            this.cmdStartBackupBAK.Text = "Start SQL Express Backup";
            this.cmdStartBackupBAK.UseVisualStyleBackColor = true;
            this.cmdStartBackupBAK.Click += new System.EventHandler(this.cmdStartBackupBAK_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(189, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select Path where files will be created:";
            // 
            // mmButtonClose1
            // 
            this.mmButtonClose1.BindingProperty = "";
            this.mmButtonClose1.BindingSource = null;
            this.mmButtonClose1.BindingSourceMember = null;
            this.mmButtonClose1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.mmButtonClose1.Location = new System.Drawing.Point(16, 264);
            this.mmButtonClose1.Name = "mmButtonClose1";
            this.mmButtonClose1.Size = new System.Drawing.Size(75, 23);
            this.mmButtonClose1.TabIndex = 3;
            this.mmButtonClose1.Text = "&Cancel";
            this.mmButtonClose1.UseVisualStyleBackColor = true;
            // 
            // txtStatus
            // 
            this.txtStatus.AcceptsReturn = true;
            this.txtStatus.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.txtStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtStatus.CausesValidation = false;
            this.txtStatus.Cursor = System.Windows.Forms.Cursors.No;
            this.txtStatus.Enabled = false;
            this.txtStatus.Location = new System.Drawing.Point(16, 79);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(442, 183);
            this.txtStatus.TabIndex = 4;
            this.txtStatus.Visible = false;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.HelpRequest += new System.EventHandler(this.folderBrowserDialog1_HelpRequest);
            // 
            // btnDataPath
            // 
            this.btnDataPath.BindingSource = null;
            this.btnDataPath.BindingSourceMember = null;
            this.btnDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.btnDataPath.Location = new System.Drawing.Point(433, 40);
            this.btnDataPath.Name = "btnDataPath";
            this.btnDataPath.Size = new System.Drawing.Size(25, 21);
            this.btnDataPath.TabIndex = 45;
            this.btnDataPath.Text = "...";
            this.btnDataPath.UseVisualStyleBackColor = true;
            this.btnDataPath.Click += new System.EventHandler(this.btnDataPath_Click);
            // 
            // txtDataPath
            // 
            this.txtDataPath.BindingSourceMember = null;
            this.txtDataPath.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.txtDataPath.Location = new System.Drawing.Point(16, 40);
            this.txtDataPath.Name = "txtDataPath";
            this.txtDataPath.Size = new System.Drawing.Size(411, 20);
            this.txtDataPath.TabIndex = 44;
            // 
            // cmdStartBackupCSV
            // 
            this.cmdStartBackupCSV.BindingSource = null;
            this.cmdStartBackupCSV.BindingSourceMember = null;
            this.cmdStartBackupCSV.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
            this.cmdStartBackupCSV.Location = new System.Drawing.Point(338, 264);
            this.cmdStartBackupCSV.Name = "cmdStartBackupCSV";
            this.cmdStartBackupCSV.Size = new System.Drawing.Size(120, 23);
            this.cmdStartBackupCSV.TabIndex = 46;
            this.cmdStartBackupCSV.Text = "Start Backup to CSV";
            this.cmdStartBackupCSV.UseVisualStyleBackColor = true;
            this.cmdStartBackupCSV.Click += new System.EventHandler(this.cmdStartBackupCSV_Click);
            // 
            // SQLBackup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 299);
            this.Controls.Add(this.cmdStartBackupCSV);
            this.Controls.Add(this.btnDataPath);
            this.Controls.Add(this.txtDataPath);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.mmButtonClose1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmdStartBackupBAK);
            this.Name = "SQLBackup";
            this.Text = "Database Backup";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MiraLix.MM.Main.Windows.Forms.mmButton cmdStartBackupBAK;
        private System.Windows.Forms.Label label1;
        private MiraLix.MM.Main.Windows.Forms.mmButtonClose mmButtonClose1;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private MiraLix.MM.Main.Windows.Forms.mmButton btnDataPath;
        private MiraLix.MM.Main.Windows.Forms.mmTextBox txtDataPath;
        private MiraLix.MM.Main.Windows.Forms.mmButton cmdStartBackupCSV;
        private String backupDir = appSettings.UserDataPath;
        private String[] tables = new String[100];  //only 100 tables maximum
        private Boolean isSqlExpress = appSettings.SqlType.ToUpper() != "SQLCE";

        public AppConfig appCon = new AppConfig();
        SQLBackupBusObject sqlBusObj;

        /// <summary>
        ///		The Constructor for the SQLBackup Form
        /// </summary>
        public SQLBackup()
        {
            //The InitializeComponents allows the form to set its properties
            InitializeComponent();
            //This method will register the business object with the form
            sqlBusObj = (SQLBackupBusObject)this.RegisterPrimaryBizObj(new SQLBackupBusObject());

            txtDataPath.Text = backupDir + "\\";

            if (!isSqlExpress) cmdStartBackupBAK.Visible = false;  //if they are not running SQL Express, they can't create .BAK files
        }

        private void cmdStartBackupCSV_Click(object sender, System.EventArgs e)
        {
            if (txtDataPath.Text == "")
            {
                MessageBox.Show("You must first select a default path for the CSV files to be written to.", "Database Backup", MessageBoxButtons.OK);
                return;
            }

            txtStatus.Visible = true;
            txtStatus.Text = "* Querying Tables and Columns";
            Application.DoEvents();

            String backupPath = txtDataPath.Text;
            DataSet ds = sqlBusObj.getAllTables();

            for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
            {
                //Load the tables into a string array
                tables[i] = ds.Tables[0].Rows[i]["table_name"].ToString();
            }

            for (int j = 0; j < tables.Length; j++)
            {
                if (tables[j] == "" || tables[j] == null)
                {
                    break;
                }
                String temp = this.txtStatus.Text;
                txtStatus.Text = temp + System.Environment.NewLine + "* Table: " + tables[j] + " (query)"; Application.DoEvents();
                DataSet tableData = sqlBusObj.getTableData(tables[j]);
                DataSet dsCols = sqlBusObj.getTableColumns(tables[j]);

                StreamWriter csvFile = new StreamWriter(Path.Combine(backupPath, tables[j] + ".csv"), false);
                txtStatus.Text = temp + System.Environment.NewLine + "* Table: " + tables[j] + " (export)"; Application.DoEvents();

                //header columns
                for (int i = 0; i < dsCols.Tables[0].Rows.Count; i++)
                {
                    csvFile.Write(dsCols.Tables[0].Rows[i]["Column_Name"]);
                    if (i < dsCols.Tables[0].Rows.Count - 1) csvFile.Write(",");
                }
                csvFile.Write(csvFile.NewLine);

                for (int j2 = 0; j2 < tableData.Tables[0].Rows.Count; j2++)
                {
                    for (int i2 = 0; i2 < dsCols.Tables[0].Rows.Count; i2++)
                    {
                        String colName = dsCols.Tables[0].Rows[i2]["Column_Name"].ToString();
                        if (tableData.Tables[0].Rows[j2][colName] != null)
                        {
                            if (tableData.Tables[0].Rows[j2][colName].GetType().Name == "String")
                            {
                                //string have additional processing for certain character sets
                                String str = tableData.Tables[0].Rows[j2][colName].ToString();
                                if (str.Contains("\"")) str = str.Replace("\"", "\\\"");  //double quote not surrounded by additional double quotes
                                str = "\"" + str.TrimEnd() + "\"";
                                csvFile.Write(str);
                            }
                            else
                            {
                                csvFile.Write(tableData.Tables[0].Rows[j2][colName]);
                            }
                        }
                        if (i2 < dsCols.Tables[0].Rows.Count - 1) csvFile.Write(",");
                    }
                    csvFile.Write(csvFile.NewLine);
                }

                csvFile.Close();
                txtStatus.Text = temp + System.Environment.NewLine + "* Table: " + tables[j] + " (done)";
                txtStatus.Update();
                txtStatus.SelectionStart = this.txtStatus.Text.Length;
                txtStatus.ScrollToCaret();
                Application.DoEvents();
            }
            txtStatus.Text = txtStatus.Text + System.Environment.NewLine + "* All Tables Exported";
            MessageBox.Show("All Tables have been backed up to " + txtDataPath.Text);
            this.Close();
        }

        private void folderBrowserDialog1_HelpRequest(object sender, EventArgs e)
        {
        }

        private void btnDataPath_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog1 = new FolderBrowserDialog();
            folderBrowserDialog1.SelectedPath = txtDataPath.Text;
            folderBrowserDialog1.Description = "Select the Drive and Folder for the Database Backup";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txtDataPath.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void cmdStartBackupBAK_Click(object sender, EventArgs e)
        {
            String dbSet = appSettings.DatabaseSet;
            String dbPro = appCon.GetKeyFromConfigSection(dbSet, "databaseSets", "eDepreciation.exe.config");
            String daPath = appCon.GetKeyFromConfigSection(dbSet + @"\BriravelData\DataAccessClass", "databases", "eDepreciation.exe.config");
            String str = appCon.GetKeyFromConfigSection(dbSet + @"\BriravelData\Connection", "databases", "eDepreciation.exe.config");

            String dataBase = "";
            int idx2 = str.IndexOf("database=");

            if (idx2 > 0)
            {
                dataBase = str.Substring(idx2 + 9);
                dataBase = dataBase.Replace(";", "");
            }

            String backupPath = txtDataPath.Text + "\\" + dataBase + ".BAK";
            String script = "BACKUP DATABASE [" + dataBase.Replace("]", "]]") + "]  TO DISK = N'" + backupPath.Replace("'", "''") + "'  WITH NOFORMAT, NOINIT, NAME=N'Briravel Database Backup', SKIP, NOREWIND, NOUNLOAD, STATS=10";

            try
            {
                sqlBusObj.execScalar(script);
                MessageBox.Show("The Database has been backed up to " + backupPath);
            }
            catch
            {
                MessageBox.Show("You do not have backup authorization to the folder: " + txtDataPath.Text + " - please select a different folder.");
            }
        }
    }
}
