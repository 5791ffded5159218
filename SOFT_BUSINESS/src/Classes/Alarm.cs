/*
 * Holds one alarm record and stores and finds alarms in a PostgreSQL database through Npgsql, with
 * the tables split into one schema per week. An instance built with a Database takes its
 * DataAccess from it. Inserts go through stored procedures. Searches build SQL text with a DBNAME
 * placeholder, swap in each week's schema name, run the query once per week and merge the rows
 * into one DataTable. Filter, sort and row-limit arguments are raw SQL fragments appended to the
 * text. A static lock serialises the history searches, the link lookup and the update across all
 * instances, while SqlSearchAlarms guards itself with a per-instance busy flag instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Xml.Serialization;
using Npgsql;
using NpgsqlTypes;
using SOFT_DAL;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes
{
    [Serializable()]
    public class Alarm : IDisposable
    {
        /// <summary>
        /// Stored in AL_TYPE as its integer. The journal query maps values 0 to 6 onto the labels
        /// #T0# to #T6#, so a new member also needs a WHEN branch and a label there.
        /// </summary>
        public enum eTypeAlarm
        {
            Aucune = 0,
            Voyant = 1,
            Relais = 2,
            EntreeTor = 3,
            Voyant_Relais = 4,
            Technique = 5,
            Logicielle = 6
        }
        /// <summary>
        /// Stored in AL_MODE as its integer. Several names are aliases that share a value, e.g.
        /// UP_EDGE, DiscretHaut and FrontMontant are all 1, so turning a stored value back into a
        /// name may give any one of them.
        /// </summary>
        public enum eAlarmMode
        {
            Aucun = 0,
            FrontMontant = 1,
            FrontDescendant = 2,
            Regulation = 3,
            Surveillance = 4,
            Technique = 5,
            FrontMontantHysteresis = 6,
            FrontDescendantHysteresis = 7,
            // Noms des écrans du configurateur (un seul seuil : fronts ; deux seuils : régulation, surveillance,
            // dans l'ordre des libellés de FRM_conditionAlarme)
            UP_EDGE = FrontMontant, DiscretHaut = FrontMontant, DOWN_EDGE = FrontDescendant, DiscretBas = FrontDescendant,
            /// <summary>
            /// OUT_INTERVAL_VALUE is 3 and THRESHOLD1 is 4. In the journal query only mode 4 gets
            /// the AL_SEUIL text appended to its label.
            /// </summary>
            OUT_INTERVAL_VALUE = Regulation, THRESHOLD1 = Surveillance, TEST = Technique,
            /// <summary>
            /// Valeur dans l'intervalle, et fenêtre basse/haute des Kistock : TestCondtition ne les évalue pas
            /// </summary>
            INTERVAL_VALUE = 8, Window = 9
        }
        /// <summary>
        /// Stored in AL_ETAT. The journal query gives 0 one label and every non-zero value the
        /// other, so Alarm and ForDelete are shown the same way there.
        /// </summary>
        public enum eAlarmState
        {
            Alarm = 1,
            Normal = 0,
            ForDelete = 2,
        }
        /// <summary>
        /// Manuel and Application are aliases: Manuel equals Oui (2) and Application equals Auto
        /// (3). The value is sent to the insert procedure as that integer.
        /// </summary>
        public enum eAlarmDemandeAcquittement
        {
            Sans = 0,
            Non = 1,
            Oui = 2,
            Auto = 3,
            Manuel = Oui, Application = Auto,
        }

        /// <summary>
        /// Both stay null when the instance is built without a Database, and the methods that call
        /// dataaccess then hit a null reference. The Database setter assigns only database, so
        /// dataaccess is still null after it.
        /// </summary>
        protected Database database = null;
        protected DataAccess dataaccess = null;
        /// <summary>
        /// This lock is static, so it is shared by every Alarm instance. A history search, link
        /// lookup or update on one instance waits for any of these running on another.
        /// </summary>
        private static readonly object dblock = new object();
        /// <summary>
        /// Set only from outside through Id. SqlUpdateAlarme uses it to pick the row. SqlAddAlarm
        /// does not write the new id back here.
        /// </summary>
        private decimal id = 0;
        private eAlarmMode mode = eAlarmMode.Aucun;
        private eTypeAlarm type = eTypeAlarm.Aucune;
        private eAlarmState etat = eAlarmState.Normal;
        private DateTime date;
        private string hashcode = "";
        private string nomfic = "";
        private string message = "";
        /// <summary>
        /// Text that the journal query appends after the mode label when the mode is 4, e.g. label
        /// then '-' then this value.
        /// </summary>
        private string seuil = "";
        private string msgacquitting = "";
        private string useracquitting = "";
        private DateTime dateacquitting;
        private int typeacquittement = 0;
        private string slavecode = "";
        private long numslave = 0;
        private int numchannel = 0;
        private eAlarmDemandeAcquittement acknowledege = eAlarmDemandeAcquittement.Sans;
        private AlarmConfig.eAlarmConfigType alarmconfigtype = AlarmConfig.eAlarmConfigType.Aucun;
        /// <summary>
        /// Schema name queried by SqlSearchAlarmsHisto and SqlSearchAlarmsHistoJournal when start
        /// and end fall in the same week. It is set only from outside, through Week.
        /// </summary>
        protected string week = "";
        private decimal alidsoft = 0;
        /// <summary>
        /// True while no SqlSearchAlarms call is running on this instance. The search clears it on
        /// entry and sets it back in finally.
        /// </summary>
        private bool searchlibre = true;

        public Database Database
        {
            get { return database; }
            set { database = value; }
        }
        public decimal Id
        {
            get { return id; }
            set { id = value; }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public DateTime DateAcquitting
        {
            get { return dateacquitting; }
            set { dateacquitting = value; }
        }
        public eAlarmMode Mode
        {
            get { return mode; }
            set { mode = value; }
        }
        public eTypeAlarm Type
        {
            get { return type; }
            set { type = value; }
        }
        public eAlarmState Etat
        {
            get { return etat; }
            set { etat = value; }
        }
        public string HashCode
        {
            get { return hashcode; }
            set { hashcode = value; }
        }
        public string NomFic
        {
            get { return nomfic; }
            set { nomfic = value; }
        }
        public string Message
        {
            get { return message; }
            set { message = value; }
        }
        public string Seuil
        {
            get { return seuil; }
            set { seuil = value; }
        }
        public string MsgAcquitting
        {
            get { return msgacquitting; }
            set { msgacquitting = value; }
        }
        public string UserAcquitting
        {
            get { return useracquitting; }
            set { useracquitting = value; }
        }
        public int TypeAcquittement
        {
            get { return typeacquittement; }
            set { typeacquittement = value; }
        }
        public string Slavecode
        {
            get { return slavecode; }
            set { slavecode = value; }
        }
        public long Numslave
        {
            get { return numslave; }
            set { numslave = value; }
        }
        public int Numchannel
        {
            get { return numchannel; }
            set { numchannel = value; }
        }
        public eAlarmDemandeAcquittement Acknowledege
        {
            get { return acknowledege; }
            set { acknowledege = value; }
        }
        public AlarmConfig.eAlarmConfigType AlarmConfigType
        {
            get { return alarmconfigtype; }
            set { alarmconfigtype = value; }
        }
        /// <summary>
        /// Week is left out of XML serialisation, so a deserialised alarm keeps the empty initial
        /// value until Week is set.
        /// </summary>
        [XmlIgnore]
        public string Week
        {
            get { return week; }
            set { week = value; }
        }
        public decimal alIdSoft
        {
            get { return alidsoft; }
            set { alidsoft = value; }
        }

        /// <summary>
        /// Constructeurs
        /// </summary>
        public Alarm() { }
        /// <summary>
        /// Reads DataAccess from the given Database, so a null argument throws here rather than at
        /// the first query.
        /// </summary>
        public Alarm(Database Database)
        {
            this.dataaccess = Database.DataAccess;
            database = Database;
        }
        /// <summary>
        /// date is set to the current time and then replaced by datealarm, so the stored date is
        /// always the caller's value. The same holds in the next three constructors.
        /// </summary>
        public Alarm(Database Database, eAlarmMode Mode, eTypeAlarm Type, eAlarmState Etat, long Numslave, int Numchannel, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal alidsoft)
        {
            this.database = Database;
            this.dataaccess = Database.DataAccess;
            this.mode = Mode;
            this.type = Type;
            this.etat = Etat;
            this.date = DateTime.Now;
            this.numslave = Numslave;
            this.numchannel = Numchannel;
            this.date = datealarm;
            this.alarmconfigtype = AlarmConfigType;
            this.alidsoft = alidsoft;
        }
        /// <summary>
        /// Same as the previous constructor, plus the slave code and the acknowledgement request.
        /// SqlAddAlarm sends both to the insert procedure.
        /// </summary>
        public Alarm(Database Database, eAlarmMode Mode, eTypeAlarm Type, eAlarmState Etat, long Numslave, int Numchannel, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal Alidsoft, string Slavecode, eAlarmDemandeAcquittement Acknowledege)
        {
            this.database = Database;
            this.dataaccess = Database.DataAccess;
            this.mode = Mode;
            this.type = Type;
            this.etat = Etat;
            this.date = DateTime.Now;
            this.numslave = Numslave;
            this.numchannel = Numchannel;
            this.date = datealarm;
            this.alarmconfigtype = AlarmConfigType;
            this.alidsoft = Alidsoft;
            this.slavecode = Slavecode;
            this.acknowledege = Acknowledege;
        }
        /// <summary>
        /// Has no Database, so the instance can carry data, for example into SqlAddAlarm(Alarm)
        /// called on another instance, but cannot run queries itself.
        /// </summary>
        public Alarm(eAlarmMode Mode, eTypeAlarm Type, eAlarmState Etat, long Numslave, int Numchannel, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal alidsoft)
        {
            this.mode = Mode;
            this.type = Type;
            this.etat = Etat;
            this.date = DateTime.Now;
            this.numslave = Numslave;
            this.numchannel = Numchannel;
            this.date = datealarm;
            this.alarmconfigtype = AlarmConfigType;
            this.alidsoft = alidsoft;
        }
        /// <summary>
        /// The state is forced to Alarm instead of being passed in.
        /// </summary>
        public Alarm(eAlarmMode Mode, eTypeAlarm Type, long Numslave, int Numchannel, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal alidsoft)
        {
            this.mode = Mode;
            this.type = Type;
            this.etat = eAlarmState.Alarm;
            this.date = DateTime.Now;
            this.numslave = Numslave;
            this.numchannel = Numchannel;
            this.date = datealarm;
            this.alarmconfigtype = AlarmConfigType;
            this.alidsoft = alidsoft;
        }
        /// <summary>
        /// Used for acknowledgements, as its comment says. The mode is Aucun, the state Normal, and
        /// no date is given, so date stays at default(DateTime).
        /// </summary>
        public Alarm(eTypeAlarm Type, int Numslave, int Numchannel, AlarmConfig.eAlarmConfigType AlarmConfigType)
        {
            // Pour les aquittements

            this.mode = eAlarmMode.Aucun;
            this.type = Type;
            this.etat = eAlarmState.Normal;
            this.numslave = Numslave;
            this.numchannel = Numchannel;
            this.alarmconfigtype = AlarmConfigType;
        }
        /// <summary>
        /// Builds a technical alarm stamped with the current time: mode Technique and state Alarm.
        /// The channel is -1, which the journal query turns into an empty cell.
        /// </summary>
        public Alarm(Database Database, eTypeAlarm Type, int Numslave, string SlaveCode, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal alIdSoft, string Message)
        {
            //Alarme technique


            this.database = Database;
            this.dataaccess = Database.DataAccess;

            this.mode = eAlarmMode.Technique;
            this.type = Type;
            this.etat = eAlarmState.Alarm;

            this.numslave = Numslave;
            this.numchannel = -1;
            this.alarmconfigtype = AlarmConfigType;
            this.alIdSoft = alIdSoft;
            this.slavecode = SlaveCode;
            this.date = System.DateTime.Now;
            this.message = Message;
        }
        /// <summary>
        /// Same technical alarm as the previous constructor, but it keeps the caller's date instead
        /// of the current time.
        /// </summary>
        public Alarm(Database Database, eTypeAlarm Type, int Numslave, string SlaveCode, DateTime datealarm, AlarmConfig.eAlarmConfigType AlarmConfigType, decimal alIdSoft, string Message)
        {
            //Alarme technique


            this.database = Database;
            this.dataaccess = Database.DataAccess;

            this.mode = eAlarmMode.Technique;
            this.type = Type;
            this.etat = eAlarmState.Alarm;

            this.numslave = Numslave;
            this.numchannel = -1;
            this.alarmconfigtype = AlarmConfigType;
            this.alIdSoft = alIdSoft;
            this.slavecode = SlaveCode;
            this.date = datealarm;
            this.message = Message;
        }

        /// <summary>
        /// Ajout d'une alarme
        /// </summary>
        /// <param name="alarm"></param>
        /// <returns></returns>
        public decimal SqlAddAlarm(Alarm alarm)
        {
            // Copies onto this instance the fields the insert sends, then inserts through this
            // instance's dataaccess, so this instance needs a Database even when alarm has none.
            // Id, hash code, week and the acknowledgement fields are not copied.
            this.date = alarm.date;
            this.mode = alarm.mode;
            this.type = alarm.type;
            this.etat = alarm.etat;
            this.numslave = alarm.numslave;
            this.numchannel = alarm.numchannel;
            this.alarmconfigtype = alarm.alarmconfigtype;
            this.alidsoft = alarm.alidsoft;
            this.slavecode = alarm.slavecode;
            this.message = alarm.message;
            this.acknowledege = alarm.acknowledege;
            this.nomfic = alarm.nomfic;
            this.seuil = alarm.seuil;
            return SqlAddAlarm();
        }

        /// <summary>
        /// Ajout d'une alarme pour une semaine donnée
        /// </summary>
        /// <returns></returns>
        public decimal SqlAddAlarm()
        {
            // Never returned as -1: either the procedure result is converted and assigned, or the
            // exception propagates.
            decimal id = -1;
            try
            {
                NpgsqlParameter[] param = new NpgsqlParameter[13];

                NpgsqlParameter param1 = new NpgsqlParameter("@date", NpgsqlDbType.Timestamp);
                param1.Value = Dates.DateValide(this.Date);

                // Enums go to the procedure as their integer values, e.g. Mode Surveillance is
                // sent as 4 and Etat Normal as 0.
                int mode = Convert.ToInt32(this.Mode);
                int type = Convert.ToInt32(this.Type);
                int etat = Convert.ToInt32(this.Etat);

                NpgsqlParameter parammode = new NpgsqlParameter("@mode", NpgsqlDbType.Integer);
                parammode.Value = mode;
                NpgsqlParameter paramtype = new NpgsqlParameter("@type", NpgsqlDbType.Integer);
                paramtype.Value = type;
                NpgsqlParameter paretat = new NpgsqlParameter("@etat", NpgsqlDbType.Integer);
                paretat.Value = etat;
                NpgsqlParameter paramnumslave = new NpgsqlParameter("@numslave", NpgsqlDbType.Integer);
                paramnumslave.Value = this.Numslave;
                NpgsqlParameter paramnumchannel = new NpgsqlParameter("@numchannel", NpgsqlDbType.Integer);
                paramnumchannel.Value = this.Numchannel;

                NpgsqlParameter paramalarmconfigtype = new NpgsqlParameter("@alarmconfigtype", NpgsqlDbType.Integer);
                paramalarmconfigtype.Value = (int)this.alarmconfigtype;

                NpgsqlParameter pidsoft = new NpgsqlParameter("@alidsoft", NpgsqlDbType.Numeric);
                pidsoft.Value = this.alIdSoft;

                NpgsqlParameter pslavecode = new NpgsqlParameter("@codeslave", NpgsqlDbType.Varchar);
                pslavecode.Value = this.slavecode;

                NpgsqlParameter pmessage = new NpgsqlParameter("@message", NpgsqlDbType.Varchar);
                pmessage.Value = this.message;

                NpgsqlParameter packnowledege = new NpgsqlParameter("@acknowledege", NpgsqlDbType.Integer);
                packnowledege.Value = (int)this.acknowledege;

                NpgsqlParameter pnomfic = new NpgsqlParameter("@nomfic", NpgsqlDbType.Varchar);
                pnomfic.Value = this.NomFic;

                NpgsqlParameter pseuil = new NpgsqlParameter("@seuil", NpgsqlDbType.Varchar);
                pseuil.Value = this.Seuil;

                param[0] = param1;
                param[1] = parammode;
                param[2] = paramtype;
                param[3] = paretat;
                param[4] = paramnumslave;
                param[5] = paramnumchannel;
                param[6] = paramalarmconfigtype;
                param[7] = pidsoft;
                param[8] = pslavecode;
                param[9] = pmessage;
                param[10] = packnowledege;
                param[11] = pnomfic;
                param[12] = pseuil;
                Int32 ret = 0;
                string msg = "";
                string result = "";

                
                // Runs the stored procedure fc_mesure_InsertAlarm, and its returned object is
                // taken as the new alarm id. ret, msg and result are passed by reference but not
                // read afterwards.
                object res = dataaccess.SqlExecutePs("public.fc_mesure_InsertAlarm", param, DataAccess.eTypeExecute.TYP_STORED_PROCEDURE, ref ret, ref msg, ref result);
                id = Convert.ToDecimal(res);


            }
            catch (Exception ex)
            {
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// Ajout d'une association alarme/mesure
        /// </summary>
        /// <param name="alarmid"></param>
        /// <param name="mesureid"></param>
        /// <returns></returns>

        public decimal SqlAddAlarmeHisto(decimal alarmid, decimal mesureid)
        {
            decimal id = -1;
            try
            {
                // Links an alarm to a measurement through fc_mesure_InsertAlarmHisto. The link
                // date is always the current time, not a value from the caller.
                NpgsqlParameter[] param = new NpgsqlParameter[3];

                NpgsqlParameter param1 = new NpgsqlParameter("@alarmid", NpgsqlDbType.Numeric);
                param1.Value = alarmid;
                NpgsqlParameter param2 = new NpgsqlParameter("@mesureid", NpgsqlDbType.Numeric);
                param2.Value = mesureid;
                NpgsqlParameter param3 = new NpgsqlParameter("@date", NpgsqlDbType.Timestamp);
                param3.Value = DateTime.Now;

                param[0] = param1;
                param[1] = param2;
                param[2] = param3;
                Int32 ret = 0;
                string msg = "";
                string result = "";
                object res = dataaccess.SqlExecutePs("public.fc_mesure_InsertAlarmHisto", param, DataAccess.eTypeExecute.TYP_STORED_PROCEDURE, ref ret, ref msg, ref result);
                // The procedure's returned object is converted and returned as the new link id.
                id = Convert.ToDecimal(res);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return id;
        }

        /// <summary>
        /// Recherche des alarmes 
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="orderby"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public DataTable SqlSearchAlarms(DateTime start, DateTime end, string filter, string orderby, string top)
        {
            // Uses this instance's Database and keeps only rows whose AL_DATE lies between start
            // and end, both ends included.
            return SqlSearchAlarms(start, end, filter, orderby, top, this.database, true);
        }
        /// <summary>
        /// Recherche des alarmes pour semaine courante seulement 
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="orderby"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public DataTable SqlSearchAlarms( string filter, string orderby, string top)
        {
            // Passes the current instant for both bounds with date filtering off. The weeks
            // searched are those ListOfWeeks returns for now, and only filter restricts the rows.
            return SqlSearchAlarms(System.DateTime.Now, System.DateTime.Now, filter, orderby, top, this.database, false);

        }

        /// <summary>
        /// Builds one SELECT with a DBNAME placeholder, runs it in each week schema from
        /// db.ListOfWeeks(start, end) and merges the rows. filter goes after WHERE or AND, orderby
        /// after ORDER BY, and top is appended with no separator, so it must start with its own
        /// space.
        /// </summary>
        public DataTable SqlSearchAlarms(DateTime start, DateTime end, string filter, string orderby, string top,Database db,bool filterdates)
        {
            NpgsqlDataReader dr = null;
            DataTable ds = new DataTable();


            //on ne lance pas plusieurs fois la recherche en même temps
            //on sort si une recherche concure

            if (searchlibre)
             {
                // A second call on this instance while one is still running skips the search and
                // returns an empty table instead of waiting.
                searchlibre = false;
                
                System.Diagnostics.Debug.Print("Debut SqlSearchAlarms :" + DateTime.Now.ToString(""));
                 try
                 {
                    StringBuilder query = new StringBuilder(" SELECT ");
                    query.Append(" A.AL_ID" +
                                 ",A.AL_DATE" +
                                 ",A.AL_MODE" +
                                 ",A.AL_TYPE" +
                                 ",A.AL_ETAT" +
                                 ",A.AL_HASHCODE" +
                                 ",A.AL_NOMFIC" +
                                 ",A.AL_MSG_ACQUITTING" +
                                 ",A.AL_USER_ACQUITTING" +
                                 ",A.AL_DATE_ACQUITTING" +
                                 ",A.AL_TYPE_ACQUITTEMENT" +
                                 ",A.AL_CONFIGTYPE" +
                                 ",A.AL_IDSOFT" +
                                 ",A.AL_NUMSLAVE" +
                                 ",A.AL_SLAVECODE" +
                                 ",A.AL_NUMCHANNEL FROM ");
                    query.Append(" DBNAME.ALARMES A ");
                    if (filterdates)
                    {
                        // With filterdates the WHERE comes from the date range and filter is
                        // joined with AND. Without it, WHERE is written only when a filter exists,
                        // so an empty filter gives no WHERE at all.
                        query.Append(" WHERE AL_DATE >= @start1 AND AL_DATE <= @end1 ");
                    }else if (filter != "")
                    {

                        query.Append(" WHERE " );
                    }
                    // Example: filterdates true and filter "AL_TYPE=2" give WHERE AL_DATE >=
                    // @start1 AND AL_DATE <= @end1 AND AL_TYPE=2.
                    query.Append(filter != "" ? (filterdates ? " AND " + filter : filter) : "");
                    query.Append(orderby != "" ? " ORDER BY " + orderby : "");
                    query.Append(top);

                    // Both date parameters are bound even when the query text does not mention
                    // them.
                    NpgsqlParameter[] pars = new NpgsqlParameter[2];
                    NpgsqlParameter parstart = new NpgsqlParameter("@start1", NpgsqlDbType.Timestamp);
                    parstart.Value = Dates.DateValide(start);
                    NpgsqlParameter parend = new NpgsqlParameter("@end1", NpgsqlDbType.Timestamp);
                    parend.Value = Dates.DateValide(end);
                    pars[0] = parstart;
                    pars[1] = parend;

                    //liste des semaines
                    List<ConfigElement> weeks = db.ListOfWeeks(start, end);
                    foreach (ConfigElement weekdate in weeks)
                    {
                        // DBNAME is replaced as plain text, e.g. a week named W1 turns
                        // DBNAME.ALARMES into W1.ALARMES.
                        string query2 = query.ToString().Replace("DBNAME", weekdate.Name);
                        dr = (NpgsqlDataReader)db.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.TYP_RQT, query2, pars);
                        // Weeks with no rows are skipped. With no primary key, Merge adds the
                        // columns the first time and appends every row from each week.
                        if (dr.HasRows)
                        {
                            DataTable dt2 = new DataTable();
                            dt2.Load(dr);
                            ds.Merge(dt2);
                        }
                    }

                }
                 catch (Exception)
                 {
                     throw;
                 }
                 finally
                 {
                     if (dr != null)
                     {
                         dr.Close();
                         dr.Dispose();
                     }
                     // Set back in finally, so an exception does not leave later searches on this
                     // instance returning empty tables.
                     searchlibre = true;
                     System.Diagnostics.Debug.Print("Fin SqlSearchAlarms :" + DateTime.Now.ToString(""));
                 }
             }
            return ds;
        }

        /// <summary>
        /// Recherche des alarmes pour les semaines et jointure
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="orderby"></param>
        /// <returns></returns>
        public DataTable SqlSearchAlarmsHisto(DateTime start, DateTime end, string filter, string orderby)
        {
            // Date filtering is on with no row limit.
            return SqlSearchAlarmsHisto(start, end, filter, orderby, true, "");
        }
        public DataTable SqlSearchAlarmsHisto(DateTime start, DateTime end, string filter, string orderby, string top)
        {
            return SqlSearchAlarmsHisto(start, end, filter, orderby, true, top);
        }
        public DataTable SqlSearchAlarmsHisto(string filter, string orderby, string top)
        {
            // Both bounds are the current time, and the two instants normally give the same week
            // name, so the single-week branch queries the schema named by this.Week.
            return SqlSearchAlarmsHisto(System.DateTime.Now, System.DateTime.Now, filter, orderby, false, top);
        }
        /// <summary>
        /// Recherche des alarmes et des mesures associées
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="orderby"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        public DataTable SqlSearchAlarmsHisto(DateTime start, DateTime end, string filter, string orderby, bool filterdates, string top)
        {
            NpgsqlDataReader dr = null;
            DataSet ds = new DataSet();
            DataTable dt = new DataTable();
            // Takes the static lock, so these per-week queries do not overlap with the other
            // locked methods of any instance.
            lock (dblock)
            {
                
                    ds.Tables.Add(dt);
                    // dt belongs to this DataSet with constraint checking off, so merged rows are
                    // not checked for keys or uniqueness.
                    ds.EnforceConstraints = false;

                    try
                {
                    // Left joins keep alarms that have no linked measurement, whose measurement
                    // columns come back null. @base is selected as BASE so that each row records
                    // the week schema it came from.
                    StringBuilder query = new StringBuilder(
                        " SELECT A.AL_ID" +
                        ",B.HISTO_ID" +
                        ",A.AL_IDSOFT" +
                        ",B.HISTO_ID" +
                        ",A.AL_DATE" +
                        ",A.AL_MODE" +
                        ",A.AL_TYPE" +
                        ",A.AL_ETAT" +
                        ",A.AL_HASHCODE" +
                        ",A.AL_NOMFIC" +
                        ",A.AL_MSG_ACQUITTING" +
                        ",A.AL_USER_ACQUITTING" +
                        ",A.AL_DATE_ACQUITTING" +
                        ",A.AL_TYPE_ACQUITTEMENT" +
                        ",A.AL_MSG" +
                        ",c.MES_ID, c.MES_DATE, c.MES_ACQUIRE, c.MES_VALEUR, c.MES_ON_ALARME::integer" +
                        ",c.MES_NUMSLAVE, c.MES_NUMCHANNEL, c.MES_HASHCODE,c.MES_TYPE" +
                        ",c.MES_UNITE, c.MES_AP_CODE, c.MES_VALEURORIGINE, c.MES_SUPPRIME::integer" +
                        ",c.MES_REFSONDE, c.MES_PRECISION, c.MES_UNITECODES" +
                        ",c.ACQUISITIONS_ACQ_ID" +
                        ",A.AL_SEUIL" +
                        " ,@base BASE"+
                        " FROM DBNAME.ALARMES A" +
                        " LEFT JOIN DBNAME.ALARMESHISTO B" +
                        " ON A.AL_ID= B.ALARMES_AL_ID " +
                        "  LEFT JOIN DBNAME.MESURES C" +
                        "  ON C.MES_ID= B.MESURES_MES_ID " +
                        "  AND C.ALARMES_AL_ID= A.AL_ID");

                    if (filterdates)
                        query.Append(" WHERE  A.AL_DATE >= @start AND A.AL_DATE <= @end ");
                    else if (filter != "")
                        query.Append(" WHERE  ");
                    query.Append(filter != "" ? (filterdates ? " AND " + filter : filter) : "");
                    query.Append(orderby != "" ? " ORDER BY " + orderby : "");
                    query.Append(" " + top);
                    List<ConfigElement> weeks = null;
                    // When start and end map to different week names, every week between them is
                    // searched. Otherwise only the schema named by this.Week is queried, not the
                    // name ExistWeek returned.
                    if (database.ExistWeek(end) != database.ExistWeek(start))
                    {
                        weeks = database.ListOfWeeks(start, end);
                    }
                    else
                    {
                        ConfigElement ce = new ConfigElement();
                        ce.Name = this.Week;
                        weeks = new List<ConfigElement>();
                        weeks.Add(ce);
                    }
                    foreach (ConfigElement weekdate in weeks)
                    {
                        ConfigElement w = weekdate;
                        string query2 = query.ToString().Replace("DBNAME", w.Name);
                        // Parameters are rebuilt for each week, because @base must carry that
                        // week's name.
                        NpgsqlParameter[] pars = new NpgsqlParameter[3];
                        NpgsqlParameter parstart = new NpgsqlParameter("@start", NpgsqlDbType.Timestamp);
                        parstart.Value = Dates.DateValide(start);
                        NpgsqlParameter parend = new NpgsqlParameter("@end", NpgsqlDbType.Timestamp);
                        parend.Value = Dates.DateValide(end);
                        NpgsqlParameter parbase = new NpgsqlParameter("@base", NpgsqlDbType.Varchar, 1000);
                        parbase.Value = w.Name;
                        pars[0] = parstart;
                        pars[1] = parend;
                        pars[2] = parbase;

                        dr = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.TYP_RQT, query2, pars);

                        if (dr.HasRows)
                        {
                            DataTable dt2 = new DataTable();
                            dt2.Load(dr);
                            dt.Merge(dt2);
                        }
                        // Each week's reader is closed before the next query opens another. The
                        // finally block closes the last reader again, or the one left open by an
                        // exception.
                        dr.Close();
                        dr.Dispose();
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }

            }
            return dt;
        }

        /// <summary>
        /// Retourn la requete type pour récupérer l'alarme et la mesure associéee
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="top"></param>
        /// <param name="orderby"></param>
        /// <param name="columnsTraduc"></param>
        /// <param name="optionsTraduc"></param>
        /// <returns></returns>
        public StringBuilder GetSqlAlarmHistoQuery(string filter, string top, string orderby, string[] columnsTraduc, string[] optionsTraduc, string[] typealarmTraduc, string[] colRessourcesInfo,bool filterdates)
        {
            // Builds the journal query with #...# placeholders and then replaces them: #Cn# with
            // double-quoted column names from columnsTraduc, #Mn# and #Tn# with mode and type
            // labels, and #CRI1# and #CRI2# with state labels. columnsTraduc needs 11 entries,
            // optionsTraduc 6, typealarmTraduc 7 and colRessourcesInfo 2, or an
            // IndexOutOfRangeException is thrown. The comma join with public.PARAMS has no
            // condition, so each row is paired with every PARAMS row.
            StringBuilder query = new StringBuilder(" SELECT " +
                                                    "       A.AL_DATE #C0#" +
                                                    "      ,A.AL_SLAVECODE  #C1#" +
                                                    "      ,A.AL_NUMSLAVE #C2#" +
                                                    "      ,CASE A.AL_NUMCHANNEL WHEN -1 THEN '' ELSE  A.AL_NUMCHANNEL::VARCHAR END #C3#" +
                                                    "      ,CASE A.AL_ETAT WHEN 0 THEN '#CRI1#' ELSE '#CRI2#' END #C4#" +
                                                    "      ,A.AL_NOMFIC #C9#" +
                                                    "      ,CASE A.AL_TYPE WHEN 0 THEN '#T0#'" +
                                                    "                         WHEN 1 THEN '#T1#'" +
                                                    "                         WHEN 2 THEN '#T2#'" +
                                                    "                         WHEN 3 THEN '#T3#'" +
                                                    "                         WHEN 4 THEN '#T4#'" +
                                                    "                         WHEN 5 THEN '#T5#'" +
                                                    "                         WHEN 6 THEN '#T6#'" +
                                                    "        END #C10#" +
                                                    "      ,CASE A.AL_MODE WHEN 0 THEN '#M0#'" +
                                                    "                         WHEN 1 THEN '#M1#'" +
                                                    "                         WHEN 2 THEN '#M2#'" +
                                                    "                         WHEN 3 THEN '#M3#'" +
                                                    "                         WHEN 4 THEN '#M4#' || '-' || AL_SEUIL " +
                                                    "                         WHEN 5 THEN '#M5#'" +
                                                    "        END #C5#" +
                                                    "       ,c.MES_VALEUR ||' '|| C.MES_UNITE #C6#" +
                                                    "      ,A.AL_USER_ACQUITTING || ' | ' || A.AL_DATE_ACQUITTING::VARCHAR #C7#" +
                                                    "      ,A.AL_MSG_ACQUITTING #C8#" +
                                                    "      ,A.AL_IDSOFT" +
                                                    "      ,A.AL_TYPE" +
                                                    "      ,A.AL_CONFIGTYPE" +
                                                    "      ,A.AL_TYPE_ACQUITTEMENT" +
                                                    "      ,C.MES_ACQUIRE" + 
                                                    "      ,A.AL_USER_ACQUITTING" +
                                                    "      ,A.AL_ID"+
                                                    " FROM DBNAME.ALARMES A" +
                                                    " LEFT JOIN DBNAME.ALARMESHISTO H" +
                                                    " ON A.AL_ID=H.ALARMES_AL_ID " +
                                                    " LEFT JOIN DBNAME.MESURES C" +
                                                    " ON C.MES_ID= H.MESURES_MES_ID " +
                                                    ",public.PARAMS P");

            // The bounds here are named @start and @end, and the caller binds them.
            // SqlSearchAlarmsHistoJournal always binds both.
            if (filterdates)
                query.Append(" WHERE  A.AL_DATE >= @start AND A.AL_DATE <= @end ");

            if (filter != "" && !filterdates)
            {
                query.Append(" WHERE ");
            }

            query.Append(filter != "" ? (filterdates ? " AND " + filter : filter) : "");
            query.Append(orderby != "" ? " ORDER BY " + orderby : "");
            query.Append(" " + top);
            // #C1# is replaced before #C10#, which works because "#C1#" does not occur inside
            // "#C10#".
            query = query.Replace("#C0#", "\"" + columnsTraduc[0] + "\"");
            query = query.Replace("#C1#", "\"" + columnsTraduc[1] + "\"");
            query = query.Replace("#C2#", "\"" + columnsTraduc[2] + "\"");
            query = query.Replace("#C3#", "\"" + columnsTraduc[3] + "\"");
            query = query.Replace("#C4#", "\"" + columnsTraduc[4] + "\"");
            query = query.Replace("#C5#", "\"" + columnsTraduc[5] + "\"");
            query = query.Replace("#C6#", "\"" + columnsTraduc[6] + "\"");
            query = query.Replace("#C7#", "\"" + columnsTraduc[7] + "\"");
            query = query.Replace("#C8#", "\"" + columnsTraduc[8] + "\"");
            query = query.Replace("#C9#", "\"" + columnsTraduc[9] + "\"");
            query = query.Replace("#C10#", "\"" + columnsTraduc[10] + "\"");
            // A mode with no WHEN branch, such as the hysteresis values 6 and 7, yields NULL in
            // the mode column.
            query = query.Replace("#M0#", optionsTraduc[0]);
            query = query.Replace("#M1#", optionsTraduc[1]);
            query = query.Replace("#M2#", optionsTraduc[2]);
            query = query.Replace("#M3#", optionsTraduc[3]);
            query = query.Replace("#M4#", optionsTraduc[4]);
            query = query.Replace("#M5#", optionsTraduc[5]);
            query = query.Replace("#T0#", typealarmTraduc[0]);
            query = query.Replace("#T1#", typealarmTraduc[1]);
            query = query.Replace("#T2#", typealarmTraduc[2]);
            query = query.Replace("#T3#", typealarmTraduc[3]);
            query = query.Replace("#T4#", typealarmTraduc[4]);
            query = query.Replace("#T5#", typealarmTraduc[5]);
            query = query.Replace("#T6#", typealarmTraduc[6]);
            query = query.Replace("#F1#", optionsTraduc[1]);
            query = query.Replace("#F2#", optionsTraduc[2]);
            // State 0 gets colRessourcesInfo[1], and any other state gets colRessourcesInfo[0].
            query = query.Replace("#CRI1#", colRessourcesInfo[1]);
            query = query.Replace("#CRI2#", colRessourcesInfo[0]);
            return query;
        }

        /// <summary>
        /// Recherche des alarmes et mesure associées pour le journal d'alarme
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="filter"></param>
        /// <param name="top"></param>
        /// <param name="orderby"></param>
        /// <param name="columnsTraduc"></param>
        /// <param name="optionsTraduc"></param>
        /// <returns></returns>
        public DataTable SqlSearchAlarmsHistoJournal(DateTime start, DateTime end, string filter, string top, string orderby, string[] columnsTraduc, string[] optionsTraduc, string[] typealarmTraduc, string[] colRessourcesInfo,bool filterdates)
        {
            NpgsqlDataReader dr = null;
            DataTable dt = new DataTable();
            lock (dblock)
            {
                
                try
                {
                    // Uses the same week choice as SqlSearchAlarmsHisto, but compares the
                    // ExistWeek names without regard to case.
                    StringBuilder query = GetSqlAlarmHistoQuery(filter, top, orderby, columnsTraduc, optionsTraduc, typealarmTraduc, colRessourcesInfo,filterdates);

                    List<ConfigElement> weeks = null;
                    if (database.ExistWeek(end).ToUpper() != database.ExistWeek(start).ToUpper())
                    {
                        weeks = database.ListOfWeeks(start, end);
                    }
                    else
                    {
                        ConfigElement ce = new ConfigElement();
                        ce.Name = this.Week;
                        weeks = new List<ConfigElement>();
                        weeks.Add(ce);
                    }
                    foreach (ConfigElement weekdate in weeks)
                    {
                        ConfigElement w = weekdate;

                    // The query has no @base, so only the two date bounds are bound, again for
                    // each week.
                    NpgsqlParameter[] pars = new NpgsqlParameter[2];
                    NpgsqlParameter parstart = new NpgsqlParameter("@start", NpgsqlDbType.Timestamp);
                    parstart.Value = Dates.DateValide(start);
                    NpgsqlParameter parend = new NpgsqlParameter("@end", NpgsqlDbType.Timestamp);
                    parend.Value = Dates.DateValide(end);
                    pars[0] = parstart;
                    pars[1] = parend;

                    string query2 = query.ToString().Replace("DBNAME", w.Name);
                    dr = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.TYP_RQT, query2, pars);
                    if (dr.HasRows)
                    {
                        DataTable dt2 = new DataTable();
                        dt2.Load(dr);
                        dt.Merge(dt2);
                    }
                    // Closes each week's reader before the next query. The finally block covers a
                    // reader left open by an exception.
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }                
                    }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }
                return dt;
            }
        }

        /// <summary>
        /// permet de savoir est ce que l'alarme a été sauvegardée dans l'histo (table alarmehisto)
        /// </summary>
        /// <param name="alarmid"></param>
        /// <param name="mesureid"></param>
        /// <returns></returns>

        public DataTable SqlSearchHisto(decimal alarmid, decimal mesureid)
        {
            NpgsqlDataReader dr = null;
            DataTable dt = new DataTable();
            lock (dblock)
            {
                

                try
                {
                    // Looks only in the schema named database.Week, not this.Week. An empty table
                    // means no link between this alarm and measurement was found in that week.
                    string query = " SELECT H.HISTO_ID FROM " + database.Week + ".ALARMESHISTO H " +
                                   " WHERE ALARMES_AL_ID = @alarmid AND MESURES_MES_ID = @mesureid ";

                    NpgsqlParameter[] pars = new NpgsqlParameter[2];
                    NpgsqlParameter parstart = new NpgsqlParameter("@alarmid", NpgsqlDbType.Numeric);
                    parstart.Value = alarmid;
                    NpgsqlParameter parend = new NpgsqlParameter("@mesureid", NpgsqlDbType.Numeric);
                    parend.Value = mesureid;
                    pars[0] = parstart;
                    pars[1] = parend;

                    dr = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.TYP_RQT, query, pars);

                    if (dr.HasRows)
                    {
                        dt.Load(dr);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    if (dr != null)
                    {
                        dr.Close();
                        dr.Dispose();
                    }
                }
                return dt;
            }
        }
        /// <summary>
        /// Modification dans une table alarme
        /// </summary>
        /// <param name="alarm"></param>
        /// <param name="filter"></param>
        /// <returns></returns>

        public int SqlUpdateAlarme( Alarm alarm, string filter)
        {
            int el = 0;
            lock (dblock)
            {
                try
                {
                    NpgsqlParameter[] param = new NpgsqlParameter[5];

                    NpgsqlParameter param1 = new NpgsqlParameter("@messageacquitting", NpgsqlDbType.Varchar);
                    param1.Value = alarm.MsgAcquitting;
                    NpgsqlParameter param2 = new NpgsqlParameter("@useracquitting", NpgsqlDbType.Varchar);
                    param2.Value = alarm.UserAcquitting;
                    NpgsqlParameter param3 = new NpgsqlParameter("@dateacquitting", NpgsqlDbType.Timestamp);
                    param3.Value = alarm.DateAcquitting;
                    NpgsqlParameter param4 = new NpgsqlParameter("@typeacquitting", NpgsqlDbType.Integer);
                    param4.Value = alarm.TypeAcquittement;
                    NpgsqlParameter param5 = new NpgsqlParameter("@id", NpgsqlDbType.Numeric);
                    param5.Value = alarm.Id;

                    param[0] = param1;
                    param[1] = param2;
                    param[2] = param3;
                    param[3] = param4;
                    param[4] = param5;

                    string query = "";
                    // Updates only the four acknowledgement columns of the row whose AL_ID equals
                    // alarm.Id, in database.Week's schema. The fields of the instance running the
                    // update are not used.
                    query = " UPDATE " + database.Week + ".ALARMES SET" +
                                    "    AL_MSG_ACQUITTING=@messageacquitting" +
                                    "   ,AL_USER_ACQUITTING=@useracquitting" +
                                    "   ,AL_DATE_ACQUITTING=@dateacquitting" +
                                    "   ,AL_TYPE_ACQUITTEMENT=@typeacquitting" +
                                    " WHERE AL_ID= @id ";

                    // filter is appended as raw SQL after "and", e.g. "AL_ETAT=1" gives WHERE
                    // AL_ID= @id and AL_ETAT=1.
                    if (filter != "") query = query + " and " + filter;

                    // The returned object is unboxed to Int32, so anything other than a boxed int
                    // throws InvalidCastException.
                    el = (Int32)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.TYP_CMD, query, param);
                    return el;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        public void Dispose()
        {
            // Disposes the DataAccess taken from the Database in the constructor. An instance
            // built without a Database has none, so nothing is done.
            if (dataaccess != null)
            {
                dataaccess.Dispose();
            }
        }
    }
}
