/*
 * Checks round trips through the SOFT_UTILS helpers: integer, float and date fields written into a
 * byte frame and read back, ISO week numbers at year boundaries, and settings written to and
 * removed from a generated config file.
 */
using System;
using System.IO;
using System.Reflection;
using SOFT_UTILS;
using Xunit;

namespace Tests.SOFTUTILS
{
    public class UtilitairesTests
    {
        [Fact]
        public void Trames_entiers_flottants_et_dates_font_l_aller_retour()
        {
            // The 20-byte frame holds the integer at offset 0, the float at 4 and the six-byte
            // date at 8.
            byte[] trame = new byte[20];
            ConvUtils.CopyIntegerToBytes(ref trame, 0, 4, 123456789);
            ConvUtils.CopyFloatToBytes(ref trame, 4, 4, 21.5f);
            DateTime date = new DateTime(2024, 2, 29, 13, 45, 10);
            ConvUtils.CopyDateTime6octets(ref trame, 8, date);

            Assert.Equal(123456789, ConvUtils.CalculEntierDeTrame(trame, 0));
            // 21.5f as an IEEE 754 single is 0x41AC0000, so the bytes come out most significant
            // first.
            Assert.Equal(new byte[] { 0x41, 0xAC, 0, 0 }, ConvUtils.GetSingleBytes(21.5f));
            Assert.Equal(21.5f, ConvUtils.CalculFloatDeTrame(trame, 4));
            Assert.Equal(date, ConvUtils.CalculDateTime6octets(trame, 8));
        }

        [Fact]
        public void Semaines_ISO_aux_bords_de_l_annee()
        {
            // Monday 31 December 2018 already belongs to ISO week 1 of 2019.
            Assert.Equal("W201901", Dates.GetWeekOfDay1(new DateTime(2018, 12, 31)));
            // Sunday 3 January 2021 still belongs to week 53 of 2020.
            Assert.Equal("W202053", Dates.GetWeekOfDay1(new DateTime(2021, 1, 3)));
            Assert.Equal(new DateTime(2019, 12, 30), Dates.FirstDateOfWeek(2020, 1));
        }

        [Fact]
        public void Reglages_ecrits_puis_relus_dans_le_fichier_config()
        {
            Assembly assemblage = typeof(UtilitairesTests).Assembly;
            // Overwrites the config file next to the test assembly so that Configuration starts
            // from exactly two known keys.
            File.WriteAllText(assemblage.Location + ".config",
                "<?xml version=\"1.0\"?><configuration><appSettings><add key=\"Langue\" value=\"fr\" /><add key=\"Port\" value=\"1\" /></appSettings></configuration>");
            using (SOFT_UTILS.Configuration configuration = new SOFT_UTILS.Configuration(assemblage))
            {
                configuration.WriteSettings("Port", "7", false);
                Assert.Equal("7", configuration.ReadSettings("Port"));
                configuration.RemoveSetting("Langue");
                // After Langue is removed, only Port is left.
                Assert.Single(configuration.ReadSettings());
            }
        }
    }
}
