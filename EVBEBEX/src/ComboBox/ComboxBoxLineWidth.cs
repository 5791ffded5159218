/*
 * Offers pen widths from 0 to 5 in a non-editable drop-down list, showing each as a horizontal
 * black line drawn at that width. The items are numeric strings. OnDrawItem parses the one being
 * painted and uses it as the pen width, centring the line vertically and insetting it by _iDecal
 * pixels at both ends.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace EVBEBEX.ComboBox
{
    public class ComboxBoxLineWidth : System.Windows.Forms.ComboBox
    {
        private const int _iDecal = 2;

        public ComboxBoxLineWidth()
        {
            RemplitCombobox();
            this.DrawMode = DrawMode.OwnerDrawFixed;
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Sorted = false;
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            base.OnDrawItem(e);

            if (e.Index < 0)
                return;

            string drawText = Convert.ToString(this.Items[e.Index]);

            Rectangle rtRectangle = new Rectangle(e.Bounds.Left + 1, e.Bounds.Top + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
            // As in the other lists, bFocus is false only for the focused entry, which alone gets
            // the light blue highlight.
            bool bFocus = (e.State & DrawItemState.Focus) == 0;
            if (!bFocus)
            {
                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(216, 228, 248)), rtRectangle);
                e.Graphics.DrawRectangle(new Pen(Color.FromKnownColor(KnownColor.InactiveCaption)), rtRectangle);
            }
            Pen penLine = new Pen(Color.Black);
            // Each item must be integer text; Convert.ToInt32 throws FormatException on anything
            // else, so new entries must keep the same form.
            penLine.Width = Convert.ToInt32(drawText);

            if(drawText.Length>0)
            e.Graphics.DrawLine(penLine, e.Bounds.Left + _iDecal, e.Bounds.Top + e.Bounds.Height / 2, e.Bounds.Right - _iDecal, e.Bounds.Top + e.Bounds.Height / 2);
        }
        protected void RemplitCombobox()
        {
            this.Items.Clear();
            this.Items.Add("0");
            this.Items.Add("1");
            this.Items.Add("2");
            this.Items.Add("3");
            this.Items.Add("4");
            this.Items.Add("5");
        }
    }
}
