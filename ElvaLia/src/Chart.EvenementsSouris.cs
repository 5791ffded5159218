/*
 * Handles the chart's statistics, painting and mouse input. CalculStatsGlobales computes
 * per-series minimum, maximum, mean, standard deviation and mean kinetic temperature over every
 * recorded point. CalculStatsAffichage computes the same values over the visible index range, or
 * copies the global ones. Mouse-down handlers record the click position and the clicked zone in
 * fields such as clicX, clicY, expAction, zoomStartX and zoomInitY. The matching mouse-up and
 * double-click handlers read those fields to pan, zoom, raise chart events or add notes. Pan and
 * zoom state lives in pChartXAxis and in each selected scale of pChartYAxis, as origin, offset and
 * zoom factors.
 */
namespace ElvaLia {
    using System;
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;

    public partial class Chart {
        #region "SubsAndFuncs"
        #region "AnalyseSerie"
        /// <summary>
        /// Recomputes the whole-series statistics for every series, then raises ChartStatsChanged
        /// once at the end. Points equal to GraphicModule.VALEUR_NULLE are skipped. A statistic
        /// that cannot be computed is left at that sentinel.
        /// </summary>
        public void CalculStatsGlobales() {
           
            int n = 0;
            for (int i = 0; i <= pChartSeries.Count - 1; i++) {
                // Every statistic is reset to the sentinel first, so a series with no recorded
                // points reports sentinels rather than stale values.
                pChartSeries[i].pValMin = GraphicModule.VALEUR_NULLE;
                pChartSeries[i].pValMax = GraphicModule.VALEUR_NULLE;
                pChartSeries[i].pValMoy = GraphicModule.VALEUR_NULLE;
                pChartSeries[i].pEcartType = GraphicModule.VALEUR_NULLE;
                pChartSeries[i].pValMKT = GraphicModule.VALEUR_NULLE;

                if (pChartSeries[i].pointsEnregistres.Count > 0) {
                    n = 0;
                    // The running minimum and maximum start from the first point even when it is
                    // the sentinel. The sentinel checks below replace it with the first valid
                    // value.
                    float vmin = pChartSeries[i].GetValueAt(0);
                    float vmax = vmin;
                    double val;
                    val = 0;

                    for (int k = 0; k <= pChartSeries[i].pointsEnregistres.Count - 1; k++) {
                        // Only non-sentinel points feed the sum, the extremes and the count n.
                        if (pChartSeries[i].GetValueAt(k) != GraphicModule.VALEUR_NULLE) {
                            val = val + pChartSeries[i].GetValueAt(k);
                            if (vmin == GraphicModule.VALEUR_NULLE) {
                                vmin = pChartSeries[i].GetValueAt(k);
                            }
                            if (pChartSeries[i].GetValueAt(k) < vmin) {
                                vmin = pChartSeries[i].GetValueAt(k);
                            }
                            if (vmax == GraphicModule.VALEUR_NULLE) {
                                vmax = pChartSeries[i].GetValueAt(k);
                            }
                            if (pChartSeries[i].GetValueAt(k) > vmax) {
                                vmax = pChartSeries[i].GetValueAt(k);
                            }
                            n = n + 1;
                        }
                    }

                    // When every point is the sentinel, vmin and vmax never change and stay at the
                    // sentinel.
                    pChartSeries[i].pValMin = vmin;
                    pChartSeries[i].pValMax = vmax;
                    // The mean is taken over valid points only. For values 10, sentinel, 20, n is
                    // 2 and the mean is 15.
                    if (n > 0)
                        pChartSeries[i].pValMoy = (float)(val / n);
                    else
                        pChartSeries[i].pValMoy = GraphicModule.VALEUR_NULLE;

                    double sommeCarres = 0;

                    // This is the population standard deviation, dividing by n rather than n-1.
                    // For values 1, 2, 3 the mean is 2, the squared deviations sum to 2, and the
                    // result is sqrt(2/3), about 0.816.
                    if (n > 0) {
                        for (int k = 0; k <= pChartSeries[i].pointsEnregistres.Count - 1; k++) {
                            if (pChartSeries[i].GetValueAt(k) != GraphicModule.VALEUR_NULLE) {
                                sommeCarres = sommeCarres + System.Math.Pow((pChartSeries[i].GetValueAt(k) - pChartSeries[i].pValMoy), 2);
                            }
                        }
                        pChartSeries[i].pEcartType = (float)System.Math.Sqrt(sommeCarres / n);
                    } else {
                        pChartSeries[i].pEcartType = GraphicModule.VALEUR_NULLE;
                    }

                    // Any exception in the mean kinetic temperature block leaves pValMKT at the
                    // sentinel; the other statistics are already stored.
                    try { 
                        float R = (float)83144.72;
                        float dH = (float)8.314472;
                        float tC = 0;
                        float sigma = 0;

                        // The mean kinetic temperature is computed only for series flagged
                        // CalculPossibleMKT that have at least one valid point, so the log below
                        // is never taken of a sum over zero points.
                        if (pChartSeries[i].CalculPossibleMKT == true && n > 0) {
                            for (int k = 0; k <= pChartSeries[i].pointsEnregistres.Count - 1; k++) {
                                if (pChartSeries[i].GetValueAt(k) == GraphicModule.VALEUR_NULLE) continue;
                                // Each value is converted to kelvin before use. Fahrenheit uses (F
                                // + 459.67) / 1.8, so 77 °F gives 298.15 K. Celsius adds 273.15,
                                // so 25 °C gives 298.15 K. Any other unit is used as given.
                                if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureF) {
                                    tC = (pChartSeries[i].GetValueAt(k) + (float)459.67) / (float)1.8;
                                } else {
                                    if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureC) {
                                        tC = pChartSeries[i].GetValueAt(k) + (float)273.15;
                                    } else {
                                        tC = pChartSeries[i].GetValueAt(k);
                                    }
                                }
                                // Each term is exp(-R/(dH*T)) with T in kelvin; R/dH is ΔH/R =
                                // 83144.72 J/mol / 8.314472 J/mol/K = 10000 K, so a point at 300 K
                                // adds exp(-33.3). If T is zero the division gives infinity rather
                                // than throwing, so the catch below only covers exceptions thrown
                                // elsewhere in the block.
                                sigma = (float)(sigma + System.Math.Exp(-R / (dH * tC)));
                            }
                            // The MKT divisor is n, the count of valid points the loop above sums.
                            // Temperatures of 300 K and 310 K give a result between the two values
                            // that leans toward the higher one.
                            pChartSeries[i].pValMKT = (float)(R / dH / (-1 * System.Math.Log(sigma / n)));
                            // The kelvin result is converted back to the series' own unit with the
                            // inverse formulas, so pValMKT can be compared directly with pValMin
                            // and pValMax.
                            if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureF) {
                                pChartSeries[i].pValMKT = (float)(pChartSeries[i].pValMKT * 1.8 - 459.67);
                            } else {
                                if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureC) {
                                    pChartSeries[i].pValMKT = pChartSeries[i].pValMKT - (float)273.15;
                                } else {
                                    pChartSeries[i].pValMKT = pChartSeries[i].pValMKT;
                                }
                            }
                        } else {
                            pChartSeries[i].pValMKT = GraphicModule.VALEUR_NULLE;
                        }

                    } catch (Exception e) {
                        pChartSeries[i].pValMKT = GraphicModule.VALEUR_NULLE;
                    }

                } // if pointsenregistres
            } // for i

            // Listeners are notified once, after all series have been updated.
            EventArgs e1 = new EventArgs();
            OnChartStatsChanged(e1);
        }


        /// <summary>
        /// Fills the _t statistics shown for the displayed range. When pUseStatsAffichage is true,
        /// it repeats the CalculStatsGlobales computation over the points from indiceMin to
        /// indiceMax of each series. Otherwise it copies the global values, so CalculStatsGlobales
        /// should have run first. It raises ChartStatsChanged either way.
        /// </summary>
        public void CalculStatsAffichage() {
            int n;
            int i;
            if (pUseStatsAffichage == true) {
                n = 0;
                for (i = 0; i <= pChartSeries.Count - 1; i++) {
                    pChartSeries[i].pValMin_t = GraphicModule.VALEUR_NULLE;
                    pChartSeries[i].pValMax_t = GraphicModule.VALEUR_NULLE;
                    pChartSeries[i].pValMoy_t = GraphicModule.VALEUR_NULLE;
                    pChartSeries[i].pEcartType_t = GraphicModule.VALEUR_NULLE;
                    pChartSeries[i].pValMKT_t = GraphicModule.VALEUR_NULLE;

                    if (pChartSeries[i].pointsEnregistres.Count > 0) {
                        n = 0;
                        // The extremes start from the value at indiceMin, which is read before the
                        // date-overlap test below.
                        float vmin = pChartSeries[i].GetValueAt(pChartSeries[i].indiceMin);
                        float vmax = vmin;
                        double val;
                        val = 0;
                        // This tests whether the series lies wholly outside the visible window. It
                        // compares only the first and last recorded dates, so it treats
                        // pointsEnregistres as ordered by date.
                        if ((pChartSeries[i].pointsEnregistres[0].d > lastVisibleDate) || (pChartSeries[i].pointsEnregistres[pChartSeries[i].pointsEnregistres.Count - 1].d < firstVisibleDate)) {
                            pChartSeries[i].pValMin_t = GraphicModule.VALEUR_NULLE;
                            pChartSeries[i].pValMax_t = GraphicModule.VALEUR_NULLE;
                            pChartSeries[i].pValMoy_t = GraphicModule.VALEUR_NULLE;
                            pChartSeries[i].pEcartType_t = GraphicModule.VALEUR_NULLE;
                            pChartSeries[i].pValMKT_t = GraphicModule.VALEUR_NULLE;
                        } else {
                            // An empty or inverted index range, where indiceMin exceeds indiceMax,
                            // leads to the else branch further down and leaves every _t statistic
                            // at the sentinel.
                            if (pChartSeries[i].indiceMin <= pChartSeries[i].indiceMax) {
                                for (int k = pChartSeries[i].indiceMin; k <= pChartSeries[i].indiceMax; k++) {
                                    if (pChartSeries[i].GetValueAt(k) != GraphicModule.VALEUR_NULLE) {
                                        val = val + pChartSeries[i].GetValueAt(k);
                                        if (vmin == GraphicModule.VALEUR_NULLE) {
                                            vmin = pChartSeries[i].GetValueAt(k);
                                        }
                                        if (pChartSeries[i].GetValueAt(k) < vmin) {
                                            vmin = pChartSeries[i].GetValueAt(k);
                                        }
                                        if (vmax == GraphicModule.VALEUR_NULLE) {
                                            vmax = pChartSeries[i].GetValueAt(k);
                                        }
                                        if (pChartSeries[i].GetValueAt(k) > vmax) {
                                            vmax = pChartSeries[i].GetValueAt(k);
                                        }
                                        n = n + 1;
                                    }
                                }

                                pChartSeries[i].pValMin_t = vmin;
                                pChartSeries[i].pValMax_t = vmax;

                                if (n > 0) {
                                    pChartSeries[i].pValMoy_t = (float)(val / n);
                                } else {
                                    pChartSeries[i].pValMoy_t = GraphicModule.VALEUR_NULLE;
                                }

                                double sommeCarres = 0;

                                if (n > 0) {
                                    for (int k = pChartSeries[i].indiceMin; k <= pChartSeries[i].indiceMax; k++) {
                                        if (pChartSeries[i].GetValueAt(k) != GraphicModule.VALEUR_NULLE) {
                                            // The deviations are measured from pValMoy_t, the mean
                                            // of the visible range, not from the global mean.
                                            sommeCarres = sommeCarres + System.Math.Pow((pChartSeries[i].GetValueAt(k) - pChartSeries[i].pValMoy_t), 2);
                                        }
                                    }
                                    pChartSeries[i].pEcartType_t = (float)System.Math.Sqrt(sommeCarres / n);
                                } else {
                                    pChartSeries[i].pEcartType_t = GraphicModule.VALEUR_NULLE;
                                }

                                n = 0;
                                try {
                                    float R = (float)83144.72;
                                    float dH = (float)8.314472;
                                    float tC = 0;
                                    float sigma = 0;

                                    // A mean still at the sentinel means no valid point to sum.
                                    if (pChartSeries[i].CalculPossibleMKT == true && pChartSeries[i].pValMoy_t != GraphicModule.VALEUR_NULLE) {
                                        for (int k = pChartSeries[i].indiceMin; k <= pChartSeries[i].indiceMax; k++) {
                                            if (pChartSeries[i].GetValueAt(k) != GraphicModule.VALEUR_NULLE) {
                                                if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureF) {
                                                    tC = (pChartSeries[i].GetValueAt(k) + (float)459.67) / (float)1.8;
                                                } else {
                                                    if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureC) {
                                                        tC = pChartSeries[i].GetValueAt(k) + (float)273.15;
                                                    } else {
                                                        tC = pChartSeries[i].GetValueAt(k);
                                                    }
                                                }
                                                // Each valid point is converted to kelvin as in
                                                // CalculStatsGlobales, and adds one exponential
                                                // term.
                                                sigma = (float)(sigma + System.Math.Exp(-R / (dH * tC)));
                                                n = n + 1;
                                            }
                                        }
                                        // n was reset to zero before this loop and now counts only
                                        // the non-sentinel points that were summed.
                                        pChartSeries[i].pValMKT_t = (float)(R / dH / (-1 * System.Math.Log(sigma / n)));
                                        // The kelvin result is converted back to the series' unit
                                        // with the same inverse formulas as the global value.
                                        if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureF) {
                                            pChartSeries[i].pValMKT_t = (float)(pChartSeries[i].pValMKT_t * 1.8 - 459.67);
                                        } else {
                                            if (pChartSeries[i].Unite == GraphicModule.UniteTemperatureC) {
                                                pChartSeries[i].pValMKT_t = pChartSeries[i].pValMKT_t - (float)273.15;
                                            } else {
                                                pChartSeries[i].pValMKT_t = pChartSeries[i].pValMKT_t;
                                            }
                                        }
                                    } else {
                                        pChartSeries[i].pValMKT_t = GraphicModule.VALEUR_NULLE;
                                    }

                                } catch (Exception e) {
                                    pChartSeries[i].pValMKT_t = GraphicModule.VALEUR_NULLE;
                                }
                            }  // si on a des points dans la plage de date visible
                            else {
                                // This is reached when the index range is inverted. All display
                                // statistics are cleared to the sentinel.
                                pChartSeries[i].pValMin_t = GraphicModule.VALEUR_NULLE;
                                pChartSeries[i].pValMax_t = GraphicModule.VALEUR_NULLE;
                                pChartSeries[i].pValMoy_t = GraphicModule.VALEUR_NULLE;
                                pChartSeries[i].pEcartType_t = GraphicModule.VALEUR_NULLE;
                                pChartSeries[i].pValMKT_t = GraphicModule.VALEUR_NULLE;
                            }
                        }
                    } // if pointsenregistres
                } // for i
            } else {
                // With display statistics turned off, the _t fields mirror the whole-series
                // values, so the displayed figures match the global ones.
                for (i = 0; i <= pChartSeries.Count - 1; i++) {
                    pChartSeries[i].pValMin_t = pChartSeries[i].pValMin;
                    pChartSeries[i].pValMax_t = pChartSeries[i].pValMax;
                    pChartSeries[i].pValMoy_t = pChartSeries[i].pValMoy;
                    pChartSeries[i].pEcartType_t = pChartSeries[i].pEcartType;
                    pChartSeries[i].pValMKT_t = pChartSeries[i].pValMKT;
                }
            }

            // Notifies listeners once, whichever branch ran.
            EventArgs e1 = new EventArgs();
            OnChartStatsChanged(e1);
        }

        #endregion
        #region "EvenementsGraphique"
        /// <summary>
        /// Draws the chart onto the paint Graphics, then lets listeners draw on top through
        /// ChartPaint, using the same Graphics and the picture box bounds.
        /// </summary>
        private void pictureBox_Chart_Paint(object sender, PaintEventArgs e) {
            Graphics g = e.Graphics;
            TraceGraphique(g,
                pictureBox_Chart.Bounds, false, true);
            // The borner flag acts once. BornerTemps applies the requested start and end, then the
            // flag is cleared so later paints skip this step. The chart is traced a second time so
            // that the painted image shows the new time bounds.
            if (pChartXAxis.borner == true) {
                BornerTemps(
                    pChartXAxis.borneDebut,
                    pChartXAxis.borneFin);
                pChartXAxis.borner = false;
                TraceGraphique(g,
                    pictureBox_Chart.Bounds, false, true);
            }
            OnChartPaint(new PaintEventArgs(g, pictureBox_Chart.Bounds));
        }

        private void pictureBox_Chart_Resize(object sender, EventArgs e) {
            // Refresh repaints at once, so the chart is traced again at the new size.
            pictureBox_Chart.Refresh();
        }

        #endregion
        #region "EvenementsSouris"
        /// <summary>
        /// Acts only in arrow mode. It uses the clicX and clicY stored by the preceding MouseDown,
        /// because a double-click carries no coordinates. Zones are tested in this order: plot
        /// area, time axis, title band, then each scale.
        /// </summary>
        private void pictureBox_Chart_DoubleClick(object sender, EventArgs e) {
            if (RadioArrow == true) {

                //Click dans la zone graphique
                if (graphRegion.IsVisible((float)clicX, (float)clicY)) {
                    if (voieSurlignee == -1) {
                        // An ID of -2 stands for the background. It is used both for the plot area
                        // with no series highlighted and for the title band.
                        OnDoubleClickArrierePlan(new ChartEventArgs(-2));
                    } else {
                        long IdVoie = 0;
                        // voieSurlignee, set by TraiterMouseDownPointeur during the same click, is
                        // an index into pChartSeries. The event carries that series' IdVoie rather
                        // than the index.
                        IdVoie = pChartSeries[voieSurlignee].IdVoie;
                        OnDoubleClickSerie(new ChartEventArgs(IdVoie));
                    }
                } else {
                    //Click dans l'axe temps
                    if (timeLocRegion.IsVisible((float)clicX, (float)clicY)) {
                        // An ID of -1 stands for the time axis.
                        OnDoubleClickAbscisse(new ChartEventArgs(-1));
                    } else {
                        //Click ds le titre
                        if (topRegion.IsVisible((float)clicX, (float)clicY)) {
                            OnDoubleClickArrierePlan(new ChartEventArgs(-2));
                        } else {
                            //Click dans l'un des axes ordonnees                       
                            for (int i = 0; i <= selectedEchelles.Count - 1; i++) {
                                if (echRegions[i].IsVisible((float)clicX, (float)clicY)) {
                                    OnDoubleClickEchelle(new ChartEventArgs(selectedEchelles[i]));
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The chart is repainted after every double-click, whether or not an event was raised.
            pictureBox_Chart.Refresh();
        }

        /// <summary>
        /// Dispatches a mouse press by tool mode. Note mode takes priority. Otherwise a left click
        /// goes to the hand, pointer, annotation or zoom handler, and a right click cancels a
        /// pending zoom frame or raises RightMouseDown. The Graphics created here is passed to the
        /// handlers and disposed after the try block.
        /// </summary>
        private void pictureBox_Chart_MouseDown(object sender, MouseEventArgs e) {

            Graphics g;
            g = pictureBox_Chart.CreateGraphics();
            try {

                // The click position is stored for the DoubleClick handler and for later mouse-up
                // work.
                clicX = e.X;
                clicY = e.Y;

                // In note mode only a left click does anything, and none of the other tools are
                // consulted.
                if (useCursorNote == true) {
                    if (e.Button == MouseButtons.Left) {
                        TraiterMouseDownNote(g, e);
                    }
                } else {
                    int ancVoieSurlign = voieSurlignee;
                    if (e.Button == MouseButtons.Left) {
                        bool actionTerminee = false;
                        // action main -----------------------------
                        if (this.RadioHand == true) {
                            TraiterMouseDownTranslation(g, e);
                            actionTerminee = true;
                            //---------------------- action curseur/pointeur ------------------------
                        } else if ((this.RadioArrow || this.RadioCurseur) && e.Button == MouseButtons.Left &&
                         graphRegion.IsVisible(e.X, e.Y) == true) {
                            // The pointer branch leaves actionTerminee false, so the zoom checks
                            // below still run after it.
                            TraiterMouseDownPointeur(g, e);
                        } else if (this.RadioArrow == true && topRegion.IsVisible(e.X, e.Y) == true) {
                            // In arrow mode, a click in the title band only looks for annotations
                            // there, and the zoom checks are skipped.
                            FindAnnotationsGraphique(g, new Point(e.X, e.Y), true, true);
                            actionTerminee = true;
                        }
                        if (actionTerminee == false) {
                            //------------------------------------ action zoom positif ---------------------------
                            if (this.RadioZoom == true) {
                                TraiterMouseDownZoomP(g, e);

                            } else if ((this.RadioZoomM == true || this.RadioZoomD == true) && e.Button == MouseButtons.Left) {
                                TraiterMouseDownZoomMD(g, e);
                            }
                        }
                    }

                    // A right click while the zoom frame is shown only hides and empties the
                    // frame. RightMouseDown is raised only when no frame is shown.
                    if (e.Button == MouseButtons.Right) {
                        if (affCadreZoomGraph == true) {
                            affCadreZoomGraph = false;
                            rectCadreZoomGraph.Width = 0;
                            rectCadreZoomGraph.Height = 0;
                            pictureBox_Chart.Refresh();
                        } else {
                            OnRightMouseDown(e);
                        }
                    }

                } // else
            } catch (Exception ex) {

            }
            // Any exception thrown by the handlers is caught and ignored, so this disposal is
            // reached either way.
            g.Dispose();
        }

        /// <summary>
        /// Adds a note at the clicked time. It maps the click x to a date, lets FindPointeursX pick
        /// a point in each series, and tests whether the click falls on that point's marker in a
        /// selected series. On a hit, the note goes to that point's date and series. Otherwise it
        /// goes to datePointee with series -1. With no selected series, no note is added.
        /// </summary>
        private void TraiterMouseDownNote(Graphics g, MouseEventArgs e) {
            DateTime d;
            int i;
            float pointeurX;
            float pointeurY;
            GraphicsPath path;
            Region reg1;
            // Maps pixel x to a date: seconds = (originX + x offset in the plot) * periodeSec /
            // (plot width * zoomX). With width 1000, zoomX 1, originX 0 and periodeSec 3600, a
            // click 250 px in gives 900 s after debutPeriode.
            d = debutPeriode.AddSeconds((pChartXAxis.originX +
             (e.X - graphRegion.GetBounds(g).Left)) * periodeSec /
             (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
            // FindPointeursX sets each series' pointeurX index. A value of -1 marks a series with
            // no matching point, which the test below skips.
            FindPointeursX(d, false, true);
            Serie series;
            for (i = 0; i <= selectedSeries.Count - 1; i++) {
                series = pChartSeries[selectedSeries[i]];
                if (series.pointeurX > -1) {
                    // Maps a point's date back to pixel x: plot left + seconds since debutPeriode
                    // * pasW, minus the pending pan offset decalageX and the origin originX.
                    pointeurX = (float)(graphRegion.GetBounds(g).X +
                     (series.pointsEnregistres[series.pointeurX].d.Subtract(debutPeriode)).TotalSeconds *
                     pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                    // Maps a value to pixel y on the series' scale (Ech). Larger values give
                    // smaller y, so they plot higher. Min * pasH anchors the scale minimum, and
                    // decalageY and originY apply the pan.
                    pointeurY = (float)(graphRegion.GetBounds(g).Top +
                     graphRegion.GetBounds(g).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY +
                     pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                     pChartSeries[selectedSeries[i]].GetValueAt(pChartSeries[selectedSeries[i]].pointeurX) *
                     pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                     pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY -
                     pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                    // The hit area is a circle of radius 4 px centred on the point.
                    path = new GraphicsPath();
                    path.AddEllipse(pointeurX - 4, pointeurY - 4, 8, 8);
                    reg1 = new Region(path);
                    if (reg1.IsVisible(e.X, e.Y) == true) {
                        AjouterNote(series.pointsEnregistres[series.pointeurX].d, selectedSeries[i]);
                        return;
                    }
                }
                // The fallback note is added only after the last selected series has failed its
                // hit test.
                if (i == selectedSeries.Count - 1) {
                    AjouterNote(datePointee, -1);
                }
            }
        } //_MouseDownNotes


        /// <summary>
        /// Starts a hand-mode drag. It records in expAction which zone was grabbed, shows the
        /// matching closed-hand cursor from the assembly's embedded resources, and stores the
        /// starting pixel in ancienX or ancienY for the axes that will move.
        /// </summary>
        private void TraiterMouseDownTranslation(Graphics g, MouseEventArgs e) {
            int i;
            // Grabbing the plot area pans time and every selected scale, so all of them record the
            // start y.
            if (graphRegion.IsVisible(e.X, e.Y) == true) {
                this.expAction = ZoneAction.graphique;
                pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHand.ico"));
                pChartXAxis.ancienX = e.X;
                for (i = 0; i <= selectedEchelles.Count - 1; i++) {
                    pChartYAxis[selectedEchelles[i]].ancienY = e.Y;
                }
            } else if (timeLocRegion.IsVisible(e.X, e.Y) == true) {
                // Grabbing the time axis pans only horizontally, so no scale records a start y.
                this.expAction = ZoneAction.axeTemps;
                pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandH.ico"));
                pChartXAxis.ancienX = e.X;
            } else {
                bool found = false;
                for (i = 0; i <= selectedEchelles.Count - 1; i++) {
                    // echRegions is indexed by the position in selectedEchelles, as in the
                    // double-click handler.
                    if (echRegions[i].IsVisible(e.X, e.Y) == true) {
                        if (e.Button == MouseButtons.Left) {
                            // Scale zones are encoded as their position in selectedEchelles plus
                            // one. The zoom mouse-up handler decodes them by subtracting one.
                            this.expAction = (ZoneAction)(i+1) ;
                            pictureBox_Chart.Cursor = new Cursor(Assembly.GetExecutingAssembly().GetManifestResourceStream("ElvaLia.Cursors.closedHandV.ico"));
                            pChartYAxis[selectedEchelles[i]].ancienY = e.Y;
                        }
                        found = true;
                        break;
                    }
                }
                // A press outside every zone clears expAction and restores the arrow cursor.
                if (found == false) {
                    this.expAction = ZoneAction.aucune;
                    pictureBox_Chart.Cursor = Cursors.Arrow;
                }
            }
        }

        /// <summary>
        /// Handles a press in the plot area in arrow or cursor mode. An annotation hit takes
        /// precedence. Otherwise it tries to highlight the series segment under the click and
        /// records its date in datePointee. In cursor mode it places pointers on every series and
        /// raises ChartScan.
        /// </summary>
        private void TraiterMouseDownPointeur(Graphics g, MouseEventArgs e) {
            bool ret;
            ret = this.FindAnnotationsGraphique(g, new Point(e.X, e.Y), true, false);
            // When FindAnnotationsGraphique reports a hit, nothing else happens. No series is
            // highlighted or cleared, and ChartScan is not raised.
            if (ret == false) {
                int i;
                // The highlight is cleared before testing, so a click away from every segment
                // leaves no series highlighted.
                voieSurlignee=-1;
                // This is the same pixel-to-date mapping as in TraiterMouseDownNote.
                DateTime d = debutPeriode.AddSeconds((pChartXAxis.originX + (e.X - graphRegion.GetBounds(g).Left)) * periodeSec / (graphRegion.GetBounds(g).Width * pChartXAxis.zoomX));
                FindPointeursX(d, true, false);
                float pointeurX, pointeurY, pointeurX2, pointeurY2;
                GraphicsPath path; 
                Point[] ptas; 
                Region reg1; 
                for (i = 0; i <= selectedSeries.Count - 1; i++) {
                    // A segment runs from the pointed point to the next one. A series whose
                    // pointer is -1 or on its last point has no segment to test.
                    if (pChartSeries[selectedSeries[i]].pointeurX != -1 && pChartSeries[selectedSeries[i]].pointeurX != pChartSeries[selectedSeries[i]].pointsEnregistres.Count - 1) {
                        pointeurX = (float)(graphRegion.GetBounds(g).X +
                         (pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX].d.Subtract(debutPeriode)).TotalSeconds *
                         pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                        pointeurY = (float)(graphRegion.GetBounds(g).Top +
                         graphRegion.GetBounds(g).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY +
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                         pChartSeries[selectedSeries[i]].GetEstimatedValueAt(pChartSeries[selectedSeries[i]].pointeurX) *
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY -
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                        pointeurX2 = (float)(graphRegion.GetBounds(g).X +
                         (pChartSeries[selectedSeries[i]].pointsEnregistres[pChartSeries[selectedSeries[i]].pointeurX + 1].d.Subtract(debutPeriode)).TotalSeconds *
                         pChartXAxis.pasW - pChartXAxis.decalageX - pChartXAxis.originX);
                        pointeurY2 = (float)(graphRegion.GetBounds(g).Top +
                         graphRegion.GetBounds(g).Height * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].zoomY +
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].Min * pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                         pChartSeries[selectedSeries[i]].GetEstimatedValueAt(pChartSeries[selectedSeries[i]].pointeurX + 1) *
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].pasH -
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].decalageY -
                         pChartYAxis[pChartSeries[selectedSeries[i]].Ech].originY);
                        // The hit area is a quadrilateral around the segment, widened 4 px beyond
                        // each end and reaching 8 px above and below the line. Vertices use the
                        // estimated values at both ends.
                        path = new GraphicsPath();
                        ptas = new Point[4];
                        ptas[0].X = (int)(pointeurX - 4); ptas[0].Y = (int)(pointeurY - 8);
                        ptas[1].X = (int)(pointeurX - 4); ptas[1].Y = (int)(pointeurY + 8);
                        ptas[2].X = (int)(pointeurX2 + 4); ptas[2].Y = (int)(pointeurY2 + 8);
                        ptas[3].X = (int)(pointeurX2 + 4); ptas[3].Y = (int)(pointeurY2 - 8);

                        path.AddPolygon(ptas);
                        reg1 = new Region(path);
                        // The first matching series in selectedSeries order wins.
                        if (reg1.IsVisible(e.X, e.Y) == true) {
                            voieSurlignee = selectedSeries[i];
                            break;
                        }
                    }
                } 
                // Once a series is highlighted, every other series loses its pointer, so only the
                // highlighted one shows a position.
                if (voieSurlignee != -1) {
                    for (i = 0; i <= pChartSeries.Count - 1; i++) {
                        if (i == voieSurlignee) {
                            datePointee = pChartSeries[i].pointsEnregistres[pChartSeries[i].pointeurX].d;
                        } else {
                            pChartSeries[i].pointeurX = -1;
                        }
                    }
                } else {
                    // Without a highlight, cursor mode recomputes pointers with the other
                    // FindPointeursX flags, so every series again shows its value at the clicked
                    // time.
                    if (RadioCurseur == true) {
                        FindPointeursX(d, false, true);
                    }
                }
                // emission d'un ChartScan en mode curseur
                if (this.RadioCurseur) {
                    // ChartScan is raised on every non-annotation click in cursor mode, whether or
                    // not a series was highlighted.
                    EventArgs e1 = new EventArgs();
                    OnChartScan(e1);
                }  
            }
        } // _MouseDownPointing

        /// <summary>
        /// Begins a zoom-in gesture by recording the clicked zone in expAction. In the plot area,
        /// it also records the start point and anchors an empty zoom frame there.
        /// TraiterMouseUpZoomP later decides between a frame zoom and a click zoom.
        /// </summary>
        private void TraiterMouseDownZoomP(Graphics g, MouseEventArgs e) {
            if (graphRegion.IsVisible(e.X, e.Y) == true) {
                this.expAction = ZoneAction.graphique;
                zoomStartX = e.X;
                zoomStartY = e.Y;
                // The frame starts with zero size. If it is never enlarged, mouse-up treats the
                // press as a simple click zoom.
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;

                // le top du right est le top du graphe plus le Y du click
                rectCadreZoomGraph.Y = pictureBox_Chart.Top + e.Y;
                // The frame's position is offset by the picture box's Left and Top, so it lies in
                // the parent's coordinate space rather than the picture box's.
                rectCadreZoomGraph.X = pictureBox_Chart.Left + e.X;
            } else {
                if (timeLocRegion.IsVisible(e.X, e.Y) == true) {
                    this.expAction = ZoneAction.axeTemps;
                } else {
                    bool found = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++) {
                        if (echRegions[i].IsVisible(e.X, e.Y) == true) {
                            // Scale zones use the same position-plus-one encoding as in
                            // TraiterMouseDownTranslation.
                            this.expAction = (ZoneAction)(i+1);
                            found = true;
                            break;
                        }
                    }
                    if (found == false) {
                        this.expAction = ZoneAction.aucune;
                    }
                }
            }
        }

        /// <summary>
        /// Begins a zoom-out or drag-zoom gesture. It records the zone and saves the zoom factors
        /// as they were at the press, in zoomInitX and zoomInitY.
        /// </summary>
        private void TraiterMouseDownZoomMD(Graphics g, MouseEventArgs e) {
            clicX = e.X;
            clicY = e.Y;
            if (graphRegion.IsVisible(e.X, e.Y) == true) {
                this.expAction = ZoneAction.graphique;
                zoomInitX = pChartXAxis.zoomX;
                // For the plot area, zoomInitY holds one saved factor per selected scale, in
                // selectedEchelles order.
                zoomInitY = new float[selectedEchelles.Count];
                for (int i = 0; i <= selectedEchelles.Count - 1; i++) {
                    zoomInitY[i] = pChartYAxis[selectedEchelles[i]].zoomY;
                }
            } else {
                if (timeLocRegion.IsVisible(e.X, e.Y)) {
                    this.expAction = ZoneAction.axeTemps;
                    zoomInitX = pChartXAxis.zoomX;
                } else {
                    bool found = false;
                    for (int i = 0; i <= selectedEchelles.Count - 1; i++) {
                        if (echRegions[i].IsVisible(e.X, e.Y) == true) {
                            this.expAction = (ZoneAction)(i+1);
                            found = true;
                            // For a single scale, zoomInitY holds just that scale's factor. Its
                            // meaning therefore depends on expAction, and index 0 is not the first
                            // selected scale.
                            zoomInitY = new float[1];
                            zoomInitY[0] = pChartYAxis[selectedEchelles[i]].zoomY;
                            break;
                        }
                    }
                    if (found == false) {
                        this.expAction = ZoneAction.aucune;
                    }
                }
            }
        }


        /// <summary>
        /// In note mode, releasing the button ends note mode. Otherwise it finishes the gesture for
        /// the current tool, clears expAction, repaints and recomputes the display statistics. Only
        /// ZoomM has a mouse-up step among the zoom-out modes. ZoomD does nothing extra here.
        /// </summary>
        private void pictureBox_Chart_MouseUp(object sender, MouseEventArgs e) {
            Graphics g;
            g = pictureBox_Chart.CreateGraphics();

            // Note mode lasts for a single click. It is switched off and voieNote is cleared, and
            // the statistics are not recomputed.
            if (useCursorNote == true) {
                useCursorNote = false;
                voieNote = -1;
                pictureBox_Chart.Refresh();

            } else {
                // The hand-mode release is handled for any button. The zoom releases need the left
                // button.
                if (this.RadioHand == true) {
                    TraiterMouseUpTranslation(g, e);

                } else if (this.RadioZoom == true && e.Button == MouseButtons.Left) {
                    TraiterMouseUpZoomP(g, e);

                } else if (this.RadioZoomM == true && e.Button == MouseButtons.Left) {
                    TraiterMouseUpZoomM(g, e);
                }
                // expAction is cleared on every release, so the next press must set the zone
                // again.
                this.expAction = ZoneAction.aucune;
                pictureBox_Chart.Refresh();
                // Refresh repaints at once, so the statistics are computed after the chart has
                // been traced with the new zoom and origin.
                CalculStatsAffichage();
            }
            g.Dispose();
        }


        /// <summary>
        /// Ends a pan. It folds each pending offset into its origin and zeroes it, so the next drag
        /// starts from zero. With originX 100 and decalageX 30, originX becomes 130. Every selected
        /// scale is updated, whichever zone was dragged.
        /// </summary>
        private void TraiterMouseUpTranslation(Graphics g, MouseEventArgs e) {
            int i;
            pChartXAxis.originX = pChartXAxis.originX + pChartXAxis.decalageX;
            pChartXAxis.decalageX = 0.0;
            for (i = 0; i <= selectedEchelles.Count - 1; i++) {
                pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY + pChartYAxis[selectedEchelles[i]].decalageY;
                pChartYAxis[selectedEchelles[i]].decalageY = 0.0;
            }
        }

        /// <summary>
        /// Applies a zoom-in on release, based on the zone stored in expAction. In the plot area, a
        /// large enough frame zooms so the frame fills the plot. A smaller one zooms 10 % around
        /// the click. The time axis zooms x only, and a scale zone zooms only that scale.
        /// </summary>
        private void TraiterMouseUpZoomP(Graphics g, MouseEventArgs e) {
            float valTempZoom;
            int i;
            float valTempZoomy;
            // zoomer sur le graphe en cours
            if (this.expAction == ZoneAction.graphique) {
                // A frame zoom needs both sides at least 1 px and at least one side 10 px or more.
                // Anything smaller counts as a click, which also avoids dividing by a zero width
                // or height.
                if ((rectCadreZoomGraph.Width >= 10 || rectCadreZoomGraph.Height >= 10) && (rectCadreZoomGraph.Width >= 1 && rectCadreZoomGraph.Height >= 1)) {
                    valTempZoom = pChartXAxis.zoomX;
                    // The new zoom is scaled by plot size over frame size. With a plot 800 px wide
                    // and a frame 200 px wide, zoomX becomes four times larger.
                    pChartXAxis.zoomX = pChartXAxis.zoomX * (graphRegion.GetBounds(g).Width / rectCadreZoomGraph.Width);
                    // The origin is rescaled by the zoom ratio, then shifted so the frame's centre
                    // lands at the plot's centre. With originX 0, a ratio of 4, a frame centre 400
                    // px in and a plot 800 px wide, originX becomes 400 * 4 - 400 = 1200.
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / valTempZoom) +
                        ((rectCadreZoomGraph.X - graphRegion.GetBounds(g).Left + rectCadreZoomGraph.Width / 2) *
                        (pChartXAxis.zoomX / valTempZoom) - (float)(graphRegion.GetBounds(g).Width / 2));
                    for (i = 0; i <= selectedEchelles.Count - 1; i++) {
                        valTempZoomy = pChartYAxis[selectedEchelles[i]].zoomY;
                        pChartYAxis[selectedEchelles[i]].zoomY = pChartYAxis[selectedEchelles[i]].zoomY *
                            (graphRegion.GetBounds(g).Height / rectCadreZoomGraph.Height);
                        pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY * (pChartYAxis[selectedEchelles[i]].zoomY / valTempZoomy) +
                        ((rectCadreZoomGraph.Y - graphRegion.GetBounds(g).Top + rectCadreZoomGraph.Height / 2) *
                        (pChartYAxis[selectedEchelles[i]].zoomY / valTempZoomy) - (float)(graphRegion.GetBounds(g).Height / 2));
                    }
                } else {
                    // This is a click zoom of 10 %, centred on the release point rather than on
                    // the frame. For example, zoomX 1 becomes 1.1.
                    valTempZoom = pChartXAxis.zoomX;
                    pChartXAxis.zoomX = (float)(pChartXAxis.zoomX * 1.1);
                    pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / valTempZoom) +
                        ((e.X - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / valTempZoom) - (float)(graphRegion.GetBounds(g).Width / 2));
                    for (i = 0; i <= selectedEchelles.Count - 1; i++) {
                        valTempZoomy = pChartYAxis[selectedEchelles[i]].zoomY;
                        pChartYAxis[selectedEchelles[i]].zoomY = (float)(pChartYAxis[selectedEchelles[i]].zoomY * 1.1);
                        pChartYAxis[selectedEchelles[i]].originY = pChartYAxis[selectedEchelles[i]].originY * (pChartYAxis[selectedEchelles[i]].zoomY / valTempZoomy) +
                        ((e.Y - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[i]].zoomY / valTempZoomy) - (float)(graphRegion.GetBounds(g).Height / 2));
                    }
                }
                // The frame is hidden and emptied only after a plot-area zoom.
                affCadreZoomGraph = false;
                rectCadreZoomGraph.Width = 0;
                rectCadreZoomGraph.Height = 0;

            } else if (this.expAction == ZoneAction.axeTemps) {
                // zoomer sur l'axe temps
                valTempZoom = pChartXAxis.zoomX;
                // For a time-axis zone, only zoomX and originX change, by the same 10 % rule
                // centred on the release x.
                pChartXAxis.zoomX = (float)(pChartXAxis.zoomX * 1.1);
                pChartXAxis.originX = pChartXAxis.originX * (pChartXAxis.zoomX / valTempZoom) + ((e.X - graphRegion.GetBounds(g).Left) * (pChartXAxis.zoomX / valTempZoom) - (float)(graphRegion.GetBounds(g).Width / 2));

            } else if ((int)this.expAction > 0) {
                // zoomer uniquement la courbe considerée
                valTempZoomy = pChartYAxis[selectedEchelles[(int)this.expAction-1]].zoomY;
                // expAction minus one gives the position in selectedEchelles. Only that scale's
                // zoomY and originY change, by 10 % centred on the release y.
                pChartYAxis[selectedEchelles[(int)this.expAction - 1]].zoomY = (float)(pChartYAxis[selectedEchelles[(int)this.expAction - 1]].zoomY * 1.1);
                pChartYAxis[selectedEchelles[(int)this.expAction - 1]].originY = pChartYAxis[selectedEchelles[(int)this.expAction - 1]].originY * (pChartYAxis[selectedEchelles[(int)this.expAction - 1]].zoomY / valTempZoomy) +
                ((e.Y - graphRegion.GetBounds(g).Top) * (pChartYAxis[selectedEchelles[(int)this.expAction - 1]].zoomY / valTempZoomy) - (float)(graphRegion.GetBounds(g).Height / 2));
            }
        }

        #endregion

        #endregion
    }
}
