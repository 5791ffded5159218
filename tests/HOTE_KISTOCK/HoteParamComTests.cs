using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using static Tests.HOTE_KISTOCK.Utilisateur;
using Xunit;

namespace Tests.HOTE_KISTOCK
{
    /// <summary>
    /// The device stand-in with the memory of example/paramcom.txt: on the USB base, the Kistock RF logger 5 on the base's
    /// cable; on the serial link, the 2004 station TH300 (slave 1, serial number 12345), the ADAM module in INIT* mode that
    /// answers at 00 (4017P, 9600, address 3 kept) and the 2013 station CA310 (slave 2, serial number "0A 12.05.00042").
    /// </summary>
    public class BancParamCom : BancDonnees
    {
        public BancParamCom() : base(Exemple("paramcom.txt"))
        {
        }
    }

    public class HoteParamComTests : TestsHote<BancParamCom>, IClassFixture<Supervision>, IClassFixture<BancParamCom>
    {
        public HoteParamComTests(Supervision supervision, BancParamCom appareils) : base(supervision, appareils)
        {
        }

        /// <summary>
        /// Closes each message box shown until disposed, noting its caption (a wizard step that fails shows one and stays).
        /// </summary>
        internal static Timer Fermer(List<string> legendes)
        {
            Timer minuterie = new Timer() { Interval = 50 };
            minuterie.Tick += (o, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(x => x.Visible && x.GetType().Name == "MessageBoxForm").ToList())
                {
                    legendes.Add(m.Text);
                    m.Close();
                }
            };
            minuterie.Start();
            return minuterie;
        }

        /// <summary>
        /// FRM_ParamCom opens the radio wizard: the logger on the base's cable is identified and paired under a new
        /// radio number, to which it then answers; FRM_ParamCom closes behind the wizard.
        /// </summary>
        [Fact]
        public void kistock_appaire_sous_un_nouveau_numero_radio()
        {
            string message = null, numero = null, nom = null;
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "paramcom", 1, 0))
            {
                ecran.Show();
                Controle<RadioButton>(ecran, "RB_kistock").Checked = true;
                Piloter("FRM_InitKistock", f =>
                {
                    Cliquer(f, "BTN_suivant");
                    numero = Controle<Label>(f, "LBL_numRF").Text;
                    nom = Controle<Label>(f, "LBL_nom").Text;
                    Controle<NumericUpDown>(f, "CMB_numEsclave2").Value = 7;
                    Piloter("MessageBoxForm", m => { message = m.Text; m.Close(); });
                    Cliquer(f, "BTN_suivant");
                });
                Cliquer(ecran, "BTN_valider");
                Assert.False(ecran.Visible);
            }
            Assert.Equal(new[] { "5", "KT60 RF IN", "Configuration" }, new[] { numero, nom, message });
            Assert.Equal(7L, Exemple.Program.Kistock(s.Business, 7).Number);
        }

        /// <summary>
        /// FRM_ParamCom opens the serial wizard on its COM port: nothing answers at slave 9; a new search finds the 2004
        /// station at its slave number and its new speed (list index) is written.
        /// </summary>
        [Fact]
        public void station_2004_reglee_a_une_nouvelle_vitesse()
        {
            string message = null, numSerie = null;
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "paramcom", banc.NumCom, 0))
            {
                ecran.Show();
                Controle<RadioButton>(ecran, "RB_Capteurs").Checked = true;
                Piloter("FRM_InitCapteur", f =>
                {
                    Controle<NumericUpDown>(f, "NUD_numEsclave").Value = 9;
                    Piloter("MessageBoxForm", m => m.Close());
                    Cliquer(f, "BTN_suivant");
                    Controle<NumericUpDown>(f, "NUD_numEsclave").Value = 1;
                    Cliquer(f, "BTN_suivant");
                    numSerie = Controle<Label>(f, "LBL_numSerie").Text;
                    Controle<ComboBox>(f, "CMB_vitesse2").SelectedIndex = 1;
                    Piloter("MessageBoxForm", m => { message = m.Text; m.Close(); });
                    Cliquer(f, "BTN_suivant");
                });
                Cliquer(ecran, "BTN_valider");
            }
            Assert.Equal(new[] { "12345", "Configuration" }, new[] { numSerie, message });
            Appareils.Poste_fixe_2004 relu = new Appareils.Poste_fixe_2004("COM" + banc.NumCom, 1, bdd, 19200);
            Assert.True(relu.IdentifierInit());
            Assert.Equal("1", relu.Configurations.Single(o => o.nom == "vitesseCom").valeur);
        }

        /// <summary>
        /// FRM_ParamCom opens the 2004/2013 serial wizard: no 2004 station answers at slave 2, the 2013 station does over
        /// Modbus; its new speed (list index) is written.
        /// </summary>
        [Fact]
        public void station_2013_reglee_a_une_nouvelle_vitesse()
        {
            string nom = null, numSerie = null;
            List<string> messages = new List<string>();
            using (Fermer(messages))
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "paramcom", banc.NumCom, 0))
            {
                ecran.Show();
                Controle<RadioButton>(ecran, "RB_Capteurs").Checked = true;
                Piloter("FRM_InitCapteur", f =>
                {
                    Controle<NumericUpDown>(f, "NUD_numEsclave").Value = 2;
                    Cliquer(f, "BTN_suivant");
                    nom = Controle<Label>(f, "LBL_nom").Text;
                    numSerie = Controle<Label>(f, "LBL_numSerie").Text;
                    Controle<ComboBox>(f, "CMB_vitesse2").SelectedIndex = 5;
                    Cliquer(f, "BTN_suivant");
                    f.Close();
                });
                Cliquer(ecran, "BTN_valider");
            }
            Assert.Equal(new[] { "CA310", "0A 12.05.00042", "Configuration" }, new[] { nom, numSerie }.Concat(messages));
            Appareils.Poste_fixe_2013 relu = new Appareils.Poste_fixe_2013("COM" + banc.NumCom, bdd, true, 2, false, "", 19200);
            Assert.True(relu.IdentifierInit());
            Assert.Equal((byte)5, relu.Configurations.Single(o => o.nom == "vitesseCom").valeur);
        }

        /// <summary>
        /// FRM_ParamCom opens the ADAM wizard: the module in INIT* mode, asked at 00, shows its name and the address and speed
        /// it keeps; the new address and speed are written (checksum on).
        /// </summary>
        [Fact]
        public void module_adam_en_mode_init_readresse()
        {
            string module = null, vitesse = null;
            decimal adresse = 0;
            List<string> messages = new List<string>();
            using (Fermer(messages))
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "paramcom", banc.NumCom, 0))
            {
                ecran.Show();
                Controle<RadioButton>(ecran, "RB_module").Checked = true;
                Piloter("FRM_InitADAM", f =>
                {
                    Cliquer(f, "BTN_suivant");
                    Cliquer(f, "BTN_suivant");
                    module = Controle<Label>(f, "LBL_module").Text;
                    adresse = Controle<NumericUpDown>(f, "NUD_numEsclave").Value;
                    vitesse = Controle<ComboBox>(f, "CMB_vitesseCommunication").Text;
                    Controle<NumericUpDown>(f, "NUD_numEsclave").Value = 5;
                    Controle<ComboBox>(f, "CMB_vitesseCommunication").SelectedIndex = 3;
                    Cliquer(f, "BTN_suivant");
                    Cliquer(f, "BTN_suivant");
                    f.Close();
                });
                Cliquer(ecran, "BTN_valider");
            }
            Assert.Equal(new object[] { "MD100", 3m, "9600", 0 }, new object[] { module, adresse, vitesse, messages.Count });
            Assert.Equal("05080704", new Appareils.Module_ADAM("COM" + banc.NumCom, 9600, 0, "", null).LectureParametreActuelModeINIT());
        }

        /// <summary>
        /// FRM_ParamCom opens the Ethernet wizard: the 2013 station at the address typed (its port 65432, loopback) shows its
        /// network settings; the new IP address is written and read back.
        /// </summary>
        [Fact]
        public void station_ethernet_recoit_une_nouvelle_adresse_IP()
        {
            // the station LCC S starts with (InterfaceConfigurateur/station.txt): CA310 at 127.0.0.2, mask 255.0.0.0, slave 1
            Process station = Process.Start(new ProcessStartInfo("mono", $"\"{typeof(DeviceStandIn.Program).Assembly.Location}\" --data \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "station.txt")}\" --tcp 65432")
            { UseShellExecute = false, RedirectStandardOutput = true });
            try
            {
                Assert.Equal("pret", station.StandardOutput.ReadLine());
                string nom = null, masque = null;
                decimal esclave = 0;
                List<string> messages = new List<string>();
                using (Fermer(messages))
                using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "paramcom", banc.NumCom, 0))
                {
                    ecran.Show();
                    Controle<RadioButton>(ecran, "RB_ethernet").Checked = true;
                    Piloter("FRM_InitEthernet", f =>
                    {
                        // typed over the address the box shows (192.168.1.1), from its first field
                        Controle<Control>(f, "TXB_adresseIP").Controls[0].Focus();
                        Taper(f, "127.0.0.1");
                        Cliquer(f, "BTN_suivant");
                        // back to step 0, where Précédent is disabled again, then on to step 1
                        Cliquer(f, "BTN_precedent");
                        Cliquer(f, "BTN_precedent");
                        Cliquer(f, "BTN_suivant");
                        nom = Controle<Label>(f, "LBL_nom").Text;
                        masque = Controle<Control>(f, "TXB_newMasque").Text;
                        esclave = Controle<NumericUpDown>(f, "NUD_modbus").Value;
                        Controle<Control>(f, "TXB_NewAdresseIP").Controls[0].Focus();
                        Taper(f, "10.0.0.9");
                        Cliquer(f, "BTN_suivant");
                        f.Close();
                    });
                    Cliquer(ecran, "BTN_valider");
                }
                Assert.Equal(new object[] { "CA310", "255.0.0.0", 1m, "Configuration" }, new object[] { nom, masque, esclave }.Concat(messages));
                Appareils.Poste_fixe_2013 relu = new Appareils.Poste_fixe_2013("", bdd, false, 0, true, "127.0.0.1", 0);
                Assert.True(relu.IdentifierInitTCP());
                Assert.Equal("10.0.0.9", relu.Configurations.Single(o => o.nom == "AdresseIP").valeur.ToString());
            }
            finally
            {
                station.Kill();
                station.WaitForExit(2000);
            }
        }
    }
}