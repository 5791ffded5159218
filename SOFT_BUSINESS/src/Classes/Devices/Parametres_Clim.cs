/*
 * Builds a fixed lookup grid in static state. MakeTabInterpolationTw fills the 6 by 7 array
 * tabInterpolationTw with pointCalculTw entries, each pairing a temperatureSeche and a
 * humiditeRelative with a temperatureHumide. Rows step temperatureSeche by 20 from 0 to 100, and
 * columns follow humiditeRelative 2, 10, 30, 50, 70, 90 and 100. Until that method runs, every
 * cell holds the default struct with all three fields at zero, so it must be called before the
 * grid is read; running it again rewrites the same values.
 */
using System.Windows.Forms;
using SOFT_UTILS;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// A static class has no instances, so the table below is one copy shared by every caller in
    /// the process.
    /// </summary>
    static public class Parametres_Clim
    {
        #region DEFINITION DES VARIABLES

        /// <summary>
        /// Public const values are copied into calling assemblies at compile time. A change here
        /// reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const float ACTIVATION_ENERGY = 83.14472F;
        public const float GAS_CONST = 0.008314473F;

        #endregion

        #region CALCUL PRINCIPAL( tableau interpolation,calcul)


        /// <summary>
        /// This is a value type. Reading a cell into a local gives an independent copy, so editing
        /// that local leaves the table alone, while assigning through tabInterpolationTw[i,
        /// j].field changes the stored cell directly.
        /// </summary>
        public struct pointCalculTw
        {
            public float temperatureSeche;
            public float humiditeRelative;
            public float temperatureHumide;
        }

        /// <summary>
        /// Allocated at type initialization with 42 zeroed cells. The first index selects the
        /// temperatureSeche row (index i holds 20 * i); the second selects the humiditeRelative
        /// column. Column spacing is uneven (8, then steps of 20, then 10), so a column index
        /// cannot be found by dividing humidity by a fixed step. As a public static field, it can
        /// be reassigned or overwritten by any code.
        /// </summary>
        public static pointCalculTw[,] tabInterpolationTw = new pointCalculTw[6, 7];
                

        static public void MakeTabInterpolationTw()
        {
            // One local is reused for every cell. Each array assignment stores a copy of the
            // struct, so setting the next point's fields does not alter cells already stored. All
            // three fields are set before each store, so no value carries over from the previous
            // point.
            pointCalculTw locPointCalcul = new pointCalculTw();

            #region POINTS 

            // Row 0, temperatureSeche 0. Within each row, temperatureHumide rises as
            // humiditeRelative rises, here from -6.2 at 2 to -0.65 at 90.
            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = -6.2F;
            tabInterpolationTw[0, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = -5.76F;
            tabInterpolationTw[0, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = -4.54F;
            tabInterpolationTw[0, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 50;
            locPointCalcul.temperatureHumide = -3.26F;
            tabInterpolationTw[0, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = -1.95F;
            tabInterpolationTw[0, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = -0.65F;
            tabInterpolationTw[0, 5] = locPointCalcul;

            // In every row, the humiditeRelative 100 column sets temperatureHumide equal to
            // temperatureSeche (0, 20, 40, 60, 80 and 100), so it is the largest value in its row.
            locPointCalcul.temperatureSeche = 0;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 0.0F;
            tabInterpolationTw[0, 6] = locPointCalcul;

            // Row 1, temperatureSeche 20. Down each column, temperatureHumide also rises with
            // temperatureSeche; for example, column 0 runs -6.2, 6.16, 15.39, 22.96, 29.76, 36.37
            // over rows 0 to 5.
            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = 6.16F;
            tabInterpolationTw[1, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = 7.57F;
            tabInterpolationTw[1, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = 10.82F;
            tabInterpolationTw[1, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 50;
            // Worked number: temperatureSeche 30 with humiditeRelative 50 lies between this cell
            // (13.75) and cell [2, 3] (30.26). The straight-line midpoint is (13.75 + 30.26) / 2 =
            // 22.005.
            locPointCalcul.temperatureHumide = 13.75F;
            tabInterpolationTw[1, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = 16.42F;
            tabInterpolationTw[1, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = 18.84F;
            tabInterpolationTw[1, 5] = locPointCalcul;

            locPointCalcul.temperatureSeche = 20;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 20.0F;
            tabInterpolationTw[1, 6] = locPointCalcul;

            // Row 2, temperatureSeche 40. The gap between columns 0 and 6 widens with each row:
            // 6.2 in row 0, 24.61 here (40 - 15.39) and 63.63 in row 5.
            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = 15.39F;
            tabInterpolationTw[2, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = 18.52F;
            tabInterpolationTw[2, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = 25.05F;
            tabInterpolationTw[2, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 50;
            locPointCalcul.temperatureHumide = 30.26F;
            tabInterpolationTw[2, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = 34.58F;
            tabInterpolationTw[2, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = 38.27F;
            tabInterpolationTw[2, 5] = locPointCalcul;

            locPointCalcul.temperatureSeche = 40;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 40.0F;
            tabInterpolationTw[2, 6] = locPointCalcul;

            // Row 3, temperatureSeche 60, following the same rising pattern along the row, from
            // 22.96 up to 60.
            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = 22.96F;
            tabInterpolationTw[3, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = 28.94F;
            tabInterpolationTw[3, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = 39.66F;
            tabInterpolationTw[3, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 50;
            locPointCalcul.temperatureHumide = 47.15F;
            tabInterpolationTw[3, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = 52.96F;
            tabInterpolationTw[3, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = 57.71F;
            tabInterpolationTw[3, 5] = locPointCalcul;

            locPointCalcul.temperatureSeche = 60;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 60.0F;
            tabInterpolationTw[3, 6] = locPointCalcul;

            // Row 4, temperatureSeche 80, from 29.76 at humiditeRelative 2 up to 80 at 100.
            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = 29.76F;
            tabInterpolationTw[4, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = 39.71F;
            tabInterpolationTw[4, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = 54.77F;
            tabInterpolationTw[4, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 50;
            locPointCalcul.temperatureHumide = 63.69F;
            tabInterpolationTw[4, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = 71.39F;
            tabInterpolationTw[4, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = 77.11F;
            tabInterpolationTw[4, 5] = locPointCalcul;

            locPointCalcul.temperatureSeche = 80;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 80.0F;
            tabInterpolationTw[4, 6] = locPointCalcul;

            // Row 5, temperatureSeche 100, is the last row. No row lies beyond 0 to 100 and no
            // column lies below humiditeRelative 2, so inputs outside these edges have no pair of
            // cells around them in the table.
            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 2;
            locPointCalcul.temperatureHumide = 36.37F;
            tabInterpolationTw[5, 0] = locPointCalcul;

            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 10;
            locPointCalcul.temperatureHumide = 50.98F;
            tabInterpolationTw[5, 1] = locPointCalcul;

            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 30;
            locPointCalcul.temperatureHumide = 70.06F;
            tabInterpolationTw[5, 2] = locPointCalcul;

            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 50;
            locPointCalcul.temperatureHumide = 81.46F;
            tabInterpolationTw[5, 3] = locPointCalcul;

            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 70;
            locPointCalcul.temperatureHumide = 89.93F;
            tabInterpolationTw[5, 4] = locPointCalcul;

            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 90;
            locPointCalcul.temperatureHumide = 96.88F;
            tabInterpolationTw[5, 5] = locPointCalcul;

            // Cell [5, 6] uses the highest index in both dimensions of the 6 by 7 array. With it,
            // all 42 cells are written and none keeps its zero default once the method returns.
            locPointCalcul.temperatureSeche = 100;
            locPointCalcul.humiditeRelative = 100;
            locPointCalcul.temperatureHumide = 100.0F;
            tabInterpolationTw[5, 6] = locPointCalcul;

            #endregion 
        }

        #endregion  
    }
}
