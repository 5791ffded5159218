/*
 * Offers five pen dash styles in a non-editable drop-down list, showing each as a sample line
 * instead of its name. The constructor fills the list with the style names and enables
 * fixed-height owner drawing. OnDrawItem reads the name of the entry being painted, maps it to a
 * DashStyle and draws a 2-pixel black line across the entry.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EVBEBEX.ComboBox
{
    public class ComboxBoxLineStyle : System.Windows.Forms.ComboBox
    {
        private const int _iDecal = 2;

        public ComboxBoxLineStyle()
        {
            RemplitCombobox();
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Sorted = false;
        }

        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
            // Measures the text "--" in the control font, adds its width to the item width and
            // uses its height as the item height.
            SizeF size = e.Graphics.MeasureString("--", this.Font, 1000, format);
            e.ItemWidth += Convert.ToInt32(size.Width);
            e.ItemHeight = Convert.ToInt32(size.Height);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            if (e.Index < 0)
                return;

            string drawText = Convert.ToString(this.Items[e.Index]);

            Rectangle rtRectangle = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            bool bFocus = (e.State & DrawItemState.Focus) == 0;
            if (!bFocus)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(216, 228, 248)), rtRectangle);
                e.Graphics.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.InactiveCaption)), rtRectangle);
            }
            Pen penLine = new Pen(Color.Black);
            penLine.Width = 2;

            // Names must match the strings added in RemplitCombobox exactly; any other text falls
            // through with the pen's default Solid style.
            switch (drawText)
            {
                case "Solid":
                    penLine.DashStyle = DashStyle.Solid;
                    break;
                case "Dash":
                    penLine.DashStyle = DashStyle.Dash;
                    break;
                case "Dot":
                    penLine.DashStyle = DashStyle.Dot;
                    break;
                case "DashDot":
                    penLine.DashStyle = DashStyle.DashDot;
                    break;
                case "DashDotDot":
                    penLine.DashStyle = DashStyle.DashDotDot;
                    break;
            }
            // The line runs horizontally through the vertical middle, inset _iDecal pixels at each
            // end: for bounds with Left 0, Width 100, Top 20 and Height 15 it goes from (2, 27) to
            // (98, 27).
            e.Graphics.DrawLine(penLine, e.Bounds.Left + _iDecal, e.Bounds.Top + e.Bounds.Height / 2, e.Bounds.Right - _iDecal, e.Bounds.Top + e.Bounds.Height / 2);
        }
        protected void RemplitCombobox()
        {
            this.Items.Clear();
            this.Items.Add("Solid");
            this.Items.Add("Dash");
            this.Items.Add("Dot");
            this.Items.Add("DashDot");
            this.Items.Add("DashDotDot");
        }
    }
}
