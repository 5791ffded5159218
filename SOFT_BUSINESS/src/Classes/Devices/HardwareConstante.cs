using SOFT_DAL;
using SOFT_UTILS;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace SOFT_BUSINESS.Classes.Devices
{
    /// <summary>
    /// Globaldestination
    /// </summary>
    public enum eGlobalDestination : short
    {
        /// <summary>
        /// Backed by short, so stored values must fit 16 bits.
        /// </summary>
        Norneren = 0,
        Distri = 1,
        Rs = 2,
        Autre = 3
    } 

    /// <summary>
    /// GAMME globale
    /// </summary>
    public enum eGlobalGamme : short
    {
        /// <summary>
        /// Starts at 1, so 0 is not a named range.
        /// </summary>
        Portable = 1,
        PosteFixe = 2,
        Enregistreur = 3,
        AnalyseurCombustion = 4,
        Ralsaro=5,
        Autre = 6
    } 

    /// <summary>
    /// GAMME
    /// </summary>
    public enum eGamme : short
    {
        /// <summary>
        /// Values are not contiguous: 3, 5 to 7 and 11 to 98 are unused, and 99 means no range.
        /// </summary>
        G_200 = 0,
        G_300 = 1,
        G_CPE300 = 2,
        G_ATE300 = 4,
        G_ATT300 = 8,
        G_CPATHA = 9,
        G_HTP = 10,
        Aucune = 99
    } 

    /// <summary>
    /// PF2013 GAMME appareil
    /// </summary>
    public enum eGammePf2013 : short
    {
        /// <summary>
        /// -1 marks a range not yet read; values 10 to 14 are unused and 15 covers other devices.
        /// </summary>
        Init=-1,            //initialisation
        Appareil50 = 0,        //Appareils anciennes générations 'Sdd'
        Appareil100 = 1,        //Appareils anciennes générations 'Sdd'
        Appareil200 = 2,        //Appareils anciennes générations 'Sdd'
        Appareil300 = 3,            //Appareils anciennes générations 'Sdcardd'
        Stat=4,                     //Statitscope
        Module = 5,              //Module
        Sonde = 6,                //Sondes 
        SondeInox=7,        //Sondes inox
        Convertisseur=8,      //Convertisseurs
        BancEtalon=9,          //Banc d'étalonnage
        Autre = 15            //Batteries de détection (Lampes…)
    } 
}
