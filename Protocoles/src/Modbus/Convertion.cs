/*
 * Converts between .NET values and byte arrays made of 16-bit words, each stored high byte first.
 * Thirty-two-bit integers and floats put their low word first. Each "Calcul...InTrame" method
 * copies a fixed-size slice out of a larger response buffer at a given offset, then hands it to
 * the matching "BytesTo..." decoder. The "...ToBytes" methods build the same layouts for sending.
 * Most decoders return a fixed default value instead of throwing when the bytes cannot be
 * converted.
 */
using System;

namespace Protocoles.Modbus
{
    public static class Convertion
    {

        /// <summary>
        /// Reads the first two bytes big-endian, for example {0x01, 0x02} gives 258. A null or
        /// too-short array raises an exception inside the try, so the method returns 0.
        /// </summary>
        public static UInt16 BytesToInt16(Byte[] val)
        {
            UInt16 resultConv = 0;
            try
            {
                resultConv = Convert.ToUInt16(val[0] * 256 + val[1]);
            }
            catch (Exception)
            {
                resultConv = 0;
            }
            return resultConv;
        }


        /// <summary>
        /// Calcul int16 in trame from index.
        /// </summary>
        /// <param name="val">Value of response.</param>
        /// <param name="index">Index of begin value int16.</param>
        /// <returns>Result in UInt16.</returns>
        public static UInt16 CalculInt16InTrame(Byte[] val, int index)
        {
            UInt16 resultValue = 0;

            // The index must leave two bytes in val; otherwise Array.Copy throws, because this
            // method has no bounds check.
            Byte[] pSSCon = new Byte[2];

            //Copy array in array output.
            Array.Copy(val, index, pSSCon, 0, pSSCon.Length);
            //Method convert bytes in int16.
            resultValue = BytesToInt16(pSSCon);

            return resultValue;
        }


        /// <summary>
        /// Inverse of BytesToInt16: 258 becomes {1, 2}, high byte first.
        /// </summary>
        public static Byte[] Int16ToBytes(UInt16 val)
        {
            Byte[] resultConv = new Byte[2];

            resultConv[0] = (Byte)(val / 256);
            resultConv[1] = (Byte)(val % 256);

            return resultConv;
        }


        /// <summary>
        /// Expects the low word first. {0x00,0x01,0x00,0x02} is reordered to {0x00,0x02,0x00,0x01},
        /// which is 0x00020001 = 131073. Indexing val happens before the try, so an array shorter
        /// than four bytes throws instead of returning 0.
        /// </summary>
        public static Int32 BytesToInt32(Byte[] val)
        {
            Int32 resultConv = 0;
            Byte[] buf = new Byte[4];

            buf[0] = val[2];
            buf[1] = val[3];
            buf[2] = val[0];
            buf[3] = val[1];

            // buf is big-endian at this point, while BitConverter uses host order, so it is
            // reversed on little-endian hosts.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buf);

            try
            {
                resultConv = BitConverter.ToInt32(buf, 0);
            }
            catch (Exception)
            {
                resultConv = 0;
            }
            return resultConv;
        }


        /// <summary>
        /// Calcul int32 in trame from index.
        /// </summary>
        /// <param name="val">Value of response.</param>
        /// <param name="index">Index of begin value int32.</param>
        /// <returns>Result in Int32.</returns>
        public static Int32 CalculInt32InTrame(Byte[] val, int index)
        {
            Int32 resultValue = 0;

            // Unlike the Int16 and Single variants, an index too close to the end returns 0 here
            // instead of letting Array.Copy throw.
            Byte[] pSSCon = new Byte[4];

            //if overindex.
            if (index + pSSCon.Length > val.Length)
                return resultValue;

            //Copy array in array output.
            Array.Copy(val, index, pSSCon, 0, pSSCon.Length);
            //Method convert bytes in int32.
            resultValue = BytesToInt32(pSSCon);

            return resultValue;
        }


        /// <summary>
        /// On a little-endian host, GetBytes gives least-significant byte first. The swaps then
        /// produce the layout BytesToInt32 reads: 131073 yields {01,00,02,00} and becomes
        /// {00,01,00,02}.
        /// </summary>
        public static Byte[] Int32ToBytes(Int32 val)
        {
            Byte[] resultConv = new Byte[4];
            Byte[] buf = new Byte[4];

            buf = BitConverter.GetBytes(val);

            resultConv[0] = buf[1];
            resultConv[1] = buf[0];
            resultConv[2] = buf[3];
            resultConv[3] = buf[2];

            return resultConv;
        }


        /// <summary>
        /// Same word order as BytesToInt32, but the swapped bytes go straight into ToSingle in host
        /// order with no endianness check. On a little-endian host, {00,00,3F,80} becomes
        /// {00,00,80,3F}, which is 1.0f.
        /// </summary>
        public static float BytesToSingle(Byte[] val)
        {
            float resultConv = 0;
            byte[] buf = new byte[4];
            buf[0] = val[1];
            buf[1] = val[0];
            buf[2] = val[3];
            buf[3] = val[2];
            try
            {
                resultConv = (float)BitConverter.ToSingle(buf, 0);
            }
            catch (Exception)
            {
                resultConv = 0;
            }
            return resultConv;
        }


        /// <summary>
        /// Calcul single in trame from index.
        /// </summary>
        /// <param name="val">Value of response.</param>
        /// <param name="index">Index of begin value single.</param>
        /// <returns>Result in float.</returns>
        public static float CalculSingleInTrame(Byte[] val, int index)
        {
            float resultValue = 0;

            Byte[] pSSCon = new Byte[4];

            //Copy array in array output.
            Array.Copy(val, index, pSSCon, 0, pSSCon.Length);
            //Method convert bytes in single.
            resultValue = BytesToSingle(pSSCon);

            return resultValue;
        }


        /// <summary>
        /// Inverse of BytesToSingle on a little-endian host: 1.0f becomes {00,00,3F,80}.
        /// </summary>
        public static Byte[] SingleToBytes(float val)
        {
            Byte[] resultConv = new Byte[4];
            Byte[] buf = new Byte[4];

            buf = BitConverter.GetBytes(val);

            resultConv[0] = buf[1];
            resultConv[1] = buf[0];
            resultConv[2] = buf[3];
            resultConv[3] = buf[2];

            return resultConv;
        }


        /// <summary>
        /// Any length other than eight returns the default string. Decoded fields: two characters
        /// from val[1] and val[0]; val[2]*256+val[3]; the single byte val[5]; and
        /// val[6]*65536+val[7]*256+val[4].
        /// </summary>
        public static String BytesToNewNumSerie(Byte[] val)
        {
            String resultConv = "0A 00.00.00000";
            Byte[] buf = new Byte[8];

            if (val.Length == 8)
            {
                buf[0] = val[1];
                buf[1] = val[0];
                buf[2] = val[3];
                buf[3] = val[2];
                buf[4] = val[5];
                buf[5] = val[4];
                buf[6] = val[7];
                buf[7] = val[6];

                try
                {
                    // The format specifiers only pad with zeros to a minimum width; wider numbers
                    // print in full.
                    resultConv = String.Format("{0}{1} {2:00}.{3:00}.{4:00000}", (char)buf[0], (char)buf[1], buf[3] * 256 + buf[2], buf[4], buf[7] * 65536 + buf[6] * 256 + buf[5]);
                }
                catch (Exception)
                {
                    resultConv = "0A 00.00.00000";
                }
            }
            return resultConv;
        }


        /// <summary>
        /// Calcul new numserie in trame from index.
        /// </summary>
        /// <param name="val">Value of response.</param>
        /// <param name="index">Index of begin value new numserie.</param>
        /// <returns>Result in new numserie.</returns>
        public static String CalculNewNumSerieInTrame(Byte[] val, int index)
        {
            String resultValue = "0A 00.00.00000";

            // Exactly eight bytes are copied, so the length check in BytesToNewNumSerie always
            // passes here; an index too close to the end makes Array.Copy throw instead.
            Byte[] pSSCon = new Byte[8];

            //Copy array in array output.
            Array.Copy(val, index, pSSCon, 0, pSSCon.Length);
            //Method convert bytes in new numserie.
            resultValue = BytesToNewNumSerie(pSSCon);

            return resultValue;
        }


        /// <summary>
        /// Parses text shaped like "AB 12.34.56789" into the layout BytesToNewNumSerie reads. Any
        /// input that does not match returns eight zero bytes. A null string throws.
        /// </summary>
        public static Byte[] NewNumSerieToBytes(String numSerie)
        {
            Byte[] resultConv = new Byte[8];
            String[] tmp, tab;
            String prefixe, texte1, texte2, texte3;
            int nombre1, nombre2, nombre3;

            tmp = numSerie.Split(' ');
            if (tmp.Length == 2)
            {
                tab = tmp[1].Split('.');
                if (tab.Length == 3)
                {
                    prefixe = tmp[0];
                    texte1 = tab[0];
                    texte2 = tab[1];
                    texte3 = tab[2];

                    nombre1 = 0;
                    nombre2 = 0;
                    nombre3 = 0;

                    // The prefix must be exactly two characters, and all three numbers must parse
                    // as Int32.
                    if (prefixe.Length == 2 && Int32.TryParse(texte1, out nombre1) && Int32.TryParse(texte2, out nombre2) &&
                        Int32.TryParse(texte3, out nombre3))
                    {
                        // Tracing "AB 12.34.56789" gives {'B','A',0,12,213,34,0,221}, because
                        // 56789 = 221*256+213. Decoding that array gives back the same string. The
                        // middle field keeps only its low byte, and the last field uses three
                        // bytes.
                        resultConv[0] = (Byte)prefixe[1];
                        resultConv[1] = (Byte)prefixe[0];
                        resultConv[2] = (Byte)(nombre1 / 256);
                        resultConv[3] = (Byte)(nombre1 % 256);
                        resultConv[4] = (Byte)(nombre3 % 65536 % 256);
                        resultConv[5] = (Byte)nombre2;
                        resultConv[6] = (Byte)(nombre3 / 65536);
                        resultConv[7] = (Byte)((nombre3 % 65536) / 256);
                    }
                }
            }

            return resultConv;
        }


        /// <summary>
        /// Byte layout is month, day, two-byte big-endian year, then hour, minute, second. When
        /// only time is requested, the time bytes start at 0 on 2000-01-01. If neither flag is set,
        /// or the bytes give an invalid date, the result is 2000-01-01.
        /// </summary>
        public static DateTime BytesToDateTime(Byte[] val, bool date, bool time)
        {
            DateTime resultConv = new DateTime(2000, 1, 1);

            try
            {
                if (date && !time)
                    resultConv = new DateTime(val[2] * 0x100 + val[3], val[0], val[1]);
                else if (!date && time)
                    resultConv = new DateTime(2000, 1, 1, val[0], val[1], val[2]);
                else if (date && time)
                    resultConv = new DateTime(val[2] * 0x100 + val[3], val[0], val[1], val[4], val[5], val[6]);
            }
            catch (Exception)
            {
                resultConv = new DateTime(2000, 1, 1);
            }
            return resultConv;
        }


        public static DateTime CalculDateTimeInTrame(Byte[] val, int index, bool date, bool time)
        {
            DateTime resultValue = new DateTime(2000, 1, 1);

            Byte[] buf = new Byte[4];

            // Date-only and time-only reads copy four bytes. A combined read copies nine, of which
            // BytesToDateTime reads the first seven. An index too close to the end makes
            // Array.Copy throw, which is not caught.
            if (time && date)
                buf = new Byte[9];

            //Copy array in array output.
            Array.Copy(val, index, buf, 0, buf.Length);
            //Method convert bytes in datetime.
            resultValue = Convertion.BytesToDateTime(buf, date, time);

            return resultValue;
        }

    }
}
