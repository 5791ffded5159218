/*
 * Holds the settings of one vertical chart axis (name, unit, colour, range, interval,
 * subdivisions, grid lines and end values) as plain get/set properties with no checks. It also
 * keeps public positioning fields that any code can change directly. The static Traductions class
 * supplies the interface strings, and Serie.GetNomCompletVoie reads its channel prefix from it.
 */
using System;
using System.Drawing;

namespace ElvaLia
{
    public class YAxis
    {
        private string pNom = "";
        private int pUnite;
        private string pUniteLibre = "";
        private bool pEchelleDediee;
        private bool pEchelleOnOff = false;
        /// <summary>
        /// This internal field backs NombreVoies, so code in the assembly can also write it without
        /// going through the property.
        /// </summary>
        internal short nbvoies;
        private Color pCouleurAxe;
        /// <summary>
        /// These public fields have no property, so any code can change them, and nothing in this
        /// class reads or updates them.
        /// </summary>
        public long decalage;
        public double decalageY;
        public float ancienY;
        public double originY;
        public double pasH;
        public float zoomY;
        private double pMax;
        private double pMin;
        /// <summary>
        /// This field backs NombreDivisions and is stored as a double.
        /// </summary>
        internal double nbdiv;
        private float pIntervalle;
        private bool pIntervalleAuto;
        private short pSubdivisions;
        private bool pGridLines;
        private double pValHauteAxe;
        private double pValBasseAxe;

        public string Nom
        {
            get { return pNom; }
            set { pNom = value; }
        }
        public short NombreVoies
        {
            get { return nbvoies; }
            set { nbvoies = value; }
        }
        public int Unite
        {
            get { return pUnite; }
            set { pUnite = value; }
        }
        public string UniteLibre
        {
            get { return pUniteLibre; }
            set { pUniteLibre = value; }
        }
        public bool EchelleDediee
        {
            get { return pEchelleDediee; }
            set { pEchelleDediee = value; }
        }
        public bool EchelleOnOff
        {
            get { return pEchelleOnOff; }
            set { pEchelleOnOff = value; }
        }
        public Color CouleurAxe
        {
            get { return pCouleurAxe; }
            set { pCouleurAxe = value; }
        }
        public double Min
        {
            get { return pMin; }
            set { pMin = value; }
        }
        public double Max
        {
            get { return pMax; }
            set { pMax = value; }
        }
        public float Intervalle
        {
            get { return pIntervalle; }
            set { pIntervalle = value; }
        }
        public bool IntervalleAuto
        {
            get { return pIntervalleAuto; }
            set { pIntervalleAuto = value; }
        }
        public double NombreDivisions
        {
            get { return nbdiv; }
            set { nbdiv = value; }
        }
        public short Subdivisions
        {
            get { return pSubdivisions; }
            set { pSubdivisions = value; }
        }
        public bool GridLines
        {
            get { return pGridLines; }
            set { pGridLines = value; }
        }
        public double ValHauteAxe
        {
            get { return pValHauteAxe; }
            set { pValHauteAxe = value; }
        }
        public double ValBasseAxe
        {
            get { return pValBasseAxe; }
            set { pValBasseAxe = value; }
        }
    }
    /// <summary>
    /// The fields are static and not readonly, so reassigning one changes the text every later
    /// reader sees.
    /// </summary>
    public static class Traductions
    {
        // dictionnaire
        public static string trad_Note_Generale = "Note générale";
        public static string trad_DoubleClic_Axe = "Double-cliquez sur l'axe pour modifier ses propriétés";
        public static string trad_Entrer_Valeur = "Entrez une valeur :";
        /// <summary>
        /// Serie.GetNomCompletVoie reads this on each call, so a new value appears in channel
        /// labels built after the change.
        /// </summary>
        public static string trad_Voie_Abrege = "v";
    }
}
