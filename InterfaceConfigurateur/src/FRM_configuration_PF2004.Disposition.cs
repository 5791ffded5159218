/*
 * Builds the PF2004 configuration form from name tables instead of designer code.
 * InitializeComponent creates every component field by reflection and nests the controls as
 * disposition lists them. It then lays out the plain containers in rows, tags and hides the
 * controls of optionsPF2004, and sets fixed sizes, list items and event handlers. Controle turns
 * every table name into a field, so each name must be a non-public instance field of a Control
 * type. At run time the tab buttons bring panels to the front, Finalisation adapts the screen
 * after identification, and Avancement reports progress or errors during reads and writes.
 * majInfoOblevo copies the screen's choices back to the supervision's Slave after a write.
 */
namespace InterfaceConfigurateur
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Appareils;
    using EVBEBEX.MenuToolbar;
    using SOFT_BUSINESS.Classes.Devices;
    using SOFT_UTILS;
    using static Configurations.Global;

    public partial class FRM_configuration_PF2004 : Form
    {
        /// <summary>
        /// Contents of each container, in order ("container: children"). The form holds the device header,
        /// the tab bar, one GraphicPanel per tab at the same place (BTN_onglet_Click brings one to the front)
        /// and the write button. Declared controls named nowhere here are not shown.
        /// </summary>
        private static readonly string[] disposition =
        {
            "this: graphicPanel1 graphicPanel2 PNL_Generalite PNL_voiePF PNL_es PNL_alarme PNL_Communication PNL_vitDeb PNL_reglages BTN_ecrire",
            "graphicPanel1: PNL_titre",
            "PNL_titre: RPB_appareil LBL_designation LBL_fixeNumSerie LBL_numSerie LBL_fixeVsoft LBL_vSoft LBL_switch",
            "graphicPanel2: PNL_onglet",
            "PNL_onglet: BTN_generalite BTN_voies BTN_es BTN_alarme BTN_communications BTN_vitDeb BTN_reglages BTN_historique",
            "PNL_Generalite: FLP_gen",
            "FLP_gen: GB_typeEntree GB_options GB_sondes GB_affichage GB_clavier GB_affichageKistock",
            "GB_typeEntree: RDB_analogOFF RDB_numeriqueON",
            "GB_options: LB_options",
            "GB_sondes: FLP_sondes",
            "FLP_sondes: PNL_sonde1 panel3",
            "PNL_sonde1: RPB_sonde1 LBL_fixeDesSonde1 LBL_desSonde1 LBL_fixeSerieSonde1 LBL_serieSonde1 LBL_fixeSoftSonde1 LBL_softSonde1",
            "panel3: RPB_sonde2 LBL_fixeDesSonde2 LBL_desSonde2 LBL_fixeSerieSonde2 LBL_serieSonde2 LBL_fixeSoftSonde2 LBL_softSonde2",
            "GB_affichage: label138 NUD_lum LBL_fixeContraste NUD_contraste LBL_fixeRetroEclairage RB_retroON RB_retroOFF",
            "GB_clavier: label9 RB_clavierON RB_clavierOFF label10 NUD_codageTel",
            "GB_affichageKistock: RB_Aff_ON RB_aff_OFF RB_aff_PRO",
            "PNL_voiePF: TC_voie",
            "TC_voie: tabPage5 tabPage6",
            "tabPage5: FLP_voie",
            "FLP_voie: DEVICECONFIG_VOIE_1 DEVICECONFIG_VOIE_2 DEVICECONFIG_VOIE_3 DEVICECONFIG_VOIE_4",
            "DEVICECONFIG_VOIE_1: LBL_fixeNomV1 TXB_nomAkiV1 LBL_fixeUniteV1 CMB_unitV1 LBL_voie1 CMB_voieV1 AD_v1",
            "DEVICECONFIG_VOIE_2: LBL_fixeNomV2 TXB_nomAkiV2 LBL_fixeUniteV2 CMB_unitV2 LBL_voie2 CMB_voieV2 AD_v2",
            "DEVICECONFIG_VOIE_3: LBL_fixeNomV3 TXB_nomAkiV3 LBL_fixeUniteV3 CMB_unitV3 LBL_voie3 CMB_voieV3 AD_v3",
            "DEVICECONFIG_VOIE_4: LBL_fixeNomV4 TXB_nomAkiV4 LBL_fixeUniteV4 CMB_unitV4 LBL_voie4 CMB_voieV4 AD_v4",
            "tabPage6: BTN_start BTN_stop GB_lectureInstant GB_graphique",
            "GB_lectureInstant: DGV_mesure",
            "GB_graphique: RB_tableau RB_graphique label82 LV_hist UCC_mesure",
            "PNL_es: FLP_es",
            "FLP_es: PNL_typeSortie GB_sortieV1 GB_sortieV2 GB_sortieV3 GB_sortieV4",
            "PNL_typeSortie: label107 CMB_typeSortieAnalog",
            "GB_sortieV1: label90 RB_ON_ESv1 RB_OFF_ESv1 label78 NUD_minV1 LBL_UminV1 label79 NUD_maxV1 LBL_UmaxV1 label91 CMB_posVirV1",
            "GB_sortieV2: label93 RB_ON_ESv2 RB_OFF_ESv2 label81 NUD_minV2 LBL_UminV2 label80 NUD_maxV2 LBL_UmaxV2 label92 CMB_posVirV2",
            "GB_sortieV3: label95 RB_ON_ESv3 RB_OFF_ESv3 label89 NUD_minV3 LBL_UminV3 label88 NUD_maxV3 LBL_UmaxV3 label94 CMB_posVirV3",
            "GB_sortieV4: label101 RB_ON_ESv4 RB_OFF_ESv4 label106 NUD_minV4 LBL_UminV4 label105 NUD_maxV4 LBL_UmaxV4 label102 CMB_posVirV4",
            "PNL_alarme: label2 panel13 label1 panel2 TC_alarmes",
            "panel13: RB_securiteAlarmes_ON RB_securiteAlarmes_OFF",
            "panel2: RB_beepAlarmes_ON RB_beepAlarmes_OFF",
            "TC_alarmes: tabPage1 tabPage2 tabPage3 tabPage4",
            "tabPage1: FLP_alarme1",
            "tabPage2: flowLayoutPanel1",
            "tabPage3: flowLayoutPanel2",
            "tabPage4: flowLayoutPanel3",
            "FLP_alarme1: PNL_mode1 PNL_voie1 PNL_Securite1 label35 panel1 panel11 PNL_seuilTemp1 PB_schematisation1 PNL_legendeR1",
            "flowLayoutPanel1: label48 CMB_modeAlarme2 panel4 label87 panel19 label103 panel18 panel7 GB_seuilRelais2 GB_tempoRelais2 PB_schematisation2 PNL_legendeR2",
            "flowLayoutPanel2: label61 CMB_modeAlarme3 panel5 label123 panel24 label124 panel23 panel9 GB_seuilRelais3 GB_tempoRelais3 PB_schematisation3 PNL_legendeR3",
            "flowLayoutPanel3: label70 CMB_modeAlarme4 panel6 label128 panel29 label129 panel28 panel10 GB_seuilRelais4 GB_tempoRelais4 PB_schematisation4 PNL_legendeR4",
            "PNL_mode1: label44 CMB_modeAlarme1",
            "PNL_voie1: label36 NUD_voieRelais1 LBL_unitAlarme1",
            "panel4: label45 NUD_voieRelais2 LBL_unitAlarme2",
            "panel5: label54 NUD_voieRelais3 LBL_unitAlarme3",
            "panel6: label67 NUD_voieRelais4 LBL_unitAlarme4",
            "PNL_Securite1: label34 panel8",
            "panel8: RB_beepAlarme1_ON RB_beepAlarme1_OFF",
            "panel19: RB_beepAlarme2_ON RB_beepAlarme2_OFF",
            "panel24: RB_beepAlarme3_ON RB_beepAlarme3_OFF",
            "panel29: RB_beepAlarme4_ON RB_beepAlarme4_OFF",
            "panel1: RB_securiteAlarme1_ON RB_securiteAlarme1_OFF",
            "panel18: RB_securiteAlarme2_ON RB_securiteAlarme2_OFF",
            "panel23: RB_securiteAlarme3_ON RB_securiteAlarme3_OFF",
            "panel28: RB_securiteAlarme4_ON RB_securiteAlarme4_OFF",
            "panel11: CHB_aquitR1", "panel7: CHB_aquitR2", "panel9: CHB_aquitR3", "panel10: CHB_aquitR4",
            "PNL_seuilTemp1: GB_seuilRelais1 GB_tempoRelais1",
            "GB_seuilRelais1: label38 NUD_seuil1Alarme1 LBL_unitSeuil1Alarme1 NUD_seuil2Alarme1 LBL_unitSeuil2Alarme1",
            "GB_seuilRelais2: label52 NUD_seuil1Alarme2 LBL_unitSeuil1Alarme2 NUD_seuil2Alarme2 LBL_unitSeuil2Alarme2",
            "GB_seuilRelais3: label65 NUD_seuil1Alarme3 LBL_unitSeuil1Alarme3 NUD_seuil2Alarme3 LBL_unitSeuil2Alarme3",
            "GB_seuilRelais4: label74 NUD_seuil1Alarme4 LBL_unitSeuil1Alarme4 NUD_seuil2Alarme4 LBL_unitSeuil2Alarme4",
            "GB_tempoRelais1: label42 NUD_tempo1Alarme1 label43 label11 NUD_tempo2Alarme1 label8",
            "GB_tempoRelais2: label53 NUD_tempo1Alarme2 label85 label84 NUD_tempo2Alarme2 label86",
            "GB_tempoRelais3: label66 NUD_tempo1Alarme3 label109 label104 NUD_tempo2Alarme3 label110",
            "GB_tempoRelais4: label75 NUD_tempo1Alarme4 label126 label125 NUD_tempo2Alarme4 label127",
            "PNL_legendeR1: LBL_legendeR1", "PNL_legendeR2: LBL_legendeR2", "PNL_legendeR3: LBL_legendeR3", "PNL_legendeR4: LBL_legendeR4",
            "PNL_Communication: FLP_com",
            "FLP_com: GB_RS232ModBus",
            "GB_RS232ModBus: label114 numericUpDown41 label113 comboBox21",
            "PNL_vitDeb: FLP_vitDeb",
            "FLP_vitDeb: GB_mesure GB_compensation GB_dimensions",
            "GB_mesure: label23 CMB_moyenMesure label24 NUD_coeffElemDeprimogene",
            "GB_compensation: label25 CMB_copensation label26 numericUpDown5 label140 numericUpDown6",
            "GB_dimensions: label27 CMB_typeSection LBL_fixeLongueur NUD_longueurMM label13 NUD_longueurIN label28 LBL_fixeLargeur NUD_LargeurMM label12 NUD_LargeurIN label29 " +
                "LBL_fixeDiametre NUD_diametreMM label14 NUD_diametreIN label15 label32 NUD_coeffDeb label33 CMB_unitePression",
            "PNL_reglages: FLP_reglage",
            "FLP_reglage: GB_offsets GB_integration GB_purge GB_valNormatives panel14",
            "GB_offsets: label3 label5 numericUpDown1 label4 label6 numericUpDown2 label7 numericUpDown3",
            "GB_integration: label134 NUD_inteV1 label135 NUD_inteV2 label136 NUD_inteV3 label137 NUD_inteV4",
            "GB_purge: label16 RB_ONPurge RB_OFFPurge label17 NUD_tempPurge label20 label18 NUD_interPurge label22 label19 NUD_tempoPurge label21",
            "GB_valNormatives: label96 RB_ONValNorma RB_OFFValNorma label97 NUD_pressAbsolue label98 label99 NUD_temperature label100 " +
                "label141 numericUpDown47 numericUpDown7 label142 numericUpDown46 numericUpDown8 label143",
            "panel14: label77 NUD_tempAutoCal",
        };

        /// <summary>
        /// Option names of a 2004 station in the GLOBAL database (OPTIONS of the NORNEREN_&lt;model&gt; keys) and the
        /// controls that show them ("option: controls"). DetecterAppareil shows the controls of the options the
        /// station has and fills the one whose type is the option's typeDotNet; the others stay hidden.
        /// </summary>
        private static readonly string[] optionsPF2004 =
        {
            "NumSerie: LBL_numSerie", "vSoft: LBL_vSoft",
            "NumEsclave: label114 numericUpDown41", "vitesseCom: label113 comboBox21",
            "typeEntree: GB_typeEntree RDB_analogOFF RDB_numeriqueON",
            "uniteV1: LBL_fixeUniteV1 CMB_unitV1", "uniteV2: LBL_fixeUniteV2 CMB_unitV2", "uniteV3: LBL_fixeUniteV3 CMB_unitV3", "uniteV4: LBL_fixeUniteV4 CMB_unitV4",
            "virguleV1: label91 CMB_posVirV1", "virguleV2: label92 CMB_posVirV2", "virguleV3: label94 CMB_posVirV3", "virguleV4: label102 CMB_posVirV4",
        };

        /// <summary>
        /// Resolves a table name to its control: "this" gives the form, and any other name gives
        /// the field of that name. A name with no such field makes GetField return null, so
        /// GetValue throws. A field that is not a Control fails the cast.
        /// </summary>
        private Control Controle(string nom)
        {
            // GetField searches only non-public instance fields, so a public or static control
            // field is not found.
            return nom == "this" ? this : (Control)typeof(FRM_configuration_PF2004).GetField(nom, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(this);
        }

        /// <summary>
        /// Creates every non-Form component field and names each control after its field;
        /// btnSelectionner stays null, because SelectionnerBouton tracks the selected tab in it.
        /// Controls are nested in table order, which is also their Controls order. Layout walks the
        /// table backwards, so inner containers are sized before their parents place them. Children
        /// go left to right with 3 px gaps and wrap when a row would pass 460. For example, widths
        /// 130 and 200 fill x 3 to 339, so a third child of width 130 starts a new row. GroupBoxes
        /// start at y 18, below their caption. The later Dock and SetBounds calls override the
        /// computed places.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            // Every component the designer part declares, of its declared type, named after its field.
            foreach (FieldInfo champ in typeof(FRM_configuration_PF2004).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (typeof(IComponent).IsAssignableFrom(champ.FieldType) && !typeof(Form).IsAssignableFrom(champ.FieldType) && champ.Name != "btnSelectionner")
                {
                    object composant = Activator.CreateInstance(champ.FieldType);
                    champ.SetValue(this, composant);
                    if (composant is Control) ((Control)composant).Name = champ.Name;
                }
            }
            this.SuspendLayout();
            foreach (string ligne in disposition)
            {
                string[] parties = ligne.Split(':');
                foreach (string nom in parties[1].Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                    Controle(parties[0]).Controls.Add(Controle(nom));
            }
            this.RPB_appareil.Size = new Size(60, 60);
            this.UCC_mesure.Size = new Size(450, 250);
            // The channel rows are laid out for the widest boxes (200 in digital input mode, DetecterAppareil): a label and its box a row.
            for (int i = 1; i <= 4; i++)
            {
                foreach (string nom in new[] { "TXB_nomAkiV", "CMB_unitV", "CMB_voieV" }) Controle(nom + i).Width = 200;
                foreach (string nom in new[] { "LBL_fixeNomV", "LBL_fixeUniteV", "LBL_voie" }) Controle(nom + i).Width = 130;
            }
            // Plain layout, innermost containers first: flow panels and tab controls place their children, the
            // other containers take them in rows and are sized to fit.
            for (int i = disposition.Length - 1; i >= 0; i--)
            {
                Control parent = Controle(disposition[i].Split(':')[0]);
                if (parent is FlowLayoutPanel || parent is TabControl || parent == this) continue;
                if (parent.Controls[0] is FlowLayoutPanel)
                {
                    parent.Controls[0].Dock = DockStyle.Fill;
                    ((FlowLayoutPanel)parent.Controls[0]).AutoScroll = true;
                    continue;
                }
                int x = 3, y = parent is GroupBox ? 18 : 3, hauteur = 0, largeur = 0;
                foreach (Control c in parent.Controls)
                {
                    if (x > 3 && x + c.Width > 460) { x = 3; y += hauteur + 3; hauteur = 0; }
                    c.Location = new Point(x, y);
                    x += c.Width + 3;
                    largeur = Math.Max(largeur, x);
                    hauteur = Math.Max(hauteur, c.Height);
                }
                if (!(parent is EVBEBEX.Panel.GraphicPanel || parent is TabPage)) parent.Size = new Size(largeur, y + hauteur + 3);
            }
            foreach (string ligne in optionsPF2004)
            {
                string[] parties = ligne.Split(':');
                foreach (string nom in parties[1].Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
                {
                    Controle(nom).Tag = parties[0];
                    Controle(nom).Visible = false;
                }
            }
            foreach (Control c in this.Controls)
            {
                if (c is EVBEBEX.Panel.GraphicPanel && c != graphicPanel1 && c != graphicPanel2) c.SetBounds(170, 114, 620, 486);
                foreach (Control enfant in c.Controls) if (enfant is FlowLayoutPanel || enfant is TabControl) enfant.Dock = DockStyle.Fill;
            }
            this.graphicPanel1.SetBounds(0, 0, 800, 110);
            this.PNL_titre.Location = new Point(3, 24);
            this.graphicPanel2.SetBounds(0, 114, 166, 486);
            this.PNL_onglet.AutoScroll = false;
            this.PNL_onglet.FlowDirection = FlowDirection.TopDown;
            this.TC_alarmes.Dock = DockStyle.None;
            this.TC_alarmes.SetBounds(3, 60, 600, 420);
            this.BTN_ecrire.SetBounds(640, 606, 150, 34);
            this.BTN_ecrire.Text = "Ecrire";
            this.DGV_mesure.Columns.AddRange(new DataGridViewColumn[] { this.Voie, this.Mesure });
            this.DGV_mesure.AllowUserToAddRows = false;
            this.LV_hist.Columns.AddRange(new ColumnHeader[] { this.columnHeader7, this.columnHeader8, this.columnHeader9, this.columnHeader10, this.columnHeader11 });
            this.LV_hist.View = View.Details;
            this.numericUpDown41.Maximum = 255;
            // Speeds of the station's serial link: the option vitesseCom holds the index in this list (as FRM_InitCapteur writes it).
            this.comboBox21.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "115200" });
            this.comboBox21.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i <= 4; i++)
                ((ComboBox)Controle("CMB_posVirV" + i)).Items.AddRange(new object[] { "0", "0,0", "0,00", "0,000" });

            // Tab bar: each button's Tag names the panel it brings to the front.
            foreach (HoverGradientButton bouton in this.PNL_onglet.Controls)
            {
                bouton.Size = new Size(150, 40);
                bouton.Click += this.BTN_onglet_Click;
            }
            this.BTN_generalite.Tag = "PNL_Generalite";
            this.BTN_voies.Tag = "PNL_voiePF";
            this.BTN_es.Tag = "PNL_es";
            this.BTN_alarme.Tag = "PNL_alarme";
            this.BTN_communications.Tag = "PNL_Communication";
            this.BTN_vitDeb.Tag = "PNL_vitDeb";
            this.BTN_reglages.Tag = "PNL_reglages";
            // The 2004 station's readings are on the second page of the channel tab.
            this.BTN_historique.Visible = false;

            this.Load += this.FRM_configuration_PF2004_Load;
            this.BTN_ecrire.Click += this.BTN_ecrire_Click;
            this.RB_ONValNorma.CheckedChanged += this.RB_onValNorma_CheckedChanged;
            this.RB_ONPurge.CheckedChanged += this.RB_onPurge_CheckedChanged;
            this.RDB_analogOFF.CheckedChanged += this.RDB_analogOFF_CheckedChanged;
            this.CMB_unitV1.SelectedIndexChanged += this.CMB_unit_SelectedIndexChanged;
            this.CMB_unitV2.SelectedIndexChanged += this.CMB_unit_SelectedIndexChanged;
            this.CMB_unitV3.SelectedIndexChanged += this.CMB_unit_SelectedIndexChanged;
            this.CMB_unitV4.SelectedIndexChanged += this.CMB_unit_SelectedIndexChanged;
            this.CMB_voieV1.SelectedIndexChanged += this.CMB_voieV1_SelectedIndexChanged;
            this.CMB_voieV2.SelectedIndexChanged += this.CMB_voieV2_SelectedIndexChanged;
            this.CMB_voieV3.SelectedIndexChanged += this.CMB_voieV3_SelectedIndexChanged;
            this.CMB_voieV4.SelectedIndexChanged += this.CMB_voieV4_SelectedIndexChanged;
            this.RB_ON_ESv1.CheckedChanged += this.RB_onES_CheckedChanged;
            this.RB_ON_ESv2.CheckedChanged += this.RB_onES_CheckedChanged;
            this.RB_ON_ESv3.CheckedChanged += this.RB_onES_CheckedChanged;
            this.RB_ON_ESv4.CheckedChanged += this.RB_onES_CheckedChanged;
            this.CMB_modeAlarme1.SelectedIndexChanged += this.CMB_modeAlarme1_SelectedIndexChanged;
            this.CMB_modeAlarme2.SelectedIndexChanged += this.CMB_modeAlarme2_SelectedIndexChanged;
            this.CMB_modeAlarme3.SelectedIndexChanged += this.CMB_modeAlarme3_SelectedIndexChanged;
            this.CMB_modeAlarme4.SelectedIndexChanged += this.CMB_modeAlarme4_SelectedIndexChanged;
            this.NUD_seuil1Alarme1.ValueChanged += this.NUD_seuil1Alarme1_ValueChanged;
            this.NUD_seuil2Alarme1.ValueChanged += this.NUD_seuil2Alarme1_ValueChanged;
            this.NUD_seuil1Alarme2.ValueChanged += this.NUD_seuil1Alarme2_ValueChanged;
            this.NUD_seuil2Alarme2.ValueChanged += this.NUD_seuil2Alarme2_ValueChanged;
            this.NUD_seuil1Alarme3.ValueChanged += this.NUD_seuil1Alarme3_ValueChanged;
            this.NUD_seuil2Alarme3.ValueChanged += this.NUD_seuil2Alarme3_ValueChanged;
            this.NUD_seuil1Alarme4.ValueChanged += this.NUD_seuil1Alarme4_ValueChanged;
            this.NUD_seuil2Alarme4.ValueChanged += this.NUD_seuil2Alarme4_ValueChanged;
            this.CMB_typeSection.SelectedIndexChanged += this.comboBox7_SelectedIndexChanged;
            this.CMB_moyenMesure.SelectedIndexChanged += this.CMB_moyenMesure_SelectedIndexChanged;

            this.ClientSize = new Size(800, 646);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "PF2004";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Tab bar: brings the panel named by the button's Tag to the front.
        /// </summary>
        private void BTN_onglet_Click(object sender, EventArgs e)
        {
            // The Tag set in InitializeComponent names a content panel. All content panels share
            // one place, so the panel brought to the front is the one seen. BTN_historique has no
            // Tag and stays hidden.
            HoverGradientButton bouton = (HoverGradientButton)sender;
            FormUtils.FindControlByName(this, bouton.Tag.ToString()).BringToFront();
            SelectionnerBouton(ref bouton);
        }

        /// <summary>
        /// Shows bouton as the selected tab and the previous one as not selected.
        /// </summary>
        private void SelectionnerBouton(ref HoverGradientButton bouton)
        {
            // Null only before the first selection, since InitializeComponent leaves
            // btnSelectionner unset.
            if (this.btnSelectionner != null) this.btnSelectionner.Selected = false;
            this.btnSelectionner = bouton;
            this.btnSelectionner.Selected = true;
        }

        /// <summary>
        /// Adapts the form to the identified station once its values are loaded: lists its options, shows its
        /// channels, sets units and decimals, closes the loading window and opens on the general page.
        /// </summary>
        private void Finalisation()
        {
            // Adds one translated line for each option the station reports. With none, a single
            // no-option line keeps the list from being empty.
            if (this.apparConnecte.SQR) this.LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt0"));
            if (this.apparConnecte.ModBus) this.LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt4"));
            if (this.apparConnecte.Relais) this.LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt6"));
            if (this.LB_options.Items.Count == 0) this.LB_options.Items.Add(Traduction.GetTraduction("GENERALITES_AucuneOption"));

            // Rows are shown up to NombreVoies. For example, a 2-channel station shows the
            // DEVICECONFIG_VOIE_1 and _2 rows and hides rows 3 and 4.
            for (int i = 1; i <= 4; i++)
            {
                FormUtils.FindControlByName(this, "DEVICECONFIG_VOIE_" + i).Visible = i <= this.apparConnecte.NombreVoies;
                if (i <= this.apparConnecte.NombreVoies)
                {
                    MajUnite(i);
                    // Adds one reading row per shown channel, labelled V1 to V4, with an empty
                    // value column.
                    this.DGV_mesure.Rows.Add("V" + i, "");
                }
            }
            // Guarded, since chargement may be null here.
            if (this.chargement != null) this.chargement.Close();
            // Opens on the general page, with its tab button shown as selected.
            this.PNL_Generalite.BringToFront();
            SelectionnerBouton(ref this.BTN_generalite);
        }

        /// <summary>
        /// Progress and errors of the station's identification and write (Appareil.Avancement).
        /// </summary>
        private void Avancement(int progression, Appareil.progressState etat)
        {
            // A progression of -1 means an error: etat selects the message.
            if (progression == -1)
            {
                // A progression of -1 is an error: MontrerErreur shows the message chosen by etat.
                FRM_chargementShadow.MontrerErreur(etat);
                // Opened from the supervision, a failed load leaves nothing to edit.
                if (Oblevo)
                {
                    TLP_principal.Enabled = false;
                    PNL_Generalite.Enabled = false;
                }
                // On the normal path progress goes to chargement unchecked, so a read or write
                // opens the window before reporting progress.
                if (chargement != null) chargement.Close();
            }
            else
                chargement.Avancer(progression, etat);
            // The station is read and written on the UI thread: let the progress window repaint.
            if (chargement != null) chargement.Refresh();
            // DoEvents runs queued UI messages, clicks included, while the read or write is still
            // running.
            Application.DoEvents();
        }

        /// <summary>
        /// After a successful write, hands the screen's choices back to the supervision's Slave: alarm
        /// acknowledgement, and for a digital input the source of each display (mirror of the restore in
        /// RDB_analogOFF_CheckedChanged).
        /// </summary>
        private void majInfoOblevo()
        {
            // Acknowledgement boxes pair with the Slave's alarm configurations by index, and the
            // loop stops at the shorter of the two. For example, two configurations update only R1
            // and R2.
            CheckBox[] aquittements = { CHB_aquitR1, CHB_aquitR2, CHB_aquitR3, CHB_aquitR4 };
            for (int i = 0; i < aquittements.Length && i < this.appareil.AlarmConfigList.Count; i++)
                this.appareil.AlarmConfigList[i].Ackownledge = aquittements[i].Checked;

            // Channel sources are handed back only for a Norneren Slave in digital input mode. In
            // any other case the method returns after the acknowledgements.
            DeviceNornerenMBus appareillage = this.appareil as DeviceNornerenMBus;
            if (appareillage == null || !RDB_numeriqueON.Checked) return;
            // Only displays 1 to 3 get a source; the fourth display's choice is not handed back.
            ComboBox[] sources = { CMB_unitV1, CMB_unitV2, CMB_unitV3 };
            ComboBox[] voies = { CMB_voieV1, CMB_voieV2, CMB_voieV3 };
            for (int n = 0; n < sources.Length; n++)
            {
                // DeportedChannels grows one empty link at a time, so index n exists before it is
                // read.
                if (appareillage.DeportedChannels.Count <= n) appareillage.DeportedChannels.Add(new SlaveLink());
                SlaveLink liaison = appareillage.DeportedChannels[n];
                // A ListItem selection names another station, and its Constant is that Slave's
                // Number.
                if (sources[n].SelectedItem is ListItem)
                {
                    liaison.TypeLink = SlaveLink.eTypeLink.Deportee_MBus;
                    liaison.Number = ((ListItem)sources[n].SelectedItem).Constant;
                    // The number must belong to a Slave in appareils; otherwise Find gives null
                    // and reading Code throws.
                    Slave source = this.appareils.Find(s => s.Number == liaison.Number);
                    // The voie index then maps to the source's numbering. For example, index 1
                    // gives channel 1 on an ADAM module and channel 2 on a Norneren one.
                    liaison.Code = source.Code;
                    // ADAM channels are counted from 0, Norneren channels from 1.
                    liaison.Channel = voies[n].SelectedIndex + (source is DeviceAdamMBus ? 0 : 1);
                }
                else if (this.voiesCalcule.Count > 0 && sources[n].SelectedIndex == sources[n].Items.Count - 2)
                {
                    // When computed channels exist, the second-last source entry stands for them,
                    // and the voie index is the computed channel number. For example, with 5
                    // entries, index 3 selects this case.
                    liaison.TypeLink = SlaveLink.eTypeLink.VoieCalculee;
                    liaison.Number = voies[n].SelectedIndex;
                }
                else
                {
                    // Any other choice, including no selection, is recorded as
                    // Deportee_Analogique, and Number and Channel keep their earlier values.
                    liaison.TypeLink = SlaveLink.eTypeLink.Deportee_Analogique;
                }
            }
        }
    }
}
