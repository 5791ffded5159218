/*
 * Offers point-marker shapes such as circles, squares, crosses and diamonds in a non-editable
 * drop-down list, painting each as a small symbol instead of its name. RemplitCombobox adds the
 * shape names as strings, and the constructor turns on fixed-height owner drawing so OnDrawItem
 * paints every entry. OnDrawItem matches the entry's name in a switch and draws the marker in a
 * square of side _iTailleCarre, placed _iDecal pixels from the left edge and centred vertically.
 * Filled shapes use a black brush; outlined shapes and crosses use a 2-pixel pen in the control's
 * ForeColor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EVBEBEX.ComboBox
{
    public class ComboxBoxPoints : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Horizontal gap in pixels between the entry's left edge and the marker.
        /// </summary>
        private const int _iDecal = 10;
        /// <summary>
        /// Side length in pixels of the square box that every marker is drawn in.
        /// </summary>
        private const int _iTailleCarre = 10;
        public ComboxBoxPoints()
        {
            RemplitCombobox();
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Sorted = false;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                base.OnDrawItem(e);

                if (e.Index < 0)
                    return;

                string drawText = Convert.ToString(this.Items[e.Index]);

                Rectangle rtRectangle = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);

                // Anti-aliasing smooths the circles and diagonal strokes of the markers.
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);

                // The highlight is painted only when the entry carries the Focus flag (bFocus is
                // then false), inset 1 pixel from the bounds.
                bool bFocus = (e.State & DrawItemState.Focus) == 0;
                if (!bFocus)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(216, 228, 248)), rtRectangle);
                    e.Graphics.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.InactiveCaption)), rtRectangle);
                }

                // Every case places its marker at the same top, Top + (Height - _iTailleCarre) /
                // 2: for Height 16 that is Top + 3, so the 10-pixel box spans Top + 3 to Top + 13.
                switch (drawText)
                {
                    // Null draws an empty string, so the entry shows only its background;
                    // unmatched names fall to the default branch, which likewise draws nothing.
                    case "Null":
                        e.Graphics.DrawString("", this.Font, Brushes.Black, e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2);
                        break;
                    case "FullCercle":
                        e.Graphics.FillEllipse(new SolidBrush(Color.Black), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, _iTailleCarre, _iTailleCarre);
                        break;
                    case "FullCarre":
                        e.Graphics.FillRectangle(new SolidBrush(Color.Black), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, _iTailleCarre, _iTailleCarre);
                        break;
                    // X joins opposite corners of the marker box: top-left to bottom-right, then
                    // top-right to bottom-left.
                    case "X":
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre);
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre);
                        break;
                    // Croix draws a vertical stroke through the box's horizontal centre and a
                    // horizontal stroke through its vertical centre, _iTailleCarre / 2 = 5 pixels
                    // in from each side.
                    case "Croix":
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre);
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2, e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2);

                        break;
                    case "EmptyCarre":
                        e.Graphics.DrawRectangle(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, _iTailleCarre, _iTailleCarre);
                        break;
                    case "EmptyCercle":
                        e.Graphics.DrawEllipse(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, _iTailleCarre, _iTailleCarre);
                        break;
                    // The diamond's corners are the midpoints of the box's four sides, visited
                    // top, right, bottom, left; the four lines form a closed outline that FillPath
                    // fills in black.
                    case "FullLosange":
                        GraphicsPath myPath = new GraphicsPath();

                        myPath.AddLine(e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2);
                        myPath.AddLine(e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2, e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre);
                        myPath.AddLine(e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre, e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2);
                        myPath.AddLine(e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2, e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2);

                        e.Graphics.FillPath(new SolidBrush(Color.Black), myPath);

                        break;
                    // Draws the same four diamond edges as FullLosange, but as separate 2-pixel
                    // strokes in ForeColor, so the interior keeps the background.
                    case "EmptyLosange":

                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2, e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2);
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal + _iTailleCarre, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2, e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre);
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre, e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2);
                        e.Graphics.DrawLine(new Pen(this.ForeColor, 2f), e.Bounds.Left + _iDecal, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2 + _iTailleCarre / 2, e.Bounds.Left + _iDecal + _iTailleCarre / 2, e.Bounds.Top + (e.Bounds.Height - _iTailleCarre) / 2);
                        break;

                    default:

                        break;
                }

            }
            catch (Exception)
            {

                // Rethrows unchanged, keeping the original stack trace.
                throw;
            }
        }
        protected void RemplitCombobox()
        {
            this.Items.Clear();
            this.Items.Add("Null");
            this.Items.Add("FullCercle");
            this.Items.Add("FullCarre");
            this.Items.Add("Croix");
            this.Items.Add("X");
            this.Items.Add("EmptyCercle");
            this.Items.Add("EmptyCarre");
            this.Items.Add("FullLosange");
            this.Items.Add("EmptyLosange");
        }
    }
}
