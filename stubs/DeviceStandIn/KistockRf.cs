using System;

namespace DeviceStandIn
{
    /// <summary>
    /// Kistock RF base over USB: [support 2 = radio][command][length hi lo = total - 6][data][16-bit sum hi lo]. The first
    /// data byte is the logger's radio number (the slave of the map). Answers identification (C0) from table 'K'
    /// (product code 4 bytes, serial 4, version float 4, signal, battery at 0..13) and immediate values (D4) from
    /// table 'V' (3 x [channel, float 4, unit, decimals + 1]) and table 'A' (3 x 15 alarm bytes); each reply has the
    /// length the protocol reads. The campaign header (245 bytes, table 'H') is read whole by D0 and written in parts by D1
    /// ([address hi lo][bytes]); the clock (table 'T', date and time as two 4-byte integers) is set by B1 and read by B0;
    /// D1 and B1 are acknowledged with 0x4F. Other commands and loggers the map does not hold get no reply.
    /// Also: D5 stops (0) or starts (1) the campaign: the state byte of the header (23) becomes 7 (ended) or the recording
    /// mode (25); 50 reads (action 0) or sets (1) the pulse counter of a channel (table 'C'); 70 reads and 71 writes the
    /// Ethernet gateway settings (table 'I': address 4, port hi lo, mask 4, gateway 4; data from byte 6, 71 acknowledged
    /// at 6); C1 pairs the logger [5] under the number [6] (its tables move). DC downloads the recorded values (table 'M', one
    /// value a cell, the active channels of each point in turn; their count is the header's 55..57): block [5..6] of
    /// [7..10] values, answered with the block, alarm flag 0, the values sent (3 bytes), those left (4), the date of the
    /// block's first point (header start date 40..45 plus interval 30..32 seconds a point, channels active where the probe
    /// 124..126 is set; as two 4-byte integers DDMMYYYY, HHMMSS) and the values (2 bytes). Support 2 is the radio, 7 and 8 the cable
    /// (number 0 = the logger the base's table 'U' names: "0 U 0 n"), 15 the base itself (slave 0); FF 0F resets the base.
    /// </summary>
    public class KistockRf : IProtocole
    {
        private const byte SUPPORT_RF = 2;

        public int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse)
        {
            reponse = null;
            if (recus[0] != SUPPORT_RF && recus[0] != 7 && recus[0] != 8 && recus[0] != 15 && recus[0] != 0xFF) return -1;
            if (longueur < 5) return 0;
            int taille = (recus[2] << 8 | recus[3]) + 6;
            if (longueur < taille) return 0;
            if (Somme(recus, taille - 2) != (recus[taille - 2] << 8 | recus[taille - 1])) return -1;
            int numero = recus[4];
            if ((recus[0] == 7 || recus[0] == 8) && numero == 0) numero = carte.Lire(0, 'U', 0);
            if (recus[0] == 0xFF || !carte.Existe(numero)) return taille;
            switch (recus[1])
            {
                case 0xC0:
                    reponse = new byte[26];
                    for (int i = 0; i < 12; i++) reponse[7 + i] = (byte)carte.Lire(numero, 'K', i);
                    break;
                case 0xD4:
                    reponse = new byte[75];
                    for (int i = 0; i < 21; i++) reponse[7 + i] = (byte)carte.Lire(numero, 'V', i);
                    for (int i = 0; i < 45; i++) reponse[28 + i] = (byte)carte.Lire(numero, 'A', i);
                    break;
                case 0xD0:
                    reponse = new byte[254];
                    for (int i = 0; i < 245; i++) reponse[7 + i] = (byte)carte.Lire(numero, 'H', i);
                    break;
                case 0xDC:
                    int total = carte.Lire(numero, 'H', 55) << 16 | carte.Lire(numero, 'H', 56) << 8 | carte.Lire(numero, 'H', 57);
                    int parBloc = recus[7] << 24 | recus[8] << 16 | recus[9] << 8 | recus[10];
                    int debut = Math.Min((recus[5] << 8 | recus[6]) * parBloc, total), nombre = Math.Min(parBloc, total - debut);
                    int voies = Math.Max(1, (carte.Lire(numero, 'H', 124) > 0 ? 1 : 0) + (carte.Lire(numero, 'H', 125) > 0 ? 1 : 0) + (carte.Lire(numero, 'H', 126) > 0 ? 1 : 0));
                    DateTime point = new DateTime(2000 + carte.Lire(numero, 'H', 42), carte.Lire(numero, 'H', 41), carte.Lire(numero, 'H', 40), carte.Lire(numero, 'H', 43), carte.Lire(numero, 'H', 44), carte.Lire(numero, 'H', 45))
                        .AddSeconds((carte.Lire(numero, 'H', 30) << 16 | carte.Lire(numero, 'H', 31) << 8 | carte.Lire(numero, 'H', 32)) * (debut / voies));
                    reponse = new byte[27 + 2 * nombre];
                    reponse[7] = recus[5];
                    reponse[8] = recus[6];
                    Entier(reponse, 10, 3, nombre);
                    Entier(reponse, 13, 4, total - debut - nombre);
                    Entier(reponse, 17, 4, point.Day * 1000000 + point.Month * 10000 + point.Year);
                    Entier(reponse, 21, 4, point.Hour * 10000 + point.Minute * 100 + point.Second);
                    for (int i = 0; i < nombre; i++) Entier(reponse, 25 + 2 * i, 2, carte.Lire(numero, 'M', debut + i));
                    break;
                case 0xD1:
                    for (int i = 0; i < taille - 10; i++) carte.Ecrire(numero, 'H', (recus[5] << 8 | recus[6]) + i, recus[7 + i]);
                    reponse = new byte[10];
                    reponse[7] = 0x4F;
                    break;
                case 0xB1:
                    for (int i = 0; i < 8; i++) carte.Ecrire(numero, 'T', i, recus[5 + i]);
                    reponse = new byte[10];
                    reponse[7] = 0x4F;
                    break;
                case 0xB0:
                    reponse = new byte[17];
                    for (int i = 0; i < 8; i++) reponse[7 + i] = (byte)carte.Lire(numero, 'T', i);
                    break;
                case 0xD5:
                    carte.Ecrire(numero, 'H', 23, recus[5] == 0 ? (ushort)7 : carte.Lire(numero, 'H', 25));
                    reponse = new byte[10];
                    reponse[7] = 0x4F;
                    break;
                case 0x50:
                    if (recus[6] == 1) carte.Ecrire(numero, 'C', recus[5], (ushort)(recus[7] << 8 | recus[8]));
                    reponse = new byte[12];
                    reponse[8] = (byte)(carte.Lire(numero, 'C', recus[5]) >> 8);
                    reponse[9] = (byte)carte.Lire(numero, 'C', recus[5]);
                    break;
                case 0x70:
                    reponse = new byte[22];
                    for (int i = 0; i < 14; i++) reponse[6 + i] = (byte)carte.Lire(numero, 'I', i);
                    break;
                case 0x71:
                    for (int i = 0; i < 14; i++) carte.Ecrire(numero, 'I', i, recus[5 + i]);
                    reponse = new byte[9];
                    reponse[6] = 0x4F;
                    break;
                case 0xC1:
                    if (!carte.Existe(recus[5])) return taille;
                    carte.Renumeroter(recus[5], recus[6]);
                    if (carte.Lire(0, 'U', 0) == recus[5]) carte.Ecrire(0, 'U', 0, recus[6]);
                    reponse = new byte[10];
                    reponse[7] = recus[6];
                    break;
                default:
                    return taille;
            }
            reponse[0] = recus[0];
            reponse[1] = recus[1];
            reponse[2] = (byte)((reponse.Length - 6) >> 8);
            reponse[3] = (byte)(reponse.Length - 6);
            reponse[4] = (byte)carte.Lire(numero, 'K', 12);
            reponse[5] = (byte)carte.Lire(numero, 'K', 13);
            if (recus[1] != 0x70 && recus[1] != 0x71) reponse[6] = (byte)numero;
            int somme = Somme(reponse, reponse.Length - 2);
            reponse[reponse.Length - 2] = (byte)(somme >> 8);
            reponse[reponse.Length - 1] = (byte)somme;
            return taille;
        }

        private static void Entier(byte[] octets, int debut, int taille, int valeur)
        {
            for (int i = 0; i < taille; i++) octets[debut + i] = (byte)(valeur >> 8 * (taille - 1 - i));
        }

        private static int Somme(byte[] octets, int longueur)
        {
            int somme = 0;
            for (int i = 0; i < longueur; i++) somme += octets[i];
            return somme & 0xFFFF;
        }
    }
}
