using System.Reflection;

namespace MiraLix.MM.Main
{
	/// <summary>
	/// Reflection helpers.
	/// </summary>
	public sealed class mmUtils
	{
		private mmUtils()
		{
		}

		/// <summary>
		/// Reads a public instance property by name, e.g. an entity's description or key member.
		/// </summary>
		public static object GetPropertyEx(object obj, string propertyName)
		{
			PropertyInfo property = obj.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
			return property.GetValue(obj, null);
		}
	}
}
