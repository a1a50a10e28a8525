using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using ALVERO.Briravel;
using ALVERO.Briravel.Business;
using ALVERO.Briravel.Windows.Forms;
using MiraLix.MM.Main.Windows.Forms;

namespace eDepreciation.Tests
{
	/// <summary>
	/// The login as the demo user (no password) gives it.
	/// </summary>
	public class DemoLogin : UserLoginForm
	{
		public void LogIn()
		{
			txtUserID.Text = "demo";
			txtPassword.Text = "";
			btnOK_Click(this, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Keeps the text of the framework's messages and gives its questions the one answer (on Mono
	/// every close asks to save).
	/// </summary>
	public class KeptMessages : mmMessageBox
	{
		public readonly List<string> Texts = new List<string>();
		private readonly DialogResult answer;

		public KeptMessages(DialogResult answer)
		{
			this.answer = answer;
		}

		public override DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, object languagePK)
		{
			Texts.Add(text);
			return buttons == MessageBoxButtons.OK ? DialogResult.OK : answer;
		}
	}

	/// <summary>
	/// The controls and business objects a form keeps in its own (or a base class's) fields.
	/// </summary>
	public static class ProgramForms
	{
		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		/// <summary>
		/// The text of a message box of System.Windows.Forms (Mono's own form); null for other forms.
		/// </summary>
		public static string MessageText(Form form)
		{
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return text == null ? null : (string)text.GetValue(form);
		}

		/// <summary>
		/// An asset placed in service on the date with its four books, as New and the schedule
		/// defaults make them, over five years, calculated and saved.
		/// </summary>
		public static void NewAsset(string description, decimal cost, DateTime placed)
		{
			assetDetail asset = new assetDetail();
			asset.AssetNew();
			appSettings.Assetid = asset.AssetNumber;
			asset.Entity.description = description;
			asset.Entity.acqdate = placed;
			asset.Entity.servdate = placed;
			asset.Entity.purchase_amt = cost;
			asset.SaveRow();
			appSettings.PurchaseAmt = (double)cost;
			appSettings.DepreDate = placed;
			foreach (bookDetail book in new bookDetail[] {new bookDetailA(), new bookDetailB(), new bookDetailC(), new bookDetailD()})
			{
				book.BookNew();
				book.SetDefaults();
				book.DataRow["estlifeyea"] = 5;
				book.DeprObj.SetAsset(asset.DataRow);
				book.SingleReclaculate();
				book.SaveRow();
			}
		}

		/// <summary>
		/// The data path's settings as the program ships them, then the demo user's login.
		/// </summary>
		public static void LogIn(TestDatabase db)
		{
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "alvero.config"), Path.Combine(db.Folder, "alvero.config"));
			appSettings.UserDataPath = db.Folder;
			using (DemoLogin login = new DemoLogin())
			{
				login.LogIn();
			}
		}
	}
}
