namespace Appareils.Ressources {
    using System.Resources;

    /// <summary>
    /// Nom de l'image (Images_PF2004) de chaque désignation de PF2004, sans espaces.
    /// </summary>
    internal class PF2004 {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Appareils.Ressources.PF2004", typeof(PF2004).Assembly)); }
        }
    }

    /// <summary>
    /// Images des PF2004.
    /// </summary>
    internal class Images_PF2004 {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Appareils.Ressources.Images_PF2004", typeof(Images_PF2004).Assembly)); }
        }
    }

    /// <summary>
    /// Images des Kistock : &lt;Prod_Img de Kistock&gt;[_ON|_OFF]_norneren.
    /// </summary>
    internal class Images_Kistock {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Appareils.Ressources.Images_Kistock", typeof(Images_Kistock).Assembly)); }
        }
    }

    /// <summary>
    /// Images des PF2013 : AP_IMAGE_NAME de la table APPAREILS[_aveugle sans afficheur].
    /// </summary>
    internal class Images_PF2013 {
        private static ResourceManager resourceMan;
        internal static ResourceManager ResourceManager {
            get { return resourceMan ?? (resourceMan = new ResourceManager("Appareils.Ressources.Images_PF2013", typeof(Images_PF2013).Assembly)); }
        }
    }
}
