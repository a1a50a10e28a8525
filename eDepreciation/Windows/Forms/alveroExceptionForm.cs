/*
 * Builds a support dialog that runs in one of two modes and writes a settings snapshot for it. The
 * parameterless constructor turns the form into a "send a question" dialog. The two-argument
 * constructor keeps the designer's crash-report layout and stores the exception text and stack
 * trace. On Send, btnSend_Click fills sErrorStack from the typed question or inspects the stack
 * through FindCallingForm. It then calls WriteSettings, which dumps appSettings and DeprDates into
 * an XML file, and only after that opens CommForm modally. The fields bErrorForm and sErrorStack
 * are the state shared between the constructors, the click handler and the writer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data.Common;
using System.Windows.Forms;
using System.Xml;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Main;
using ALVERO.Briravel.MelroLor;
using MiraLix.MM.Main.Windows.Forms;

namespace ALVERO.Briravel.Windows.Forms
{
	/// <summary>
	/// Summary description for alveroExceptionForm.
	/// </summary>
	public class alveroExceptionForm : mmBusinessForm 
	{
		private MiraLix.MM.Main.Windows.Forms.mmButtonClose btnClose;
		/// <summary>
		/// btnSend has the same button type as btnClose, but InitializeComponent wires its Click to
		/// btnSend_Click, so pressing it runs the report path instead of just closing.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmButtonClose btnSend;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblDescription;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMessage1;
		private MiraLix.MM.Main.Windows.Forms.mmPictureBox pctMessage;
		private MiraLix.MM.Main.Windows.Forms.mmPanel pnlError;
		/// <summary>
		/// Starts true, so the two-argument constructor leaves the form in crash-report mode; only
		/// the parameterless constructor sets it false, and btnSend_Click branches on it.
		/// </summary>
		private bool bErrorForm = true;
		/// <summary>
		/// Holds the stack trace in crash mode or the typed question in question mode;
		/// FindCallingForm searches it and WriteSettings writes it as the file's leading XML
		/// comment.
		/// </summary>
		private string sErrorStack = "";
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMessage2;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMessage3;
		private MiraLix.MM.Main.Windows.Forms.mmLabel lblMessage4;
		/// <summary>
		/// The designer creates it disabled, hidden and tiny at (20, 264); only the parameterless
		/// constructor makes it usable.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtQuestion;
		/// <summary>
		/// Read-only and placed inside pnlError, so hiding the panel hides it too.
		/// </summary>
		private MiraLix.MM.Main.Windows.Forms.mmTextBox txtError;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		//-------------------------------------------------------------
		public alveroExceptionForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// These overrides must come after InitializeComponent, which would otherwise reset
			// every property back to the crash-report defaults.
			bErrorForm = false;
			lblMessage1.Text = "Send a question to Briravel Technical Support.";
			// Blanking labels 2 to 4 removes the three-line "needs to close" explanation that the
			// designer set.
			lblMessage2.Text = "";
			lblMessage3.Text = "";
			lblMessage4.Text = "";
			// Hides the crash details; txtError is a child of pnlError, so it disappears with the
			// panel.
			pnlError.Visible = false;
			txtError.Text = "";
			lblDescription.Text = "Enter your question here:";
			txtQuestion.Enabled = true;
			txtQuestion.Visible = true;
			// Moves the question box from (20, 264) at 72x18 to (20, 100) at 500x150, covering the
			// area the hidden pnlError used at (24, 104).
			txtQuestion.Location = new System.Drawing.Point(20, 100);
			txtQuestion.Size = new System.Drawing.Size(500,150);
			// Only the caption changes; the same btnSend_Click handler runs and picks the question
			// branch through bErrorForm.
			btnSend.Text = "Send Question";
		}

		//-------------------------------------------------------------
		public alveroExceptionForm(string exception, string stackTrace)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Trim throws NullReferenceException when exception is null; a null stackTrace is kept
			// as empty text.
			txtError.Text = exception.Trim();
			// Coalescing here keeps the later IndexOf, Replace and EndsWith calls on sErrorStack
			// from meeting null.
			sErrorStack = stackTrace ?? "";
		}

		//-------------------------------------------------------------
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposing is true when called through Dispose() and false from a finalizer; owned
			// components are released only in the first case, while base.Dispose runs in both.
			if( disposing )
			{
				if(components != null)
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
		//-------------------------------------------------------------
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(alveroExceptionForm));
			this.btnClose = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
			this.btnSend = new MiraLix.MM.Main.Windows.Forms.mmButtonClose();
			this.pctMessage = new MiraLix.MM.Main.Windows.Forms.mmPictureBox();
			this.pnlError = new MiraLix.MM.Main.Windows.Forms.mmPanel();
			this.lblDescription = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage1 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage2 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage3 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.lblMessage4 = new MiraLix.MM.Main.Windows.Forms.mmLabel();
			this.txtQuestion = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			this.txtError = new MiraLix.MM.Main.Windows.Forms.mmTextBox();
			((System.ComponentModel.ISupportInitialize)(this.pctMessage)).BeginInit();
			this.pnlError.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnClose
			// 
			this.btnClose.BindingProperty = "";
			this.btnClose.BindingSource = null;
			this.btnClose.BindingSourceMember = null;
			this.btnClose.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnClose.Location = new System.Drawing.Point(424, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Don\'t Send";
			// 
			// btnSend
			// 
			this.btnSend.BindingProperty = "";
			this.btnSend.BindingSource = null;
			this.btnSend.BindingSourceMember = null;
			this.btnSend.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.btnSend.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnSend.Location = new System.Drawing.Point(288, 264);
			this.btnSend.Name = "btnSend";
			this.btnSend.Size = new System.Drawing.Size(112, 23);
			this.btnSend.TabIndex = 2;
			this.btnSend.Text = "Send Error Report";
			this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
			// 
			// pctMessage
			// 
			this.pctMessage.BindingSource = null;
			this.pctMessage.BindingSourceMember = null;
			this.pctMessage.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pctMessage.Image = ((System.Drawing.Image)(resources.GetObject("pctMessage.Image")));
			this.pctMessage.Location = new System.Drawing.Point(416, 16);
			this.pctMessage.Name = "pctMessage";
			this.pctMessage.Size = new System.Drawing.Size(72, 72);
			this.pctMessage.TabIndex = 3;
			this.pctMessage.TabStop = false;
			// 
			// pnlError
			// 
			this.pnlError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlError.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.pnlError.Controls.Add(this.txtError);
			this.pnlError.Location = new System.Drawing.Point(24, 104);
			this.pnlError.Name = "pnlError";
			this.pnlError.Size = new System.Drawing.Size(480, 69);
			this.pnlError.TabIndex = 4;
			// 
			// lblDescription
			// 
			this.lblDescription.BindingSource = null;
			this.lblDescription.BindingSourceMember = null;
			this.lblDescription.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblDescription.Location = new System.Drawing.Point(30, 80);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(60, 13);
			this.lblDescription.TabIndex = 5;
			this.lblDescription.Text = "Description";
			// 
			// lblMessage1
			// 
			this.lblMessage1.BindingSource = null;
			this.lblMessage1.BindingSourceMember = null;
			this.lblMessage1.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMessage1.Location = new System.Drawing.Point(30, 32);
			this.lblMessage1.Name = "lblMessage1";
			this.lblMessage1.Size = new System.Drawing.Size(287, 20);
			this.lblMessage1.TabIndex = 6;
			this.lblMessage1.Text = "An Application Exception Occurred";
			// 
			// lblMessage2
			// 
			this.lblMessage2.BindingSource = null;
			this.lblMessage2.BindingSourceMember = null;
			this.lblMessage2.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage2.Location = new System.Drawing.Point(32, 194);
			this.lblMessage2.Name = "lblMessage2";
			this.lblMessage2.Size = new System.Drawing.Size(404, 13);
			this.lblMessage2.TabIndex = 7;
			this.lblMessage2.Text = "Briravel eDepreciation has encountered a problem and needs to close.  Please click" +
				"";
			// 
			// lblMessage3
			// 
			this.lblMessage3.BindingSource = null;
			this.lblMessage3.BindingSourceMember = null;
			this.lblMessage3.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage3.Location = new System.Drawing.Point(32, 218);
			this.lblMessage3.Name = "lblMessage3";
			this.lblMessage3.Size = new System.Drawing.Size(411, 13);
			this.lblMessage3.TabIndex = 8;
			this.lblMessage3.Text = "\"Send Error Report\" to transmit information to Briravel that may help avert this p" +
				"roblem";
			// 
			// lblMessage4
			// 
			this.lblMessage4.BindingSource = null;
			this.lblMessage4.BindingSourceMember = null;
			this.lblMessage4.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.lblMessage4.Location = new System.Drawing.Point(32, 242);
			this.lblMessage4.Name = "lblMessage4";
			this.lblMessage4.Size = new System.Drawing.Size(90, 13);
			this.lblMessage4.TabIndex = 9;
			this.lblMessage4.Text = "in future versions.";
			// 
			// txtQuestion
			// 
			this.txtQuestion.BindingSourceMember = null;
			this.txtQuestion.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtQuestion.Enabled = false;
			this.txtQuestion.Location = new System.Drawing.Point(20, 264);
			this.txtQuestion.Multiline = true;
			this.txtQuestion.Name = "txtQuestion";
			this.txtQuestion.Size = new System.Drawing.Size(72, 18);
			this.txtQuestion.TabIndex = 10;
			this.txtQuestion.Visible = false;
			// 
			// txtError
			// 
			this.txtError.BindingSourceMember = null;
			this.txtError.ControlID = new System.Guid("00000000-0000-0000-0000-000000000000");
			this.txtError.Location = new System.Drawing.Point(4, 2);
			this.txtError.Multiline = true;
			this.txtError.Name = "txtError";
			this.txtError.ReadOnly = true;
			this.txtError.Size = new System.Drawing.Size(469, 61);
			this.txtError.TabIndex = 11;
			// 
			// alveroExceptionForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(536, 310);
			this.Controls.Add(this.txtQuestion);
			this.Controls.Add(this.lblMessage4);
			this.Controls.Add(this.lblMessage3);
			this.Controls.Add(this.lblMessage2);
			this.Controls.Add(this.lblMessage1);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.pnlError);
			this.Controls.Add(this.pctMessage);
			this.Controls.Add(this.btnSend);
			this.Controls.Add(this.btnClose);
			this.Name = "alveroExceptionForm";
			this.Text = "Application Exception";
			((System.ComponentModel.ISupportInitialize)(this.pctMessage)).EndInit();
			this.pnlError.ResumeLayout(false);
			this.pnlError.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers
		//-------------------------------------------------------------
		private void btnSend_Click(object sender, System.EventArgs e)
		{
			// The wait cursor stays while the settings file is written and the modal dialog is
			// open, and is reset only after ShowDialog returns.
			Cursor.Current = Cursors.WaitCursor;
			if (bErrorForm == false)
			{
				// In question mode the error box gets a fixed title, and the question text moves
				// into sErrorStack so that WriteSettings records it as the file's comment.
				txtError.Text = "General question to Briravel Technical Support";
				// An empty question yields an empty sErrorStack, which WriteSettings writes as an
				// empty XML comment.
				sErrorStack = txtQuestion.Text;
				//Report the asset form current values
				if (AppDesktop.oAssetForm != null)
					AppDesktop.oAssetForm.CurrentValues();
			}
			else
			{
				// In crash mode the stack trace decides which open form, if any, is asked for its
				// current values before the snapshot is written.
				FindCallingForm();
			}
			// Runs to completion and closes the file before the CommForm dialog is created.
			WriteSettings();
			CommForm CommDialog = new CommForm();
			// ShowDialog blocks until CommForm closes, so the cursor reset below waits for it.
			CommDialog.ShowDialog();
			Cursor.Current = Cursors.Default;
		}

		#endregion

		#region Methods
		//-------------------------------------------------------------
		public void FindCallingForm()
		{
			string sType = "";

			// A match only counts at index 1 or later. Because the AssetForm test runs second, it
			// wins when both names occur: a stack containing "AssetForm.Save" and "ReportForm.Run"
			// gives sType "AssetForm".
			if (sErrorStack.IndexOf("ReportForm") > 0)
				sType = "ReportForm";
			if (sErrorStack.IndexOf("AssetForm") > 0)
				sType = "AssetForm";
			switch (sType)
			{

				// A ReportForm match takes no action, the same as no match at all.
				case "ReportForm":
					break;
				case "AssetForm":
					// The asset form reference can be null when that form is not open, so the call
					// is guarded.
					if (AppDesktop.oAssetForm != null)
					{
						AppDesktop.oAssetForm.CurrentValues();
					}
					break;
				default:
					break;
			}

		}
		#endregion

		//-------------------------------------------------------------
		private static string MaskPassword(string connectionString)
		{
			// Null or empty input is returned unchanged, so a null connection string reaches
			// WriteElementString as null.
			if (string.IsNullOrEmpty(connectionString))
				return connectionString;
			try
			{
				// DbConnectionStringBuilder parses the string into key/value pairs with
				// case-insensitive keys, so "PWD" also matches "Pwd". Assigning a key replaces its
				// value in place: "Data Source=x;Password=abc" comes back with eight asterisks as
				// the password.
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = connectionString;
				// Three key spellings are checked; only those present are replaced, and any other
				// keys keep their values.
				foreach (string key in new string[] { "Password", "Pwd", "ssce:database password" })
				{
					if (builder.ContainsKey(key))
						builder[key] = "********";
				}
				// The rebuilt string comes from the builder, so key case and spacing may differ
				// from the input even when no password was found.
				return builder.ConnectionString;
			}
			catch (ArgumentException)
			{
				// A string the builder cannot parse throws ArgumentException; returning empty text
				// keeps the unparsed original, password included, out of the file.
				return "";
			}
		}

		//-------------------------------------------------------------
		public void WriteSettings()
		{
			string sComment = sErrorStack ?? "";
			// WriteComment throws ArgumentException on text containing "--" or ending in "-". One
			// Replace pass is not enough: "---" becomes "- --", and the loop's second pass gives
			// "- - -".
			while (sComment.IndexOf("--") >= 0)
				sComment = sComment.Replace("--", "- -");
			// A trailing "-" would run into the closing "-->", so a space is appended; for
			// example, "a -" becomes "a - ".
			if (sComment.EndsWith("-"))
				sComment += " ";

			// The fixed file name under UserDataPath is created or overwritten on each send. A
			// null encoding makes XmlTextWriter write UTF-8 without an encoding attribute in the
			// declaration.
			XmlTextWriter tw = new XmlTextWriter(appSettings.UserDataPath + "\\BriravelSettings.xml", null);
			tw.Formatting = Formatting.Indented;
			tw.WriteStartDocument();
			// The timestamp uses the current culture's DateTime format, so its layout varies by
			// machine.
			tw.WriteComment("Generated by Briravel Exception Form - " + System.DateTime.Now.ToString());
			// The stack trace or question sits as a comment before the root element, outside
			// ClientSettings.
			tw.WriteComment(sComment);
			// Every value goes in as a flat child of this one root element; the WriteComment calls
			// below mark the groups but add no nesting.
			tw.WriteStartElement("ClientSettings");
			//Write appSettings areas
			tw.WriteComment("Run Settings");
			tw.WriteElementString("ExeDate", appSettings.ExeDate);
			tw.WriteElementString("ExePath", appSettings.ExePath);
			tw.WriteElementString("DataPath", appSettings.UserDataPath);
			// The connection string passes through MaskPassword so that known password keys are
			// starred out before writing.
			tw.WriteElementString("ConectionString", MaskPassword(appSettings.ConnectionString));
			tw.WriteComment("Application Settings");
			tw.WriteElementString("Keycode", appSettings.Keycode);
			tw.WriteElementString("SerialNumber", appSettings.SerialNumber);
			tw.WriteElementString("OrganizationName", appSettings.OrganizationName);
			tw.WriteComment("User Settings");
			tw.WriteElementString("UserID", appSettings.UserID);
			tw.WriteElementString("FirstName", appSettings.FirstName);
			tw.WriteElementString("LastName", appSettings.LastName);
			tw.WriteComment("cMaster");
			tw.WriteElementString("ClientName", appSettings.ClientName);
			// From here on, values go through ToString, so their text depends on each member's
			// type and, for dates and numbers, on the current culture.
			tw.WriteElementString("PeriodBeg", appSettings.PeriodBeg.ToString());
			tw.WriteElementString("PeriodEnd", appSettings.PeriodEnd.ToString());
			tw.WriteElementString("FiscalYear", appSettings.FiscalYear.ToString());
			tw.WriteElementString("RecoveryPeriods", appSettings.RecoveryPeriods.ToString());
			tw.WriteElementString("FirstShortYear", appSettings.FirstShortYear.ToString());
			tw.WriteElementString("RoundDollars", appSettings.RoundDollars.ToString());
			tw.WriteElementString("ServiceWarning", appSettings.ServiceWarning.ToString());
			tw.WriteElementString("GlueAsset", appSettings.GlueAsset.ToString());
			tw.WriteElementString("GlueAccum", appSettings.GlueAccum.ToString());
			tw.WriteElementString("GlueExpense", appSettings.GlueExpense.ToString());
			tw.WriteElementString("MultipleExpense", appSettings.MultipleExpense.ToString());
			tw.WriteElementString("CoAssetDecimals", appSettings.CoAssetDecimals.ToString());
			tw.WriteElementString("SearchBy", appSettings.SearchBy.ToString());
			tw.WriteElementString("ExcludePriorDisposals", appSettings.ExcludePriorDisposals.ToString());
			tw.WriteElementString("UserDefinedAMT", appSettings.UserDefinedAMT.ToString());
			tw.WriteComment("cShed - Book 1");
			// The four book blocks repeat the same member list with suffixes 1 to 4; a new
			// schedule field has to be added to all four to keep them aligned.
			tw.WriteElementString("SchedType1", appSettings.SchedType1.ToString());
			tw.WriteElementString("SchedName1", appSettings.SchedName1.ToString());
			tw.WriteElementString("SchedInactive1", appSettings.SchedInactive1.ToString());
			tw.WriteElementString("SchedOrder1", appSettings.SchedOrder1.ToString());
			tw.WriteElementString("DeprMethod1", appSettings.DeprMethod1.ToString());
			tw.WriteElementString("FirstYear1", appSettings.FirstYear1.ToString());
			tw.WriteElementString("LuxuryAuto1", appSettings.LuxuryAuto1.ToString());
			tw.WriteElementString("FourFourFive1", appSettings.FourFourFive1.ToString());
			tw.WriteElementString("ThirteenPeriod1", appSettings.ThirteenPeriod1.ToString());
			tw.WriteElementString("UnitsProduction1", appSettings.UnitsProduction1.ToString());
			tw.WriteElementString("MfgMining1", appSettings.MfgMining1.ToString());
			tw.WriteElementString("PurchasePrice1", appSettings.PurchasePrice1.ToString());
			tw.WriteElementString("Method1", appSettings.Method1.ToString());
			tw.WriteElementString("DeprDate1", appSettings.DeprDate1.ToString());
			tw.WriteElementString("EstLifeYears1", appSettings.EstLifeYears1.ToString());
			tw.WriteElementString("EstLifeMonths1", appSettings.EstLifeMonths1.ToString());
			tw.WriteElementString("Section1791", appSettings.Section1791.ToString());
			tw.WriteElementString("SalvageValue1", appSettings.SalvageValue1.ToString());
			tw.WriteElementString("AdjBasis1", appSettings.AdjBasis1.ToString());
			tw.WriteElementString("PercentBiz1", appSettings.PercentBiz1.ToString());
			tw.WriteElementString("Convention1", appSettings.Convention1.ToString());
			tw.WriteElementString("AdjDepr1", appSettings.AdjDepr1.ToString());
			tw.WriteElementString("AdjDate1", appSettings.AdjDate1.ToString());
			tw.WriteComment("cShed - Book 2");
			tw.WriteElementString("SchedType2", appSettings.SchedType2.ToString());
			tw.WriteElementString("SchedName2", appSettings.SchedName2.ToString());
			tw.WriteElementString("SchedInactive2", appSettings.SchedInactive2.ToString());
			tw.WriteElementString("SchedOrder2", appSettings.SchedOrder2.ToString());
			tw.WriteElementString("DeprMethod2", appSettings.DeprMethod2.ToString());
			tw.WriteElementString("FirstYear2", appSettings.FirstYear2.ToString());
			tw.WriteElementString("LuxuryAuto2", appSettings.LuxuryAuto2.ToString());
			tw.WriteElementString("FourFourFive2", appSettings.FourFourFive2.ToString());
			tw.WriteElementString("ThirteenPeriod2", appSettings.ThirteenPeriod2.ToString());
			tw.WriteElementString("UnitsProduction2", appSettings.UnitsProduction2.ToString());
			tw.WriteElementString("MfgMining2", appSettings.MfgMining2.ToString());
			tw.WriteElementString("PurchasePrice2", appSettings.PurchasePrice2.ToString());
			tw.WriteElementString("Method2", appSettings.Method2.ToString());
			tw.WriteElementString("DeprDate2", appSettings.DeprDate2.ToString());
			tw.WriteElementString("EstLifeYears2", appSettings.EstLifeYears2.ToString());
			tw.WriteElementString("EstLifeMonths2", appSettings.EstLifeMonths2.ToString());
			tw.WriteElementString("Section1792", appSettings.Section1792.ToString());
			tw.WriteElementString("SalvageValue2", appSettings.SalvageValue2.ToString());
			tw.WriteElementString("AdjBasis2", appSettings.AdjBasis2.ToString());
			tw.WriteElementString("PercentBiz2", appSettings.PercentBiz2.ToString());
			tw.WriteElementString("Convention2", appSettings.Convention2.ToString());
			tw.WriteElementString("AdjDepr2", appSettings.AdjDepr2.ToString());
			tw.WriteElementString("AdjDate2", appSettings.AdjDate2.ToString());
			tw.WriteComment("cShed - Book 3");
			tw.WriteElementString("SchedType3", appSettings.SchedType3.ToString());
			tw.WriteElementString("SchedName3", appSettings.SchedName3.ToString());
			tw.WriteElementString("SchedInactive3", appSettings.SchedInactive3.ToString());
			tw.WriteElementString("SchedOrder3", appSettings.SchedOrder3.ToString());
			tw.WriteElementString("DeprMethod3", appSettings.DeprMethod3.ToString());
			tw.WriteElementString("FirstYear3", appSettings.FirstYear3.ToString());
			tw.WriteElementString("LuxuryAuto3", appSettings.LuxuryAuto3.ToString());
			tw.WriteElementString("FourFourFive3", appSettings.FourFourFive3.ToString());
			tw.WriteElementString("ThirteenPeriod3", appSettings.ThirteenPeriod3.ToString());
			tw.WriteElementString("UnitsProduction3", appSettings.UnitsProduction3.ToString());
			tw.WriteElementString("MfgMining3", appSettings.MfgMining3.ToString());
			tw.WriteElementString("PurchasePrice3", appSettings.PurchasePrice3.ToString());
			tw.WriteElementString("Method3", appSettings.Method3.ToString());
			tw.WriteElementString("DeprDate3", appSettings.DeprDate3.ToString());
			tw.WriteElementString("EstLifeYears3", appSettings.EstLifeYears3.ToString());
			tw.WriteElementString("EstLifeMonths3", appSettings.EstLifeMonths3.ToString());
			tw.WriteElementString("Section1793", appSettings.Section1793.ToString());
			tw.WriteElementString("SalvageValue3", appSettings.SalvageValue3.ToString());
			tw.WriteElementString("AdjBasis3", appSettings.AdjBasis3.ToString());
			tw.WriteElementString("PercentBiz3", appSettings.PercentBiz3.ToString());
			tw.WriteElementString("Convention3", appSettings.Convention3.ToString());
			tw.WriteElementString("AdjDepr3", appSettings.AdjDepr3.ToString());
			tw.WriteElementString("AdjDate3", appSettings.AdjDate3.ToString());
			tw.WriteComment("cShed - Book 4");
			tw.WriteElementString("SchedType4", appSettings.SchedType4.ToString());
			tw.WriteElementString("SchedName4", appSettings.SchedName4.ToString());
			tw.WriteElementString("SchedInactive4", appSettings.SchedInactive4.ToString());
			tw.WriteElementString("SchedOrder4", appSettings.SchedOrder4.ToString());
			tw.WriteElementString("DeprMethod4", appSettings.DeprMethod4.ToString());
			tw.WriteElementString("FirstYear4", appSettings.FirstYear4.ToString());
			tw.WriteElementString("LuxuryAuto4", appSettings.LuxuryAuto4.ToString());
			tw.WriteElementString("FourFourFive4", appSettings.FourFourFive4.ToString());
			tw.WriteElementString("ThirteenPeriod4", appSettings.ThirteenPeriod4.ToString());
			tw.WriteElementString("UnitsProduction4", appSettings.UnitsProduction4.ToString());
			tw.WriteElementString("MfgMining4", appSettings.MfgMining4.ToString());
			tw.WriteElementString("PurchasePrice4", appSettings.PurchasePrice4.ToString());
			tw.WriteElementString("Method4", appSettings.Method4.ToString());
			tw.WriteElementString("DeprDate4", appSettings.DeprDate4.ToString());
			tw.WriteElementString("EstLifeYears4", appSettings.EstLifeYears4.ToString());
			tw.WriteElementString("EstLifeMonths4", appSettings.EstLifeMonths4.ToString());
			tw.WriteElementString("Section1794", appSettings.Section1794.ToString());
			tw.WriteElementString("SalvageValue4", appSettings.SalvageValue4.ToString());
			tw.WriteElementString("AdjBasis4", appSettings.AdjBasis4.ToString());
			tw.WriteElementString("PercentBiz4", appSettings.PercentBiz4.ToString());
			tw.WriteElementString("Convention4", appSettings.Convention4.ToString());
			tw.WriteElementString("AdjDepr4", appSettings.AdjDepr4.ToString());
			tw.WriteElementString("AdjDate4", appSettings.AdjDate4.ToString());
			tw.WriteComment("cYear");
			tw.WriteElementString("ShortYearNum", appSettings.ShortYearNum.ToString());
			// Only element 0 of StartDate and EndDate is written, and indexing with [0] needs at
			// least one element to be present.
			tw.WriteElementString("StartDate", appSettings.StartDate[0].ToString());
			tw.WriteElementString("EndDate", appSettings.EndDate[0].ToString());
			tw.WriteComment("cGlue");
			tw.WriteElementString("SegmentNumber", appSettings.SegmentNumber.ToString());
			tw.WriteElementString("GLsegment", appSettings.GLsegment.ToString());
			tw.WriteElementString("GLfield", appSettings.GLfield.ToString());
			tw.WriteElementString("GLlength", appSettings.GLlength.ToString());
			tw.WriteElementString("GLseperator", appSettings.GLseperator.ToString());
			tw.WriteElementString("GLcharacter", appSettings.GLcharacter.ToString());
			tw.WriteComment("Asset Values");
			tw.WriteElementString("Assetid", appSettings.Assetid.ToString());
			tw.WriteElementString("PurchaseAmt", appSettings.PurchaseAmt.ToString());
			tw.WriteElementString("DepreDate", appSettings.DepreDate.ToString());
			tw.WriteElementString("ClassOrGl", appSettings.ClassOrGl.ToString());
			tw.WriteElementString("ClassCode", appSettings.ClassCode.ToString());
			tw.WriteElementString("AssetGl", appSettings.AssetGl.ToString());
			tw.WriteElementString("AccumGl", appSettings.AccumGl.ToString());
			tw.WriteElementString("ExpGl", appSettings.ExpGl.ToString());
			tw.WriteElementString("PropType", appSettings.PropType.ToString());
			tw.WriteElementString("ListProp", appSettings.ListProp.ToString());
			tw.WriteElementString("DisposalDate", appSettings.DisposalDate.ToString());
			tw.WriteElementString("DisposalAmt", appSettings.DisposalAmt.ToString());
			tw.WriteElementString("DisposalMethod", appSettings.DisposalMethod.ToString());
			tw.WriteElementString("TransferIn", appSettings.TransferIn.ToString());
			tw.WriteElementString("TransferOut", appSettings.TransferOut.ToString());
			tw.WriteElementString("TransferAmt", appSettings.TransferAmt.ToString());
			tw.WriteElementString("TransferCode", appSettings.TransferCode.ToString());
			tw.WriteElementString("TransferOrig", appSettings.TransferOrig.ToString());
			tw.WriteElementString("TransferNew", appSettings.TransferNew.ToString());
			tw.WriteElementString("TransferRemain", appSettings.TransferRemain.ToString());
			//Write Deprdates Areas
			tw.WriteComment("Depreciation Dates");
			// PeriodBeg and PeriodEnd here, and StartDate and EndDate below, reuse element names
			// already written from appSettings under the same root. A reader looking up by name
			// gets the appSettings copy first, so only order tells the two apart.
			tw.WriteElementString("PriorTaxYear", DeprDates.PriorTaxYear.ToString());
			tw.WriteElementString("TaxYear", DeprDates.TaxYear.ToString());
			tw.WriteElementString("PeriodBeg", DeprDates.PeriodBeg.ToString());
			tw.WriteElementString("PeriodEnd", DeprDates.PeriodEnd.ToString());
			tw.WriteElementString("PriorYearEnd", DeprDates.PriorYearEnd.ToString());
			tw.WriteElementString("YearEnd", DeprDates.YearEnd.ToString());
			tw.WriteElementString("StartDate", DeprDates.StartDate.ToString());
			tw.WriteElementString("EndDate", DeprDates.EndDate.ToString());
			tw.WriteComment("Report Dates");
			tw.WriteElementString("ReportTaxYear", DeprDates.ReportTaxYear.ToString());
			tw.WriteElementString("ReportPeriodBeg", DeprDates.ReportPeriodBeg.ToString());
			tw.WriteElementString("ReportPeriodEnd", DeprDates.ReportPeriodEnd.ToString());
			tw.WriteElementString("ReportYearEnd", DeprDates.ReportYearEnd.ToString());
			tw.WriteElementString("ReportPriorYearEnd", DeprDates.ReportPriorYearEnd.ToString());
			tw.WriteComment("Report Calculations");
			tw.WriteElementString("ReportPrior", DeprDates.ReportPrior.ToString());
			tw.WriteElementString("ReportCurrent", DeprDates.ReportCurrent.ToString());
			tw.WriteComment("Base Year");
			tw.WriteElementString("BaseYear", DeprDates.BaseYear.ToString());
			tw.WriteComment("Schedule");
			tw.WriteElementString("SelSchedule", DeprDates.SelSchedule.ToString());
			tw.WriteElementString("SelJoin", DeprDates.SelJoin.ToString());
			tw.WriteElementString("ReportSchedule", DeprDates.ReportSchedule.ToString());
			tw.WriteComment("Fields & Columns");
			tw.WriteElementString("SelFields", DeprDates.SelFields.ToString());
			tw.WriteElementString("SelColumns", DeprDates.SelColumns.ToString());
			tw.WriteComment("Filter");
			tw.WriteElementString("SelFilter", DeprDates.SelFilter.ToString());
			tw.WriteElementString("ReportFilterDisplay", DeprDates.ReportFilterDisplay.ToString());
			tw.WriteElementString("ReportFilter", DeprDates.ReportFilter.ToString());
			tw.WriteComment("Sort");
			tw.WriteElementString("SelSort", DeprDates.SelSort.ToString());
			tw.WriteElementString("ReportSortDisplay", DeprDates.ReportSortDisplay.ToString());
			tw.WriteElementString("ReportSortFields", DeprDates.ReportSortFields.ToString());
			tw.WriteComment("Detail Queries");
			tw.WriteElementString("AllAssets", DeprDates.AllAssets.ToString());
			tw.WriteElementString("ActiveDetail", DeprDates.ActiveDetail.ToString());
			tw.WriteElementString("FullyDepreciated", DeprDates.FullyDepreciated.ToString());
			tw.WriteComment("Where Clauses");
			// The where-clause values are written as plain element text; WriteElementString
			// escapes any characters such as < or & that they contain.
			tw.WriteElementString("WhereAsset", DeprDates.WhereAsset.ToString());
			tw.WriteElementString("WhereAcquisitions", DeprDates.WhereAcquisitions.ToString());
			tw.WriteElementString("WhereSales", DeprDates.WhereSales.ToString());
			tw.WriteElementString("WhereDisposals", DeprDates.WhereDisposals.ToString());
			tw.WriteElementString("WhereTransfers", DeprDates.WhereTransfers.ToString());
			//end appsettings
			tw.WriteEndElement();
			// WriteEndDocument closes any element still open, and Close then flushes the writer
			// and releases the file so it can be read afterwards.
			tw.WriteEndDocument();
			tw.Close();
		}
	}
}
