/*
 * Exposes two embedded PNG images as bitmaps: each property read builds a new Bitmap from the
 * manifest resource named SOFT_BUSINESS.Properties. followed by the given name and .png.
 */
using System.Drawing;

namespace SOFT_BUSINESS.Properties
{
    /// <summary>
    /// Images de l'assemblage (ressources incorporées SOFT_BUSINESS.Properties.&lt;nom&gt;.png)
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap arrow_up_32 { get { return Image("arrow_up_32"); } }
        internal static Bitmap blue_arrow_down_32 { get { return Image("blue_arrow_down_32"); } }

        private static Bitmap Image(string nom)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("SOFT_BUSINESS.Properties." + nom + ".png"));
        }
    }
}
