/*
 * Reads the communication protocol table of a SQL Server Compact database and turns each row into
 * a read-only Protocole value. An instance built from a Database borrows its DataAccess and acts
 * as a loader. Reading Protocolelist reruns the full query each time, while SqlLoadSoftProtocoles
 * returns only the active protocols linked to one software key through the PROPRIETES table.
 * Instances built with the six-argument constructor are plain row holders, and the loaders need an
 * instance built from a Database. Dispose releases the borrowed DataAccess.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using SOFT_DAL;
using System.Data.Common;
namespace SOFT_BUSINESS.Classes.Protocoles
{
    public class Protocole : IDisposable
    {

        // -------------------------------------
        //      PROTOCOLES DE COMMUNICATIONS 
        // -------------------------------------
        public const String PROTOCOLE_MBUS  = "MODBUS";
        public const String PROTOCOLE_USBRF = "RADIO FREQUENCE";
        public const String PROTOCOLE_TCPMBUS = "TCP MODBUS";

        /// <summary>
        /// Set only by the Database constructor; every query and Dispose go through it.
        /// </summary>
        protected DataAccess dataaccess=null;
        /// <summary>
        /// Filled by SqlLoadProtocoles; SqlLoadSoftProtocoles uses its own local list and leaves
        /// this field unchanged.
        /// </summary>
        protected List<Protocole> protocolelist=null;
        protected int id = 0;
        protected String key= "";
        protected String name = "";
        protected String image = "";
        protected String label = "";
        protected Boolean actif = false;
       
        
        public Protocole() {}

        public Protocole(Database Database)
        {
            this.dataaccess = Database.DataAccess; 
        } 

        /// <summary>
        /// Builds one row value; the loaders pass "" for Image when the P_IMAGE column is null.
        /// </summary>
        public Protocole(String Key,int Id, String Name,String Label, Boolean Actif,String Image)
        {
            key = Key;
            id = Id;
            name = Name;
            label=Label;
            actif = Actif;
            image = Image;
        }

        public int Id { get { return id; } }

        public String Key { get { return key; } }
        
        public String Name { get { return name; } }

        public String Image { get { return image; } }

        public String Label { get { return label; } }

        public Boolean Actif { get { return actif; } }

        /// <summary>
        /// Each read reruns SqlLoadProtocoles and replaces the list, so callers holding an earlier
        /// list keep the old object.
        /// </summary>
        public List<Protocole> Protocolelist 
        {
            get {
                this.SqlLoadProtocoles();
                return protocolelist;
            }
            
        }

        /// <summary>
        /// SqlLoadProtocoles  : Liste des protocoles de communications
        /// </summary>
        public void SqlLoadProtocoles()
        {
            SqlCeDataReader reader = null;
            try
            {
                String Query = "SELECT P_VALUE ID,P_NOM,P_ACTIVE,P_LABEL,P_KEY,P_IMAGE " +
                    " FROM PROTOCOLES  ";

                // P_VALUE is aliased to ID in the query, so rows are read by "ID" rather than
                // "P_VALUE".
                reader = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.Reader, Query);

                // Created only after the query returns, so a failing query leaves the previous
                // list in place, while a failure during reading leaves a partly filled list.
                this.protocolelist = new List<Protocole>();

                while (reader.Read())
                {
                    String Image = "";
                    if (!Convert.IsDBNull(reader["P_IMAGE"]))
                    {
                        Image = (String)reader["P_IMAGE"];
                    }
                    // Only P_IMAGE is null-checked; the direct casts expect P_KEY, P_NOM and
                    // P_LABEL as non-null strings and P_ACTIVE as a bit column.
                    protocolelist.Add(new Protocole((String)reader["P_KEY"],Convert.ToInt32(reader["ID"]),(String)reader["P_NOM"], (String)reader["P_LABEL"], (Boolean)reader["P_ACTIVE"],Image));
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                    // Closing in finally frees the reader whether reading ended normally or threw.
                    if (reader != null) reader.Close();
             }
        }
        
        /// <summary>
        /// SqlLoadSoftProtocoles  : Liste des protocoles actifs du soft 
        /// </summary>
        public List<Protocole> SqlLoadSoftProtocoles(String softkey)
        {
            SqlCeDataReader reader = null;
            List<Protocole> protocolelist = new List<Protocole>();
            try
            {
                SqlCeParameter[] parameters = new SqlCeParameter[1];
                SqlCeParameter parameter = new SqlCeParameter("@softkey", SqlDbType.NVarChar);
                // The key is suffixed, so softkey "ABC" matches rows whose PROPRIETESPR_KEY is
                // "ABC_PROTOCOLES".
                parameter.Value = (String)(softkey + "_PROTOCOLES");
                parameters[0] = parameter;

                // The inner join keeps only protocols listed for that key, and the WHERE drops
                // inactive ones, so every returned Actif is true.
                String Query = "SELECT P_VALUE ID,P_NOM,P_ACTIVE,P_LABEL,P_KEY,P_IMAGE " +
                    " FROM PROTOCOLES A " +
                    " INNER JOIN PROPRIETES B " +
                    " ON A.P_KEY=B.PROTOCOLES_P_KEY AND B.PROPRIETESPR_KEY=@softkey " +
                    " WHERE A.P_ACTIVE='1'";

                reader = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.Reader, Query, parameters);

                while (reader.Read())
                {
                    String Image = "";
                    if (!Convert.IsDBNull(reader["P_IMAGE"]))
                    {
                        Image = (String)reader["P_IMAGE"];
                    }
                    protocolelist.Add(new Protocole((String)reader["P_KEY"], Convert.ToInt32(reader["ID"]), (String)reader["P_NOM"], (String)reader["P_LABEL"], (Boolean)reader["P_ACTIVE"], Image));
                }
            }
            catch (Exception Ex)
            {
                throw Ex;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return protocolelist;
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Instances from the default or six-argument constructor have no DataAccess, so
            // Dispose does nothing for them.
            if (dataaccess != null)
            {
                dataaccess.Dispose();
            }
        }
    }
}
