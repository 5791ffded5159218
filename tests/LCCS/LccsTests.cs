using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Appareils;
using InterfaceConfigurateur;
using Xunit;
using static Tests.LCCS.BancStation;
using N = Protocoles.Norneren;

namespace Tests.LCCS
{
    /// <summary>
    /// LCC S through its screen started on the 2013 station stand-in; modal windows are
    /// answered by the bench (BancStation.Dialogue) or opened by the handler the screen wires to its menu.
    /// </summary>
    public class LccsTests
    {
        private static NumericUpDown Contraste(Form ecran)
        {
            return (NumericUpDown)SOFT_UTILS.FormUtils.FindControlByTag(ecran, "Contraste").First(c => c is NumericUpDown);
        }

        private static Poste_fixe_2013 Station(Form ecran)
        {
            return Champ<Poste_fixe_2013>(ecran, "apparConnecte");
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void LitLaStationAuDemarrage(bool ethernet)
        {
            using (BancStation banc = new BancStation(ethernet))
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                Assert.Equal("CA310", Champ<Label>(ecran, "LBL_designation").Text);
                Assert.Equal(2, Contraste(ecran).Value);
                Assert.Equal(new[] { 36.5m, 40m }, new[] { "NUD_seuil1Alarme1", "NUD_seuil1Alarme3" }.Select(n => Champ<NumericUpDown>(ecran, n).Value));
                // Options of the other tabs: communication (IP address) and channels: on the Voies tab, the unit list of
                // channel 2 is the control shown at its place, usable, with the unit of its probe
                Assert.Equal("127.0.0.2", Champ<Control>(ecran, "TXB_adresseIP").Text);
                Champ<Button>(ecran, "BTN_voies").PerformClick();
                ComboBox unite = Champ<ComboBox>(ecran, "CMB_unitV2");
                Assert.Same(unite, unite.Parent.GetChildAtPoint(new Point(unite.Left + 5, unite.Top + 5), GetChildAtPointSkip.Invisible));
                Assert.True(unite.Enabled);
                Assert.Equal("°F", unite.Text);
                Assert.Single(banc.Messages);
                // Read again on a port where no station is: the screen says so
                Configurations.Global.portName = "COM1";
                Champ<ToolStripMenuItem>(ecran, "lireConfigurationToolStripMenuItem").PerformClick();
                Assert.Equal(2, banc.Messages.Count);
            }
        }

        [Fact]
        public void EcritLaConfiguration()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                // the input type switched to digital and back: the channels can be edited again
                Champ<RadioButton>(ecran, "RDB_numeriqueON").PerformClick();
                Assert.False(Champ<Control>(ecran, "PNL_voiePF").Enabled);
                Champ<RadioButton>(ecran, "RDB_analogOFF").PerformClick();
                Assert.True(Champ<Control>(ecran, "PNL_voiePF").Enabled && Champ<Control>(ecran, "BTN_voies").Enabled);
                Contraste(ecran).Value = 3;
                Champ<Control>(ecran, "TXB_adresseIP").Text = "127.0.0.3";
                Champ<ComboBox>(ecran, "CMB_unitV2").SelectedIndex = 0;
                Champ<NumericUpDown>(ecran, "NUD_seuil2Alarme3").Value = 12;
                Champ<Button>(ecran, "BTN_ecrire").PerformClick();
                Assert.Single(banc.Messages);

                Poste_fixe_2013 relu = new Poste_fixe_2013(banc.Com, Bdd, false, 0, false, "", 19200);
                Assert.True(relu.Identifier((p, e) => { }));
                Assert.Equal((byte)3, relu.Configurations.First(o => o.nom == "Contraste").valeur);
                Assert.Equal("127.0.0.3", relu.Configurations.First(o => o.nom == "AdresseIP").valeur.ToString());
                Assert.Equal((byte)0x10, relu.Configurations.First(o => o.nom == "uniteV2").valeur);
                Assert.Equal(new object[] { 36.5f, 12f }, new[] { "seuil1Alarme1", "seuil2Alarme3" }.Select(n => relu.Configurations.First(o => o.nom == n).valeur));
            }
        }

        // Also: the grid keeps one row per channel however many times a configuration is loaded, and an ON/OFF option
        // (Type entrée: Analogique) comes back checked.
        [Fact]
        public void EnregistreEtRechargeUnFichierDeConfiguration()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                string fichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
                // Mono's file dialog reopens its last folder (~/.mono/mwf_config); one that no longer exists (an earlier
                // checkout's) leaves it on a missing Desktop where nothing is saved, so it starts without that setting.
                File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".mono", "mwf_config"));
                // Mono's file dialog: the file name typed in its name box, then Save or Open
                Action<Form> choisir = f => { f.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fichier; ((Button)f.AcceptButton).PerformClick(); };
                try
                {
                    banc.Dialogue = choisir;
                    Champ<ToolStripMenuItem>(ecran, "enregistrerConfigurationToolStripMenuItem").PerformClick();
                    Contraste(ecran).Value = 3;
                    Champ<RadioButton>(ecran, "RDB_numeriqueON").PerformClick();
                    banc.Dialogue = choisir;
                    Champ<ToolStripMenuItem>(ecran, "chargerConfigurationToolStripMenuItem").PerformClick();
                    Assert.Equal(2, Contraste(ecran).Value);
                    Assert.Equal("CA310", Champ<Label>(ecran, "LBL_designation").Text);
                    Assert.Equal(4, Champ<DataGridView>(ecran, "DGV_mesure").Rows.Count);
                    Assert.True(Champ<RadioButton>(ecran, "RDB_analogOFF").Checked);
                }
                finally { File.Delete(fichier); }
            }
        }

        // A loaded configuration also sets the digits of the 2013 digital displays (one option per digit).
        [Fact]
        public void LesAfficheursNumeriquesRecoiventLeursChiffres()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                string fichier = Path.GetTempFileName();
                try
                {
                    Assert.True(Station(ecran).EnregistrerConfiguration(fichier));
                    System.Data.DataSet configuration = new System.Data.DataSet();
                    configuration.ReadXml(fichier, System.Data.XmlReadMode.ReadSchema);
                    configuration.Tables["Configuration"].Rows.Add("afficheurV1_2", 0, "InterfaceConfigurateur.Afficheur_digital_2013", "", 2, 6);
                    configuration.WriteXml(fichier, System.Data.XmlWriteMode.WriteSchema);
                    Appeler(ecran, "ChargerAppareil", fichier);
                    Assert.Equal("0|6|0|0", Champ<Control>(ecran, "AD_1").ToString());
                }
                finally { File.Delete(fichier); }
            }
        }

        [Fact]
        public void AfficheLesMesuresEnDirect()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                DataGridView grille = Champ<DataGridView>(ecran, "DGV_mesure");
                Champ<TabControl>(ecran, "TC_voie").SelectedIndex = 1; // the Mesure tab
                Champ<Button>(ecran, "BTN_start").PerformClick();
                Assert.True(Attendre(() => grille.Rows[0].Cells[1].Value != null));
                Champ<Button>(ecran, "BTN_stop").PerformClick();
                Assert.Equal("21.5 °C", grille.Rows[0].Cells[1].Value);
                Assert.Equal(21.5f, Champ<ElvaLia.UserChartControl>(ecran, "UCC_mesure").Graphique.ChartSeries[0].pointsEnregistres.Single().p);
            }
        }

        [Fact]
        public void TesteUnRelaisEtUneSortie()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                Champ<Button>(ecran, "BTN_testRelais1").PerformClick();
                Assert.Equal(1, Lire(p => { N.Module.InfosComposant c; p.LectureComposant(0, N.Module.Destinations.Appareil_classe_x, 0, out c); return c.etat; }));
                Champ<Button>(ecran, "BTN_testRelais1").PerformClick();
                Assert.Equal(0, Lire(p => { N.Module.InfosComposant c; p.LectureComposant(0, N.Module.Destinations.Appareil_classe_x, 0, out c); return c.etat; }));

                banc.Dialogue = f => { Champ<Button>(f, "BTN_3").PerformClick(); f.DialogResult = DialogResult.OK; };
                Champ<Button>(ecran, "BTN_testV2").PerformClick();
                object valeur = Lire(p => { object v; N.Module.Formats format; p.LectureRegistre(0, N.Module.Destinations.Appareil_classe_x, 311, out v, out format); return v; });
                Assert.Equal((int)Poste_fixe_2013.Type_Emission_Sortie.CENT, Convert.ToInt32(valeur));
            }
        }

        [Fact]
        public void AjusteLaSortieAnalogique()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                banc.Dialogue = f =>
                {
                    Champ<RadioButton>(f, "RB_sortie1").Checked = true;
                    Champ<RadioButton>(f, "RB_courant").Checked = true;
                    Champ<Button>(f, "BTN_demarer").PerformClick();
                    f.DialogResult = DialogResult.Cancel;
                };
                Appeler(ecran, "ajustageSortiesAnalogiquesToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal(1000f, Lire(p => { N.Module.InfosComposant c; p.LectureComposant(0, N.Module.Destinations.Appareil_classe_x, 1, out c); return c.valeur; }));
            }
        }

        // The offset goes to the channel shown, also when a channel before it has no reference unit (UniteRef 0).
        [Fact]
        public void EcritLaCorrectionDeLaVoieChoisie()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                Station(ecran).UniteRef = new byte[] { 1, 0, 1, 0 };
                banc.Dialogue = f =>
                {
                    Champ<ComboBox>(f, "CMB_domaine").SelectedIndex = 1;
                    Champ<NumericUpDown>(f, "NUD_offset").Value = 1.5m;
                    Champ<Button>(f, "BTN_valider").PerformClick();
                };
                Champ<ToolStripMenuItem>(ecran, "correctionsCmeToolStripMenuItem").PerformClick();
                Assert.Equal(1.5f, Station(ecran).LireOffset(2));
                Assert.NotEqual(1.5f, Station(ecran).LireOffset(1));
            }
        }

        // The APV station's option code and options are shown, over Ethernet; a key is refused (no key algorithm: purchase check).
        [Fact]
        public void MontreLesOptionsEtRefuseLaCle()
        {
            using (BancStation banc = new BancStation(true, donnees: "station_apv.txt"))
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                string code = null;
                int options = 0;
                banc.Dialogue = f =>
                {
                    code = Champ<Label>(f, "LBL_codeAppareil").Text;
                    ComboBox liste = Champ<ComboBox>(f, "CMB_options");
                    options = liste.Items.Count;
                    liste.SelectedIndex = 1;
                    Champ<TextBox>(f, "TXB_cle").Text = "ABCD";
                    Champ<Button>(f, "BTN_valider").PerformClick();
                    f.DialogResult = DialogResult.Cancel;
                };
                Champ<ToolStripMenuItem>(ecran, "commandesToolStripMenuItem").DropDownItems[9].PerformClick();
                Assert.Equal("145", code);
                Assert.Equal(7, options);
                Assert.Equal(145, Convert.ToInt32(Lire(p => { object v; N.Module.Formats format; p.LectureRegistre(0, N.Module.Destinations.Appareil_classe_x, 170, out v, out format); return v; })));
            }
        }

        // Mono lists /dev/ttyS*, /dev/ttyUSB* and /dev/ttyACM* (never COMn): the station's pty is linked as /dev/ttyUSBn.
        // Detection finds it from another port, and the screen then reads the station through the chosen port.
        [Fact]
        public void DetecteEtChoisitLePortDeLaStation()
        {
            using (BancStation banc = new BancStation(com: "/dev/ttyUSB" + System.Diagnostics.Process.GetCurrentProcess().Id))
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                Configurations.Global.portName = "COM1";
                banc.Dialogue = f => { Champ<Button>(f, "BTN_detection").PerformClick(); Champ<Button>(f, "BTN_valider").PerformClick(); };
                Champ<ToolStripMenuItem>(ecran, "communicationToolStripMenuItem").PerformClick();
                Assert.Equal(2, banc.Messages.Count);
                Assert.Equal(banc.Com, Configuration.GetConfigSetting("Port"));
                Contraste(ecran).Value = 3;
                Champ<ToolStripMenuItem>(ecran, "lireConfigurationToolStripMenuItem").PerformClick();
                Assert.Equal(2, Contraste(ecran).Value);
            }
        }

        // (The language switch is checked by Tests.INTERFACE.DemarrageTests.) The help menu opens
        // Documentation/<language>/NT_LCCS.pdf next to the program in the desktop's PDF viewer.
        [Fact]
        public void OuvreLaBoiteAProposEtLAide()
        {
            string documentation = Path.Combine(Application.StartupPath, "Documentation"), source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documentation");
            bool copie = !Directory.Exists(documentation);
            if (copie)
                foreach (string f in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(documentation + f.Substring(source.Length)));
                    File.Copy(f, documentation + f.Substring(source.Length));
                }
            try
            {
                using (BancStation banc = new BancStation())
                {
                    FRM_configuration_PF2013 ecran = banc.Demarrer();
                    Form ouverte = null;
                    banc.Dialogue = f => { ouverte = f; f.DialogResult = DialogResult.OK; };
                    Champ<ToolStripMenuItem>(ecran, "aProposToolStripMenuItem").PerformClick();
                    Assert.Equal("FRM_aPropos", ouverte.GetType().Name);

                    Champ<ToolStripMenuItem>(ecran, "toolStripMenuItem1").DropDownItems.OfType<ToolStripMenuItem>().First(m => m.Name == "").PerformClick(); // Help, added before the database options
                    string pdf = Path.Combine(documentation, "fr", "NT_LCCS.pdf");
                    // The viewer CI installs, mupdf (its program, not the scripts and file-type helpers before it), holds the document's path
                    Func<int[]> lecteurs = () => Directory.GetDirectories("/proc").Select(d => Path.GetFileName(d)).Where(d => d.All(char.IsDigit)).Where(d =>
                    {
                        try { string ligne = File.ReadAllText("/proc/" + d + "/cmdline"); return ligne.Contains(pdf) && ligne.StartsWith("/usr/lib/mupdf/"); }
                        catch (IOException) { return false; }
                    }).Select(int.Parse).ToArray();
                    Assert.True(Attendre(() => lecteurs().Length > 0));
                    foreach (int pid in lecteurs()) System.Diagnostics.Process.GetProcessById(pid).Kill();
                }
            }
            finally
            {
                if (copie) Directory.Delete(documentation, true);
            }
        }

        // A .bin firmware (raw image, in packets of the bootloader buffer less 32 bytes) sent over the COM link to the station
        // or to its probe 1 lands at the start of that one's flash, also when LCC S reads the station over Ethernet.
        [Theory]
        [InlineData(false, 0, N.Module.Destinations.Appareil_classe_x)]
        [InlineData(true, 1, N.Module.Destinations.Sonde_Module)]
        public void MetAJourLeMicrologicielDeLaStationOuDeSaSonde(bool ethernet, byte adresse, N.Module.Destinations destination)
        {
            using (BancStation banc = new BancStation(ethernet))
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                byte[] micrologiciel = Enumerable.Range(0, 300).Select(i => (byte)(i * 7)).ToArray();
                string fichier = Path.ChangeExtension(Path.GetTempFileName(), ".bin");
                File.WriteAllBytes(fichier, micrologiciel);
                try
                {
                    banc.Dialogue = f =>
                    {
                        Champ<NumericUpDown>(f, "NUD_portCOM").Value = int.Parse(banc.Com.Substring(3));
                        Champ<RadioButton>(f, adresse > 0 ? "RB_sonde1" : "RB_appareil").PerformClick();
                        Champ<TextBox>(f, "TXB_fichier").Text = fichier;
                        Champ<Button>(f, "BTN_envoyer").PerformClick();
                        Champ<Button>(f, "BTN_quitter").PerformClick();
                    };
                    Champ<ToolStripMenuItem>(ecran, "bootloaderToolStripMenuItem").PerformClick();
                    Assert.Single(banc.Messages);
                    Assert.Equal(micrologiciel, Lire(p => { byte[] v; p.BootloaderLecture(adresse, destination, 0x1000, 300, out v); return v; }));
                }
                finally { File.Delete(fichier); }
            }
        }

        // A firmware larger than the flash fails at its last packet, and the update says so (not the restart sent after it).
        [Fact]
        public void UnMicrologicielTropGrandEstRefuse()
        {
            using (new BancStation())
            {
                string fichier = Path.GetTempFileName();
                File.WriteAllBytes(fichier, new byte[4097]);
                try { Assert.Equal(N.Module.ResultatsComm.Erreur_Mauvaise_Adresse_Bootloader, Lire(p => p.SimplifierMiseAJourAppareil(0, N.Module.Destinations.Appareil_classe_x, fichier, (v, max) => { }, 3, 1024, 0, 1000))); }
                finally { File.Delete(fichier); }
            }
        }

        [Fact]
        public void ChoisitLaBaseDeReference()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                banc.Dialogue = f => { Champ<TextBox>(f, "TXB_bdd").Text = "/tmp/autre.sdf"; Champ<Button>(f, "BTN_valider").PerformClick(); };
                Appeler(ecran, "optionToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Equal("/tmp/autre.sdf", Configuration.GetConfigSetting("BDD"));
                Assert.Equal("/tmp/autre.sdf", Champ<string>(ecran, "cheminBDD"));
            }
        }

        [Fact]
        public void ChangeLeCodeClavierALEcriture()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                // A digit typed in a box (Text, not Value) is taken by Valider
                banc.Dialogue = f => { Champ<NumericUpDown>(f, "NUD_nouveau4").Text = "8"; Champ<Button>(f, "BTN_valider").PerformClick(); };
                Champ<Button>(ecran, "BTN_mdp").PerformClick();
                Assert.Equal(1234, Station(ecran).LireCode());
                Champ<Button>(ecran, "BTN_ecrire").PerformClick();
                Assert.Equal(8, Station(ecran).LireCode());
            }
        }

        [Fact]
        public void ModifieLesConditionsDAlarme()
        {
            using (BancStation banc = new BancStation())
            {
                FRM_configuration_PF2013 ecran = banc.Demarrer();
                banc.Dialogue = f =>
                {
                    CheckedListBox conditions = Champ<CheckedListBox>(f, "CLB_conditions");
                    conditions.SetItemChecked(0, true);
                    conditions.SetItemChecked(2, true);
                    Champ<Button>(f, "BTN_valider").PerformClick();
                };
                Champ<Button>(ecran, "BTN_modifierConditions1").PerformClick();
                Assert.Equal(5, Champ<NumericUpDown>(ecran, "NUD_ConditionsAlarme1").Value);
            }
        }

        // C7: the gauges no screen hosts draw their level (battery 50 %: orange fill over half its body; signal 30 %: two
        // orange bars of five) on the Graphics the framework lends them, and leave it usable.
        [Theory]
        [InlineData("CTRL_Batterie", "NiveauPile", 10, 60)]
        [InlineData("CTRL_Signal", "ForceSignal", 25, 40)]
        public void LesJaugesDessinentLeurNiveau(string nom, string niveau, int xRempli, int xVide)
        {
            using (Control controle = (Control)Activator.CreateInstance(typeof(FRM_configuration_PF2013).Assembly.GetType("InterfaceConfigurateur." + nom), true))
            using (Bitmap image = new Bitmap(81, 60))
            using (Graphics g = Graphics.FromImage(image))
            {
                controle.Size = image.Size;
                controle.GetType().GetProperty(niveau).SetValue(controle, nom == "CTRL_Batterie" ? 50 : 30);
                Appeler(controle, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, image.Size)));
                g.FillRectangle(Brushes.Black, 0, 0, 1, 1);
                Color rempli = image.GetPixel(xRempli, 36), vide = image.GetPixel(xVide, 36);
                Assert.True(rempli.R > 150 && rempli.G < rempli.R && rempli.B < 50, rempli.ToString());
                Assert.False(vide.R > 150 && vide.G < vide.R && vide.B < 50, vide.ToString());
            }
        }
    }
}
