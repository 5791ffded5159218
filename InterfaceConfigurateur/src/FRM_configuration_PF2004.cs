/*
 * Windows Forms dialog that detects a connected Poste_fixe_2004 device and shows its configuration
 * values in the form's controls. The parameterized constructor first runs the default one, which
 * wires handlers, applies themes, loads the language and sets the port and slave number in
 * Configurations.Global. It then overrides those globals with the caller's values, filters the
 * slave list and calls DetecterAppareil. DetecterAppareil builds the device object, identifies it,
 * calls Initialisation to fill the unit lists and alarm labels, then copies each device option
 * into the controls FormUtils.FindControlByTag returns for that option's name. Failures set the
 * erreur flag, and the Load handler closes the form when that flag is set.
 */
namespace InterfaceConfigurateur
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using SOFT_BUSINESS.Classes.Devices;
    using EVBEBEX;
    using EVBEBEX.MenuToolbar;
    using EVBEBEX.Panel;
    using EVBEBEX.PictureBox;
    using SOFT_UTILS;
    using Configuration = global::Configuration;

    public partial class FRM_configuration_PF2004 : Form
    {
        private HoverGradientButton btnSelectionner;
        private FRM_chargementShadow chargement;
        /// <summary>
        /// Device object created by DetecterAppareil; each call replaces it, after first hiding the
        /// controls tied to the previous object's options.
        /// </summary>
        private Appareils.Poste_fixe_2004 apparConnecte;
        /// <summary>
        /// Owner form resolved from the handle passed to the parameterized constructor; it stays
        /// null when only the default constructor runs.
        /// </summary>
        private Form oblevo;
        /// <summary>
        /// Database path: the default constructor reads it from the "BDD" setting, and the
        /// parameterized constructor then replaces it with its argument before detection uses it.
        /// </summary>
        private string cheminBDD = "";
        /// <summary>
        /// Slaves kept after the constructor's filter, not the caller's full list.
        /// </summary>
        private List<Slave> appareils;
        /// <summary>
        /// Slave being configured: its Number is excluded from appareils, and Initialisation reads
        /// its AlarmConfigList.
        /// </summary>
        private Slave appareil;
        /// <summary>
        /// For thermocouple and micromanovacuometer devices, Initialisation appends one array of
        /// unit items per channel combo, four per call; nothing here clears the list.
        /// </summary>
        private List<object[]> unites;
        /// <summary>
        /// SelectedIndex of each unit combo, appended in the order the matching options are bound,
        /// and -1 when no item is selected.
        /// </summary>
        private List<int> unitesSelectionner = new List<int>();
        private List<ComputedFunction> voiesCalcule = new List<ComputedFunction>();
        /// <summary>
        /// Set when detection, binding or loading fails; the Load handler closes the form when it
        /// is true.
        /// </summary>
        private bool erreur;
        /// <summary>
        /// Serial speed passed to Poste_fixe_2004; 19200 unless the parameterized constructor
        /// supplies another value.
        /// </summary>
        private int vitesse = 19200;

        private System.ComponentModel.IContainer components;

        public FRM_configuration_PF2004()
        {
            this.InitializeComponent();

            this.NUD_diametreIN.ValueChanged += NUD_diametreIN_ValueChanged;
            this.NUD_LargeurIN.ValueChanged += NUD_LargeurIN_ValueChanged;
            this.NUD_longueurIN.ValueChanged += NUD_longueurIN_ValueChanged;
            this.NUD_diametreMM.ValueChanged += NUD_diametreMM_ValueChanged;
            this.NUD_LargeurMM.ValueChanged += NUD_LargeurMM_ValueChanged;
            this.NUD_longueurMM.ValueChanged += NUD_longueurMM_ValueChanged;
            this.numericUpDown6.ValueChanged += numericUpDown6_ValueChanged;
            this.numericUpDown7.ValueChanged += numericUpDown7_ValueChanged;
            this.numericUpDown8.ValueChanged += numericUpDown8_ValueChanged;
            this.numericUpDown5.ValueChanged += numericUpDown5_ValueChanged;
            this.numericUpDown47.ValueChanged += numericUpDown47_ValueChanged;
            this.numericUpDown46.ValueChanged += numericUpDown46_ValueChanged;

            this.CMB_modeAlarme1.SelectedIndexChanged += this.modeAlarme;
            this.CMB_modeAlarme2.SelectedIndexChanged += this.modeAlarme;
            this.CMB_modeAlarme3.SelectedIndexChanged += this.modeAlarme;
            this.CMB_modeAlarme4.SelectedIndexChanged += this.modeAlarme;

            this.NUD_voieRelais1.ValueChanged += this.changementVoie;
            this.NUD_voieRelais2.ValueChanged += this.changementVoie;
            this.NUD_voieRelais3.ValueChanged += this.changementVoie;
            this.NUD_voieRelais4.ValueChanged += this.changementVoie;

            this.CMB_posVirV1.SelectedIndexChanged += this.CMB_virgule_change;
            this.CMB_posVirV2.SelectedIndexChanged += this.CMB_virgule_change;
            this.CMB_posVirV3.SelectedIndexChanged += this.CMB_virgule_change;
            this.CMB_posVirV4.SelectedIndexChanged += this.CMB_virgule_change;
            HoverGradientButton bouton;
            // The foreach casts every child of PNL_onglet to HoverGradientButton, so that panel
            // must hold only such buttons.
            foreach (HoverGradientButton item in this.PNL_onglet.Controls)
            {
                bouton = item;
                DesignModule.ChangerTheme<HoverGradientButton>(ref bouton, DesignModule.ThemeCouleur.Blue);
            }
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_ecrire, DesignModule.ThemeCouleur.Gray);

            string nomLangue = "";
            Configuration.PreLoadAppSettings();
            nomLangue = Configuration.GetConfigSetting("Langue");
            // The resource file name is built from the "Langue" setting; for example, a value of
            // "en" loads Langues\LCCS.en from the startup folder.
            Traduction.ressourceTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS." + nomLangue, ".", null);
            this.cheminBDD = Configuration.GetConfigSetting("BDD");

            this.unites = new List<object[]>();
            // Translation runs here with the configured language, before the parameterized
            // constructor replaces the resource manager.
            Traduction.Traduire(this);
            Configurations.Global.portName = Configuration.GetConfigSetting("Port");
            Configurations.Global.numEsclaveModBus = Convert.ToInt32(Configuration.GetConfigSetting("Esclave"));
            // Communication starts disabled; only the parameterized constructor turns it on.
            Configurations.Global.communicationModBus = false;
            Configurations.Global.numSerie = "00.00.0000";
        }

        /// <summary>
        /// Runs the default constructor first, so its global settings are in place before being
        /// overwritten here, and ends by calling DetecterAppareil, which the default constructor
        /// never calls.
        /// </summary>
        public FRM_configuration_PF2004(string numSerie, string cheminBDD, int numEsclaveModBus, int numPort, IntPtr handle, List<Slave> appareils, List<ComputedFunction> voiesCalculer, Slave appareil, int vitesse)
            : this()
        {
            this.oblevo = SOFT_UTILS.FormUtils.FromHandle(handle);
            this.vitesse = vitesse;
            // Removes the second page of TC_voie.
            TC_voie.TabPages.RemoveAt(1);
            foreach (Control item in this.Controls)
            {
                if (item is GraphicPanel)
                    item.SetBounds(item.Location.X, item.Location.Y - 12, item.Width, item.Height + 12);
            }
            this.Text = "Oblevo";
            this.cheminBDD = cheminBDD;
            this.appareil = appareil;
            this.appareils = new List<Slave>();
            #region Selection des appareils à mettre dans la liste et qui sont esclave de l'appareil
            // A slave is kept only with protocol P0 and a number other than this device's. Names
            // containing ATT, ATE or MR100 are kept only for a DeviceNornerenMBus in
            // AssociatedThermopile4K mode or any DeviceAdamMBus. All other names are kept.
            // Matching is case-sensitive.
            foreach (Slave item in appareils)
            {
                if (item.ProtocolKey == "P0")
                {
                    if (item.Number != appareil.Number)
                    {
                        if (item.Name.Contains("ATT") || item.Name.Contains("ATE") || item.Name.Contains("MR100"))
                        {
                            if (item is DeviceNornerenMBus)
                            {
                                if ((item as DeviceNornerenMBus).AfficheurMode == AfficheurMode.AssociatedThermopile4K)
                                {
                                    this.appareils.Add(item);
                                }
                            }
                            else if (item is DeviceAdamMBus)
                            {
                                this.appareils.Add(item);
                            }
                        }
                        else
                        {
                            this.appareils.Add(item);
                        }
                    }
                }
            }
            #endregion
            Configuration.PreLoadAppSettings();
            // Replaces the resource manager with the French one, so later lookups such as the
            // loading message in DetecterAppareil use French whatever "Langue" says.
            Traduction.ressourceTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS.fr", ".", null);

            this.voiesCalcule = voiesCalculer;
            Configurations.Global.numSerie = numSerie;
            Configurations.Global.numEsclaveModBus = numEsclaveModBus;
            Configurations.Global.Oblevo = true;
            // Communication is enabled for any slave number of 0 or more; -1 or lower leaves it
            // off.
            Configurations.Global.communicationModBus = numEsclaveModBus > -1;
            // For example, numPort 3 gives the port name "COM3".
            Configurations.Global.portName = "COM" + numPort;
            DesignModule.ChangerTheme<GraphicPanel>(ref this.graphicPanel1, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_alarme, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_Communication, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_es, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_Generalite, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_reglages, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_vitDeb, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<GraphicPanel>(ref this.PNL_voiePF, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_generalite, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_alarme, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_communications, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_ecrire, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_es, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_historique, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_reglages, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_voies, DesignModule.ThemeCouleur.Gray);
            DesignModule.ChangerTheme<HoverGradientButton>(ref this.BTN_vitDeb, DesignModule.ThemeCouleur.Gray);

            // Detection runs inside the constructor, so erreur may already be true when the Load
            // handler runs.
            DetecterAppareil();
        }

        /// <summary>
        /// Relies on apparConnecte set by DetecterAppareil; if it is null, reading Designation
        /// throws, the catch shows the message, sets erreur and the form closes.
        /// </summary>
        private void FRM_configuration_PF2004_Load(object sender, EventArgs e)
        {
            try
            {
                // Only designations containing ATT or ATE, case-sensitive, take this path.
                if (apparConnecte.Designation.Contains("ATT") || apparConnecte.Designation.Contains("ATE"))
                {
                    // Both branches set both buttons. When analogOFF was already checked it is set
                    // again last; otherwise numeriqueON is set last. The order of these
                    // assignments decides the final state and which CheckedChanged handlers run.
                    if (RDB_analogOFF.Checked)
                    {
                        RDB_numeriqueON.Checked = true;
                        RDB_analogOFF.Checked = true;
                    }
                    else
                    {
                        RDB_analogOFF.Checked = true;
                        RDB_numeriqueON.Checked = true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                erreur = true;
            }
            // erreur covers both this handler's exception and failures recorded earlier by
            // DetecterAppareil.
            if (erreur)
                this.Close();
        }

        /// <summary>
        /// Rebuilds the controls that depend on the detected device; DetecterAppareil calls it only
        /// after Identifier succeeds and before option values are bound.
        /// </summary>
        private void Initialisation()
        {
            this.CMB_unitV1.Items.Clear();
            this.CMB_unitV2.Items.Clear();
            this.CMB_unitV3.Items.Clear();
            this.CMB_unitV4.Items.Clear();
            this.LB_options.Items.Clear();
            this.DGV_mesure.Rows.Clear();
            // Each channel 1 to 4 must have min, max and two threshold NumericUpDown controls with
            // these exact names; the cast through "as" yields null for any other control type.
            for (int i = 1; i <= 4; i++)
            {
                (FormUtils.FindControlByName(this, "NUD_minV" + i) as NumericUpDown).DecimalPlaces = 0;
                (FormUtils.FindControlByName(this, "NUD_maxV" + i) as NumericUpDown).DecimalPlaces = 0;
                (FormUtils.FindControlByName(this, "NUD_seuil1Alarme" + i) as NumericUpDown).DecimalPlaces = 0;
                (FormUtils.FindControlByName(this, "NUD_seuil2Alarme" + i) as NumericUpDown).DecimalPlaces = 0;
            }

            // All four unit combos receive the same keys in the same order, so one index means the
            // same unit on every channel.
            foreach (KeyValuePair<string, string> item in this.apparConnecte.Unites)
            {
                this.CMB_unitV1.Items.Add(item.Key);
                this.CMB_unitV2.Items.Add(item.Key);
                this.CMB_unitV3.Items.Add(item.Key);
                this.CMB_unitV4.Items.Add(item.Key);
            }

            if (this.apparConnecte.Type == Appareils.Poste_fixe_2004.Classe.THERMOCOUPLE || this.apparConnecte.Type == Appareils.Poste_fixe_2004.Classe.MICROMANOVACUOMETRE)
            {
                object[] obj1 = new object[this.CMB_unitV1.Items.Count];
                this.CMB_unitV1.Items.CopyTo(obj1, 0);
                object[] obj2 = new object[this.CMB_unitV2.Items.Count];
                this.CMB_unitV2.Items.CopyTo(obj2, 0);
                object[] obj3 = new object[this.CMB_unitV3.Items.Count];
                this.CMB_unitV3.Items.CopyTo(obj3, 0);
                object[] obj4 = new object[this.CMB_unitV4.Items.Count];
                this.CMB_unitV4.Items.CopyTo(obj4, 0);
                this.unites.Add(obj1);
                this.unites.Add(obj2);
                this.unites.Add(obj3);
                this.unites.Add(obj4);
            }

            // Only three LED/relay splits are handled: 2 and 2, 0 and 4, 4 and 0. Any other
            // combination keeps the existing tab labels, and all four tab pages must exist.
            if (this.apparConnecte.NbAlarmeLED == 2 && this.apparConnecte.NbAlarmeRelais == 2)
            {
                this.TC_alarmes.TabPages[0].Text = "Relais 1";
                this.TC_alarmes.TabPages[1].Text = "Relais 2";
                this.TC_alarmes.TabPages[2].Text = "LED 1";
                this.TC_alarmes.TabPages[3].Text = "LED 2";
            }
            else if (this.apparConnecte.NbAlarmeLED == 0 && this.apparConnecte.NbAlarmeRelais == 4)
            {
                this.TC_alarmes.TabPages[0].Text = "Relais 1";
                this.TC_alarmes.TabPages[1].Text = "Relais 2";
                this.TC_alarmes.TabPages[2].Text = "Relais 3";
                this.TC_alarmes.TabPages[3].Text = "Relais 4";
            }
            else if (this.apparConnecte.NbAlarmeLED == 4 && this.apparConnecte.NbAlarmeRelais == 0)
            {
                this.TC_alarmes.TabPages[0].Text = "LED 1";
                this.TC_alarmes.TabPages[1].Text = "LED 2";
                this.TC_alarmes.TabPages[2].Text = "LED 3";
                this.TC_alarmes.TabPages[3].Text = "LED 4";
            }

            // The Count guards let a list shorter than four entries fill only the first
            // checkboxes; for example, two entries set R1 and R2 and leave R3 and R4 unchanged.
            if (this.appareil.AlarmConfigList.Count > 0) this.CHB_aquitR1.Checked = this.appareil.AlarmConfigList[0].Ackownledge;
            if (this.appareil.AlarmConfigList.Count > 1) this.CHB_aquitR2.Checked = this.appareil.AlarmConfigList[1].Ackownledge;
            if (this.appareil.AlarmConfigList.Count > 2) this.CHB_aquitR3.Checked = this.appareil.AlarmConfigList[2].Ackownledge;
            if (this.appareil.AlarmConfigList.Count > 3) this.CHB_aquitR4.Checked = this.appareil.AlarmConfigList[3].Ackownledge;
        }

        private void DetecterAppareil()
        {
            // On re-detection, hides every control bound to the previous device's options; the
            // binding loop then shows only those of the newly identified device.
            if (this.apparConnecte != null)
            {
                foreach (Appareils.Appareil.Option item in this.apparConnecte.Configurations)
                {
                    foreach (Control item1 in FormUtils.FindControlByTag(this, item.nom))
                    {
                        item1.Visible = false;
                    }
                }
            }
            this.apparConnecte = new Appareils.Poste_fixe_2004(Configurations.Global.portName, Configurations.Global.numEsclaveModBus, this.cheminBDD, this.vitesse);
            this.chargement = new FRM_chargementShadow(Traduction.GetTraduction("CHARGEMENT_Init"));
            // The parameterized constructor sets Oblevo to true before calling this, so in that
            // path the loading form is not TopMost and is owned by the oblevo form.
            this.chargement.TopMost = !Configurations.Global.Oblevo;
            this.chargement.Owner = this.oblevo;
            this.chargement.Show();

            // When identification fails, erreur is set without a message here and nothing is
            // bound.
            if (this.apparConnecte.Identifier(Avancement))
            {
                Initialisation();
                this.RPB_appareil.Visible = true;
                this.RPB_appareil.Image = this.apparConnecte.ImageAppareil;
                try
                {
                    // A control is made visible as soon as its tag matches, but it is bound only
                    // when its runtime type name equals typeDotNet.
                    for (int cpt = 0; cpt < this.apparConnecte.Configurations.Count; cpt++)//Récupération des valeurs de chaque control
                    {
                        Appareils.Appareil.Option val = this.apparConnecte.Configurations[cpt];
                        foreach (Control item in FormUtils.FindControlByTag(this, val.nom))
                        {
                            item.Visible = true;
                            if (item.GetType().ToString() == val.typeDotNet)
                            {
                                // Writing val back at index cpt makes the list entry carry the
                                // control reference; if several matching controls share a tag, the
                                // last one processed is the one kept.
                                val.control = item;
                                this.apparConnecte.Configurations[cpt] = val;
                                switch (val.typeDotNet)
                                {
                                    case "System.Windows.Forms.NumericUpDown":
                                        NumericUpDown numeric = item as NumericUpDown;
                                        // Out-of-range values fall back to Minimum. A value with a
                                        // comma or dot is used as a decimal, for example "12.5"
                                        // gives 12.5; any other value goes through
                                        // Convert.ToInt32, for example "7" gives 7.
                                        decimal valeurNormalisee = Configurations.Global.ValeurDecimale(val.valeur);
                                        if (valeurNormalisee >= numeric.Minimum && valeurNormalisee <= numeric.Maximum)
                                        {
                                            if (val.valeur.ToString().Contains(",") || val.valeur.ToString().Contains("."))
                                                numeric.Value = valeurNormalisee;
                                            else
                                                numeric.Value = Convert.ToInt32(val.valeur);
                                        }
                                        else
                                        {
                                            numeric.Value = numeric.Minimum;//Si la valeur n'est pas bonne, affiche la valeur mini
                                        }
                                        break;

                                    case "System.Windows.Forms.RadioButton":
                                        // A button whose name contains "ON" (case-sensitive) is
                                        // checked when the value is "1"; any other button is
                                        // checked when it is "0". "OFF" does not contain "ON", so
                                        // RDB_analogOFF matches "0".
                                        int valeurOn = Convert.ToInt32(item.Name.Contains("ON"));
                                        string name = "" + valeurOn;
                                        (item as RadioButton).Checked = val.valeur.ToString() == name;
                                        break;

                                    case "System.Windows.Forms.Label":
                                    case "System.Windows.Forms.TextBox":
                                        item.Text = (val.valeur).ToString();
                                        break;

                                    case "System.Windows.Forms.ComboBox":
                                        // An empty format or indice 10 means the value is an item
                                        // index, applied only when it is between 0 and Count minus
                                        // 1. Otherwise the combo selects the item equal to the
                                        // value.
                                        if (val.format == "" || val.indice == 10)
                                        {
                                            if (Convert.ToInt32(val.valeur) >= 0 && (item as ComboBox).Items.Count > 0 && Convert.ToInt32(val.valeur) < (item as ComboBox).Items.Count)
                                                (item as ComboBox).SelectedIndex = Convert.ToInt32(val.valeur);
                                        }
                                        else
                                        {
                                            (item as ComboBox).SelectedItem = val.valeur;
                                        }
                                        // Records the unit index only after the selection above
                                        // has been applied; the entries follow option order, not
                                        // channel number.
                                        switch (val.nom)
                                        {
                                            case "uniteV1":
                                                unitesSelectionner.Add(CMB_unitV1.SelectedIndex);
                                                break;
                                            case "uniteV2":
                                                unitesSelectionner.Add(CMB_unitV2.SelectedIndex);
                                                break;
                                            case "uniteV3":
                                                unitesSelectionner.Add(CMB_unitV3.SelectedIndex);
                                                break;
                                            case "uniteV4":
                                                unitesSelectionner.Add(CMB_unitV4.SelectedIndex);
                                                break;
                                        }
                                        break;

                                    case "System.Windows.Forms.CheckBox":
                                        (item as CheckBox).Checked = val.valeur.ToString() == "1";
                                        break;

                                    case "System.Windows.Forms.DateTimePicker":
                                        // A null value shows a fixed default date instead.
                                        if (val.valeur != null)
                                            (item as DateTimePicker).Value = (DateTime)val.valeur;
                                        else
                                            (item as DateTimePicker).Value = new DateTime(2000, 1, 1);
                                        break;

                                    case "InterfaceConfigurateur.Afficheur_digital":
                                        // Digit displays are filled only for indice above 0, and
                                        // the thermocouple flag is passed along to SetDigitsValue.
                                        if (val.indice > 0)
                                        {
                                            bool C = this.apparConnecte.Type == Appareils.Poste_fixe_2004.Classe.THERMOCOUPLE;
                                            (item as Afficheur_digital).SetDigitsValue(Convert.ToInt32(val.valeur), val.indice, C);
                                        }
                                        break;
                                }
                            }
                        }
                    }
                    this.LBL_designation.Text = this.apparConnecte.Designation;
                    Finalisation();
                }
                catch (Exception ex)
                {
                    // Any exception during binding, designation or Finalisation is reported here
                    // and sets erreur, so the Load handler then closes the form.
                    MessageBox.Show(ex.Message, "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    erreur = true;
                }
            }
            else
            {
                erreur = true;
            }
        }
    }
}
