/*
 * Renders the chart's selected measurement series onto a GDI+ surface, together with their limit
 * lines, annotations and, for point-type campaigns, theoretical values with tolerance bands.
 * TraceSeries maps each recorded point of a series from time and value to screen coordinates
 * through the shared X axis and the series' own Y axis. Where a measurement is missing it
 * substitutes an estimated value, then draws the highlight, the line (flat, shadowed, stepped or
 * pseudo-3D), histogram bars and point markers from that one coordinate array. GetStyloVoie
 * supplies the per-series pen that TraceSeries uses and disposes. TraceNotesGenerales draws only
 * the notes not tied to a series, above the plot area, and leaves the surface in high-speed
 * smoothing mode. Both drawing methods read the graph region, period bounds and axis offset and
 * zoom state from the rest of the Chart class, so those must be current before either is called.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace ElvaLia
{
    public partial class Chart 
    {

        #region Méthodes de travail

        #region Procédure de tracé

        //procédure de tracé des voies
        public void TraceSeries(Graphics gr, bool afficherNotes,bool printing)
        {
            //préparation des variables de tracé
            //variables de style de trait
            Pen stylo = null;
            Pen stylo2 = null;
            // Grey shadow pen at alpha 150; its width is overwritten with the series width before
            // use, and Right alignment puts the stroke to one side of the path.
            Pen discretPen = new Pen(Color.FromArgb(150,Color.DimGray), 3f); discretPen.Alignment = PenAlignment.Right; discretPen.LineJoin = LineJoin.Round;
            // Highlight pen, 10 px wide with round joins, stroked before the highlighted series so
            // the normal curve lies on top of it.
            Pen stabiloPen = new Pen(couleurStabilo);
            stabiloPen.Width = 10f;
            stabiloPen.Alignment= PenAlignment.Center;
            stabiloPen.LineJoin= LineJoin.Round;
               


            SolidBrush brush=null;
            Font graphRosaceFont = new Font("Arial", 6, FontStyle.Regular);

            
            //variables de sauvegarde des coordonnées de la courbe à tracer, effacées une fois le tracé achevé
            PointF[] courbe = null;
            // One flag per curve point, true where the Y came from GetEstimatedValueAt instead of
            // a recorded value; segments starting at such points are drawn dashed and get no
            // shadow.
            bool[] interpolation;

            //récupération de la largeur de la zone de tracé du graphique
            int largZone=(int)graphRegion.GetBounds(gr).Width;

            //boucle de tracé des voies
            for (int j = 0; j <= this.selectedSeries.Count - 1; j++)
            {
                //raccourcis d'écriture
                //point de mesure concerné par le tracé de courbe
                GraphicModule.PointMesure pt;
                //voie concernée dans le tracé de courbe
                Serie aChart = this.pChartSeries[this.selectedSeries[j]];
                // The Y conversion below uses the axis picked by the series' Ech index, not one
                // axis shared by all series.
                YAxis echBrush = pChartYAxis[aChart.Ech];

  



                 //variable de détection d'extrapolation sur la courbe par Linearisation
                bool extrapolPresent = false;

                
                //récupération du style de tracé de la voie choisie
                stylo = GetStyloVoie(selectedSeries[j]);

               
                // Dashed pen for estimated stretches: the series colour at alpha 150 and one pixel
                // thinner, floored at 0, so a 2 px line gets 1 px dashes.
                stylo2 = new Pen(Color.FromArgb(150, stylo.Color), Math.Max(0, stylo.Width - 1));
                stylo2.Alignment = PenAlignment.Right;
                stylo2.LineJoin = LineJoin.Round;
                stylo2.DashStyle = DashStyle.Dash;
                    
                





                //tracé de la voie sélectionnées
                //préparation de la ligne brisée
                //création du tableau des points de la ligne
                courbe = new PointF[aChart.indiceMax - aChart.indiceMin + 1];

                //création du tableau de détection de point dont la valeur est estimée
                interpolation = new bool[aChart.indiceMax - aChart.indiceMin + 1];

                //remplissage du tableau des points de la ligne brisée
                //initialisation de l'indice de remplissage
                int k2 = aChart.indiceMin;

                // k1 walks the screen array while k2 walks the series index in step with it.
                for (int k1 = 0; k1 <= courbe.Length - 1; k1++)
                {


                    //calcul de la position de l'abscisse
                    pt = aChart.pointsEnregistres[k2];

                    
                    //conversion de la valeur de la mesure en abscisse sur le graphique
                    try {
                        
                   
                        // X is the seconds since debutPeriode times pasW pixels per second,
                        // shifted by the region's left edge and minus the decalageX and originX
                        // offsets; left 50, 30 s, pasW 2, decalageX 10 and originX 0 give 50 + 60
                        // - 10 = 100. If the conversion throws, the catch leaves X at its default
                        // 0.
                        courbe[k1].X = (float)(graphRegion.GetBounds(gr).X + pt.d.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);


                        
                    }catch(Exception ex) {

                    }


                    //calcul de l'ordonnée
                    if (aChart.GetValueAt(k2) == GraphicModule.VALEUR_NULLE)
                    {//point de mesure non acquis, on estime la valeur par interpolation linéaire
                        try
                        {
                            
                            
                            // Y is measured down from the top: Top + Height*zoomY is where the
                            // axis Min sits, and each unit above Min moves up by pasH; Top 10,
                            // Height 200, zoomY 1, Min 0, pasH 2 and a value of 50 give 10 + 200 -
                            // 100 = 110 before the decalageY and originY offsets.
                            courbe[k1].Y = (float)(this.graphRegion.GetBounds(gr).Top  + graphRegion.GetBounds(gr).Height * echBrush.zoomY + echBrush.Min * echBrush.pasH - aChart.GetEstimatedValueAt(k2) * echBrush.pasH - echBrush.decalageY - echBrush.originY);

                            // Marking the point makes its outgoing segment dashed and keeps it out
                            // of the shadow; extrapolPresent switches the whole series to the
                            // segment-by-segment drawing path.
                            interpolation[k1] = true;
                            extrapolPresent = true;
                        }
                        catch(Exception ex) { }

                    }
                    else
                    {
                        try
                        {
                            //point de mesure acquis
                            courbe[k1].Y = (float)(graphRegion.GetBounds(gr).Top  + graphRegion.GetBounds(gr).Height * echBrush.zoomY + echBrush.Min * echBrush.pasH - aChart.GetValueAt(k2) * echBrush.pasH - echBrush.decalageY - echBrush.originY);


                            interpolation[k1] = false;
                        }
                        catch (Exception ex) { }
                    }

                    k2++;



                    // The loop runs exactly courbe.Length times, so k2 only reaches indiceMax + 1
                    // after the last pass; the clamp keeps it inside the series range.
                    if (k2 > aChart.indiceMax) k2 = aChart.indiceMax;
                }






               

                
                // Anti-aliasing is used only for curves under 5000 points while no zone action is
                // in progress; larger curves or an active action fall back to HighSpeed. The
                // shadow pass below requires AntiAlias, so it is skipped in those cases too.
                if (courbe.Length < 5000 && expAction == ZoneAction.aucune)
                {
                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                }
                else
                {
                    gr.SmoothingMode = SmoothingMode.HighSpeed;
                }


                //tracé de la courbe en surlignage
                if (courbe.Length >= 2)
                {
                    // The highlight is drawn before the curve itself, so the wide stroke ends up
                    // underneath it.
                    if (selectedSeries[j] == this.voieSurlignee)
                    {
                        
                        // Step rendering: each point holds its value horizontally up to the next
                        // point's X, then jumps vertically to the next value; points (0,50) and
                        // (10,30) give the lines (0,50)-(10,50) and (10,50)-(10,30).
                        if (aChart.RepresentationImpulsions)
                        {
                            float Y0 = courbe[0].Y;
                            for (int i = 0; i <= courbe.Length - 2; i++)
                            {
                                gr.DrawLine(stabiloPen, courbe[i].X, courbe[i].Y, courbe[i + 1].X, courbe[i].Y);
                                gr.DrawLine(stabiloPen, courbe[i + 1].X, courbe[i].Y, courbe[i + 1].X, courbe[i + 1].Y);
                            }
                        }
                        else
                        {
                            gr.DrawLines(stabiloPen, courbe);
                        }
                    }


                    // The curve is drawn only when curves are enabled and the series width is
                    // positive; with a width of 0 the histogram and markers below are still drawn.
                    if (CheckCourbe && stylo.Width > 0)
                    {
                        //tracé de la courbe des valeurs mesurées
                        Point[] sommets = new Point[4];
                        // The shadow takes the series width so it is as thick as the line it
                        // follows.
                        discretPen.Width = stylo.Width;


                        //s'il s'agit d'un tracé 3D, comportement spécifique
                        if (Graph3D)
                        {
                            //trace du zigzag d'une courbe
                            if (aChart.RepresentationImpulsions)
                            {
                                float Y0 = courbe[0].Y;

                                for (int k = 0; k <= courbe.Length - 2; k++)
                                {
                                    gr.DrawLine(stylo, courbe[k].X, courbe[k].Y, courbe[k + 1].X, courbe[k].Y);
                                    gr.DrawLine(stylo, courbe[k + 1].X, courbe[k].Y, courbe[k + 1].X, courbe[k + 1].Y);
                                }
                            }
                            else
                            {
                                gr.DrawLines(stylo, courbe);
                            }

                            // Each segment is extruded into a face shifted 20*sqrt(2)/2, about
                            // 14.14 px, left and down; a point at (100, 50) gets its back corner
                            // at (86, 64) after rounding.
                            for (int i = 0; i <= courbe.Length - 2; i++)
                            {

                                Color couleur;



                                //trace le segment de la courbe si le tracé est en 3D

                                if (Graph3D)
                                {

                                    // A step whose value changes is split into two faces, the
                                    // horizontal tread and the vertical riser, each extruded on
                                    // its own; a flat step falls through to the single-face case.
                                    if (aChart.RepresentationImpulsions && courbe[i].Y != courbe[i + 1].Y)
                                    {

                                        sommets[0] = new Point((int)courbe[i].X, (int)courbe[i].Y);
                                        sommets[1] = new Point((int)courbe[i + 1].X, (int)courbe[i].Y);
                                        sommets[2] = new Point(Convert.ToInt32(courbe[i + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i].Y + 20 * Math.Sqrt(2) / 2));//=> échelle Stf
                                        sommets[3] = new Point(Convert.ToInt32(courbe[i].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i].Y + 20 * Math.Sqrt(2) / 2));

                                        //détermination de la couleur en fonction de l'inclinaison
                                        if (courbe[i + 1].Y >= courbe[i].Y)
                                        {
                                            // Faces whose screen Y does not decrease (value
                                            // falling or flat) are lightened by 1.4 and clamped at
                                            // 255, others are darkened to 0.6; a red channel of
                                            // 200 becomes 255 or 120, with alpha 150 in both
                                            // cases.
                                            couleur = Color.FromArgb(150, (int)Math.Min(255, (stylo.Color).R * 1.4), (int)Math.Min(255, (stylo.Color).G * 1.4), (int)Math.Min(255, (stylo.Color).B * 1.4));
                                        }
                                        else
                                        {
                                            couleur = Color.FromArgb(150, (int)Math.Max(0, (stylo.Color).R * .6), (int)Math.Max(0, (stylo.Color).G * .6), (int)Math.Max(0, (stylo.Color).B * .6));
                                        }

                                        brush = new SolidBrush(couleur);
                                        gr.FillPolygon(brush, sommets);

                                        // The outline width of 1 px is set on the series pen
                                        // itself and stays in effect for the remaining faces and
                                        // the rest of this series; the thick curve has already
                                        // been drawn before this loop.
                                        stylo.Width = 1;
                                        gr.DrawPolygon(stylo, sommets);


                                        // Second face: the vertical riser at the next point's X,
                                        // from the old value to the new one, extruded the same
                                        // way.
                                        sommets[0] = new Point((int)courbe[i + 1].X, (int)courbe[i].Y);
                                        sommets[1] = new Point((int)courbe[i + 1].X, (int)courbe[i + 1].Y);
                                        sommets[2] = new Point(Convert.ToInt32(courbe[i + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i + 1].Y + 20 * Math.Sqrt(2) / 2));//=> échelle Stf
                                        sommets[3] = new Point(Convert.ToInt32(courbe[i + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i].Y + 20 * Math.Sqrt(2) / 2));

                                        //détermination de la couleur en fonction de l'inclinaison
                                        if (courbe[i + 1].Y >= courbe[i].Y)
                                        {
                                            couleur = Color.FromArgb(150, (int)Math.Min(255, (stylo.Color).R * 1.4), (int)Math.Min(255, (stylo.Color).G * 1.4), (int)Math.Min(255, (stylo.Color).B * 1.4));
                                        }
                                        else
                                        {
                                            couleur = Color.FromArgb(150, (int)Math.Max(0, (stylo.Color).R * .6), (int)Math.Max(0, (stylo.Color).G * .6), (int)Math.Max(0, (stylo.Color).B * .6));
                                        }

                                        brush = new SolidBrush(couleur);
                                        gr.FillPolygon(brush, sommets);

                                        stylo.Width = 1;
                                        gr.DrawPolygon(stylo, sommets);
                                    }
                                    else
                                    {
                                        // Line curve: one parallelogram per segment, made of the
                                        // two points and their shifted copies.
                                        sommets[0] = new Point((int)courbe[i].X, (int)courbe[i].Y);
                                        sommets[1] = new Point((int)courbe[i + 1].X, (int)courbe[i + 1].Y);
                                        sommets[2] = new Point(Convert.ToInt32(courbe[i + 1].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i + 1].Y + 20 * Math.Sqrt(2) / 2));//=> échelle Stf
                                        sommets[3] = new Point(Convert.ToInt32(courbe[i].X - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(courbe[i].Y + 20 * Math.Sqrt(2) / 2));

                                        //détermination de la couleur en fonction de l'inclinaison
                                        if (courbe[i + 1].Y >= courbe[i].Y)
                                        {
                                            couleur = Color.FromArgb(150, (int)Math.Min(255, (stylo.Color).R * 1.4), (int)Math.Min(255, (stylo.Color).G * 1.4), (int)Math.Min(255, (stylo.Color).B * 1.4));
                                        }
                                        else
                                        {
                                            couleur = Color.FromArgb(150, (int)Math.Max(0, (stylo.Color).R * .6), (int)Math.Max(0, (stylo.Color).G * .6), (int)Math.Max(0, (stylo.Color).B * .6));
                                        }

                                        brush = new SolidBrush(couleur);
                                        gr.FillPolygon(brush, sommets);

                                        stylo.Width = 1;
                                        gr.DrawPolygon(stylo, sommets);
                                    }
                                }

                            }
                        }
                        else
                        {
                            //s'il ne s'agit pas d'un tracé 3D, comportement normal
                            if (!(aChart.RepresentationImpulsions) && aChart.Ombre && gr.SmoothingMode == SmoothingMode.AntiAlias)
                            {
                                for (int i = 0; i <= courbe.Length - 2; i++)
                                {
                                    // The shadow covers segments that go up or stay level on
                                    // screen and begin at a recorded point; it is offset right and
                                    // down by half the line width so it shows beside the line.
                                    if (courbe[i].Y >= courbe[i + 1].Y && !(interpolation[i]))
                                    {
                                        gr.DrawLine(discretPen, courbe[i].X + stylo.Width / 2, courbe[i].Y + stylo.Width / 2, courbe[i + 1].X + stylo.Width / 2, courbe[i + 1].Y + stylo.Width / 2);
                                    }
                                }
                            }


                            // When any point is estimated, segments are drawn one by one so each
                            // can pick its pen: a segment takes the dashed pen if its starting
                            // point is estimated, whatever its end point is.
                            if (extrapolPresent)
                            {
                                Pen stylo4 = null;
                                for (int i = 0; i <= courbe.Length - 2; i++)
                                {
                                    if (interpolation[i]) {stylo4 = stylo2;} else  {stylo4 = stylo;}
                                    //trace du zigzag d'une courbe
                                    if (aChart.RepresentationImpulsions)
                                    {
                                        gr.DrawLine(stylo4, courbe[i].X, courbe[i].Y, courbe[i + 1].X, courbe[i].Y);
                                        gr.DrawLine(stylo4, courbe[i + 1].X, courbe[i].Y, courbe[i + 1].X, courbe[i + 1].Y);          
                                    }
                                    else
                                    {
                                        gr.DrawLine(stylo4, courbe[i].X, courbe[i].Y, courbe[i + 1].X, courbe[i + 1].Y);
                                    }
                                }
                            }
                            else
                            {
                                //trace du zigzag d'une courbe
                                if (aChart.RepresentationImpulsions)
                                {
                                    float Y0 = courbe[0].Y;


                                    for (int i = 0; i <= courbe.Length - 2; i++)
                                    {
                                        gr.DrawLine(stylo, courbe[i].X, courbe[i].Y, courbe[i + 1].X, courbe[i].Y);
                                        gr.DrawLine(stylo, courbe[i + 1].X, courbe[i].Y, courbe[i + 1].X, courbe[i + 1].Y);
                                    }
                                }
                                else
                                {
                                    // On screen the whole polyline goes out in one call; when
                                    // printing it is drawn as separate segments.
                                    if (!printing)
                                        gr.DrawLines(stylo, courbe);
                                    else
                                    {
                                        for (int i = 0; i <= courbe.Length - 2; i++)
                                        {
                                            gr.DrawLine(stylo, courbe[i].X, courbe[i].Y, courbe[i + 1].X, courbe[i + 1].Y);
                                        }
                                    }
                                }
                            }
                        }


                    }
                }
                // Histogram bars do not depend on CheckCourbe and are drawn after the curve, on
                // top of it.
                if (aChart.Histogramme)
                {


                    // Default width, kept when neither branch below changes it.
                    float wBar = 20;//largeur des barres de l'histogramme

                    if (aChart.pointsEnregistres.Count > 1)
                    {
                        try
                        {
                            // In manual temporal campaigns the width is the smallest gap between
                            // neighbouring X values minus a 2 px margin, so no two bars overlap.
                            if (TypeCampagne == CampaignTypes.Temporelle_Manuelle)
                            {
                                //en mode manuel, on adapte l'épaisseur des barres à la période maximale du graph


                                wBar = courbe[1].X - courbe[0].X - 2;


                                for (int i = 0; i <= courbe.Length - 2; i++)
                                {
                                    if (courbe[i + 1].X - courbe[i].X - 2 < wBar)
                                        wBar = courbe[i + 1].X - courbe[i].X - 2;
                                }


                            }
                            else
                            {
                                // Otherwise the average spacing is used: first X 0 and last X 1000
                                // over indices 0..100 give 1000/100 - 2 = 8 px.
                                wBar = (courbe[courbe.Length - 1].X - courbe[0].X) / (aChart.indiceMax - aChart.indiceMin) - 2;
                            }


                            // Floor of 1 px; if courbe holds a single point, courbe[1] throws and
                            // the catch also gives 1.
                            if (wBar < 1) wBar = 1;
                        }catch (Exception ex){
                         wBar = 1;
                        }
                    }
                    else
                    {
                        try
                        {
                            // A single recorded point gets a fifth of graphPictW, at least 10 px.
                            wBar = Math.Max(this.graphPictW / 5, 10);
                        }
                        catch (Exception ex) {
                            wBar = 10;
                        }
                    }

                    //variables de tracé des barre de l'histogramme
                    RectangleF R=new RectangleF();;
                    // The bar fill is the series colour at alpha 90, so the curve shows through
                    // it.
                    SolidBrush P = new SolidBrush(Color.FromArgb(90, stylo.Color));
                   


                    //ordonnée de départ des barres de l'histogramme
                    float Y1 = (float)Math.Min(this.timeLocRegion.GetBounds(gr).Top, graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Height * echBrush.zoomY + echBrush.Min * echBrush.pasH - echBrush.decalageY - echBrush.originY);
                   
                    // Y1 above is the screen Y of the axis Min (the value term drops out of the
                    // usual mapping), capped by Math.Min so it never sits lower on screen than the
                    // top of timeLocRegion; Y2 gets the same cap for each point.
                    float Y2 = 0;

                    //variable d'ordonnée de départ du tracé des barres de l'histogramme
                    for (int i = 0; i <= courbe.Length - 1; i++)
                    {
                        Y2 = Math.Min(this.timeLocRegion.GetBounds(gr).Top, courbe[i].Y);

                        //détermine la position du rectangle à l'aide de la hauteur de la barre pour que sa base soit toujours tournée vers le bas
                        if (Y2 > Y1)
                        {
                            //barre située en dessous de la ligne de base => elle pend vers le bas du graphique
                            try
                            {
                                // Y2 below Y1 on screen means the value is under the axis Min, so
                                // the bar hangs down from the baseline; otherwise it rises from
                                // the baseline to the point. Both cases keep the height positive.
                                R = new RectangleF(courbe[i].X  - wBar / 2, Y1, wBar, (float)(Y2 - Y1));
                            }
                            catch (Exception ex) { }
                        }
                        else
                        {
                            //barre située au dessus de la ligne de base
                            R = new RectangleF(courbe[i].X  - wBar / 2, Y2, wBar, (float)(Y1 - Y2));
                        }


                        // Each bar is centred on its point: a bar 8 px wide at X 100 spans 96 to
                        // 104.
                        gr.FillRectangle(P, R);
                    }
                }


                //trace les points
                brush = new SolidBrush(this.pChartSeries[this.selectedSeries[j]].CouleurVoie);
                // Markers need CheckPoints and a non-zero StylePt; the filled shapes use the brush
                // created just above in the series colour.
                if (this.CheckPoints == true && pChartSeries[this.selectedSeries[j]].StylePt != 0)
                {
                    // Hollow markers use a solid 1 px version of the series pen, which replaces
                    // its dash pattern and width for the rest of this series.
                    stylo.Width = 1;
                    stylo.DashStyle = DashStyle.Solid;


                    for (int i = 0; i <= courbe.Length - 1; i++)
                    {
                        // Only every SpacePt-th point gets a marker: with SpacePt 3, points 0, 3,
                        // 6 and so on.
                        if (i % pChartSeries[this.selectedSeries[j]].SpacePt == 0)
                        {
                            // Styles 1 to 6 are 6 px shapes centred on the point (filled circle,
                            // filled square, plus, cross, hollow circle, hollow square); 7 and 8
                            // are a filled and a hollow diamond reaching 4 px each way; any other
                            // value draws nothing.
                            switch (pChartSeries[this.selectedSeries[j]].StylePt)
                            {
                                case 1: gr.FillEllipse(brush, courbe[i].X - 3, courbe[i].Y - 3, 6, 6);
                                    break;
                                case 2: gr.FillRectangle(brush, courbe[i].X - 3, courbe[i].Y - 3, 6, 6);
                                    break;
                                case 3: gr.DrawLine(stylo, courbe[i].X, courbe[i].Y - 3, courbe[i].X, courbe[i].Y + 3);
                                    gr.DrawLine(stylo, courbe[i].X - 3, courbe[i].Y, courbe[i].X + 3, courbe[i].Y);
                                    break;
                                case 4: gr.DrawLine(stylo, courbe[i].X - 3, courbe[i].Y - 3, courbe[i].X + 3, courbe[i].Y + 3);
                                    gr.DrawLine(stylo, courbe[i].X - 3, courbe[i].Y + 3, courbe[i].X + 3, courbe[i].Y - 3);
                                    break;
                                case 5: gr.DrawEllipse(stylo, courbe[i].X - 3, courbe[i].Y - 3, 6, 6);
                                    break;
                                case 6: gr.DrawRectangle(stylo, courbe[i].X - 3, courbe[i].Y - 3, 6, 6);
                                    break;
                                case 7:
                                    // The path joins the four edges of the diamond so FillPath can
                                    // fill it.
                                    GraphicsPath P = new GraphicsPath();
                                    P.AddLine(courbe[i].X, courbe[i].Y - 4, courbe[i].X + 4, courbe[i].Y);
                                    P.AddLine(courbe[i].X + 4, courbe[i].Y, courbe[i].X, courbe[i].Y + 4);
                                    P.AddLine(courbe[i].X, courbe[i].Y + 4, courbe[i].X - 4, courbe[i].Y);
                                    P.AddLine(courbe[i].X - 4, courbe[i].Y, courbe[i].X, courbe[i].Y - 4);

                                    gr.FillPath(brush, P);
                                    break;
                                case 8:
                                    gr.DrawLine(stylo, courbe[i].X, courbe[i].Y - 4, courbe[i].X + 4, courbe[i].Y);
                                    gr.DrawLine(stylo, courbe[i].X + 4, courbe[i].Y, courbe[i].X, courbe[i].Y + 4);
                                    gr.DrawLine(stylo, courbe[i].X, courbe[i].Y + 4, courbe[i].X - 4, courbe[i].Y);
                                    gr.DrawLine(stylo, courbe[i].X - 4, courbe[i].Y, courbe[i].X, courbe[i].Y - 4);
                                    break;
                            }
                        }
                    }
                }
            }




            //"investigation" des échelles sélectionnées afin de trouver celle contenant les valeurs théoriques
            if (TypeCampagne == CampaignTypes.Ponctuelle && (this.pTraceValTheoriques || this.pTraceTolerances))
            {
                // Runs only in point-type campaigns with theoretical values or tolerances enabled;
                // only the first selected axis whose unit matches pUniteValTheoriques is used, the
                // break after drawing ends the search, and no match draws nothing.
                for (int i = 0; i <= this.selectedEchelles.Count - 1; i++)
                {
                    if (this.pUniteValTheoriques == this.pChartYAxis[selectedEchelles[i]].Unite)
                    {
                        //échelle contenant les valeurs théoriques

                        //constantes concernant l'échelle sélectionnée
                        YAxis echTheor = this.pChartYAxis[selectedEchelles[i]];
                        Color couleurVT;

 

                        // Theoretical marks either follow the axis colour or use the dedicated
                        // colour.
                        if (pUseAxisColorForTheorValues)
                            couleurVT = pChartYAxis[selectedEchelles[i]].CouleurAxe;
                        else
                            couleurVT = pTheorValueColor;



                        //variable
                        Point centreCercle = new Point();
                        float tolerance = 0;

                        // The tolerance band is a hatch in the chosen colour over a transparent
                        // background, outlined in that colour at alpha 80; the value tick is 3 px
                        // thick.
                        HatchBrush brushTolerance = new HatchBrush(pToleranceHatchStyle, couleurVT, Color.Transparent);
                        Pen styloTolerance = new Pen(Color.FromArgb(80, couleurVT));
                        Pen stylo3 = new Pen(couleurVT, 3);

                        //boucle de tracé des points
                        for (int j = this.pChartSeries[0].indiceMin; j <= this.pChartSeries[0].indiceMax; j++)
                        {
                            // The index range and dates come from the first series, and
                            // pLieuxMesures is read at the same index j, so both lists must line
                            // up with it; places whose theoretical value is VALEUR_NULLE are
                            // skipped.
                            if (this.pLieuxMesures[j].ValeurTheoriqueModifiee != GraphicModule.VALEUR_NULLE)
                            {
                                //calcul de l'abscisse du centre du cercle de valeur théorique
                                try
                                {
                                    DateTime datePoint = this.pChartSeries[0].pointsEnregistres[j].d;
                                    centreCercle.X = (int)(this.graphRegion.GetBounds(gr).X + datePoint.Subtract(this.debutPeriode).TotalSeconds * this.pChartXAxis.pasW - this.pChartXAxis.decalageX - this.pChartXAxis.originX);
            
            
                                    
                                }
                                catch (Exception ex) { }

                                //calcul de l'ordonnée du centre du cercle de valeur théorique
                                try
                                {
                                    // Same value-to-Y mapping as the curves, applied on the
                                    // matching axis, then truncated to int.
                                    centreCercle.Y = (int)(this.graphRegion.GetBounds(gr).Top + this.graphRegion.GetBounds(gr).Height*echTheor.zoomY + echTheor.Min * echTheor.pasH - this.pLieuxMesures[j].ValeurTheoriqueModifiee * echTheor.pasH - echTheor.decalageY-echTheor.originY);
                                }
                                catch (Exception ex) { }


                                // tolerance is a half-height in pixels: a tolerance of 0.5 on an
                                // axis with pasH 20 gives 10, so the band spans 10 px above and 10
                                // px below the theoretical value.
                                if (this.pTraceTolerances)
                                {
                                    //calcul de la tolérance
                                    tolerance = (float)(this.pLieuxMesures[j].ToleranceModifiee * echTheor.pasH);


                                    //evite la hauteur nulle
                                    if (tolerance == 0)
                                    {
                                        // A zero tolerance becomes 1 px so the band still shows as
                                        // a 2 px rectangle.
                                        tolerance = 1;
                                    }



                                    //trace du rectangle de tolérance
                                    gr.FillRectangle(brushTolerance, new RectangleF(centreCercle.X - 3, centreCercle.Y - tolerance, 6, tolerance * 2));
                                    gr.DrawRectangle(styloTolerance, centreCercle.X - 3, centreCercle.Y - tolerance, 6, tolerance * 2);
                                }

                                // The theoretical value is a 10 px horizontal tick centred on the
                                // point.
                                if (this.pTraceValTheoriques)
                                {
                                    //trace de la valeur théorique
                                    gr.DrawLine(stylo3, centreCercle.X - 5, centreCercle.Y, centreCercle.X + 5, centreCercle.Y);

                                }



                            }

                        }

                        break;
                    }
                }
            }

        


            // Releases the highlight pen, the pen of the last series drawn and the brush last
            // assigned.
            if (stabiloPen != null) stabiloPen.Dispose();
            if (stylo != null) stylo.Dispose();
            if (brush != null) brush.Dispose();
            if (courbe != null) courbe = null;




        
         
            //limites de voies

            float[] dashValues = {5, 5}; 
            // Dashed limit pen, 5 on 5 times its 1 px width, recreated for each series in the loop
            // below.
            Pen discretPen2=null;
            SolidBrush brush2=null;
            Font font = new  Font("Arial", 8, FontStyle.Regular);
            float y = 0;

            // Second pass over the series, after all curves, so limit lines, labels and note
            // markers are drawn over every curve.
            for (int i = 0; i <= selectedSeries.Count - 1; i++)
            {

                discretPen2 = new Pen(pChartSeries[selectedSeries[i]].CouleurLimB, 1);
                discretPen2.DashStyle = DashStyle.Custom;
                discretPen2.DashPattern = dashValues;
           

                //limite basse
                if (pChartSeries[selectedSeries[i]].ShowLimitB == true)
                {
                    brush2 = new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurLimB);


                    // The limit Y uses the series' own axis with the same mapping as the points,
                    // so a limit of 50 lines up with a recorded value of 50.
                    y = (float)(graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].LimitB * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);

                    gr.DrawLine(discretPen2, graphRegion.GetBounds(gr).Left, y, graphRegion.GetBounds(gr).Right, y);
                    // The low label starts 5 px inside the left edge with its top on the line;
                    // "0.0##" keeps one to three decimals, so 3 prints as 3.0 and 1.23456 as
                    // 1.235.
                    gr.DrawString(this.pChartSeries[this.selectedSeries[i]].GetNomCompletVoie(false) + " : " + this.pChartSeries[this.selectedSeries[i]].LimitB.ToString("0.0##") + this.pChartSeries[this.selectedSeries[i]].TexteUnite, font, brush2, graphRegion.GetBounds(gr).Left + 5, y);

                    brush2.Dispose();
                }


                //limite haute
                if (this.pChartSeries[selectedSeries[i]].ShowLimitH == true)
                {
                    brush2 = new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurLimH);


                    y = (float)(graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - this.pChartSeries[selectedSeries[i]].LimitH * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);

                    // The same dashed pen is recoloured for the high limit, and its label is
                    // lifted by one text-line height so it sits above the line.
                    discretPen2.Color = this.pChartSeries[this.selectedSeries[i]].CouleurLimH;
                    gr.DrawString(this.pChartSeries[this.selectedSeries[i]].GetNomCompletVoie(false) + " : " + this.pChartSeries[this.selectedSeries[i]].LimitH.ToString("0.0##") + this.pChartSeries[this.selectedSeries[i]].TexteUnite, font, brush2, graphRegion.GetBounds(gr).Left + 5, y - gr.MeasureString("X", font).Height);
                
                
                
                    gr.DrawLine(discretPen2, graphRegion.GetBounds(gr).Left, y, graphRegion.GetBounds(gr).Right, y);

                    brush2.Dispose();
                }



                //affichage des notes
                if (this.TracerNotes && pAnnotations != null)
                {
                    for (int j = 0; j < pAnnotations.Count; j++)
                    {
                        // Only notes attached to this series by index; notes with a negative
                        // series number are drawn by TraceNotesGenerales.
                        if (pAnnotations[j].NumSerieComm == selectedSeries[i])
                        {
                            NoteGraphique note = pAnnotations[j];

                            if (!string.IsNullOrEmpty(note.TexteComm))
                            {
                                // A note is drawn only when its date lies inside both the visible
                                // window and the chart period.
                                if (note.DateComm >= firstVisibleDate && note.DateComm >= debutPeriode && note.DateComm <= lastVisibleDate && note.DateComm <= finPeriode)
                                {
                                    float sj = (float)(graphRegion.GetBounds(gr).X + note.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                                    // The vertical position uses GetValueAt on the note's point
                                    // with the curve's axis mapping; no estimated value is
                                    // substituted here.
                                    float pm = (float)(graphRegion.GetBounds(gr).Top + graphRegion.GetBounds(gr).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].GetValueAt(note.IndexPointComm) * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                                    PointF[] R = new PointF[3];

                                    // Downward triangle marker: tip 2 px above the point, base 10
                                    // px wide and 10 px above it.
                                    R[0] = new PointF(sj, pm - 2);
                                    R[1] = new PointF(sj - 5, pm - 10);
                                    R[2] = new PointF(sj + 5, pm - 10);


                                    // Anti-aliasing is switched on here and stays on after the
                                    // notes are drawn.
                                    gr.SmoothingMode = SmoothingMode.AntiAlias;
                                    brush = new SolidBrush(this.pChartSeries[this.selectedSeries[i]].CouleurVoie);

                                    gr.FillPolygon(brush, R);

                                    gr.DrawPolygon(Pens.Black, R);

                                    if (printing || afficherNotes)
                                    {
                                        // The text is centred on the marker and rests on the
                                        // triangle's base; it is drawn only when printing or when
                                        // notes are to be shown.
                                        gr.DrawString(note.TexteComm, graphRosaceFont, brush, sj - gr.MeasureString(note.TexteComm, graphRosaceFont).Width / 2, pm - 10 - gr.MeasureString(note.TexteComm, graphRosaceFont).Height);
                                    }

                                    brush.Dispose();
                                }
                            }
                        }
                    }
                }
            }

            if (font != null) font.Dispose();
            if (discretPen2 != null) discretPen2.Dispose();
        }

        #endregion

        //méthode de récupération du crayon du graphique en fonction des réglages de la voie
        private Pen GetStyloVoie(int channelIndex)
        {
            // Builds a new pen from the series colour and LineWidth with round joins and caps; the
            // caller owns it and must dispose it.
            Pen stylo = new Pen(this.pChartSeries[channelIndex].CouleurVoie);
            stylo.Width =(float)this.pChartSeries[channelIndex].LineWidth;
            stylo.Alignment = PenAlignment.Center;
            stylo.LineJoin = LineJoin.Round;
            stylo.EndCap = LineCap.Round;
            stylo.StartCap = LineCap.Round;

            
            float[] dashValues;


            // LineStyle 0 is solid and 1 to 4 are custom dash patterns; GDI+ scales the pattern
            // lengths by the pen width, so {3, 2} on a 2 px pen gives 6 px dashes and 4 px gaps.
            // Any other value keeps the default solid style.
            switch (pChartSeries[channelIndex].LineStyle)
            {
                 case 0: stylo.DashStyle = DashStyle.Solid;
                    break;
                 case 1:  stylo.DashStyle = DashStyle.Custom;
                    dashValues = new Single[] { 3, 2 } ;
                    stylo.DashPattern = dashValues;
                    break;
                 case 2:  stylo.DashStyle = DashStyle.Custom;
                    dashValues = new Single[] { 1, 2 } ;
                    stylo.DashPattern = dashValues;
                    break;
                 case 3:  stylo.DashStyle = DashStyle.Custom;
                    dashValues = new Single[] { 3, 2, 1, 2};
                    stylo.DashPattern = dashValues;
                    break;
                case 4: stylo.DashStyle = DashStyle.Custom;
                    dashValues = new Single[] { 3, 2, 1, 2, 1, 2 };
                    stylo.DashPattern = dashValues;
                    break;

            }



            return stylo;
        }

        //méthode de tracé des notes générales
        public void TraceNotesGenerales(Graphics gr, bool afficherNotes,bool printing)
        {
            //util pour l'affichage des notes générales
            Font graphRosaceFont = new Font("Arial", 6, FontStyle.Regular);

            // Anti-aliasing is set for the triangles and text and reset to HighSpeed at the end,
            // so the caller always gets HighSpeed afterwards.
            gr.SmoothingMode = SmoothingMode.AntiAlias;
            //note situées en haut de l'écran
            if (TracerNotes && pAnnotations.Count > 0)
            {
                for (int i = 0; i <= pAnnotations.Count - 1; i++)
                {
                    NoteGraphique note = pAnnotations[i];

                    // General notes are those with a negative series number and non-empty text.
                    if(!string.IsNullOrEmpty(note.TexteComm) && note.NumSerieComm < 0 )
                    {
                        // Same date filter as the series notes: inside both the visible window and
                        // the chart period.
                        if(note.DateComm>= firstVisibleDate && note.DateComm >=debutPeriode && note.DateComm <= lastVisibleDate && note.DateComm <= finPeriode )
                        {
                            float sj = (float)(graphRegion.GetBounds(gr).X  + note.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);

                        
                            PointF[] R = new PointF[3];

                            // The triangle points down at the top edge of the plot area, tip 2 px
                            // above it, so the marker sits in the margin above the curves.
                            R[0] = new PointF(sj, graphRegion.GetBounds(gr).Top - 2);
                            R[1] = new PointF(sj - 5, graphRegion.GetBounds(gr).Top - 10);
                            R[2] = new PointF(sj + 5, graphRegion.GetBounds(gr).Top - 10);



                            // White fill with a black outline, independent of any series colour.
                            gr.FillPolygon(Brushes.White, R);


                            gr.DrawPolygon(Pens.Black, R);

                            if (printing || afficherNotes)
                            {
                                // The label is centred above the triangle and drawn only when
                                // printing or when notes are shown.
                                gr.DrawString(note.TexteComm, graphRosaceFont, Brushes.Black, sj - gr.MeasureString(note.TexteComm, graphRosaceFont).Width / 2, graphRegion.GetBounds(gr).Top - 10 - gr.MeasureString(note.TexteComm, graphRosaceFont).Height);
                            }
                        }
                    }
                }

            }
            gr.SmoothingMode = SmoothingMode.HighSpeed;

        }



        #endregion

    }
}
