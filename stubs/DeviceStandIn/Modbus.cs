/*
 * Answers Modbus requests from the register map. Unlike a Modbus device, it never checks address
 * range or quantity, so exceptions 2 and 3 never occur, and function 5 with a value other than
 * 0xFF00 or 0x0000 writes 0 instead of answering exception 3.
 */
namespace DeviceStandIn
{
    /// <summary>
    /// Modbus application layer shared by RTU and TCP: functions 1/2 (read bits), 3/4 (read registers),
    /// 5 (write coil), 6 (write register), 15 (write coils), 16 (write registers) on the map; others get
    /// exception 1 (illegal function).
    /// </summary>
    public static class Modbus
    {
        public static byte[] Traiter(int esclave, byte[] pdu, CarteRegistres carte)
        {
            int fonction = pdu[0];
            int adresse = pdu.Length >= 3 ? pdu[1] << 8 | pdu[2] : 0;
            int nombre = pdu.Length >= 5 ? pdu[3] << 8 | pdu[4] : 0;
            byte[] reponse;
            switch (fonction)
            {
                case 1:
                case 2:
                    reponse = new byte[2 + (nombre + 7) / 8];
                    reponse[1] = (byte)((nombre + 7) / 8);
                    for (int i = 0; i < nombre; i++)
                        if (carte.Lire(esclave, 'B', adresse + i) != 0) reponse[2 + i / 8] |= (byte)(1 << (i % 8));
                    break;
                case 3:
                case 4:
                    reponse = new byte[2 + 2 * nombre];
                    reponse[1] = (byte)(2 * nombre);
                    for (int i = 0; i < nombre; i++)
                    {
                        ushort v = carte.Lire(esclave, 'R', adresse + i);
                        reponse[2 + 2 * i] = (byte)(v >> 8);
                        reponse[3 + 2 * i] = (byte)v;
                    }
                    break;
                case 5:
                    carte.Ecrire(esclave, 'B', adresse, (ushort)(nombre == 0xFF00 ? 1 : 0));
                    reponse = (byte[])pdu.Clone();
                    break;
                case 6:
                    carte.Ecrire(esclave, 'R', adresse, (ushort)nombre);
                    reponse = (byte[])pdu.Clone();
                    break;
                case 15:
                    for (int i = 0; i < nombre; i++)
                        carte.Ecrire(esclave, 'B', adresse + i, (ushort)((pdu[6 + i / 8] >> (i % 8)) & 1));
                    reponse = new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
                    break;
                case 16:
                    for (int i = 0; i < nombre; i++)
                        carte.Ecrire(esclave, 'R', adresse + i, (ushort)(pdu[6 + 2 * i] << 8 | pdu[7 + 2 * i]));
                    reponse = new byte[] { pdu[0], pdu[1], pdu[2], pdu[3], pdu[4] };
                    break;
                default:
                    return new byte[] { (byte)(fonction | 0x80), 1 };
            }
            reponse[0] = (byte)fonction;
            return reponse;
        }
    }
}
