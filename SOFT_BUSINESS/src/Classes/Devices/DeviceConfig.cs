using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using SOFT_DAL;
using SOFT_BUSINESS.Classes;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Options des appareils (table OPTIONS de la base GLOBAL : adresses des registres, formats, valeurs) et unités
    /// d'une application. La base s'ouvre à chaque demande : l'objet sert encore après DbClose.
    /// </summary>
    public class DeviceConfig
    {
        private string filelocation = "";
        private DataAccess dataaccess = null;

        public DeviceConfig(string Filelocation)
        {
            filelocation = Filelocation;
        }

        private DataAccess DataAccess
        {
            get
            {
                if (dataaccess == null) dataaccess = new DataAccess(filelocation, SOFT_UTILS.TextEncryption.Decrypt2(Database.cstENCRYPTPWD));
                return dataaccess;
            }
        }

        /// <summary>
        /// Options d'un appareil pour un protocole. devicekeys : une ou plusieurs clés séparées par '|' (clé générique
        /// de la famille, code de l'appareil) ; les options de chacune sont rendues, dans l'ordre des clés.
        /// </summary>
        public List<DeviceOption> GetDeviceOptions(string devicekeys, string protocolkey)
        {
            List<DeviceOption> options = new List<DeviceOption>();
            foreach (string devicekey in devicekeys.Split('|'))
            {
                SqlCeParameter pkey = new SqlCeParameter("@devicekey", SqlDbType.NVarChar) { Value = devicekey };
                SqlCeParameter pprotocol = new SqlCeParameter("@protocolkey", SqlDbType.NVarChar) { Value = protocolkey };
                string query = "SELECT OP_DEVICECODE,OP_CODE,OP_KEY,OP_NAME,OP_ADRESSE,OP_INDICE,OP_TYPEDOTNET,PROTOCOLES_P_KEY,OP_CONSTRUCTEUR," +
                    "OP_PARENTKEY,OP_FORMAT,OP_VALUE,OP_INFOVERSION FROM OPTIONS WHERE OP_DEVICECODE=@devicekey AND PROTOCOLES_P_KEY=@protocolkey ORDER BY OP_CODE";
                SqlCeDataReader reader = (SqlCeDataReader)DataAccess.SqlCeCommand(SOFT_DAL.DataAccess.eTypeExecute.Reader, query, new SqlCeParameter[] { pkey, pprotocol });
                try
                {
                    while (reader.Read())
                    {
                        DeviceOption option = new DeviceOption();
                        option.DeviceCode = Convert.ToString(reader["OP_DEVICECODE"]);
                        option.Code = Convert.ToString(reader["OP_CODE"]);
                        option.Key = Convert.ToString(reader["OP_KEY"]);
                        option.Name = Convert.ToString(reader["OP_NAME"]);
                        option.AdresseValue = Convert.ToString(reader["OP_ADRESSE"]);
                        option.IndiceValue = Convert.ToString(reader["OP_INDICE"]);
                        option.TypeDotnet = Convert.ToString(reader["OP_TYPEDOTNET"]);
                        option.Protocole = Convert.ToString(reader["PROTOCOLES_P_KEY"]);
                        option.Constructor = Convert.ToString(reader["OP_CONSTRUCTEUR"]);
                        option.ParentKey = Convert.ToString(reader["OP_PARENTKEY"]);
                        option.Format = Convert.ToString(reader["OP_FORMAT"]);
                        option.Value = Convert.ToString(reader["OP_VALUE"]);
                        option.InfoVersion = Convert.ToString(reader["OP_INFOVERSION"]);
                        options.Add(option);
                    }
                }
                finally
                {
                    reader.Close();
                }
            }
            return options;
        }

        /// <summary>
        /// Unités d'une application (clé logiciel SOFTS_S_KEY des propriétés des unités)
        /// </summary>
        public List<Unite> GetUnitsByApplication(string softkey)
        {
            Unite unite = new Unite(DataAccess);
            unite.SqlLoadUnites(softkey);
            return unite.unitelist;
        }

        /// <summary>
        /// Unités d'un appareil (désignation dans APPAREILS= des propriétés des unités), une fois chacune
        /// </summary>
        public List<Unite> GetDistinctUnitsDeviceInDomain(string designation)
        {
            List<Unite> unites = new List<Unite>();
            foreach (Unite unite in new Unite(DataAccess).SqlLoadUnitesDeviceInDomain(designation))
            {
                if (!unites.Exists(u => u.Code == unite.Code)) unites.Add(unite);
            }
            return unites;
        }

        /// <summary>
        /// Unités d'un appareil que connaît l'application softkey
        /// </summary>
        public List<Unite> GetDeviceUnits(string designation, string softkey)
        {
            List<Unite> unitessoft = GetUnitsByApplication(softkey);
            return GetDistinctUnitsDeviceInDomain(designation).FindAll(u => unitessoft.Exists(s => s.Code == u.Code));
        }

        public void DbClose()
        {
            if (dataaccess != null) dataaccess.SqlCeDeconnection();
            dataaccess = null;
        }
    }
}
