/*
 * Holds one recorded channel of a chart: its display settings, its list of timed points,
 * statistics fields and the indexes of the points that fall in the displayed time window.
 * GetValueAt reads a point and turns NaN into GraphicModule.VALEUR_NULLE, and GetEstimatedValueAt
 * walks back from there to the last known value. FindMinMaxIndexes must run for a date range
 * before IndicePremierPointVisible, IndiceDernierPointVisible and NombrePointsVisibles mean
 * anything for that range, because they only return what it last stored. The statistics fields
 * have no setters here, so only code inside the assembly can write them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ElvaLia
{
    public class Serie
    {
        private long pIdVoie = 0;
        private int pNumeroVoie = 0;
        private string pDesignationVoie = "";
        private string pNomVoie = "";
        private int pUnite = 0;
        private string pTexteUnite = "";
        private short pFormat = 1;
        private bool pLogged = true;
        private bool pCalculPossibleMKT = false;
        private bool pIsVisible = true;
        private Color pCouleurVoie = Color.Black;
        private bool pOmbre = true;
        private bool pHistogramme = false;
        private bool pRepresentationImpulsions = false;
        private short pLineStyle = 0;
        private short pLineWidth = 2;
        private short pStylePt = 1;
        private int pSpacePt = 1;
        private bool pEchelleUnique = false;
        private int pEch = 0;
        // auto generated data
        internal float pValMin = 0;
        internal float pValMax = 0;
        internal float pValMoy = 0;
        internal float pValMKT = 0;
        internal float pEcartType = 0;
        internal float pValMin_t = 0;
        internal float pValMax_t = 0;
        internal float pValMoy_t = 0;
        internal float pEcartType_t = 0;
        internal float pValMKT_t = 0;

        private bool pShowLimitB = false;
        private bool pShowLimitH = false;
        private float pLimitB = 0f;
        private float pLimitH = 0f;
        private Color pCouleurLimB = Color.Black;
        private Color pCouleurLimH = Color.Black;

        /// <summary>
        /// The constructor creates this list empty, and it is public, so callers add points to it
        /// directly. FindMinMaxIndexes relies on the points being in ascending order of d.
        /// </summary>
        public List<GraphicModule.PointMesure> pointsEnregistres;

        // draw
        internal int indiceMin = 0;
        internal int indiceMax = 0;
        /// <summary>
        /// Starts at -1, and InitSerie sets it back to -1.
        /// </summary>
        internal int pointeurX = -1;
        internal int nbPointsVisibles = 0;

        /// <summary>
        /// The id is the only value this needs. Every other setting keeps its field default, and
        /// the point list starts empty rather than null.
        /// </summary>
        public Serie(long idSerie)
        {
            pIdVoie = idSerie;
            pointsEnregistres = new List<GraphicModule.PointMesure>();
        }
        
        #region propriétés publiques
        public long IdVoie
        {
            get { return pIdVoie; }
            set { pIdVoie = value; }
        }
        public int NumeroVoie
        {
            get { return pNumeroVoie; }
            set { pNumeroVoie = value; }
        }
        public string DesignationVoie
        {
            get { return pDesignationVoie; }
            set { pDesignationVoie = value; }
        }
        public string NomVoie
        {
            get { return pNomVoie; }
            set { pNomVoie = value; }
        }
        public int Unite
        {
            get { return pUnite; }
            set { pUnite = value; }
        }
        public string TexteUnite
        {
            get { return pTexteUnite; }
            set { pTexteUnite = value; }
        }
        public short Format
        {
            get { return pFormat; }
            set { pFormat = value; }
        }
        public bool CalculPossibleMKT
        {
            get { return pCalculPossibleMKT; }
            set { pCalculPossibleMKT = value; }
        }
        public bool Logged
        {
            get { return pLogged; }
            set { pLogged = value; }
        }
        public bool IsVisible
        {
            get { return pIsVisible; }
            set { pIsVisible = value; }
        }
        public Color CouleurVoie
        {
            get { return (pCouleurVoie); }
            set { pCouleurVoie = value; }
        }
        public bool Ombre
        {
            get { return pOmbre; }
            set { pOmbre = value; }
        }
        public bool Histogramme
        {
            get { return pHistogramme; }
            set { pHistogramme = value; }
        }
        public bool RepresentationImpulsions
        {
            get { return pRepresentationImpulsions; }
            set { pRepresentationImpulsions = value; }
        }
        public short LineStyle
        {
            get { return pLineStyle; }
            set { pLineStyle = value; }
        }
        public short LineWidth
        {
            get { return pLineWidth; }
            set { pLineWidth = value; }
        }
        public short StylePt
        {
            get { return pStylePt; }
            set { pStylePt = value; }
        }
        public int SpacePt
        {
            get { return pSpacePt; }
            set { pSpacePt = value; }
        }
        public bool EchelleUnique
        {
            get { return pEchelleUnique; }
            set { pEchelleUnique = value; }
        }
        public int Ech
        {
            get { return pEch; }
            set { pEch = value; }
        }
        public float ValMin
        {
            get { return (pValMin); }
        }
        public float ValMax
        {
            get { return (pValMax); }
        }
        public float ValMoy
        {
            get { return (pValMoy); }
        }
        public float EcartType
        {
            get { return (pEcartType); }
        }
        public float ValMKT
        {
            get { return (pValMKT); }
        }
        public float ValMin_t
        {
            get { return (pValMin_t); }
        }
        public float ValMax_t
        {
            get { return (pValMax_t); }
        }
        public float ValMoy_t
        {
            get { return (pValMoy_t); }
        }
        public float EcartType_t
        {
            get { return (pEcartType_t); }
        }
        public float ValMKT_t
        {
            get { return (pValMKT_t); }
        }
        public bool ShowLimitB
        {
            get { return (pShowLimitB); }
            set { pShowLimitB = value; }
        }
        public bool ShowLimitH
        {
            get { return (pShowLimitH); }
            set { pShowLimitH = value; }
        }
        public float LimitB
        {
            get { return (pLimitB); }
            set { pLimitB = value; }
        }
        public float LimitH
        {
            get { return (pLimitH); }
            set { pLimitH = value; }
        }
        public Color CouleurLimB
        {
            get { return (pCouleurLimB); }
            set { pCouleurLimB = value; }
        }
        public Color CouleurLimH
        {
            get { return (pCouleurLimH); }
            set { pCouleurLimH = value; }
        }
        public int IndicePremierPointVisible
        {
            get { return indiceMin; }
        }
        public int IndiceDernierPointVisible
        {
            get { return indiceMax; }
        }
        public int NombrePointsVisibles
        {
            get { return nbPointsVisibles; }
        }
        #endregion

        /// <summary>
        /// Builds a label such as "v3 Temp [°C]" (logged, number 3, no designation, name "Temp",
        /// unit "°C"): the trad_Voie_Abrege prefix, then the designation if there is one, else the
        /// channel number when logged or "+" when not, then the name, then the unit in brackets
        /// when ajoutUnite is true.
        /// </summary>
        public string GetNomCompletVoie(bool ajoutUnite)
        {
            string sname = "";
            if (Logged)
            {
                // In both branches the designation is used when present; only the fallback differs
                // between logged and unlogged channels.
                if (pDesignationVoie == "") { sname += Traductions.trad_Voie_Abrege + pNumeroVoie.ToString(); }
                else { sname += Traductions.trad_Voie_Abrege + pDesignationVoie; }
            }
            else
            {
                if (pDesignationVoie == "") { sname += Traductions.trad_Voie_Abrege + "+"; }
                else { sname += Traductions.trad_Voie_Abrege + pDesignationVoie; }
            }
            // A null or empty name adds nothing, so no stray space is appended.
            if (pNomVoie != null && pNomVoie.Length > 0)
            {
                sname += " " + pNomVoie;
            }
            // The brackets are added even when TexteUnite is empty, which gives " []".
            if (ajoutUnite) { sname += " [" + pTexteUnite + "]"; }
            return (sname);
        }

        /// <summary>
        /// The index must lie within pointsEnregistres, or the list indexer throws. NaN readings
        /// come back as GraphicModule.VALEUR_NULLE, so callers check for one marker value instead
        /// of NaN.
        /// </summary>
        public float GetValueAt(int indexValue)
        {
            float f = pointsEnregistres[indexValue].p;
            if (float.IsNaN(f) == true)
            {
                f = GraphicModule.VALEUR_NULLE;
            }
            return (f);
        }
        /// <summary>
        /// Returns the value at indexValue. If that is the null marker, it returns the nearest
        /// earlier value that is not the marker, or 0 if there is none. Example: values 5, marker,
        /// marker and index 2 read index 2, then 1, then 0, and return 5.
        /// </summary>
        public float GetEstimatedValueAt(int indexValue)
        {
            // renvoie la valeur du point ou la dernière valeur connue
            float f = 0;
            int nbC = indexValue;
            // si la valeur est 98765.43 et que l'index est supérieur à 0, on lit celle du dessous
            do
            {
                // The do-while reads indexValue at least once, so a negative index throws instead
                // of returning 0.
                f = GetValueAt(nbC);
                nbC--;
            } while ((f == GraphicModule.VALEUR_NULLE) && (nbC >= 0));
            // Both tests are needed: nbC is also -1 after a valid value is read at index 0, and
            // only a value still equal to the marker means nothing was found.
            if ((f == GraphicModule.VALEUR_NULLE) && (nbC < 0))
            {
                // aucune valeur connue, la valeur est nulle
                f = 0;
            }
            return (f);
        }

        /// <summary>
        /// Stores in indiceMin and indiceMax the range of points to draw for the window, and in
        /// nbPointsVisibles the size of that range. With no points, these stay 0, -1 and 0.
        /// </summary>
        public void FindMinMaxIndexes(DateTime dateDebutGraphique, DateTime dateFinGraphique)
        {
            // l'index min c'est la première mesure qui s'affiche dans la fenêtre
            // l'index max c'est la dernière mesure qui s'affiche dans la fenêtre
            indiceMin = 0;
            indiceMax = -1;
            nbPointsVisibles = 0;

            if (pointsEnregistres.Count > 0)
            {
                // The whole series lies inside the window. Checking only the first and last points
                // is enough because the points are sorted by d.
                if ((pointsEnregistres[0].d >= dateDebutGraphique)
                    && (pointsEnregistres[0].d <= dateFinGraphique)
                    && (pointsEnregistres[pointsEnregistres.Count - 1].d >= dateDebutGraphique)
                    && (pointsEnregistres[pointsEnregistres.Count - 1].d <= dateFinGraphique))
                {
                    indiceMin = 0;
                    indiceMax = pointsEnregistres.Count - 1;
                    nbPointsVisibles = pointsEnregistres.Count;
                }
                else if (pointsEnregistres[pointsEnregistres.Count - 1].d < dateDebutGraphique)
                {
                    // on affiche la dernière valeur
                    indiceMin = pointsEnregistres.Count - 1;
                    // The series ends before the window starts: both indexes point at the last
                    // point, and the count stays 0.
                    indiceMax = pointsEnregistres.Count - 1;
                    nbPointsVisibles = 0;
                }
                else if (pointsEnregistres[0].d > dateFinGraphique)
                {
                    // on affiche la première valeur
                    indiceMin = 0;
                    // The series starts after the window ends: both indexes point at the first
                    // point, and the count stays 0.
                    indiceMax = 0;
                    nbPointsVisibles = 0;
                }
                else
                {
                    // The series and window partly overlap. These defaults cover the whole list
                    // for the case where no point reaches a window edge.
                    indiceMin = 0;
                    indiceMax = pointsEnregistres.Count - 1;
                    // trouver la dernière valeur visible
                    for (int i = 0; i <= pointsEnregistres.Count - 1; i++)
                    {
                        // Takes the first point at or after the end, so the range includes the
                        // first point beyond the window.
                        if (pointsEnregistres[i].d >= dateFinGraphique)
                        {
                            indiceMax = i;
                            break;
                        }
                    }
                    // trouver la première valeur visible
                    for (int i = pointsEnregistres.Count - 1; i >= 0; i--)
                    {
                        // Takes the last point at or before the start, so the range also includes
                        // the point just before the window. Example: points at 10, 20, 30, 40 with
                        // a window from 15 to 35 give indiceMin 0 and indiceMax 3.
                        if (pointsEnregistres[i].d <= dateDebutGraphique)
                        {
                            indiceMin = i;
                            break;
                        }
                    }
                    // The edge points are counted too, so the example above gives 4, not 2.
                    nbPointsVisibles = indiceMax - indiceMin + 1;
                }
            }
        }
        /// <summary>
        /// Resets only pointeurX; the visible indexes and statistics keep their values.
        /// </summary>
        public void InitSerie()
        {
            pointeurX = -1;
        }
    }
}
