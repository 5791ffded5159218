/*
 * Reads and writes an ADAM module's channel settings for the supervision. The constructor keeps
 * the link settings, loads the resource file for the configured language, translates the form and
 * reads the module at once. DetecterAppareil identifies the module behind a progress window and
 * rebuilds one tab per channel, with an editor picked from the input codes the module accepts. It
 * then binds each read option to the control with the matching Tag and type. Ecrire writes those
 * bound options, logs a success and rereads; Lire only rereads.
 */
namespace InterfaceConfigurateur
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Appareils;
    using SOFT_BUSINESS;
    using SOFT_BUSINESS.Classes;
    using SOFT_BUSINESS.Classes.Devices;
    using SOFT_UTILS;
    using static Configurations.Global;

    /// <summary>
    /// Configuration d'un module ADAM ouverte par la supervision (FRM_etat_Appareil) : un onglet par voie, avec
    /// CTRL_CourantTension, CTRL_temperature ou CTRL_tor selon le type d'entrée du module. Les contrôles portent
    /// le nom de l'option du module qu'ils règlent (Tag) ; Ecrire envoie au module puis relit.
    /// </summary>
    public class FRM_configuration_Module_ADAM : Form
    {
        /// <summary>
        /// A new instance is made on every read. The editors receive it by ref and the options bind
        /// to the current controls, so a write uses the last read.
        /// </summary>
        private Module_ADAM apparConnecte;
        /// <summary>
        /// Progress window of the running read or write. Avancement forwards to it, so it is opened
        /// before Identifier or EnregistrerModifications is called.
        /// </summary>
        private FRM_chargementShadow chargement;
        private string cheminBDD = "";
        private int numEsclave;
        private int numPort;
        private int vitesse = 19200;
        private Slave appareil;
        private Business business;

        internal PictureBox PB_appareil;
        internal Label LBL_designation;
        internal TabControl TC_voies;
        internal Button BTN_lire;
        internal Button BTN_ecrire;
        internal Button BTN_annuler;

        public FRM_configuration_Module_ADAM(string cheminBDD, int numEsclave, int numPort, Slave appareil, List<Slave> appareils, List<ComputedFunction> voiesCalculer, Business business, int vitesse)
        {
            InitializeComponent();
            this.cheminBDD = cheminBDD;
            this.numEsclave = numEsclave;
            this.numPort = numPort;
            this.appareil = appareil;
            this.business = business;
            this.vitesse = vitesse;
            global::Configuration.PreLoadAppSettings();
            // The resources come from Langues\LCCS.<language> next to the executable. They are set
            // before Traduire translates the form.
            Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS." + global::Configuration.GetConfigSetting("Langue"), ".", null);
            Traduction.Traduire(this);
            DetecterAppareil();
        }

        /// <summary>
        /// Lit le module (un nouveau Module_ADAM : Identifier ajoute ses options à celles déjà lues), met un
        /// éditeur par voie sur la voie correspondante du Slave, puis lie chaque option du module au contrôle de
        /// même Tag et lui donne la valeur lue.
        /// </summary>
        private void DetecterAppareil()
        {
            // numPort 3 gives port COM3. A Slave that is not a DeviceAdamMBus is passed as null.
            apparConnecte = new Module_ADAM("COM" + numPort, vitesse, numEsclave, cheminBDD, appareil as DeviceAdamMBus);
            chargement = new FRM_chargementShadow(Traduction.GetTraduction("CHARGEMENT_Init"));
            chargement.Show();
            // Identification blocks the UI thread, so the progress window paints first.
            Application.DoEvents();
            bool lu = apparConnecte.Identifier(Avancement);
            chargement.Close();
            // Clear does not dispose the pages it removes, so the previous read's editors are
            // disposed first.
            foreach (TabPage page in TC_voies.TabPages) page.Dispose();
            TC_voies.TabPages.Clear();
            BTN_ecrire.Enabled = lu;
            if (!lu)
            {
                MessageBox.Show(Traduction.GetTraduction("ERREUR_Communication"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            LBL_designation.Text = apparConnecte.Type.ToString().Replace('_', ' ') + " (" + apparConnecte.Designation + ")";
            PB_appareil.Image = apparConnecte.ImageAppareil;

            // Le type d'entrée (courant/tension, température, tout ou rien) est celui des codes que le module accepte.
            List<Module_ADAM.Type_Code> codes = apparConnecte.RecupListeTypeCode();
            // Units are fetched only when the module takes codes; CTRL_tor gets none.
            List<Unite> unites = codes.Count > 0 ? business.GetUnites(appareil.Code, "OBLEVO") : null;
            for (int i = 0; i < apparConnecte.NbVoies; i++)
            {
                Control editeur;
                // The first code decides the editor of every channel. No code gives CTRL_tor, a
                // first code whose range unit is C gives CTRL_temperature, and any other gives
                // CTRL_CourantTension. appareil.Channels needs at least NbVoies entries.
                if (codes.Count == 0) editeur = new CTRL_tor(ref apparConnecte, appareil.Channels[i], i);
                else if (apparConnecte.RecupPlage(codes[0]).unite == Module_ADAM.Unites.C) editeur = new CTRL_temperature(ref apparConnecte, appareil.Channels[i], i);
                else editeur = new CTRL_CourantTension(ref apparConnecte, appareil.Channels[i], i, unites);
                TabPage page = new TabPage("Voie " + (i + 1).ToString());
                page.AutoScroll = true;
                page.Controls.Add(editeur);
                TC_voies.TabPages.Add(page);
            }

            for (int cpt = 0; cpt < apparConnecte.Configurations.Count; cpt++)
            {
                Appareil.Option val = apparConnecte.Configurations[cpt];
                foreach (Control item in FormUtils.FindControlByTag(TC_voies, val.nom))
                {
                    // Several controls can share an option's Tag. Only those whose full type name
                    // equals typeDotNet are bound, the last one winning, and val is stored back at
                    // its index.
                    if (item.GetType().ToString() != val.typeDotNet) continue;
                    val.control = item;
                    apparConnecte.Configurations[cpt] = val;
                    // Les options du module sont les voies actives (Channel_EnableVN : un bit par voie) et les types d'entrée
                    // (Type_Code_ChannelN) : des ListItem dont Constant est le code
                    if (item is CheckBox) { ((CheckBox)item).Checked = (bool)val.valeur; continue; }
                    // Any other match is taken as a ComboBox of ListItem, and the item whose
                    // Constant equals the read value is selected. If no item matches, the
                    // selection is left unchanged.
                    ComboBox liste = (ComboBox)item;
                    for (int k = 0; k < liste.Items.Count; k++)
                        if (((ListItem)liste.Items[k]).Constant == Convert.ToInt32(val.valeur)) liste.SelectedIndex = k;
                }
            }
        }

        private void Avancement(int progression, Appareil.progressState etat)
        {
            chargement.Avancer(progression, etat);
        }

        private void BTN_lire_Click(object sender, EventArgs e)
        {
            DetecterAppareil();
        }

        private void BTN_ecrire_Click(object sender, EventArgs e)
        {
            chargement = new FRM_chargementShadow(Traduction.GetTraduction("CHARGEMENT_Chargement"));
            chargement.Show();
            Application.DoEvents();
            bool ecrit = apparConnecte.EnregistrerModifications(Avancement);
            chargement.Close();
            if (!ecrit) MessageBox.Show(Traduction.GetTraduction("ERREUR_Ecriture"), Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            // le changement va au journal de la supervision (ses réglages OBLEVO3)
            else using (LogOblevo journal = new LogOblevo(apparConnecte))
                if (journal.Init()) journal.EcrireLog(EventsSoft.cstDeviceConfig, -1, Environment.UserName);
            // Rereads after any write attempt, so the screen shows what the module now holds.
            DetecterAppareil();
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fixed layout: the image and designation header, the channel tabs that DetecterAppareil
        /// fills, and the Lire, Ecrire and Fermer buttons wired to their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            PB_appareil = new PictureBox();
            LBL_designation = new Label();
            TC_voies = new TabControl();
            BTN_lire = new Button();
            BTN_ecrire = new Button();
            BTN_annuler = new Button();
            SuspendLayout();
            PB_appareil.Location = new Point(12, 12);
            PB_appareil.Name = "PB_appareil";
            PB_appareil.Size = new Size(64, 64);
            PB_appareil.SizeMode = PictureBoxSizeMode.Zoom;
            LBL_designation.Font = new Font("Arial", 12F, FontStyle.Bold);
            LBL_designation.Location = new Point(88, 12);
            LBL_designation.Name = "LBL_designation";
            LBL_designation.Size = new Size(470, 64);
            LBL_designation.TextAlign = ContentAlignment.MiddleLeft;
            TC_voies.Location = new Point(12, 84);
            TC_voies.Name = "TC_voies";
            TC_voies.Size = new Size(640, 380);
            BTN_lire.Location = new Point(334, 474);
            BTN_lire.Name = "BTN_lire";
            BTN_lire.Size = new Size(100, 28);
            BTN_lire.Text = "Lire";
            BTN_lire.Click += BTN_lire_Click;
            BTN_ecrire.Location = new Point(442, 474);
            BTN_ecrire.Name = "BTN_ecrire";
            BTN_ecrire.Size = new Size(100, 28);
            BTN_ecrire.Text = "Ecrire";
            BTN_ecrire.Click += BTN_ecrire_Click;
            BTN_annuler.Location = new Point(550, 474);
            BTN_annuler.Name = "BTN_annuler";
            BTN_annuler.Size = new Size(100, 28);
            BTN_annuler.Text = "Fermer";
            BTN_annuler.Click += BTN_annuler_Click;
            ClientSize = new Size(664, 514);
            Controls.Add(PB_appareil);
            Controls.Add(LBL_designation);
            Controls.Add(TC_voies);
            Controls.Add(BTN_lire);
            Controls.Add(BTN_ecrire);
            Controls.Add(BTN_annuler);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "FRM_configuration_Module_ADAM";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Module ADAM";
            ResumeLayout(false);
        }
    }
}
