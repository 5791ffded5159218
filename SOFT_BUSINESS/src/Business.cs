/*
 * Exposes the business layer as one facade over two Database objects: database is the current
 * measure base with its week, and databaseglobal holds configuration, units, protocols and device
 * classes. Most methods build a short-lived data object (Slave, Acquisition, Mesure, Alarm, Unite,
 * Configuration, ConfigElement, MotorProcess) on one of the two bases, run one Sql call and return
 * the result. A Dialog opened by OpenDialog is shared with NewDevice, which returns null until a
 * dialog exists. Other members turn custom pages into search query strings and alarm lists, split
 * DataTables into resumable CSV files and register a scheduled backup task. A static lock lets
 * only one multi-base measure search run at a time across all instances.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32.TaskScheduler;

using Hashtable = System.Collections.Hashtable;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS.Classes.Protocoles;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;
using SOFT_ACTIONS;

using SOFT_DIALOG;
namespace SOFT_BUSINESS
{
    /// <summary>
    /// Business Layer Part
    /// </summary>
    public class Business : IDisposable
    {

        #region Constantes
        #region Informations
        public const string SOFTNAME = "OBLEVO2";
        public const string SOFTSERVICENAME = "KIMOMOTORSERVICE";
        /// <summary>
        /// Static, so one lock is shared by every Business instance. SearchGlobalMesures,
        /// SearchSynopticMesures and SearchSynopticAlarms take it, so only one multi-base measure
        /// search runs at a time in the process.
        /// </summary>
        private static readonly object syncobject = new object();
        /// <summary>
        /// Key map stored with log notes by AddNote. Its seven slots receive, in order, the base
        /// name, the note id, the serial number, the note date in ticks, the point index, the note
        /// type as an integer and the channel number.
        /// </summary>
        public const string cstSOFTINFOKEYMAP = "BASE={0};ID={1};SERIE={2};DATE={3};POINTIDX={4};TYPE={5};CHANNEL={6}";
        /// <summary>
        /// Configuration de visualisation pour l'utilisateur
        /// </summary>
        public Classes.Configuration Visualisation
        {
            get
            {
                return visualisation;
            }
        }

        /// <summary>
        /// The shared Dialog that NewDevice builds devices on. Setting it replaces the one
        /// OpenDialog created without closing that one.
        /// </summary>
        public Dialog Dialog
        {
            get
            {
                return dialog;
            }
            set
            {
                dialog = value;
            }
        }
        /// <summary>
        /// Settings section passed to ExecActions in DoAction and to every device constructor in
        /// NewDevice.
        /// </summary>
        protected AppSettingsSection settings = null;
        /// <summary>
        /// Configuration manager that UpdateAlarme uses to open another base. It is set by the
        /// constructors that take an AppConfiguration.
        /// </summary>
        protected AppConfiguration configurationmanager = null;
        protected Classes.Configuration visualisation = null;
        protected Dialog dialog = null;
        /// <summary>
        /// These lists hold whatever the matching member returned last. Each call reloads and
        /// overwrites them, so reading a field does not avoid a database round trip.
        /// </summary>
        protected List<Protocole> protocolelist = null;
        protected List<Protocole> softprotocolelist = null;
        protected List<DeviceClass> deviceclasslist = null;
        protected List<Classes.Configuration> configurationlist = null;
        private bool lightversion = false;
        /// <summary>
        /// Last action code passed to DoAction, read and written through CurrentAction.
        /// </summary>
        protected ExecActions.eActions currentAction = ExecActions.eActions.NoAction;

        /// <summary>
        /// Liste des protocoles du logiciel
        /// </summary>
        public List<Protocole> ProtocoleList
        {
            get
            {
                // Each read builds a new Protocole on the global base and stores its Protocolelist
                // in protocolelist before returning it.
                Protocole protocole = new Protocole(databaseglobal);
                protocolelist = protocole.Protocolelist;
                return protocolelist;
            }
        }
        /// <summary>
        /// Liste des protocoles du logiciel
        /// </summary>
        public List<Protocole> SoftProtocoleList(string softkey)
        {
            // Loads the protocols tied to softkey from the global base and disposes the loader.
            // The list is kept in softprotocolelist and returned.
            Protocole protocole = new Protocole(databaseglobal);
            softprotocolelist = protocole.SqlLoadSoftProtocoles(softkey);
            protocole.Dispose();
            return softprotocolelist;
        }

        /// <summary>
        /// Liste des classes d'appareils
        /// </summary>
        public List<DeviceClass> DeviceClassList
        {
            get
            {
                // Device classes come from the global base through a temporary Slave, which is
                // disposed once its DeviceClassList has been read.
                Slave appareil = new Slave(databaseglobal.DataAccess);
                deviceclasslist = appareil.DeviceClassList;
                appareil.Dispose();
                return deviceclasslist;
            }
        }
        public List<Classes.Configuration> Configurationlist(Classes.eTypeConfiguration TypeConfiguration, bool lightversion)
        {
            // Delegates with an empty filter, which SqlLoadConfigurations receives unchanged.
            return Configurationlist(TypeConfiguration, lightversion, "");
        }
        public List<Classes.Configuration> Configurationlist(Classes.eTypeConfiguration TypeConfiguration, bool lightversion, string filter)
        {
            // The loader is typed by TypeConfiguration and reads from the global base.
            // lightversion is passed straight through to the load.
            Classes.Configuration configuration = new Classes.Configuration(TypeConfiguration, databaseglobal);
            configurationlist = configuration.SqlLoadConfigurations(filter, lightversion);
            configuration.Dispose();
            return configurationlist;
        }
        /// <summary>
        /// Read by DatasFiles, which copies it onto the global base before reading that base's
        /// directory path.
        /// </summary>
        public bool LightVersion
        {
            get
            {
                return lightversion;
            }
            set
            {
                lightversion = value;
            }
        }
        #endregion

        #endregion
        /// <summary>
        /// database is the current measure base and can be swapped by ChangeCurrentDatabase.
        /// databaseglobal holds shared configuration data. Both fields refer to the same object
        /// when the class is built from a base location string.
        /// </summary>
        protected Database database = null;
        protected Database databaseglobal = null;

        #region sqlparameter

        private bool dialogopen = false;
        protected bool dialogOpen = false;

        private bool sqlInitSearchMesures = true;
        private string sqlQuerySearchMesures = "";
        /// <summary>
        /// Key and query pairs stored by AddSearchSqlQueryList and read by FindSearchSqlQueryList.
        /// Whichever of the two runs first creates the list.
        /// </summary>
        private List<ConfigElement> searchSqlQueryList = null;
        #endregion




        /// <summary>
        /// Database
        /// </summary>
        public Database Database
        {
            get { return database; }
        }

        /// <summary>
        /// Database
        /// </summary>
        public Database DatabaseGlobal
        {
            get { return databaseglobal; }
        }
        /// <summary>
        /// Unit helper bound to the global base, built by every constructor that takes settings or
        /// an AppConfiguration. The GetSoftwareUnite members read through it and reuse its loaded
        /// list between calls.
        /// </summary>
        private Unite unite=null;

        /// <summary>
        /// Constructeur
        /// </summary>
        public Business()
        {
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="Settings">filtres</param>
        public Business(AppSettingsSection Settings)
        {
            settings = Settings;
            database = new Database(configurationmanager);
            databaseglobal = new Database(configurationmanager, true);
            unite = new Unite(databaseglobal.DataAccess);
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ConfigurationManager">filtres</param>
        public Business(bool Multidb, AppConfiguration ConfigurationManager)
        {
            // Multidb is forwarded to the current measure base only. The global base is opened
            // with the global flag in every constructor.
            configurationmanager = ConfigurationManager;
            settings = configurationmanager.Settings;
            database = new Database(Multidb, configurationmanager);
            databaseglobal = new Database(configurationmanager, true);
            unite = new Unite(databaseglobal.DataAccess);
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ConfigurationManager">filtres</param>
        public Business(AppConfiguration ConfigurationManager)
        {
            configurationmanager = ConfigurationManager;
            settings = configurationmanager.Settings;
            database = new Database(configurationmanager);
            databaseglobal = new Database(configurationmanager, true);
            unite = new Unite(databaseglobal.DataAccess);
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="ConfigurationManager">filtres</param>
        public Business(AppConfiguration ConfigurationManager, bool isBaseglobal)
        {
            // isBaseglobal decides whether the current base is also opened with the global flag.
            // databaseglobal is still built separately, so the two fields are distinct objects.
            configurationmanager = ConfigurationManager;
            settings = configurationmanager.Settings;
            database = new Database(configurationmanager, isBaseglobal);
            databaseglobal = new Database(configurationmanager, true);
            unite = new Unite(databaseglobal.DataAccess);
        }



        public Business(string Baselocation)
        {
            // Both fields point to one Database built from the location, and unite stays null. The
            // unit lookups that go through the unite field therefore need one of the other
            // constructors.
            databaseglobal = new Database(Baselocation);
            database = databaseglobal;
        }



        #region Protocole

        /// <summary>
        /// Recherche d'un protocole
        /// </summary>
        /// <param name="ProtocolList"></param>
        /// <param name="Protocol"></param>
        /// <returns></returns>
        public Protocole SearchProtocol(List<Protocole> ProtocolList, string Protocol)
        {
            // Matches on either Name or Key and returns the first hit in list order, or null when
            // nothing matches. A null list makes Where throw.
            IEnumerable<Protocole> query = ProtocolList.Where(p => p.Name == Protocol || p.Key == Protocol);
            if (query.Count() > 0)
                return query.First();
            else return null;

        }
        /// <summary>
        /// Recherche d'un protocole
        /// </summary>
        /// <param name="ProtocolList"></param>
        /// <param name="idProtocol"></param>
        /// <returns></returns>
        public Protocole SearchProtocol(List<Protocole> ProtocolList, int idProtocol)
        {
            // Same lookup by numeric Id. The first match wins when several protocols share an id.
            IEnumerable<Protocole> query = ProtocolList.Where(p => p.Id == idProtocol);
            if (query.Count() > 0)
                return query.First();
            else return null;

        }
        /// <summary>
        /// Liste des appareils d'une classe d'appareil
        /// </summary>
        /// <param name="protocolekey"></param>
        /// <returns>Liste des appareils d'une classe d'appareil</returns>
        public List<DeviceClass> DeviceHideClassList(string protocolekey)
        {
            List<DeviceClass> DeviceClassList = new List<DeviceClass>();
            Slave appareil = new Slave(databaseglobal.DataAccess);
            // The protocol key is set on the Slave before DeviceHideClassList is read.
            appareil.ProtocolKey = protocolekey;
            DeviceClassList = appareil.DeviceHideClassList;
            appareil.Dispose();
            return DeviceClassList;
        }
        #endregion


        /// <summary>
        /// Indique si le dialogue est ouvert
        /// </summary>
        public bool DialogOpen
        {
            get
            {
                return dialogOpen;
            }
        }
        /// <summary>
        /// Creates a Dialog for the protocol name, compared in upper case, and opens it. MODBUS
        /// takes the port and speed from an IdentificationProperties. TCP MODBUS takes the IP list
        /// and port from a TcpIpIdentificationProperties. RADIO FREQUENCE needs no object. An
        /// unknown name creates nothing and returns the dialogOpen value left by earlier calls.
        /// </summary>
        public bool OpenDialog(string Protocol, object ObjectAction)
        {
            try
            {
                switch (Protocol.ToUpper())
                {

                    case "MODBUS":
                        {
                            dialog = new Dialog(Dialog.eDialogType.modbus);
                            SOFT_ACTIONS.MBUS.IDENTIFICATION.IdentificationProperties identificationproperties = (ObjectAction as SOFT_ACTIONS.MBUS.IDENTIFICATION.IdentificationProperties);
                            // ObjectAction must be an IdentificationProperties, otherwise the cast
                            // yields null.
                            dialogOpen = dialog.Open(identificationproperties.numPortCom, identificationproperties.speedCom);
                        }

                        break;

                    case "RADIO FREQUENCE":
                    {
                        dialog = new Dialog(Dialog.eDialogType.radiofrequence);
                        dialogOpen = dialog.Open();
                        break;
                    }

                    case "TCP MODBUS":
                        {
                            // The cast result is used directly, so for this case ObjectAction must
                            // be a TcpIpIdentificationProperties.
                            SOFT_ACTIONS.TCPIP.IDENTIFICATION.TcpIpIdentificationProperties identificationproperties = (ObjectAction as SOFT_ACTIONS.TCPIP.IDENTIFICATION.TcpIpIdentificationProperties);
                            dialog = new Dialog(identificationproperties.IpAdressList, identificationproperties.NumPortCom);
                            dialogOpen = dialog.Open();

                        }
                        break;

                }
                return dialogOpen;
            }
            catch
            {
                // Closes whichever dialog the field now holds, which may be the one just created,
                // then rethrows the original exception with its stack intact.
                CloseDialog();
                throw;
            }
        }
        /// <summary>
        /// Fermeture du dialogue sur base locale
        /// </summary>
        public void CloseDialog()
        {
            // Closes the dialog and clears the flag only when a dialog exists. The dialog field
            // itself stays set.
            if (dialog != null)
            {
                dialog.Close();
                dialogOpen = false;
            }
        }
        /// <summary>
        /// Init une fois la requete
        /// </summary>
        public bool SqlInitSearchMesures
        {
            get { return sqlInitSearchMesures; }
            set { sqlInitSearchMesures = value; }
        }


        #region Action
        /// <summary>
        /// Création d'un appareil selon le type de dialogue
        /// </summary>
        /// <param name="dialogtype"></param>
        /// <param name="device"></param>
        /// <returns></returns>
        public object NewDevice(Dialog.eDialogType dialogtype, object device)
        {
            // Returns null when no dialog has been opened or when dialogtype matches no case. For
            // modbus, the runtime type of device only chooses which class to build, and any other
            // type throws ApplicationException. The radio frequency and TCP modbus cases ignore
            // device. Every new device is built on the shared dialog, the global base and
            // settings.
            object objectdevice = null;
            if (dialog != null)
            {
                switch (dialogtype)
                {
                    case Dialog.eDialogType.modbus:
                        if (device is DeviceNornerenMBus)
                            objectdevice = new DeviceNornerenMBus(dialog, databaseglobal, settings);
                        else if ((device is DeviceAdamMBus))
                            objectdevice = new DeviceAdamMBus(dialog, databaseglobal, settings);
                        else throw new ApplicationException("Device not shared");
                        break;
                    case Dialog.eDialogType.radiofrequence:
                        objectdevice = new DeviceNornerenKistockUsbRf(dialog, databaseglobal, settings);
                        break;
                    case Dialog.eDialogType.tcpmodbus:
                        objectdevice = new DeviceNornerenMBus(dialog, databaseglobal, settings);
                        break;
                }

            }
            return objectdevice;
        }
        #endregion

        #region Acquisition
        /// <summary>
        /// Ajout d'une acquisition
        /// </summary>
        /// <param name="TaskType"></param>
        /// <returns></returns>
        public decimal AddAcquisition(Acquisition.eType TaskType, string user)
        {
            // The Acquisition is bound to the current base and its week. The id returned by
            // SqlAddAcquisition goes back to the caller.
            decimal id = 0;
            Acquisition acquisition = new Acquisition(database, database.Week) { User = user };
            id = acquisition.SqlAddAcquisition(TaskType);
            acquisition.Dispose();
            return id;
        }
        /// <summary>
        /// Ajout d'une acquisition
        /// </summary>
        /// <param name="acquisition"></param>
        /// <returns></returns>
        public decimal AddAcquisition(Acquisition acquisition)
        {
            // Copies the caller's fields onto a new Acquisition bound to the current base, so the
            // stored row comes from this copy and not from the argument.
            Acquisition acqui = new Acquisition(database, database.Week);
            acqui.ApCode = acquisition.ApCode;
            acqui.ApNumber = acquisition.ApNumber;
            acqui.Code = acquisition.Code;
            acqui.Date = acquisition.Date;
            acqui.End = acquisition.End;
            acqui.FileName = acquisition.FileName;
            acqui.Id = acquisition.Id;
            acqui.MessageError = acquisition.MessageError;
            acqui.MessageInfo = acquisition.MessageInfo;
            acqui.Name = acquisition.Name;
            acqui.Slave = acquisition.Slave;
            acqui.Start = acquisition.Start;
            acqui.State = acquisition.State;
            acqui.Type = acquisition.Type;
            acqui.User = acquisition.User;
            // PeriodType is stored as its integer value.
            acqui.Period = (int)acquisition.PeriodType;
            // Week is taken from the base at call time, not from the argument.
            acqui.Week = database.GetCurrentWeek();
            decimal id = acqui.SqlAddAcquisition();
            acqui.Dispose();
            return id;
        }
        #endregion

        #region Appareil
        /// <summary>
        /// Liste des appareils du systeme
        /// </summary>
        /// <param name="filter">Filtre SQL</param>
        /// <returns></returns>
        public List<Slave> SearchDevices(string filter)
        {
            // Searches devices in the current base, not the global one. filter is passed as SQL
            // text.
            Slave appareil = new Slave(database.DataAccess);
            List<Slave> AppareilList = appareil.SqlSearchDevices(filter);
            appareil.Dispose();
            return AppareilList;
        }
        #endregion

        #region Acquisition
        /// <summary>
        /// Recherche des acquisitions selon les filtres
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<Acquisition> SearchAcquistion(DateTime start, DateTime end, string filter)
        {

            Acquisition acquisition = new Acquisition(database, database.Week);
            Acquisition[] acquisitions = new Acquisition[0];
            // The search runs with top set to false, and the returned array is copied into a new
            // list.
            acquisitions = acquisition.SqlSearchAcquisition(start, end, filter, false);
            acquisition.Dispose();
            List<Acquisition> acquisitionList = new List<Acquisition>();
            acquisitionList.AddRange(acquisitions);

            return acquisitionList;
        }
        /// <summary>
        /// Recherche des acquisitions selon les filtres
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public Acquisition[] SearchAcquistion(DateTime start, DateTime end, string filter, bool top)
        {

            Acquisition acquisition = new Acquisition(database, database.Week);
            Acquisition[] acquisitions = new Acquisition[0];
            // Same search, but the caller chooses top and the array is returned as it is.
            acquisitions = acquisition.SqlSearchAcquisition(start, end, filter, top);
            acquisition.Dispose();
            return acquisitions;
        }
        /// <summary>
        /// Recherche des acquisitions selon les filtres
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public List<Acquisition> SearchAcquistionList(DateTime start, DateTime end, string filter, bool top)
        {

            // Built with an empty week string instead of database.Week.
            Acquisition acqui = new Acquisition(database, "");
            List<Acquisition> acquisitions = new List<Acquisition>();
            acquisitions = acqui.SqlSearchAcquisitionList(start, end, filter,top);
            acqui.Dispose();
            return acquisitions;
        }
        /// <summary>
        /// Controle des acquisitions dues à un echec de communication
        /// </summary>
        /// <returns></returns>
        public bool SqlEchecCom()
        {
            // Also built with an empty week string. The boolean result of SqlEchecCom is returned
            // directly.
            Acquisition acquisition = new Acquisition(database, "");
            return acquisition.SqlEchecCom();
        }
        #endregion
        /// <summary>
        /// Chargement des infos complémentaires de l'appareil
        /// </summary>
        /// <param name="DeviceInArray"></param>
        /// <returns></returns>
        public DeviceAttribute[] LoadDeviceDetectInfos(DeviceAttribute[] DeviceInArray)
        {
            Slave appareil = new Slave(databaseglobal.DataAccess);
            // The input attributes are loaded into the Slave from the global base. The array
            // returned is read from the Slave's DeviceAttributes after that load.
            appareil.SqlLoadDeviceDetectInfos(DeviceInArray);
            DeviceAttribute[] DeviceOutArray = appareil.DeviceAttributes;
            appareil.Dispose();
            return DeviceOutArray;

        }

        /// <summary>
        /// Mise à jour d'une acquisition
        /// </summary>
        /// <param name="acquisition"></param>
        /// <returns></returns>
        public bool UpdateAcquisition(Acquisition acquisition)
        {
            int nbLigne = 0;
            // Built on the current base's DataAccess. Returns true only when at least one row
            // changed, so an acquisition that matches no row gives false.
            Acquisition acqui = new Acquisition(database.DataAccess, database.Week);
            nbLigne = acqui.SqlUpdateAcquisition(acquisition, "");
            acqui.Dispose();
            if (nbLigne > 0) return true;
            else return false;
        }

        /// <summary>
        /// Mise à jour de la liste d'acquisition avec un nouvel etat
        /// </summary>
        /// <param name="state"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool UpdateAcquisitionsState(Acquisition.eState state, string filter)
        {
            int nbLigne = 0;

            Acquisition acqui = new Acquisition(database.DataAccess, database.Week);
            // filter selects the rows that move to state. Returns false when no row matched.
            nbLigne = acqui.SqlUpdateAcquisitionsState(state, filter);
            acqui.Dispose();
            if (nbLigne > 0) return true;
            else return false;

        }
        public bool AddMesure(string DeviceCode, int NumChannel, int NumSlave, DateTime Acquire, float Valeur, float ValeurOrigine, bool OnAlarm, string HasCode, int Type, string Unite, string UniteCode, string UniteCodeGlobal, int Refsonde, int precision, bool Persist, decimal AcquisitionId, ref decimal id)
        {

            // This overload carries precision and Persist. The id of the stored measure comes back
            // through id.
            Mesure mes = new Mesure(database, DeviceCode, NumChannel, NumSlave, Acquire, Valeur, ValeurOrigine, OnAlarm, HasCode, Type, Unite, UniteCode, UniteCodeGlobal,Refsonde, precision, Persist, AcquisitionId);
            bool ret = mes.SqlAddMesure(ref id);
            mes.Dispose();
            return ret;
        }
        /// <summary>
        /// Ajout d'une mesure
        /// </summary>
        /// <returns></returns>
        public bool AddMesure(string DeviceCode, int NumChannel, int NumSlave, DateTime Acquire, float Valeur, float ValeurOrigine, bool OnAlarm, string HasCode, int Type, string Unite, string UniteCode, string UniteCodeGlobal, int Refsonde, decimal AcquisitionId, decimal AlarmeId, int Precision, ref decimal id)
        {

            // This overload carries AlarmeId and Precision instead of Persist.
            Mesure mes = new Mesure(database, DeviceCode, NumChannel, NumSlave, Acquire, Valeur, ValeurOrigine, OnAlarm, HasCode, Type, Unite, UniteCode, UniteCodeGlobal, Refsonde, AcquisitionId, AlarmeId, Precision);
            bool ret = mes.SqlAddMesure(ref id);
            mes.Dispose();
            return ret;
        }

        #region Mesures
        /// <summary>
        /// Recherche des mesures selon filtre
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable SearchMesures(DateTime start, DateTime end, string filter)
        {
            Mesure mes = new Mesure(database);
            // Both trailing flags are false: no alarm-only search and no current-database
            // restriction.
            DataTable dt = mes.SqlSearchMesures(start, end, filter, false, false);
            mes.Dispose();
            return dt;
        }
        public DataTable SearchMesures(DateTime start, DateTime end, string filter, bool currentDb)
        {
            Mesure mes = new Mesure(database);
            // Same search, with currentDb passed as the last flag.
            DataTable dt = mes.SqlSearchMesures(start, end, filter, false, currentDb);
            mes.Dispose();
            return dt;
        }
        /// <summary>
        /// Recherche des mesures d'alarmes selon filtre
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable SearchMesuresAlarm(DateTime start, DateTime end, string filter)
        {
            Mesure mes = new Mesure(database);
            // The alarm flag is true, so SqlSearchMesures is asked for alarm measures.
            DataTable dt = mes.SqlSearchMesures(start, end, filter, true, false);
            mes.Dispose();
            return dt;
        }
        /// <summary>
        /// Recherche des mesures dans la database de la session courante (week)
        /// </summary>
        /// <param name="searchtype">type de recherche</param>
        /// <param name="devicesinfo">chaine asci de formattage des appareils</param>
        /// <param name="start">date début</param>
        /// <param name="end">date fin</param>
        /// <param name="filters">filtres multivoies</param>
        /// <param name="protocolefilters">filtres multivoies par protocoles</param>
        /// <returns>liste de table contenant les résultats de la requete</returns>
        public List<DataTable> SearchMesures(Search.eType searchtype, string devicesinfo, DateTime start, DateTime end, string[] filters, string[] protocolefilters,bool multithreadaccess)
        {
            Mesure mes = new Mesure(database);
            // MultidB is false, so the search stays in the current week's base.
            mes.MultidB = false;
            List<DataTable> results = mes.SqlSearchMesures(searchtype, devicesinfo, start, end, filters, protocolefilters,multithreadaccess);
            mes.Dispose();
            return results;
        }

        public List<DataTable> SearchGlobalMesures(Search.eType searchtype, string devicesinfo, DateTime start, DateTime end, string[] filters, string[] protocolefilters, bool multithreadaccess,Classes.Log dbLog,string searchAlarmQuery,string searchAcquiQuery)
        {
            lock (syncobject)
            {
                // Runs under the shared static lock. MultidB is true, and the week, the log and
                // the two exception queries are set on the Mesure before the search.
                Mesure mes = new Mesure(database);
                mes.MultidB = true;
                mes.Week = database.Week;
                mes.DbLog = dbLog;
                mes.SqlQuerySearchAlarm = searchAlarmQuery;
                mes.SqlQuerySearchAcqui = searchAcquiQuery;
                List<DataTable> results = mes.SqlSearchMesures(searchtype, devicesinfo, start, end, filters, protocolefilters, multithreadaccess);
                mes.Dispose();
                return results;
            }
        }
        public DataTable SearchGlobalAlarmes(List<AlarmConfig> AlarmConfigList, DateTime start, DateTime end, string filter, string orderby)
        {
            Alarm alarmconfig = new Alarm(database);
            StringBuilder sbfilter = new StringBuilder("AL_IDSOFT IN(");
            // An empty list gives AL_IDSOFT IN(NULL), which finds no alarm. A non-empty list of ids 3
            // and 7 gives AL_IDSOFT IN('3','7'). The extra filter is appended with AND.
            if (AlarmConfigList.Count > 0)
            {
                foreach (AlarmConfig ac in AlarmConfigList)
                {
                    sbfilter.Append("'" + ac.Id.ToString() + "',");
                }
                sbfilter.Remove(sbfilter.ToString().Length - 1, 1);
                sbfilter.Append(")");
            }
            else sbfilter.Append("NULL)");
            if (!String.IsNullOrEmpty(filter))
            {
                sbfilter.Append(" AND " + filter);
            }
      
            // The week of the current base is set on the Alarm before the history query.
            alarmconfig.Week = database.Week;
            DataTable dtHisto = alarmconfig.SqlSearchAlarmsHisto(start, end, sbfilter.ToString(), orderby);
            alarmconfig.Dispose();
            return dtHisto;
        }
        public DataTable SearchAlarmsHisto(DateTime start, DateTime end, string filter, string orderby)
        {
            Alarm alarmconfig = new Alarm(database);
            alarmconfig.Week = database.Week;
            DataTable dtHisto = alarmconfig.SqlSearchAlarmsHisto(start, end, filter, orderby);
            alarmconfig.Dispose();
            return dtHisto;
        }
        public DataTable SearchAlarmsHisto(DateTime start, DateTime end, string filter, string orderby,string top)
        {
            Alarm alarmconfig = new Alarm(database);
            alarmconfig.Week = database.Week;
            // top is passed as text and forwarded unchanged.
            DataTable dtHisto = alarmconfig.SqlSearchAlarmsHisto(start, end, filter, orderby,top);
            alarmconfig.Dispose();
            return dtHisto;
        }
        public DataTable SearchAlarmsHistoJournal(DateTime start, DateTime end, string filter, string top,string orderby, string[] columnsTraduc, string[] optionsTraduc, string[] typealarmTraduc, string[] colRessourcesInfo, bool filterdates)
        {
            Alarm alarmconfig = new Alarm(database);
            alarmconfig.Week = database.Week;
            // The translation arrays and filterdates are handed unchanged to
            // SqlSearchAlarmsHistoJournal.
            DataTable dtHistoTechnique = alarmconfig.SqlSearchAlarmsHistoJournal(start, end, filter, top, orderby, columnsTraduc, optionsTraduc, typealarmTraduc, colRessourcesInfo, filterdates);
            alarmconfig.Dispose();
            return dtHistoTechnique;
        }

        /// <summary>
        /// Recherche des mesures pour les synoptiques pour les mesures courantes pas d'archivage, les pages sont chargées en début de session
        /// </summary>
        /// <param name="devicesinfo">chaine asci de formattage des appareils</param>
        /// <param name="start">date début</param>
        /// <param name="end">date fin</param>
        /// <param name="filters">filtres multivoies</param>
        /// <param name="protocolefilters">filtres multivoies par protocoles</param>
        /// <param name="typeSearch">type de recherche</param>
        /// <returns>liste de table contenant les résultats de la requete</returns>
        public List<DataTable> SearchSynopticMesures(string devicesinfo, DateTime start, DateTime end, string[] filters, string[] protocolefilters,bool multithreadaccess, Search.eType typeSearch)
        {
            lock (syncobject)
            {
                // Same locked multi-base search as SearchGlobalMesures, without a log or exception
                // queries. The search type comes from the caller.
                Mesure mes = new Mesure(database);
                mes.MultidB = true;
                mes.Week = database.Week;
                List<DataTable> results = mes.SqlSearchMesures(typeSearch, devicesinfo, start, end, filters, protocolefilters, multithreadaccess);
                mes.Dispose();
                return results;
            }
        }
        /// <summary>
        /// Ajout d'une requete d'exception pour les alarmes
        /// </summary>
        /// <param name="key"></param>
        /// <param name="valuesqlquery"></param>
        /// <param name="searchtype"></param>
        public void AddSearchSqlQueryList(string key, string valuesqlquery,Search.eType searchtype)
        {
            if (searchSqlQueryList == null)
            {
                searchSqlQueryList = new List<ConfigElement>();
            }
            ConfigElement ce = new ConfigElement();
            ce.Key = key;
            ce.Value = valuesqlquery;
            // The search type is stored in IdConfiguration, so one key can hold a different query
            // for each type.
            ce.IdConfiguration = (int)searchtype;
            // Duplicates are not checked, and FindSearchSqlQueryList returns the one added first.
            searchSqlQueryList.Add(ce);
        }
        public string FindSearchSqlQueryList(string key, Search.eType searchtype)
        {
            if (searchSqlQueryList == null)
            {
                searchSqlQueryList = new List<ConfigElement>();
            }
            if (searchSqlQueryList != null)
            {
                // Returns the Value of the first element with the same key and search type, or an
                // empty string when there is none.
                IEnumerable<ConfigElement> query = searchSqlQueryList.Where(a => a.Key == key&& a.IdConfiguration == (int)searchtype);
                if (query.Count() > 0)
                {
                    return query.FirstOrDefault().Value.ToString();
                }
                else return "";
            }
            else return "";
        }
        /// <summary>
        /// Recherche des mesures pour les synoptiques pour les mesures d'alarmes pas d'archivage, les pages sont chargées en début de session
        /// </summary>
        /// <param name="devicesinfo">chaine asci de formattage des appareils</param>
        /// <param name="start">date début</param>
        /// <param name="end">date fin</param>
        /// <param name="filters">filtres multivoies</param>
        /// <param name="protocolefilters">filtres multivoies par protocoles</param>
        /// <returns>liste de table contenant les résultats de la requete</returns>
        public List<DataTable> SearchSynopticAlarms(string devicesinfo, DateTime start, DateTime end, string[] filters, string[] protocolefilters,bool multithreadaccess)
        {
            lock (syncobject)
            {
                Mesure mes = new Mesure(database);
                mes.MultidB = true;
                mes.Week = database.Week;
                // Fixed to the synopticalarm search type, under the same lock.
                List<DataTable> results = mes.SqlSearchMesures(Search.eType.synopticalarm, devicesinfo, start, end, filters, protocolefilters,multithreadaccess);
                mes.Dispose();
                return results;
            }
        }
        /// <summary>
        /// Builds, across all custom pages, the channel search string, the column titles and an
        /// alarm filter on device numbers and codes. It also raises devicerealtime and devicerf
        /// when matching devices are found. searchquery and titlecolums are reset here. The two
        /// flags are only ever set to true, so the caller gives them their starting value.
        /// filterqueryalarm keeps its incoming value unless some device code is collected.
        /// </summary>
        public void FormatedSearchQueryString(Classes.Configuration config,List<object> SlaveList, Ressources RessourcesManager, List<CustomPage> custompagelist, ref string searchquery, ref string titlecolums, ref string filterqueryalarm, ref bool devicerealtime, ref bool devicerf)
        {
            searchquery = "";
            titlecolums = "";
            int countrt = 0;
            string filterdevicecode = "";
            string filterdevicenumber = "";
            // The code and number lists keep growing across pages and lose their final comma after
            // each page. That is why a leading comma is added before the next page's entries.
            foreach (CustomPage custompage in custompagelist)
            {
                if (filterdevicecode.Length > 0) filterdevicecode += ",";
                if (filterdevicenumber.Length > 0) filterdevicenumber += ",";
                foreach (Slave appareil in custompage.GetDeviceList(SlaveList))
                {
                    // Only enabled, checked devices that are not computed-channel slaves
                    // contribute anything.
                    if (appareil.Enabled == true && custompage.IsDeviceChecked(appareil) == true&&!appareil.IsComputedChannelSlave)
                    {
                        bool b = true;
                        // DeviceAdamMBus devices with the code string tested here add no channel
                        // columns but still add their code and number to the alarm filter.
                        if (appareil is DeviceAdamMBus&&(appareil as DeviceAdamMBus).Code == "ADAM_4068")
                        {
                            b = false;
                        }
                        foreach (Channel voie in appareil.Channels)
                        {
                            if (b)
                            {
                                if (voie.Enabled == true && custompage.IsChannelChecked(appareil, voie) == true)
                                {
                                    // Example: device 2 with code X and channel 1 in unit C gives
                                    // 2#X.1_C; in searchquery and 2.1; in titlecolums.
                                    searchquery = searchquery + string.Format("{0}#{1}", appareil.Number, appareil.Code);
                                    searchquery = searchquery + string.Format(".{0}_{1};", voie.Number, voie.Unite);
                                    titlecolums = titlecolums + string.Format("{0}.{1};", appareil.Number, voie.Number);
                                }
                            }
                            // Added once per channel, enabled or not, so a device appears as many
                            // times as it has channels. The repeats do not change the result of an
                            // IN list.
                            filterdevicecode = filterdevicecode + "'" + appareil.Code + "',";
                            filterdevicenumber = filterdevicenumber + "'" + appareil.Number.ToString() + "',";
                        }
                        // Every device not of the type NewDevice builds for radiofrequence dialogs
                        // counts as real time.
                        if (!(appareil is DeviceNornerenKistockUsbRf))
                        {
                            countrt++;
                        }
                    }
                }

                #region fonction virtuelles

                // Joins the page's function ids with the configuration's computed functions on
                // IdFonction, so ids unknown to the configuration are dropped.
                IEnumerable<ComputedFunction> query = from a in custompage.ComputedListFxIdConfig
                                                      join b in config.ComputedFunctionList on a equals (decimal)b.IdFonction
                                                      select b;
                int indexrf = 0;
                foreach (ComputedFunction computedFunction in query.ToList())
                {
                    if (computedFunction.Enabled == true && custompage.IsFxChannelChecked(computedFunction) == true)
                    {
                        // Unnamed functions get the Txt_VoieCalculee resource text formatted with
                        // their 1-based position. The chosen name is written back onto the
                        // ComputedFunction object.
                        string cfname = string.Format(RessourcesManager.GetString("Txt_VoieCalculee"), indexrf + 1);
                        if (computedFunction.Name != "")
                            cfname = computedFunction.Name;
                        computedFunction.Name = cfname;
                        // Example: the second checked function, with unit kW, name Total and id
                        // 12, gives CF|2_kW^"Total"¤12; in the query and Total; in the titles. The
                        // position restarts at 1 for each page.
                        searchquery += string.Format("CF|{0}_{1}^{2}¤{3};", indexrf + 1, computedFunction.Unite, "\""+computedFunction.Name+"\"", computedFunction.IdFonction);
                        titlecolums += string.Format("{0};", computedFunction.Name);
                        indexrf++;
                    }
                }


                int countrf = 0;
                // Radio devices come from the configuration's list, not from the page's device
                // list.
                foreach (DeviceNornerenKistockUsbRf appareil in config.DeviceNornerenKistockUsbRfList)
                {
                    // && binds tighter than ||, so a device with the fixed name tested here is
                    // included even when it is disabled or unchecked.
                    if (appareil.Enabled == true && custompage.IsDeviceChecked(appareil as Slave) == true
                        || appareil.Name == "BK-RF")
                    {
                        filterdevicecode = filterdevicecode + "'" + appareil.Code + "',";
                        filterdevicenumber = filterdevicenumber + "'" + appareil.Number.ToString() + "',";
                        countrf++;
                    }
                }
                if (countrf > 0)
                {
                    devicerf = true;
                }

                #endregion
                if (countrt > 0)
                {
                    devicerealtime = true;
                }
                // Example: codes X and Y with numbers 2 and 5 give AL_NUMSLAVE IN ('0', '2','5')
                // AND AL_SLAVECODE IN ('', 'X','Y'). The '0' and empty entries also let through
                // alarms with slave 0 or an empty slave code.
                if (filterdevicecode != "" && filterdevicenumber != "")
                {
                    filterdevicecode = filterdevicecode.Substring(0, filterdevicecode.Length - 1);
                    filterdevicenumber = filterdevicenumber.Substring(0, filterdevicenumber.Length - 1);
                    filterqueryalarm = " AL_NUMSLAVE IN ('0', " + filterdevicenumber + ") AND AL_SLAVECODE IN ('', " + filterdevicecode + ")";
                }
            }
        }
        /// <summary>
        /// Formattage de la requete pour les alarmes
        /// </summary>
        /// <param name="config"></param>
        /// <param name="customPage"></param>
        /// <param name="searchAlarmConfigList"></param>
        /// <param name="tableAlarmeDef"></param>
        public void FormatedSearchAlarmQuery(SOFT_BUSINESS.Classes.Configuration config, CustomPage customPage, ref List<AlarmConfig> searchAlarmConfigList, ref DataTable tableAlarmeDef)
        {
            // Builds the list of alarm configurations to search for one custom page, plus a fresh
            // Alarms table holding only a Date column; both ref arguments are replaced. Entries
            // come in this order: hardware alarms of checked devices, special-coded DeviceAdamMBus
            // configurations, the named radio configuration when the page holds a radio device,
            // every technical configuration, then the page's active checked soft alarms.
            // Duplicates are not removed.
            tableAlarmeDef = new DataTable("Alarms");
            tableAlarmeDef.Columns.Add("Date", typeof(DateTime));
            searchAlarmConfigList = new List<AlarmConfig>();
            List<object> DeviceArray = customPage.GetDeviceList(config.DeviceList);
            foreach (Slave appareil in DeviceArray)
            {
                if (appareil.Enabled == true && customPage.IsDeviceChecked(appareil))
                {
                    int index = 0;
                    foreach (AlarmConfig alarmconfignonret in appareil.AlarmConfigList)
                    {
                        AlarmConfig ac = alarmconfignonret as AlarmConfig;
                        // Hardware alarms are kept only when they are of relay or indicator type,
                        // active and checked on the page.
                        if ((ac.TypeAlarm == Alarm.eTypeAlarm.Relais || ac.TypeAlarm == Alarm.eTypeAlarm.Voyant) && ac.Active && (customPage.IsHardAlarmChecked(ac) == true))
                        {
                            searchAlarmConfigList.Add(ac);
                        }
                        // These configuration objects are changed in place. Those with conditions
                        // are made active, each condition is marked as a relay condition carrying
                        // the configuration's position in the device's list, and the configuration
                        // is added, possibly a second time. Those without conditions are made
                        // inactive.
                        if (appareil is DeviceAdamMBus && appareil.Code == "ADAM_4068")
                        {
                            if (ac.AlarmConfigConditionList.Count > 0)
                            {
                                ac.Active = true;
                                foreach (AlarmConfigCondition ap in ac.AlarmConfigConditionList)
                                {
                                    ap.RelaisCondition = true;
                                    ap.IndexAlarmConfig = index;
                                }
                                searchAlarmConfigList.Add(ac);
                            }
                            else ac.Active = false;
                        }
                        // index counts every configuration of the device, so it matches the
                        // position in AlarmConfigList.
                        index++;
                    }

                }
            }
    
            // Any radio device in the page's list brings in the configuration alarm with the fixed
            // name, when it exists.
            if (DeviceArray.Where(s=>s is DeviceNornerenKistockUsbRf).Count()>0)
            {
                AlarmConfig kistockRf = config.AlarmConfigList.FirstOrDefault(a => a.Name== "BK-RF");
                if (kistockRf != null)
                {
                    searchAlarmConfigList.Add(kistockRf);
                }
            }


            // Technical alarm configurations are added for every page, whatever is checked.
            List<AlarmConfig> alarmconfigtech = config.AlarmConfigList.Where(ac => ac.AlarmConfigType == AlarmConfig.eAlarmConfigType.Technique).ToList();
            searchAlarmConfigList.AddRange(alarmconfigtech);

            // & evaluates both sides, so IsSoftAlarmChecked runs even for inactive alarms.
            List<AlarmConfig> searchSoftAlarmConfigList = config.SearchAlarmConfigInCustompage(customPage).Where(a => (a.Active == true) & customPage.IsSoftAlarmChecked(a)).ToList();
            if (searchSoftAlarmConfigList.Count > 0)
            {
                foreach (AlarmConfig alarm in searchSoftAlarmConfigList)
                {
                    AlarmConfig ac = alarm as AlarmConfig;
                    searchAlarmConfigList.Add(ac);
                }
            }
        }
        /// <summary>
        /// Formattage des résultats
        /// </summary>
        /// <param name="SlaveList"></param>
        /// <returns></returns>
        public string[] FormatedHeaderString(List<object> SlaveList)
        {
            // Builds one n°{number} V{channel} [{unit}] title for each enabled channel of each
            // enabled device. Splitting on ; leaves a final empty element, so two channels give
            // three entries and an empty list gives one empty entry.
            string tabtitle = "";
            foreach (Slave appareil in SlaveList)
            {
                if (appareil.Enabled == true)
                {
                    foreach (Channel voie in appareil.Channels)
                    {
                        if (voie.Enabled == true)
                        {
                            tabtitle += string.Format("n°{0} V{1} [{2}];", appareil.Number, voie.Number, voie.Unite);
                        }
                    }
                }
            }
            return tabtitle.Split(';');
        }
        #endregion
        #region Purges
        public bool PurgeDatasByDates(DateTime start, DateTime end, bool bmesure, bool alarme, bool events)
        {
            Mesure mes = new Mesure(database);
            // The three flags choose which kinds of data SqlPurgeDatasByDates removes between
            // start and end.
            bool ret = mes.SqlPurgeDatasByDates(start, end, bmesure, alarme, events);
            mes.Dispose();
            return ret;
        }
        #endregion
        #region Files
        /// <summary>
        /// Liste des bases de données
        /// </summary>
        /// <returns></returns>
        public string[] DatasFiles()
        {
            string[] bdds = new string[0];
            if (databaseglobal != null)
            {
                // The light-version flag is copied to the global base before its DirectoriePath is
                // read.
                databaseglobal.LightVersion = lightversion;
                string path = databaseglobal.DirectoriePath;
                if (Directory.Exists(path))
                {
                    // Lists MESURE_*.sdf files, newest creation time first. The result stays an
                    // empty array when the global base is null, the directory is missing or it
                    // holds no match.
                    IEnumerable<string> directoryfiles = Directory.GetFiles(path, "MESURE_*.sdf").Select(file => new { file, x = new FileInfo(file) }).OrderByDescending(a => a.x.CreationTime).Select(a => a.file);
                    if (directoryfiles.Count() > 0)
                        bdds = directoryfiles.ToArray();

                }
            }
            return bdds;
        }
        #endregion

        /// <summary>
        /// Bornes des Ids dans la base
        /// </summary>
        /// <param name="idmin"></param>
        /// <param name="idmax"></param>
        /// <returns></returns>
        public bool IdsBounds(ref decimal idmin, ref decimal idmax, ref DateTime lastAcquire)
        {
            Mesure mesure = new Mesure(database);
            // The id bounds and the last acquisition date come back through the ref arguments.
            bool ret = mesure.SqlIdsBounds(ref idmin, ref idmax, ref lastAcquire);
            mesure.Dispose();
            return ret;
        }
        #region Alarm

        /// <summary>
        /// Enregistrement d'une alarme
        /// </summary>
        /// <param name="Mode"></param>
        /// <param name="Type"></param>
        /// <param name="Etat"></param>
        /// <param name="Numslave"></param>
        /// <param name="numchannel"></param>
        /// <param name="datealarm"></param>
        /// <returns></returns>
        public decimal AddAlarm(Alarm.eAlarmMode Mode, Alarm.eTypeAlarm Type, Alarm.eAlarmState Etat, int Numslave, int numchannel, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType)
        {
            // The last constructor argument is fixed to 0. The new alarm id is returned.
            Alarm alarm = new Alarm(database, Mode, Type, Etat, Numslave, numchannel, datealarm, AlarmConfigType, 0);
            decimal id = alarm.SqlAddAlarm();
            alarm.Dispose();
            return id;
        }


        /// <summary>
        /// Mise à jour d'une alarme
        /// </summary>
        /// <param name="alarm"></param>
        public void UpdateAlarme(Alarm alarm)
        {
            Alarm als = new Alarm(database);
            // An empty string is passed as the second argument of SqlUpdateAlarme.
            als.SqlUpdateAlarme(alarm, "");
            als.Dispose();
        }
        /// <summary>
        /// Mise à jour d'une alarme dans une autre base de données
        /// </summary>
        /// <param name="alarmlist"></param>
        public bool UpdateAlarme(List<Alarm> alarmlist, string basename, Ressources ressourcesmanager,string user)
        {
            bool retour = false;
            Database db=null;
            try
            {
                // The other base is another week of the measure database. It is opened only for
                // this update and closed in finally.
                db = new Database(configurationmanager, basename);
                // Stops at the first alarm whose update changes no row and returns false. It
                // returns true only when every update changed a row, so an empty list returns
                // false.
                Alarm als = new Alarm(db);
                foreach (Alarm alarm in alarmlist)
                {
                    if (als.SqlUpdateAlarme(alarm, "") > 0)
                    {
                        retour = true;
                    }
                    else
                    {
                        retour = false;
                        break;
                    }
                }
                // The log entry with message 307 and the list count is written after the loop,
                // whether or not every update succeeded.
                short idmess = 307;
                Log log = new Log(db, ressourcesmanager);
                log.Event("2000", String.Format(ressourcesmanager.GetString("LogMessage_307"), alarmlist.Count), Thread.CurrentThread.ManagedThreadId,user,"OBLEVO", (int)idmess);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The other base is disconnected and disposed even when an update or the log write
                // throws.
                if (db != null)
                {
                    db.CeDeconnection();
                    db.Dispose();
                }
            }
            return retour;
        }
        /// <summary>
        /// Recherche d'alarme
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable SearchAlarms(DateTime start, DateTime end, string filter)
        {
            Alarm alarm = new Alarm(database);
            // Both order-by and top are empty in this overload.
            DataTable dt = alarm.SqlSearchAlarms(start, end, filter,"","");
            alarm.Dispose();
            return dt;
        }
        /// <summary>
        /// Recherche d'alarme avec clause order by
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable SearchAlarms(DateTime start, DateTime end, string filter, string orderby)
        {
            Alarm alarm = new Alarm(database);
            DataTable dt = alarm.SqlSearchAlarms(start, end, filter, orderby, "");
            alarm.Dispose();
            return dt;
        }
        /// <summary>
        /// Recherche d'alarme avec clause order by et top
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public DataTable SearchAlarms(DateTime start, DateTime end, string filter, string orderby, string top)
        {
            Alarm alarm = new Alarm(database);
            DataTable dt = alarm.SqlSearchAlarms(start, end, filter, orderby,top);
            alarm.Dispose();
            return dt;
        }

        #endregion


        #region de
        /// <summary>
        /// Liste des unités du logiciel sans type d'unité
        /// </summary>
        public List<Unite> GetUnites()
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            unit.SqlLoadUnites();
            // UniteList is copied into a new list, so the returned list is a different object from
            // the disposed loader's list.
            List<Unite> units = new List<Unite> ();
            units.AddRange(unit.UniteList);
            unit.Dispose();
            return units;
        } 
        /// <summary>
        /// Liste des unités du logiciel avec type
        /// </summary>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public List<Unite> LoadUnitesList(string softkey)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            List<Unite> units = unit.SqlLoadUnitesList(softkey);
            unit.Dispose();
            return units;
        }
        /// <summary>
        /// Liste des unités du logiciel avec type
        /// </summary>
        /// <returns></returns>
        public List<Unite> LoadAllUnites()
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            List<Unite> units = unit.SqlLoadAllUnites();
            unit.Dispose();
            return units;
        }
        /// <summary>
        /// Liste des unités du logiciel avec type toutes unités
        /// </summary>
        /// <param name="sortList"></param>
        /// <returns></returns>
        public List<Unite> LoadAllUnitesList(bool sortList)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            // string.Compare orders labels by the current culture and sorts null labels first.
            List<Unite> units = unit.SqlLoadGlobalUnites();
            unit.Dispose();
            if (sortList)
                units.Sort((Unite x, Unite y) => string.Compare(x.UniteLabel, y.UniteLabel));
            return units;
        }
        /// <summary>
        /// Unite d'un appareil
        /// </summary>
        /// <param name="devicecode"></param>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public List<Unite> GetUnites(string devicecode, string softkey)
        {
            Slave device = new Slave(databaseglobal.DataAccess);
            // The device code and softkey are passed as two DeviceInfo attributes named
            // codeappareil and softkey.
            DeviceAttribute[] attr = new DeviceAttribute[2];
            attr[0] = new DeviceAttribute("codeappareil", devicecode, eDeviceAttributeOrigin.DeviceInfo);
            attr[1] = new DeviceAttribute("softkey", softkey, eDeviceAttributeOrigin.DeviceInfo);
            List<Unite> units = device.SqlLoadDeviceUnits(attr);
            device.Dispose();
            return units;
        }
        /// <summary>
        /// Liste des unités du logiciel
        /// </summary>
        public List<Unite> GetUnitesByDomain(int domain)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            List<Unite> units = unit.SqlLoadUnitesByDomainList(domain);
            unit.Dispose();
            return units;
        }
        /// <summary>
        /// Liste des unités d'un appareil Dans un domaine
        /// </summary>
        public List<Unite> GetUnitsDeviceInDomain(string devicecode)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            List<Unite> units = unit.SqlLoadUnitesDeviceInDomain(devicecode);
            unit.Dispose();
            return units;
        }

        /// <summary>
        /// Liste des unités du logiciel
        /// </summary>
        public Hashtable GetUnites(string softkey)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            // Unlike the other unit loaders, this returns the Hashtable built by SqlLoadUnites for
            // softkey.
            Hashtable htunits = unit.SqlLoadUnites(softkey);
            unit.Dispose();
            return htunits;
        }
        /// <summary>
        /// Liste des unités de l'application
        /// </summary>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public List<Unite> GetGlobalUnites(string softkey)
        {
            Unite unit = new Unite(databaseglobal.DataAccess);
            List<Unite> units = unit.SqlLoadGlobalUnites();
            unit.Dispose();
            return units;
        }

        /// <summary>
        /// Recherche l'objet unité à partir de la clé soft et unité
        /// </summary>
        /// <param name="softkey"></param>
        /// <param name="utkey"></param>
        /// <returns></returns>
        public Unite GetSoftwareUniteObject(string softkey, string utkey,bool reload)
        {
            if (reload)
            {
                // Clearing unitelist and reloading for softkey refreshes the cached units before
                // the lookup. Without reload, the list already held by unite is used.
                unite.unitelist = null;
                unite.SqlLoadUnites(softkey);
            }
            return unite.GetSoftwareUniteObject(softkey, utkey);
        }

        /// <summary>
        /// Recherche l'objet unité à partir de la clé soft et unité
        /// </summary>
        /// <param name="softkey"></param>
        /// <param name="utkey"></param>
        /// <returns></returns>
        public Unite GetSoftwareUniteObject(string softkey, string utkey)
        {
            return unite.GetSoftwareUniteObject(softkey, utkey);
        }
        /// <summary>
        /// Renvoi la chaine de l'unité logiciel 
        /// </summary>
        /// <param name="number"></param>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public string GetSoftwareUnite(string softkey, int number)
        {
            return unite.GetSoftwareUnite(softkey, number);
        }
        /// <summary>
        /// Renvoi l'érefence de l'unité logiciel 
        /// </summary>
        /// <param name="code"></param>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public int GetSoftwareUnite(string softkey, string code)
        {
            // Maps a unit code to its id through the cached unit helper. The overload that returns
            // a string maps a number to the unit text instead.
            return unite.GetSoftwareUniteIdByKey(softkey, code);
        }

        /// <summary>
        /// Renvoi l'intitulé de l'unité logiciel 
        /// </summary>
        /// <param name="code"></param>
        /// <param name="softkey"></param>
        /// <returns></returns>
        public string GetSoftwareUniteLabel(string softkey, string code)
        {
            // Returns the label for a unit key, from the same cached helper.
            return unite.GetSoftwareUniteByKey(softkey, code);
        }
        #endregion

        /// <summary>
        /// Recherche une classe d'appareil
        /// </summary>
        /// <param name="DeviceClassList"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        public DeviceClass SearchDeviceClass(List<DeviceClass> DeviceClassList, string key)
        {
            // First class with that key, or null.
            IEnumerable<DeviceClass> query = DeviceClassList.Where(c => c.Key == key);
            if (query.Count() > 0)
                return query.First();
            else return null;
        }

        /// <summary>
        /// Ajout d'une note dans la base log
        /// </summary>
        /// <param name="basename"></param>
        /// <param name="note"></param>
        /// <returns></returns>
        public bool AddNote(AppConfiguration configurationManager,ElvaliaNote note, string basename, Ressources ressourcesmanager,string user)
        {
            // Opens the base named basename and writes the note as a log event. Global notes use
            // message 1010 and every other type uses 1011, each formatted with the note text. The
            // key map from cstSOFTINFOKEYMAP is stored with the event. Returns true once the event
            // is written, and any exception propagates to the caller.
            bool retour = false;
            Database db = null;
            try
            {
                db = new Database(configurationManager, basename);
                short idmess = 1011;
                string TypeComm = "";
                if (note.NoteType == ElvaliaNote.eNoteType.Global)
                {
                    idmess = 1010;
                    TypeComm = string.Format(ressourcesmanager.GetString("LogMessage_1010"), note.TexteComm);

                }
                else
                {
                    idmess = 1011;
                    TypeComm = string.Format(ressourcesmanager.GetString("LogMessage_1011"), note.TexteComm);
                }
                // The note date is stored in ticks and the note type as its integer value.
                string softkeymap = string.Format(cstSOFTINFOKEYMAP, basename, note.IdComm, note.NumSerieComm, note.DateComm.Ticks.ToString(), note.IndexPointComm.ToString(), Convert.ToInt32(note.NoteType).ToString(), note.NumVoieComm.ToString());

                Log log = new Log(db, ressourcesmanager);
                log.Event("2000", TypeComm, Thread.CurrentThread.ManagedThreadId,user, "Oblevo-A", (int)idmess,softkeymap); 
                retour = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retour;
        }
        /// <summary>
        /// Supprime une note dans la base log
        /// </summary>
        /// <param name="note"></param>
        /// <returns></returns>
        public bool DeleteNote(AppConfiguration configurationManager, ElvaliaNote note, Ressources ressourcesmanager)
        {
            bool retour = false;
            Database db = null;
            try
            {
                // The note's own BaseName chooses the base. Returns true when SqlDeleteLog reports
                // at least one deleted row.
                db = new Database(configurationManager, note.BaseName);
                Log log = new Log(db, ressourcesmanager);
                if (log.SqlDeleteLog(note.IdLog)>0)
                    retour = true;
                else retour = false;

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retour;
        }
        #region Motors

        /// <summary>
        /// Recherche des moteurs
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public List<MotorProcess> SearchMoteurTask(string filter)
        {
            MotorProcess moteur = new MotorProcess(database);
            // Reads motor tasks from the current base, with filter passed as SQL text.
            List<MotorProcess> dt = moteur.SqlSearchMoteurTask(filter);
            moteur.Dispose();
            return dt;
        }

        /// <summary>
        /// Mise à Jour du moteur
        /// </summary>
        /// <param name="Moteur"></param>
        /// <returns></returns>
        public bool UpdateMoteurTask(MotorProcess Moteur)
        {
            // Copies the fields into a fresh MotorProcess bound to the current base, which then
            // updates itself from that copy.
            MotorProcess moteur = new MotorProcess(database);
            moteur.Code = Moteur.Code;
            moteur.Commande = Moteur.Commande;
            moteur.Interval = Moteur.Interval;
            moteur.Name = Moteur.Name;
            moteur.NbTry = Moteur.NbTry;
            moteur.Mail = Moteur.Mail;
            moteur.Result = Moteur.Result;
            moteur.CommandeAfter = Moteur.CommandeAfter;
            bool ret = moteur.SqlUpdateMoteurTask(moteur);
            moteur.Dispose();
            return ret;
        }
        #endregion

        #region Configuration

        #region Mesures
        /// <summary>
        /// Ajout d'une configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public decimal AddConfiguration(eTypeConfiguration TypeConfiguration, Classes.Configuration configuration, ref bool exist)
        {
            Classes.Configuration config = new Classes.Configuration(TypeConfiguration, databaseglobal);
            // The global base is backed up before the add. The int returned by SqlAddConfiguration
            // is widened to decimal, and exist is set by SqlAddConfiguration through ref.
            databaseglobal.BackupBase();
            int retour = config.SqlAddConfiguration(configuration, ref exist);
            config.Dispose();
            return retour;
        }

        /// <summary>
        /// Recherche d'une configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool ExistConfiguration(eTypeConfiguration TypeConfiguration, Classes.Configuration configuration,ref int configid)
        {
            Classes.Configuration config = new Classes.Configuration(TypeConfiguration, databaseglobal);
            // configid is filled by SqlExistConfiguration through ref.
            bool retour = config.SqlExistConfiguration(configuration,ref configid);
            config.Dispose();
            return retour;
        }

        /// <summary>
        /// Suppression d'une configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool DeleteConfiguration(Classes.Configuration configuration)
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            bool retour = config.SqlDeleteConfiguration(configuration);
            config.Dispose();
            return retour;
        }
        /// <summary>
        /// Suppression des données entre deux dates
        /// </summary>
        /// <returns></returns>
        public bool DeleteDatas(DateTime dtstart, DateTime dtend, bool mesures, bool alarms, bool events)
        {
            bool retour = false;
            if (mesures)
            {
                Mesure mes = new Mesure(database);
                retour = mes.SqlPurgeDatasByDates(dtstart, dtend, mesures, alarms, events);
            }
            return retour;
        }
        /// <summary>
        /// Suppression des semaines et des données entre deux dates
        /// </summary>
        /// <returns></returns>
        public bool GlobalDeleteDatas(DateTime dtstart, DateTime dtend)
        {
            bool retour = false;
            List<ConfigElement> lSemaines = null;
            ConfigElement semaine;

            // A range under seven whole days uses only the current week name; longer ranges ask
            // the base for the weeks between the dates. Example: two dates three days apart give a
            // one-entry list holding database.Week.
            if (dtend.Subtract(dtstart).Days < 7)
            {
                semaine = new ConfigElement();
                semaine.Name = database.Week;
                lSemaines = new List<ConfigElement>();
                lSemaines.Add(semaine);
            }
            else
            {
                lSemaines = database.ListOfWeeks(dtstart, dtend);
            }
            for (int i = 0; i < lSemaines.Count - 1; i++)
            {
                semaine = lSemaines[i];
                database.DropWeek(semaine.Name);
            }
            // After the week tables are dropped, rows between the dates are purged for measures,
            // alarms and events. The method returns true unless something throws.
            DeleteDatas(dtstart, dtend, true, true, true);
            retour = true; 
            

            return retour;
        }
        
        /// <summary>
        /// Mise à jour d'une configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool UpdateConfiguration(eTypeConfiguration TypeConfiguration, Classes.Configuration configuration, bool lightversion)
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            // Every UpdateConfiguration overload backs up the global base before writing.
            databaseglobal.BackupBase();
            bool retour = config.SqlUpdateConfiguration(TypeConfiguration, configuration);
            config.Dispose();
            return retour;
        }
        public bool UpdateConfiguration(eTypeConfiguration TypeConfiguration, Classes.Configuration configuration, bool lightversion, bool xmlupdate)
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            databaseglobal.BackupBase();
            bool retour = config.SqlUpdateConfiguration(TypeConfiguration, configuration, xmlupdate);
            config.Dispose();
            return retour;
        }

        /// <summary>
        /// Mise à jour d'une configuration
        /// </summary>
        /// <param name="configuration"></param>
        /// <returns></returns>
        public bool UpdateConfiguration(eTypeConfiguration TypeConfiguration, Classes.Configuration configuration)
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            databaseglobal.BackupBase();
            bool retour = config.SqlUpdateConfiguration(TypeConfiguration, configuration);
            config.Dispose();
            return retour;
        }

        /// <summary>
        /// Charge une configuration dans une liste
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public Classes.Configuration LoadConfiguration(string name, eTypeConfiguration TypeConfiguration)
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            // Loads one configuration by name and type from the global base.
            Classes.Configuration ConfigurationList = config.SqlLoadConfiguration(name, TypeConfiguration);
            config.Dispose();
            return ConfigurationList;
        }
        public List<Classes.Configuration> LoadConfigurations()
        {
            Classes.Configuration config = new Classes.Configuration(databaseglobal);
            List<Classes.Configuration> ConfigurationList = config.SqlLoadConfigurations("");
            config.Dispose();
            return ConfigurationList;
        }

        #endregion

        #region Config

        /// <summary>
        /// Ajout d'un élement de configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool AddConfigElement(ConfigElement config)
        {
            // Copies the key, code, configuration id, parent key and value onto a new element
            // bound to the global base before adding it.
            ConfigElement cfgel = new ConfigElement(databaseglobal.DataAccess);
            cfgel.Key = config.Key;
            cfgel.ApCode = config.ApCode;
            cfgel.IdConfiguration = config.IdConfiguration;
            cfgel.ParentKey = config.ParentKey;
            cfgel.Value = config.Value;
            bool ret = cfgel.SqlAddConfigElement();
            return ret;
        }
        /// <summary>
        /// Suppression d'un élément de configuration
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool DeleteConfigElement(string key)
        {
            ConfigElement config = new ConfigElement(databaseglobal.DataAccess);
            config.Key = key;
            // Deletes by key alone, in the global base.
            bool ret = config.SqlDeleteConfigElement();
            return ret;
        }
        /// <summary>
        /// Mise à jour d'un élément de configuration
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public bool UpdateConfigElement(ConfigElement config)
        {
            bool ret = false;
            ConfigElement cfgel = new ConfigElement(databaseglobal.DataAccess);
            cfgel.Key = config.Key;
            cfgel.ApCode = config.ApCode;
            cfgel.IdConfiguration = config.IdConfiguration;
            cfgel.ParentKey = config.ParentKey;
            cfgel.Value = config.Value;
            ret = cfgel.SqlUpdateConfigElement();
            return ret;
        }

        /// <summary>
        /// Chargement des élements de configuration
        /// </summary>
        /// <returns></returns>
        public ConfigElement[] SqlLoadConfig()
        {
            ConfigElement config = new ConfigElement(databaseglobal.DataAccess);
            // Returns every configuration element of the global base as an array.
            ConfigElement[] configel = config.SqlLoadConfigElement();
            return configel;
        }
        #endregion

        #endregion



        #region Action
        public object DoAction(string Protocol, ExecActions.eActions ActionCode, object datasIn)
        {
            object datasOut = null;
            object ObjectAction = null;

            try
            {
                // currentAction is set before the action runs, so CurrentAction shows the code
                // even when the action throws. datasOut is filled by ExecActions through ref.
                ExecActions action = new ExecActions(settings, databaseglobal, datasIn);
                currentAction = ActionCode;
                action.DoAction(Protocol, ActionCode, ref datasOut);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return datasOut;
        }
        public ExecActions.eActions CurrentAction
        {
            get { return currentAction; }
            set { currentAction = value; }
        }
        public void BackupBase()
        {
            // Backup, shrink and the transaction calls act on the current measure base only.
            if (database != null)
            {
                database.BackupBase();
            }
        }

        /// <summary>
        /// Déconnexion de la base 
        /// </summary>
        public void DatabaseClose()
        {
            // Disconnects both bases without disposing them.
            if (database != null)
            {
                database.CeDeconnection();
            }
            if (DatabaseGlobal != null)
            {
                DatabaseGlobal.CeDeconnection();
            }
        }

        /// <summary>
        /// ShrinkBase
        /// </summary>
        public void ShrinkBase()
        {
            if (database != null)
            {
                database.ShrinkBase();
            }
        }
        /// <summary>
        /// Début transaction dans la base 
        /// </summary>
        public void BeginTrans()
        {
            if (database != null)
            {
                database.BeginTrans();
            }
        }
        /// <summary>
        /// Valide transaction dans la base
        /// </summary>
        public void CommitTrans()
        {

            if (database != null)
            {
                database.CommitCeTrans();
            }

        }
        /// <summary>
        /// Annule transaction dans la base
        /// </summary>
        public void RollbackTrans()
        {
            if (database != null)
            {
                database.RollbackCeTrans();
            }
        }

        #endregion


        /// <summary>
        /// Version base globale
        /// </summary>
        /// <returns></returns>
        public string GlobalDBVersion()
        {
            string version = "";
            if (databaseglobal != null)
            {
                // Returns an empty string when the base is missing.
                version = databaseglobal.SqlGlobalDBVersion();
            }
            return version;
            
        }
        /// <summary>
        /// Version base mesure courante
        /// </summary>
        /// <returns></returns>
        public string MesureDBVersion()
        {
            string version = "";
            if (database != null)
            {
                version = database.SqlMesureDBVersion();
            }
            return version;

        }

        /// <summary>
        /// Change de database courante
        /// </summary>
        /// <param name="db"></param>
        public void ChangeCurrentDatabase(Database db)
        {
            // Later calls use db. The previous base is not disconnected here.
            database = db;
        }
        /// <summary>
        /// Ajout d'une semaine dans la database
        /// </summary>
        /// <param name="dt"></param>
        public string AddWeek(DateTime dt)
        {
            // The week helpers delegate to the current base.
            return database.AddWeek(dt);
        }
        /// <summary>
        /// Recherche d'une semaine dans la database
        /// </summary>
        /// <param name="dt"></param>
        public string ExistWeek(DateTime dt)
        {
            return database.ExistWeek(dt);
        }
        /// <summary>
        /// Recherche de toutes les semaines disponables dans la database entre 2 dates
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public List<ConfigElement> ListOfWeeks(DateTime start, DateTime end)
        {
            return database.ListOfWeeks(start, end);
        }



        #region Export
        
        /// <summary>
        /// Writes dt into one or more CSV files in the export directory, named fileName_1.csv,
        /// fileName_2.csv and so on, and resumes files that already exist. ID carries the last
        /// exported item id in and out, and a value of -1 or 0 deletes existing files and starts
        /// over. Column headers are translated through ressourcesManager. Returns false and
        /// restores ID on any failure.
        /// </summary>
        public bool ExporterTableauWithRess(AppConfiguration configurationManager, DataTable dt, DateTime dateDebut,string fileName, double maxLigne, string tickdateindex, ref decimal ID, Ressources ressourcesManager)
        {
            bool retour = false;
            bool endwrite = true;
            decimal oldid = ID;
            int nl = dt.Rows.Count;
            int nf = 1;
            int indexfichier = 1;
            List<Item> itemlist = new List<Item>();
            Item it = new Item();
            //on souhaite connaître le nombre de fichiers à créer en fonction du paramètre maxLigne
            int flow = 0;
            int tickdatecolumnindex = 0;
            // tickdateindex names a date column whose ticks become the item ids. An empty name
            // makes the ids counters instead.
            if (tickdateindex != "")
                tickdatecolumnindex = dt.Columns[tickdateindex].Ordinal;
            if (dt.Rows.Count > 0)
            {
                // Each row becomes an Item with its id and the number of the file it goes to. The
                // file number steps up when flow reaches maxLigne - 1, and nf keeps the last file
                // number.
                foreach (DataRow r in dt.Rows)
                {
                    it = new Item();
                    if (tickdateindex!="")
                        it.ID_Item = Convert.ToDateTime(r.ItemArray[tickdatecolumnindex]).Ticks;
                    else it.ID_Item = flow + Convert.ToInt64((indexfichier - 1) * maxLigne);
                    if (flow >= maxLigne - 1)
                    {
                        indexfichier++;
                        flow = 0;
                    }
                    it.NumFichier_Item = indexfichier;
                    itemlist.Add(it);
                    flow++;
                }
            }
            nf = indexfichier;
            indexfichier = 1;
            decimal idexport = -1;
            try
            {
                for (indexfichier = 1; indexfichier <= nf; indexfichier++)
                {
                    endwrite = true;
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Fichier CSV (*.csv)|*.csv";
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    string separateur = ";";
                    try
                    {
                        // Values are separated with the current culture's list separator, falling
                        // back to a semicolon.
                        separateur = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                    }
                    catch (Exception)
                    {
                        separateur = ";";
                    }
                    dlg.InitialDirectory = configurationManager.Settings.Settings["Directorie datas base export"].Value;
                    dlg.FileName = fileName + "_" + indexfichier + ".csv";

                    string fichier = dlg.FileName;
                    bool existfichier = false;
                    int cpt = 0;
                    if (File.Exists(Path.Combine(dlg.InitialDirectory, fichier)))
                        existfichier = true;
                    // With ID at -1 or 0, an existing file is deleted and rewritten from the
                    // start.
                    if (existfichier && (ID == -1 || ID == 0))
                    {
                        File.Delete(Path.Combine(dlg.InitialDirectory, fichier));
                        existfichier = false;
                    }
                    if (existfichier)
                    {
                        // Counts the lines of an existing file and takes the first column of its
                        // last line as the last id written, so only later items are appended. A
                        // value that does not parse leaves idexport unchanged.
                        FileStream fluxb = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Open, FileAccess.Read);
                        StreamReader srb = new StreamReader(fluxb);
                        string line = "";
                        while (!srb.EndOfStream)
                        {
                            line = srb.ReadLine();
                            cpt++;
                        }
                        string[] colonnes = line.Split(Convert.ToChar(separateur));
                        try
                        {
                            idexport = Convert.ToInt64(colonnes[0]);
                        }
                        catch (Exception)
                        {
                        }

                        srb.Close();
                        fluxb.Close();
                    }
                    FileStream flux;
                    if (existfichier)
                    {

                        flux = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Append, FileAccess.Write);
                    }
                    else
                    {

                        flux = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Create, FileAccess.Write);
                    }
                    // A file that already holds maxLigne lines or more is left untouched, and ID
                    // takes the id read from it.
                    if (cpt >= maxLigne) endwrite = false;


                    if (endwrite)
                    {

                        StreamWriter sw = new StreamWriter(flux, Encoding.Default);
                        string s = "";
                        DataView dv = dt.DefaultView;

                        if (!existfichier)
                        {
                            s = "\"ID\"";
                            for (int i = 0; i <= dv.Table.Columns.Count - 1; i++)
                            {
                                // Columns whose names contain par_1, al_ or mes_ are left out of
                                // the header and of every row.
                                if (!dt.Columns[i].ColumnName.Contains("par_1") && !dt.Columns[i].ColumnName.Contains("al_") && !dt.Columns[i].ColumnName.Contains("mes_"))
                                {
                                    s += separateur + "\"" + ressourcesManager.GetString(dt.Columns[i].Caption) + "\"";
                                }
                            }
                            sw.WriteLine(s);
                        }
                        //Parcourir les enregistrements de la Grid  

                        decimal idtoexport = ID;
                        for (int it_count = 0; it_count < itemlist.Count; it_count++)
                        {
                            Item item = itemlist[it_count];
                            if (item.NumFichier_Item == indexfichier)
                            {
                                // Only items with an id above the last one written are appended.
                                // ID follows every item of this file, written or skipped.
                                if (item.ID_Item > idexport)
                                {
                                    s = "";
                                    s += item.ID_Item;
                                    for (int i = 0; i <= dv.Table.Columns.Count - 1; i++)
                                    {
                                        if (!dt.Columns[i].ColumnName.Contains("par_1") && !dt.Columns[i].ColumnName.Contains("al_") && !dt.Columns[i].ColumnName.Contains("mes_"))
                                        {
                                            // Values are read through the table's default view at
                                            // the item's position and written inside quotes.
                                            s += separateur + "\"" + dv[it_count][i] + "\"";
                                        }
                                    }
                                    sw.WriteLine(s);
                                }
                                ID = item.ID_Item;
                            }
                        }
                        sw.Flush();
                        sw.Close();
                    }
                    else
                    {
                        ID = idexport;
                    }
                    flux.Close();
                    // The id reached in this file becomes the resume point for the next one.
                    idexport = ID;
                }

                retour = true;
            }
            catch (Exception)
            {
                // On any exception, ID goes back to its value on entry.
                retour = false;
                ID = oldid;

            }
            return retour;
        }

        /// <summary>
        /// Same chunked, resumable CSV export as ExporterTableauWithRess, but column captions are
        /// written as they are, without translation.
        /// </summary>
        public bool ExporterTableau(AppConfiguration configurationManager, DataTable dt, DateTime dateDebut,string fileName, double maxLigne, string tickdateindex, ref decimal ID)
        {
            bool retour = false;
            bool endwrite = true;
            decimal oldid = ID;
            int nl = dt.Rows.Count;
            int nf = 1;
            int indexfichier = 1;
            List<Item> itemlist = new List<Item>();
            Item it = new Item();
            //on souhaite connaître le nombre de fichiers à créer en fonction du paramètre maxLigne
            int flow = 0;
            int tickdatecolumnindex = 0;
            if (tickdateindex != "") 
                tickdatecolumnindex = dt.Columns[tickdateindex].Ordinal;
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow r in dt.Rows)
                {
                    it = new Item();
                    if (tickdateindex != "")
                        it.ID_Item = Convert.ToDateTime(r.ItemArray[tickdatecolumnindex]).Ticks;
                    else it.ID_Item = flow + Convert.ToInt64((indexfichier - 1) * maxLigne);
                    if (flow >= maxLigne - 1)
                    {
                        indexfichier++;
                        flow = 0;
                    }
                    it.NumFichier_Item = indexfichier;
                    itemlist.Add(it);
                    flow++;
                }
            }
            nf = indexfichier;
            indexfichier = 1;
            decimal idexport = -1;
            try
            {
                for (indexfichier = 1; indexfichier <= nf; indexfichier++)
                {
                    endwrite = true;
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = "Fichier CSV (*.csv)|*.csv";
                    dlg.AddExtension = true;
                    dlg.CheckFileExists = false;
                    string separateur = ";";
                    try
                    {
                        separateur = Thread.CurrentThread.CurrentCulture.TextInfo.ListSeparator;
                    }
                    catch (Exception)
                    {
                        separateur = ";";
                    }
                    dlg.InitialDirectory = configurationManager.Settings.Settings["Directorie datas base export"].Value;
                    dlg.FileName = fileName + "_" + indexfichier + ".csv";

                    string fichier = dlg.FileName;
                    bool existfichier = false;
                    int cpt = 0;
                    if (File.Exists(Path.Combine(dlg.InitialDirectory, fichier)))
                        existfichier = true;
                    if (existfichier && (ID == -1 || ID == 0))
                    {
                        File.Delete(Path.Combine(dlg.InitialDirectory, fichier));
                        existfichier = false;
                    }
                    if (existfichier)
                    {
                        FileStream fluxb = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Open, FileAccess.Read);
                        StreamReader srb = new StreamReader(fluxb);
                        string line = "";
                        while (!srb.EndOfStream)
                        {
                            line = srb.ReadLine();
                            cpt++;
                        }
                        string[] colonnes = line.Split(Convert.ToChar(separateur));
                        try
                        {
                            idexport = Convert.ToInt64(colonnes[0]);
                        }
                        catch (Exception)
                        {
                        }

                        srb.Close();
                        fluxb.Close();
                    }
                    FileStream flux;
                    if (existfichier)
                    {

                        flux = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Append, FileAccess.Write);
                    }
                    else
                    {

                        flux = new FileStream(Path.Combine(dlg.InitialDirectory, fichier), FileMode.Create, FileAccess.Write);
                    }
                    if (cpt >= maxLigne) endwrite = false;


                    if (endwrite)
                    {

                        StreamWriter sw = new StreamWriter(flux, Encoding.Default);
                        string s = "";
                        DataView dv = dt.DefaultView;

                        if (!existfichier)
                        {
                            s = "\"ID\"";
                            for (int i = 0; i <= dv.Table.Columns.Count - 1; i++)
                            {
                                if (!dt.Columns[i].ColumnName.Contains("par_1") && !dt.Columns[i].ColumnName.Contains("al_") && !dt.Columns[i].ColumnName.Contains("mes_"))
                                {
                                    // The caption is written untranslated, the one difference from
                                    // ExporterTableauWithRess.
                                    s += separateur + "\"" + dt.Columns[i].Caption + "\"";
                                }
                            }
                            sw.WriteLine(s);
                        }
                        //Parcourir les enregistrements de la Grid  

                        decimal idtoexport = ID;
                        for (int it_count = 0; it_count < itemlist.Count; it_count++)
                        {
                            Item item=itemlist[it_count];
                            if (item.NumFichier_Item==indexfichier)
                            {
                                if (item.ID_Item > idexport)
                                {
                                    s = "";
                                    s += item.ID_Item;
                                    for (int i = 0; i <= dv.Table.Columns.Count - 1; i++)
                                    {
                                        if (!dt.Columns[i].ColumnName.Contains("par_1") && !dt.Columns[i].ColumnName.Contains("al_") && !dt.Columns[i].ColumnName.Contains("mes_"))
                                        {
                                            s += separateur + "\"" + dv[it_count][i] + "\"";
                                        }
                                    }
                                    sw.WriteLine(s);
                                }
                                ID = item.ID_Item;
                            }
                        }
                        sw.Flush();
                        sw.Close();
                    }
                    else
                    {
                        ID = idexport;
                    }
                    flux.Close();
                    idexport = ID;
                }

                retour = true;
            }
            catch (Exception)
            {
                retour = false;
                ID = oldid;

            }
            return retour;
        }

        
        #endregion
        #region Tache planifiée
        
        /// <summary>
        /// Registers a Windows Task Scheduler task through the TaskScheduler wrapper library. The
        /// task runs Backup.exe from BackupExeDirectorie, with that directory as its working
        /// directory, in the user's interactive session.
        /// </summary>
        public void CreateExportScheduleTask(AppConfiguration configurationManager)
        {
            using (TaskService ts = new TaskService())
            {
                string cheminPackage = configurationManager.BackupExeDirectorie;

                TaskDefinition td = ts.NewTask();

                td.RegistrationInfo.Description = ("Norneren - Backup Oblevo");
                td.Principal.LogonType = TaskLogonType.InteractiveToken;
                // The Export auto frequence setting gives the hours between runs and must parse as
                // an integer, or Convert.ToInt32 throws.
                int nombreheuresentresauv = Convert.ToInt32(configurationManager.Settings.Settings["Export auto frequence"].Value);

                // Runs are blocked on battery and stopped when the machine switches to battery.
                // Each run is limited to two hours.
                td.Settings.DisallowStartIfOnBatteries = true;
                td.Settings.Enabled = true;
                td.Settings.ExecutionTimeLimit = TimeSpan.FromHours(2);
                td.Settings.Hidden = false;
                td.Settings.IdleSettings.IdleDuration = TimeSpan.FromMinutes(20);
                td.Settings.IdleSettings.RestartOnIdle = false;
                td.Settings.IdleSettings.StopOnIdleEnd = false;
                td.Settings.IdleSettings.WaitTimeout = TimeSpan.FromMinutes(10);
                td.Settings.Priority = System.Diagnostics.ProcessPriorityClass.Normal;
                td.Settings.RunOnlyIfIdle = false;
                td.Settings.RunOnlyIfNetworkAvailable = false;
                td.Settings.StopIfGoingOnBatteries = true;

                // Créer un déclencheur quotidien
                DailyTrigger dt = (DailyTrigger)td.Triggers.Add(new DailyTrigger(1));

                // Répétez la tâche au cours d'une période de 1 jour et répétez toutes les  'x' heures.
                dt.Repetition.Duration = TimeSpan.FromHours(24);
                // Example: a frequency of 6 repeats the daily run every six hours, giving up to
                // four runs a day, because repetition stops when the 24-hour duration ends.
                dt.Repetition.Interval = TimeSpan.FromHours(nombreheuresentresauv);
                dt.Repetition.StopAtDurationEnd = true;

                // Créer un déclencheur qui démarrera la tâche toutes les semaines
                short months = 1;
                // A weekly trigger on all days is added as well. months holds the weeks interval
                // passed to it.
                td.Triggers.Add(new WeeklyTrigger(DaysOfTheWeek.AllDays,months));
                // Créer une action qui démarrera l'exécutable de sauvegarde
                td.Actions.Add(new ExecAction(cheminPackage+"\\Backup.exe", "",cheminPackage));
                // Register the task in the root folder of the machine
                ts.RootFolder.RegisterTaskDefinition(("Norneren - Backup Oblevo"), td);
                // The task is registered, read back and registered again under the same name with
                // its first trigger starting at 1:00 today, so the second call updates the
                // definition just stored.
                DateTime time = DateTime.Now;
                //reset start time
                Microsoft.Win32.TaskScheduler.Task task1 =ts.GetTask("Norneren - Backup Oblevo");
                td = task1.Definition;
                td.Triggers[0].StartBoundary = new DateTime(time.Year, time.Month, time.Day,1,0,0);
                ts.RootFolder.RegisterTaskDefinition(("Norneren - Backup Oblevo"), td);
            }
        }
        #endregion
        
        #region Déconnexion
        /// <summary>
        /// Disconnects both bases when the current one exists. With the string constructor both
        /// fields are the same object, so that object is disconnected twice.
        /// </summary>
        public void Dispose()
        {
            if (database != null)
            {
                database.CeDeconnection();
                databaseglobal.CeDeconnection();
            }
            
        }
        #endregion
    }

}
