using System;
using System.Reflection;

using ALVERO.Briravel.Windows.Forms;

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
	}
}
