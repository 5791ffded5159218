using System;

namespace Protocoles.Portable_2007
{
    public static class Convertion
    {

        
        /// <summary>
        /// Calcul une int32 depuis un tableau d'octet et en fixant l'index de départ dans la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Int32 CalculInt32InTrame(byte[] val, int index)
        {
            // Big-endian. An index out of range gives 0. Bytes at or above 0x80 in the first
            // position overflow int and give a negative value.
            Int32 resultat = 0;
            try
            {
                resultat = ((val[index + 0] * 0x1000000) + (val[index + 1] * 0x10000) + (val[index + 2] * 0x100) + val[index + 3]);
            }
            catch (Exception)
            {
                resultat = 0;
            }
            return resultat;
        }

        /// <summary>
        /// Calcul un float depuis un tableau d'octet et en fixant l'index de départ dans la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static float CalculSingleInTrame(byte[] val, int index)
        {
            // No bounds check: an index within 4 bytes of the end throws IndexOutOfRangeException.
            byte[] tableau = new byte[4];
            if (BitConverter.IsLittleEndian)
            {
                tableau[0] = val[index + 3];
                tableau[1] = val[index + 2];
                tableau[2] = val[index + 1];
                tableau[3] = val[index];
            }
            else
            {
                tableau[0] = val[index + 0];
                tableau[1] = val[index + 1];
                tableau[2] = val[index + 2];
                tableau[3] = val[index + 3];
            }
            return System.BitConverter.ToSingle(tableau,0); ;
        }

        /// <summary>
        /// Calcul une date et heure depuis un tableau d'octet et en fixant l'index de départ dans la trame (Big-Endian)
        /// </summary>
        /// <param name="val"></param>
        /// <param name="index"></param>
        /// <param name="date"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public static System.DateTime CalculDateTimeInTrame(byte[] val, int index, bool date, bool time)
        {
            // Any other flag combination, such as time only, returns default(DateTime).
            DateTime resultat = default(DateTime);
            // The date is a decimal number JJMMAAAA. Example: 25122023 gives day 25, month 12,
            // year 2023.
            Int32 calcul = CalculInt32InTrame(val, index);
            int jour, mois, annee, heure, minute, seconde, temps;
            if (date && !time)
            {
                try
                {
                    // Zero or negative values give 01/01/1970 rather than an exception.
                    if (calcul > 0)
                    {
                        jour = (calcul / 1000000);
                        calcul = calcul - (jour * 1000000);
                        mois = (calcul / 10000);
                        calcul = calcul - (mois * 10000);
                        annee = calcul;
                        resultat = new DateTime(annee, mois, jour);
                    }
                    else
                    {
                        resultat = new DateTime(1970, 01, 01);
                    }
                }
                catch (Exception)
                {
                    resultat = new DateTime(1970, 01, 01);
                }
            }
            else if (date && time)
            {
                // The time is the following 4 bytes as decimal HHMMSS. Example: 143005 gives
                // 14:30:05.
                temps = CalculInt32InTrame(val, index + 4);
                if (calcul != 0)
                {
                    jour = (calcul / 1000000);
                    calcul = calcul - (jour * 1000000);
                    mois = (calcul / 10000);
                    calcul = calcul - (mois * 10000);
                    annee = calcul;
                    heure = (temps / 10000);
                    temps = temps - (heure * 10000);
                    minute = (temps / 100);
                    temps = temps - (minute * 100);
                    seconde = temps;
                    try
                    {
                        resultat = new DateTime(annee, mois, jour, heure, minute, seconde);
                    }
                    catch (Exception)
                    {
                        resultat = new DateTime(1970, 01, 01);
                    }
                }
                else
                {
                    resultat = new DateTime(1970, 01, 01);
                }
            }
            return resultat;
        }

    }
}
