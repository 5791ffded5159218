using System.Drawing;
using EVBEBEX.MenuToolbar;
using EVBEBEX.Panel;

namespace EVBEBEX
{
    /// <summary>
    /// Thèmes de couleurs des contrôles EVBEBEX : ChangerTheme donne à un HoverGradientButton ou à un
    /// GraphicPanel les dégradés d'une teinte de base.
    /// </summary>
    public static class DesignModule
    {
        public enum ThemeCouleur
        {
            Normal,
            ThemeNoir,
            gris,
            Gray = gris,
            Blue,
            BLEU_CLAIR,
            rouge,
            NOVEMBRE
        }

        /// <summary>
        /// Qualité du texte, mêmes valeurs que System.Drawing.Text.TextRenderingHint
        /// </summary>
        public enum TextRendering
        {
            SystemDefault = 0,
            ClearType_VeryHigh = 5
        }

        /// <summary>
        /// Applique le thème au bouton ou au panel passé ; les autres contrôles restent inchangés.
        /// </summary>
        public static void ChangerTheme<T>(ref T controle, ThemeCouleur theme)
        {
            Color teinte = Teinte(theme);
            HoverGradientButton bouton = (object)controle as HoverGradientButton;
            GraphicPanel panneau = (object)controle as GraphicPanel;
            if (bouton != null)
            {
                Color[] d = Degrade(teinte);
                bouton.BackColorTop1 = d[0]; bouton.BackColorTop2 = d[1]; bouton.BackColorBottom1 = d[2]; bouton.BackColorBottom2 = d[3];
                d = Degrade(Melange(teinte, Color.White, 0.2f));
                bouton.HoverColorTop1 = d[0]; bouton.HoverColorTop2 = d[1]; bouton.HoverColorBottom1 = d[2]; bouton.HoverColorBottom2 = d[3];
                d = Degrade(Melange(teinte, Color.Black, 0.25f));
                bouton.ClickColorTop1 = d[0]; bouton.ClickColorTop2 = d[1]; bouton.ClickColorBottom1 = d[2]; bouton.ClickColorBottom2 = d[3];
                d = Degrade(Melange(teinte, Color.Black, 0.4f));
                bouton.SelectedColorTop1 = d[0]; bouton.SelectedColorTop2 = d[1]; bouton.SelectedColorBottom1 = d[2]; bouton.SelectedColorBottom2 = d[3];
                d = Degrade(Melange(teinte, Color.Black, 0.3f));
                bouton.SelectedHoverColorTop1 = d[0]; bouton.SelectedHoverColorTop2 = d[1]; bouton.SelectedHoverColorBottom1 = d[2]; bouton.SelectedHoverColorBottom2 = d[3];
                bouton.BorderNormalOutColor = bouton.BorderHoverOutColor = bouton.BorderSelectedOutColor = Melange(teinte, Color.Black, 0.4f);
                bouton.BorderNormalInColor = bouton.BorderHoverInColor = bouton.BorderSelectedInColor = Melange(teinte, Color.White, 0.4f);
                bouton.ForeColor = bouton.HoverForeColor = bouton.SelectedForeColor = Color.White;
                bouton.DisabledColor = Color.DarkGray;
                bouton.Invalidate();
            }
            else if (panneau != null)
            {
                panneau.TitleTopColor = Melange(teinte, Color.White, 0.5f);
                panneau.TitleMidColor = teinte;
                panneau.TitleBottomColor = Melange(teinte, Color.Black, 0.15f);
                panneau.TitleForeColor = Color.White;
                panneau.BorderColor = Melange(teinte, Color.White, 0.5f);
                panneau.Invalidate();
            }
        }

        private static Color Teinte(ThemeCouleur theme)
        {
            switch (theme)
            {
                case ThemeCouleur.ThemeNoir: return Color.FromArgb(40, 40, 40);
                case ThemeCouleur.gris: return Color.FromArgb(110, 110, 110);
                case ThemeCouleur.Blue: return Color.FromArgb(40, 80, 160);
                case ThemeCouleur.BLEU_CLAIR: return Color.FromArgb(70, 140, 210);
                case ThemeCouleur.rouge: return Color.FromArgb(172, 12, 26);
                case ThemeCouleur.NOVEMBRE: return Color.FromArgb(190, 100, 20);
                default: return Color.FromArgb(15, 110, 145);
            }
        }

        /// <summary>
        /// Dégradé « cristal » : haut clair (Top1 vers Top2), bas sur la teinte (Bottom1 vers Bottom2)
        /// </summary>
        internal static Color[] Degrade(Color teinte)
        {
            return new Color[] { Melange(teinte, Color.White, 0.6f), Melange(teinte, Color.White, 0.25f), teinte, Melange(teinte, Color.White, 0.15f) };
        }

        private static Color Melange(Color a, Color b, float part)
        {
            return Color.FromArgb((int)(a.R + (b.R - a.R) * part), (int)(a.G + (b.G - a.G) * part), (int)(a.B + (b.B - a.B) * part));
        }

        /// <summary>
        /// Format de texte correspondant à un alignement de contenu
        /// </summary>
        internal static StringFormat Format(ContentAlignment alignement)
        {
            int a = (int)alignement;
            StringFormat format = new StringFormat();
            // ContentAlignment : bits 0-2 en haut, 4-6 au milieu, 8-10 en bas ; gauche/centre/droite dans chaque groupe.
            format.LineAlignment = (a & 0x7) != 0 ? StringAlignment.Near : (a & 0x70) != 0 ? StringAlignment.Center : StringAlignment.Far;
            format.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
            return format;
        }

        /// <summary>
        /// Place un objet de la taille donnée dans la zone selon l'alignement
        /// </summary>
        internal static Rectangle Placer(ContentAlignment alignement, Size taille, Rectangle zone)
        {
            StringFormat format = Format(alignement);
            int x = zone.X + (int)format.Alignment * (zone.Width - taille.Width) / 2;
            int y = zone.Y + (int)format.LineAlignment * (zone.Height - taille.Height) / 2;
            format.Dispose();
            return new Rectangle(new Point(x, y), taille);
        }
    }
}
