using SOFT_BUSINESS.Classes.Devices;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Entrée des listes d'appareils source d'une voie : un esclave, ou un libellé seul
    /// ("Fonctions calculées", "Aucun") sans appareil
    /// </summary>
    public class AppareilComboBox
    {
        public Slave appareil;
        public bool aucun;
        string libelle;

        public AppareilComboBox(Slave appareil, string libelle, bool aucun)
        {
            this.appareil = appareil;
            this.libelle = libelle;
            this.aucun = aucun;
        }

        /// <summary>
        /// Texte affiché (DisplayMember)
        /// </summary>
        public string FullName
        {
            get { return appareil != null ? appareil.FullName : libelle; }
        }
    }
}
