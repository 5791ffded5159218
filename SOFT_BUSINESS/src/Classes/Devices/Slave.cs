/*
 * Holds the common record of a bus slave device and its lookups in GLOBAL and in the measure
 * weeks. A driver's identification calls SqlLoadDeviceDetectInfos to fill code, name, counts and
 * protocol key from APPAREILS, then builds the channel list itself or through AddChannels. The SQL
 * Server CE lookups share the DataAccess given at construction and the inherited deviceattributes
 * array. SqlLoadDeviceDetectInfos, SqlLoadDeviceUnits and SqlLoadRanges overwrite that array with
 * their argument before reading it back through FindAttribute. SqlSearchDevices instead reads the
 * PostgreSQL measure weeks and returns light Slave objects that hold only a code and a number.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using System.Xml.Serialization;
using Npgsql;
using NpgsqlTypes;
using SOFT_DAL;
using SOFT_DIALOG;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Appareil esclave d'un bus : sa fiche vient de la table APPAREILS de la base GLOBAL (code, nom, nombre de
    /// voies, de voyants et de relais), ses voies et alarmes de l'identification. Les pilotes (DeviceNornerenMBus...)
    /// en dérivent et font l'identification sur le bus.
    /// </summary>
    [Serializable()]
    public class Slave : Device, IDisposable
    {
        /// <summary>
        /// Shared with whoever built this object; the parameterless constructor leaves it null, so
        /// every SQL method needs one of the other constructors first.
        /// </summary>
        [XmlIgnore]
        protected DataAccess dataaccess = null;
        [XmlIgnore]
        protected AppSettingsSection settings = null;
        /// <summary>
        /// Dispose only drops this reference; it does not close the link.
        /// </summary>
        private Dialog dialog = null;

        protected string code = "";
        protected string name = "";
        protected string version = "";
        protected string serialnumber = "";
        /// <summary>
        /// Stored as int although Number exposes long; the setter's Convert.ToInt32 throws beyond
        /// the Int32 range.
        /// </summary>
        protected int number = 0;
        protected int domainnumber = 0;
        protected eGamme gammenumber = eGamme.Aucune;
        protected eGammePf2013 gammenumberpf2013 = eGammePf2013.Init;
        /// <summary>
        /// Replaced as a whole by AddChannels or by a driver's identification, never merged with
        /// the previous list.
        /// </summary>
        protected List<Channel> channels = new List<Channel>();
        private string protocolkey = "";
        private string ipadress = "";
        private bool enabled = true;
        private bool iscomputedchannelslave = false;
        private bool ethernet = false;
        private bool device2013 = false;
        private bool readwithclose = false;
        /// <summary>
        /// These three counts come from the APPAREILS record; AddChannels builds its channels from
        /// nbchannels.
        /// </summary>
        private int nbchannels = 0;
        private int nbalarmsled = 0;
        private int nbrelays = 0;

        public Slave()
        {
        }

        public Slave(DataAccess DataAccess)
        {
            dataaccess = DataAccess;
        }

        public Slave(Dialog Dialog, DataAccess DataAccess, AppSettingsSection Settings)
        {
            dialog = Dialog;
            dataaccess = DataAccess;
            settings = Settings;
        }

        #region propriétés
        [XmlIgnore]
        public Dialog Dialog { get { return dialog; } set { dialog = value; } }
        public string Code { get { return code; } set { code = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Version { get { return version; } set { version = value; } }
        public string SerialNumber { get { return serialnumber; } set { serialnumber = value; } }
        public long Number { get { return number; } set { number = Convert.ToInt32(value); } }
        [XmlIgnore]
        public int NumberInt32 { get { return number; } }
        [XmlIgnore]
        public string Serialnumber { get { return serialnumber; } set { serialnumber = value; } }
        /// <summary>
        /// Numéro et nom, texte des listes d'appareils
        /// </summary>
        [XmlIgnore]
        public string FullName { get { return number.ToString() + " - " + name; } }
        public int DomainNumber { get { return domainnumber; } set { domainnumber = value; } }
        public eGamme GammeNumber { get { return gammenumber; } set { gammenumber = value; } }
        public eGammePf2013 GammeNumberPf2013 { get { return gammenumberpf2013; } set { gammenumberpf2013 = value; } }
        public string ProtocolKey { get { return protocolkey; } set { protocolkey = value; } }
        public string IpAdress { get { return ipadress; } set { ipadress = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        public bool IsComputedChannelSlave { get { return iscomputedchannelslave; } set { iscomputedchannelslave = value; } }
        public bool Ethernet { get { return ethernet; } set { ethernet = value; } }
        public bool Device2013 { get { return device2013; } set { device2013 = value; } }
        public bool ReadWithClose { get { return readwithclose; } set { readwithclose = value; } }
        public int NbChannels { get { return nbchannels; } set { nbchannels = value; } }
        public int NbAlarmsLed { get { return nbalarmsled; } set { nbalarmsled = value; } }
        public int NbRelays { get { return nbrelays; } set { nbrelays = value; } }
        [XmlArray("Channels")]
        public List<Channel> Channels { get { return channels; } set { channels = value; } }
        #endregion

        /// <summary>
        /// Identification sur le bus : faite par les pilotes ; un esclave sans pilote n'en a pas.
        /// </summary>
        public virtual bool DeviceIdentification(object deviceinfo, ref object returnobject)
        {
            return false;
        }

        /// <summary>
        /// Crée les voies 1..NbChannels de la fiche (remplace les voies présentes)
        /// </summary>
        public void AddChannels()
        {
            // Starts from a new list, so earlier channels lose their units and enabled flags;
            // nbchannels 0 leaves the list empty, and nbchannels 3 gives V1, V2 and V3 numbered
            // 1..3.
            channels = new List<Channel>();
            for (int i = 1; i <= nbchannels; i++)
            {
                channels.Add(new Channel(i, "V" + i));
            }
        }

        #region base GLOBAL
        /// <summary>
        /// Classes d'appareils visibles
        /// </summary>
        [XmlIgnore]
        public List<DeviceClass> DeviceClassList
        {
            // Each access runs a new query; the empty parameter array fits this filter, which uses
            // only a literal.
            get { return SqlLoadDeviceClasses("AP_HIDE='0'", new SqlCeParameter[0]); }
        }

        /// <summary>
        /// Classes d'appareils cachées du protocole ProtocolKey
        /// </summary>
        [XmlIgnore]
        public List<DeviceClass> DeviceHideClassList
        {
            get
            {
                // The protocol key is bound as a parameter, so its text never becomes part of the
                // SQL.
                SqlCeParameter parameter = new SqlCeParameter("@protocolkey", SqlDbType.NVarChar);
                parameter.Value = protocolkey;
                return SqlLoadDeviceClasses("AP_HIDE='1' AND PROTOCOLES_P_KEY=@protocolkey", new SqlCeParameter[] { parameter });
            }
        }

        private List<DeviceClass> SqlLoadDeviceClasses(string where, SqlCeParameter[] parameters)
        {
            List<DeviceClass> list = new List<DeviceClass>();
            SqlCeDataReader reader = null;
            try
            {
                // The where clause is inserted into the SQL text as given; the inner join keeps
                // only devices whose protocol row exists, sorted by AP_VALUE.
                string Query = "SELECT AP_NOM,AP_KEY,AP_CONSTRUCTEUR,P_VALUE,AP_IMAGE_NAME,AP_VALUE " +
                    " FROM APPAREILS INNER JOIN PROTOCOLES ON PROTOCOLES_P_KEY=P_KEY WHERE " + where + " ORDER BY AP_VALUE";
                reader = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.Reader, Query, parameters);
                while (reader.Read())
                {
                    // Only AP_IMAGE_NAME tolerates NULL, which becomes an empty string; a NULL in
                    // any other column makes its cast or conversion throw.
                    list.Add(new DeviceClass((string)reader["AP_NOM"], (string)reader["AP_KEY"], Convert.ToInt32(reader["AP_CONSTRUCTEUR"]),
                        Convert.ToInt32(reader["P_VALUE"]), Convert.IsDBNull(reader["AP_IMAGE_NAME"]) ? "" : (string)reader["AP_IMAGE_NAME"], Convert.ToInt32(reader["AP_VALUE"])));
                }
            }
            finally
            {
                // Runs when the command or a row conversion throws as well, so an opened reader is
                // closed on every path.
                if (reader != null) reader.Close();
            }
            return list;
        }

        /// <summary>
        /// Fiche de l'appareil trouvé sur le bus : par son code (codeappareil) s'il est connu, sinon par sa gamme
        /// et son domaine. Remplit code, nom, nombres de voies, voyants et relais, et DeviceAttributes (attributs
        /// donnés suivis de ceux de la fiche). Sans fiche, rien ne change.
        /// </summary>
        public void SqlLoadDeviceDetectInfos(params DeviceAttribute[] DeviceInArray)
        {
            // The given attributes become the object's attributes before gamme, domaine and
            // codeappareil are looked up, and they stay so when no record matches.
            deviceattributes = DeviceInArray;
            object gamme = FindAttribute("gamme") == null ? null : FindAttribute("gamme").Value;
            object domaine = FindAttribute("domaine") == null ? null : FindAttribute("domaine").Value;
            object codeappareil = FindAttribute("codeappareil") == null ? null : FindAttribute("codeappareil").Value;

            SqlCeParameter pcode = new SqlCeParameter("@code", SqlDbType.NVarChar);
            pcode.Value = Convert.ToString(codeappareil);
            SqlCeParameter pgamme = new SqlCeParameter("@gamme", SqlDbType.Int);
            // A missing gamme or domaine becomes -1, so the OR branch can then only match rows
            // stored with -1; a missing code becomes an empty string through Convert.ToString.
            pgamme.Value = gamme == null ? -1 : Convert.ToInt32(gamme);
            SqlCeParameter pdomaine = new SqlCeParameter("@domaine", SqlDbType.Int);
            pdomaine.Value = domaine == null ? -1 : Convert.ToInt32(domaine);

            // The ORDER BY puts an exact code match first, so the single Read below prefers it.
            // Without a code match, the first gamme/domaine row the database returns is taken.
            string Query = "SELECT AP_CODE,AP_NOM,AP_GAMME,AP_DOMAINE,AP_NBVOIES,AP_NBVOYANTS,AP_NBRELAIS,PROTOCOLES_P_KEY FROM APPAREILS " +
                " WHERE AP_CODE=@code OR (AP_GAMME=@gamme AND AP_DOMAINE=@domaine) ORDER BY CASE WHEN AP_CODE=@code THEN 0 ELSE 1 END";
            SqlCeDataReader reader = null;
            try
            {
                reader = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.Reader, Query, new SqlCeParameter[] { pcode, pgamme, pdomaine });
                if (reader.Read())
                {
                    // These casts assume AP_CODE, AP_NOM and PROTOCOLES_P_KEY are not NULL; a NULL
                    // throws, and the reader is still closed by the finally block.
                    code = (string)reader["AP_CODE"];
                    name = (string)reader["AP_NOM"];
                    nbchannels = Convert.ToInt32(reader["AP_NBVOIES"]);
                    nbalarmsled = Convert.ToInt32(reader["AP_NBVOYANTS"]);
                    nbrelays = Convert.ToInt32(reader["AP_NBRELAIS"]);
                    protocolkey = (string)reader["PROTOCOLES_P_KEY"];
                    // The caller's attributes come first, then one DeviceInfo attribute per
                    // selected column. For example, a single codeappareil attribute in gives nine
                    // attributes out.
                    List<DeviceAttribute> attributes = DeviceInArray.ToList();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        attributes.Add(new DeviceAttribute(reader.GetName(i), reader.GetValue(i), eDeviceAttributeOrigin.DeviceInfo));
                    }
                    deviceattributes = attributes.ToArray();
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// Unités d'un appareil (attribut codeappareil)
        /// </summary>
        public List<Unite> SqlLoadDeviceUnits(DeviceAttribute[] DeviceInArray)
        {
            // Overwrites the stored attributes with the argument; a codeappareil attribute has to
            // be present, since a missing one leaves nothing to read Value from.
            deviceattributes = DeviceInArray;
            Unite unite = new Unite(dataaccess);
            return unite.SqlLoadUnitesDeviceInDomain(Convert.ToString(FindAttribute("codeappareil").Value));
        }

        /// <summary>
        /// Gammes des sondes de l'appareil (fiche trouvée comme SqlLoadDeviceDetectInfos) : propriétés SONDEINFO,
        /// Name "SONDEINFO_voie,sonde,unité+100,nb", Value "min/max[|...];..." (une plage par voie)
        /// </summary>
        public List<DeviceAttribute> SqlLoadRanges(DeviceAttribute[] Filters)
        {
            deviceattributes = Filters;
            // Unlike SqlLoadDeviceDetectInfos, this method requires codeappareil, gamme and
            // domaine, and gamme and domaine must convert to int.
            SqlCeParameter pcode = new SqlCeParameter("@code", SqlDbType.NVarChar) { Value = Convert.ToString(FindAttribute("codeappareil").Value) };
            SqlCeParameter pgamme = new SqlCeParameter("@gamme", SqlDbType.Int) { Value = Convert.ToInt32(FindAttribute("gamme").Value) };
            SqlCeParameter pdomaine = new SqlCeParameter("@domaine", SqlDbType.Int) { Value = Convert.ToInt32(FindAttribute("domaine").Value) };
            // Takes the SONDEINFO properties of every device matching the code or the
            // gamme/domaine pair, so ranges from several records can come back together, in PR_KEY
            // order.
            string Query = "SELECT PR_NAME,PR_VALUE FROM PROPRIETES WHERE PROPRIETESPR_KEY='SONDEINFO' AND APPAREILSAP_CODE IN " +
                "(SELECT AP_CODE FROM APPAREILS WHERE AP_CODE=@code OR (AP_GAMME=@gamme AND AP_DOMAINE=@domaine)) ORDER BY PR_KEY";
            List<DeviceAttribute> list = new List<DeviceAttribute>();
            SqlCeDataReader reader = null;
            try
            {
                reader = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.Reader, Query, new SqlCeParameter[] { pcode, pgamme, pdomaine });
                while (reader.Read())
                {
                    // Convert.ToString turns a NULL PR_VALUE into an empty string instead of
                    // throwing.
                    list.Add(new DeviceAttribute((string)reader["PR_NAME"], Convert.ToString(reader["PR_VALUE"]), eDeviceAttributeOrigin.SondeInfo));
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return list;
        }
        #endregion

        /// <summary>
        /// Appareils du système : ceux qui ont des mesures dans les semaines de la base MESURE (filtre SQL sur
        /// MESURES en plus)
        /// </summary>
        public List<Slave> SqlSearchDevices(string filter)
        {
            List<Slave> list = new List<Slave>();
            List<string> weeks = new List<string>();
            NpgsqlDataReader reader = null;
            try
            {
                // Lists the week schemas over the whole time range; this reader is closed before
                // the variable is reused, so only one reader is open on the connection at a time.
                reader = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.Read, "SELECT dbname FROM public.fc_mesure_ListOfWeek('-infinity', 'infinity')", new NpgsqlParameter[0]);
                while (reader.Read()) weeks.Add(reader.GetString(0));
                reader.Close();
                // With no week there are no measures at all, so the empty list is returned instead
                // of building a UNION with no members.
                if (weeks.Count == 0) return list;
                // Every week's MESURES is unioned into one derived table named MESURES, so the
                // filter can use plain column names. For example, weeks w1 and w2 give "SELECT *
                // FROM w1.MESURES UNION ALL SELECT * FROM w2.MESURES". DISTINCT keeps one entry
                // per code and slave number.
                string Query = "SELECT DISTINCT MES_AP_CODE,MES_NUMSLAVE FROM (" + string.Join(" UNION ALL ", weeks.Select(w => "SELECT * FROM " + w + ".MESURES")) + ") MESURES" +
                    (string.IsNullOrEmpty(filter) ? "" : " WHERE " + filter) + " ORDER BY MES_NUMSLAVE,MES_AP_CODE";
                reader = (NpgsqlDataReader)dataaccess.SqlCommandNpg(DataAccess.eTypeExecute.Read, Query, new NpgsqlParameter[0]);
                while (reader.Read())
                {
                    // Each result shares this DataAccess and carries only Code and Number; its
                    // name, counts and channels stay empty until a record is loaded.
                    Slave slave = new Slave(dataaccess);
                    slave.Code = Convert.ToString(reader["MES_AP_CODE"]);
                    slave.Number = Convert.ToInt64(reader["MES_NUMSLAVE"]);
                    list.Add(slave);
                }
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return list;
        }

        /// <summary>
        /// La connexion est partagée avec la base qui l'a donnée : elle n'est pas fermée ici.
        /// </summary>
        public void Dispose()
        {
            // Only the dialog reference is dropped; dataaccess stays set.
            dialog = null;
        }
    }
}
