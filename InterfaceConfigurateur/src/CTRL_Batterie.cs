/*
 * Draws a horizontal battery gauge as a WinForms user control: a gray outline with a small
 * terminal on the right, a gradient fill whose width follows a level from 0 to 100, and, if
 * enabled, that level as centered text. The fill is green at 75 and above, orange from 25 to 74
 * and red below 25. Both property setters store the new value, then call Refresh and
 * Application.DoEvents so the control repaints at once, and OnPaint reads the backing fields
 * directly.
 */
#region Using

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

#endregion

namespace InterfaceConfigurateur
{
    class CTRL_Batterie : UserControl
    {
        /// <summary>
        /// Backing field for the level; the setter keeps it within 0 to 100.
        /// </summary>
        int _niveauPile = 100;

        public int NiveauPile
        {
            // Clamps again on read, so the returned value always lies within 0 to 100.
            get
            {
                if (_niveauPile > 100) _niveauPile = 100;
                if (_niveauPile < 0) _niveauPile = 0;
                return _niveauPile;
            }
            // Clamps before storing, so 150 becomes 100 and -5 becomes 0, then repaints
            // synchronously.
            set
            {
                if (value > 100) value = 100;
                if (value < 0) value = 0;
                _niveauPile = value;
                this.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// When true, OnPaint writes the level followed by " %" in the middle of the control.
        /// </summary>
        bool _pourcentage = true;

        public bool AfficherPourcentage
        {
            get { return _pourcentage; }
            set 
            {
                _pourcentage = value;
                this.Refresh();
                Application.DoEvents();
            }
        }

        private System.ComponentModel.IContainer components = null;

        public CTRL_Batterie()
        {
            InitializeComponent();
            NiveauPile = 100;
        }

        public CTRL_Batterie(int pourcentage)
        {
            InitializeComponent();
            NiveauPile = pourcentage;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);

            //dessin pile

            int hBat = Height / 3;
            // Width of the inner fill area, leaving room for the terminal on the right; the same
            // variable is reused below for the filled width.
            int wBat = Width - 12;

            Rectangle rPile = new Rectangle(3, 3, wBat, Height - 6);
            Color[] cg = new Color[5];
            Color[] cgEnd = new Color[5];

            g.DrawRectangle(Pens.Gray, 1, 1, Width - 9, Height - 3);
            g.DrawRectangle(Pens.WhiteSmoke, 2, 2, Width - 7, Height - 1);

            // The terminal is one third of the height tall and vertically centered; at the default
            // 204 by 109 size it is 36 pixels tall starting at y 36.
            g.DrawRectangle(Pens.Gray, Width - 8, Height / 2 - hBat / 2, 7, hBat);

            cgEnd[0] = Color.FromArgb(127, 127, 127);
            cgEnd[1] = Color.FromArgb(200, 200, 200);
            cgEnd[2] = Color.FromArgb(127, 127, 127);
            cgEnd[3] = Color.FromArgb(70, 70, 70);
            cgEnd[4] = Color.FromArgb(127, 127, 127);

            cg[0] = Color.FromArgb(15, 110, 50);
            cg[1] = Color.FromArgb(150, 255, 0);
            cg[2] = Color.FromArgb(80, 160, 25);
            cg[3] = Color.FromArgb(0, 50, 50);
            cg[4] = Color.FromArgb(130, 180, 50);

            // The second test runs after the first, so below 25 the red set replaces the orange
            // one.
            if (_niveauPile < 75)
            {
                cg[0] = Color.FromArgb(255, 100, 0);
                cg[1] = Color.FromArgb(255, 250, 0);
                cg[2] = Color.FromArgb(230, 80, 0);
                cg[3] = Color.FromArgb(200, 50, 0);
                cg[4] = Color.FromArgb(250, 190, 0);
            }

            if (_niveauPile < 25)
            {
                cg[0] = Color.FromArgb(150, 0, 0);
                cg[1] = Color.FromArgb(250, 0, 0);
                cg[2] = Color.FromArgb(180, 0, 0);
                cg[3] = Color.FromArgb(100, 0, 0);
                cg[4] = Color.FromArgb(180, 0, 0);
            }

            // Integer scaling of the inner width: at the default size the inner width is 192, so
            // level 50 gives 96 pixels and level 0 gives 0.
            wBat = _niveauPile * rPile.Width / 100;

            // Nothing is filled at level 0, where the rectangle would have no width.
            if (wBat > 0)
            {
                RectangleF r = new RectangleF(rPile.Left, rPile.Top, wBat, rPile.Height);
                LinearGradientBrush cBrush = new LinearGradientBrush(r, cg[0], cg[4], LinearGradientMode.Vertical);

                // Five colors at evenly spaced quarter stops give the vertical banded shading.
                ColorBlend blend = new ColorBlend(5);

                blend.Colors[0] = cg[0];
                blend.Colors[1] = cg[1];
                blend.Colors[2] = cg[2];
                blend.Colors[3] = cg[3];
                blend.Colors[4] = cg[4];

                blend.Positions[0] = 0.00f;
                blend.Positions[1] = 0.25f;
                blend.Positions[2] = 0.50f;
                blend.Positions[3] = 0.75f;
                blend.Positions[4] = 1.00f;

                cBrush.InterpolationColors = blend;
                g.FillRectangle(cBrush, rPile.Left, rPile.Top, wBat, rPile.Height);
            }

            Rectangle rEnd = new Rectangle(Width - 8, Height / 2 - hBat / 2, 7, hBat);
            LinearGradientBrush cEndBrush = new LinearGradientBrush(rEnd, cgEnd[0], cgEnd[4], LinearGradientMode.Vertical);

            ColorBlend endBlend = new ColorBlend(5);

            endBlend.Colors[0] = cgEnd[0];
            endBlend.Colors[1] = cgEnd[1];
            endBlend.Colors[2] = cgEnd[2];
            endBlend.Colors[3] = cgEnd[3];
            endBlend.Colors[4] = cgEnd[4];

            endBlend.Positions[0] = 0.00f;
            endBlend.Positions[1] = 0.25f;
            endBlend.Positions[2] = 0.50f;
            endBlend.Positions[3] = 0.75f;
            endBlend.Positions[4] = 1.00f;

            cEndBrush.InterpolationColors = endBlend;
            g.FillRectangle(cEndBrush, rEnd);

            // The text is measured so it can be centered both ways on the control.
            if (_pourcentage)
            {
                string sPourcent = _niveauPile.ToString() + " %";
                SizeF sz = g.MeasureString(sPourcent, Font);
                g.DrawString(sPourcent, Font, new SolidBrush(ForeColor), (Width / 2) - (sz.Width / 2), (Height / 2) - (sz.Height / 2));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the default 204 by 109 size.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "Batterie";
            this.Size = new System.Drawing.Size(204, 109);
            this.ResumeLayout(false);
        }
    }
}
