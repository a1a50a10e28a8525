/*
 * Tracks a trial period in a small XML file and checks product ids against ProductIdRules, showing
 * message boxes to the user. The file holds one row whose Rows, Columns and Total fields store a
 * month, a day and a two-digit year. Read_Timeout reads the start date and allows use 30 days
 * after it. When the file can't be read it writes a fresh one dated today. Check_ProductId can
 * delete or rewrite that file and copies the security flag from the key rules into HasSecurity.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace ALVERO.Briravel.MelroLor
{
    public class TimeoutFile
    {
        public string FullPath;
        public string PathName;
		public string FileName;
		public bool   HasSecurity;

        public TimeoutFile()
        {
        }

		public TimeoutFile(string sFull, string sPath, string sFile)
		{
			FullPath = sFull;
			PathName = sPath;
			FileName = sFile;
			HasSecurity = false;
		}

        /// <summary>
        /// Returns true only once the stored date plus 30 days is on or before today. While the
        /// trial is running it shows the days left and returns false. Any read or parse failure
        /// creates a new file dated today and returns false.
        /// </summary>
        public bool Read_Timeout()
        {
			bool bRet = false;
			string month;
			string day;
			string year;
			DateTime myExpire;
			DataSet ds = new DataSet();

			string sPath = Path.Combine(FullPath, "AcctReg664.xml");

			try
			{
				ds.ReadXml(sPath);
				month = ds.Tables[0].Rows[0]["Rows"].ToString();
				day = ds.Tables[0].Rows[0]["Columns"].ToString();
				year = ds.Tables[0].Rows[0]["Total"].ToString();
				if (year.Length == 1)
					year = "0" + year;
				// For example, fields 5, 7 and 9 become 5/7/2009, which DateTime.Parse reads in
				// the current culture.
				myExpire = DateTime.Parse(month + "/" + day + "/20" + year);
				if (myExpire.AddDays(30) > System.DateTime.Today)
				{
					TimeSpan myDay = myExpire.AddDays(30) - System.DateTime.Today;
					MessageBox.Show("Your trial period will expire in " + myDay.TotalDays.ToString() + " days, please contact Briravel at 555-0100.", "Briravel eDepreciation Trial");
				}
				else
					bRet = true;

			}
			catch
			{
				CreateTimeout(sPath);
			}
			return bRet;
        }

		/// <summary>
		/// Returns "expired" for an invalid key, "yes" for a valid key with zero users, and "no"
		/// for other valid keys. When bChanged is set, a zero-user key restarts the trial from
		/// today and any other valid key deletes the file.
		/// </summary>
		public string Check_ProductId(bool bChanged, string sId)
        {
			string myRet = "yes";
			ProductIdRules pid = new ProductIdRules();

			if (pid.IsValidKey(sId))
			{
				myRet = "no";
				if (bChanged)
				{
					// FileName is appended with no separator, unlike RemoveFile, which inserts a
					// backslash.
					string sPath = FullPath.Replace(PathName, "");
					sPath += FileName;

					if (pid.nUsers == 0)
					{
						if (File.Exists(sPath))
							File.Delete(sPath);

						CreateTimeout(sPath);
						MessageBox.Show("Your trial period has been extended until " + DateTime.Today.AddDays(30).ToShortDateString(), "Briravel eDepreciation Trial");
						myRet = "yes";
					}
					else
					{
						File.Delete(sPath);
					}
				}
				else
				{
					if (pid.nUsers == 0)
						myRet = "yes";
				}
			}
			else
			{
				myRet = "expired";
				MessageBox.Show("Your trial period has expired, please contact Briravel at 555-0100.", "Briravel eDepreciation Trial");
			}

			HasSecurity = pid.HasSecurity;

			return myRet;

        }

        /// <summary>
        /// Each column is an expression column with a constant value, so the empty row added below
        /// takes today's month, day, last two year digits and "0". Write errors are ignored.
        /// </summary>
        public void CreateTimeout(string fName)
        {
			DataSet ds = new DataSet();

			ds.Tables.Add();
			ds.Tables[0].Columns.Add("Rows", typeof(string), DateTime.Today.Month.ToString());
			ds.Tables[0].Columns.Add("Columns", typeof(string), DateTime.Today.Day.ToString());
			ds.Tables[0].Columns.Add("Total", typeof(string), DateTime.Today.Year.ToString().Substring(2,2));
			ds.Tables[0].Columns.Add("Count", typeof(string), "0");
			ds.Tables[0].Rows.Add(new object[]{});
			try
			{
				ds.WriteXml(fName, XmlWriteMode.IgnoreSchema);
			}
			catch{}
        }

		public void RemoveFile()
		{
			string sFile = FullPath.Replace(PathName, "");
			sFile = sFile + "\\" + FileName;
			if (File.Exists(sFile))
			{
				try
				{
					File.Delete(sFile);
				}
				catch{}
			}
		}

    }
}
