/*
 * Reads and writes one communication parameter set (COM port, slave address range, speed) and
 * lists the speeds that can be chosen. The parameters are kept as a single semicolon-separated
 * string on a configuration record. SqlUpdateParams builds that string and SqlLoadParams splits it
 * back in the same port;min;max;speed order, so the two must stay in step. The Sql methods go
 * through the database and dataaccess fields, which only the Database constructor sets.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Collections.Generic;

using SOFT_UTILS;
using SOFT_DAL;

namespace SOFT_BUSINESS.Classes.Devices
{
    public class ParamIdent
    {
        /// <summary>
        /// Null unless the Database constructor is used; SqlLoadSpeeds needs it to run its query.
        /// </summary>
        private DataAccess dataaccess = null;
        private Database database = null;

        private string name = "";
        private int speedvalue = 0;
        private bool selected = false;
        private int portcom = 0;
        private int slavemin = 0;
        private int slavemax = 0;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public int Speedvalue
        {
            get { return speedvalue; }
            set { speedvalue = value; }
        }

        public bool Selected
        {
            get { return selected; }
            set { selected = value; }
        }

        public int Portcom
        {
            get { return portcom; }
            set { portcom = value; }
        }

        public int Slavemin
        {
            get { return slavemin; }
            set { slavemin = value; }
        }

        public int Slavemax
        {
            get { return slavemax; }
            set { slavemax = value; }
        }

        public ParamIdent()
            : base()
        {

        }

        public ParamIdent(Database Database)
            : base()
        {
            database = Database;
            dataaccess = Database.DataAccess;
         }

        public bool SqlUpdateParams(int idconfig, int portcom, int slavemin, int slavemax, int speedselected)
        {
            try
            {
                int nbrchamps = 0;
                // Example: port 3, slaves 1 to 32 and speed 9600 give "3;1;32;9600".
                string parametres = portcom.ToString() + ";" + slavemin.ToString() + ";" + slavemax.ToString() + ";" + speedselected.ToString();

                //insertion/mise a jour des parametres

                Configuration configuration = new Configuration(database);
                // The string is saved under the Visualisation configuration type, and the method
                // returns true only when this call reports success.
                if (configuration.SqlUpdateConfigurationParams(eTypeConfiguration.Visualisation, idconfig, parametres) == true)
                {
                    nbrchamps = 1;
                }

                if (nbrchamps > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        public void SqlLoadParams(int idconfig, ref  int portcom, ref int slavemin, ref int slavemax, ref int vitesse)
        {
            SqlCeDataReader dtrconfig = null;
            try
            {
                string[] tokens = {};

                //recupere les données du parametrage

                Configuration configuration = new Configuration(database);
                // This filter clause is handed to SqlLoadConfigurations, and only the first
                // configuration it returns is read.
                string sql = " C_ID='" + idconfig + "'";
                List<Configuration> configurations = configuration.SqlLoadConfigurations(sql);
                if (configurations.Count > 0)
                {
                    // Tokens are expected in the order port, slave min, slave max, speed.
                    tokens = configurations[0].ParamsComMBus.Split(';');
                }

                //affecte les données pour les retourner
                if (tokens.Length >= 1)
                {
                    // An empty stored string still splits into one empty token, because
                    // "".Split(';') yields [""]; that case falls through to the defaults below.
                    if (tokens[0] != "")
                    {
                        // The loaded values are copied to the instance fields, so Portcom,
                        // Slavemin, Slavemax and Speedvalue also reflect them, and then to the ref
                        // arguments.
                        this.portcom = Convert.ToInt32(tokens[0]);
                        this.slavemin = Convert.ToInt32(tokens[1]);
                        this.slavemax = Convert.ToInt32(tokens[2]);
                        this.speedvalue = Convert.ToInt32(tokens[3]);

                        portcom = this.portcom;
                        slavemin = this.slavemin;
                        slavemax = this.slavemax;
                        vitesse = this.speedvalue;
                    }
                    else
                    {
                        // The defaults are port 1, slaves 1 to 32 and 19200. The instance fields
                        // are left unchanged here.
                        portcom = 1;
                        slavemin = 1;
                        slavemax = 32;
                        vitesse = 19200;
                    }
                }
                else
                {
                    // This branch is reached when no configuration matches, so tokens stays the
                    // empty array it was given at the start.
                    portcom = 1;
                    slavemin = 1;
                    slavemax = 32;
                    vitesse = 19200;
                }


            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
                if (dtrconfig != null) dtrconfig.Close();
            }
        }

        public Speed[] SqlLoadSpeeds()
        {

            Speed[] speeds = new Speed[] { };

            SqlCeDataReader dtrspeed = null;
            try
            {
               // Ordering uses the integer conversion so speeds sort numerically; as text, "19200"
               // would come before "9600".
               string sql = "SELECT PR_NAME,CONVERT(int,PR_VALUE) PR_VALUE,PR_SELECTED " +
                      " FROM PROPRIETES " +
                      " WHERE PROPRIETESPR_KEY='MODBUS_VITESSES'" +
                      " ORDER BY CONVERT(int,PR_VALUE) ASC ";

               dtrspeed = (SqlCeDataReader)dataaccess.SqlCeCommand(DataAccess.eTypeExecute.reader, sql);

                //recupere les données
               List<Speed> speedlist = new List<Speed>();
                while(dtrspeed.Read())
                {
                    Speed speed = new Speed();

                    speed.Name = Convert.ToString(dtrspeed["PR_NAME"]);
                    // When PR_VALUE is null, Speedvalue keeps its default of 0.
                    if (!Convert.IsDBNull(dtrspeed["PR_VALUE"]))
                    {
                        speed.Speedvalue = Convert.ToInt32(dtrspeed["PR_VALUE"]);
                    }
                    // PR_SELECTED marks the speed flagged as selected in the properties table.
                    speed.Selected = Convert.ToBoolean(dtrspeed["PR_SELECTED"]);
                   
                    speedlist.Add(speed);
                    
                }

                //ajoute a la liste
                speeds = new Speed[speedlist.Count];
                // The array is sized to the rows read, so a query with no rows returns an empty
                // array rather than null.
                speedlist.CopyTo(speeds);
            }
            catch (Exception error)
            {
                throw error;
            }
            finally
            {
                // The reader is closed whether the loop finishes or throws.
                if (dtrspeed != null) dtrspeed.Close();
            }
            return speeds;
        }

    }
}
