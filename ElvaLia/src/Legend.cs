namespace ElvaLia
{
    /// <summary>
    /// Structure pour légendage des axes et infos sur le graphique
    /// </summary>
    public class Legend
    {

        /// <summary>
        /// Constructeur
        /// </summary>
        public Legend()
        {
        }

    }
}
