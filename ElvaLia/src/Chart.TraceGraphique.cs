using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;


namespace ElvaLia
{
    /// <summary>
    /// Classe Chart : contient tout ce qui est nécessaire au tracé dans un Picture Box
    /// </summary>
    public partial class Chart
    {
        #region Méthode Chart
        // Tracer du graphique : méthode à un seul paramètre (pictBoxBounds = pictureBox bounds)
        /// <summary>
        /// Fonction de tracé d'un graphique qui est surchargée à plusieurs reprises.
        /// L'appel de cette fonction entraine l'instanciation préalable de bgGradientBrush dans la fonction afin de définir les couleurs de fond du graphique.
        /// </summary>
        /// <param name="g">Représente l'objet graphique construit et déterminé en fonction de l'objet visulaisation ou impression.</param>
        /// <param name="pictBoxBounds">Représente un rectangle correspondant aux limites géographiques à l'écran ou à la page d'impression.</param>
        /// <param name="printing">Booléen indiquant un tracé vers une imprimante.</param>
        /// <param name="tracerBackground">Booléen indiquant que l'on veule affecter des couleurs de fond au graphique : utile si l'on veut faire des impressions noir et blanc.</param>
        /// <example>
        /// Exemple de code permettant de tracer les formes géométriques du graphique en fonction du padding de la picturebox.
        /// <code>
        ///  public void TraceGraphique(Graphics g, Rectangle pictBoxBounds, bool printing, bool tracerBackground)
        ///  {
        ///   graphPictW = pictBoxBounds.Width;
        ///   graphPictH = pictBoxBounds.Height;
        ///
        ///   switch (OrientationDegrade)
        ///   {
        ///    case GraphicModule.sensDegrade.Horizontal:
        ///     // Affectation du gradient de couleur du fond du chart_panel
        ///     // fond de couleur horizontale
        ///     bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
        ///      new PointF(pictBoxBounds.Left, pictBoxBounds.Top),
        ///      new PointF(pictBoxBounds.Left + graphPictW, pictBoxBounds.Top), this.BackGroundColor1, this.BackGroundColor2);
        ///      break;
        ///    case GraphicModule.sensDegrade.Vertical:
        ///     // Affectation du gradient de couleur du fond du chart_panel
        ///     // fond de couleur verticale
        ///     bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
        ///      new PointF(pictBoxBounds.Left, pictBoxBounds.Top),
        ///      new PointF(pictBoxBounds.Left, pictBoxBounds.Top + graphPictH), this.BackGroundColor1, this.BackGroundColor2);
        ///      break;
        ///
        ///    case GraphicModule.sensDegrade.Diagonal:
        ///     // fond de couleur diagonalisée
        ///     RectangleF rect = new RectangleF(0, 0, 300, 300);
        ///   
        ///     bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
        ///      rect,this.BackGroundColor1, this.BackGroundColor2, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
        ///    
        ///     System.Drawing.Drawing2D.ColorBlend collor = new System.Drawing.Drawing2D.ColorBlend(5);
        ///     collor.Colors[0] = this.BackGroundColor1;
        ///     collor.Colors[1] = this.BackGroundColor2;
        ///     collor.Colors[2] = this.BackGroundColor1;
        ///     collor.Colors[3] = this.BackGroundColor2;
        ///     collor.Colors[4] = this.BackGroundColor1;
        ///     collor.Positions[0] = 0.0F;
        ///     collor.Positions[1] = 0.2F;
        ///     collor.Positions[2] = 0.3F;
        ///     collor.Positions[3] = 0.5F;
        ///     collor.Positions[4] = 1.0F;
        ///     bgGradientBrush.InterpolationColors = collor;
        ///     break;
        ///   }
        ///
        ///   if (tracerBackground == true)
        ///     g.FillRectangle(bgGradientBrush, pictBoxBounds.Left, pictBoxBounds.Top, graphPictW, graphPictH);
        ///  }
        /// </code>
        /// </example>
        public void TraceGraphique(Graphics g, Rectangle pictBoxBounds, bool printing, bool tracerBackground)
        // tracerBackground = s'il faut tracer les fonds, en vue d'éconosomer l'encre à l'impression
        {
            // Mise à jour des variables affichage
            graphPictW = pictBoxBounds.Width;
            graphPictH = pictBoxBounds.Height;

            switch (OrientationDegrade)
            {
                case GraphicModule.sensDegrade.Horizontal:
                    // Affectation du gradient de couleur du fond du chart_panel
                    // fond de couleur horizontale
                    bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                        new PointF(pictBoxBounds.Left, pictBoxBounds.Top), new PointF(pictBoxBounds.Left + graphPictW, pictBoxBounds.Top), this.BackGroundColor1, this.BackGroundColor2);
                    break;
                case GraphicModule.sensDegrade.Vertical:
                    // Affectation du gradient de couleur du fond du chart_panel
                    // fond de couleur verticale
                    bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                        new PointF(pictBoxBounds.Left, pictBoxBounds.Top), new PointF(pictBoxBounds.Left, pictBoxBounds.Top + graphPictH), this.BackGroundColor1, this.BackGroundColor2);
                    break;

                case GraphicModule.sensDegrade.Diagonal:
                    // fond de couleur diagonalisée
                    RectangleF rect = new RectangleF(0, 0, 300, 300);
                    bgGradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                         rect, this.BackGroundColor1, this.BackGroundColor2, System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal);
                    
                    // The five-stop blend alternates the two colours, at 0, 0.2, 0.3, 0.5 and 1.0
                    // of the gradient, to give diagonal bands.
                    System.Drawing.Drawing2D.ColorBlend collor = new System.Drawing.Drawing2D.ColorBlend(5);
                    collor.Colors[0] = this.BackGroundColor1;
                    collor.Colors[1] = this.BackGroundColor2;
                    collor.Colors[2] = this.BackGroundColor1;
                    collor.Colors[3] = this.BackGroundColor2;
                    collor.Colors[4] = this.BackGroundColor1;
                    collor.Positions[0] = 0.0F;
                    collor.Positions[1] = 0.2F;
                    collor.Positions[2] = 0.3F;
                    collor.Positions[3] = 0.5F;
                    collor.Positions[4] = 1.0F;
                    bgGradientBrush.InterpolationColors = collor;
                    break;
            }          

            // When tracerBackground is false the background is left unfilled, which saves ink when
            // printing.
            if (tracerBackground == true)
                g.FillRectangle(bgGradientBrush, pictBoxBounds.Left, pictBoxBounds.Top, graphPictW, graphPictH);

            // Below 141 px of height nothing beyond the background is drawn, and
            // premierTraceEffectue is left unchanged.
            if (graphPictH > 140)
            {

                // With no visible series, only the background is drawn.
                if (selectedSeries.Count > 0)
                {
                    // placer les axes
                    PlaceAxes(g, pictBoxBounds.Left, pictBoxBounds.Top);
                    
                    // on reregarde si le canvas a changé de dimensions et on redimensionne les courbes si nécessaire
                    // on bouleverse en priorité l'offset des courbes

                    // si l'image est tracée en 3D (c'est à dire OK dans les trois directions)
                    System.Drawing.Drawing2D.LinearGradientBrush bgGradient3DBrush = null; // degradé de couleur du fond du graphique             
                    if (tracerBackground == true)
                    {
                        if (this.Graph3D)
                        {
                            bgGradient3DBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                                new PointF(pictBoxBounds.Left, pictBoxBounds.Top), new PointF(pictBoxBounds.Left, pictBoxBounds.Top + graphPictH), BackGroundColor1, BackGroundColor2);
                            g.FillRegion(bgGradient3DBrush, graphRegion);
                        }
                    }

                    // Rescales the horizontal origin by the ratio of the new plot width to the
                    // previous one, so the same instant stays at the left edge after a resize. For
                    // example, an originX of 200 with oldGraphW 400 and a new width of 600 becomes
                    // 300.
                    pChartXAxis.originX = pChartXAxis.originX * graphRegion.GetBounds(g).Width / oldGraphW;

                    // The vertical origins are rescaled only when the plot region has a height,
                    // which keeps a zero height from collapsing every originY to 0.
                    if (graphRegion.GetBounds(g).Height > 0)
                    {
                        for (int j = 0; j <= selectedEchelles.Count - 1; j++)
                        {
                            // Same rescaling as the horizontal origin, applied to each visible
                            // scale: an originY of 50 with oldGraphH 200 and a new height of 300
                            // becomes 75.
                            pChartYAxis[selectedEchelles[j]].originY = pChartYAxis[selectedEchelles[j]].originY * graphRegion.GetBounds(g).Height / oldGraphH;
                        }
                    }

                    // pasW is the number of pixels per second of the period. For example, a width
                    // of 600, zoomX 2 and periodeSec 3600 give pasW = 600 * 2 / 3600 = 0.333
                    // pixels per second.
                    pChartXAxis.pasW = graphRegion.GetBounds(g).Width * pChartXAxis.zoomX / periodeSec;

                    for (int j = 0; j <= selectedEchelles.Count - 1; j++)
                    {
                        // An infinite zoomY is put back to 1 before it is used below, so that pasH
                        // and every y position drawn from it stay finite.
                        if ((float.IsInfinity(pChartYAxis[selectedEchelles[j]].zoomY)) == true)
                        {
                            pChartYAxis[selectedEchelles[j]].zoomY = 1.0F;
                        }
                        // pasH is the number of pixels per value unit of this scale. For example,
                        // a height of 300, zoomY 1, Min 0 and Max 150 give 2 pixels per unit. When
                        // Max equals Min the division has a zero divisor.
                        pChartYAxis[selectedEchelles[j]].pasH = graphRegion.GetBounds(g).Height * pChartYAxis[selectedEchelles[j]].zoomY / Math.Abs(pChartYAxis[selectedEchelles[j]].Max - pChartYAxis[selectedEchelles[j]].Min);
                    }

                    // Tracer de la courbe
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;

                    // détecter les points susceptibles d'être visibles à l'écran que l'on copie dans la courbe 
                    DateTime oldFirstVisibleDate = firstVisibleDate;
                    // The previous bounds are kept so that a change of the visible window can be
                    // detected once the new bounds are computed.
                    DateTime oldLastVisibleDate = lastVisibleDate;

                    // This converts the left edge of the plot, in pixels, to a date. With an
                    // offset (originX + decalageX) of 300, a width of 600, zoomX 2 and periodeSec
                    // 3600, the date is debutPeriode plus 300 * 3600 / 1200 = 900 s.
                    firstVisibleDate = debutPeriode.AddSeconds((pChartXAxis.originX + pChartXAxis.decalageX) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                    // The right edge uses the same conversion with the plot width added: (300 +
                    // 600) * 3600 / 1200 = 2700 s after debutPeriode.
                    lastVisibleDate = debutPeriode.AddSeconds((pChartXAxis.originX + pChartXAxis.decalageX + graphRegion.GetBounds(g).Width) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));

                    // The visible points, the event and the statistics are recomputed only when
                    // the visible window has moved. This must run before TraceSeries, which draws
                    // from the points found here.
                    if (firstVisibleDate != oldFirstVisibleDate || lastVisibleDate != oldLastVisibleDate)
                    {
                        FindVisiblePoints();
                        OnDisplayedPeriodChanged(new EventArgs());

                        CalculStatsAffichage();
                    }

                    // TracerBorderTime du graphique : bande des échelles de dates et verticales           
                    if (timeLocRegion.GetBounds(g).Height > 0)
                    {
                        // For a campaign of type Ponctuelle the band shows locations rather than
                        // time, so the location axis replaces the time axis.
                        if (TypeCampagne == CampaignTypes.Ponctuelle)
                            TraceAxeLieux(g, printing, tracerBackground, pictBoxBounds.Left, pictBoxBounds.Top);
                        else
                            TraceTime(g, printing, tracerBackground, pictBoxBounds.Left, pictBoxBounds.Top);

                        // The scales are drawn only when the time or location band has a height.
                        TraceEchelles(g, printing, tracerBackground);				// tracé des échelles
                    }

                    // définit la région de clip pour les courbes
                    if (this.Graph3D)
                        g.Clip = new Region(new RectangleF(
                            (float)(graphRegion.GetBounds(g).Left - 20 * Math.Sqrt(2) / 2),
                            graphRegion.GetBounds(g).Top, 
                            (float)(graphRegion.GetBounds(g).Width + 20 * Math.Sqrt(2) / 2),
                            (float)(graphRegion.GetBounds(g).Height + 20 * Math.Sqrt(2) / 2)));
                    else
                        g.Clip = graphRegion;

                    // The series are drawn inside the clip set just above. In 3D the clip is
                    // widened left and down by 20·√2/2, about 14.1 px, so the 45° depth offset is
                    // not cut off.
                    TraceSeries(g, false, printing);
                    // The clip is reset so that the notes, the title and the cursor labels can be
                    // drawn outside the plot region.
                    g.ResetClip();

                    // tracér des marqueurs de notes
                    TraceNotesGenerales(g, false, printing);

                    // TracerTitle du graphique 
                    TraceTitre(g);

                    // tracer des rectangles : périodes sélectionnées, liste des intervalles de valeurs,...
                    // Tracer d'un cadre autour d'un intervalle de temps sélectionné
                    if (this.affCadreZoomGraph == true)
                    {
                        // The frame is drawn as soon as either of its sides reaches 10 px, so a
                        // thin frame that is wide enough is still shown.
                        if (rectCadreZoomGraph.Width >= 10 || rectCadreZoomGraph.Height >= 10) // taille minimum pour tracer le rectangle
                        {
                            Pen MonStyloD = new Pen(Color.Black, 1);
                            MonStyloD.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                            // The frame rectangle is held in picture box coordinates. The bounds
                            // origin is subtracted to draw it relative to the target rectangle,
                            // which matters when printing.
                            g.FillRectangle(new SolidBrush(Color.FromArgb(50, Color.SteelBlue)),
                                rectCadreZoomGraph.Left - pictBoxBounds.Left, rectCadreZoomGraph.Top - pictBoxBounds.Top, rectCadreZoomGraph.Width, rectCadreZoomGraph.Height);

                            g.DrawRectangle(MonStyloD, rectCadreZoomGraph.Left - pictBoxBounds.Left, rectCadreZoomGraph.Top - pictBoxBounds.Top, rectCadreZoomGraph.Width, rectCadreZoomGraph.Height);

                            MonStyloD.Dispose();

                            // affiche date du début                      
                            DateTime dDebCadreZoomGraph = debutPeriode.AddSeconds(
                                (pChartXAxis.originX + pChartXAxis.decalageX + (rectCadreZoomGraph.Left - graphRegion.GetBounds(g).Left)) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                            DateTime dFinCadreZoomGraph = debutPeriode.AddSeconds(
                                (pChartXAxis.originX + pChartXAxis.decalageX + (rectCadreZoomGraph.Left - graphRegion.GetBounds(g).Left + rectCadreZoomGraph.Width)) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));

                            // affichage de la date du début du cadre de zoom sélectionné à la souris                        
                            Font fontCurs = new Font("Arial", 8.0F, System.Drawing.FontStyle.Bold);

                            string info = "";
                            System.Drawing.RectangleF rectText = new System.Drawing.RectangleF();
                            StringFormat sf = new StringFormat();
                            sf.Alignment = StringAlignment.Center;
                            sf.LineAlignment = StringAlignment.Center;

                            // tracer la période en case du haut gauche et en case du bas droite
                            if (TypeCampagne != CampaignTypes.Ponctuelle)
                            {
                                if (pChartXAxis.TempsRelatif == true)
                                {
                                    // In relative time the label is the elapsed time since
                                    // debutPeriode. The seconds are truncated to int, so
                                    // sub-second parts are dropped.
                                    info = new TimeSpan(0, 0, 0, (int)(dDebCadreZoomGraph.Subtract(debutPeriode).TotalSeconds)).ToString();
                                }

                                else
                                {
                                    info = dDebCadreZoomGraph.ToString(GraphicModule.DATE_FORMAT + "\r\n" + GraphicModule.TIME_FORMAT);
                                }

                                // The start label is placed just left of the frame's top-left
                                // corner. Its box is the text width plus 4 px of padding, offset a
                                // further 2 px away from the frame.
                                rectText = new System.Drawing.RectangleF(
                                    rectCadreZoomGraph.Left - pictBoxBounds.Left - g.MeasureString(info, fontCurs).Width - 2 * 2 - 2,
                                    rectCadreZoomGraph.Top - pictBoxBounds.Top,
                                    g.MeasureString(info, fontCurs).Width + 2 * 2, g.MeasureString(info, fontCurs).Height + 4);
                                g.FillPath(Brushes.White, GraphicModule.GetRoundedRectangle(Rectangle.Round(rectText) ));
                                g.DrawPath(Pens.Black, GraphicModule.GetRoundedRectangle(Rectangle.Round(rectText)));
                                g.DrawString(info, fontCurs, Brushes.Black, rectText, sf);

                                if (pChartXAxis.TempsRelatif == true)
                                {
                                    info = new TimeSpan(0, 0, 0, (int)(dFinCadreZoomGraph.Subtract(debutPeriode).TotalSeconds)).ToString();
                                }

                                else
                                {
                                    info = dFinCadreZoomGraph.ToString(GraphicModule.DATE_FORMAT + "\r\n" + GraphicModule.TIME_FORMAT);
                                }

                                // The end label sits just right of the frame's bottom-right
                                // corner, with its bottom aligned to the frame's bottom edge.
                                rectText = new System.Drawing.RectangleF(rectCadreZoomGraph.Left - pictBoxBounds.Left + rectCadreZoomGraph.Width + 2,
                                    rectCadreZoomGraph.Top - pictBoxBounds.Top + rectCadreZoomGraph.Height - g.MeasureString(info, fontCurs).Height - 4, 
                                    g.MeasureString(info, fontCurs).Width + 4, g.MeasureString(info, fontCurs).Height + 4);
                                g.FillPath(Brushes.White, GraphicModule.GetRoundedRectangle(Rectangle.Round(rectText)));
                                g.DrawPath(Pens.Black, GraphicModule.GetRoundedRectangle(Rectangle.Round(rectText)));
                                g.DrawString(info, fontCurs, Brushes.Black, rectText, sf);

                            }
                        }
                    }

                    // Tracer d'un curseur au niveau de la valeur pointée           
                    else if (this.RadioCurseur == true || this.useCursorNote == true)
                    {
                        // chercher le premier curseur disponible                        

                        int curseurActif = -1;
                        // Only the first series with a pointer (pointeurX != -1) is used to get
                        // the pointed date. The loop runs over every series, not only the visible
                        // ones.
                        for (int i = 0; i <= pChartSeries.Count - 1; i++)
                            if (pChartSeries[i].pointeurX != -1)
                            {
                                curseurActif = i;
                                break;
                            }

                        if (curseurActif != -1)
                        {
                            // définir le texte à inscrire dans le tooltip
                            string toolTipText = "";

                            // trace le pointeur grâce à la valeur la plus proche du pointeur
                            Point[] pts = new Point[4];

                            DateTime InstDatePointee = pChartSeries[curseurActif].pointsEnregistres[pChartSeries[curseurActif].pointeurX].d;
                            // datePointee always ends up equal to InstDatePointee; the test only
                            // skips a write that would change nothing.
                            if (InstDatePointee != datePointee) // inutile de refaire les calculs si la date n'a pas changée
                            {
                                datePointee = InstDatePointee;
                            }
                            // trace la verticale
                            float xValeur = (float)(graphRegion.GetBounds(g).X + (InstDatePointee.Subtract(debutPeriode)).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                            float yValeur = 0;
                            Pen MonStyloD = new Pen(System.Drawing.Color.Black, 1);
                            MonStyloD.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;

                            Font f = new Font("Arial", 8.0F, System.Drawing.FontStyle.Regular);
                            Font fb = new Font("Arial", 8.0F, System.Drawing.FontStyle.Bold);

                            // The cursor and its labels are drawn only when the pointed date falls
                            // within the horizontal range of the plot.
                            if (xValeur >= graphRegion.GetBounds(g).Left && xValeur <= graphRegion.GetBounds(g).Right)
                            {
                                g.DrawLine(MonStyloD, xValeur, graphRegion.GetBounds(g).Top, xValeur, graphRegion.GetBounds(g).Bottom);


                                // on trace également la 3D pour cette ligne
                                if (this.Graph3D)
                                {
                                    // In 3D, a 45° segment of 20 px (about 14.1 px on each axis)
                                    // links the top of the band to the recessed date label.
                                    g.DrawLine(MonStyloD, xValeur, timeLocRegion.GetBounds(g).Top, Convert.ToSingle(xValeur - 20 * (Math.Sqrt(2) / 2)), Convert.ToSingle(timeLocRegion.GetBounds(g).Top + 20 * (Math.Sqrt(2) / 2)));
                                }

                                // on met à jour le visuel du tooltip la date de la valeur en minute
                                string chaineDate = "";


                                // For a Ponctuelle campaign chaineDate stays empty, so the arrow
                                // below is sized only from the empty text's height.
                                if (TypeCampagne != CampaignTypes.Ponctuelle)
                                {
                                    if (pChartXAxis.TempsRelatif == true)
                                    {
                                        chaineDate = new TimeSpan(0, 0, 0, (int)(InstDatePointee.Subtract(debutPeriode).TotalSeconds)).ToString();
                                    }

                                    else
                                    {
                                        chaineDate = InstDatePointee.ToString(GraphicModule.DATE_FORMAT) + "\r\n" + InstDatePointee.ToString(GraphicModule.TIME_FORMAT);

                                    }
                                }

                                // insertion de la première zone de texte correspondant à la date pointée

                                // coordonnées de la date pointée dans le tooltip
                                Point ToolTipOrigine = new Point();
                                // le 3D joue éventuellement sur ces coordonnées de la marque de position des curseurs
                                if (this.Graph3D)
                                {
                                    ToolTipOrigine.X = (int)(xValeur - 20 * Math.Sqrt(2) / 2);
                                    ToolTipOrigine.Y = (int)(timeLocRegion.GetBounds(g).Top + 20 * Math.Sqrt(2) / 2);
                                }
                                else
                                {
                                    ToolTipOrigine.X = (int)xValeur;
                                    ToolTipOrigine.Y = (int)timeLocRegion.GetBounds(g).Top;
                                }

                                // calcul des coordonnées pour la création de la première zone de texte                                    
                                float fLongueurFleche = (float)(((g.MeasureString(chaineDate, fb).Width + g.MeasureString(chaineDate, fb).Height * Math.Sqrt(2) / 2) * Math.Sqrt(2) / 2) + 5);

                                // pts[0] and pts[1] set the arrow's base, centred on the origin.
                                // Its half-width is height·(2/√2)/2 = height/√2, plus 2 px.
                                pts[0] = new Point((int)(ToolTipOrigine.X - (g.MeasureString(chaineDate, fb).Height) * (2 / Math.Sqrt(2)) / 2 - 2), ToolTipOrigine.Y);
                                pts[1] = new Point((int)(ToolTipOrigine.X + (g.MeasureString(chaineDate, fb).Height) * (2 / Math.Sqrt(2)) / 2 + 2), ToolTipOrigine.Y);
                                // pts[2] and pts[3] offset the base by the same amount down and to
                                // the left, giving a 45° parallelogram that holds the slanted
                                // text.
                                pts[2] = new Point(pts[1].X - (int)fLongueurFleche, pts[1].Y + (int)fLongueurFleche);
                                pts[3] = new Point(pts[0].X - (int)fLongueurFleche, pts[0].Y + (int)fLongueurFleche);
                                g.FillPolygon(Brushes.Black, pts);

                                // Tracé de l'incliné à 45 degrés du texte de la date  
                                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                                GraphicModule.TraceTexteInclinePos(g, chaineDate, 45, Brushes.White, fb,
                                    new Point((int)(ToolTipOrigine.X - (g.MeasureString(chaineDate, fb).Height) * Math.Sqrt(2) / 2 / 2), ToolTipOrigine.Y + 5), 0, 0);

                                // Puis on traite les autres voies pour lequelles le curseur est actif
                                for (int i = 0; i <= selectedSeries.Count - 1; i++)
                                {
                                    // Only visible series are examined here. Each one with a
                                    // pointer gets its own marker and value label.
                                    Serie cSer = pChartSeries[selectedSeries[i]];
                                    if (cSer.pointeurX != -1)
                                    {
                                        //  détermination de la position verticale de l'indicateur
                                        yValeur = (float)(graphRegion.GetBounds(g).Top + (graphRegion.GetBounds(g).Height) * pChartYAxis[cSer.Ech].zoomY + pChartYAxis[cSer.Ech].Min * pChartYAxis[cSer.Ech].pasH - (cSer.GetValueAt(cSer.pointeurX)) * pChartYAxis[cSer.Ech].pasH - pChartYAxis[cSer.Ech].decalageY - pChartYAxis[cSer.Ech].originY);

                                        // récupération de l'étendue y de l'échelle choisie au pointeur
                                        int pos = 0;
                                        // Finds where this series' scale sits among the visible
                                        // scales, which indexes echRegions. If it is not found,
                                        // pos stays 0 and the first scale region is used.
                                        for (int j = 0; j <= selectedEchelles.Count - 1; j++)
                                        {
                                            if (selectedEchelles[j] == pChartSeries[selectedSeries[i]].Ech)
                                            {
                                                pos = j;
                                                break;
                                            }
                                        }

                                        // The marker is drawn only if y is inside the plot and the
                                        // pointer lies within the series' indiceMin to indiceMax
                                        // range.
                                        if (yValeur >= graphRegion.GetBounds(g).Top && yValeur <= graphRegion.GetBounds(g).Bottom && cSer.pointeurX >= cSer.indiceMin && cSer.pointeurX <= cSer.indiceMax)
                                        {
                                            // affichage de l'horizontale noire tirées traversant la courbe si la voie surlignée == la voie sous le pointeur de souris
                                            if (voieSurlignee == selectedSeries[i])
                                                g.DrawLine(MonStyloD, graphRegion.GetBounds(g).Left, yValeur, graphRegion.GetBounds(g).Right, yValeur);

                                            // affichage de la valeur correspondant à la verticale si aucune voie n'est surlignée ou si la voie en cours d'examen est la voie surlignée
                                            if (voieSurlignee == -1 || voieSurlignee == selectedSeries[i])
                                            {
                                                // on met à jour le visuel du tooltip avec la valeur de l'activité pour cette verticale
                                                toolTipText = pChartSeries[selectedSeries[i]].GetValueAt(cSer.pointeurX).ToString(GraphicModule.GetStringFormat(pChartSeries[selectedSeries[i]].Format));

                                                // affichage du cercle rempli à l'emplacement du curseur dans la couleur de la voie
                                                g.FillEllipse(new SolidBrush(pChartSeries[selectedSeries[i]].CouleurVoie), xValeur - 4, yValeur - 4, 8, 8);
                                                // si la voie est en cours d'édition du texte on ajoute un cercle plus grand derrière
                                                if (voieNote == selectedSeries[i])
                                                    g.FillEllipse(new SolidBrush(pChartSeries[selectedSeries[i]].CouleurVoie), xValeur - 6, yValeur - 6, 12, 12);


                                                float xFlecheLength;
                                                float yFlecheLength;

                                                if (this.Graph3D)
                                                {
                                                    // angle de fuite de 45°                                               
                                                    xFlecheLength = (float)(55 * (Math.Sqrt(2) / 2));
                                                    yFlecheLength = (float)(55 * (Math.Sqrt(2) / 2));
                                                    pts[0] = new Point((int)(echRegions[pos].GetBounds(g).Left + GraphicModule.ECHELLE_WIDTH - 1), (int)(yValeur - (g.MeasureString(toolTipText, f).Height)));
                                                    pts[1] = new Point((int)(echRegions[pos].GetBounds(g).Left + GraphicModule.ECHELLE_WIDTH - 1), (int)(yValeur + (g.MeasureString(toolTipText, f).Height)));
                                                    pts[2] = new Point((int)(pts[1].X - yFlecheLength), (int)(pts[1].Y + xFlecheLength));
                                                    pts[3] = new Point((int)(pts[0].X - yFlecheLength), (int)(pts[0].Y + xFlecheLength));

                                                    g.FillPolygon(new SolidBrush(BackGroundColor2), pts);
                                                    g.DrawPolygon(Pens.Black, pts);

                                                    GraphicModule.TraceTexteInclineRect(g, toolTipText, 45, new SolidBrush(pChartSeries[selectedSeries[i]].CouleurVoie), f, new Rectangle(
                                                            (int)(echRegions[pos].GetBounds(g).Left), (int)(yValeur - g.MeasureString(toolTipText, f).Height / 2.0f), 
                                                            55, (int)g.MeasureString(toolTipText, f).Height),
                                                        -2, 2);

                                                }

                                                else
                                                {
                                                    // In 2D the label fills the scale's region, inset by
                                                    // 2 px on each side, and is centred vertically on
                                                    // yValeur.
                                                    g.FillRectangle(new SolidBrush(BackGroundColor2), echRegions[pos].GetBounds(g).Left + 2, yValeur - g.MeasureString(toolTipText, f).Height / 2.0f, echRegions[pos].GetBounds(g).Width - 4, g.MeasureString(toolTipText, f).Height);

                                                    g.DrawRectangle(Pens.Black, echRegions[pos].GetBounds(g).Left + 2, yValeur - g.MeasureString(toolTipText, f).Height / 2.0f, echRegions[pos].GetBounds(g).Width - 4, g.MeasureString(toolTipText, f).Height);

                                                    g.DrawString(toolTipText, f, new SolidBrush(pChartSeries[selectedSeries[i]].CouleurVoie), echRegions[pos].GetBounds(g).Left + ((echRegions[pos].GetBounds(g).Width - g.MeasureString(toolTipText, f).Width) / 2.0f), yValeur - g.MeasureString(toolTipText, f).Height / 2.0f);
                                                }
                                            }
                                        }
                                    }
                                }

                                MonStyloD.Dispose();
                            }
                        }
                    }

                    // Set only when a complete chart has been drawn, meaning the height was over
                    // 140 px and at least one series was visible.
                    premierTraceEffectue = true;
                }
            }
        }


        #endregion

        /// <summary>
        /// Construit la liste des indices des séries visibles à tracer
        /// </summary>
        public void MakeTabSelectedSeries()
        {
            // The list is rebuilt from scratch, so it holds indices into pChartSeries in ascending
            // order, one per visible series.
            selectedSeries.Clear();

            // capture des voies sélectionnées pour le tracé
            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IsVisible == true)
                    selectedSeries.Add(i);
            }

        }

        #region tracé des titres et marqueurs
        // Tracé des titres et des marqueurs

        /// <summary>
        /// Fonction traçant le titre d'un graphique
        /// </summary>
        /// <param name="gr">Représente l'objet graphique construit et déterminé en fonction de l'objet visulaisation ou impression</param> 
        /// <remarks>
        /// Toutes les fonctions commençant par Trace<....> ont un nom en rapport avec la fonction.
        /// </remarks>
        public void TraceTitre(Graphics gr)
        {
            Font fc = new Font("Arial", 10, System.Drawing.FontStyle.Bold);
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            // Tracer du titre du graphique

            float lX = graphRegion.GetBounds(gr).Width / 2;

            // An empty title draws nothing.
            if (Titre != "")
            {
                // The title is centred on the plot region and placed 25 px plus the text height
                // above its top edge.
                gr.DrawString(Titre, fc, Brushes.Black, lX + graphRegion.GetBounds(gr).X - (gr.MeasureString(Titre, fc).Width / 2), graphRegion.GetBounds(gr).Top - 25.0f - (gr.MeasureString(Titre, fc).Height));
            }
            // The smoothing mode is set back to HighSpeed, the mode the curves were drawn with.
            gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
        }
        #endregion
    }
}
