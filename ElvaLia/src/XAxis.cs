using System;
using System.Drawing;

namespace ElvaLia
{
    /// <summary>
    /// Axe horizontal associé aux données DateTime (axe du temps)
    /// doit correspondre avec les Séries de données temporelles
    /// </summary>
    public class XAxis
    {

        // variables internes
        // ------------------

        /// <summary>
        /// Horodatage de début de période
        /// </summary>
        internal DateTime debut;

        /// <summary>
        /// Horodatage de fin de période
        /// </summary>
        internal DateTime fin;

        /// <summary>
        /// Booléen Bornage des valeurs affichables
        /// </summary>
        internal bool borner;

        /// <summary>
        /// Valeur de borne basse à appliquer à l’axe
        /// </summary>
        internal DateTime borneDebut;

        /// <summary>
        /// Valeur de borne haute à appliquer à l’axe
        /// </summary>
        internal DateTime borneFin;

        /// <summary>
        /// Décalage d’affichage sur l’axe
        /// </summary>
        internal DateTime decalageDeb;
        /// <summary>
        /// Display offset at the end of the axis, paired with decalageDeb.
        /// </summary>
        internal DateTime decalageFin;

        private Color pCouleurAxe = Color.Black;

        /// <summary>
        /// Couleur de l’axe horizontal
        /// </summary>
        public Color CouleurAxe
        {
            get { return pCouleurAxe; }
            set { pCouleurAxe = value; }
        }

        /// <summary>
        /// Décalage sur l’axe X (position du curseur)
        /// </summary>
        public double decalageX = 0;

        public float ancienX = 0;

        /// <summary>
        /// Origine du contrôle horizontal affiché (par rapport à la zone en cours d’affichage)
        /// </summary>
        public double originX = 0;

        /// <summary>
        /// Largeur d’un pixel d’affichage en secondes relatif à l’affichage
        /// </summary>
        internal double pasW = 0;

        /// <summary>
        /// Facteur de zoom à appliquer au graphique selon l’axe des X
        /// </summary>
        public float zoomX = 1;

        private bool pGridLines = false;

        /// <summary>
        /// Booléen Tracer des lignes horizontales de grille pour cet axe
        /// </summary>
        public bool GridLines
        {
            get { return pGridLines; }
            set { pGridLines = value; }
        }

        /// <summary>
        /// Horodatage de début de l’axe
        /// </summary>
        public DateTime DateDebut
        {
            get { return debut; }
            set { debut = value; }
        }

        /// <summary>
        /// Horodatage de fin de l’axe
        /// </summary>
        public DateTime DateFin
        {
            get { return fin; }
            set { fin = value; }
        }

        /// <summary>
        /// Booléen représentant le caractère auto ou fixé par l’utilisateur de l’intervalle entre les valeurs de l’axe X
        /// </summary>
        public bool IntervalleAuto
        {
            get { return pIntervalleAuto; }
            set { pIntervalleAuto = value; }
        }

        private bool pIntervalleAuto = true;


        /// <summary>
        /// Valeur d’intervalle de temps affiché en secondes (ou 0 si checkbox auto seulement)
        /// </summary>
        public long TimeIntervalle
        {
            get { return pTimeIntervalle; }
            set { pTimeIntervalle = value; }
        }
        /// <summary>
        /// Interval in seconds, used when IntervalleAuto is false.
        /// </summary>
        private long pTimeIntervalle = 1;

        /// <summary>
        /// Valeur optimale parmi les intervalles de temps disponibles pour l’intervalle
        /// </summary>
        public short TimeIntervalleIndex
        {
            get { return (short)pTimeIntervalleIndex; }
            // The short value is cast straight to timeIntervalles with no range check.
            set { pTimeIntervalleIndex = (GraphicModule.timeIntervalles)value; }
        }
        /// <summary>
        /// Defaults to one year, the first and largest interval.
        /// </summary>
        private GraphicModule.timeIntervalles pTimeIntervalleIndex = GraphicModule.timeIntervalles._1Year;

        /// <summary>
        /// Booléen Pour activer l’affichage des dates en temps relatif depuis le début de la période d’affichage
        /// </summary>
        public bool TempsRelatif
        {
            get { return pTempsRelatif; }
            set { pTempsRelatif = value; }
        }
        private bool pTempsRelatif = false;

    }
}
