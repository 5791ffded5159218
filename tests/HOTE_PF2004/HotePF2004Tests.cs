using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ElvaLia;
using InterfaceConfigurateur;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_UTILS;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using Xunit;
using static Tests.HOTE_KISTOCK.Utilisateur;

namespace Tests.HOTE_PF2004
{
    /// <summary>
    /// The device stand-in with two 2004 stations: TH300 slave 1 as SOFT_BUSINESS (registers 0.., 40, 220.., 300..,
    /// 320/328, 804..834) and Appareils (code 0x1010 in 4, serial number 12345678 in 12, slave in 16, units in 512/514) read it,
    /// and ATT300 slave 2 (code 0x1080, digital input: typeEntree 1 in 20).
    /// </summary>
    public class BancPF2004 : BancDonnees
    {
        public BancPF2004() : base(
            "1 R 0 1 1 0x11 215\n1 R 40 0x614E 0x00BC\n1 R 220 0 0 0x0101 0 0 0 0x0103 0\n1 R 300 1 0 235 0 0 0 456 0\n1 R 320 1 0\n1 R 328 2 0\n" +
            "1 R 804 1 0\n1 R 814 2 0\n1 R 824 1 0\n1 R 834 2 0\n" +
            "1 R 4 0x1010 0\n1 R 12 0x614E 0x00BC\n1 R 16 1 0\n" +
            "2 R 4 0x1080 0\n2 R 12 777 0\n2 R 16 2 0\n2 R 20 1 0\n")
        {
        }
    }

    public class HotePF2004Tests : TestsHote<BancPF2004>, IClassFixture<Supervision>, IClassFixture<BancPF2004>
    {
        public HotePF2004Tests(Supervision supervision, BancPF2004 stations) : base(supervision, stations)
        {
        }

        /// <summary>
        /// Runs quand once the modal loop of ShowDialog shows a form of type T.
        /// </summary>
        private static void Piloter<T>(Action<T> quand) where T : Form
        {
            Timer minuterie = new Timer() { Interval = 50 };
            minuterie.Tick += (o, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                minuterie.Stop();
                quand(f);
            };
            minuterie.Start();
        }

        [Fact]
        public void H1_etat_et_historique_puis_configurer()
        {
            DateTime t0 = DateTime.Now.AddMinutes(-5);
            decimal id = 0;
            foreach (int minute in new[] { 0, 1 })
            {
                Assert.True(s.Business.AddMesure("NORNEREN_300", 1, 1, t0.AddMinutes(minute), 20f + minute, 20f + minute, false, "", 0, "°C", "U1", "DEGC", 0, 1, false, 0, ref id));
                Assert.True(s.Business.AddMesure("NORNEREN_300", 2, 1, t0.AddMinutes(minute), 50f + minute, 50f + minute, false, "", 0, "%HR", "U3", "HR", 0, 1, false, 0, ref id));
            }
            using (Form etat = Exemple.Program.Ecran(s.Business, bdd, "etat", banc.NumCom, 1))
            {
                Assert.Equal("12345678", Controle<TextBox>(etat, "TXB_numSeri").Text);
                ListView mesures = Controle<ListView>(etat, "LV_mesure");
                Assert.Equal(new[] { "21", "51" }, mesures.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(c => c.Text));
                Assert.Equal(2, Controle<UserChartControl>(etat, "UCC_graph").Graphique.ChartSeries[1].pointsEnregistres.Count);

                string numSerie = null;
                Piloter<FRM_configuration_PF2004>(f => { numSerie = Controle<Label>(f, "LBL_numSerie").Text; f.Close(); });
                etat.Show();
                Controle<Button>(etat, "BTN_configurer").PerformClick();
                Assert.Equal("12345678", numSerie);
            }
        }

        [Fact]
        public void H2_unite_ecrite_et_relue_acquittement_rendu()
        {
            using (FRM_configuration_PF2004 ecran = (FRM_configuration_PF2004)Exemple.Program.Ecran(s.Business, bdd, "pf2004", banc.NumCom, 1))
            {
                Assert.Equal("12345678", Controle<Label>(ecran, "LBL_numSerie").Text);
                ComboBox unite = Controle<ComboBox>(ecran, "CMB_unitV1");
                Assert.Equal(new object[] { "°C", "°F", "%HR" }, unite.Items.Cast<object>());
                Assert.Equal(0, unite.SelectedIndex);
                unite.SelectedIndex = 1;
                Controle<CheckBox>(ecran, "CHB_aquitR1").Checked = true;
                Slave appareil = (Slave)typeof(FRM_configuration_PF2004).GetField("appareil", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ecran);
                appareil.AlarmConfigList[0].Ackownledge = false;
                ecran.Show();
                Controle<Button>(ecran, "BTN_ecrire").PerformClick();
                Assert.True(appareil.AlarmConfigList[0].Ackownledge);
            }
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "pf2004", banc.NumCom, 1))
                Assert.Equal(1, Controle<ComboBox>(relu, "CMB_unitV1").SelectedIndex);
        }

        /// <summary>
        /// ATT300 with a digital input: the display sources list an ADAM module named ATT (W10), restore the one
        /// deported channel the supervision holds (W11) and give the choice back to it after the write.
        /// </summary>
        [Fact]
        public void H2_voies_deportees_ATT_avec_module_ADAM()
        {
            DeviceAdamMBus adam = new DeviceAdamMBus() { Name = "ATT ADAM", Number = 3, ProtocolKey = "P0" };
            adam.Channels = Enumerable.Range(0, 4).Select(i => new Channel(i, "V" + i) { Enabled = true, UniteCodeGlobal = "V", UniteCode = "U12", DigitNumber = 1 }).ToList();
            DeviceNornerenMBus att = new DeviceNornerenMBus() { Name = "ATT300", Number = 2, ProtocolKey = "P0" };
            att.Channels = Enumerable.Range(1, 4).Select(i => new Channel(i, "V" + i)).ToList();
            att.DeportedChannels.Add(new SlaveLink() { TypeLink = SlaveLink.eTypeLink.Deportee_MBus, Number = 3, Channel = 2 });
            using (FRM_configuration_PF2004 ecran = new FRM_configuration_PF2004("777", bdd, 2, banc.NumCom, IntPtr.Zero, new List<Slave> { adam, att }, new List<ComputedFunction>(), att, 9600))
            {
                // what Load does for an ATT or ATE: both input types run their handler
                Controle<RadioButton>(ecran, "RDB_analogOFF").Checked = true;
                Controle<RadioButton>(ecran, "RDB_numeriqueON").Checked = true;
                Assert.Equal(3, ((Configurations.Global.ListItem)Controle<ComboBox>(ecran, "CMB_unitV1").SelectedItem).Constant);
                Assert.Equal(2, Controle<ComboBox>(ecran, "CMB_voieV1").SelectedIndex);

                ecran.Show();
                Controle<ComboBox>(ecran, "CMB_voieV1").SelectedIndex = 1;
                Controle<Button>(ecran, "BTN_ecrire").PerformClick();
                Assert.Equal(3, att.DeportedChannels.Count);
                Assert.Equal(new object[] { SlaveLink.eTypeLink.Deportee_MBus, 3L, 1 }, new object[] { att.DeportedChannels[0].TypeLink, att.DeportedChannels[0].Number, att.DeportedChannels[0].Channel });
            }
        }

        /// <summary>
        /// W9: opened for direct configuration, the status screen of a Norneren station opens the 2004 screen.
        /// </summary>
        [Fact]
        public void Etat_configuration_directe_ouvre_le_PF2004()
        {
            Slave appareil = Exemple.Program.Appareil(s.Business, new DeviceNornerenMBus(), banc.NumCom, 1);
            FRM_etat_Appareil etat = new FRM_etat_Appareil(bdd, appareil, banc.NumCom, IntPtr.Zero, new List<Slave> { appareil }, new List<ComputedFunction>(),
                Exemple.Program.Historique(s.Business, appareil), true, s.Business, 9600);
            etat.Show();
            Application.DoEvents();
            FRM_configuration_PF2004 ecran = Application.OpenForms.OfType<FRM_configuration_PF2004>().Single();
            Assert.Equal("12345678", Controle<Label>(ecran, "LBL_numSerie").Text);
            ecran.Close();
        }
    }
}
