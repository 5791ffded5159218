/*
 * Converts numbers, dates and strings to and from byte frames, keeping the byte order fixed
 * whatever the host's endianness. The getters and copiers share the same layouts: 4-byte integers
 * and floats most significant byte first, a 6-byte date of single-byte fields, an 8-byte date
 * built from two packed decimal integers, and strings at one byte per character. Several frame
 * readers catch errors such as a frame that is too short and return 0, 1 Jan 1970 or an empty
 * string instead. Every copier swallows its failures, leaving in the frame whatever was written
 * before the error.
 */
#region

using System;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;


#endregion

namespace SOFT_UTILS
{
    public static class ConvUtils
    {
        #region Conversion 4 octets -> Float
        /// <summary>
        /// Convert a float to 4 bytes
        /// </summary>
        /// <param name="sngValue"> value to be converted </param>
        /// <returns> the 4 bytes corresponding </returns>
        public static byte[] GetSingleBytes(float sngValue)
        {
            // BitConverter gives the host's byte order, so on a little-endian host the four bytes
            // are reversed; 1.0f comes out as 3F 80 00 00 on any machine.
            byte[] bytBuffer = BitConverter.GetBytes(sngValue);
            byte[] bytResult = new byte[4];
            //'Ecriture dans l'ordre des poids forts et faibles
            if (BitConverter.IsLittleEndian)
            {
                bytResult[0] = bytBuffer[3];
                bytResult[1] = bytBuffer[2];
                bytResult[2] = bytBuffer[1];
                bytResult[3] = bytBuffer[0];
            }
            else
            {
                bytResult[0] = bytBuffer[0];
                bytResult[1] = bytBuffer[1];
                bytResult[2] = bytBuffer[2];
                bytResult[3] = bytBuffer[3];
            }

            return bytResult;
        }

        /// <summary>
        /// Convert 4 bytes to a float
        /// </summary>
        /// <param name="sngBytes"> 4 bytes to be converted </param>
        /// <returns> float corresponding </returns>
        public static float CalculSingleFromBytes(this byte[] sngBytes)
        {
            // Only the first four bytes are read, most significant first; an array shorter than
            // four throws IndexOutOfRangeException.
            byte[] bytConvert = new byte[4];
            //'Ecriture dans l'ordre des poids forts et faibles
            if (BitConverter.IsLittleEndian)
            {
                bytConvert[0] = sngBytes[3];
                bytConvert[1] = sngBytes[2];
                bytConvert[2] = sngBytes[1];
                bytConvert[3] = sngBytes[0];
            }
            else
            {
                bytConvert[0] = sngBytes[0];
                bytConvert[1] = sngBytes[1];
                bytConvert[2] = sngBytes[2];
                bytConvert[3] = sngBytes[3];
            }

            return BitConverter.ToSingle(bytConvert, 0);
        }
        #endregion
        #region Conversion 4 octets -> Int32
        /// <summary>
        /// Convert a integer to 4 bytes
        /// </summary>
        /// <param name="intValue"> value to be converted </param>
        /// <returns> the 4 bytes corresponding </returns>
        public static byte[] GetIntegerBytes(int intValue)
        {
            // Two's complement, most significant byte first: 258 gives 00 00 01 02 and -1 gives FF
            // FF FF FF.
            byte[] bytBuffer = BitConverter.GetBytes(intValue);
            byte[] bytResult = new byte[4];
            //'Ecriture dans l'ordre des poids forts et faibles
            if (BitConverter.IsLittleEndian)
            {
                bytResult[0] = bytBuffer[3];
                bytResult[1] = bytBuffer[2];
                bytResult[2] = bytBuffer[1];
                bytResult[3] = bytBuffer[0];
            }
            else
            {
                bytResult[0] = bytBuffer[0];
                bytResult[1] = bytBuffer[1];
                bytResult[2] = bytBuffer[2];
                bytResult[3] = bytBuffer[3];
            }
            return bytResult;
        }

        /// <summary>
        /// Convert 4 bytes to a integer
        /// </summary>
        /// <param name="intBytes"> 4 bytes to be converted </param>
        /// <returns> integer corresponding </returns>
        public static int CalculIntegerFromBytes(this byte[] intBytes)
        {
            // Reads the first four bytes as a big-endian Int32, so 00 00 01 02 gives 258 and 80 00
            // 00 00 gives int.MinValue.
            byte[] bytConvert = new byte[4];
            //Ecriture dans l'ordre des poids forts et faibles
            if (BitConverter.IsLittleEndian)
            {
                bytConvert[0] = intBytes[3];
                bytConvert[1] = intBytes[2];
                bytConvert[2] = intBytes[1];
                bytConvert[3] = intBytes[0];
            }
            else
            {
                bytConvert[0] = intBytes[0];
                bytConvert[1] = intBytes[1];
                bytConvert[2] = intBytes[2];
                bytConvert[3] = intBytes[3];
            }
            return BitConverter.ToInt32(bytConvert, 0);
        }
        #endregion
        #region Conversion Bytes -> String

        //'Recup d'une chaine de caractère sans les "\0"
        public static string ByteTab_To_String(byte[] tabEntier, int indiceDepart, int nbChar)
        {
            string result = "";

            // Each byte becomes the char with the same code, and zero bytes are skipped anywhere
            // in the range, not only at its end: 41 00 42 gives "AB". A range outside the array
            // throws, and nbChar of 0 or less gives an empty string.
            for (int i = 0; i <= nbChar - 1; i++)
            {
                if (tabEntier[indiceDepart + i] != 0)
                {
                    result += (char)(tabEntier[indiceDepart + i]);
                }
            }
            return result;
        }

        //'Conversion entre une chaine de caractère et un tableau d'ascii
        public static byte[] String_To_ByteTab(string chaine)
        {
            byte[] result = new byte[chaine.Length];

            for (int i = 0; i <= chaine.Length - 1; i++)
            {
                // Only the low 8 bits of each UTF-16 char are kept: 'A' gives 65, while U+20AC
                // gives 0xAC, so characters above 255 do not round-trip.
                result[i] = (byte)(chaine[i] % 256);
            }

            return result;
        }

        //'New type depuis un string typeinfo
        public static object InstanceOfType(string typeinfo)
        {
            // Type.GetType returns null for a name it cannot resolve, and CreateInstance then
            // throws; the type also needs a public parameterless constructor.
            return Activator.CreateInstance(Type.GetType(typeinfo));
        }
        #endregion
        #region Conversions Trame -> Nombre

        //'Fonction de conversion de trame en entier
        //'FONCTIONS PUBLIQUES
        public static int CalculEntierDeTrame(this byte[] trame, int indiceEntier)
        {
            int Entier;
            try
            {
                // Big-endian at indiceEntier: 01 02 03 04 gives 16909060. A first byte of 0x80 or
                // more passes int.MaxValue and wraps negative in the default unchecked context,
                // and a read past the end is caught and gives 0.
                Entier = trame[indiceEntier] * 16777216 + trame[indiceEntier + 1] * 65536 + trame[indiceEntier + 2] * 256 + trame[indiceEntier + 3];
            }
            catch (Exception)
            {
                Entier = 0;
            }
            return Entier;
        }

        public static int CalculShortDeTrame(this byte[] trame, int indiceEntier)
        {
            int Entier;
            try
            {
                // Two bytes read big-endian as unsigned, so FF FF gives 65535, not -1; a frame
                // that is too short gives 0.
                Entier = trame[indiceEntier] * 256 + trame[indiceEntier + 1];
            }
            catch (Exception)
            {
                Entier = 0;
            }
            return Entier;
        }

        public static int CalculEntierDeTrame2(byte[] trame)
        {
            int Entier;
            try
            {
                // Unlike the other readers, this one takes three bytes little-endian from the
                // start of the frame: 01 02 03 gives 3*65536 + 2*256 + 1 = 197121.
                Entier = trame[2] * 65536 + trame[1] * 256 + trame[0];
            }
            catch (Exception)
            {
                Entier = 0;
            }
            return Entier;
        }

        //'Fonction de conversion de trame en float
        public static float CalculFloatDeTrame(byte[] trame, int indiceFlottant)
        {
            float Flottant;
            try
            {
                // Same byte order as CalculSingleFromBytes, but read at an offset; a frame that is
                // too short gives 0 instead of throwing.
                byte[] test = new byte[4];
                //'swap
                if (BitConverter.IsLittleEndian)
                {
                    test[0] = trame[indiceFlottant + 3];
                    test[1] = trame[indiceFlottant + 2];
                    test[2] = trame[indiceFlottant + 1];
                    test[3] = trame[indiceFlottant];
                }
                else
                {
                    test[0] = trame[indiceFlottant];
                    test[1] = trame[indiceFlottant + 1];
                    test[2] = trame[indiceFlottant + 2];
                    test[3] = trame[indiceFlottant + 3];
                }
                Flottant = BitConverter.ToSingle(test, 0);
            }
            catch (Exception)
            {
                Flottant = 0;
            }
            return Flottant;
        }

        //'Calcul Integer
        public static int CalculBytesToInt(this byte[] trame, int indice, int nbBytes)
        {
            int iResult = 0;
            try
            {
                byte[] test = new byte[0];
                // The nbBytes bytes are right-aligned in a 4-byte big-endian buffer, so 1 to 3
                // bytes read as unsigned (01 02 with nbBytes 2 gives 258) and 4 bytes read as
                // signed. nbBytes 0 gives 0; any other count leaves test empty, so ToInt32 throws
                // and 0 is returned.
                switch (nbBytes)
                {
                    case 0:
                        test = new byte[4];
                        break;
                    case 1:
                        test = new byte[4];
                        test[3] = trame[indice];
                        break;
                    case 2:
                        test = new byte[4];
                        test[2] = trame[indice];
                        test[3] = trame[indice + 1];
                        break;
                    case 3:
                        test = new byte[4];
                        test[1] = trame[indice];
                        test[2] = trame[indice + 1];
                        test[3] = trame[indice + 2];
                        break;
                    case 4:
                        test = new byte[4];
                        test[0] = trame[indice];
                        test[1] = trame[indice + 1];
                        test[2] = trame[indice + 2];
                        test[3] = trame[indice + 3];
                        break;
                }
                if (BitConverter.IsLittleEndian) Array.Reverse(test);
                iResult = BitConverter.ToInt32(test, 0);
            }
            catch (Exception)
            {
                iResult = 0;
            }
            return iResult;
        }
        #endregion
        #region Conversions  copy de Nombe -> Trame
        //'Conversion Integer
        public static void CopyIntegerToBytes(ref byte[] trame, int indice, int nbBytes, int intValue)
        {
            try
            {
                byte[] tempBuf = BitConverter.GetBytes(intValue);
                if (BitConverter.IsLittleEndian) Array.Reverse(tempBuf);
                // Writes the low nbBytes bytes of the value big-endian so the last one lands at
                // indice+nbBytes-1: 258 with nbBytes 2 writes 01 02, and higher bytes are dropped.
                // With nbBytes above 4, j falls below 0 and the error is swallowed after four
                // bytes are written.
                int j = tempBuf.Length - 1;
                for (int i = nbBytes - 1; i >= 0; i--)
                {
                    trame[indice + i] = tempBuf[j];
                    j--;
                }
            }
            catch (Exception)
            {

            }
        }
        
        //'Conversion Float
        public static void CopyFloatToBytes(ref byte[] trame, int indice, int nbBytes, float sngValue)
        {
            try
            {
                // Works like CopyIntegerToBytes on the float's IEEE bits, so nbBytes below 4 keeps
                // only the low bytes of the bit pattern, not a shorter float.
                byte[] tempBuf = BitConverter.GetBytes(sngValue);
                if (BitConverter.IsLittleEndian) Array.Reverse(tempBuf);
                int j = tempBuf.Length - 1;
                for (int i = nbBytes - 1; i >= 0; i--)
                {
                    trame[indice + i] = tempBuf[j];
                    j--;
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region Gestion Date Heure
        //'Conversion DateTime standard sur 6 octets
        public static DateTime CalculDateTime6octets(byte[] trame, int indiceDate)
        {
            DateTime dt = new DateTime();

            // Layout is day, month, year minus 2000, hour, minute, second. An invalid date falls
            // back to 1 Jan 1970.
            int intDay = trame[indiceDate];
            int intMonth = trame[indiceDate + 1];
            // Only years 2000 to 2255 fit in this byte. The six reads sit outside the try, so a
            // frame that is too short throws instead of falling back.
            int intYear = trame[indiceDate + 2] + 2000;
            int intHour = trame[indiceDate + 3];
            int intMin = trame[indiceDate + 4];
            int intSec = trame[indiceDate + 5];
            
            try
            {
                 dt = new DateTime(intYear, intMonth, intDay, intHour, intMin, intSec);
            }
            catch (Exception) 
            {
                dt = new DateTime(1970, 1, 1, 0, 0, 0);
            }

            return dt;
        }

        public static void CopyDateTime6octets(ref byte[] trame, int indiceDate, DateTime dateTimeValue)
        {
            try
            {
                // Convert.ToByte throws OverflowException for a year below 2000 or above 2255; the
                // catch hides it, and the day and month already written stay in the frame.
                trame[indiceDate] = Convert.ToByte(dateTimeValue.Day);
                trame[indiceDate + 1] = Convert.ToByte(dateTimeValue.Month);
                trame[indiceDate + 2] = Convert.ToByte(dateTimeValue.Year - 2000);
                trame[indiceDate + 3] = Convert.ToByte(dateTimeValue.Hour);
                trame[indiceDate + 4] = Convert.ToByte(dateTimeValue.Minute);
                trame[indiceDate + 5] = Convert.ToByte(dateTimeValue.Second);
            }
            catch (Exception)
            {
            }
        }

        public static DateTime DateTime8octetsDeTrame(byte[] trame, int indiceDate)
        {
            DateTime dt = new DateTime();

            // The date is stored as day*1000000 + month*10000 + year and the time as hour*10000 +
            // minute*100 + second, so day 7, month 3, year 2021 at 13:45:02 reads as 7032021 and
            // 134502. A zero date or impossible fields give 1 Jan 1970.
            int intDate = CalculEntierDeTrame(trame, indiceDate);
            int intTime = CalculEntierDeTrame(trame, indiceDate + 4);

            if (intDate != 0)
            {
                int intDay = intDate / 1000000;
                intDate = intDate - intDay * 1000000;

                int intMonth = intDate / 10000;
                intDate = intDate - intMonth * 10000;

                int intYear = intDate;

                int intHour = intTime / 10000;
                intTime = intTime - intHour * 10000;

                int intMin = intTime / 100;
                intTime = intTime - intMin * 100;

                int intSec = intTime;

                try
                {
                    dt = new DateTime(intYear, intMonth, intDay, intHour, intMin, intSec);
                }
                catch (Exception)
                {
                    dt = new DateTime(1970, 1, 1, 0, 0, 0);
                }
            }
            else
            {
                dt = new DateTime(1970, 1, 1, 0, 0, 0);
            }

            return dt;
        }

        public static void CopyDateTime8octets(ref byte[] trame, int indiceDate, DateTime dateTimeValue)
        {
            try
            {
                // This mirrors DateTime8octetsDeTrame; the largest case, day 31, month 12, year
                // 9999, gives 31129999, which still fits in an int.
                int intDate = dateTimeValue.Day * 1000000 + dateTimeValue.Month * 10000 + dateTimeValue.Year;
                CopyIntegerToBytes(ref trame, indiceDate, 4, intDate);

                int intTime = dateTimeValue.Hour * 10000 + dateTimeValue.Minute * 100 + dateTimeValue.Second;
                CopyIntegerToBytes(ref trame, indiceDate + 4, 4, intTime);
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region sping
        public static string RecupStringDeTrame(byte[] trame, int indicedepart, int nbOctets)
        {
            string c = "";

            try
            {
                // A negative nbOctets or a range past the end of the frame is caught and gives an
                // empty string rather than a partial one.
                byte[] b = new byte[nbOctets];
                int i;
                int j = 0;
                for (i = indicedepart; i < indicedepart + nbOctets; i++)
                {
                    b[j] = trame[i];
                    j++;
                }

                // One byte a character (as ByteTab_To_String); zero bytes (the padding) are left out.
                c = ByteTab_To_String(b, 0, nbOctets);
            }
            catch (Exception)
            {
                c = "";
            }

            return c;
        }

        public static void CopyStringToBytes(ref byte[] trame, int indicedepart, string strValue)
        {
            try
            {
                // Null or empty strings write nothing. No terminator or padding is added, so a
                // shorter string leaves older bytes after it, and if the frame is too short the
                // bytes that fit are kept.
                if (!string.IsNullOrEmpty(strValue))
                {
                    byte[] b = new byte[strValue.Length];
                    int i;
                    for (i = 0; i <= strValue.Length - 1; i++)
                    {
                        b[i] = Convert.ToByte(strValue[i] % 256);
                    }
                    int j = 0;
                    for (i = indicedepart; i < indicedepart + b.Length; i++)
                    {
                        trame[i] = b[j];
                        j++;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        public static string ByteArrayToStr(byte[] byteArray)
        {
            UnicodeEncoding enc = new UnicodeEncoding();
            // Decodes UTF-16 little-endian at two bytes per char, unlike the one-byte helpers
            // above: 41 00 42 00 gives "AB".
            return enc.GetString(byteArray);
        }
    
        #endregion
    }
}
