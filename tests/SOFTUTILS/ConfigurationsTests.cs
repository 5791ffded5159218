using System;
using System.IO;
using Configurations;
using Xunit;

namespace Tests.SOFTUTILS
{
    public class ConfigurationsTests
    {
        [Fact]
        public void Reglage_du_programme_ecrit_puis_relu_apres_rechargement()
        {
            string port = "COM" + new Random().Next(10, 99);
            Configuration.PreLoadAppSettings();
            Configuration.SetConfigSetting("Port", "COM1");
            Configuration.SetConfigSetting("Port", port);
            Configuration.PreLoadAppSettings();

            Assert.Equal(port, Configuration.GetConfigSetting("Port"));
            // Esclave absent : null, que Convert.ToInt32 des écrans lit 0
            Assert.Null(Configuration.GetConfigSetting("Absent_" + Guid.NewGuid().ToString("N")));
        }

        [Fact]
        public void Constantes_de_consommation_lues_dans_consommation_ini()
        {
            string fichier = Path.Combine(Path.GetTempPath(), "consommation_" + Guid.NewGuid().ToString("N") + ".ini");
            File.WriteAllLines(fichier, new[] { "[general]", "courantveille=2,5", "; commentaire", "[thermocouple]", "timing1voiethermocouple=12.5", "inconnue=3" });
            try
            {
                ConsommationsPile.ChargerConstantesConsommation(fichier);
                ConsommationsPile.ChargerConstantesConsommation(fichier + ".absent");
            }
            finally
            {
                File.Delete(fichier);
            }

            Assert.Equal(2.5, ConsommationsPile.generalcourantveille);
            Assert.Equal(12.5, ConsommationsPile.timing1voiethermocouple);
        }
    }
}
