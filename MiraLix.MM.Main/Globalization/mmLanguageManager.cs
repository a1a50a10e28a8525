/*
 * Manages language rows in the message database and applies a language's culture to the current
 * thread. The constructor fixes the table, key, description and culture field names and resolves
 * DefaultLanguage from the app setting. GetCulture reads a row's culture with the command built by
 * GetCultureCmd, and SetCulture switches the thread culture while keeping the currency symbol.
 * After each data load, HookPostGetData adds named views to the current mmDataSet.
 */
using System;
using MiraLix.MM.Main.Data;
using MiraLix.MM.Main.Business;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Data;

namespace MiraLix.MM.Main.Globalization
{
	[ToolboxItem(false)]
	public class mmLanguageManager : ILBusinessObject
	{
		#region Members
		/// <summary>
		/// Current and original language both start as the boxed int 1, the LanguagePK value that
		/// HookPostGetData filters out.
		/// </summary>
		private object _currentLanguage = 1;
		public System.Data.DbType PrimaryKeyFieldType = System.Data.DbType.Int32;
		private object _originalLanguage = 1;
		private object _defaultLanguage;
		public string CultureField;
		#endregion
		#region Business Properties
		public object CurrentLanguage
		{
			get{return this._currentLanguage;}
			set{this._currentLanguage = value;}
		}
		public object DefaultLanguage
		{
			get{return this._defaultLanguage;}
			set{this._defaultLanguage = value;}
		}
		protected virtual string GetCultureCmd
		{
			// With delimiters [ and ], prefix @ and parameter names included, this yields SELECT
			// Culture From [Language] WHERE LanguagePK = @LanguagePK; without names, the
			// placeholder is the bare prefix.
			get{return "SELECT " + this.CultureField + " From " 
					+ this.GetDataAccessObject().TableNameDelimitBegin + this.TableName
					+ this.GetDataAccessObject().TableNameDelimitEnd + " WHERE " 
					+ this.PrimaryKey + " = " + this.GetDataAccessObject().ParameterPrefixChar 
					+ (this.GetDataAccessObject().ParameterNameIncluded ? this.PrimaryKey : "");}
		}
		public object OriginalLanguage
		{
			get{return this._originalLanguage;}
			set{this._originalLanguage = value;}
		}
		protected virtual string GetAllLanguagesCmd
		{
			get
			{
				return "SELECT * FROM " 
					+ this.GetDataAccessObject().TableNameDelimitBegin + this.TableName
					+ this.GetDataAccessObject().TableNameDelimitEnd;
			}
		}
		#endregion
		#region Constructors
		public mmLanguageManager()
		{
			if(mmAppBase.IsRunning)
				this.DatabaseKey = mmAppBase.DatabaseMgr.GetMessageDatabaseKey();
			this.RetrieveAutoIncrementPK = true;
			this.CacheDataAccessObjects = false;
			this.TableName = "Language";
			this.PrimaryKey = "LanguagePK";
			this.DescriptionField = "Description";
			this.CultureField = "Culture";
			string DefaultLanguageValue 
				= mmAppBase.AppSettingsMgr.GetSetting("DefaultLanguage", null);
			// The setting is converted to the key type named by PrimaryKeyFieldType, Int32 by
			// default, so it can be compared with key values; a null result falls back to
			// OriginalLanguage.
			this.DefaultLanguage = MiraLix.MM.Main.mmString.ConvertToType(
				DefaultLanguageValue, this.PrimaryKeyFieldType.ToString());
			if(this.DefaultLanguage == null)
			{
				this.DefaultLanguage = this.OriginalLanguage;
			}
		}
		#endregion
		#region Other public methods
		public virtual DataSet GetAllLanguages()
		{
			return this.GetDataSet(this.GetAllLanguagesCmd);
		}
		public virtual string GetCulture(object languagePK)
		{
			string result = null;
			MiraLix.MM.Main.Data.mmDataAccessBase DataAccess = 
				this.GetDataAccessObject();
			// The parameter name is built the same way as the placeholder in GetCultureCmd, so the
			// two match.
			System.Data.IDbDataParameter param = DataAccess.CreateParameter(
				DataAccess.ParameterPrefixChar + (DataAccess.ParameterNameIncluded ? 
				this.PrimaryKey : ""), languagePK);
			param.DbType = this.PrimaryKeyFieldType;
			object obj = this.ExecScalar(this.GetCultureCmd, param);
			// A null scalar raises an exception naming the key; any other value is returned
			// through ToString.
			if(obj != null)
				result = obj.ToString();
			else
				throw new Exception("Specified LanguagePK not found: " 
					+ languagePK.ToString());
			return result;
		}
		//set the current culture
		public virtual void SetCulture(string cultureString)
		{
			if(cultureString != "")
			{
				try
				{
					// The current currency symbol is saved and written back onto the new culture,
					// so only non-currency formats change. An invalid culture name is swallowed by
					// the empty catch and leaves the thread culture as it was.
					string CurrencySymbol = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol;
					System.Threading.Thread.CurrentThread.CurrentCulture 
						= new System.Globalization.CultureInfo(cultureString);
					System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol = CurrencySymbol;
				}
				catch{}
			}
		}
		public virtual void SetCulture(object languagePk)
		{
			// Looks the culture up through the application's LanguageMgr rather than this
			// instance; an empty culture leaves the thread culture alone.
			string cultureString = MiraLix.MM.Main.mmAppBase.LanguageMgr.GetCulture(languagePk);
			if(cultureString != "")
				this.SetCulture(cultureString);
		}
		public virtual bool AddLanguage(string language, string culture)
		{
			DataRow row = this.NewRow();
			row[this.DescriptionField] = language;
			row[this.CultureField] = culture;
			// Any save result other than RulesPassed is reported as false.
			if(this.SaveRow() != mmSaveDataResult.RulesPassed)
				return false;
			return true;
		}
		public virtual bool AddLanguage(string language)
		{
			return this.AddLanguage(language, "");
		}
		public virtual bool DeleteLanguage(object pk)
		{
			this.Delete(pk);
			MiraLix.MM.Main.Data.mmDataAccessBase da 
				= this.GetDataAccessObject();
			string paramName = da.ParameterPrefixChar + (da.ParameterNameIncluded ? 
				mmAppBase.MessageMgr.PrimaryKey : "");
			System.Data.IDbDataParameter param = da.CreateParameter(paramName, pk);
			// After the language row is deleted, this also deletes rows of MessageMgr's table
			// whose key column equals pk; only a negative affected count gives false.
			int success = da.ExecNonQuery("delete from " + 
				mmAppBase.MessageMgr.TableName + " where " + 
				mmAppBase.MessageMgr.PrimaryKey + "=" + paramName, param);
			if(success < 0)
				return false;
			return true;
		}
		public virtual bool IsOriginalLanguage(object languagePK)
		{
			return object.Equals(languagePK, this.OriginalLanguage);
		}
		#endregion
		#region Data events
		//filter the language data view by PK
		protected override void HookPostGetData()
		{

			mmDataSet ds = (mmDataSet)this.GetCurrentDataSet();
			System.Data.DataView dv = ds.GetDataView(
				"dvExcludeOriginalLanguage", this.TableName);
			if(dv == null)
			{
				dv = new DataView(ds.Tables[this.TableName]);
				// The first view hides the row with LanguagePK 1. Each view is created only when
				// GetDataView finds none under its name.
				dv.RowFilter = "NOT LanguagePK = 1";
				ds.AddDataView(dv, "dvExcludeOriginalLanguage");
			}
			System.Data.DataView dv2 = ds.GetDataView("dvLanguageByDesc",
				this.TableName);
			if(dv2 == null)
			{
				dv = new DataView(ds.Tables[this.TableName]);
				dv.Sort = this.DescriptionField;
				ds.AddDataView(dv, "dvLanguageByDesc");
			}
		}
		#endregion
	}
}
