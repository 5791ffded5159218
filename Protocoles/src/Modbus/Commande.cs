/*
 * Builds Modbus request frames as byte arrays for two function codes: 3, which reads registers,
 * and 16, which writes several registers. Each frame comes either in the TCP form, which starts
 * with a 6-byte header, or in the serial form, which ends with a CRC. Every 16-bit field is split
 * into its high byte and then its low byte with /256 and %256. The serial branches reset and feed
 * a CRC accumulator kept in static fields of Protocoles.Modbus.Module, then read the finished
 * value from Module.b8I. One frame's reset-feed-read sequence must therefore finish before another
 * frame is started.
 */
using System;

namespace Protocoles.Modbus
{

    /// <summary>
    /// Keeps no state of its own beyond the shared CRC fields of Module, and each call returns a
    /// new array that belongs to the caller.
    /// </summary>
    public static class Commande
    {

        /// <summary>
        ///     Créé une trame Modbus de type Lecture Registres avec les paramètres indiqués
        /// </summary>
        /// <param name="numeroEsclave"> L'esclave visé</param>
        /// <param name="adresseRegistre">L'adresse du premier registre à lire</param>
        /// <param name="nbRegistresALire">Le nombre de registres successifs à lire</param>
        /// <param name="TCPModbus">mode TCPModbus ou non</param>
        /// <returns>la trame créée</returns>
        public static byte[] TrameLectureRegistres(Byte numeroEsclave, int adresseRegistre, int nbRegistresALire, bool TCPModbus)
        {
            // Serial size: slave number, function code, 2 address bytes, 2 count bytes and 2 CRC
            // bytes make 8; the TCP branch replaces this array.
            byte[] trameByte = new byte[8];

            if (TCPModbus)
            {
                // TCP size is the 6 header bytes plus the same 6 bytes from slave number to count,
                // with no CRC.
                trameByte = new byte[12];
                trameByte[0] = 0x00; //ID
                trameByte[1] = 0x02; //ID

                trameByte[2] = 0x00; //Protocol ID
                trameByte[3] = 0x00; //Protocol ID
                // The length counts the bytes after this field: slave number, function code and
                // four bytes of address and count, 6 in all.
                trameByte[4] = 0x00; //length
                trameByte[5] = 0x06; //length

                trameByte[6] = numeroEsclave;
                trameByte[7] = 3;
                // The address is written big-endian: adresseRegistre 300 gives 1 (300/256) and
                // then 44 (300%256), and values above 65535 lose their upper bits in the unchecked
                // Byte cast.
                trameByte[8] = (Byte)(adresseRegistre / 256);
                trameByte[9] = (Byte)(adresseRegistre  % 256); 
                trameByte[10] = (Byte)(nbRegistresALire / 256);
                trameByte[11] = (Byte)(nbRegistresALire % 256);

            }
            else
            {

                // Seeds the shared CRC register; without this reset the CRC would continue from
                // the previous frame's value.
                Protocoles.Modbus.Module.b16_reg = 0xFFFF;
                // Bytes are fed in exactly the order they are placed in the frame below, and the
                // CRC depends on that order.
                Protocoles.Modbus.Module.CalculCRC16(numeroEsclave);
                Protocoles.Modbus.Module.CalculCRC16(3);
                Protocoles.Modbus.Module.CalculCRC16(adresseRegistre / 256);
                Protocoles.Modbus.Module.CalculCRC16(adresseRegistre % 256);
                Protocoles.Modbus.Module.CalculCRC16(nbRegistresALire / 256);
                Protocoles.Modbus.Module.CalculCRC16(nbRegistresALire % 256);

                trameByte[0] = numeroEsclave;
                trameByte[1] = 3;
                trameByte[2] = (Byte)(adresseRegistre / 256);
                trameByte[3] = (Byte)(adresseRegistre % 256);
                trameByte[4] = (Byte)(nbRegistresALire / 256);
                trameByte[5] = (Byte)(nbRegistresALire % 256);
                // The CRC is stored low byte first: b8I 0x1234 puts 0x12 in byte 7 and 0x34
                // (0x1234 - 0x12*256) in byte 6.
                trameByte[7] = (Byte)(Protocoles.Modbus.Module.b8I / 256);
                trameByte[6] = (Byte)(Protocoles.Modbus.Module.b8I - (trameByte[7] * 256));
            }            
            return trameByte;
        }

        /// <summary>
        ///     Créé une trame Modbus de type Ecriture Multiple Registres avec les paramètres indiqués
        /// </summary>
        /// <param name="numeroEsclave">l'esclave visé</param>
        /// <param name="adresseRegistre">L'adresse du premier registre à ecrire</param>
        /// <param name="valeursAEcrire">Les valeurs à ecrire</param>
        /// <param name="TCPModbus">mode TCPModbus ou non</param>
        /// <returns>la trame créée</returns>
        public static byte[] TrameEcritureRegistres( Byte numeroEsclave, int adresseRegistre, byte[] valeursAEcrire, bool TCPModbus)
        {
            // Serial size is 7 header bytes (slave, function, 2 address, 2 count, byte count),
            // then the data, then 2 CRC bytes, so 4 data bytes give 13.
            byte[] trameByte = new byte[9 + valeursAEcrire.Length];
            // Two data bytes per register, so 4 bytes give 2 registers; integer division leaves an
            // odd trailing byte out of this count.
            int nbRegistres = valeursAEcrire.Length/2;

            if(TCPModbus)
            {
                // TCP size is 6 header bytes, then 7 bytes from slave number to byte count, then
                // the data, so 4 data bytes give 17.
                trameByte = new byte[13 + valeursAEcrire.Length];
                trameByte[0] = 0x00; //ID
                trameByte[1] = 0x02; //ID

                trameByte[2] = 0x00; //Protocol ID
                trameByte[3] = 0x00; //Protocol ID
                trameByte[4] = 0x00; //length
                // Covers the 7 bytes from slave number to byte count plus the data, so 4 data
                // bytes give 11; only this low byte is computed and byte 4 stays 0.
                trameByte[5] = (Byte)(valeursAEcrire.Length + 7); //length

                trameByte[6] = numeroEsclave;
                trameByte[7] = 16;
                trameByte[8] = (Byte)(adresseRegistre / 256);
                trameByte[9] = (Byte)(adresseRegistre % 256);
                trameByte[10] = (Byte)(nbRegistres / 256);
                trameByte[11] = (Byte)(nbRegistres % 256);
                // The byte count is derived from nbRegistres, so it equals valeursAEcrire.Length
                // only when that length is even.
                trameByte[12] = (Byte)(nbRegistres*2);

                for (int i = 0; i <= valeursAEcrire.Length-1; i++)
                {
                    trameByte[13 + i] = (Byte)valeursAEcrire[i];
                }                                
            }
            else
            {

                // Resets the shared CRC register before this frame's bytes are fed.
                Protocoles.Modbus.Module.b16_reg = 0xFFFF;
                Protocoles.Modbus.Module.CalculCRC16(numeroEsclave);
                Protocoles.Modbus.Module.CalculCRC16(16);
                Protocoles.Modbus.Module.CalculCRC16(adresseRegistre / 256);
                Protocoles.Modbus.Module.CalculCRC16(adresseRegistre % 256);
                Protocoles.Modbus.Module.CalculCRC16(nbRegistres / 256);
                Protocoles.Modbus.Module.CalculCRC16(nbRegistres % 256);
                // The byte count is fed as nbRegistres*2, the same value written at offset 6
                // below.
                Protocoles.Modbus.Module.CalculCRC16(nbRegistres * 2);

                // Each data byte enters the CRC after the seven header bytes, in frame order.
                for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
                {
                    Protocoles.Modbus.Module.CalculCRC16(valeursAEcrire[i]);
                }

                trameByte[0] = numeroEsclave;
                trameByte[1] = 16;
                trameByte[2] = (Byte)(adresseRegistre / 256);
                trameByte[3] = (Byte)(adresseRegistre % 256);
                trameByte[4] = (Byte)(nbRegistres / 256);
                trameByte[5] = (Byte)(nbRegistres % 256);
                trameByte[6] = (Byte)(nbRegistres * 2);

                for (int i = 0; i <= valeursAEcrire.Length - 1; i++)
                {
                    // Data starts at offset 7, which leaves the last two slots for the CRC.
                    trameByte[7 + i] = (Byte)valeursAEcrire[i];
                }

                // The CRC goes at the end with the same split as the read frame: high byte at
                // Length-1, low byte at Length-2.
                trameByte[trameByte.Length - 1] = (Byte)(Protocoles.Modbus.Module.b8I/256);
                trameByte[trameByte.Length - 2] = (Byte)(Protocoles.Modbus.Module.b8I - (trameByte[trameByte.Length - 1] * 256));
            }
            return trameByte;
        }

    }
}
