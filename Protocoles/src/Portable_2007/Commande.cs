/*
 * Builds request frames for a device protocol, each method returning a ready-to-send byte array.
 * Every frame holds its own total length as a big-endian 16-bit value in bytes 0 and 1 and the
 * command byte in byte 2, followed by command-specific fields. Every builder leaves the last two
 * bytes unset and passes the frame by ref to Module.CalculCKSUM to complete it. Multi-byte numbers
 * such as addresses, place indices and the serial's last part are written high byte first.
 */
using System;

namespace Protocoles.Portable_2007
{
    // Liste des commandes "KIWI SMELL"
    public static class Commande
    {
        /// <summary>
        /// Base size for a frame with one destination or index byte: 2 length bytes, the command,
        /// that byte, and the last two bytes left for CalculCKSUM. Other frames add to or subtract
        /// from it.
        /// </summary>
        const int TRAME_TAILLE_FIXE = 6;

        public static byte[] TrameLectureIdentification(Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            // The length bytes count the whole array; for a 6-byte frame they are 0x00 then 0x06.
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xC0);
            trame[3] = (byte)destinataire;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureMemoire(Module.Destinations destinataire, ushort adresseDebut, byte nbOctet)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xA0);
            trame[3] = (byte)destinataire;
            // The start address goes high byte first, so 0x1234 gives 0x12 then 0x34. Byte 6 is
            // the number of bytes to read.
            trame[4] = (byte)(adresseDebut / 256);
            trame[5] = (byte)(adresseDebut % 256);
            trame[6] = nbOctet;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureMemoire(Module.Destinations destinataire, ushort adresseDebut, byte[] valeurs)
        {
            // The size is 9 plus the payload, so 4 values give 13 bytes: length 0x00 0x0D, header
            // up to byte 6, data in bytes 7 to 10, and bytes 11 to 12 left for the checksum.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3 + valeurs.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xA1);
            trame[3] = (byte)destinataire;
            trame[4] = (byte)(adresseDebut / 256);
            trame[5] = (byte)(adresseDebut % 256);
            trame[6] = (byte)valeurs.Length;
            Array.Copy(valeurs, 0, trame, 7, valeurs.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureDateHeure(DateTime dateHeure)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 7];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xB1);
            // The date is packed as the decimal number DDMMYYYY, then split into 4 big-endian
            // bytes in positions 3 to 6. The largest possible value stays under 32 000 000, so
            // byte 3 is at most 1. This frame carries no destination byte.
            int i = dateHeure.Day * 1000000 + dateHeure.Month * 10000 + dateHeure.Year;
            trame[3] = Convert.ToByte(i / (256 * 256 * 256));
            i = i % (256 * 256 * 256);
            trame[4] = Convert.ToByte(i / (256 * 256));
            i = i % (256 * 256);
            trame[5] = Convert.ToByte(i / 256);
            i = i % (256);
            trame[6] = Convert.ToByte(i / 1);
            // The time uses HHMMSS as a decimal number, split the same way into bytes 7 to 10: 14
            // h 05 min 09 s gives 140509 = 0x000224DD, so the bytes are 0x00 0x02 0x24 0xDD.
            i = dateHeure.Hour * 10000 + dateHeure.Minute * 100 + dateHeure.Second;
            trame[7] = Convert.ToByte(i / (256 * 256 * 256));
            i = i % (256 * 256 * 256);
            trame[8] = Convert.ToByte(i / (256 * 256));
            i = i % (256 * 256);
            trame[9] = Convert.ToByte(i / 256);
            i = i % (256);
            trame[10] = Convert.ToByte(i / 1);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureProprietesSonde(Module.Destinations destinataire)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xC1);
            trame[3] = (byte)destinataire;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureListeCampagne()
        {
            // This frame is one byte shorter than the base because it carries no destination or
            // index: 5 bytes, with the command at byte 2.
            byte[] trame = new byte[TRAME_TAILLE_FIXE - 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xD0);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureEnteteCampagneTemporelle(byte indexCampagne)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xD1);
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureBlocCampagne(byte indexCampagne, byte indexBloc)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 1];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xD3);
            trame[3] = indexCampagne;
            trame[4] = indexBloc;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameSupprimerCampagne(byte indexCampagne)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xD2);
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureEnteteCampagnePonctuelle(byte indexCampagne, byte[] paramCampagne)
        {
            // The parameters start at byte 4, right after the campaign index, and the frame grows
            // by their exact length.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + paramCampagne.Length];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xE0);
            trame[3] = indexCampagne;
            Array.Copy(paramCampagne, 0, trame, 4, paramCampagne.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameEcritureLieuCampagnePonctuelle(byte indexCampagne, ushort indexLieu, byte[] paramLieu)
        {
            // Two extra bytes hold the big-endian place index in bytes 4 and 5; the place
            // parameters start at byte 6.
            byte[] trame = new byte[TRAME_TAILLE_FIXE + paramLieu.Length + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xE1);
            trame[3] = indexCampagne;
            trame[4] = (byte)(indexLieu / 256);
            trame[5] = (byte)(indexLieu % 256);
            Array.Copy(paramLieu, 0, trame, 6, paramLieu.Length);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureEnteteCampagnePonctuelle(byte indexCampagne)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xE2);
            trame[3] = indexCampagne;
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameLectureLieuxCampagnePonctuelle(byte indexCampagne, ushort indexLieu)
        {
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 2];
            trame[0] = (byte)(trame.Length / 256);
            trame[1] = (byte)(trame.Length % 256);
            trame[2] = (0xE3);
            trame[3] = indexCampagne;
            trame[4] = (byte)(indexLieu / 256);
            trame[5] = (byte)(indexLieu % 256);
            Module.CalculCKSUM(ref trame);

            return trame;
        }

        public static byte[] TrameAppairage(string numSerie)
        {
            // The serial number must have three dot-separated decimal parts. The first two must
            // each fit in a byte, and the third is sent as 16 bits, so "12.34.1000" gives 12, 34,
            // 0x03, 0xE8. Convert.ToByte throws on a part above 255 or a part that is not numeric.
            string[] tmp = numSerie.Split('.');
            byte[] trame = new byte[TRAME_TAILLE_FIXE + 3];
            if (tmp.Length == 3)
            {
                trame[0] = (byte)(trame.Length / 256);
                trame[1] = (byte)(trame.Length % 256);
                trame[2] = (0x90);
                trame[3] = Convert.ToByte(tmp[0]);
                trame[4] = Convert.ToByte(tmp[1]);
                trame[5] = (byte)(Convert.ToInt32(tmp[2]) / 256);
                trame[6] = (byte)(Convert.ToInt32(tmp[2]) % 256);
                Module.CalculCKSUM(ref trame);
            }
            else
            {
                throw new FormatException("Le format du N° de série n'est pas valide. Format attendu : 00.00.0000");
            }

            return trame;
        }
    }
}
