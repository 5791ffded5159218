using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;

namespace SOFT_BUSINESS.Protocoles
{
    /// <summary>
    /// Poste fixe 2013 sur Modbus (série ou TCP) : décodage du code appareil, des options, de la version et du bloc
    /// des voies. Les valeurs 32 bits arrivent mot faible en premier. Bloc des voies, lu à partir de l'adresse
    /// NORNEREN_PF2013_MODBUS + 5 registres : 10 octets d'alarmes (un par voie), puis 30 octets par voie (la voie 1 au
    /// registre adresse + 10, où DeviceNornerenMBus écrit les valeurs d'un afficheur) : valeur flottante à 0, décimales à 11, unité à 21.
    /// </summary>
    public static class PF2013
    {
        public const int NBVOIES = 4;
        public const int TAILLEVOIE = 30;
        public const int TAILLEALARMES = 10;

        /// <summary>
        /// Code appareil : classe bits 23-20, domaine bits 17-14, désignation bits 13-9, afficheur bit 8
        /// </summary>
        public static void GetCode(int code, ref string Code, ref int Domaine, ref bool Afficheur, ref eGammePf2013 Gamme)
        {
            BitArray b = new BitArray(new int[] { code });
            Gamme = (eGammePf2013)((code >> 20) & 0x0F);
            Domaine = (code >> 14) & 0x0F;
            Afficheur = b[8];
            Code = code.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Options : bit 0 SQR, 2 psychrométrie, 3 résolution pression (dixième de Pa), 4 Modbus, 5 sorties ; relais toujours
        /// </summary>
        public static void GetOptions(int options, ref bool Sqr, ref bool Psychro, ref bool DixiemePa, ref bool Modbus, ref bool AjoutSortiesAnalogic, ref bool Relais)
        {
            BitArray b = new BitArray(new int[] { options });
            Sqr = b[0];
            Psychro = b[2];
            DixiemePa = b[3];
            Modbus = b[4];
            AjoutSortiesAnalogic = b[5];
            Relais = true;
        }

        public static void GetVersion(float version, string format, ref string Version)
        {
            Version = string.IsNullOrEmpty(format) ? version.ToString(CultureInfo.InvariantCulture) : version.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Remet dans l'ordre poids fort d'abord les 4 premiers octets reçus mot faible en premier (et inversement)
        /// </summary>
        public static byte[] Invert4BytesArray(byte[] bytes)
        {
            return new byte[] { bytes[2], bytes[3], bytes[0], bytes[1] };
        }

        /// <summary>
        /// Lecture du bloc des voies par le protocole série (DeviceProtocoleNornerenMBus) ou TCP
        /// </summary>
        public static Module_ProtocolesNornerenMBus.ResultatComm ReadCapteurModBusBytes(object protocole, byte numslave, int adresse, ref byte[] bytes)
        {
            int nbregistres = (TAILLEALARMES + NBVOIES * TAILLEVOIE) / 2;
            adresse += TAILLEALARMES / 2;
            if (protocole is DeviceProtocoleNornerenMBusTcpIp)
                return (protocole as DeviceProtocoleNornerenMBusTcpIp).ReadCapteur(numslave, adresse, nbregistres, ref bytes);
            return (protocole as DeviceProtocoleNornerenMBus).ReadCapteur(adresse, numslave, nbregistres, 0, ref bytes);
        }

        /// <summary>
        /// Voies du bloc : une voie d'unité 0 est inactive
        /// </summary>
        public static void GetChannelsConfig(byte[] bytes, ref List<Channel> channels)
        {
            if (channels == null) channels = new List<Channel>();
            for (int i = 0; i < NBVOIES && TAILLEALARMES + (i + 1) * TAILLEVOIE <= bytes.Length; i++)
            {
                int debut = TAILLEALARMES + i * TAILLEVOIE;
                Channel channel = new Channel(i + 1, "V" + (i + 1));
                channel.DigitNumber = bytes[debut + 11];
                channel.UnitNumber = bytes[debut + 21];
                channel.Enabled = channel.UnitNumber != 0;
                channels.Add(channel);
            }
        }

        /// <summary>
        /// Unités du logiciel des voies, par leur numéro d'unité
        /// </summary>
        public static List<Channel> LoadUnits(DeviceConfig dc, List<Channel> channels)
        {
            if (channels == null) return new List<Channel>();
            List<Unite> unites = dc.GetUnitsByApplication("OBLEVO");
            foreach (Channel channel in channels)
            {
                Unite u = unites.FirstOrDefault(tu => tu.Indice == channel.UnitNumber);
                channel.UniteCode = u == null ? "U0" : u.Code;
                channel.UniteCodeGlobal = u == null ? "AUCUNE" : u.CodeGlobal;
                channel.Unite = u == null ? "" : u.UniteLabel;
            }
            return channels;
        }

        /// <summary>
        /// Numéro d'unité de l'appareil pour l'unité (code) de la voie
        /// </summary>
        public static Channel LoadUnitAndConvert(DeviceConfig dc, Channel channel, bool device2013)
        {
            Unite u = dc.GetUnitsByApplication("OBLEVO").FirstOrDefault(tu => tu.Code == channel.UniteCode);
            if (u != null) channel.UnitNumber = u.Indice;
            return channel;
        }
    }
}
