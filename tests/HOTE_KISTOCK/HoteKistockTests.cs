using System;
using System.Collections.Generic;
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
    /// The device stand-in with the memory of example/kistock.txt: behind the USB base, the Kistock RF loggers 5 (KT60 RF IN,
    /// serial 20.07.0042, version 2.5, battery 90, recording every 600 s; Ethernet gateway 10.0.0.5 port 8080, on the base's
    /// cable), 6 (KTU210 RF EN, pulse counter 1234 on channel 1) and 7 (KP110 RF IN, 4-20 mA input on channel 1).
    /// </summary>
    public class BancKistock : BancDonnees
    {
        public BancKistock() : base(Exemple("kistock.txt"))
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

        /// <summary>
        /// Types the text into the control that has the focus inside racine, a character at a time, as the keyboard sends it.
        /// </summary>
        public static void Taper(Control racine, string texte)
        {
            foreach (char caractere in texte)
            {
                Application.DoEvents();
                Control cible = racine, enfant;
                while ((enfant = cible.Controls.Cast<Control>().FirstOrDefault(c => c.ContainsFocus)) != null) cible = enfant;
                object[] message = { Message.Create(cible.Handle, 0x0102 /* WM_CHAR */, (IntPtr)caractere, IntPtr.Zero) };
                typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(cible, message);
                Application.DoEvents();
            }
        }
    }

    public class HoteKistockTests : TestsHote<BancKistock>, IClassFixture<Supervision>, IClassFixture<BancKistock>
    {
        public HoteKistockTests(Supervision supervision, BancKistock kistock) : base(supervision, kistock)
        {
        }

        /// <summary>
        /// Read over the USB base, the campaign name, start type and channel 1's conversion (bounds, thresholds) edited,
        /// "Valider" on the summary writes the logger and closes the screen; opened again, the screen shows what was written.
        /// </summary>
        [Fact]
        public void enregistreur_lu_modifie_ecrit_et_relu()
        {
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 7))
            {
                Assert.Equal("KP110 RF IN", Controle<Label>(ecran, "LBL_designation").Text);
                Assert.Equal("20070044", Controle<Label>(ecran, "LBL_numSerie").Text);
                Assert.Equal("2.5", Controle<Label>(ecran, "LBL_vSoft").Text);
                Controle<TextBox>(ecran, "TXB_nomCampagne").Text = "ESSAI";
                Controle<ComboBox>(ecran, "CMB_typeDepart").SelectedIndex = 1;
                ecran.Show();
                // the logger has no thresholds: Activer is not ticked
                Assert.False(Controle<CheckBox>(ecran, "CHB_activationSeuilV1").Checked);
                Convertir(ecran, 4.5m, 19.5m, 15, 17);
                Cliquer(ecran, "BTN_enregistrement");
                // battery life in days, from the consumption constants of the shipped consommation.ini
                Assert.Equal("3547", Controle<Label>(ecran, "LBL_capacite").Text);
                Cliquer(ecran, "BTN_recapitulatif");
                Cliquer(ecran, "BTN_suivant");
                Assert.False(ecran.Visible);
            }
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 7))
            {
                Assert.Equal("ESSAI", Controle<TextBox>(relu, "TXB_nomCampagne").Text);
                Assert.Equal(1, Controle<ComboBox>(relu, "CMB_typeDepart").SelectedIndex);
                Assert.Equal(new[] { "4.5", "19.5", "15.0", "17.0" }, new[] { "NUD_MinConversionV1", "NUD_MaxConversionV1", "NUD_seuilBasV1", "NUD_seuilHautV1" }.Select(n => Controle<NumericUpDown>(relu, n).Text));
                Assert.True(Controle<CheckBox>(relu, "CHB_activationSeuilV1").Checked);
            }
        }

        /// <summary>
        /// Channel 1 of the 4-20 mA logger converted as a user does it: the Convertir box shows on the channel's tab, then
        /// the conversion's decimals (1), its bounds and the thresholds on its scale, made active.
        /// </summary>
        private static void Convertir(Form ecran, decimal min, decimal max, decimal bas, decimal haut)
        {
            CheckBox convertir = Controle<CheckBox>(ecran, "CHB_convertirV1");
            Assert.True(convertir.Visible && convertir.Enabled);
            convertir.Checked = true;
            Controle<ComboBox>(ecran, "CMB_DecimalesConvV1").SelectedIndex = 1;
            Controle<NumericUpDown>(ecran, "NUD_MaxConversionV1").Value = max;
            Controle<NumericUpDown>(ecran, "NUD_MinConversionV1").Value = min;
            Controle<NumericUpDown>(ecran, "NUD_seuilHautV1").Value = haut;
            Controle<NumericUpDown>(ecran, "NUD_seuilBasV1").Value = bas;
            Controle<CheckBox>(ecran, "CHB_activationSeuilV1").Checked = true;
        }

        /// <summary>
        /// The configurations saved under a name (FRM_saisieNom) are listed by FRM_configKistock and loaded back into the screen
        /// over changed bounds and thresholds: the converted one gives its thresholds, bounds and Activer state, and its
        /// recording interval in the unit it was shown in (10 min); the one saved before with Convertir ticked then unticked
        /// gives a channel without conversion, with its own thresholds.
        /// </summary>
        [Fact]
        public void configuration_enregistree_puis_chargee()
        {
            string nom = "essai" + Guid.NewGuid().ToString("N").Substring(0, 6), sansConversion = nom + "mA";
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 7))
            {
                TextBox campagne = Controle<TextBox>(ecran, "TXB_nomCampagne");
                CheckBox voyant = Controle<CheckBox>(ecran, "CB_on"), activer = Controle<CheckBox>(ecran, "CHB_activationSeuilV1"), convertir = Controle<CheckBox>(ecran, "CHB_convertirV1");
                NumericUpDown bas = Controle<NumericUpDown>(ecran, "NUD_seuilBasV1"), haut = Controle<NumericUpDown>(ecran, "NUD_seuilHautV1"), borne = Controle<NumericUpDown>(ecran, "NUD_MaxConversionV1");
                List<string> messages = new List<string>();
                Action<string> enregistrer = n =>
                {
                    Piloter("FRM_saisieNom", f => { Controle<TextBox>(f, "TXB_saisie").Text = n; Cliquer(f, "BTN_valider"); });
                    Cliquer(ecran, "Button_SaveConfig");
                };
                Action<string> charger = n =>
                {
                    Piloter("FRM_configKistock", f =>
                    {
                        ListView liste = Controle<ListView>(f, "LV_config");
                        liste.Items.Cast<ListViewItem>().Single(i => i.Text == n).Selected = true;
                        Cliquer(f, "BTN_valider");
                    });
                    using (HoteParamComTests.Fermer(messages))
                        Cliquer(ecran, "BTN_charger");
                };
                ecran.Show();
                convertir.Checked = true;
                convertir.Checked = false;
                haut.Value = 12;
                bas.Value = 8;
                activer.Checked = true;
                enregistrer(sansConversion);
                campagne.Text = "SAUVEE";
                voyant.Checked = true;
                Convertir(ecran, 4.5m, 19.5m, 15.5m, 17.3m);
                enregistrer(nom);
                campagne.Text = "AUTRE";
                voyant.Checked = false;
                borne.Value = 18;
                bas.Value = 10;
                haut.Value = 12;
                activer.Checked = false;
                Controle<NumericUpDown>(ecran, "NUD_intervalleEnreg").Value = 25;
                charger(nom);
                Assert.Empty(messages);
                Assert.Equal("SAUVEE", campagne.Text);
                Assert.True(voyant.Checked);
                Assert.Equal(new object[] { 15.5m, 17.3m, true, 19.5m, true }, new object[] { bas.Value, haut.Value, convertir.Checked, borne.Value, activer.Checked });
                Assert.Equal(new object[] { 10m, "min" }, new object[] { Controle<NumericUpDown>(ecran, "NUD_intervalleEnreg").Value, Controle<ComboBox>(ecran, "CMB_intervalleEnreg").Text });
                charger(sansConversion);
                Assert.Empty(messages);
                Assert.Equal(new object[] { 8m, 12m, false }, new object[] { bas.Value, haut.Value, convertir.Checked });
            }
            foreach (string n in new[] { nom, sansConversion })
                File.Delete(Path.Combine(global::Configuration.GetSharedFolder(), "NORNEREN INSTRUMENTS", "OBLEVO2", "ConfigRF", n + ".config"));
        }

        /// <summary>
        /// The pulse counter of a logger whose channel has a counter probe is read, then reset (the logger answers 0).
        /// </summary>
        [Fact]
        public void compteur_d_impulsions_lu_et_remis_a_zero()
        {
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "kistock", 0, 6))
            {
                ecran.Show();
                Label valeur = Controle<Label>(ecran, "label_ValeurCompteur1");
                Cliquer(ecran, "button_LireCompteur1");
                Assert.Equal("1234", valeur.Text);
                Cliquer(ecran, "button_RazCompteur1");
                Assert.Equal("0", valeur.Text);
            }
        }

        /// <summary>
        /// Over the Ethernet gateway (support 7) the settings read are shown and OK writes the edited ones to the logger
        /// and its device object; the screen opened again reads them back.
        /// </summary>
        [Fact]
        public void parametres_IP_de_la_passerelle_lus_et_ecrits()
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