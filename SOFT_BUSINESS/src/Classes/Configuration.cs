/*
 * Holds one application configuration (devices grouped by type, custom pages, alarms, computed
 * functions, report alarms and display settings) and keeps it in two places. The first is a
 * CONFIGURATION table, saved as an XML DataSet file with schema, that records id, name, type,
 * flags and dates for every configuration. The second is one XML file per configuration, written
 * by SOFT_UTILS.Serializor. The Sql-prefixed methods follow one path: LoadTable re-reads the table
 * file into the static DataSet, rows in it are edited, then SaveTable backs the file up through
 * CopyDeleteConfig and writes the DataSet back. Adding, updating, loading by name and deleting put
 * configuration files in the parent folder of dataaccess.Filelocation, while SqlLoadConfigurations
 * reads them from database.ModelDirectoriePath.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Data;
using System.Data.SqlServerCe;

using System.IO;
using System.Linq;
using SOFT_BUSINESS.Classes.Devices;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Classe de configuration de l'application
    /// </summary>
	[Serializable]
	public class Configuration : IDisposable
	{
        /// <summary>
        /// Reserved configuration names: the activation update in SqlUpdateConfiguration skips rows
        /// with either name, and UpdateXmlLightFilesInDatabase does not import files carrying them.
        /// </summary>
        public const string InitName = "PERSISTCONFIG";
        public const string RFListName = "PERSISTRF";

        /// <summary>
        /// Static, so one DataSet is shared by every Configuration instance. LoadTable replaces it
        /// with a fresh read of the file, and SaveTable writes whatever it holds at that moment,
        /// which is why each edit starts with LoadTable.
        /// </summary>
        static DataSet ds = new DataSet();
        /// <summary>
        /// Formatted with database.DirectoriePath; for a directory "Data" the table file is
        /// "Data\CONFIGURATION.DTB".
        /// </summary>
        public const string DBTableFile = "{0}\\CONFIGURATION.DTB";
        private const string cstChannels = "Channels";

        /// <summary>
        /// Null for instances made with the parameterless constructor, which is the one XML
        /// deserialization uses; the table methods then do nothing or fail until a Database is
        /// given.
        /// </summary>
        [NonSerialized]
        private Database database = null;
        /// <summary>
        /// Taken from database.DataAccess in the Database constructors and not by SetDatabase. Its
        /// Filelocation decides the folder where configuration files are written and deleted, and
        /// Dispose disposes it.
        /// </summary>
        private SOFT_DAL.DataAccess dataaccess = null;

        #region Propriétés base de données

        /// <summary>
        /// Decides both the file extension ("AkiA" for Visualisation, "AkiE" for every other type)
        /// and which flag column, C_ACTIVE or C_LIGHTACTIVE, the activation update writes.
        /// </summary>
        private eTypeConfiguration typeConfiguration = eTypeConfiguration.Visualisation;

        /// <summary>
        /// Matches the C_ID column of the table row. SqlAddConfiguration sets it before the file is
        /// written, and SqlLoadConfiguration rejects a file whose Id differs from the row.
        /// </summary>
        private int id = 0;
        private DateTime creationDate = new DateTime(1970, 1, 1);
        private DateTime lastuseDate = new DateTime(1970, 1, 1);

        #endregion

        #region Propriétés instance

        private string version = "1";

        /// <summary>
        /// A new configuration starts with the reserved name InitName until a caller renames it.
        /// </summary>
        private string name = Configuration.InitName;

        private int configview = 0;
        /// <summary>
        /// Holds an eProtocoleMode value as an int, starting from eProtocoleMode.Aucun.
        /// </summary>
        private int configProtocole = (int)eProtocoleMode.Aucun;

        /// <summary>
        /// Both flags are overwritten from C_ACTIVE and C_LOADED when configurations are listed by
        /// SqlLoadConfigurations, so the table, not the file, is what decides them there.
        /// </summary>
        private bool active = false;
        private bool loaded = false;

        private bool lightactive = false;

        private bool suspendAlarmFormDisplay = false;

        #endregion

        //
        // mode fonctionnement Live, Replay
        //
        private eMode configmode = eMode.Mode_Aucun;

        // Période refresh en seconde
        private int refreshinterval = 1;
        // Periode stockage enregistrement
        private int stockinterval = 10; // En seconde  = 1/6 en minute tous les 10 secondes
        // Interval dernières données en heures
        private int intervallastdatas = 12;

        private string motorMailInfo = "";

        private string paramscomMBus = "";
        private bool planVidageDetaille = false;
        private bool nodeAlarmSelected = false;
        private bool nodeFxChannelSelected = false;

        //
        // TreeView : Liste de slaves (noeuds du treeview)
        //

        private List<Object> deviceList = null;

        /// <summary>
        /// Each list is serialized under its own XmlArray name, and the three together are the
        /// source for DeviceList.
        /// </summary>
        private List<DeviceNornerenMBus> deviceNornerenMBusList = null;
        private List<DeviceAdamMBus> deviceDeviceAdamMBusList = null;
        private List<DeviceNornerenKistockUsbRf> deviceNornerenKistockUsbRfList = null;

        private SOFT_ACTIONS.TCPIP.IDENTIFICATION.TcpIpIdentificationProperties tcpIpIdentificationProperties = null;

        /// <summary>
        /// Not serialized because its contents are rebuilt from the three typed lists, which are
        /// serialized themselves. The getter reads the fields directly, so it needs deviceList set
        /// by a constructor.
        /// </summary>
        [XmlIgnore]
        public List<object> DeviceList
        {
            get 
            {
                // Rebuilt from the three typed lists on every read and returned as the same list
                // object, so a reference taken earlier sees the new contents. Order is
                // DeviceAdamMBus, then DeviceNornerenKistockUsbRf, then DeviceNornerenMBus.
                deviceList.Clear();

                if (deviceDeviceAdamMBusList != null)
                    deviceList.AddRange(deviceDeviceAdamMBusList.ToArray());

                if (deviceNornerenKistockUsbRfList != null)
                    deviceList.AddRange(deviceNornerenKistockUsbRfList.ToArray());

                if (deviceNornerenMBusList != null)
                    deviceList.AddRange(deviceNornerenMBusList.ToArray());

                return deviceList; 
            }
        }

        /// <summary>
        /// The getter creates an empty list on first read, so callers such as Add2List can add to
        /// it without a null check.
        /// </summary>
        [XmlArray("deviceNornerenMBusList")]
        public List<DeviceNornerenMBus> DeviceNornerenMBusList
        {
            get 
            {
                if (deviceNornerenMBusList == null)
                {
                    deviceNornerenMBusList = new List<DeviceNornerenMBus>();
                }

                return deviceNornerenMBusList; 
            }
            // The assigned value is stored as is; if null is assigned, the next get replaces it
            // with a new empty list.
            set 
            {
                if (deviceNornerenMBusList == null)
                {
                    deviceNornerenMBusList = new List<DeviceNornerenMBus>();
                }
                deviceNornerenMBusList = value; 
            
            }
        }

        [XmlArray("deviceDeviceAdamMBusList")]
        public List<DeviceAdamMBus> DeviceAdamMBusList
        {
            get
            {
                if (deviceDeviceAdamMBusList == null)
                {
                    deviceDeviceAdamMBusList = new List<DeviceAdamMBus>();
                }

                return deviceDeviceAdamMBusList;
            }
            set
            {
                if (deviceDeviceAdamMBusList == null)
                {
                    deviceDeviceAdamMBusList = new List<DeviceAdamMBus>();
                }
                deviceDeviceAdamMBusList = value;

            }
        }

        [XmlArray("deviceNornerenKistockUsbRfList")]
        public List<DeviceNornerenKistockUsbRf> DeviceNornerenKistockUsbRfList
        {
            get
            {
                if (deviceNornerenKistockUsbRfList == null)
                {
                    deviceNornerenKistockUsbRfList = new List<DeviceNornerenKistockUsbRf>();
                }

                return deviceNornerenKistockUsbRfList;
            }
            set
            {
                if (deviceNornerenKistockUsbRfList == null)
                {
                    deviceNornerenKistockUsbRfList = new List<DeviceNornerenKistockUsbRf>();
                }
                deviceNornerenKistockUsbRfList = value;

            }
        }

        public SOFT_ACTIONS.TCPIP.IDENTIFICATION.TcpIpIdentificationProperties TcpIpIdentificationProperties
        {
            get { return this.tcpIpIdentificationProperties; }
            set { this.tcpIpIdentificationProperties = value; }
        }

        /// <summary>
        /// Permet d'ajouter un appareil à la liste d'affichage du treeview.
        /// Si un device existe avec le même numéro, celui-ci est remplacé par le nouveau
        /// </summary>
        /// <param name="slave"></param>
        public bool Add2List(object slave, bool checkSlaveCode)
        {
            // Returns false only for a null argument, returns true after adding a supported
            // device, and throws ApplicationException for any other type. An existing device is
            // matched on Number alone, or on Code and Number when checkSlaveCode is true.
            bool result = false;

            if (slave != null)
            {
                if (slave is DeviceNornerenKistockUsbRf)
                {
                    // Example: with checkSlaveCode false, a stored device with Number 3 and Code A
                    // is replaced by a new one with Number 3 and Code B; with checkSlaveCode true,
                    // both are kept.
                    IEnumerable<DeviceNornerenKistockUsbRf> l_device = DeviceNornerenKistockUsbRfList.Where(s => checkSlaveCode ? s.Code == (slave as Slave).Code && s.Number == (slave as Slave).Number : s.Number == (slave as Slave).Number);
                    if (l_device.Count() > 0)
                    {
                        // ToList takes a snapshot because the Where query is lazy and would be
                        // enumerating the same list that Remove is changing.
                        foreach (DeviceNornerenKistockUsbRf t_s in l_device.ToList())
                        {
                            DeviceNornerenKistockUsbRfList.Remove(t_s);
                        }
                    }
                    
                    // The new device is added at the end of the list, so a replaced device moves
                    // to the end.
                    DeviceNornerenKistockUsbRfList.Add(slave as DeviceNornerenKistockUsbRf);

                    result = true;
                }
                else
                    if (slave is DeviceNornerenMBus 
                    || slave is DeviceAdamMBus)
                {
                    // Bus devices share one numbering. Adding a DeviceNornerenMBus or a
                    // DeviceAdamMBus removes matches from both bus lists, so a number ends up in
                    // only one of them. For example, adding an Adam device numbered 5 drops a
                    // Norneren bus device numbered 5.
                    IEnumerable<DeviceNornerenMBus> l_device = DeviceNornerenMBusList.Where(s => checkSlaveCode ? s.Code == (slave as Slave).Code && s.Number == (slave as Slave).Number : s.Number == (slave as Slave).Number);
                    if (l_device.Count() > 0)
                    {
                        foreach (DeviceNornerenMBus t_s in l_device.ToList())
                        {
                            DeviceNornerenMBusList.Remove(t_s);
                        }
                    }
                    
                    IEnumerable<DeviceAdamMBus> l_adam = DeviceAdamMBusList.Where(s => checkSlaveCode ? s.Code == (slave as Slave).Code && s.Number == (slave as Slave).Number : s.Number == (slave as Slave).Number);
                    if (l_adam.Count() > 0)
                    {
                        foreach (DeviceAdamMBus t_a in l_adam.ToList())
                        {
                            DeviceAdamMBusList.Remove(t_a);
                        }
                    }

                    // After clearing the number from both bus lists, the device goes into the list
                    // that matches its own type.
                    if (slave is DeviceNornerenMBus)
                    {
                        DeviceNornerenMBusList.Add(slave as DeviceNornerenMBus);
                    }
                    else if (slave is DeviceAdamMBus)
                    {
                        DeviceAdamMBusList.Add(slave as DeviceAdamMBus);
                    }

                    result = true;
                }
                else 
                    throw new ApplicationException("Type d'appareil non géré");
            }
            else
                result = false;

            return result;
        }

        //
        // TreeView : Liste de page custom (noeuds du treeview)
        //

        private List<CustomPage> custompageList = null;

        /// <summary>
        /// Unlike the other lists, this getter does not create the list lazily. It is non-null only
        /// because every constructor creates it or because a deserialized or assigned value is
        /// non-null.
        /// </summary>
        [XmlArray("CustomPageList")]
        public List<CustomPage> CustomPageList
        {
            get { return custompageList; }
            set { custompageList = value; }
        }

        private List<AlarmConfig> alarmConfigList = null;

        /// <summary>
        /// Created lazily, so the null check in SearchAlarmConfig and SearchAlarmConfigInCustompage
        /// is always true when it goes through this getter.
        /// </summary>
        [XmlArray("AlarmConfigList")]
        public List<AlarmConfig> AlarmConfigList
        {
            get 
            {
                if (alarmConfigList == null)
                {
                    alarmConfigList = new List<AlarmConfig>();
                }

                return alarmConfigList;
            }
            set { alarmConfigList = value; }
        }

        private List<ComputedFunction> computedFunctionList = null;

        [XmlArray("ComputedFunctionList")]
        public List<ComputedFunction> ComputedFunctionList
        {
            get 
            {
                if (computedFunctionList == null)
                {
                    computedFunctionList = new List<ComputedFunction>();
                }

                return computedFunctionList;
            }
            set { computedFunctionList = value; }
        }

        /// <summary>
        /// Created lazily on first read, like the alarm and computed function lists.
        /// </summary>
        private List<ReportAlarm> reportAlarmConfigList = null;

        [XmlArray("ReportAlarmConfigList")]
        public List<ReportAlarm> ReportAlarmConfigList
        {
            get
            {
                if (reportAlarmConfigList == null)
                {
                    reportAlarmConfigList = new List<ReportAlarm>();
                }
                return reportAlarmConfigList;
            }
            set
            {
                reportAlarmConfigList = value;
            }
        }

        #region File

        private string path = "";

        private bool postgrsql = false;

        #endregion

        /// <summary>
        /// List des propriétés spécifiques liées à l'ihm
        /// </summary>
        private List<ConfigElement> kichartCustomPropertiesList = null;

        /// <summary>
        /// Created lazily on first read, so callers can read and add entries without checking for
        /// null.
        /// </summary>
        [XmlArray("KichartCustomPropertiesList")]
        public List<ConfigElement> KichartCustomPropertiesList
        {
            get
            {
                if (kichartCustomPropertiesList == null)
                {
                    kichartCustomPropertiesList = new List<ConfigElement>();
                }
                return kichartCustomPropertiesList;
            }
            set
            {
                kichartCustomPropertiesList = value;
            }
        }

        #region Constructeur

        /// <summary>
        /// Used by XML deserialization and by the load methods, which build objects through it.
        /// database and dataaccess stay null, so the persistence methods cannot run on such an
        /// instance.
        /// </summary>
        public Configuration()
        {
            this.custompageList = new List<CustomPage>();
            this.deviceList = new List<object>();
        }

        /// <summary>
        /// Reads database.DataAccess straight away, so a null Database throws
        /// NullReferenceException here. The type keeps its default, Visualisation.
        /// </summary>
        public Configuration(Database Database)
        {
            database = Database;
            dataaccess = database.DataAccess;

            deviceList = new List<object>();
            custompageList = new List<CustomPage>();

            deviceList = new List<object>();

            if (database.ConfigurationManager == null)
            {
                string test = "";
            }
        }

        /// <summary>
        /// Same as the Database constructor, but it also sets the type, which decides the file
        /// extension and the flag column used later.
        /// </summary>
        public Configuration(eTypeConfiguration TypeConfiguration, Database Database)
        {
            typeConfiguration = TypeConfiguration;
            database = Database;
            dataaccess = database.DataAccess;

            deviceList = new List<object>();
            custompageList = new List<CustomPage>();

            deviceList = new List<object>();

            if (database.ConfigurationManager == null)
            {
                string test = "";
            }
        }

        #endregion

        #region Accesseurs

        #region Propriétés base de données

        public eTypeConfiguration TypeConfiguration
        {
            get { return typeConfiguration; }
            set { typeConfiguration = value; }
        }

        public int Id
        {
            get { return id; }
            set { id = value; }
        }

        public DateTime CreationDate
        {
            get { return creationDate; }
            set { creationDate = value; }
        }

        public DateTime LastUseDate
        {
            get { return lastuseDate; }
            set { lastuseDate = value; }
        }

        #endregion

        #region Propriétés instance

        public string Version
        {
            get { return version; }
            set { version = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int ConfigView
        {
            get { return configview; }
            set { configview = value; }
        }

        public int ConfigProtocole
        {
            get { return configProtocole; }
            set { configProtocole = value; }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; }
        }

        public bool Loaded
        {
            get { return loaded; }
            set { loaded = value; }
        }

        public bool LightActive
        {
            get { return lightactive; }
            set { lightactive = value; }
        }

        public bool SuspendAlarmFormDisplay
        {
            get { return suspendAlarmFormDisplay; }
            set { suspendAlarmFormDisplay = value; }
        }

        #endregion

        //
        // mode fonctionnement Live, Replay
        //
        public eMode ConfigMode
        {
            get { return configmode; }
            set { configmode = value; }
        }

        // Période refresh en seconde
        public int RefreshInterval
        {
            get { return refreshinterval; }
            set { refreshinterval = value; }
        }
        // Periode stockage enregistrement
        public int StockInterval 
        {
            get { return stockinterval; }
            set { stockinterval = value; }
        }
        // Interval dernières données en heures
        public int IntervalLastDatas
        {
            get { return intervallastdatas; }
            set { intervallastdatas = value; }
        }

        public string MotorMailInfo
        {
            get {return motorMailInfo;}
            set { motorMailInfo = value; }
        }

        public string ParamsComMBus
        {
            get { return paramscomMBus; }
            set { paramscomMBus = value; }
        }

        public bool PlanVidageDetaille
        {
            get { return this.planVidageDetaille; }
            set { this.planVidageDetaille = value; }
        }

        public bool NodeAlarmSelected
        {
            get { return nodeAlarmSelected; }
            set { this.nodeAlarmSelected = value; }
        }

        public bool NodeFxChannelSelected
        {
            get { return nodeFxChannelSelected; }
            set { this.nodeFxChannelSelected = value; }
        }

        /// <summary>
        /// Set by SqlAddConfiguration, SqlUpdateConfiguration and SqlLoadConfiguration to the XML
        /// file path they write or read.
        /// </summary>
        public string Path
        {
            get { return path; }
            set { path = value; }
        }
        #endregion

        #region Gestion alarm 

        /// <summary>
        /// Recherche dans la liste des alarmes un alarme
        /// </summary>
        /// <param name="idconfig"></param>
        /// <returns></returns>
        public AlarmConfig SearchAlarmConfig(decimal idconfig)
        {
            // Returns the first alarm whose Id equals idconfig, or null when none matches.
            AlarmConfig lalarmFounded = null;

            if (AlarmConfigList != null)
            {
                IEnumerable<AlarmConfig> Alarms = AlarmConfigList.Where(config => config.Id == idconfig);
                if (Alarms.Count() > 0)
                {
                    lalarmFounded = Alarms.FirstOrDefault();
                }
            }
            return lalarmFounded;
        }

        /// <summary>
        /// Recherche dans la liste des alarmes les alarmes associé à la custompage
        /// </summary>
        /// <param name="custompage"></param>
        /// <returns></returns>
        public List<AlarmConfig> SearchAlarmConfigInCustompage(CustomPage custompage)
        {
            List<AlarmConfig> alarms = new List<AlarmConfig>();

            if (AlarmConfigList != null)
            {
                // The join keeps AlarmConfigList order and yields an alarm once for each matching
                // id in custompage.AlarmListIdConfig, so an id listed twice gives the same alarm
                // twice. With no match, the empty list created above is returned.
                var query = from c in AlarmConfigList
                            join a in custompage.AlarmListIdConfig on c.Id equals a
                            select c;

                if (query.Count() > 0)
                {
                    alarms = query.ToList();
                }
            }

            return alarms;
        }

        #endregion

        #region Gestion computed functions

        /// <summary>
        /// Recherche dans la liste des fonctions calculées
        /// </summary>
        /// <param name="idfunction"></param>
        /// <returns></returns>
        public ComputedFunction SearchComputedFunction(decimal idfunction)
        {
            // Returns the first computed function whose IdFonction equals idfunction, or null when
            // there is none.
            ComputedFunction lfunctionFounded = null;

            if (ComputedFunctionList != null)
            {
                IEnumerable<ComputedFunction> Functions = ComputedFunctionList.Where(fxCh => fxCh.IdFonction == idfunction);
                if (Functions.Count() > 0)
                {
                    lfunctionFounded = Functions.FirstOrDefault();
                }
            }
            return lfunctionFounded;
        }

        #endregion

        /// <summary>
        /// Sets only the database; dataaccess keeps its value, so methods that read
        /// dataaccess.Filelocation still need an instance built with a Database constructor.
        /// </summary>
        public void SetDatabase(Database database)
        {
            this.database = database;
        }

        #region Base de donnée

        #region Partie privée

        #region XML

        /// <summary>
        /// Créé table
        /// </summary>
        /// <returns></returns>
        private bool CreateTable()
        {
            // Writes the table file only when it does not exist yet, and returns true whenever
            // database is set, whether or not it wrote anything.
            bool result = false;

            string filename = string.Format(Configuration.DBTableFile, database.DirectoriePath);

            try
            {
                if (database != null)
                {
                    if (!File.Exists(filename))
                    {

                        // The schema is added to the shared DataSet only once. Later calls write
                        // that same DataSet, which by then may also hold rows read from an earlier
                        // file.
                        if (!ds.Tables.Contains("CONFIGURATION"))
                        {

                            DataTable dtConfiguration = new DataTable("CONFIGURATION");
                            // C_ID is an auto-increment primary key, so rows added by
                            // SqlAddConfiguration get a new unique id without the caller choosing
                            // one.
                            dtConfiguration.Columns.Add(new DataColumn("C_ID", typeof(int)));
                            dtConfiguration.Columns["C_ID"].AutoIncrement = true;
                            dtConfiguration.PrimaryKey = new DataColumn[] { dtConfiguration.Columns["C_ID"] };

                            dtConfiguration.Columns.Add(new DataColumn("C_NAME", typeof(string)));
                            dtConfiguration.Columns.Add(new DataColumn("C_ACTIVE", typeof(bool)));
                            dtConfiguration.Columns.Add(new DataColumn("C_LIGHTACTIVE", typeof(bool)));
                            dtConfiguration.Columns.Add(new DataColumn("C_CREATIONDATE", typeof(DateTime)));
                            dtConfiguration.Columns.Add(new DataColumn("C_LASTUSEDATE", typeof(DateTime)));
                            dtConfiguration.Columns.Add(new DataColumn("C_LOADED", typeof(bool)));
                            dtConfiguration.Columns.Add(new DataColumn("C_TYPE", typeof(int)));
                            dtConfiguration.Columns.Add(new DataColumn("C_PARAMSCOM", typeof(string)));

                            ds.Tables.Add(dtConfiguration);
                            ds.AcceptChanges();

                        }

                        // WriteSchema stores column types, the key and the auto-increment setting
                        // in the file, and LoadTable relies on them by reading with ReadSchema.
                        ds.WriteXml(filename, XmlWriteMode.WriteSchema);

                    }

                    result = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Sauvegarde du datatable
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dtTableConfig"></param>
        /// <returns></returns>
        private bool SaveTable(string filename, DataTable dtTableConfig)
        {
            // dtTableConfig is only checked for null; what gets written is the static DataSet. The
            // table must therefore be the one LoadTable returned, or the edits are lost.
            bool result = false;

            try
            {
                if (dtTableConfig != null)
                {
                    if (File.Exists(filename))
                    {
                        // The whole path is lower-cased before ".dtb" is replaced, so
                        // "Data\CONFIGURATION.DTB" gives "data\configuration.dtb_back".
                        // CopyDeleteConfig copies the file to that name and removes the original
                        // before the new one is written.
                        string configfileback = filename.ToLower().Replace(".dtb", ".dtb_back");

                        CopyDeleteConfig(filename, configfileback);
                    }
                    
                    ds.WriteXml(filename, XmlWriteMode.WriteSchema);

                    result = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Récupération des données 
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="dtTableConfig"></param>
        /// <returns></returns>
        private bool LoadTable(ref string filename, ref DataTable dtTableConfig)
        {
            bool result = false;

            try
            {
                // Without a database, nothing is read and false is returned, leaving filename and
                // dtTableConfig unchanged.
                if (database != null)
                {
                    filename = string.Format(Configuration.DBTableFile, database.DirectoriePath);

                    if (!File.Exists(filename))
                    {
                        CreateTable();
                    }

                    // A new DataSet replaces the shared one, so row references taken from an
                    // earlier load no longer belong to the DataSet that SaveTable writes.
                    ds = new DataSet();
                    ds.ReadXml(filename, XmlReadMode.ReadSchema);

                    // Null if the file holds no table named CONFIGURATION; the callers check for
                    // that before using it.
                    dtTableConfig = ds.Tables["CONFIGURATION"];

                    result = true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;
        }

        #endregion

        #region Sql Ce

        public bool SqlExistConfiguration(Configuration config, ref int configid)
        {
            try
            {
                if (database != null)
                {
                    string filename = string.Format(Configuration.DBTableFile, database.DirectoriePath);

                    if (!File.Exists(filename))
                    {
                        CreateTable();
                    }

                    DataTable dtTableConfig = null;

                    if (LoadTable(ref filename, ref dtTableConfig))
                    {
                        if (dtTableConfig != null)
                        {
                            // The name is upper-cased and its single quotes doubled for the filter
                            // string, so "l'usine" becomes 'L''USINE'. The type is compared as a
                            // quoted string of the enum's integer value.
                            DataRow row = dtTableConfig.Select("C_NAME = '" + config.Name.ToUpper().Replace("'", "''") + "' AND C_TYPE ='" + Convert.ToInt32(config.TypeConfiguration).ToString() + "'").FirstOrDefault();
                            if (row != null)
                            {
                                // configid is written only when a row is found; otherwise the
                                // caller's value is left as it was.
                                configid = Convert.ToInt32(row["C_ID"]);

                                return true;
                            }
                        }
                    }

                    // Returns false when the table cannot be loaded or no row matches, and also
                    // when database is null, because the final return is reached then.
                    return false;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

            return false;
        }

        public int SqlAddConfiguration(Configuration config, ref bool exist)
        {
            SqlCeTransaction transaction = null;

            int id = -1;
            SqlCeDataReader reader = null;

            // An existing configuration of the same name and type is not added again: its id is
            // returned and exist is set to true. Otherwise exist keeps the caller's value.
            if (SqlExistConfiguration(config, ref id))
            {
                exist = true;
                return id;
            }

            bool resultdbtable = false;

            DataTable dtConfigurationTable = null;

            string filename = "";

            if (LoadTable(ref filename, ref dtConfigurationTable))
            {
                if (dtConfigurationTable != null)
                {

                    // C_LIGHTACTIVE and C_PARAMSCOM are left unset, so a new row holds DBNull
                    // there, which is why the load methods check IsDBNull before reading them.
                    DataRow r = dtConfigurationTable.NewRow();
                    r["C_NAME"] = config.Name;
                    r["C_CREATIONDATE"] = DateTime.Now;
                    r["C_LASTUSEDATE"] = r["C_CREATIONDATE"];
                    r["C_ACTIVE"] = 0;
                    r["C_LOADED"] = 0;
                    r["C_TYPE"] = Convert.ToInt32(config.TypeConfiguration);

                    dtConfigurationTable.Rows.Add(r);

                    // The added row receives an auto-increment C_ID above the existing ones, so
                    // the maximum after Rows.Add is the new row's id; with rows 1, 2 and 4
                    // present, that is 5.
                    id = dtConfigurationTable.AsEnumerable().Max(row => row.Field<int>("C_ID"));

                    resultdbtable = SaveTable(filename, dtConfigurationTable);
                }

            }

            // When the table could not be loaded or saved, no file is written and id stays -1, the
            // value it had after the existence check.
            if (resultdbtable)
            {
                // The configuration file goes in the parent folder of dataaccess.Filelocation,
                // which is created first if it is missing.
                DirectoryInfo l_directory = new DirectoryInfo(dataaccess.Filelocation);
                if (!l_directory.Parent.Exists)
                {
                    Directory.CreateDirectory(l_directory.Parent.FullName);
                }

                // Id, Path and Active are set before serializing, so the written file carries the
                // new id and the active state.
                config.Id = id;

                string extension = (config.TypeConfiguration == eTypeConfiguration.Visualisation) ? "AkiA" : "AkiE";

                // For a Visualisation configuration named "Site", the file is "Site_Config.AkiA"
                // and its backup "Site_ConfigAkiA.back", with no dot before the extension.
                string l_file = string.Format("{0}\\{1}_Config." + extension, l_directory.Parent.FullName, config.Name);
                if(File.Exists(l_file))
                {
                    string l_fileback = string.Format("{0}\\{1}_Config{2}.back", l_directory.Parent.FullName, config.Name, extension);
                    if (File.Exists(l_fileback))
                    {
                        File.Delete(l_fileback);
                    }

                    // The old file is copied to the backup and removed, so the serializer writes a
                    // new file rather than over the old one.
                    bool result = CopyDeleteConfig(l_file, l_fileback);   
                }

                config.Path = l_file;
                config.Active = true;

                bool resultxml = false;

                resultxml = SOFT_UTILS.Serializor.SerializeXML<Configuration>(config, l_file);

                if (!resultxml)
                {
                    throw new Exception("Save config error");
                }
            }

            return id;
        }

        public bool SqlUpdateConfiguration(eTypeConfiguration TypeConfiguration, Configuration configuration)
        {
            return SqlUpdateConfiguration(TypeConfiguration, configuration, true);
        }

        /// <summary>
        /// Marks this configuration as the active one among the configurations of its own type and,
        /// when xmlupdate is true, rewrites its XML file. Any failure is rethrown; otherwise it
        /// returns true.
        /// </summary>
        public bool SqlUpdateConfiguration(eTypeConfiguration TypeConfiguration, Configuration configuration, bool xmlupdate)
        {
            SqlCeTransaction transaction = null;
            bool transactionrun = false;

            bool result = false;
            try
            {
                string filename = "";
                DataTable variables = null;

                if (LoadTable(ref filename, ref variables))
                {
                    if (variables != null)
                    {
                        // Example: three Visualisation rows with ids 1, 2 and 3 and
                        // configuration.Id 2 give row 2 C_ACTIVE 1 and a new C_LASTUSEDATE, while
                        // rows 1 and 3 get 0. Rows named PERSISTCONFIG or PERSISTRF keep their
                        // flags.
                        foreach (DataRow r in variables.AsEnumerable().Where(r => r.Field<string>("C_NAME") != Configuration.InitName && r.Field<string>("C_NAME") != Configuration.RFListName && r.Field<int>("C_TYPE") == Convert.ToInt32(configuration.TypeConfiguration)).ToList())
                        {
                            r.BeginEdit();

                            if (Convert.ToInt32(r["C_ID"]) == configuration.Id)
                            {
                                // A Visualisation configuration is flagged in C_ACTIVE; any other
                                // type is flagged in C_LIGHTACTIVE, so each type has its own
                                // active configuration.
                                r["" + ((configuration.TypeConfiguration == eTypeConfiguration.Visualisation) ? "C_ACTIVE" : "C_LIGHTACTIVE") + ""] = 1;

                                r["C_LASTUSEDATE"] = DateTime.Now;
                            }
                            else
                            {
                                r["" + ((configuration.TypeConfiguration == eTypeConfiguration.Visualisation) ? "C_ACTIVE" : "C_LIGHTACTIVE") + ""] = 0;
                            }

                            r.EndEdit();
                        }

                        // Saves even when no row matched, which still rewrites the file and
                        // refreshes its backup.
                        SaveTable(filename, variables);
                    }
                }

                if (xmlupdate)
                {
                    DirectoryInfo l_directory = new DirectoryInfo(dataaccess.Filelocation);
                    if (!l_directory.Parent.Exists)
                    {
                        Directory.CreateDirectory(l_directory.Parent.FullName);
                    }

                    string extension = (configuration.TypeConfiguration == eTypeConfiguration.Visualisation) ? "AkiA" : "AkiE";

                    string l_file = string.Format("{0}\\{1}_Config." + extension, l_directory.Parent.FullName, configuration.Name);
                    if(File.Exists(l_file))
                    {
                        string l_fileback = string.Format("{0}\\{1}_Config{2}.back", l_directory.Parent.FullName, configuration.Name, extension);
                        if (File.Exists(l_fileback))
                        {
                            File.Delete(l_fileback);
                        }

                        bool a_result = CopyDeleteConfig(l_file, l_fileback);
                    }

                    configuration.Path = l_file;

                    bool resultxml = false;

                    int wait = 0;
                    int max = 4;
                    // Up to four tries, each 100 ms after a thrown failure. A false return without
                    // an exception ends the loop at once and leads to the exception below.
                    while (wait < max)
                    {
                        try
                        {
                            resultxml = SOFT_UTILS.Serializor.SerializeXML<Configuration>(configuration, l_file);
                            break;
                        }
                        catch
                        {
                            System.Threading.Thread.Sleep(100);
                        }

                        wait++;
                    }

                    // Also reached when all four tries threw, since resultxml is then still false.
                    if (!resultxml)
                    {
                        throw new Exception("Save config error");
                    }
                }


                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

            return result;
        }

        public bool SqlUpdateConfigurationParams(eTypeConfiguration TypeConfiguration, int id, string paramscom)
        {
            SqlCeTransaction transaction = null;
            bool transactionrun = false;

            bool result = false;
            try
            {
                string filename = "";
                DataTable variables = null;

                if (LoadTable(ref filename, ref variables))
                {
                    if (variables != null)
                    {
                        // Sets C_PARAMSCOM on the row whose C_ID equals id. With no such row, the
                        // table is still saved and true is still returned.
                        foreach (DataRow r in variables.AsEnumerable().Where(r => r.Field<int>("C_ID") == id).ToList())
                        {
                            r.BeginEdit();

                            r["C_PARAMSCOM"] = paramscom;

                            r.EndEdit();
                        }

                        SaveTable(filename, variables);
                    }
                }

                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

            return result;
        }


        public bool SqlUpdateConfigurationLoaded(eTypeConfiguration TypeConfiguration, int id, bool loaded)
        {
            SqlCeTransaction transaction = null;
            bool transactionrun = false;

            bool result = false;
            try
            {
                string filename = "";
                DataTable variables = null;

                if (LoadTable(ref filename, ref variables))
                {
                    // Stores the loaded flag as 1 or 0 on the row whose C_ID equals id, then saves
                    // the table even if no row matched.
                    foreach (DataRow r in variables.AsEnumerable().Where(r => r.Field<int>("C_ID") == id).ToList())
                    {
                        r.BeginEdit();

                        r["C_LOADED"] = (loaded) ? 1 : 0;
                        
                        r.EndEdit();
                    }

                    SaveTable(filename, variables);
                }

                result = true;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

            return result;

        }

        #region Sauvegarde fichier

        /// <summary>
        /// Gestion fichier
        /// </summary>
        /// <param name="configfile"></param>
        /// <param name="configfileback"></param>
        private bool CopyDeleteConfig(string configfile, string configfileback)
        {
            bool result = false;
            bool copied = false;

            try
            {
                // Up to four copy tries, 100 ms apart after a failure. Each try first deletes an
                // existing backup, because File.Copy without the overwrite flag throws when the
                // target exists.
                int wait = 0;
                int max = 4;
                while (wait < max)
                {
                    try
                    {
                        if (File.Exists(configfileback))
                        {
                            File.Delete(configfileback);
                        }

                        File.Copy(configfile, configfileback);
                        copied = true;
                        break;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    wait++;
                }

                // The delete phase runs only when the copy succeeded. The method returns true once
                // the copy succeeded, so the result does not show whether the delete took place.
                wait = 0;
                System.Threading.Thread.Sleep(100);
                while (copied && wait < max)
                {
                    try
                    {
                        if (File.Exists(configfile))
                        {
                            File.Delete(configfile);
                        }
                        break;
                    }
                    catch
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                    wait++;
                }

                result = copied;
            }
            catch (Exception e)
            {
                throw e;
            }

            return result;

        }
        #region 
        #region Loading
        public Configuration SqlLoadConfiguration(string name, eTypeConfiguration TypeConfig)
        {
            SqlCeDataReader reader = null;

            Configuration config = null;

            try
            {
                // The file folder is the parent of dataaccess.Filelocation, the same folder that
                // SqlAddConfiguration writes to.
                DirectoryInfo l_directory = new DirectoryInfo(dataaccess.Filelocation);
                string l_path = l_directory.Parent.FullName;

                // For VisualisationLight, the "*_Config.AkiE" files found in that folder are first
                // registered in the table, so a file copied there by hand can be loaded by name.
                if (TypeConfig == eTypeConfiguration.VisualisationLight)
                {
                    UpdateXmlLightFilesInDatabase(l_path);                     
                }
                
                DataTable configsList = null;

                bool config_founded = false;

                string filename = "";
                
                if (LoadTable(ref filename, ref configsList))
                {
                    if (configsList != null)
                    {
                        // The name must match C_NAME exactly, as a case-sensitive string
                        // comparison, together with the type's integer value. With no row, null is
                        // returned.
                        DataRow config_row = configsList.AsEnumerable().Where(r => r.Field<int>("C_TYPE") == Convert.ToInt32(TypeConfig) && r.Field<string>("C_NAME") == name).FirstOrDefault();
                        if (config_row != null)
                        {
                            config = new Configuration();
                            
                            config.Name = Convert.ToString(config_row["C_NAME"]);
                            config.CreationDate = Convert.ToDateTime(config_row["C_CREATIONDATE"]);
                            config.LastUseDate = Convert.ToDateTime(config_row["C_LASTUSEDATE"]);
                            config.Active = Convert.ToBoolean(config_row["C_ACTIVE"]);
                            config.Loaded = Convert.ToBoolean(config_row["C_LOADED"]);
                            config.TypeConfiguration = (eTypeConfiguration)Enum.ToObject(typeof(eTypeConfiguration), Convert.ToInt32(config_row["C_TYPE"]));
                            
                            if (!Convert.IsDBNull(config_row["C_LIGHTACTIVE"]))
                                config.LightActive = Convert.ToBoolean(config_row["C_LIGHTACTIVE"]);

                            config_founded = true;
                        }
                        
                        if (config_founded)
                        {
                            string extension = (config.TypeConfiguration == eTypeConfiguration.Visualisation) ? "AkiA" : "AkiE";

                            string l_file = string.Format("{0}\\{1}_Config." + extension, l_directory.Parent.FullName, config.Name);
                            // The object filled from the row is replaced by the deserialized file.
                            // The row's values are not kept; the row only proves the configuration
                            // exists and provides the C_ID to check against.
                            config = SOFT_UTILS.Serializor.DeSerializeXML<Configuration>(l_file);
                            config.Path = l_file;
                            // Example: a row with C_ID 4 and a file whose Id is 2 throws "Load
                            // config error" rather than returning a configuration that belongs to
                            // another row.
                            if (config == null || config.Id != Convert.ToInt32(config_row["C_ID"]))
                            {
                                throw new Exception("Load config error");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }

            return config;
        }

        public List<Configuration> SqlLoadConfigurations(string filter)
        {
            return SqlLoadConfigurations(filter, false);
        }

        private void UpdateXmlLightFilesInDatabase(string dirVisuXmlLightFiles)
        {
            try
            {
                string extension = "xmllight";
                extension = "AkiE";
                
                // The pattern is "*_Config.AkiE", the extension used for non-Visualisation
                // configurations.
                string patternFiles = string.Format("*_Config.{0}", extension);

                string[] files = Directory.GetFiles(dirVisuXmlLightFiles, patternFiles);
                foreach (string file in files)
                {
                    Configuration config = new Configuration();
                    config = SOFT_UTILS.Serializor.DeSerializeXML<Configuration>(file);
                            
                    if (config != null)
                    {
                        // Files for the two reserved names are skipped, as are files that
                        // deserialize to null.
                        if (config.Name != Configuration.InitName && config.Name != Configuration.RFListName)
                        {
                            config.TypeConfiguration = eTypeConfiguration.VisualisationLight;
                            bool exist = false;
                            // SqlAddConfiguration returns the existing id for a name already in
                            // the table. For a new name, it adds a row and rewrites the file in
                            // the parent of dataaccess.Filelocation with the new Id, Path and
                            // Active set.
                            int result = SqlAddConfiguration(config, ref exist);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
            }

            return;
        }

        public List<Configuration> SqlLoadConfigurations(string filter, bool lightversion)
        {
            SqlCeDataReader reader = null;

            List<Configuration> configs = new List<Configuration>();

            try
            {
                DirectoryInfo l_directory = null;

                string l_path = "";

                // Files are looked up in database.ModelDirectoriePath, unlike
                // SqlLoadConfiguration, which uses the parent folder of dataaccess.Filelocation.
                l_directory = new DirectoryInfo(database.ModelDirectoriePath);

                l_path = l_directory.FullName;

                if (lightversion)
                {
                    UpdateXmlLightFilesInDatabase(l_path);
                }

                DataTable configsList = null;

                string filename = "";

                if (LoadTable(ref filename, ref configsList))
                {
                    if (configsList != null)
                    {
                        if (configsList.Rows.Count > 0)
                        {
                            // filter is a DataTable expression, for example "C_ACTIVE = true", and
                            // an empty string selects every row; it is passed as is.
                            var query = configsList.Select(filter, "");

                            if (query.Count() > 0)
                            {
                                // The selected rows are copied into a separate table, so the
                                // deletions below, which reload and rewrite the shared DataSet, do
                                // not change the rows being looped over.
                                DataTable ldatasTopTrier = (query as DataRow[]).CopyToDataTable();

                                // Keeps only Visualisation rows, or only VisualisationLight rows
                                // when lightversion is true.
                                var configurationresult = ldatasTopTrier.AsEnumerable().Where(r => r.Field<int>("C_TYPE") == ((!lightversion) ? Convert.ToInt32(eTypeConfiguration.Visualisation) : Convert.ToInt32(eTypeConfiguration.VisualisationLight))).ToList();

                                foreach (DataRow configrow in configurationresult)
                                {
                                    Configuration config = new Configuration();

                                    string l_name = (string)configrow["C_NAME"];
                                    string extension = (Convert.ToInt32(configrow["C_TYPE"]) == (int)eTypeConfiguration.Visualisation) ? "AkiA" : "AkiE";

                                    string l_file = string.Format("{0}\\{1}_Config." + extension, l_path, l_name);
                                    if (File.Exists(l_file))
                                    {
                                        try
                                        {
                                            config = SOFT_UTILS.Serializor.DeSerializeXML<Configuration>(l_file);
                                            // The row's type, flags, dates and C_PARAMSCOM
                                            // override the values read from the file. The Id comes
                                            // from the file.
                                            config.TypeConfiguration = (eTypeConfiguration)Enum.ToObject(typeof(eTypeConfiguration), Convert.ToInt32(configrow["C_TYPE"]));
                                            config.Active = Convert.ToBoolean(configrow["C_ACTIVE"]);
                                            config.Loaded = Convert.ToBoolean(configrow["C_LOADED"]);

                                            if (!Convert.IsDBNull(configrow["C_LIGHTACTIVE"]))
                                            {
                                                config.LightActive = Convert.ToBoolean(configrow["C_LIGHTACTIVE"]);
                                            }

                                            if (!Convert.IsDBNull(configrow["C_CREATIONDATE"]))
                                            {
                                                config.CreationDate = Convert.ToDateTime(configrow["C_CREATIONDATE"]);
                                            }

                                            if (!Convert.IsDBNull(configrow["C_LASTUSEDATE"]))
                                            {
                                                config.LastUseDate = Convert.ToDateTime(configrow["C_LASTUSEDATE"]);
                                            }

                                            if (!Convert.IsDBNull(configrow["C_PARAMSCOM"]))
                                            {
                                                config.ParamsComMBus = Convert.ToString(configrow["C_PARAMSCOM"]);
                                            }

                                            configs.Add(config);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A file that fails to deserialize or to take the row
                                            // values is left out of the result, and its row stays
                                            // in the table.
                                            string s = ex.Message;
                                        }
                                        
                                    }
                                    else
                                    {
                                        // A row whose file is missing is removed from the table.
                                        // Only Id, Name and type are set on this object.
                                        config.id = Convert.ToInt32(configrow["C_ID"]);
                                        config.typeConfiguration = (eTypeConfiguration)Enum.ToObject(typeof(eTypeConfiguration), Convert.ToInt32(configrow["C_TYPE"]));
                                        config.name = l_name;
                                        SqlDeleteConfiguration(config);
                                    }

                                }
                            }
                        }

                    }
                }
            }

            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (reader != null)
                {
                    reader.Close();
                    reader.Dispose();
                }
            }

            return configs;
        }

        #endregion

        #region Delete

        public bool SqlDeleteConfiguration(Configuration configuration)
        {
            bool result = false;
            SqlCeTransaction transaction = null;
            bool transactionrun = false;
            try
            {
                int result_delete = 0;

                string filename = "";
                DataTable variables = null;

                if (LoadTable(ref filename, ref variables))
                {
                    if (variables != null)
                    {
                        // The row is found by Id alone, whatever its name or type.
                        DataRow row = variables.AsEnumerable().Where(r => r.Field<int>("C_ID") == configuration.Id).FirstOrDefault();
                        if (row != null)
                        {
                            // The row is marked deleted in the shared DataSet; WriteXml in
                            // SaveTable writes only current rows, so it is left out of the file.
                            row.Delete();
                            result_delete = 1;
                        }

                        // Saves even when no row matched, which rewrites the table file and its
                        // backup.
                        SaveTable(filename, variables);
                    }
                }

                // Files are removed only when a row was deleted, so an Id missing from the table
                // leaves the configuration and synoptic files in place.
                if (result_delete > 0)
                {
                    // The files are removed from the parent folder of dataaccess.Filelocation, the
                    // folder SqlAddConfiguration and SqlUpdateConfiguration write to.
                    DirectoryInfo l_directory = new DirectoryInfo(dataaccess.Filelocation);

                    string extension = (configuration.TypeConfiguration == eTypeConfiguration.Visualisation) ? "AkiA" : "AkiE";

                    string l_file = string.Format("{0}\\{1}_Config." + extension, l_directory.Parent.FullName, configuration.Name);
                    if(File.Exists(l_file))
                    {
                        File.Delete(l_file);
                    }

                    string l_fileback = string.Format("{0}\\{1}_Config{2}.back", l_directory.Parent.FullName, configuration.Name, extension);
                    if (File.Exists(l_fileback))
                    {
                        File.Delete(l_fileback);
                    }

                    string l_filesynoptic = string.Format("{0}\\{1}_Synoptic.*", l_directory.Parent.FullName, configuration.Name);

                    // The pattern matches only this configuration's name: for "Site", it matches
                    // "Site_Synoptic.AkiA" and not "Site2_Synoptic.AkiA".
                    string patternFiles = string.Format("{0}_Synoptic.{1}", configuration.Name, extension);

                    // Deletes the synoptic files whose name and extension follow the
                    // configuration's own name and type.
                    FileInfo[] files = l_directory.Parent.GetFiles(patternFiles);
                    foreach (FileInfo filedel in  files)
                    {
                        File.Delete(filedel.FullName);
                    }
                    
                    // The synoptic backup name has no type extension, so one name covers both
                    // types.
                    string l_filesynopticback = string.Format("{0}\\{1}_Synoptic.back", l_directory.Parent.FullName, configuration.Name);
                    if (File.Exists(l_filesynopticback))
                    {
                        File.Delete(l_filesynopticback);
                    }

                    result = true;

                }

            }
            catch (Exception e)
            {
                if (transactionrun)
                {
                    transaction.Rollback();
                    transactionrun = false;
                }
                throw e;
            }
            finally
            {
                if (transactionrun)
                {
                    transaction.Commit();
                    transaction.Dispose();
                    transactionrun = false;
                }
            }

            return result;
        }
        #endregion

        #endregion

        #region Dispose

        /// <summary>
        /// Libère les ressources utilisées.
        /// </summary>
        public void Dispose()
        { 
            // Disposes the object taken from database.DataAccess at construction; instances built
            // by deserialization have none, so only their lists are cleared.
            if (dataaccess != null)
            {
                dataaccess.Dispose();            
            }

            if (deviceList != null)
            {
                deviceList.Clear();
            }
            if (custompageList != null)
            {
                custompageList.Clear();
            }

            if (deviceList != null)
            {
                deviceList.Clear();
            }
        }
        #endregion

        #endregion

        #endregion
		
		#endregion

        #endregion
	}
}
