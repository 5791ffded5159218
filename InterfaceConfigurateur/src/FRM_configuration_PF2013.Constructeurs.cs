/*
 * Sets up the configuration form for one fixed station in one of two modes. The parameterless
 * constructor always runs first. It prepares controls and menus, copies the GLOBAL.sdf base into
 * the shared folder, loads language and port settings into Global, wires shared handlers, themes
 * buttons and panels, and fills the switch table. The parameterised constructor chains to it, then
 * switches to embedded mode: it hides the menu, applies the grey theme, stores the supplied
 * device, device list and computed functions, sets Global.Oblevo, and reads the device's remote
 * links back into the source combos before reading the station. majVoiesDeportees writes those
 * combo choices back into the device, and the Load handler does its connection and chart setup
 * only when Global.Oblevo is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Configurations;
using ElvaLia;
using Devices = SOFT_BUSINESS.Classes.Devices;
using Appareils;
using SOFT_BUSINESS.Classes.Devices;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        #region Variables
        //#############################
        // Variables
        //#############################
        private System.ComponentModel.IContainer components = null;
        FRM_chargementShadow chargement = null;
        /// <summary>
        /// Created by NouvelAppareil() in the Load handler, and only when Global.Oblevo is false;
        /// this code never sets it in embedded mode.
        /// </summary>
        Poste_fixe_2013 apparConnecte = null;
        /// <summary>
        /// Form resolved from the window handle given to the embedded constructor; stays null when
        /// the parameterless constructor is used alone.
        /// </summary>
        Form oblevo = null;
        /// <summary>
        /// Read from the "BDD" setting in the parameterless constructor, then overwritten by the
        /// argument of the embedded constructor.
        /// </summary>
        string cheminBDD = "";
        /// <summary>
        /// Device under configuration in embedded mode. It is cast to DeviceNornerenMBus in the
        /// constructor and tested with `as` in majVoiesDeportees.
        /// </summary>
        Slave appareil = null;
        List<ComboBox.ObjectCollection> unites = null;

        /// <summary>
        /// Filled with every page of TC_alarmes at construction, so the pages stay referenced here
        /// even if they are later removed from the control.
        /// </summary>
        List<TabPage> tabpages = new List<TabPage>();

        int codeSecurite = 0;

        int[] precision = new int[4];
        /// <summary>
        /// Replaced by the caller's list in embedded mode. The Number of each entry is matched
        /// against SlaveLink.Number when links are read back.
        /// </summary>
        List<Slave> appareils = new List<Slave>();
        List<ComputedFunction> fonctionsCalculer = new List<ComputedFunction>();
        /// <summary>
        /// Keyed by four-character strings of 0s and 1s, with several keys sharing one value.
        /// Dictionary.Add throws on a duplicate key, so each key can be added only once.
        /// </summary>
        Dictionary<string, string> configSwitchClasse200 = new Dictionary<string, string>();
        bool codeModifier = false;
        int codeSonde1 = 0;
        int codeSonde2 = 0;
        int codeSonde3 = 0;
        int codeSonde4 = 0;
        #endregion

        #region Evenements
        //#############################
        // Evenements
        //#############################

        [Category("TEST")]
        [Description("test description")]
        public string test
        {
            get { return "valTest"; }
        }

        /// <summary>
        /// Steps run in a fixed order. Settings are preloaded before any GetConfigSetting call, and
        /// the resource manager is assigned before Traduire and the translated menu labels, so the
        /// text comes from the chosen language file.
        /// </summary>
        public FRM_configuration_PF2013()
        {
            InitializeComponent();
            // Setting SelectedIndex to 0 needs at least one item already in each combo; an empty
            // combo throws ArgumentOutOfRangeException.
            CMB_formatDate.SelectedIndex = 0;
            CMB_formatHeure.SelectedIndex = 0;
            CMB_typeThermocouple.SelectedIndex = 0;
            // The shared folder is created first so the copy below has a target directory.
            if (!System.IO.Directory.Exists(Configuration.GetSharedFilePath()))
                System.IO.Directory.CreateDirectory(Configuration.GetSharedFilePath());
            // The database copy is attempted only when Base\GLOBAL.sdf exists under the startup
            // folder; otherwise the shared copy is left as it is.
            if (System.IO.File.Exists(Application.StartupPath + "\\Base\\GLOBAL.sdf"))
            {
                try
                {
                    // An existing shared copy is deleted so that the plain Copy, which does not
                    // overwrite, can succeed.
                    if (System.IO.File.Exists(Configuration.GetSharedFilePath() + "\\GLOBAL.sdf"))
                        System.IO.File.Delete(Configuration.GetSharedFilePath() + "\\GLOBAL.sdf");
                    System.IO.File.Copy(Application.StartupPath + "\\Base\\GLOBAL.sdf", Configuration.GetSharedFilePath() + "\\GLOBAL.sdf");
                }
                catch (System.Exception ex) {
                    // If the delete or the first copy fails, the copy is retried with overwrite
                    // enabled. A failure here is not caught and leaves the constructor with an
                    // exception.
                    System.IO.File.Copy(Application.StartupPath + "\\Base\\GLOBAL.sdf", Configuration.GetSharedFilePath() + "\\GLOBAL.sdf",true);
                }
            }
            ajustageSortiesAnalogiquesToolStripMenuItem.Visible = false;
            ToolStripMenuItem aide = new ToolStripMenuItem();
            ToolStripMenuItem options = new ToolStripMenuItem();

            aide.Click += new EventHandler(aide_Click);
            options.Click += new EventHandler(options_Click);

            toolStripMenuItem1.DropDownItems.Add(aide);
            // Insert at index 9 needs commandesToolStripMenuItem to hold at least nine items
            // already; fewer would throw ArgumentOutOfRangeException.
            commandesToolStripMenuItem.DropDownItems.Insert(9, options);
            // The order of these Add calls sets the left-to-right order of the top menu.
            MS_menu.Items.Add(commandesToolStripMenuItem);
            MS_menu.Items.Add(paramètresToolStripMenuItem);
            MS_menu.Items.Add(toolStripMenuItem1);
            MS_menu.Items.Add(retourAccueilToolStripMenuItem);

            bootloaderToolStripMenuItem.Enabled = true;
            options.Enabled = false;

            // One handler serves all four alarm-mode combos, so modeAlarme has to tell them apart
            // through its sender.
            CMB_modeAlarme1.SelectedIndexChanged += new EventHandler(modeAlarme);
            CMB_modeAlarme2.SelectedIndexChanged += new EventHandler(modeAlarme);
            CMB_modeAlarme3.SelectedIndexChanged += new EventHandler(modeAlarme);
            CMB_modeAlarme4.SelectedIndexChanged += new EventHandler(modeAlarme);

            // As with the alarm modes, changementVoie is shared by the four relay channel
            // selectors.
            NUD_voieRelais1.ValueChanged += new EventHandler(changementVoie);
            NUD_voieRelais2.ValueChanged += new EventHandler(changementVoie);
            NUD_voieRelais3.ValueChanged += new EventHandler(changementVoie);
            NUD_voieRelais4.ValueChanged += new EventHandler(changementVoie);

            // Every control in PNL_onglet is cast to HoverGradientButton by the foreach, so a
            // control of another type placed in that panel would throw InvalidCastException.
            foreach (EVBEBEX.MenuToolbar.HoverGradientButton btn in PNL_onglet.Controls)
            {
                // Copied to a local because a foreach iteration variable cannot be passed by ref.
                EVBEBEX.MenuToolbar.HoverGradientButton bouton = btn;
                ChangerTheme(ref bouton);
            }
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_ecrire, EVBEBEX.DesignModule.ThemeCouleur.rouge);

            ChangerTheme(ref PNL_alarme);
            ChangerTheme(ref PNL_Communication);
            ChangerTheme(ref PNL_es);
            ChangerTheme(ref PNL_Generalite);
            ChangerTheme(ref PNL_historique);
            ChangerTheme(ref PNL_reglages);
            ChangerTheme(ref graphicPanel1);
            ChangerTheme(ref PNL_vitDeb);
            ChangerTheme(ref PNL_voiePF);
            ChangerTheme(ref PNL_relais);

            string TexteLangueDefaut = "";

            Configuration.PreLoadAppSettings();
            TexteLangueDefaut = Configuration.GetConfigSetting("Langue");
            // The language code picks the resource file: with "en", resources are loaded from
            // Langues\LCCS.en under the startup folder.
            SOFT_UTILS.Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\LCCS." + TexteLangueDefaut, ".", null);

            // Only "fr" and "en" tick a language menu item; any other code leaves both unticked
            // while still loading its resource file.
            switch (TexteLangueDefaut)
            {
                case "fr":
                    françaisToolStripMenuItem.Checked = true;
                    break;
                case "en":
                    englishToolStripMenuItem.Checked = true;
                    break;
            }
            toolStripMenuItem1.DropDownItems.Add(SOFT_UTILS.Traduction.GetTraduction("OPTIONS_BDD"), null, optionToolStripMenuItem_Click);

            cheminBDD = Configuration.GetConfigSetting("BDD");

            unites = new List<System.Windows.Forms.ComboBox.ObjectCollection>();
            Text = "LCC S - v " + Application.ProductVersion.Substring(0, 3);

            Traduction.Traduire(this);

            aide.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Aide");
            options.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Options");

            Global.portName = Configuration.GetConfigSetting("Port");
            // Convert.ToInt32 gives 0 for a null setting and throws FormatException for
            // non-numeric text.
            Global.numEsclaveModBus = Convert.ToInt32(Configuration.GetConfigSetting("Esclave"));
            // Standalone defaults; the embedded constructor overwrites the Modbus flag, slave
            // number, serial and port after this runs.
            Global.communicationModBus = false;
            Global.numSerie = "0A 00.00.00000";

            foreach (TabPage tp in TC_alarmes.TabPages)
            {
                tabpages.Add(tp);
            }

            configSwitchClasse200.Add("1010", "ES_TypeSortie4");
            configSwitchClasse200.Add("1001", "ES_TypeSortie4");
            configSwitchClasse200.Add("0010", "ES_TypeSortie3");
            configSwitchClasse200.Add("0001", "ES_TypeSortie3");
            configSwitchClasse200.Add("0000", "ES_TypeSortie3");
            configSwitchClasse200.Add("0110", "ES_TypeSortie2");
            configSwitchClasse200.Add("0101", "ES_TypeSortie2");
            configSwitchClasse200.Add("1101", "ES_TypeSortie1");
            configSwitchClasse200.Add("1110", "ES_TypeSortie1");
            configSwitchClasse200.Add("1111", "ES_TypeSortie1");

            // Each relay combo starts on its first entry, which again needs the designer to have
            // supplied items.
            CMB_relais1.SelectedIndex = 0;
            CMB_relais2.SelectedIndex = 0;
            CMB_relais3.SelectedIndex = 0;
            CMB_relais4.SelectedIndex = 0;
        }
        EVBEBEX.MenuToolbar.HoverGradientButton btnSelectionner = null;
        bool TCP = false;
        /// <summary>
        /// Default speed for standalone use; the embedded constructor replaces it with its
        /// argument.
        /// </summary>
        int vitesse = 19200;

        /// <summary>
        /// The `: this()` call runs the full standalone setup first, so everything assigned here
        /// overrides it: title, theme, language resource and Global values.
        /// </summary>
        public FRM_configuration_PF2013(string numSerie, string cheminBDD, int numEsclaveModBus, int numPort, IntPtr handle, Slave appareil, List<Slave> appareils, List<ComputedFunction> voiesCalculer, bool TCP, int vitesse) : this()
        {
            oblevo = SOFT_UTILS.FormUtils.FromHandle(handle);
            // Each GraphicPanel is moved up by the menu's height and grown by the same amount to
            // fill the space of the menu hidden below. With a 24-pixel menu, a panel at Y=50 and
            // 400 high becomes Y=26 and 424 high.
            foreach (Control c in this.Controls)
            {
                if (c is EVBEBEX.Panel.GraphicPanel)
                {
                    c.SetBounds(c.Location.X, c.Location.Y - MS_menu.Height, c.Width, c.Height + MS_menu.Height);
                }
            }
            // The French resource is forced here, whatever the language setting. Traduire already
            // ran in this(), so only later translation lookups use it.
            SOFT_UTILS.Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\LCCS.fr", ".", null);


            // Removes the second voice tab; the control must hold at least two pages.
            TC_voie.TabPages.RemoveAt(1);
            PNL_accueil.Visible = false;
            MS_menu.Visible = false;
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_relais, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_reglages, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_generalite, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_historique, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_alarme, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_communications, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_voies, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_vitDeb, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref BTN_es, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_Generalite, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_historique, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_es, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_relais, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_reglages, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref graphicPanel1, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_alarme, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_voiePF, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_vitDeb, EVBEBEX.DesignModule.ThemeCouleur.gris);
            EVBEBEX.DesignModule.ChangerTheme(ref PNL_Communication, EVBEBEX.DesignModule.ThemeCouleur.gris);

            Text = "Oblevo";
            this.vitesse = vitesse;
            this.cheminBDD = cheminBDD;
            this.appareil = appareil;
            this.appareils = appareils;
            this.fonctionsCalculer = voiesCalculer;
            this.TCP = TCP;
            Global.numSerie = numSerie;
            Global.numEsclaveModBus = numEsclaveModBus;
            Global.Oblevo = true;
            Global.communicationModBus = true;
            // The port number becomes a serial port name, e.g. 3 gives "COM3".
            Global.portName = "COM" + numPort;
            BTN_testRelais1.Visible = false;
            BTN_testRelais2.Visible = false;
            BTN_testRelais3.Visible = false;
            BTN_testRelais4.Visible = false;
            GB_RS232ModBus.Enabled = false;
            GB_ethernet.Enabled = false;

            CMB_appareilsV1.Items.Clear();
            CMB_appareilsV2.Items.Clear();
            CMB_appareilsV3.Items.Clear();
            CMB_appareilsV4.Items.Clear();

            // Items are AppareilComboBox objects, and the combo shows their FullName property.
            CMB_appareilsV1.DisplayMember = "FullName";
            CMB_appareilsV2.DisplayMember = "FullName";
            CMB_appareilsV3.DisplayMember = "FullName";
            CMB_appareilsV4.DisplayMember = "FullName";

            // The same AppareilComboBox instance is added to all four source combos. ATT/ATE is
            // tested first, so a name that also contains CA310 or BK-RF still takes that branch.
            foreach (Slave a in appareils)
            {
                // ATT and ATE devices are offered only in voltage display mode. The cast assumes
                // every device with those names is a DeviceNornerenMBus.
                if (a.Name.Contains("ATT") || a.Name.Contains("ATE"))
                {
                    if (((DeviceNornerenMBus)a).AfficheurMode == AfficheurMode.TENSION)
                    {
                        AppareilComboBox ap = new AppareilComboBox(a, "", false);
                        CMB_appareilsV1.Items.Add(ap);
                        CMB_appareilsV2.Items.Add(ap);
                        CMB_appareilsV3.Items.Add(ap);
                        CMB_appareilsV4.Items.Add(ap);
                    }
                }
                else if (a.Name.Contains("CA310"))
                {
                    continue;
                }
                else if (a.Name.Contains("BK-RF"))
                {
                    continue;
                }
                else
                {
                    AppareilComboBox ap = new AppareilComboBox(a, "", false);
                    CMB_appareilsV1.Items.Add(ap);
                    CMB_appareilsV2.Items.Add(ap);
                    CMB_appareilsV3.Items.Add(ap);
                    CMB_appareilsV4.Items.Add(ap);
                }
            }
            // The two special entries are appended after every device, so "Fonctions calculées" is
            // always at Count-2 and "Aucun" at Count-1. The read-back below selects them by those
            // positions.
            AppareilComboBox ac = new AppareilComboBox(null, "Fonctions calculées", false);
            AppareilComboBox sansAppareil = new AppareilComboBox(null, "Aucun", true);
            CMB_appareilsV1.Items.Add(ac);
            CMB_appareilsV2.Items.Add(ac);
            CMB_appareilsV3.Items.Add(ac);
            CMB_appareilsV4.Items.Add(ac);
            CMB_appareilsV1.Items.Add(sansAppareil);
            CMB_appareilsV2.Items.Add(sansAppareil);
            CMB_appareilsV3.Items.Add(sansAppareil);
            CMB_appareilsV4.Items.Add(sansAppareil);

            // Up to four channel labels are copied; a device with fewer channels leaves the
            // remaining text boxes unchanged.
            if (appareil.Channels.Count > 0)
                TXB_nomAkiV1.Text = appareil.Channels[0].Label;
            if (appareil.Channels.Count > 1)
                TXB_nomAkiV2.Text = appareil.Channels[1].Label;
            if (appareil.Channels.Count > 2)
                TXB_nomAkiV3.Text = appareil.Channels[2].Label;
            if (appareil.Channels.Count > 3)
                TXB_nomAkiV4.Text = appareil.Channels[3].Label;

            // A direct cast, so an appareil of another type throws InvalidCastException here. A
            // null appareil would already have failed at the Channels check above.
            DeviceNornerenMBus app = (DeviceNornerenMBus)this.appareil;
            // Only the first three remote links are read back here; one the list does not hold reads
            // as no link. The fourth device list keeps no selection in this branch.
            if (app.DeportedChannels.Count > 0)
            {
                SlaveLink voie1 = app.DeportedChannels[0];
                SlaveLink voie2 = app.DeportedChannels.Count > 1 ? app.DeportedChannels[1] : null;
                SlaveLink voie3 = app.DeportedChannels.Count > 2 ? app.DeportedChannels[2] : null;
                // A virtual link selects the computed-functions entry and uses the link's Number
                // as the index in the channel combo.
                switch (voie1.TypeLink)
                {
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_VIRTUAL:
                        CMB_appareilsV1.SelectedIndex = CMB_appareilsV1.Items.Count - 2;
                        CMB_voieV1.SelectedIndex = Convert.ToInt32(voie1.Number);
                        break;
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE:
                        // The outer loop only checks that the linked device is in appareils. The
                        // inner loop then finds the combo item with the same Number; `?.` skips
                        // the two special entries, whose appareil is null. If nothing matches, the
                        // selection is left as it was.
                        for (int i = 0; i < appareils.Count; i++)
                        {
                            if (appareils[i].Number == voie1.Number)
                            {
                                for (int j = 0; j < CMB_appareilsV1.Items.Count; j++)
                                {
                                    if (((AppareilComboBox)CMB_appareilsV1.Items[j]).appareil?.Number == voie1.Number)
                                    {
                                        CMB_appareilsV1.SelectedItem = CMB_appareilsV1.Items[j];
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (CMB_voieV1.Items.Count > 0)
                            CMB_voieV1.SelectedIndex = voie1.Channel - 1;
                        break;
                    case SlaveLink.eTypeLink.NONE:
                        // No link selects "Aucun" and disables the channel choice.
                        CMB_appareilsV1.SelectedIndex = CMB_appareilsV1.Items.Count - 1;
                        CMB_voieV1.Enabled = false;
                        break;
                }

                // A link missing from the list is handled as NONE, so the combo selects "Aucun".
                switch (voie2?.TypeLink ?? SlaveLink.eTypeLink.NONE)
                {
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_VIRTUAL:
                        CMB_appareilsV2.SelectedIndex = CMB_appareilsV2.Items.Count - 2;
                        CMB_voieV2.SelectedIndex = Convert.ToInt32(voie2.Number);
                        break;
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE:
                        for (int i = 0; i < appareils.Count; i++)
                        {
                            if (appareils[i].Number == voie2.Number)
                            {
                                for (int j = 0; j < CMB_appareilsV2.Items.Count; j++)
                                {
                                    if (((AppareilComboBox)CMB_appareilsV2.Items[j]).appareil?.Number == voie2.Number)
                                    {
                                        CMB_appareilsV2.SelectedItem = CMB_appareilsV2.Items[j];
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (CMB_voieV2.Items.Count > 0)
                            CMB_voieV2.SelectedIndex = voie2.Channel - 1;
                        break;
                    case SlaveLink.eTypeLink.NONE:
                        CMB_appareilsV2.SelectedIndex = CMB_appareilsV2.Items.Count - 1;
                        CMB_voieV2.Enabled = false;
                        break;
                }

                switch (voie3?.TypeLink ?? SlaveLink.eTypeLink.NONE)
                {
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_VIRTUAL:
                        CMB_appareilsV3.SelectedIndex = CMB_appareilsV3.Items.Count - 2;
                        CMB_voieV3.SelectedIndex = Convert.ToInt32(voie3.Number);
                        break;
                    case SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE:
                        for (int i = 0; i < appareils.Count; i++)
                        {
                            if (appareils[i].Number == voie3.Number)
                            {
                                for (int j = 0; j < CMB_appareilsV3.Items.Count; j++)
                                {
                                    if (((AppareilComboBox)CMB_appareilsV3.Items[j]).appareil?.Number == voie3.Number)
                                    {
                                        CMB_appareilsV3.SelectedItem = CMB_appareilsV3.Items[j];
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        if (CMB_voieV3.Items.Count > 0)
                            CMB_voieV3.SelectedIndex = voie3.Channel - 1;
                        break;
                    case SlaveLink.eTypeLink.NONE:
                        CMB_appareilsV3.SelectedIndex = CMB_appareilsV3.Items.Count - 1;
                        CMB_voieV3.Enabled = false;
                        break;
                }
            }
            else
            {
                // With no stored links, all four source combos select "Aucun" and every channel
                // combo is disabled.
                CMB_appareilsV1.SelectedIndex = CMB_appareilsV1.Items.Count - 1;
                CMB_appareilsV2.SelectedIndex = CMB_appareilsV2.Items.Count - 1;
                CMB_appareilsV3.SelectedIndex = CMB_appareilsV3.Items.Count - 1;
                CMB_appareilsV4.SelectedIndex = CMB_appareilsV4.Items.Count - 1;
                CMB_voieV1.Enabled = false;
                CMB_voieV2.Enabled = false;
                CMB_voieV3.Enabled = false;
                CMB_voieV4.Enabled = false;
            }
            // In this mode the station is read right away. The Load handler skips its own
            // connection step when Global.Oblevo is set.
            DetecterAppareil();
        }

        //Sources des afficheurs rendues à l'appareil de la supervision, à l'inverse de la relecture ci-dessus
        private void majVoiesDeportees()
        {
            DeviceNornerenMBus app = this.appareil as DeviceNornerenMBus;
            // Nothing is written unless the device is a DeviceNornerenMBus and the digital option
            // RDB_numeriqueON is checked.
            if (app == null || !RDB_numeriqueON.Checked) return;
            // Only the first three sources are written, matching the three links read back in the
            // constructor.
            ComboBox[] sources = { CMB_appareilsV1, CMB_appareilsV2, CMB_appareilsV3 };
            ComboBox[] voies = { CMB_voieV1, CMB_voieV2, CMB_voieV3 };
            for (int n = 0; n < sources.Length; n++)
            {
                // Appends a new SlaveLink when the list is too short, so after the loop the list
                // holds at least three links.
                if (app.DeportedChannels.Count <= n) app.DeportedChannels.Add(new SlaveLink());
                SlaveLink voie = app.DeportedChannels[n];
                AppareilComboBox choix = sources[n].SelectedItem as AppareilComboBox;
                // "Aucun", no selection or no chosen channel all store NONE. The link's other
                // fields keep their previous values.
                if (choix == null || choix.aucun || voies[n].SelectedItem == null)
                {
                    voie.TypeLink = SlaveLink.eTypeLink.NONE;
                }
                else if (choix.appareil == null)
                {
                    voie.TypeLink = SlaveLink.eTypeLink.DEPORTED_TYPE_VIRTUAL;
                    voie.Number = voies[n].SelectedIndex;
                }
                else
                {
                    voie.TypeLink = SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE;
                    voie.Number = choix.appareil.Number;
                    voie.Code = choix.appareil.Code;
                    // The selected channel item must be a Channel, or the cast throws. The
                    // read-back selects index Channel-1, so the round trip holds only while
                    // channel k sits at index k-1 in the combo.
                    voie.Channel = ((Channel)voies[n].SelectedItem).Number;
                }
            }
        }

        private void FRM_configuration_PF2013_Load(object sender, EventArgs e)
        {
            // In embedded mode the constructor has already read the station, so this whole block
            // is skipped.
            if (!Global.Oblevo)
            {
                apparConnecte = NouvelAppareil();
                // The user is asked before reading, and only when the new device answers
                // VerifCommunication.
                if (apparConnecte.VerifCommunication())
                {
                    if (MessageBox.Show(SOFT_UTILS.Traduction.GetTraduction("QUESTION_LireCapteurConnect"), SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Confirmation"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        DetecterAppareil();
                    }
                }
                // Series are cleared first so that loading again does not stack a second set of
                // four.
                UCC_mesure.Graphique.ChartSeries.Clear();
                // There is one row and one chart series per channel. Rows are labelled 1 to 4 and
                // series are numbered 0 to 3. The read above (Finalisation) may have added the rows.
                if (DGV_mesure.Rows.Count == 0) DGV_mesure.Rows.Add(4);
                for (int i = 0; i < 4; i++)
                {
                    DGV_mesure.Rows[i].Cells[0].Value = (i + 1).ToString();
                    // Series numbers are 0 to 3, while the first cell of row i shows i+1.
                    UCC_mesure.Graphique.ChartSeries.Add(new Serie((long)i));
                }
            }
        }
        #endregion

        #region Fonctions
        //#############################
        // Fonctions
        //#############################
        private void ChangerTheme(ref EVBEBEX.MenuToolbar.HoverGradientButton btn)
        {
            btn.SelectedColorBottom1 = Color.FromArgb(255, 172, 12, 26);
            btn.SelectedColorBottom2 = Color.FromArgb(255, 143, 17, 23);
            btn.SelectedColorTop1 = Color.FromArgb(255, 204, 71, 30);
            btn.SelectedColorTop2 = Color.FromArgb(255, 172, 12, 26);

            btn.HoverColorBottom1 = Color.FromArgb(255, 172, 12, 26);
            btn.HoverColorBottom2 = Color.FromArgb(255, 143, 17, 23);
            btn.HoverColorTop1 = Color.FromArgb(255, 204, 71, 30);
            btn.HoverColorTop2 = Color.FromArgb(255, 172, 12, 26);

            btn.BackColorBottom1 = Color.FromArgb(255, 70, 94, 150);
            btn.BackColorBottom2 = Color.FromArgb(255, 54, 74, 120);
            btn.BackColorTop1 = Color.FromArgb(255, 84, 112, 170);
            btn.BackColorTop2 = Color.FromArgb(255, 70, 94, 150);

            btn.SelectedHoverColorBottom1 = Color.FromArgb(255, 172, 12, 26);
            btn.SelectedHoverColorBottom2 = Color.FromArgb(255, 143, 17, 23);
            btn.SelectedHoverColorTop1 = Color.FromArgb(255, 204, 71, 30);
            btn.SelectedHoverColorTop2 = Color.FromArgb(255, 172, 12, 26);

            btn.ClickColorBottom1 = Color.FromArgb(255, 172, 12, 26);
            btn.ClickColorBottom2 = Color.FromArgb(255, 143, 17, 23);
            btn.ClickColorTop1 = Color.FromArgb(255, 204, 71, 30);
            btn.ClickColorTop2 = Color.FromArgb(255, 172, 12, 26);

            btn.SelectedForeColor = Color.White;
            btn.ForeColor = Color.White;
            btn.HoverForeColor = Color.White;

            btn.BorderNormalInColor = Color.LightGray;
            btn.BorderNormalOutColor = Color.WhiteSmoke;

            btn.BorderSelectedInColor = Color.LightGray;
            btn.BorderSelectedOutColor = Color.WhiteSmoke;

            btn.BorderHoverInColor = Color.LightGray;
            btn.BorderHoverOutColor = Color.WhiteSmoke;
        }
        /// <summary>
        /// Sets the title text colour, a three-stop title gradient and a one-pixel border.
        /// </summary>
        private void ChangerTheme(ref EVBEBEX.Panel.GraphicPanel pnl)
        {
            pnl.TitleForeColor = Color.White;

            pnl.TitleTopColor = Color.FromArgb(90, 120, 190);
            pnl.TitleMidColor = Color.FromArgb(75, 100,170);
            pnl.TitleBottomColor = Color.FromArgb(70, 95,160);
            
            pnl.BorderWidth = 1;
        }
        #endregion
    }
}
