/*
 * Objects are created from a token looked up in a Classes table. GetClass runs a parameterized
 * select on ClassToken, and CreateObject reads the stored class name and assembly path from that
 * result. It then loads the assembly from file and instantiates the type, passing constructor
 * arguments when they are given. The table and column names are set in the constructor, and
 * GetClassCmd rebuilds its command text from them on every read.
 */
using System;
using System.Data;
using System.Reflection;

using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Exceptions;

namespace MiraLix.MM.Main.Patterns
{
	/// <summary>
	/// Summary description for mmGenericFactory.
	/// </summary>
	public class mmFactoryGeneric : ILBusinessObject
	{
		#region Declarations

		public string ClassNameField;
		public string AssemblyField;

		#endregion

		#region Properties

		public string GetClassCmd
		{
			get
			{
				mmDataAccessBase dao = this.GetDataAccessObject();

				// The placeholder is the prefix char, followed by "ClassToken" only when the data
				// access object includes parameter names. For example, with prefix "@" and names
				// included, the text ends "WHERE ClassToken = @ClassToken".
				return "SELECT * FROM " + dao.TableNameDelimitBegin + TableName + dao.TableNameDelimitEnd + " WHERE " + PrimaryKey + " = " + dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? "ClassToken" : "");
			}
		}

		#endregion

		#region Constructors

		public mmFactoryGeneric()
		{
			// IsRunning is false until an mmAppBase has been constructed, so in that case the
			// database key and the update select are left unset.
			if (mmAppBase.IsRunning)
			{
				DatabaseKey = mmAppBase.DatabaseMgr.GetClassesDatabaseKey();
				mmDataAccessBase dao = this.GetDataAccessObject();
				UpdateSelectStatement = "SELECT * FROM " + dao.TableNameDelimitBegin + PhysicalDbcObjectName + dao.TableNameDelimitEnd;
			}

			//Make the declarations
			TableName = "Classes";
			PrimaryKey = "ClassToken";
			ClassNameField = "ClassName";
			AssemblyField = "Assembly";
		}
		#endregion


		#region Public Methods

		public virtual object CreateObject(string classToken, params object[] args)
		{
			// Instantiate an object based on the passed class key
			DataSet dataSet = this.GetClass(classToken);

			// Verify that the row was found, if so, build the object
			if (dataSet.Tables[TableName].Rows.Count != 0)
			{
				string objectType = DataRow[ClassNameField].ToString();
				string asmName = DataRow[AssemblyField].ToString();

				Assembly asm = Assembly.LoadFrom(asmName);
				// Passing true makes GetType throw when the type is missing, instead of returning
				// null.
				Type type = asm.GetType(objectType, true);

				// CreateObject(classToken) passes null for the params array, so args is null and
				// the parameterless constructor is used.
				if (args != null)
				{
					return Activator.CreateInstance(type, args);
				}
				else
				{
					return Activator.CreateInstance(type);
				}
			}
			else
			{
				throw new Exception("Specified class not found in the Generic Factory table: " + classToken);
			}
		}

		/// <summary>
		/// Instantiates an object from an .NET assembly
		/// </summary>
		public virtual object CreateObject(string classToken)
		{
			return CreateObject(classToken, null);
		}

		/// <summary>
		/// Retrieves a specific class
		/// </summary>
		public virtual DataSet GetClass(string classToken)
		{
			mmDataAccessBase dao = this.GetDataAccessObject();

			// The parameter name is built the same way as the placeholder in GetClassCmd, so the
			// two match.
			IDbDataParameter parameterClassToken = dao.CreateParameter(dao.ParameterPrefixChar + (dao.ParameterNameIncluded ? "ClassToken" : ""), classToken);

			return this.GetDataSet(GetClassCmd, parameterClassToken);
		}

		#endregion
	}
}
