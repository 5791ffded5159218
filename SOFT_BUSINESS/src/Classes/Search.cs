namespace SOFT_BUSINESS.Classes
{
    /// <summary>
    /// Recherche de mesures : type des tables rendues par Mesure.SqlSearchMesures
    /// </summary>
    public class Search
    {
        public enum eType
        {
            /// <summary>une table par voie : date, valeur (courbes)</summary>
            graphique,
            /// <summary>une table : une colonne par voie, une ligne par date</summary>
            tableau,
            /// <summary>dernière valeur de chaque voie</summary>
            synoptic,
            /// <summary>dernière valeur de chaque voie en alarme</summary>
            synopticalarm
        }
    }
}
