/*
 * Holds date, time and decimal-separator formats taken from the current culture when the class is
 * first used. It also maps a typed '.' or ',' to that separator, builds numeric format strings for
 * up to four decimals, and looks up translations. Until ressources is assigned, the lookup call
 * throws and is caught, so every lookup returns the code itself.
 */
using System.Text;
using SOFT_UTILS.RESSOURCES;

namespace SOFT_BUSINESS.Classes
{
    public static class GlobalisationOptions
    {
        /// <summary>
        /// These values are read once, when the class is first used, so later changes to the
        /// current culture are not reflected.
        /// </summary>
        public static string DATE_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        public static string TIME_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        public static string DATEANDTIME_FORMAT = DATE_FORMAT + " " + TIME_FORMAT;
        public static string DATEANDTIME_FORMAT2 = System.Globalization.DateTimeFormatInfo.CurrentInfo.FullDateTimePattern;

        public static string SEPARATEUR_DECIMALES = GetSeparateurDecimales();
        public const string SEPARATEUR_POINT = ".";
        public const string SEPARATEUR_VIRGULE = ",";

        public static Ressources ressources = null;

        public enum JoursSemaine
        {
            Lundi,
            Mardi,
            Mercredi,
            Jeudi,
            Vendredi,
            Samedi,
            Dimanche
        }

        public static string GetSeparateurDecimales()
        {
            float f = 0;
            f = 1.1F;

            // 1.1F prints as "1.1" or, under a comma culture, "1,1", so the character at index 1
            // is the decimal separator.
            string res = f.ToString().Substring(1, 1);

            return res;
        }

        public static char Valid_NUD_Separator(string kChr)
        {
            char kSeparator = kChr[0];

            // Either '.' or ',' becomes the current separator, for example ',' under a French
            // culture; any other string returns its first character, and an empty string throws.
            if (kChr == ".")
            {
                kSeparator = SEPARATEUR_DECIMALES[0];
            }
            else if (kChr == ",")
            {
                kSeparator = SEPARATEUR_DECIMALES[0];
            }

            return kSeparator;
        }

        public static string FormatDigitNumber(int digitNumber)
        {
            // Negative counts, or counts above 4, fall back to "0", which shows no decimals.
            switch (digitNumber)
            {
                case 0:
                    return "0";
                case 1:
                    return "0.0";
                case 2:
                    return "0.00";
                case 3:
                    return "0.000";
                case 4:
                    return "0.0000";
                default:
                    return "0";
            }
        }

        public static string GetTraduction(string codeTrad)
        {
            string _Traduction;

            try
            {
                _Traduction = ressources.GetString(codeTrad).ToString();
            }
            catch
            {
                _Traduction = codeTrad;
            }

            return _Traduction;
        }
    }
}
