/*
 * Drives the ElvaLia Chart in a real, shown window and checks what it draws and computes.
 * Graphique builds three one-hour series on their own scales inside a UserChartControl, shows the
 * form and pumps its messages. Zone turns a chart region into pixel bounds, Souris and Glisser
 * feed mouse events by invoking the protected Control handlers through reflection, and Pixels
 * counts pixels close to a colour in a bitmap. The drawing tests check which quadrants of the
 * graph region hold each colour, the interaction tests check the visible time range or the
 * annotations after a drag or a click, and the tests without a window check statistics on a few
 * known values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ElvaLia;
using Xunit;

namespace Tests.ELVALIA
{
    public class GraphiqueTests
    {
        /// <summary>
        /// Point k of every series sits at t0 plus k minutes, so 61 points span 10:00 to 11:00 and
        /// the middle of the time axis is 10:30.
        /// </summary>
        static readonly DateTime t0 = new DateTime(2024, 3, 1, 10, 0, 0);

        // Trois séries sur une heure, chacune sur son échelle : rouge monte de 0 à 60, bleu descend, vert saute de 0 à 10.
        static UserChartControl Graphique(Form fenetre)
        {
            UserChartControl ucc = new UserChartControl { Dock = DockStyle.Fill };
            fenetre.ClientSize = new Size(900, 500);
            fenetre.Controls.Add(ucc);
            Color[] couleurs = { Color.Red, Color.Blue, Color.Lime };
            for (int s = 0; s < 3; s++)
            {
                Serie serie = new Serie(s) { TexteUnite = "u" + s, CouleurVoie = couleurs[s], EchelleUnique = true };
                for (int k = 0; k <= 60; k++)
                    serie.pointsEnregistres.Add(new GraphicModule.PointMesure { d = t0.AddMinutes(k), p = s == 0 ? k : s == 1 ? 60 - k : (k < 30 ? 0 : 10) });
                ucc.Graphique.ChartSeries.Add(serie);
            }
            ucc.InitialisationGraphique();
            // Showing the form and then pumping messages lets it lay out and paint before the
            // tests read regions or bitmaps.
            fenetre.Show();
            Application.DoEvents();
            return ucc;
        }

        static RectangleF Zone(Chart graphique, Region region)
        {
            // Region.GetBounds needs a Graphics for its coordinate space, so one is taken from the
            // picture box the chart draws on.
            using (Graphics g = graphique.pictureBox_Chart.CreateGraphics())
                return region.GetBounds(g);
        }

        static void Souris(Chart graphique, string evenement, float x, float y)
        {
            // Looks up OnMouseDown, OnMouseMove or OnMouseUp by name and calls it on
            // pictureBox_Chart, so the chart's handlers run without real input; the coordinates
            // are truncated to int, and the button is always left with one click.
            typeof(Control).GetMethod("On" + evenement, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(graphique.pictureBox_Chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
        }

        static void Glisser(Chart graphique, float x1, float y1, float x2, float y2)
        {
            // A single-step drag: press at the start, one move straight to the end, then release
            // there.
            Souris(graphique, "MouseDown", x1, y1);
            Souris(graphique, "MouseMove", x2, y2);
            Souris(graphique, "MouseUp", x2, y2);
        }

        /// <summary>
        /// Counts the pixels in the half-open box [x1, x2) × [y1, y2) whose summed RGB distance to
        /// the colour is under 90, so that antialiased edges still count; (230, 20, 20) against red
        /// gives 25 + 20 + 20 = 65 and is counted.
        /// </summary>
        static int Pixels(Bitmap image, Color couleur, float x1, float y1, float x2, float y2)
        {
            int n = 0;
            for (int x = (int)x1; x < (int)x2; x++)
                for (int y = (int)y1; y < (int)y2; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (Math.Abs(c.R - couleur.R) + Math.Abs(c.G - couleur.G) + Math.Abs(c.B - couleur.B) < 90) n++;
                }
            return n;
        }

        [Fact]
        public void Graphique_trace_chaque_serie_sur_son_echelle()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                Bitmap image = graphique.CreateChartBitmap(true);
                RectangleF r = Zone(graphique, graphique.graphRegion);
                float mx = r.Left + r.Width / 2, my = r.Top + r.Height / 2;

                Assert.Equal(3, graphique.ListeEchellesAffichees.Count);
                // Red rises across its full scale, so it must fill the lower-left and upper-right
                // quadrants; the upper-left quadrant, shrunk by 5 px on each side, must hold none
                // of it.
                Assert.True(Pixels(image, Color.Red, r.Left, my, mx, r.Bottom) > 50 && Pixels(image, Color.Red, mx, r.Top, r.Right, my) > 50);
                Assert.Equal(0, Pixels(image, Color.Red, r.Left + 5, r.Top + 5, mx - 5, my - 5));
                // Blue falls, so it is expected in the opposite pair of quadrants.
                Assert.True(Pixels(image, Color.Blue, r.Left, r.Top, mx, my) > 50 && Pixels(image, Color.Blue, mx, my, r.Right, r.Bottom) > 50);
                // The 10 px margins around the middle leave out the vertical jump of the green
                // series at 10:30, so each half sees only its low or its high level.
                Assert.True(Pixels(image, Color.Lime, r.Left, my, mx - 10, r.Bottom) > 50 && Pixels(image, Color.Lime, mx + 10, r.Top, r.Right, my) > 50);
            }
        }

        [Fact]
        public void Zoom_et_deplacement_changent_la_plage_visible()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                RectangleF r = Zone(graphique, graphique.graphRegion);

                graphique.SelectTool(GraphicModule.GraphTools.zoomAvant);
                // The zoom box spans 200 px of the graph width, so the visible range must start
                // after t0 and last less than 20 of the 60 minutes.
                Glisser(graphique, r.Left + 100, r.Top + 50, r.Left + 300, r.Top + 150);
                Application.DoEvents();
                DateTime debut = graphique.PremiereDateVisible;
                TimeSpan duree = graphique.DerniereDateVisible - debut;
                Assert.True(debut > t0 && duree < TimeSpan.FromMinutes(20), debut + " " + duree);

                graphique.SelectTool(GraphicModule.GraphTools.deplacement);
                // A 100 px drag to the left must move the range later by more than a minute, and
                // must keep its length to within a rounded whole second (precision 0).
                Glisser(graphique, r.Left + 300, r.Top + 50, r.Left + 200, r.Top + 50);
                Application.DoEvents();
                Assert.True(graphique.PremiereDateVisible > debut.AddMinutes(1));
                Assert.Equal(duree.TotalSeconds, (graphique.DerniereDateVisible - graphique.PremiereDateVisible).TotalSeconds, 0);
            }
        }

        [Fact]
        public void Outil_annotation_ajoute_une_note_saisie()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                RectangleF r = Zone(graphique, graphique.graphRegion);
                // Ticks are served by the message loop on this thread, so they can fill in and
                // accept the InputBox opened by the click below while that click is still being
                // handled; the timer stops itself once it has found the box.
                Timer saisie = new Timer { Interval = 50 };
                saisie.Tick += (o, e) =>
                {
                    InputBox boite = Application.OpenForms.OfType<InputBox>().FirstOrDefault();
                    if (boite == null) return;
                    saisie.Stop();
                    boite.Controls.OfType<TextBox>().First().Text = "Dégivrage";
                    ((Button)boite.AcceptButton).PerformClick();
                };
                saisie.Start();

                // Clic sur le point de 10:30 de la série rouge (valeur 30, au milieu de son échelle 0-60)
                graphique.SelectTool(GraphicModule.GraphTools.annotation);
                Souris(graphique, "MouseDown", r.Left + r.Width / 2, r.Top + r.Height / 2);
                // Disposing the timer keeps it from firing into the other tests.
                saisie.Dispose();

                Assert.Single(graphique.Annotations);
                // Index 0 is the red series, whose point lies under the click.
                Assert.Equal(0, graphique.Annotations[0].NumSerieComm);
                Assert.Equal(t0.AddMinutes(30), graphique.Annotations[0].DateComm);
                Assert.Equal("Dégivrage", graphique.Annotations[0].TexteComm);
            }
        }

        static Serie Serie(params float[] valeurs)
        {
            Serie serie = new Serie(0);
            for (int k = 0; k < valeurs.Length; k++)
                serie.pointsEnregistres.Add(new GraphicModule.PointMesure { d = t0.AddMinutes(k), p = valeurs[k] });
            return serie;
        }

        [Fact]
        public void Statistiques_sur_valeurs_connues()
        {
            // No window is needed for the statistics, so the chart is built alone.
            Chart graphique = new Chart();
            graphique.ChartSeries.Add(Serie(1, float.NaN, 3));
            graphique.CalculStatsGlobales();
            Serie s = graphique.ChartSeries[0];
            // The NaN is left out, so 1 and 3 give a mean of 2, and a standard deviation of 1 when
            // the squared deviations (1 + 1) are divided by the count, 2.
            Assert.Equal(new[] { 1f, 3f, 2f, 1f }, new[] { s.ValMin, s.ValMax, s.ValMoy, s.EcartType });
        }

        [Fact]
        public void MKT_en_celsius_sans_les_valeurs_manquantes()
        {
            Chart graphique = new Chart();
            // VALEUR_NULLE marks a missing value, which the MKT must leave out, so only 20 and 30
            // °C take part.
            Serie s = Serie(20, GraphicModule.VALEUR_NULLE, 30);
            s.CalculPossibleMKT = true;
            s.Unite = GraphicModule.UniteTemperatureC;
            graphique.ChartSeries.Add(s);
            graphique.CalculStatsGlobales();
            // ΔH/R = 10000 K
            double attendu = 10000 / -Math.Log((Math.Exp(-10000 / 293.15) + Math.Exp(-10000 / 303.15)) / 2) - 273.15;
            Assert.Equal(attendu, s.ValMKT, 1);
            // without the windowed statistics, the shown MKT is the global one
            graphique.UseStatsAffichage = false;
            graphique.CalculStatsAffichage();
            Assert.Equal(attendu, s.ValMKT_t, 1);
        }

        [Fact]
        public void Valeur_NaN_tracee_a_la_derniere_valeur_connue()
        {
            Assert.Equal(5f, Serie(5, float.NaN).GetEstimatedValueAt(1));
        }

        [Fact]
        public void Double_clic_sur_une_echelle_donne_son_numero_quand_une_autre_est_cachee()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                // Hiding series 0 and redrawing removes its scale, so the first scale region then
                // belongs to another series, and the double click there must report 1.
                graphique.ChartSeries[0].IsVisible = false;
                graphique.MiseAJourGraphique();
                Application.DoEvents();
                long echelle = -9;
                graphique.DoubleClickEchelle += (o, e) => echelle = e.NumeroItem;

                RectangleF r = Zone(graphique, graphique.echRegions[0]);
                // The double click event carries no position, so the preceding MouseDown is what
                // places it on the scale.
                Souris(graphique, "MouseDown", r.Left + r.Width / 2, r.Top + r.Height / 2);
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(graphique.pictureBox_Chart, new object[] { EventArgs.Empty });
                Assert.Equal(1, echelle);
            }
        }

        [Fact]
        public void Image_des_points_affiches_ne_trace_que_la_plage_visible()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                // Reframes to 10:30–11:00 before the 300×150 image is drawn; the two counts below
                // leave out the 20 px band from x = 140 to x = 160.
                graphique.RecadrerTemps(t0.AddMinutes(30), t0.AddMinutes(60));
                Application.DoEvents();
                Bitmap image = graphique.GenerateChartBitmap(300, 150, true);
                Assert.Equal(0, Pixels(image, Color.Red, 0, 0, 140, 150));
                Assert.True(Pixels(image, Color.Red, 160, 0, 300, 150) > 20);
            }
        }

        [Fact]
        public void Intervalle_de_temps_fixe_garde_au_trace()
        {
            using (Form fenetre = new Form())
            {
                Chart graphique = Graphique(fenetre).Graphique;
                graphique.ChartXAxis.IntervalleAuto = false;
                graphique.ChartXAxis.TimeIntervalle = 300;
                // Refresh repaints at once, so any recomputing of the interval while drawing
                // happens before the value is checked.
                graphique.pictureBox_Chart.Refresh();
                Assert.Equal(300, graphique.ChartXAxis.TimeIntervalle);
            }
        }
    }
}
