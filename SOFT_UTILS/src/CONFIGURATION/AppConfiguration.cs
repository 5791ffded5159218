/*
 * Opens an application's settings file through a mapped exe configuration and, on request, first
 * creates its folder, its subfolders and a minimal file. At opening, keys the file lacks are
 * filled in, first from the given defaults and then from the running program's own appSettings.
 * Later reads and writes go through the AppSettings section, and each write saves the file at
 * once.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace SOFT_UTILS.CONFIGURATION
{
    /// <summary>
    /// Réglages d'une application : le fichier "&lt;ApplicationName&gt;.config" de son dossier partagé
    /// (Directories.GetSharedFilePath), complété à l'ouverture des réglages par défaut donnés puis de ceux
    /// du programme (appSettings de son propre .config), avec ses sous-dossiers.
    /// </summary>
    public class AppConfiguration : IDisposable
    {
        private System.Configuration.Configuration configuration = null;
        private string applicationname = "";
        private string basesoftroot = "";

        public AppConfiguration(string[] SubFolders, string ApplicationName, List<ConfigurationElement> DefaultSettings, bool Create)
        {
            applicationname = ApplicationName;
            // Backslashes in the path from GetSharedFilePath are turned into the platform
            // separator, so the path also works where the separator is '/'.
            basesoftroot = Directories.GetSharedFilePath(ApplicationName).Replace('\\', Path.DirectorySeparatorChar);
            string file = Path.Combine(basesoftroot, ApplicationName + ".config");
            if (Create)
            {
                Directory.CreateDirectory(basesoftroot);
                foreach (string folder in SubFolders) Directory.CreateDirectory(Path.Combine(basesoftroot, folder));
                // An existing file is never overwritten; only a missing one is written, with an
                // empty appSettings section that OpenMappedExeConfiguration can read.
                if (!File.Exists(file)) File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><appSettings /></configuration>");
            }
            ExeConfigurationFileMap map = new ExeConfigurationFileMap();
            map.ExeConfigFilename = file;
            configuration = ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);

            // A key keeps the first value it gets, so the file wins over the defaults, and the
            // defaults win over the program's appSettings. Example: if the file has no "Light
            // version", a default of "False" and a program setting of "True" leave the key at
            // "False".
            bool added = false;
            foreach (ConfigurationElement element in DefaultSettings)
                added |= AddMissing(element.Name, element.Value ?? element.Defautvalue);
            foreach (string key in ConfigurationManager.AppSettings.AllKeys)
                added |= AddMissing(key, ConfigurationManager.AppSettings[key]);
            // Additions are saved only when Create is true; with Create false they stay in memory
            // and are not written here.
            if (added && Create) configuration.Save(ConfigurationSaveMode.Modified);
        }

        private bool AddMissing(string key, string value)
        {
            // Returns true only when the key was absent and has been added, so the constructor can
            // tell whether anything changed.
            if (Settings.Settings[key] != null) return false;
            Settings.Settings.Add(key, value);
            return true;
        }

        public AppSettingsSection Settings
        {
            get { return configuration.AppSettings; }
        }

        public string ApplicationName
        {
            get { return applicationname; }
        }

        /// <summary>
        /// dossier de l'application : le fichier de réglages, BASE, DATAS...
        /// </summary>
        public string BaseSoftRoot
        {
            get { return basesoftroot; }
        }

        public CultureInfo Cultureinfo
        {
            get { return CultureInfo.CurrentUICulture; }
        }

        /// <summary>
        /// version allégée (Oblevo-E) : réglage "Light version"
        /// </summary>
        public bool LightVersion
        {
            // The value is compared exactly with bool.TrueString ("True"). So "true" in another
            // case, or a missing key (read as ""), gives false.
            get { return GetConfigSetting("Light version") == bool.TrueString; }
        }

        /// <summary>
        /// dossier du programme de sauvegarde : celui du programme
        /// </summary>
        public string BackupExeDirectorie
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public string GetConfigSetting(string key)
        {
            KeyValueConfigurationElement element = Settings.Settings[key];
            // A missing key gives "" rather than null, so callers can compare the result without a
            // null check.
            return element == null ? "" : element.Value;
        }

        public void SetConfigSetting(string key, string value)
        {
            if (Settings.Settings[key] == null) Settings.Settings.Add(key, value);
            else Settings.Settings[key].Value = value;
            // Every call saves at once, so each change is on disk as soon as this method returns.
            configuration.Save(ConfigurationSaveMode.Modified);
        }

        public void Dispose()
        {
            // After this, any member that reaches Settings throws NullReferenceException.
            configuration = null;
        }
    }
}
