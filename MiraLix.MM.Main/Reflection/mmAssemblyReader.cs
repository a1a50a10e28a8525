using System;
using System.Reflection;

namespace MiraLix.MM.Main.Reflection
{
	/// <summary>
	/// Lists the public types of an assembly file, for the designers' type pickers.
	/// </summary>
	public class mmAssemblyReader
	{
		/// <summary>
		/// Returns one row per public type, with a column per mmTypeProperty (e.g.
		/// [i, (int)mmTypeProperty.Namespace]). totalRowCount holds the number of classes,
		/// interfaces and enums, in that order.
		/// </summary>
		public virtual string[,] GetTypes(string assemblyFile, out int[] totalRowCount)
		{
			Type[] types = Assembly.LoadFrom(assemblyFile).GetExportedTypes();
			string[,] result = new string[types.Length, 9];
			totalRowCount = new int[3];
			for (int i = 0; i < types.Length; i++)
			{
				Type t = types[i];
				result[i, (int)mmTypeProperty.FullName] = t.FullName;
				result[i, (int)mmTypeProperty.Name] = t.Name;
				result[i, (int)mmTypeProperty.Namespace] = t.Namespace;
				result[i, (int)mmTypeProperty.BaseType] = t.BaseType == null ? null : t.BaseType.FullName;
				result[i, (int)mmTypeProperty.IsClass] = t.IsClass.ToString();
				result[i, (int)mmTypeProperty.IsEnum] = t.IsEnum.ToString();
				result[i, (int)mmTypeProperty.IsInterface] = t.IsInterface.ToString();
				result[i, (int)mmTypeProperty.IsValueType] = t.IsValueType.ToString();
				result[i, (int)mmTypeProperty.IsAbstract] = t.IsAbstract.ToString();
				if (t.IsClass)
					totalRowCount[0]++;
				else if (t.IsInterface)
					totalRowCount[1]++;
				else if (t.IsEnum)
					totalRowCount[2]++;
			}
			return result;
		}
	}
}
