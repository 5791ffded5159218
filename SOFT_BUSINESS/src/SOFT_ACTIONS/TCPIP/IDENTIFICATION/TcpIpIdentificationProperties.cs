using System;
using System.Collections.Generic;
using SOFT_UTILS;

namespace SOFT_ACTIONS.TCPIP.IDENTIFICATION
{
    /// <summary>
    /// Propriété pour l'identification TCP-IP
    /// </summary>
    [System.Serializable]
    public class TcpIpIdentificationProperties
    {
        /// <summary>
        /// Numéro de port par défaut
        /// </summary>
        public const int cstDefautNumPort = 502;
        #region "Delcaration variables globale"
        /// <summary>
        /// Numéro de port
        /// </summary>
        private int numPortCom = cstDefautNumPort;
        /// <summary>
        /// Type de recherche dans le réseau TPC-IP
        /// </summary>
        private eTypeSearch searchMode = eTypeSearch.SousReseau;
        /// <summary>
        /// Liste des adresses ip à tester (collection obstacle à la serialisation)
        /// </summary>
        private List<Byte[]> ipAdressList = new List<byte[]>(0);    //Tableaux de 4 octets en bytes
        /// <summary>
        /// Only the setter of CurrentIpAdress writes this field; the getter rebuilds the text from
        /// currentIpAdressByte, so setting CurrentIpAdressByte directly leaves this string stale.
        /// </summary>
        private string currentIpAdress = "";
        /// <summary>
        /// Adresse ip courante (sous forme de tableau d'octets)
        /// </summary>
        private Byte[] currentIpAdressByte = new byte[] { 192,168,1, 24};    //Tableau de 4 octets en bytes
        /// <summary>
        /// Adresse ip maximale de recherche
        /// </summary>
        private string maxIpAdress = "";
        #endregion

        #region "propriété"
        /// <summary>
        /// Numéro du port ip à tester
        /// </summary>
        public int NumPortCom { get { return numPortCom; } set { numPortCom = value; } }
        /// <summary>
        /// Type de recherche TCP-IP
        /// </summary>
        public eTypeSearch SearchMode { get { return searchMode; } set { searchMode = value; } }

        /// <summary>
        /// Liste des adresses ip parcourue dans le range
        /// </summary>
        public List<Byte[]> IpAdressList { get { return ipAdressList; } set { ipAdressList = value; } }

        /// <summary>
        /// Adresse IP 
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public string CurrentIpAdress { get { return IPUtils.IpBytesToString(this.currentIpAdressByte); } set { this.currentIpAdress = value; this.currentIpAdressByte = IPUtils.IpStringToBytes(currentIpAdress); } }//centralisation du code..

        /// <summary>
        /// Adresse IP courante utilisée dans la recherche
        /// </summary>
        public Byte[] CurrentIpAdressByte { get { return currentIpAdressByte; } set { currentIpAdressByte = value; } }
        /// <summary>
        /// fin de l'adresse du range
        /// </summary>
        public string MaxIpAdress { get { return maxIpAdress; } set { maxIpAdress = value; } }
        #endregion
        /// <summary>
        /// Selects how the search walks addresses: the subnet of the current address, a range from
        /// the current address up to MaxIpAdress, or only the current address.
        /// </summary>
        public enum eTypeSearch
        {
            /// <summary>
            /// On cherche dans les adresses du sous-réseau
            /// </summary>
            SousReseau,
            /// <summary>
            /// On cherche dans la plage d'adresses une à une
            /// </summary>
            Plage,
            /// <summary>
            /// Recherche sur une adresse donnée
            /// </summary>
            Adresse

        }
    }
}
