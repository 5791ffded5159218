/*
 * Frames Modbus RTU requests for Modbus.Traiter. A frame with a function code it does not know is
 * dropped (-1) rather than answered with exception 1, as a Modbus slave would.
 */
using System;

namespace DeviceStandIn
{
    /// <summary>
    /// Modbus RTU: slave, PDU, CRC-16 (low byte first). Frames for slaves the map does not hold get no reply.
    /// </summary>
    public class ModbusRtu : IProtocole
    {
        public int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse)
        {
            reponse = null;
            if (longueur < 2) return 0;
            int taille;
            switch (recus[1])
            {
                case 1: case 2: case 3: case 4: case 5: case 6: taille = 8; break;
                case 15: case 16: if (longueur < 7) return 0; taille = 9 + recus[6]; break;
                default: return -1;
            }
            if (longueur < taille) return 0;
            if (Crc(recus, taille - 2) != (recus[taille - 2] | recus[taille - 1] << 8)) return -1;
            if (carte.Existe(recus[0]))
            {
                byte[] pdu = new byte[taille - 3];
                Array.Copy(recus, 1, pdu, 0, pdu.Length);
                byte[] rpdu = Modbus.Traiter(recus[0], pdu, carte);
                reponse = new byte[rpdu.Length + 3];
                reponse[0] = recus[0];
                rpdu.CopyTo(reponse, 1);
                int crc = Crc(reponse, reponse.Length - 2);
                reponse[reponse.Length - 2] = (byte)crc;
                reponse[reponse.Length - 1] = (byte)(crc >> 8);
            }
            return taille;
        }

        public static int Crc(byte[] octets, int longueur)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < longueur; i++)
            {
                crc ^= octets[i];
                for (int b = 0; b < 8; b++) crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
