/*
 * Recognises Modbus TCP frames by their zero protocol id and answers held units through
 * Modbus.Traiter, echoing the transaction bytes.
 */
using System;

namespace DeviceStandIn
{
    /// <summary>
    /// Modbus TCP: MBAP header (transaction, protocol 0, length, unit) then the PDU. Units the map does not
    /// hold get no reply.
    /// </summary>
    public class ModbusTcp : IProtocole
    {
        public int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse)
        {
            reponse = null;
            if (longueur >= 4 && (recus[2] != 0 || recus[3] != 0)) return -1;
            if (longueur < 6) return 0;
            int suite = recus[4] << 8 | recus[5];
            if (suite < 2 || suite > 254) return -1;
            if (longueur < 6 + suite) return 0;
            if (carte.Existe(recus[6]))
            {
                byte[] pdu = new byte[suite - 1];
                Array.Copy(recus, 7, pdu, 0, pdu.Length);
                byte[] rpdu = Modbus.Traiter(recus[6], pdu, carte);
                reponse = new byte[7 + rpdu.Length];
                Array.Copy(recus, reponse, 4);
                reponse[4] = (byte)((rpdu.Length + 1) >> 8);
                reponse[5] = (byte)(rpdu.Length + 1);
                reponse[6] = recus[6];
                rpdu.CopyTo(reponse, 7);
            }
            return 6 + suite;
        }
    }
}
