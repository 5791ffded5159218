/*
 * Stores and searches measures in PostgreSQL, with one schema per week. SqlAddMesure finds or
 * creates the week of the acquisition date, inserts one row and then links it to its alarm. The
 * searches choose their schemas through Weeks, run the same query in each one and merge the rows
 * into DataTables. The purge and bounds methods run fixed statements per week. Every SQL method
 * goes through the Database given to the constructor, so objects built without one only hold
 * values, like those filled by device reads. Setting Week and MultidB beforehand narrows which
 * schemas are read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Npgsql;
using NpgsqlTypes;
using SOFT_DAL;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Mesure d'une voie d'appareil : ligne de &lt;semaine&gt;.MESURES (base MESURE), avec son lien ALARMESHISTO
    /// quand elle est prise en alarme, et les recherches (courbes, tableaux, synoptiques) et purges de ces lignes.
    /// </summary>
    public class Mesure : IDisposable
    {
        /// <summary>
        /// Shared with the caller and needed by every SQL method; Dispose only drops the reference.
        /// </summary>
        private Database database = null;
        /// <summary>
        /// When it is false and week is set, searches read that single week; see Weeks.
        /// </summary>
        private bool multidb = false;
        /// <summary>
        /// A schema name that replaces database.Week in Weeks and SqlIdsBounds; an empty value
        /// means the database's current week.
        /// </summary>
        private string week = "";
        private Log dblog = null;
        private string sqlquerysearchalarm = "";
        private string sqlquerysearchacqui = "";

        private string devicecode = "";
        private int numchannel = 0;
        private int numslave = 0;
        /// <summary>
        /// Defaults to construction time; SqlAddMesure overwrites it with the insert time, whatever
        /// the caller set.
        /// </summary>
        private DateTime date = DateTime.Now;
        /// <summary>
        /// Chooses the week schema of the insert, and it is the column that every search and purge
        /// filters on.
        /// </summary>
        private DateTime acquire = DateTime.Now;
        private float valeur = 0;
        private float valeurorigine = 0;
        private bool onalarm = false;
        private string hascode = "";
        private int type = 0;
        private string unite = "";
        private string unitecode = "";
        private string unitecodeglobal = "";
        private int refsonde = 0;
        private int precision = 0;
        /// <summary>
        /// Written to a bit column; SqlSearchMesures turns it back into a boolean with MES_PERSIST
        /// = B'1'.
        /// </summary>
        private bool persist = false;
        private decimal acquisitionid = 0;
        /// <summary>
        /// Above zero, it makes SqlAddMesure also write an ALARMESHISTO link for the new row.
        /// </summary>
        private decimal alarmeid = 0;
        private int sequence = 0;
        private bool device2013 = false;

        public Mesure()
        {
        }

        public Mesure(Database Database)
        {
            database = Database;
        }

        /// <summary>
        /// Forwards with AlarmeId 0, so no alarm link is written on insert, then sets Persist,
        /// which the full constructor leaves false.
        /// </summary>
        public Mesure(Database Database, string DeviceCode, int NumChannel, int NumSlave, DateTime Acquire, float Valeur, float ValeurOrigine, bool OnAlarm, string HasCode, int Type, string Unite, string UniteCode, string UniteCodeGlobal, int Refsonde, int precision, bool Persist, decimal AcquisitionId)
            : this(Database, DeviceCode, NumChannel, NumSlave, Acquire, Valeur, ValeurOrigine, OnAlarm, HasCode, Type, Unite, UniteCode, UniteCodeGlobal, Refsonde, AcquisitionId, 0, precision)
        {
            persist = Persist;
        }

        /// <summary>
        /// Date is not a parameter, so it keeps its construction-time default until SqlAddMesure
        /// sets it.
        /// </summary>
        public Mesure(Database Database, string DeviceCode, int NumChannel, int NumSlave, DateTime Acquire, float Valeur, float ValeurOrigine, bool OnAlarm, string HasCode, int Type, string Unite, string UniteCode, string UniteCodeGlobal, int Refsonde, decimal AcquisitionId, decimal AlarmeId, int Precision)
        {
            database = Database;
            devicecode = DeviceCode;
            numchannel = NumChannel;
            numslave = NumSlave;
            acquire = Acquire;
            valeur = Valeur;
            valeurorigine = ValeurOrigine;
            onalarm = OnAlarm;
            hascode = HasCode;
            type = Type;
            unite = Unite;
            unitecode = UniteCode;
            unitecodeglobal = UniteCodeGlobal;
            refsonde = Refsonde;
            acquisitionid = AcquisitionId;
            alarmeid = AlarmeId;
            precision = Precision;
        }

        #region propriétés
        public bool MultidB { get { return multidb; } set { multidb = value; } }
        public string Week { get { return week; } set { week = value; } }
        public Log DbLog { get { return dblog; } set { dblog = value; } }
        /// <summary>filtre SQL des alarmes (ALARMES) pour la recherche synoptique d'alarmes</summary>
        public string SqlQuerySearchAlarm { get { return sqlquerysearchalarm; } set { sqlquerysearchalarm = value; } }
        /// <summary>filtre SQL des acquisitions (ACQUISITIONS) : seules leurs mesures sont cherchées</summary>
        public string SqlQuerySearchAcqui { get { return sqlquerysearchacqui; } set { sqlquerysearchacqui = value; } }
        public string DeviceCode { get { return devicecode; } set { devicecode = value; } }
        public int NumChannel { get { return numchannel; } set { numchannel = value; } }
        public int NumSlave { get { return numslave; } set { numslave = value; } }
        public DateTime Date { get { return date; } set { date = value; } }
        public DateTime Acquire { get { return acquire; } set { acquire = value; } }
        public float Valeur { get { return valeur; } set { valeur = value; } }
        public float ValeurOrigine { get { return valeurorigine; } set { valeurorigine = value; } }
        public bool OnAlarm { get { return onalarm; } set { onalarm = value; } }
        public string HasCode { get { return hascode; } set { hascode = value; } }
        public int Type { get { return type; } set { type = value; } }
        public string Unite { get { return unite; } set { unite = value; } }
        public string UniteCode { get { return unitecode; } set { unitecode = value; } }
        public string UniteCodeGlobal { get { return unitecodeglobal; } set { unitecodeglobal = value; } }
        public int RefSonde { get { return refsonde; } set { refsonde = value; } }
        public int Precision { get { return precision; } set { precision = value; } }
        public bool Persist { get { return persist; } set { persist = value; } }
        public decimal AcquisitionId { get { return acquisitionid; } set { acquisitionid = value; } }
        public decimal AlarmeId { get { return alarmeid; } set { alarmeid = value; } }
        /// <summary>rang de la mesure dans un cycle de lecture</summary>
        public int Sequence { get { return sequence; } set { sequence = value; } }
        public bool Device2013 { get { return device2013; } set { device2013 = value; } }
        #endregion

        /// <summary>
        /// Ecrit la mesure dans la semaine de sa date d'acquisition (créée au besoin) ; id reçoit MES_ID. Une mesure
        /// prise avec une alarme (AlarmeId) est liée à celle-ci dans ALARMESHISTO.
        /// </summary>
        public bool SqlAddMesure(ref decimal id)
        {
            // An empty result is taken to mean that the week of acquire has no schema yet, which
            // leads to its creation below.
            string schema = database.ExistWeek(acquire);
            // la semaine est créée par une connexion à part : AddWeek en ferait la semaine courante de la base partagée
            if (schema == "") using (Database db = new Database(database.ConfigurationManager, database.Week)) schema = db.AddWeek(acquire);
            // MES_DATE records the insert time, not the device's measure time.
            date = DateTime.Now;

            // The schema has to be written into the SQL text, because parameters cannot name
            // schemas; MES_SUPPRIME starts false so searches see the row, and RETURNING gives
            // MES_ID in the same round trip.
            string query = "INSERT INTO " + schema + ".MESURES (MES_DATE,MES_ACQUIRE,MES_VALEUR,MES_ON_ALARME,MES_NUMSLAVE,MES_NUMCHANNEL,MES_HASHCODE," +
                "MES_TYPE,MES_UNITE,MES_AP_CODE,MES_VALEURORIGINE,MES_SUPPRIME,MES_REFSONDE,MES_PRECISION,MES_UNITECODES,ACQUISITIONS_ACQ_ID,ALARMES_AL_ID,MES_PERSIST) " +
                "VALUES (@date,@acquire,@valeur,@onalarm,@numslave,@numchannel,@hascode,@type,@unite,@apcode,@valeurorigine,false,@refsonde,@precision,@unitecodes," +
                "@acquisitionid,@alarmeid,@persist) RETURNING MES_ID";
            // Null strings are sent as empty strings; UniteCode and UniteCodeGlobal share one
            // column joined by "|", so "A" and "B" give "A|B", and two nulls give "|".
            NpgsqlParameter[] parameters = {
                new NpgsqlParameter("@date", NpgsqlDbType.Timestamp) { Value = date },
                new NpgsqlParameter("@acquire", NpgsqlDbType.Timestamp) { Value = acquire },
                new NpgsqlParameter("@valeur", NpgsqlDbType.Real) { Value = valeur },
                new NpgsqlParameter("@onalarm", NpgsqlDbType.Boolean) { Value = onalarm },
                new NpgsqlParameter("@numslave", NpgsqlDbType.Integer) { Value = numslave },
                new NpgsqlParameter("@numchannel", NpgsqlDbType.Integer) { Value = numchannel },
                new NpgsqlParameter("@hascode", NpgsqlDbType.Varchar) { Value = hascode ?? "" },
                new NpgsqlParameter("@type", NpgsqlDbType.Integer) { Value = type },
                new NpgsqlParameter("@unite", NpgsqlDbType.Varchar) { Value = unite ?? "" },
                new NpgsqlParameter("@apcode", NpgsqlDbType.Varchar) { Value = devicecode ?? "" },
                new NpgsqlParameter("@valeurorigine", NpgsqlDbType.Real) { Value = valeurorigine },
                new NpgsqlParameter("@refsonde", NpgsqlDbType.Integer) { Value = refsonde },
                new NpgsqlParameter("@precision", NpgsqlDbType.Integer) { Value = precision },
                new NpgsqlParameter("@unitecodes", NpgsqlDbType.Varchar) { Value = (unitecode ?? "") + "|" + (unitecodeglobal ?? "") },
                new NpgsqlParameter("@acquisitionid", NpgsqlDbType.Numeric) { Value = acquisitionid },
                new NpgsqlParameter("@alarmeid", NpgsqlDbType.Numeric) { Value = alarmeid },
                new NpgsqlParameter("@persist", NpgsqlDbType.Bit) { Value = persist } };
            // Run as a read rather than a write so the RETURNING value can be fetched.
            NpgsqlDataReader reader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.Read, query, parameters);
            try
            {
                // With no row back there is no id: the method returns false and id keeps the
                // caller's value.
                if (!reader.Read()) return false;
                id = Convert.ToDecimal(reader[0]);
            }
            finally
            {
                reader.Close();
            }
            // The link is written only after the insert has returned MES_ID, which the link row
            // needs.
            if (alarmeid > 0)
            {
                Alarm alarm = new Alarm(database);
                alarm.SqlAddAlarmeHisto(alarmeid, id);
            }
            return true;
        }

        /// <summary>
        /// Semaines à lire : la semaine courante seule (currentDb, ou une base qui n'est pas multi-semaines),
        /// sinon celles de la période.
        /// </summary>
        private List<string> Weeks(DateTime start, DateTime end, bool currentDb)
        {
            // With currentDb, only week is read, or database.Week when week is empty; the same
            // holds when week is set and multidb is false. Otherwise every week ListOfWeeks gives
            // for start..end is read. For example, week "x" with multidb false gives just ["x"]
            // whatever the dates.
            if (currentDb || (!multidb && week != "")) return new List<string> { week != "" ? week : database.Week };
            return database.ListOfWeeks(start, end).Select(w => w.Name).ToList();
        }

        private DataTable Load(string query, DateTime start, DateTime end)
        {
            return Load(database, query, start, end);
        }

        private static DataTable Load(Database database, string query, DateTime start, DateTime end, params NpgsqlParameter[] others)
        {
            DataTable dt = new DataTable();
            NpgsqlParameter[] parameters = new[] {
                new NpgsqlParameter("@start", NpgsqlDbType.Timestamp) { Value = Dates.DateValide(start) },
                new NpgsqlParameter("@end", NpgsqlDbType.Timestamp) { Value = Dates.DateValide(end) } }.Concat(others).ToArray();
            NpgsqlDataReader reader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.Read, query, parameters);
            try
            {
                dt.Load(reader);
            }
            finally
            {
                reader.Close();
            }
            return dt;
        }

        /// <summary>
        /// Mesures entre deux dates (filtre SQL en plus), seulement celles en alarme si alarm
        /// </summary>
        public DataTable SqlSearchMesures(DateTime start, DateTime end, string filter, bool alarm, bool currentDb)
        {
            DataTable result = new DataTable();
            // Each week's rows are appended in turn, so rows are in date order within a week, and
            // weeks follow the order that Weeks returns.
            foreach (string schema in Weeks(start, end, currentDb))
            {
                // The filter and schema go into the SQL text as given; deleted rows (MES_SUPPRIME)
                // are excluded, and MES_PERSIST is returned as a boolean.
                string query = "SELECT MES_ID,MES_DATE,MES_ACQUIRE,MES_VALEUR,MES_ON_ALARME,MES_NUMSLAVE,MES_NUMCHANNEL,MES_HASHCODE,MES_TYPE,MES_UNITE," +
                    "MES_AP_CODE,MES_VALEURORIGINE,MES_REFSONDE,MES_PRECISION,MES_UNITECODES,ACQUISITIONS_ACQ_ID,ALARMES_AL_ID,MES_PERSIST = B'1' AS MES_PERSIST FROM " + schema + ".MESURES WHERE MES_ACQUIRE >= @start AND MES_ACQUIRE <= @end AND NOT MES_SUPPRIME" +
                    (alarm ? " AND MES_ON_ALARME" : "") + (string.IsNullOrEmpty(filter) ? "" : " AND " + filter) + " ORDER BY MES_ACQUIRE";
                result.Merge(Load(query, start, end));
            }
            return result;
        }

        /// <summary>
        /// Recherche par voie. devicesinfo liste les voies, séparées par ';' : "numéro#code.voie_unité" pour une voie
        /// d'appareil, "CF|indice_unité^"nom"¤idfonction" pour une voie calculée (sans mesure en base, ignorée ici).
        /// filters[i] et protocolefilters[i] sont des filtres SQL ajoutés pour la voie i (s'ils sont donnés).
        /// graphique : une table (Date, Valeur) par voie ; tableau : une table, une colonne par voie ;
        /// synoptic : une table (Voie, Date, Valeur) de la dernière mesure de chaque voie ; synopticalarm : de même,
        /// pour les voies dont la dernière mesure est en alarme (filtre SqlQuerySearchAlarm sur ALARMES en plus).
        /// </summary>
        public List<DataTable> SqlSearchMesures(Search.eType searchtype, string devicesinfo, DateTime start, DateTime end, string[] filters, string[] protocolefilters, bool multithread)
        {
            // Empty pieces such as a trailing ';' are dropped, so index i, and filters[i], refer
            // to this cleaned list.
            string[] entries = devicesinfo.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Weeks are computed once, before any parallel work, and are only read afterwards.
            List<string> weeks = Weeks(start, end, false);
            DataTable[] tables = new DataTable[entries.Length];

            // Each call writes only its own slot tables[i], so the parallel run shares no writable
            // state.
            Action<int> search = i =>
            {
                // en parallèle, chaque recherche a sa connexion
                Database db = multithread ? new Database(database.ConfigurationManager, database.Week) : database;
                DataTable dt = new DataTable(entries[i]);
                dt.Columns.Add("Date", typeof(DateTime));
                dt.Columns.Add("Valeur", typeof(float));
                // Computed channels (CF|) skip the query and keep an empty Date/Valeur table named
                // after their entry.
                if (!entries[i].StartsWith("CF|"))
                {
                    // Parses "number#code.channel_unit". The code is everything before the last
                    // '.', so codes containing dots survive, and the channel runs up to the first
                    // '_'. For example, "5#ABC.D.2_1" gives slave 5, code "ABC.D" and channel 2; a
                    // malformed number makes int.Parse throw.
                    string[] device = entries[i].Split('#');
                    string code = device[1].Substring(0, device[1].LastIndexOf('.'));
                    string channel = device[1].Substring(device[1].LastIndexOf('.') + 1).Split('_')[0];
                    string where = " WHERE MES_ACQUIRE >= @start AND MES_ACQUIRE <= @end AND NOT MES_SUPPRIME" +
                        " AND MES_NUMSLAVE = @numslave AND MES_NUMCHANNEL = @numchannel AND MES_AP_CODE = @apcode";
                    NpgsqlParameter[] voie = {
                        new NpgsqlParameter("@numslave", NpgsqlDbType.Integer) { Value = int.Parse(device[0]) },
                        new NpgsqlParameter("@numchannel", NpgsqlDbType.Integer) { Value = int.Parse(channel) },
                        new NpgsqlParameter("@apcode", NpgsqlDbType.Varchar) { Value = code } };
                    // Extra filters are optional per entry: a null array, a shorter array or an
                    // empty string adds nothing.
                    if (filters != null && i < filters.Length && !string.IsNullOrEmpty(filters[i])) where += " AND " + filters[i];
                    if (protocolefilters != null && i < protocolefilters.Length && !string.IsNullOrEmpty(protocolefilters[i])) where += " AND " + protocolefilters[i];
                    foreach (string schema in weeks)
                    {
                        // Built for each week, because the ACQUISITIONS subquery has to read the
                        // same schema as the MESURES rows.
                        string acqui = sqlquerysearchacqui == "" ? "" : " AND ACQUISITIONS_ACQ_ID IN (SELECT ACQ_ID FROM " + schema + ".ACQUISITIONS WHERE " + sqlquerysearchacqui + ")";
                        // Only synopticalarm keeps rows on alarm, and when SqlQuerySearchAlarm is
                        // set, only those whose alarm matches it in the same week.
                        string alarm = searchtype != Search.eType.synopticalarm ? "" :
                            " AND MES_ON_ALARME" + (sqlquerysearchalarm == "" ? "" : " AND ALARMES_AL_ID IN (SELECT AL_ID FROM " + schema + ".ALARMES WHERE " + sqlquerysearchalarm + ")");
                        string query = "SELECT MES_ACQUIRE AS \"Date\", MES_VALEUR AS \"Valeur\" FROM " + schema + ".MESURES" + where + acqui + alarm + " ORDER BY MES_ACQUIRE";
                        // Rows from every week build up in dt; Load puts @start and @end in front
                        // of this entry's own parameters.
                        dt.Merge(Load(db, query, start, end, voie));
                    }
                    if (searchtype == Search.eType.synoptic || searchtype == Search.eType.synopticalarm)
                    {
                        // Synoptic modes keep only the latest row across all weeks; with no row,
                        // an empty copy of the columns is kept.
                        DataRow last = dt.AsEnumerable().OrderBy(r => r.Field<DateTime>("Date")).LastOrDefault();
                        dt = last == null ? dt.Clone() : new[] { last }.CopyToDataTable();
                        // CopyToDataTable gives an unnamed table, so the entry name is set again.
                        dt.TableName = entries[i];
                    }
                }
                tables[i] = dt;
                // Only connections opened in this call are disposed; the shared database stays
                // open.
                if (multithread) db.Dispose();
            };

            // Parallel.For returns once every entry is done; an exception thrown by one entry
            // comes back wrapped in an AggregateException.
            if (multithread) Parallel.For(0, entries.Length, search);
            else for (int i = 0; i < entries.Length; i++) search(i);

            List<DataTable> results = tables.ToList();
            // Tableau turns the entries into one table keyed on Date, with one float column per
            // entry named by its text. For example, if entry A has 10:00=1 and entry B has 10:00=2
            // and 10:05=3, the rows are 10:00 (1, 2) and 10:05 (null, 3).
            if (searchtype == Search.eType.tableau)
            {
                DataTable table = new DataTable("Mesures");
                table.Columns.Add("Date", typeof(DateTime));
                // The primary key lets Rows.Find locate a date, so values from different entries
                // at the same instant share one row.
                table.PrimaryKey = new[] { table.Columns[0] };
                for (int i = 0; i < tables.Length; i++)
                {
                    table.Columns.Add(entries[i], typeof(float));
                    foreach (DataRow r in tables[i].Rows)
                    {
                        DataRow row = table.Rows.Find(r["Date"]) ?? table.Rows.Add(r["Date"]);
                        row[entries[i]] = r["Valeur"];
                    }
                }
                // Rows were added entry by entry, so the view copy puts them into Date order.
                table.DefaultView.Sort = "Date";
                results = new List<DataTable> { table.DefaultView.ToTable() };
            }
            else if (searchtype == Search.eType.synoptic || searchtype == Search.eType.synopticalarm)
            {
                // Synoptic gives one row per entry that had a last measure, labelled with the
                // entry text; entries with no measure, and computed entries, add nothing.
                DataTable table = new DataTable("Synoptic");
                table.Columns.Add("Voie", typeof(string));
                table.Columns.Add("Date", typeof(DateTime));
                table.Columns.Add("Valeur", typeof(float));
                for (int i = 0; i < tables.Length; i++)
                    foreach (DataRow r in tables[i].Rows) table.Rows.Add(entries[i], r["Date"], r["Valeur"]);
                results = new List<DataTable> { table };
            }
            return results;
        }

        /// <summary>
        /// Supprime entre deux dates les mesures (avec leurs liens d'alarme), les alarmes et les événements demandés,
        /// dans les semaines de la période ; chaque purge est notée dans PURGES.
        /// </summary>
        public bool SqlPurgeDatasByDates(DateTime start, DateTime end, bool mesures, bool alarms, bool events)
        {
            // The same parameter array is passed to every statement, including the PURGES insert,
            // which records the three flags.
            NpgsqlParameter[] parameters = {
                new NpgsqlParameter("@start", NpgsqlDbType.Timestamp) { Value = Dates.DateValide(start) },
                new NpgsqlParameter("@end", NpgsqlDbType.Timestamp) { Value = Dates.DateValide(end) },
                new NpgsqlParameter("@mesures", NpgsqlDbType.Boolean) { Value = mesures },
                new NpgsqlParameter("@alarms", NpgsqlDbType.Boolean) { Value = alarms },
                new NpgsqlParameter("@events", NpgsqlDbType.Boolean) { Value = events } };
            // Only the weeks ListOfWeeks returns for the period are touched.
            foreach (string schema in database.ListOfWeeks(start, end).Select(w => w.Name))
            {
                List<string> queries = new List<string>();
                if (mesures)
                {
                    // The ALARMESHISTO links are deleted before the rows they point to, so no link
                    // is left pointing at a deleted measure or alarm.
                    queries.Add("DELETE FROM " + schema + ".ALARMESHISTO WHERE MESURES_MES_ID IN (SELECT MES_ID FROM " + schema + ".MESURES WHERE MES_ACQUIRE >= @start AND MES_ACQUIRE <= @end)");
                    // Unlike the searches, this deletes rows whatever their MES_SUPPRIME value.
                    queries.Add("DELETE FROM " + schema + ".MESURES WHERE MES_ACQUIRE >= @start AND MES_ACQUIRE <= @end");
                }
                if (alarms)
                {
                    queries.Add("DELETE FROM " + schema + ".ALARMESHISTO WHERE ALARMES_AL_ID IN (SELECT AL_ID FROM " + schema + ".ALARMES WHERE AL_DATE >= @start AND AL_DATE <= @end)");
                    queries.Add("DELETE FROM " + schema + ".ALARMES WHERE AL_DATE >= @start AND AL_DATE <= @end");
                }
                if (events) queries.Add("DELETE FROM " + schema + ".TRACES WHERE DATE >= @start AND DATE <= @end");
                // A PURGES row is written in every week visited, even when all three flags are
                // false.
                queries.Add("INSERT INTO " + schema + ".PURGES (PUR_DATE,PUR_START,PUR_END,PUR_MESURES,PUR_ALARMES,PUR_EVENTS) VALUES (now(),@start,@end,@mesures,@alarms,@events)");
                // Each statement runs on its own, so an exception stops the loop with earlier
                // statements and weeks already applied.
                foreach (string query in queries)
                    database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.Write, query, parameters);
            }
            // Failures surface as exceptions, so the method only ever returns true.
            return true;
        }

        /// <summary>
        /// Plus petit et plus grand MES_ID de la semaine courante, et la dernière date d'acquisition ; faux si vide
        /// </summary>
        public bool SqlIdsBounds(ref decimal idmin, ref decimal idmax, ref DateTime lastAcquire)
        {
            // Only one week is read, week or else database.Week, so ids in other weeks are not
            // taken into account.
            string schema = week != "" ? week : database.Week;
            NpgsqlDataReader reader = (NpgsqlDataReader)database.DataAccess.SqlCommandNpg(DataAccess.eTypeExecute.Read,
                "SELECT MIN(MES_ID), MAX(MES_ID), MAX(MES_ACQUIRE) FROM " + schema + ".MESURES", new NpgsqlParameter[0]);
            try
            {
                // Aggregates over an empty table still return one row of NULLs, so the IsDBNull
                // test is what detects an empty week.
                if (!reader.Read() || reader.IsDBNull(0)) return false;
                idmin = Convert.ToDecimal(reader[0]);
                idmax = Convert.ToDecimal(reader[1]);
                lastAcquire = Convert.ToDateTime(reader[2]);
                return true;
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// La base est partagée avec Business : elle n'est pas fermée ici.
        /// </summary>
        public void Dispose()
        {
            // Only the reference is dropped; any SQL method called afterwards has no database to
            // use.
            database = null;
        }
    }
}
