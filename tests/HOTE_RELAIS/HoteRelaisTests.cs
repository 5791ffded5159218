/*
 * Drives the configuration screens for relays and display stations against a simulated bench
 * loaded from an example file. The fixtures supply the supervision, the database and the port
 * number. A timer fills modal dialogs while button clicks block in them, and fields and controls
 * are found by name. Changes are read back from the configuration objects, the screen lists and,
 * for one test, by identifying the device again over its port.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Appareils;
using Configurations;
using InterfaceConfigurateur;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using Xunit;
using static Tests.HOTE_KISTOCK.Utilisateur;
using static Tests.LCCS.BancStation;

namespace Tests.HOTE_RELAIS
{
    /// <summary>
    /// The device stand-in with the memory of example/pf2013.txt: the 2004 station TH300 (Modbus slave 1) and a 2013
    /// display station CA310, Modbus slave 4 for the supervision and address 0 of the native protocol for LCC S.
    /// </summary>
    public class BancRelais : BancDonnees
    {
        /// <summary>
        /// The bench's memory is loaded from the named example file, once per test class through
        /// IClassFixture.
        /// </summary>
        public BancRelais() : base(Exemple("pf2013.txt"))
        {
        }
    }

    public class HoteRelaisTests : TestsHote<BancRelais>, IClassFixture<Supervision>, IClassFixture<BancRelais>
    {
        public HoteRelaisTests(Supervision supervision, BancRelais stations) : base(supervision, stations)
        {
        }

        private static AlarmConfig Alarme(Form ecran)
        {
            // Single throws unless exactly one relay control is on the screen. Its AlarmConfig
            // object is the one the screen edits, so changes can be checked on it directly.
            return Champ<AlarmConfig>(ecran.Controls.OfType<CTRL_relais>().Single(), "alarm");
        }

        /// <summary>
        /// Fills the condition dialog (FRM_conditionAlarme) once the modal loop of ShowDialog shows it, then validates.
        /// </summary>
        private static void Condition(Action<Form> remplir)
        {
            // Must be called before the click that opens the dialog, because ShowDialog blocks
            // that click until the dialog closes. The ticks run inside the dialog's modal loop.
            Timer minuterie = new Timer() { Interval = 50 };
            minuterie.Tick += (o, e) =>
            {
                // The dialog is matched by type name and must be visible, so a form that exists
                // but is hidden is not filled in.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == "FRM_conditionAlarme");
                if (f == null) return;
                minuterie.Stop();
                remplir(f);
                Controle<Button>(f, "BTN_valider").PerformClick();
            };
            minuterie.Start();
        }

        [Fact]
        public void conditions_du_relais_ajoutees_modifiees_supprimees()
        {
            // The list's size before the test lets the asserts find the new condition at index
            // avant, whatever conditions the example file already holds.
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "relais", banc.NumCom, 1, 4))
            {
                AlarmConfig alarme = Alarme(ecran);
                int avant = alarme.AlarmConfigConditionList.Count;
                ecran.Show();
                ListView liste = Controle<ListView>(ecran, "LV_condition");

                // a condition on channel 1 of the 2013 station, in the mode a new condition shows (rising edge)
                Condition(f =>
                {
                    Controle<ComboBox>(f, "CMB_selectionAppareil").SelectedIndex = 1;
                    Controle<NumericUpDown>(f, "NUD_sueil1").Value = 30;
                });
                Controle<Button>(ecran, "BTN_ajouterCondition").PerformClick();
                // The new condition is appended, so it is the last in the list and sits at index
                // avant.
                AlarmConfigCondition ajoutee = alarme.AlarmConfigConditionList.Last();
                Assert.Equal(avant + 1, alarme.AlarmConfigConditionList.Count);
                Assert.Equal(new object[] { 4L, 1, Alarm.eAlarmMode.FrontMontant, 30m, AlarmConfigCondition.eTypeLinkConfigCondition.slave },
                    new object[] { ajoutee.Esclave, ajoutee.Channel, ajoutee.AlarmMode, ajoutee.Seuil1, ajoutee.TypeLinkConfigCondition });

                // edited: the computed function, in the mode labelled "Surveillance"
                liste.Items[avant].Selected = true;
                Condition(f =>
                {
                    Controle<ComboBox>(f, "CMB_selectionAppareil").SelectedIndex = 2;
                    Controle<ComboBox>(f, "CMB_modeDeclenchement").SelectedIndex = 3;
                });
                Controle<Button>(ecran, "BTN_modifierCondition").PerformClick();
                Assert.Equal(new object[] { AlarmConfigCondition.eTypeLinkConfigCondition.computedfunction, 0L, Alarm.eAlarmMode.Surveillance, "Surveillance" },
                    new object[] { ajoutee.TypeLinkConfigCondition, ajoutee.Esclave, ajoutee.AlarmMode, ajoutee.Mode });
                // The condition is edited in place: it is the same object, at the same position.
                Assert.Same(ajoutee, alarme.AlarmConfigConditionList[avant]);
                Assert.Equal("Voies calculer", liste.Items[avant].SubItems[2].Text);

                liste.Items[avant].Selected = true;
                // Deleting the selected row must remove it from both the configuration and the
                // list view.
                Controle<Button>(ecran, "BTN_supprimerCondition").PerformClick();
                Assert.Equal(avant, alarme.AlarmConfigConditionList.Count);
                Assert.Equal(avant, liste.Items.Count);
            }
        }

        /// <summary>
        /// The 2013 display configured from the supervision: its displays show channel 1 of the 2004 station and the
        /// computed function (two links only: W11), the station is read and written over its own protocol, and the
        /// choice of sources goes back to the supervision's device.
        /// </summary>
        [Fact]
        public void station_2013_depuis_la_supervision_voies_deportees()
        {
            try
            {
                using (FRM_configuration_PF2013 ecran = (FRM_configuration_PF2013)Exemple.Program.Ecran(s.Business, bdd, "pf2013", banc.NumCom, 4, 1))
                {
                    Assert.Equal("CA310", Controle<Label>(ecran, "LBL_designation").Text);
                    // On opening, display 1 shows device number 1, channel index 0. Display 2
                    // shows the second-to-last source entry with its average channel, and display
                    // 3 shows the last entry.
                    Assert.Equal(1L, ((AppareilComboBox)Controle<ComboBox>(ecran, "CMB_appareilsV1").SelectedItem).appareil.Number);
                    Assert.Equal(0, Controle<ComboBox>(ecran, "CMB_voieV1").SelectedIndex);
                    ComboBox source2 = Controle<ComboBox>(ecran, "CMB_appareilsV2");
                    Assert.Equal(source2.Items.Count - 2, source2.SelectedIndex);
                    Assert.Equal("Moyenne des voies", Controle<ComboBox>(ecran, "CMB_voieV2").Text);

                    ecran.Show();
                    ComboBox source3 = Controle<ComboBox>(ecran, "CMB_appareilsV3");
                    Assert.Equal(source3.Items.Count - 1, source3.SelectedIndex);
                    // Display 3 is switched to the first source at channel index 1, and the
                    // setting tagged Contraste is set to 3 before writing.
                    source3.SelectedIndex = 0;
                    Controle<ComboBox>(ecran, "CMB_voieV3").SelectedIndex = 1;
                    ((NumericUpDown)SOFT_UTILS.FormUtils.FindControlByTag(ecran, "Contraste").First(c => c is NumericUpDown)).Value = 3;
                    DeviceNornerenMBus station = Champ<DeviceNornerenMBus>(ecran, "appareil");
                    Controle<Button>(ecran, "BTN_ecrire").PerformClick();

                    // Channel index 1 in the list is stored as channel 2 of slave 1, while display
                    // 2 keeps its computed-channel link.
                    Assert.Equal(new object[] { SlaveLink.eTypeLink.Slave, 1L, 2 }, new object[] { station.DeportedChannels[2].TypeLink, station.DeportedChannels[2].Number, station.DeportedChannels[2].Channel });
                    Assert.Equal(SlaveLink.eTypeLink.Computedchannel, station.DeportedChannels[1].TypeLink);
                }
                // A fresh connection on the same port identifies the device again. The write
                // counts only if the contrast read back is 3.
                Poste_fixe_2013 relu = new Poste_fixe_2013("COM" + banc.NumCom, bdd, false, 0, false, "", 9600);
                Assert.True(relu.Identifier((p, e) => { }));
                Assert.Equal((byte)3, relu.Configurations.First(o => o.nom == "Contraste").valeur);
            }
            finally
            {
                // Always reset to false, even when an assert fails, so later tests start from the
                // same value.
                Global.Oblevo = false;
            }
        }

        /// <summary>
        /// W11: a display linked to a device the source lists leave out (a CA310) opens with no source chosen.
        /// </summary>
        [Fact]
        public void Source_absente_des_listes_sans_selection()
        {
            try
            {
                DeviceNornerenMBus station = (DeviceNornerenMBus)Exemple.Program.Appareil(s.Business, new DeviceNornerenMBus(), banc.NumCom, 4);
                // Display 1 is linked to slave 4, channel 1, which is the station itself; the only
                // slave given to the screen is the station.
                station.DeportedChannels.Add(new SlaveLink() { TypeLink = SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE, Number = 4, Channel = 1 });
                using (FRM_configuration_PF2013 ecran = new FRM_configuration_PF2013(station.Serialnumber, bdd, 4, banc.NumCom, IntPtr.Zero, station,
                    new System.Collections.Generic.List<Slave> { station }, Exemple.Program.FonctionsCalculees(), false, 9600))
                    Assert.Null(Controle<ComboBox>(ecran, "CMB_appareilsV1").SelectedItem);
            }
            finally
            {
                Global.Oblevo = false;
            }
        }
    }
}
