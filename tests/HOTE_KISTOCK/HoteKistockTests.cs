using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SOFT_UTILS;
using SOFT_UTILS.CONFIGURATION;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using static Tests.HOTE_KISTOCK.Utilisateur;
using Xunit;

namespace Tests.HOTE_KISTOCK
{
    /// <summary>
    /// The device stand-in with the Kistock RF logger 5 (KT60 RF IN, one channel) behind the USB base: identification
    /// (code 0x80C004, serial 20.07.0042, version 2.5, signal 80, battery 90), immediate values (channel 1, 20.25 °C),
    /// its campaign header (same code, serial and version; channel 1: internal NTC probe in 124, °C in 64) and its Ethernet
    /// gateway settings (10.0.0.5 port 8080, mask 255.255.255.0, gateway 10.0.0.1); the base (slave 0) has it on its cable.
    /// </summary>
    public class BancKistock : BancDonnees
    {
        public BancKistock() : base(
            "5 K 0 0 0x80 0xC0 0x04 20 7 0 42 0x40 0x20 0 0 80 90\n5 V 0 1 65 162 0 0 1 3\n" +
            "5 H 0 0 0x80 0xC0 0x04 20 7 0 42 0x40 0x20 0 0\n5 H 64 7\n5 H 124 2\n" +
            "5 I 0 10 0 0 5 0x1F 0x90 255 255 255 0 10 0 0 1\n0 U 0 5\n")
        {
        }
    }

    /// <summary>
    /// What a user does on the screens: find a control, click a button, act on the dialog a modal loop shows.
    /// </summary>
    public static class Utilisateur
    {
        public static T Controle<T>(Control racine, string nom) where T : Control
        {
            return (T)FormUtils.FindControlByName(racine, nom);
        }

        /// <summary>
        /// Runs quand once a modal loop shows a form whose type is named nomType (dialogs of the screens, message boxes).
        /// </summary>
        public static void Piloter(string nomType, Action<Form> quand)
        {
            Timer minuterie = new Timer() { Interval = 50 };
            minuterie.Tick += (o, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == nomType);
                if (f == null) return;
                minuterie.Stop();
                quand(f);
            };
            minuterie.Start();
        }

        public static void Cliquer(Control racine, string nom)
        {
            Controle<Button>(racine, nom).PerformClick();
        }
    }

    public class HoteKistockTests : TestsHote<BancKistock>, IClassFixture<Supervision>, IClassFixture<BancKistock>
    {
        public HoteKistockTests(Supervision supervision, BancKistock kistock) : base(supervision, kistock)
        {
        }

        /// <summary>
        /// Read over the USB base, the campaign name and start type edited, "Valider" on the summary writes the logger
        /// and closes the screen; opened again, the screen shows what was written.
        /// </summary>
        [Fact]
        public void H4_enregistreur_lu_modifie_ecrit_et_relu()
        {
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 5))
            {
                Assert.Equal("KT60 RF IN", Controle<Label>(ecran, "LBL_designation").Text);
                Assert.Equal("20070042", Controle<Label>(ecran, "LBL_numSerie").Text);
                Assert.Equal("2.5", Controle<Label>(ecran, "LBL_vSoft").Text);
                Controle<TextBox>(ecran, "TXB_nomCampagne").Text = "ESSAI";
                Controle<ComboBox>(ecran, "CMB_typeDepart").SelectedIndex = 1;
                ecran.Show();
                Cliquer(ecran, "BTN_recapitulatif");
                Cliquer(ecran, "BTN_suivant");
                Assert.False(ecran.Visible);
            }
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 5))
            {
                Assert.Equal("ESSAI", Controle<TextBox>(relu, "TXB_nomCampagne").Text);
                Assert.Equal(1, Controle<ComboBox>(relu, "CMB_typeDepart").SelectedIndex);
            }
        }

        /// <summary>
        /// The configuration saved under a name (FRM_saisieNom) is listed by FRM_configKistock and loaded back into the screen.
        /// </summary>
        [Fact]
        public void H4_configuration_enregistree_puis_chargee()
        {
            string nom = "essai" + Guid.NewGuid().ToString("N").Substring(0, 6);
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 5))
            {
                TextBox campagne = Controle<TextBox>(ecran, "TXB_nomCampagne");
                CheckBox voyant = Controle<CheckBox>(ecran, "CB_on");
                campagne.Text = "SAUVEE";
                voyant.Checked = true;
                ecran.Show();
                Piloter("FRM_saisieNom", f => { Controle<TextBox>(f, "TXB_saisie").Text = nom; Cliquer(f, "BTN_valider"); });
                Cliquer(ecran, "Button_SaveConfig");
                campagne.Text = "AUTRE";
                voyant.Checked = false;
                Piloter("FRM_configKistock", f =>
                {
                    ListView liste = Controle<ListView>(f, "LV_config");
                    liste.Items.Cast<ListViewItem>().Single(i => i.Text == nom).Selected = true;
                    Cliquer(f, "BTN_valider");
                });
                Cliquer(ecran, "BTN_charger");
                Assert.Equal("SAUVEE", campagne.Text);
                Assert.True(voyant.Checked);
            }
        }

        /// <summary>
        /// Over the Ethernet gateway (support 7) the settings read are shown and OK writes the edited ones to the logger
        /// and its device object; the screen opened again reads them back.
        /// </summary>
        [Fact]
        public void H5_parametres_IP_de_la_passerelle_lus_et_ecrits()
        {
            int support = (int)SOFT_BUSINESS.Protocoles.Module_ProtocolesUSbRf.SupportsComm.RFENTERNET;
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "configdevice", support, 5))
            {
                Assert.Equal("20.07.0042", Controle<Label>(ecran, "Text_SerialAppareil").Text);
                Assert.Equal("10.0.0.5", Controle<Control>(ecran, "ipCtrl_Adresse").Text);
                Assert.Equal(8080, Controle<NumericUpDown>(ecran, "nud_PortIP").Value);
                Controle<Control>(ecran, "ipCtrl_Adresse").Text = "10.0.0.9";
                // the database of the supervision, OBLEVO2, tells whether its acquisition holds the base
                new AppConfiguration(new[] { "DATAS" }, "OBLEVO2", s.Configuration.Settings.Settings.AllKeys
                    .Select(k => new ConfigurationElement(eConfigurationElementType.StringElement, k, s.Configuration.Settings.Settings[k].Value)).ToList(), true);
                ecran.Show();
                Cliquer(ecran, "Button_OK");
                Assert.Equal(DialogResult.OK, ecran.DialogResult);
            }
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "configdevice", support, 5))
                Assert.Equal("10.0.0.9", Controle<Control>(relu, "ipCtrl_Adresse").Text);
        }
    }
}