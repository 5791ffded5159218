/*
 * Describes the framing used by the USB radio base: result codes, the destination support in byte
 * 0, command codes, a 16-bit additive checksum and the check of a received frame. It also holds
 * the objects that carry decoded campaign headers, values, alarms and the state of a network dump.
 * VerificationTrameRecue applies its checks in a fixed order (minimum length, echoed support and
 * command, announced length, checksum), and the first failing check decides the result.
 * Timeout_Ecriture and WriteErrorOccured are static, so all callers share them.
 */
using System;
using System.Collections.Generic;

namespace SOFT_BUSINESS.Protocoles
{
    /// <summary>
    /// Trames de la base USB radio (KISTOCK RF) : supports, codes commandes, contrôle des trames reçues et
    /// objets décodés. Trame : [support][commande][longueur hi lo = total - 6][données...][somme hi lo].
    /// </summary>
    public static class Module_ProtocolesUSbRf
    {
        /// <summary>
        /// Délai d'écriture USB (ms)
        /// </summary>
        public static int Timeout_Ecriture = 5000;

        /// <summary>
        /// Positionné par chaque écriture : vrai si la dernière a échoué
        /// </summary>
        public static bool WriteErrorOccured { get; set; } = false;

        public enum ResultatComm
        {
            COMM_OK = 0,
            COMM_NO_RESPONSE = 1,
            COMM_ERR_LG = 2,
            COMM_ERR_CKSUM = 3,
            COMM_WRONG_ID = 4,
            COMM_ERR_DATA = 5,
            COMM_ERR_UNKNOWN = 6,
            COMM_ERR_WRITE = 7
        };

        /// <summary>
        /// Destination de la trame (octet 0)
        /// </summary>
        public enum SupportsComm : byte
        {
            USB_NO_SEND = 0,
            USB_TO_RS232 = 1,
            USB_TO_RF = 2,
            USB_TO_WIRED_KISTOCK = 3,
            USB_TO_WIRED_RELAIS = 4,
            USB_TO_WIRED_JACK = 5,
            USB_TO_RAW_JACK = 6,
            RFENTERNET = 7,
            USB_TO_RAW_KISTOCK = 8,
            USB_TO_RAW_RELAIS = 9,
            USB_TO_BOOT_KISTOCK = 10,
            USB_TO_BOOT_REPETEUR = 11,
            USB_TO_BASE = 12,
            /// <summary>
            /// USB_RESET takes the top byte value.
            /// </summary>
            USB_RESET = 0xFF,
            /// <summary>
            /// An alias with the same value 2 as USB_TO_RF. Both names compare equal, and
            /// formatting value 2 may show either name.
            /// </summary>
            RFUSB = USB_TO_RF
        };

        public enum CodesCommandesRF : byte
        {
            Lecture_Ordres = 0x30,
            /// <summary>
            /// Ecriture_Ordres and Lecture_Ordre share 0x31, so comparing a received byte with
            /// either name gives the same result.
            /// </summary>
            Ecriture_Ordres = 0x31,
            Lecture_Ordre = 0x31,
            Config_Alarme = 0x41,
            GestionCompteurImpulsions = 0x50,
            Lecture_NombreCampagnesNavette = 0x60,
            Effacement_CampagneNavette = 0x61,
            Lecture_GatewayIPAddress = 0x70,
            Ecriture_GatewayIPAddress = 0x71,
            Lecture_Memoire = 0xA0,
            Ecriture_Memoire = 0xA1,
            Lecture_Horloge = 0xB0,
            Synchronisation_Horloge = 0xB1,
            Identification_Appareil = 0xC0,
            Appairage_Appareil = 0xC1,
            MiseEnPlace_Appareil = 0xC2,
            MiseEnPlace_Ethernet = 0xC3,
            Lecture_EnteteCampagne = 0xD0,
            Ecriture_EnteteCampagne = 0xD1,
            Lecture_ValeursCampagne = 0xD2,
            VidageReseau_Appareil = 0xD3,
            Lecture_ValeursImmediates = 0xD4,
            DepartOuArret_Campagne = 0xD5,
            Ecriture_LectureGeneral = 0xDC
        };

        public enum EtatAlarme { Inactive = 0, Active = 1 };

        public enum EtatSeuilAlarme { Bas = 0, Haut = 1 };

        /// <summary>
        /// Somme des octets de la trame sans les deux derniers (ceux de la somme), sur 16 bits
        /// </summary>
        public static int CalculCheckSum(byte[] trame)
        {
            // The loop stops before the last two bytes, which hold the checksum itself. Shorter
            // arrays give 0.
            int somme = 0;
            for (int i = 0; i < trame.Length - 2; i++) somme += trame[i];
            // Keeps 16 bits. For example, a frame 2, 0xC0, 0, 0, hi, lo sums to 194, so it expects
            // hi = 0x00 and lo = 0xC2.
            return somme % 65536;
        }

        /// <summary>
        /// Contrôle d'une réponse : support et commande renvoyés, longueur annoncée, somme
        /// </summary>
        public static ResultatComm VerificationTrameRecue(byte support, byte code, byte[] trame)
        {
            // Six bytes is the smallest frame: support, command, two length bytes and two checksum
            // bytes, with no data.
            if (trame == null || trame.Length < 6) return ResultatComm.COMM_ERR_LG;
            if (trame[0] != support || trame[1] != code) return ResultatComm.COMM_WRONG_ID;
            // The announced length counts only the data, read high byte first. A 10-byte frame
            // must announce 0x00 0x04.
            if (trame[2] * 256 + trame[3] != trame.Length - 6) return ResultatComm.COMM_ERR_LG;
            // The checksum is stored high byte first in the last two bytes.
            if (CalculCheckSum(trame) != trame[trame.Length - 2] * 256 + trame[trame.Length - 1]) return ResultatComm.COMM_ERR_CKSUM;
            return ResultatComm.COMM_OK;
        }

        /// <summary>
        /// Entête de campagne d'un enregistreur (245 octets)
        /// </summary>
        public class EnteteCampagne
        {
            public int CodeProduit, NumeroSerie, NumeroRf, NumeroSuivantRf, NbMaxValeurs, ModeFonctionnement, EtatLoggage, TypeDepart,
                TypeEnregistrement, NbValeursToSave, EtatAffLED1e2, IntervalStock1, IntervalStock2, IntervalMesure, Voies2Display,
                IndiceOldVal, NbValEnregistrement, NbValRestantReseau, CorresV1, CorresV2, CorresV3, UnitV1, UnitV2, UnitV3,
                TypeDisplayV1, TypeDisplayV2, TypeDisplayV3, SeuilBasV1, SeuilHautV1, SeuilBasV2, SeuilHautV2, SeuilBasV3, SeuilHautV3,
                ConversionMinV1, ConversionMaxV1, ConversionMinV2, ConversionMaxV2, ConversionMinV3, ConversionMaxV3,
                UtConversionV1, UtConversionV2, UtConversionV3, DecimalesConvV1, DecimalesConvV2, DecimalesConvV3,
                RefSondeV1, RefSondeV2, RefSondeV3, TemporisationV1, TemporisationV2, TemporisationV3;
            public float VersionSoft;
            public string MotDePasse, UniteLibreV1, UniteLibreV2, UniteLibreV3, NomVoie1, NomVoie2, NomVoie3, NomCampagne, Commentaire;
            public DateTime DateDebEnregistrement, DateFinEnregistrement;
        }

        /// <summary>
        /// Une valeur lue (immédiate ou de campagne)
        /// </summary>
        public class ValeurCampagne
        {
            public bool VoieActive, valide;
            public float Val;
            public int slavenumber, channelnumber, refsonde, unite, virgule;
            public DateTime dateMesure;
        }

        /// <summary>
        /// Une alarme d'enregistreur
        /// </summary>
        public struct KStockAlarme
        {
            public int channelnumber, slavenumber, unite;
            public DateTime dateAlarme;
            public EtatAlarme etat;
            public EtatSeuilAlarme seuil;
            public float valmesure;
        }

        /// <summary>
        /// État d'un vidage réseau, bloc après bloc
        /// </summary>
        public class VidageObject
        {
            public EnteteCampagne enteteCampagne;
            public int puissanceSignal, niveaupile, nlPointsLus, indiceBlock, nPointsLus, nPointsRestants, nSumValeursLus, nbLus;
            public bool EnteteCampagneOk, VidageTrameOk, NoDatas, modeLectureNormal, commandOk, LectureOk, alarmdetection;
            /// <summary>
            /// Created with the object so it is never null at first; the byte arrays and
            /// enteteCampagne start as null.
            /// </summary>
            public List<ValeurCampagne> listeValeurs = new List<ValeurCampagne>();
            public byte[] arrayUnits, arrayVirgules, arraySondes, lastCmd, bytes;
            public DateTime? dtDernierPointInDb;
            public DateTime dtPremierPoint;
        }
    }
}
