/*
 * Writes trace rows to a PostgreSQL database and reads them back, with one TRACES table per week
 * addressed by a week name prefix. Each logging method fills the shared instance fields (time,
 * level, message, logger, event code and the rest) while holding one static lock, then calls
 * SqlAddLog. SqlAddLog turns those fields into parameters, finds the event's group in
 * EventGroupList, makes sure the current week exists and inserts the row through a stored
 * function. The search methods ask the Database for the weeks that cover a date range, run one
 * query per week, merge the rows into a single DataTable and sort its view by date, newest first.
 * Column aliases and level labels in the results come from translated texts that only the
 * two-argument constructor loads, so that constructor must be used before logging or searching.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using SOFT_UTILS;
using SOFT_BUSINESS.Classes;
using SOFT_UTILS.RESSOURCES;
using System.Configuration;
using System.Collections.Specialized;
using System.Data;
using SOFT_DAL;
using Npgsql;
using NpgsqlTypes;

namespace SOFT_BUSINESS.Classes
{
	/// <summary>
	/// class in charge of the traces managing
	/// </summary>
    public class Log : IDisposable
    {
		/// <summary>
		/// Static, so one lock serialises inserts and searches across every Log instance; Monitor
		/// locks are reentrant, which lets a logging method call SqlAddLog while already holding
		/// it.
		/// </summary>
		private static readonly Object dblock = new Object();

		/// <summary>
		/// Quoted, comma-separated event codes pasted straight into an SQL IN clause when the
		/// seventh translated level is chosen, so the single quotes and commas must stay exactly as
		/// they are.
		/// </summary>
		private const string eventlist = "'EV_303','EV_305','EV_302','EV_2015','EV_2016','EV_6011','EV_1','EV_2','EV_3','EV_2002','EV_2005','EV_2017','EV_204','EV_108','EV_109','EV_111','EV_105','EV_106','EV_107','EV_110','EV_102','EV_103','EV_104','EV_112','EV_400','EV_401','EV_402','EV_403','EV_404','EV_405','EV_5000','EV_6001','EV_311','EV_6027','EV_2015','EV_2016','EV_6025','EV_6026','EV_6030','EV_6031','EV_6032','EV_6033','EV_6034','EV_6035','EV_6036'";

		/// <summary>
		/// Acknowledgement state stored with each row; SqlAddLog sends the integer value, so 0, 1
		/// and 2 are what the database sees and must not be renumbered.
		/// </summary>
		public enum acquittementAlarmeJournal : int
		{
			sans = 0,
			non = 1,
			oui = 2,
		}

		/// <summary>
		/// The data access wrapper used by SqlAddLog, every search and Dispose; assigning a new one
		/// redirects all later calls.
		/// </summary>
		public Database Database
		{
			get { return database; }
			set { database = value; }
		}

		/// <summary>
		/// Overwritten with the current local time by each logging method just before the insert.
		/// </summary>
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		/// <summary>
		/// Sent as text to the THREAD column; the overloads without a thread argument use the
		/// calling thread's managed id.
		/// </summary>
		public int Thread
		{
			get { return thread; }
			set { thread = value; }
		}

		/// <summary>
		/// Holds the translated Txt_Log_* text rather than a fixed code, while the searches compare
		/// LEVEL against INFO, ERROR, DEBUG, WARN and FATAL, so rows only match when those resource
		/// strings hold exactly these values.
		/// </summary>
		public string Level
		{
			get { return level; }
			set { level = value; }
		}

		public string Logger
		{
			get { return logger; }
			set { logger = value; }
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}

		public string Exception
		{
			get { return exception; }
			set { exception = value; }
		}

		/// <summary>
		/// Always the operating-system account name at the time of the call, unlike SoftUser, which
		/// the caller supplies.
		/// </summary>
		public string User
		{
			get { return user; }
			set { user = value; }
		}

		/// <summary>
		/// Only the seven-argument Event overload sets this, and it empties it again after the
		/// insert, so other calls normally write an empty key.
		/// </summary>
		public string SoftInfoKey
		{
			get { return softinfokey; }
			set { softinfokey = value; }
		}

		/// <summary>
		/// Holds the event code as EV_ followed by the number; SqlAddLog reads it back to choose
		/// the group, and calls that leave it empty get no group.
		/// </summary>
		public string Custom
		{
			get { return custom; }
			set { custom = value; }
		}

		public string SoftUser
		{
			get { return softuser; }
			set { softuser = value; }
		}

		/// <summary>
		/// SqlAddLog does not read this property; it works out the group name from the event code
		/// itself.
		/// </summary>
		public string Group
		{
			get { return group; }
			set { group = value; }
		}

		/// <summary>
		/// Filled only by EventWithComment, which clears it again once the row is written.
		/// </summary>
		public string Comment
		{
			get { return comment; }
			set { comment = value; }
		}

		/// <summary>
		/// Defaults to non; the acknowledgement overload of Event sets it for a single insert and
		/// then puts non back.
		/// </summary>
		public Log.acquittementAlarmeJournal AcquittementAlarmeJournal
		{
			get { return _acquittementAlarmeJournal; }
			set { _acquittementAlarmeJournal = value; }
		}

		/// <summary>
		/// Source of every translated text; it is null after the parameterless constructor, so
		/// methods that look up a translated level then fail on their first GetString call.
		/// </summary>
		public Ressources Ressources
		{
			get { return ressources; }
		}

		/// <summary>
		/// Positional list: index 0 is the catch-all group for event codes found in no other group,
		/// and the constructor attaches events by list index, not by each group's numeric id.
		/// </summary>
		public List<EventGroup> EventGroupList = new List<EventGroup>();
		/// <summary>
		/// Buffer reused by the first SqlSearchLogs overload for each week's rows before they are
		/// merged.
		/// </summary>
		private DataTable tableDay = new DataTable();
		private Database database = null;
		private DateTime date = default(DateTime);
		private int thread = 0;
		private string level = "";
		private string logger = "";
		private string message = "";
		private string exception = "";
		private string user = "";
		private string softinfokey = "";
		private string custom = "";
		private string softuser = "";
		private string group = "";
		private string comment = "";
		private Log.acquittementAlarmeJournal _acquittementAlarmeJournal = Log.acquittementAlarmeJournal.non;
		/// <summary>
		/// Translated level labels in fixed positions: entry 0 means no level filter, entries 1 to
		/// 5 stand for INFO, ERROR, DEBUG, WARN and FATAL in the searches, and entry 6 selects rows
		/// from the fixed event list; the same entries also fill the #n markers in query text.
		/// </summary>
		public string[] LevelsTraduc = new string[7];
		/// <summary>
		/// Translated aliases that replace the markers C0 to C9 in the search queries, so they
		/// become the column names of the returned DataTable.
		/// </summary>
		public string[] ColumnsTraduc = new string[10];
		/// <summary>
		/// Read again from the Log debug app setting on every Debug call; a missing key reads as
		/// false.
		/// </summary>
		private bool debuglog = false;
		/// <summary>
		/// Set only at the end of the two-argument constructor; while it is null the Debug
		/// overloads throw.
		/// </summary>
		private NameValueCollection appSettings = null;
		private Ressources ressources = null;

		/// <summary>
		/// Log constructor
		/// </summary>
		public Log()
        {

        }

		/// <summary>
        /// Log constructor
	    /// </summary>
        public Log(Database Database, Ressources Ressources)
        {
            // Dispose later disposes this Database, so from here on the Log owns it.
            database = Database;
            ressources = Ressources;

            // The order matters: the searches compare the caller's level text with these entries
            // by index.
            LevelsTraduc[0] = Ressources.GetString("Txt_Log_Level_0");
            LevelsTraduc[1] = Ressources.GetString("Txt_Log_Level_1");
            LevelsTraduc[2] = Ressources.GetString("Txt_Log_Level_2");
            LevelsTraduc[3] = Ressources.GetString("Txt_Log_Level_3");
            LevelsTraduc[4] = Ressources.GetString("Txt_Log_Level_4");
            LevelsTraduc[5] = Ressources.GetString("Txt_Log_Level_5");
            LevelsTraduc[6] = Ressources.GetString("Txt_Log_Level_6");

            // Entry i replaces marker Ci in the search queries; C2 (THREAD) only occurs in
            // GetSqlQuery.
            ColumnsTraduc[0] = Ressources.GetString("Txt_LogCol_1");
            ColumnsTraduc[1] = Ressources.GetString("Txt_LogCol_2");
            ColumnsTraduc[2] = Ressources.GetString("Txt_LogCol_3");
            ColumnsTraduc[3] = Ressources.GetString("Txt_LogCol_4");
            ColumnsTraduc[4] = Ressources.GetString("Txt_LogCol_5");
            ColumnsTraduc[5] = Ressources.GetString("Txt_LogCol_6");
            ColumnsTraduc[6] = Ressources.GetString("Txt_LogCol_7");
            ColumnsTraduc[7] = Ressources.GetString("Txt_LogCol_8");
            ColumnsTraduc[8] = Ressources.GetString("Txt_LogCol_9");
            ColumnsTraduc[9] = Ressources.GetString("Txt_LogCol_10");
            
            // The group at index 0 gets no events, which makes it the fallback that SqlAddLog
            // names when an event code is in no other group.
            EventGroupList.Add(new EventGroup(1, Ressources.GetString("Txt_LogGroup1_Name")));
            EventGroupList.Add(new EventGroup(2, Ressources.GetString("Txt_LogGroup2_Name")));
            // Events are attached by index, so each block of AddEvent calls must come after the
            // Add that creates that index.
            EventGroupList[1].AddEvent(EventsSoft.EV_1);
            EventGroupList[1].AddEvent(EventsSoft.EV_2);
            EventGroupList[1].AddEvent(EventsSoft.EV_2001);
            EventGroupList[1].AddEvent(EventsSoft.EV_2002);
            EventGroupList[1].AddEvent(EventsSoft.EV_2004);
            EventGroupList[1].AddEvent(EventsSoft.EV_2003);
            EventGroupList[1].AddEvent(EventsSoft.EV_2009);
            EventGroupList[1].AddEvent(EventsSoft.EV_2010);
            EventGroupList[1].AddEvent(EventsSoft.EV_2012);
            EventGroupList[1].AddEvent(EventsSoft.EV_2013);
            EventGroupList[1].AddEvent(EventsSoft.EV_6005);
            EventGroupList[1].AddEvent(EventsSoft.EV_6004);
            EventGroupList[1].AddEvent(EventsSoft.EV_7000);
            EventGroupList[1].AddEvent(EventsSoft.EV_7001);

            EventGroupList.Add(new EventGroup(2, Ressources.GetString("Txt_LogGroup3_Name")));
            EventGroupList[2].AddEvent(EventsSoft.EV_301);
            EventGroupList[2].AddEvent(EventsSoft.EV_302);
            EventGroupList[2].AddEvent(EventsSoft.EV_303);
            EventGroupList[2].AddEvent(EventsSoft.EV_304);
            EventGroupList[2].AddEvent(EventsSoft.EV_306);
            EventGroupList[2].AddEvent(EventsSoft.EV_306);
            EventGroupList[2].AddEvent(EventsSoft.EV_2006);
            EventGroupList[2].AddEvent(EventsSoft.EV_2014);
            EventGroupList[2].AddEvent(EventsSoft.EV_6028);
            EventGroupList[2].AddEvent(EventsSoft.EV_6013);
            EventGroupList[2].AddEvent(EventsSoft.EV_6012);
            EventGroupList[2].AddEvent(EventsSoft.EV_6011);
            EventGroupList[2].AddEvent(EventsSoft.EV_6007);
            EventGroupList[2].AddEvent(EventsSoft.EV_6006);
            EventGroupList[2].AddEvent(EventsSoft.EV_6003);
            
            EventGroupList.Add(new EventGroup(3, Ressources.GetString("Txt_LogGroup4_Name")));
            EventGroupList[3].AddEvent(EventsSoft.EV_102);
            EventGroupList[3].AddEvent(EventsSoft.EV_103);
            EventGroupList[3].AddEvent(EventsSoft.EV_104);
            EventGroupList[3].AddEvent(EventsSoft.EV_105);
            EventGroupList[3].AddEvent(EventsSoft.EV_106);
            EventGroupList[3].AddEvent(EventsSoft.EV_107);
            EventGroupList[3].AddEvent(EventsSoft.EV_108);
            EventGroupList[3].AddEvent(EventsSoft.EV_109);
            EventGroupList[3].AddEvent(EventsSoft.EV_110);
            EventGroupList[3].AddEvent(EventsSoft.EV_111);
            EventGroupList[3].AddEvent(EventsSoft.EV_311);
            EventGroupList[3].AddEvent(EventsSoft.EV_308);
            EventGroupList[3].AddEvent(EventsSoft.EV_309);
            EventGroupList[3].AddEvent(EventsSoft.EV_310);

            EventGroupList.Add(new EventGroup(4, Ressources.GetString("Txt_LogGroup5_Name")));
            EventGroupList[4].AddEvent(EventsSoft.EV_101);
            EventGroupList[4].AddEvent(EventsSoft.EV_204_ARRET_GENERAL_PARCOURS_MESURE);
            EventGroupList[4].AddEvent(EventsSoft.EV_205);
            EventGroupList[4].AddEvent(EventsSoft.EV_206);
            EventGroupList[4].AddEvent(EventsSoft.EV_207_MESURE_INF_ERROR);
            EventGroupList[4].AddEvent(EventsSoft.EV_208_MESURE_INF_WARNING);
            EventGroupList[4].AddEvent(EventsSoft.EV_208_MESURE_INF_WARNING);
            EventGroupList[4].AddEvent(EventsSoft.EV_211);
            EventGroupList[4].AddEvent(EventsSoft.EV_212);
            EventGroupList[4].AddEvent(EventsSoft.EV_213);
            EventGroupList[4].AddEvent(EventsSoft.EV_1004);
            EventGroupList[4].AddEvent(EventsSoft.EV_1006);
            EventGroupList[4].AddEvent(EventsSoft.EV_1007);
            EventGroupList[4].AddEvent(EventsSoft.EV_1008);
          
            EventGroupList.Add(new EventGroup(5, Ressources.GetString("Txt_LogGroup6_Name")));
            EventGroupList[5].AddEvent(EventsSoft.EV_210_MESURE_INF_PAUSE_ENGINE);
            EventGroupList[5].AddEvent(EventsSoft.EV_3000);
            EventGroupList[5].AddEvent(EventsSoft.EV_3001);
            EventGroupList[5].AddEvent(EventsSoft.EV_3002);
            EventGroupList[5].AddEvent(EventsSoft.EV_4000);
            EventGroupList[5].AddEvent(EventsSoft.EV_4001);
            EventGroupList[5].AddEvent(EventsSoft.EV_4002);
            EventGroupList[5].AddEvent(EventsSoft.EV_6033);

            EventGroupList.Add(new EventGroup(6, Ressources.GetString("Txt_LogGroup7_Name")));
            EventGroupList[6].AddEvent(EventsSoft.EV_2005);
            EventGroupList[6].AddEvent(EventsSoft.EV_2008);
            EventGroupList[6].AddEvent(EventsSoft.EV_5001);
            EventGroupList[6].AddEvent(EventsSoft.EV_6025);
            EventGroupList[6].AddEvent(EventsSoft.EV_6014);
            EventGroupList[6].AddEvent(EventsSoft.EV_6017);
            EventGroupList[6].AddEvent(EventsSoft.EV_6018);
            EventGroupList[6].AddEvent(EventsSoft.EV_6019);
            EventGroupList[6].AddEvent(EventsSoft.EV_6020);
            EventGroupList[6].AddEvent(EventsSoft.EV_6021);
            EventGroupList[6].AddEvent(EventsSoft.EV_6022);
            EventGroupList[6].AddEvent(EventsSoft.EV_6023);
            EventGroupList[6].AddEvent(EventsSoft.EV_6024);
            EventGroupList[6].AddEvent(EventsSoft.EV_6026);
            
            EventGroupList.Add(new EventGroup(7, Ressources.GetString("Txt_LogGroup8_Name")));
            EventGroupList[7].AddEvent(EventsSoft.EV_6030);
            EventGroupList[7].AddEvent(EventsSoft.EV_6029);
            EventGroupList[7].AddEvent(EventsSoft.EV_6027);
            EventGroupList[7].AddEvent(EventsSoft.EV_6016);
            EventGroupList[7].AddEvent(EventsSoft.EV_6015);
            EventGroupList[7].AddEvent(EventsSoft.EV_6009);
            EventGroupList[7].AddEvent(EventsSoft.EV_6008);
            EventGroupList[7].AddEvent(EventsSoft.EV_6002);
            EventGroupList[7].AddEvent(EventsSoft.EV_1005);
            EventGroupList[7].AddEvent(EventsSoft.EV_307);
            EventGroupList[7].AddEvent(EventsSoft.EV_202_MACHINE_INF_STOP);
            EventGroupList[7].AddEvent(EventsSoft.EV_203_MESURE_INF_START);
            EventGroupList.Add(new EventGroup(8, Ressources.GetString("Txt_LogGroup9_Name")));
            EventGroupList[8].AddEvent(EventsSoft.EV_6000);
            EventGroupList[8].AddEvent(EventsSoft.EV_6001);
            EventGroupList[8].AddEvent(EventsSoft.EV_5000);
            EventGroupList[8].AddEvent(EventsSoft.EV_201_MACHINE_INF_START);

			// Read last, after all groups are built; the Debug overloads need it to be non-null.
			appSettings = System.Configuration.ConfigurationManager.AppSettings;
        }

        /// <summary>
        /// Fills every shared row field and writes one INFO row tagged with the event code, all
        /// under the static lock, so concurrent callers cannot mix their fields before SqlAddLog
        /// reads them.
        /// </summary>
        public void Event(string module, string message, int thread, string softuser, string logger, int eventnumber)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				level = ressources.GetString("Txt_Log_Info");
				this.message = message;
				exception = "";
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;
                
                // One fixed service logger name is replaced by a translated label before storage,
                // so a search that filters on LOGGER must use the translated text to find those
                // rows.
                if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

				// Example: eventnumber 303 gives EV_303, which SqlAddLog parses back to 303 to
				// find the group.
				Custom = "EV_" + eventnumber.ToString();

				SqlAddLog();
			}
        }

        /// <summary>
        /// Evénement avec un commentaire (appareil, voie...) et un niveau donné (texte Txt_Log_*)
        /// </summary>
        public void EventWithComment(string module, string message, int thread, string softuser, string logger, int eventnumber, string comment, string level)
        {
			// The level text is stored exactly as passed, with no resource lookup, and the logger
			// renaming done by the other overloads is not applied here.
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				this.level = level;
				this.message = message;
				exception = "";
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;
				Custom = "EV_" + eventnumber.ToString();
				this.comment = comment;
				SqlAddLog();
				// Cleared right after the insert so the comment does not carry over into rows
				// written by later calls on this instance.
				this.comment = "";
			}
        }

        public void Event(string module, string message, int thread, string softuser, string logger, int eventnumber, string softinfokey)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				level = ressources.GetString("Txt_Log_Info");
				this.message = message;
				exception = "";
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;

                if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

				Custom = "EV_" + eventnumber.ToString();
				this.softinfokey = softinfokey;

				// mise en base
				SqlAddLog();
				// Reset after the insert so only this one row carries the key.
				this.softinfokey = "";
			}

		}

        public void Event(string module, string message, int thread, string softuser, string logger, int eventnumber, Log.acquittementAlarmeJournal acquittement)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				level = ressources.GetString("Txt_Log_Info");
				this.message = message;
				exception = "";
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;

                if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

				Custom = "EV_" + eventnumber.ToString();
				AcquittementAlarmeJournal = acquittement;

				// mise en base
				SqlAddLog();
				// Puts the default non state back so only this row carries the caller's
				// acknowledgement value.
				AcquittementAlarmeJournal = Log.acquittementAlarmeJournal.non;
			}
		}

        public void Error(string module, string message, int thread, string softuser, string logger, int eventnumber)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				level = ressources.GetString("Txt_Log_Error");
				this.message = message;
				// Error rows keep the module text in the EXCEPTION column; the second
				// SqlSearchLogs shows it in brackets after the message for ERROR rows.
				exception = module;
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;

                if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

				Custom = "EV_" + eventnumber.ToString();

				SqlAddLog();
			}
        }

        public void Warn(string module, string message, int thread, string softuser, string logger, int eventnumber)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				this.thread = thread;
				level = ressources.GetString("Txt_Log_Warn");
				this.message = message;
				// Warn also stores the module in EXCEPTION, but the searches display that text
				// only for ERROR rows.
				exception = module;
				user = System.Environment.UserName;
				this.softuser = softuser;
				custom = "";
				this.logger = logger;

                if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

				Custom = "EV_" + eventnumber.ToString();

				SqlAddLog();
			}
        }

        /// <summary>
        /// call : log error trace
        /// </summary>
        public void Error (string Message)
        {
			// Uses the calling thread's id and empties Custom, so no group is assigned; logger,
			// softuser and softinfokey keep the values left by the previous call and go into this
			// row.
			lock (dblock)
			{
				Date = System.DateTime.Now;
				thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
				level = ressources.GetString("Txt_Log_Error");
				message = Message;
				exception = "";
				user = System.Environment.UserName;
				custom = "";

				SqlAddLog();
			}
        }

        /// <summary>
        /// Call : log error trace
        /// </summary>
        public void Error (string Message, string Module)
        {
			lock (dblock)
			{
				Date = System.DateTime.Now;
				thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
				level = ressources.GetString("Txt_Log_Error");
				message = Message;
				exception = "";
				user = System.Environment.UserName;
				custom = "";
				// Writes the module to the EXCEPTION column through the property, replacing the
				// empty value set just before.
				Exception = Module;

				SqlAddLog();
			}
        }

        /// <summary>
        /// Writes nothing unless the Log debug app setting reads as true; the setting is checked on
        /// every call, inside the lock.
        /// </summary>
        public void Debug(string module, string message, int thread, string softuser, string logger, int eventnumber)
        {
			lock (dblock)
			{
				
				// A missing key gives null, which Convert.ToBoolean turns into false; any text
				// other than true or false throws FormatException to the caller.
				debuglog = Convert.ToBoolean(appSettings["Log debug"]); 
				if (debuglog)
				{
					Date = System.DateTime.Now;
					this.thread = thread;
					level = ressources.GetString("Txt_Log_Debug");
					this.message = message;
					exception = "";
					user = System.Environment.UserName;
					this.softuser = softuser;
					custom = "";
					this.logger = logger;
                	
                	if (this.logger == "NornerenMotorService") { this.logger = ressources.GetString("Txt_Log_ServiceAcqui"); }

					Custom = "EV_" + eventnumber.ToString();

					// mise en base
					SqlAddLog();

				}
			}
        }

        /// <summary>
        /// Works like Info but depends on the same debug setting; logger and softuser keep whatever
        /// the previous call left.
        /// </summary>
        public void Debug(string message)
        {
			lock (dblock)
			{
				
				debuglog = Convert.ToBoolean(appSettings["Log debug"]); 
				if (debuglog)
				{

					Date = System.DateTime.Now;
					thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
					level = ressources.GetString("Txt_Log_Debug");
					this.message = message;
					exception = "";
					user = System.Environment.UserName;
					custom = "";

					// mise en base
					SqlAddLog();
				}
			}
        }

        /// <summary>
        /// INFO row for the calling thread with no event code, so its group stays empty; logger,
        /// softuser and softinfokey come from whatever the instance last held.
        /// </summary>
        public void Info(string message)
        {
			lock (dblock)
			{
				
				Date = System.DateTime.Now;
				thread = System.Threading.Thread.CurrentThread.ManagedThreadId;
				level = ressources.GetString("Txt_Log_Info");
				this.message = message;
				exception = "";
				user = System.Environment.UserName;
				custom = "";

				// mise en base
				SqlAddLog();
			}
        }

		/// <summary>
		/// call : add traces in DB
		/// </summary>
        public decimal SqlAddLog()
        {
            // Stays 0 when an NpgsqlException is swallowed below; Convert.ToDecimal also gives 0
            // when the function returns null.
            decimal result = 0;

			// Public and reentrant: logging methods already hold the lock when they call this, and
			// direct callers get the same serialisation.
			lock (dblock)
			{
            try
            {
                // Thirteen slots, filled in a fixed order further down once every parameter is
                // built.
                NpgsqlParameter[] parameters = new NpgsqlParameter[13];
                NpgsqlParameter ParamDate = new NpgsqlParameter("@date", NpgsqlDbType.Timestamp);
				ParamDate.Value = date;

                NpgsqlParameter ParamThread = new NpgsqlParameter("@thread", NpgsqlDbType.Varchar);
                ParamThread.Value = thread.ToString();

                NpgsqlParameter ParamLevel = new NpgsqlParameter("@level", NpgsqlDbType.Varchar);
                ParamLevel.Value = level;

                NpgsqlParameter ParamLogger = new NpgsqlParameter("@logger", NpgsqlDbType.Varchar);
                ParamLogger.Value = logger;

                NpgsqlParameter ParamMessage = new NpgsqlParameter("@message", NpgsqlDbType.Varchar);
                ParamMessage.Value = message;

                NpgsqlParameter ParamException = new NpgsqlParameter("@exception", NpgsqlDbType.Varchar);
                ParamException.Value = exception;

                NpgsqlParameter ParamUser = new NpgsqlParameter("@user", NpgsqlDbType.Varchar);
                ParamUser.Value = user;

                NpgsqlParameter ParamCustom = new NpgsqlParameter("@custom", NpgsqlDbType.Varchar);
                ParamCustom.Value = custom;

                NpgsqlParameter ParamSoftUser = new NpgsqlParameter("@softuser", NpgsqlDbType.Varchar);
                ParamSoftUser.Value = softuser;

                NpgsqlParameter ParamAcknowledge = new NpgsqlParameter("@acknowledge", NpgsqlDbType.Integer);
                // Converts the enum to its integer: sans 0, non 1, oui 2.
                ParamAcknowledge.Value = Convert.ToInt32(AcquittementAlarmeJournal);

                NpgsqlParameter ParamSoftinfokey = new NpgsqlParameter("@softinfokey", NpgsqlDbType.Varchar);
                ParamSoftinfokey.Value = softinfokey;

				NpgsqlParameter ParamGroup = new NpgsqlParameter("@group", NpgsqlDbType.Varchar);
                // Stays empty unless the event code resolves to a group below.
                ParamGroup.Value = "";

                // Only rows that carry an EV_ code get a group; Info, Debug(string) and the
                // message-only Error overloads empty Custom, so their group stays empty.
                if (custom.IndexOf("EV_") >= 0)
                {
                    // Example: EV_2005 becomes 2005, which is parsed as Int16 and cast to the
                    // EventsSoft value with that number; a number above 32767 throws
                    // OverflowException, and that exception leaves this method.
                    string numberString = custom.Replace("EV_", "");
                    EventsSoft EventValue = (EventsSoft)Enum.ToObject(typeof(EventsSoft), Convert.ToInt16(numberString));
                    // Groups are searched in list order, so an event added to more than one group
                    // gets the first one.
                    IEnumerable<EventGroup> query = EventGroupList.Where(e => e.EventList.ToList().Where(x => x == EventValue).Count() > 0);
                    if (query.Count() > 0)
                    {
                        ParamGroup.Value = query.FirstOrDefault().Name;
                    }
                    else
                    {
                        // No group holds the event, so the catch-all group at index 0 gives the
                        // name.
                        ParamGroup.Value = EventGroupList[0].Name;
                    }
                }
					
				NpgsqlParameter ParamComment = new NpgsqlParameter("@comment", NpgsqlDbType.Varchar);
                ParamComment.Value = comment;
                

                parameters[0] = ParamDate;
                parameters[1] = ParamThread;
                parameters[2] = ParamLevel;
                parameters[3] = ParamLogger;
                parameters[4] = ParamMessage;
                parameters[5] = ParamException;
                parameters[6] = ParamUser;
                parameters[7] = ParamCustom;
                parameters[8] = ParamSoftUser;
                parameters[9] = ParamAcknowledge;
                parameters[10] = ParamSoftinfokey;
                parameters[11] = ParamGroup;
				parameters[12] = ParamComment;

                // Makes sure storage for the current week exists before the insert; this check
                // uses today's date, not the date field.
                if (database.ExistWeek(DateTime.Now) == "")
                {
                    database.AddWeek(DateTime.Now);
                }

                int state = 0;
                string errorcode = "";
                string errorMessage = "";

                // Runs the stored function as a scalar; the state, code and message outputs are
                // not examined.
                object SQLResult = database.DataAccess.SqlExecutePs("public.fc_mesure_InsertLog", parameters, DataAccess.eTypeExecute.EExecuteScalar, ref state, ref errorcode, ref errorMessage);
                result = Convert.ToDecimal(SQLResult);

            }
            catch (NpgsqlException)
            {
            }
		catch (Exception exception)
		{
                // traitement exception
                throw exception;
		}
		finally
		{
		}
			}

	return result;

        }

		/// <summary>
		/// call : delete DB information
		/// </summary>
        public int SqlDeleteLog(decimal idlog)
        {
            // Holds the value returned by the data layer, cast to int; this method runs without
            // taking the static lock.
            int result = 0;
            
            try
            {
                NpgsqlParameter[] parameters = new NpgsqlParameter[1];

                NpgsqlParameter ParamID = new NpgsqlParameter("@id", NpgsqlDbType.Numeric);
                ParamID.Value = idlog;

                parameters[0] = ParamID;
         
                // Targets the TRACES table without a week prefix, whereas the searches prefix each
                // week's name.
                string SQLQuery = "DELETE FROM TRACES WHERE ID=@id";
                result = (int)database.DataAccess.SqlCommandNpg (DataAccess.eTypeExecute.ECommandNonQuery, SQLQuery, parameters);
    
            }
		catch (Exception exception)
		{
				throw exception;
		}
		finally
		{
		}
	
	return result;
        }

		/// <summary>
		/// call : get logs by criterias
		/// </summary>
		public DataTable SqlSearchLogs (string ApplicationName, DateTime dtStart, DateTime dtEnd, string user, string filter, string level)
        {
			// The lock is held for the whole search, so no rows are inserted while it runs.
			lock (dblock)
			{
				DataTable logTable = new DataTable();
				NpgsqlDataReader imageDataReader = null;

				try
				{

					// One entry per week that touches the range; each Name becomes the prefix of
					// that week's TRACES table.
					List<ConfigElement> databaseList = database.ListOfWeeks(dtStart, dtEnd);

					foreach (ConfigElement cfgEl in databaseList)
					{
						// The C and # markers are placeholders that are replaced further down with
						// translated aliases and level labels; C2 does not occur in this query.
						string SQLQuery = "SELECT ID AS C0," +
										  "DATE AS C1,  " +
										  "CASE LEVEL WHEN 'INFO' THEN '#1' WHEN 'ERROR' THEN '#2'  WHEN 'DEBUG' THEN '#3'  END AS C3, " +
										  "LOGGER AS C4, " +
										  "MESSAGE AS C5, " +
										  "GRUP AS C8," +
										  "COMMENT AS C9, " +
										  "USERNAME AS C6," +
										  "SOFTUSER AS C7 ," +
										  "SOFTINFOKEY, " +
										  "CUSTOM " +
										  "FROM " + cfgEl.Name + ".TRACES WHERE DATE>= @start AND DATE <= @end ";
						// filtrage application
						if (ApplicationName != "") SQLQuery += " AND LOGGER = @logger";

						// filtrage utilisateur
						if (user != "") SQLQuery += " AND SOFTUSER LIKE @user";

						// filtrage niveau des traces
						string levelString = "";
						string levelCustom = "";

						// An empty string or entry 0 means all levels; any other text must equal a
						// translated label exactly to select a level.
						if (level != "" && level != LevelsTraduc[0])
						{
							if (level == LevelsTraduc[1]) { levelString = "INFO"; }
							else if (level == LevelsTraduc[2]) { levelString = "ERROR"; }
							else if (level == LevelsTraduc[3]) { levelString = "DEBUG"; }
							else if (level == LevelsTraduc[4]) { levelString = "WARN"; }
							else if (level == LevelsTraduc[5]) { levelString = "FATAL"; }
							else if (level == LevelsTraduc[6])
							{
								// The seventh label selects INFO rows whose event code is in the
								// fixed list.
								levelString = "INFO";
								levelCustom = " AND CUSTOM IN (" + Log.eventlist + ")";
								SQLQuery += levelCustom;
							}
							// This overload binds the level through the @level parameter.
							SQLQuery += " AND LEVEL = @level";
						}

						// traduction des colonnes
						SQLQuery = SQLQuery.Replace("C0", ColumnsTraduc[0]);
						// These are plain text replacements applied in order, so a translated
						// alias that contained a later marker would itself be rewritten.
						SQLQuery = SQLQuery.Replace("C1", ColumnsTraduc[1]);
						SQLQuery = SQLQuery.Replace("C2", ColumnsTraduc[2]);
						SQLQuery = SQLQuery.Replace("C3", ColumnsTraduc[3]);
						SQLQuery = SQLQuery.Replace("C4", ColumnsTraduc[4]);
						SQLQuery = SQLQuery.Replace("C5", ColumnsTraduc[5]);
						SQLQuery = SQLQuery.Replace("C6", ColumnsTraduc[6]);
						SQLQuery = SQLQuery.Replace("C7", ColumnsTraduc[7]);
						SQLQuery = SQLQuery.Replace("C8", ColumnsTraduc[8]);
						SQLQuery = SQLQuery.Replace("C9", ColumnsTraduc[9]);

						// traduction des messages
						SQLQuery = SQLQuery.Replace("#1", LevelsTraduc[1]);
						// #1 to #3 become the translated INFO, ERROR and DEBUG labels inside the
						// CASE literals.
						SQLQuery = SQLQuery.Replace("#2", LevelsTraduc[2]);
						// After these replacements the caller's filter is appended verbatim, so it
						// must be valid SQL that continues the WHERE clause, for example starting
						// with AND.
						SQLQuery = SQLQuery.Replace("#3", LevelsTraduc[3]);

						// filtrage des message
						SQLQuery += filter;

						// filtrage date debut
						NpgsqlParameter ParamStart = new NpgsqlParameter("@start", NpgsqlDbType.Timestamp, 8);
						// Both bounds go through Dates.DateValide before binding, and rows whose
						// DATE equals either bound are included.
						ParamStart.Value = Dates.DateValide(dtStart);

						// filtrage date fin
						NpgsqlParameter ParamEnd = new NpgsqlParameter("@end", NpgsqlDbType.Timestamp, 8);
						ParamEnd.Value =  Dates.DateValide(dtEnd);

						// filtrage application
						NpgsqlParameter ParamLogger = new NpgsqlParameter("@logger", NpgsqlDbType.Varchar, 255);
						ParamLogger.Value = ApplicationName;

						// filtrage niveau des traces
						NpgsqlParameter ParamLevel = new NpgsqlParameter("@level", NpgsqlDbType.Varchar, 255);										 
						ParamLevel.Value = levelString;

						// filtrage utilisateur
						NpgsqlParameter ParamUser = new NpgsqlParameter("@user", NpgsqlDbType.Varchar);
						// Prefix match: user ad becomes ad%, which matches every SOFTUSER starting
						// with ad.
						ParamUser.Value = user + "%";

						NpgsqlParameter[] parameters = { ParamStart, ParamEnd, ParamLogger, ParamLevel, ParamUser };

						// One reader per week table.
						imageDataReader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.ECommandReader, SQLQuery, parameters);

						if (imageDataReader.HasRows)
						{
							// Each week's rows are loaded into the buffer and then merged, so
							// columns with the same translated names line up across weeks.
							tableDay = new DataTable();
							tableDay.Load(imageDataReader);

							logTable.Merge(tableDay);
						}
					}

					// Tri sur la date
					try
					{
						// Only the view is sorted, and only if a column named Date exists; any
						// failure is ignored and the rows stay in the order the weeks were read.
						if (logTable.DefaultView.Table.Columns.Count > 0) 
							logTable.DefaultView.Sort = "Date desc";
					}
					catch {}

				}
				catch (Exception exception)
				{
					// traitement exception

					throw exception;
				}
				finally
				{
					// Closes whichever reader the variable holds when the method leaves, whether
					// normally or through an exception.
					if (imageDataReader != null)
					{
						imageDataReader.Close();
						imageDataReader.Dispose();
					}
				}

			// Callers must read DefaultView to get the newest-first order.
			return logTable;
			}
		}

		/// <summary>
		/// call : get logs by criterias
		/// </summary>
		public DataTable SqlSearchLogs (string ApplicationName, DateTime dtStart, DateTime dtEnd, string user, string filter, string level, string cat, string message)
		{

			// Wider variant: also filters on a message prefix and a category, labels all five
			// levels, shows the exception text on ERROR rows and commits any open data-layer
			// transaction after each week.
			lock (dblock)
			{
				DataTable logTable = new System.Data.DataTable();

				try
				{

					List<ConfigElement> databaseList = database.ListOfWeeks(dtStart, dtEnd);

					foreach (ConfigElement cfgEl in databaseList)
					{
						// ERROR rows show MESSAGE(EXCEPTION): for example, message timeout with
						// exception Reader gives timeout(Reader).
						string SQLQuery = "SELECT ID AS C0," +
							 "DATE AS C1, " +
										 "CASE LEVEL WHEN 'INFO' THEN '#1' WHEN 'ERROR' THEN '#2'  WHEN 'DEBUG' THEN '#3'  WHEN 'WARN' THEN '#4'  WHEN 'FATAL' THEN '#5'  END AS C3, " +
										   "LOGGER AS C4, " +
										   "CASE LEVEL WHEN 'ERROR' THEN MESSAGE || '(' || EXCEPTION || ')' ELSE MESSAGE END AS C5, " +
										   "GRUP AS C8," +
										   "COMMENT AS C9, " +                                      
										   "SOFTUSER AS C7 " +
										   "FROM " + cfgEl.Name + ".TRACES WHERE DATE>= @start AND DATE <= @end ";
						// filtrage application
						if (ApplicationName != "") SQLQuery += " AND LOGGER = @logger";

						// filtrage utilisateur
						if (user != "") SQLQuery += " AND SOFTUSER LIKE @user";

						// filtrage du message
						if (message != "") SQLQuery += " AND MESSAGE LIKE @msg";

						// filtrage niveau des traces
						string levelString = "";
						string levelCustom = "";

						// Unlike the first overload, the category filter sits inside this block,
						// so it only applies when a specific level is chosen.
						if (level != "" && level != LevelsTraduc[0])
						{

							// Labels become quoted SQL literals that are pasted into an IN list
							// rather than bound as parameters.
							if (level == LevelsTraduc[1]) { levelString = "'INFO'"; }
							else if (level == LevelsTraduc[2]) { levelString = "'ERROR'"; }
							else if (level == LevelsTraduc[3]) { levelString = "'DEBUG'"; }
							else if (level == LevelsTraduc[4]) { levelString = "'WARN'"; }
							else if (level == LevelsTraduc[5]) { levelString = "'FATAL'"; }
							else if (level == LevelsTraduc[6])
							{
								// The seventh label widens the filter to INFO and ERROR rows whose
								// event code is in the fixed list.
								levelString = "'INFO','ERROR'";
								levelCustom = " AND CUSTOM IN (" + Log.eventlist + ")";
								SQLQuery += levelCustom;
							}
							// Example: choosing LevelsTraduc[2] appends AND LEVEL IN('ERROR').
							SQLQuery += " AND LEVEL IN(" + levelString + ")";

							// filtrage categorie
							if (cat != ressources.GetString("Txt_Log_Cat_0") && cat != "") SQLQuery += " AND GRUP = @grup";

						}
						// traduction des colonnes
						SQLQuery = SQLQuery.Replace("C0", ColumnsTraduc[0]);
						// Same ordered marker replacement as in the first overload; here C6 and C2
						// are absent from the query.
						SQLQuery = SQLQuery.Replace("C1", ColumnsTraduc[1]);
						SQLQuery = SQLQuery.Replace("C2", ColumnsTraduc[2]);
						SQLQuery = SQLQuery.Replace("C3", ColumnsTraduc[3]);
						SQLQuery = SQLQuery.Replace("C4", ColumnsTraduc[4]);
						SQLQuery = SQLQuery.Replace("C5", ColumnsTraduc[5]);
						SQLQuery = SQLQuery.Replace("C6", ColumnsTraduc[6]);
						SQLQuery = SQLQuery.Replace("C7", ColumnsTraduc[7]);
						SQLQuery = SQLQuery.Replace("C8", ColumnsTraduc[8]);
						SQLQuery = SQLQuery.Replace("C9", ColumnsTraduc[9]);
						// traduction des messages
						SQLQuery = SQLQuery.Replace("#1", LevelsTraduc[1]);
						// #1 to #5 map the five database levels to their translated labels.
						SQLQuery = SQLQuery.Replace("#2", LevelsTraduc[2]);
						SQLQuery = SQLQuery.Replace("#3", LevelsTraduc[3]);
						SQLQuery = SQLQuery.Replace("#4", LevelsTraduc[4]);
						SQLQuery = SQLQuery.Replace("#5", LevelsTraduc[5]);
						// filtrage des message
						SQLQuery += filter;
						// Each week's rows come back oldest first; the final view sort reverses
						// this order across all weeks.
						SQLQuery += " ORDER BY DATE";

						// filtrage date debut
						NpgsqlParameter ParamStart = new NpgsqlParameter("@start", NpgsqlDbType.Timestamp);
						ParamStart.Value = Dates.DateValide(dtStart);

						// filtrage date fin
						NpgsqlParameter ParamEnd = new NpgsqlParameter("@end", NpgsqlDbType.Timestamp);
						ParamEnd.Value = Dates.DateValide(dtEnd);

						// filtrage application
						NpgsqlParameter ParamLogger = new NpgsqlParameter("@logger", NpgsqlDbType.Varchar);
						ParamLogger.Value = ApplicationName;

						// filtrage niveau des traces
						NpgsqlParameter ParamLevel = new NpgsqlParameter("@level", NpgsqlDbType.Varchar);
						ParamLevel.Value = levelString;

						// filtrage utilisateur
						NpgsqlParameter ParamUser = new NpgsqlParameter("@user", NpgsqlDbType.Varchar);
						ParamUser.Value = user + "%";

						// filtrage du message
						NpgsqlParameter ParamMessage = new NpgsqlParameter("@msg", NpgsqlDbType.Varchar);
						// The message filter is a prefix match, like the user filter.
						ParamMessage.Value = message + "%";

						// filtrage categorie
						NpgsqlParameter ParamCat = new NpgsqlParameter("@grup", NpgsqlDbType.Varchar);
						// A null category is bound as empty text; the GRUP condition is only added
						// when cat is non-empty and differs from the all-categories label.
						ParamCat.Value = cat ?? "";

						NpgsqlParameter[] parameters = { ParamStart, ParamEnd, ParamLogger, ParamLevel, ParamUser, ParamMessage, ParamCat };

						// This reader is closed and disposed right after its rows are loaded,
						// before the next week is queried.
						NpgsqlDataReader imageDataReader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.ECommandReader, SQLQuery, parameters);

						if (imageDataReader.HasRows)
						{

							DataTable tableDay = new DataTable();
							tableDay.Load(imageDataReader);

							logTable.Merge(tableDay);
						}


						imageDataReader.Close();
						imageDataReader.Dispose();

						// commit de la recherche
						NpgsqlTransaction trans = database.DataAccess.GetTrans() as NpgsqlTransaction;
						// If the data layer has a transaction open for the read, it is committed
						// and closed here so the next week starts without one; failures are
						// ignored.
						if (trans != null)
						{
							try
							{
								database.DataAccess.CommitTrans();
								database.DataAccess.CloseTrans();
							}
							catch { }
						}

					}

					// Tri sur la date
					try
					{
						// The sort is set only when rows exist; any failure, such as a missing
						// Date column, is ignored.
						if (logTable.Rows.Count > 0) 
							logTable.DefaultView.Sort = "Date desc";
					}
					catch {}

				}
				catch (Exception exception)
				{
					// traitement exception
					throw exception;
				}
				finally
				{
				}

			// Callers must read DefaultView to get the newest-first order.
			return logTable;
			}
		}

		/// <summary>
		/// call : get logs sql query by criterias
		/// </summary>
		public string GetSqlQuery(string ApplicationName, string user, string filter, string level, ref string dblevel)
        {
		    // Builds the query text for SqlSearchNotesLogs around the placeholder DBNAME.TRACES
		    // WHERE 1=1, which the caller replaces for each week with the table and date range;
		    // the 1=1 lets every filter start with AND.
		    string result = "SELECT ID AS C0,DATE AS C1, THREAD AS C2, " +
                            "CASE LEVEL WHEN 'INFO' THEN '#1' " +            
                            "WHEN 'ERROR' THEN '#2'  " +
                            "WHEN 'DEBUG' THEN '#3'  " +
                            "END AS C3, " +
                            "LOGGER AS C4, MESSAGE AS C5, GRUP AS C8,COMMENT AS C9," + "USERNAME AS C6,SOFTUSER AS C7 ,SOFTINFOKEY FROM DBNAME.TRACES WHERE 1=1";
            // filtrage application
            if (ApplicationName != "") result += " AND LOGGER = '" + EscapeSql(ApplicationName) + "'";

            // filtrage utilisateur
            if (user != "") result += " AND SOFTUSER LIKE '" + EscapeSql(user) + "%'";

            // filtrage niveau des traces
            if (level != "" && level != LevelsTraduc[0])
            {
                // Maps the translated label to its database level and returns it through dblevel
                // for the caller to bind as @level; application and user are inlined as escaped
                // literals instead.
                if (level == LevelsTraduc[1]) { dblevel = "INFO"; }
                else if (level == LevelsTraduc[2]) { dblevel = "ERROR"; }
                else if (level == LevelsTraduc[3]) { dblevel = "DEBUG"; }
                else if (level == LevelsTraduc[4]) { dblevel = "WARN"; }
                else if (level == LevelsTraduc[5]) { dblevel = "FATAL"; }

                // Only the parameter name is inserted here; the value comes from dblevel.
                result += " AND LEVEL = @level";
            }

            // traduction des colonnes
            result = result.Replace("C0", ColumnsTraduc[0]);
            // Same ordered marker replacement as the searches; C2 here becomes the alias of the
            // THREAD column.
            result = result.Replace("C1", ColumnsTraduc[1]);
            result = result.Replace("C2", ColumnsTraduc[2]);
            result = result.Replace("C3", ColumnsTraduc[3]);
            result = result.Replace("C4", ColumnsTraduc[4]);
            result = result.Replace("C5", ColumnsTraduc[5]);
            result = result.Replace("C6", ColumnsTraduc[6]);
            result = result.Replace("C7", ColumnsTraduc[7]);
            result = result.Replace("C8", ColumnsTraduc[8]);
            result = result.Replace("C9", ColumnsTraduc[9]);


            // traduction des messages
            result = result.Replace("#1", LevelsTraduc[1]);
            // #1 to #3 become the translated INFO, ERROR and DEBUG labels.
            result = result.Replace("#2", LevelsTraduc[2]);
            result = result.Replace("#3", LevelsTraduc[3]);

            // filtrage des message
            result += filter;

            // The returned text still contains the DBNAME placeholder and the @level name, and
            // ends with the caller's filter.
            return result; 
        }

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL literal: a'b becomes
		/// a''b; null passes through as null.
		/// </summary>
		private static string EscapeSql(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
               
		/// <summary>
		/// call : get logs by criterias
		/// </summary>
		public DataTable SqlSearchNotesLogs(string ApplicationName, DateTime dtStart, DateTime dtEnd, string user, string filter, string level)
		{
			// Builds the query template once, then for each week swaps the placeholder for that
			// week's table and date bounds and merges the rows.
			lock (dblock)
			{
				DataTable logTable = new DataTable();

				try
				{
					//recuperation du niveau des traces
					string dblevel = "";
					// dblevel starts empty and is set by GetSqlQuery when the level matches one of
					// the labels for entries 1 to 5.
					string SQLquery0 = GetSqlQuery(ApplicationName, user, filter, level, ref dblevel);

					// One entry per week in the range; each Name replaces DBNAME in the template.
					List<ConfigElement> databaseList = database.ListOfWeeks(dtStart, dtEnd);

					foreach (ConfigElement cfgEl in databaseList)
					{
						// filtrage date debut
						NpgsqlParameter ParamStart = new NpgsqlParameter("@start", NpgsqlDbType.Timestamp);
						ParamStart.Value = Dates.DateValide(dtStart);

						// filtrage date fin
						NpgsqlParameter ParamEnd = new NpgsqlParameter("@end", NpgsqlDbType.Timestamp);
						ParamEnd.Value = Dates.DateValide(dtEnd);

						// filtrage application
						NpgsqlParameter ParamLogger = new NpgsqlParameter("@logger", NpgsqlDbType.Varchar);
						ParamLogger.Value = ApplicationName;

						// filtrage niveau des traces
						NpgsqlParameter ParamLevel = new NpgsqlParameter("@level", NpgsqlDbType.Varchar);
						ParamLevel.Value = dblevel;

						NpgsqlParameter[] parameters = { ParamStart, ParamEnd, ParamLogger, ParamLevel };

						// Exact text match: if the placeholder wording in GetSqlQuery changes,
						// this replacement no longer happens and the query keeps the placeholder.
						string SQLQuery = SQLquery0.Replace("DBNAME.TRACES WHERE 1=1", cfgEl.Name + ".TRACES WHERE DATE>= @start AND DATE <= @end");

						// Each reader is closed and disposed after loading, before the next week
						// is queried.
						NpgsqlDataReader imageDataReader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.ECommandReader, SQLQuery, parameters);

						if (imageDataReader.HasRows)
						{
							DataTable tableDay = new DataTable();
							tableDay.Load(imageDataReader);

							logTable.Merge(tableDay);

						}

						imageDataReader.Close();
						imageDataReader.Dispose();

						// Commits and closes any data-layer transaction left open by the read
						// before the next week; failures are ignored.
						NpgsqlTransaction trans = database.DataAccess.GetTrans() as NpgsqlTransaction;
						if (trans != null)
						{
							try
							{
								database.DataAccess.CommitTrans();
								database.DataAccess.CloseTrans();

							}
							catch { }
						}

					}

					// Tri sur la date
					try
					{
						// Only the view is sorted, and only when rows exist; a missing Date column
						// is ignored.
						if (logTable.Rows.Count > 0)
							logTable.DefaultView.Sort = "Date desc";
					}
					catch { }

				}
				catch (Exception exception)
				{
					// traitement exception
					throw exception;
				}
				finally
				{
				}

			// Callers must read DefaultView to get the newest-first order.
			return logTable;
			}
		}

		/// <summary>
		/// Disposes the Database passed to the constructor, so any other code holding that same
		/// object loses it too; the static lock and the other fields are left as they are.
		/// </summary>
		public void Dispose()
		{
			// fermeture de la base de données
			if (database != null)
			{
				database.Dispose();
			}
		}
	}
}
