/*
 * Draws a two-position switch as a WinForms user control: a frame with cut corners filled with a
 * themed gradient, and a raised knob with grip lines that sits in one half of it. Etat chooses the
 * half (left or top when true, right or bottom when false) and Orientation chooses whether the
 * halves lie side by side or stacked. Each property setter that affects the picture stores its
 * value and then calls Refresh and Application.DoEvents, so OnPaint redraws at once from the
 * fields. A mouse click flips the state only after ActiverClick has been set to true; the handler
 * is attached in InitializeComponent.
 */
#region Using

using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using SOFT_BUSINESS;
using EVBEBEX;
using SOFT_UTILS;


#endregion

namespace InterfaceConfigurateur
{
    class CTRL_Switch : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// True puts the knob in the left half when horizontal or the top half when vertical.
        /// </summary>
        bool _val = true;
        
        public bool Etat
        {
            get { return _val; }
            set 
            {
                _val = value;
                this.Refresh();
                Application.DoEvents();
            }
        }
	
	/// <summary>
	/// Off by default, so clicks leave the state unchanged until a caller enables them.
	/// </summary>
	bool _enableClick = false;
        /// <summary>
        /// Changing this does not repaint, since OnPaint never reads it.
        /// </summary>
        public bool ActiverClick
        {
            get { return _enableClick; }
            set { _enableClick = value; }
        }

        public enum Type_Orientation
        {
            Horizontale, Verticale,
        }

        /// <summary>
        /// Vertical by default even though the default size is wider than tall.
        /// </summary>
        Type_Orientation _orientation = Type_Orientation.Verticale;

        public Type_Orientation Orientation
        {
            get { return _orientation; }
            set 
            {
                _orientation = value;
                this.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Each theme picks a darker-to-light gradient for the frame and a pale-to-light one for
        /// the knob, both ending on the same light color.
        /// </summary>
        public enum Type_Theme
        {
            Gris, Bleu, Vert, Rouge, Orange,
        }

        Type_Theme _theme = Type_Theme.Gris;

        public Type_Theme Theme
        {
            get { return _theme; }
            set
            {
                _theme = value;
                this.Refresh();
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Pixel distance between the three grip lines around the knob's center line. With the
        /// default 2 and a horizontal width of 82, the dark lines sit at x 18, 20 and 22 with white
        /// lines at 19, 21 and 23; at 1 or less the white lines, drawn after, cover some dark ones.
        /// </summary>
        int _espacement = 2;

        public int Espacement
        {
            get { return _espacement; }
            set
            {
                _espacement = value;
                this.Refresh();
                Application.DoEvents();
            }
        }

        private System.ComponentModel.IContainer components = null;

        public CTRL_Switch()
        {
            InitializeComponent();
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            
            Graphics g = e.Graphics;
            // High-quality compositing and interpolation settings for the gradients.
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            LinearGradientBrush brush = null;
            LinearGradientBrush brush2 = null;

            GraphicsPath path = new GraphicsPath();
            GraphicsPath path2 = new GraphicsPath();

            path = new GraphicsPath();

            // Each AddLine joins onto the end of the previous segment, so the two-pixel gaps
            // between these four edges become short diagonals that cut off the corners.
            path.AddLine(2, 0, Width - 3, 0);
            path.AddLine(Width - 1, 2, Width - 1, Height - 3);
            path.AddLine(Width - 3, Height - 1, 2, Height - 1);
            path.AddLine(0, Height - 3, 0, 2);
            path.CloseFigure();

            // Horizontal layouts shade from top to bottom and vertical ones from left to right, so
            // the gradient runs across the direction the knob travels.
            switch (_orientation)
            {
                case Type_Orientation.Horizontale:
                    switch (_theme)
                    {
                        case Type_Theme.Gris:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.Gray, Color.LightGray);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.WhiteSmoke, Color.LightGray);
                            break;
                        case Type_Theme.Bleu:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.SteelBlue, Color.LightSteelBlue);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.AliceBlue, Color.LightSteelBlue);
                            break;
                        case Type_Theme.Vert:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.Green, Color.LightGreen);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.Honeydew, Color.LightGreen);
                            break;
                        case Type_Theme.Rouge:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.IndianRed, Color.LightPink);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.MistyRose, Color.LightPink);
                            break;
                        case Type_Theme.Orange:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.Orange, Color.NavajoWhite);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.AntiqueWhite, Color.NavajoWhite);
                            break;
                    }
                    // The frame is filled first so the knob is painted over it.
                    g.FillPath(brush, path);

                    if (_val)
                    {
                        // Knob in the left half, from x 3 to Width / 2 - 3 and y 3 to Height - 4,
                        // with cut corners; at width 82 it spans x 3 to 38.
                        path2.AddLine(4, 3, Width / 2 - 4, 3);
                        path2.AddLine(Width / 2 - 3, 4, Width / 2 - 3, Height - 5);
                        path2.AddLine(Width / 2 - 4, Height - 4, 4, Height - 4);
                        path2.AddLine(3, Height - 5, 3, 4);
                        g.FillPath(brush2, path2);
                        g.DrawPath(Pens.Black, path2);

                        // Vertical grip lines centered on Width / 4, the middle of the left half,
                        // running from y 8 to Height - 8; each dark line gets a white line one
                        // pixel to its right for a raised look.
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width / 4, 8, Width / 4, Height - 8);
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width / 4 - _espacement, 8, Width / 4 - _espacement, Height - 8);
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width / 4 + _espacement, 8, Width / 4 + _espacement, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width / 4 + 1, 8, Width / 4 + 1, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width / 4 - _espacement + 1, 8, Width / 4 - _espacement + 1, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width / 4 + _espacement + 1, 8, Width / 4 + _espacement + 1, Height - 8);
                    }
                    else
                    {
                        // Knob in the right half, from x Width / 2 + 2 to Width - 4; at width 82
                        // it spans x 43 to 78.
                        path2.AddLine(Width / 2 + 3, 3, Width - 5, 3);
                        path2.AddLine(Width - 4, 4, Width - 4, Height - 5);
                        path2.AddLine(Width - 5, Height - 4, Width / 2 + 3, Height - 4);
                        path2.AddLine(Width / 2 + 2, Height - 5, Width / 2 + 2, 4);
                        g.FillPath(brush2, path2);
                        g.DrawPath(Pens.Black, path2);

                        // Grip lines centered on Width - Width / 4, the middle of the right half,
                        // which is 62 at width 82.
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width - Width / 4, 8, Width - Width / 4, Height - 8);
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width - Width / 4 - _espacement, 8, Width - Width / 4 - _espacement, Height - 8);
                        g.DrawLine(System.Drawing.Pens.DarkGray, Width - Width / 4 + _espacement, 8, Width - Width / 4 + _espacement, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width - Width / 4 + 1, 8, Width - Width / 4 + 1, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width - Width / 4 - _espacement + 1, 8, Width - Width / 4 - _espacement + 1, Height - 8);
                        g.DrawLine(System.Drawing.Pens.White, Width - Width / 4 + _espacement + 1, 8, Width - Width / 4 + _espacement + 1, Height - 8);
                    }
                    break;

                case Type_Orientation.Verticale:
                    switch (_theme)
                    {
                        case Type_Theme.Gris:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.Gray, Color.LightGray);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.WhiteSmoke, Color.LightGray);
                            break;
                        case Type_Theme.Bleu:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.SteelBlue, Color.LightSteelBlue);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.AliceBlue, Color.LightSteelBlue);
                            break;
                        case Type_Theme.Vert:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.Green, Color.LightGreen);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.Honeydew, Color.LightGreen);
                            break;
                        case Type_Theme.Rouge:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.IndianRed, Color.LightPink);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.MistyRose, Color.LightPink);
                            break;
                        case Type_Theme.Orange:
                            brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.Orange, Color.NavajoWhite);
                            brush2 = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.AntiqueWhite, Color.NavajoWhite);
                            break;
                    }
                    g.FillPath(brush, path);

                    if (_val)
                    {
                        // Knob in the top half, from y 3 to Height / 2 - 2, inset 3 pixels from
                        // the sides.
                        path2.AddLine(4, 3, Width - 5, 3);
                        path2.AddLine(Width - 4, 4, Width - 4, Height / 2 - 3);
                        path2.AddLine(Width - 5, Height / 2 - 2, 4, Height / 2 - 2);
                        path2.AddLine(3, Height / 2 - 3, 3, 4);
                        path2.CloseFigure();
                        g.FillPath(brush2, path2);
                        g.DrawPath(Pens.Black, path2);

                        // Horizontal grip lines centered on Height / 4 and inset 8 pixels from
                        // each side, with a white line one pixel below each dark one.
                        g.DrawLine(System.Drawing.Pens.DarkGray, 8, Height / 4, Width - 8, Height / 4);
                        g.DrawLine(System.Drawing.Pens.DarkGray, 8, Height / 4 - _espacement, Width - 8, Height / 4 - _espacement);
                        g.DrawLine(System.Drawing.Pens.DarkGray, 8, Height / 4 + _espacement, Width - 8, Height / 4 + _espacement);
                        g.DrawLine(System.Drawing.Pens.White, 8, Height / 4 + 1, Width - 8, Height / 4 + 1);
                        g.DrawLine(System.Drawing.Pens.White, 8, Height / 4 - _espacement + 1, Width - 8, Height / 4 - _espacement + 1);
                        g.DrawLine(System.Drawing.Pens.White, 8, Height / 4 + _espacement + 1, Width - 8, Height / 4 + _espacement + 1);
                    }
                    else
                    {
                        // Knob in the bottom half, from y Height / 2 to Height - 5.
                        path2.AddLine(4, Height / 2, Width - 5, Height / 2);
                        path2.AddLine(Width - 4, Height / 2 + 1, Width - 4, Height - 6);
                        path2.AddLine(Width - 5, Height - 5, 3, Height - 5);
                        path2.AddLine(3, Height - 6, 3, Height / 2 + 1);
                        g.FillPath(brush2, path2);
                        g.DrawPath(Pens.Black, path2);

                        // Grip lines centered two pixels above Height - Height / 4; at height 80
                        // that is y 58.
                        g.DrawLine(Pens.DarkGray, 8, Height - Height / 4 - 2, Width - 8, Height - Height / 4 - 2);
                        g.DrawLine(Pens.DarkGray, 8, Height - Height / 4 - _espacement - 2, Width - 8, Height - Height / 4 - _espacement - 2);
                        g.DrawLine(Pens.DarkGray, 8, Height - Height / 4 + _espacement - 2, Width - 8, Height - Height / 4 + _espacement - 2);
                        g.DrawLine(Pens.White, 8, Height - Height / 4 + 1 - 2, Width - 8, Height - Height / 4 + 1 - 2);
                        g.DrawLine(Pens.White, 8, Height - Height / 4 - _espacement + 1 - 2, Width - 8, Height - Height / 4 - _espacement + 1 - 2);
                        g.DrawLine(Pens.White, 8, Height - Height / 4 + _espacement + 1 - 2, Width - 8, Height - Height / 4 + _espacement + 1 - 2);
                    }
                    break;
            }

            // The frame outline is stroked last so it stays on top of both fills.
            g.DrawPath(Pens.Black, path);

            // Releases the paths and brushes created for this paint pass.
            path.Dispose();
            path2.Dispose();

            brush.Dispose();
            brush2.Dispose();

        }

        /// <summary>
        /// Flips the backing field directly and repaints the same way the Etat setter does; when
        /// clicks are disabled it does nothing.
        /// </summary>
        private void CTRL_switch_MouseClick(object sender, MouseEventArgs e)
        {
            if (_enableClick)
            {
                _val = !_val;
                this.Refresh();
                Application.DoEvents();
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
        /// Sets the default 82 by 33 size and attaches the click handler, without which clicks
        /// would never reach CTRL_switch_MouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CTRL_switch";
            this.Size = new System.Drawing.Size(82, 33);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.CTRL_switch_MouseClick);
            this.ResumeLayout(false);
        }
    }
}
