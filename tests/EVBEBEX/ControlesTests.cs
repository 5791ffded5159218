using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using EVBEBEX;
using EVBEBEX.AlphaForms;
using EVBEBEX.ControlIPAdress;
using EVBEBEX.MenuToolbar;
using EVBEBEX.Panel;
using EVBEBEX.ProgressBar;
using Xunit;

namespace Tests.EVBEBEX
{
    public class ControlesTests
    {
        [Fact]
        public void GraphicPanel_se_replie_puis_se_deplie()
        {
            using (Form fenetre = new Form())
            {
                GraphicPanel panneau = new GraphicPanel { Sizable = true, Height = 200, Width = 300 };
                fenetre.Controls.Add(panneau);
                MethodInfo clic = typeof(GraphicPanel).GetMethod("ClickButton", BindingFlags.NonPublic | BindingFlags.Instance);

                clic.Invoke(panneau, new object[] { panneau, null });
                Assert.Equal(32, panneau.Height);
                clic.Invoke(panneau, new object[] { panneau, null });
                Assert.Equal(200, panneau.Height);
            }
        }
        private static Color Pixel(Control controle, int x, int y)
        {
            using (Bitmap image = new Bitmap(controle.Width, controle.Height))
            {
                controle.DrawToBitmap(image, new Rectangle(0, 0, controle.Width, controle.Height));
                return image.GetPixel(x, y);
            }
        }

        [Fact]
        public void Bouton_survole_selectionne_et_desactive_change_de_degrade()
        {
            HoverGradientButton bouton = new HoverGradientButton { Size = new Size(80, 40), BorderNormal = false, BorderHover = false, BorderSelected = false };
            bouton.BackColorTop1 = bouton.BackColorTop2 = bouton.BackColorBottom1 = bouton.BackColorBottom2 = Color.Blue;
            bouton.HoverColorTop1 = bouton.HoverColorTop2 = bouton.HoverColorBottom1 = bouton.HoverColorBottom2 = Color.Yellow;
            bouton.SelectedColorTop1 = bouton.SelectedColorTop2 = bouton.SelectedColorBottom1 = bouton.SelectedColorBottom2 = Color.Red;
            bouton.DisabledColor = Color.Lime;
            MethodInfo entree = typeof(HoverGradientButton).GetMethod("OnMouseEnter", BindingFlags.NonPublic | BindingFlags.Instance);
            MethodInfo sortie = typeof(HoverGradientButton).GetMethod("OnMouseLeave", BindingFlags.NonPublic | BindingFlags.Instance);

            Assert.Equal(Color.Blue.ToArgb(), Pixel(bouton, 40, 10).ToArgb());
            entree.Invoke(bouton, new object[] { EventArgs.Empty });
            Assert.Equal(Color.Yellow.ToArgb(), Pixel(bouton, 40, 10).ToArgb());
            sortie.Invoke(bouton, new object[] { EventArgs.Empty });
            bouton.Selected = true;
            Assert.Equal(Color.Red.ToArgb(), Pixel(bouton, 40, 30).ToArgb());
            bouton.Enabled = false;
            Color desactive = Pixel(bouton, 40, 30);
            Assert.True(desactive.G > 2 * (desactive.R + desactive.B), desactive.ToString());
        }

        [Fact]
        public void ChangerTheme_colore_bouton_et_panel()
        {
            HoverGradientButton bouton = new HoverGradientButton { Size = new Size(80, 40) };
            GraphicPanel panneau = new GraphicPanel { Size = new Size(200, 100) };

            DesignModule.ChangerTheme(ref bouton, DesignModule.ThemeCouleur.rouge);
            DesignModule.ChangerTheme(ref panneau, DesignModule.ThemeCouleur.rouge);
            Color fondBouton = Pixel(bouton, 40, 25);
            Color barrePanneau = Pixel(panneau, 100, 25);
            Assert.True(fondBouton.R > 2 * (fondBouton.G + fondBouton.B), fondBouton.ToString());
            Assert.True(barrePanneau.R > 2 * (barrePanneau.G + barrePanneau.B), barrePanneau.ToString());

            DesignModule.ChangerTheme(ref bouton, DesignModule.ThemeCouleur.Blue);
            fondBouton = Pixel(bouton, 40, 25);
            Assert.True(fondBouton.B > fondBouton.R + fondBouton.G / 2, fondBouton.ToString());
        }

        [Fact]
        public void Barre_de_progression_remplie_selon_la_valeur()
        {
            CrystalProgressBar barre = new CrystalProgressBar { Size = new Size(200, 20), GlowMode = CrystalProgressBar.DesignUIGlowModes.Teal };
            Color piste = Pixel(barre, 150, 10);

            barre.Value = 30;
            barre.Maximum = 60;
            Assert.NotEqual(piste, Pixel(barre, 90, 10));
            Assert.Equal(piste, Pixel(barre, 110, 10));
            // Comme FRM_chargementShadow : la valeur arrive avant le nouveau maximum, sans erreur, et la barre reste bornée.
            barre.Value = 150;
            Assert.NotEqual(piste, Pixel(barre, 195, 10));
            barre.Maximum = 300;
            Assert.NotEqual(piste, Pixel(barre, 90, 10));
            Assert.Equal(piste, Pixel(barre, 110, 10));
        }

        [Fact]
        public void Marquee_recule_et_reboucle_sur_la_minuterie()
        {
            using (CrystalMarquee marquee = new CrystalMarquee { MarqueeStyle = MarqueeAnimation.Backward, MarqueeSpeed = 10, MarqueePercent = 20f, PercentStep = 5f, PercentValue = -20f })
            {
                marquee.MarqueeStart();
                Stopwatch chrono = Stopwatch.StartNew();
                while (marquee.PercentValue == -20f && chrono.ElapsedMilliseconds < 3000)
                    Application.DoEvents();
                Assert.Equal(100f, marquee.PercentValue);
                while (marquee.PercentValue == 100f && chrono.ElapsedMilliseconds < 3000)
                    Application.DoEvents();
                marquee.MarqueeStop();
                Assert.Equal(95f, marquee.PercentValue);
            }
        }

        [Fact]
        public void Adresse_IP_texte_et_octets_aller_retour()
        {
            CTRL_IPAddress adresse = new CTRL_IPAddress { Text = "192.168.1.20" };
            Assert.Equal(new byte[] { 192, 168, 1, 20 }, adresse.GetAddressBytes());
            Assert.False(adresse.AnyBlank);

            adresse.SetAddressBytes(new byte[] { 10, 0, 0, 255 });
            Assert.Equal("10.0.0.255", adresse.Text);

            adresse.Text = "192.168.1.";
            Assert.True(adresse.AnyBlank);
            adresse.Text = "...";
            Assert.True(adresse.AnyBlank);
        }

        [Fact]
        public void Adresse_IP_champ_ramene_a_255()
        {
            CTRL_IPAddress adresse = new CTRL_IPAddress { ShowErrorField = false, Text = "300.1.2.3" };
            Assert.Equal("255.1.2.3", adresse.Text);
            Assert.Equal(new byte[] { 255, 1, 2, 3 }, adresse.GetAddressBytes());
        }

        [Fact]
        public void ShadowForm_dessine_sa_barre_et_se_deplace_par_elle()
        {
            using (ShadowForm fenetre = new ShadowForm { TexteTitre = "", CouleurBarreBottom = Color.Red, StartPosition = FormStartPosition.Manual, Location = new Point(100, 100), Size = new Size(200, 120) })
            {
                fenetre.Show();
                Assert.Equal(Color.Red.ToArgb(), Pixel(fenetre, 100, 25).ToArgb());
                MethodInfo appui = typeof(ShadowForm).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                MethodInfo mouvement = typeof(ShadowForm).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance);

                appui.Invoke(fenetre, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 50, 10, 0) });
                mouvement.Invoke(fenetre, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 70, 15, 0) });
                Assert.Equal(new Point(120, 105), fenetre.Location);
                // Sous la barre de titre, l'appui ne déplace pas la fenêtre.
                appui.Invoke(fenetre, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 50, 60, 0) });
                mouvement.Invoke(fenetre, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 90, 80, 0) });
                Assert.Equal(new Point(120, 105), fenetre.Location);
            }
        }
    }
}
