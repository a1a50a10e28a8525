using System;
using System.Data;
using System.Collections;
using System.Collections.Specialized;
using MiraLix.MM.Main;
using MiraLix.MM.Main.Business;
using MiraLix.MM.Main.Data;

namespace MiraLix.MM.Main.Globalization
{	
	/// <summary>
	/// A business object over the Message table that keeps a key-to-text dictionary for each
	/// language, so lookups avoid a database hit.
	/// </summary>
	public class mmMessageManager:ILBusinessObject
	{		
		public string MessageKeyField;
		public string MessageTextField;
		public string LanguageField;
		public string DialogTextField;	
		/// <summary>
		/// A trailing separator is stripped before lookup and added back to the result. For
		/// example, "Name:" looks up "Name" and returns the translated text followed by ":".
		/// </summary>
		public string Separator = ":";	//Identifier for text that needs to be localized		
		
		protected DbType DialogTextFieldType = DbType.Boolean;
		protected DbType LanguageFieldType = DbType.Int32;
		public ArrayList LocalizeSetupText = new ArrayList();
		
		protected Hashtable MessageCache = new Hashtable();
		
		///<summary>Constructor</summary>
		public mmMessageManager()
		{
			// The message database key is only fetched while the application is running. Otherwise
			// DatabaseKey keeps whatever the base class set.
			if (mmAppBase.IsRunning)
			{
				DatabaseKey = mmAppBase.DatabaseMgr.GetMessageDatabaseKey();
			}
			CacheDataAccessObjects = false;
			TableName = "Message";
			PrimaryKey = "MessagePK";
			LanguageField = "LanguageFK";
			MessageKeyField = "MessageKey";
			MessageTextField = "MessageText";
			DialogTextField = "DialogText";
		}			
		
		///<summary>
		///Add text needing localization from dialogs to LocalizeSetupText array
		/// if it is not already there
		///</summary>
		public virtual void AddDialogSetupText()
		{
			DataSet ds = GetDialogText();
			foreach (DataRow dr in ds.Tables[TableName].Rows)
			{
				string s = dr[MessageKeyField].ToString();
				if (!LocalizeSetupText.Contains(s))
					LocalizeSetupText.Add(s);
			}
		}
		
		///<summary>
		///Adds string entry to LocalizeSetupText array if not already there
		///</summary>
		public virtual void AddLocalizeSetupText(string text)
		{
			if(!mmString.Empty(text))
			{				
				RemoveSeparator(ref text);
				if (!LocalizeSetupText.Contains(text))
					LocalizeSetupText.Add(text);
			}
		}

		public virtual StringDictionary GetMessageCache(object LanguagePk)
		{
			return GetMessageCache(LanguagePk, false);
		}

		///<summary>
		///Gets StringDictionary containing key,value pairs
		///for all messages (for LanguagePk) in this table.
		///If cache already exists we just return that.
		///This is so that we don't have to hit the DB
		///for every message lookup.
		///The Cache will be garbage collected when the app terminates
		/// or when this object is destroyed
		///</summary>
		public virtual StringDictionary GetMessageCache(object LanguagePk, bool ForceReload)
		{
			// Hashtable keys compare with Equals, so a boxed Int32 1 and a boxed Int64 1 are
			// separate entries. Callers convert the language key to LanguageFieldType first so
			// that they all hit the same entry.
			if (!ForceReload && MessageCache.Contains(LanguagePk))
				return (StringDictionary)MessageCache[LanguagePk];
			else
			{
				StringDictionary MessageDictionary = new StringDictionary();				
				if (MessageCache.Contains(LanguagePk))
				{
					MessageCache[LanguagePk] = null;
					MessageCache.Remove(LanguagePk);
				}
				DataTable dt = GetAllMessages(LanguagePk);
				
				DataColumn dc = dt.Columns[MessageKeyField];
				
				DataColumn dc2 = dt.Columns[MessageTextField];
				
				foreach (DataRow dr in dt.Rows)
				{
					//just in case the key ends up having trailing spaces
					string key = ((string)dr[dc]).TrimEnd();
					if(!MessageDictionary.ContainsKey(key))
						MessageDictionary.Add(key,(string)dr[dc2]);
				}
				
				MessageCache.Add(LanguagePk,MessageDictionary);
				return (StringDictionary)MessageCache[LanguagePk];
			}
		}
		
		///<summary>Gets dataset with localization messages</summary>
		public virtual DataTable GetAllMessages(object languagePK)
		{						
			mmDataAccessBase DataAccessObject = GetDataAccessObject();
			// When the provider does not put names in placeholders, the parameter name is just the
			// prefix character. The query below builds its placeholder the same way, so the two
			// always agree.
			IDbDataParameter param = DataAccessObject.CreateParameter(DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "LanguagePk" : ""), languagePK);
			param.DbType = LanguageFieldType;

			DataSet ds = this.GetDataSet("select MessageKey,MessageText,DialogText from " + DataAccessObject.TableNameDelimitBegin + TableName + DataAccessObject.TableNameDelimitEnd + " where " + LanguageField + " = " + DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "LanguagePk" : ""), "TMessages", param);
			
			if(ds == null)
				return null;
			return ds.Tables[0];
		}

		///<summary>
		///Returns the message associated with the message key for the current language
		///If the message is not found, and a separator character was included, the
		///separator will be appended.  Otherwise messageKey will be returned.
		///</summary>
		public virtual string GetMessage (string messageKey)
		{			
			return GetMessage(messageKey, mmAppBase.LanguageMgr.CurrentLanguage, true);
		}
		
		///<summary>
		///Returns the message associated with the message key for the given language
		///If the message is not found, and a separator character was included, the
		///separator will be appended.  Otherwise messageKey will be returned.
		///</summary>
		public virtual string GetMessage (string messageKey, object languagePK)
		{
			return GetMessage(messageKey, languagePK, true);
		}

		///<summary>
		///Returns the message associated with the message key for the given language
		///If the returnMessageKeyIfNotFound = true, and the message is not found:
		///if a separator character was included, the separator will be appended.  
		///Otherwise messageKey will be returned.
		///If returnMessageKeyIfNotFound = false, and the message is not found, the 
		///method will return null.
		///</summary>
		public virtual string GetMessage (string messageKey, object languagePK, bool returnMessageKeyIfNotFound)
		{
			if (!mmString.Empty(messageKey))
			{
				// A null or zero language falls back to 1. Other values are converted so they
				// match the cache key type.
				if(mmType.IsEmpty(languagePK))
					languagePK = 1;
				else
					languagePK = mmType.ConvertToDbType(languagePK, LanguageFieldType);
				//we need to remove the separator before trying to lookup the key in the message catalog				
				string separator = RemoveSeparator(ref messageKey);
				// Keys are stored without the separator, so it has to be removed before this
				// lookup.
				object value = GetMessageCache(languagePK)[messageKey];
				if (value != null)
					return value.ToString().TrimEnd() + separator;
				else if (returnMessageKeyIfNotFound)
					return messageKey + separator;
				else
					return null;
			}
			else
				return messageKey;
		}
		
		///<summary>
		///Returns the last character of the text string or an empty string.
		///If an explicit existing separator is passed in, that separator will
		///be used.
		///Otherwise, If separator is included at the end of text, the 
		///string object passed in by ref will have the last character of the separator
		///removed and then that separator will be returned.	
		///Can be used with an empty string separator if a sparator check is required.
		///</summary>
		public virtual string RemoveSeparator(ref string text, string separator)
		{
			// Trailing whitespace is trimmed first, so "Name: " is treated like "Name:". A null
			// text throws.
			text = text.TrimEnd();
			if(separator.Length > 0 && text.EndsWith(separator.ToString()))
			{
				text = text.Remove(text.Length-1,1);
				return separator;
			}
			return "";
		}
		
		///<summary>
		///Returns the last character of the text string or an empty string.
		///Kills a default separator if it is included at the end of text.
		///</summary>
		public virtual string RemoveSeparator(ref string text)
		{
			return RemoveSeparator(ref text, Separator);
		}
		
		///<summary>
		/// Returns set of text messages
		/// that should be translated by the localizer
		///</summary>
		public virtual DataSet GetDialogText()
		{
			// Only rows flagged as dialog text in the original language are selected.
			return GetDataSet("SELECT * FROM " + TableName + " WHERE " + DialogTextField + " = 1 AND " + LanguageField + " = " + mmAppBase.LanguageMgr.OriginalLanguage + " ORDER BY " + MessageKeyField);
		}		
		
		///<summary>Save translated text</summary>
		public virtual bool SaveTranslatedText (string messageKey, string translatedText
			, object languagePK)
		{
			return SaveTranslatedText(messageKey, translatedText, languagePK, false);
		}

		///<summary>Save translated text</summary>
		public virtual bool SaveTranslatedText (string messageKey, string translatedText
			,object languagePK, bool DialogText)
		{		
			bool result = false;
			// Converted here so the cache entry matches the one GetMessage uses.
			languagePK = mmType.ConvertToDbType(languagePK, LanguageFieldType);
			
			// This always strips ":", whatever the Separator field holds.
			this.RemoveSeparator(ref messageKey, ":");
			this.RemoveSeparator(ref translatedText, ":");
			
			//see if a translation already exists for this key
			string existingTranslatedText = GetMessage(messageKey, languagePK, false);
			
			mmDataAccessBase DataAccessObject = GetDataAccessObject();
			IDbDataParameter paramMessageKey = DataAccessObject.CreateParameter(DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? MessageKeyField : ""), messageKey);
			paramMessageKey.DbType = DbType.String;
			IDbDataParameter paramMessageText = DataAccessObject.CreateParameter(DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? MessageTextField : ""), translatedText);
			paramMessageText.DbType = DbType.String;
			
			IDbDataParameter paramLanguage = DataAccessObject.CreateParameter(DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? LanguageField : ""), languagePK);
			paramLanguage.DbType = LanguageFieldType;

			IDbDataParameter paramDialogText = DataAccessObject.CreateParameter(DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? DialogTextField : ""), DialogText);
			paramDialogText.DbType = DialogTextFieldType;

			if (existingTranslatedText == null)
			{					
				StringDictionary cache = GetMessageCache(languagePK);
				// The cache changes only after the insert succeeds.
					
				// With names and prefix "@", this gives values
				// (@MessageKey,@MessageText,@LanguageFK,@DialogText). Without names, the prefix
				// alone repeats, so the parameter order must match the column order.
				string Query = String.Format("insert into {0}({1},{2},{3},{4}) values (" 
					+ DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{1}," : ",")
					+ DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{2}," : ",") 
					+ DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{3}," : ",") 
					+ DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{4}" : "") + ")"
					, TableName, MessageKeyField, MessageTextField, LanguageField, DialogTextField);
				
				if (ExecNonQuery(Query, paramMessageKey, paramMessageText, paramLanguage, paramDialogText) > -1)
				{
					cache.Add(messageKey, translatedText);
					return true;
				}
			}
			else
			{
				GetMessageCache(languagePK)[messageKey]=translatedText;

				string query = String.Format("update {0} SET {2}=" 
					+ DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{2}" : "") 
					+ " where {1} = " + DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{1}" : "") 
					+ " AND {3} = " + DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? "{3}" : "")
					, TableName, MessageKeyField, MessageTextField, LanguageField);					
				
				// Parameters are passed in placeholder order (text, key, language) so that
				// positional providers bind them correctly.
				if (ExecNonQuery(query, paramMessageText, paramMessageKey, paramLanguage) > -1)
					return true;
			}
			return result;
		}
		
		///<summary>SQL query to lookup message in Message table for given language</summary>	
		protected virtual string GetMessageCmd
		{
			// Query for a single message by key and language, using the same placeholder scheme as
			// the other queries.
			get
			{
				mmDataAccessBase DataAccessObject = GetDataAccessObject();
				return "SELECT " + MessageTextField + " From " + DataAccessObject.TableNameDelimitBegin + TableName + DataAccessObject.TableNameDelimitEnd + " WHERE " + MessageKeyField + " = " + DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? MessageKeyField : "") + " AND " + LanguageField + " = " + DataAccessObject.ParameterPrefixChar + (DataAccessObject.ParameterNameIncluded ? LanguageField : "");
			}
		}

	}
}
