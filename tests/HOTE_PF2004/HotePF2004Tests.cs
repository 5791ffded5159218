using System;
using System.Collections.Generic;
using System.Data;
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
    /// The device stand-in with the memory of example/pf2004.txt: the 2004 stations TH300 (slave 1, serial number
    /// 12345678) and ATT300 (slave 2, digital input), and the ADAM 4017 module (slave 3).
    /// </summary>
    public class BancPF2004 : BancDonnees
    {
        public BancPF2004() : base(Exemple("pf2004.txt"))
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
        public void etat_et_historique_puis_configurer()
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
                // the curves are drawn in the channels' colours (an Alpha of 0 draws nothing)
                Assert.All(Controle<UserChartControl>(etat, "UCC_graph").Graphique.ChartSeries, serie => Assert.Equal(255, serie.CouleurVoie.A));

                string numSerie = null;
                Piloter<FRM_configuration_PF2004>(f => { numSerie = Controle<Label>(f, "LBL_numSerie").Text; f.Close(); });
                etat.Show();
                Controle<Button>(etat, "BTN_configurer").PerformClick();
                Assert.Equal("12345678", numSerie);
            }
        }

        /// <summary>
        /// The supervision's device object the screen configures.
        /// </summary>
        private static Slave Station(Form ecran)
        {
            return (Slave)typeof(FRM_configuration_PF2004).GetField("appareil", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ecran);
        }

        [Fact]
        public void unite_et_vitesse_ecrites_et_relues_acquittement_rendu()
        {
            DateTime debut = DateTime.Now.AddSeconds(-1);
            using (FRM_configuration_PF2004 ecran = (FRM_configuration_PF2004)Exemple.Program.Ecran(s.Business, bdd, "pf2004", banc.NumCom, 1))
            {
                Assert.Equal("12345678", Controle<Label>(ecran, "LBL_numSerie").Text);
                ComboBox unite = Controle<ComboBox>(ecran, "CMB_unitV1");
                Assert.Equal(new object[] { "°C", "°F", "%HR" }, unite.Items.Cast<object>());
                Assert.Equal(0, unite.SelectedIndex);
                Assert.Equal("2400", Controle<ComboBox>(ecran, "comboBox21").Text);
                unite.SelectedIndex = 1;
                Controle<CheckBox>(ecran, "CHB_aquitR1").Checked = true;
                Station(ecran).AlarmConfigList[0].Ackownledge = false;
                ecran.Show();
                // the speed typed on the keyboard: the box takes only one of its speeds
                Controle<ComboBox>(ecran, "comboBox21").Focus();
                Taper(ecran, "9600");
                Controle<Button>(ecran, "BTN_ecrire").PerformClick();
                Assert.True(Station(ecran).AlarmConfigList[0].Ackownledge);
            }
            // the change is in the supervision's event log, with its text
            Assert.Contains("Configuration d'appareil modifiée", new Log(s.Business.Database, s.Ressources).SqlSearchLogs("Oblevo-A", debut, DateTime.Now, Environment.UserName, "", "").Rows.Cast<DataRow>().Select(r => r["Message"]));
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "pf2004", banc.NumCom, 1))
            {
                Assert.Equal(1, Controle<ComboBox>(relu, "CMB_unitV1").SelectedIndex);
                Assert.Equal("9600", Controle<ComboBox>(relu, "comboBox21").Text);
            }
        }

        /// <summary>
        /// ATT300 with a digital input, the other slaves the supervision knows being the ADAM module and the TH300: a channel
        /// of the module is chosen for display 1 and the choice is given back to the supervision after the write; the
        /// screen opened again on the supervision's objects restores it.
        /// </summary>
        [Fact]
        public void voies_deportees_ATT_avec_module_ADAM()
        {
            DeviceNornerenMBus att;
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "pf2004", banc.NumCom, 2, 3, 1))
            {
                ComboBox source = Controle<ComboBox>(ecran, "CMB_unitV1");
                ecran.Show();
                Assert.True(Controle<RadioButton>(ecran, "RDB_numeriqueON").Checked);
                // each of the three displays has its source box, whole in its row (its arrow is not cut off)
                Controle<Button>(ecran, "BTN_voies").PerformClick();
                Assert.All(new[] { 1, 2, 3 }.Select(i => Controle<ComboBox>(ecran, "CMB_unitV" + i)), b => Assert.True(b.Visible && b.Right <= b.Parent.ClientSize.Width, b.Name));
                source.SelectedItem = source.Items.OfType<Configurations.Global.ListItem>().Single(i => i.Constant == 3);
                Controle<ComboBox>(ecran, "CMB_voieV1").SelectedIndex = 2;
                Controle<Button>(ecran, "BTN_ecrire").PerformClick();
                att = (DeviceNornerenMBus)Station(ecran);
            }
            Assert.Equal(new object[] { SlaveLink.eTypeLink.Deportee_MBus, 3L, 2 }, new object[] { att.DeportedChannels[0].TypeLink, att.DeportedChannels[0].Number, att.DeportedChannels[0].Channel });
            List<Slave> appareils = Exemple.Program.Appareils(s.Business, att, banc.NumCom, new[] { 3, 1 });
            using (Form relu = new FRM_configuration_PF2004("777", bdd, 2, banc.NumCom, IntPtr.Zero, appareils, Exemple.Program.FonctionsCalculees(), att, 9600))
            {
                relu.Show();
                Assert.Equal(3, ((Configurations.Global.ListItem)Controle<ComboBox>(relu, "CMB_unitV1").SelectedItem).Constant);
                Assert.Equal(2, Controle<ComboBox>(relu, "CMB_voieV1").SelectedIndex);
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
