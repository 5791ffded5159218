using System.Globalization;
using System.IO;
using System.Reflection;

namespace Configurations
{
    /// <summary>
    /// Constantes de consommation des Kistock (courants en mA, veille en µA, durées en ms) pour le
    /// calcul de l'autonomie de la pile, lues dans consommation.ini.
    /// </summary>
    public static class ConsommationsPile
    {
        public static double generalcourantveille, generalcourantRF, generaltimingRF;
        public static double generalcourantmemoire4octet, generaltimingmemoire4octet;
        public static double courant1voiethermocouple, timing1voiethermocouple, courant2voiethermocouple, timing2voiethermocouple;
        public static double courant1voiept100, timing1voiept100, courant2voiept100, timing2voiept100;
        public static double courantvoie1sensirion, timingvoie1sensirionhumidite, timingvoie1sensiriontemperature;
        public static double courantvoie1CTN, timingvoie1CTN, courantvoie2CTN, timingvoie2CTN;
        public static double courantvoie2couranttension, timingvoie2couranttension, courantvoie2contact;
        public static double courantpression, timingpression;
        public static double courantvoie1universelcouranttension, timingvoie1universelcouranttension;
        public static double courantvoie2universelcouranttension, timingvoie2universelcouranttension;
        public static double courantvoie1universelCTN, timingvoie1universelCTN, courantvoie2universelCTN, timingvoie2universelCTN;
        public static double courantvoie1universelcontact, courantvoie2universelcontact;

        /// <summary>
        /// Lit les lignes "nom=valeur" du fichier ini ; le nom est celui de la constante, seul ou
        /// précédé de sa section ([general] courantveille=...). Sans fichier, les constantes restent.
        /// </summary>
        public static void ChargerConstantesConsommation(string fichier)
        {
            if (!File.Exists(fichier)) return;
            string section = "";
            foreach (string ligne in File.ReadAllLines(fichier))
            {
                string texte = ligne.Trim();
                int egal = texte.IndexOf('=');
                if (texte.StartsWith("["))
                    section = texte.Trim('[', ']');
                else if (egal > 0 && !texte.StartsWith(";"))
                {
                    string nom = texte.Substring(0, egal).Trim();
                    BindingFlags options = BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase;
                    FieldInfo constante = typeof(ConsommationsPile).GetField(nom, options) ?? typeof(ConsommationsPile).GetField(section + nom, options);
                    if (constante != null)
                        constante.SetValue(null, double.Parse(texte.Substring(egal + 1).Trim().Replace(',', '.'), CultureInfo.InvariantCulture));
                }
            }
        }
    }
}
