/*
 * Computes the Modbus RTU CRC-16 byte by byte in static fields, and checks a received frame whose
 * last two bytes carry that CRC, low byte first. VerifCRC16 resets b16_reg to 0xFFFF, feeds each
 * byte except the last two through CalculCRC16, then compares b8I with the trailer. Every caller
 * in the process shares this state.
 */
namespace SOFT_DIALOG.MBUS
{
    public class CRC16
    {

        //******************
        //* CRC16
        //******************
        internal static int b8I = 0, b16_reg = 0xFFFF, b16_reg2 = 0;
        internal static byte nbDecal = 0;
        /// <summary>
        /// Reverses the low 16 bits of the input, so byte 0x01 becomes 0x8000, and XORs that into
        /// b16_reg. It then shifts eight times with polynomial 0x8005 and reverses the masked
        /// register into b8I, which holds the running CRC.
        /// </summary>
        internal static void CalculCRC16(int b8_bits)
        {

            b8I = 0;
            nbDecal = 0;
            while (nbDecal < 0x10)
            {
                b8I *= 2;
                if ((b8_bits & 1) == 1)
                    b8I = b8I + 1;
                b8_bits /= 2;
                nbDecal++;
            }
            b16_reg &= 0xFFFF;
            b16_reg = b16_reg ^ b8I;
            nbDecal = 0;
            while (nbDecal < 8)
            {
                if ((b16_reg & 0x8000) == 0x8000)
                {
                    b16_reg *= 2;
                    b16_reg = 0x8005 ^ b16_reg;
                }
                else
                {
                    b16_reg *= 2;
                }
                nbDecal++;
            }

            b16_reg &= 0xFFFF;
            b16_reg2 = b16_reg;
            nbDecal = 0;
            b8I = 0;
            while (nbDecal < 0x10)
            {
                b8I *= 2;
                if ((b16_reg2 & 1) == 1)
                    b8I = b8I + 1;
                b16_reg2 /= 2;
                nbDecal++;
            }
        }

        public static bool VerifCRC16(byte[] trame)
        {
            bool ok = false;
            int i_byt = 0;
            b16_reg = 0xFFFF;
            // For the ASCII bytes '1' to '9', b8I ends at 0x4B37, so the frame must end 0x37,
            // 0x4B. An array of fewer than 2 bytes throws IndexOutOfRangeException.
            for (i_byt = 0; i_byt <= trame.Length - 3; i_byt++)
            {

                CalculCRC16(trame[i_byt]);
            }
            //comparaison CRC16
            if ((trame[trame.Length - 2] == (b8I % 256)) && (trame[trame.Length - 1] == (b8I / 256)))
            {
                ok = true;
            }
            else
            {
                ok = false;
            }
            return ok;
        }
    }
}
