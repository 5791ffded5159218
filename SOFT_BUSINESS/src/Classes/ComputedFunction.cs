namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Voie calculée d'une configuration : identifiée par IdFonction, affichée sous son nom et son unité.
    /// </summary>
    public class ComputedFunction
    {
        private decimal idfonction = 0;
        /// <summary>
        /// Aussi lu sous ce nom par les écrans du configurateur
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool enabled = true;
        private string name = "";
        private string unite = "";
        private string unitecode = "";
        private int digitnumber = 0;
        private string protocolefonction = "";

        public decimal IdFonction { get { return idfonction; } set { idfonction = value; } }
        public bool Enabled { get { return enabled; } set { enabled = value; } }
        public string Name { get { return name; } set { name = value; } }
        public string Unite { get { return unite; } set { unite = value; } }
        public string UniteCode { get { return unitecode; } set { unitecode = value; } }
        public int DigitNumber { get { return digitnumber; } set { digitnumber = value; } }
        /// <summary>
        /// Clé du protocole de la fonction ("P0" : utilisable pour les alarmes et les voies déportées)
        /// </summary>
        public string ProtocoleFonction { get { return protocolefonction; } set { protocolefonction = value; } }
        public int Number { get { return (int)idfonction; } }

        public override string ToString()
        {
            return name;
        }
    }

    public enum eProtocoleMode
    {
        Aucun
    }
}
