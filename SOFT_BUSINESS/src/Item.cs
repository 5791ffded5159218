/*
 * Carries two values, a long ID and an int numFichier, exposed unchanged through the ID_Item and
 * NumFichier_Item properties; both are zero until set.
 */
namespace SOFT_BUSINESS {
    using System.Data.SqlServerCe;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    internal class Item {
        private long ID;
        private int numFichier;

        public long ID_Item {
            get {
                return this.ID;
            }
            set {
                this.ID = value;
            }
        }

        public int NumFichier_Item {
            get {
                return this.numFichier;
            }
            set {
                this.numFichier = value;
            }
        }
    }
}
