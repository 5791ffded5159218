using System;
using System.Collections;

namespace Protocoles.Norneren
{
    public static class Convertion
    {
        /// <summary>
        /// Converti un int16 dans un tableau d'octet, au format Big-Endian
        /// </summary>
        /// <param name="val"></param>
        /// <returns> Tableau d'octet au format Big-Endian </returns>
        public static byte[] Int16ToBytes(Int16 val)
        {
            // BitConverter uses the machine's byte order, so the bytes are reversed on
            // little-endian hosts to always give big-endian. Example: 0x1234 gives {0x12, 0x34}.
            byte[] Tableau = System.BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            return Tableau;
        }

        /// <summary>
        /// Converti un int16 en tableau d'octet et l'insère ensuite dans une trame, au format Big-Endian
        /// </summary>
        /// <param name="val"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertInt16InTrame(UInt16 val, ref byte[] trame, int index)
        {
            // Returns false and leaves trame untouched when the 2 bytes would run past its end. A
            // negative index is not checked here, so Array.Copy throws.
            bool resultat = true;
            byte[] Tableau = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            // Example: 0x1234 at index 3 writes trame[3] = 0x12 and trame[4] = 0x34.
            if (index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Converti un int32 dans un tableau d'octet , au format Big-Endian
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static byte[] Int32ToBytes(Int32 val)
        {
            byte[] Tableau = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            return Tableau;
        }

        /// <summary>
        /// Converti un int32 en tableau d'octet et l'insère dans la trame, au format Big-Endian
        /// </summary>
        /// <param name="val"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertInt32InTrame(Int32 val, ref byte[] trame, int index)
        {
            // Returns false when the 4 bytes would not fit. As with the Int16 version, a negative
            // index reaches Array.Copy.
            bool resultat = true;
            byte[] Tableau = BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            if (index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Converti un float en tableau d'octet, au format Big-Endian
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static byte[] FloatToBytes(float val)
        {
            // Gives IEEE 754 single-precision bytes, most significant first. Example: 1.0f gives
            // {0x3F, 0x80, 0x00, 0x00}.
            byte[] Tableau = System.BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            return Tableau;
        }

        /// <summary>
        /// Converti un float en tableau d'octet et rajoute le resultat à la trame
        /// </summary>
        /// <param name="val"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertFloatInTrame(Single val, ref byte[] trame, int index)
        {
            // Same bounds rule as the other insert methods: the last 4 bytes must fit inside
            // trame.
            bool resultat = true;
            byte[] Tableau = System.BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            if (index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Converti un numSerie (ex: 12.05.6536) en tableau d'octets pour les anciens produits
        /// </summary>
        /// <param name="numSerie"></param>
        /// <returns></returns>
        public static byte[] NumSerieToBytes(string numSerie)
        {
            // Old-product layout, 4 bytes: first field, second field, then the third field as a
            // 16-bit value, high byte first. Example: "12.05.6536" gives {12, 5, 25, 136}, since
            // 6536 = 25*256 + 136.
            byte[] tableau = new byte[4];
            // A comma is accepted as a separator, so "12,05,6536" is read the same way.
            string copieNumSerie = numSerie.Replace(",", ".");
            String[] numSerieArray = copieNumSerie.Split('.');
            // Any other field count returns the 4 zero bytes. Unparsable fields or first fields
            // above 255 also end in all zeros through the catch.
            if (numSerieArray.Length == 3)
            {
                try
                {
                    tableau[0] = Convert.ToByte(numSerieArray[0]);
                    tableau[1] = Convert.ToByte(numSerieArray[1]);
                    // Values above 65535 in the third field are truncated by the byte cast.
                    tableau[2] = (byte)(Convert.ToInt32(numSerieArray[2]) / 256);
                    tableau[3] = (byte)(Convert.ToInt32(numSerieArray[2]) % 256);
                }
                catch (Exception)
                {
                    tableau[0] = 0x00;
                    tableau[1] = 0x00;
                    tableau[2] = 0x00;
                    tableau[3] = 0x00;
                }
            }
            return tableau;
        }

        /// <summary>
        /// Converti un numSerie (ex: 0A 12.05.654367) en tableau d'octets pour les nouveaux produits
        /// </summary>
        /// <param name="numSerie"></param>
        /// <returns></returns>
        public static byte[] NewNumSerieToBytes(string numSerie)
        {
            // New-product layout, 8 bytes: the two prefix characters, the first field low byte
            // then high byte, the second field, then the third field over 3 bytes, low byte first.
            // Example: "0A 12.05.654367" gives {'0', 'A', 12, 0, 5, 31, 252, 9}, since 654367 =
            // 9*65536 + 252*256 + 31.
            byte[] tableau = new byte[8];
            // The string must hold at least 3 characters, or this line and Substring throw; these
            // calls sit outside the try.
            char c1 = numSerie[0];
            char c2 = numSerie[1];
            // Skips the two prefix characters and the separator that follows them. The separator
            // is not checked.
            string copieNumSerie = numSerie.Substring(3,numSerie.Length-3).Replace(",", ".");
            String[] numSerieArray = copieNumSerie.Split('.');
            if (numSerieArray.Length == 3)
            {
                try
                {
                    // The char cast keeps only the low 8 bits of each prefix character.
                    tableau[0] = (byte)c1;
                    tableau[1] = (byte)c2;
                    tableau[2] = (byte)(Convert.ToInt32(numSerieArray[0]) % 256);
                    tableau[3] = (byte)(Convert.ToInt32(numSerieArray[0]) / 256);
                    tableau[4] = (byte)Convert.ToInt32(numSerieArray[1]);
                    tableau[5] =  (byte)( Convert.ToInt32(numSerieArray[2]) % 0x10000 % 256);
                    tableau[6] = (byte)(Convert.ToInt32(numSerieArray[2]) % 0x10000 / 256);
                    tableau[7] = (byte)(Convert.ToInt32(numSerieArray[2]) / 0x10000);
                }
                catch (Exception)
                {
                    tableau[0] = 0x00;
                    tableau[1] = 0x00;
                    tableau[2] = 0x00;
                    tableau[3] = 0x00;
                    tableau[4] = 0x00;
                    tableau[5] = 0x00;
                    tableau[6] = 0x00;
                    tableau[7] = 0x00;
                }
            }
            return tableau;
        }

        /// <summary>
        /// Converti un numSerie (ex: 12.05.6536) en tableau d'octets et l'insère dans la trame
        /// </summary>
        /// <param name="numSerie"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertNumSerieInTrame(string numSerie, ref byte[] trame, int index)
        {
            // Returns false without touching trame when the format is wrong, when a field does not
            // parse, or when the 4 bytes do not fit at index.
            bool resultat = true;
            byte[] tableau = new byte[4];
            string copieNumSerie = numSerie.Replace(",", ".");
            String[] numSerieArray = copieNumSerie.Split('.');
            if (numSerieArray.Length == 3)
            {
                try
                {
                    tableau[0] = Convert.ToByte(numSerieArray[0]);
                    tableau[1] = Convert.ToByte(numSerieArray[1]);
                    tableau[2] = (byte)(Convert.ToInt32(numSerieArray[2]) /256);
                    tableau[3] = (byte)(Convert.ToInt32(numSerieArray[2]) % 256);
                }
                catch (Exception)
                {
                    resultat = false;
                }
            }
            else
            {
                resultat = false;
            }
            if (resultat && index >= 0 && index <= trame.Length - tableau.Length) Array.Copy(tableau, 0, trame, index, tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Writes the 8-byte new-product serial number into trame, in the byte order of
        /// NewNumSerieToBytes. Example: "0A 12.05.654367" writes {'0', 'A', 12, 0, 5, 31, 252, 9}.
        /// Returns false on a bad format or when the bytes do not fit.
        /// </summary>
        public static bool InsertNewNumSerieInTrame(string numSerie, ref byte[] trame, int index)
        {
            bool resultat = true;
            byte[] tableau = new byte[8];
            // Needs at least 3 characters. A shorter string throws here, outside the try.
            char c1 = numSerie[0];
            char c2 = numSerie[1]; 
            string copieNumSerie = numSerie.Substring(3,numSerie.Length-3).Replace(",", ".");
            String[] numSerieArray = copieNumSerie.Split('.');
            if (numSerieArray.Length == 3)
            {
                try
                {
                    tableau[0] = (byte)c1;
                    tableau[1] = (byte)c2;
                    tableau[2] = (byte)(Convert.ToInt32(numSerieArray[0]) % 256);
                    tableau[3] = (byte)(Convert.ToInt32(numSerieArray[0]) / 256);
                    tableau[4] = (byte)Convert.ToInt32(numSerieArray[1]);
                    tableau[5] = (byte)(Convert.ToInt32(numSerieArray[2]) % 0x10000 % 256);
                    tableau[6] = (byte)(Convert.ToInt32(numSerieArray[2]) % 0x10000 / 256);
                    tableau[7] = (byte)(Convert.ToInt32(numSerieArray[2]) / 0x10000);
                }
                catch (Exception)
                {
                    resultat = false;
                }
            }
            else
            {
                resultat = false;
            }
            if (resultat && index >= 0 && index <= trame.Length - tableau.Length) Array.Copy(tableau, 0, trame, index, tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Converti un float en tableau d'octet, au format Big-Endian -> Obsolète utiliser FloatToBytes() 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static byte[] SingleToBytes(Single val)
        {
            byte[] Tableau = System.BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            return Tableau;
        }

        /// <summary>
        /// Converti un float en tableau d'octet et rajoute le resultat à la trame -> obsolète utiliser InsertFloatInTrame() 
        /// </summary>
        /// <param name="val"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertSingleInTrame(Single val, ref byte[] trame, int index)
        {
            bool resultat = true;
            byte[] Tableau = System.BitConverter.GetBytes(val);
            if (BitConverter.IsLittleEndian) Array.Reverse(Tableau);
            if (index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;
        }



        /// <summary>
        /// Converti une string en tableau d'octets avec éventuellement la rajout d'un 0 termnial à la fin de la string
        /// </summary>
        /// <param name="val"></param>
        /// <param name="end0"></param>
        /// <returns></returns>
        public static byte[] StringToBytes(string val, bool end0)
        {
            // Encoding.Default depends on the host's ANSI code page, so the bytes for non-ASCII
            // characters vary between machines.
            byte[] Tableau = System.Text.Encoding.Default.GetBytes(val);
            // The extra byte is left at zero by the allocation, and that byte becomes the terminal
            // 0 when end0 is true. Example: "AB" with end0 gives {0x41, 0x42, 0x00}.
            byte[] Tableau2 = new byte[Tableau.Length + 1];
            if (end0) Array.Copy(Tableau, 0, Tableau2, 0, Tableau.Length);
            else Tableau2 = Tableau;
            return Tableau2;
        }

        /// <summary>
        /// Converti une  string en tableau d'octets avec éventuellement la rajout d'un 0 termnial à la fin de la string et l'insère ensuite
        /// dans la trame
        /// </summary>
        /// <param name="val"></param>
        /// <param name="end0"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertStringInTrame(string val, bool end0, ref byte[] trame, int index)
        {
            // The full length is checked, including the terminal 0. If it does not fit, trame is
            // untouched and the method returns false.
            bool resultat = true;
            byte[] Tableau = StringToBytes(val, end0);
            if (index >= 0 && index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;

        }

        /// <summary>
        /// Converti une date et heure en tableau d'octets en fonction des paramètres suivant:
        /// date, time :   Format d'octets
        /// false, false : tableau vide
        /// true, false :  tableau de 4 octets : Jour :Mois :Année (octet faible puis octet fort)
        /// false, true :  tableau de 5 octets : Heure :Minute : Seconde : 0 : 0
        /// true, true:    tableau de 9 octets : Jour:Mois:Année(2 octets):Heure:Minute:Seconde:0:0
        /// </summary>
        /// <param name="val"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static byte[] DateTimeToBytes(DateTime val, bool date, bool time)
        {
            // With date and time both false, the result stays empty. Inserting it then copies
            // nothing and succeeds.
            byte[] Tableau = new byte[0];
            if ((date) && (!time))
            {
                Tableau = new byte[4];
                Tableau[0] = (byte)val.Day;
                Tableau[1] = (byte)val.Month;
                // Year is stored low byte first. Example: 2023 gives 0xE7, then 0x07.
                Tableau[2] = (byte)(val.Year % 256);
                Tableau[3] = (byte)(val.Year / 256);

            }
            else if ((!date) && (time))
            {
                Tableau = new byte[5];
                Tableau[0] = (byte)val.Hour;
                Tableau[1] = (byte)val.Minute;
                Tableau[2] = (byte)val.Second;
                // The two trailing zero bytes are part of the device format. They are not filled
                // from the value.
                Tableau[3] = (byte)0;
                Tableau[4] = (byte)0;
            }
            else if ((date) && (time))
            {

                Tableau = new byte[9];
                Tableau[0] = (byte)val.Day;
                Tableau[1] = (byte)val.Month;
                Tableau[2] = (byte)(val.Year % 256);
                Tableau[3] = (byte)(val.Year / 256);
                Tableau[4] = (byte)val.Hour;
                Tableau[5] = (byte)val.Minute;
                Tableau[6] = (byte)val.Second;
                Tableau[7] = (byte)0;
                Tableau[8] = (byte)0;
            }
            return Tableau;
        }


        /// <summary>
        /// Converti une date et heure en tableau d'octets avec ajout dans la trame en fonction des paramètres suivant
        /// date, time :   Format d'octets
        /// false, false : tableau vide
        /// true, false :  tableau de 4 octets : Jour :Mois :Année (octet faible puis octet fort)
        /// false, true :  tableau de 5 octets : Heure :Minute : Seconde : 0 : 0
        /// true, true:    tableau de 9 octets : Jour:Mois:Annee(2 octets):Heure:Minute:Seconde:0:0
        /// </summary>
        /// <param name="val"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <param name="trame"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static bool InsertDateTimeInTrame(DateTime val, bool date, bool time, ref byte[] trame, int index)
        {
            bool resultat = true;
            byte[] Tableau = DateTimeToBytes(val, date, time);
            // Requires room for 0, 4, 5 or 9 bytes, depending on the date and time flags.
            if (index >= 0 && index <= trame.Length - Tableau.Length) Array.Copy(Tableau, 0, trame, index, Tableau.Length);
            else resultat = false;
            return resultat;
        }

        /// <summary>
        /// Calcul un Int16 depuis une trame d'octets (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static UInt16 BytesToUInt16(byte[] val)
        {
            UInt16 resultat = 0;
            try
            {
                // val must hold at least 2 bytes; a shorter array returns 0 through the catch.
                // Example: {0x12, 0x34} gives 4660.
                resultat = Convert.ToUInt16((val[0] * 256) + val[1]);
            }
            catch (Exception)
            {
                resultat = 0;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul un Int16 depuis une trame d'octets en fixant l'index du début de la partie de la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static UInt16 CalculInt16InTrame(byte[] val, int index)
        {
            UInt16 resultat = 0;
            byte[] tableau = new byte[2];
            // Throws if fewer than 2 bytes remain after index. There is no check before the copy.
            Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToUInt16(tableau);
            return resultat;
        }

        /// <summary>
        /// Calcul un Int32 depuis une trame d'octets (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static Int32 BytesToInt32(byte[] val)
        {
            Int32 resultat = 0;
            // Reverses the caller's array in place, so the same array must not be read again as
            // big-endian afterwards.
            if (BitConverter.IsLittleEndian) Array.Reverse(val);
            try
            {
                resultat = BitConverter.ToInt32(val, 0);
            }
            catch (Exception)
            {
                resultat = 0;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul un Int32 depuis une trame d'octets en fixant l'index du début de la partie de la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Int32 CalculInt32InTrame(byte[] val, int index)
        {
            Int32 resultat = 0;
            byte[] tableau = new byte[4];
            // When the 4 bytes do not fit, the copy is skipped and the zero buffer gives 0.
            if (index + tableau.Length <= val.Length) Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToInt32(tableau);
            return resultat;
        }

        /// <summary>
        /// Calcul un float depuis une trame d'octets (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static float BytesToSingle(byte[] val)
        {
            float resultat = 0;
            // Reverses the caller's array in place, like BytesToInt32.
            if (BitConverter.IsLittleEndian) Array.Reverse(val);
            try
            {
                resultat = BitConverter.ToSingle(val, 0);
            }
            catch (Exception)
            {
                resultat = 0;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul un float depuis une trame d'octets en fixant l'index du début de la partie de la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static float CalculSingleInTrame(byte[] val, int index)
        {
            float resultat = 0;
            byte[] tableau = new byte[4];

            // Any out-of-range index is swallowed and gives 0.
            try
            {
                Array.Copy(val, index, tableau, 0, tableau.Length);
                resultat = BytesToSingle(tableau);
            }
            catch (Exception)
            {
            }
            return resultat;
        }

        /// <summary>
        /// Calcul une string du numSerie depuis un tableau d'octets (format Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string BytesToNumSerie(byte[] val)
        {
            // Any length other than 4 gives "00.00.0000". Example: {12, 5, 25, 136} gives
            // "12.05.6536".
            string resultat = "00.00.0000";
            if (val.Length == 4)
            {
                try
                {
                    resultat = val[0].ToString("00") + "." + val[1].ToString("00") + "." + (val[2] * 256 + val[3]).ToString("0000"); 
                }
                catch (Exception)
                {
                    resultat = "00.00.0000";
                }
            }
            return resultat;
        }

        /// <summary>
        /// Converti un tableau d'octet en numSerie nouveaux produits
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string BytesToNewNumSerie(byte[] val)
        {
            // Reads the layout written by NewNumSerieToBytes: the first field low byte first and
            // the third field over 3 bytes, low byte first. Example: {'0', 'A', 12, 0, 5, 31, 252,
            // 9} gives "0A 12.05.654367".
            string resultat = "0A 00.00.00000";
            if (val.Length == 8)
            {
                try
                {
                    resultat = string.Format("{0}{1} {2:00}.{3:00}.{4:00000}", (Char)val[0], (Char)val[1], (val[3]*256+val[2]), val[4],(val[7]*0x10000+val[6]*256+val[5]));
                }
                catch (Exception)
                {
                    resultat = "0A 00.00.00000";
                }
            }
            return resultat;
        }

        /// <summary>
        /// Calcul une string du numSerie depuis un tableau d'octets en fixant l'index du début de la trame (format Big - Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string CalculNumSerieInTrame(byte[] val, int index)
        {
            string resultat = "00.00.0000";
            byte[] tableau = new byte[4];
            // Throws if fewer than 4 bytes remain after index.
            Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToNumSerie(tableau);
            return resultat;
        }
        
        /// <summary>
        /// Calcul une string du numSerie depuis un tableau d'octets en fixant l'index du début de la trame (format Big - Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static string CalculNewNumSerieInTrame(byte[] val, int index)
        {
            string resultat = "0A 00.00.00000";
            byte[] tableau = new byte[8];
            // Throws if fewer than 8 bytes remain after index.
            Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToNewNumSerie(tableau);
            return resultat;
        }


        /// <summary>
        /// Convertie un tableau d'octet en string
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string BytesToString(byte[] val)
        {
            string resultat = "";
            try
            {
                resultat = System.Text.Encoding.Default.GetString(val);
            }
            catch (Exception)
            {
                resultat = "";
            }
            return resultat;
        }

        /// <summary>
        /// Cacul une string depuis un tableau d'octet en fixant l'index de départ dans la trame et la longueur de la string
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <param name="longueur"></param>
        /// <returns></returns>
        public static string CalculStringInTrame(byte[] val, int index, int longueur)
        {
            string resultat = "";
            // A terminal 0 inside the range is kept as a '\0' character in the result.
            byte[] tableau = new byte[longueur];
            Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToString(tableau);
            return resultat;

        }

        /// <summary>
        /// Converti un tableau d'octet en date
        /// </summary>
        /// <param name="val"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime BytesToDateTime(byte[] val, bool date, bool time)
        {
            // 01/01/2000 is returned for both flags false and for any invalid field, such as month
            // 0 or day 32.
            DateTime resultat = new DateTime(2000, 01, 01);
            try
            {
                // Year comes from two bytes, low byte first, at offsets 2 and 3.
                if (date && !time) resultat = new DateTime(((val[3] * 256) + val[2]), val[1], val[0]);
                else if (!date && time) resultat = new DateTime(2000, 01, 01, val[0], val[1], val[2]);
                else if (date && time) resultat = new DateTime(((val[3] * 256) + val[2]), val[1], val[0], val[4], val[5], val[6]);
            }
            catch (Exception)
            {
                resultat = new DateTime(2000, 01, 01); ;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul une date depuis un tableau d'octets, en fixant l'index de début dans la trame et en choisissant les formats de la date suivant les paramètres:
        /// date, time :   Format d'octets
        /// false, false : aucune conversion (01/01/2000)
        /// true, false :  4 octets : Jour :Mois :Année (octet faible puis octet fort)
        /// false, true :  4 octets : Heure :Minute : Seconde
        /// true, true:    9 octets : Jour:Mois:Année(2 octets):Heure:Minute:Seconde
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static DateTime CalculDateTimeInTrame(byte[] val, int index, bool date, bool time)
        {
            DateTime resultat = new DateTime(2000, 01, 01);
            // Only 4 bytes are copied unless both flags are set. A time-only read therefore takes
            // Hour:Minute:Second plus one padding byte.
            byte[] tableau = new byte[4];
            if (time && date) tableau = new byte[9];
            Array.Copy(val, index, tableau, 0, tableau.Length);
            resultat = BytesToDateTime(tableau, date, time);
            return resultat;

        }

        public static bool[] ByteToBits(byte val)
        {
            bool[] resultat = new bool[8];
            // BitArray puts the least significant bit first. Example: 0x01 gives resultat[0] =
            // true.
            System.Collections.BitArray bits = new BitArray(new byte[] { val });
            bits.CopyTo(resultat,0);
            return resultat;
        }

        /// <summary>
        /// Reverses the caller's array in place before reading, so the last byte's bits come first,
        /// each least significant bit first.
        /// </summary>
        public static bool[] BytesToBits(byte[] val)
        {

            bool[] resultat = new bool[0];
            if (val.Length > 0)
            {
                resultat = new bool[8 * val.Length];
                Array.Reverse(val);
                System.Collections.BitArray bits = new BitArray(val);
                bits.CopyTo(resultat,0);
            }
            return resultat;
        }
    }
}
