using System;

namespace DeviceStandIn
{
    /// <summary>
    /// Native protocol of the Norneren devices (PF2013 station): [length hi lo][destination][function][address]
    /// [data][16-bit sum hi lo], the length counting the whole frame; the address is the slave of the map.
    /// The map holds blocks of bytes: block k of table t is the length at cell k * 256, then the bytes from
    /// k * 256 + 1 (data file: "address t k*256 length bytes..."). Tables:
    /// 'I' block 0 the identification (C0 reply data: code, serial, version, build, text length, text);
    /// 'N' block r register r (format, value) read by B4 and written by B5 (an empty block is no register);
    /// 'M' block type the measure list (count, 11-byte records) read by D0;
    /// 'V' block type+index the measure values (count, 6-byte records) read by D2;
    /// 'C' block 0 the component list (count, 3-byte records) read by A2, block 1+i component i (type, state,
    /// float) read by A4 and written by A5;
    /// 'A' block 0 the output adjustment counts (count, Int32...) read by EA, block 1+16*output+point the
    /// value written by EB;
    /// 'B' block 0 the bootloader information (F6 reply data); F2 synchronises, F3 erases, F5 writes the
    /// firmware bytes to the flash of the frame's destination, table 'W' (one cell per address; not past the end
    /// of the flash), or 'S' for the probe, module or display behind the device (Sonde_Module, 0x80), and F4
    /// reads them back; F1 (restart) gets no reply.
    /// Other functions get error reply 0xFF with code 3 (unknown command). Addresses the map does not hold
    /// get no reply.
    /// </summary>
    public class Norneren : IProtocole
    {
        private const int TAILLE_MAX = 4096, BLOC = 256;

        public int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse)
        {
            reponse = null;
            if (longueur < 2) return 0;
            int taille = recus[0] << 8 | recus[1];
            if (taille < 7 || taille > TAILLE_MAX) return -1;
            if (longueur < taille) return 0;
            if (Somme(recus, taille - 2) != (recus[taille - 2] << 8 | recus[taille - 1])) return -1;
            int adresse = recus[4];
            if (!carte.Existe(adresse)) return taille;
            byte[] donnees, bloc;
            byte fonction = recus[3];
            char flash = recus[2] == 0x80 ? 'S' : 'W';
            switch (fonction)
            {
                case 0xC0: donnees = Lire(carte, adresse, 'I', 0); break;
                case 0xB4:
                    bloc = Lire(carte, adresse, 'N', recus[5] << 8 | recus[6]);
                    donnees = new byte[Math.Max(5, bloc.Length + 4)];
                    donnees[0] = recus[5];
                    donnees[1] = recus[6];
                    donnees[2] = (byte)(bloc.Length == 0 ? 255 : 0);
                    if (bloc.Length > 0) donnees[3] = bloc[0];
                    donnees[4] = (byte)Math.Max(0, bloc.Length - 1);
                    if (bloc.Length > 1) Array.Copy(bloc, 1, donnees, 5, bloc.Length - 1);
                    break;
                case 0xB5:
                    // The block keeps the format (byte 7) and the value (from byte 9).
                    Ecrire(carte, adresse, 'N', recus[5] << 8 | recus[6], Concat(recus[7], recus, 9, Math.Min(recus[8], taille - 11)), 0, Math.Min(recus[8], taille - 11) + 1);
                    donnees = new byte[] { 0 };
                    break;
                case 0xD0: donnees = Concat(recus[5], Lire(carte, adresse, 'M', recus[5]), 0, -1); break;
                case 0xD2: donnees = Lire(carte, adresse, 'V', recus[5]); break;
                case 0xA2: donnees = Lire(carte, adresse, 'C', 0); break;
                case 0xA4: donnees = Concat(recus[5], Lire(carte, adresse, 'C', 1 + recus[5]), 0, -1); break;
                case 0xA5:
                    bloc = Lire(carte, adresse, 'C', 1 + recus[5]);
                    Ecrire(carte, adresse, 'C', 1 + recus[5], Concat(bloc.Length > 0 ? bloc[0] : (byte)0, recus, 6, 5), 0, 6);
                    donnees = new byte[] { 0 };
                    break;
                case 0xEA: donnees = Lire(carte, adresse, 'A', 0); break;
                case 0xEB:
                    Ecrire(carte, adresse, 'A', 1 + 16 * recus[5] + recus[6], recus, 7, 5);
                    donnees = new byte[] { 0 };
                    break;
                case 0xF1: return taille;
                case 0xF6: donnees = Lire(carte, adresse, 'B', 0); break;
                case 0xF2:
                case 0xF3: donnees = new byte[] { 0 }; break;
                case 0xF5:
                    int debut = recus[5] << 24 | recus[6] << 16 | recus[7] << 8 | recus[8], nombre = Math.Min(recus[9] << 8 | recus[10], taille - 13);
                    // A write past the end of the flash (bootloader information bytes 36 to 39) is refused (code 0x9B).
                    bloc = Lire(carte, adresse, 'B', 0);
                    if (bloc.Length >= 40 && debut + nombre - 1 > (bloc[36] << 24 | bloc[37] << 16 | bloc[38] << 8 | bloc[39]))
                    {
                        donnees = new byte[] { 0x9B };
                        fonction = 0xFF;
                        break;
                    }
                    for (int i = 0; i < nombre; i++) carte.Ecrire(adresse, flash, debut + i, recus[11 + i]);
                    donnees = new byte[] { 0 };
                    break;
                case 0xF4:
                    debut = recus[5] << 24 | recus[6] << 16 | recus[7] << 8 | recus[8];
                    donnees = new byte[Math.Min(recus[9] << 24 | recus[10] << 16 | recus[11] << 8 | recus[12], TAILLE_MAX - 7)];
                    for (int i = 0; i < donnees.Length; i++) donnees[i] = (byte)carte.Lire(adresse, flash, debut + i);
                    break;
                default:
                    donnees = new byte[] { 3 };
                    fonction = 0xFF;
                    break;
            }
            reponse = new byte[7 + donnees.Length];
            reponse[0] = (byte)(reponse.Length >> 8);
            reponse[1] = (byte)reponse.Length;
            reponse[3] = fonction;
            reponse[4] = (byte)adresse;
            donnees.CopyTo(reponse, 5);
            int somme = Somme(reponse, reponse.Length - 2);
            reponse[reponse.Length - 2] = (byte)(somme >> 8);
            reponse[reponse.Length - 1] = (byte)somme;
            return taille;
        }

        private static byte[] Lire(CarteRegistres carte, int adresse, char table, int cle)
        {
            byte[] bloc = new byte[Math.Min((int)carte.Lire(adresse, table, cle * BLOC), BLOC - 1)];
            for (int i = 0; i < bloc.Length; i++) bloc[i] = (byte)carte.Lire(adresse, table, cle * BLOC + 1 + i);
            return bloc;
        }

        private static void Ecrire(CarteRegistres carte, int adresse, char table, int cle, byte[] octets, int debut, int nombre)
        {
            nombre = Math.Min(nombre, BLOC - 1);
            carte.Ecrire(adresse, table, cle * BLOC, (ushort)nombre);
            for (int i = 0; i < nombre; i++) carte.Ecrire(adresse, table, cle * BLOC + 1 + i, octets[debut + i]);
        }

        /// <summary>
        /// premier, then nombre bytes of octets from debut (all of them for -1).
        /// </summary>
        private static byte[] Concat(byte premier, byte[] octets, int debut, int nombre)
        {
            if (nombre < 0) nombre = octets.Length - debut;
            byte[] resultat = new byte[1 + nombre];
            resultat[0] = premier;
            Array.Copy(octets, debut, resultat, 1, nombre);
            return resultat;
        }

        private static int Somme(byte[] octets, int longueur)
        {
            int somme = 0;
            for (int i = 0; i < longueur; i++) somme += octets[i];
            return somme & 0xFFFF;
        }
    }
}
