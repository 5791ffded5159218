/*
 * Nests two result-code enums inside a static class, so callers name them
 * Module_ProtocolesNornerenMBus.DeviceErrors and Module_ProtocolesNornerenMBus.ResultatComm.
 */
using SOFT_DAL;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS.Protocoles;

namespace SOFT_BUSINESS.Protocoles
{
    public static class Module_ProtocolesNornerenMBus
    {

        public enum DeviceErrors
        {
            /// <summary>
            /// -1 lies outside the other members' values (0 to 7, then 127), so it cannot be
            /// mistaken for any of them.
            /// </summary>
            Init = -1, //aucun retour
            Ok = 0,
            Erreur_CKSUM = 1,
            Erreur_Longueur = 2,
            Erreur_Commande_Inconnue = 3,
            Erreur_Param_Inconnue = 4,
            Erreur_Index = 5,
            Erreur_Adresse = 6,
            Erreur_Destination = 7,
            Erreur_Inconnue = 127
        };

        /// <summary>
        /// Values run without gaps from 0 to 12, so casting any integer in that range gives a named
        /// member.
        /// </summary>
        public enum ResultatComm
        {
            COMM_OK = 0,
            COMM_NO_RESPONSE = 1,
            COMM_ERR_LG = 2,
            COMM_ERR_CKSUM = 3,
            COMM_WRONG_ID = 4,
            COMM_ERR_DATA = 5,
            COMM_ERR_UNKNOWN = 6,
            COMM_ERR_WRITE = 7,
            COMM_PROCESSSTOP = 8,
            COMM_ERR_READ = 9,
            COMM_ERR_CRC16 = 10,
            RELOAD_IDENTPF2013 = 11,
            COMM_ERR_PARAMSIN = 12
        };

    }
}
