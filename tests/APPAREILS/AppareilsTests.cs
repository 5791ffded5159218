using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Appareils;
using Tests.SOFTDIALOG;
using Xunit;

namespace Tests.APPAREILS
{
    /// <summary>
    /// Each device class of 001 against the device stand-in, through its own transport, with Base/GLOBAL.sdf.
    /// </summary>
    public class AppareilsTests
    {
        /// <summary>
        /// Every device is built on this database file, taken from the test output folder.
        /// </summary>
        private static readonly string Bdd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Base", "GLOBAL.sdf");
        /// <summary>
        /// A progress callback that ignores both its arguments.
        /// </summary>
        private static readonly Appareil.Avancement Rien = (p, e) => { };

        // Station 2013 à l'adresse 0 (protocole natif) : code 0x41338660 (CA310, 3 voies), série 1.2.3, version 2.5,
        // build 5 ; registres 150 (Contraste) : entier 8 bits 5, 130 (date) : 14/12/2026, 131 (heure) : 10:30:00 ;
        // mesure 1 (valeur affichée, °C, -50..100) : 21.5.
        private const string PF2013 = "0 I 0 15 0x41 0x33 0x86 0x60 1 2 0 3 0x40 0x20 0 0 0 5 0\n0 N 38400 2 1 5\n" +
            "0 N 33280 5 7 14 12 0xEA 0x07\n0 N 33536 5 8 10 30 0 0\n" +
            "0 M 16384 12 1 1 0x40 0x10 0xC2 0x48 0 0 0x42 0xC8 0 0\n0 V 16640 7 1 0x40 0 0x41 0xAC 0 0\n";

        /// <summary>
        /// First throws InvalidOperationException when no option has that name, so a missing option
        /// fails the test at this call.
        /// </summary>
        private static Appareil.Option Option(Appareil appareil, string nom)
        {
            return appareil.Configurations.First(o => o.nom == nom);
        }

        [Fact]
        public void Poste2013_IdentifieLitEcritEtRelit()
        {
            // Leaving the using block disposes the BancAppareil even when an assertion fails.
            using (BancAppareil banc = new BancAppareil(PF2013))
            {
                Poste_fixe_2013 poste = new Poste_fixe_2013("COM" + banc.NumCom, Bdd, false, 0, false, "", 115200);
                Assert.True(poste.Identifier(Rien));
                Assert.Equal("CA310", poste.Designation);
                Appareil.Option contraste = Option(poste, "Contraste");
                Assert.Equal((byte)5, contraste.valeur);

                // The index is taken before the control is set. If Option is a value type, IndexOf
                // would no longer find the altered copy, and only the store at that index puts the
                // change back into the list.
                int i = poste.Configurations.IndexOf(contraste);
                contraste.control = new NumericUpDown { Value = 7 };
                poste.Configurations[i] = contraste;
                Assert.True(poste.EnregistrerModifications(Rien));

                // A second instance on the same port identifies the device again, so the 7 is
                // checked on a fresh read rather than on the first instance's own options.
                Poste_fixe_2013 relu = new Poste_fixe_2013("COM" + banc.NumCom, Bdd, false, 0, false, "", 115200);
                Assert.True(relu.Identifier(Rien));
                Assert.Equal((byte)7, Option(relu, "Contraste").valeur);
            }
        }

        [Fact]
        public void Poste2013_IdentifieParEthernet()
        {
            // La station Ethernet répond sur le port 65432 que fixe Poste_fixe_2013 : la doublure y écoute, en boucle locale.
            string dossier = Path.Combine(Path.GetTempPath(), "tcp" + Guid.NewGuid().ToString("N"));
            // The Guid's "N" form, 32 hex digits without hyphens, gives each run its own folder
            // for the data file.
            Directory.CreateDirectory(dossier);
            File.WriteAllText(Path.Combine(dossier, "donnees.txt"), PF2013);
            Process appareil = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(DeviceStandIn.Program).Assembly.Location}\" --data \"{dossier}/donnees.txt\" --tcp 65432")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.Equal("pret", appareil.StandardOutput.ReadLine());
                Poste_fixe_2013 poste = new Poste_fixe_2013("", Bdd, false, 0, true, "127.0.0.1", 0);
                Assert.True(poste.Identifier(Rien));
                Assert.Equal((byte)5, Option(poste, "Contraste").valeur);
            }
            finally
            {
                appareil.Kill();
                appareil.WaitForExit(2000);
                Directory.Delete(dossier, true);
            }
        }

        [Fact]
        public void Poste2013_EnModbusIdentifieEcritEtRelit()
        {
            // Esclave Modbus 7 : code produit en 1020 (mot faible d'abord), voie 1 en service (5240).
            using (BancAppareil banc = new BancAppareil("7 R 1020 0x8660 0x4133\n7 R 5240 3\n"))
            {
                Poste_fixe_2013 poste = new Poste_fixe_2013("COM" + banc.NumCom, Bdd, true, 7, false, "", 9600);
                Assert.True(poste.IdentifierModbus(Rien));
                Assert.Equal("CA310", poste.Designation);
                // The 3 held in 5240 is expected back unchanged as the option's byte value.
                Assert.Equal((byte)3, Option(poste, "activerV1").valeur);

                Appareil.Option contraste = Option(poste, "Contraste"), activer = Option(poste, "activerV1");
                int i = poste.Configurations.IndexOf(contraste), j = poste.Configurations.IndexOf(activer);
                contraste.control = new NumericUpDown { Value = 7 };
                // Unchecking the box is expected to replace the 3 with 0, which the second
                // instance checks.
                activer.control = new CheckBox { Checked = false };
                poste.Configurations[i] = contraste;
                poste.Configurations[j] = activer;
                Assert.True(poste.EnregistrerModificationsModbus(Rien));

                Poste_fixe_2013 relu = new Poste_fixe_2013("COM" + banc.NumCom, Bdd, true, 7, false, "", 9600);
                Assert.True(relu.IdentifierModbus(Rien));
                // Contraste is compared as text, so the check holds whatever numeric type valeur
                // has on the Modbus path.
                Assert.Equal("7", Option(relu, "Contraste").valeur.ToString());
                Assert.Equal((byte)0, Option(relu, "activerV1").valeur);
            }
        }

        [Fact]
        public void Poste2013_RecupereLesMesures()
        {
            using (BancAppareil banc = new BancAppareil(PF2013))
            {
                Poste_fixe_2013 poste = new Poste_fixe_2013("COM" + banc.NumCom, Bdd, false, 0, false, "", 115200);
                System.Collections.Generic.List<Poste_fixe_2013.Valeur> recues = null;
                poste.DemmarerRecuperationValeurs(v => recues = v);
                // Waits at most 100 rounds of 50 ms, about 5 s, processing messages between
                // sleeps. If no list arrives, recues stays null and Single throws
                // ArgumentNullException.
                for (int i = 0; i < 100 && recues == null; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                // Stopped before the assertions, so a failing assertion does not leave the
                // collection running.
                poste.ArreterRecuperationValeurs();
                // Single also fails if more than one value arrived.
                Assert.Equal(21.5f, recues.Single().valeur);
                Assert.Equal("°C", recues[0].unite);
            }
        }

        // Poste 2004 esclave 1 : code d'identification 0x1010 (TH300 avec afficheur) en 4, numéro de série 12345 en 12,
        // esclave 1 en 16.
        private const string PF2004 = "1 R 4 0x1010 0\n1 R 12 12345 0\n1 R 16 1 0\n";

        [Fact]
        public void Poste2004_IdentifieLitEcritEtRelit()
        {
            using (BancAppareil banc = new BancAppareil(PF2004))
            {
                Poste_fixe_2004 poste = new Poste_fixe_2004("COM" + banc.NumCom, 1, Bdd, 9600);
                Assert.True(poste.Identifier(Rien));
                Assert.Equal("TH300", poste.Designation);
                Assert.Equal("12345", poste.NumSerieApp);
                // Two channels are expected from identification alone, before any option is
                // changed.
                Assert.Equal(2, poste.NombreVoies);

                // the controls of the 2004 screen that the write reads: unit list, slave number and speed list
                void Lier(string nom, Control controle) { Appareil.Option o = Option(poste, nom); int i = poste.Configurations.IndexOf(o); o.control = controle; poste.Configurations[i] = o; }
                ComboBox liste = new ComboBox();
                liste.Items.AddRange(new object[] { "a", "b", "c" });
                liste.SelectedIndex = 2;
                // Lier uses the same copy-and-store-back pattern as the 2013 test, with the index
                // taken before the control is attached.
                Lier("uniteV1", liste);
                Lier("NumEsclave", new NumericUpDown() { Value = 1 });
                // One list, with index 2 selected, serves both uniteV1 and vitesseCom. The second
                // instance expects "2", that selected index, back for uniteV1.
                Lier("vitesseCom", liste);
                Assert.True(poste.EnregistrerModifications(Rien));

                Poste_fixe_2004 relu = new Poste_fixe_2004("COM" + banc.NumCom, 1, Bdd, 9600);
                Assert.True(relu.Identifier(Rien));
                Assert.Equal("2", Option(relu, "uniteV1").valeur);
            }
        }

        // Module ADAM esclave 3 : nom du module 0x4017 en 210, type d'entrée 7 (4-20 mA) sur les 8 voies (40201...).
        private const string ADAM = "3 R 210 0x4017\n3 R 200 7 7 7 7 7 7 7 7\n";

        [Fact]
        public void ModuleAdam_IdentifieLitEcritEtRelit()
        {
            using (BancAppareil banc = new BancAppareil(ADAM))
            {
                Module_ADAM module = new Module_ADAM("COM" + banc.NumCom, 9600, 3, Bdd, new SOFT_BUSINESS.Classes.Devices.DeviceAdamMBus());
                Assert.True(module.Identifier(Rien));
                Assert.Equal("MD100", module.Designation);
                // Every channel starts at type code 7, so channel 3 reads 7 before the change.
                Assert.Equal(7, Option(module, "Type_Code_Channel3").valeur);

                for (int i = 0; i < module.Configurations.Count; i++)
                {
                    Appareil.Option o = module.Configurations[i];
                    ComboBox liste = new ComboBox();
                    liste.Items.AddRange(new object[] { new Configurations.Global.ListItem("4-20 mA", 7), new Configurations.Global.ListItem("0-10 V", 8) });
                    // Worked example: channel 3 selects index 1, the item valued 8, and every
                    // other option selects index 0, valued 7. After the save, the second instance
                    // expects 8 on channel 3 and still 7 on channel 2.
                    liste.SelectedIndex = o.nom == "Type_Code_Channel3" ? 1 : 0;
                    o.control = liste;
                    module.Configurations[i] = o;
                }
                Assert.True(module.EnregistrerModifications(Rien));

                Module_ADAM relu = new Module_ADAM("COM" + banc.NumCom, 9600, 3, Bdd, new SOFT_BUSINESS.Classes.Devices.DeviceAdamMBus());
                Assert.True(relu.Identifier(Rien));
                Assert.Equal(8, Option(relu, "Type_Code_Channel3").valeur);
                Assert.Equal(7, Option(relu, "Type_Code_Channel2").valeur);
            }
        }

        // Module ADAM en mode INIT (il répond à l'adresse 0) : nom "4017P", réglages TT 08, CC 06, FF 00 ; adresse gardée 00.
        private const string ADAM_INIT = "0 S 0 5 0x34 0x30 0x31 0x37 0x50\n0 P 0 8 6 0\n";

        [Fact]
        public void ModuleAdam_ModeInitLitEtEcritSesReglages()
        {
            using (BancAppareil banc = new BancAppareil(ADAM_INIT))
            {
                // Address 0, an empty database path and no device object: only the INIT-mode calls
                // below are used.
                Module_ADAM module = new Module_ADAM("COM" + banc.NumCom, 9600, 0, "", null);
                Assert.Equal("4017P", module.LectureNomModeINIT());
                Assert.Equal("00080600", module.LectureParametreActuelModeINIT());
                // Expects the reply "!05". The settings read afterwards, "05080704", are the
                // command's characters after "%00" without the carriage return.
                Assert.Equal("!05", module.EcrireCodeModeINIT("%0005080704\r"));
                Assert.Equal("05080704", module.LectureParametreActuelModeINIT());
            }
        }

        // Enregistreur Kistock RF 5 derrière la base USB : signal 80, pile 90 ; en-tête de campagne : code produit 0x80C004
        // (KT60 RF IN), numéro de série 20.07.42, version 2.5.
        private const string KISTOCK = "5 K 12 80 90\n5 H 0 0 0x80 0xC0 0x04 20 7 0 42 0x40 0x20 0 0\n";

        /// <summary>
        /// L'écran appelle Application.DoEvents à chaque avancement : Kistock_RF attend sa lecture en tâche de fond.
        /// </summary>
        private static readonly Appareil.Avancement Ecran = (p, e) => Application.DoEvents();

        private static Kistock_RF NouveauKistock()
        {
            // numRF is static, so it is set before each construction; 5 matches the first field of
            // the KISTOCK data lines.
            Configurations.Global.numRF = 5;
            return new Kistock_RF(Bdd, true, new SOFT_BUSINESS.Classes.Devices.DeviceNornerenKistockUsbRf(new SOFT_BUSINESS.Classes.Database(Bdd)) { Code = "8437764" });
        }

        /// <summary>
        /// Maps the option's control type name to a fresh control. The list gets one item and has
        /// it selected, so reading its selection finds a value; any other type name falls back to a
        /// TextBox.
        /// </summary>
        private static Control Controle(string type)
        {
            switch (type)
            {
                case "System.Windows.Forms.CheckBox": return new CheckBox();
                case "System.Windows.Forms.NumericUpDown": return new NumericUpDown();
                case "System.Windows.Forms.DateTimePicker": return new DateTimePicker();
                case "System.Windows.Forms.ComboBox":
                    ComboBox liste = new ComboBox();
                    liste.Items.Add(new Configurations.Global.ListItem("0", 0));
                    liste.SelectedIndex = 0;
                    return liste;
                default: return new TextBox();
            }
        }

        [Fact]
        public void KistockRf_IdentifieLitEcritEtRelit()
        {
            using (BancAppareil banc = new BancAppareil(KISTOCK))
            {
                Kistock_RF kistock = NouveauKistock();
                Assert.True(kistock.Identifier(Ecran));
                Assert.Equal("KT60 RF IN", kistock.Designation);
                Assert.Equal("20070042", Option(kistock, "NumSerie").valeur.ToString());

                for (int i = 0; i < kistock.Configurations.Count; i++)
                {
                    Appareil.Option o = kistock.Configurations[i];
                    o.control = Controle(o.typeDotNet);
                    // Only NomCampagne gets a chosen value, "ESSAI", which the second instance
                    // must read back; the other controls keep their defaults.
                    if (o.nom == "NomCampagne") o.control.Text = "ESSAI";
                    kistock.Configurations[i] = o;
                }
                Assert.True(kistock.EnregistrerModifications(Ecran));

                Kistock_RF relu = NouveauKistock();
                Assert.True(relu.Identifier(Ecran));
                Assert.Equal("ESSAI", Option(relu, "NomCampagne").valeur);
                Assert.Equal(-40f, relu.RecupPlageSonde(2, 7).gammeMini);
                Assert.Equal(Kistock_RF.Type_Sonde.Temperature_CTN_Interne, relu.RecupListeSonde(1).Single());
            }
        }

        [Fact]
        public void KistockRf_MetEtLitSonHorlogeSurUnPortFerme()
        {
            using (BancAppareil banc = new BancAppareil(KISTOCK))
            {
                Kistock_RF kistock = NouveauKistock();
                Assert.True(kistock.SyncDateTime());
                DateTime horloge = DateTime.MinValue;
                Assert.True(kistock.GetHorloge(ref horloge));
                // After SyncDateTime, the clock read back must be within 10 seconds of now, in
                // either direction.
                Assert.True(Math.Abs((DateTime.Now - horloge).TotalSeconds) < 10);
            }
        }

        [Fact]
        public void Poste2013_ConvertitLesUnites()
        {
            Poste_fixe_2013 poste = new Poste_fixe_2013("COM0", Bdd, false, 0, false, "", 115200);
            // The third argument is the decimal precision of the comparison. The next line
            // converts 68 back and expects the starting 20.
            Assert.Equal(68f, poste.ConvertirValeur(0x10, 0x11, 20f), 3);
            Assert.Equal(20f, poste.ConvertirValeur(0x11, 0x10, 68f), 3);
            Assert.Equal(10f, poste.ConvertirValeur(0x39, 0x34, 1000f), 3);
            Assert.Equal(18f, poste.ConvertirDelta(0x13, 0x14, 10f), 3);
            // With no precision given, the value must come back as exactly 5.
            Assert.Equal(5f, poste.ConvertirValeur(0x10, 0x39, 5f));
        }
    }
}
