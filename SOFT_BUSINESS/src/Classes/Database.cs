/*
 * Wraps one DataAccess connection to one of three stores: a SqlCe file, a SQL Server catalog named
 * APPAREILS, or a Postgres database named MESURE that keeps measurements in one schema per week.
 * Constructors store the configuration and then call Connection, directly or through InitDatabase,
 * which reads the database type from the settings and builds the connection string. For Postgres,
 * the week field becomes the search path; when it is empty, the current week's schema is looked up
 * or created through AddWeek. Week schemas are managed by calling server functions named
 * public.fc_mesure_* through DataAccess, most of them under a lock shared by all instances.
 * Backup, restore, vacuum, index and statistics work runs psql or pg_dump as child processes,
 * while SqlCe files get file copies, a CSV export, shrinking and their own transaction helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.IO;
using System.Configuration;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.Threading;
using System.Data;
using System.Text;

using SOFT_UTILS.CONFIGURATION;
using SOFT_DAL;
using SOFT_UTILS;
using Npgsql;

namespace SOFT_BUSINESS.Classes
{
    public class Database:IDisposable
    {
        /// <summary>
        /// The numeric values match the strings "0", "1" and "2" that ReadDatabaseType accepts from
        /// the SQL_DatabaseType setting.
        /// </summary>
        public enum eDatabaseType
        {
            Sqlce=0,
            SqlServer = 1,
            Postgres = 2
        };

        protected const string cstBASE = "BASE";
        protected const string cstDATAS = "DATAS";
        protected const string cstBACKUP = "BACKUP";
        protected const string cstEXPORT = "EXPORT";

        /// <summary>
        /// Encrypted form of the SqlCe file password; Connection, ExportBase and TablesList pass it
        /// through TextEncryption.Decrypt2 before use.
        /// </summary>
        public const string cstENCRYPTPWD = "OvkT4JwWNG8145kd/GBPPA==";

        /// <summary>
        /// Stays Sqlce unless ReadDatabaseType finds a recognised setting or the DatabaseType
        /// setter changes it; Connection switches on this value.
        /// </summary>
        private eDatabaseType databaseType=eDatabaseType.Sqlce;
        public eDatabaseType DatabaseType
        {
            get { return databaseType; }
            set { databaseType = value; }
        }

        /// <summary>
        /// Folder searched for psql.exe by DropIndexWeek, CreindexWeek, AnalyseWeek and
        /// ResetSequencesWeek; ToolPath falls back to psql on the PATH, and WorkingDir falls back
        /// to the current folder, when it is missing.
        /// </summary>
        public string postgresworkingdir = @"C:\Program Files\PostgreSQL\norneren\9.2\bin";

        /// <summary>
        /// Credentials placed into the Postgres connection strings built by Connection and
        /// TestConnexion; user also fills the -U argument of the psql calls that take no user
        /// parameter.
        /// </summary>
        public string user = TextEncryption.Decrypt2("");
        public string pwd = TextEncryption.Decrypt2("");
        
        protected bool multidb = false;
        public bool Multidb { get { return multidb; } }

        /// <summary>
        /// Set by the global-file constructors; BackupBase uses it to name backups GLOBAL_ instead
        /// of MESURE_.
        /// </summary>
        protected bool isBaseglobal = false;
        public bool IsBaseglobal { get { return isBaseglobal; } }

        /// <summary>
        /// Full path of the SqlCe file. Only the global and path constructors and
        /// Connection(string) set it, so it stays empty for instances configured from settings, and
        /// BackupBase and ExportBase then do nothing.
        /// </summary>
        protected string baselocation ="";
        protected string databasedirectorie="";
        protected string databasemodeldirectorie="";

        /// <summary>
        /// Settings section read by ReadDatabaseType and by the SQL Server branch of Connection;
        /// the Postgres branch reads configurationManager.Settings instead. Dispose sets it to
        /// null.
        /// </summary>
        protected AppSettingsSection settings=null;
        /// <summary>
        /// The live connection wrapper. Connection replaces it on every call for SQL Server and
        /// Postgres but reuses an existing one for SqlCe; most other members use it without a null
        /// check.
        /// </summary>
        protected DataAccess dataaccess = null;

        public DataAccess DataAccess
        {
            get { return dataaccess; }
            set { dataaccess = value; }
        }

        private bool multiThread = false;
        private bool lightversion = false;

        public bool LightVersion
        {
            get { return lightversion; }
            set { lightversion = value; }
        }

        private string host;

        public string Host
        {
            get { return host; }
            set { host = value; }
        }
        
   

        /// <summary>
        /// When true, the Postgres branch of Connection sets Host from the settings; when false,
        /// Host is used as the caller left it.
        /// </summary>
        private bool localDb = true;
        public bool LocalDb {
            get { return localDb; }
            set { localDb = value; }
        }

        /// <summary>
        /// The SqlCe branch of Connection reads this when it creates the DataAccess; setting it
        /// later also pushes the value to an existing DataAccess.
        /// </summary>
        public bool MultiThread
        {
            get { return multiThread; }
            set
            {
                multiThread = value;
                if (dataaccess != null) { dataaccess.MultiThread = multiThread; }
            }
        }

        private AppConfiguration configurationManager = null;
        public AppConfiguration ConfigurationManager
        {
            get { return configurationManager; }
            set { configurationManager = value; }
        }

       
        /// <summary>
        /// Returns BaseSoftRoot combined with BASE and creates the folder on first read. It
        /// dereferences configurationManager, which is why the global constructors assign that
        /// field before reading this property.
        /// </summary>
        public string ModelDirectoriePath
        {
            get
            {
                string dir = Path.Combine(configurationManager.BaseSoftRoot, cstBASE);
                if ((!Directory.Exists(dir)))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir;
            }
        }

        /// <summary>
        /// Reads the data-folder setting, or the light-version setting when lightversion is true,
        /// and creates the folder if it is missing; each read goes back to the configuration.
        /// </summary>
        public string DirectoriePath
        {
            get {
                string directoriePath = configurationManager.GetConfigSetting("Directorie sql datas base");

                if (lightversion) {
                    directoriePath = configurationManager.GetConfigSetting("Directorie sql datas base light");
                }
                if (!Directory.Exists(directoriePath))
                {
                    Directory.CreateDirectory(directoriePath);
                }
                return directoriePath;
            }
        }

        private string directorieBackupPath = "";
        /// <summary>
        /// Re-reads the backup-folder setting on every get and creates the folder if it is missing;
        /// the field only holds the last value read.
        /// </summary>
        public string DirectorieBackupPath
        {
            get {
                
                directorieBackupPath = configurationManager.GetConfigSetting("Directorie sql datas base backup");
                if ((!Directory.Exists(directorieBackupPath)))
                {
                    Directory.CreateDirectory(directorieBackupPath);
                }
                return directorieBackupPath;
            }
        }

        private string directorieExportPath = "";
        /// <summary>
        /// Same pattern as the backup folder: the export-folder setting is read on every get and
        /// the folder is created on demand.
        /// </summary>
        public string DirectorieExportPath
        {
            get {
                
                directorieExportPath = configurationManager.GetConfigSetting("Directorie datas base export");
                if ((!Directory.Exists(directorieExportPath)))
                {
                    Directory.CreateDirectory(directorieExportPath);
                }
                return directorieExportPath;
            }
        }

        public string BaseLocation { get { return baselocation; }}
        /// <summary>
        /// Only the bare file name, for example GLOBAL.SDF, and only while the file exists on disk;
        /// otherwise it returns an empty string.
        /// </summary>
        public string Name { get {
            FileInfo fi = new FileInfo(baselocation);
            if (fi.Exists) return fi.Name;
            else return "";
        } }

        private string week = "";
        /// <summary>
        /// When week is empty, asks the server through GetCurrentWeek; a week already set by the
        /// Schema constructor or by Connection is returned without a query. An empty answer is not
        /// kept, so the next read asks again.
        /// </summary>
        public string Week
        {
            get
            {
                if (week == "") week = GetCurrentWeek();
                return week;
            }
        }

        #region initialisation

        /// <summary>
        /// Sets nothing beyond the field initialisers: no configuration, no DataAccess and type
        /// Sqlce. Queries need Connection(string) or the DataAccess setter first.
        /// </summary>
        public Database() { 
        }

        //------------------

        public Database(bool Multidb, AppConfiguration ConfigurationManager)
        {
            try
            {
                // The configuration and lightversion must be stored before InitDatabase, because
                // Connection reads configurationManager for ports and hosts and lightversion for
                // the remote-address choice.
                multidb = Multidb;
                
                configurationManager = ConfigurationManager;

                lightversion = ConfigurationManager.LightVersion;
                InitDatabase(Multidb, configurationManager.Settings);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Database(bool Multidb, AppConfiguration ConfigurationManager, bool MultiThread)
        {
            try
            {
                multidb = Multidb;

                // Stored before InitDatabase so that the SqlCe branch of Connection creates its
                // DataAccess in multi-thread mode.
                multiThread = MultiThread;

                configurationManager = ConfigurationManager;

                lightversion = ConfigurationManager.LightVersion;
                InitDatabase(Multidb, configurationManager.Settings);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Database(AppConfiguration ConfigurationManager)
        {
            try
            {
                multidb = false;
                configurationManager = ConfigurationManager;

                lightversion = ConfigurationManager.LightVersion;
                InitDatabase(multidb, configurationManager.Settings);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Base des mesures (semaine courante) ; les textes de l'application ne servent pas ici
        /// </summary>
        public Database(AppConfiguration ConfigurationManager, SOFT_UTILS.RESSOURCES.Ressources Ressources) : this(ConfigurationManager)
        {
        }

         public Database(AppConfiguration ConfigurationManager, string Schema)
        {
            try
            {
                multidb = false;
                configurationManager = ConfigurationManager;

                lightversion = ConfigurationManager.LightVersion;
                // A preset week makes the Postgres branch of Connection put this schema into the
                // search path and skip looking up or creating the current week.
                week = Schema;
                InitDatabase(multidb, configurationManager.Settings);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Database(AppConfiguration ConfigurationManager, bool IsBaseglobal)
        {
            try
            {
                multidb = false;

                isBaseglobal = IsBaseglobal;

                configurationManager = ConfigurationManager;
                // The global-file constructors skip settings and type detection and open
                // GLOBAL.SDF in the BASE folder as SqlCe. configurationManager is assigned on the
                // line above because ModelDirectoriePath reads it.
                baselocation = Path.Combine(ModelDirectoriePath, string.Format("GLOBAL.SDF"));
                databaseType = eDatabaseType.Sqlce;
                Connection();
       
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public Database(AppConfiguration ConfigurationManager, bool IsBaseglobal, bool MultiThread)
        {
            try
            {
                multidb = false;
                isBaseglobal = IsBaseglobal;
                // Same as the two-argument global constructor, except that the multi-thread flag
                // is stored first, so the new DataAccess is created with it.
                multiThread = MultiThread;
                configurationManager = ConfigurationManager;
                baselocation = Path.Combine(ModelDirectoriePath, string.Format("GLOBAL.SDF"));
                databaseType = eDatabaseType.Sqlce;
                Connection();

            }
            catch (Exception e)
            {
                throw e;
            }
        }



        public Database(string Baselocation)
        {
            try
            {
                multidb = false;
                isBaseglobal = false;
                // Opens any SqlCe file by path, with no configuration, so members that read
                // configurationManager (the folder properties, the psql helpers) cannot be used on
                // such an instance.
                baselocation = Baselocation;
                databaseType = eDatabaseType.Sqlce;
                Connection();
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        

        /// <summary>
        /// Reads the type from the given settings and connects. With null or empty settings the
        /// type stays as it was, which is Sqlce by default.
        /// </summary>
        protected void InitDatabase(bool Multidb,AppSettingsSection Settings)
        {
            multidb = Multidb;
            settings = Settings;

            ReadDatabaseType();
            

            Connection();
            
        }

        //-------------------


        public void Connection(string Baselocation)
        {
            // Switches the instance to a SqlCe file. The SqlCe branch of Connection keeps an
            // existing DataAccess, so the new path is opened only when no DataAccess was created
            // before.
            multidb = false;
            isBaseglobal = false;
            baselocation = Baselocation;
            databaseType = eDatabaseType.Sqlce;
            Connection();
        }

        

        //--------------------

        private void ReadDatabaseType()
        {
            // Absent or empty settings leave databaseType untouched, and so does any value other
            // than "0", "1" or "2".
            if (settings != null)
            {
                if (settings.Settings.Count > 0)
                {
                    switch (settings.Settings["SQL_DatabaseType"].Value)
                    {
                        case "0":
                            databaseType = Database.eDatabaseType.Sqlce;
                            break;
                        case "1":
                            databaseType = Database.eDatabaseType.SqlServer;
                            break;
                        case "2":
                            databaseType = Database.eDatabaseType.Postgres;
                            break;

                    }
                }
            }
        }

        //-------------------


        public bool TestConnexion(string host, string port)
        {
          
            // Builds a Postgres connection to MESURE on the given host and port and replaces
            // dataaccess with it. The method returns true when nothing threw; any exception
            // reaches the caller.
            bool returnValue = false;
            try
            {

                DataAccess.eConnectionType connectiontype = DataAccess.eConnectionType.Npgsql;
   

                // Uses 600-second connect and command timeouts; unlike Connection, it sets no pool
                // sizes.
                string connectionStringPgSql = string.Format("" + "Server={0};" + "Port={1};" + "Database={2};" + "User Id={3};" + "Password={4};" + "Timeout=600;" + "CommandTimeout=600;", host, port, "MESURE", this.user, this.pwd);

                if (week != "")
                {
                    // With a known week, the schema goes into the search path and nothing is
                    // queried here.
                    connectionStringPgSql =connectionStringPgSql + ";searchpath='" + week + "'";
                    dataaccess = new DataAccess(connectionStringPgSql, connectiontype);
                }
                else
                {
                    dataaccess = new DataAccess(connectionStringPgSql, connectiontype);
                    
                    // Without a week, this ensures that today's schema exists, creating it through
                    // AddWeek if needed. Unlike Connection, it does not store the name it finds.
                    if (ExistWeek(DateTime.Now) == "")
                    {
                        AddWeek(DateTime.Now);
                    }
                }

             
              returnValue=true;
            }
            catch
            {
               
                throw;
            }
            return returnValue;
        }


        /// <summary>
        /// Builds the connection for the current databaseType and returns the connection object
        /// that DataAccess gives back for SqlCe, SQL Server or Npgsql. Exceptions are passed on to
        /// the caller.
        /// </summary>
        public Object  Connection()
        {
          
            try
            {
                string connectionString = "";
              
                DataAccess.eConnectionType connectiontype=DataAccess.eConnectionType.Sqlce;
                string password = "";

                switch (DatabaseType)
                {
                    case eDatabaseType.Sqlce:
                        connectiontype = DataAccess.eConnectionType.Sqlce;
                        // The SqlCe DataAccess is created once and then reused, so later calls
                        // return the connection of the same file even if baselocation has changed
                        // since.
                        if (dataaccess == null)
                        {
                            password = TextEncryption.Decrypt2(cstENCRYPTPWD);
                            dataaccess = new DataAccess(baselocation, password,MultiThread);
                        }

                        return dataaccess.SqlCeConnection();
                    case eDatabaseType.SqlServer:
                       
                        databaseType = eDatabaseType.SqlServer;
                        connectiontype = DataAccess.eConnectionType.Sql_Server;

                        // The PC name, instance, user and password settings are stored encrypted.
                        // An empty PC name is not decrypted; it is replaced below by the local
                        // machine name.
                        string hostname = settings.Settings["SQL_Datasource_PcName"].Value;
                        string marsactive= settings.Settings["SQL_Datasource_MarsActive"].Value;
                        if (hostname != "") hostname = TextEncryption.Decrypt2(settings.Settings["SQL_Datasource_PcName"].Value);
                        string instancename = TextEncryption.Decrypt2(settings.Settings["SQL_Datasource_InstanceName"].Value);
                        string username = TextEncryption.Decrypt2(settings.Settings["SQL_Datasource_User"].Value);
                        string passwordSql = TextEncryption.Decrypt2(settings.Settings["SQL_Datasource_Password"].Value);

                        if (hostname == "") hostname = System.Environment.MachineName;
                        
                        // The data source takes the form host\instance, and
                        // MultipleActiveResultSets is written as True only when the MarsActive
                        // setting is "1".
                        connectionString = string.Format("SERVER={0};initial catalog={1};User Id={2};Password={3};MultipleActiveResultSets={4}", 
                            string.Format("{0}\\{1}", hostname, instancename), "APPAREILS", username, passwordSql, marsactive == "1");
                       
                        dataaccess = new DataAccess(connectionString);
                        return dataaccess.SqlConnection();
                       
                    case eDatabaseType.Postgres:

                        databaseType = eDatabaseType.Postgres;
                        connectiontype = DataAccess.eConnectionType.Npgsql;

                        // The port comes from SQL_Port unless the remote address below supplies
                        // one.
                        string port = configurationManager.Settings.Settings["SQL_Port"].Value;
                        
                        if (LocalDb)
                        {
                            // The local address setting is used unless the Remote SQL Database
                            // setting is true and the light version is active at the same time;
                            // only then is the remote address read. Convert.ToBoolean accepts only
                            // the text True or False, in any letter case.
                            if (!(Convert.ToBoolean(configurationManager.Settings.Settings["Remote SQL Database"].Value)) || !lightversion)
                                Host = TextEncryption.Decrypt2(configurationManager.Settings.Settings["SQL Database Address"].Value);
                            else {
                                // Expected as name:port; for example, the value name:5433 gives
                                // Host name and port 5433, and parts after a second colon are
                                // ignored. A value without a colon shows a message and leaves Host
                                // and the port unchanged.
                                string[] data = configurationManager.Settings.Settings["Remote SQL Database Address"].Value.Split(':');

                                if (data.Length > 1) {
                                    Host = data[0];
                                    port = data[1];
                                }
                                else {
                                    MessageBox.Show("Veuillez configurer l'adresse du serveur distant et exécutez à nouveau le programme !");
                                }
                            }
                        }


                        // The pool is held between 1 and 50 connections. Host is taken as it
                        // currently stands, which includes a value set by the caller when LocalDb
                        // is false.
                        string connectionStringPgSql = string.Format("" + "Server={0};" + "Port={1};" + "Database={2};" + "User Id={3};" + "Password={4};" + "Timeout=600;" + "CommandTimeout=600;"+"MINPOOLSIZE=1;MAXPOOLSIZE=50", Host, port, "MESURE", this.user, this.pwd);

                        if (week != "")
                        {
                            // The week schema goes into the search path, so unqualified table
                            // names resolve inside that week.
                            connectionStringPgSql = connectionStringPgSql + ";searchpath='" + week + "'";
                            dataaccess = new DataAccess(connectionStringPgSql, connectiontype);
                        }
                        else {
                            dataaccess = new DataAccess(connectionStringPgSql, connectiontype);
                            // Without a preset week, today's schema is looked up, created if
                            // missing, and its name is stored in week. If AddWeek returns an empty
                            // string, week ends up empty here even though AddWeek may have set it
                            // along the way.
                            week = ExistWeek(DateTime.Now);
                            if (week == "") {
                                week = AddWeek(DateTime.Now);
                            }
                        }


                        return dataaccess.NpgSqlConnection();

                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // Reached only when databaseType holds a value outside the three named ones.
            return null;
        }

        /// <summary>
        /// Pads the year to four digits and the month and day to two, so month 3, day 7 gives a
        /// name ending in 0307.SDF. It touches neither disk nor database.
        /// </summary>
        public string BaseDay(DateTime date)
        {
            string returnvalue = string.Format("MESURE_{0}{1}{2}.SDF", 
                date.Year.ToString("0000"), date.Month.ToString("00"), date.Day.ToString("00"));
            return returnvalue;

        }

        /// <summary>
        /// Asks fc_mesure_ExistWeekSchema for the schema matching the date dt; callers read an
        /// empty string as meaning no such schema. The scalar is cast to string, so the function
        /// has to return text.
        /// </summary>
        public string ExistWeek(DateTime dt)
        {
            // dblock is static, so this call is serialised against the same calls on every other
            // instance. The lock is re-entrant, which lets AddWeek call this method while already
            // holding it.
            lock (dblock)
            {
                string returnvalue = "";
                int nb = 0;
                string sqlstatement = "";
                string sqlwhere = "";
                try
                {
                    NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = dt };
               
                    object o= dataaccess.SqlExecutePs("public.fc_mesure_ExistWeekSchema", new NpgsqlParameter[] {  param1}
                            , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                    returnvalue = (string)o;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return returnvalue;
            }
        }

        /// <summary>
        /// Returns the server's week number for dt through fc_mesure_weeknumber. ListOfWeeks calls
        /// it once for each day it steps over, so each step is a database round trip. The result is
        /// unboxed as int, so the function has to return a 32-bit integer.
        /// </summary>
        public int GetWeekNumber(DateTime dt)
        {
            lock (dblock)
            {
                int returnvalue = 0;
                
                int nb = 0;
                string sqlstatement = "";
                string sqlwhere = "";
                try
                {
                    NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = dt };

                    object o = dataaccess.SqlExecutePs("public.fc_mesure_weeknumber", new NpgsqlParameter[] { param1 }
                            , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                    returnvalue = (int)o;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return returnvalue;
            }
        }


        /// <summary>
        /// The same lookup by schema name; RestoreWeek uses it to check whether the week it
        /// restores already exists.
        /// </summary>
        public string ExistWeek(string weekname)
        {
            lock (dblock)
            {
                string returnvalue = "";
                int nb = 0;
                string sqlstatement = "";
                string sqlwhere = "";
                try
                {
                    NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = weekname };

                    object o = dataaccess.SqlExecutePs("public.fc_mesure_ExistWeekSchemaName", new NpgsqlParameter[] { param1 }
                               , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                    returnvalue = (string)o;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return returnvalue;
            }
        }

        /// <summary>
        /// Runs without the shared lock. It returns true only when fc_mesure_DropWeek returns 1;
        /// any other integer gives false.
        /// </summary>
        public bool DropWeek(string week)
        {
            int nb = 0;
            string sqlstatement = "";
            string sqlwhere = "";
            try
            {
                NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = week };


                object returnvalue = dataaccess.SqlExecutePs("public.fc_mesure_DropWeek", new NpgsqlParameter[] { param1 }
                           , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                if ((int)returnvalue == 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }


        /// <summary>
        /// Renames a week schema through fc_mesure_RenameWeek, also without the lock; true only on
        /// a result of 1.
        /// </summary>
        public bool RenameWeek(string week,string newweek)
        {
            int nb = 0;
            string sqlstatement = "";
            string sqlwhere = "";
            try
            {
                NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = week };
                NpgsqlParameter param2 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Varchar, Value = newweek };

                object returnvalue = dataaccess.SqlExecutePs("public.fc_mesure_RenameWeek", new NpgsqlParameter[] { param1,param2 }
                           , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                if ((int)returnvalue == 1)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

      

        
        /// <summary>
        /// Ensures a schema exists for the week of dt and returns its name, or an empty string when
        /// a step does not report success. An existing schema is returned at once. Otherwise the
        /// steps run in order: fc_mesure_setschemapublic must return 1, then the schema is created
        /// and waited for, the connection is rebuilt with the new search path, the tables are
        /// copied, the name is looked up again, and psql builds the indexes.
        /// </summary>
        public string AddWeek(DateTime dt)
        {
            lock (dblock)
            {
                
                string returnvalue = "";
                int nb = 0;
                string sqlstatement = "";
                string sqlwhere = "";
                string weekname = "";
                bool result = false;
                try
                {

                    NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Date, Value = dt };
                  

                    weekname= ExistWeek(dt);
                    if(weekname !="") return weekname ;

                    Debug.Print("Demande selection schema public");
                    object o = dataaccess.SqlExecutePs("public.fc_mesure_setschemapublic", new NpgsqlParameter[] {  }
                                        , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);

                    
                    if((int)o==1) {

                            Debug.Print("Demande creation schema "+ weekname);
                            // The new schema's name comes back from the server. An empty name
                            // skips every following step, and the method returns an empty string.
                            weekname = (string)dataaccess.SqlExecutePs("public.fc_mesure_createweekschema", new NpgsqlParameter[] { param1 }
                                        , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);

                        if (weekname !="") {
                            int timeout = 60;
                            int n = 0;
                            // Polls once a second, at most 60 times, until a schema for the
                            // current date is found; after the 60th try it carries on regardless.
                            while (ExistWeek(DateTime.Now) == "" && n < timeout)
                            {
                                Thread.Sleep(1000);
                                n++;
                            }

                            // The current Npgsql connection is closed and disposed before
                            // reconnecting; errors from doing so are ignored.
                            try
                            {
                                dataaccess.NpgSqlConnection().Close();
                                dataaccess.NpgSqlConnection().Dispose();
                            }
                            catch
                            {
                            }

                            // week is set before Connection runs, so Connection takes the
                            // search-path branch with the new schema instead of calling AddWeek
                            // again.
                            week = weekname;
                            Connection();

                          
                            Debug.Print("Demande copie des tables schema " + weekname);

                            // The tables are copied over the new connection. Only a result of 1
                            // leads to the name lookup and the index build.
                            object o1 = dataaccess.SqlExecutePs("public.fc_mesure_copytablesschema", new NpgsqlParameter[] { param1}
                                                , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                            if ((int)o1 == 1)
                            {
                                returnvalue = ExistWeek(dt);

                                Debug.Print("Demande creation indexs des tables schema " + weekname);
                                // CreindexWeek waits for each psql process in turn, so AddWeek
                                // blocks, still holding dblock, until every index statement has
                                // finished.
                                result = CreindexWeek(weekname);

                            }


                        }


                    }

                    // A one-second pause before returning on every path that reaches here; the
                    // early return for an existing schema skips it.
                    Thread.Sleep(1000);
                    return returnvalue;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Calls fc_mesure_SetSchemaWeek with the schema as a named varchar parameter; the result
        /// is true only when the function returns 1.
        /// </summary>
        public bool SetCurrentWeek(string schema)
        {
            lock (dblock)
            {
                bool returnvalue = false;
                int nb = 0;
                string sqlstatement = "";
                string sqlwhere = "";
                try
                {
                    NpgsqlParameter param1 = new NpgsqlParameter ("@par_1",NpgsqlTypes.NpgsqlDbType.Varchar) {Value=schema };

                    object o1 = dataaccess.SqlExecutePs("public.fc_mesure_SetSchemaWeek", new NpgsqlParameter[] { param1 }
                                        , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                    if ((int)o1 == 1)
                    {
                        returnvalue = true;
                    }

                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return returnvalue;
            }
        }



        /// <summary>
        /// Restores a week from a file replayed by psql into MESURE on localhost, creating the
        /// week's schema first if it is missing. Any text on standard error, or any exception,
        /// gives false.
        /// </summary>
        public bool RestoreWeek(string user, string pwd, string path,string workingdir)
        {

           
            
            string errors = "";
            bool returnresult = false;
            

            try
            {
                // This sets the variable for the whole current process, so the psql child inherits
                // it, and it stays set for later child processes too.
                System.Environment.SetEnvironmentVariable("PGPASSWORD",pwd);

                string port = configurationManager.Settings.Settings["SQL_Port"].Value;
                FileInfo fi = new FileInfo(path);
                // The week name is the file name with .sv removed.
                string weekname = fi.Name.Replace(".sv", "");
                //check if exist
                if (ExistWeek(weekname)==""){
                    // Characters two to five of the name are read as the year and six and seven as
                    // the week number. A shorter or non-numeric name throws here, and the catch
                    // turns that into false.
                    int year = Convert.ToInt32(weekname.Substring(1,4));
                    int week=Convert.ToInt32(weekname.Substring(5,2));
                    DateTime dt1=SOFT_UTILS.Dates.FirstDateOfWeek(year,week);
                    // Creating the week first means the schema and its tables exist before the
                    // file is replayed into them.
                    AddWeek(dt1);
                }

                // Each value goes through QuoteArgument, so spaces or quotes in the user, path or
                // port stay inside a single argument.
                string arguments= string.Format("-h localhost -p {2} -U {0} -d MESURE --file {1}",
                                QuoteArgument(user), QuoteArgument(path), QuoteArgument(port));
             
                // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(workingdir, "psql"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = workingdir;

					// Do the redirect

				    var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();
				    // The replay's output is read (and dropped) as it comes, so that its pipe never fills.
				    process.BeginOutputReadLine();

				    // ReadToEnd returns only once psql closes its error stream, normally when it
				    // ends; any text at all, warnings included, counts as failure.
				    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors de la restauration de la base:" + Environment.NewLine + Environment.NewLine + sERR;
                    }
                    else
                        returnresult = true;
                    // The process has normally ended by now; the polling and WaitForExit make sure
                    // it has before the handle is closed.
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
              

            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du backup de la base:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Dumps the schema given as name with pg_dump into the file at path. The -c flag writes
        /// DROP statements ahead of the CREATE statements, so replaying the file replaces existing
        /// objects. Success means empty standard error and no exception.
        /// </summary>
        public bool BackUpWeek(string user, string pwd, string path, string name, string workingdir)
        {
           
            string errors = "";
            bool returnresult = false;

            try
            {
                System.Environment.SetEnvironmentVariable("PGPASSWORD",pwd);

                string port = configurationManager.Settings.Settings["SQL_Port"].Value;
                string arguments = string.Format("-h localhost -U {0} -p {3} --schema {1} -c -f {2} MESURE",
                                QuoteArgument(user), QuoteArgument(name), QuoteArgument(path), QuoteArgument(port));
             
                // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(workingdir, "pg_dump"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = workingdir;

					// Do the redirect

				    var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();

				    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors du backup de la base:" + Environment.NewLine + Environment.NewLine + sERR;
                    }
                    else
                        returnresult = true;
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
                


            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du backup de la base:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Runs VACUUM on the week's MESURES table through psql. psql authenticates with whatever
        /// the process environment already holds, for example a PGPASSWORD left by RestoreWeek or
        /// BackUpWeek.
        /// </summary>
        public bool VacuumWeek(string user, string pwd, string name,string workingdir)
        {

           
           
            string errors = "";
            bool returnresult = false;

            try
            {
              
                string port = configurationManager.Settings.Settings["SQL_Port"].Value;
                // The statement becomes VACUUM name.MESURES and is quoted as one argument for -c.
                string arguments = string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                               QuoteArgument(user), QuoteArgument("VACUUM " + name + ".MESURES"), QuoteArgument(port));
                // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(workingdir, "psql"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = workingdir;

         
                var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();

				    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors du vacuum:" + Environment.NewLine + Environment.NewLine + sERR;
                        returnresult = false;
                    }
                    else
                        returnresult = true;

                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
                


            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;

       
        }

        /// <summary>
        /// Drops the week's indexes on localhost as the user field, replacing DBNAME in each
        /// statement with the schema name and running one psql process per statement.
        /// </summary>
        public bool DropIndexWeek(string name)
        {
            string errors = "";
            bool returnresult = false;
            try
            {
            string port = configurationManager.Settings.Settings["SQL_Port"].Value;
            // Only the first DROP has IF EXISTS; the others write to standard error when the index
            // is missing, which does not stop the loop.
            string[] statements = new string[] { "SET SEARCH_PATH= "+ name
                ,"DROP INDEX  CONCURRENTLY IF EXISTS DBNAME.IX_FK_IDMESURES "
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_ACQUIREMESURES "
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_COMPLEXMESURES "
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_AP_CODE "
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_ALIDMESURES"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_ALIDALARMES"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_IDACQUISITIONS"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_NUMSLAVECHANNEL"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_NUMCHANNELAPCODE"
                , "DROP INDEX  CONCURRENTLY DBNAME.IX_FK_IDHISTOALARM"
                , "DROP INDEX  CONCURRENTLY DBNAME.IX_FK_IDTRACES"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_ACQIDMESURES"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_TYPEMESURES"
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_SUMESURES "
                ,"DROP INDEX  CONCURRENTLY DBNAME.IX_FK_NUMCHANNEL "
               

             };

            string arguments = "";
            // Each statement runs in its own psql session, so the SET SEARCH_PATH line affects
            // only its own session, and the DBNAME prefix is what points the later statements at
            // the schema. Running them one at a time also keeps each CONCURRENTLY statement
            // outside a transaction block, where the server refuses it.
            foreach (string st in statements)
            {
                 arguments= string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                                QuoteArgument(user), QuoteArgument(st.Replace("DBNAME", name)), QuoteArgument(port));
            // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(postgresworkingdir, "psql"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = WorkingDir(postgresworkingdir);

					// Do the redirect

				    var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();

				    string sERR = process.StandardError.ReadToEnd();

                    // returnresult turns true once any statement finishes with empty standard
                    // error and is not reset by a later error, so true means at least one
                    // statement produced no error text.
                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors du réindexage:" + Environment.NewLine + Environment.NewLine + sERR;

                    }
                    else
                        returnresult = true;
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
            }

            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }
        /// <summary>
        /// Builds the week's indexes on MESURES, ALARMES, ACQUISITIONS, ALARMESHISTO and TRACES in
        /// the same way DropIndexWeek drops them; AddWeek calls it after copying the tables.
        /// </summary>
        public bool CreindexWeek(string name)
        {
            string errors = "";
            bool returnresult = false;
            try
            {
            string port = configurationManager.Settings.Settings["SQL_Port"].Value;
            // There is no IF NOT EXISTS, so running this twice for one schema makes each index
            // that already exists report an error on standard error.
            string[] statements = new string[] {"SET SEARCH_PATH= "+ name
                ,"CREATE INDEX  CONCURRENTLY IX_FK_IDMESURES ON DBNAME.MESURES (MES_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_ACQUIREMESURES ON DBNAME.MESURES (MES_ACQUIRE )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_COMPLEXMESURES ON DBNAME.MESURES (MES_ACQUIRE,MES_NUMSLAVE,MES_NUMCHANNEL,MES_AP_CODE )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_AP_CODE ON DBNAME.MESURES (MES_AP_CODE )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_ALIDMESURES ON DBNAME.MESURES (ALARMES_AL_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_ACQIDMESURES ON DBNAME.MESURES (ACQUISITIONS_ACQ_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_TYPEMESURES ON DBNAME.MESURES (MES_TYPE )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_SUMESURES ON DBNAME.MESURES (MES_SUPPRIME )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_ALIDALARMES ON DBNAME.ALARMES (AL_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_IDACQUISITIONS ON DBNAME.ACQUISITIONS (ACQ_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_NUMSLAVECHANNEL ON DBNAME.MESURES (MES_NUMSLAVE,MES_NUMCHANNEL)"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_NUMCHANNELAPCODE ON DBNAME.MESURES (MES_NUMSLAVE,MES_AP_CODE)"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_NUMCHANNEL ON DBNAME.MESURES (MES_NUMCHANNEL)"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_IDHISTOALARM ON DBNAME.ALARMESHISTO (HISTO_ID )"
                ,"CREATE INDEX  CONCURRENTLY IX_FK_IDTRACES ON DBNAME.TRACES (ID )"
               

             };

            string arguments = "";
            // Each CREATE runs to completion before the next starts, and psql again relies on the
            // environment for a password.
            foreach (string st in statements)
            {
                 arguments= string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                                QuoteArgument(user), QuoteArgument(st.Replace("DBNAME", name)), QuoteArgument(port));
            // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(postgresworkingdir, "psql"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = WorkingDir(postgresworkingdir);

					// Do the redirect

				    var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();

				    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors du réindexage:" + Environment.NewLine + Environment.NewLine + sERR;

                    }
                    else
                        returnresult = true;
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
            }

            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Refreshes planner statistics with ANALYSE on six tables of the week, one psql process
        /// per table. The return value follows the same rule as in DropIndexWeek.
        /// </summary>
        public bool AnalyseWeek(string name)
        {
           
            
            string errors = "";
            bool returnresult = false;
            try {
            string port = configurationManager.Settings.Settings["SQL_Port"].Value;
            string[] statements = new string[] {"SET SEARCH_PATH= "+ name
                ,"ANALYSE DBNAME.MESURES"
                ,"ANALYSE DBNAME.ACQUISITIONS"
                ,"ANALYSE DBNAME.ALARMES"
                ,"ANALYSE DBNAME.ALARMESHISTO"
                ,"ANALYSE DBNAME.PURGES"
                ,"ANALYSE DBNAME.TRACES"
             };

            string arguments = "";
            foreach (string st in statements) {
                arguments = string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                               QuoteArgument(user), QuoteArgument(st.Replace("DBNAME", name)), QuoteArgument(port));

                // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(postgresworkingdir, "psql"), arguments);

                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;

                start.WorkingDirectory = WorkingDir(postgresworkingdir);

                // Do the redirect

                    var process = new System.Diagnostics.Process();
                    process.EnableRaisingEvents = true;
                    process.StartInfo = (start);

                    process.Start();

                    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty)) {

                        errors += "Erreur lors du réindexage:" + Environment.NewLine + Environment.NewLine + sERR;

                    } else
                        returnresult = true;
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
            }

            } catch (Exception ex) {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Restarts six sequences of the week at 1. The sequence names are not qualified with the
        /// schema, so PGOPTIONS sets search_path for each psql session, and the names resolve
        /// inside the week's schema.
        /// </summary>
        public bool ResetSequencesWeek(string name)
        {
            string errors = "";
            bool returnresult = false;
            try {
            string port = configurationManager.Settings.Settings["SQL_Port"].Value;
            // For example, with schema s1 each process gets PGOPTIONS set to -c search_path=s1.
            // The statements are used as written here, with no DBNAME replacement.
            string[] statements = new string[] {"SET SEARCH_PATH= "+ name
                ,"ALTER SEQUENCE traces_id_seq RESTART WITH 1;"
                ,"ALTER SEQUENCE purges_pur_id_seq RESTART WITH 1;"
                ,"ALTER SEQUENCE alarmes_al_id_seq RESTART WITH 1;"
                ,"ALTER SEQUENCE alarmeshisto_histo_id_seq RESTART WITH 1;"
                ,"ALTER SEQUENCE acquisitions_acq_id_seq RESTART WITH 1;"
                ,"ALTER SEQUENCE mesures_mes_id_seq RESTART WITH 1;"
                
             };

            string arguments = "";
            foreach (string st in statements) {
                arguments = string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                               QuoteArgument(user), QuoteArgument(st), QuoteArgument(port));

                // prepare the process to run

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(postgresworkingdir, "psql"), arguments);

                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;

                start.WorkingDirectory = WorkingDir(postgresworkingdir);
                // each statement is a psql session of its own: the week's search path goes with every one
                start.EnvironmentVariables["PGOPTIONS"] = "-c search_path=" + name;

                // Do the redirect

                    var process = new System.Diagnostics.Process();
                    process.EnableRaisingEvents = true;
                    process.StartInfo = (start);

                    process.Start();

                    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty)) {

                        errors += "Erreur lors du réindexage:" + Environment.NewLine + Environment.NewLine + sERR;

                    } else
                        returnresult = true;
                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
            }

            } catch (Exception ex) {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Rebuilds every index of name.MESURES with REINDEX TABLE through psql from workingdir;
        /// the result is true when standard error stays empty.
        /// </summary>
        public bool ReindexWeek(string user, string pwd, string name,string workingdir)
        {
           
            
            string errors = "";
            bool returnresult = false;

            try
            {
              

                string port = configurationManager.Settings.Settings["SQL_Port"].Value;

                string param ="REINDEX TABLE " + name + ".MESURES;";
                string arguments = string.Format("-h localhost -p {2} -U {0} -d MESURE -c {1}",
                               QuoteArgument(user), QuoteArgument(param), QuoteArgument(port));

                ProcessStartInfo start = new ProcessStartInfo(ToolPath(workingdir, "psql"), arguments);
                
                start.RedirectStandardError = true;
                start.CreateNoWindow = true;
                start.UseShellExecute = false;
                start.RedirectStandardOutput = true;
              
                start.WorkingDirectory = workingdir;

					// Do the redirect
         
				    var process = new System.Diagnostics.Process();
					process.EnableRaisingEvents = true;
				    process.StartInfo = (start);

				    process.Start();

				    string sERR = process.StandardError.ReadToEnd();

                    if (!sERR.Equals(String.Empty))
                    {

                        errors += "Erreur lors du réindexage:" + Environment.NewLine + Environment.NewLine + sERR;
                        returnresult = false;
                    }
                    else
                        returnresult = true;

                    while (!process.HasExited)
                        Thread.Sleep(1000);

                    process.WaitForExit();
                    process.Close();
                


            }
            catch (Exception ex)
            {
                errors += "Erreur inconnue lors du vacuum de la table mesure:" + Environment.NewLine + Environment.NewLine + "Exception: " + ex.Message;
                returnresult = false;
            }

            return returnresult;
        }

        /// <summary>
        /// Returns workingdir\tool.exe when that file exists, and otherwise the bare tool name,
        /// which process start-up then looks up on the PATH. A null or empty folder goes straight
        /// to the bare name.
        /// </summary>
        private static string ToolPath(string workingdir, string tool)
        {
            if (!string.IsNullOrEmpty(workingdir))
            {
                string candidate = Path.Combine(workingdir, tool + ".exe");
                if (File.Exists(candidate)) return candidate;
            }
            return tool;
        }

        /// <summary>
        /// Dossier de travail d'un outil : celui donné s'il existe, sinon le dossier courant (comme ToolPath prend l'outil du PATH)
        /// </summary>
        private static string WorkingDir(string workingdir)
        {
            // An empty WorkingDirectory makes the child start in this process's current folder.
            return Directory.Exists(workingdir) ? workingdir : "";
        }

        /// <summary>
        /// Quotes one command-line argument so the Windows argument parser returns it unchanged:
        /// backslashes are doubled only before a quote or before the closing quote, and each quote
        /// gets a backslash. A null value gives an empty quoted argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in value ?? "")
            {
                // Backslashes are counted rather than written until the next character shows
                // whether they need doubling.
                if (c == '\\') { backslashes++; continue; }
                // Before a quote, n backslashes become 2n+1 so the quote stays literal; before any
                // other character they stay n. For a"b the result is "a\"b".
                sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
                sb.Append(c);
                backslashes = 0;
            }
            // Trailing backslashes are doubled because the closing quote follows them, so C:\dir\
            // becomes "C:\dir\\".
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Asks fc_mesure_GetCurrentSchema for the current week schema, without the shared lock.
        /// Convert.ToString turns both null and DBNull into an empty string, so either answer gives
        /// an empty result.
        /// </summary>
        public string GetCurrentWeek()
        {
            string returnvalue = "";
            int nb = 0;
            string sqlstatement = "";
            string sqlwhere = "";
            string weekname = "";
            try
            {

              
                object o = dataaccess.SqlExecutePs("public.fc_mesure_GetCurrentSchema", new NpgsqlParameter[] { }
                                , DataAccess.eTypeExecute.eExecuteScallar, ref nb, ref sqlwhere, ref sqlstatement);
                if (Convert.ToString(o) != "")
                {
                    returnvalue = (string)o;
                }

             return returnvalue;
            }
            catch (Exception ex)
            {
                throw ex;
            }
         
        }



        /// <summary>
        /// The range and result of the last ListOfWeeks query. A call with the same start and end
        /// dates returns listOfWeeksobject itself, so a caller that changes that list also changes
        /// the cache.
        /// </summary>
        private DateTime svstart=new DateTime();
        private DateTime svend=new DateTime();
        private List<ConfigElement> listOfWeeksobject = null;

        /// <summary>
        /// The default range runs from DateTime's minimum value to now, so the start and end years
        /// differ and the year-by-year path is taken.
        /// </summary>
        public List<ConfigElement> ListOfWeeks()
        {
            return ListOfWeeks(new DateTime(), DateTime.Now);
        }


        /// <summary>
        /// Static, so one lock covers all Database instances; it is taken by the week lookups,
        /// AddWeek, SetCurrentWeek and both list methods.
        /// </summary>
        private static readonly object dblock = new object();
        
        /// <summary>
        /// Returns the week schemas that fc_mesure_ListOfWeek reports between start and end. A
        /// range within one year takes a single query; a longer range is split into spans that
        /// follow the server's week numbering, and a name that comes back twice is kept once.
        /// </summary>
        public List<ConfigElement> ListOfWeeks(DateTime start, DateTime end)
        {

            lock (dblock)
            {
                try
                {
                    // Only the date parts are compared, so two calls on the same day with
                    // different times get the cached list.
                    if ((start.Date == svstart && end.Date == svend) && listOfWeeksobject != null)
                    {
                        return listOfWeeksobject;
                    }

                    listOfWeeksobject = new List<ConfigElement>(0);
                    int nb = 0;
                    string sqlstatement = "";
                    string sqlwhere = "";



                    int sy = start.Year;
                    int ey = end.Year;
                    bool sameyear = sy == ey;

                    DateTime debutCycle = start;



                    // The end of the start year, later pulled back to a day whose week number is
                    // at least 52.
                    DateTime cycledate = new DateTime(start.Year, 12, 31);



                    if (sy == ey)
                    {
                        NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp, Value = start };
                        NpgsqlParameter param2 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp, Value = end };


                        object o = dataaccess.SqlExecutePs("public.fc_mesure_ListOfWeek", new NpgsqlParameter[] { param1, param2 }
                                        , DataAccess.eTypeExecute.eExecuteReader, ref nb, ref sqlwhere, ref sqlstatement);

                        NpgsqlDataReader dr = o as NpgsqlDataReader;


                        while (dr.Read())
                        {
                            ConfigElement conf = new ConfigElement();
                            conf.Name = (string)dr["dbname"];
                            listOfWeeksobject.Add(conf);
                        }

                        dr.Close();
                        dr.Dispose();
                        svstart = start.Date;
                        svend = end.Date;

                        // If DataAccess left a transaction open for the read, it is committed and
                        // closed; an InvalidOperationException raised while doing so is ignored.
                        NpgsqlTransaction trans= this.dataaccess.GetTrans() as NpgsqlTransaction;
                        if (trans != null)
                        {
                            try
                            {
                                this.dataaccess.CommitTrans();
                                this.dataaccess.CloseTrans();
                            }
                            catch (InvalidOperationException ex)
                            {
                            }
                        }
                    }
                    else
                    {
                        int v = 0;

                        // Steps back one day at a time, with one server call per day, until the
                        // server's week number is 1 or lower, so the first span starts at the
                        // beginning of week 1.
                        while (GetWeekNumber(debutCycle) > 1)
                        {
                            debutCycle = debutCycle.Subtract(new TimeSpan(1, 0, 0, 0));
                        }

                        // Steps back from the last day of the year while the week number is below
                        // 52, so days the server already counts in week 1 of the next year are
                        // left out of this span.
                        while (GetWeekNumber(cycledate) < 52)
                        {
                            cycledate = cycledate.Subtract(new TimeSpan(1, 0, 0, 0));

                        }

                        // v counts how many times the span end was clamped to end: the pass after
                        // the first clamp queries up to end, and the next clamp makes v 2 and ends
                        // the loop. The loop also stops once cycledate falls in a year later than
                        // end.
                        while (cycledate.Year <= end.Year && v <= 1)
                        {
                            NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp };
                            if (sameyear)
                            {
                                param1.Value = start;
                            }
                            else
                            {
                                param1.Value = debutCycle;
                            }

                            NpgsqlParameter param2 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp };
                            if (sameyear)
                            {
                                param2.Value = end;
                            }
                            else
                            {
                                param2.Value = cycledate;
                            }

                            object o = dataaccess.SqlExecutePs("public.fc_mesure_ListOfWeek", new NpgsqlParameter[] { param1,param2 }
                                    , DataAccess.eTypeExecute.eExecuteReader , ref nb, ref sqlwhere, ref sqlstatement);

                            NpgsqlDataReader dr = o as NpgsqlDataReader;


                            while (dr.Read())
                            {
                                ConfigElement conf = new ConfigElement();
                                conf.Name = (string)dr["dbname"];
                                // Spans can return the same schema more than once, so a name
                                // already in the list is skipped.
                                if(listOfWeeksobject.Where(c => c.Name == conf.Name).Count()==0)
                                { 
                                    Debug.Print("Base:" + conf.Name);
                                    listOfWeeksobject.Add(conf);
                                }
                            }
                            dr.Close();
                            dr.Dispose();
                            svstart = start.Date;
                            svend = end.Date;

                            NpgsqlTransaction trans = this.dataaccess.GetTrans() as NpgsqlTransaction;
                            if (trans != null)
                            {
                                try
                                {
                                    this.dataaccess.CommitTrans();
                                    this.dataaccess.CloseTrans();
                                }
                                catch (InvalidOperationException ex)
                                {
                                }
                            }

                            // The next span starts the day after the previous one ended, moved
                            // back to a day with week number 1 or lower. It ends one year later,
                            // moved back while the week number is below 52, as long as it stays
                            // before end.
                            debutCycle = cycledate.Add(new TimeSpan(1, 0, 0, 0));
                            while (GetWeekNumber(debutCycle) > 1)
                            {
                                debutCycle = debutCycle.Subtract(new TimeSpan(1, 0, 0, 0));
                            }
                            cycledate = debutCycle.AddYears(1);
                            while (GetWeekNumber(cycledate) < 52 && cycledate < end)
                            {
                                cycledate = cycledate.Subtract(new TimeSpan(1, 0, 0, 0));
                            }


                            // A span end past end is clamped to end. For example, when end falls
                            // mid-year, the span that would run to that year's last week stops at
                            // end instead.
                            if (cycledate > end)
                            {
                                cycledate = end;
                                v = v + 1;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw (ex);
                }
                return listOfWeeksobject;

            }
        }

        /// <summary>
        /// Uses the same default range as ListOfWeeks.
        /// </summary>
        public List<ConfigElement> ListOfWeeksArchive()
        {
            return ListOfWeeksArchive(new DateTime(), DateTime.Now);
        }

        /// <summary>
        /// Lists archived week schemas with their size through fc_mesure_ListOfWeekArchive. Unlike
        /// ListOfWeeks, it caches nothing and makes a single query for the whole range.
        /// </summary>
        public List<ConfigElement> ListOfWeeksArchive(DateTime start, DateTime end)
        {
            lock (dblock)
            {
                List<ConfigElement> listOfWeek = new List<ConfigElement>(0);
                try
                {
                    int nb = 0;
                    string sqlstatement = "";
                    string sqlwhere = "";

                    NpgsqlParameter param1 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp, Value = start };
                    NpgsqlParameter param2 = new NpgsqlParameter { NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Timestamp, Value = end };


                    object o = dataaccess.SqlExecutePs("public.fc_mesure_ListOfWeekArchive", new NpgsqlParameter[] { param1, param2 }
                                    , DataAccess.eTypeExecute.eExecuteReader, ref nb, ref sqlwhere, ref sqlstatement);

                    NpgsqlDataReader dr = o as NpgsqlDataReader;


                    while (dr.Read())
                    {
                        ConfigElement conf = new ConfigElement();
                        conf.Name = (string)dr["dbname"];
                        // sum1 is converted to int, so a value above Int32.MaxValue throws and
                        // reaches the caller.
                        conf.Size = Convert.ToInt32(dr["sum1"]);
                        listOfWeek.Add(conf);
                    }

                    dr.Close();
                    dr.Dispose();

                    NpgsqlTransaction trans = this.dataaccess.GetTrans() as NpgsqlTransaction;
                    if (trans != null)
                    {
                        try
                        {
                            this.dataaccess.CommitTrans();
                            this.dataaccess.CloseTrans();
                        }
                        catch (InvalidOperationException ex)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw (ex);
                }

                return listOfWeek;
            }
        }

        public bool ExistDayBase(string BaseDayLocation)
        { 
            return File.Exists(BaseDayLocation);
        }

        /// <summary>
        /// Copies the SqlCe file into the backup folder as GLOBAL_ or MESURE_ followed by today's
        /// date as yyyyMMdd and .BAK. Before copying, it deletes .BAK files in that folder tree
        /// created more than 30 days ago. Nothing happens when BaseLocation is empty.
        /// </summary>
        public void BackupBase()
        {
            int backupdays = 30;
            DateTime dtCurrent = DateTime.Now;

            if (BaseLocation != "")
            {

                if (DirectorieBackupPath != "")
                {
                    DirectoryInfo di = new DirectoryInfo(DirectorieBackupPath);

                    // Subfolders are searched too, so old .BAK files anywhere under the backup
                    // folder are removed.
                    FileInfo[] fi = di.GetFiles("*.BAK", SearchOption.AllDirectories);

                    for (int i = 0; i < fi.Length; i++)
                    {
                        FileInfo fif = fi[i];
                        TimeSpan dtSpan = new TimeSpan(backupdays, 0, 0, 0);
                        if (dtCurrent.Subtract(dtSpan) > fif.CreationTime)
                        {
                            File.Delete(fif.FullName);
                        }
                    }

                    string tempbasename = (isBaseglobal ? "GLOBAL" : "MESURE");

                    string filename2 = Path.Combine(DirectorieBackupPath, string.Format(tempbasename + "_{0}{1}{2}.BAK", DateTime.Now.Year.ToString("0000"), DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00")));

                    // Today's existing backup is deleted first because File.Copy is called here
                    // without overwrite.
                    if (File.Exists(filename2))
                    {
                        File.Delete(filename2);
                    }
                    
                    // Makes up to 4 attempts, 100 ms apart, in case the file is locked; after the
                    // fourth failure the method returns with no copy and no error.
                    int NbrRetry = 0;
                    int NbrRetryMax = 4;
                    while (NbrRetry < NbrRetryMax)
                    {
                        try
                        {
                            File.Copy(BaseLocation, filename2);
                        }
                        catch
                        {
                            Thread.Sleep(100);
                            NbrRetry++;
                            continue;
                        }
                        break;

                    }

                }
            }

           
        }

        /// <summary>
        /// Copies the daily SqlCe file for the date 24 hours ago from the data folder to the backup
        /// folder under the same name with .BAK, replacing an existing copy. If that daily file
        /// does not exist, nothing happens.
        /// </summary>
        public void BackupyesterdayBase()
        {
            DateTime dtCurrentBak = DateTime.Now.Subtract(new TimeSpan(24,0,0));

            string tempbasename = "MESURE";
            string filenamebak = string.Format(tempbasename + "_{0}{1}{2}.BAK",
                   dtCurrentBak.Year.ToString("0000"), dtCurrentBak.Month.ToString("00"), dtCurrentBak.Day.ToString("00"));

            string filenamesdf = string.Format(tempbasename + "_{0}{1}{2}.SDF",
                                       dtCurrentBak.Year.ToString("0000"), dtCurrentBak.Month.ToString("00"), dtCurrentBak.Day.ToString("00"));
            string f = Path.Combine(DirectoriePath, filenamesdf);

            if (File.Exists(f))
            {
                string fnbak = Path.Combine(DirectorieBackupPath, filenamebak);
                if (File.Exists(fnbak))
                {
                    File.Delete(fnbak);
                }
                File.Copy(f, fnbak);

            }
        
           

           
        }

        /// <summary>
        /// Writes each table of the SqlCe file to a CSV in the export folder by running the tool at
        /// sqlcmdpath once per table and waiting for it. A missing tool throws, and so does a
        /// process that fails to start, naming its table. The tool's exit code is not checked.
        /// </summary>
        public void ExportBase(string sqlcmdpath)
        { 
            if (BaseLocation != "")
            {
                if (File.Exists(sqlcmdpath)){

                    if (DirectorieExportPath != "")
                    {

                        // The table names come from TablesList, which opens its own connection to
                        // the same file.
                        List<string> tables = TablesList();
                        foreach (string table in tables)
                        {
                            ProcessStartInfo startInfo = new ProcessStartInfo();

                            startInfo.CreateNoWindow = true;
                            startInfo.UseShellExecute = false;
                            startInfo.FileName =sqlcmdpath;
                            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            // Passes -d with the file path and the decrypted password as a
                            // connection string, -q with SELECT * FROM [table], and -o with a file
                            // named after the table plus today's date as yyyyMMdd and .CSV.
                            startInfo.Arguments = "-d \"DATA SOURCE=" + BaseLocation + "; PASSWORD=" + TextEncryption.Decrypt2(cstENCRYPTPWD) + "\" -q \"SELECT * FROM [" + table + "]\" -o \"" + DirectorieExportPath + @"\" + string.Format(table + "_{0}{1}{2}.CSV", DateTime.Now.Year.ToString("0000"), DateTime.Now.Month.ToString("00"), DateTime.Now.Day.ToString("00")) + "\"";

                            try
                            {
                                using (Process exeProcess = Process.Start(startInfo))
                                {
                                    exeProcess.WaitForExit();
                                }
                            }
                            catch
                            {
                                throw new ApplicationException("Error export " + table);
                            }

                        }
                    }
                }
                else
                {
                    throw new ApplicationException("Executable introuvabLe:" + sqlcmdpath);
                }
            }
   

        }

        /// <summary>
        /// The shrink, disconnect and state helpers act only when a DataAccess exists; CeState
        /// reports Closed when none does.
        /// </summary>
        public void ShrinkBase()
        {
            if (dataaccess != null) dataaccess.SqlCeShrink();
        }

        public void CeDeconnection(){
            if (dataaccess!=null)
            dataaccess.SqlCeDeconnection();
        }



        public ConnectionState? CeState()
        {
            if (dataaccess != null)
                return dataaccess.SqlCeState();
            else
                return ConnectionState.Closed;

        }



        /// <summary>
        /// The SqlCe transaction started by BeginTrans or BeginCeTrans. The CE commit, close and
        /// rollback methods act only while it is set, and none of them clear it.
        /// </summary>
        SqlCeTransaction SqlCeTransaction=null;
        public void BeginTrans()
        {
            if (dataaccess != null)
            SqlCeTransaction=dataaccess.BeginCeTrans();
        }

        /// <summary>
        /// The non-CE transaction methods do nothing and return false when no DataAccess exists,
        /// and return true once the call has been passed on.
        /// </summary>
        public bool BeginTransaction()
        {
            if (dataaccess != null) {
                dataaccess.BeginTrans();
                return true;
            }
            else
                return false;

        }

        public bool CommitTransaction()
        {
            if (dataaccess != null)
            {
                dataaccess.CommitTrans();
                return true;
            }
            else
                return false;

        }

        public bool CloseTransaction()
        {
            if (dataaccess != null)
            {  dataaccess.CloseTrans();
                return true;
            }
            else
            {
                return false;
            }

        }




        public void BeginCeTrans()
        {
            if (dataaccess != null)
            SqlCeTransaction = dataaccess.BeginCeTrans();
        }
        

        public void CloseCeTrans()
        {
            if (SqlCeTransaction != null)
            dataaccess.CloseCeTrans(SqlCeTransaction);
        }
        public void CommitCeTrans()
        {
            if (SqlCeTransaction != null)
            dataaccess.CommitCeTrans(SqlCeTransaction);
        }
        public void RollbackCeTrans()
        {
            if (SqlCeTransaction != null)
            dataaccess.RollbackCeTrans(SqlCeTransaction);

        }

        public void RollbackTransaction()
        {
             if (dataaccess != null)
                 dataaccess.RollbackTrans();
        }

        /// <summary>
        /// Returns VR_CODE from the row with the highest VR_NUM in PUBLIC.VERSION on the Postgres
        /// connection, or an empty string when the table has no rows.
        /// </summary>
        public string SqlMesureDBVersion()
        {


            string version = "";
            string sqlstatement = " SELECT VR_NUM,VR_CODE,VR_LIBELLE FROM PUBLIC.VERSION ORDER BY VR_NUM DESC";
            NpgsqlDataReader r = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.eExecuteReader, sqlstatement, new NpgsqlParameter[] { });
          

            if (r.HasRows)
            {
                r.Read();
                version = Convert.ToString(r["VR_CODE"]);
            
            }
            r.Close();
            r.Dispose();

            return version;
        }

        /// <summary>
        /// The same version lookup on the SqlCe connection; the reader is closed in finally whether
        /// or not the query succeeds.
        /// </summary>
        public string SqlGlobalDBVersion()
        {
            
            string version = "";
            SqlCeDataReader r = null;
            try
            {
                string sqlstatement = " SELECT VR_NUM  ,VR_CODE  ,VR_LIBELLE  FROM VERSION ORDER BY VR_NUM DESC";
                r = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.eExecuteResultSet, sqlstatement);


                if (r.HasRows)
                {
                    r.Read();
                    version = Convert.ToString(r["VR_CODE"]);

                }
                return version;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                    r.Dispose();
                }
            }

        }

     

        /// <summary>
        /// Deletes, in one transaction, rows of the current week's MESURES table that were acquired
        /// more than a day ago and have MES_PERSIST 0, in batches of up to 1000. Each pass first
        /// checks that such a row exists. For 2500 matching rows the passes delete 1000, 1000 and
        /// 500, and the fourth check finds none and ends the loop.
        /// </summary>
        public bool SqlDelPersistPoints()
        {
           
            int nbdel = 0;
            NpgsqlDataReader r = null;
            bool tranactioncreated = false;
            try
            {
                bool loop1 = true;
                dataaccess.BeginTrans();
                tranactioncreated = true;
                // The cutoff for the existence check is fixed here, while each delete computes its
                // own cutoff from the current time.
                DateTime acquire =DateTime.Now.Subtract(new TimeSpan(1, 0, 0, 0));
                int t = 0;
                while (loop1)
                {
                    try
                    {
                        NpgsqlParameter param = new NpgsqlParameter("acquire", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = acquire };

                        // The schema name in week goes straight into the statement text; only the
                        // cutoff is passed as a parameter.
                        string sqlstatement = " SELECT MES_ID NB FROM " + week + ".MESURES WHERE MES_ACQUIRE <=:acquire AND MES_PERSIST = BIT'0' LIMIT 1";

                       

                        r =(NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.eExecuteReader, sqlstatement, 
                            new NpgsqlParameter[] { param });
                        if (r.HasRows)
                        {
                            r.Read();
                         
                            int nb = Convert.ToInt32(r["nb"]);
                            if (r != null)
                            {
                                r.Close();
                                r.Dispose();
                            }
                            // An id of 0 also ends the loop, since only a positive id leads to a
                            // delete.
                            if (nb > 0)
                            {
                               
                                NpgsqlParameter param1 = new NpgsqlParameter("acquire", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = DateTime.Now.Subtract(new TimeSpan(1,0,0,0)) };

                                sqlstatement = " DELETE FROM " + week + ".MESURES  A WHERE MES_ID IN (SELECT MES_ID FROM " + week + ".MESURES  B WHERE MES_PERSIST=BIT'0' AND MES_ACQUIRE <=:acquire LIMIT 1000 )";

                                nbdel = (int)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.eExecuteNonQuery, sqlstatement,
                                    new NpgsqlParameter[] { param1 });
                                Debug.Print("nb del persisit:" + t.ToString());
                                t = t + 1;
                            }
                            else
                                loop1 = false;
                        }
                        else
                            loop1 = false;
                    }
                    catch {
                        // Any error inside a pass ends the loop quietly, and the transaction is
                        // still committed with whatever was deleted up to then.
                        loop1 = false;
                    }
                }

                dataaccess.CommitTrans();
                return true;
            }
            catch (Exception ex)
            {
                // A rollback happens only when the transaction was begun and the failure occurs
                // outside the loop, for example in the commit.
                if (tranactioncreated)
                {
                    dataaccess.RollbackTrans();
                }
                throw ex;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                    r.Dispose();
                }
            }
        }

        #endregion

        /// <summary>
        /// Opens a separate DataAccess on BaseLocation, apart from the instance's own, which this
        /// local name hides. It reads every table name from INFORMATION_SCHEMA.TABLES and then
        /// disconnects and disposes that DataAccess in finally.
        /// </summary>
        public List<string> TablesList()
        {
            SqlCeDataReader r = null;

            string basename = BaseLocation;
            string pwd = TextEncryption.Decrypt2(cstENCRYPTPWD);
            DataAccess dataaccess = new DataAccess(basename, pwd);
            dataaccess.SqlCeConnection();
            List<string> list = new List<string>();



            try
            {
                string sqlstatement = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES";
                r = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.eExecuteResultSet, sqlstatement);


                if (r.HasRows)
                {
                    while (r.Read())
                    {
                        list.Add(Convert.ToString(r["TABLE_NAME"]));
                    }

                }

                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (r != null)
                {
                    r.Close();
                    r.Dispose();
                }
                dataaccess.SqlCeDeconnection();
                dataaccess.Dispose();
            }

        }

        /// <summary>
        /// Drops the configuration references and disposes the DataAccess; after this, the folder
        /// properties and psql helpers can no longer read settings.
        /// </summary>
        public void Dispose()
        {
            settings = null;
            configurationManager = null;

            dataaccess.Dispose();
        }






    }
}
