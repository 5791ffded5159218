/*
 * Shows GDI+ hatch patterns in a non-editable drop-down list, painting each entry as a hatched
 * swatch instead of text. The constructor loads the patterns through RemplitCombobox and turns on
 * fixed-height owner drawing, so WinForms calls OnDrawItem for each visible entry. OnDrawItem
 * rebuilds a HatchBrush from the stored value. Items are HatchStyle values, so SelectedItem yields
 * the chosen style directly.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EVBEBEX.ComboBox
{
    public class ComboxBoxHachures : System.Windows.Forms.ComboBox
    {
        private const int _iDecal = 0;
        private const int _iLongueurCarre = 30;
        private const int _ihauteurCarre = 16;

        public ComboxBoxHachures()
        {
            RemplitCombobox();
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Sorted = false;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            // Index is -1 when there is no entry to paint, such as the closed box with nothing
            // selected; indexing Items with it would throw.
            if (e.Index < 0)
                return;

            // Items hold boxed HatchStyle values, so this takes the enum's underlying integer, and
            // Enum.ToObject below maps it back: HatchStyle.Cross comes back as HatchStyle.Cross.
            Int32 drawType = Convert.ToInt32(this.Items[e.Index]);
            Rectangle rtRectangle = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);

            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            // bFocus is true when the Focus flag is absent, so the light blue fill and border are
            // drawn only for the focused entry, inset 1 pixel from the bounds.
            bool bFocus = (e.State & DrawItemState.Focus) == 0;
            if (!bFocus)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(216, 228, 248)), rtRectangle);
                e.Graphics.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.InactiveCaption)), rtRectangle);
            }

            // The transparent background colour lets the white or highlight fill show between the
            // black hatch lines.
            HatchBrush myHatchBrush = new HatchBrush((HatchStyle)Enum.ToObject(typeof(HatchStyle), drawType), Color.Black, Color.Transparent);

            // The black frame and the hatch fill share one rectangle inset 2 pixels, which leaves
            // the 1-pixel highlight border visible just outside them.
            e.Graphics.DrawRectangle(Pens.Black, e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);
            e.Graphics.FillRectangle(myHatchBrush, e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Width - 4, e.Bounds.Height - 4);

        }

        protected void RemplitCombobox()
        {
            this.Items.Clear();
            this.Items.Add(HatchStyle.Horizontal);
            this.Items.Add(HatchStyle.Vertical);
            this.Items.Add(HatchStyle.ForwardDiagonal);
            this.Items.Add(HatchStyle.BackwardDiagonal);
            this.Items.Add(HatchStyle.Cross);
            this.Items.Add(HatchStyle.DiagonalCross);
            this.Items.Add(HatchStyle.Percent10);
            this.Items.Add(HatchStyle.Percent25);
            this.Items.Add(HatchStyle.Percent50);
            this.Items.Add(HatchStyle.Percent75);
            this.Items.Add(HatchStyle.Percent90);
            this.Items.Add(HatchStyle.LightDownwardDiagonal);
            this.Items.Add(HatchStyle.LightUpwardDiagonal);
            this.Items.Add(HatchStyle.DarkDownwardDiagonal);
            this.Items.Add(HatchStyle.DarkUpwardDiagonal);
            this.Items.Add(HatchStyle.WideDownwardDiagonal);
            this.Items.Add(HatchStyle.WideUpwardDiagonal);
            this.Items.Add(HatchStyle.LightVertical);
            this.Items.Add(HatchStyle.LightHorizontal);
            this.Items.Add(HatchStyle.NarrowVertical);
            this.Items.Add(HatchStyle.NarrowHorizontal);
            this.Items.Add(HatchStyle.DarkVertical);
            this.Items.Add(HatchStyle.DarkHorizontal);
            this.Items.Add(HatchStyle.DashedDownwardDiagonal);
            this.Items.Add(HatchStyle.DashedUpwardDiagonal);
            this.Items.Add(HatchStyle.DashedHorizontal);
            this.Items.Add(HatchStyle.DashedVertical);
            this.Items.Add(HatchStyle.SmallConfetti);
            this.Items.Add(HatchStyle.LargeConfetti);
            this.Items.Add(HatchStyle.ZigZag);
            this.Items.Add(HatchStyle.Wave);
            this.Items.Add(HatchStyle.DiagonalBrick);
            this.Items.Add(HatchStyle.HorizontalBrick);
        }
    }
}
