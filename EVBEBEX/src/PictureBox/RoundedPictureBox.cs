/*
 * Draws a picture box whose image is clipped to a rounded rectangle, with an optional soft drop
 * shadow and outline. OnPaint builds one rounded path from the control size, the corner radius and
 * the space kept for the shadow. It fills an offset copy of that path with a gradient as the
 * shadow, limits the base image drawing to the path, and then strokes the border over it.
 * GetDrawableSize reports the size left once the shadow margin is removed.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace EVBEBEX.PictureBox
{
    public class RoundedPictureBox : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Backing fields for the designer properties. OMBRE_W is both the margin kept free at the
        /// right and bottom and the distance the shadow is shifted.
        /// </summary>
        bool p_ombre = true;
        bool p_border = true;
        int p_borderWidth = 3;
        Color p_borderColor = Color.Black;
        float p_rayonArc = 8;
        const int OMBRE_W = 10;

        #region PROPERTIES

        /// <summary>
        /// Obtient ou définit si une ombre portée doit être dessinée
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit si une ombre portée doit être dessinée")]
        public bool Shadow
        {
            get { return p_ombre; }
            set
            {
                p_ombre = value;
            }
        }
        /// <summary>
        /// Obtient ou définit si une bordure doit être dessinée
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit si une bordure doit être dessinée")]
        public bool Border
        {
            get { return p_border; }
            set
            {
                p_border = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la couleur de la bordure
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la couleur de la bordure")]
        public Color BorderColor
        {
            get { return p_borderColor; }
            set
            {
                p_borderColor = value;
            }
        }

        /// <summary>
        /// Obtient ou définit le rayon de l'arrondi
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit le rayon de l'arrondi")]
        public float RayonArc
        {
            get { return p_rayonArc; }
            set
            {
                p_rayonArc = value;
            }
        }

        /// <summary>
        /// Obtient ou définit la largeur de la bordure 
        /// </summary>
        [Category("Appearance")]
        [Description("Obtient ou définit la largeur de la bordure")]
        public int BorderWidth
        {
            get { return p_borderWidth; }
            set
            {
                p_borderWidth = value;
            }
        }
        #endregion PROPERTIES

        #region OVERRIDES
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics G = pe.Graphics;
            G.SmoothingMode = SmoothingMode.HighQuality;

            int OMBRE = 0;

            if (p_ombre)
                OMBRE = OMBRE_W;

            Pen pen = new Pen(p_borderColor, (float)p_borderWidth);
            pen.Alignment = PenAlignment.Center;

            // The shape is inset one pixel and shrunk by the shadow margin: a 200 by 100 control
            // with the shadow on gives the rectangle (1, 1, 188, 88).
            float W_PRISE_ENCOMPTE = (float)(Width - 2 - OMBRE);
            float H_PRISE_ENCOMPTE = (float)(Height - 2 - OMBRE);

            Rectangle rect = new Rectangle(1, 1, (int)W_PRISE_ENCOMPTE, (int)H_PRISE_ENCOMPTE);


            // Each side is a straight segment joined to a quarter-circle arc drawn in a 2*RayonArc
            // square. With radius 8 and the rectangle above, the top-right arc spans x 173 to 189,
            // which is the right edge.
            GraphicsPath path = new GraphicsPath();

            path.AddLine(rect.X + RayonArc, rect.Y, rect.X + rect.Width - RayonArc * 2, rect.Y);
            // Coin en haut a droite
            path.AddArc(rect.X + rect.Width - RayonArc * 2, rect.Y, RayonArc * 2, RayonArc * 2, 270, 90);

            path.AddLine(rect.X + rect.Width, rect.Y + RayonArc, rect.X + rect.Width, rect.Y + rect.Height - RayonArc * 2);
            path.AddArc(rect.X + rect.Width - RayonArc * 2, rect.Y + rect.Height - RayonArc * 2, RayonArc * 2, RayonArc * 2, 0, 90);

            path.AddLine(rect.X + rect.Width - RayonArc * 2, rect.Y + rect.Height, rect.X + RayonArc, rect.Y + rect.Height);
            path.AddArc(rect.X, rect.Y + rect.Height - RayonArc * 2, RayonArc * 2, RayonArc * 2, 90, 90);

            path.AddLine(rect.X, rect.Y + rect.Height - RayonArc * 2, rect.X, rect.Y + RayonArc);
            path.AddArc(rect.X, rect.Y, RayonArc * 2, RayonArc * 2, 180, 90);

            path.CloseFigure();

            if (p_ombre)
            {
                // The shadow is the same outline shifted OMBRE_W pixels right and down, so it
                // shows in the reserved margin.
                GraphicsPath shadowpath = new GraphicsPath();
                shadowpath = path.Clone() as GraphicsPath;

                Matrix shadowmatrix = new Matrix();
                shadowmatrix.Translate(OMBRE_W, OMBRE_W);
                shadowpath.Transform(shadowmatrix);

                SolidBrush shadowbrush = new SolidBrush(Color.FromArgb(60, Color.Gray));

                // The gradient runs from DimGray at the centre of the shifted shape to fully
                // transparent DimGray at its outline, giving a soft edge.
                PathGradientBrush shadowpathbrush = new PathGradientBrush(shadowpath);

                Rectangle shadowrect = new Rectangle((int)shadowpath.GetBounds().Left, (int)shadowpath.GetBounds().Top, (int)shadowpath.GetBounds().Width, (int)shadowpath.GetBounds().Height);
                shadowpathbrush.CenterPoint = new PointF(shadowrect.Left + shadowrect.Width / 2, shadowrect.Top + shadowrect.Height / 2);
                shadowpathbrush.CenterColor = Color.DimGray;
                Color[] col = new Color[] { Color.FromArgb(0, Color.DimGray) };
                shadowpathbrush.SurroundColors = col;

                // Width / 10000 is integer division, so below 10000 pixels it adds nothing and
                // scaleX is 0.9. scaleY starts at 0.9 or more and is capped, so it ends at 0.6.
                float scaleX = 0.9f + Width / 10000;
                float scaleY = 0.9f + Height / 10000;

                if (scaleX >= 0.99f)
                    scaleX = 0.99f;

                if (scaleY >= .6f)
                    scaleY = .6f;

                shadowpathbrush.FocusScales = new PointF(scaleX, scaleY);

                G.FillPath(shadowpathbrush, shadowpath);
            }

            // Clipping to the path before base.OnPaint keeps the image and background inside the
            // rounded shape. The clip is reset afterwards so the border is not cut.
            G.Clip = new Region(path);

            base.OnPaint(pe);

            G.ResetClip();

            if (p_border)
            {
                // The pen is centre-aligned, so half of BorderWidth falls outside the path and
                // half over the image.
                G.DrawPath(pen, path);
            }
        }
        #endregion OVERRIDES

        #region GESTION DE LA TAILLE
        public Size GetDrawableSize()
        {
            // Subtracts the shadow margin from each dimension and clamps at zero for controls
            // smaller than OMBRE_W; without a shadow the full size is returned. The one-pixel
            // inset used by OnPaint is not subtracted.
            Size drawable = new Size();

            if (Shadow)
            {
                if ((Width - OMBRE_W) > 0)
                    drawable.Width = (Width - OMBRE_W);
                else
                    drawable.Width = 0;

                if ((Height - OMBRE_W) > 0)
                    drawable.Height = (Height - OMBRE_W);
                else
                    drawable.Height = 0;
            }
            else
            {
                drawable.Width = Width;
                drawable.Height = Height;
            }

            return drawable;
        }
        #endregion GESTION DE LA TAILLE
    }
}
