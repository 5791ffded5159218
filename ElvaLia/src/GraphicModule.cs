using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ElvaLia
{
    /// <summary>
    /// Module contenant les constantes et méthodes génériques pour l'affichage de graphiques temporels
    /// </summary>
    public static class GraphicModule
    {

        /// <summary>
        /// Marker value that stands for a missing measurement rather than a real reading.
        /// </summary>
        public const float VALEUR_NULLE = 98765.43f;

        /// <summary>
        /// Fixed layout sizes in pixels: the width of a Y scale, the top margin, the height of the
        /// time axis band and the width of the 3D line effect.
        /// </summary>
        public const int ECHELLE_WIDTH = 55;
        public const int TOP_MARGE = 50;
        public const int TIME_HEIGHT = 70;
        public const int LINE3D_WIDTH = 20;

        /// <summary>
        /// The formats are read once from the current culture when the class is first used, so
        /// later culture changes do not update them.
        /// </summary>
        public static string DATE_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
        public static string TIME_FORMAT = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern;
        /// <summary>
        /// Combined format, for example a short date followed by a space and the long time.
        /// </summary>
        public static string DATEANDTIME_FORMAT = DATE_FORMAT + " " + TIME_FORMAT;

        /// <summary>
        /// Unites de température disponibles
        /// </summary>
        public static int UniteTemperatureC = 1;
        /// <summary>
        /// Temperature unit codes: 1 for Celsius, 2 for Fahrenheit, 3 for Kelvin.
        /// </summary>
        public static int UniteTemperatureF = 2;
        public static int UniteTemperatureK = 3;

        /// <summary>
        /// Couleur par défaut pour l'affichage des graphiques
        /// </summary>
        public static Color[] couleursCourbes = {Color.Black, Color.Blue, Color.Green, Color.DarkViolet, Color.DarkBlue, Color.DarkCyan, Color.Red, Color.DarkOrange, Color.MediumVioletRed, Color.Brown};
        
        /// <summary>
        /// Outils graphiques disponibles dans le contrôle des graphiques.
        /// </summary>
        public enum GraphTools
        {
            pointeur        = 1,  // permet de visualiser la valeur du canal associé
            curseur         = 2,  // permet le repositionnement du curseur principal
            zoomAvant       = 3,  // zoom avant décroissant vers les bordures
            zoomArriere     = 4,  // zoom arrière croissant vers les bordures
            zoomDynamique   = 5,  // zoom basé sur un ratio fixé 110% et 90%
            deplacement     = 6,  // déplacement des données sur l'axe X (temps)
            annotation      = 7   // ajoute ou consulte des annotations (notes) sur les séries de données
        }

        /// <summary>
        /// Couleur par défaut des lignes de grille
        /// </summary>
        public static Color defaultGridColor = Color.DimGray;

        /// <summary>
        /// Couleur par défaut des lignes de grille utilise la couleur des axes correspondants (voir XAxis et YAxis)
        /// </summary>
        public static bool useAxisColorForGrid = true;

        /// <summary>
        /// Couleur par défaut des horodatage en mode temps relatif
        /// </summary>
        public static Color defaultTimeColor = Color.Black;

        /// <summary>
        /// Flag, lorsqu'il est vrai les grilles horizontales sont basées sur les valeurs de temps
        /// </summary>
        public static bool gridTime = false;

        /// <summary>
        /// Epaisseur de trait par défaut des courbes (1 à 3)
        /// </summary>
        public static int defaultLineWidth = 1;

        /// <summary>
        /// Paramètre d'affichage, lorsque vrai les courbes sont tracées avec un effet d'ombre
        /// </summary>
        public static bool ombreCourbes = true;

        /// <summary>
        /// Couleur par défaut des courbes de limites hautes (voir Serie)
        /// </summary>
        public static Color defaultLimHColor = Color.Red;

        /// <summary>
        /// Couleur par défaut des courbes de limites basses (voir Serie)
        /// </summary>
        public static Color defaultLimBColor = Color.Blue;


        /// <summary>
        /// Sens du dégradé de couleurs par défaut dans l'affichage des graphiques
        /// </summary>
        public enum sensDegrade : short
        {
            Vertical,
            Horizontal,
            Diagonal
        }
        /// <summary>
        /// The background gradient is diagonal unless changed.
        /// </summary>
        public static sensDegrade defaultBackGroundGradient = sensDegrade.Diagonal;
        /// <summary>
        /// Couleur principale du dégradé pour l'affichage des graphiques
        /// </summary>
        public static Color defaultBackGroundColor1 = Color.LightBlue;

        /// <summary>
        /// Couleur d'accompagnement du dégradé pour l'affichage des graphiques
        /// </summary>
        public static Color defaultBackGroundColor2 = Color.Ivory;


        /// <summary>
        /// Structure pour les mesures enregistrées
        /// </summary>
        public struct PointMesure
        {
            /// <summary>
            /// One recorded sample; the flags tell a measured value from an interpolated one and
            /// mark forced alarms.
            /// </summary>
            public DateTime d;  // horodatage ;
            public float p;     // valeur
            public bool valeurReelle;  // true: valeur réelle, false: valeur calculée (interpolée)
            public bool enAlarme; // forçage en alarme
        }


        /// <summary>
        /// Retourne un GraphicsPath qui permet de dessiner un rectangle aux angles arrondi à deux pixels près
        /// </summary>
        /// <param name="refRect">Rectangle de référence à tracer</param>
        /// <returns>GraphicsPath précis au pixel près pour obtenir la forme requise</returns>
        public static GraphicsPath GetRoundedRectangle(Rectangle refRect)
        {

            // Twelve points trace the outline clockwise from the top left corner and leave out the
            // corner pixel each time, which gives corners rounded by one pixel.
            Point[] pts = new Point[12];

            // définit la forme juste ...
            // c.a.d. on descend à partir du coin haut gauche
            pts[0] = new Point(refRect.X + 1, refRect.Y);
            pts[1] = new Point(refRect.X + refRect.Width - 2, refRect.Y);

            pts[2] = new Point(refRect.X + refRect.Width - 2, refRect.Y + 1);
            pts[3] = new Point(refRect.X + refRect.Width - 1, refRect.Y + 1);

            pts[4] = new Point(refRect.X + refRect.Width - 1, refRect.Y + refRect.Height - 2);
            pts[5] = new Point(refRect.X + refRect.Width - 2, refRect.Y + refRect.Height - 2);

            pts[6] = new Point(refRect.X + refRect.Width - 2, refRect.Y + refRect.Height - 1);
            pts[7] = new Point(refRect.X + 1, refRect.Y + refRect.Height - 1);

            pts[8] = new Point(refRect.X + 1, refRect.Y + refRect.Height - 2);
            pts[9] = new Point(refRect.X, refRect.Y + refRect.Height - 2);

            pts[10] = new Point(refRect.X, refRect.Y + 1);
            pts[11] = new Point(refRect.X + 1, refRect.Y + 1);

            // Type 1 marks every point as a line segment, so the path is built only from straight
            // lines.
            Byte[] ptTypes = new Byte[12];

            for (int i = 0; i <= ptTypes.Length - 1; i++)
            {
                ptTypes[i] = 1;
            }

            GraphicsPath theRect = new GraphicsPath(pts, ptTypes);
            return theRect;
        }

  
        /// <summary>
        /// Trace un texte de taille donnée incliné avec l'angle indiqué
        /// </summary>
        /// <param name="oGr">Surface où dessiner</param>
        /// <param name="oText">Texte à dessiner</param>
        /// <param name="oAngle">Angle d’inclinaison</param>
        /// <param name="oBrush">Couleur de caractères</param>
        /// <param name="oFont">Police de caractère</param>
        /// <param name="oLocation">Position (coordonnées du point d’ancrage à droite)</param>
        /// <param name="oDecalageX">Décalage horizontal optionnel</param>
        /// <param name="oDecalageY">Décalage vertical optionnel</param>
        internal static void TraceTexteInclinePos(Graphics oGr, string oText, int oAngle, Brush oBrush, Font oFont, Point oLocation, int oDecalageX = 0, int oDecalageY = 0)
        {

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // Rotating the text box about the origin gives the bounds that the text will take once
            // the drawing surface is turned by -oAngle.
            var Matrix = new Matrix();
            Matrix.RotateAt(oAngle, new PointF(0, 0));
            GraphicsPath rectPath = new GraphicsPath();
            // The box is anchored on its right edge: it starts one text width to the left of
            // oLocation.
            rectPath.AddRectangle(new RectangleF(oLocation.X - oGr.MeasureString(oText, oFont).Width, oLocation.Y, oGr.MeasureString(oText, oFont).Width, oGr.MeasureString(oText, oFont).Height));
            rectPath.Transform(Matrix);

            // The layout rectangle is placed at the right and bottom edges of the rotated bounds,
            // then moved by the optional offsets.
            RectangleF rect = new RectangleF(rectPath.GetBounds().Right - oGr.MeasureString(oText, oFont).Width + oDecalageX, rectPath.GetBounds().Bottom - oGr.MeasureString(oText, oFont).Height + oDecalageY, oGr.MeasureString(oText, oFont).Width, oGr.MeasureString(oText, oFont).Height);

            // ResetTransform also clears any transform the caller had set on oGr, not only this
            // rotation.
            oGr.RotateTransform(-oAngle);
            oGr.DrawString(oText, oFont, oBrush, rect, sf);
            oGr.ResetTransform();
        }


        /// <summary>
        /// Trace un texte de taille donnée incliné avec l'angle indiqué
        /// </summary>
        /// <param name="oGr">Surface où dessiner</param>
        /// <param name="oText">Texte à dessiner</param>
        /// <param name="oAngle">Angle d’inclinaison</param>
        /// <param name="oBrush">Couleur de caractères</param>
        /// <param name="oFont">Police de caractère</param>
        /// <param name="oLayout">Emplacement (coordonnées du point d’ancrage à droite)</param>
        /// <param name="oDecalageX">Décalage horizontal optionnel</param>
        /// <param name="oDecalageY">Décalage vertical optionnel</param>
        internal static void TraceTexteInclineRect(Graphics oGr, string oText, int oAngle, Brush oBrush, Font oFont, Rectangle oLayout, int oDecalageX = 0, int oDecalageY = 0)
        {

            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            var Matrix = new Matrix();
            Matrix.RotateAt(oAngle, new PointF(0, 0));
            GraphicsPath rectPath = new GraphicsPath();
            // Same placement as TraceTexteInclinePos, with the given rectangle used instead of the
            // measured text size.
            rectPath.AddRectangle(oLayout);
            rectPath.Transform(Matrix);

            RectangleF rect = new RectangleF(rectPath.GetBounds().Right - oLayout.Width + oDecalageX, rectPath.GetBounds().Bottom - oLayout.Height + oDecalageY, oLayout.Width, oLayout.Height);
            oGr.RotateTransform(-oAngle);
            oGr.DrawString(oText, oFont, oBrush, rect, sf);
            oGr.ResetTransform();
        }


        /// <summary>
        /// Builds a numeric format with fixed decimals, for example 2 gives "0.00"; zero or a
        /// negative count gives "0".
        /// </summary>
        internal static string GetStringFormat(int nbDecimales)
        {
            // retourne un format pour afficher les valeurs chiffrées
            string strFormat = "0";
            if (nbDecimales > 0)
            {
                strFormat += ".";
                for (int i = 0; i <= nbDecimales - 1; i++)
                {
                    strFormat += "0";
                }
            }
            return strFormat;
        }

        /// <summary>
        /// Time intervals ordered from largest to smallest; index 0 is one year.
        /// </summary>
        public enum timeIntervalles : short
        {
            _1Year,
            _6Months,
            _3Months,
            _1Month,
            _15Days,
            _10Days,
            _5Days,
            _2Days,
            _1Day,
            _12Hours,
            _6Hours,
            _2Hours,
            _1Hour,
            _30Minutes,
            _15Minutes,
            _10Minutes,
            _5Minutes,
            _2Minutes,
            _1Minute,
            _30Seconds,
            _15Seconds,
            _10Seconds,
            _5Seconds,
            _2Seconds,
            _1Second,
        }
    }
}
