namespace Appareils.Ressources {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Kistock {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Kistock() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Appareil.Ressources.Kistock", typeof(Kistock).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_1030 {
            get {
                return ResourceManager.GetString("Prod_Img_1030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_1048580 {
            get {
                return ResourceManager.GetString("Prod_Img_1048580", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_1094 {
            get {
                return ResourceManager.GetString("Prod_Img_1094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_12323 {
            get {
                return ResourceManager.GetString("Prod_Img_12323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_16389 {
            get {
                return ResourceManager.GetString("Prod_Img_16389", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_16449 {
            get {
                return ResourceManager.GetString("Prod_Img_16449", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_16709 {
            get {
                return ResourceManager.GetString("Prod_Img_16709", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_16962 {
            get {
                return ResourceManager.GetString("Prod_Img_16962", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_17478 {
            get {
                return ResourceManager.GetString("Prod_Img_17478", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_20485 {
            get {
                return ResourceManager.GetString("Prod_Img_20485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_20545 {
            get {
                return ResourceManager.GetString("Prod_Img_20545", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_20805 {
            get {
                return ResourceManager.GetString("Prod_Img_20805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_2097156 {
            get {
                return ResourceManager.GetString("Prod_Img_2097156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_25154 {
            get {
                return ResourceManager.GetString("Prod_Img_25154", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_25227 {
            get {
                return ResourceManager.GetString("Prod_Img_25227", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_25474 {
            get {
                return ResourceManager.GetString("Prod_Img_25474", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_25670 {
            get {
                return ResourceManager.GetString("Prod_Img_25670", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_3145732 {
            get {
                return ResourceManager.GetString("Prod_Img_3145732", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_320 {
            get {
                return ResourceManager.GetString("Prod_Img_320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_325 {
            get {
                return ResourceManager.GetString("Prod_Img_325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_32773 {
            get {
                return ResourceManager.GetString("Prod_Img_32773", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_33093 {
            get {
                return ResourceManager.GetString("Prod_Img_33093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_33346 {
            get {
                return ResourceManager.GetString("Prod_Img_33346", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_33798 {
            get {
                return ResourceManager.GetString("Prod_Img_33798", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_36869 {
            get {
                return ResourceManager.GetString("Prod_Img_36869", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_37189 {
            get {
                return ResourceManager.GetString("Prod_Img_37189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4 {
            get {
                return ResourceManager.GetString("Prod_Img_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4100 {
            get {
                return ResourceManager.GetString("Prod_Img_4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4101 {
            get {
                return ResourceManager.GetString("Prod_Img_4101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_41299 {
            get {
                return ResourceManager.GetString("Prod_Img_41299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_41538 {
            get {
                return ResourceManager.GetString("Prod_Img_41538", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4160 {
            get {
                return ResourceManager.GetString("Prod_Img_4160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4161 {
            get {
                return ResourceManager.GetString("Prod_Img_4161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_41615 {
            get {
                return ResourceManager.GetString("Prod_Img_41615", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_41619 {
            get {
                return ResourceManager.GetString("Prod_Img_41619", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_41990 {
            get {
                return ResourceManager.GetString("Prod_Img_41990", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_4421 {
            get {
                return ResourceManager.GetString("Prod_Img_4421", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_49156 {
            get {
                return ResourceManager.GetString("Prod_Img_49156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_49216 {
            get {
                return ResourceManager.GetString("Prod_Img_49216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_49472 {
            get {
                return ResourceManager.GetString("Prod_Img_49472", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_49668 {
            get {
                return ResourceManager.GetString("Prod_Img_49668", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_5 {
            get {
                return ResourceManager.GetString("Prod_Img_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_516 {
            get {
                return ResourceManager.GetString("Prod_Img_516", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_53252 {
            get {
                return ResourceManager.GetString("Prod_Img_53252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_53312 {
            get {
                return ResourceManager.GetString("Prod_Img_53312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_57664 {
            get {
                return ResourceManager.GetString("Prod_Img_57664", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_578 {
            get {
                return ResourceManager.GetString("Prod_Img_578", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_57860 {
            get {
                return ResourceManager.GetString("Prod_Img_57860", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_64 {
            get {
                return ResourceManager.GetString("Prod_Img_64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_642 {
            get {
                return ResourceManager.GetString("Prod_Img_642", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_65 {
            get {
                return ResourceManager.GetString("Prod_Img_65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8400931 {
            get {
                return ResourceManager.GetString("Prod_Img_8400931", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8405013 {
            get {
                return ResourceManager.GetString("Prod_Img_8405013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8405253 {
            get {
                return ResourceManager.GetString("Prod_Img_8405253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8405314 {
            get {
                return ResourceManager.GetString("Prod_Img_8405314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8405702 {
            get {
                return ResourceManager.GetString("Prod_Img_8405702", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8409109 {
            get {
                return ResourceManager.GetString("Prod_Img_8409109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413445 {
            get {
                return ResourceManager.GetString("Prod_Img_8413445", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413506 {
            get {
                return ResourceManager.GetString("Prod_Img_8413506", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413826 {
            get {
                return ResourceManager.GetString("Prod_Img_8413826", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413894 {
            get {
                return ResourceManager.GetString("Prod_Img_8413894", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413899 {
            get {
                return ResourceManager.GetString("Prod_Img_8413899", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8413903 {
            get {
                return ResourceManager.GetString("Prod_Img_8413903", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8421381 {
            get {
                return ResourceManager.GetString("Prod_Img_8421381", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8425477 {
            get {
                return ResourceManager.GetString("Prod_Img_8425477", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8437764 {
            get {
                return ResourceManager.GetString("Prod_Img_8437764", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8437780 {
            get {
                return ResourceManager.GetString("Prod_Img_8437780", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8438020 {
            get {
                return ResourceManager.GetString("Prod_Img_8438020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8438080 {
            get {
                return ResourceManager.GetString("Prod_Img_8438080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8441860 {
            get {
                return ResourceManager.GetString("Prod_Img_8441860", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8441876 {
            get {
                return ResourceManager.GetString("Prod_Img_8441876", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8446212 {
            get {
                return ResourceManager.GetString("Prod_Img_8446212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8446272 {
            get {
                return ResourceManager.GetString("Prod_Img_8446272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8446592 {
            get {
                return ResourceManager.GetString("Prod_Img_8446592", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8454144 {
            get {
                return ResourceManager.GetString("Prod_Img_8454144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8512 {
            get {
                return ResourceManager.GetString("Prod_Img_8512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8527872 {
            get {
                return ResourceManager.GetString("Prod_Img_8527872", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8531 {
            get {
                return ResourceManager.GetString("Prod_Img_8531", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8650752 {
            get {
                return ResourceManager.GetString("Prod_Img_8650752", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8708 {
            get {
                return ResourceManager.GetString("Prod_Img_8708", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8770 {
            get {
                return ResourceManager.GetString("Prod_Img_8770", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8834 {
            get {
                return ResourceManager.GetString("Prod_Img_8834", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8843 {
            get {
                return ResourceManager.GetString("Prod_Img_8843", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8847 {
            get {
                return ResourceManager.GetString("Prod_Img_8847", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8851 {
            get {
                return ResourceManager.GetString("Prod_Img_8851", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_8912896 {
            get {
                return ResourceManager.GetString("Prod_Img_8912896", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9222 {
            get {
                return ResourceManager.GetString("Prod_Img_9222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9286 {
            get {
                return ResourceManager.GetString("Prod_Img_9286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9453589 {
            get {
                return ResourceManager.GetString("Prod_Img_9453589", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9457685 {
            get {
                return ResourceManager.GetString("Prod_Img_9457685", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9486356 {
            get {
                return ResourceManager.GetString("Prod_Img_9486356", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Prod_Img_9490452 {
            get {
                return ResourceManager.GetString("Prod_Img_9490452", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_1030 {
            get {
                return ResourceManager.GetString("Product_1030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_1048580 {
            get {
                return ResourceManager.GetString("Product_1048580", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_1094 {
            get {
                return ResourceManager.GetString("Product_1094", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_12323 {
            get {
                return ResourceManager.GetString("Product_12323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_16389 {
            get {
                return ResourceManager.GetString("Product_16389", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_16449 {
            get {
                return ResourceManager.GetString("Product_16449", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_16709 {
            get {
                return ResourceManager.GetString("Product_16709", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_16962 {
            get {
                return ResourceManager.GetString("Product_16962", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_17478 {
            get {
                return ResourceManager.GetString("Product_17478", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_20485 {
            get {
                return ResourceManager.GetString("Product_20485", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_20545 {
            get {
                return ResourceManager.GetString("Product_20545", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_20805 {
            get {
                return ResourceManager.GetString("Product_20805", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_2097156 {
            get {
                return ResourceManager.GetString("Product_2097156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_25154 {
            get {
                return ResourceManager.GetString("Product_25154", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_25227 {
            get {
                return ResourceManager.GetString("Product_25227", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_25474 {
            get {
                return ResourceManager.GetString("Product_25474", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_25670 {
            get {
                return ResourceManager.GetString("Product_25670", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_3145732 {
            get {
                return ResourceManager.GetString("Product_3145732", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_320 {
            get {
                return ResourceManager.GetString("Product_320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_325 {
            get {
                return ResourceManager.GetString("Product_325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_32773 {
            get {
                return ResourceManager.GetString("Product_32773", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_33093 {
            get {
                return ResourceManager.GetString("Product_33093", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_33346 {
            get {
                return ResourceManager.GetString("Product_33346", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_33798 {
            get {
                return ResourceManager.GetString("Product_33798", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_36869 {
            get {
                return ResourceManager.GetString("Product_36869", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_37189 {
            get {
                return ResourceManager.GetString("Product_37189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4 {
            get {
                return ResourceManager.GetString("Product_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4100 {
            get {
                return ResourceManager.GetString("Product_4100", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4101 {
            get {
                return ResourceManager.GetString("Product_4101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_41299 {
            get {
                return ResourceManager.GetString("Product_41299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_41538 {
            get {
                return ResourceManager.GetString("Product_41538", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4160 {
            get {
                return ResourceManager.GetString("Product_4160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4161 {
            get {
                return ResourceManager.GetString("Product_4161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_41615 {
            get {
                return ResourceManager.GetString("Product_41615", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_41619 {
            get {
                return ResourceManager.GetString("Product_41619", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_41990 {
            get {
                return ResourceManager.GetString("Product_41990", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_4421 {
            get {
                return ResourceManager.GetString("Product_4421", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_49156 {
            get {
                return ResourceManager.GetString("Product_49156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_49216 {
            get {
                return ResourceManager.GetString("Product_49216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_49472 {
            get {
                return ResourceManager.GetString("Product_49472", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_49668 {
            get {
                return ResourceManager.GetString("Product_49668", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_5 {
            get {
                return ResourceManager.GetString("Product_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_516 {
            get {
                return ResourceManager.GetString("Product_516", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_53252 {
            get {
                return ResourceManager.GetString("Product_53252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_53312 {
            get {
                return ResourceManager.GetString("Product_53312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_57664 {
            get {
                return ResourceManager.GetString("Product_57664", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_578 {
            get {
                return ResourceManager.GetString("Product_578", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_57860 {
            get {
                return ResourceManager.GetString("Product_57860", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_64 {
            get {
                return ResourceManager.GetString("Product_64", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_642 {
            get {
                return ResourceManager.GetString("Product_642", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_65 {
            get {
                return ResourceManager.GetString("Product_65", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8400931 {
            get {
                return ResourceManager.GetString("Product_8400931", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8405013 {
            get {
                return ResourceManager.GetString("Product_8405013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8405253 {
            get {
                return ResourceManager.GetString("Product_8405253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8405314 {
            get {
                return ResourceManager.GetString("Product_8405314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8405702 {
            get {
                return ResourceManager.GetString("Product_8405702", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8409109 {
            get {
                return ResourceManager.GetString("Product_8409109", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413445 {
            get {
                return ResourceManager.GetString("Product_8413445", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413506 {
            get {
                return ResourceManager.GetString("Product_8413506", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413826 {
            get {
                return ResourceManager.GetString("Product_8413826", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413894 {
            get {
                return ResourceManager.GetString("Product_8413894", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413899 {
            get {
                return ResourceManager.GetString("Product_8413899", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8413903 {
            get {
                return ResourceManager.GetString("Product_8413903", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8421381 {
            get {
                return ResourceManager.GetString("Product_8421381", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8425477 {
            get {
                return ResourceManager.GetString("Product_8425477", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8437764 {
            get {
                return ResourceManager.GetString("Product_8437764", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8437780 {
            get {
                return ResourceManager.GetString("Product_8437780", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8438020 {
            get {
                return ResourceManager.GetString("Product_8438020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8438080 {
            get {
                return ResourceManager.GetString("Product_8438080", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8441860 {
            get {
                return ResourceManager.GetString("Product_8441860", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8441876 {
            get {
                return ResourceManager.GetString("Product_8441876", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8446212 {
            get {
                return ResourceManager.GetString("Product_8446212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8446272 {
            get {
                return ResourceManager.GetString("Product_8446272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8446592 {
            get {
                return ResourceManager.GetString("Product_8446592", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8454144 {
            get {
                return ResourceManager.GetString("Product_8454144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8512 {
            get {
                return ResourceManager.GetString("Product_8512", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8527872 {
            get {
                return ResourceManager.GetString("Product_8527872", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8531 {
            get {
                return ResourceManager.GetString("Product_8531", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8593408 {
            get {
                return ResourceManager.GetString("Product_8593408", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8650752 {
            get {
                return ResourceManager.GetString("Product_8650752", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8708 {
            get {
                return ResourceManager.GetString("Product_8708", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8770 {
            get {
                return ResourceManager.GetString("Product_8770", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8834 {
            get {
                return ResourceManager.GetString("Product_8834", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8843 {
            get {
                return ResourceManager.GetString("Product_8843", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8847 {
            get {
                return ResourceManager.GetString("Product_8847", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8851 {
            get {
                return ResourceManager.GetString("Product_8851", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_8912896 {
            get {
                return ResourceManager.GetString("Product_8912896", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9222 {
            get {
                return ResourceManager.GetString("Product_9222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9286 {
            get {
                return ResourceManager.GetString("Product_9286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9453589 {
            get {
                return ResourceManager.GetString("Product_9453589", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9457685 {
            get {
                return ResourceManager.GetString("Product_9457685", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9486356 {
            get {
                return ResourceManager.GetString("Product_9486356", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée.
        /// </summary>
        internal static string Product_9490452 {
            get {
                return ResourceManager.GetString("Product_9490452", resourceCulture);
            }
        }
    }
}
