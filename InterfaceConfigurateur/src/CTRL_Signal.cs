/*
 * Draws a five-bar signal-strength indicator from a value clamped to 0–100, with an optional
 * percentage caption under the bars. Setting either property stores the value, repaints at once
 * with Refresh and then runs Application.DoEvents so queued window messages are handled before the
 * setter returns. OnPaint reads both values to size, fill and label the bars.
 */
#region

using System.Drawing;
using System.Windows.Forms;

#endregion

namespace InterfaceConfigurateur
{
    internal partial class CTRL_Signal : UserControl
    {
        /// <summary>
        /// Starts at 100, so a control built with the parameterless constructor shows all five
        /// bars.
        /// </summary>
        private int _forceSignal = 100;
        private bool _pourcentage = true;

        public CTRL_Signal()
        {
            this.InitializeComponent();
            _forceSignal = 100;
        }

        public CTRL_Signal(int forceSignal)
        {
            this.InitializeComponent();
            ForceSignal = forceSignal;
        }

        public int ForceSignal
        {
            // The getter clamps the stored field again, so OnPaint and callers only ever see a
            // value from 0 to 100.
            get
            {
                if (_forceSignal > 100)
                    _forceSignal = 100;
                if (_forceSignal < 0)
                    _forceSignal = 0;
                return _forceSignal;
            }
            set
            {
                // Out-of-range input is clamped rather than rejected: 150 becomes 100 and -5
                // becomes 0.
                if (value > 100)
                    value = 100;
                if (value < 0)
                    value = 0;
                _forceSignal = value;
                Refresh();
                Application.DoEvents();
            }
        }

        public bool Afficher_Pourcentage
        {
            get { return _pourcentage; }
            set
            {
                _pourcentage = value;

                Refresh();
                Application.DoEvents();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Width minus 31 leaves room for the five 5-pixel gaps plus a right margin: with Width
            // 81 each bar is 10 wide and the last ends at x = 75.
            int brick_width = (Width - 31) / 5;
            int brick_space = 5;
            int brick_height = (Height - 10) / 5;

            // With the caption, 25 pixels are held back instead of 10. With Height 60, bars are 7
            // high and end at y = 40, leaving about 20 pixels for the text.
            if (_pourcentage)
                brick_height = (Height - 25) / 5;

            Pen drawPen = Pens.Gray;
            Brush brushPen0 = Brushes.Red;
            Brush brushPen1 = Brushes.Orange;
            Brush brushPen2 = Brushes.GreenYellow;

            Rectangle r;

            // Bar i (0 to 4) starts at x = (i+1)*5 + i*width, its top at 5 + (4-i)*height, and it
            // is (i+1) bars tall, so all bottoms line up at 5 + 5*height.
            r = new Rectangle(brick_space, 5 + 4*brick_height, brick_width, brick_height);
            Rectangle r1 = new Rectangle(2*brick_space + brick_width, 5 + 3*brick_height, brick_width,
                                         brick_height*2);
            Rectangle r2 = new Rectangle(3*brick_space + 2*brick_width, 5 + 2*brick_height, brick_width,
                                         brick_height*3);
            Rectangle r3 = new Rectangle(4*brick_space + 3*brick_width, 5 + brick_height, brick_width,
                                         brick_height*4);
            Rectangle r4 = new Rectangle(5*brick_space + 4*brick_width, 5, brick_width,
                                         brick_height*5);

            // Thresholds: 0 draws nothing, under 20 one red bar, under 40 two orange, under 60
            // three orange, under 80 four green, otherwise all five green; for example, 45 gives
            // three orange bars.
            if (ForceSignal == 0)
            {
            }
            else if (ForceSignal < 20)
            {
                g.FillRectangle(brushPen0, r);
            }
            else if (ForceSignal < 40)
            {
                g.FillRectangle(brushPen1, r);
                g.FillRectangle(brushPen1, r1);
            }
            else if (ForceSignal < 60)
            {
                g.FillRectangle(brushPen1, r);
                g.FillRectangle(brushPen1, r1);
                g.FillRectangle(brushPen1, r2);
            }
            else if (ForceSignal < 80)
            {
                g.FillRectangle(brushPen2, r);
                g.FillRectangle(brushPen2, r1);
                g.FillRectangle(brushPen2, r2);
                g.FillRectangle(brushPen2, r3);
            }
            else
            {
                g.FillRectangle(brushPen2, r);
                g.FillRectangle(brushPen2, r1);
                g.FillRectangle(brushPen2, r2);
                g.FillRectangle(brushPen2, r3);
                g.FillRectangle(brushPen2, r4);
            }


            // Outlines are drawn after the fills and on all five bars, so unfilled bars still show
            // as grey frames.
            g.DrawRectangle(drawPen, r);
            g.DrawRectangle(drawPen, r1);
            g.DrawRectangle(drawPen, r2);
            g.DrawRectangle(drawPen, r3);
            g.DrawRectangle(drawPen, r4);

            if (_pourcentage)
            {
                // The caption is centred horizontally and placed 2 pixels above the bottom edge,
                // inside the space reserved above.
                string pouce = ForceSignal + " %";
                SizeF mesure_texte = g.MeasureString(pouce, Font);
                g.DrawString(pouce, Font, new SolidBrush(ForeColor), Width/2 - mesure_texte.Width/2,
                             Height - 2 - mesure_texte.Height);
            }
        }
    }
}
