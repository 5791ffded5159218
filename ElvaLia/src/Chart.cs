/*
 * Keeps a time-series chart's state and draws it in two ways: on a docked PictureBox and as an
 * exported bitmap. The constructor creates the lists, the PictureBox and its mouse, paint and
 * resize handlers. ChartInit runs first and resets the X axis to the full data period.
 * MiseAJourGraphique is called after series or visibility change: it recomputes the period, the
 * statistics and each Y axis's rounded bounds, keeps any zoomed axis on the same value window,
 * then forces a repaint. GenerateChartBitmap reuses the series, axes, selected-series indices and
 * period to render curves into a new bitmap.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ElvaLia
{
    public partial class Chart
    {
        #region Constructeurs
        /// <summary>
        /// Constructeur
        /// </summary>
        public Chart()
        {
            //Déclaration des listes
            pChartSeries = new List<Serie>();
            // Every list is created here, and none is left null, because MajDebutFinPeriode,
            // MajMinMaxEchelle and GenerateChartBitmap iterate them without a null check.
            pChartYAxis = new List<YAxis>();
            pChartXAxis = new XAxis();
            pChartLegend = new Legend();
            pAnnotations = new List<NoteGraphique>();
            pLieuxMesures = new List<LieuMesure>();
            selectedSeries = new List<Int32>();
            selectedEchelles = new List<Int32>();

            // Instanciation du PictureBox et de ses evenements
            pictureBox_Chart = new PictureBox();
            // The PictureBox fills its parent container, so its size follows the host control.
            pictureBox_Chart.Dock = DockStyle.Fill;
            pictureBox_Chart.BackColor = System.Drawing.Color.White;
            //
            pictureBox_Chart.Paint += new PaintEventHandler(pictureBox_Chart_Paint);
            // These handlers tie the PictureBox to the chart's drawing and mouse logic: painting,
            // resizing, pressing, releasing and moving the mouse, and double-clicking.
            pictureBox_Chart.Resize += new EventHandler(pictureBox_Chart_Resize);
            pictureBox_Chart.MouseDown += new MouseEventHandler(pictureBox_Chart_MouseDown);
            pictureBox_Chart.MouseUp += new MouseEventHandler(pictureBox_Chart_MouseUp);
            pictureBox_Chart.MouseMove += new MouseEventHandler(pictureBox_Chart_MouseMove);
            pictureBox_Chart.DoubleClick += new EventHandler(pictureBox_Chart_DoubleClick);

            /* Instanciation des ToolTip et de ses propriétés */
            this.ToolTip_Echelles = new ToolTip();
            // Both tooltips use short delays, so they appear about 100 ms after hovering and
            // disappear after 5 seconds.
            ToolTip_Echelles.AutomaticDelay = 100;
            ToolTip_Echelles.AutoPopDelay = 5000;
            ToolTip_Echelles.InitialDelay = 100;
            ToolTip_Echelles.ReshowDelay = 20;
            // The tooltips start inactive, so the text set below stays hidden until code elsewhere
            // sets Active to true.
            ToolTip_Echelles.Active = false;

            this.ToolTip_Temps = new ToolTip();
            this.ToolTip_Temps.AutomaticDelay = 100;
            this.ToolTip_Temps.AutoPopDelay = 5000;
            this.ToolTip_Temps.InitialDelay = 100;
            this.ToolTip_Temps.ReshowDelay = 20;
            this.ToolTip_Temps.Active = false;

            // Both tooltips are attached to the same PictureBox with the same translated text.
            // Which one shows depends on which one is made active.
            ToolTip_Echelles.SetToolTip(this.pictureBox_Chart, Traductions.trad_DoubleClic_Axe);
            ToolTip_Temps.SetToolTip(this.pictureBox_Chart, Traductions.trad_DoubleClic_Axe);
        }

        #endregion Constructeurs

        #region Déclaration des variables

        /// <summary>
        /// Variable associée au type de campagne d'étalonnage.
        /// </summary>
        private CampaignTypes pTypeCampagne;
        public CampaignTypes TypeCampagne
        {
            get { return this.pTypeCampagne; }
            set { this.pTypeCampagne = value; }
        }

        /// <summary>
        /// Liste des séries du graphiques
        /// </summary>
        private List<Serie> pChartSeries;
        /// <summary>
        /// Positions in this list are the indices stored in selectedSeries. If the list is
        /// replaced, those indices must still point at the right series.
        /// </summary>
        public List<Serie> ChartSeries
        {
            get { return this.pChartSeries; }
            set { this.pChartSeries = value; }
        }

        /// <summary>
        /// Liste des échelles du graphique
        /// </summary>
        private List<YAxis> pChartYAxis;
        /// <summary>
        /// Each series' Ech value is used as an index into this list, so every Ech must be a valid
        /// position here.
        /// </summary>
        public List<YAxis> ChartYAxis
        {
            get { return this.pChartYAxis; }
            set { this.pChartYAxis = value; }
        }

        // Liste des series réellement affichées
        public List<Int32> ListeVoiesAffichees
        {
            // Returns the live list, not a copy. A caller that changes it changes which series
            // MajMinMaxEchelle and GenerateChartBitmap process.
            get { return this.selectedSeries; }
        }
        // Liste des échelles réellement affichées
        public List<Int32> ListeEchellesAffichees
        {
            get { return this.selectedEchelles; }
        }

        /// <summary>
        /// Objet axe des X
        /// </summary>
        private XAxis pChartXAxis;
        public XAxis ChartXAxis
        {
            get { return this.pChartXAxis; }
            set { this.pChartXAxis = value; }
        }

        /// <summary>
        /// Objet légende du graphique
        /// </summary>
        private Legend pChartLegend;
        public Legend ChartLegend
        {
            get { return this.pChartLegend; }
            set { this.pChartLegend = value; }
        }

        /// <summary>
        /// Liste des notes
        /// </summary>
        private List<NoteGraphique> pAnnotations;
        public List<NoteGraphique> Annotations
        {
            get { return this.pAnnotations; }
            set { this.pAnnotations = value; }
        }

        // Liste des lieux de mesures gérés par le graphique
        private List<LieuMesure> pLieuxMesures;
        public List<LieuMesure> LieuxMesures
        {
            get { return this.pLieuxMesures; }
            set { this.pLieuxMesures = value; }
        }
        public bool Graph3D
        {
            // Read-only view of the public Check3D flag. Setting Check3D directly changes this
            // value.
            get { return this.Check3D; }
        }
        /// <summary>
        /// Active ou non les statistiques d'affichage
        /// </summary>
        private Boolean pUseStatsAffichage = true;
        public Boolean UseStatsAffichage
        {
            get { return this.pUseStatsAffichage; }
            set { this.pUseStatsAffichage = value; }
        }

        /// <summary>
        /// Courbes supérieures
        /// </summary>
        private List<Int32> selectedSeries;
        /// <summary>
        /// Indices of the displayed scales, exposed through ListeEchellesAffichees. Like
        /// selectedSeries, it is created empty in the constructor.
        /// </summary>
        private List<Int32> selectedEchelles;
        /// <summary>
        /// Starts at -1, which is outside every valid list index, and is exposed read-only through
        /// SerieSurlignee.
        /// </summary>
        private Int32 voieSurlignee = -1;

        /// <summary>
        /// Control PictureBox associé au chart
        /// </summary>
        public PictureBox pictureBox_Chart;

        private ToolTip ToolTip_Echelles;
        private ToolTip ToolTip_Temps;

        /// <summary>
        /// These regions stay null until assigned. If graphRegion is still null, the zoom
        /// adjustment in MiseAJourGraphique throws and its catch skips that axis.
        /// </summary>
        public Region[] echRegions = null;
        public Region timeLocRegion = null;
        public Region graphRegion = null;
        public Region topRegion = null;

        /// <summary>
        /// On-screen graph width and height. MajDebutFinPeriode divides by graphPictW, so while it
        /// is zero (its default) the visible dates fall back to the full period.
        /// </summary>
        private float graphPictW;
        private float graphPictH;
        private float oldGraphW = -1;
        private float oldGraphH = -1;

        private DateTime debutPeriode;
        private DateTime finPeriode;
        private double periodeSec;
        private DateTime datePointee;
        /// <summary>
        /// Both visible dates hold this placeholder until MajDebutFinPeriode or ChartInit runs.
        /// </summary>
        private DateTime firstVisibleDate = new DateTime(1970, 1, 1, 0, 0, 0);
        private DateTime lastVisibleDate = new DateTime(1970, 1, 1, 0, 0, 0);

        // Checkbox et Radio de la barre d'outils
        public Boolean CheckCourbe = true;
        public Boolean CheckPoints = false;
        /// <summary>
        /// The tool flags are meant to have one active at a time. SelectTool clears all of them
        /// before setting one, so change them through that method.
        /// </summary>
        public Boolean RadioArrow = true;
        public Boolean RadioCurseur = false;
        public Boolean RadioZoom = false;
        public Boolean RadioZoomM = false;
        public Boolean RadioZoomD = false;
        public Boolean RadioHand = false;
        public Boolean Check3D = false;
        public Boolean affCadreZoomGraph = false;
        public Color couleurStabilo = Color.Yellow;
        /// <summary>
        /// Set together with RadioArrow by SelectTool for the annotation tool, and cleared when any
        /// other tool is selected.
        /// </summary>
        public Boolean useCursorNote = false;
        public Chart.ZoneAction expAction;
        private Int32 voieNote = -1;
        public Rectangle rectCadreZoomGraph;
        public float zoomStartX;
        public float zoomStartY;
        public Double clicX;
        public Double clicY;
        public float zoomInitX;
        public float[] zoomInitY;
        public String Titre = "";
        private LinearGradientBrush bgGradientBrush;

        private Boolean premierTraceEffectue = false;


        /// <summary>
        /// Colours, grid settings and gradient direction start from GraphicModule defaults, read
        /// when the chart is constructed. GenerateChartBitmap reads the two background colours and
        /// the gradient direction.
        /// </summary>
        private Color p_backGroundColor1 = GraphicModule.defaultBackGroundColor1;

        public Color BackGroundColor1
        {
            get { return this.p_backGroundColor1; }
            set { this.p_backGroundColor1 = value; }
        }

        private Color p_backGroundColor2 = GraphicModule.defaultBackGroundColor2;

        public Color BackGroundColor2
        {
            get { return this.p_backGroundColor2; }
            set { this.p_backGroundColor2 = value; }
        }

        private Color p_gridLinesColor = GraphicModule.defaultGridColor;

        public Color GridLinesColor
        {
            get { return this.p_gridLinesColor; }
            set { this.p_gridLinesColor = value; }
        }

        private Boolean p_useAxisGridColor = GraphicModule.useAxisColorForGrid;

        public Boolean UseAxisGridColor
        {
            get { return this.p_useAxisGridColor; }
            set { this.p_useAxisGridColor = value; }
        }

        private GraphicModule.sensDegrade p_orientationDegrade = GraphicModule.defaultBackGroundGradient;

        public GraphicModule.sensDegrade OrientationDegrade
        {
            get { return this.p_orientationDegrade; }
            set { this.p_orientationDegrade = value; }
        }

        private Boolean p_tracerNotes = true;//active l'affichage des notes ou non

        public Boolean TracerNotes
        {
            get { return this.p_tracerNotes; }
            set { this.p_tracerNotes = value; }
        }

        private Int32 pUniteValTheoriques = 0;

        public Int32 UniteValTheoriques
        {
            get { return this.pUniteValTheoriques; }
            set { this.pUniteValTheoriques = value; }
        }

        private Boolean pTraceValTheoriques = true;//active l'affichage des valeurs théoriques
        public Boolean TraceValTheoriques
        {
            get { return this.pTraceValTheoriques; }
            set { this.pTraceValTheoriques = value; }
        }

        private Boolean pTraceTolerances = true;//active l'affichage des tolerances
        public Boolean TraceTolerances
        {
            get { return this.pTraceTolerances; }
            set { this.pTraceTolerances = value; }
        }

        private Boolean pUseAxisColorForTheorValues = true;
        public Boolean UseAxisColorForTheorValues
        {
            get { return this.pUseAxisColorForTheorValues; }
            set { this.pUseAxisColorForTheorValues = value; }
        }

        private Color pTheorValueColor = Color.White;

        public Color CouleurValeursTheoriques
        {
            get { return this.pTheorValueColor; }
            set { this.pTheorValueColor = value; }
        }

        private HatchStyle pToleranceHatchStyle = HatchStyle.LightUpwardDiagonal;

        public HatchStyle ToleranceHatchStyle
        {
            get { return this.pToleranceHatchStyle; }
            set { this.pToleranceHatchStyle = value; }
        }
        #endregion Déclaration des variables

        #region gestion affichage chart

        /// <summary>
        /// Première date visible du graphique.
        /// </summary>
        public DateTime PremiereDateVisible
        {
            // These dates bound the time window on screen. ChartInit sets them to the full period,
            // and MajDebutFinPeriode later derives them from the X-axis offset and zoom.
            get { return this.firstVisibleDate; }
        }
        /// <summary>
        /// Dernière date visible du graphique.
        /// </summary>
        public DateTime DerniereDateVisible
        {
            get { return this.lastVisibleDate; }
        }
        // Propriétés définissant la période affichée
        public Double PeriodeEnSecondes
        {
            get { return this.periodeSec; }
        }
        public DateTime DebutDePeriode
        {
            get { return this.debutPeriode; }
        }
        public DateTime FinDePeriode
        {
            get { return this.finPeriode; }
        }
        public DateTime DateCurseur
        {
            get { return this.datePointee; }
        }

        public Int32 SerieSurlignee
        {
            get { return this.voieSurlignee; }
        }

        // Premier tracé
        public void ChartInit()
        {
            // Mise à jour de la période affichée
            MajDebutFinPeriode();
            // Nouvelles valeurs relatives aux dates visibles
            this.firstVisibleDate = this.debutPeriode;
            // MajDebutFinPeriode computed these dates from the X-axis state left by any earlier
            // display. Overwriting them with the full period, before the axis is reset below,
            // makes the first FindVisiblePoints use every point.
            this.lastVisibleDate = this.finPeriode;
            // Mise à jour des séries affichées
            this.FindVisiblePoints();

            // Calcul des stats globales
            this.CalculStatsGlobales();

            // Calcul des stats partielles
            this.CalculStatsAffichage();

            // Sauvegarde des maxi et min pour changement d'unité
            for (Int32 i = 0; i <= pChartSeries.Count - 1; i++)
            {
                // Copies each series' max, min, mean and standard deviation into the _t fields
                // after both statistics passes. The copies keep the values as they were at the
                // first draw.
                pChartSeries[i].pValMax_t = pChartSeries[i].pValMax;
                pChartSeries[i].pValMin_t = pChartSeries[i].pValMin;

                pChartSeries[i].pValMoy_t = pChartSeries[i].pValMoy;
                pChartSeries[i].pEcartType_t = pChartSeries[i].pEcartType;
            }

            // Gestion des échelles y
            this.GestionEchelles(true, true);

            // Initialisation de l'axe X
            this.pChartXAxis.decalageDeb = this.debutPeriode;
            // Resets the X axis to an unzoomed, unshifted view of the full period: zoomX 1 and
            // every offset 0. With these values, later calls to MajDebutFinPeriode give first and
            // last visible dates equal to the period bounds.
            this.pChartXAxis.decalageFin = this.finPeriode;

            // Couleur du texte de l'axe X
            this.pChartXAxis.CouleurAxe = System.Drawing.Color.Black;

            // Décalages pour le placement sur l'expanse
            this.pChartXAxis.decalageX = 0;
            this.pChartXAxis.ancienX = 0;
            this.pChartXAxis.originX = 0;
            this.pChartXAxis.zoomX = 1;

            // Début et fin de l'axe X
            this.pChartXAxis.debut = this.debutPeriode;
            this.pChartXAxis.fin = this.finPeriode;

            // Intervalle automatique
            this.pChartXAxis.IntervalleAuto = true;

            // Affichage du quadrillage
            this.pChartXAxis.GridLines = true;

            // Affichage de l'heure
            this.pChartXAxis.TempsRelatif = false;
        }

        // Mise a jour du graphique
        public void MiseAJourGraphique()
        {
            // Récupérer les series affichées pour créer le tableau des séries selectionnées
            this.MakeTabSelectedSeries();
            // Mise à jour de la période affichée
            this.MajDebutFinPeriode();

            // Calcul des stats Globales
            this.CalculStatsGlobales();
            // Calcul des stats Affichage
            this.CalculStatsAffichage();
            // Called with both flags false here, unlike the first draw in ChartInit, which passes
            // true twice.
            GestionEchelles(false, false);

            // Adapter les extremes affichés
            Int32 i;
            Double ancMin, ancMax;


            // Each axis's previous bounds are saved before MajMinMaxEchelle rounds them again, so
            // a zoomed axis can be recalibrated when its bounds move.
            for (i = 0; i <= this.pChartYAxis.Count - 1; i++)
            {
                ancMin = this.pChartYAxis[i].Min;
                ancMax = this.pChartYAxis[i].Max;

                MajMinMaxEchelle(i);

                try
                {
                    // Only axes that are already zoomed (zoomY not 1) and had a real range before
                    // are recalibrated, and only when the new bounds differ. All other axes keep
                    // their zoom and origin unchanged.
                    if (ancMin != ancMax & this.pChartYAxis[i].zoomY != 1)
                    {
                        if ((this.pChartYAxis[i].Min != ancMin || this.pChartYAxis[i].Max != ancMax))
                        {
                            // The new zoom is the full range divided by the window still
                            // displayed. Example: bounds 0..100 with ValBasseAxe 20 and
                            // ValHauteAxe 70 gives zoomY = 100 / 50 = 2.
                            this.pChartYAxis[i].zoomY = (float)((this.pChartYAxis[i].Max - this.pChartYAxis[i].Min) / (this.pChartYAxis[i].ValHauteAxe - this.pChartYAxis[i].ValBasseAxe));
                            Graphics g = this.pictureBox_Chart.CreateGraphics();

                            // This is the pixel offset from the top of the full range down to
                            // ValHauteAxe. Continuing the example with a graph height of 400,
                            // originY = (100 - 70) * 400 * 2 / 100 = 240. Any exception here, such
                            // as a null graphRegion, is caught and that axis keeps its old zoom.
                            this.pChartYAxis[i].originY = (this.pChartYAxis[i].Max - this.pChartYAxis[i].ValHauteAxe) * ((this.graphRegion.GetBounds(g).Height) * this.pChartYAxis[i].zoomY / (this.pChartYAxis[i].Max - this.pChartYAxis[i].Min));
                        }
                    }
                }
                catch (Exception exc)
                {
                }

            }

            // Rafraichissement forcé
            this.pictureBox_Chart.Refresh();
        }

        /// <summary>
        /// Sets debutPeriode and finPeriode to the earliest and latest recorded dates over all
        /// series, including hidden ones. It then derives the visible window from the X axis and
        /// refreshes the visible points. Each series' first and last points are taken as its
        /// bounds, so every pointsEnregistres list must be in date order.
        /// </summary>
        private void MajDebutFinPeriode()
        {
            // Récupérer les bornes de la période de données
            // qui correspondent aux bornes des voies visibles
            DateTime minDate = DateTime.Now;
            // The first series that has points seeds both bounds. Later series can only widen
            // them. Series with no points are skipped.
            Boolean init = true;
            this.debutPeriode = minDate;
            this.finPeriode = minDate;

            Int32 i;
            for (i = 0; i <= this.pChartSeries.Count - 1; i++)
            {
                if (this.pChartSeries[i].pointsEnregistres.Count > 0)
                {
                    if (init == true)
                    {
                        this.debutPeriode = this.pChartSeries[i].pointsEnregistres[0].d;
                        this.finPeriode = this.pChartSeries[i].pointsEnregistres[this.pChartSeries[i].pointsEnregistres.Count - 1].d;
                        init = false;
                    }

                    if (this.pChartSeries[i].pointsEnregistres[0].d < this.debutPeriode)
                    {
                        this.debutPeriode = this.pChartSeries[i].pointsEnregistres[0].d;
                    }

                    if (this.pChartSeries[i].pointsEnregistres[this.pChartSeries[i].pointsEnregistres.Count - 1].d > this.finPeriode)
                    {
                        this.finPeriode = this.pChartSeries[i].pointsEnregistres[this.pChartSeries[i].pointsEnregistres.Count - 1].d;
                    }
                }
            }

            // When the bounds are equal (one shared date, or no points at all so both stay at
            // DateTime.Now), the period is widened to 2 seconds. This keeps periodeSec and the
            // bitmap's horizontal scale from dividing by zero.
            if (this.debutPeriode == this.finPeriode)
            {
                this.debutPeriode = this.debutPeriode.AddSeconds(-1);
                this.finPeriode = this.finPeriode.AddSeconds(+1);
            }

            this.periodeSec = this.finPeriode.Subtract(this.debutPeriode).TotalSeconds;
            try
            {
                // The pixel offset is converted to seconds through pixels per second, graphPictW *
                // zoomX / periodeSec. Example: period 3600 s, graphPictW 900, zoomX 2, originX 450
                // and decalageX 0 give first = start + 900 s and last = start + 2700 s, a window
                // of periodeSec / zoomX = 1800 s.
                this.firstVisibleDate = debutPeriode.AddSeconds((pChartXAxis.originX + pChartXAxis.decalageX) * this.periodeSec / ((this.graphPictW) * pChartXAxis.zoomX));
                this.lastVisibleDate = debutPeriode.AddSeconds((this.pChartXAxis.originX + this.pChartXAxis.decalageX + this.graphPictW) * this.periodeSec / ((this.graphPictW) * this.pChartXAxis.zoomX));
            }
            catch (Exception ex)
            {
                // A zero graphPictW makes the offset NaN or infinite, and AddSeconds then throws.
                // In that case, and on any other exception, the visible window falls back to the
                // whole period.
                this.firstVisibleDate = this.debutPeriode;
                this.lastVisibleDate = this.finPeriode;
            }




            // Mise à jour des points visibles
            this.FindVisiblePoints();
        }


        /// <summary>
        /// Correspondance entre la série et l'echelle
        /// </summary>
        /// <param name="idEchelle"></param>
        private void MajMinMaxEchelle(Int32 idEchelle)
        {
            // Gérer les valeurs extremes (afin de ne pas recalculer tous les extremes à chaque tracé)
            // Se baser sur l'échelle affichée pour déterminer les bornes
            Int32 j;

            // Seeds the axis bounds from the first visible selected series on this axis, so values
            // left from an earlier call are discarded. If no such series exists, the axis keeps
            // its previous Min and Max.
            for (j = 0; j <= this.selectedSeries.Count - 1; j++)
            {
                //On prend tout d'abord le 1er point associé à la série associée à l'échelle
                // pour que les mins/max soient bien déterminés
                if (this.pChartSeries[this.selectedSeries[j]].Ech == idEchelle && this.pChartSeries[this.selectedSeries[j]].IsVisible)
                {
                    this.pChartYAxis[idEchelle].Min = pChartSeries[this.selectedSeries[j]].pValMin;
                    this.pChartYAxis[idEchelle].Max = pChartSeries[this.selectedSeries[j]].pValMax;

                    break;
                }
            }

            for (j = 0; j <= this.selectedSeries.Count - 1; j++)
            {
                // Valeur Min

                if (this.pChartSeries[this.selectedSeries[j]].Ech == idEchelle && this.pChartSeries[this.selectedSeries[j]].IsVisible)
                {
                    // A series minimum replaces the axis minimum when it is a real value and
                    // lower, or when the axis minimum is still the null marker. The maximum test
                    // below mirrors this.
                    if ((this.pChartSeries[this.selectedSeries[j]].pValMin != GraphicModule.VALEUR_NULLE && this.pChartSeries[this.selectedSeries[j]].pValMin < this.pChartYAxis[idEchelle].Min) | this.pChartYAxis[idEchelle].Min == GraphicModule.VALEUR_NULLE)
                    {
                        this.pChartYAxis[idEchelle].Min = this.pChartSeries[this.selectedSeries[j]].pValMin;
                    }

                    // Valeur Max
                    if ((this.pChartSeries[this.selectedSeries[j]].pValMax != GraphicModule.VALEUR_NULLE && this.pChartSeries[this.selectedSeries[j]].pValMax > this.pChartYAxis[idEchelle].Max) | this.pChartYAxis[idEchelle].Max == GraphicModule.VALEUR_NULLE)
                    {
                        this.pChartYAxis[idEchelle].Max = this.pChartSeries[this.selectedSeries[j]].pValMax;
                    }
                }
            }


            // Sécurisation afin de ne pas prendre de valeurs nulles
            if (this.pChartYAxis[idEchelle].Min == GraphicModule.VALEUR_NULLE)
            {
                this.pChartYAxis[idEchelle].Min = 0;
            }

            // Null markers still left are replaced by 0, here and for Min just above. NaN and
            // infinity are handled the same way below. Without this, the parity loops below would
            // never end.
            if (this.pChartYAxis[idEchelle].Max == GraphicModule.VALEUR_NULLE)
            {
                this.pChartYAxis[idEchelle].Max = 0;
            }

            // De même pour des valeurs infinies ou NaN
            if (double.IsNaN(this.pChartYAxis[idEchelle].Min) || double.IsInfinity(this.pChartYAxis[idEchelle].Min))
            { this.pChartYAxis[idEchelle].Min = 0; }

            if (double.IsNaN(this.pChartYAxis[idEchelle].Max) || double.IsInfinity(this.pChartYAxis[idEchelle].Max))
            { this.pChartYAxis[idEchelle].Max = 0; }

            // Gérer les valeurs égales
            if (this.pChartYAxis[idEchelle].Min == this.pChartYAxis[idEchelle].Max)
            {
                // A flat range is opened by 0.01 on each side before rounding. Example: Min = Max
                // = 5 becomes 4.99 and 5.01, which round to 4 and 6.
                this.pChartYAxis[idEchelle].Min = this.pChartYAxis[idEchelle].Min - 0.01;
                this.pChartYAxis[idEchelle].Max = this.pChartYAxis[idEchelle].Max + 0.01;
            }

            // echelles en nombres entiers
            this.pChartYAxis[idEchelle].Min = Math.Floor(this.pChartYAxis[idEchelle].Min);
            // The bounds are rounded outward to whole numbers and then pushed outward to even
            // numbers. Example: Min -1.5 and Max 7.1 become -2 and 8, and Min 3.2 becomes 3 and
            // then 2.
            this.pChartYAxis[idEchelle].Max = Math.Ceiling(this.pChartYAxis[idEchelle].Max);

            // The remainder of a negative odd number is -1, not 0, so negative odd bounds are also
            // moved down. Example: -3 becomes -4.
            while (!(this.pChartYAxis[idEchelle].Min % 2 == 0))
            {
                this.pChartYAxis[idEchelle].Min = this.pChartYAxis[idEchelle].Min - 1;
            }

            while (!(this.pChartYAxis[idEchelle].Max % 2 == 0))
            {
                this.pChartYAxis[idEchelle].Max = this.pChartYAxis[idEchelle].Max + 1;
            }

        }

        /// <summary>
        /// Draws the curves of the selected series into a new bitmap of the given pixel size, over
        /// the background gradient, with no axes or legend. With onlyAffichage true, only each
        /// series' points from indiceMin to indiceMax are drawn; otherwise every recorded point is
        /// drawn. The X scale always spans the full period.
        /// </summary>
        public Bitmap GenerateChartBitmap(Int32 largeurBitmap, Int32 hauteurBitmap, Boolean onlyAffichage)
        {
            Bitmap b = new Bitmap(largeurBitmap, hauteurBitmap);
            Graphics g = Graphics.FromImage(b);

            Single graphPictWidth = 0;
            Single graphPictHeight = 0;
            Single xPos = 0;
            Single yPos = 0;
            Single widthSerie;
            Single heigthSerie;

            DateTime D1;

            // Document units are 1/300 inch, so every coordinate below is in those units, not in
            // bitmap pixels.
            g.PageUnit = GraphicsUnit.Document;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            #region variables

            try
            {
                Font police = new Font("Arial", 8, FontStyle.Bold);

                #region Dimension de l'image
                // Converts the bitmap's pixel size to document units. Example: 800 pixels at 96
                // DPI gives 800 * 300 / 96 = 2500 units.
                graphPictWidth = largeurBitmap * (300 / g.DpiX);
                graphPictHeight = hauteurBitmap * (300 / g.DpiY);
                #endregion

                Pen p = new Pen(Color.Black);

                #region Variable de trace de la courbe
                DateTime D1_gf = debutPeriode;
                DateTime D2_gf = finPeriode;

                #region Coefficient d'etirement horizontal de la courbe
                // Document units per second of the full period. Example: 2500 units over 3600 s is
                // about 0.694 units per second.
                widthSerie = (Single)(graphPictWidth / D2_gf.Subtract(D1_gf).TotalSeconds);
                #endregion

                #region Zone d'affichage de la courbe
                // This local region shadows the graphRegion field, so the export never reads or
                // changes the on-screen region.
                Region graphRegion = new Region(new Rectangle(1, 1, (Int32)graphPictWidth, (Int32)graphPictHeight));
                #endregion

                #region Fond du graphique
                LinearGradientBrush MyHatch = null;
                switch (this.OrientationDegrade)
                {
                    case GraphicModule.sensDegrade.Vertical:
                        // The vertical and horizontal gradients end at the on-screen graphPictH or
                        // graphPictW field. The diagonal case spans the bitmap's document-unit
                        // rectangle.
                        MyHatch = new LinearGradientBrush(new Point(0, 0), new Point(0, (Int32)this.graphPictH), this.BackGroundColor1, this.BackGroundColor2);
                        break;
                    case GraphicModule.sensDegrade.Horizontal:
                        MyHatch = new LinearGradientBrush(new Point(0, 0), new Point((Int32)this.graphPictW, 0), this.BackGroundColor1, this.BackGroundColor2);
                        break;
                    case GraphicModule.sensDegrade.Diagonal:
                        RectangleF rectDegrad = new RectangleF(1, 0, graphPictWidth, graphPictHeight);
                        MyHatch = new LinearGradientBrush(rectDegrad, this.BackGroundColor1, this.BackGroundColor2, LinearGradientMode.ForwardDiagonal);
                        // The blend alternates the two colours at positions 0, 0.2, 0.3, 0.5 and
                        // 1, which gives a banded diagonal fill instead of a single fade.
                        ColorBlend cBlend = new ColorBlend(5);
                        cBlend.Colors[0] = this.BackGroundColor1;
                        cBlend.Colors[1] = this.BackGroundColor2;
                        cBlend.Colors[2] = this.BackGroundColor1;
                        cBlend.Colors[3] = this.BackGroundColor2;
                        cBlend.Colors[4] = this.BackGroundColor1;
                        cBlend.Positions[0] = 0.0f;
                        cBlend.Positions[1] = 0.2f;
                        cBlend.Positions[2] = 0.3f;
                        cBlend.Positions[3] = 0.5f;
                        cBlend.Positions[4] = 1.0f;
                        MyHatch.InterpolationColors = cBlend;
                        break;
                }
                #endregion
                //Le dégradé est déterminé avec les courbes visibles
                g.FillRegion(MyHatch, graphRegion);
                #endregion

                PointF[] ps = null;
                Serie myS;
                YAxis myE;
                Int32 j;

                Int32 i;
                for (i = 0; i <= selectedSeries.Count - 1; i++)
                {
                    myS = this.pChartSeries[selectedSeries[i]];
                    myE = this.pChartYAxis[(Int32)myS.Ech];
                    // Document units per Y unit, using the axis bounds produced by
                    // MajMinMaxEchelle. Example: a height of 1000 with bounds 0..10 gives 100
                    // units per value.
                    heigthSerie = graphPictHeight / (Single)Math.Abs(myE.Max - myE.Min);

                    // Si si graphique final on prend tous les points, sinon juste les visibles
                    if (onlyAffichage)
                    {
                        // indiceMin and indiceMax are both inclusive, hence the +1. Example:
                        // indices 10 to 19 give 10 points.
                        ps = new PointF[myS.indiceMax - myS.indiceMin + 1];
                    }
                    else
                    {
                        ps = new PointF[myS.pointsEnregistres.Count];
                    }

                    // With onlyAffichage the visible points are read, from indiceMin on.
                    Int32 k0 = onlyAffichage ? myS.indiceMin : 0;
                    for (j = 0; j <= ps.Length - 1; j++)
                    {
                        D1 = myS.pointsEnregistres[k0 + j].d;

                        // Horizontal position is seconds since debutPeriode times widthSerie.
                        // Example: a point 1800 s in, at 0.694 units per second, lands near x =
                        // 1250.
                        xPos = (Single)((D1.Subtract(D1_gf).TotalSeconds) * widthSerie);

                        // Points whose value equals the null marker are drawn at the series'
                        // estimated value, so the line passes through them instead of breaking.
                        if (!(myS.GetValueAt(k0 + j) == GraphicModule.VALEUR_NULLE))
                        {
                            // The Y axis is flipped so larger values are higher: y = height + (Min
                            // - value) * heigthSerie. Example: height 1000, Min 0 and value 2.5 at
                            // 100 units per value give y = 750. Min maps to the bottom and Max to
                            // 0.
                            yPos = (Single)((graphRegion.GetBounds(g).Height) + myE.Min * heigthSerie - myS.GetValueAt(k0 + j) * heigthSerie);
                        }
                        else
                        {
                            yPos = (Single)((graphRegion.GetBounds(g).Height) + myE.Min * heigthSerie - myS.GetEstimatedValueAt(k0 + j) * heigthSerie);
                        }

                        // Coordinates are truncated to whole document units through Point, then
                        // stored as PointF.
                        ps[j] = new Point((Int32)xPos, (Int32)yPos);
                    }

                    // DrawLines needs at least two points, so a series with zero or one point in
                    // range is skipped.
                    if (!(ps.Length < 2))
                    {
                        p.Color = myS.CouleurVoie;
                        p.Width = (Single)myS.LineWidth;
                        p.Alignment = PenAlignment.Center;
                        p.LineJoin = LineJoin.Round;

                        Single[] dashPattern;

                        // The same pen is reused for every series. A LineStyle outside 0..4 keeps
                        // the dash style of the previously drawn series, or the default solid
                        // style for the first. Custom dash lengths are multiples of the pen width.
                        switch (myS.LineStyle)
                        {
                            case 0:
                                p.DashStyle = DashStyle.Solid;
                                break;
                            case 1:
                                p.DashStyle = DashStyle.Custom;
                                dashPattern = new Single[] { 3.0f, 2.0f };
                                p.DashPattern = dashPattern;
                                break;
                            case 2:
                                p.DashStyle = DashStyle.Custom;
                                dashPattern = new Single[] { 1.0f, 2.0f };
                                p.DashPattern = dashPattern;
                                break;
                            case 3:
                                p.DashStyle = DashStyle.Custom;
                                dashPattern = new Single[] { 3.0f, 2.0f, 1.0f, 2.0f };
                                p.DashPattern = dashPattern;
                                break;
                            case 4:
                                p.DashStyle = DashStyle.Custom;
                                dashPattern = new Single[] { 3.0f, 2.0f, 1.0f, 2.0f, 1.0f, 2.0f };
                                p.DashPattern = dashPattern;
                                break;
                        }
                        g.DrawLines(p, ps);
                    }
                }
                #endregion
            }
            catch(Exception exc)
            {
                // Any exception while drawing, for example a null gradient brush when
                // OrientationDegrade matches no case, leaves a cross over the bitmap. The factor
                // 3.125 equals the pixel-to-document-unit factor 300 / DpiX at 96 DPI.
                g.DrawLine(Pens.Black, 0, 0, Convert.ToSingle(largeurBitmap * 3.125), Convert.ToSingle(hauteurBitmap * 3.125));
                g.DrawLine(Pens.Black, 0, Convert.ToSingle(hauteurBitmap * 3.125), Convert.ToSingle(largeurBitmap * 3.125), 0);
            }
            return b;
        }

        /// <summary>
        /// Sets the interaction mode from a toolbar choice. It first clears every tool flag and the
        /// annotation cursor, so exactly one mode flag stays set. A value matching no case leaves
        /// all flags false. CheckCourbe, CheckPoints and Check3D are not touched.
        /// </summary>
        public void SelectTool(GraphicModule.GraphTools outil)
        {
            // remise à zéro pour le manager d'editeurs
            this.RadioArrow = false;
            this.RadioCurseur = false;
            this.RadioZoom = false;
            this.RadioZoomM = false;
            this.RadioZoomD = false;
            this.RadioHand = false;
            useCursorNote = false;

            switch (outil)
            {
                case GraphicModule.GraphTools.pointeur:
                    this.RadioArrow = true;
                    break;
                case GraphicModule.GraphTools.curseur:
                    this.RadioCurseur = true;
                    break;
                case GraphicModule.GraphTools.zoomAvant:
                    this.RadioZoom = true;
                    break;
                case GraphicModule.GraphTools.zoomArriere:
                    this.RadioZoomM = true;
                    break;
                case GraphicModule.GraphTools.zoomDynamique:
                    this.RadioZoomD = true;
                    break;
                case GraphicModule.GraphTools.deplacement:
                    this.RadioHand = true;
                    break;
                case GraphicModule.GraphTools.annotation:
                    // Annotation mode is the arrow tool with the note cursor enabled, so code that
                    // tests RadioArrow treats it as the pointer.
                    this.RadioArrow = true;
                    this.useCursorNote = true;
                    break;
            }
        }
        #endregion

        #region Events
        #region gestion Events

        /// <summary>
        /// The double-click events are raised through the On… methods below with a ChartEventArgs.
        /// Subscribers receive the chart itself as sender, not the PictureBox.
        /// </summary>
        public event ChartHandler DoubleClickArrierePlan;

        public event ChartHandler DoubleClickAbscisse;

        public event ChartHandler DoubleClickEchelle;

        public event ChartHandler DoubleClickSerie;

        public event PaintEventHandler ChartPaint;

        public event EventHandler ChartScan;

        public event EventHandler ChartStatsChanged;

        // Sur RMB
        public event MouseEventHandler RightMouseDown;

        public event EventHandler AnnotationsChanged;

        public event EventHandler DisplayedPeriodChanged;

        // Les 4 événements de double clic
        protected void OnDoubleClickArrierePlan(ChartEventArgs e)
        {
            // An event field is null when nobody subscribes, so each raiser tests it before
            // invoking. Raising an event with no handlers does nothing.
            if (DoubleClickArrierePlan != null)
            {
                DoubleClickArrierePlan(this, e);
            }
        }

        protected void OnDoubleClickSerie(ChartEventArgs e)
        {
            if (DoubleClickSerie != null)
            {
                DoubleClickSerie(this, e);
            }
        }

        protected void OnDoubleClickAbscisse(ChartEventArgs e)
        {
            if (DoubleClickAbscisse != null)
            {
                DoubleClickAbscisse(this, e);
            }
        }

        protected void OnDoubleClickEchelle(ChartEventArgs e)
        {
            if (DoubleClickEchelle != null)
            {
                DoubleClickEchelle(this, e);
            }
        }

        // pour déclencher l'événement de paint
        protected void OnChartPaint(PaintEventArgs e)
        {
            if (ChartPaint != null)
            {
                ChartPaint(this, e);
            }
        }

        // pour déclencher l'événement de scan
        protected void OnChartScan(EventArgs e)
        {
            if (ChartScan != null)
            {
                ChartScan(this, e);
            }
        }

        protected void OnChartStatsChanged(EventArgs e)
        {
            if (ChartStatsChanged != null)
            {
                ChartStatsChanged(this, e);
            }
        }

        // clic droit
        protected void OnRightMouseDown(MouseEventArgs e)
        {
            if (RightMouseDown != null)
            {
                RightMouseDown(this, e);
            }
        }

        // Pour déclencher l'événement AnnotationsChanged
        protected void OnAnnotationsChanged(EventArgs e)
        {
            if (AnnotationsChanged != null)
            {
                AnnotationsChanged(this, e);
            }
        }

        // Pour déclencher l'événement DisplayedPeriodChanged
        protected void OnDisplayedPeriodChanged(EventArgs e)
        {
            if (DisplayedPeriodChanged != null)
            {
                DisplayedPeriodChanged(this, e);
            }
        }
        #endregion

        #endregion
    }
}
