using System.Globalization;

namespace Configurations
{
    /// <summary>
    /// Valeurs partagées par les écrans et les appareils pendant la session : lien de l'appareil
    /// en cours et éléments des listes déroulantes.
    /// </summary>
    public static class Global
    {
        public static string portName = "";
        public static string numSerie = "";
        public static int numEsclaveModBus = 0;
        public static bool communicationModBus = false;
        /// <summary>
        /// Vrai quand l'écran est ouvert par la supervision (Oblevo)
        /// </summary>
        public static bool Oblevo = false;
        /// <summary>
        /// Numéro RF du Kistock à ouvrir, lu par le constructeur de Kistock_RF
        /// </summary>
        public static byte numRF = 0;

        /// <summary>
        /// Séparateur décimal de la culture en cours
        /// </summary>
        public static string SEPARATEUR_DECIMALES
        {
            get { return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator; }
        }

        /// <summary>
        /// Valeur décimale d'un texte où ',' ou '.' marque les décimales ("12,5", "12.5"), lue avec le séparateur de la
        /// culture en cours
        /// </summary>
        public static decimal ValeurDecimale(object valeur)
        {
            return System.Convert.ToDecimal(valeur.ToString().Replace(",", SEPARATEUR_DECIMALES).Replace(".", SEPARATEUR_DECIMALES));
        }

        /// <summary>
        /// Elément de liste déroulante : texte affiché et valeur. Une valeur (struct) : un même
        /// élément modifié puis ajouté plusieurs fois donne des éléments distincts.
        /// </summary>
        public struct ListItem
        {
            public ListItem(string labelString, int constant) : this()
            {
                LabelString = labelString;
                Constant = constant;
            }

            public string LabelString { get; set; }
            public int Constant { get; set; }
            public string Commentaire { get; set; }

            public override string ToString()
            {
                return LabelString;
            }
        }
    }
}
