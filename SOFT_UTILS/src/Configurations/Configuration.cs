using System;
using System.Configuration;
using SOFT_UTILS;

/// <summary>
/// Réglages du programme (Langue, BDD, Port, Esclave, TempoErase...) : les appSettings du fichier
/// .config à côté du programme ; et ses dossiers partagés. Hors de tout namespace : les écrans
/// (InterfaceConfigurateur) et les appareils (Appareils) l'appellent Configuration, sans que
/// SOFT_UTILS.Configuration ou SOFT_BUSINESS.Classes.Configuration qu'ils importent le cachent.
/// </summary>
public static class Configuration
{
    /// <summary>
    /// Nom du dossier du programme dans le dossier partagé
    /// </summary>
    private const string NOM_LOGICIEL = "LCCS";

    private static System.Configuration.Configuration _reglages = null;

    /// <summary>
    /// (Re)lit le fichier de réglages du programme
    /// </summary>
    public static void PreLoadAppSettings()
    {
        ExeConfigurationFileMap fichier = new ExeConfigurationFileMap();
        fichier.ExeConfigFilename = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        _reglages = ConfigurationManager.OpenMappedExeConfiguration(fichier, ConfigurationUserLevel.None);
    }

    /// <summary>
    /// Valeur du réglage, null s'il n'existe pas
    /// </summary>
    public static string GetConfigSetting(string cle)
    {
        if (_reglages == null)
            PreLoadAppSettings();
        KeyValueConfigurationElement reglage = _reglages.AppSettings.Settings[cle];
        return reglage == null ? null : reglage.Value;
    }

    /// <summary>
    /// Change (ou ajoute) le réglage et l'enregistre dans le fichier
    /// </summary>
    public static void SetConfigSetting(string cle, string valeur)
    {
        if (_reglages == null)
            PreLoadAppSettings();
        if (_reglages.AppSettings.Settings[cle] == null)
            _reglages.AppSettings.Settings.Add(cle, valeur);
        else
            _reglages.AppSettings.Settings[cle].Value = valeur;
        _reglages.Save(ConfigurationSaveMode.Modified);
    }

    /// <summary>
    /// Dossier des documents partagés
    /// </summary>
    public static string GetSharedFolder()
    {
        return Directories.GetSharedFolder();
    }

    /// <summary>
    /// Dossier partagé du programme (base GLOBAL.sdf, consommation.ini)
    /// </summary>
    public static string GetSharedFilePath()
    {
        return Directories.GetSharedFilePath(NOM_LOGICIEL);
    }
}
