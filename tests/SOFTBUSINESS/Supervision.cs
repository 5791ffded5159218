using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using SOFT_BUSINESS;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;
using Tests.SOFTDIALOG;
using Xunit;

namespace Tests.SOFTBUSINESS
{
    // What the supervision program does before using SOFT_BUSINESS: a fresh MESURE database from Sql/MESURE.sql on the
    // loopback PostgreSQL server (role of the OS user, password from PGPASSFILE, else ~/.pgpass), the settings of an
    // application of its own (AppConfiguration), Base/GLOBAL.sdf copied into its BASE folder, then AppConfiguration →
    // Business as the supervision program builds it.
    public class Supervision : IDisposable
    {
        public readonly AppConfiguration Configuration;
        public readonly Ressources Ressources;
        public readonly Business Business;
        public readonly string Dossier;

        public Supervision()
        {
            if (Environment.GetEnvironmentVariable("PGPASSFILE") == null)
                Environment.SetEnvironmentVariable("PGPASSFILE", Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".pgpass"));
            Psql("postgres", "-c", "DROP DATABASE IF EXISTS \"MESURE\" WITH (FORCE)", "-c", "CREATE DATABASE \"MESURE\"");
            Psql("MESURE", "-f", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Sql", "MESURE.sql"), "-c", "SELECT public.fc_mesure_WeekSchemaCreate(current_date)");
            // The pooled connections of an earlier Business were ended by the DROP: a new one must not reuse them.
            Npgsql.NpgsqlConnection.ClearAllPools();

            string application = "LCCS_TEST_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Dossier = SOFT_UTILS.Directories.GetSharedFilePath(application).Replace('\\', Path.DirectorySeparatorChar);
            List<ConfigurationElement> reglages = new List<ConfigurationElement>();
            foreach (string[] r in new[] {
                new[] { "SQL_DatabaseType", "2" }, new[] { "SQL_Port", Environment.GetEnvironmentVariable("PGPORT") ?? "5432" },
                new[] { "SQL Database Address", "127.0.0.1" }, new[] { "Remote SQL Database", "False" }, new[] { "Remote SQL Database Address", "" },
                new[] { "Directorie sql datas base", Path.Combine(Dossier, "DATAS") }, new[] { "Directorie sql datas base light", Path.Combine(Dossier, "DATAS") },
                new[] { "Directorie sql datas base backup", Path.Combine(Dossier, "BACKUP") }, new[] { "Directorie datas base export", Path.Combine(Dossier, "EXPORT") },
                new[] { "Export auto frequence", "6" } })
                reglages.Add(new ConfigurationElement(eConfigurationElementType.StringElement, r[0], r[1]));
            Configuration = new AppConfiguration(new[] { "DATAS", "BASE" }, application, reglages, true);
            // the configuration screens' change log (Appareils.LogOblevo) opens the base by the supervision's OBLEVO3 settings
            using (AppConfiguration oblevo3 = new AppConfiguration(new[] { "DATAS" }, "OBLEVO3", new List<ConfigurationElement>(), true))
                foreach (string cle in Configuration.Settings.Settings.AllKeys) oblevo3.SetConfigSetting(cle, Configuration.GetConfigSetting(cle));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Base", "GLOBAL.sdf"), Path.Combine(Dossier, "BASE", "GLOBAL.SDF"));
            Ressources = new Ressources(Configuration.Cultureinfo, Configuration.ApplicationName, "Resource1", System.Reflection.Assembly.GetEntryAssembly());
            Business = new Business(Configuration);
        }

        public static void Psql(string database, params string[] arguments)
        {
            string texte = "-q -o /dev/null -v ON_ERROR_STOP=1 -h 127.0.0.1 -d " + database;
            foreach (string a in arguments) texte += " \"" + a.Replace("\"", "\\\"") + "\"";
            ProcessStartInfo start = new ProcessStartInfo("psql", texte) { UseShellExecute = false, RedirectStandardError = true };
            using (Process p = Process.Start(start))
            {
                string erreur = p.StandardError.ReadToEnd();
                p.WaitForExit();
                Assert.True(p.ExitCode == 0, erreur);
            }
        }

        public void Dispose()
        {
            Business.Dispose();
            Directory.Delete(Dossier, true);
        }
    }

    /// <summary>
    /// Tests of the screens the supervision opens: its folders and GLOBAL base (s, bdd) and the class's stand-in (banc), the
    /// class fixtures its test classes name.
    /// </summary>
    public abstract class TestsHote<TBanc> where TBanc : BancDonnees
    {
        protected readonly Supervision s;
        protected readonly BancAppareil banc;
        protected readonly string bdd;

        protected TestsHote(Supervision supervision, TBanc appareils)
        {
            s = supervision;
            banc = appareils.Banc;
            bdd = Path.Combine(s.Dossier, "BASE", "GLOBAL.SDF");
        }
    }
}
