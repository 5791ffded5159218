namespace Appareils.Ressources {
    /// <summary>
    ///   Une classe de ressource fortement typée de type \'désignateur\', permettant entre autres
    ///   de consulter des chaînes traduites.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder.
    // à l\'aide d\'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l\'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Compatibilite_Kistock {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Compatibilite_Kistock() {
        }
        
        /// <summary>
        ///  Retourne l\'instance de ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Appareil.Ressources.Compatibilite_Kistock", typeof(Compatibilite_Kistock).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l\'aide de cette classe de ressource fortement typée.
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
        
        internal static string Gamme_u07_s0 {
            get {
                return ResourceManager.GetString("Gamme_u07_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s1 {
            get {
                return ResourceManager.GetString("Gamme_u07_s1", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s11 {
            get {
                return ResourceManager.GetString("Gamme_u07_s11", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s12 {
            get {
                return ResourceManager.GetString("Gamme_u07_s12", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s13 {
            get {
                return ResourceManager.GetString("Gamme_u07_s13", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s14 {
            get {
                return ResourceManager.GetString("Gamme_u07_s14", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s15 {
            get {
                return ResourceManager.GetString("Gamme_u07_s15", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s16 {
            get {
                return ResourceManager.GetString("Gamme_u07_s16", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s2 {
            get {
                return ResourceManager.GetString("Gamme_u07_s2", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s22 {
            get {
                return ResourceManager.GetString("Gamme_u07_s22", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s24 {
            get {
                return ResourceManager.GetString("Gamme_u07_s24", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s3 {
            get {
                return ResourceManager.GetString("Gamme_u07_s3", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s8 {
            get {
                return ResourceManager.GetString("Gamme_u07_s8", resourceCulture);
            }
        }
        
        internal static string Gamme_u07_s9 {
            get {
                return ResourceManager.GetString("Gamme_u07_s9", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s0 {
            get {
                return ResourceManager.GetString("Gamme_u08_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s1 {
            get {
                return ResourceManager.GetString("Gamme_u08_s1", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s11 {
            get {
                return ResourceManager.GetString("Gamme_u08_s11", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s12 {
            get {
                return ResourceManager.GetString("Gamme_u08_s12", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s13 {
            get {
                return ResourceManager.GetString("Gamme_u08_s13", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s14 {
            get {
                return ResourceManager.GetString("Gamme_u08_s14", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s15 {
            get {
                return ResourceManager.GetString("Gamme_u08_s15", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s16 {
            get {
                return ResourceManager.GetString("Gamme_u08_s16", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s2 {
            get {
                return ResourceManager.GetString("Gamme_u08_s2", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s22 {
            get {
                return ResourceManager.GetString("Gamme_u08_s22", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s24 {
            get {
                return ResourceManager.GetString("Gamme_u08_s24", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s3 {
            get {
                return ResourceManager.GetString("Gamme_u08_s3", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s8 {
            get {
                return ResourceManager.GetString("Gamme_u08_s8", resourceCulture);
            }
        }
        
        internal static string Gamme_u08_s9 {
            get {
                return ResourceManager.GetString("Gamme_u08_s9", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s0 {
            get {
                return ResourceManager.GetString("Gamme_u09_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s15 {
            get {
                return ResourceManager.GetString("Gamme_u09_s15", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s16 {
            get {
                return ResourceManager.GetString("Gamme_u09_s16", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s22 {
            get {
                return ResourceManager.GetString("Gamme_u09_s22", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s8 {
            get {
                return ResourceManager.GetString("Gamme_u09_s8", resourceCulture);
            }
        }
        
        internal static string Gamme_u09_s9 {
            get {
                return ResourceManager.GetString("Gamme_u09_s9", resourceCulture);
            }
        }
        
        internal static string Gamme_u11_s0 {
            get {
                return ResourceManager.GetString("Gamme_u11_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u11_s27 {
            get {
                return ResourceManager.GetString("Gamme_u11_s27", resourceCulture);
            }
        }
        
        internal static string Gamme_u11_s28 {
            get {
                return ResourceManager.GetString("Gamme_u11_s28", resourceCulture);
            }
        }
        
        internal static string Gamme_u12_s0 {
            get {
                return ResourceManager.GetString("Gamme_u12_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u12_s27 {
            get {
                return ResourceManager.GetString("Gamme_u12_s27", resourceCulture);
            }
        }
        
        internal static string Gamme_u12_s28 {
            get {
                return ResourceManager.GetString("Gamme_u12_s28", resourceCulture);
            }
        }
        
        internal static string Gamme_u13_s27 {
            get {
                return ResourceManager.GetString("Gamme_u13_s27", resourceCulture);
            }
        }
        
        internal static string Gamme_u13_s28 {
            get {
                return ResourceManager.GetString("Gamme_u13_s28", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s0 {
            get {
                return ResourceManager.GetString("Gamme_u18_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s15 {
            get {
                return ResourceManager.GetString("Gamme_u18_s15", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s16 {
            get {
                return ResourceManager.GetString("Gamme_u18_s16", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s22 {
            get {
                return ResourceManager.GetString("Gamme_u18_s22", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s8 {
            get {
                return ResourceManager.GetString("Gamme_u18_s8", resourceCulture);
            }
        }
        
        internal static string Gamme_u18_s9 {
            get {
                return ResourceManager.GetString("Gamme_u18_s9", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s0 {
            get {
                return ResourceManager.GetString("Gamme_u19_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s15 {
            get {
                return ResourceManager.GetString("Gamme_u19_s15", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s16 {
            get {
                return ResourceManager.GetString("Gamme_u19_s16", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s22 {
            get {
                return ResourceManager.GetString("Gamme_u19_s22", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s8 {
            get {
                return ResourceManager.GetString("Gamme_u19_s8", resourceCulture);
            }
        }
        
        internal static string Gamme_u19_s9 {
            get {
                return ResourceManager.GetString("Gamme_u19_s9", resourceCulture);
            }
        }
        
        internal static string Gamme_u23_s0 {
            get {
                return ResourceManager.GetString("Gamme_u23_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u23_s4 {
            get {
                return ResourceManager.GetString("Gamme_u23_s4", resourceCulture);
            }
        }
        
        internal static string Gamme_u23_s5 {
            get {
                return ResourceManager.GetString("Gamme_u23_s5", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s0 {
            get {
                return ResourceManager.GetString("Gamme_u24_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s17 {
            get {
                return ResourceManager.GetString("Gamme_u24_s17", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s18 {
            get {
                return ResourceManager.GetString("Gamme_u24_s18", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s19 {
            get {
                return ResourceManager.GetString("Gamme_u24_s19", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s20 {
            get {
                return ResourceManager.GetString("Gamme_u24_s20", resourceCulture);
            }
        }
        
        internal static string Gamme_u24_s21 {
            get {
                return ResourceManager.GetString("Gamme_u24_s21", resourceCulture);
            }
        }
        
        internal static string Gamme_u25_s0 {
            get {
                return ResourceManager.GetString("Gamme_u25_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u25_s7 {
            get {
                return ResourceManager.GetString("Gamme_u25_s7", resourceCulture);
            }
        }
        
        internal static string Gamme_u26_s0 {
            get {
                return ResourceManager.GetString("Gamme_u26_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u26_s6 {
            get {
                return ResourceManager.GetString("Gamme_u26_s6", resourceCulture);
            }
        }
        
        internal static string Gamme_u27_s0 {
            get {
                return ResourceManager.GetString("Gamme_u27_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u27_s10 {
            get {
                return ResourceManager.GetString("Gamme_u27_s10", resourceCulture);
            }
        }
        
        internal static string Gamme_u32_s0 {
            get {
                return ResourceManager.GetString("Gamme_u32_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u32_s25 {
            get {
                return ResourceManager.GetString("Gamme_u32_s25", resourceCulture);
            }
        }
        
        internal static string Gamme_u33_s0 {
            get {
                return ResourceManager.GetString("Gamme_u33_s0", resourceCulture);
            }
        }
        
        internal static string Gamme_u33_s26 {
            get {
                return ResourceManager.GetString("Gamme_u33_s26", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s1 {
            get {
                return ResourceManager.GetString("Plage_u07_s1", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s11 {
            get {
                return ResourceManager.GetString("Plage_u07_s11", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s12 {
            get {
                return ResourceManager.GetString("Plage_u07_s12", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s13 {
            get {
                return ResourceManager.GetString("Plage_u07_s13", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s14 {
            get {
                return ResourceManager.GetString("Plage_u07_s14", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s15 {
            get {
                return ResourceManager.GetString("Plage_u07_s15", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s16 {
            get {
                return ResourceManager.GetString("Plage_u07_s16", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s2 {
            get {
                return ResourceManager.GetString("Plage_u07_s2", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s22 {
            get {
                return ResourceManager.GetString("Plage_u07_s22", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s24 {
            get {
                return ResourceManager.GetString("Plage_u07_s24", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s3 {
            get {
                return ResourceManager.GetString("Plage_u07_s3", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s8 {
            get {
                return ResourceManager.GetString("Plage_u07_s8", resourceCulture);
            }
        }
        
        internal static string Plage_u07_s9 {
            get {
                return ResourceManager.GetString("Plage_u07_s9", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s1 {
            get {
                return ResourceManager.GetString("Plage_u08_s1", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s11 {
            get {
                return ResourceManager.GetString("Plage_u08_s11", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s12 {
            get {
                return ResourceManager.GetString("Plage_u08_s12", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s13 {
            get {
                return ResourceManager.GetString("Plage_u08_s13", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s14 {
            get {
                return ResourceManager.GetString("Plage_u08_s14", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s15 {
            get {
                return ResourceManager.GetString("Plage_u08_s15", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s16 {
            get {
                return ResourceManager.GetString("Plage_u08_s16", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s2 {
            get {
                return ResourceManager.GetString("Plage_u08_s2", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s22 {
            get {
                return ResourceManager.GetString("Plage_u08_s22", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s24 {
            get {
                return ResourceManager.GetString("Plage_u08_s24", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s3 {
            get {
                return ResourceManager.GetString("Plage_u08_s3", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s8 {
            get {
                return ResourceManager.GetString("Plage_u08_s8", resourceCulture);
            }
        }
        
        internal static string Plage_u08_s9 {
            get {
                return ResourceManager.GetString("Plage_u08_s9", resourceCulture);
            }
        }
        
        internal static string Plage_u09_s15 {
            get {
                return ResourceManager.GetString("Plage_u09_s15", resourceCulture);
            }
        }
        
        internal static string Plage_u09_s16 {
            get {
                return ResourceManager.GetString("Plage_u09_s16", resourceCulture);
            }
        }
        
        internal static string Plage_u09_s22 {
            get {
                return ResourceManager.GetString("Plage_u09_s22", resourceCulture);
            }
        }
        
        internal static string Plage_u09_s8 {
            get {
                return ResourceManager.GetString("Plage_u09_s8", resourceCulture);
            }
        }
        
        internal static string Plage_u09_s9 {
            get {
                return ResourceManager.GetString("Plage_u09_s9", resourceCulture);
            }
        }
        
        internal static string Plage_u11_s27 {
            get {
                return ResourceManager.GetString("Plage_u11_s27", resourceCulture);
            }
        }
        
        internal static string Plage_u11_s28 {
            get {
                return ResourceManager.GetString("Plage_u11_s28", resourceCulture);
            }
        }
        
        internal static string Plage_u12_s27 {
            get {
                return ResourceManager.GetString("Plage_u12_s27", resourceCulture);
            }
        }
        
        internal static string Plage_u12_s28 {
            get {
                return ResourceManager.GetString("Plage_u12_s28", resourceCulture);
            }
        }
        
        internal static string Plage_u13_s27 {
            get {
                return ResourceManager.GetString("Plage_u13_s27", resourceCulture);
            }
        }
        
        internal static string Plage_u13_s28 {
            get {
                return ResourceManager.GetString("Plage_u13_s28", resourceCulture);
            }
        }
        
        internal static string Plage_u18_s15 {
            get {
                return ResourceManager.GetString("Plage_u18_s15", resourceCulture);
            }
        }
        
        internal static string Plage_u18_s16 {
            get {
                return ResourceManager.GetString("Plage_u18_s16", resourceCulture);
            }
        }
        
        internal static string Plage_u18_s22 {
            get {
                return ResourceManager.GetString("Plage_u18_s22", resourceCulture);
            }
        }
        
        internal static string Plage_u18_s8 {
            get {
                return ResourceManager.GetString("Plage_u18_s8", resourceCulture);
            }
        }
        
        internal static string Plage_u18_s9 {
            get {
                return ResourceManager.GetString("Plage_u18_s9", resourceCulture);
            }
        }
        
        internal static string Plage_u19_s15 {
            get {
                return ResourceManager.GetString("Plage_u19_s15", resourceCulture);
            }
        }
        
        internal static string Plage_u19_s16 {
            get {
                return ResourceManager.GetString("Plage_u19_s16", resourceCulture);
            }
        }
        
        internal static string Plage_u19_s22 {
            get {
                return ResourceManager.GetString("Plage_u19_s22", resourceCulture);
            }
        }
        
        internal static string Plage_u19_s8 {
            get {
                return ResourceManager.GetString("Plage_u19_s8", resourceCulture);
            }
        }
        
        internal static string Plage_u19_s9 {
            get {
                return ResourceManager.GetString("Plage_u19_s9", resourceCulture);
            }
        }
        
        internal static string Plage_u23_s4 {
            get {
                return ResourceManager.GetString("Plage_u23_s4", resourceCulture);
            }
        }
        
        internal static string Plage_u23_s5 {
            get {
                return ResourceManager.GetString("Plage_u23_s5", resourceCulture);
            }
        }
        
        internal static string Plage_u24_s17 {
            get {
                return ResourceManager.GetString("Plage_u24_s17", resourceCulture);
            }
        }
        
        internal static string Plage_u24_s18 {
            get {
                return ResourceManager.GetString("Plage_u24_s18", resourceCulture);
            }
        }
        
        internal static string Plage_u24_s19 {
            get {
                return ResourceManager.GetString("Plage_u24_s19", resourceCulture);
            }
        }
        
        internal static string Plage_u24_s20 {
            get {
                return ResourceManager.GetString("Plage_u24_s20", resourceCulture);
            }
        }
        
        internal static string Plage_u24_s21 {
            get {
                return ResourceManager.GetString("Plage_u24_s21", resourceCulture);
            }
        }
        
        internal static string Plage_u25_s7 {
            get {
                return ResourceManager.GetString("Plage_u25_s7", resourceCulture);
            }
        }
        
        internal static string Plage_u26_s6 {
            get {
                return ResourceManager.GetString("Plage_u26_s6", resourceCulture);
            }
        }
        
        internal static string Plage_u27_s10 {
            get {
                return ResourceManager.GetString("Plage_u27_s10", resourceCulture);
            }
        }
        
        internal static string Plage_u32_s25 {
            get {
                return ResourceManager.GetString("Plage_u32_s25", resourceCulture);
            }
        }
        
        internal static string Plage_u33_s26 {
            get {
                return ResourceManager.GetString("Plage_u33_s26", resourceCulture);
            }
        }
        
        internal static string Product_1030_v1 {
            get {
                return ResourceManager.GetString("Product_1030_v1", resourceCulture);
            }
        }
        
        internal static string Product_1030_v1_u2 {
            get {
                return ResourceManager.GetString("Product_1030_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2 {
            get {
                return ResourceManager.GetString("Product_1030_v2", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u17 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u18 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u19 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u20 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u21 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u3 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u4 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u5 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u6 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_1030_v2_u7 {
            get {
                return ResourceManager.GetString("Product_1030_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3 {
            get {
                return ResourceManager.GetString("Product_1030_v3", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u17 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u18 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u19 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u20 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u21 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u3 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u4 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u5 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u6 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_1030_v3_u7 {
            get {
                return ResourceManager.GetString("Product_1030_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4 {
            get {
                return ResourceManager.GetString("Product_1030_v4", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u17 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u18 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u19 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u20 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u21 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u3 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u4 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u5 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u6 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_1030_v4_u7 {
            get {
                return ResourceManager.GetString("Product_1030_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5 {
            get {
                return ResourceManager.GetString("Product_1030_v5", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u17 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u17", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u18 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u18", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u19 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u19", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u20 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u20", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u21 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u21", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u3 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u3", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u4 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u4", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u5 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u5", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u6 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u6", resourceCulture);
            }
        }
        
        internal static string Product_1030_v5_u7 {
            get {
                return ResourceManager.GetString("Product_1030_v5_u7", resourceCulture);
            }
        }
        
        internal static string Product_1094_v1 {
            get {
                return ResourceManager.GetString("Product_1094_v1", resourceCulture);
            }
        }
        
        internal static string Product_1094_v1_u1 {
            get {
                return ResourceManager.GetString("Product_1094_v1_u1", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2 {
            get {
                return ResourceManager.GetString("Product_1094_v2", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u17 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u18 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u19 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u20 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u21 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u3 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u4 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u5 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u6 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_1094_v2_u7 {
            get {
                return ResourceManager.GetString("Product_1094_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3 {
            get {
                return ResourceManager.GetString("Product_1094_v3", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u17 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u18 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u19 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u20 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u21 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u3 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u4 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u5 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u6 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_1094_v3_u7 {
            get {
                return ResourceManager.GetString("Product_1094_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4 {
            get {
                return ResourceManager.GetString("Product_1094_v4", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u17 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u18 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u19 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u20 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u21 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u3 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u4 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u5 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u6 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_1094_v4_u7 {
            get {
                return ResourceManager.GetString("Product_1094_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5 {
            get {
                return ResourceManager.GetString("Product_1094_v5", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u17 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u17", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u18 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u18", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u19 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u19", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u20 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u20", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u21 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u21", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u3 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u3", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u4 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u4", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u5 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u5", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u6 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u6", resourceCulture);
            }
        }
        
        internal static string Product_1094_v5_u7 {
            get {
                return ResourceManager.GetString("Product_1094_v5_u7", resourceCulture);
            }
        }
        
        internal static string Product_320_v1 {
            get {
                return ResourceManager.GetString("Product_320_v1", resourceCulture);
            }
        }
        
        internal static string Product_320_v1_u8 {
            get {
                return ResourceManager.GetString("Product_320_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_320_v2 {
            get {
                return ResourceManager.GetString("Product_320_v2", resourceCulture);
            }
        }
        
        internal static string Product_320_v2_u8 {
            get {
                return ResourceManager.GetString("Product_320_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_320_v3 {
            get {
                return ResourceManager.GetString("Product_320_v3", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u17 {
            get {
                return ResourceManager.GetString("Product_320_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u18 {
            get {
                return ResourceManager.GetString("Product_320_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u19 {
            get {
                return ResourceManager.GetString("Product_320_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u20 {
            get {
                return ResourceManager.GetString("Product_320_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u21 {
            get {
                return ResourceManager.GetString("Product_320_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u3 {
            get {
                return ResourceManager.GetString("Product_320_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u4 {
            get {
                return ResourceManager.GetString("Product_320_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u5 {
            get {
                return ResourceManager.GetString("Product_320_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u6 {
            get {
                return ResourceManager.GetString("Product_320_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_320_v3_u7 {
            get {
                return ResourceManager.GetString("Product_320_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_325_v1 {
            get {
                return ResourceManager.GetString("Product_325_v1", resourceCulture);
            }
        }
        
        internal static string Product_325_v1_u1 {
            get {
                return ResourceManager.GetString("Product_325_v1_u1", resourceCulture);
            }
        }
        
        internal static string Product_325_v2 {
            get {
                return ResourceManager.GetString("Product_325_v2", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u17 {
            get {
                return ResourceManager.GetString("Product_325_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u18 {
            get {
                return ResourceManager.GetString("Product_325_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u19 {
            get {
                return ResourceManager.GetString("Product_325_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u20 {
            get {
                return ResourceManager.GetString("Product_325_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u21 {
            get {
                return ResourceManager.GetString("Product_325_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u3 {
            get {
                return ResourceManager.GetString("Product_325_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u4 {
            get {
                return ResourceManager.GetString("Product_325_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u5 {
            get {
                return ResourceManager.GetString("Product_325_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u6 {
            get {
                return ResourceManager.GetString("Product_325_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_325_v2_u7 {
            get {
                return ResourceManager.GetString("Product_325_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_4_v1 {
            get {
                return ResourceManager.GetString("Product_4_v1", resourceCulture);
            }
        }
        
        internal static string Product_4_v1_u2 {
            get {
                return ResourceManager.GetString("Product_4_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_4100_v1 {
            get {
                return ResourceManager.GetString("Product_4100_v1", resourceCulture);
            }
        }
        
        internal static string Product_4100_v1_u2 {
            get {
                return ResourceManager.GetString("Product_4100_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_4101_v1 {
            get {
                return ResourceManager.GetString("Product_4101_v1", resourceCulture);
            }
        }
        
        internal static string Product_4101_v1_u2 {
            get {
                return ResourceManager.GetString("Product_4101_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_4160_v1 {
            get {
                return ResourceManager.GetString("Product_4160_v1", resourceCulture);
            }
        }
        
        internal static string Product_4160_v1_u8 {
            get {
                return ResourceManager.GetString("Product_4160_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_4160_v2 {
            get {
                return ResourceManager.GetString("Product_4160_v2", resourceCulture);
            }
        }
        
        internal static string Product_4160_v2_u8 {
            get {
                return ResourceManager.GetString("Product_4160_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_4161_v1 {
            get {
                return ResourceManager.GetString("Product_4161_v1", resourceCulture);
            }
        }
        
        internal static string Product_4161_v1_u8 {
            get {
                return ResourceManager.GetString("Product_4161_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_4161_v2 {
            get {
                return ResourceManager.GetString("Product_4161_v2", resourceCulture);
            }
        }
        
        internal static string Product_4161_v2_u8 {
            get {
                return ResourceManager.GetString("Product_4161_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_4161_v5 {
            get {
                return ResourceManager.GetString("Product_4161_v5", resourceCulture);
            }
        }
        
        internal static string Product_4161_v5_u10 {
            get {
                return ResourceManager.GetString("Product_4161_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_4421_v1 {
            get {
                return ResourceManager.GetString("Product_4421_v1", resourceCulture);
            }
        }
        
        internal static string Product_4421_v1_u1 {
            get {
                return ResourceManager.GetString("Product_4421_v1_u1", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2 {
            get {
                return ResourceManager.GetString("Product_4421_v2", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u17 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u18 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u19 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u20 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u21 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u3 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u4 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u5 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u6 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_4421_v2_u7 {
            get {
                return ResourceManager.GetString("Product_4421_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_5_v1 {
            get {
                return ResourceManager.GetString("Product_5_v1", resourceCulture);
            }
        }
        
        internal static string Product_5_v1_u2 {
            get {
                return ResourceManager.GetString("Product_5_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_516_v1 {
            get {
                return ResourceManager.GetString("Product_516_v1", resourceCulture);
            }
        }
        
        internal static string Product_516_v1_u2 {
            get {
                return ResourceManager.GetString("Product_516_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_516_v2 {
            get {
                return ResourceManager.GetString("Product_516_v2", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u17 {
            get {
                return ResourceManager.GetString("Product_516_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u18 {
            get {
                return ResourceManager.GetString("Product_516_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u19 {
            get {
                return ResourceManager.GetString("Product_516_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u20 {
            get {
                return ResourceManager.GetString("Product_516_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u21 {
            get {
                return ResourceManager.GetString("Product_516_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u3 {
            get {
                return ResourceManager.GetString("Product_516_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u4 {
            get {
                return ResourceManager.GetString("Product_516_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u5 {
            get {
                return ResourceManager.GetString("Product_516_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u6 {
            get {
                return ResourceManager.GetString("Product_516_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_516_v2_u7 {
            get {
                return ResourceManager.GetString("Product_516_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_516_v3 {
            get {
                return ResourceManager.GetString("Product_516_v3", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u17 {
            get {
                return ResourceManager.GetString("Product_516_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u18 {
            get {
                return ResourceManager.GetString("Product_516_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u19 {
            get {
                return ResourceManager.GetString("Product_516_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u20 {
            get {
                return ResourceManager.GetString("Product_516_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u21 {
            get {
                return ResourceManager.GetString("Product_516_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u3 {
            get {
                return ResourceManager.GetString("Product_516_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u4 {
            get {
                return ResourceManager.GetString("Product_516_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u5 {
            get {
                return ResourceManager.GetString("Product_516_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u6 {
            get {
                return ResourceManager.GetString("Product_516_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_516_v3_u7 {
            get {
                return ResourceManager.GetString("Product_516_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_578_v1 {
            get {
                return ResourceManager.GetString("Product_578_v1", resourceCulture);
            }
        }
        
        internal static string Product_578_v1_u8 {
            get {
                return ResourceManager.GetString("Product_578_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_578_v2 {
            get {
                return ResourceManager.GetString("Product_578_v2", resourceCulture);
            }
        }
        
        internal static string Product_578_v2_u8 {
            get {
                return ResourceManager.GetString("Product_578_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_578_v3 {
            get {
                return ResourceManager.GetString("Product_578_v3", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u17 {
            get {
                return ResourceManager.GetString("Product_578_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u18 {
            get {
                return ResourceManager.GetString("Product_578_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u19 {
            get {
                return ResourceManager.GetString("Product_578_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u20 {
            get {
                return ResourceManager.GetString("Product_578_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u21 {
            get {
                return ResourceManager.GetString("Product_578_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u3 {
            get {
                return ResourceManager.GetString("Product_578_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u4 {
            get {
                return ResourceManager.GetString("Product_578_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u5 {
            get {
                return ResourceManager.GetString("Product_578_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u6 {
            get {
                return ResourceManager.GetString("Product_578_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_578_v3_u7 {
            get {
                return ResourceManager.GetString("Product_578_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_578_v4 {
            get {
                return ResourceManager.GetString("Product_578_v4", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u17 {
            get {
                return ResourceManager.GetString("Product_578_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u18 {
            get {
                return ResourceManager.GetString("Product_578_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u19 {
            get {
                return ResourceManager.GetString("Product_578_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u20 {
            get {
                return ResourceManager.GetString("Product_578_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u21 {
            get {
                return ResourceManager.GetString("Product_578_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u3 {
            get {
                return ResourceManager.GetString("Product_578_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u4 {
            get {
                return ResourceManager.GetString("Product_578_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u5 {
            get {
                return ResourceManager.GetString("Product_578_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u6 {
            get {
                return ResourceManager.GetString("Product_578_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_578_v4_u7 {
            get {
                return ResourceManager.GetString("Product_578_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_578_v5 {
            get {
                return ResourceManager.GetString("Product_578_v5", resourceCulture);
            }
        }
        
        internal static string Product_578_v5_u10 {
            get {
                return ResourceManager.GetString("Product_578_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_64_v1 {
            get {
                return ResourceManager.GetString("Product_64_v1", resourceCulture);
            }
        }
        
        internal static string Product_64_v1_u8 {
            get {
                return ResourceManager.GetString("Product_64_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_64_v2 {
            get {
                return ResourceManager.GetString("Product_64_v2", resourceCulture);
            }
        }
        
        internal static string Product_64_v2_u8 {
            get {
                return ResourceManager.GetString("Product_64_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_642_v1 {
            get {
                return ResourceManager.GetString("Product_642_v1", resourceCulture);
            }
        }
        
        internal static string Product_642_v1_u9 {
            get {
                return ResourceManager.GetString("Product_642_v1_u9", resourceCulture);
            }
        }
        
        internal static string Product_642_v2 {
            get {
                return ResourceManager.GetString("Product_642_v2", resourceCulture);
            }
        }
        
        internal static string Product_642_v2_u9 {
            get {
                return ResourceManager.GetString("Product_642_v2_u9", resourceCulture);
            }
        }
        
        internal static string Product_642_v3 {
            get {
                return ResourceManager.GetString("Product_642_v3", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u17 {
            get {
                return ResourceManager.GetString("Product_642_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u18 {
            get {
                return ResourceManager.GetString("Product_642_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u19 {
            get {
                return ResourceManager.GetString("Product_642_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u20 {
            get {
                return ResourceManager.GetString("Product_642_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u21 {
            get {
                return ResourceManager.GetString("Product_642_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u3 {
            get {
                return ResourceManager.GetString("Product_642_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u4 {
            get {
                return ResourceManager.GetString("Product_642_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u5 {
            get {
                return ResourceManager.GetString("Product_642_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u6 {
            get {
                return ResourceManager.GetString("Product_642_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_642_v3_u7 {
            get {
                return ResourceManager.GetString("Product_642_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_642_v4 {
            get {
                return ResourceManager.GetString("Product_642_v4", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u17 {
            get {
                return ResourceManager.GetString("Product_642_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u18 {
            get {
                return ResourceManager.GetString("Product_642_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u19 {
            get {
                return ResourceManager.GetString("Product_642_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u20 {
            get {
                return ResourceManager.GetString("Product_642_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u21 {
            get {
                return ResourceManager.GetString("Product_642_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u3 {
            get {
                return ResourceManager.GetString("Product_642_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u4 {
            get {
                return ResourceManager.GetString("Product_642_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u5 {
            get {
                return ResourceManager.GetString("Product_642_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u6 {
            get {
                return ResourceManager.GetString("Product_642_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_642_v4_u7 {
            get {
                return ResourceManager.GetString("Product_642_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_642_v5 {
            get {
                return ResourceManager.GetString("Product_642_v5", resourceCulture);
            }
        }
        
        internal static string Product_642_v5_u10 {
            get {
                return ResourceManager.GetString("Product_642_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_65_v1 {
            get {
                return ResourceManager.GetString("Product_65_v1", resourceCulture);
            }
        }
        
        internal static string Product_65_v1_u8 {
            get {
                return ResourceManager.GetString("Product_65_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_65_v2 {
            get {
                return ResourceManager.GetString("Product_65_v2", resourceCulture);
            }
        }
        
        internal static string Product_65_v2_u8 {
            get {
                return ResourceManager.GetString("Product_65_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_65_v5 {
            get {
                return ResourceManager.GetString("Product_65_v5", resourceCulture);
            }
        }
        
        internal static string Product_65_v5_u10 {
            get {
                return ResourceManager.GetString("Product_65_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_8405013_v1 {
            get {
                return ResourceManager.GetString("Product_8405013_v1", resourceCulture);
            }
        }
        
        internal static string Product_8405013_v1_u27 {
            get {
                return ResourceManager.GetString("Product_8405013_v1_u27", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v1 {
            get {
                return ResourceManager.GetString("Product_8405253_v1", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8405253_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2 {
            get {
                return ResourceManager.GetString("Product_8405253_v2", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u18 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u19 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u20 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u21 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u25 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u25", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u26 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u26", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u3 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u4 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u5 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u6 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_8405253_v2_u7 {
            get {
                return ResourceManager.GetString("Product_8405253_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v1 {
            get {
                return ResourceManager.GetString("Product_8405314_v1", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8405314_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v2 {
            get {
                return ResourceManager.GetString("Product_8405314_v2", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8405314_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3 {
            get {
                return ResourceManager.GetString("Product_8405314_v3", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8405314_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8405314_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1 {
            get {
                return ResourceManager.GetString("Product_8405702_v1", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u18 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u18", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u19 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u19", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u20 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u20", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u21 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u21", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u25 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u25", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u26 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u26", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u4 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u4", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u5 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u5", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u6 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u6", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v1_u7 {
            get {
                return ResourceManager.GetString("Product_8405702_v1_u7", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3 {
            get {
                return ResourceManager.GetString("Product_8405702_v3", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8405702_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8405702_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8409109_v1 {
            get {
                return ResourceManager.GetString("Product_8409109_v1", resourceCulture);
            }
        }
        
        internal static string Product_8409109_v1_u27 {
            get {
                return ResourceManager.GetString("Product_8409109_v1_u27", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v1 {
            get {
                return ResourceManager.GetString("Product_8413445_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8413445_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2 {
            get {
                return ResourceManager.GetString("Product_8413445_v2", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u18 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u19 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u20 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u21 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u25 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u25", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u26 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u26", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u3 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u4 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u5 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u6 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_8413445_v2_u7 {
            get {
                return ResourceManager.GetString("Product_8413445_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v1 {
            get {
                return ResourceManager.GetString("Product_8413506_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8413506_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v2 {
            get {
                return ResourceManager.GetString("Product_8413506_v2", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8413506_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3 {
            get {
                return ResourceManager.GetString("Product_8413506_v3", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8413506_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8413506_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v1 {
            get {
                return ResourceManager.GetString("Product_8413826_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v1_u9 {
            get {
                return ResourceManager.GetString("Product_8413826_v1_u9", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v2 {
            get {
                return ResourceManager.GetString("Product_8413826_v2", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v2_u9 {
            get {
                return ResourceManager.GetString("Product_8413826_v2_u9", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3 {
            get {
                return ResourceManager.GetString("Product_8413826_v3", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8413826_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8413826_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1 {
            get {
                return ResourceManager.GetString("Product_8413894_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u18 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u18", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u19 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u19", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u20 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u20", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u21 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u21", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u25 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u25", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u26 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u26", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u4 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u4", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u5 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u5", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u6 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u6", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v1_u7 {
            get {
                return ResourceManager.GetString("Product_8413894_v1_u7", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3 {
            get {
                return ResourceManager.GetString("Product_8413894_v3", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8413894_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8413894_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v1 {
            get {
                return ResourceManager.GetString("Product_8413899_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v1_u11 {
            get {
                return ResourceManager.GetString("Product_8413899_v1_u11", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v1_u12 {
            get {
                return ResourceManager.GetString("Product_8413899_v1_u12", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v1_u13 {
            get {
                return ResourceManager.GetString("Product_8413899_v1_u13", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v1_u24 {
            get {
                return ResourceManager.GetString("Product_8413899_v1_u24", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v2 {
            get {
                return ResourceManager.GetString("Product_8413899_v2", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v2_u11 {
            get {
                return ResourceManager.GetString("Product_8413899_v2_u11", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v2_u12 {
            get {
                return ResourceManager.GetString("Product_8413899_v2_u12", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v2_u13 {
            get {
                return ResourceManager.GetString("Product_8413899_v2_u13", resourceCulture);
            }
        }
        
        internal static string Product_8413899_v2_u24 {
            get {
                return ResourceManager.GetString("Product_8413899_v2_u24", resourceCulture);
            }
        }
        
        internal static string Product_8413903_v1 {
            get {
                return ResourceManager.GetString("Product_8413903_v1", resourceCulture);
            }
        }
        
        internal static string Product_8413903_v1_u14 {
            get {
                return ResourceManager.GetString("Product_8413903_v1_u14", resourceCulture);
            }
        }
        
        internal static string Product_8413903_v3 {
            get {
                return ResourceManager.GetString("Product_8413903_v3", resourceCulture);
            }
        }
        
        internal static string Product_8413903_v3_u14 {
            get {
                return ResourceManager.GetString("Product_8413903_v3_u14", resourceCulture);
            }
        }
        
        internal static string Product_8421381_v1 {
            get {
                return ResourceManager.GetString("Product_8421381_v1", resourceCulture);
            }
        }
        
        internal static string Product_8421381_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8421381_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8425477_v1 {
            get {
                return ResourceManager.GetString("Product_8425477_v1", resourceCulture);
            }
        }
        
        internal static string Product_8425477_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8425477_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8437764_v1 {
            get {
                return ResourceManager.GetString("Product_8437764_v1", resourceCulture);
            }
        }
        
        internal static string Product_8437764_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8437764_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8437780_v1 {
            get {
                return ResourceManager.GetString("Product_8437780_v1", resourceCulture);
            }
        }
        
        internal static string Product_8437780_v1_u27 {
            get {
                return ResourceManager.GetString("Product_8437780_v1_u27", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v1 {
            get {
                return ResourceManager.GetString("Product_8438020_v1", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8438020_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2 {
            get {
                return ResourceManager.GetString("Product_8438020_v2", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u18 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u19 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u20 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u21 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u25 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u25", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u26 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u26", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u3 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u4 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u5 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u6 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_8438020_v2_u7 {
            get {
                return ResourceManager.GetString("Product_8438020_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v1 {
            get {
                return ResourceManager.GetString("Product_8438080_v1", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8438080_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v2 {
            get {
                return ResourceManager.GetString("Product_8438080_v2", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8438080_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3 {
            get {
                return ResourceManager.GetString("Product_8438080_v3", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8438080_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8438080_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8441860_v1 {
            get {
                return ResourceManager.GetString("Product_8441860_v1", resourceCulture);
            }
        }
        
        internal static string Product_8441860_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8441860_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8441876_v1 {
            get {
                return ResourceManager.GetString("Product_8441876_v1", resourceCulture);
            }
        }
        
        internal static string Product_8441876_v1_u27 {
            get {
                return ResourceManager.GetString("Product_8441876_v1_u27", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v1 {
            get {
                return ResourceManager.GetString("Product_8446212_v1", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8446212_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2 {
            get {
                return ResourceManager.GetString("Product_8446212_v2", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u18 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u19 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u20 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u21 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u25 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u25", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u26 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u26", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u3 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u4 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u5 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u6 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_8446212_v2_u7 {
            get {
                return ResourceManager.GetString("Product_8446212_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v1 {
            get {
                return ResourceManager.GetString("Product_8446272_v1", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8446272_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v2 {
            get {
                return ResourceManager.GetString("Product_8446272_v2", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8446272_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3 {
            get {
                return ResourceManager.GetString("Product_8446272_v3", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8446272_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8446272_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v1 {
            get {
                return ResourceManager.GetString("Product_8446592_v1", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v1_u9 {
            get {
                return ResourceManager.GetString("Product_8446592_v1_u9", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v2 {
            get {
                return ResourceManager.GetString("Product_8446592_v2", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v2_u9 {
            get {
                return ResourceManager.GetString("Product_8446592_v2_u9", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3 {
            get {
                return ResourceManager.GetString("Product_8446592_v3", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u25 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u25", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u26 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u26", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8446592_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8446592_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8512_v1 {
            get {
                return ResourceManager.GetString("Product_8512_v1", resourceCulture);
            }
        }
        
        internal static string Product_8512_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8512_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8512_v2 {
            get {
                return ResourceManager.GetString("Product_8512_v2", resourceCulture);
            }
        }
        
        internal static string Product_8512_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8512_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3 {
            get {
                return ResourceManager.GetString("Product_8512_v3", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8512_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8512_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8531_v1 {
            get {
                return ResourceManager.GetString("Product_8531_v1", resourceCulture);
            }
        }
        
        internal static string Product_8531_v1_u15 {
            get {
                return ResourceManager.GetString("Product_8531_v1_u15", resourceCulture);
            }
        }
        
        internal static string Product_8531_v2 {
            get {
                return ResourceManager.GetString("Product_8531_v2", resourceCulture);
            }
        }
        
        internal static string Product_8531_v2_u15 {
            get {
                return ResourceManager.GetString("Product_8531_v2_u15", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3 {
            get {
                return ResourceManager.GetString("Product_8531_v3", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u14 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u14", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8531_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8531_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8708_v1 {
            get {
                return ResourceManager.GetString("Product_8708_v1", resourceCulture);
            }
        }
        
        internal static string Product_8708_v1_u2 {
            get {
                return ResourceManager.GetString("Product_8708_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2 {
            get {
                return ResourceManager.GetString("Product_8708_v2", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u17 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u18 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u19 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u20 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u21 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u3 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u4 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u5 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u6 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_8708_v2_u7 {
            get {
                return ResourceManager.GetString("Product_8708_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3 {
            get {
                return ResourceManager.GetString("Product_8708_v3", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8708_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8708_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8770_v1 {
            get {
                return ResourceManager.GetString("Product_8770_v1", resourceCulture);
            }
        }
        
        internal static string Product_8770_v1_u8 {
            get {
                return ResourceManager.GetString("Product_8770_v1_u8", resourceCulture);
            }
        }
        
        internal static string Product_8770_v2 {
            get {
                return ResourceManager.GetString("Product_8770_v2", resourceCulture);
            }
        }
        
        internal static string Product_8770_v2_u8 {
            get {
                return ResourceManager.GetString("Product_8770_v2_u8", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3 {
            get {
                return ResourceManager.GetString("Product_8770_v3", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8770_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8770_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4 {
            get {
                return ResourceManager.GetString("Product_8770_v4", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u17 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u18 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u19 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u20 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u21 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u3 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u4 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u5 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u6 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_8770_v4_u7 {
            get {
                return ResourceManager.GetString("Product_8770_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_8770_v5 {
            get {
                return ResourceManager.GetString("Product_8770_v5", resourceCulture);
            }
        }
        
        internal static string Product_8770_v5_u10 {
            get {
                return ResourceManager.GetString("Product_8770_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_8834_v1 {
            get {
                return ResourceManager.GetString("Product_8834_v1", resourceCulture);
            }
        }
        
        internal static string Product_8834_v1_u9 {
            get {
                return ResourceManager.GetString("Product_8834_v1_u9", resourceCulture);
            }
        }
        
        internal static string Product_8834_v2 {
            get {
                return ResourceManager.GetString("Product_8834_v2", resourceCulture);
            }
        }
        
        internal static string Product_8834_v2_u9 {
            get {
                return ResourceManager.GetString("Product_8834_v2_u9", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3 {
            get {
                return ResourceManager.GetString("Product_8834_v3", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u3 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8834_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8834_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4 {
            get {
                return ResourceManager.GetString("Product_8834_v4", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u17 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u18 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u19 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u20 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u21 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u3 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u4 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u5 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u6 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_8834_v4_u7 {
            get {
                return ResourceManager.GetString("Product_8834_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_8834_v5 {
            get {
                return ResourceManager.GetString("Product_8834_v5", resourceCulture);
            }
        }
        
        internal static string Product_8834_v5_u10 {
            get {
                return ResourceManager.GetString("Product_8834_v5_u10", resourceCulture);
            }
        }
        
        internal static string Product_8843_v1 {
            get {
                return ResourceManager.GetString("Product_8843_v1", resourceCulture);
            }
        }
        
        internal static string Product_8843_v1_u11 {
            get {
                return ResourceManager.GetString("Product_8843_v1_u11", resourceCulture);
            }
        }
        
        internal static string Product_8843_v1_u12 {
            get {
                return ResourceManager.GetString("Product_8843_v1_u12", resourceCulture);
            }
        }
        
        internal static string Product_8843_v1_u13 {
            get {
                return ResourceManager.GetString("Product_8843_v1_u13", resourceCulture);
            }
        }
        
        internal static string Product_8843_v2 {
            get {
                return ResourceManager.GetString("Product_8843_v2", resourceCulture);
            }
        }
        
        internal static string Product_8843_v2_u11 {
            get {
                return ResourceManager.GetString("Product_8843_v2_u11", resourceCulture);
            }
        }
        
        internal static string Product_8843_v2_u12 {
            get {
                return ResourceManager.GetString("Product_8843_v2_u12", resourceCulture);
            }
        }
        
        internal static string Product_8843_v2_u13 {
            get {
                return ResourceManager.GetString("Product_8843_v2_u13", resourceCulture);
            }
        }
        
        internal static string Product_8847_v1 {
            get {
                return ResourceManager.GetString("Product_8847_v1", resourceCulture);
            }
        }
        
        internal static string Product_8847_v1_u14 {
            get {
                return ResourceManager.GetString("Product_8847_v1_u14", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3 {
            get {
                return ResourceManager.GetString("Product_8847_v3", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u14 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u14", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8847_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8847_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_8851_v1 {
            get {
                return ResourceManager.GetString("Product_8851_v1", resourceCulture);
            }
        }
        
        internal static string Product_8851_v1_u14 {
            get {
                return ResourceManager.GetString("Product_8851_v1_u14", resourceCulture);
            }
        }
        
        internal static string Product_8851_v1_u16 {
            get {
                return ResourceManager.GetString("Product_8851_v1_u16", resourceCulture);
            }
        }
        
        internal static string Product_8851_v1_u22 {
            get {
                return ResourceManager.GetString("Product_8851_v1_u22", resourceCulture);
            }
        }
        
        internal static string Product_8851_v2 {
            get {
                return ResourceManager.GetString("Product_8851_v2", resourceCulture);
            }
        }
        
        internal static string Product_8851_v2_u16 {
            get {
                return ResourceManager.GetString("Product_8851_v2_u16", resourceCulture);
            }
        }
        
        internal static string Product_8851_v2_u22 {
            get {
                return ResourceManager.GetString("Product_8851_v2_u22", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3 {
            get {
                return ResourceManager.GetString("Product_8851_v3", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u14 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u14", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u17 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u18 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u19 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u20 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u21 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u4 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u5 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u6 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_8851_v3_u7 {
            get {
                return ResourceManager.GetString("Product_8851_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_9222_v1 {
            get {
                return ResourceManager.GetString("Product_9222_v1", resourceCulture);
            }
        }
        
        internal static string Product_9222_v1_u2 {
            get {
                return ResourceManager.GetString("Product_9222_v1_u2", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2 {
            get {
                return ResourceManager.GetString("Product_9222_v2", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u17 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u18 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u19 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u20 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u21 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u3 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u4 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u5 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u6 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_9222_v2_u7 {
            get {
                return ResourceManager.GetString("Product_9222_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3 {
            get {
                return ResourceManager.GetString("Product_9222_v3", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u17 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u18 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u19 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u20 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u21 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u3 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u4 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u5 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u6 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_9222_v3_u7 {
            get {
                return ResourceManager.GetString("Product_9222_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4 {
            get {
                return ResourceManager.GetString("Product_9222_v4", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u17 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u18 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u19 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u20 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u21 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u3 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u4 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u5 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u6 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_9222_v4_u7 {
            get {
                return ResourceManager.GetString("Product_9222_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5 {
            get {
                return ResourceManager.GetString("Product_9222_v5", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u17 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u17", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u18 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u18", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u19 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u19", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u20 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u20", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u21 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u21", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u3 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u3", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u4 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u4", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u5 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u5", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u6 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u6", resourceCulture);
            }
        }
        
        internal static string Product_9222_v5_u7 {
            get {
                return ResourceManager.GetString("Product_9222_v5_u7", resourceCulture);
            }
        }
        
        internal static string Product_9286_v1 {
            get {
                return ResourceManager.GetString("Product_9286_v1", resourceCulture);
            }
        }
        
        internal static string Product_9286_v1_u1 {
            get {
                return ResourceManager.GetString("Product_9286_v1_u1", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2 {
            get {
                return ResourceManager.GetString("Product_9286_v2", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u17 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u17", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u18 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u18", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u19 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u19", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u20 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u20", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u21 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u21", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u3 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u3", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u4 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u4", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u5 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u5", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u6 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u6", resourceCulture);
            }
        }
        
        internal static string Product_9286_v2_u7 {
            get {
                return ResourceManager.GetString("Product_9286_v2_u7", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3 {
            get {
                return ResourceManager.GetString("Product_9286_v3", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u17 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u17", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u18 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u18", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u19 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u19", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u20 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u20", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u21 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u21", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u3 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u3", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u4 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u4", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u5 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u5", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u6 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u6", resourceCulture);
            }
        }
        
        internal static string Product_9286_v3_u7 {
            get {
                return ResourceManager.GetString("Product_9286_v3_u7", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4 {
            get {
                return ResourceManager.GetString("Product_9286_v4", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u17 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u17", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u18 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u18", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u19 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u19", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u20 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u20", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u21 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u21", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u3 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u3", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u4 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u4", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u5 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u5", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u6 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u6", resourceCulture);
            }
        }
        
        internal static string Product_9286_v4_u7 {
            get {
                return ResourceManager.GetString("Product_9286_v4_u7", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5 {
            get {
                return ResourceManager.GetString("Product_9286_v5", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u17 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u17", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u18 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u18", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u19 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u19", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u20 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u20", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u21 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u21", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u3 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u3", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u4 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u4", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u5 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u5", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u6 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u6", resourceCulture);
            }
        }
        
        internal static string Product_9286_v5_u7 {
            get {
                return ResourceManager.GetString("Product_9286_v5_u7", resourceCulture);
            }
        }
        
        internal static string Product_9453589_v1 {
            get {
                return ResourceManager.GetString("Product_9453589_v1", resourceCulture);
            }
        }
        
        internal static string Product_9453589_v1_u28 {
            get {
                return ResourceManager.GetString("Product_9453589_v1_u28", resourceCulture);
            }
        }
        
        internal static string Product_9457685_v1 {
            get {
                return ResourceManager.GetString("Product_9457685_v1", resourceCulture);
            }
        }
        
        internal static string Product_9457685_v1_u28 {
            get {
                return ResourceManager.GetString("Product_9457685_v1_u28", resourceCulture);
            }
        }
        
        internal static string Product_9486356_v1 {
            get {
                return ResourceManager.GetString("Product_9486356_v1", resourceCulture);
            }
        }
        
        internal static string Product_9486356_v1_u28 {
            get {
                return ResourceManager.GetString("Product_9486356_v1_u28", resourceCulture);
            }
        }
        
        internal static string Product_9490452_v1 {
            get {
                return ResourceManager.GetString("Product_9490452_v1", resourceCulture);
            }
        }
        
        internal static string Product_9490452_v1_u28 {
            get {
                return ResourceManager.GetString("Product_9490452_v1_u28", resourceCulture);
            }
        }
    }
}
