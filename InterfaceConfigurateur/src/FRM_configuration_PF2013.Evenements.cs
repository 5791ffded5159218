using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using Appareils;
using Configurations;
using ElvaLia;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_UTILS;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        // Etat des relais mis en test (BTN_testRelais1..4)
        bool[] relaisEnTest = new bool[4];

        #region Lecture / écriture
        //Lecture de la station branchée : même chargement que depuis un fichier, les valeurs venant de l'appareil
        private void DetecterAppareil()
        {
            ChargerAppareil(null);
        }

        // Station de la liaison : Ethernet (port 65432) quand la supervision le demande ou quand le réglage Port
        // est une adresse IP, sinon le port série du réglage
        private Poste_fixe_2013 NouvelAppareil()
        {
            IPAddress adresse;
            bool tcp = TCP || IPAddress.TryParse(Global.portName, out adresse);
            return new Poste_fixe_2013(Global.portName, cheminBDD, false, 0, tcp, appareil != null ? appareil.IpAdress : Global.portName, vitesse);
        }

        // Contrôle de l'écran par son nom de champ : les onglets d'alarme que Finalisation retire de TC_alarmes
        // sortent leurs contrôles de l'arbre que parcourt FormUtils.FindControlByName
        private Control Controle(string nom)
        {
            FieldInfo champ = GetType().GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return champ == null ? null : (Control)champ.GetValue(this);
        }

        //Remise à zéro des listes et des décimales avant de recevoir les options d'un appareil
        private void Initialisation()
        {
            // Tous les onglets de l'appareil ; Finalisation cache ceux que le modèle n'a pas
            foreach (Control bouton in PNL_onglet.Controls) bouton.Visible = true;
            LB_options.Items.Clear();
            for (int i = 1; i <= 4; i++)
            {
                ComboBox unite = (ComboBox)Controle("CMB_unitV" + i);
                unite.Items.Clear();
                // Une unité sert à sa voie (1 à 4), ou à toutes quand elle ne nomme pas de voie
                foreach (SOFT_BUSINESS.Classes.Unite u in apparConnecte.Unites)
                    if (u.Info_NumChannel == i || u.Info_NumChannel < 1 || u.Info_NumChannel > 4) unite.Items.Add(new Global.ListItem(u.UniteLabel, u.Indice));
                // Sans sonde choisie : l'option capteurVi choisit la sonde et remplit les unités (UnitesSonde)
                ((ComboBox)Controle("CMB_sondeV" + i)).SelectedIndex = -1;
                (Controle("NUD_minV" + i) as NumericUpDown).DecimalPlaces = 0;
                (Controle("NUD_maxV" + i) as NumericUpDown).DecimalPlaces = 0;
                (Controle("NUD_seuil1Alarme" + i) as NumericUpDown).DecimalPlaces = 0;
                (Controle("NUD_seuil2Alarme" + i) as NumericUpDown).DecimalPlaces = 0;
            }
        }

        private void ecrireConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ecrire();
        }

        private void BTN_ecrire_Click(object sender, EventArgs e)
        {
            ecrire();
        }

        //Ecriture de la configuration à l'écran dans la station, et du code clavier s'il a été changé
        private void ecrire()
        {
            chargement = new FRM_chargementShadow(Traduction.GetTraduction("MENU_EcrireConfiguration"));
            chargement.Boucle = false;
            chargement.Owner = oblevo;
            chargement.Show();
            Application.DoEvents();

            if (apparConnecte.EnregistrerModifications(Avancement))
            {
                if (codeModifier && apparConnecte.EcrireCode((UInt16)codeSecurite)) codeModifier = false;
                // Depuis la supervision, les noms de voies reviennent à l'appareil de la supervision
                if (Global.Oblevo)
                {
                    TextBox[] noms = { TXB_nomAkiV1, TXB_nomAkiV2, TXB_nomAkiV3, TXB_nomAkiV4 };
                    for (int i = 0; i < Math.Min(4, appareil.Channels.Count); i++) appareil.Channels[i].Label = noms[i].Text;
                    majVoiesDeportees();
                    // le changement va au journal de la supervision (ses réglages OBLEVO3)
                    using (LogOblevo journal = new LogOblevo(apparConnecte))
                        if (journal.Init()) journal.EcrireLog(EventsSoft.cstDeviceConfig, -1, Environment.UserName);
                }
            }
            if (chargement != null) chargement.Close();
            if (Global.Oblevo) Close();
        }

        private void chargerConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog fichier = new OpenFileDialog();
            fichier.Filter = "Configuration|*.xml";
            if (fichier.ShowDialog() == DialogResult.OK) ChargerAppareil(fichier.FileName);
        }

        private void enregistrerConfigurationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveFileDialog fichier = new SaveFileDialog();
            fichier.Filter = "Configuration|*.xml";
            if (fichier.ShowDialog() == DialogResult.OK && !apparConnecte.EnregistrerConfiguration(fichier.FileName))
                MessageBox.Show(Traduction.GetTraduction("ERREUR_Ecriture"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Menus et fenêtres annexes
        private void ajustageSortiesAnalogiquesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FRM_ajustageSorties(apparConnecte).ShowDialog();
        }

        private void correctionsCmeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new FRM_correctionClient(apparConnecte).ShowDialog();
        }

        private void bootloaderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sans appareil lu sur un port COM (Ethernet), la fenêtre de mise à jour choisit elle-même son port
            FRM_bootloader fBoot = apparConnecte != null && Global.portName.StartsWith("COM") ? new FRM_bootloader(apparConnecte) : new FRM_bootloader();
            fBoot.ShowDialog();
        }

        private void optionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FRM_options fOptions = new FRM_options();
            if (fOptions.ShowDialog() == DialogResult.OK)
            {
                cheminBDD = fOptions.TXB_bdd.Text;
                Configuration.SetConfigSetting("BDD", cheminBDD);
            }
        }

        //Code clavier : lu dans l'appareil, écrit avec la configuration s'il change
        private void BTN_mdp_Click(object sender, EventArgs e)
        {
            if (!codeModifier) codeSecurite = apparConnecte.LireCode();
            FRM_mdp fMdp = new FRM_mdp();
            if (fMdp.ShowDialog() == DialogResult.OK && fMdp.nouveauMDP != codeSecurite)
            {
                codeSecurite = fMdp.nouveauMDP;
                codeModifier = true;
            }
        }

        //Conditions d'alarme : bits du registre ConditionsAlarmeN
        private void ModifierConditions(NumericUpDown conditions)
        {
            FRM_conditionsAlarme fConditions = new FRM_conditionsAlarme((int)conditions.Value);
            if (fConditions.ShowDialog() == DialogResult.OK) conditions.Value = fConditions.valeurRegistre;
        }

        private void BTN_modifierConditions1_Click(object sender, EventArgs e) { ModifierConditions(NUD_ConditionsAlarme1); }
        private void BTN_modifierConditions2_Click(object sender, EventArgs e) { ModifierConditions(NUD_ConditionsAlarme2); }
        private void BTN_modifierConditions3_Click(object sender, EventArgs e) { ModifierConditions(NUD_ConditionsAlarme3); }
        private void BTN_modifierConditions4_Click(object sender, EventArgs e) { ModifierConditions(NUD_ConditionsAlarme4); }

        //Test d'un relais : un clic l'active, le suivant le relâche
        private void TesterRelais(byte relais)
        {
            if (apparConnecte.activerDesactiverRelais(relais, relaisEnTest[relais - 1] ? -1 : 1))
                relaisEnTest[relais - 1] = !relaisEnTest[relais - 1];
            else
                Avancement(-1, Appareil.progressState.erreur_communication);
        }

        private void BTN_testRelais1_Click(object sender, EventArgs e) { TesterRelais(1); }
        private void BTN_testRelais2_Click(object sender, EventArgs e) { TesterRelais(2); }
        private void BTN_testRelais3_Click(object sender, EventArgs e) { TesterRelais(3); }
        private void BTN_testRelais4_Click(object sender, EventArgs e) { TesterRelais(4); }

        //Diagnostic de la sortie de la voie du bouton (BTN_testV1..4)
        private void BTN_test_Click(object sender, EventArgs e)
        {
            string nom = ((Control)sender).Name;
            new FRM_diagnosticES(apparConnecte, Convert.ToInt32(nom.Substring(nom.Length - 1))).ShowDialog();
        }
        #endregion

        #region Onglets
        private void BTN_onglet_Click(object sender, EventArgs e)
        {
            EVBEBEX.MenuToolbar.HoverGradientButton bouton = (EVBEBEX.MenuToolbar.HoverGradientButton)sender;
            Controle(bouton.Tag.ToString()).BringToFront();
            SelectionnerBouton(ref bouton);
        }

        private void SelectionnerBouton(ref EVBEBEX.MenuToolbar.HoverGradientButton bouton)
        {
            if (btnSelectionner != null) btnSelectionner.Selected = false;
            bouton.Selected = true;
            btnSelectionner = bouton;
        }
        #endregion

        #region Mesures
        private void BTN_start_Click(object sender, EventArgs e)
        {
            BTN_start.Enabled = false;
            BTN_stop.Enabled = true;
            apparConnecte.DemmarerRecuperationValeurs(ReceptionValeurs);
        }

        private void BTN_stop_Click(object sender, EventArgs e)
        {
            apparConnecte.ArreterRecuperationValeurs();
            BTN_start.Enabled = true;
            BTN_stop.Enabled = false;
        }

        //Une lecture par voie, dans l'ordre des voies : grille, historique et courbes
        private void ReceptionValeurs(List<Poste_fixe_2013.Valeur> valeurs)
        {
            ListViewItem ligne = new ListViewItem(DateTime.Now.ToString());
            for (int i = 0; i < valeurs.Count && i < DGV_mesure.Rows.Count; i++)
            {
                string texte = valeurs[i].valeur.ToString("F" + precision[i]) + " " + valeurs[i].unite;
                DGV_mesure.Rows[i].Cells[1].Value = texte;
                ligne.SubItems.Add(texte);
                if (i < UCC_mesure.Graphique.ChartSeries.Count)
                    UCC_mesure.Graphique.ChartSeries[i].pointsEnregistres.Add(new GraphicModule.PointMesure { d = valeurs[i].dateHeure, p = valeurs[i].valeur, valeurReelle = true });
            }
            LV_hist.Items.Add(ligne);
            UCC_mesure.InitialisationGraphique();
        }

        private void RB_graph_CheckedChanged(object sender, EventArgs e)
        {
            UCC_mesure.Visible = RB_graphique.Checked;
            LV_hist.Visible = !RB_graphique.Checked;
        }
        #endregion

        #region Voies
        private void CMB_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            string nom = ((ComboBox)sender).Name;
            MajUnite(Convert.ToInt32(nom.Substring(nom.Length - 1)));
        }

        //Décimales et libellés de l'unité choisie pour la voie, et des alarmes qui suivent cette voie
        private void MajUnite(int voie)
        {
            ComboBox CMBunite = (ComboBox)Controle("CMB_unitV" + voie);
            if (!(CMBunite.SelectedItem is Global.ListItem)) return;
            int decimales = Decimales(CMBunite);
            (Controle("NUD_minV" + voie) as NumericUpDown).DecimalPlaces = decimales;
            (Controle("NUD_maxV" + voie) as NumericUpDown).DecimalPlaces = decimales;
            Controle("LBL_UminV" + voie).Text = CMBunite.Text;
            Controle("LBL_UmaxV" + voie).Text = CMBunite.Text;
            foreach (NumericUpDown relais in new[] { NUD_voieRelais1, NUD_voieRelais2, NUD_voieRelais3, NUD_voieRelais4 })
                if (relais.Value == voie) changementVoie(relais, EventArgs.Empty);
        }

        //Nombre de décimales du format de l'unité choisie pour la voie ("0,00" : 2) ; sf001 : parmi les unités de sa sonde (UnitesSonde)
        private int Decimales(ComboBox unite)
        {
            bool sondes = apparConnecte.Type == Poste_fixe_2013.Classe.sf001;
            IEnumerable<SOFT_BUSINESS.Classes.Unite> unites = sondes ? apparConnecte.RecupUnites(0, CodeSonde((ComboBox)Controle("CMB_sondeV" + unite.Name.Substring(unite.Name.Length - 1)))) : apparConnecte.Unites;
            foreach (SOFT_BUSINESS.Classes.Unite u in unites)
                if ((sondes ? (int)u.Id : u.Indice) == ((Global.ListItem)unite.SelectedItem).Constant) return u.Format.Replace("0,", "").Length;
            return 0;
        }

        //Voie suivie par un relais (NUD_voieRelaisN) : unité et décimales des seuils de l'alarme N
        private void changementVoie(object sender, EventArgs e)
        {
            string numero = (sender as NumericUpDown).Name.Substring(14, 1);
            ComboBox voie = Controle("CMB_unitV" + (sender as NumericUpDown).Value) as ComboBox;
            string uniteString = voie != null ? voie.Text : "";
            int nbDecimale = voie != null && voie.SelectedItem is Global.ListItem && apparConnecte != null ? Decimales(voie) : 0;

            Controle("LBL_unitAlarme" + numero).Text = uniteString;
            Controle("LBL_unitSeuil1Alarme" + numero).Text = uniteString;
            Controle("LBL_unitSeuil2Alarme" + numero).Text = uniteString;
            (Controle("NUD_seuil1Alarme" + numero) as NumericUpDown).DecimalPlaces = nbDecimale;
            (Controle("NUD_seuil2Alarme" + numero) as NumericUpDown).DecimalPlaces = nbDecimale;
        }

        //Position de la virgule des bornes d'entrée de la voie
        private void PositionVirgule(ComboBox posVirgule, NumericUpDown min, NumericUpDown max)
        {
            if (posVirgule.SelectedIndex < 0) return;
            min.DecimalPlaces = posVirgule.SelectedIndex;
            max.DecimalPlaces = posVirgule.SelectedIndex;
        }

        private void CMB_posVirV1_SelectedIndexChanged(object sender, EventArgs e) { PositionVirgule(CMB_posVirV1, NUD_minEntreV1, NUD_maxEntreV1); }
        private void CMB_posVirV2_SelectedIndexChanged(object sender, EventArgs e) { PositionVirgule(CMB_posVirV2, NUD_minEntreV2, NUD_maxEntreV2); }
        private void CMB_posVirV3_SelectedIndexChanged(object sender, EventArgs e) { PositionVirgule(CMB_posVirV3, NUD_minEntreV3, NUD_maxEntreV3); }

        //L'unité des bornes de sortie vaut aussi pour les bornes d'entrée de la voie
        private void LBL_UminV1_TextChanged(object sender, EventArgs e) { LBL_UminEntreV1.Text = LBL_UminV1.Text; }
        private void LBL_UminV2_TextChanged(object sender, EventArgs e) { LBL_UminEntreV2.Text = LBL_UminV2.Text; }
        private void LBL_UminV3_TextChanged(object sender, EventArgs e) { LBL_UminEntreV3.Text = LBL_UminV3.Text; }
        private void LBL_UmaxV1_TextChanged(object sender, EventArgs e) { LBL_UmaxEntreV1.Text = LBL_UmaxV1.Text; }
        private void LBL_UmaxV2_TextChanged(object sender, EventArgs e) { LBL_UmaxEntreV2.Text = LBL_UmaxV2.Text; }
        private void LBL_UmaxV3_TextChanged(object sender, EventArgs e) { LBL_UmaxEntreV3.Text = LBL_UmaxV3.Text; }

        //Les réglages d'une sortie (ou de la purge) ne servent que lorsqu'elle est en marche
        private void RB_onES_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Control c in (sender as RadioButton).Parent.Controls)
                if (c.GetType() != typeof(RadioButton)) c.Enabled = (sender as RadioButton).Checked;
        }

        private void RB_onPurge_CheckedChanged(object sender, EventArgs e)
        {
            RB_onES_CheckedChanged(sender, e);
        }

        //Code de la sonde choisie pour la voie : 1 sonde 1, 2 sonde 2, 3 module (options Code_S1, Code_S2, Code_M)
        private int CodeSonde(ComboBox sonde)
        {
            string[] options = { "", "Code_S1", "Code_S2", "Code_M" };
            if (apparConnecte == null || sonde.SelectedIndex < 1 || sonde.SelectedIndex > 3) return 0;
            Appareil.Option code = apparConnecte.Configurations.Find(o => o.nom == options[sonde.SelectedIndex]);
            int valeur;
            return code.valeur != null && int.TryParse(code.valeur.ToString(), out valeur) ? valeur : 0;
        }

        private void CMB_sondeV1_SelectedIndexChanged(object sender, EventArgs e) { codeSonde1 = CodeSonde(CMB_sondeV1); UnitesSonde(CMB_unitV1, codeSonde1); }
        private void CMB_sondeV2_SelectedIndexChanged(object sender, EventArgs e) { codeSonde2 = CodeSonde(CMB_sondeV2); UnitesSonde(CMB_unitV2, codeSonde2); }
        private void CMB_sondeV3_SelectedIndexChanged(object sender, EventArgs e) { codeSonde3 = CodeSonde(CMB_sondeV3); UnitesSonde(CMB_unitV3, codeSonde3); }
        private void CMB_sondeV4_SelectedIndexChanged(object sender, EventArgs e) { codeSonde4 = CodeSonde(CMB_sondeV4); UnitesSonde(CMB_unitV4, codeSonde4); }

        //Stations à sondes (sf001) : les unités d'une voie sont celles de la sonde choisie (Id : octet d'unité de l'appareil)
        private void UnitesSonde(ComboBox unite, int code)
        {
            if (apparConnecte == null || apparConnecte.Type != Poste_fixe_2013.Classe.sf001) return;
            unite.Items.Clear();
            foreach (SOFT_BUSINESS.Classes.Unite u in apparConnecte.RecupUnites(0, code)) unite.Items.Add(new Global.ListItem(u.UniteLabel, (int)u.Id));
        }

        //Nom des sondes et du module dans les listes de sondes des voies
        private void TXB_nomSondeModule_TextChanged(object sender, EventArgs e)
        {
            TextBox nom = (TextBox)sender;
            int indice = nom == TXB_nomSonde1 ? 1 : nom == TXB_nomSonde2 ? 2 : 3;
            string[] defaut = { "", "Sonde 1", "Sonde 2", "Module" };
            foreach (ComboBox sonde in new[] { CMB_sondeV1, CMB_sondeV2, CMB_sondeV3, CMB_sondeV4 })
                if (sonde.Items.Count > indice) sonde.Items[indice] = nom.Text != "" ? nom.Text : defaut[indice];
        }

        //Afficheurs numériques ou voies déportées (supervision)
        private void RDB_numeriqueON_CheckedChanged(object sender, EventArgs e)
        {
            bool numerique = RDB_numeriqueON.Checked;
            PNL_es.Enabled = !numerique;
            BTN_es.Enabled = !numerique;
            // comme au chargement : hors supervision, les voies ne se règlent qu'en analogique
            if (!Global.Oblevo)
            {
                PNL_voiePF.Enabled = !numerique;
                BTN_voies.Enabled = !numerique;
            }
            foreach (Control c in new Control[] { CMB_appareilsV1, CMB_appareilsV2, CMB_appareilsV3, CMB_voieV1, CMB_voieV2, CMB_voieV3 })
            {
                c.Visible = numerique;
                if (numerique) c.BringToFront();
            }
            if (numerique) foreach (Control c in new Control[] { AD_1, AD_2, AD_3, AD_4 }) c.Visible = false;
        }

        //Voies proposées pour l'appareil déporté choisi : ses voies, les fonctions calculées, ou aucune
        private void ChoixAppareil(ComboBox appareils, ComboBox voies)
        {
            AppareilComboBox choix = appareils.SelectedItem as AppareilComboBox;
            voies.Items.Clear();
            voies.Enabled = choix != null && !choix.aucun;
            if (!voies.Enabled) return;
            if (choix.appareil == null)
            {
                // L'indice d'une fonction calculée est son numéro de liaison : toutes sont listées
                voies.DisplayMember = "FullNameWithUnit";
                foreach (object fonction in fonctionsCalculer) voies.Items.Add(fonction);
            }
            else
            {
                voies.DisplayMember = "FullNameWithConvUnit";
                foreach (Channel canal in choix.appareil.Channels)
                    if (canal.Enabled && canal.UniteCodeGlobal != "AUCUNE") voies.Items.Add(canal);
            }
            if (voies.Items.Count > 0) voies.SelectedIndex = 0;
        }

        private void CMB_appareilsV1_SelectedIndexChanged(object sender, EventArgs e) { ChoixAppareil(CMB_appareilsV1, CMB_voieV1); }
        private void CMB_appareilsV2_SelectedIndexChanged(object sender, EventArgs e) { ChoixAppareil(CMB_appareilsV2, CMB_voieV2); }
        private void CMB_appareilsV3_SelectedIndexChanged(object sender, EventArgs e) { ChoixAppareil(CMB_appareilsV3, CMB_voieV3); }
        private void CMB_appareilsV4_SelectedIndexChanged(object sender, EventArgs e) { ChoixAppareil(CMB_appareilsV4, CMB_voieV4); }
        #endregion

        #region Alarmes
        //Mode d'alarme N : 0 aucune, 1 régulation (deux seuils), 2 front montant, 3 front descendant
        private void modeAlarme(object sender, EventArgs e)
        {
            ComboBox mode = (ComboBox)sender;
            string numero = mode.Name.Substring(mode.Name.Length - 1, 1);
            bool enabled = mode.SelectedIndex != 0;
            NumericUpDown seuil1 = Controle("NUD_seuil1Alarme" + numero) as NumericUpDown;
            NumericUpDown seuil2 = Controle("NUD_seuil2Alarme" + numero) as NumericUpDown;
            PictureBox schema = Controle("PB_schematisation" + numero) as PictureBox;

            schema.Visible = enabled;
            Controle("PNL_legendeR" + numero).Visible = enabled;
            Controle("GB_seuilRelais" + numero).Enabled = enabled;
            Controle("GB_tempoRelais" + numero).Enabled = enabled;
            seuil2.Enabled = mode.SelectedIndex == 1;

            if (mode.SelectedIndex == 1)
                schema.Image = seuil1.Value > seuil2.Value ? Ressources.Images.Alarme6 : Ressources.Images.Alarme7;
            else if (mode.SelectedIndex == 2)
                schema.Image = Ressources.Images.Alarme4;
            else if (mode.SelectedIndex == 3)
                schema.Image = Ressources.Images.Alarme5;
        }
        #endregion

        #region Vitesse / débit
        //Type de section : 0 rectangulaire (largeur, longueur), 1 circulaire (diamètre), 2 coefficient de débit
        private void TypeSection(ComboBox type, Control largeur, Control longueur, Control diametre, Control coeff)
        {
            largeur.Enabled = type.SelectedIndex == 0;
            longueur.Enabled = type.SelectedIndex == 0;
            diametre.Enabled = type.SelectedIndex == 1;
            if (coeff != null) coeff.Enabled = type.SelectedIndex == 2;
        }

        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            TypeSection(CMB_typeSection, NUD_LargeurMM, NUD_longueurMM, NUD_diametreMM, NUD_coeffDeb);
            CMB_unitePression.Enabled = CMB_typeSection.SelectedIndex == 2;
        }

        private void CMB_typeSection_S1_SelectedIndexChanged(object sender, EventArgs e) { TypeSection(CMB_typeSection_S1, NUD_LargeurMM_S1, NUD_longueurMM_S1, NUD_diametreMM_S1, null); }
        private void CMB_typeSection_S2_SelectedIndexChanged(object sender, EventArgs e) { TypeSection(CMB_typeSection_S2, NUD_LargeurMM_S2, NUD_longueurMM_S2, NUD_diametreMM_S2, null); }

        //Unité des dimensions (mm / inch) affichée après chaque dimension
        private void UniteDimension(ComboBox unite, params Label[] libelles)
        {
            foreach (Label l in libelles) l.Text = unite.Text;
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e) { UniteDimension(CMB_uniteDimension, label12, label13, label14); }
        private void CMB_uniteDimension_S1_SelectedIndexChanged(object sender, EventArgs e) { UniteDimension(CMB_uniteDimension_S1, label39, label40, label41); }
        private void CMB_uniteDimension_S2_SelectedIndexChanged(object sender, EventArgs e) { UniteDimension(CMB_uniteDimension_S2, label130, label131, label134); }

        //Compensation atmosphérique : une pression dans l'unité choisie, ou l'altitude (dernier choix)
        private void UnitePAtmo(ComboBox unite, NumericUpDown pression, Label unitePression, NumericUpDown altitude)
        {
            bool parAltitude = unite.SelectedIndex == unite.Items.Count - 1;
            pression.Enabled = !parAltitude;
            altitude.Enabled = parAltitude;
            if (!parAltitude) unitePression.Text = unite.Text;
        }

        private void CMB_unitPAtmo_SelectedIndexChanged(object sender, EventArgs e) { UnitePAtmo(CMB_unitPAtmo, NUD_pAtmo, LBL_unitepAtmo, NUD_Altitude); }
        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e) { UnitePAtmo(CMB_unitPAtmo_S1, NUD_pAtmo_S1, LBL_unitepAtmo_S1, NUD_Altitude_S1); }
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e) { UnitePAtmo(CMB_unitPAtmo_S2, NUD_pAtmo_S2, LBL_unitepAtmo_S2, NUD_Altitude_S2); }
        #endregion
    }
}
