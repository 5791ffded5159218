/*
 * Models one acquisition task and stores it in PostgreSQL week-partitioned ACQUISITIONS tables:
 * public properties carry the task fields, the Sql methods insert, update and search rows. Inserts
 * go through the stored function public.fc_acquisition_Insert via the Database's DataAccess.
 * Updates and searches build SQL on the schema named by the week field and run it through the
 * dataaccess field. Searches and SqlEchecCom overwrite week with each week name they scan, so
 * later updates on the same instance target the last week visited. Every database method locks the
 * shared static dblock, so these calls run one at a time across all instances.
 */
using System;
using System.Collections.Generic;
using SOFT_DAL;
using Npgsql;
using SOFT_UTILS.RESSOURCES;
using System.Xml.Serialization;
 
namespace SOFT_BUSINESS.Classes
{
    #region Acquisition
    /// <summary>
    /// Task record, XML-serializable through its public read/write properties. Objects built by the
    /// search methods carry data only: they are created with the parameterless constructor, so
    /// their dataaccess and database stay null until assigned.
    /// </summary>
    [Serializable()]
    [XmlRoot()]
    public class Acquisition : IDisposable, ICloneable
    {

        #region Definition
        public enum eType
        {
            Aucun = 0,
            // Task type DB 
            VidageReseau = 150,
            VidageReseauForce = 151,
            // Task type GF
            RecupNbAlarmes = 160,
            LectureAlarmes = 161,
            // Task type RPL
            LectureMesure = 200,
            LectureMesureForcee = 201,
            // Task type Air Ressource
            VidageTempsReel = 300,
            // Task type Database
            Inserttask = 400,
            Updatetask = 401,
            UpdatetaskAndAcquisition = 402,
            RealTime = 500,
            // Task type MH BKRF
            BkRf = 600,
        }
        /// <summary>
        /// Stored as an integer in ACQ_STATE and read back with Enum.ToObject, so the numbers must
        /// stay stable; a stored value with no matching member still converts, without an
        /// exception.
        /// </summary>
        public enum eState
        {
            // Task State
            aucun = 0,
            initial = 10,
            retry = 15,
            encours = 20,
            ko = 30,
            terminate=35,
            ok = 40,
            reset = 50,
        }
        /// <summary>
        /// The integer values double as indexes into MinuteTimeUnitsArray, so members must stay
        /// 0..4 in this order or LastTimeExec picks the wrong unit.
        /// </summary>
        public enum ePeriodType
        {
            TempsReel = 0,
            QuartHeure = 1,
            Heure = 2,
            Jour= 3,
            Semaine = 4,

        }

        /// <summary>
        /// Minutes per period unit, indexed by ePeriodType: TempsReel 0, QuartHeure 15, Heure 60,
        /// Jour 1440, Semaine 10080. A zero entry makes LastTimeExec return End unchanged.
        /// </summary>
        int[] MinuteTimeUnitsArray = new int[] {0, 15, 60, 60 * 24, 60 * 24 * 7};

        /// <summary>
        /// Static, so one lock object is shared by every instance; all database methods hold it for
        /// their whole call.
        /// </summary>
        static readonly object dblock = new object(); 
        /// <summary>
        /// Connection used by the update and search methods and by Dispose. Inserts instead use
        /// database.DataAccess; the Database constructor sets both to the same object.
        /// </summary>
        protected DataAccess dataaccess = null;

        #endregion

        #region Attributs

        protected decimal id = 0;
        protected string hashcode = "";
        protected int code = 0;

        protected DateTime date;
        protected string filename = "";
        protected eType type = eType.Aucun;
        protected string messageerror = "";
        protected string messageinfo = "";
        protected string user = "";
        protected int powerlevel = 0;
        protected int percentsignal = 0;
        protected int percentprogress = 0;
        protected eState state = eState.aucun;
        protected string name = "";
        protected DateTime end;
        protected DateTime start;
        protected bool supprime;
        protected string apcode = "";
        protected int apnumber = 0;
        protected Database database = null;
        protected decimal idsoft = 0;
        protected int period = 1;
        /// <summary>
        /// Filled from ACQ_PERIODE when searching, which closes the round trip with period above.
        /// </summary>
        protected ePeriodType periode = ePeriodType.TempsReel;
        protected bool enabled = true;
        /// <summary>
        /// XmlSerializer only handles public members, so this attribute on a protected field
        /// changes nothing; the Selected property itself is still serialized.
        /// </summary>
        [XmlIgnore()]
        protected bool selected = true;
        protected int nbtry = 0;
        /// <summary>
        /// Written to ACQ_NBECHECCOM by both update methods.
        /// </summary>
        private int nbEchecCommunication = 0;
        protected string motorcode = "";
        private bool alarm = false;
        private bool technicalarm = false;
        private bool savealarm = false;
        private bool savetechnicalarm = false;
        /// <summary>
        /// Starts true; only read and written through EndExecTask.
        /// </summary>
        private bool endExecTask = true;
        protected Devices.Slave slave = null;

        #endregion

        #region Property

        [XmlElement()]
        public decimal Id
        {
            get { return id; }
            set { id = value; }
        }


        [XmlElement()]
        public DateTime Date
        {
            get
            {
                return date;
            }
            set
            {
                date = value;
            }
        }


        [XmlElement()]
        public string HashCode
        {
            get
            {
                return hashcode;
            }
            set
            {
                hashcode = value;
            }
        }


        [XmlElement()]
        public int Code
        {
            get
            {
                return code;
            }
            set
            {
                code = value;
            }
        }


        [XmlElement()]
        public string FileName
        {
            get
            {
                return filename;
            }
            set
            {
                filename = value;
            }
        }

        [XmlElement()]
        public eType Type
        {
            get
            {
                return type;
            }
            set
            {
                type = value;
            }
        }

        [XmlElement()]
        public string MessageError
        {
            get
            {
                return messageerror;
            }
            set
            {
                messageerror = value;
            }
        }

        [XmlElement()]
        public string MessageInfo
        {
            get
            {
                return messageinfo;
            }
            set
            {
                messageinfo = value;
            }
        }


        [XmlElement()]
        public string User
        {
            get
            {
                return user;
            }
            set
            {
                user = value;
            }
        }

        [XmlElement()]
        public int PowerLevel
        {
            get
            {
                return powerlevel;
            }
            set
            {
                powerlevel = value;
            }
        }

        [XmlElement()]
        public int SignalPower
        {
            get
            {
                return percentsignal;
            }
            set
            {
                percentsignal = value;
            }
        }

        [XmlElement()]
        public int PercentProgress
        {
            get
            {
                return percentprogress;
            }
            set
            {
                percentprogress = value;
            }
        }


        [XmlElement()]
        public eState State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
            }
        }


        [XmlElement()]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }


        [XmlElement()]
        public DateTime End
        {
            get
            {
                return end;
            }
            set
            {
                end = value;
            }
        }

        [XmlElement()]
        public DateTime Start
        {
            get
            {
                return start;
            }
            set
            {
                start = value;
            }
        }

        [XmlElement()]
        public bool Supprime
        {
            get
            {
                return supprime;
            }
            set
            {
                supprime = value;
            }
        }


        [XmlElement()]
        public string ApCode
        {
            get
            {
                return apcode;
            }
            set
            {
                apcode = value;
            }
        }


        [XmlElement()]
        public int ApNumber
        {
            get
            {
                return apnumber;
            }
            set
            {
                apnumber = value;
            }
        }


        [XmlIgnore()]
        public Database Database
        {
            get
            {
                return database;
            }
            set
            {
                database = value;
            }
        }


        [XmlIgnore()]
        public decimal IdSoft
        {
            get
            {
                return idsoft;
            }
            set
            {
                idsoft = value;
            }
        }


        [XmlElement()]
        public int Period
        {
            get
            {
                return period;
            }
            set
            {
                period = value;
            }
        }


        [XmlElement()]
        public ePeriodType PeriodType
        {
            get
            {
                return periode;
            }
            set
            {
                periode = value;
            }
        }


        [XmlElement()]
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            set
            {
                enabled = value;
            }
        }


        /// <summary>
        /// Selection en cours de la tâche pour les opérations multiples
        /// </summary>
        public bool Selected
        {
            get
            {
                return selected;
            }
            set
            {
                selected = value;
            }
        }


        /// <summary>
        /// Nombre d'essais effectués par la tâche
        /// </summary>
        public int NbTry
        {
            get
            {
                return nbtry;
            }
            set
            {
                nbtry = value;
            }
        }


        /// <summary>
        /// Gestiond'échec des communications
        /// </summary>
        [XmlElement()]
        public int NbEchecCommunication
        {
            get { return nbEchecCommunication; }
            set { nbEchecCommunication = value; }
        }


        /// <summary>
        /// Code Moteur
        /// </summary>
        [XmlElement()]
        public string MotorCode
        {
            get
            {
                return motorcode;
            }
            set
            {
                motorcode = value;
            }
        }


        /// <summary>
        /// Bloquer alarme
        /// </summary>
        [XmlIgnore()]
        public bool Alarm
        {
            get { return alarm; }
            set { alarm = value; }
        }


        /// <summary>
        /// Excluded from XML like the other alarm flags.
        /// </summary>
        [XmlIgnore()]
        public bool TechnicAlarm
        {
            get 
            {
                return technicalarm;
            }
            // Copies the current value into savetechnicalarm before overwriting it. Example: true,
            // then set to false, leaves TechnicAlarm false and SaveTechnicAlarm true. Setting
            // Alarm keeps no such copy.
            set 
            {
                savetechnicalarm = technicalarm;
                technicalarm = value;
            }
        }


        [XmlIgnore()]
        public bool SaveAlarm
        {
            get 
            {
                return savealarm;
            }
            set
            {
                savealarm = value;
            }
        }


        [XmlIgnore()]
        public bool SaveTechnicAlarm
        {
            get 
            {
                return savetechnicalarm;
            }
            set 
            {
                savetechnicalarm = value;
            }
        }

        [XmlIgnore()]
        public bool EndExecTask
        {
            get { return endExecTask; }
            set { endExecTask = value; }
        }

        public Devices.Slave Slave
        {
            get 
            { 
                return slave;
            }
            set 
            {
                slave = value; 
            }
        }


        /// <summary>
        /// Only the Ressources constructor sets this; that constructor leaves dataaccess and
        /// database null, so the Sql methods cannot run on such an instance.
        /// </summary>
        protected SOFT_UTILS.RESSOURCES.Ressources ressources = null;

        /// <summary>
        /// Schema name pasted into every UPDATE and SELECT. Set by the constructors, Week, and the
        /// loops in SqlSearchAcquisitionList and SqlEchecCom.
        /// </summary>
        private string week = "";
        public string Week
        {
            get
            {
                return week;
            }
            set
            {
                week = value;
            }
        }

        #endregion

        #region Constructeur
        /// <summary>
        /// Leaves dataaccess, database and week unset; used for rows built in searches.
        /// </summary>
        public Acquisition()
        {
        }

        /// <summary>
        /// state stays aucun here, unlike the two constructors below, which set initial.
        /// </summary>
        public Acquisition(DataAccess DataAccess, string user, string Week)
        {
            dataaccess = DataAccess;
            week = Week;
        }

        public Acquisition(DataAccess DataAccess, string Week)
        {
            dataaccess = DataAccess;
            week = Week;
            state = eState.initial;
        }

        /// <summary>
        /// Takes the connection from the Database, so inserts (database.DataAccess) and updates
        /// (dataaccess) use one object. Database must not be null.
        /// </summary>
        public Acquisition(Database Database, string Week)
        {
            dataaccess = Database.DataAccess;
            database = Database;
            week = Week;
            state = eState.initial;
        }

        public Acquisition(SOFT_UTILS.RESSOURCES.Ressources Ressources)
        {
            ressources = Ressources;
        }
        #endregion

        #region Methodes

        /// <summary>
        /// Returns a format string with {0} for the period count and {1} for the start. TempsReel
        /// has no placeholders. An enum value outside the five members, such as (ePeriodType)7,
        /// throws.
        /// </summary>
        public string TaskLabel(ePeriodType periodtype)
        {
            string _Label = "";
            switch (periodtype)
            {
                case ePeriodType.TempsReel:
                    _Label = "Temps réel";
                    break;
                case ePeriodType.QuartHeure:
                    _Label = "Tous les {0} quarts d'heures à partir de {1}";
                    break;
                case ePeriodType.Heure:
                    _Label = "Toutes les {0} heures à partir de {1}";
                    break;
                case ePeriodType.Jour:
                    _Label = "Tous les {0} jours à partir de {1}";
                    break;
                case ePeriodType.Semaine:
                    _Label = "Toutes les {0} seamines à partir de {1}";
                    break;
                default:
                    throw new System.Exception("Label tâche inconnu");
            }
            return _Label;
        }

        /// <summary>
        /// Unit name for display; same cases and same exception as TaskLabel.
        /// </summary>
        public string PeriodLabel(ePeriodType periodtype)
        {
            string _Label = "";
            switch (periodtype)
            {
                case ePeriodType.TempsReel:
                    _Label = "Temps réel";
                    break;
                case ePeriodType.QuartHeure:
                    _Label = "Quart(s) d'heure(s)";
                    break;
                case ePeriodType.Heure:
                    _Label = "Heure(s)";
                    break;
                case ePeriodType.Jour:
                    _Label = "Jour(s)";
                    break;
                case ePeriodType.Semaine:
                    _Label = "Semaine(s)";
                    break;
                default:
                    throw new System.Exception("Label tâche inconnu");
            }
            return _Label;
        }

        /// <summary>
        /// Gère la reprogrammation attendre d'avoir 2 acquisitions pour avoir une periode
        /// </summary>
        /// <returns></returns>
        public DateTime LastTimeExec()
        {
            //Temps écoulé depuis le dernier passage
            long tick_now = DateTime.Now.Ticks;
            long tick_start = (End == new DateTime(1, 1, 1)) ? Start.Ticks : End.Ticks;
            long tick_elapsed = tick_now - tick_start;
            TimeSpan tsElapsed = TimeSpan.FromTicks(tick_elapsed);
            double min = tsElapsed.TotalMinutes;
            // Multiplies the period count by the unit's minutes. Example: Period 2 with Heure
            // gives 2 * 60 = 120.
            int lastseconds = (Period * MinuteTimeUnitsArray[(int)PeriodType]);
            // The third argument of TimeSpan(days, hours, minutes, seconds) is minutes, so the 120
            // above becomes a two-hour step.
            TimeSpan tsdifference = new TimeSpan(0, 0, lastseconds, 0);
            // The schedule is anchored on End, not on Start.
            DateTime xdate = End.Add(tsdifference);
            // Adds whole periods until the date is no longer before now. Example: End 10:00, step
            // 2 h, now 15:30 gives 12:00, 14:00, then 16:00. A zero step (TempsReel) skips the
            // loop and returns End.
            while (tsdifference.Ticks > 0 && xdate < DateTime.Now)
            {
                xdate = xdate.Add(tsdifference);
            }
            return xdate;
        }


        #region Gestion de la base de donnees

        public decimal SqlAddAcquisition(eType TaskType)
        {
            NpgsqlDataReader reader = null;
            decimal IdSoft;
            // Held for the whole insert and commit, so no other instance's database call
            // interleaves.
            lock (dblock)
            {
                try
                {
                    IdSoft = -1;
                    DateTime dtnow = DateTime.Now;
                    NpgsqlParameter[] npc = new NpgsqlParameter[5];
                    NpgsqlParameter npdate = new NpgsqlParameter("@date", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = dtnow };
                    NpgsqlParameter nphash = new NpgsqlParameter("@hashcode", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = HashCode };
                    NpgsqlParameter npcode = new NpgsqlParameter("@code", NpgsqlTypes.NpgsqlDbType.Integer) { Value = (int)TaskType };
                    NpgsqlParameter npuser = new NpgsqlParameter("@user", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = user };
                    NpgsqlParameter npname = new NpgsqlParameter("@name", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = name };

                    npc[0] = npdate;
                    npc[1] = nphash;
                    npc[2] = npcode;
                    npc[3] = npuser;
                    npc[4] = npname;

                    int nb = 0;
                    string msgerr = "";
                    string msginfo = "";

                    // Executes through database.DataAccess, so database must be set; a null scalar
                    // converts to 0.
                    object idsoft = database.DataAccess.SqlExecutePs("public.fc_acquisition_Insert", npc, DataAccess.eTypeExecute.SCALAIRE, out nb, out msgerr, out msginfo);
                    IdSoft = Convert.ToDecimal(idsoft);
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // After the call, whether it succeeded or threw, commits and closes any open
                    // transaction on dataaccess. Errors there are swallowed, so a failed commit
                    // does not replace the original exception.
                    NpgsqlTransaction _transaction = dataaccess.GetTrans() as NpgsqlTransaction;
                    if (_transaction != null)
                    {
                        try
                        {
                            dataaccess.CommitTrans();
                            dataaccess.CloseTrans();
                        }
                        catch
                        { }
                    }
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
                return IdSoft;
            }

        }


        /// <summary>
        /// Copies the fields the insert needs from another task, then inserts them under this
        /// instance's database and week.
        /// </summary>
        public decimal SqlAddAcquisition(Acquisition Acquisition)
        {
            type = Acquisition.type;
            user = Acquisition.user;
            name = Acquisition.name;
            apcode = Acquisition.apcode;
            apnumber = Acquisition.apnumber;
            // Stores the numeric period type, for example Jour gives 3, which the insert sends as
            // @periode.
            period = (int)Acquisition.PeriodType;
            motorcode = Acquisition.MotorCode;
            code = Acquisition.Code;
            return SqlAddAcquisition();
        }


        /// <summary>
        /// Full insert with eleven parameters. Date is now and hash is empty. Returns the value
        /// produced by public.fc_acquisition_Insert, converted to decimal.
        /// </summary>
        public decimal SqlAddAcquisition()
        {
            decimal IdSoft = -1;
            NpgsqlDataReader reader = null;

            lock (dblock)
            {
                try
                {
                    NpgsqlParameter[] npc = new NpgsqlParameter[11];
                    NpgsqlParameter npdate = new NpgsqlParameter("@date", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = DateTime.Now };
                    // HashCode is not sent here; the stored hash is always empty for this
                    // overload.
                    NpgsqlParameter nphash = new NpgsqlParameter("@hashcode", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = "" };
                    NpgsqlParameter nptype = new NpgsqlParameter("@type", NpgsqlTypes.NpgsqlDbType.Integer) { Value = (int)type };
                    NpgsqlParameter npuser = new NpgsqlParameter("@user", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = user };
                    NpgsqlParameter npname = new NpgsqlParameter("@name", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = name };
                    NpgsqlParameter npapcode = new NpgsqlParameter("@apcode", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = apcode };
                    NpgsqlParameter npapnumber = new NpgsqlParameter("@apnumber", NpgsqlTypes.NpgsqlDbType.Integer) { Value = apnumber };
                    NpgsqlParameter npperiode = new NpgsqlParameter("@periode", NpgsqlTypes.NpgsqlDbType.Integer) { Value = period };
                    NpgsqlParameter npmotorcode = new NpgsqlParameter("@motorcode", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = motorcode };
                    // The week goes to the function as a parameter, not into the statement text as
                    // in the updates.
                    NpgsqlParameter npweek = new NpgsqlParameter("@week", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = week };
                    NpgsqlParameter npacqcode = new NpgsqlParameter("@acqcode", NpgsqlTypes.NpgsqlDbType.Integer) { Value = code };

                    npc[0] = npdate;
                    npc[1] = nphash;
                    npc[2] = nptype;
                    npc[3] = npuser;
                    npc[4] = npname;
                    npc[5] = npapcode;
                    npc[6] = npapnumber;
                    npc[7] = npperiode;
                    npc[8] = npmotorcode;
                    npc[9] = npweek;
                    npc[10] = npacqcode;

                    int nb = 0;
                    string msgerr = "";
                    string msginfo = "";

                    // Same function name as the five-parameter overload, with a different argument
                    // list; the server resolves which signature runs.
                    object idsoft = database.DataAccess.SqlExecutePs("public.fc_acquisition_Insert", npc, DataAccess.eTypeExecute.SCALAIRE, out nb, out msgerr, out msginfo);
                    // Returns -1 only if the lines before this assignment never complete; any
                    // exception is rethrown first.
                    IdSoft = Convert.ToDecimal(idsoft);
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
            }
            return IdSoft;
        }


        public int SqlUpdateAcquisition(Acquisition acquisition, string filter)
        {
            lock (dblock)
            {
                int nb = 0;
                try
                {
                    NpgsqlParameter[] npc = new NpgsqlParameter[10];
                    NpgsqlParameter npstate = new NpgsqlParameter("@state", NpgsqlTypes.NpgsqlDbType.Integer) { Value = (int)acquisition.State };
                    NpgsqlParameter npmsgerr = new NpgsqlParameter("@msgError", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = acquisition.MessageError };
                    NpgsqlParameter npmsginfo = new NpgsqlParameter("@msgInfo", NpgsqlTypes.NpgsqlDbType.Varchar) { Value = acquisition.MessageInfo };
                    NpgsqlParameter nppowerlevel = new NpgsqlParameter("@powerlevel", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.PowerLevel };
                    NpgsqlParameter nppercentprogress = new NpgsqlParameter("@percentprogress", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.PercentProgress };
                    NpgsqlParameter nppercentsignal = new NpgsqlParameter("@percentsignal", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.SignalPower };

                    NpgsqlParameter npid = new NpgsqlParameter("@id", NpgsqlTypes.NpgsqlDbType.Bigint) { Value = acquisition.Id };
                    NpgsqlParameter npnbtry = new NpgsqlParameter("@nbtry", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.NbTry };
                    NpgsqlParameter npnbechec = new NpgsqlParameter("@nbecheccom", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.NbEchecCommunication };
                    NpgsqlParameter npsuppri = new NpgsqlParameter("@supprime", NpgsqlTypes.NpgsqlDbType.Bit) { Value = acquisition.Supprime };

                    npc[0] = npstate;
                    npc[1] = npmsgerr;
                    npc[2] = npmsginfo;
                    npc[3] = nppowerlevel;
                    npc[4] = nppercentprogress;
                    npc[5] = nppercentsignal;
                    npc[6] = npid;
                    npc[7] = npnbtry;
                    npc[8] = npnbechec;
                    npc[9] = npsuppri;

                    string _sql = "";
                    // Empty filter: writes every tracked column of the single row whose ACQ_ID
                    // equals acquisition.Id.
                    if (filter == "")
                    {
                        _sql = " UPDATE " + week + ".ACQUISITIONS SET "
                        + " ACQ_STATE=@state "
                        + " ,ACQ_MESSAGEERREUR=@msgError "
                        + " ,ACQ_MESSAGEINFO=@msgInfo "
                        + " ,ACQ_NIVEAUPILE=@powerlevel "
                        + " ,ACQ_PERCENTPROGRESS=@percentprogress "
                        + " ,ACQ_PERCENTSIGNAL=@percentsignal "
                        + " ,ACQ_NBTRY=@nbtry "
                        + " ,ACQ_NBECHECCOM=@nbecheccom "
                        + " ,ACQ_SUPPRIME=@supprime"
                        + " WHERE ACQ_ID= @id ";
                    }
                    else
                    {
                        // Non-empty filter: only ACQ_STATE changes, on every row of this week's
                        // table that matches filter. The filter text is inserted as is and must be
                        // valid SQL.
                        _sql = " UPDATE " + week + ".ACQUISITIONS SET "
                        + " ACQ_STATE=@state "
                        + "WHERE " + filter;
                    }
                    // The scalar result is cast to int, so the DataAccess must return an int for
                    // NON_SCALAIRE.
                    nb = (int)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.NON_SCALAIRE, _sql, npc, null);
                }
                catch (Exception e)
                {
                    throw e;
                }
                return nb;
            }
        }


        /// <summary>
        /// Updates the failure count, battery level and signal percentage, either by id or by
        /// filter.
        /// </summary>
        public int SqlUpdateAcquisitionNbEchec(Acquisition acquisition, string filter)
        {
            int nb = 0;
            lock (dblock)
            {
                try
                {
                    NpgsqlParameter[] npc = new NpgsqlParameter[4];
                    NpgsqlParameter npnbechec = new NpgsqlParameter("@nbechec", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.NbEchecCommunication };
                    NpgsqlParameter npid = new NpgsqlParameter("@id", NpgsqlTypes.NpgsqlDbType.Bigint) { Value = acquisition.Id };
                    NpgsqlParameter nppower = new NpgsqlParameter("@niveaupile", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.PowerLevel };
                    NpgsqlParameter npsigpower = new NpgsqlParameter("@signalpower", NpgsqlTypes.NpgsqlDbType.Integer) { Value = acquisition.SignalPower };
                    npc[0] = npnbechec;
                    npc[1] = npid;
                    npc[2] = nppower;
                    npc[3] = npsigpower;

                    string _sql = "";
                    // Both branches set the same three columns; only the WHERE clause differs
                    // (ACQ_ID or filter).
                    if (filter == "")
                    {
                        _sql = " UPDATE " + week + ".ACQUISITIONS SET "
                        + " ACQ_NBECHECCOM=@nbechec "
                        + " ,ACQ_NIVEAUPILE=@niveaupile "
                        + " ,ACQ_PERCENTSIGNAL=@signalpower "
                        + " WHERE ACQ_ID= @id ";
                    }
                    else
                    {
                        _sql = " UPDATE " + week + ".ACQUISITIONS SET "
                        + " ACQ_NBECHECCOM=@nbechec "
                        + " ,ACQ_NIVEAUPILE=@niveaupile "
                        + " ,ACQ_PERCENTSIGNAL=@signalpower " 
                        + " WHERE " + filter;
                    }
                    nb = (int)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.NON_SCALAIRE, _sql, npc, null);
                }
                catch (Exception e)
                {
                    throw e;
                }

                return nb;
            }
        }


        /// <summary>
        /// Sets ACQ_STATE on all rows matching filter in the week schema and returns the row count.
        /// </summary>
        public int SqlUpdateAcquisitionsState(eState state, string filter)
        {
            int nb = 0;
            lock (dblock)
            {
                try
                {
                    NpgsqlParameter[] npc = new NpgsqlParameter[1];
                    NpgsqlParameter npstate = new NpgsqlParameter("@state", NpgsqlTypes.NpgsqlDbType.Integer) { Value = (int)state };
                    npc[0] = npstate;
                    string _sql = "";
                    // The statement is built only when filter is non-empty; otherwise an empty
                    // command string is passed on.
                    if (filter != "")
                    {
                        _sql = " UPDATE " + week + ".ACQUISITIONS SET "
                        + " ACQ_STATE=@state "
                        + "WHERE " + filter;
                    }
                    nb = (int)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.NON_SCALAIRE, _sql, npc, null);
                }
                catch (Exception e)
                {
                    throw e;
                }
                return nb;
            }
        }


        /// <summary>
        /// Array form of the four-argument search, with no limit.
        /// </summary>
        public Acquisition[] SqlSearchAcquisition(DateTime start, DateTime end, string filter, bool desc)
        {
            // Lock is reentrant for the same thread, so the nested lock in
            // SqlSearchAcquisitionList does not block.
            lock (dblock)
            {

                List<Acquisition> acquisitionList = SqlSearchAcquisitionList(start, end, filter, desc);
                Acquisition[] acquisitions = new Acquisition[acquisitionList.Count];
                acquisitionList.CopyTo(acquisitions);                
                return acquisitions;
            }


        }


        /// <summary>
        /// Forwards with an empty Top, so no LIMIT is applied.
        /// </summary>
        public List<Acquisition> SqlSearchAcquisitionList(DateTime start, DateTime end, string filter, bool desc)
        {
            return SqlSearchAcquisitionList(start, end, filter, "", desc);
        }


        /// <summary>
        /// Returns true when, in a week covering today, the newest ALARMES row (highest AL_ID) has
        /// AL_ETAT 1, AL_MODE 5 and AL_CONFIGTYPE 3.
        /// </summary>
        public bool SqlEchecCom()
        {
            lock (dblock)
            {            
                bool status = false;
                NpgsqlDataReader reader = null;
                try
                {
                    // The range is today to today, which normally yields one week. If there are
                    // several, a match in any of them keeps status true, because nothing resets
                    // it.
                    List<ConfigElement> _List = database.ListOfWeeks(DateTime.Now, DateTime.Now);
                    foreach (ConfigElement cfg in _List)
                    {
                        // Leaves week set to the last schema scanned, which changes where later
                        // updates on this instance go.
                        week = cfg.Name;
                        // The join keeps only the row with the overall maximum AL_ID; the
                        // conditions are then tested on that row alone, so an older matching alarm
                        // does not count.
                        string _sql = "SELECT "
                            + " AL_ID FROM " + week + ".ALARMES A "
                            + "  INNER JOIN (SELECT MAX(AL_ID) MAX_AL_ID FROM " + week + ".ALARMES ) B "
                            + " ON A.AL_ID=B.MAX_AL_ID"
                            + "  WHERE AL_ETAT= 1 AND AL_MODE='" + 5 + "' AND AL_CONFIGTYPE='" + 3 + "' ORDER BY AL_ID DESC LIMIT 1";
                        NpgsqlParameter[] npc = new NpgsqlParameter[0];
                        reader = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.READER, _sql, npc, null);
                        // Read() is the real test; HasRows only skips it on empty results.
                        if (reader.HasRows)
                        {
                            if (reader.Read())
                            {
                                status = true;
                            }
                        }
                        // Closed inside the loop so the next week can open a new reader on the
                        // same connection.
                        if (reader != null)
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                    }
                }
                catch (InvalidOperationException ioex)
                {
                    throw ioex;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Covers a reader left open when an exception leaves the loop early.
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
                return status;
            }
        }

 
        /// <summary>
        /// Searches every week schema from start to end and returns the rows concatenated week by
        /// week, in the order ListOfWeeks returns them. Sets week to each schema in turn.
        /// </summary>
        public List<Acquisition> SqlSearchAcquisitionList(DateTime start, DateTime end, string filter, string Top, bool desc)
        {
            lock (dblock)
            {
                NpgsqlDataReader reader = null;
                List<Acquisition> acquisitionList = new List<Acquisition>();
                try
                {
                    // start and end choose both the schemas to scan and the ACQ_DATE range filter.
                    List<ConfigElement> _List = database.ListOfWeeks(start, end);
                    foreach (ConfigElement cfg in _List)
                    {
                        // Filtre
                        week = cfg.Name;
                        // Builds the WHERE clause; the user filter is appended with AND or starts
                        // the clause.
                        string _xwhere = "";
                        // Both dates at 1970-01-01 turn off the date condition. Example: start
                        // 1970-01-01 and end 1970-01-01 with filter "ACQ_STATE=40" gives " WHERE
                        // ACQ_STATE=40".
                        if (!((start == new DateTime(1970, 1, 1)) && (end == new DateTime(1970, 1, 1))))
                        {
                            _xwhere += " WHERE ACQ_DATE >= @start AND ACQ_DATE <= @end ";
                        }
                        if (_xwhere != "")
                        {
                            if (filter != "")
                                _xwhere = _xwhere + " AND " + filter;
                        }
                        else if (filter != "")
                        {
                            _xwhere = _xwhere + " WHERE " + filter;
                        }

                        // Requete
                        string _sql = " SELECT ";
                        // Start, Period and MotorCode are not selected, so they stay at their
                        // defaults on the returned objects.
                        _sql +=
                        "  ACQ_ID" +
                        "  ,ACQ_DATE" +
                        "  ,ACQ_HASHCODE" +
                        "  ,ACQ_CODE" +
                        "  ,ACQ_USER" +
                        "  ,ACQ_TYPE" +
                        "  ,ACQ_MESSAGEERREUR" +
                        "  ,ACQ_MESSAGEINFO" +
                        "  ,ACQ_SUPPRIME" +
                        "  ,ACQ_NIVEAUPILE" +
                        "  ,ACQ_STATE" +
                        "  ,ACQ_PERCENTPROGRESS" +
                        "  ,ACQ_PERCENTSIGNAL" +
                        "  ,ACQ_NAME" +
                        "  ,ACQ_END" +
                        "  ,ACQ_AP_CODE" +
                        "  ,ACQ_AP_NUMBER" +
                        "  ,ACQ_PERIODE" +
                        "  ,ACQ_NBTRY" +
                        " FROM " + week + ".ACQUISITIONS " + _xwhere + " ORDER BY ACQ_ID";

                        // Sorting and the limit apply within each week's query, so rows are
                        // ordered per week, not across the whole result.
                        if (desc)
                        {
                            _sql += " DESC";
                        }

                        int top;
                        // LIMIT is per week: Top "10" over three weeks can return up to 30 rows. A
                        // non-numeric Top is ignored.
                        if (!string.IsNullOrEmpty(Top) && int.TryParse(Top, out top))
                        {
                            _sql = _sql + " LIMIT " + top;
                        }

                        // Both parameters are always passed, even when the WHERE clause does not
                        // use them.
                        NpgsqlParameter[] npc = new NpgsqlParameter[2];
                        NpgsqlParameter p1 = new NpgsqlParameter("@start", NpgsqlTypes.NpgsqlDbType.Timestamp, 8) { Value = SOFT_UTILS.Dates.DateValide(start) };
                        NpgsqlParameter p2 = new NpgsqlParameter("@end", NpgsqlTypes.NpgsqlDbType.Timestamp, 8) { Value = SOFT_UTILS.Dates.DateValide(end) };
                        npc[0] = p1;
                        npc[1] = p2;

                        reader = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.READER, _sql, npc, null);
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // Each row becomes a new detached Acquisition with no connection
                                // and an empty week.
                                Acquisition acquisition = new Acquisition();
                                acquisition.Id = Convert.ToDecimal(reader["ACQ_ID"]);
                                acquisition.Date = Convert.ToDateTime(reader["ACQ_DATE"]);
                                acquisition.HashCode = Convert.ToString(reader["ACQ_HASHCODE"]);
                                // Columns with an IsDBNull guard may be NULL and keep the object's
                                // default then; the others are read directly and must hold a
                                // value.
                                if (!Convert.IsDBNull(reader["ACQ_CODE"]))
                                    acquisition.Code = Convert.ToInt32(reader["ACQ_CODE"]);
                                acquisition.User = Convert.ToString(reader["ACQ_USER"]);
                                if (!Convert.IsDBNull(reader["ACQ_TYPE"]))
                                {
                                    acquisition.Type =(eType)Enum.ToObject(typeof(eType),Convert.ToInt32(reader["ACQ_TYPE"]));
                                }
                                acquisition.MessageError = Convert.ToString(reader["ACQ_MESSAGEERREUR"]);
                                acquisition.MessageInfo = Convert.ToString(reader["ACQ_MESSAGEINFO"]);
                                // ACQ_SUPPRIME is read without a null check; Convert.ToBoolean on
                                // DBNull throws.
                                acquisition.Supprime = Convert.ToBoolean(reader["ACQ_SUPPRIME"]);
                                if (!Convert.IsDBNull(reader["ACQ_NIVEAUPILE"]))
                                    acquisition.PowerLevel = Convert.ToInt32(reader["ACQ_NIVEAUPILE"]);
                                // ACQ_STATE must be non-null; a number outside eState is kept as
                                // an undefined enum value.
                                acquisition.State = (eState)Enum.ToObject(typeof(eState), Convert.ToInt32(reader["ACQ_STATE"]));
                                if (!Convert.IsDBNull(reader["ACQ_PERCENTPROGRESS"]))
                                {
                                    // Progress is capped at 100. Example: 130 is stored as 100, 45
                                    // stays 45.
                                    int xpercent = Convert.ToInt32(reader["ACQ_PERCENTPROGRESS"]) < 100 ? Convert.ToInt32(reader["ACQ_PERCENTPROGRESS"]) : 100;
                                    acquisition.PercentProgress = xpercent;
                                }
                                if (!Convert.IsDBNull(reader["ACQ_PERCENTSIGNAL"]))
                                    acquisition.SignalPower = Convert.ToInt32(reader["ACQ_PERCENTSIGNAL"]);
                                acquisition.Name = Convert.ToString(reader["ACQ_NAME"]);
                                if (!Convert.IsDBNull(reader["ACQ_END"]))
                                    acquisition.End = Convert.ToDateTime(reader["ACQ_END"]);
                                acquisition.ApCode = Convert.ToString(reader["ACQ_AP_CODE"]);
                                // ACQ_AP_NUMBER must be non-null, since no guard precedes this
                                // conversion.
                                acquisition.ApNumber = Convert.ToInt32(reader["ACQ_AP_NUMBER"]);
                                if (!Convert.IsDBNull(reader["ACQ_NBTRY"]))
                                    acquisition.NbTry = Convert.ToInt32(reader["ACQ_NBTRY"]);
                                if (!Convert.IsDBNull(reader["ACQ_PERIODE"]))
                                {
                                    // ACQ_PERIODE fills PeriodType, not Period, matching how
                                    // inserts store the period type there.
                                    acquisition.PeriodType = (ePeriodType)Enum.ToObject(typeof(ePeriodType), Convert.ToInt32(reader["ACQ_PERIODE"]));
                                }
                                // Rows keep the SQL order within the week; the weeks follow one
                                // another in the list.
                                acquisitionList.Add(acquisition);
                             }
                        }
                        if (reader != null)
                        {
                            reader.Close();
                            reader.Dispose();
                        }
                    }

                }
                catch (InvalidOperationException ioex)
                {
                    throw ioex;
                }
                catch (Exception e)
                {
                    throw e;
                }
                finally
                {
                    // Closes a reader left open when an exception interrupts the loop.
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
                // Returned empty, not null, when no week or no row matches.
                return acquisitionList;
            }
        }


        #endregion 

        #region Interface IDisposable Membres

        /// <summary>
        /// Disposes the connection passed in or taken from the Database. Clones and the Database
        /// share that object, so it is disposed for all of them.
        /// </summary>
        public void Dispose()
        {
            if (dataaccess != null)
            {
                dataaccess.Dispose();
            }
        }

        #endregion

        #region ICloneable Membres

        /// <summary>
        /// Shallow copy: the clone shares dataaccess, database, slave and ressources with the
        /// original, and value fields are copied.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #endregion

    } 
    #endregion

} 
