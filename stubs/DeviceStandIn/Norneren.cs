using System;

namespace DeviceStandIn
{
    /// <summary>
    /// Native protocol of the Norneren devices (PF2013 station): [length hi lo][destination][function][address]
    /// [data][16-bit sum hi lo], the length counting the whole frame. The address is the slave of the map.
    /// Answers identification (C0) from table 'I' (the reply data: code, serial, version, build, text length,
    /// text), register read (B4) and write (B5) on tables 'F' (format &lt;&lt; 8 | length, 0 = no register) and
    /// 'N' (byte i of register r at r * 32 + i); other functions get error reply 0xFF with code 3 (unknown
    /// command). Addresses the map does not hold get no reply.
    /// </summary>
    public class Norneren : IProtocole
    {
        private const int TAILLE_MAX = 4096, OCTETS_REGISTRE = 32;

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
            byte[] donnees;
            int registre = recus[5] << 8 | recus[6];
            byte fonction = recus[3];
            switch (fonction)
            {
                case 0xC0:
                    donnees = new byte[15 + carte.Lire(adresse, 'I', 14)];
                    for (int i = 0; i < donnees.Length; i++) donnees[i] = (byte)carte.Lire(adresse, 'I', i);
                    break;
                case 0xB4:
                    int format = carte.Lire(adresse, 'F', registre);
                    donnees = new byte[5 + (format & 0xFF)];
                    donnees[0] = recus[5];
                    donnees[1] = recus[6];
                    donnees[2] = (byte)(format == 0 ? 255 : 0);
                    donnees[3] = (byte)(format >> 8);
                    donnees[4] = (byte)format;
                    for (int i = 0; i < (format & 0xFF); i++) donnees[5 + i] = (byte)carte.Lire(adresse, 'N', registre * OCTETS_REGISTRE + i);
                    break;
                case 0xB5:
                    int nombre = Math.Min((int)recus[8], Math.Min(OCTETS_REGISTRE, taille - 11));
                    carte.Ecrire(adresse, 'F', registre, (ushort)(recus[7] << 8 | nombre));
                    for (int i = 0; i < nombre; i++) carte.Ecrire(adresse, 'N', registre * OCTETS_REGISTRE + i, recus[9 + i]);
                    donnees = new byte[] { 0 };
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

        private static int Somme(byte[] octets, int longueur)
        {
            int somme = 0;
            for (int i = 0; i < longueur; i++) somme += octets[i];
            return somme & 0xFFFF;
        }
    }
}
