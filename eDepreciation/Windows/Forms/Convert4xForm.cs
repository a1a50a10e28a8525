/*
 * Imports fixed-width text export files into the application's tables, one business object per
 * table, filling each row by column index from character offsets in each line. The Import button
 * runs convertData, which works through the checked sections in a fixed order: asset with its
 * abasis, arlife and asuspend files, then book, mlist with mglcode, mfields, notes, CIP, 445
 * periods, users and allocations. chkSqlData widens the date and number fields and changes how
 * String2Date reads dates, and chkReplace clears existing rows before loading. When existing rows
 * are kept, the asset section records the highest asset number in lStart, and abasis, arlife,
 * asuspend, book, notes and CIP add it to every asset number they read, so the asset section must
 * run first for those offsets to apply. The form registers itself in AppDesktop.oConvertForm while
 * open, and a second button builds AMT book data from rows already stored.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Each target table is a business object registered with the base form; rows are written by
	/// calling NewRow, assigning DataRow columns by index or name, then SaveRow.
	/// </summary>
	public class Convert4xForm : MiraLix.MM.Main.Windows.Forms.mmBusinessForm
	{


		private MiraLix.MM.Main.Windows.Forms.mmButton btnImport;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMessage;
		private MiraLix.MM.Main.Windows.Forms.mmButtonClose mmButtonClose1;


		/// <summary>
		/// Receives the asset rows, and the notes pass later reloads stored asset rows through it
		/// to append note text to column 45.
		/// </summary>
		private ALVERO.Briravel.Business.asset oAsset;

		/// <summary>
		/// Used only as the argument to oBbook.SetAsset before AMT creation.
		/// </summary>
		private ALVERO.Briravel.Business.assetDetail oAssetDetail;
		private ALVERO.Briravel.Business.bookDetail oBbook;
		/// <summary>
		/// Receives list entries, and its GetMlistid lookup turns G/L code text into the id that
		/// keys each mglcode row.
		/// </summary>
		private ALVERO.Briravel.Business.MlistConvert oMlist;
		private ALVERO.Briravel.Business.mglcode oMglcode;
		private ALVERO.Briravel.Business.mfields oMfields;
		private ALVERO.Briravel.Business.cip oCip;
		private ALVERO.Briravel.Business.period445 oPeriod445;
		private ALVERO.Briravel.Business.Abasis oAbasis;
		private ALVERO.Briravel.Business.arlife oArlife;
		private ALVERO.Briravel.Business.asuspend oAsuspend;
		private ALVERO.Briravel.Business.cMaster oCmaster;
		/// <summary>
		/// Receives the rows read from the users export file.
		/// </summary>
		private MiraLix.MM.Main.Security.mmUser oUser;
		private ALVERO.Briravel.Business.Allocate oAllocate;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblProcessing;
		/// <summary>
		/// When checked, dates are read 19 wide instead of 8, most numbers 20 wide instead of 13,
		/// and String2Date parses the first ten characters directly instead of splitting out year,
		/// month and day.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkSqlData;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAsset;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkBook;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkMlist;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkMfields;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkNotes;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkCip;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chk445;
		/// <summary>
		/// When checked, each section clears its table first; when unchecked, the asset section
		/// offsets new asset numbers past the last existing one.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkReplace;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkUsers;
		private MiraLix.MM.Main.Windows.Forms.mmButton btnCreateAMT;
		private MiraLix.MM.Main.Windows.Forms.mmCheckBox chkAllocate;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The form is published globally before anything else, and every business object is
		/// registered before InitializeComponent builds the controls.
		/// </summary>
		public Convert4xForm()
		{
			// Cleared again in Convert4xForm_FormClosing.
			ALVERO.Briravel.Main.AppDesktop.oConvertForm = this;
			this.oAsset = (ALVERO.Briravel.Business.asset)this.RegisterBizObj(new ALVERO.Briravel.Business.asset());
			this.oAssetDetail = (ALVERO.Briravel.Business.assetDetail)this.RegisterBizObj(new ALVERO.Briravel.Business.assetDetail());
			this.oBbook = (ALVERO.Briravel.Business.bookDetail)this.RegisterBizObj(new ALVERO.Briravel.Business.bookDetail());
			this.oMlist = (ALVERO.Briravel.Business.MlistConvert)this.RegisterBizObj(new ALVERO.Briravel.Business.MlistConvert());
			this.oMglcode = (ALVERO.Briravel.Business.mglcode)this.RegisterBizObj(new ALVERO.Briravel.Business.mglcode());
			// The mfields object is built with the "asset" argument, unlike the others, which take
			// none.
			this.oMfields = (ALVERO.Briravel.Business.mfields)this.RegisterBizObj(new ALVERO.Briravel.Business.mfields("asset"));
			this.oCip = (ALVERO.Briravel.Business.cip)this.RegisterBizObj(new ALVERO.Briravel.Business.cip());
			this.oPeriod445 = (ALVERO.Briravel.Business.period445)this.RegisterBizObj(new ALVERO.Briravel.Business.period445());
			this.oAbasis = (ALVERO.Briravel.Business.Abasis)this.RegisterBizObj(new ALVERO.Briravel.Business.Abasis());
			this.oArlife = (ALVERO.Briravel.Business.arlife)this.RegisterBizObj(new ALVERO.Briravel.Business.arlife());
			this.oAsuspend = (ALVERO.Briravel.Business.asuspend)this.RegisterBizObj(new ALVERO.Briravel.Business.asuspend());
			this.oCmaster = (ALVERO.Briravel.Business.cMaster)this.RegisterBizObj(new ALVERO.Briravel.Business.cMaster());
			this.oUser = (MiraLix.MM.Main.Security.mmUser)this.RegisterBizObj(new MiraLix.MM.Main.Security.mmUser());
			this.oAllocate = (ALVERO.Briravel.Business.Allocate)this.RegisterBizObj(new ALVERO.Briravel.Business.Allocate());

			InitializeComponent();

		}

		/// <summary>
		/// Disposes designer components only when called from Dispose rather than from a finalizer,
		/// then lets the base form release the rest.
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
		/// Asset, Book, Mlist, Mfields and Notes start checked; CIP, 445 Dates, Users, Expense
		/// Allocation, SQL data and Replace start unchecked.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnImport = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.lblMessage = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.mmButtonClose1 = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
			this.lblProcessing = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.chkSqlData = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkAsset = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkBook = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkMlist = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkMfields = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkNotes = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkCip = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chk445 = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkReplace = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.chkUsers = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.btnCreateAMT = new MiraLix.MM.Main.Windows.Forms.mmButton();
			this.chkAllocate = new MiraLix.MM.Main.Windows.Forms.mmCheckBox();
			this.SuspendLayout();
			// 
			// btnImport
			// 
			this.btnImport.BindingSource = null;
			this.btnImport.BindingSourceMember = null;
			this.btnImport.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnImport.Location = new System.Drawing.Point(82, 316);
			this.btnImport.Name = "btnImport";
			this.btnImport.Size = new System.Drawing.Size(75, 23);
			this.btnImport.TabIndex = 10;
			this.btnImport.Text = "&Import";
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// lblMessage
			// 
			this.lblMessage.BindingSource = null;
			this.lblMessage.BindingSourceMember = null;
			this.lblMessage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage.Location = new System.Drawing.Point(16, 16);
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = new System.Drawing.Size(333, 13);
			this.lblMessage.TabIndex = 1;
			this.lblMessage.Text = "Check the tables to process and then click the Import button to begin";
			// 
			// mmButtonClose1
			// 
			this.mmButtonClose1.BindingProperty = "";
			this.mmButtonClose1.BindingSource = null;
			this.mmButtonClose1.BindingSourceMember = null;
			this.mmButtonClose1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.mmButtonClose1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mmButtonClose1.Location = new System.Drawing.Point(204, 316);
			this.mmButtonClose1.Name = "mmButtonClose1";
			this.mmButtonClose1.Size = new System.Drawing.Size(80, 24);
			this.mmButtonClose1.TabIndex = 11;
			this.mmButtonClose1.Text = "&Close";
			// 
			// lblProcessing
			// 
			this.lblProcessing.BindingSource = null;
			this.lblProcessing.BindingSourceMember = null;
			this.lblProcessing.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblProcessing.Location = new System.Drawing.Point(113, 273);
			this.lblProcessing.Name = "lblProcessing";
			this.lblProcessing.Size = new System.Drawing.Size(250, 13);
			this.lblProcessing.TabIndex = 3;
			this.lblProcessing.Text = "                                                                                 ";
			// 
			// chkSqlData
			// 
			this.chkSqlData.BindingSourceMember = null;
			this.chkSqlData.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkSqlData.Location = new System.Drawing.Point(186, 40);
			this.chkSqlData.Name = "chkSqlData";
			this.chkSqlData.Size = new System.Drawing.Size(144, 24);
			this.chkSqlData.TabIndex = 8;
			this.chkSqlData.Text = "Briravel 4x SQL data";
			// 
			// chkAsset
			// 
			this.chkAsset.BindingSourceMember = null;
			this.chkAsset.Checked = true;
			this.chkAsset.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAsset.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkAsset.Location = new System.Drawing.Point(56, 40);
			this.chkAsset.Name = "chkAsset";
			this.chkAsset.Size = new System.Drawing.Size(104, 24);
			this.chkAsset.TabIndex = 0;
			this.chkAsset.Text = "Asset";
			// 
			// chkBook
			// 
			this.chkBook.BindingSourceMember = null;
			this.chkBook.Checked = true;
			this.chkBook.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkBook.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkBook.Location = new System.Drawing.Point(56, 64);
			this.chkBook.Name = "chkBook";
			this.chkBook.Size = new System.Drawing.Size(104, 24);
			this.chkBook.TabIndex = 1;
			this.chkBook.Text = "Book";
			// 
			// chkMlist
			// 
			this.chkMlist.BindingSourceMember = null;
			this.chkMlist.Checked = true;
			this.chkMlist.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMlist.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkMlist.Location = new System.Drawing.Point(56, 88);
			this.chkMlist.Name = "chkMlist";
			this.chkMlist.Size = new System.Drawing.Size(104, 24);
			this.chkMlist.TabIndex = 2;
			this.chkMlist.Text = "Mlist";
			// 
			// chkMfields
			// 
			this.chkMfields.BindingSourceMember = null;
			this.chkMfields.Checked = true;
			this.chkMfields.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMfields.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkMfields.Location = new System.Drawing.Point(56, 112);
			this.chkMfields.Name = "chkMfields";
			this.chkMfields.Size = new System.Drawing.Size(104, 24);
			this.chkMfields.TabIndex = 3;
			this.chkMfields.Text = "Mfields";
			// 
			// chkNotes
			// 
			this.chkNotes.BindingSourceMember = null;
			this.chkNotes.Checked = true;
			this.chkNotes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkNotes.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkNotes.Location = new System.Drawing.Point(56, 136);
			this.chkNotes.Name = "chkNotes";
			this.chkNotes.Size = new System.Drawing.Size(104, 24);
			this.chkNotes.TabIndex = 4;
			this.chkNotes.Text = "Notes";
			// 
			// chkCip
			// 
			this.chkCip.BindingSourceMember = null;
			this.chkCip.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkCip.Location = new System.Drawing.Point(56, 160);
			this.chkCip.Name = "chkCip";
			this.chkCip.Size = new System.Drawing.Size(104, 24);
			this.chkCip.TabIndex = 5;
			this.chkCip.Text = "CIP";
			// 
			// chk445
			// 
			this.chk445.BindingSourceMember = null;
			this.chk445.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chk445.Location = new System.Drawing.Point(56, 184);
			this.chk445.Name = "chk445";
			this.chk445.Size = new System.Drawing.Size(104, 24);
			this.chk445.TabIndex = 6;
			this.chk445.Text = "445 Dates";
			// 
			// chkReplace
			// 
			this.chkReplace.BindingSourceMember = null;
			this.chkReplace.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkReplace.Location = new System.Drawing.Point(186, 70);
			this.chkReplace.Name = "chkReplace";
			this.chkReplace.Size = new System.Drawing.Size(144, 24);
			this.chkReplace.TabIndex = 9;
			this.chkReplace.Text = "Replace existing data";
			// 
			// chkUsers
			// 
			this.chkUsers.BindingSourceMember = null;
			this.chkUsers.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkUsers.Location = new System.Drawing.Point(56, 208);
			this.chkUsers.Name = "chkUsers";
			this.chkUsers.Size = new System.Drawing.Size(104, 24);
			this.chkUsers.TabIndex = 7;
			this.chkUsers.Text = "Users";
			// 
			// btnCreateAMT
			// 
			this.btnCreateAMT.BindingSource = null;
			this.btnCreateAMT.BindingSourceMember = null;
			this.btnCreateAMT.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnCreateAMT.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnCreateAMT.Location = new System.Drawing.Point(186, 136);
			this.btnCreateAMT.Name = "btnCreateAMT";
			this.btnCreateAMT.Size = new System.Drawing.Size(126, 23);
			this.btnCreateAMT.TabIndex = 12;
			this.btnCreateAMT.Text = "Create AMT";
			this.btnCreateAMT.Click += new System.EventHandler(this.btnCreateAMT_Click);
			// 
			// chkAllocate
			// 
			this.chkAllocate.BindingSourceMember = null;
			this.chkAllocate.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.chkAllocate.Location = new System.Drawing.Point(56, 232);
			this.chkAllocate.Name = "chkAllocate";
			this.chkAllocate.Size = new System.Drawing.Size(122, 24);
			this.chkAllocate.TabIndex = 13;
			this.chkAllocate.Text = "Expense Allocation";
			// 
			// Convert4xForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6, 13);
			this.ClientSize = new System.Drawing.Size(368, 369);
			this.Controls.Add(this.chkAllocate);
			this.Controls.Add(this.btnCreateAMT);
			this.Controls.Add(this.chkUsers);
			this.Controls.Add(this.chkReplace);
			this.Controls.Add(this.chk445);
			this.Controls.Add(this.chkCip);
			this.Controls.Add(this.chkNotes);
			this.Controls.Add(this.chkMfields);
			this.Controls.Add(this.chkMlist);
			this.Controls.Add(this.chkBook);
			this.Controls.Add(this.chkAsset);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.chkSqlData);
			this.Controls.Add(this.lblProcessing);
			this.Controls.Add(this.mmButtonClose1);
			this.Controls.Add(this.btnImport);
			this.Name = "Convert4xForm";
			this.Text = "Convert Data from Briravel version 4x";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Convert4xForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The whole conversion runs on the UI thread, so the window is repainted only through the
		/// explicit lblProcessing.Refresh calls inside convertData.
		/// </summary>
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Converting Data ...";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Record-level parse errors inside convertData are mostly caught and reported per
			// record, so the completion box below appears whenever this call returns.
			this.convertData();

			MessageBox.Show("The conversion is complete - " + System.DateTime.Now.ToShortTimeString(), "4x Data Conversion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			// The form closes after every import, so a second run needs the form reopened.
			this.Close();
		}

		/// <summary>
		/// Each section follows the same pattern: optionally clear the table, open its export file,
		/// read line by line, cut fields out by offset, save, then close the file. Field widths
		/// live in shared locals that some sections change and later sections reset, so moving a
		/// section can change the offsets another one uses.
		/// </summary>
		private void convertData()
		{
			string sAsset, sTest;
			int iCount = 0;
			int iClients = 0;
			int iPos = 1;
			// Default widths for the non-SQL export: dates are 8 characters, most numbers 13.
			int iLongLength = 8;
			int iNumLength = 13;
			// Subtracted from 20-wide integer fields in the book section; 0 here, 3 for SQL data.
			int iRemoveInt = 0;
			// Width of each integer column in the mglcode file.
			int iType = 11;
			int mlistid = 0;
			int iAssetID, iNum;
			DateTime dTest;
			DateTime dTest2;
			bool bAdd = true;
			long lStart = 0;
			int iLogical;
			int iFieldNum;

			System.IO.StreamReader tFile;
			System.IO.StreamReader aFile;
			System.IO.StreamReader bFile;
			System.Data.DataSet dDs;
			System.IO.StreamReader mFile;
			System.IO.StreamReader gFile;
			bool Saveit, LoadIt;
			long lRecNum = 0;
			long lClientNo = 0;
			long lAssetID = 0;
			string sNotes;
			System.IO.StreamReader cFile;
			System.IO.StreamReader fFile;
			string sCode;
			System.IO.StreamReader pFile;
			System.TimeSpan ts;
			System.IO.StreamReader uFile;
			string sText;
			System.IO.StreamReader aFile2;

			// A single client means clearing empties the whole table; otherwise only the current
			// client's rows are cleared.
			iClients = oCmaster.GetClientCount();

			// SQL data uses wider fields
			if (this.chkSqlData.Checked)
			{
				// SQL widths: 19 for dates, 20 for numbers, and book integers read 17 characters
				// of their 20-wide slot.
				iLongLength = 19;
				iNumLength = 20;
				iRemoveInt = 3;
			}

			// Asset
			if (this.chkAsset.Checked)
			{
				// lStart is set only inside this section, so if Asset is unchecked it stays 0 for
				// every later section that adds it.
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing asset table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						oAsset.ClearAllRecords();
					}
					else
					{
						oAsset.ClearClient();
					}
					// After clearing, imported asset numbers are stored unchanged.
					lStart = 0;
				}
				else
				{
					// Get the last asset number so it can be added to the asset numbers
					lStart = this.oAsset.LastAssetNumber();
				}


				// Each asset line is one fixed-width record; lines too short for a field throw
				// inside the try blocks below.
				aFile = File.OpenText("c:\\ver4\\export\\asset4x.sdf");
				while ((sAsset = aFile.ReadLine()) != null)
				{
					// Drives both the progress label and the batch save every 100 rows.
					iCount++;
					this.lblProcessing.Text = "Processing asset " + iCount.ToString();
					this.lblProcessing.Refresh();

					oAsset.NewRow();
					// If the asset number itself cannot be parsed, this outer catch skips all
					// fields silently, yet the row still gets the client id and is saved below.
					try
					{
						// Column 65 takes characters 1 to 10 as a number plus lStart; a line
						// holding 7 there with lStart 120 stores 127.
						oAsset.DataRow[65] = (double.Parse(sAsset.Substring(1, 10)) + lStart);
						try
						{
							// Twenty-four 25-character text fields run from offset 11 to 610 into
							// columns 1 to 24, then three 30-character fields fill columns 25 to
							// 27 up to offset 700.
							oAsset.DataRow[1] = sAsset.Substring(11, 25).Trim();
							oAsset.DataRow[2] = sAsset.Substring(36, 25).Trim();
							oAsset.DataRow[3] = sAsset.Substring(61, 25).Trim();
							oAsset.DataRow[4] = sAsset.Substring(86, 25).Trim();
							oAsset.DataRow[5] = sAsset.Substring(111, 25).Trim();
							oAsset.DataRow[6] = sAsset.Substring(136, 25).Trim();
							oAsset.DataRow[7] = sAsset.Substring(161, 25).Trim();
							oAsset.DataRow[8] = sAsset.Substring(186, 25).Trim();
							oAsset.DataRow[9] = sAsset.Substring(211, 25).Trim();
							oAsset.DataRow[10] = sAsset.Substring(236, 25).Trim();
							oAsset.DataRow[11] = sAsset.Substring(261, 25).Trim();
							oAsset.DataRow[12] = sAsset.Substring(286, 25).Trim();
							oAsset.DataRow[13] = sAsset.Substring(311, 25).Trim();
							oAsset.DataRow[14] = sAsset.Substring(336, 25).Trim();
							oAsset.DataRow[15] = sAsset.Substring(361, 25).Trim();
							oAsset.DataRow[16] = sAsset.Substring(386, 25).Trim();
							oAsset.DataRow[17] = sAsset.Substring(411, 25).Trim();
							oAsset.DataRow[18] = sAsset.Substring(436, 25).Trim();
							oAsset.DataRow[19] = sAsset.Substring(461, 25).Trim();
							oAsset.DataRow[20] = sAsset.Substring(486, 25).Trim();
							oAsset.DataRow[21] = sAsset.Substring(511, 25).Trim();
							oAsset.DataRow[22] = sAsset.Substring(536, 25).Trim();
							oAsset.DataRow[23] = sAsset.Substring(561, 25).Trim();
							oAsset.DataRow[24] = sAsset.Substring(586, 25).Trim();
							oAsset.DataRow[25] = sAsset.Substring(611, 30).Trim();
							oAsset.DataRow[26] = sAsset.Substring(641, 30).Trim();
							oAsset.DataRow[27] = sAsset.Substring(671, 30).Trim();
							// Two single-character flags at offsets 701 and 702; the
							// variable-width part of the record starts at 703.
							oAsset.DataRow[28] = sAsset.Substring(701, 1);
							oAsset.DataRow[29] = sAsset.Substring(702, 1);
							iPos = 703;
							// A blank date leaves its column unset instead of storing a value.
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oAsset.DataRow[30] = this.String2Date(sTest);
							}
							// Offsets from here depend on the mode: in the non-SQL layout the
							// three dates end at 727, the number at 740 and the flag at 741, while
							// the SQL layout reaches 760, 780 and 781 at the same points.
							iPos = iPos + iLongLength;
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oAsset.DataRow[31] = this.String2Date(sTest);
							}
							iPos = iPos + iLongLength;
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oAsset.DataRow[32] = this.String2Date(sTest);
							}
							iPos = iPos + iLongLength;
							// Not trimmed, because double.Parse accepts the leading and trailing
							// spaces of the padded field.
							sTest = sAsset.Substring(iPos, iNumLength);
							oAsset.DataRow[33] = double.Parse(sTest);
							iPos = iPos + iNumLength;
							oAsset.DataRow[34] = sAsset.Substring(iPos, 1);
							iPos = iPos + 1;
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oAsset.DataRow[35] = this.String2Date(sTest);
							}
							iPos = iPos + iLongLength;
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oAsset.DataRow[36] = this.String2Date(sTest);
							}
							iPos = iPos + iLongLength;
							oAsset.DataRow[37] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							// Non-SQL trace: the two dates end at 757, this number at 770, this
							// 10-character text at 780, the three 11-wide integers at 813, the
							// flag at 814 and the three numbers at 853.
							oAsset.DataRow[38] = sAsset.Substring(iPos, 10).Trim();
							iPos = iPos + 10;
							// short.Parse needs values from -32768 to 32767; anything else lands
							// in the inner catch.
							oAsset.DataRow[39] = short.Parse(sAsset.Substring(iPos, 11));
							iPos = iPos + 11;
							oAsset.DataRow[40] = short.Parse(sAsset.Substring(iPos, 11));
							iPos = iPos + 11;
							oAsset.DataRow[41] = short.Parse(sAsset.Substring(iPos, 11));
							iPos = iPos + 11;
							oAsset.DataRow[42] = sAsset.Substring(iPos, 1);
							iPos = iPos + 1;
							oAsset.DataRow[43] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oAsset.DataRow[44] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oAsset.DataRow[52] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							// Columns 55 to 63 get fixed defaults, a space for text columns and 0
							// for numeric ones.
							oAsset.DataRow[55] = " ";
							oAsset.DataRow[56] = 0;
							oAsset.DataRow[57] = " ";
							oAsset.DataRow[58] = " ";
							oAsset.DataRow[59] = 0;
							oAsset.DataRow[60] = 0;
							oAsset.DataRow[61] = 0;
							oAsset.DataRow[62] = 0;
							oAsset.DataRow[63] = " ";
							// Column 46 takes 50 characters from the offset after column 52 (853
							// non-SQL, 943 SQL); a shorter line throws here, after the earlier
							// columns are already filled.
							oAsset.DataRow[46] = sAsset.Substring(iPos, 50);
						}
						catch
						{
							// The message id is rebuilt with short.Parse on both parts; if that
							// throws, the exception escapes to the outer catch and no message is
							// shown.
							iAssetID = short.Parse(sAsset.Substring(1, 10)) + short.Parse(lStart.ToString());
							MessageBox.Show("Asset number " + iAssetID.ToString().Trim() + " is missing info, check this asset after the conversion.");
						}
					}
					catch
					{
					}
					// Written whether or not parsing succeeded, so every line yields a saved row.
					oAsset.DataRow[64] = appSettings.ClientId;
					// True only on exact multiples of 100: 200/100.0 is 2.0 and equals its
					// rounding, while 250/100.0 is 2.5, which rounds to 2 and does not match. At
					// those points the row is saved and the in-memory dataset cleared.
					if (iCount / (double)100 == Math.Round(iCount / (double)100, 0))
					{
						this.oAsset.SaveRow();
						this.oAsset.ClearDataSet();
					}
				}
				// Saves whatever remains after the last multiple of 100.
				oAsset.SaveRow();
				aFile.Close();

				// Abasis
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing aBasis table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						this.oAbasis.ClearAllRecords();
					}
					else
					{
						this.oAbasis.ClearClient();
					}
				}

				iCount = 0;
				aFile2 = File.OpenText("c:\\ver4\\export\\abasis4x.sdf");
				while ((sAsset = aFile2.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing aBasis " + iCount.ToString();
					this.lblProcessing.Refresh();

					// The date at offset 27 decides whether the line is used at all; a blank date
					// skips the line without creating a row.
					iPos = 27;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oAbasis.NewRow();
						try
						{
							// The 11-character asset number at offset 11 is read with short.Parse
							// and offset by lStart, like the asset rows themselves.
							oAbasis.DataRow[1] = (short.Parse(sAsset.Substring(11, 11)) + lStart);
							try
							{
								// The 5-character code fills offsets 22 to 26, which is why the
								// date starts at 27.
								oAbasis.DataRow[2] = sAsset.Substring(22, 5).Trim();
								oAbasis.DataRow[3] = this.String2Date(sTest);
								iPos = iPos + iLongLength;
								// The SQL file has one extra character after the date, so the
								// amount starts at 47 (27 + 19 + 1) instead of 35 (27 + 8).
								if (this.chkSqlData.Checked)
								{
									iPos = iPos + 1;
								}
								oAbasis.DataRow[4] = double.Parse(sAsset.Substring(iPos, iNumLength));
								iPos = iPos + iNumLength;
							}
							catch
							{
								iAssetID = short.Parse(sAsset.Substring(11, 11)) + short.Parse(lStart.ToString());
								MessageBox.Show("Asset number " + iAssetID.ToString().Trim() + " is missing Adjustment to Basis info, check this asset after the conversion.");
							}
						}
						catch
						{
						}
						// Unlike the asset loop, each abasis row is saved on its own.
						oAbasis.DataRow["Client_Id"] = appSettings.ClientId;
						oAbasis.SaveRow();
					}
				}
				aFile2.Close();

				// Arlife and Asuspend
				if (this.chkReplace.Checked)
				{
					// arlife and asuspend are read from the same export file, so both are cleared
					// together.
					this.lblProcessing.Text = "Clearing aRlife table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						this.oArlife.ClearAllRecords();
						this.oAsuspend.ClearAllRecords();
					}
					else
					{
						this.oArlife.ClearClient();
						this.oAsuspend.ClearClient();
					}
				}
				iCount = 0;
				bFile = File.OpenText("c:\\ver4\\export\\arlife4x.sdf");
				while ((sAsset = bFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing aRlife " + iCount.ToString();
					this.lblProcessing.Refresh();

					// A type code follows the asset number: 17 characters with data at 42 in SQL
					// mode, or 2 characters with data at 24 otherwise. It picks the target table
					// and is stored in column 2.
					if (this.chkSqlData.Checked)
					{
						iAssetID = short.Parse(sAsset.Substring(22, 17));
						iPos = 42;

					}
					else
					{
						iAssetID = short.Parse(sAsset.Substring(22, 2));
						iPos = 24;
					}
					// The date after a 6-character field gates the line. A blank date stays at
					// DateTime.MinValue and a year of 1900 or earlier fails the test, so those
					// lines are skipped.
					dTest = System.DateTime.MinValue;
					sTest = sAsset.Substring(iPos + 6, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						dTest = this.String2Date(sTest);
					}
					if (dTest.Year > 1900)
					{
						// Codes above 10 go to asuspend; codes of 10 and below go to arlife.
						if (iAssetID > 10)
						{
							oAsuspend.NewRow();
							try
							{
								oAsuspend.DataRow[1] = (short.Parse(sAsset.Substring(11, 11)) + lStart);
								try
								{
									oAsuspend.DataRow[2] = iAssetID;
									// Skips the 6-character field to reach the suspend start date,
									// which goes into column 3.
									iPos = iPos + 6;
									dTest = System.DateTime.MinValue;
									sTest = sAsset.Substring(iPos, iLongLength).Trim();
									if (sTest.Length > 0)
									{
										dTest = this.String2Date(sTest);
										oAsuspend.DataRow[3] = dTest;
									}
									iPos = iPos + iLongLength;
									// Two 2-digit fields give years and months, and iAssetID is
									// reused for years times 12. For "02" and "06" column 5 gets
									// 30 and column 4 gets the start date plus 30 months; a total
									// of 0 leaves column 4 unset.
									iAssetID = short.Parse(sAsset.Substring(iPos, 2));
									iAssetID = iAssetID * 12;
									iPos = iPos + 2;
									iNum = short.Parse(sAsset.Substring(iPos, 2));
									oAsuspend.DataRow[5] = (iAssetID + iNum);
									if (iAssetID + iNum > 0)
									{
										oAsuspend.DataRow[4] = dTest.AddMonths(iAssetID + iNum);
									}
									iPos = iPos + iLongLength;
								}
								catch
								{
									iAssetID = short.Parse(sAsset.Substring(11, 11)) + short.Parse(lStart.ToString());
									MessageBox.Show("Asset number " + iAssetID.ToString().Trim() + " is missing Suspend info, check this asset after the conversion.");
								}
							}
							catch
							{
							}
							oAsuspend.DataRow["Client_Id"] = appSettings.ClientId;
							oAsuspend.SaveRow();
						}
						else
						{
							oArlife.NewRow();
							try
							{
								sTest = sAsset.Substring(11, 11).Trim();
								// The asset number is trimmed and parsed as a double here, then
								// offset by lStart.
								oArlife.DataRow[1] = (double.Parse(sTest) + lStart);
								try
								{
									oArlife.DataRow[2] = iAssetID;
									// Column 3 takes the 6-character field that the asuspend
									// branch skips.
									oArlife.DataRow[3] = sAsset.Substring(iPos, 6).Trim();
									iPos = iPos + 6;
									sTest = sAsset.Substring(iPos, iLongLength).Trim();
									if (sTest.Length > 0)
									{
										dTest = this.String2Date(sTest);
										oArlife.DataRow[4] = dTest;
									}
									iPos = iPos + iLongLength;
									// SQL lines hold years and months in 20-wide slots read 17
									// characters deep; non-SQL lines use 2-digit fields.
									if (this.chkSqlData.Checked)
									{
										oArlife.DataRow[5] = short.Parse(sAsset.Substring(iPos, iNumLength - 3));
										iPos = iPos + iNumLength;
										oArlife.DataRow[6] = short.Parse(sAsset.Substring(iPos, iNumLength - 3));
									}
									else
									{
										oArlife.DataRow[5] = short.Parse(sAsset.Substring(iPos, 2));
										iPos = iPos + 2;
										oArlife.DataRow[6] = short.Parse(sAsset.Substring(iPos, 2));
									}
								}
								catch
								{
									iAssetID = short.Parse(sAsset.Substring(11, 11)) + short.Parse(lStart.ToString());
									MessageBox.Show("Asset number " + iAssetID.ToString().Trim() + " is missing Rlife info, check this asset after the conversion.");
								}
							}
							catch
							{
							}
							oArlife.DataRow["Client_Id"] = appSettings.ClientId;
							oArlife.SaveRow();
						}
					}
				}
				bFile.Close();


			}
			// Book
			if (this.chkBook.Checked)
			{
				// Book numbers are read 20 wide in both modes, and this value stays in iNumLength
				// until a later section resets it.
				iNumLength = 20;
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing bbook table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						oBbook.ClearAllRecords();
					}
					else
					{
						oBbook.ClearClient();
					}
				}

				tFile = File.OpenText("c:\\ver4\\export\\abook4x.sdf");
				iCount = 0;
				while ((sAsset = tFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing bbook " + iCount.ToString();
					this.lblProcessing.Refresh();

					oBbook.NewRow();
					try
					{
						// Book rows link to assets by the same lStart-offset number used for the
						// asset rows.
						oBbook.DataRow[1] = (double.Parse(sAsset.Substring(11, 11)) + lStart);
						try
						{
							oBbook.DataRow[85] = sAsset.Substring(22, 5).Trim();
							sTest = sAsset.Substring(22, 1);
							switch (sTest)
							{
								case "I":
									oBbook.DataRow[86] = 1;
									break;
								case "B":
									oBbook.DataRow[86] = 2;
									break;
								case "S":
									oBbook.DataRow[86] = 3;
									break;
								case "A":
									oBbook.DataRow[86] = 4;
									break;
							}
							oBbook.DataRow[87] = 0;
							// A 16-character amount at offset 31; offsets 27 to 30 are not read.
							oBbook.DataRow[2] = double.Parse(sAsset.Substring(31, 16));
							oBbook.DataRow[3] = sAsset.Substring(47, 6).Trim();
							iPos = 53;
							sTest = sAsset.Substring(iPos, iLongLength).Trim();
							if (sTest.Length > 0)
							{
								oBbook.DataRow[4] = this.String2Date(sTest);
							}
							iPos = iPos + iLongLength;
							// The two integers read iNumLength - iRemoveInt characters (20
							// non-SQL, 17 SQL) but always advance a full 20.
							oBbook.DataRow[5] = short.Parse(sAsset.Substring(iPos, iNumLength - iRemoveInt));
							iPos = iPos + iNumLength;
							oBbook.DataRow[6] = short.Parse(sAsset.Substring(iPos, iNumLength - iRemoveInt));
							iPos = iPos + iNumLength;
							oBbook.DataRow[7] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oBbook.DataRow[8] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oBbook.DataRow[9] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oBbook.DataRow[10] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							// Non-SQL trace: the date ends at 61, the two integers at 101, the
							// four amounts at 181 and this 6-character field at 187, so column 13
							// starts there. In SQL mode the same field ends at 198.
							oBbook.DataRow[11] = sAsset.Substring(iPos, 6).Trim();
							iPos = iPos + 6;
							// In SQL mode column 13 reads only 19 characters of its slot, but the
							// position still advances 20 before the date.
							if (this.chkSqlData.Checked)
							{
								sTest = sAsset.Substring(iPos, iLongLength);
								oBbook.DataRow[13] = double.Parse(sTest);
								iPos = iPos + iNumLength;
								sTest = sAsset.Substring(iPos, iLongLength).Trim();
								if (sTest.Length > 0)
								{
									oBbook.DataRow[12] = this.String2Date(sTest);
								}
							}
							else
							{
								sTest = sAsset.Substring(iPos, iNumLength);
								oBbook.DataRow[13] = double.Parse(sTest);
								iPos = iPos + iNumLength;
								sTest = sAsset.Substring(iPos, iLongLength).Trim();
								if (sTest.Length > 0)
								{
									oBbook.DataRow[12] = this.String2Date(sTest);
								}
							}
						}
						catch
						{
							iAssetID = short.Parse(sAsset.Substring(11, 11)) + short.Parse(lStart.ToString());
							MessageBox.Show("Asset number " + iAssetID.ToString().Trim() + " is missing Book info, check this asset after the conversion.");
						}
					}
					catch
					{
					}
					// Blank out the stuff that is no longer needed
					oBbook.DataRow[14] = " ";
					// Columns 14 to 84 are reset to fixed values on every row, outside the try
					// blocks, so rows that failed to parse get them too.
					oBbook.DataRow[15] = 0;
					oBbook.DataRow[16] = 0;
					oBbook.DataRow[17] = 0;
					oBbook.DataRow[18] = 0;
					oBbook.DataRow[19] = 0;
					oBbook.DataRow[20] = 0;
					oBbook.DataRow[21] = 0;
					oBbook.DataRow[22] = 0;
					oBbook.DataRow[23] = 0;
					oBbook.DataRow[24] = 0;
					oBbook.DataRow[25] = 0;
					oBbook.DataRow[26] = 0;
					oBbook.DataRow[27] = 0;
					oBbook.DataRow[28] = 0;
					oBbook.DataRow[29] = 0;
					oBbook.DataRow[30] = 0;
					oBbook.DataRow[31] = 0;
					oBbook.DataRow[32] = 0;
					oBbook.DataRow[33] = 0;
					oBbook.DataRow[34] = 0;
					oBbook.DataRow[35] = 0;
					oBbook.DataRow[36] = 0;
					oBbook.DataRow[37] = 0;
					oBbook.DataRow[38] = 0;
					oBbook.DataRow[39] = 0;
					oBbook.DataRow[40] = 0;
					oBbook.DataRow[41] = 0;
					oBbook.DataRow[42] = 0;
					oBbook.DataRow[43] = 0;
					oBbook.DataRow[44] = 0;
					oBbook.DataRow[45] = 0;
					oBbook.DataRow[46] = 0;
					oBbook.DataRow[47] = 0;
					oBbook.DataRow[48] = 0;
					oBbook.DataRow[49] = 0;
					oBbook.DataRow[50] = 0;
					oBbook.DataRow[51] = 0;
					oBbook.DataRow[52] = 0;
					oBbook.DataRow[53] = 0;
					oBbook.DataRow[54] = 0;
					oBbook.DataRow[55] = 0;
					oBbook.DataRow[56] = 0;
					oBbook.DataRow[57] = 0;
					oBbook.DataRow[58] = 0;
					oBbook.DataRow[59] = 0;
					oBbook.DataRow[60] = 0;
					oBbook.DataRow[61] = 0;
					oBbook.DataRow[62] = 0;
					oBbook.DataRow[63] = 0;
					oBbook.DataRow[64] = 0;
					oBbook.DataRow[65] = 0;
					oBbook.DataRow[66] = 0;
					oBbook.DataRow[67] = 0;
					oBbook.DataRow[68] = 0;
					oBbook.DataRow[69] = 0;
					oBbook.DataRow[70] = 0;
					oBbook.DataRow[71] = 0;
					oBbook.DataRow[72] = 0;
					oBbook.DataRow[73] = 0;
					oBbook.DataRow[74] = 0;
					oBbook.DataRow[75] = 0;
					oBbook.DataRow[76] = 0;
					oBbook.DataRow[77] = 0;
					oBbook.DataRow[78] = 0;
					oBbook.DataRow[79] = 0;
					oBbook.DataRow[80] = 0;
					oBbook.DataRow[81] = 0;
					oBbook.DataRow[82] = 0;
					oBbook.DataRow[83] = 0;
					oBbook.DataRow[84] = 0;

					oBbook.DataRow["ClientId"] = appSettings.ClientId;
					// The same every-100-rows batch rule as the asset loop.
					if (iCount / (double)100 == Math.Round(iCount / (double)100, 0))
					{
						this.oBbook.SaveRow();
						this.oBbook.ClearDataSet();
					}
				}
				this.oBbook.SaveRow();
				tFile.Close();

			}
			// Mlist
			if (this.chkMlist.Checked)
			{
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing mlist table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						oMlist.ClearAllRecords();
					}
					else
					{
						oMlist.ClearClient();
					}
				}
				mFile = File.OpenText("c:\\ver4\\export\\mlist4x.sdf");
				iCount = 0;
				// The list-group number after the record id is 20 wide in SQL data and 3 wide
				// otherwise, and it moves the value field to offset 31 or 14.
				if (this.chkSqlData.Checked)
				{
					iNumLength = 20;
				}
				else
				{
					iNumLength = 3;
				}
				while ((sAsset = mFile.ReadLine()) != null)
				{
					// iCount here holds the id of the last added record, not a running count.
					this.lblProcessing.Text = "Processing mlist " + iCount.ToString();
					this.lblProcessing.Refresh();

					bAdd = true;
					// Lines whose value is one of these method codes create no row at all.
					switch (sAsset.Substring(11 + iNumLength, 25).Trim())
					{
						case "D125":
						case "D150":
						case "D175":
						case "D200":
						case "SL-9":
						case "SUMY9":
						case "SUMY9S":
							bAdd = false;
							break;
					}
					if (bAdd)
					{
						oMlist.NewRow();
						// iCount takes this record's id from offsets 1 to 10, so after the loop it
						// holds the id of the last line added, which is the base for the entries
						// appended below.
						iCount = short.Parse(sAsset.Substring(1, 10));
						try
						{
							oMlist.DataRow[5] = iCount;
							iPos = 11;
							// Column 1 is the group number, column 2 the value and column 3 the
							// description; column 5 holds the record id.
							oMlist.DataRow[1] = double.Parse(sAsset.Substring(iPos, iNumLength));
							iPos = iPos + iNumLength;
							oMlist.DataRow[2] = sAsset.Substring(iPos, 25).Trim();
							iPos = iPos + 25;
							oMlist.DataRow[3] = sAsset.Substring(iPos, 25).Trim();
						}
						catch
						{
							MessageBox.Show("Mlist number " + iCount.ToString().Trim() + " is missing info, check this record after the conversion.");
						}
						oMlist.DataRow[4] = appSettings.ClientId;
						oMlist.SaveRow();

					}
				}
				mFile.Close();
				// Twenty entries are appended with ids following the last imported one; if the
				// last id was 340 they get 341 to 360. Group 64 gets four schedule names, 201
				// connectors, 202 comparison operators, 203 data types, and 62 and 63 one blank
				// each. They are added whether or not Replace is checked. Groups 201 and 202 match
				// the field numbers AddBookField gives to CONNECTORS and OPERATORS.
				this.AddMlist(iCount + 1, 64, "IRS", "Federal Tax");
				this.AddMlist(iCount + 2, 64, "BOOK", "Internal Book");
				this.AddMlist(iCount + 3, 64, "STATE", "State Schedule");
				this.AddMlist(iCount + 4, 64, "AMT", "Alternative Minimum Tax");
				this.AddMlist(iCount + 5, 201, " ", " ");
				this.AddMlist(iCount + 6, 201, "and", "");
				this.AddMlist(iCount + 7, 201, "or", "");
				this.AddMlist(iCount + 8, 202, "equals", "");
				this.AddMlist(iCount + 9, 202, "does not equal", "");
				this.AddMlist(iCount + 10, 202, "is greater than", "");
				this.AddMlist(iCount + 11, 202, "is greater than or equal", "");
				this.AddMlist(iCount + 12, 202, "is less than", "");
				this.AddMlist(iCount + 13, 202, "is less than or equal", "");
				this.AddMlist(iCount + 14, 202, "is between", "");
				this.AddMlist(iCount + 15, 202, "is one of", "");
				this.AddMlist(iCount + 16, 203, "Character", "");
				this.AddMlist(iCount + 17, 203, "Numeric", "");
				this.AddMlist(iCount + 18, 203, "Date", "");
				this.AddMlist(iCount + 19, 62, " ", " ");
				this.AddMlist(iCount + 20, 63, " ", " ");

				// Mglcode
				if (this.chkReplace.Checked)
				{
					// mglcode runs only inside the Mlist section, after the list entries are
					// saved, because each code is looked up in them.
					this.lblProcessing.Text = "Clearing mglcode table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						oMglcode.ClearAllRecords();
					}
					else
					{
						oMglcode.ClearClient();
					}
				}
				gFile = File.OpenText("c:\\ver4\\export\\mglcode4x.sdf");
				iCount = 0;
				// A leading id, 20 wide in SQL data or 6 wide otherwise, is skipped; the code text
				// starts right after it.
				if (this.chkSqlData.Checked)
				{
					iNumLength = 20;
				}
				else
				{
					iNumLength = 6;
				}
				while ((sAsset = gFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing mglcode " + iCount.ToString();
					this.lblProcessing.Refresh();

					iPos = 0;
					iPos = iPos + iNumLength;
					try
					{
						sTest = sAsset.Substring(iPos, 30).Trim();
						if (sTest.Trim().Length > 0)
						{
							// Apostrophes are removed before the lookup. A row is added only when
							// the code resolves to a positive mlist id and oMglcode.GetMlist
							// returns no rows for it, so unknown codes and duplicates are skipped.
							sTest = sTest.Replace("'", "");
							mlistid = this.oMlist.GetMlistid(sTest);
							dDs = oMglcode.GetMlist(mlistid);
							if (mlistid > 0 & dDs.Tables[0].Rows.Count == 0)
							{
								oMglcode.NewRow();
								oMglcode.DataRow[0] = mlistid;
								oMglcode.DataRow[1] = sTest;
								iPos = iPos + 30;
								// After the code come five 30-character text fields, two
								// one-character flags and eight integers, each iType (11) wide.
								oMglcode.DataRow[2] = sAsset.Substring(iPos, 30).Trim();
								iPos = iPos + 30;
								oMglcode.DataRow[3] = sAsset.Substring(iPos, 30).Trim();
								iPos = iPos + 30;
								oMglcode.DataRow[4] = sAsset.Substring(iPos, 30).Trim();
								iPos = iPos + 30;
								oMglcode.DataRow[5] = sAsset.Substring(iPos, 30).Trim();
								iPos = iPos + 30;
								oMglcode.DataRow[6] = sAsset.Substring(iPos, 30).Trim();
								iPos = iPos + 30;
								oMglcode.DataRow[7] = sAsset.Substring(iPos, 1).Trim();
								iPos = iPos + 1;
								oMglcode.DataRow[8] = sAsset.Substring(iPos, 1).Trim();
								iPos = iPos + 1;
								oMglcode.DataRow[9] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[10] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[11] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[12] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[13] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[14] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[15] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.DataRow[16] = short.Parse(sAsset.Substring(iPos, iType).Trim());
								iPos = iPos + iType;
								oMglcode.SaveRow();
							}
						}
					}
					catch
					{
						MessageBox.Show("Mglcode number " + iCount.ToString().Trim() + " is missing info, check this record after the conversion.");
					}
				}
				gFile.Close();

			}
			// Mfields
			if (this.chkMfields.Checked)
			{
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing mfields table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						this.oMfields.ClearAllRecords();
					}
					else
					{
						this.oMfields.ClearClient();
					}
				}
				// Each mfields line describes one asset field; offsets are the same in both modes.
				fFile = File.OpenText("c:\\ver4\\export\\mfields4x.sdf");
				iCount = 0;
				iFieldNum = 0;
				while ((sAsset = fFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing mfields " + iCount.ToString();
					this.lblProcessing.Refresh();

					oMfields.NewRow();
					try
					{
						// For clients above 1 the field number is offset by ClientId times 1000,
						// so field 12 for client 3 becomes 3012; AddBookField applies the same
						// rule.
						iFieldNum = short.Parse(sAsset.Substring(1, 10));
						if (appSettings.ClientId > 1)
						{
							iFieldNum += appSettings.ClientId * 1000;
						}
						oMfields.DataRow[0] = iFieldNum;
						// Kept untrimmed for the 4-character prefix checks below; CLASS and
						// ASSET.IID are renamed before FilterOrder sees them.
						sTest = sAsset.Substring(11, 20);
						if (sTest.Trim() == "CLASS")
						{
							sTest = "CLASSCODE";
						}
						if (sTest.Trim() == "ASSET.IID")
						{
							sTest = "ASSETNO";
						}
						iNum = this.FilterOrder(sTest.Trim());
						oMfields.DataRow[1] = sTest.Trim();
						oMfields.DataRow[2] = sAsset.Substring(31, 20).Trim();
						oMfields.DataRow[3] = sAsset.Substring(51, 25).Trim();
						// Six T/F flags at offsets 76 to 81 become 1 or 0.
						iLogical = this.Logical2Int(sAsset.Substring(76, 1));
						oMfields.DataRow[4] = iLogical;
						iLogical = this.Logical2Int(sAsset.Substring(77, 1));
						oMfields.DataRow[5] = iLogical;
						iLogical = this.Logical2Int(sAsset.Substring(78, 1));
						oMfields.DataRow[6] = iLogical;
						iLogical = this.Logical2Int(sAsset.Substring(79, 1));
						oMfields.DataRow[7] = iLogical;
						iLogical = this.Logical2Int(sAsset.Substring(80, 1));
						oMfields.DataRow[8] = iLogical;
						iLogical = this.Logical2Int(sAsset.Substring(81, 1));
						oMfields.DataRow[9] = iLogical;
						oMfields.DataRow[10] = sAsset.Substring(82, 9).Trim();
						// The 2-character width at offset 100 is stored as a number, with 30
						// changed to 25; offsets 91 to 99 are not read.
						sText = sAsset.Substring(100, 2);
						if (sText == "30")
						{
							sText = "25";
						}
						oMfields.DataRow[11] = short.Parse(sText);
						iLogical = 0;
						// Column 12 is 1 for names starting USER, CLAS or GLCO; this comparison is
						// case-sensitive.
						sText = sTest.Substring(0, 4);
						switch (sText)
						{
							case "USER":
								iLogical = 1;
								break;
							case "CLAS":
								iLogical = 1;
								break;
							case "GLCO":
								iLogical = 1;
								break;
						}
						oMfields.DataRow[12] = iLogical;
						// Columns 13 and 14 both get the FilterOrder value of the name.
						oMfields.DataRow[13] = iNum;
						oMfields.DataRow[14] = this.FilterOrder(sTest.Trim());
						iLogical = 0;
						// Column 15 uses the upper-cased prefix and also accepts ACQD and PROP.
						sText = sTest.Substring(0, 4).ToUpper();
						switch (sText)
						{
							case "USER":
								iLogical = 1;
								break;
							case "CLAS":
								iLogical = 1;
								break;
							case "GLCO":
								iLogical = 1;
								break;
							case "ACQD":
								iLogical = 1;
								break;
							case "PROP":
								iLogical = 1;
								break;
						}
						oMfields.DataRow[15] = iLogical;
						// The 100-character text at offset 102 needs lines of at least 202
						// characters; shorter ones throw into the catch after most columns are
						// filled.
						oMfields.DataRow[16] = sAsset.Substring(102, 100).Trim();
						oMfields.DataRow[17] = " ";
					}
					catch
					{
						MessageBox.Show("Mfields number " + iCount.ToString().Trim() + " is missing info, check this record after the conversion.");
					}
					// Client id and SaveRow run even after a caught failure, so every line yields
					// a saved row.
					oMfields.DataRow[18] = appSettings.ClientId;
					oMfields.SaveRow();
				}

				// Fixed fields are added through AddBookField, which skips any number already
				// present for the client, so a rerun without Replace adds none of them twice.
				this.AddBookField(7, "USER7", " ", "Character", 0);
				this.AddBookField(101, "acqvalue", "Purchase Price", "Numeric", 0);
				this.AddBookField(102, "depredate", "Depreciation Date", "Date", 0);
				this.AddBookField(103, "estlifeyea", "Years", "Numeric", 0);
				this.AddBookField(104, "estlifemon", "Months", "Numeric", 0);
				this.AddBookField(105, "amount179", "Section 179", "Numeric", 0);
				this.AddBookField(106, "salvageval", "Salvage", "Numeric", 0);
				this.AddBookField(107, "adjusttoba", "Adj To Basis", "Numeric", 0);
				this.AddBookField(108, "percentall", "Business Use", "Numeric", 0);
				this.AddBookField(109, "adjusttode", "Adj To Depre", "Numeric", 0);
				this.AddBookField(110, "adjustdate", "Adj Date", "Date", 0);
				this.AddBookField(111, "priordepre", "Prior Accum", "Numeric", 0);
				this.AddBookField(112, "currentdepre", "Current Depre", "Numeric", 0);
				this.AddBookField(113, "totaldepre", "Total Depre", "Numeric", 0);
				this.AddBookField(114, "netbook", "Net Book", "Numeric", 0);
				this.AddBookField(115, "lifetodate", "Life To Date", "Numeric", 0);
				this.AddBookField(120, "transfers", "Transfers", "Character", 0);
				this.AddBookField(121, "disposals", "Disposals", "Character", 0);
				this.AddBookField(130, "disposdate", "Disposal Date", "Date", 0);
				this.AddBookField(131, "disposamt", "Disposal Amount", "Numeric", 0);
				this.AddBookField(133, "t_date_in", "Transfer In Date", "Date", 0);
				this.AddBookField(134, "t_date_out", "Transfer Out Date", "Date", 0);
				this.AddBookField(135, "transamt", "Transfer Amount", "Numeric", 0);
				this.AddBookField(136, "transcode", "Transfer Code", "Character", 0);
				this.AddBookField(201, "CONNECTORS", "Connectors", "Character", 0);
				this.AddBookField(202, "OPERATORS", "Operators", "Character", 0);
				this.AddBookField(151, "cipnumber", "CIP Number", "Integer", 0);
				this.AddBookField(152, "cdescription", "Description", "Character", 0);
				this.AddBookField(211, "GLCODE", "G/L Code", "Character", 1);
				this.AddBookField(212, "DEBIT", "Debit", "Character", 1);
				this.AddBookField(213, "CREDIT", "Credit", "Character", 1);
				this.AddBookField(214, "PROCESS_MONTH", "Process Month", "Character", 1);
				this.AddBookField(215, "PROCESS_YEAR", "Process Year", "Character", 1);
				this.AddBookField(216, "PROCESS_DATE", "Process Date", "Character", 1);
				this.AddBookField(217, "TRANS_TYPE", "Transaction Type", "Character", 1);
				this.AddBookField(218, "DEFAULT_VALUE", "Default", "Character", 1);
				this.AddBookField(219, "DEFAULT_FORMULA", "Default_Formula", "Character", 1);
				fFile.Close();

			}
			// Notes
			if (this.chkNotes.Checked)
			{
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing notes ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						// Notes live in an asset column, so clearing them goes through oAsset.
						this.oAsset.ClearAllNotes();
					}
					else
					{
						this.oAsset.ClearClientNotes();
					}
				}
				lRecNum = 0;
				lAssetID = 0;
				lClientNo = 0;
				Saveit = false;
				LoadIt = true;
				// Lines of six characters or more are handled. A line whose first six characters
				// parse as a number starts a new asset, and its remaining text is not stored. A
				// line with those characters blank or not numeric adds its text, from offset 6, to
				// the asset loaded last.
				dDs = this.oAsset.GetAllRecs();
				cFile = File.OpenText("c:\\ver4\\export\\notes4x.sdf");
				iCount = 0;
				while ((sAsset = cFile.ReadLine()) != null)
				{
					iCount++;
					// Shows the current asset number from the notes file, not the line count.
					this.lblProcessing.Text = "Processing notes " + lRecNum.ToString();
					this.lblProcessing.Refresh();

					if (sAsset.Length > 5)
					{
						sCode = sAsset.Substring(0, 6);
						// A blank or non-numeric code leaves LoadIt false, so the line is handled
						// as note text.
						LoadIt = false;
						if (sCode.Trim().Length > 0)
						{
							try
							{
								lRecNum = long.Parse(sCode);
								lAssetID = lRecNum + lStart;
								LoadIt = true;
								// The previous asset's accumulated notes are saved before the next
								// asset is loaded.
								if (Saveit)
								{
									this.oAsset.SaveRow();
									this.oAsset.ClearDataSet();
								}
							}
							catch
							{
								// A non-numeric code keeps the current asset, so its text is
								// appended like a continuation line.
								lRecNum = lAssetID;
							}
						}
						// Lines read before any asset number has been parsed have lRecNum 0 and
						// are dropped.
						if (!(lRecNum == 0) & sAsset.Length > 5)
						{
							if (LoadIt)
							{
								// The asset row is looked up by the offset asset number, and its
								// first column gives the key used to load the row. If no row is
								// found, the key from the previous asset is reused.
								dDs = this.oAsset.GetIdByAssetNo(lAssetID);
								if (dDs.Tables[0].Rows.Count > 0)
								{
									lClientNo = long.Parse(dDs.Tables[0].Rows[0].ItemArray[0].ToString());
								}
								// Saveit records whether LoadRow succeeded; while it is false,
								// note lines are discarded and nothing is saved.
								Saveit = oAsset.LoadRow(lClientNo);
							}
							else
							{
								if (Saveit)
								{
									sNotes = (sAsset.Substring(6, sAsset.Length - 6)).Trim();
									// Each line is added after a newline, so even the first note
									// text starts with one.
									oAsset.DataRow[45] = oAsset.DataRow[45] + System.Environment.NewLine + sNotes;
								}
							}
						}
					}
				}
				// Saves the notes of the last asset in the file.
				if (Saveit)
				{
					this.oAsset.SaveRow();
					this.oAsset.ClearDataSet();
				}
				cFile.Close();

			}
			// CIP
			if (this.chkCip.Checked)
			{
				// Widths are reset because the book, mlist and mglcode sections changed
				// iNumLength.
				iLongLength = 8;
				iNumLength = 13;
				iRemoveInt = 0;
				if (this.chkSqlData.Checked)
				{
					iLongLength = 19;
					iNumLength = 20;
					iRemoveInt = 3;
				}
				if (this.chkReplace.Checked)
				{
					this.lblProcessing.Text = "Clearing CIP table ...";
					this.lblProcessing.Refresh();
					if (iClients == 1)
					{
						oCip.ClearAllRecords();
					}
					else
					{
						oCip.ClearClient();
					}
				}
				iCount = 0;
				pFile = File.OpenText("c:\\ver4\\export\\cip4x.sdf");
				while ((sAsset = pFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing cip " + iCount.ToString();
					this.lblProcessing.Refresh();

					// No try block here; a parse error in a CIP line leaves convertData with that
					// exception.
					oCip.NewRow();
					// Five 25-character fields fill offsets 11 to 135.
					oCip.DataRow[1] = sAsset.Substring(11, 25).Trim();
					oCip.DataRow[2] = sAsset.Substring(36, 25).Trim();
					oCip.DataRow[3] = sAsset.Substring(61, 25).Trim();
					oCip.DataRow[4] = sAsset.Substring(86, 25).Trim();
					oCip.DataRow[5] = sAsset.Substring(111, 25).Trim();
					iPos = 136;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oCip.DataRow[6] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					oCip.DataRow[7] = double.Parse(sAsset.Substring(iPos, iNumLength));
					iPos = iPos + iNumLength;
					// Ten 25-character fields follow the amount. In the non-SQL layout they run
					// from 157 to 406; in SQL mode from 175 to 424.
					oCip.DataRow[8] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[9] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[10] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[11] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[12] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[13] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[14] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[15] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[16] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					oCip.DataRow[17] = sAsset.Substring(iPos, 25).Trim();
					iPos = iPos + 25;
					// The linked asset number gets the same lStart offset as the asset rows.
					oCip.DataRow[18] = (double.Parse(sAsset.Substring(iPos, 11)) + lStart);
					iPos = iPos + 11;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oCip.DataRow[19] = this.String2Date(sTest);
					}
					oCip.DataRow[21] = " ";
					oCip.DataRow[22] = 0;
					oCip.DataRow[23] = appSettings.ClientId;
					// Each CIP row is saved and the dataset cleared before the next line.
					oCip.SaveRow();
					oCip.ClearDataSet();
				}
				pFile.Close();

			}
			// 445 Dates
			if (this.chk445.Checked)
			{

				iLongLength = 8;
				iNumLength = 13;
				iRemoveInt = 0;
				if (this.chkSqlData.Checked)
				{
					iLongLength = 19;
					iNumLength = 20;
					iRemoveInt = 3;
				}
				// This table is cleared every time the section runs, whether or not Replace is
				// checked.
				this.lblProcessing.Text = "Clearing 445 Period table ...";
				this.lblProcessing.Refresh();
				if (iClients == 1)
				{
					this.oPeriod445.ClearAllRecords();
				}
				else
				{
					this.oPeriod445.ClearClient();
				}
				iCount = 0;
				aFile2 = File.OpenText("c:\\ver4\\export\\period4x.sdf");
				while ((sAsset = aFile2.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing year " + iCount.ToString();
					this.lblProcessing.Refresh();

					oPeriod445.NewRow();
					// A 4-character year at offset 0, then 26 consecutive dates fill columns 1 to
					// 26, each iLongLength wide.
					oPeriod445.DataRow[0] = sAsset.Substring(0, 4);
					iPos = 4;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[1] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[2] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[3] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[4] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[5] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[6] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[7] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[8] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[9] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[10] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[11] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[12] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[13] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[14] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[15] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[16] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[17] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[18] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[19] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[20] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[21] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[22] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[23] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[24] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[25] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					sTest = sAsset.Substring(iPos, iLongLength).Trim();
					if (sTest.Length > 0)
					{
						oPeriod445.DataRow[26] = this.String2Date(sTest);
					}
					iPos = iPos + iLongLength;
					oPeriod445.DataRow[27] = appSettings.ClientId;
					// Column 28 copies the first date and column 29 the twenty-fourth. Column 30
					// counts the days between them inclusive: dates 363 days apart give 364. A
					// blank date stays at DateTime.MinValue in this count.
					oPeriod445.DataRow[28] = oPeriod445.DataRow[1];
					oPeriod445.DataRow[29] = oPeriod445.DataRow[24];
					dTest = System.DateTime.MinValue;
					dTest2 = System.DateTime.MinValue;
					if (oPeriod445.DataRow[29].ToString().Trim().Length > 0)
					{
						dTest = System.DateTime.Parse(oPeriod445.DataRow[29].ToString());
					}
					if (oPeriod445.DataRow[28].ToString().Trim().Length > 0)
					{
						dTest2 = System.DateTime.Parse(oPeriod445.DataRow[28].ToString());
					}
					ts = dTest - dTest2;
					oPeriod445.DataRow[30] = (ts.Days + 1);
					oPeriod445.SaveRow();
					oPeriod445.ClearDataSet();
				}
				aFile2.Close();

			}
			// Users
			if (this.chkUsers.Checked)
			{
				if (this.chkReplace.Checked)
				{
					// Replace clears users through oCmaster instead of through oUser.
					this.oCmaster.ClearUsers();
				}
				iCount = 0;
				uFile = File.OpenText("c:\\ver4\\export\\users4x.sdf");
				while ((sAsset = uFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing Users " + iCount.ToString();
					this.lblProcessing.Refresh();

					oUser.NewRow();
					// Two 10-character fields at offsets 11 and 21 and a 25-character field at 36;
					// offsets 31 to 35 are not read.
					oUser.DataRow[1] = sAsset.Substring(11, 10).Trim();
					oUser.DataRow[2] = sAsset.Substring(21, 10).Trim();
					oUser.DataRow[3] = sAsset.Substring(36, 25).Trim();
					oUser.DataRow[4] = " ";
				}
				// SaveRow is called once, after all user lines have been added through NewRow,
				// with AutoCheckRules turned off first.
				oUser.AutoCheckRules = false;
				oUser.SaveRow();
				uFile.Close();

			}
			// Allocate
			if (this.chkAllocate.Checked)
			{
				if (this.chkReplace.Checked)
				{
					// Clears every record, whatever the client count.
					this.oAllocate.ClearAllRecords();
				}
				iCount = 0;
				aFile = File.OpenText("c:\\ver4\\export\\allocate4x.sdf");
				while ((sAsset = aFile.ReadLine()) != null)
				{
					iCount++;
					this.lblProcessing.Text = "Processing Alocations " + iCount.ToString();
					this.lblProcessing.Refresh();

					oAllocate.NewRow();
					// A 25-character text at 11, two 11-wide integers at 36 and 47, a 25-character
					// text at 58 and an 8-character decimal at 83; no client id column is set
					// here.
					sTest = sAsset.Substring(11, 25).Trim();
					oAllocate.DataRow[1] = sTest;
					sTest = sAsset.Substring(36, 11).Trim();
					oAllocate.DataRow[2] = short.Parse(sTest);
					sTest = sAsset.Substring(47, 11).Trim();
					oAllocate.DataRow[3] = short.Parse(sTest);
					sTest = sAsset.Substring(58, 25).Trim();
					oAllocate.DataRow[4] = sTest;
					sTest = sAsset.Substring(83, 8).Trim();
					oAllocate.DataRow[5] = decimal.Parse(sTest);
				}
				// As with users, rules checking is turned off and SaveRow is called once after the
				// loop.
				oAllocate.AutoCheckRules = false;
				oAllocate.SaveRow();
				aFile.Close();

			}
		} // End of Convert

		/// <summary>
		/// Adds a field definition only when oMfields.GetField returns 0 for the client-adjusted
		/// number; for client 2, AddBookField(105, "amount179", …) checks and writes 2105. Flags
		/// start at 0 and the width is 0 except for cipnumber (4) and cdescription (50).
		/// </summary>
		private void AddBookField(int FieldNum, string FieldName, string FieldDesc, string FieldType, int Gldef_Order)
		{
			if (ALVERO.Briravel.Business.appSettings.ClientId > 1)
			{
				FieldNum = FieldNum + (ALVERO.Briravel.Business.appSettings.ClientId * 1000);
			}
			if (this.oMfields.GetField(FieldNum) == 0)
			{
				oMfields.NewRow();
				oMfields.DataRow[0] = FieldNum;
				oMfields.DataRow[1] = FieldName;
				oMfields.DataRow[2] = FieldDesc;
				oMfields.DataRow[3] = "";
				oMfields.DataRow[4] = 0;
				oMfields.DataRow[5] = 0;
				oMfields.DataRow[6] = 0;
				oMfields.DataRow[7] = 0;
				oMfields.DataRow[8] = 0;
				oMfields.DataRow[9] = 0;
				oMfields.DataRow[10] = FieldType;
				oMfields.DataRow[11] = 0;
				if (FieldName == "cipnumber")
				{
					oMfields.DataRow[11] = 4;
				}
				if (FieldName == "cdescription")
				{
					oMfields.DataRow[11] = 50;
				}
				oMfields.DataRow[12] = 0;
				if (FieldName == "USER7")
				{
					// Only USER7 gets 10 in column 13, the same value FilterOrder gives it.
					oMfields.DataRow[13] = 10;
				}
				else
				{
					oMfields.DataRow[13] = 0;
				}
				// The name is upper-cased before lookup, so "amount179" yields 55.
				int iNum = this.FilterOrder(FieldName.ToUpper().Trim());
				oMfields.DataRow[14] = iNum;
				oMfields.DataRow[15] = Gldef_Order;
				oMfields.DataRow[16] = "";
				oMfields.DataRow[17] = "";
				oMfields.DataRow[18] = appSettings.ClientId;
				oMfields.SaveRow();
			}
		}

		/// <summary>
		/// Writes one list entry and saves it at once; assetField is the group number stored in
		/// column 1, and mlistid is the id stored in column 5.
		/// </summary>
		private void AddMlist(int mlistid, float assetField, string sValue, string sDesc)
		{
			oMlist.NewRow();
			oMlist.DataRow[5] = mlistid;
			oMlist.DataRow[1] = assetField;
			oMlist.DataRow[2] = sValue;
			oMlist.DataRow[3] = sDesc;
			oMlist.DataRow[4] = appSettings.ClientId;
			oMlist.SaveRow();

		}

		/// <summary>
		/// Non-SQL dates are yyyymmdd: year at 0 to 3, month at 4 to 5, day at 6 to 7. A month
		/// outside 1 to 12 or a day outside 1 to 31 becomes 1, and a year outside 1900 to 2100
		/// becomes the current year. Month digits "15" and day digits "00" both turn into 1.
		/// </summary>
		private DateTime String2Date(string d)
		{
			// Convert String to Date, SQL does not need dedication
			DateTime temp;

			if (this.chkSqlData.Checked)
			{
				// Only the first ten characters are parsed, which drops any time part of the SQL
				// value.
				temp = System.DateTime.Parse(d.Substring(0, 10));
			}
			else
			{
				short x = short.Parse(d.Substring(4, 2));
				short y = short.Parse(d.Substring(6, 2));
				int z = int.Parse(d.Substring(0, 4));
				if ((x < 1) | (x > 12))
				{
					x = 1;
				}
				if ((y < 1) | (y > 31))
				{
					y = 1;
				}
				if ((z < 1900) | (z > 2100))
				{
					z = DateTime.Today.Year;
				}
				// The built string is in month/day/year order and is parsed with the current
				// culture's date settings.
				temp = System.DateTime.Parse(x.ToString() + "/" + y.ToString() + "/" + z.ToString());
			}
			return temp;
		}

		/// <summary>
		/// Only exactly "T" gives 1; "t", "F", a space or any other text gives 0.
		/// </summary>
		private int Logical2Int(string y)
		{
			// Convert a String T/F to an Integer 1/0
			int temp = 0;

			if (y == "T")
			{
				temp = 1;
			}
			return temp;
		}

		/// <summary>
		/// Matching ignores case because the input is upper-cased, and unknown names return 0. The
		/// numbers come in groups: 1 to 34 for asset fields, 50 to 61 for depreciation, 70 to 76
		/// for disposals and transfers, and 101 to 116 for CIP fields.
		/// </summary>
		private int FilterOrder(string sField)
		{
			// Convert a field name to its filter order
			int temp = 0;
			switch (sField.ToUpper())
			{
				case "NONE":
					temp = 1;
					break;
				case "ASSETNO":
					temp = 2;
					break;
				case "DESCRIPTION":
					temp = 3;
					break;
				case "USER1":
					temp = 4;
					break;
				case "USER2":
					temp = 5;
					break;
				case "USER3":
					temp = 6;
					break;
				case "USER4":
					temp = 7;
					break;
				case "USER5":
					temp = 8;
					break;
				case "USER6":
					temp = 9;
					break;
				case "USER7":
					temp = 10;
					break;
				case "USER8":
					temp = 11;
					break;
				case "USER9":
					temp = 12;
					break;
				case "USER10":
					temp = 13;
					break;
				case "USER11":
					temp = 14;
					break;
				case "USER12":
					temp = 15;
					break;
				case "USER13":
					temp = 16;
					break;
				case "USER14":
					temp = 17;
					break;
				case "USER15":
					temp = 18;
					break;
				case "USER16":
					temp = 19;
					break;
				case "USER17":
					temp = 20;
					break;
				case "USER18":
					temp = 21;
					break;
				case "USER19":
					temp = 22;
					break;
				case "USER20":
					temp = 23;
					break;
				case "USER21":
					temp = 24;
					break;
				case "USER22":
					temp = 25;
					break;
				case "CLASSCODE":
					temp = 26;
					break;
				case "ASSET_GL":
					temp = 27;
					break;
				case "ACCUM_GL":
					temp = 28;
					break;
				case "EXPENSE_GL":
					temp = 29;
					break;
				case "PROPERTYPE":
					temp = 30;
					break;
				case "LISTPROP":
					temp = 31;
					break;
				case "ITCOPTION":
					temp = 32;
					break;
				case "ACQDATE":
					temp = 33;
					break;
				case "SERVDATE":
					temp = 34;
					break;
				case "ACQVALUE":
					temp = 50;
					break;
				case "DEPREMETHO":
					temp = 51;
					break;
				case "DEPREDATE":
					temp = 52;
					break;
				case "ESTLIFEYEA":
					temp = 53;
					break;
				case "ESTLIFEMON":
					temp = 54;
					break;
				case "AMOUNT179":
					temp = 55;
					break;
				case "SALVAGEVAL":
					temp = 56;
					break;
				case "ADJUSTTOBA":
					temp = 57;
					break;
				case "PERCENTALL":
					temp = 58;
					break;
				case "FIRSTYEARC":
					temp = 59;
					break;
				case "ADJUSTTODE":
					temp = 60;
					break;
				case "ADJUSTDATE":
					temp = 61;
					break;
				case "DISPOSDATE":
					temp = 70;
					break;
				case "DISPOSAMT":
					temp = 71;
					break;
				case "DISPOSMTHD":
					temp = 72;
					break;
				case "T_DATE_IN":
					temp = 73;
					break;
				case "T_DATE_OUT":
					temp = 74;
					break;
				case "TRANSAMT":
					temp = 75;
					break;
				case "TRANSCODE":
					temp = 76;
					break;
				case "CIPNUMBER":
					temp = 101;
					break;
				case "CDESCRIPTION":
					temp = 102;
					break;
				case "PROJECTNO":
					temp = 103;
					break;
				case "CIP01":
					temp = 104;
					break;
				case "CIP02":
					temp = 105;
					break;
				case "CIP03":
					temp = 106;
					break;
				case "CIP04":
					temp = 107;
					break;
				case "CIP05":
					temp = 108;
					break;
				case "CIP06":
					temp = 109;
					break;
				case "CIP07":
					temp = 110;
					break;
				case "CIP08":
					temp = 111;
					break;
				case "CIP09":
					temp = 112;
					break;
				case "CIP10":
					temp = 113;
					break;
				case "PONUMBER":
					temp = 114;
					break;
				case "VENDOR":
					temp = 115;
					break;
				case "INVOICENO":
					temp = 116;
					break;
			}

			return temp;
		}

		/// <summary>
		/// Releases the global reference set in the constructor, so other code no longer finds this
		/// form once it closes.
		/// </summary>
		private void Convert4xForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			ALVERO.Briravel.Main.AppDesktop.oConvertForm = null;
		}

		/// <summary>
		/// Builds AMT book data from rows already stored, independent of the import checkboxes, and
		/// closes the form afterwards.
		/// </summary>
		private void btnCreateAMT_Click(object sender, System.EventArgs e)
		{
			// Create AMT records
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Creating AMT data ...";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// oBbook receives oAssetDetail before CreateAMT runs.
			oBbook.SetAsset(oAssetDetail);
			oBbook.CreateAMT();

			MessageBox.Show("AMT creation is complete - " + System.DateTime.Now.ToShortTimeString(), "Data Conversion", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			AppDesktop.oMainForm.BriravelStatusBar.Text = "Ready";
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			this.Close();
		}
	}
}
