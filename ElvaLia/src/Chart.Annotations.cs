/*
 * Finds which annotation marker lies under the mouse and renders the chart to an image. For each
 * note with text, FindAnnotationsGraphique rebuilds a small triangle: above the plot's top edge
 * for general notes, or above the note's data point for series notes. It then tests whether the
 * mouse falls inside that triangle. On the first hit it either turns on that note's tooltip or
 * passes the note's date and series to AjouterNote. When nothing is hit, every tooltip is turned
 * off. CreateChartBitmap draws the whole chart through TraceGraphique into a new bitmap the size
 * of the picture box.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


namespace ElvaLia
{
    /// <summary>
    /// Contrôle graphique de visualisation de courbes temporelles
    /// </summary>
    public partial class Chart
    {

        public enum ZoneAction
        {
            graphique = -2,
            axeTemps = -1,
            aucune = 0
        }



        /// <summary>
        /// Détermine si les annotations requises correspondent à une tendance visuelle
        /// </summary>
        /// <param name="objGr">Zone d'affichage</param>
        /// <param name="mouseLocation">Emplacement de la souris sur l'image</param>
        /// <param name="ajoutNote">Mode ajout ou seulement visualisation</param>
        /// <param name="notesGenerales">True si on cherche les annotations générales - false si notes sur une série</param>
        /// <returns>True si un élément graphique sous la souris avec des notes</returns>
        private bool FindAnnotationsGraphique(Graphics objGr, System.Drawing.Point mouseLocation,
            bool ajoutNote = false, bool notesGenerales = true)
        {
            bool function_result = false;
            // When note drawing is off, the loop is skipped and function_result stays false, so
            // the reset below still switches off every existing tooltip.
            if (TracerNotes && pAnnotations.Count > 0)
            {
                for (int i = 0; i <= pAnnotations.Count - 1; i++)
                {
                    NoteGraphique ng = pAnnotations[i];
                    if (notesGenerales)
                    {
                        if (!String.IsNullOrEmpty(ng.TexteComm))
                        {
                            // A negative series number marks a general note, tied only to a date
                            // and drawn along the top edge of the plot.
                            if (ng.NumSerieComm < 0)
                            {
                                // Notes outside the visible date window have no marker on screen,
                                // so they cannot be under the mouse.
                                if (ng.DateComm >= firstVisibleDate && ng.DateComm <= lastVisibleDate)
                                {
                                    // X is the plot's left edge plus the seconds since
                                    // debutPeriode times pasW, minus the scroll and origin
                                    // offsets. Example: X=55, a note 120 s after debutPeriode,
                                    // pasW=0.5, decalageX=10, originX=0 gives 55+60-10 = 105.
                                    float objX = (float)(graphRegion.GetBounds(objGr).X + ng.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                                    PointF[] polygon = new PointF[3];
                                    // The hit zone is a downward triangle with its tip 2 px above
                                    // the plot top and a 10 px wide base 10 px above it.
                                    polygon[0] = new PointF(objX, graphRegion.GetBounds(objGr).Top - 2f);
                                    polygon[1] = new PointF(objX - 5, graphRegion.GetBounds(objGr).Top - 10f);
                                    polygon[2] = new PointF(objX + 5, graphRegion.GetBounds(objGr).Top - 10f);
                                    
                                    System.Drawing.Drawing2D.GraphicsPath zone = new System.Drawing.Drawing2D.GraphicsPath();
                                    zone.AddPolygon(polygon);

                                    Region currentAnnotZone = new Region(zone);

                                    if (currentAnnotZone.IsVisible(mouseLocation.X, mouseLocation.Y))
                                    {
                                        function_result = true;
                                        // In view mode only the tooltip flag is set. In add mode
                                        // AjouterNote receives the hit note's own date and series,
                                        // so the new note lands at the same spot.
                                        if (ajoutNote == false)
                                        {
                                            pAnnotations[i].tooltipComm.Active = true;
                                        }
                                        else
                                        {
                                            AjouterNote(ng.DateComm, ng.NumSerieComm);
                                        }
                                        // The first matching note wins, and overlapping markers
                                        // further in the list are never checked. Because
                                        // function_result is now true, the tooltip reset below is
                                        // skipped.
                                        break;
                                    }

                                }
                            }
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(ng.TexteComm))
                        {
                            if (ng.NumSerieComm >= 0)
                            {
                                // Series notes must also fall inside debutPeriode..finPeriode and
                                // belong to a series for which ChannelIsSelected returns true.
                                if (ng.DateComm >= firstVisibleDate && ng.DateComm >= debutPeriode && ng.DateComm <= lastVisibleDate && ng.DateComm <= finPeriode && ChannelIsSelected(ng.NumSerieComm))
                                {
                                    float objX = (float)(graphRegion.GetBounds(objGr).X + ng.DateComm.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                                    // Y is the plot top plus Height*zoomY, plus Min*pasH, minus
                                    // value*pasH, minus the Y offsets, so larger values sit
                                    // higher. The scale is the axis at the series' Ech index.
                                    // Example: Top=50, Height=200, zoomY=1, Min=0, value=10,
                                    // pasH=2 and zero offsets give 50+200-20 = 230.
                                    float objY = (float)(graphRegion.GetBounds(objGr).Top + graphRegion.GetBounds(objGr).Height * pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].zoomY + pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].Min * pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].pasH - pChartSeries[ng.NumSerieComm].GetValueAt(ng.IndexPointComm) * pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].pasH - pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].decalageY - pChartYAxis[pChartSeries[ng.NumSerieComm].Ech].originY);
                                    PointF[] polygon = new PointF[3];
                                    polygon[0] = new PointF(objX, objY - 2f);
                                    polygon[1] = new PointF(objX - 5f, objY - 10f);
                                    polygon[2] = new PointF(objX + 5f, objY - 10f);

                                    System.Drawing.Drawing2D.GraphicsPath zone = new System.Drawing.Drawing2D.GraphicsPath();
                                    zone.AddPolygon(polygon);

                                    Region currentAnnotZone = new Region(zone);

                                    if (currentAnnotZone.IsVisible(mouseLocation.X, mouseLocation.Y))
                                    {
                                        function_result = true;
                                        if (ajoutNote == false)
                                        {
                                            pAnnotations[i].tooltipComm.Active = true;
                                        }
                                        else
                                        {
                                            AjouterNote(ng.DateComm, ng.NumSerieComm);
                                        }
                                        break;
                                    }

                                }
                            }
                        }
                    }
                }
            }
            // With no marker under the mouse, every note's tooltip is turned off, which hides any
            // tooltip a previous call turned on.
            if (!function_result)
            {          // pas d'annot visible
                if (pAnnotations.Count > 0)
                {
                    for (int i = 0; i <= pAnnotations.Count - 1; i++)
                    {
                        pAnnotations[i].tooltipComm.Active = false;
                    }
                }
            }
            return function_result;
        }



        /// <summary>
        /// Renvoi un objet Bitmap avec le graphique
        /// </summary>
        /// <param name="paintBackground"></param>
        /// <returns></returns>
        public Bitmap CreateChartBitmap(bool paintBackground)
        {
            Bitmap chartBitmap = null;
            Size smsize = default(Size);
            smsize = pictureBox_Chart.ClientSize;
            // A new 32-bit ARGB bitmap starts fully transparent, so any area TraceGraphique leaves
            // unpainted stays transparent in the result.
            chartBitmap = new Bitmap(smsize.Width, smsize.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            Graphics testedGraphics = Graphics.FromImage(chartBitmap);

            // The drawing is done on the bitmap's Graphics, not on the screen, and paintBackground
            // is passed straight through to TraceGraphique.
            TraceGraphique(testedGraphics, pictureBox_Chart.Bounds, false, paintBackground);
            return chartBitmap;
        }



        /// <summary>
        /// Handler for graph events
        /// </summary>
        /// <param name="sender">Object which sent the message</param>
        /// <param name="ce">ChartEventArgs</param>
        public delegate void ChartHandler(object sender, ChartEventArgs ce);

    }

}
