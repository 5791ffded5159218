/*
 * A Windows Forms window that reads the settings of a Kistock RF logger and shows them for
 * editing. The public constructor chains to the private one, which builds the controls, themes the
 * tab buttons and loads translations and paths from the application settings. It then records the
 * host window, the device object and the serial and RF numbers in Global, and runs
 * DetecterAppareil. That method identifies the logger behind a loading window and calls
 * Initialisation to fill the probe and unit lists. It then copies each device option into every
 * control whose Tag matches the option name. The erreur flag set there is read by the Load
 * handler, which closes the form when detection failed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InterfaceConfigurateur.Ressources;
using Configurations;
using ListItem = Configurations.Global.ListItem;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_UTILS;
using Appareils;
using EVBEBEX.PictureBox;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_KISTOCK_RF : Form
    {
        #region Composants
        private ListItem arretSelectionne;
        /// <summary>
        /// The controls below are created by InitializeComponent. Many of them are reached at run
        /// time by their Tag through the device options rather than by these fields.
        /// </summary>
        private TableLayoutPanel TLP_principal;
        private Label LBL_designation;
        private RoundedPictureBox RPB_appareil;
        private Label LBL_numSerie;
        private Label LBL_vSoft;
        private Label label56;
        private Label label57;
        private NumericUpDown numericUpDown19;
        private NumericUpDown numericUpDown20;
        private Label label58;
        private Label label59;
        private FlowLayoutPanel PNL_onglet;
        private FlowLayoutPanel FLP_gen;
        private EVBEBEX.Panel.GraphicPanel graphicPanel2;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private TabControl TC_voies;
        private TabPage tabPage7;
        private Label LBL_MINSeuilV1;
        private Label LBL_MAXSeuilV1;
        private NumericUpDown NUD_tempoEnrV1;
        private NumericUpDown NUD_seuilBasV1;
        private NumericUpDown NUD_seuilHautV1;
        private TrackBar TB_seuilHautV1;
        private TrackBar TB_seuilBasV1;
        private ComboBox CMB_uniteV1;
        private ComboBox CMB_sondeV1;
        private TabPage tabPage8;
        private Label LBL_MINSeuilV2;
        private Label LBL_MAXSeuilV2;
        private NumericUpDown NUD_tempoEnrV2;
        private NumericUpDown NUD_seuilBasV2;
        private NumericUpDown NUD_seuilHautV2;
        private TrackBar TB_seuilHautV2;
        private TrackBar TB_seuilBasV2;
        private ComboBox CMB_uniteV2;
        private ComboBox CMB_sondeV2;
        private TextBox TXB_nomV2;
        private TabPage tabPage9;
        private Label LBL_MINSeuilV3;
        private Label LBL_MAXSeuilV3;
        private NumericUpDown NUD_tempoEnrV3;
        private NumericUpDown NUD_seuilBasV3;
        private NumericUpDown NUD_seuilHautV3;
        private TrackBar TB_seuilHautV3;
        private TrackBar TB_seuilBasV3;
        private ComboBox CMB_uniteV3;
        private ComboBox CMB_sondeV3;
        private TextBox TXB_nomV3;
        private GroupBox GB_mode;
        private RadioButton RB_autonome_OFF;
        private RadioButton RB_reseau_ON;
        private GroupBox GB_leds;
        private CheckBox CB_alarme;
        private CheckBox CB_on;
        private GroupBox GB_affichageKistock;
        private RadioButton RB_aff_PRO;
        private RadioButton RB_aff_OFF;
        private RadioButton RB_aff_ON;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_enregistrement;
        private TextBox TXB_nomCampagne;
        private TextBox TXB_commentaires;
        private DateTimePicker DTP_dateDepart;
        private ComboBox CMB_typeArret;
        internal ComboBox CMB_typeDepart;
        internal ComboBox CMB_modeEnregistrement;
        private NumericUpDown NUD_nbEnregistrement;
        private DateTimePicker DTP_dateFin;
        private NumericUpDown NUD_intervalleEnreg;
        private CheckBox CHB_arretBouton;
        private ComboBox CMB_intervalleMesure;
        private NumericUpDown NUD_intervalleMesure;
        private ComboBox CMB_intervalleEnreg;
        private TableLayoutPanel tableLayoutPanel1;
        private Label LBL_jour;
        private Label LBL_capacite;
        private Label label184;
        private Label LBL_Heures;
        private Label label186;
        private Label LBL_minute;
        private Label label188;
        private Label LBL_seconde;
        private ToolStripMenuItem fichierToolStripMenuItem;
        private ToolStripMenuItem paramètresToolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private TextBox textBox1;
        private CheckBox checkBox4;
        private NumericUpDown numericUpDown11;
        private TrackBar trackBar2;
        private GroupBox groupBox13;
        private GroupBox groupBox1;
        private TextBox TXB_nomV1;
        internal TextBox TXB_UniteLibreV1;
        internal ComboBox CMB_DecimalesConvV1;
        internal ComboBox CMB_UniteConvV1;
        internal NumericUpDown NUD_MaxConversionV1;
        internal NumericUpDown NUD_MinConversionV1;
        internal GroupBox GB_ConversionV2;
        internal TextBox TXB_UniteLibreV2;
        internal ComboBox CMB_DecimalesConvV2;
        internal ComboBox CMB_UniteConvV2;
        internal NumericUpDown NUD_MaxConversionV2;
        internal NumericUpDown NUD_MinConversionV2;
        internal GroupBox GB_ConversionV3;
        internal TextBox TXB_UniteLibreV3;
        internal ComboBox CMB_DecimalesConvV3;
        internal ComboBox CMB_UniteConvV3;
        internal NumericUpDown NUD_MaxConversionV3;
        internal NumericUpDown NUD_MinConversionV3;
        internal GroupBox GB_voies;
        internal ListView LV_voie;
        internal GroupBox GB_seuilV1;
        internal Label label55;
        internal Label label50;
        internal Label label49;
        internal Label label46;
        internal CheckBox CHB_activationSeuilV1;
        internal GroupBox GB_mesuresV1;
        internal CheckBox CHB_convertirV1;
        internal Label label41;
        internal Label label40;
        internal GroupBox GB_V1;
        internal GroupBox GB_seuilV2;
        internal Label label72;
        internal Label label130;
        internal Label label131;
        internal Label label144;
        internal CheckBox CHB_activationSeuilV2;
        internal GroupBox GB_mesuresV2;
        internal CheckBox CHB_convertirV2;
        internal Label label145;
        internal Label label146;
        internal GroupBox GB_V2;
        internal Label label147;
        internal CheckBox CHB_afficherV2;
        internal CheckBox CHB_enregistrerV2;
        internal GroupBox GB_seuilV3;
        internal Label label150;
        internal Label label151;
        internal Label label152;
        internal Label label153;
        internal CheckBox CHB_activationSeuilV3;
        internal GroupBox GB_mesuresV3;
        internal CheckBox CHB_convertirV3;
        internal Label label154;
        internal Label label155;
        internal GroupBox GB_V3;
        internal Label label156;
        internal CheckBox CHB_afficherV3;
        internal CheckBox CHB_enregistrerV3;
        internal GroupBox GB_campagne;
        internal GroupBox GB_duree;
        internal GroupBox GB_intervalle;
        internal GroupBox GB_configCampagne;
        internal Label LBL_commentaires;
        internal Label LBL_nonCampagne;
        internal Label LBL_fixeDateFin;
        internal Label LBL_fixeDateDepart;
        internal Label label168;
        internal Label label167;
        internal Label LBL_modeEnregistrement;
        internal Label LBL_fixeNbEnr;
        internal Label label173;
        internal Label label172;
        internal Label label174;
        internal Label label175;
        internal Label label176;
        internal Label label177;
        internal Label label180;
        internal Label label179;
        internal Label label178;
        internal Label label183;
        internal Label label157;
        internal CheckBox CHB_afficherV1;
        internal CheckBox CHB_enregistrerV1;
        internal Label Label_DecimalesConv;
        internal Label Label_UniteConv;
        internal Label Label_MinConversionVoie;
        internal Label Label_MaxConversionVoie;
        internal GroupBox GB_ConversionV1;
        internal Label label37;
        internal Label label62;
        internal Label label63;
        internal Label label68;
        internal Label label71;
        internal Label label148;
        internal Label label149;
        internal Label label158;
        internal EVBEBEX.Panel.GraphicPanel PNL_Generalite;
        internal EVBEBEX.Panel.GraphicPanel PNL_voieKistock;
        internal EVBEBEX.Panel.GraphicPanel PNL_enregistrement;
        internal Panel PNL_titre;
        internal Label LBL_fixeVsoft;
        internal Label LBL_fixeNumSerie;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_generalite;
        internal Label LBL_switch;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_voiesKistock;
        internal EVBEBEX.Panel.GraphicPanel graphicPanel1;
        internal Label LBL_DureeEnreg_S;
        internal Label LBL_DureeEnreg_M;
        internal Label LBL_DureeEnreg_H;
        internal Label LBL_DureeEnreg_J;
        internal NumericUpDown NUD_DureeEnreg_S;
        internal NumericUpDown NUD_DureeEnreg_M;
        internal NumericUpDown NUD_DureeEnreg_H;
        internal NumericUpDown NUD_DureeEnreg_J;
        private Panel PNL_duree;
        private CTRL_Navigation_suivant_precedent navigation_suivant_precedent1;
        private GroupBox GB_typeEntree;
        internal RadioButton RDB_analogOFF;
        internal RadioButton RDB_numeriqueON;
        internal EVBEBEX.Panel.GraphicPanel PNL_recapitulatif;
        internal Label TextBox_RecArretBouton;
        internal Label Label_RecArretBouton;
        internal Label Label3;
        internal Label Label2;
        internal Label Label1;
        internal Label Label_RecDureeS;
        internal Label Label_RecDureeM;
        internal Label Label_RecDureeH;
        internal Label Label_RecDureeJ;
        internal Label TextBox_RecDureeS;
        internal Label TextBox_RecDureeM;
        internal Label TextBox_RecDureeH;
        internal Label TextBox_RecDureeJ;
        internal Button Button_SaveConfig;
        internal Label Label_RecDuree;
        internal Label TextBox_RecInterv2;
        internal Label Label_RecInterv2;
        internal Label TextBox_RecInterv1;
        internal Label Label_RecInterv1;
        internal Label TextBox_RecNbRecords;
        internal Label Label_RecNbRecords;
        internal Label TextBox_RecDateArret;
        internal Label TextBox_RecDateDepart;
        internal Label Label_RecDateArret;
        internal Label Label_RecDateDepart;
        internal Label TextBox_RecTypeArret;
        internal Label TextBox_RecTypeDepart;
        internal Label TextBox_RecLogMode;
        internal Label TextBox_RecCampNom;
        internal Label Label_RecTypeArret;
        internal Label Label_RecTypeDepart;
        internal Label Label_RecModeFct;
        internal Label Label_RecCampNom;
        internal GroupBox GroupBox_RecRecapVoies;
        internal ListView ListView_RecVoies;
        internal ColumnHeader ColumnRecChannel;
        internal ColumnHeader ColumnRecName;
        internal ColumnHeader ColumnRecSonde;
        internal ColumnHeader ColumnRecUnite;
        internal ColumnHeader ColumnRecConversion;
        internal ColumnHeader ColumnRecSeuilBas;
        internal ColumnHeader ColumnRecSeuilHaut;
        private ColumnHeader columnRecTempo;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_recapitulatif;
        internal Label LBL_uniteIntervalleAffichage;
        internal Label LBL_uniteIntervalleEnreg;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        internal GroupBox groupBox_Compteur1;
        private Button button_LireCompteur1;
        internal Label label_ValeurCompteur1;
        internal Label label_Compteur1;
        private Button button_RazCompteur1;
        internal GroupBox groupBox_Compteur2;
        private Button button_LireCompteur2;
        internal Label label_ValeurCompteur2;
        internal Label label_Compteur2;
        private Button button_RazCompteur2;
        internal GroupBox groupBox_Compteur3;
        private Button button_LireCompteur3;
        internal Label label_ValeurCompteur3;
        internal Label label_Compteur3;
        private Button button_RazCompteur3;
        /// <summary>
        /// Designer container that holds the form's components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Variable
        #region Instance
        /// <summary>
        /// Tab button currently shown as selected; the public constructor starts it on the general
        /// tab.
        /// </summary>
        private EVBEBEX.MenuToolbar.HoverGradientButton btnSelectionner = null;
        /// <summary>
        /// Loading window shown while DetecterAppareil identifies the logger; it is closed at the
        /// end of that method.
        /// </summary>
        private FRM_chargementShadow chargement = null;
        /// <summary>
        /// Logger model built by DetecterAppareil. Its Configurations list links each option name
        /// to the control that shows it.
        /// </summary>
        private Appareils.Kistock_RF apparConnecte = null;
        /// <summary>
        /// Host window found from the handle passed to the public constructor. It owns the loading
        /// window.
        /// </summary>
        private Form oblevo = null;
        /// <summary>
        /// Device object given by the caller. DetecterAppareil writes the battery level, and on
        /// some loggers the signal power, back into it.
        /// </summary>
        private DeviceNornerenKistockUsbRf appareil = null;
        /// <summary>
        /// Database path: read from the settings by the private constructor, then replaced by the
        /// public constructor's argument.
        /// </summary>
        private string cheminBDD = "";
        /// <summary>
        /// Passed to the Kistock_RF constructor when the logger model is built.
        /// </summary>
        private bool RF = true;
        /// <summary>
        /// Set by DetecterAppareil when identification or option loading fails; the Load handler
        /// then closes the form.
        /// </summary>
        private bool erreur = false;
        private bool ecriture = false;
        private bool chargementInfo = true;
        private bool modificationGeneral = false;
        private bool intervalleMouseDown = false;
        #endregion
        #region Public
        public int uniteTemp = 7;
        /// <summary>
        /// contient la durée de la campagne en jours
        /// </summary>
        private int dureeCampagneEnJours = 0;
        #endregion
        #endregion

        #region Constructeur
        /// <summary>
        /// Designer setup shared by both constructors. It is private, so every instance goes
        /// through the public constructor, which adds the device and host details.
        /// </summary>
        private FRM_configuration_KISTOCK_RF()
        {
            InitializeComponent();
            this.BTN_voiesKistock.Image = Images.voies;
            this.BTN_voiesKistock.ImageAlign = ContentAlignment.MiddleCenter;
            this.BTN_enregistrement.Image = Images.temps;
            this.BTN_enregistrement.ImageAlign = ContentAlignment.MiddleCenter;
            this.BTN_generalite.Image = Images.Appareil_RF;
            this.BTN_generalite.ImageAlign = ContentAlignment.MiddleCenter;
            this.BTN_recapitulatif.Image = Images.Recapitulatif;
            this.BTN_recapitulatif.ImageAlign = ContentAlignment.MiddleCenter;

            // The navigation control raises previous, next and load events; they are routed to
            // this form's handlers of the same names.
            this.navigation_suivant_precedent1.precedent += this.precedent;
            this.navigation_suivant_precedent1.suivant += this.suivant;
            this.navigation_suivant_precedent1.charger += this.charger;

            EVBEBEX.MenuToolbar.HoverGradientButton bouton;
            // The foreach casts each child of PNL_onglet, so that panel must hold only these
            // buttons; any other control type would throw InvalidCastException. The local bouton
            // exists because a foreach variable cannot be passed by ref.
            foreach (EVBEBEX.MenuToolbar.HoverGradientButton btn in this.PNL_onglet.Controls)
            {
                bouton = btn;
                EVBEBEX.DesignModule.ChangerTheme(ref bouton, EVBEBEX.DesignModule.ThemeCouleur.ThemeNoir);
            }

            string langue = "";
            // The settings are loaded before reading "Langue". Its value selects the file-based
            // resource set named "LCCS." plus that code in the Langues folder under the startup
            // path.
            Configuration.PreLoadAppSettings();
            langue = Configuration.GetConfigSetting("Langue");
            Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\LCCS." + langue,
                                                                            ".", null);

            cheminBDD = Configuration.GetConfigSetting("BDD");

            // Translation runs before the title is set, so the fixed title below is what the
            // window shows.
            Traduction.Traduire(this);
            this.Text = "LCC S - Kistock RF";

            // The ConfigRF folder under the shared folder is created once at startup if it does
            // not exist. It sits in the folder of the OBLEVO2 supervision (SOFT_UTILS.Directories
            // spells it in capitals, and only Windows ignores the case).
            if (!Directory.Exists(Path.Combine(Configuration.GetSharedFolder(), "NORNEREN INSTRUMENTS", "OBLEVO2", "ConfigRF")))
                Directory.CreateDirectory(Path.Combine(Configuration.GetSharedFolder(), "NORNEREN INSTRUMENTS", "OBLEVO2", "ConfigRF"));
        }

        /// <summary>
        /// Entry point used by the caller: numSerie, numRF and the host handle describe the target,
        /// and appareil is the device object to read. The caller's RF flag and database path
        /// replace the defaults.
        /// </summary>
        public FRM_configuration_KISTOCK_RF(string numSerie, string cheminBDD, byte numRF, IntPtr handle, DeviceNornerenKistockUsbRf appareil, bool RF)
            : this()
        {
            // The host is looked up before detection, because DetecterAppareil makes it the owner
            // of the loading window.
            this.oblevo = FormUtils.FromHandle(handle);

            foreach (Control c in Controls)
            {
                // Each GraphicPanel placed directly on the form moves up 25 pixels and grows by
                // 25. Its bottom edge stays put: Y 100 and height 400 become Y 75 and height 425,
                // ending at 500 either way.
                if (c is EVBEBEX.Panel.GraphicPanel)
                    c.SetBounds(c.Location.X, c.Location.Y - 25, c.Width, c.Height + 25);
                    

            }
            this.btnSelectionner = this.BTN_generalite;

            Configuration.PreLoadAppSettings();
            // This replaces the resource manager chosen in the private constructor with the French
            // file. Later lookups, such as the loading message, are in French. Texts already
            // translated by Traduire keep the configured language.
            Traduction.ressourceTraduction = System.Resources.ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + "\\Langues\\LCCS.fr",
                                                                            ".", null);

            this.Text = "Oblevo";
            this.appareil = appareil;
            this.cheminBDD = cheminBDD;
            this.RF = RF;
            // These Global values are static, so they are shared with any other code that reads
            // Global after this form is created.
            Global.numSerie = numSerie;
            Global.Oblevo = true;
            Global.numRF = numRF;
            // The mode group is locked, so the user can see the autonomous or network setting but
            // cannot change it in this form.
            GB_mode.Enabled = false;

            // Detection runs inside the constructor, so erreur is already known when the Load
            // event fires.
            this.DetecterAppareil();
        }
        #endregion

        #region Initialisation
        /// <summary>
        /// Méthode permettant de remplir les Comboxbox des différentes sondes disponibles pour certains modèles d'appareil KISTOCK_USB
        /// </summary>
        private void Initialisation()
        {
            // All probe and unit lists are emptied first, so a second detection does not add items
            // twice.
            this.CMB_sondeV1.Items.Clear();
            this.CMB_sondeV2.Items.Clear();
            this.CMB_sondeV3.Items.Clear();
            // The unit lists go with their probe (a probe chosen rebuilds its list), so that a conversion still ticked
            // finds no unit and reads no probe until the probe is chosen again; the conversion units are added again
            // below, with none chosen.
            this.CMB_uniteV1.Items.Clear();
            this.CMB_uniteV2.Items.Clear();
            this.CMB_uniteV3.Items.Clear();
            this.CMB_UniteConvV1.Items.Clear();
            this.CMB_UniteConvV2.Items.Clear();
            this.CMB_UniteConvV3.Items.Clear();

            // The recording-mode handler is called directly with null sender and arguments, so it
            // must not rely on either of them. It runs before any mode is loaded from the device.
            this.CMB_modeEnregistrement_SelectedIndexChanged(null, null);

            // Channels are numbered 1 to 3, and each one gets the probe list the logger reports
            // for it. The combo is found by building its name, searching nested containers too.
            for (int i = 1; i <= 3; i++)
            {
                foreach (Appareils.Kistock_RF.Type_Sonde enumValue in this.apparConnecte.RecupListeSonde(i))
                {
                    // A failure while labelling or adding one probe skips only that probe; the
                    // rest of the list is still filled.
                    try
                    {
                        ListItem li = new ListItem(this.apparConnecte.labelSonde(enumValue), (int)enumValue);
                        ((ComboBox)this.Controls.Find("CMB_sondeV" + i, true)[0]).Items.Add(li);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Every value of the unit enum is offered for conversion on all three channels. The
            // same ListItem instance is added to each combo.
            foreach (Appareils.Kistock_RF.Unites enumValue in Enum.GetValues(typeof(Appareils.Kistock_RF.Unites)))
            {
                ListItem li = new ListItem(this.apparConnecte.labelUnite(enumValue), (int)enumValue);
                this.CMB_UniteConvV1.Items.Add(li);
                this.CMB_UniteConvV2.Items.Add(li);
                this.CMB_UniteConvV3.Items.Add(li);
            }

            // The channel list keeps its rows, but all their texts are blanked until the device
            // values are shown.
            foreach (ListViewItem item in this.LV_voie.Items)
            {
                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    item.SubItems[i].Text = "";
                }
            }
            // These indexes are defaults only. The option loop in DetecterAppareil runs after this
            // method and may replace them with the device's values.
            this.CMB_typeArret.SelectedIndex = 1;

            this.CMB_intervalleEnreg.SelectedIndex = 0;
            this.CMB_intervalleMesure.SelectedIndex = 0;

            // The battery consumption constants are loaded from consommation.ini in the shared
            // file path. This runs on each detection, after the lists are filled.
            Configurations.ConsommationsPile.ChargerConstantesConsommation(Path.Combine(Configuration.GetSharedFilePath(), "consommation.ini"));
        }
        #endregion

        #region Gestion graphique

        /// <summary>
        /// If the form has an owner, that window is hidden while this form is shown. A form whose
        /// detection failed closes itself as soon as it loads.
        /// </summary>
        private void FRM_configuration_KISTOCK_RF_Load(object sender, EventArgs e)
        {
            if(Owner != null) this.Owner.Hide();
            if (erreur)
                this.Close();
        }
        #endregion

        #region Appareil
        /// <summary>
        /// Méthode permettant de détecter si un appareil KISTOCK_USB est branché
        /// </summary>
        private void DetecterAppareil()
        {
            // When a logger was read before, every control tagged with one of its option names is
            // hidden first. Only the options of the new read are shown again below.
            if (this.apparConnecte != null && this.apparConnecte.Configurations != null)
            {
                foreach (Appareil.Option champs in this.apparConnecte.Configurations)
                {
                    foreach (Control ctrl in FormUtils.FindControlByTag(this, champs.nom))
                        ctrl.Visible = false;
                }
            }

            // A new model is built on every detection, using the database path, the RF flag and
            // the device object passed in.
            apparConnecte = new Appareils.Kistock_RF(cheminBDD, RF, appareil);

            chargement = new FRM_chargementShadow(Traduction.GetTraduction("CHARGEMENT_Init"));
            chargement.Owner = oblevo;
            chargement.Show();

            // Identifier reports progress through Avancement and returns false when the logger
            // cannot be identified.
            if (apparConnecte.Identifier(this.Avancement))
            {
                appareil.BatteryLevel = apparConnecte.NiveauPile;
                // Signal power is copied only when Support equals 2; otherwise the device object
                // keeps its previous signal value.
                if(apparConnecte.Support == 2)
                    appareil.SignalPower = apparConnecte.PuissanceSignal;
                // The lists must be filled before the options are applied, because the combo
                // values below are set by SelectedItem or SelectedIndex and need items to select.
                this.Initialisation();
                this.RPB_appareil.Visible = true;
                this.RPB_appareil.Image = apparConnecte.ImageAppareil;

                try
                {
                    // The loop runs by index so the option, with its control now set, can be
                    // stored back at position i. The same option can match several controls with
                    // one Tag; the last matching one is the one stored.
                    for (int i = 0; i < apparConnecte.Configurations.Count; i++)
                    {
                        Appareil.Option champs = apparConnecte.Configurations[i];
                        foreach (Control ctrl in FormUtils.FindControlByTag(this, champs.nom))
                        {
                            ctrl.Visible = true;
                            // A control is only filled when its runtime type name equals the type
                            // declared for the option. A control with a matching Tag but another
                            // type is still made visible above, yet keeps its designer value.
                            if (ctrl.GetType().ToString() == champs.typeDotNet)
                            {
                                champs.control = ctrl;
                                apparConnecte.Configurations[i] = champs;
                                switch (champs.typeDotNet)
                                {
                                    case "System.Windows.Forms.NumericUpDown":
                                        NumericUpDown nud = ctrl as NumericUpDown;

                                        // Threshold boxes do not get their value here. The device
                                        // value is put after a '|' in the Tag, and any earlier
                                        // value there is replaced. A Tag "SeuilBasV1" becomes
                                        // "SeuilBasV1|12.5", and reading 8 later gives
                                        // "SeuilBasV1|8".
                                        if (champs.nom.StartsWith("SeuilBas") || champs.nom.StartsWith("SeuilHaut"))
                                        {
                                            if (nud.Tag.ToString().Contains("|"))
                                                nud.Tag = nud.Tag.ToString().Split('|')[0] + "|" + champs.valeur;
                                            else
                                                nud.Tag = nud.Tag + "|" + champs.valeur;
                                        }
                                        else
                                        {
                                            // The value is tested against the box's range before
                                            // it is set. With Minimum 1 and Maximum 60, a value of
                                            // 0 or 90 shows 1. A value that cannot be read as a
                                            // number throws, and the outer catch reports it.
                                            if (Convert.ToDecimal(champs.valeur) >= nud.Minimum && Convert.ToDecimal(champs.valeur) <= nud.Maximum)
                                            {
                                                // A ',' or '.' in the text is taken as a decimal
                                                // value such as "12,5" or "12.5", read with the
                                                // current culture's separator. Anything else goes
                                                // through Convert.ToInt32.
                                                if (champs.valeur.ToString().Contains(",") || champs.valeur.ToString().Contains("."))
                                                    nud.Value = Configurations.Global.ValeurDecimale(champs.valeur);
                                                else
                                                    nud.Value = Convert.ToInt32(champs.valeur);
                                            }
                                            else
                                            {
                                                nud.Value = nud.Minimum;
                                            }
                                        }
                                        break;

                                    case "System.Windows.Forms.RadioButton":
                                        if (champs.nom == "Affichage")
                                        {
                                            // The display option uses 0 for off, 1 for on and 2
                                            // for the third mode. Any other value leaves all three
                                            // buttons as they were.
                                            switch (Convert.ToByte(champs.valeur))
                                            {
                                                case 0: RB_aff_OFF.Checked = true;
                                                    break;
                                                case 1: RB_aff_ON.Checked = true;
                                                    break;
                                                case 2: RB_aff_PRO.Checked = true;
                                                    break;
                                            }
                                        }
                                        else
                                            (ctrl as RadioButton).Checked = champs.valeur.ToString() == (ctrl.Name.Contains("ON") ? 1 : 0).ToString();

                                        break;

                                    case "System.Windows.Forms.Label":
                                    case "System.Windows.Forms.TextBox":
                                        ctrl.Text = champs.valeur.ToString();
                                        break;

                                    case "System.Windows.Forms.ComboBox":
                                        if (champs.valeur is ListItem || champs.valeur is string)
                                        {
                                            // A string value is not a ListItem, so it skips the
                                            // label check and is given to SelectedItem as it is.
                                            if (champs.valeur is ListItem && ((ListItem)champs.valeur).LabelString == null)
                                                (ctrl as ComboBox).SelectedItem = null;
                                            else
                                                (ctrl as ComboBox).SelectedItem = champs.valeur;
                                        }
                                        else
                                        {
                                            // A numeric value is used as an index. A negative
                                            // value or an empty list leaves the selection alone.
                                            // An index past the end makes the setter throw, which
                                            // the outer catch turns into a device-type error.
                                            if (Convert.ToInt32(champs.valeur) >= 0 && (ctrl as ComboBox).Items.Count > 0)
                                                (ctrl as ComboBox).SelectedIndex = Convert.ToInt32(champs.valeur);
                                        }
                                        break;

                                    case "System.Windows.Forms.CheckBox":
                                        (ctrl as CheckBox).Checked = champs.valeur.ToString() == "1";
                                        break;

                                    case "System.Windows.Forms.DateTimePicker":
                                        // A missing date shows 1 January 2000. A non-null value
                                        // must be a DateTime, or the cast throws into the outer
                                        // catch.
                                        if (champs.valeur != null)
                                            (ctrl as DateTimePicker).Value = (DateTime)champs.valeur;
                                        else
                                            (ctrl as DateTimePicker).Value = new DateTime(2000, 1, 1);

                                        break;
                                }
                            }
                        }
                        // The conversion boxes follow whether a conversion unit ended up selected.
                        // They are set again after each option, so their final state matches the
                        // last option applied.
                        this.CHB_convertirV1.Checked = this.CMB_UniteConvV1.SelectedItem != null;
                        this.CHB_convertirV2.Checked = this.CMB_UniteConvV2.SelectedItem != null;
                        this.CHB_convertirV3.Checked = this.CMB_UniteConvV3.SelectedItem != null;
                        
                    }

                    // The designation shown comes from the identified logger, not from the option
                    // list.
                    this.LBL_designation.Text = apparConnecte.Designation;
                    // Any comma in the firmware version text, which an option may have filled, is
                    // shown as a dot.
                    this.LBL_vSoft.Text = this.LBL_vSoft.Text.Replace(",", ".");
                    // A channel's thresholds are active only when at least one of those read is non-zero, so a
                    // pair of 0/0 thresholds (a logger without alarm) reads as disabled.
                    for (int n = 1; n <= 3; n++)
                        apparConnecte.Voies[n - 1].activerSeuil = apparConnecte.Configurations.Exists(o => (o.nom == "SeuilBasV" + n || o.nom == "SeuilHautV" + n) && Convert.ToDouble(o.valeur) != 0);
                    // Finalisation runs only after every option and threshold flag is in place,
                    // and still inside the try. Its failures are reported the same way as loading
                    // failures.
                    Finalisation();
                }
                catch
                {
                    // Any exception while applying options is reported through the same progress
                    // callback as a device-type error. The form is then marked to close on load.
                    this.Avancement(-1, Appareil.progressState.erreur_typeAppareil);
                    erreur = true;
                }
            }
            else
            {
                // Identification failed, so no lists are filled and the Load handler will close
                // the form.
                erreur = true;
            }
            // The loading window is closed on both the success and the failure paths.
            chargement.Close();
        }
        #endregion

    }
}
