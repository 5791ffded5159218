/*
 * Handles mouse movement and annotation entry on the chart picture box. The move handler
 * dispatches on the active tool to one routine, which may change the cursor and the axis view
 * state (zoomX/originX/decalageX on the time axis, zoomY/originY/decalageY on each scale) and then
 * repaint. Several values these routines read (expAction, clicX/clicY, zoomStartX/Y,
 * zoomInitX/zoomInitY, ancienX/ancienY) are set outside this file, so the routines assume they
 * already hold the values for the current drag. FindPointeursX turns a mouse date into a sample
 * index per series, which note placement and the scan cursor share. AjouterNote, SaisieNote and
 * SauverAnnotation prompt for an annotation and create or edit the matching NoteGraphique.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Reflection;
using System.Xml.Serialization;
using System.Diagnostics.CodeAnalysis;

namespace ElvaLia
{
    public partial class Chart
    {
        /// <summary>
        /// Zooms out by 10% on the area chosen by expAction. It scales the origin by the zoom ratio
        /// and then recentres, so the point under the mouse ends up in the middle of the graph
        /// region.
        /// </summary>
        private void TraiterMouseUpZoomM(Graphics g, MouseEventArgs e)
        {
            if (expAction == ZoneAction.graphique)
            {
                // The old zoom is kept so that originX can be rescaled by new/old. Example: origin
                // 100, mouse 200 px from the left, width 400, zoom 1 → 0.9 gives origin
                // (100+200)*0.9 − 200 = 70. The point now at 270 then sits 200 px, half the width,
                // from the left edge.
                float oldZX = pChartXAxis.zoomX;
                pChartXAxis.zoomX = (float)(pChartXAxis.zoomX * 0.9);
                pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / oldZX) + ((e.X - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / oldZX) - graphRegion.GetBounds(g).Width / 2);

                // With the plot area as target, every selected scale is zoomed out around the
                // mouse Y in the same way as the time axis, using the region's top and height.
                for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                {
                    float oldZY = pChartYAxis[selectedEchelles[i]].zoomY;
                    pChartYAxis[selectedEchelles[i]].zoomY = (float)(pChartYAxis[selectedEchelles[i]].zoomY * 0.9);
                    pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY * (pChartYAxis[selectedEchelles[i]].zoomY / oldZY) + ((e.Y - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[i]].zoomY / oldZY) - graphRegion.GetBounds(g).Height / 2);
                }

                // Hides and empties the rubber-band rectangle so that no zoom box is drawn after
                // the click.
                affCadreZoomGraph = false;
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;
            }
            else if (expAction == ZoneAction.axeTemps)
            {
                // Time-axis target: only the horizontal zoom and origin change, and the vertical
                // scales keep their state.
                float oldZX = pChartXAxis.zoomX;
                pChartXAxis.zoomX = (float)(pChartXAxis.zoomX * 0.9);
                pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / oldZX) + ((e.X - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / oldZX) - graphRegion.GetBounds(g).Width / 2);
            }
            else if ((int)expAction > 0)
            {
                // expAction values above zero stand for a scale: value 1 is selectedEchelles[0],
                // value 2 is selectedEchelles[1], and so on. Only that scale is zoomed.
                int numEch = (int)expAction - 1;

                float oldZY = pChartYAxis[selectedEchelles[numEch]].zoomY;
                pChartYAxis[selectedEchelles[numEch]].zoomY = (float)(pChartYAxis[selectedEchelles[numEch]].zoomY * 0.9);
                pChartYAxis[selectedEchelles[numEch]].originY = pChartYAxis[selectedEchelles[numEch]].originY * (pChartYAxis[selectedEchelles[numEch]].zoomY / oldZY) + ((e.Y - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[numEch]].zoomY / oldZY) - graphRegion.GetBounds(g).Height / 2);
            }
        }

        //Mouse events
        private void pictureBox_Chart_MouseMove(System.Object sender, MouseEventArgs e)
        {
            // A Graphics is created for each move event only so the regions' GetBounds can be
            // read. The finally block disposes it.
            System.Drawing.Graphics g = this.pictureBox_Chart.CreateGraphics();

            try
            {
                // In annotation-placement mode no tool handler runs. The move only tracks which
                // series point the mouse is over.
                if (useCursorNote)
                {
                    this.TraiterMouseMoveNote(g, e);
                }
                else
                {

                    // Pointer-tool tooltips are updated before the button check, so they follow
                    // the mouse even while a button is held. Any other tool switches both tooltips
                    // off.
                    if (this.RadioArrow == true)
                    {
                        this.TraiterMouseMovePointeur(g, e);
                    }
                    else
                    {
                        this.ToolTip_Echelles.Active = false;
                        this.ToolTip_Temps.Active = false;
                    }

                    // A right-button drag only records the position in clicX/clicY and runs no
                    // tool handler.
                    if (e.Button == System.Windows.Forms.MouseButtons.Right)
                    {
                        this.clicX = e.X;
                        this.clicY = e.Y;
                    }
                    else
                    {
                        // Tools are tested in this order and only the first active one runs. The
                        // arrow tool just restores the standard cursor here, because its tooltip
                        // work was done above.
                        if (this.RadioZoom == true)
                        {
                            this.TraiterMouseMoveZoomP(g, e);
                        }
                        else if (this.RadioZoomM == true)
                        {
                            this.TraiterMouseMoveZoomM(g, e);
                        }
                        else if (this.RadioZoomD == true)
                        {
                            this.TraiterMouseMoveZoomD(g, e);
                        }
                        else if (this.RadioArrow == true)
                        {
                            this.pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.Arrow;
                        }
                        else if (this.RadioHand == true)
                        {
                            this.TraiterMouseMoveTranslation(g, e);
                        }
                        else if (this.RadioCurseur == true)
                        {
                            this.TraiterMouseMoveCurseur(g, e);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                // Any exception from the handlers is caught and dropped, and the Graphics is
                // released on every path.
                g.Dispose();
            }
        }

        /// <summary>
        /// Annotation-placement move. It places the series pointers at the mouse date, then sets
        /// voieNote to the first selected series whose pointed sample is drawn within 6 px of the
        /// mouse. It then repaints and raises the scan event.
        /// </summary>
        private void TraiterMouseMoveNote(Graphics g, MouseEventArgs e)
        {
            // The cursor is loaded from an embedded resource stream of this assembly. The same
            // pattern is used for every custom cursor below.
            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.annotation.cur"));

            // Clearing the highlighted series lets FindPointeursX apply its nearest-date filtering
            // across all series instead of keeping a single one.
            voieSurlignee = -1;

            DateTime mousePosDate;
            // Converts mouse X to a date as (originX + px from region left) × periodeSec / (width
            // × zoomX) seconds after debutPeriode. Example: origin 0, zoom 1, width 500, 250 px
            // in, periodeSec 3600 gives 1800 s after the start.
            mousePosDate = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - graphRegion.GetBounds(g).Left)) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
            // FindPointeursX also resets voieNote to −1, so voieNote stays −1 unless the hit test
            // below finds a series.
            FindPointeursX(mousePosDate, false, true);

            // Only selected series with an active pointer (not −1) are hit-tested, in the order of
            // selectedSeries.
            for (int i = 0; i <= selectedSeries.Count - 1; i++)
            {
                if (pChartSeries[selectedSeries[i]].pointeurX > -1)
                {
                    // Screen X of the pointed sample: seconds from debutPeriode times pasW,
                    // shifted by the pan (decalageX) and the zoom origin (originX). This is the
                    // inverse of the mouse-to-date conversion above.
                    float x = (float)(graphRegion.GetBounds(g).X + pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX].d.Subtract(debutPeriode).TotalSeconds * pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    // Screen Y: a value equal to the scale's Min lands at top + height × zoomY.
                    // Each unit above Min moves up by pasH, and the scale's pan and origin shift
                    // the result.
                    float y = (float)(graphRegion.GetBounds(g).Top + graphRegion.GetBounds(g).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY + pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartSeries[selectedSeries[i]].GetValueAt(pChartSeries[selectedSeries[i]].pointeurX) * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY - pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);

                    // The hit zone is a 12 px circle centred on the sample, so the mouse must be
                    // within about 6 px of it.
                    GraphicsPath path = new GraphicsPath();
                    path.AddEllipse(x - 6, y - 6, 12, 12); //x, y, width, height 
                    Region region = new Region(path);

                    if (region.IsVisible(e.X, e.Y))
                    {
                        // The first series hit wins, so when several points overlap the earlier
                        // entry in selectedSeries is kept.
                        voieNote = selectedSeries[i];
                        break;
                    }
                }
            }
            // Repaints every move so the pointer markers follow the mouse, then notifies listeners
            // through OnChartScan.
            pictureBox_Chart.Refresh();
            OnChartScan(new EventArgs());
        }

        /// <summary>
        /// Pointer tool: chooses which tooltip is active by the region under the mouse. Over the
        /// top strip or the plot area it searches annotations instead. With no selected series both
        /// tooltips are off.
        /// </summary>
        private void TraiterMouseMovePointeur(Graphics g, System.Windows.Forms.MouseEventArgs e)
        {
            if (selectedSeries.Count > 0)
            {
                // Regions are tested in order: time axis, top strip, plot area, then the scale
                // regions. The first match decides.
                if (timeLocRegion.IsVisible(e.X, e.Y))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = true;
                }
                else if (topRegion.IsVisible(e.X, e.Y))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = false;
                    // The last argument tells FindAnnotationsGraphique which area is hovered: true
                    // for the top strip, false for the plot area.
                    FindAnnotationsGraphique(g, new Point(e.X, e.Y), false, true);
                }
                else if (graphRegion.IsVisible(e.X, e.Y))
                {
                    ToolTip_Echelles.Active = false;
                    ToolTip_Temps.Active = false;
                    FindAnnotationsGraphique(g, new Point(e.X, e.Y), false, false);
                }
                else
                {
                    // The scale tooltip is turned on for the first scale region under the mouse.
                    // Both are turned off once the last region has been tested without a match. If
                    // echRegions is empty, neither tooltip is changed here.
                    for (int i = 0; i <= echRegions.Length - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            ToolTip_Echelles.Active = true;
                            ToolTip_Temps.Active = false;
                            break;
                        }
                        else if (i == echRegions.Length - 1)
                        {
                            ToolTip_Echelles.Active = false;
                            ToolTip_Temps.Active = false;
                        }
                    }
                }
            }
            else
            {
                // With no series selected there is nothing to describe, so both tooltips stay off.
                ToolTip_Echelles.Active = false;
                ToolTip_Temps.Active = false;
            }
        }

        /// <summary>
        /// Zoom-in tool. A left drag on the plot area sizes a rubber-band rectangle from
        /// zoomStartX/zoomStartY to the mouse, kept inside the graph region. Without a button, it
        /// only picks the cursor for the region under the mouse.
        /// </summary>
        private void TraiterMouseMoveZoomP(Graphics g, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomP.ico"));

                    // Turns on drawing of the zoom box. The repaint at the end of the left-button
                    // branch draws it.
                    affCadreZoomGraph = true;
                    // The rectangle is normalised so Width and Height stay positive whichever way
                    // the drag goes. X and Y are offset by the picture box's Left/Top.
                    if (e.X > zoomStartX)
                    {
                        rectCadreZoomGraph.X = (int)(pictureBox_Chart.Left + zoomStartX);

                        // Dragging right past the region's right edge clamps the width to the
                        // distance from the start to that edge.
                        if (e.X < graphRegion.GetBounds(g).Right)
                        {
                            rectCadreZoomGraph.Width = (int)(e.X - zoomStartX);
                        }
                        else
                        {
                            rectCadreZoomGraph.Width = (int)(graphRegion.GetBounds(g).Right - zoomStartX);
                        }
                    }
                    else
                    {
                        // Dragging left: the box starts at the mouse. Example: start at 100, mouse
                        // at 60 with region left at 80 clamps the box to start at 80 with width
                        // 20.
                        if (e.X > graphRegion.GetBounds(g).Left)
                        {
                            rectCadreZoomGraph.X = pictureBox_Chart.Left + e.X;
                            rectCadreZoomGraph.Width = (int)(zoomStartX - e.X);
                        }
                        else
                        {
                            rectCadreZoomGraph.X = (int)graphRegion.GetBounds(g).Left;
                            rectCadreZoomGraph.Width = (int)(zoomStartX - graphRegion.GetBounds(g).Left);
                        }
                    }

                    // The vertical extent follows the same rules against the region's top and
                    // bottom.
                    if (e.Y > zoomStartY)
                    {
                        rectCadreZoomGraph.Y = (int)(pictureBox_Chart.Top + zoomStartY);

                        if (e.Y < graphRegion.GetBounds(g).Bottom)
                        {
                            rectCadreZoomGraph.Height = (int)(e.Y - zoomStartY);

                        }
                        else
                        {
                            rectCadreZoomGraph.Height = (int)(graphRegion.GetBounds(g).Bottom - zoomStartY);

                        }
                    }
                    else
                    {
                        if (e.Y > graphRegion.GetBounds(g).Top)
                        {
                            rectCadreZoomGraph.Y = pictureBox_Chart.Top + e.Y;
                            rectCadreZoomGraph.Height = (int)(zoomStartY - e.Y);
                        }
                        else
                        {
                            // Dragging up past the region top pins the box to the top edge, offset
                            // by the picture box's Top.
                            rectCadreZoomGraph.Y = (int)(pictureBox_Chart.Top + graphRegion.GetBounds(g).Top);
                            rectCadreZoomGraph.Height = (int)(zoomStartY - graphRegion.GetBounds(g).Top);
                        }
                    }
                }
                else if (expAction == ZoneAction.axeTemps)
                {
                    // On the time axis or a scale, dragging only shows the horizontal or vertical
                    // zoom cursor, and no rectangle is drawn.
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHP.ico"));
                }
                else if ((int)expAction > 0)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVP.ico"));
                }
                else { }
                // Repaints on each left-button move so the rubber band tracks the mouse.
                pictureBox_Chart.Refresh();
            }
            else
            {
                // Hover cursors: plot area, time axis, or one of the scale regions. Anywhere else
                // the "No" cursor shows that the tool does nothing there.
                if (graphRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomP.ico"));
                }
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHP.ico"));
                }
                else
                {
                    bool found = false;
                    // echRegions is indexed by position in selectedEchelles, so it must hold at
                    // least as many entries as there are selected scales.
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVP.ico"));
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.No;
                    }
                }
            }
        }
        /// <summary>
        /// Zoom-out tool during a move: only sets the cursor for the dragged or hovered area. The
        /// zoom-out itself is done by TraiterMouseUpZoomM.
        /// </summary>
        private void TraiterMouseMoveZoomM(Graphics g, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomM.ico"));
                }
                else if (expAction == ZoneAction.axeTemps)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHM.ico"));
                }
                else if ((int)expAction > 0)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVM.ico"));
                }
                else { }
            }
            else
            {
                // Hover cursor selection matches the zoom-in tool, with the zoom-out icons.
                if (graphRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomM.ico"));
                }
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomHM.ico"));
                }
                else
                {
                    bool found = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomVM.ico"));
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.No;
                    }
                }
            }
        }
        /// <summary>
        /// Drag zoom: the zoom factor grows or shrinks with the distance dragged from clicX/clicY,
        /// starting from zoomInitX/zoomInitY. The origin is rescaled so the point under the
        /// original click stays fixed on screen.
        /// </summary>
        private void TraiterMouseMoveZoomD(Graphics g, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomD.ico"));

                    // Dragging right or not at all: zoom = zoomInitX × ln(d/100 + e). At d = 0
                    // this gives exactly zoomInitX, and at d = 100 about 1.31 × zoomInitX.
                    float oldZX = pChartXAxis.zoomX;
                    if (e.X - clicX >= 0)
                    {
                        pChartXAxis.zoomX = (float)(zoomInitX * Math.Log((e.X - clicX) / 100 + Math.E));
                    }
                    else
                    {
                        // Dragging left: zoom = zoomInitX / (d/100 + 1), so 100 px left halves it.
                        // Both formulas meet at zoomInitX when d = 0.
                        pChartXAxis.zoomX = (float)(zoomInitX * 1 / ((clicX - e.X) / 100 + 1));
                    }

                    // With c = click distance from the region left, origin' = (origin + c) × ratio
                    // − c. This keeps the content under the click at the same pixel while the zoom
                    // changes.
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / oldZX) + ((clicX - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / oldZX) - (clicX - graphRegion.GetBounds(g).Left)); //on retire la distance par rapport au départ du graphe dans la multiplication par le coeff

                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        float oldZY = pChartYAxis[selectedEchelles[i]].zoomY;
                        // Vertically, moving up (clicY − e.Y ≥ 0) enlarges zoomY and moving down
                        // shrinks it. Each selected scale starts from its own zoomInitY entry.
                        if (clicY - e.Y >= 0)
                        {
                            pChartYAxis[selectedEchelles[i]].zoomY = (float)(zoomInitY[i] * Math.Log((clicY - e.Y) / 100 + Math.E));
                        }
                        else
                        {
                            pChartYAxis[selectedEchelles[i]].zoomY = (float)(zoomInitY[i] * 1 / ((e.Y - clicY) / 100 + 1));
                        }
                        // Same fixed-point rescaling as X, measured from the region top.
                        pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY * (pChartYAxis[selectedEchelles[i]].zoomY / oldZY) + ((clicY - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[i]].zoomY / oldZY) - (clicY - graphRegion.GetBounds(g).Top));
                    }
                }
                else if (expAction == ZoneAction.axeTemps)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDH.ico"));

                    float oldZX = pChartXAxis.zoomX;
                    if (e.X - clicX >= 0)
                    {
                        pChartXAxis.zoomX = (float)(zoomInitX * Math.Log((e.X - clicX) / 100 + Math.E));
                    }
                    else
                    {
                        pChartXAxis.zoomX = (float)(zoomInitX * 1 / ((clicX - e.X) / 100 + 1));
                    }
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / oldZX) + ((clicX - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / oldZX) - (clicX - graphRegion.GetBounds(g).Left));
                }
                else if ((int)expAction > 0)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDV.ico"));

                    // Dragging on a single scale zooms only that scale. Here the starting zoom is
                    // read from zoomInitY[0].
                    int numEch = (int)expAction - 1;

                    float oldZY = pChartYAxis[selectedEchelles[numEch]].zoomY;
                    if (clicY - e.Y >= 0)
                    {
                        pChartYAxis[selectedEchelles[numEch]].zoomY = (float)(zoomInitY[0] * Math.Log((clicY - e.Y) / 100 + Math.E));
                    }
                    else
                    {
                        pChartYAxis[selectedEchelles[numEch]].zoomY = (float)(zoomInitY[0] * 1 / ((e.Y - clicY) / 100 + 1));
                    }
                    // Keeps the clicked Y position fixed on this one scale while its zoom changes.
                    pChartYAxis[selectedEchelles[numEch]].originY = (float)(pChartYAxis[selectedEchelles[numEch]].originY * (pChartYAxis[selectedEchelles[numEch]].zoomY / oldZY)) + ((clicY - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[numEch]].zoomY / oldZY) - (clicY - graphRegion.GetBounds(g).Top));
                }
                else { }
                // Repaints after every drag step so the zoom is applied live.
                pictureBox_Chart.Refresh();
            }
            else
            {
                // Hover cursors for drag zoom mirror the other zoom tools.
                if (graphRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomD.ico"));
                }
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDH.ico"));
                }
                else
                {
                    bool found = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.zoomDV.ico"));
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.No;
                    }
                }
            }
        }
        /// <summary>
        /// Pan tool. A left drag sets the pan offsets from the anchor positions ancienX/ancienY,
        /// and no button only chooses the open-hand cursor for the region.
        /// </summary>
        private void TraiterMouseMoveTranslation(Graphics g, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                if (expAction == ZoneAction.graphique)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHand.ico"));
                    // decalageX = anchor − mouse. Dragging 30 px right gives −30, and since
                    // drawing subtracts decalageX (see the note hit test), the content moves 30 px
                    // right.
                    pChartXAxis.decalageX = pChartXAxis.ancienX - e.X;

                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        // In the plot area every selected scale pans vertically by the same mouse
                        // delta.
                        pChartYAxis[selectedEchelles[i]].decalageY = pChartYAxis[selectedEchelles[i]].ancienY - e.Y;
                    }
                }
                else if (expAction == ZoneAction.axeTemps)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandH.ico"));
                    pChartXAxis.decalageX = pChartXAxis.ancienX - e.X;
                }
                else if ((int)expAction > 0)
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandV.ico"));
                    // On a single scale only that scale's vertical offset changes, using the same
                    // expAction-to-scale mapping as the zoom tools.
                    pChartYAxis[selectedEchelles[(int)expAction - 1]].decalageY = pChartYAxis[selectedEchelles[(int)expAction - 1]].ancienY - e.Y;
                }
                else { }
                // Repaints each step so the pan follows the mouse.
                pictureBox_Chart.Refresh();
            }
            else
            {
                // Hover shows open-hand cursors for plot, time axis or scale, and "No" elsewhere.
                if (graphRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHand.ico"));
                }
                else if (timeLocRegion.IsVisible(e.X, e.Y))
                {
                    pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHandH.ico"));
                }
                else
                {
                    bool found = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++)
                    {
                        if (echRegions[i].IsVisible(e.X, e.Y))
                        {
                            pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.openHandV.ico"));
                            found = true;
                            break;
                        }
                    }
                    if (found == false)
                    {
                        pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.No;
                    }
                }
            }
        }

        /// <summary>
        /// Scan cursor: shows a cross over the plot area. While the left button is held it moves
        /// the series pointers to the mouse date, repaints and raises OnChartScan.
        /// </summary>
        private void TraiterMouseMoveCurseur(Graphics g, MouseEventArgs e)
        {
            // The cursor is set on every move, with or without a button, so it reflects the region
            // under the mouse.
            if (graphRegion.IsVisible(e.X, e.Y))
            {
                pictureBox_Chart.Cursor = new System.Windows.Forms.Cursor(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.cross.ico"));
            }
            else
            {
                pictureBox_Chart.Cursor = System.Windows.Forms.Cursors.No;
            }
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                DateTime mousePosDate;
                // Same mouse-X-to-date conversion as in TraiterMouseMoveNote.
                mousePosDate = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - graphRegion.GetBounds(g).Left)) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                // Nearest-sample mode: pointers snap to the sample closest in time rather than to
                // the one before the mouse date.
                FindPointeursX(mousePosDate, false, true);
                pictureBox_Chart.Refresh();
                OnChartScan(new EventArgs());
            }
        }

        //Fonction qui place les pointeurs des courbes à la date de la souris, segmentSearch = pointeur sur le point qui précède la date
        private void FindPointeursX(DateTime mousePosDate, bool segmentSearch, bool scanEnCours)
        {
            //Pour chaque courbe, on définit le indexPointeur qui sera sur le point d'enregistrement le plus proche de la position du curseur sur la date
            double ecartX = 0;
            // xDate and ecartX are reused scratch values: first for comparing the two neighbouring
            // samples, later for the nearest-date search across series.
            DateTime xDate;

            //On spécifie que le point n'a pas de commentaire
            voieNote = -1;

            // Each series gets pointeurX set to an index into pointsEnregistres, or −1 when it has
            // no samples.
            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].pointsEnregistres.Count > 0)
                {
                    // Starts at 0. If indiceMax is not above indiceMin the scan loop never runs
                    // and the pointer stays at 0.
                    pChartSeries[i].pointeurX = 0;

                    // Scans only the index range indiceMin+1..indiceMax, so j−1 is always at least
                    // indiceMin and valid.
                    for (int j = pChartSeries[i].indiceMin + 1; j <= pChartSeries[i].indiceMax; j++)
                    {
                        if (segmentSearch == true)
                        {
                            // Segment mode: the pointer goes to the sample just before the first
                            // sample at or after the mouse date. If no such sample exists, it goes
                            // to indiceMax.
                            if (pChartSeries[i].pointsEnregistres[j].d >= mousePosDate)
                            {
                                pChartSeries[i].pointeurX = j - 1;
                                break;
                            }

                            //Si ça arrive au bout, retourner final
                            if (j == pChartSeries[i].indiceMax)
                                pChartSeries[i].pointeurX = j;
                        }
                        else
                        {
                            // Nearest mode: finds the first sample at or after the mouse date,
                            // then keeps whichever of it and its predecessor is closer in time.
                            if (pChartSeries[i].pointsEnregistres[j].d >= mousePosDate)
                            {
                                pChartSeries[i].pointeurX = j;

                                //Tester si la proximité de j-1 ne serait pas meilleure
                                xDate = pChartSeries[i].pointsEnregistres[j].d;
                                ecartX = System.Math.Abs(xDate.Subtract(mousePosDate).TotalMilliseconds);

                                xDate = pChartSeries[i].pointsEnregistres[j - 1].d;
                                // Ties go to the later sample because the test is strict. Example:
                                // samples at 10:00 and 10:10 with the mouse at 10:04 give 6 min
                                // against 4 min, so the 10:00 sample is chosen.
                                if (ecartX > System.Math.Abs(xDate.Subtract(mousePosDate).TotalMilliseconds))
                                {
                                    pChartSeries[i].pointeurX = j - 1;
                                }
                                break;
                            }

                            //Si ça arrive au bout, retourner final
                            if (j == pChartSeries[i].indiceMax)
                            {
                                // The mouse date lies after every sample in range, so the last
                                // sample of the range is used.
                                pChartSeries[i].pointeurX = j;
                            }
                        }
                    }
                }
                else
                {
                    pChartSeries[i].pointeurX = -1;
                }
            }

            //Hors recherche de segment, seuls les pointeurs sur la date la plus proche de la souris restent actifs
            if (!segmentSearch)
            {
                // Narrowing applies only when no series is highlighted. Among all pointers it
                // finds the sample date nearest the mouse, then turns off every pointer not
                // exactly on that date.
                if (voieSurlignee == -1)
                {
                    // The search starts from the visible span as the largest distance and from
                    // firstVisibleDate as the date. If no pointer is closer than the span, only
                    // series with a sample at firstVisibleDate keep their pointer.
                    ecartX = System.Math.Abs(lastVisibleDate.Subtract(firstVisibleDate).TotalMilliseconds);
                    DateTime dateGauche = firstVisibleDate;

                    for (int i = 0; i <= pChartSeries.Count - 1; i++)
                    {
                        if (pChartSeries[i].pointeurX != -1)
                        {
                            // A strict comparison, so when two series are equally close the first
                            // one in pChartSeries sets dateGauche.
                            if (ecartX > System.Math.Abs(pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d.Subtract(mousePosDate).TotalMilliseconds))
                            {
                                ecartX = System.Math.Abs(pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d.Subtract(mousePosDate).TotalMilliseconds);
                                dateGauche = pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d;
                            }
                        }
                    }

                    for (int i = 0; i <= pChartSeries.Count - 1; i++)
                    {
                        if (pChartSeries[i].pointsEnregistres.Count > 0)
                        {
                            // Exact date equality, so series sampled at other instants lose their
                            // pointer even if they are close in time.
                            if (pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d != dateGauche)
                            {
                                pChartSeries[i].pointeurX = -1;
                            }
                        }
                        else
                        {
                            pChartSeries[i].pointeurX = -1;
                        }
                    }
                }
            }

            //Si une voie est surlignée, seul son pointeur est actif
            if (voieSurlignee != -1)
            {
                // A highlighted series overrides all others: only its pointer stays, even after
                // the nearest-date filtering.
                for (int i = 0; i <= pChartSeries.Count - 1; i++)
                {
                    if (i != voieSurlignee)
                    {
                        pChartSeries[i].pointeurX = -1;
                    }
                }
            }

            //Mémoriser la date pointée
            datePointee = debutPeriode;
            // datePointee is the date of the first series that still has a pointer, or
            // debutPeriode when none do.
            for (int i = 0; i <= pChartSeries.Count - 1; i++)
            {
                if (pChartSeries[i].pointeurX != -1)
                {
                    datePointee = pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d;
                    break;
                }
            }
        }

        /// <summary>
        /// Creates or edits the note for a series and date. An existing note with the same date and
        /// series is re-prompted and updated in place. Otherwise the prompt starts empty and a note
        /// is saved only if text was entered. Placement mode is always ended afterwards.
        /// </summary>
        private void AjouterNote(DateTime dateCommentaire, int numeroVoieCommentaire)
        {
            string strCom = "";
            bool noteExistante = false;
            int j;
            string strTooltip;

            // With no annotations there is nothing to match, so this goes straight to a fresh
            // prompt.
            if (this.pAnnotations.Count == 0)
            {
                strCom = SaisieNote(numeroVoieCommentaire, dateCommentaire, "");
                if (string.IsNullOrEmpty(strCom) == false)
                {
                    // DateTime.Now.Ticks is used as the note id.
                    SauverAnnotation(DateTime.Now.Ticks, numeroVoieCommentaire, dateCommentaire, strCom);
                }
            }
            else
            {
                noteExistante = false;
                for (j = 0; j <= this.pAnnotations.Count - 1; j++)
                {
                    // A note matches only on an exact date and the same series number.
                    // numeroVoieCommentaire may be negative for a general note, and
                    // SauverAnnotation then gives it no point index.
                    if (this.pAnnotations[j].DateComm == dateCommentaire && this.pAnnotations[j].NumSerieComm == numeroVoieCommentaire)
                    {
                        noteExistante = true;
                        // The current text is offered for editing. Whatever SaisieNote returns,
                        // including an empty or null string, replaces the text, and the entry
                        // remains in pAnnotations.
                        strCom = SaisieNote(numeroVoieCommentaire, dateCommentaire, this.pAnnotations[j].TexteComm);
                        this.pAnnotations[j].TexteComm = strCom;

                        strTooltip = "";
                        // Tooltip text matches the one built by SauverAnnotation: text only for a
                        // Ponctuelle campaign, otherwise the formatted date, a line break, then
                        // the text.
                        if (this.TypeCampagne == CampaignTypes.Ponctuelle)
                        {
                            strTooltip += strCom;
                        }
                        else
                        {
                            strTooltip += dateCommentaire.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n" + strCom;
                        }
                        this.pAnnotations[j].tooltipComm.SetToolTip(this.pictureBox_Chart, strTooltip);
                        break;
                    }
                }
                // No match was found, so this is a new note. An empty or cancelled input saves
                // nothing.
                if ((noteExistante == false))
                {
                    strCom = SaisieNote(numeroVoieCommentaire, dateCommentaire, "");
                    if (string.IsNullOrEmpty(strCom) == false)
                    {
                        SauverAnnotation(DateTime.Now.Ticks, numeroVoieCommentaire, dateCommentaire, strCom);
                    }
                }
            }
            // Leaves annotation-placement mode and clears the hovered series whether or not
            // anything was saved.
            useCursorNote = false;
            voieNote = -1;
            // Raises the annotations-changed event, then repaints so the change shows.
            OnAnnotationsChanged(new EventArgs());
            pictureBox_Chart.Refresh();
        }

        /// <summary>
        /// Prompts for note text, with at most 30 characters, titled by the series' full name or by
        /// the general-note label when the series number is negative. Returns the entered text cut
        /// to 30 characters, or the box's result unchanged when that is null.
        /// </summary>
        private string SaisieNote(int numVoieNote, DateTime dateHeureComm, string ancienCommentaire)
        {
            string strComm = "";
            string strTitle = "";

            // A negative series number means a general note, so no series name is looked up.
            if (numVoieNote < 0)
            {
                strTitle = Traductions.trad_Note_Generale;
            }
            else
            {
                strTitle = this.pChartSeries[numVoieNote].GetNomCompletVoie(true);
            }

            InputBox saisieCommentaire = new InputBox();
            // Limits input in the box, and the result is also truncated below.
            saisieCommentaire.MaxInputLength = 30;

            // For a Ponctuelle campaign the prompt shows a place name instead of a date. The place
            // is found by the index of the sample in series 0 whose date equals the note date,
            // which assumes pLieuxMesures lines up with those samples.
            if (this.TypeCampagne == CampaignTypes.Ponctuelle)
            {
                for (int i = 0; i <= this.pChartSeries[0].pointsEnregistres.Count - 1; i++)
                {
                    if (this.pChartSeries[0].pointsEnregistres[i].d == dateHeureComm)
                    {
                        // Only an exact date match opens the box. Without one, no prompt is shown
                        // and the empty string is returned, so AjouterNote saves nothing.
                        strComm = saisieCommentaire.ShowInputBox(strTitle + "\r\n" + this.pLieuxMesures[i].NomLieu + "\r\n\r\n(30 caractères max.) :" + "\r\n" + "Annuler pour supprimer la note", "Annotation", ancienCommentaire);
                        break;
                    }
                }
            }
            else
            {
                // Other campaign types show the formatted date in the prompt.
                strComm = saisieCommentaire.ShowInputBox(strTitle + "\r\n" + dateHeureComm.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n\r\n(30 caractères max.) :" + "\r\n" + "Annuler pour supprimer la note", "Annotation", ancienCommentaire);
            }

            // The null check guards the length test, and a null result is returned as is.
            if (strComm != null)
            {
                if (strComm.Length > 30) strComm = strComm.Substring(0, 30);
            }

            return strComm;
        }

        /// <summary>
        /// Builds a NoteGraphique from the given values, links it to the first sample of its series
        /// at or after the note date, gives it an inactive tooltip and appends it to pAnnotations.
        /// It does not repaint or raise events. AjouterNote does both after calling it.
        /// </summary>
        public void SauverAnnotation(long idRemarque, int numChannel, DateTime dateRemarque, string strRemarque)
        {
            NoteGraphique note = new NoteGraphique();

            note.IdComm = idRemarque;
            note.NumSerieComm = numChannel;
            note.DateComm = dateRemarque;
            note.TexteComm = strRemarque;

            //Chercher l'index du point à la position de la note
            if (numChannel >= 0)
            {
                // Linear scan for the first sample dated at or after the note. If every sample is
                // earlier, IndexPointComm is not assigned here.
                for (int i = 0; i <= this.pChartSeries[note.NumSerieComm].pointsEnregistres.Count - 1; i++)
                {
                    if (this.pChartSeries[note.NumSerieComm].pointsEnregistres[i].d >= note.DateComm)
                    {
                        note.IndexPointComm = i;
                        break;
                    }
                }
            }
            else
            {
                // General notes, with a negative series number, are tied to no sample.
                note.IndexPointComm = -1;
            }

            //Créer l'info-bulle de la note
            note.tooltipComm = new System.Windows.Forms.ToolTip();
            // Tooltip text: text only for Ponctuelle campaigns, otherwise the formatted date, a
            // line break, then the text.
            string strTooltip = "";
            if (this.TypeCampagne == CampaignTypes.Ponctuelle)
            {
                strTooltip += strRemarque;
            }
            else
            {
                strTooltip += dateRemarque.ToString(GraphicModule.DATEANDTIME_FORMAT) + "\r\n" + strRemarque;
            }
            note.tooltipComm.SetToolTip(this.pictureBox_Chart, strTooltip);
            // Each note has its own ToolTip, created inactive with no initial delay, so it appears
            // immediately once turned on.
            note.tooltipComm.Active = false;
            note.tooltipComm.InitialDelay = 0;
            // Notes are appended in call order, and AjouterNote's search returns the first match
            // on date and series.
            this.pAnnotations.Add(note);
        }
    }
}
