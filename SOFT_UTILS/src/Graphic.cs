/*
 * Draws a glossy sphere into a new 32-bit ARGB bitmap: a circle of the given colour inset by
 * marge, with a radial white highlight over its upper half that is faint at the centre and nearly
 * opaque at the edge.
 */
#region

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

#endregion

namespace SOFT_UTILS
{
	public static class Graphic
	{
		public static Bitmap CreateCrystalSphere(int diametre, int marge, Color couleur)
		{
			Bitmap bmpEtoile = new Bitmap(diametre, diametre, PixelFormat.Format32bppArgb);
			
			Graphics DrawingG = Graphics.FromImage(bmpEtoile);
            DrawingG.SmoothingMode = SmoothingMode.AntiAlias;
			
			// With diametre 32 and marge 2, the circle is 27 pixels across at (2,2); the extra -1
			// keeps the anti-aliased edge inside the bitmap.
			DrawingG.FillEllipse ( new SolidBrush(couleur) , marge, marge, bmpEtoile.Width -marge*2-1, bmpEtoile.Height -marge*2-1);
			
			GraphicsPath p = new GraphicsPath();
			p.AddEllipse(marge, marge, bmpEtoile.Width -marge*2-1, bmpEtoile.Height -marge*2-1);
			
            PathGradientBrush pthGradBrush = new PathGradientBrush(p);
            pthGradBrush.CenterColor = Color.FromArgb(50, Color.White);
            pthGradBrush.SurroundColors = new Color[] {Color.FromArgb(250, Color.White)};
            pthGradBrush.CenterPoint = new System.Drawing.PointF(System.Convert.ToSingle(marge + (bmpEtoile.Width -marge*2-1)/2), System.Convert.ToSingle(marge + (bmpEtoile.Height -marge*2-1)/2));
            // The highlight is 6 pixels narrower than the circle and offset 3 to the right, so it
            // stays centred; its height is half the circle's, computed by integer division before
            // the float conversion.
            DrawingG.FillEllipse(pthGradBrush, marge + 3, marge + 1, bmpEtoile.Width -marge*2-7, System.Convert.ToSingle((bmpEtoile.Height - marge*2-1) / 2));
            pthGradBrush.Dispose();
            p.Dispose();

			// The caller owns the returned bitmap and must dispose it.
			return bmpEtoile;
		}
	}
}
