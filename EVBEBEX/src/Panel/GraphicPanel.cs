/*
 * Draws a panel control with rounded corners, a vertical gradient body, a three-colour title bar
 * with optional icon and a border, plus an optional drop shadow offset to the lower right. All
 * drawing happens in OnPaint, which rebuilds the rounded outline from the current size and fields
 * on every paint. A small child button lets the user collapse the panel to its title bar and
 * restore it; ClickButton swaps the height and keeps the expanded height in a field between
 * clicks. Only Title and TitleAlignement repaint when set; the other properties appear at the next
 * repaint.
 */
namespace EVBEBEX.Panel
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Text;
    using System.Windows.Forms;

    /// <summary>
    /// ParentControlDesigner lets the designer treat the panel as a container, so child controls
    /// can be dropped onto it at design time.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class GraphicPanel : System.Windows.Forms.Panel
    { private bool p_ombre;
        private string p_title;
        private Font p_titleFont;
        private Color p_titleTopColor;
        private Color p_titleMidColor;
        private Color p_titleBottomColor;
        private Color p_titleForeColor;
        private Image p_image;
        /// <summary>
        /// Height to restore when the panel is expanded again. It starts as the height at
        /// construction and is overwritten each time the panel collapses.
        /// </summary>
        private float p_originalHeight;
        /// <summary>
        /// Collapse/expand button. Its text, "-" or "+", is the only record of whether the panel is
        /// collapsed.
        /// </summary>
        private Button p_button;
        private eAlignement p_titleAlignement;
        private bool p_sizable;
        private Color p_borderColor;
        private int p_borderWidth;
        private Single p_rayonArc;
        private Color p_gradientColor1;
        private Color p_gradientColor2;
        /// <summary>
        /// Title bar height in pixels, used to centre the title text vertically.
        /// </summary>
        private const int TITRE_H = 30;
        /// <summary>
        /// Shadow offset in pixels on both axes. When Shadow is on, the frame also shrinks by this
        /// amount so the shadow fits inside the control.
        /// </summary>
        private const int OMBRE_W = 10;

        /// <summary>
        /// Must not be null, because OnPaint reads its Length. Setting it invalidates, so the new
        /// title is drawn at once.
        /// </summary>
        [Description("Obtient ou définit le titre du panel"), Category("Appearance")]
        public string Title
        {
            get
            {
                return this.p_title;
            }
            set
            {
                this.p_title = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Drawn at a fixed 26×26 size at (10,3) in the title bar, and it shifts the title text 24
        /// pixels to the right.
        /// </summary>
        [Category("Appearance"), Description("Obtient ou définit l'image de la barre de titre")]
        public System.Drawing.Image Image
        {
            get
            {
                return this.p_image;
            }
            set
            {
                this.p_image = value;
            }
        }

        /// <summary>
        /// When true, OnPaint shrinks the frame by OMBRE_W and paints a blurred copy of the outline
        /// underneath it.
        /// </summary>
        [Category("Appearance"), Description("Obtient ou définit si une ombre portée doit être dessinée")]
        public bool Shadow
        {
            get
            {
                return this.p_ombre;
            }
            set
            {
                this.p_ombre = value;
            }
        }

        /// <summary>
        /// The button's Visible flag is copied from this value during OnPaint, not in this setter.
        /// </summary>
        [Category("Appearance"), Description("Obtient ou définit si le bouton de redimensionnement est visible")]
        public bool Sizable
        {
            get
            {
                return this.p_sizable;
            }
            set
            {
                this.p_sizable = value;
            }
        }

        [Category("Appearance"), Description("Obtient ou définit la couleur de police du titre")]
        public Color TitleForeColor
        {
            get
            {
                return this.p_titleForeColor;
            }
            set
            {
                this.p_titleForeColor = value;
            }
        }

        [Category("Appearance"), Description("Obtient ou définit la 1ere couleur de fond du titre")]
        public Color TitleTopColor
        {
            get
            {
                return this.p_titleTopColor;
            }
            set
            {
                this.p_titleTopColor = value;
            }
        }

        [Category("Appearance"), Description("Obtient ou définit la 2eme couleur de fond du titre")]
        public Color TitleMidColor
        {
            get
            {
                return this.p_titleMidColor;
            }
            set
            {
                this.p_titleMidColor = value;
            }
        }

        [Category("Appearance"), Description("Obtient ou définit la 3eme couleur de fond du titre")]
        public Color TitleBottomColor
        {
            get
            {
                return this.p_titleBottomColor;
            }
            set
            {
                this.p_titleBottomColor = value;
            }
        }

        [Category("Appearance"), Description("Obtient ou définit la police du titre")]
        public Font TitleFont
        {
            get
            {
                return this.p_titleFont;
            }
            set
            {
                this.p_titleFont = value;
            }
        }

        [Description("Obtient ou définit la proprieté alignement du titre"), Category("Appearance")]
        public eAlignement TitleAlignement
        {
            get
            {
                return this.p_titleAlignement;
            }
            set
            {
                this.p_titleAlignement = value;
                this.Invalidate();
            }
        }

        [Description("Obtient ou définit la couleur de la bordure"), Category("Appearance")]
        public Color BorderColor
        {
            get
            {
                return this.p_borderColor;
            }
            set
            {
                this.p_borderColor = value;
            }
        }

        /// <summary>
        /// Each corner arc is drawn inside a square whose side is twice this value, so the default
        /// of 8 gives 16×16 corner squares.
        /// </summary>
        [Description("Obtient ou définit le rayon de l'arrondi"), Category("Appearance")]
        public float RayonArc
        {
            get
            {
                return this.p_rayonArc;
            }
            set
            {
                this.p_rayonArc = value;
            }
        }

        /// <summary>
        /// Used as the width of a pen centred on the outline, so half the stroke falls outside the
        /// path.
        /// </summary>
        [Description("Obtient ou définit la largeur de la bordure"), Category("Appearance")]
        public int BorderWidth
        {
            get
            {
                return this.p_borderWidth;
            }
            set
            {
                this.p_borderWidth = value;
            }
        }

        /// <summary>
        /// Top colour of the body gradient, which runs vertically over the full control height into
        /// BackGradientColor2.
        /// </summary>
        [Description("Obtient ou définit la 1ere couleur du dégradé de remplissage du panel"), Category("Appearance")]
        public Color BackGradientColor1
        {
            get
            {
                return this.p_gradientColor1;
            }
            set
            {
                this.p_gradientColor1 = value;
            }
        }

        [Description("Obtient ou définit la 2nde couleur du dégradé de remplissage du panel"), Category("Appearance")]
        public Color BackGradientColor2
        {
            get
            {
                return this.p_gradientColor2;
            }
            set
            {
                this.p_gradientColor2 = value;
            }
        }

        /// <summary>
        /// Sets the default appearance, turns on custom double-buffered painting and creates the
        /// collapse button, which is hidden because Sizable starts false.
        /// </summary>
        public GraphicPanel()
        {
            this.p_ombre = false;
            this.p_title = "";
            this.p_titleTopColor = Color.LightGray;
            this.p_titleMidColor = Color.DimGray;
            this.p_titleBottomColor = Color.Black;
            this.p_titleForeColor = Color.WhiteSmoke;
            this.p_image = null;
            this.p_sizable = false;
            this.p_borderColor = Color.LightSteelBlue;
            this.p_borderWidth = 3;
            this.p_rayonArc = 8f;
            this.p_gradientColor1 = Color.AliceBlue;
            this.p_gradientColor2 = Color.WhiteSmoke;
            this.p_titleAlignement = eAlignement.Left;
            // UserPaint and AllPaintingInWmPaint leave all drawing to OnPaint, DoubleBuffer stops
            // flicker, and ResizeRedraw repaints the whole control after a resize.
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.UserPaint, true);
            this.TitleFont = new Font("Arial", 12f, FontStyle.Bold);
          
            // The position set here uses the size at construction; OnResize moves the button again
            // whenever the size changes.
            this.p_button = new Button();
            this.p_button.Size = new System.Drawing.Size(14, 14);
            this.p_button.Location = new Point(base.Width - 18, 10);
            this.p_button.Visible = this.p_sizable;
            this.p_button.Font = new System.Drawing.Font("Arial", 10f, System.Drawing.FontStyle.Bold);
            this.p_button.Text = "-";
            this.p_button.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.p_button.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.p_button.MouseClick += new MouseEventHandler(this.ClickButton);
            base.Controls.Add(this.p_button);
            // Records the starting height so that an expand before any collapse has a value to
            // restore.
            this.p_originalHeight = (float)base.Height;
        }

        /// <summary>
        /// Paints in a fixed order: shadow, body gradient, then, clipped to the rounded outline,
        /// the title bar, title text and icon, then the unclipped border. Each GDI+ object it
        /// creates is disposed before it returns.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
          

            // A zero height would give a degenerate frame and gradient, so painting is skipped.
            if (this.Height > 0)
            {
                Graphics graphics = e.Graphics;
                Pen pen = new Pen(this.p_borderColor, (float)this.p_borderWidth);
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                // The shadow width is taken away from both frame dimensions, which leaves room for
                // the shadow copy offset by OMBRE_W.
                int largeurOmbre = 0;
                if (this.p_ombre)
                {
                    largeurOmbre = OMBRE_W;
                }
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Center;
                // Example: with Width 200 and Shadow on, the frame is 200-2-10 = 188 wide,
                // starting at x=1, so it ends at x=189.
                float largeurCadre = this.Width - 2 - largeurOmbre;
                float hauteurCadre = this.Height - 2 - largeurOmbre;
                // The 1-pixel inset keeps part of the border stroke inside the control area.
                Rectangle rectangle = new Rectangle(1, 1, (int)Math.Round(largeurCadre), (int)Math.Round(hauteurCadre));
                GraphicsPath graphicsPath = new GraphicsPath();
                // Builds the rounded rectangle clockwise from the top edge: each straight side is
                // followed by a 90° arc in a square of side 2×RayonArc, and CloseFigure joins the
                // last arc back to the start.
                graphicsPath.AddLine((float)rectangle.X + this.RayonArc, (float)rectangle.Y, (float)rectangle.X + (float)rectangle.Width - this.RayonArc * 2f, (float)rectangle.Y);
                graphicsPath.AddArc((float)rectangle.X + (float)rectangle.Width - this.RayonArc * 2f, (float)rectangle.Y, this.RayonArc * 2f, this.RayonArc * 2f, 270f, 90f);
                graphicsPath.AddLine(rectangle.X + rectangle.Width, (float)rectangle.Y + this.RayonArc, rectangle.X + rectangle.Width, (float)rectangle.Y + (float)rectangle.Height - this.RayonArc * 2f);
                graphicsPath.AddArc((float)rectangle.X + (float)rectangle.Width - this.RayonArc * 2f, (float)rectangle.Y + (float)rectangle.Height - this.RayonArc * 2f, this.RayonArc * 2f, this.RayonArc * 2f, 0f, 90f);
                graphicsPath.AddLine((float)rectangle.X + (float)rectangle.Width - this.RayonArc * 2f, (float)(rectangle.Y + rectangle.Height), (float)rectangle.X + this.RayonArc, (float)(rectangle.Y + rectangle.Height));
                graphicsPath.AddArc((float)rectangle.X, (float)rectangle.Y + (float)rectangle.Height - this.RayonArc * 2f, this.RayonArc * 2f, this.RayonArc * 2f, 90f, 90f);
                graphicsPath.AddLine((float)rectangle.X, (float)rectangle.Y + (float)rectangle.Height - this.RayonArc * 2f, (float)rectangle.X, (float)rectangle.Y + this.RayonArc);
                graphicsPath.AddArc((float)rectangle.X, (float)rectangle.Y, this.RayonArc * 2f, this.RayonArc * 2f, 180f, 90f);
                graphicsPath.CloseFigure();
                // The shadow is the same outline moved by OMBRE_W on both axes. It is filled
                // before the body, so the body covers everything but its lower-right edge.
                if (this.p_ombre)
                {
                    GraphicsPath graphicsPath2 = graphicsPath.Clone() as GraphicsPath;
                    Matrix matrix = new Matrix();
                    matrix.Translate(OMBRE_W, OMBRE_W);
                    graphicsPath2.Transform(matrix);
                    SolidBrush solidBrush = new SolidBrush(Color.FromArgb(60, Color.Gray));
                    // The path gradient runs from opaque DimGray at the centre to fully
                    // transparent on the outline, which softens the shadow's edge.
                    PathGradientBrush pathGradientBrush = new PathGradientBrush(graphicsPath2);
                    Rectangle rect = new Rectangle((int)graphicsPath2.GetBounds().Left, (int)graphicsPath2.GetBounds().Top, (int)graphicsPath2.GetBounds().Width, (int)graphicsPath2.GetBounds().Height);
                    
                    pathGradientBrush.CenterPoint = new PointF((float)(rect.Left + rect.Width / 2), (float)(rect.Top + rect.Height / 2));
                    pathGradientBrush.CenterColor = Color.DimGray;
                    Color color = Color.FromArgb(0, Color.DimGray);
                    // With one surround colour, that colour applies to the whole
                    // outline.
                    pathGradientBrush.SurroundColors = new Color[] { color };
                    // Width / 10000 is integer division, so any width under 10000 adds 0 and
                    // focusX stays 0.9. The clamp keeps both values at or below 0.98.
                    float focusX = 0.9f + this.Width / 10000;
                    float focusY = 0.9f + this.Height / 10000;
                    if (focusX >= 0.98f)
                    {
                        focusX = 0.98f;
                    }
                    if (focusY >= 0.98f)
                    {
                        focusY = 0.98f;
                    }
                    // FocusScales keeps the centre colour solid over an inner copy of the path
                    // scaled to 90%, so the fade happens only in the outer band.
                    pathGradientBrush.FocusScales = new PointF(focusX, focusY);
                    graphics.FillPath(pathGradientBrush, graphicsPath2);
                    graphicsPath2.Dispose();
                    matrix.Dispose();
                    solidBrush.Dispose();
                    pathGradientBrush.Dispose();
                } 
                // The gradient spans the full control height, not just the frame, so the colour at
                // the frame's bottom edge is close to BackGradientColor2.
                LinearGradientBrush linearGradientBrush = new LinearGradientBrush(new Point(0, 0), new Point(0, this.Height), this.p_gradientColor1, this.p_gradientColor2);
                graphics.FillPath(linearGradientBrush, graphicsPath);
                // The clip trims the rectangular title-bar fills to the rounded top corners and
                // keeps the text and icon inside the frame.
                graphics.Clip = new Region(graphicsPath);
                // The top 16 pixels blend TitleTopColor into TitleMidColor. The next fill paints
                // TitleBottomColor from y=15 to y=30, overlapping one row, so the bar is 30 pixels
                // tall in total.
                LinearGradientBrush linearGradientBrush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, 16), this.p_titleTopColor, this.p_titleMidColor);
                SolidBrush solidBrush2 = new SolidBrush(this.p_titleBottomColor);
                SolidBrush solidBrush3 = new SolidBrush(this.p_titleForeColor);
                graphics.FillRectangle(linearGradientBrush2, 0f, 0f, (float)this.Width, Convert.ToSingle(16));
                graphics.FillRectangle(solidBrush2, 0f, Convert.ToSingle(15), (float)this.Width, Convert.ToSingle(15));
                string text = this.p_title;
                // Truncation begins once the title is at least as wide as the frame minus 30
                // pixels. The loop adds one character at a time to a prefix plus "..." and stops
                // at the first such text that reaches that limit, or once every character is used.
                if (text.Length > 0 && graphics.MeasureString(text, this.p_titleFont).Width >= largeurCadre - 30f)
                {
                    int nbCaracteres = 0;
                    do
                    {
                        nbCaracteres++;
                        text = this.p_title.Substring(0, nbCaracteres) + "...";
                    }
                    while (graphics.MeasureString(text, this.p_titleFont).Width < largeurCadre - 30f && nbCaracteres < this.p_title.Length);
                }
                // Alignments other than Left, Center and Right leave x at 0.
                int xTitre = 0;
                if (this.p_titleAlignement == eAlignement.Left)
                {
                    xTitre = 20;
                }
                else if (this.p_titleAlignement == eAlignement.Center)
                {
                    // The centred position is measured from the full title, not from the truncated
                    // text.
                    xTitre = this.Width / 2 - (int)graphics.MeasureString(this.p_title, this.p_titleFont).Width / 2;
                }
                else if (this.p_titleAlignement == eAlignement.Right)
                {
                    xTitre = this.Width - (int)graphics.MeasureString(this.p_title, this.p_titleFont).Width;
                }
                // The vertical position is 2 + (TITRE_H - text height) / 2. For a 19-pixel-high
                // font this gives 2 + 5.5 = 7.5.
                graphics.DrawString(text, this.p_titleFont, solidBrush3, (float)(((this.p_image != null) ? 24 : 0) + xTitre), 2f + (TITRE_H - graphics.MeasureString(this.p_title, this.p_titleFont).Height) / 2f);
                if (this.p_image != null)
                {
                    // The icon is drawn after the text, so with Left alignment it covers x 10–36
                    // while the text starts at 20+24 = 44.
                    graphics.DrawImage(this.p_image, new Rectangle(10, 3, 26, 26));
                }
                // The border is drawn without the clip because the pen is centred on the path, and
                // the clip would cut off the outer half of the stroke.
                graphics.ResetClip();
                graphics.DrawPath(pen, graphicsPath);
                // Syncing the button here means a change to Sizable shows at the next paint.
                this.p_button.Visible = this.p_sizable;
                graphicsPath.Dispose();
                pen.Dispose();
                linearGradientBrush.Dispose();
                linearGradientBrush2.Dispose();
                solidBrush2.Dispose();
                solidBrush3.Dispose();
            }
        }

        /// <summary>
        /// Keeps the collapse button near the top-right corner and repaints immediately.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // 28 pixels from the right edge leaves room for the 14-pixel button and the shadow
            // band.
            this.p_button.Location = new Point(base.Width - 28, 10);
            base.Refresh();
        }

        /// <summary>
        /// Toggles between collapsed and expanded. The button text decides which way to go: "+"
        /// means the panel is collapsed.
        /// </summary>
        private void ClickButton(object sender, EventArgs e)
        {
            // Restores the height saved at the last collapse, or the construction height if the
            // panel has never been collapsed.
            if (this.p_button.Text == "+")
            {
                base.Height = (int)Math.Round((double)this.p_originalHeight);
                this.p_button.Text = "-";
            }
            else
            {
                // The current height must be saved before shrinking, or the expand step would
                // restore the collapsed height.
                this.p_originalHeight = (float)base.Height;
                // 32 is the 30-pixel title bar plus the frame's 1-pixel insets, so only the title
                // bar stays visible.
                base.Height = 32;
                this.p_button.Text = "+";
            }
            base.Refresh();
        }

        /// <summary>
        /// Gauche, LEFT, left and eLeft share the value of Left, so any of them matches the Left
        /// check in OnPaint and left-aligns the title.
        /// </summary>
        public enum eAlignement
        {
            Left,
            Center,
            Right,
            Gauche = Left,
            LEFT = Left,
            left = Left,
            eLeft = Left
        }

    }
}
