using System;
using System.IO;
using System.Diagnostics;
using System.Xml;

using Microsoft.Win32;


namespace MiraLix.MM.Main
{
	/// <summary>
	/// Application Logging Facility
	/// </summary>
	public class mmApplicationLog
	{
		#region Member Fields

		public TraceLevel   LogErrorLevel;

		private mmLogAdapterBase _eventLogAdapter = null;
		private mmLogAdapterBase _traceLogAdapter = null;
		private mmLogAdapterBase _transactionLogAdapter = null;

		protected string    ApplicationName;

		#endregion


		#region Properties

		///<summary>
		/// Event Log Adapter Property
		///</summary>
		protected mmLogAdapterBase EventLogAdapter
		{
			get 
			{ 
				// Each adapter is built on first use, so settings are read only when that kind of
				// entry is first written.
				if(_eventLogAdapter == null)
					CreateEventLogAdapter();

				return _eventLogAdapter;
			}
			set { _eventLogAdapter = value; }
		}


		/// <summary>
		///	Trace Log Adapter Property
		/// </summary>
		protected mmLogAdapterBase TraceLogAdapter
		{
			get 
			{ 
				if(_traceLogAdapter == null)
					CreateTraceLogAdapter();

				return _traceLogAdapter;
			}
			set { _traceLogAdapter = value; }
		}

		/// <summary>
		///	Transaction Log Adapter Property
		/// </summary>
		protected virtual mmLogAdapterBase TransactionLogAdapter
		{
			get 
			{ 
				if(_transactionLogAdapter == null)
					CreateTransactionLogAdapter();

				return _transactionLogAdapter;
			}
			set { _transactionLogAdapter = value; }
		}

		#endregion


		/// <summary>
		///		Constructor
		/// </summary>
		public mmApplicationLog(string appName)
		{
			ApplicationName = appName;
		
			// The level setting is read once here, so a change to the setting takes effect only
			// for logs built later.
			string appEventLogLevel = mmAppBase.AppSettingsMgr.GetSetting("EventLog\\Level");
		
			switch(appEventLogLevel)
			{
				case "Error":
					LogErrorLevel = TraceLevel.Error;
					break;
				case "Warning":
					LogErrorLevel = TraceLevel.Warning;
					break;
				case "Info":
					LogErrorLevel = TraceLevel.Info;
					break;
				case "Verbose":
					LogErrorLevel = TraceLevel.Verbose;
					break;
				// A missing or unrecognised level logs everything, the same as Verbose.
				default:
					LogErrorLevel = TraceLevel.Verbose;
					break;
			}
		}



		/// <summary>
		///		Construct Event Log Adapter
		/// </summary>
		protected virtual void CreateEventLogAdapter()
		{
			// This key uses a forward slash while the level key in the constructor uses a
			// backslash.
			string appEventLogName = mmAppBase.AppSettingsMgr.GetSetting("EventLog/Name", "Application");
			string appEventLogMachineName = mmAppBase.AppSettingsMgr.GetSetting("EventLog/Machine", ".");

			this.EventLogAdapter = new mmLogAdapterEventLog(appEventLogName, appEventLogMachineName);
		}


		/// <summary>
		///		Create Trace Log Adapter 
		/// </summary>
		protected virtual void CreateTraceLogAdapter()
		{
			string appTraceLogFile = mmAppBase.AppSettingsMgr.GetSetting("TraceLog/Name", "Application");

			this.TraceLogAdapter = new mmLogAdapterXml(appTraceLogFile);
		}


		///<summary>
		///		Create Transaction Log Adapter
		///</summary>
		protected virtual void CreateTransactionLogAdapter()
		{
			string appTransactionLogFile = mmAppBase.AppSettingsMgr.GetSetting("TransactionLog/Name", "Application");
			string appTransactionMachineName = mmAppBase.AppSettingsMgr.GetSetting("TransactionLog/Machine", ".");

			// Transactions go to an event log, named by this setting, not to an XML file.
			this.TransactionLogAdapter = new mmLogAdapterEventLog(appTransactionLogFile, appTransactionMachineName);
		}


		///<summary>
		///		Writes an Error message to the Application event log
		///</summary>
		public virtual void WriteException(Exception e) 
		{
			// TraceLevel grows from Error to Verbose, so each level also lets through every more
			// severe level.
			if(LogErrorLevel >= TraceLevel.Error)
			{
				string exceptionText =	e.Message +
					"\nSource: " +			e.Source +
					"\nTarget Site: " +	e.TargetSite +
					"\nStack Trace: " +	e.StackTrace +
					"\n";

				this.EventLogAdapter.WriteLog(ApplicationName, exceptionText, TraceLevel.Error);
			}
		}


		///<summary>
		///		Writes a Warning message to the Application EventLog
		///</summary>
		public virtual void WriteWarning(string warning)
		{
			if(LogErrorLevel >= TraceLevel.Warning)
			{
				this.EventLogAdapter.WriteLog(ApplicationName, warning, TraceLevel.Warning);
			}
		}

		
		///<summary>
		///		Writes a Info message to the Application event log
		///</summary>
		public virtual void WriteInfo(string info)
		{
			if(LogErrorLevel >= TraceLevel.Info)
			{
				this.EventLogAdapter.WriteLog(ApplicationName, info, TraceLevel.Info);
			}
		}


		///<summary>
		///		Writes a trace to the Trace log file
		///</summary>
		public virtual void WriteTrace(string trace)
		{
			// Traces and transactions are written whatever LogErrorLevel is set to.
			this.TraceLogAdapter.WriteLog("(trace) " + ApplicationName, trace, TraceLevel.Verbose);
		}


		/// <summary>
		///		Writes a transaction to the Transaction log
		/// </summary>
		public virtual void WriteTransaction(String transaction)
		{
			this.TransactionLogAdapter.WriteLog("(trx) " + ApplicationName, transaction, TraceLevel.Info);
		}
	}


	/// <summary>
	///		Abstract Log Adapter
	/// </summary>
	public abstract class mmLogAdapterBase
	{
		public abstract void WriteLog(string appName, string message, TraceLevel level);
	}



	/// <summary>
	///		XML Log Adapter
	/// </summary>
	public class mmLogAdapterXml : mmLogAdapterBase
	{
		#region Member Fields

		string _logFile = "EventLog.xml";

		#endregion


		#region Properties

		/// <summary>
		///		Log File Property
		/// </summary>
		public string LogFile
		{
			set 
			{
				_logFile = value;
			}
			get 
			{ 
				return _logFile;
			}
		}

		#endregion



		/// <summary>
		///		Constructor
		/// </summary>
		public mmLogAdapterXml(string logName)
		{
			LogFile = logName;
		}


		/// <summary>
		///		Create log file
		/// </summary>
		public virtual void CreateLogFile()
		{
			// This creates the file, or overwrites it, with an empty EventLog root that WriteLog
			// then appends to.
			XmlTextWriter doc = new XmlTextWriter(LogFile, null);
			doc.WriteStartDocument();
			doc.WriteComment("Log file created: " + DateTime.Now);
			doc.WriteStartElement("EventLog");
			doc.WriteEndElement();

			doc.Close();
		}


		///<summary>
		///		WriteLog
		///</summary>
		public override void WriteLog(string appName, string message, TraceLevel level)
		{
			try
			{
				// Each call loads the whole file and writes it back, so the cost grows with every
				// entry in the log.
				if(!File.Exists(LogFile))
					CreateLogFile();

				XmlDocument doc = new XmlDocument();
				// With no resolver set, loading the log never fetches external DTDs or entities.
				doc.XmlResolver = null;
				doc.Load(LogFile);

				// Create entry container
				XmlElement eventLogEntry = doc.CreateElement("Entry");

				// Datetime
				XmlElement elem = doc.CreateElement("DateTime");
				elem.InnerText = DateTime.Now.ToString();
				eventLogEntry.AppendChild(elem);

				// Application
				elem = doc.CreateElement("Application");
				elem.InnerText = appName;
				eventLogEntry.AppendChild(elem);

				// Message
				elem = doc.CreateElement("Message");
				elem.InnerText = message;
				eventLogEntry.AppendChild(elem);

				// Append to doc
				doc.DocumentElement.AppendChild(eventLogEntry);

				// Format
				XmlTextWriter xmlOut = new XmlTextWriter(LogFile, null);
				xmlOut.Formatting = Formatting.Indented;

				// Save
				doc.WriteContentTo(xmlOut);

				// Close
				xmlOut.Close();
			}
			catch
			{
			}
		}
	}


	/// <summary>
	///		EventLog Log Adapter
	/// </summary>
	public class mmLogAdapterEventLog : mmLogAdapterBase
	{
		#region Member Fields

		protected string LogName;
		protected string Machine;

		protected EventLog EventLogObj;

		#endregion


		/// <summary>
		///		Constructor
		/// </summary>
		public mmLogAdapterEventLog(string logName, string machine)
		{
			LogName = logName;
			// An empty machine name falls back to the local machine, written as ".".
			Machine = machine == String.Empty ? "." : machine;

			this.EventLogObj = new EventLog();
		}

		///<summary>
		///		Writes a message to the event log using the app name
		///</summary>
		public override void WriteLog(string appName, string message, TraceLevel level)
		{
			try
			{
				// Using try/catch twice is somewhat inefficient but is required
				// to eliminate multiple parse errors that occur when this function
				// is wired into the AppDomain.UnhandledException event
				try
				{
					bool createMyEventSource = false;

					if(!EventLog.SourceExists(appName, Machine))
					{
						createMyEventSource = true;
					}
					else
					{
						string checkLogName = EventLog.LogNameFromSourceName(appName, Machine);
					
						// A source registered under a different log is deleted and created again
						// under this log, so the source always writes to LogName.
						if(checkLogName != LogName)
						{
							EventLog.DeleteEventSource(appName, Machine);
							createMyEventSource = true;
						}
					}

					if(createMyEventSource)
					{
						// The source is created on the local machine even when Machine names
						// another one.
						EventLog.CreateEventSource(appName, LogName);
					}

					EventLogObj.Source = appName;

					EventLogEntryType logEntryType;

					switch(level)
					{
						case TraceLevel.Error:
							logEntryType = EventLogEntryType.Error;
							break;

						case TraceLevel.Warning:
							logEntryType = EventLogEntryType.Warning;
							break;

						case TraceLevel.Info:
							logEntryType = EventLogEntryType.Information;
							break;

						// Verbose and any other level are recorded as SuccessAudit, since the
						// event log has no trace entry type.
						case TraceLevel.Verbose:
							logEntryType = EventLogEntryType.SuccessAudit;
							break;

						default:
							logEntryType = EventLogEntryType.SuccessAudit;
							break;
					}
					EventLogObj.WriteEntry(message, logEntryType);
				}
				catch
				{
				}
			}
			finally
			{
			}
		}
	}
}
