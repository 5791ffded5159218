/*
 * Draws the horizontal axis band of the chart, either as a time axis (TraceTime) or as an axis of
 * measurement places (TraceAxeLieux). Both methods turn debutPeriode, periodeSec and the axis
 * scroll and zoom values (originX, decalageX, zoomX) into the visible window debutX..finX, write
 * it back to pChartXAxis.debut and pChartXAxis.fin, and then step an integer tick index c across
 * that window. Drawing happens inside timeLocRegion, with the axis inset 55 px on each side; grid
 * lines and shaded bands are clipped to graphRegion, and the caller's clip is restored before
 * ticks and labels are drawn. When printing with paintBackground false, every fill is skipped and
 * only lines and text are drawn. In 3D mode the axis becomes a parallelogram whose lower edge is
 * shifted 20 px down-left at 45 degrees.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ElvaLia
{
    public partial class Chart
    {
        /// <summary>
        /// Affiche l'axe x d'un graphique représentant le temps
        /// </summary>
        public void TraceTime(
            Graphics gr, 
            bool printing, 
            bool paintBackground,
            float printingLeftOffset,
            float printingTopOffset
            )
        {
            // g and gr are the same Graphics object. gr is used for the region bounds and g for
            // drawing.
            Graphics g = gr;
            // Holds the instant of the tick being processed. Before the loop it is set to the
            // current date, only so that a typical date label can be measured.
            DateTime intervalleTimeOfThreshold = new DateTime();
            // x1 is a vertical coordinate, the top of timeLocRegion, where the axis line is drawn.
            // x2 is the axis's left x. graphWidth leaves a 55 px margin on both sides: a region
            // 610 px wide at left 0 gives an axis from x=55 to x=555, 500 px long.
            float x1 = timeLocRegion.GetBounds(gr).Top;
            float x2 = timeLocRegion.GetBounds(gr).Left + 55f;
            float graphWidth = timeLocRegion.GetBounds(gr).Width - 110.0f;
            DateTime debutX;
            DateTime finX;
            // Pens and brushes take the axis color. The two pens are disposed at the end whether
            // or not drawing failed.
            Pen axisPen = new Pen(pChartXAxis.CouleurAxe, 1.0f);
            SolidBrush axisBrush = new SolidBrush(pChartXAxis.CouleurAxe);
            Pen dotpen = new Pen(GridLinesColor);
            // The grid pen dashes 3 units on and 2 off. It uses the grid color, or the axis color
            // when UseAxisGridColor is set, and its alpha is then forced to 100 in both cases.
            dotpen.DashStyle = DashStyle.Custom;
            dotpen.DashPattern = new float[] { 3.0F, 2.0F };
            if(UseAxisGridColor) dotpen.Color = pChartXAxis.CouleurAxe;
            dotpen.Color = Color.FromArgb(100, dotpen.Color);
            // Saves the caller's clip so it can be put back after drawing clipped to graphRegion.
            Region rg = g.Clip;
            string str = "";

            try
            {
                // A vertical gradient from BackGroundColor1 at printingTopOffset to
                // BackGroundColor2 graphPictH lower. It fills the 3D axis parallelogram.
                LinearGradientBrush bgAreaGradientBrush = new LinearGradientBrush(
                    new Point((int)printingLeftOffset, (int)printingTopOffset), new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)), BackGroundColor1, BackGroundColor2
                    );

                //REMPLISSAGE DU FOND AVEC degrade

                if (!(printing && !paintBackground)) gr.FillRegion(bgGradientBrush, timeLocRegion);

                // The two band colors are the background colors with each channel scaled to 90 %,
                // for example R 200 becomes 180. Color.FromArgb with three arguments makes them
                // fully opaque.
                Color areaClrF = Color.FromArgb(Math.Max(0, (int)(BackGroundColor1.R * 0.9)), Math.Max(0, (int)(BackGroundColor1.G * 0.9)), Math.Max(0, (int)(BackGroundColor1.B * 0.9)));
                Color areaClrT = Color.FromArgb(Math.Max(0, (int)(BackGroundColor2.R * 0.9)), Math.Max(0, (int)(BackGroundColor2.G * 0.9)), Math.Max(0, (int)(BackGroundColor2.B * 0.9)));

                LinearGradientBrush areabgGradientBrush = null;
                // Picks the direction of the gradient that fills the shaded bands in 2D mode.
                // Horizontal spans graphPictW from the left offset; Vertical spans graphPictH.
                switch (OrientationDegrade)
                {
                    case GraphicModule.sensDegrade.Vertical:
                        areabgGradientBrush = new LinearGradientBrush(
                            new Point((int)printingLeftOffset, (int)printingTopOffset), new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)), areaClrF, areaClrT
                            );
                        break;
                    case GraphicModule.sensDegrade.Horizontal:
                        areabgGradientBrush = new LinearGradientBrush(
                            new Point((int)printingLeftOffset, (int)printingTopOffset), new Point((int)(printingLeftOffset + graphPictW), (int)printingTopOffset), areaClrF, areaClrT
                            );
                        break;
                    case GraphicModule.sensDegrade.Diagonal:
                        // The diagonal gradient is defined on a fixed 300 x 300 square at the
                        // offset and tiles beyond it, which is the default wrap mode of
                        // LinearGradientBrush. The blend alternates the darker colors at positions
                        // 0, 0.2, 0.3, 0.5 and 1.
                        RectangleF bgRecF = new RectangleF(printingLeftOffset, printingTopOffset, 300, 300);
                        areabgGradientBrush = new LinearGradientBrush(
                            bgRecF, areaClrT, areaClrF, LinearGradientMode.ForwardDiagonal
                            );
                        ColorBlend cb = new ColorBlend(5);
                        cb.Colors = new Color[5] { areaClrF, areaClrT, areaClrF, areaClrT, areaClrF };
                        cb.Positions = new float[5] { 0F, 0.2F, 0.3F, 0.5F, 1F };
                        areabgGradientBrush.InterpolationColors = cb;
                        break;
                }

                // In 3D mode the bands always use this vertical gradient, whatever
                // OrientationDegrade says.
                LinearGradientBrush areaVerticalGradientBrush = new LinearGradientBrush(
                    new Point((int)printingLeftOffset, (int)printingTopOffset), new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)), areaClrF, areaClrT
                    );

                //DEFINITION DES INTERVALLES DES TIMESTAMPS ET DEBUT/FIN POUR LA PLAGE DE TEMPS SELECTIONNEE
                debutX = debutPeriode.AddSeconds((pChartXAxis.originX + pChartXAxis.decalageX) * periodeSec / (graphWidth * pChartXAxis.zoomX));
                // Seconds per pixel are periodeSec / (graphWidth * zoomX), and debutX is
                // debutPeriode moved by the scroll offset originX + decalageX in pixels. finX adds
                // graphWidth pixels, which is periodeSec / zoomX seconds. Example: periodeSec
                // 3600, graphWidth 500, zoomX 2 and scroll 250 give debutX = debutPeriode + 900 s
                // and finX = debutX + 1800 s.
                finX = debutX.AddSeconds(graphWidth * periodeSec / (graphWidth * pChartXAxis.zoomX));
                //axe du temps 
                axisPen.Alignment = PenAlignment.Center;
                // In 3D mode the points are the two axis ends and the same ends shifted by
                // 20*sqrt(2)/2, about 14 px, to the left and down.
                Point[] bigAxisAbsPoints = new Point[4];
                if (Graph3D)
                {
                    bigAxisAbsPoints[0] = new Point((int)x2, (int)x1);
                    bigAxisAbsPoints[1] = new Point((int)(x2 + graphWidth), (int)x1);
                    bigAxisAbsPoints[2] = new Point(Convert.ToInt32(x2 + graphWidth - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                    bigAxisAbsPoints[3] = new Point(Convert.ToInt32(x2 - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                    if (!(printing && !paintBackground)) g.FillPolygon(bgAreaGradientBrush, bigAxisAbsPoints);
                    g.DrawPolygon(axisPen, bigAxisAbsPoints);
                }
                else
                {
                    // In 2D mode each end of the axis gets a 5 px downward tick.
                    g.DrawLine(axisPen, x2, x1, x2, x1 + 5.0f);
                    g.DrawLine(axisPen, x2 + graphWidth, x1, x2 + graphWidth, x1 + 5.0f);
                }
                g.DrawLine(axisPen, x2, x1, x2 + graphWidth, x1);

                Font font = new Font("Arial", Convert.ToSingle(8.5), FontStyle.Bold);
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                // In relative mode both end labels show elapsed whole seconds since debutPeriode,
                // formatted by TimeSpan: 900 s shows as 00:15:00, and a day or more adds a day
                // count before the hours.
                if (pChartXAxis.TempsRelatif)
                {
                    str = new TimeSpan(0, 0, 0, (int)debutX.Subtract(debutPeriode).TotalSeconds).ToString();
                    if (Graph3D)
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point(Convert.ToInt32(x2 - 20.0 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20.0 * Math.Sqrt(2) / 2)), -5, 5);
                    else
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)x2, (int)x1 + 5), 0, 0);
                    str = new TimeSpan(0, 0, 0, (int)finX.Subtract(debutPeriode).TotalSeconds).ToString();
                    if (Graph3D)
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point(Convert.ToInt32(x2 + graphWidth - 20.0 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20.0 * Math.Sqrt(2) / 2)), -5, 5);
                    else
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)(x2 + graphWidth), (int)x1 + 5), 0, 0);
                }
                else
                {
                    // In absolute mode each end label shows the date and the time on two lines,
                    // using the GraphicModule formats. All labels are drawn at 45 degrees.
                    str = debutX.ToString(GraphicModule.DATE_FORMAT);
                    str += "\r\n" + debutX.ToString(GraphicModule.TIME_FORMAT);
                    if (Graph3D)
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point(Convert.ToInt32(x2 - 20.0 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20.0 * Math.Sqrt(2) / 2)), -5, 5);
                    else
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)x2, (int)x1 + 5), 0, 5);
                    str = finX.ToString(GraphicModule.DATE_FORMAT);
                    str += "\r\n" + finX.ToString(GraphicModule.TIME_FORMAT);
                    if (Graph3D)
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point(Convert.ToInt32(x2 + graphWidth - 20.0 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20.0 * Math.Sqrt(2) / 2)), -5, 5);
                    else
                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)(x2 + graphWidth), (int)x1 + 5), 0, 5);
                }
                // Stores the visible window on the axis object.
                pChartXAxis.debut = debutX;
                pChartXAxis.fin = finX;
                //REMPLISSAGE DES DIVISIONS REPRESENTANT LES TIMES INDEX
                double breadthPicture = 0;
                double unitBreadth = 0;
                DateTime midDate = new DateTime();
                // The tick grid is anchored on midDate: in the seconds branch tick c lies c
                // intervals from midDate, and in the months branch c * moisParBande months from
                // it.
                midDate = CalculTimeIntervalle(debutX, finX);
                Font d2Font = new Font("Arial", 8, FontStyle.Regular);
                //gérer intervalle du temps pour affichage (parfois caractères superposés)
                if (pChartXAxis.IntervalleAuto && (graphWidth / 10 <= 30) && (pChartXAxis.TimeIntervalle != 1))
                {
                    // When automatic intervals are on and the axis is at most 300 px long
                    // (graphWidth / 10 <= 30), the interval is doubled and stored back on
                    // pChartXAxis unless it is 1. A 280 px axis with a 60 s interval therefore
                    // gets 120 s.
                    pChartXAxis.TimeIntervalle = pChartXAxis.TimeIntervalle * 2;
                }
                Font associatedFont = new Font("Arial", 10, FontStyle.Regular);
                intervalleTimeOfThreshold = DateTime.Now;
                // Only the width of this date string in 10 pt Arial is used. It is measured again
                // for each tick inside the loop.
                float distToNewIntTimeStr = g.MeasureString(intervalleTimeOfThreshold.ToString(GraphicModule.DATE_FORMAT), associatedFont).Width;
                float xBande = 0;
                float intWidth = 0;
                int moisParBande = 0;
                // This maps the interval index to the number of months per band for the
                // month-based branch: 3 gives 1, 2 gives 3, 1 gives 6 and 0 gives 12. Any other
                // index leaves moisParBande at 0.
                switch (pChartXAxis.TimeIntervalleIndex)
                {
                    case 3: 
                        moisParBande = 1;
                        break;
                    case 2: 
                        moisParBande = 3;
                        break;
                    case 1: 
                        // la moitie de l'annee
                        moisParBande = 6;
                        break;
                    case 0: 
                        //une par annee
                        moisParBande = 12;
                        break;
                }
                int deb = 0;
                int fin = 0;
                // The limit 1296000 s is 15 days. At or below it, ticks are evenly spaced in
                // seconds. Above it, ticks fall on calendar months through AddMonths, so bands
                // follow the real month lengths.
                if (pChartXAxis.TimeIntervalle <= 1296000)
                {
                    // breadthPicture is seconds per pixel and unitBreadth is pixels per interval.
                    // deb is the index of the first tick at the left edge, truncated toward zero,
                    // and fin adds the number of intervals in view. With the example above and a
                    // 300 s interval: unitBreadth = 500 / 6 ≈ 83.3, breadthPicture = 3.6, and with
                    // midDate = debutPeriode, deb = 250 / 83.3 = 3 and fin = 9.
                    breadthPicture = periodeSec / (graphWidth * pChartXAxis.zoomX);
                    unitBreadth = graphWidth / (finX.Subtract(debutX).TotalSeconds / pChartXAxis.TimeIntervalle);
                    deb = (int)((pChartXAxis.decalageX + pChartXAxis.originX - midDate.Subtract(debutPeriode).TotalSeconds / breadthPicture) / unitBreadth);
                    fin = (int)(deb + finX.Subtract(debutX).TotalSeconds / pChartXAxis.TimeIntervalle);
                }
                else
                {
                    // The month branch works in minutes. fin counts bands as visible days / 30 /
                    // moisParBande, plus 1, so the band count is approximate and this branch
                    // depends on moisParBande from the switch above.
                    unitBreadth = graphWidth / (finX.Subtract(debutX).TotalMinutes / (pChartXAxis.TimeIntervalle / 60));
                    breadthPicture = periodeSec / 60 / (graphWidth * pChartXAxis.zoomX);
                    deb = (int)((pChartXAxis.decalageX + pChartXAxis.originX - midDate.Subtract(debutPeriode).TotalMinutes / breadthPicture) / unitBreadth);
                    fin = Convert.ToInt32(deb + finX.Subtract(debutX).TotalDays / 30 / moisParBande) + 1;
                }
                // Starts one tick before deb and includes fin, so bands cut by either end of the
                // axis are still shaded.
                int c = deb - 1;
                while( c <= fin )
                {
                    xBande = 0;
                    if (pChartXAxis.TimeIntervalle <= 1296000)
                    {
                        // The left edge of band c is x2 + c * unitBreadth, minus the scroll
                        // offset, plus midDate's offset from debutPeriode in pixels. In the
                        // example, c = 3 gives 55 + 250 - 250 + 0 = 55, the start of the axis.
                        xBande = Convert.ToSingle(x2 + c * unitBreadth - pChartXAxis.decalageX - pChartXAxis.originX + midDate.Subtract(debutPeriode).TotalSeconds / breadthPicture);
                        intWidth = Convert.ToSingle(unitBreadth);
                    }
                    else
                    {
                        // Month bands take both edges from AddMonths, and intWidth is the next
                        // edge minus this one. A 31-day band is therefore wider than a 28-day
                        // band.
                        xBande = Convert.ToSingle(x2 - pChartXAxis.decalageX - pChartXAxis.originX + midDate.Subtract(debutPeriode).TotalMinutes / breadthPicture + midDate.AddMonths(c * moisParBande).Subtract(midDate).TotalMinutes / breadthPicture);
                        intWidth = Convert.ToSingle(x2 - pChartXAxis.decalageX - pChartXAxis.originX + midDate.Subtract(debutPeriode).TotalMinutes / breadthPicture + midDate.AddMonths((c + 1) * moisParBande).Subtract(midDate).TotalMinutes / breadthPicture) - xBande;
                    }
                    //REMPLISSAGE DU FOND SEPARE D'UN INTERVALLE A L'AUTRE SI NECESSAIRE
                    SmoothingMode savedSmoothingMode = g.SmoothingMode;
                    // Only odd-indexed bands are shaded, which gives alternating stripes. The fill
                    // is clipped to graphRegion.
                    if (pChartXAxis.GridLines && c % 2 != 0)
                    {
                        g.Clip = graphRegion;

                        if (Graph3D)
                        {
                            if (!(printing && !paintBackground))
                                g.FillRectangle(areaVerticalGradientBrush, xBande, graphRegion.GetBounds(g).Top, intWidth, graphRegion.GetBounds(g).Bottom - graphRegion.GetBounds(g).Top - 1);
                            // When a 3D band overlaps the axis, the matching slice of the axis
                            // parallelogram is drawn, clamped to x2..x2+graphWidth, with the
                            // caller's clip in force. The slice width uses unitBreadth, not
                            // intWidth.
                            if ((xBande + unitBreadth) > x2 & xBande < (x2 + graphWidth))
                            {
                                g.Clip = rg;
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                bigAxisAbsPoints[0] = new Point((int)Math.Max(xBande, x2), (int)x1);
                                bigAxisAbsPoints[1] = new Point((int)Math.Min(xBande + Convert.ToInt32(unitBreadth), x2 + graphWidth), (int)x1);
                                bigAxisAbsPoints[2] = new Point(Convert.ToInt32(Math.Min(xBande + Convert.ToInt32(unitBreadth), x2 + graphWidth) - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                                bigAxisAbsPoints[3] = new Point(Convert.ToInt32(Math.Max(xBande, x2) - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                                if (!(printing && !paintBackground) )g.FillPolygon(areaVerticalGradientBrush, bigAxisAbsPoints);
                                g.DrawPolygon(axisPen, bigAxisAbsPoints);
                            }
                        }
                        else
                        {
                            if (!(printing && !paintBackground))
                                g.FillRectangle(areabgGradientBrush, xBande, graphRegion.GetBounds(g).Top, intWidth, graphRegion.GetBounds(g).Bottom - graphRegion.GetBounds(g).Top - 1);
                        }
                        // Clips to graphRegion again before the dashed line along the top of the
                        // shaded band.
                        g.Clip = graphRegion;
                        g.DrawLine(dotpen,xBande,graphRegion.GetBounds(g).Top,xBande + Convert.ToSingle(unitBreadth),graphRegion.GetBounds(g).Top);
                    }
                    //LIGNES REFERENCES Z
                    if (Graph3D)
                    {
                        // In 3D mode, vertical dashed reference lines are drawn at both ends of
                        // the axis on each pass of the loop.
                        g.DrawLine(dotpen, x2, graphRegion.GetBounds(g).Top, x2, graphRegion.GetBounds(g).Bottom);
                        g.DrawLine(dotpen, x2 + graphWidth, graphRegion.GetBounds(g).Top, x2 + graphWidth, graphRegion.GetBounds(g).Bottom);
                    }
                    //TRACAGE GRIDLINES
                    g.Clip = rg;
                    // The grid line and tick are drawn only strictly inside the axis. The two ends
                    // already have their own ticks.
                    if (xBande > x2 & xBande < (x2 + graphWidth))
                    {
                        if (pChartXAxis.GridLines)
                        {
                            // Grid lines are drawn with default smoothing, and the saved mode is
                            // restored afterwards.
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(dotpen, xBande, graphRegion.GetBounds(g).Top, xBande, graphRegion.GetBounds(g).Bottom);
                            g.SmoothingMode = savedSmoothingMode;
                        }
                        if (Graph3D)
                        {
                            g.SmoothingMode = SmoothingMode.AntiAlias;
                            // A 3D tick is a 45-degree segment from the axis down-left by about 14
                            // px.
                            g.DrawLine(axisPen, new Point((int)Math.Max(xBande, x2), (int)x1), new Point(Convert.ToInt32(Math.Max(xBande, x2) - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2)));
                            g.SmoothingMode = savedSmoothingMode;
                        }
                        else
                        {
                            g.DrawLine(axisPen, xBande , x1, xBande , x1 + 5.0f);
                        }
                    }
                    //CALCUL DT DE LA DATE AU NIVEAU DE L'INTERVALLE
                    if (pChartXAxis.TimeIntervalle <= 1296000)
                    {
                        // Gives the instant of tick c, which is labeled below: midDate plus c
                        // intervals plus 0.5 s, or plus c * moisParBande months in the month
                        // branch.
                        intervalleTimeOfThreshold = midDate.AddSeconds(c * pChartXAxis.TimeIntervalle + 0.5);
                    }
                    else
                    {
                        intervalleTimeOfThreshold = midDate.AddMonths(c * moisParBande);
                    }
                    // The width is measured in the 10 pt font, but labels are drawn in the 8 pt
                    // d2Font. The measured width only decides whether a label fits.
                    distToNewIntTimeStr = g.MeasureString(intervalleTimeOfThreshold.ToString(GraphicModule.DATE_FORMAT), associatedFont).Width;
                    //ECRITURE DES TEXTES SUR L'AXE DES TEMPS
                    if ((xBande > x2 + distToNewIntTimeStr / 2 + 10) & (xBande <   (x2 + graphWidth - (distToNewIntTimeStr / 2 + 5))))
                    {
                        // A label is drawn only when the tick is more than half a label width plus
                        // 10 px from the left end and half a width plus 5 px from the right end,
                        // which keeps it clear of the end labels.
                        if (pChartXAxis.TempsRelatif)
                        {
                            str = new TimeSpan(0, 0, 0, (int)intervalleTimeOfThreshold.Subtract(debutPeriode).TotalSeconds).ToString();
                        }
                        else
                        {
                            // An absolute label starts as the date. If the window crosses a date
                            // boundary and the interval is under a day (86400 s), the time is
                            // added on a second line. If the window stays within one date and the
                            // interval is under a day, the label is the time alone. Intervals of a
                            // day or more show the date only.
                            str = intervalleTimeOfThreshold.ToString(GraphicModule.DATE_FORMAT);
                            if (debutX.Date != finX.Date)
                            {
                                if (pChartXAxis.TimeIntervalle < 86400)
                                {
                                    str += "\r\n" + intervalleTimeOfThreshold.ToString(GraphicModule.TIME_FORMAT);
                                }
                            }
                            else
                            {
                                if (pChartXAxis.TimeIntervalle < 86400) str = intervalleTimeOfThreshold.ToString(GraphicModule.TIME_FORMAT);
                            }
                        }
                        if (Graph3D)
                            GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, d2Font, new Point(Convert.ToInt32(xBande - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2)), -5, 5);
                        else
                            GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, d2Font, new Point((int)xBande, (int)x1 + 5), 0, 0); //on rajoute 5 pour ajouter un peu d'espace entre l'axe des abscisses et le texte
                    }
                    // The tick index advances by exactly one, so the loop runs fin - deb + 2
                    // times.
                    c++;
                }
                // Any exception in the drawing is swallowed by the empty catch, leaving whatever
                // was drawn so far.
                areaVerticalGradientBrush.Dispose();
            }
            catch (Exception)
            {
            }
            axisPen.Dispose();
            axisBrush.Dispose();
        }
        /// <summary>
        /// Draws an axis of measurement places: tick c is a one-second step from debutPeriode and
        /// is labeled with LieuxMesures[c].NomLieu.
        /// </summary>
        public void TraceAxeLieux(Graphics gr,
            bool printing,
            bool paintBackground,
            float printingLeftOffset,
            float printingTopOffset)
        {
            Graphics g = gr;
            // Same geometry as TraceTime: a 55 px inset on each side, with x1 as the axis's
            // vertical position.
            float x1 = timeLocRegion.GetBounds(gr).Top;
            float x2 = timeLocRegion.GetBounds(gr).Left + 55f;
            float graphWidth = timeLocRegion.GetBounds(gr).Width - 110.0f;
            DateTime debutX;
            DateTime finX;
            Pen axisPen = new Pen(pChartXAxis.CouleurAxe, 1.0f);
            SolidBrush axisBrush = new SolidBrush(pChartXAxis.CouleurAxe);
            Pen dotpen = new Pen(GridLinesColor);
            dotpen.DashStyle = DashStyle.Custom;
            dotpen.DashPattern = new float[] { 3.0F, 2.0F };
            if (UseAxisGridColor) dotpen.Color = pChartXAxis.CouleurAxe;
            dotpen.Color = Color.FromArgb(100, dotpen.Color);
            Region rg = g.Clip;
            string str = "";

            g.TextRenderingHint = TextRenderingHint.AntiAlias;
            try
            {
                // Fills the 3D axis parallelogram. The band background itself uses bgGradientBrush
                // over timeLocRegion.
                LinearGradientBrush areaBgGradientBrush = new LinearGradientBrush(
                    new Point((int)printingLeftOffset, (int)printingTopOffset), 
                    new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)), BackGroundColor1, BackGroundColor2
                    );
                //REMPLISSAGE DU FOND AVEC degrade
                if (!(printing && !paintBackground)) gr.FillRegion(bgGradientBrush, timeLocRegion);
                Color areaClrF = Color.FromArgb(Math.Max(0, (int)(BackGroundColor1.R * 0.9)), Math.Max(0, (int)(BackGroundColor1.G * 0.9)), Math.Max(0, (int)(BackGroundColor1.B * 0.9)));
                Color areaClrT = Color.FromArgb(Math.Max(0, (int)(BackGroundColor2.R * 0.9)), Math.Max(0, (int)(BackGroundColor2.G * 0.9)), Math.Max(0, (int)(BackGroundColor2.B * 0.9)));
                LinearGradientBrush areabgGradientBrush = new LinearGradientBrush(
                    new Point((int)printingLeftOffset, (int)printingTopOffset), 
                    new Point((int)printingLeftOffset, (int)(printingTopOffset + graphPictH)), areaClrF, areaClrT
                    );
                //DEFINITION DES INTERVALLES DES TIMESTAMPS ET DEBUT/FIN POUR LA PLAGE DE TEMPS SELECTIONNEE
                debutX = debutPeriode.AddSeconds((pChartXAxis.originX + pChartXAxis.decalageX) * periodeSec / (graphWidth * pChartXAxis.zoomX));
                // Same visible-window computation as in TraceTime.
                finX = debutX.AddSeconds(graphWidth * periodeSec / (graphWidth * pChartXAxis.zoomX));
                axisPen.Alignment = PenAlignment.Center;
                Point[] bigAxisAbsPoints = new Point[4];
                if (Graph3D)
                {
                    bigAxisAbsPoints[0] = new Point((int)x2, (int)x1);
                    bigAxisAbsPoints[1] = new Point((int)(x2 + graphWidth), (int)x1);
                    bigAxisAbsPoints[2] = new Point(Convert.ToInt32(x2 + graphWidth - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                    bigAxisAbsPoints[3] = new Point(Convert.ToInt32(x2 - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2));
                    if (!(printing && !paintBackground)) g.FillPolygon(areaBgGradientBrush, bigAxisAbsPoints);
                    g.DrawPolygon(axisPen, bigAxisAbsPoints);
                }
                // Unlike TraceTime, 2D mode draws no separate end ticks before the loop.
                g.DrawLine(axisPen, x2, x1, x2 + graphWidth, x1);
                double breadthPicture = 0;
                double unitBreadth = 0;
                pChartXAxis.debut = debutX;
                pChartXAxis.fin = finX;
                breadthPicture = 0;
                unitBreadth = 0;
                DateTime midDate = new DateTime();
                // With midDate equal to debutPeriode, the midDate terms below are zero, so tick c
                // sits c seconds after debutPeriode.
                midDate = debutPeriode;
                // Overwrites the interval settings on the shared axis object with 1 s and index
                // 24.
                pChartXAxis.TimeIntervalle = 1;
                pChartXAxis.TimeIntervalleIndex = 24;
                Font font = new Font("Arial", 8, FontStyle.Regular);
                int deb = 0;
                int fin = 0;
                // With a 1 s interval, unitBreadth is pixels per second, deb is the scroll offset
                // divided by unitBreadth, and fin = deb + visible seconds.
                breadthPicture = periodeSec / (graphWidth * pChartXAxis.zoomX);
                unitBreadth = graphWidth / (finX.Subtract(debutX).TotalSeconds / pChartXAxis.TimeIntervalle);
                deb = (int)((pChartXAxis.decalageX + pChartXAxis.originX - midDate.Subtract(debutPeriode).TotalSeconds / breadthPicture) / unitBreadth);
                fin = (int)(deb + finX.Subtract(debutX).TotalSeconds / pChartXAxis.TimeIntervalle);
                int slideBreadth = 1;
                // slideBreadth is the stride between labeled ticks, chosen so they are at least 20
                // px apart. 500 px for 100 ticks is 5 px per tick, so the stride is 4. If fin
                // equals deb, the float division gives infinity and the stride falls back to 1.
                slideBreadth = Math.Max(1, (int)Math.Ceiling(20 / (graphWidth / (fin - deb))));
                //REMPLISSAGE DES DIVISIONS REPRESENTANT LES TIMES INDEX
                int c = deb - 1;
                while( c <= fin )
                {
                    float xBande = 0;
                    // Same edge formula as the seconds branch of TraceTime, with the midDate term
                    // equal to zero.
                    xBande = Convert.ToSingle(x2 + c * unitBreadth - pChartXAxis.decalageX - pChartXAxis.originX + midDate.Subtract(debutPeriode).TotalSeconds / breadthPicture);
                    SmoothingMode savedSmoothingMode = g.SmoothingMode;
                    if (Graph3D)
                    {
                        g.DrawLine(dotpen, x2, graphRegion.GetBounds(g).Top, x2, graphRegion.GetBounds(g).Bottom);
                        g.DrawLine(dotpen, x2 + graphWidth, graphRegion.GetBounds(g).Top, x2 + graphWidth, graphRegion.GetBounds(g).Bottom);
                    }
                    //TRACAGE GRIDLINES
                    g.Clip = rg;
                    // Both ends are inclusive here, so ticks at exactly x2 or x2 + graphWidth are
                    // drawn.
                    if (xBande >= x2 && xBande <= (x2 + graphWidth))
                    {
                        // Grid lines and major ticks appear only on multiples of slideBreadth.
                        // Negative c values pass the test only when they are multiples too.
                        if (pChartXAxis.GridLines && c % slideBreadth == 0)
                        {
                            g.SmoothingMode = SmoothingMode.Default;
                            g.DrawLine(dotpen, xBande, graphRegion.GetBounds(g).Top, xBande, graphRegion.GetBounds(g).Bottom);
                            g.SmoothingMode = savedSmoothingMode;
                        }
                        if (Graph3D)
                        {
                            if (c % slideBreadth == 0)
                            {
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                g.DrawLine(axisPen, new Point((int)Math.Max(xBande, x2), (int)x1), new Point(Convert.ToInt32(Math.Max(xBande, x2) - 20 * Math.Sqrt(2) / 2), Convert.ToInt32(x1 + 20 * Math.Sqrt(2) / 2)));
                                g.SmoothingMode = savedSmoothingMode;
                            }
                        }
                        else
                        {
                            // In 2D mode, major ticks are 5 px long and the others 3 px.
                            if (c % slideBreadth == 0)
                            {
                                g.DrawLine(axisPen, xBande, x1, xBande, x1 + 5.0f);
                            }
                            else
                            {
                                g.DrawLine(axisPen, xBande, x1, xBande, x1 + 3.0f);
                            }
                        }
                        // With exactly one place, its name is drawn once, at tick c == 1.
                        if (LieuxMesures.Count == 1)
                        {
                            if (c == 1)
                            {
                                str = LieuxMesures[0].NomLieu;
                                if (Graph3D)
                                    GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)(xBande - 20 * Math.Sqrt(2) / 2), (int)(x1 + 20 * Math.Sqrt(2) / 2)), -5, 5);
                                else
                                    GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)xBande, (int)x1 + 5), 0, 0);
                            }
                        }
                        else
                        {
                            if (c % slideBreadth == 0)
                            {
                                // Only ticks whose index falls inside LieuxMesures get a name.
                                if (c >= 0 & c <= LieuxMesures.Count - 1)
                                {
                                    str = LieuxMesures[c].NomLieu;

                                    if (Graph3D)
                                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)(xBande - 20 * Math.Sqrt(2) / 2), (int)(x1 + 20 * Math.Sqrt(2) / 2)), -5, 5);
                                    else
                                        GraphicModule.TraceTexteInclinePos(g, str, 45, axisBrush, font, new Point((int)xBande, (int)x1 + 5), 0, 0);
                                }
                            }
                        }
                    }
                    // One tick per loop pass, from deb - 1 to fin inclusive.
                    c++;
                }
                areabgGradientBrush.Dispose();
            }
            catch (Exception)
            {
            }
            // Reached after both normal completion and a swallowed exception, so both pens are
            // always disposed.
            axisPen.Dispose();
            axisBrush.Dispose();
        }
    }
}
