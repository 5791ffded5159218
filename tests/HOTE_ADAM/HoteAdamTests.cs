using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InterfaceConfigurateur;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_UTILS;
using Tests.SOFTBUSINESS;
using Tests.SOFTDIALOG;
using static Configurations.Global;
using static Tests.HOTE_KISTOCK.Utilisateur;
using Xunit;

namespace Tests.HOTE_ADAM
{
    public class HoteAdamTests : IClassFixture<Supervision>
    {
        // Module ADAM 4017 esclave 3 : nom du module 0x4017 en 210, type d'entrée 7 (4-20 mA) sur les 8 voies (40201...).
        private const string ADAM = "3 R 210 0x4017\n3 R 200 7 7 7 7 7 7 7 7\n";
        private readonly Supervision s;

        public HoteAdamTests(Supervision supervision)
        {
            s = supervision;
        }

        private static ComboBox TypeEntree(Control ecran, int voie)
        {
            return (ComboBox)FormUtils.FindControlByTag(ecran, "Type_Code_Channel" + voie)[0];
        }

        /// <summary>
        /// The host opens the ADAM screen: one current/voltage editor per channel showing the type read from the module;
        /// the type of channel 3 changed to 0-10 V and written, the screen reads the module back, and so does a new screen.
        /// </summary>
        [Fact]
        public void H3_voies_lues_modifiees_ecrites_et_relues()
        {
            using (BancAppareil banc = new BancAppareil(ADAM))
            {
                string bdd = Path.Combine(s.Dossier, "BASE", "GLOBAL.SDF");
                using (Form ecran = Exemple.Program.Ecran(s.Business, bdd, "adam", banc.NumCom, 3))
                {
                    TabControl voies = Controle<TabControl>(ecran, "TC_voies");
                    Assert.Equal(8, voies.TabPages.Count);
                    Assert.All(voies.TabPages.Cast<TabPage>(), p => Assert.Equal("CTRL_CourantTension", p.Controls[0].GetType().Name));
                    Assert.Equal(7, ((ListItem)TypeEntree(ecran, 3).SelectedItem).Constant);
                    TypeEntree(ecran, 3).SelectedIndex = 1;
                    ecran.Show();
                    Cliquer(ecran, "BTN_ecrire");
                    Assert.Equal(8, ((ListItem)TypeEntree(ecran, 3).SelectedItem).Constant);
                    Assert.Equal(7, ((ListItem)TypeEntree(ecran, 2).SelectedItem).Constant);
                }
                using (Form relu = Exemple.Program.Ecran(s.Business, bdd, "adam", banc.NumCom, 3))
                    Assert.Equal(8, ((ListItem)TypeEntree(relu, 3).SelectedItem).Constant);
            }
        }

        /// <summary>
        /// The editor follows the kind of input the module takes: a thermocouple module (4018P) gets CTRL_temperature on
        /// each channel, a digital one (4051, no input types) CTRL_tor.
        /// </summary>
        [Theory]
        [InlineData("3 R 210 0x4018\n3 R 200 14 14 14 14 14 14 14 14\n", 8, "CTRL_temperature")]
        [InlineData("3 R 210 0x4051\n", 16, "CTRL_tor")]
        public void H3_editeur_selon_le_type_d_entree(string donnees, int nbVoies, string editeur)
        {
            using (BancAppareil banc = new BancAppareil(donnees))
            {
                DeviceAdamMBus module = new DeviceAdamMBus { NbChannels = nbVoies };
                module.AddChannels();
                using (Form ecran = new FRM_configuration_Module_ADAM(Path.Combine(s.Dossier, "BASE", "GLOBAL.SDF"), 3, banc.NumCom, module, new List<Slave>(), new List<ComputedFunction>(), s.Business, 9600))
                {
                    TabControl voies = Controle<TabControl>(ecran, "TC_voies");
                    Assert.Equal(nbVoies, voies.TabPages.Count);
                    Assert.All(voies.TabPages.Cast<TabPage>(), p => Assert.Equal(editeur, p.Controls[0].GetType().Name));
                }
            }
        }
    }
}
