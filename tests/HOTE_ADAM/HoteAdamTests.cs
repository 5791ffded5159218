using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_UTILS;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using static Configurations.Global;
using static Tests.HOTE_KISTOCK.Utilisateur;
using Xunit;

namespace Tests.HOTE_ADAM
{
    /// <summary>
    /// The device stand-in with the memory of example/adam.txt: ADAM 4017 (slave 3), 4018 (slave 5), 4068 (slave 6) and
    /// 4051 (slave 7).
    /// </summary>
    public class BancAdam : BancDonnees
    {
        public BancAdam() : base(Exemple("adam.txt"))
        {
        }
    }

    public class HoteAdamTests : TestsHote<BancAdam>, IClassFixture<Supervision>, IClassFixture<BancAdam>
    {
        public HoteAdamTests(Supervision supervision, BancAdam modules) : base(supervision, modules)
        {
        }

        /// <summary>
        /// The value of the module's option (input type code, or 1 for a channel enabled) that a control of the screen shows.
        /// </summary>
        private static int Valeur(Control ecran, string option)
        {
            Control c = FormUtils.FindControlByTag(ecran, option)[0];
            return c is CheckBox ? (((CheckBox)c).Checked ? 1 : 0) : ((ListItem)((ComboBox)c).SelectedItem).Constant;
        }

        /// <summary>
        /// The host opens the ADAM screen: one editor per channel, of the kind of input the module takes, showing the option
        /// read from the module; the option of a channel changed and written, a new screen reads it back.
        /// </summary>
        [Theory]
        [InlineData(3, "CTRL_CourantTension", "Type_Code_Channel2", 7, 8)]
        [InlineData(5, "CTRL_temperature", "Type_Code_Channel2", 14, 18)]
        [InlineData(6, "CTRL_tor", "Channel_EnableV4", 0, 1)]
        public void voies_lues_modifiees_ecrites_et_relues(int esclave, string editeur, string option, int lu, int ecrit)
        {
            using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "adam", banc.NumCom, esclave))
            {
                Assert.All(Controle<TabControl>(ecran, "TC_voies").TabPages.Cast<TabPage>(), p => Assert.Equal(editeur, p.Controls[0].GetType().Name));
                Assert.Equal(lu, Valeur(ecran, option));
                Control c = FormUtils.FindControlByTag(ecran, option)[0];
                if (c is CheckBox) ((CheckBox)c).Checked = ecrit == 1;
                else ((ComboBox)c).SelectedItem = ((ComboBox)c).Items.Cast<ListItem>().Single(i => i.Constant == ecrit);
                ecran.Show();
                Cliquer(ecran, "BTN_ecrire");
            }
            using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "adam", banc.NumCom, esclave))
                Assert.Equal(ecrit, Valeur(relu, option));
        }

        /// <summary>
        /// The ADAM screen opened first (no screen has loaded the texts yet) on a link that no longer answers: the message
        /// says so in words.
        /// </summary>
        [Fact]
        public void lecture_impossible_dite_en_clair()
        {
            Slave module = Exemple.Program.Appareil(s.Business, new DeviceAdamMBus(), banc.NumCom, 3);
            Tests.INTERFACE.DemarrageTests.AvecLesTextes(() =>
            {
                Traduction.ressourceTraduction = null;
                string legende = null;
                Piloter("MessageBoxForm", f => { legende = f.Text; f.Close(); });
                using (new InterfaceConfigurateur.FRM_configuration_Module_ADAM(bdd, 3, 99, module, new List<Slave> { module }, new List<ComputedFunction>(), s.Business, 9600))
                    Assert.Equal("Erreur", legende);
            });
        }
    }
}
