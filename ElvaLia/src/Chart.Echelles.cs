/*
 * Draws a chart's vertical value scales and lays out the chart's screen regions. GestionEchelles
 * assigns each series to a scale by unit name, creating missing scales through CreerEchelle, and
 * rebuilds selectedEchelles from the scales that have visible series. PlaceAxes then builds
 * echRegions, one strip per entry of selectedEchelles, plus the time band, the plot area and the
 * top band. TraceEchelles calls CalculIntervalles to choose tick spacing and then draws every
 * selected scale in a 2D or 3D style. Because echRegions and selectedEchelles are indexed in
 * parallel, PlaceAxes must run after selectedEchelles changes and before TraceEchelles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.Drawing.Drawing2D;

namespace ElvaLia
{
    public partial class Chart
    {
        #region Gestion des échelles
        /// <summary>
        /// Handles each selected scale in turn. It fills the background, draws the tilted title,
        /// fixes the number format, shrinks the label font, finds the visible tick indices and
        /// draws ticks, labels, subdivisions and grid lines, then stores the values at the strip's
        /// top and bottom edges. The background fill is skipped only when printing is true and
        /// paintBackground is false. The text rendering hint set here stays on gr after the method
        /// returns.
        /// </summary>
        public void TraceEchelles(Graphics gr, bool printing, bool paintBackground)
        {
            float axeY = 0;
            double valY = 0;
            string valYStr = "";

            Font fntEch = new Font("Arial", Convert.ToSingle(8), FontStyle.Regular);
            Font fntEchUnit = new Font("Arial", Convert.ToSingle(8), FontStyle.Bold);
            string formatStr = "##0.00##";
            // Decides, for each tick, whether its label and tick marks are drawn. It is reset to
            // true at every tick.
            bool drawEchelleToZero = true;

            // Length in pixels of each tick mark, used both horizontally in 2D and diagonally in
            // 3D.
            int longueurTiret = 4;

            Pen echPen;
            // Grid lines are dashed, with 3 units drawn and 2 skipped. The colour is overridden
            // per scale when UseAxisGridColor is set.
            Pen gridPen = new Pen(GridLinesColor);
            gridPen.DashStyle = DashStyle.Custom;
            gridPen.DashPattern = new float[] { 3, 2 };

            // Must run first because it sets Intervalle, nbdiv and decalage for every selected
            // scale, and all the geometry below depends on them.
            CalculIntervalles(gr);

            // numEch indexes both selectedEchelles and echRegions. PlaceAxes sized echRegions to
            // selectedEchelles.Count.
            for (int numEch = 0; numEch <= selectedEchelles.Count - 1; numEch++)
            {
                echPen = new Pen(pChartYAxis[selectedEchelles[numEch]].CouleurAxe, 1);
                echPen.Alignment = PenAlignment.Center;
                SolidBrush EchBrush = new SolidBrush(pChartYAxis[selectedEchelles[numEch]].CouleurAxe);

                if (UseAxisGridColor)
                {
                    gridPen.Color = pChartYAxis[selectedEchelles[numEch]].CouleurAxe;
                }

                // Paints the strip with the shared background brush so that ticks from the
                // previous paint are covered before redrawing.
                if (printing == false || (printing == true && paintBackground == true))
                {
                    gr.FillRegion(bgGradientBrush, echRegions[numEch]);
                }

                string affichTitreEch = pChartYAxis[selectedEchelles[numEch]].Nom;
                // The anchor X is Right - (Width - textWidth)/2, which equals Left + (Width +
                // textWidth)/2. The anchor Y sits above the strip by 0.8 of the text width plus
                // 10, leaving room for the 45° text. For example, a strip at Left 0 and Width 55
                // with a 40-wide title gives X = 47 and Y = Top - 42.
                GraphicModule.TraceTexteInclinePos(gr, affichTitreEch
                    , 45
                    , EchBrush
                    , fntEchUnit
                    , new Point(
                        (int)(echRegions[numEch].GetBounds(gr).Right - (echRegions[numEch].GetBounds(gr).Width - gr.MeasureString(affichTitreEch, fntEchUnit).Width) / 2),
                        (int)(echRegions[numEch].GetBounds(gr).Top - gr.MeasureString(affichTitreEch, fntEchUnit).Width * 0.8 - 10)),
                        -5, -5);

                // On/off scales are forced to a manual interval of 1, with no subdivisions and
                // integer labels. CalculIntervalles already ran for this pass, so this Intervalle
                // of 1 governs nbdiv and decalage from the next call onward.
                if (pChartYAxis[selectedEchelles[numEch]].EchelleOnOff == true)
                {
                    pChartYAxis[selectedEchelles[numEch]].IntervalleAuto = false;
                    pChartYAxis[selectedEchelles[numEch]].Intervalle = 1;
                    pChartYAxis[selectedEchelles[numEch]].Subdivisions = 0;
                    formatStr = "##0";
                }
                else
                { 
                    formatStr = "##0.00##";
                }
                
                // Nouveau chk de la taille ...
                fntEch = new Font("Arial", Convert.ToSingle(7.5), FontStyle.Regular);
                // Starts every scale again at 7.5 pt, then lowers the size by 0.5 pt until both
                // Max and Min, formatted as "0.00", measure under 45 wide. The single | evaluates
                // both measurements on every test.
                while (gr.MeasureString(pChartYAxis[selectedEchelles[numEch]].Max.ToString("0.00"), fntEch).Width >= 45 |
                       gr.MeasureString(pChartYAxis[selectedEchelles[numEch]].Min.ToString("0.00"), fntEch).Width >= 45)
                {
                    fntEch = new Font("Arial", Convert.ToSingle(fntEch.Size - 0.5), FontStyle.Regular);
                }

                // Calcul du 1er intervalle dessinable
                int y1 =
                    (int)Math.Floor((pChartYAxis[selectedEchelles[numEch]].originY + pChartYAxis[selectedEchelles[numEch]].decalageY + pChartYAxis[selectedEchelles[numEch]].decalage
                    * (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv) / pChartYAxis[selectedEchelles[numEch]].Intervalle)
                    / (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv));

                // pas = Height*zoomY/nbdiv is the number of pixels per division. The line above
                // computes y1 = floor((originY + decalageY + decalage*pas/Intervalle)/pas), the
                // first division index at or below the top after panning. Height/pas equals
                // nbdiv/zoomY, so y2 lies one division past the bottom. For example, Height 300,
                // zoomY 1, nbdiv 10 and zero offsets give pas 30, y1 0 and y2 11.
                int y2 =
                    (int)Math.Ceiling(y1 + pChartYAxis[selectedEchelles[numEch]].nbdiv/pChartYAxis[selectedEchelles[numEch]].zoomY + 1);
               
                // Pixel distance between two main ticks. Subdivision marks fall at fractions of it
                // below each tick.
                float pasSubdivision = (float)(echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv);


                // FromArgb(alpha, color) replaces the alpha rather than multiplying it. Applying
                // it on every scale therefore keeps the grid at alpha 100 and does not fade it
                // cumulatively.
                gridPen.Color = Color.FromArgb(100, gridPen.Color);

                if (Graph3D == true)
                {
                    #region Dessin en 3D

                    // 55*√2/2 ≈ 38.9 px is the 45° projection of the 55-pixel strip width used by
                    // PlaceAxes. It offsets the back edge of the 3D scale.
                    float deltaX = (float)(55 * (Math.Sqrt(2) / 2));
                    float deltaY = (float)(55 * (Math.Sqrt(2) / 2));

                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;

                    // The corners go around the shape: the front edge top and bottom, then the
                    // back edge bottom and top, shifted left by deltaX and down by deltaY. This
                    // order keeps FillPolygon from drawing a crossed quadrilateral.
                    Point[] graphParallelogram = new Point[4];
                    graphParallelogram[0] = new Point((int)(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1), (int)echRegions[numEch].GetBounds(gr).Y);
                    graphParallelogram[1] = new Point((int)(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1), (int)(echRegions[numEch].GetBounds(gr).Y + echRegions[numEch].GetBounds(gr).Height));
                    graphParallelogram[2] = new Point((int)(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX), (int)(echRegions[numEch].GetBounds(gr).Y + echRegions[numEch].GetBounds(gr).Height + deltaY));
                    graphParallelogram[3] = new Point((int)(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX), (int)(echRegions[numEch].GetBounds(gr).Y + deltaY));

                    // Only the two vertical edges are stroked. The slanted top and bottom show
                    // only through the translucent fill.
                    gr.DrawLine(echPen, graphParallelogram[0], graphParallelogram[1]);
                    gr.DrawLine(echPen, graphParallelogram[2], graphParallelogram[3]);

                    // Alpha 30 tints the 3D face lightly in the axis colour. The brush is disposed
                    // right after the fill.
                    SolidBrush outerParallelogramBrush = new SolidBrush(Color.FromArgb(30, pChartYAxis[selectedEchelles[numEch]].CouleurAxe));

                    gr.FillPolygon(outerParallelogramBrush, graphParallelogram);

                    outerParallelogramBrush.Dispose();

                    // Starts one division above y1 so that subdivisions of a tick lying above the
                    // strip can still reach into it.
                    for (double y = y1 - 1; y <= y2; y++)
                    {
                        // Pixel position of tick y: Top + y*pas, minus the pan offsets originY and
                        // decalageY, minus the decalage shift converted to pixels. It is the
                        // inverse of the y1 formula.
                        axeY = (float)(echRegions[numEch].GetBounds(gr).Top + y
                            * (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv)
                            - pChartYAxis[selectedEchelles[numEch]].originY - pChartYAxis[selectedEchelles[numEch]].decalageY
                            - pChartYAxis[selectedEchelles[numEch]].decalage
                            * (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv)
                            / pChartYAxis[selectedEchelles[numEch]].Intervalle);

                        // A tolerance of ±1 px keeps ticks that fall exactly on an edge despite
                        // float rounding.
                        if (axeY >= echRegions[numEch].GetBounds(gr).Top - 1 & axeY <= echRegions[numEch].GetBounds(gr).Bottom + 1)
                        {
                            // Values fall by one Intervalle per division, going down from Max +
                            // decalage. For example, Max 100, Intervalle 10 and decalage 0 give
                            // 100 at y = 0 and 70 at y = 3.
                            valY = (pChartYAxis[selectedEchelles[numEch]].Max + pChartYAxis[selectedEchelles[numEch]].decalage - y * pChartYAxis[selectedEchelles[numEch]].Intervalle);
                            valYStr = valY.ToString(formatStr);
                            drawEchelleToZero = true;

                            // Vérification que l'échelle n'a jamais à afficher 0 ou 1 si "Hide 0 and 1" 
                            if (pChartYAxis[selectedEchelles[numEch]].EchelleOnOff == true)
                            {
                                // For on/off scales, only labels that format exactly as "0" or "1"
                                // are drawn, together with their tick marks. Every other tick is
                                // skipped.
                                if (valYStr != "0" & valYStr != "1")
                                {
                                    drawEchelleToZero = false;
                                }
                            }

                            // In 3D the label is drawn tilted 45° in a rectangle as wide as the
                            // strip and centred vertically on axeY. The two tick marks below slant
                            // along the projection, one on the front edge and one on the back
                            // edge.
                            if (drawEchelleToZero == true)
                            {
                                // On rajoute un rectangle de recouvrement pour les échelles en 3D
                                GraphicModule.TraceTexteInclineRect(gr, valYStr, 45, EchBrush, fntEch, new Rectangle((int)echRegions[numEch].GetBounds(gr).Left, (int)(axeY - gr.MeasureString(valYStr, fntEch).Height / 2), (int)echRegions[numEch].GetBounds(gr).Width, (int)gr.MeasureString(valYStr, fntEch).Height), -2, 2);

                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, axeY, Convert.ToSingle(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - longueurTiret), Convert.ToSingle(axeY + longueurTiret));
                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX, Convert.ToSingle(axeY + deltaY), Convert.ToSingle(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX + longueurTiret), Convert.ToSingle(axeY + deltaY - longueurTiret));
                            }
                        }

                        // On trace les subdivisions !
                        Pen subdivPen = new Pen(echPen.Color, 1);
                        // sub runs from 0 to Subdivisions - 1, and sub = 0 coincides with the main
                        // tick. With Subdivisions 0, as forced for on/off scales, nothing is drawn
                        // and nothing is divided. Grid lines are drawn only inside this loop, so a
                        // scale with Subdivisions 0 gets no grid lines.
                        for (int sub = 0; sub <= pChartYAxis[selectedEchelles[numEch]].Subdivisions - 1; sub++)
                        {
                            // Uses a strict < Bottom, unlike the ±1 tolerance for labels, so a
                            // mark exactly on the bottom edge is not drawn.
                            if (axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions >= echRegions[numEch].GetBounds(gr).Top & axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions < echRegions[numEch].GetBounds(gr).Bottom)
                            {
                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions, Convert.ToSingle(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - longueurTiret), Convert.ToSingle(axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions + longueurTiret));
                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX, Convert.ToSingle(axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions + deltaY), Convert.ToSingle(echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - deltaX + longueurTiret), Convert.ToSingle(axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions + deltaY - longueurTiret));

                                if (pChartYAxis[selectedEchelles[numEch]].GridLines == true)
                                {
                                    // The smoothing mode is switched to Default only for this line
                                    // and then restored, so the caller's mode still applies to
                                    // everything else. The grid line spans the whole plot area,
                                    // not the scale strip.
                                    SmoothingMode sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.Default;
                                    gr.DrawLine(gridPen, graphRegion.GetBounds(gr).Left, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions, graphRegion.GetBounds(gr).Right, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions);
                                    gr.SmoothingMode = sm;
                                }
                            }
                        }
                        subdivPen.Dispose();
                    }
                    #endregion
                }
                else
                {
                    #region Dessin en 2D

                    // The 2D labels are horizontal, so they use grid-fitted ClearType instead of
                    // the antialiasing set in the 3D branch.
                    gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    // Draws the strip's inner edge at X + ECHELLE_WIDTH - 1 and its outer edge at
                    // X + 1. Ticks grow inward from both edges.
                    gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, echRegions[numEch].GetBounds(gr).Y, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, echRegions[numEch].GetBounds(gr).Y + echRegions[numEch].GetBounds(gr).Height);
                    gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + 1, echRegions[numEch].GetBounds(gr).Y, echRegions[numEch].GetBounds(gr).X + 1, echRegions[numEch].GetBounds(gr).Y + echRegions[numEch].GetBounds(gr).Height);

                    for (double y = y1 - 1; y <= y2; y++)
                    {
                        axeY = (float)(echRegions[numEch].GetBounds(gr).Top + y
                            * (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv)
                            - pChartYAxis[selectedEchelles[numEch]].originY - pChartYAxis[selectedEchelles[numEch]].decalageY
                            - pChartYAxis[selectedEchelles[numEch]].decalage
                            * (echRegions[numEch].GetBounds(gr).Height * pChartYAxis[selectedEchelles[numEch]].zoomY / pChartYAxis[selectedEchelles[numEch]].nbdiv)
                            / pChartYAxis[selectedEchelles[numEch]].Intervalle);

                        if (axeY >= echRegions[numEch].GetBounds(gr).Top - 1 & axeY <= echRegions[numEch].GetBounds(gr).Bottom + 1)
                        {
                            // Same value rule as in 3D. Here the result passes through float
                            // before formatting, so the label carries single precision.
                            valY = (float)(pChartYAxis[selectedEchelles[numEch]].Max + pChartYAxis[selectedEchelles[numEch]].decalage - y * pChartYAxis[selectedEchelles[numEch]].Intervalle);

                            valYStr = valY.ToString(formatStr);

                            drawEchelleToZero = true;

                            // Vérification que l'échelle n'a jamais à afficher 0 ou 1 si "Hide 0 and 1" 
                            if (pChartYAxis[selectedEchelles[numEch]].EchelleOnOff == true)
                            {
                                if (valYStr != "0" & valYStr != "1")
                                {
                                    drawEchelleToZero = false;
                                }
                            }

                            if (drawEchelleToZero == true)
                            {
                                // Centres the label horizontally in the strip. It is centred
                                // vertically on axeY using the height of "A", so every label gets
                                // the same vertical offset whatever its text.
                                gr.DrawString(
                                    valYStr, fntEch, EchBrush,
                                    echRegions[numEch].GetBounds(gr).Left + (echRegions[numEch].GetBounds(gr).Width - gr.MeasureString(valYStr, fntEch).Width) / 2,
                                    axeY - gr.MeasureString("A", fntEch).Height / 2);

                                // Main tick marks are longueurTiret long and point inward from
                                // both edges.
                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, axeY, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - longueurTiret, axeY);
                                gr.DrawLine(echPen, echRegions[numEch].GetBounds(gr).X + 1, axeY, echRegions[numEch].GetBounds(gr).X + longueurTiret, axeY);
                            }
                        }

                        Pen subdivPen = new Pen(echPen.Color, 1);

                        for (int sub = 0; sub <= pChartYAxis[selectedEchelles[numEch]].Subdivisions - 1; sub++)
                        {
                            if (axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions >= echRegions[numEch].GetBounds(gr).Top & axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions < echRegions[numEch].GetBounds(gr).Bottom)
                            {
                                // Subdivision marks use the same inward marks as the main ticks,
                                // drawn with the 1-pixel subdivPen.
                                gr.DrawLine(subdivPen, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions, echRegions[numEch].GetBounds(gr).X + GraphicModule.ECHELLE_WIDTH - 1 - longueurTiret, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions);
                                gr.DrawLine(subdivPen, echRegions[numEch].GetBounds(gr).X + 1, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions, echRegions[numEch].GetBounds(gr).X + 1 + longueurTiret, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions);

                                if (pChartYAxis[selectedEchelles[numEch]].GridLines == true)
                                {
                                    SmoothingMode sm = gr.SmoothingMode;
                                    gr.SmoothingMode = SmoothingMode.Default;
                                    gr.DrawLine(gridPen, graphRegion.GetBounds(gr).Left, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions, graphRegion.GetBounds(gr).Right, axeY + sub * pasSubdivision / pChartYAxis[selectedEchelles[numEch]].Subdivisions);
                                    gr.SmoothingMode = sm;
                                }
                            }
                        }
                        subdivPen.Dispose();

                    }
                    #endregion
                }

                // Maj valeurs Haut/bas sur les axes (utile lorsque la fenêtre de dessin change de proportions)
                pChartYAxis[selectedEchelles[numEch]].ValHauteAxe = pChartYAxis[selectedEchelles[numEch]].Max - (pChartYAxis[selectedEchelles[numEch]].originY + pChartYAxis[selectedEchelles[numEch]].decalageY) / pChartYAxis[selectedEchelles[numEch]].pasH;
                // Together with ValHauteAxe above, records the value shown at the strip's top and
                // bottom, with pasH in pixels per unit. For example, Max 100, offsets of 60 px and
                // pasH 3 give a top of 80; a height of 300 then gives a bottom of 80 - 100 = -20.
                pChartYAxis[selectedEchelles[numEch]].ValBasseAxe = pChartYAxis[selectedEchelles[numEch]].Max - (pChartYAxis[selectedEchelles[numEch]].originY + pChartYAxis[selectedEchelles[numEch]].decalageY) / pChartYAxis[selectedEchelles[numEch]].pasH - echRegions[numEch].GetBounds(gr).Height / pChartYAxis[selectedEchelles[numEch]].pasH;
            }

            // Only the last fntEch and gridPen are disposed here. The fonts replaced inside the
            // loop, echPen and EchBrush are not disposed.
            fntEch.Dispose();
            gridPen.Dispose();
        }

        /// <summary>
        /// For each selected scale, sets Intervalle, nbdiv (the number of intervals between Min and
        /// Max) and decalage, which TraceEchelles uses to place and label ticks. It reads
        /// echRegions, so PlaceAxes must have run for the current selectedEchelles.
        /// </summary>
        private void CalculIntervalles(Graphics gr)
        {
            Graphics gra = gr;
            double distance = 0;
            float interval = 0.001F;
            long decale = 0;

            for (int ech = 0; ech <= selectedEchelles.Count - 1; ech++)
            {
                distance = pChartYAxis[selectedEchelles[ech]].Max - pChartYAxis[selectedEchelles[ech]].Min;

                if (pChartYAxis[selectedEchelles[ech]].IntervalleAuto)
                {
                    // Candidate tick steps in ascending order. The first one that gives at least
                    // 20 px per interval is kept.
                    float[] vals = 
                    {
                        0.001F , 0.005f, 0.01f, 0.05f, 0.1F, 0.125F, 0.25F, 0.5F, 1F, 2F, 5F , 10F, 50F , 100F , 500F , 1000F , 5000F , 10000F , 25000F , 50000F, 100000F 
                    };

                    double valeur = 0;
                    int idx = 0;
                    // valeur is the number of pixels per interval. For example, Height 300, zoomY
                    // 1 and a range of 100 give 15 px for step 5, so the loop goes on to step 10,
                    // which gives 30 px and is kept with nbdiv 10. If no step reaches 20 px, the
                    // last one tested, 100000, stays.
                    do
                    {
                        interval = vals[idx];
                        valeur = echRegions[ech].GetBounds(gr).Height * pChartYAxis[selectedEchelles[ech]].zoomY / (distance / interval);
                        idx = idx + 1;
                    } 
                    while (valeur < 20 && idx < vals.Length); 

                    pChartYAxis[selectedEchelles[ech]].Intervalle = interval;
                    pChartYAxis[selectedEchelles[ech]].nbdiv = distance / interval;
                }
                else
                {
                    // A manual interval keeps the stored Intervalle, and only nbdiv is recomputed
                    // from the current range.
                    interval = pChartYAxis[selectedEchelles[ech]].Intervalle;
                    pChartYAxis[selectedEchelles[ech]].nbdiv = distance / interval;
                }

                decale = 0;
                // When Max is not a multiple of Intervalle, decale = (long)(Intervalle*1000 -
                // Max). For example, Intervalle 10 and Max 95 give 9905. In TraceEchelles, y = 991
                // then lands half a division below the top with the value 95 + 9905 - 9910 = 90,
                // so labels fall on multiples of 10.
                if (pChartYAxis[selectedEchelles[ech]].Max % pChartYAxis[selectedEchelles[ech]].Intervalle != 0)
                {
                    decale = (long)(pChartYAxis[selectedEchelles[ech]].Intervalle * 1000 - pChartYAxis[selectedEchelles[ech]].Max);
                }
                pChartYAxis[selectedEchelles[ech]].decalage = decale;
            }
        }
        #endregion

        #region Utilisation zoom auto
        /// <summary>
        /// Resets pan and zoom to identity on every Y axis and on the X axis, repaints
        /// synchronously and then recomputes the display statistics. With no Y axes, the X axis is
        /// left unchanged but the repaint and recalculation still happen.
        /// </summary>
        public void UtiliserZoomAuto()
        {
            if (pChartYAxis.Count > 0)
            {
                for (int ech = 0; ech <= pChartYAxis.Count - 1; ech++)
                {
                    pChartYAxis[ech].decalageY = 0;
                    pChartYAxis[ech].originY = 0;
                    pChartYAxis[ech].zoomY = 1;
                }
                pChartXAxis.decalageX = 0;
                pChartXAxis.originX = 0;
                pChartXAxis.zoomX = 1;
            }
            pictureBox_Chart.Refresh();
            CalculStatsAffichage();
        }
        #endregion

        #region Placement axes/panels

        /// <summary>
        /// Builds every region from the picture size graphPictW × graphPictH, offset by decalX and
        /// decalY. It keeps a 50-pixel top band and a bottom time band 70 + deltaH tall. Each scale
        /// strip is 55 wide and fills the height between these two bands.
        /// </summary>
        public void PlaceAxes(Graphics gr, float decalX, float decalY)
        {
            // oldGraphW equals -1 only before the first layout. Afterwards, the size of the
            // previous graphRegion is stored here before it is rebuilt.
            if (oldGraphW != -1)
            {
                oldGraphW = graphRegion.GetBounds(gr).Width;
                oldGraphH = graphRegion.GetBounds(gr).Height;
            }

            int deltaH = 0;
            if (Graph3D == true)
            {
                // (int)(20*√2/2) = 14 extra pixels for the bottom band in 3D.
                deltaH = (int)(20 * Math.Sqrt(2) / 2);
            }

            if (selectedEchelles != null)
            {
                echRegions = new Region[selectedEchelles.Count];

                if (Graph3D == true)
                {
                    // In 3D all strips are laid out left to right, side by side from decalX.
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        echRegions[i] = new Region(new RectangleF(
                            (float)(decalX + i * 55), 
                            (float)(decalY + 50), 55,
                            (float)(graphPictH - 50 - (70 + deltaH))));
                    }
                }
                else
                {
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        // In 2D the strips alternate sides, with integer division stacking them
                        // inward. For example, three scales put index 0 at decalX, index 1 at
                        // decalX + W - 55 and index 2 at decalX + 55.
                        if (i % 2 == 0)
                        {
                            echRegions[i] = new Region(new RectangleF(
                                (float)(decalX + i / 2 * 55), 
                                (float)(decalY + 50), 55,
                                (float)(graphPictH - 50 - (70 + deltaH))));
                        }
                        else
                        {
                            echRegions[i] = new Region(new RectangleF(
                                (float)(decalX + graphPictW - (i + 1) / 2 * 55), 
                                (float)(decalY + 50), 55,
                                (float)(graphPictH - 50 - (70 + deltaH))));
                        }
                    }
                }
            }
            else
            {
                echRegions = null;
            }

            // The time band starts after the left-hand strips. In 2D, (n-1)/2 truncates toward
            // zero, so 0 or 1 scale gives X = decalX and full width, 2 scales give X = decalX and
            // width W, and 3 scales give X = decalX + 55 and width W - 55.
            if (echRegions.GetLength(0) <= 1)
            {
                if (Graph3D == true)
                {
                    timeLocRegion = new Region(new RectangleF(
                        (float)(decalX + (echRegions.Length - 1) * 55 + 20 * Math.Sqrt(2) / 2),
                        (float)(decalY + graphPictH - (70 + deltaH)),
                        (float)(graphPictW - (echRegions.Length - 1) * 55 - 20 * Math.Sqrt(2) / 2), (float)(70 + deltaH)));
                }
                else
                {
                    timeLocRegion = new Region(new RectangleF(
                        (float)(decalX + (echRegions.Length - 1) / 2 * 55),
                        (float)(decalY + graphPictH - (70 + deltaH)),
                        (float)graphPictW, (float)(70 + deltaH)));
                }
            }
            else
            {
                if (Graph3D == true)
                {
                    timeLocRegion = new Region(new RectangleF(
                        (float)(decalX + (echRegions.Length - 1) * 55 + 20 * Math.Sqrt(2) / 2), 
                        (float)(decalY + graphPictH - (70 + deltaH)),
                        (float)(graphPictW - (echRegions.Length - 1) * 55 - 20 * Math.Sqrt(2) / 2), (float)(70 + deltaH)));
                }
                else
                {
                    timeLocRegion = new Region(new RectangleF(
                        (float)(decalX + (echRegions.Length - 1) / 2 * 55), 
                        (float)(decalY + graphPictH - (70 + deltaH)),
                        (float)(graphPictW - (echRegions.Length - 2) * 55), (float)(70 + deltaH)));
                }
            }

            // The plot area is inset 55 px from each side of the time band. With 3 scales in 2D it
            // runs from 110 to W - 55, between the strips.
            graphRegion = new Region(new RectangleF(
                (float)(timeLocRegion.GetBounds(gr).X + 55),
                (float)(decalY + 50),
                (float)(timeLocRegion.GetBounds(gr).Width - 110),
                (float)(graphPictH - 50 - (70 + deltaH))));

            // The top band shares the plot area's horizontal span and is 50 px tall.
            topRegion = new Region(new RectangleF(
                (float)(timeLocRegion.GetBounds(gr).X + 55),
                (float)(decalY + 0),
                (float)(timeLocRegion.GetBounds(gr).Width - 110),
                50));

            // ********** Si le panel est trop petit, on crée des régions "fantômes", pour ne plus afficher l'axe des temps et donner un fond blanc au grapheur ***********
            if (graphRegion.GetBounds(gr).Width <= 0)
            {
               
                // Moves even strips just left of the picture and odd strips just right of it, and
                // gives the time band zero height. The plot and top bands then take the full
                // picture width.
                for (int i = 0; i <= echRegions.Length - 1; i++)
                {
                    if (i % 2 == 0)
                    {
                        echRegions[i] = new Region(new RectangleF(
                                (float)(decalX - 55), 
                                (float)(decalY + 55), 55,
                                (float)(graphPictH - 50 - (70 + deltaH))));
                    }
                    else
                    {
                        echRegions[i] = new Region(new RectangleF(
                                (float)(decalX + graphPictW), 
                                (float)(decalY + 50), 55,
                                (float)(graphPictH - 50 - (70 + deltaH))));
                    }
                }
                timeLocRegion = new Region(new RectangleF(
                        (float)(decalX - 55), 
                        (float)(decalY + graphPictH - (70 + deltaH)),
                        (float)(graphPictW + 55), 0));

                graphRegion = new Region(new RectangleF(
                    (float)(decalX + 0), 
                    (float)(decalY + 50),
                    (float)graphPictW, (float)(graphPictH - 50 - (70 + deltaH))));

                topRegion = new Region(new RectangleF(
                    (float)(decalX), 
                    (float)(decalY + 0),
                    (float)graphPictW, 50));
            }
            


            // La première fois qu'on place les axes (quand les graphiques ne sont pas initialisés), 
            // on en profite pour effectuer les calculs de zooms qui dépendent de la fenêtre de dessin

            if (oldGraphW == -1)
            {
                // First layout only: stores the plot size, then derives each axis's zoom and pan
                // so that its stored ValHauteAxe..ValBasseAxe window fills the height. For
                // example, Max 100, Min 0 and a window of 80..30 give zoomY 2. With Height 300,
                // originY is then (100 - 80)*300*2/100 = 120 px.
                oldGraphW = graphRegion.GetBounds(gr).Width;
                oldGraphH = graphRegion.GetBounds(gr).Height;

                for (int ech = 0; ech <= pChartYAxis.Count - 1; ech++)
                {
                    pChartYAxis[ech].zoomY = (float)((pChartYAxis[ech].Max - pChartYAxis[ech].Min) / (pChartYAxis[ech].ValHauteAxe - pChartYAxis[ech].ValBasseAxe));
                    pChartYAxis[ech].originY = (pChartYAxis[ech].Max - pChartYAxis[ech].ValHauteAxe) * (graphRegion.GetBounds(gr).Height * pChartYAxis[ech].zoomY / (pChartYAxis[ech].Max - pChartYAxis[ech].Min));
                }

                // zoomX is the whole period divided by the visible seconds, and originX is the
                // plot width times zoomX times the fraction of the period before decalageDeb. For
                // example, a 3600 s period, 900 s visible, a start 1800 s in and width 500 give
                // zoomX 4 and originX 1000.
                pChartXAxis.zoomX = (float)(periodeSec / (pChartXAxis.decalageFin.Subtract(pChartXAxis.decalageDeb).TotalSeconds));
                pChartXAxis.originX = (timeLocRegion.GetBounds(gr).Width - 110) * pChartXAxis.zoomX * (pChartXAxis.decalageDeb.Subtract(debutPeriode).TotalSeconds / periodeSec);
 
            }
        }
        #endregion

        #region Getters/Setters

        /// <summary>
        /// Linear scan that returns the first series whose IdVoie matches, or null when none does.
        /// </summary>
        public Serie GetChannelById(long idSerie)
        {
            Serie result = null;

            for(int i = 0; i <= this.pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == idSerie)
                {
                    result = pChartSeries[i];
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the index of the first series whose IdVoie matches, or -1 when none does.
        /// </summary>
        public int GetChannelIndex(long idSerie)
        {
            int result = -1;

            for (int i = 0; i <= this.pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == idSerie)
                {
                    result = i;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true when chNumber appears in selectedSeries, and false when the list is null or
        /// does not contain it.
        /// </summary>
        private Boolean ChannelIsSelected(int chNumber)
        {
            Boolean result = false;
            if (this.selectedSeries != null)
            {
                for(int i = 0; i <= this.selectedSeries.Count - 1; i++)
                {
                    if (selectedSeries[i] == chNumber)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Without a break, this keeps the last matching index, not the first one that
        /// GetChannelIndex returns. It sets -1 when nothing matches, then repaints synchronously.
        /// </summary>
        public void SurlignerVoie(int voieId)
        {
            voieSurlignee = -1;

            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].IdVoie == voieId)
                {
                    voieSurlignee = i;
                }
            }

            pictureBox_Chart.Refresh();

        }


        #region Gestion des échelles/voies actives
        /// <summary>
        /// Matches every series to a scale, counts visible series per scale, and refreshes the
        /// min/max of changed scales, or of all scales when majMinMax is true. It resets the view
        /// parameters of changed scales, or of updated scales when forcerInitialisation is true,
        /// and rebuilds selectedEchelles. When no series is selected, it only clears the selection
        /// and zeroes the counts.
        /// </summary>
        public void GestionEchelles(Boolean majMinMax, Boolean forcerInitialisation)
        {
            if (this.selectedSeries.Count > 0)
            {
                // Mémorisation du nombre de voies par échelle
                int[] ancNbVoiesEch = new int[pChartYAxis.Count];
                               
                // Takes a snapshot of the previous visible counts and zeroes them. A scale counts
                // as changed below when its new count differs from this snapshot.
                if (pChartYAxis.Count > 0)
                {
                    for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                    {
                        ancNbVoiesEch[i] = pChartYAxis[i].nbvoies;
                        pChartYAxis[i].nbvoies = 0;
                    }
                }

                for (int i = 0; i <= pChartSeries.Count - 1; i++)
                {
                    bool echelleTrouvee = false;

                    for (int j = 0; j <= pChartYAxis.Count - 1; j++)
                    {
                        // Shared scales match on the unit text alone. Dedicated scales match on
                        // the unit text plus " #" and the 1-based series index, the same suffix
                        // CreerEchelle adds. Ech is set even for hidden series, but only visible
                        // ones are counted.
                        if (pChartSeries[i].EchelleUnique == false)
                        {
                            // Si l'échelle correspond à une unité et que cette unité est sélectionnée, on l'utilise pour la voie numéro i
                            // Note : on vérifie toutes les voies ayant cette même unité pour calculer les min/max d'échelle
                            // On vérifie aussi que la série est visible
                            if (pChartYAxis[j].Nom == pChartSeries[i].TexteUnite)
                            {
                                echelleTrouvee = true;
                                pChartSeries[i].Ech = j;

                                if (pChartSeries[i].IsVisible)
                                {
                                    pChartYAxis[j].nbvoies++;
                                }
                                break;
                            }
                        }
                        else
                        {
                            // Cas d'une échelle qui ne convient qu'à une voie
                            // Note : si la série n'est pas visible, il ne peut pas y avoir d'échelle allouée.

                            if (pChartYAxis[j].Nom == pChartSeries[i].TexteUnite + " #" + (i + 1))
                            {
                                echelleTrouvee = true;
                                pChartSeries[i].Ech = j;

                                if (pChartSeries[i].IsVisible)
                                {
                                    pChartYAxis[j].nbvoies++;
                                }
                                break;
                            }
                        }
                    }

                    // CreerEchelle appends the scale with nbvoies already set to 1, even for a
                    // hidden series, so Ech points to the new last index. Later series with the
                    // same unit text then find it by name.
                    if (echelleTrouvee == false)
                    {
                        // Si on ne trouve pas d'échelle correcte, on la crée
                        this.CreerEchelle(i);
                        pChartSeries[i].Ech = pChartYAxis.Count - 1;
                    }
                }

                // Au cas où le nombre de voies par échelle a changé, on réaffiche l'échelle et on recalcule les maxima de cette échelle
                bool[] changedEchelle = new bool[pChartYAxis.Count];

                // Scales created during this call lie beyond the snapshot and always count as
                // changed.
                if (pChartYAxis.Count > 0)
                {
                    for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                    {
                        changedEchelle[i] = true;
                        if (i <= ancNbVoiesEch.Length - 1)
                        {
                            if (pChartYAxis[i].nbvoies == ancNbVoiesEch[i])
                            {
                                changedEchelle[i] = false;
                            }
                        }
                    }
                }

                // Boucle pour afficher les rangées si modification de la disponibilité des voies
                for (int i = 0; i <= pChartYAxis.Count - 1; i++)
                {
                    // The single | evaluates both sides. MajMinMaxEchelle runs before the reset so
                    // that ValHauteAxe and ValBasseAxe take the refreshed Max and Min.
                    if (changedEchelle[i] == true | majMinMax == true)
                    {
                        // Recalcul des Min/Max de l'échelle
                        this.MajMinMaxEchelle(i);

                        if (changedEchelle[i] == true | forcerInitialisation == true)
                        {
                            /* RAZ "fine" de l'échelle */
                            // Note : comme on passe à False l'auto-échelle, on asservit les autres paramètres
                            YAxis e = pChartYAxis[i];
                            // After the reset the whole Min..Max range is shown with automatic
                            // intervals and one subdivision. A later first-time PlaceAxes then
                            // yields zoomY 1 and originY 0.
                            e.zoomY = 1;
                            e.originY = 0;
                            e.decalageY = 0;
                            e.decalage = 0;
                            e.ancienY = 0;
                            e.GridLines = false;
                            e.IntervalleAuto =true;
                            e.Subdivisions = 1;
                            e.ValHauteAxe = e.Max;
                            e.ValBasseAxe = e.Min;
                        }

                        // selectedEchelles is rebuilt, in index order, only from scales with at
                        // least one visible series. If no scale is updated in this loop, the
                        // previous selection is kept.
                        this.selectedEchelles.Clear();
                        for (int j = 0; j <= this.pChartYAxis.Count - 1; j++)
                        {
                            if (this.pChartYAxis[j].nbvoies > 0)
                            { 
                                this.selectedEchelles.Add(j);
                            }
                        }
                    }
                }

            }
            else
            {
                // Réinitialisation des échelles
                this.selectedEchelles.Clear();

                for (int j = 0; j <= this.pChartYAxis.Count - 1; j++)
                {
                    this.pChartYAxis[j].nbvoies = 0;
                }
            }
        }

        /// <summary>
        /// Builds a scale from one series' colour, unit, unit text and value range. A dedicated
        /// scale gets the name suffix " #" plus the series index + 1, so series index 2 becomes
        /// TexteUnite + " #3".
        /// </summary>
        private void CreerEchelle(int numVoieReference)
        {
            YAxis e = new YAxis();

            e.CouleurAxe = pChartSeries[numVoieReference].CouleurVoie;
            e.Unite = pChartSeries[numVoieReference].Unite;
            e.UniteLibre = pChartSeries[numVoieReference].TexteUnite;
            e.Nom = pChartSeries[numVoieReference].TexteUnite;

            // Si anynote, une nouvelle échelle par note
            e.EchelleDediee = pChartSeries[numVoieReference].EchelleUnique;

            if (e.EchelleDediee == true)
            {
                e.Nom = e.Nom + " #" + (numVoieReference + 1).ToString();
            }

            e.nbvoies = 1;

            e.Max = pChartSeries[numVoieReference].pValMax;
            e.Min = pChartSeries[numVoieReference].pValMin;

            pChartYAxis.Add(e);
        }

        /// <summary>
        /// Gives each scale the colour of the lowest-index series whose Ech points to it. Scales
        /// that no series points to keep their colour.
        /// </summary>
        public void ColorierEchelles()
        {
            for (int numEch = 0; numEch <= pChartYAxis.Count - 1; numEch++)
            {
                for (int numVoie = 0; numVoie <= pChartSeries.Count - 1; numVoie++)
                {
                    if (pChartSeries[numVoie].Ech == numEch)
                    {
                        pChartYAxis[numEch].CouleurAxe = pChartSeries[numVoie].CouleurVoie;
                        break;
                    }
                }
            }
        }
        #endregion

        #region Crop segment d'affichage

        /// <summary>
        /// Passes the current firstVisibleDate..lastVisibleDate window to FindMinMaxIndexes on
        /// every series, in list order.
        /// </summary>
        private void FindVisiblePoints()
        {
            for (int s = 0; s <= pChartSeries.Count - 1; s++)
            {
                pChartSeries[s].FindMinMaxIndexes(this.firstVisibleDate, this.lastVisibleDate);
            }
        }

        #endregion
        
        #endregion
    }
}
