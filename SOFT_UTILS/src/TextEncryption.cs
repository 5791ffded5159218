namespace SOFT_UTILS
{
    /// <summary>
    /// Codage des clés et valeurs de configuration. Aucun texte codé du programme n'est décodé ici :
    /// chaque méthode rend son entrée, et les réglages livrés contiennent des valeurs en clair.
    /// </summary>
    public static class TextEncryption
    {
        public static string initParam = string.Empty;

        public static string Encrypt(string texte)
        {
            return texte;
        }

        public static string Decrypt(string texte)
        {
            return texte;
        }

        public static string Decrypt2(string texte)
        {
            return texte;
        }
    }
}
