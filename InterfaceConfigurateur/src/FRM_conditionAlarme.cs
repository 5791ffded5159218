/*
 * Edits one alarm condition through a modal dialog. The constructor lists the eligible slaves,
 * adds a final "Voies calculer" entry when computed functions exist, and then preselects the mode,
 * device, channel and numeric values from the condition. Selecting a device fires a handler that
 * rebuilds the channel list, and selecting a channel updates the unit labels, so the channel list
 * only has entries once a device index is set. Validate writes the controls back into the caller's
 * condition and closes with OK. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes;
using System.Linq;

namespace InterfaceConfigurateur
{
    internal partial class FRM_conditionAlarme : Form
    {
        #region ATTRIBUS

        /// <summary>
        /// Replaced by the caller's condition in the constructor, so the dialog returns that same
        /// object through AlarmConfigCondition.
        /// </summary>
        private AlarmConfigCondition acc = new AlarmConfigCondition();

        /// <summary>
        /// Holds only the slaves that got a device entry, in the same order, so a device combo
        /// index is also an index into this list. The computed entry, when present, has no element
        /// here.
        /// </summary>
        List<SOFT_BUSINESS.Classes.Devices.Slave> appareils = new List<SOFT_BUSINESS.Classes.Devices.Slave>();
        /// <summary>
        /// When this list is non-empty, the last device entry means computed functions; every
        /// method checks that convention.
        /// </summary>
        List<SOFT_BUSINESS.Classes.Devices.ComputedFunction> voiesCalculer = new List<SOFT_BUSINESS.Classes.Devices.ComputedFunction>();
        
        /// <summary>
        /// La condition éditée (modifiée en place)
        /// </summary>
        public AlarmConfigCondition AlarmConfigCondition { get { return acc; } }

        #endregion

        #region CONSTRUCTEURS

        public FRM_conditionAlarme(List<SOFT_BUSINESS.Classes.Devices.Slave> appareils, 
            List<SOFT_BUSINESS.Classes.Devices.ComputedFunction> voiesCalculer, 
            AlarmConfigCondition acc)
        {
            int index = 0;
            int selectedIndex = 0;
            int selectedIndexVoie = 0;

            this.voiesCalculer = voiesCalculer;

            InitializeComponent();

            this.appareils.Clear();
            foreach (SOFT_BUSINESS.Classes.Devices.Slave ap in appareils)
            {
                // Slaves whose name contains ATT, ATE or MR100 are listed only when they are
                // DeviceNornerenMBus in WindowCom display mode; all other slaves are listed. A
                // skipped slave does not advance index, which keeps combo positions and list
                // positions aligned.
                if (ap.Name.Contains("ATT") || ap.Name.Contains("ATE") || ap.Name.Contains("MR100"))
                {
                    if ((ap is SOFT_BUSINESS.Classes.Devices.DeviceNornerenMBus) && 
                        (ap as SOFT_BUSINESS.Classes.Devices.DeviceNornerenMBus).AfficheurMode == SOFT_BUSINESS.Classes.Devices.AfficheurMode.WindowCom)
                    {
                        this.CMB_selectionAppareil.Items.Add(ap.FullName);
                        this.appareils.Add(ap);
                        // Here acc is the constructor parameter, because the field is only
                        // assigned below. If several slaves share that number, the last match
                        // wins.
                        if (ap.Number == acc.Esclave)
                            selectedIndex = index;
                        index++;
                    }
                }
                else
                {
                    this.CMB_selectionAppareil.Items.Add(ap.FullName);
                    this.appareils.Add(ap);
                    if (ap.Number == acc.Esclave)
                        selectedIndex = index;
                    index++;
                }
            }

            if (voiesCalculer.Count > 0)
            {
                // Appended after all slaves, so its position is Items.Count - 1; with three slaves
                // listed it lands at index 3. Nothing may be added after it.
                CMB_selectionAppareil.Items.Add("Voies calculer");
                // A COMPUTED condition overrides any slave match found above.
                if (acc.TypeLinkConfigCondition == AlarmConfigCondition.eTypeLinkConfigCondition.COMPUTED)
                {
                    selectedIndex = CMB_selectionAppareil.Items.Count - 1;
                }
            }

            this.acc = acc;

            try
            {
                // Indices follow the order of the mode combo items (Front montant, Front
                // descendant, Regulation, Surveillance), and BTN_valider_Click reverses this
                // mapping. Setting SelectedIndex fires the mode handler, which enables the second
                // threshold for indices 2 and 3.
                switch (acc.AlarmMode)
                {
                    case Alarm.eAlarmMode.UP_EDGE:
                    // TEST, INTERVAL_VALUE and the other modes (Aucun of a new condition) have no
                    // entry of their own and are shown as the first mode. Validating then saves
                    // them as UP_EDGE.
                    case SOFT_BUSINESS.Classes.Alarm.eAlarmMode.TEST:
                    case SOFT_BUSINESS.Classes.Alarm.eAlarmMode.INTERVAL_VALUE:
                    default:
                        CMB_modeDeclenchement.SelectedIndex = 0;
                        break;
                    case Alarm.eAlarmMode.DOWN_EDGE:
                        CMB_modeDeclenchement.SelectedIndex = 1;
                        break;
                    case Alarm.eAlarmMode.OUT_INTERVAL_VALUE:
                        CMB_modeDeclenchement.SelectedIndex = 2;
                        break;
                    case Alarm.eAlarmMode.THRESHOLD1:
                        CMB_modeDeclenchement.SelectedIndex = 3;
                        break;
                }
            }
            catch (Exception)
            {
                CMB_modeDeclenchement.SelectedIndex = 0;
            }

            //Sélection par défaut, première voie du premier appareil ou de l'appareil correspondant à la voie associée à l'alarme
            //Si la voie associée à l'alarme n'existe plus dans les voies,
            //on sélectionne par défaut la première voie du premier appareil
            if (CMB_selectionAppareil.Items.Count > 0)
            {
                try
                {
                    // Setting the index fires CMB_selectionAppareil_SelectedIndexChanged, which
                    // fills CMB_selectionVoie; the scan below depends on that list. An
                    // out-of-range index falls back to the first device.
                    CMB_selectionAppareil.SelectedIndex = selectedIndex;
                }
                catch (Exception)
                {
                    CMB_selectionAppareil.SelectedIndex = 0;
                }

                // Computed conditions keep their function number in Esclave, and device conditions
                // keep theirs in Channel, so the key compared depends on the selected entry. With
                // entry Constants 1, 2, 4 and Channel 4, the loop stops with selectedIndexVoie at
                // 2. With no match it ends equal to Count, and the first entry chosen by the
                // handler stays selected.
                foreach (Configurations.Global.ListItem item in CMB_selectionVoie.Items)
                {
                    if (CMB_selectionAppareil.SelectedIndex == CMB_selectionAppareil.Items.Count - 1 &&
                        voiesCalculer.Count > 0)
                    {
                        if (item.Constant == acc.Esclave)
                        {
                            break;
                        }
                    }
                    else
                    {
                        if (item.Constant == acc.Channel)
                        {
                            break;
                        }
                    }
                    selectedIndexVoie++;
                }

                if (CMB_selectionVoie.Items.Count > 0 && CMB_selectionVoie.Items.Count > selectedIndexVoie)
                {
                    CMB_selectionVoie.SelectedIndex = selectedIndexVoie;
                }
            }

            // NumericUpDown throws if a value lies outside its Minimum and Maximum. The thresholds
            // keep the default range of 0 to 100, and the timers allow 0 to 50000.
            NUD_sueil1.Value = acc.Seuil1;
            NUD_seuil2.Value = acc.Seuil2;
            NUD_tempoDeclenchement.Value = acc.Temporisation1;
            NUD_tempoRetourAlarme.Value = acc.Temporisation2;
            CHB_active.Checked = acc.Active;
        }

        #endregion

        #region METHODES

        /// <summary>
        /// Both a device and a channel must be selected. Otherwise only a message is shown, the
        /// dialog stays open and the condition is untouched.
        /// </summary>
        private void BTN_valider_Click(object sender, EventArgs e)
        {
            if (CMB_selectionAppareil.SelectedItem != null && CMB_selectionVoie.SelectedItem != null)
            {
                //Sauvegarde des informations choisis
                this.acc.Seuil1 = NUD_sueil1.Value;
                this.acc.Seuil2 = NUD_seuil2.Value;
                // The timers are stored as whole numbers of seconds, which Convert.ToInt32
                // produces from the decimal values.
                this.acc.Temporisation1 = Convert.ToInt32(NUD_tempoDeclenchement.Value);
                this.acc.Temporisation2 = Convert.ToInt32(NUD_tempoRetourAlarme.Value);
                this.acc.Active = CHB_active.Checked;

                // There is no default branch, so an index of -1 would leave AlarmMode unchanged. A
                // TEST or INTERVAL_VALUE condition shown at index 0 is saved as UP_EDGE.
                switch (CMB_modeDeclenchement.SelectedIndex)
                {
                    case 0:
                        this.acc.AlarmMode = SOFT_BUSINESS.Classes.Alarm.eAlarmMode.UP_EDGE;
                        break;
                    case 1:
                        this.acc.AlarmMode = SOFT_BUSINESS.Classes.Alarm.eAlarmMode.DOWN_EDGE;
                        break;
                    case 2:
                        this.acc.AlarmMode = SOFT_BUSINESS.Classes.Alarm.eAlarmMode.OUT_INTERVAL_VALUE;
                        break;
                    case 3:
                        this.acc.AlarmMode = SOFT_BUSINESS.Classes.Alarm.eAlarmMode.THRESHOLD1;
                        break;
                }

                Configurations.Global.ListItem voieAssociee = (Configurations.Global.ListItem)CMB_selectionVoie.SelectedItem;

                // The computed branch stores the function number in Esclave and leaves Channel,
                // CodeAppareil and Unite as they were.
                if (voiesCalculer.Count > 0 && CMB_selectionAppareil.SelectedIndex == CMB_selectionAppareil.Items.Count -1) // Dernier element de la liste --> Voies calculer
                {
                    this.acc.Appareil = CMB_selectionAppareil.SelectedItem.ToString();
                    this.acc.TypeLinkConfigCondition = AlarmConfigCondition.eTypeLinkConfigCondition.COMPUTED;
                    this.acc.Esclave = (int)voieAssociee.Constant;
                }
                else
                {
                    this.acc.Appareil = CMB_selectionAppareil.SelectedItem.ToString();
                    this.acc.TypeLinkConfigCondition = AlarmConfigCondition.eTypeLinkConfigCondition.ALARM;
                    this.acc.CodeAppareil = appareils[CMB_selectionAppareil.SelectedIndex].Code;
                    this.acc.Esclave = appareils[CMB_selectionAppareil.SelectedIndex].Number;
                    // The unit is looked up by channel Number - 1 rather than by combo index,
                    // because the channel combo lists only enabled channels. This assumes channel
                    // numbers are 1-based positions in Channels: channel 3 reads Channels[2].
                    this.acc.Unite = appareils[CMB_selectionAppareil.SelectedIndex].Channels[(int)voieAssociee.Constant - 1].Unite;
                    this.acc.Channel = (int)voieAssociee.Constant;
                }

                // Stores the display text of the mode, for example "Regulation" for index 2.
                this.acc.Mode = CMB_modeDeclenchement.SelectedItem.ToString();

                // The caller reads the OK result and then the AlarmConfigCondition property.
                base.DialogResult = DialogResult.OK;
                base.Close();
            }
            else
            {
                MessageBox.Show("Données manquantes");
            }
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            // Nothing has been written to the condition at this point, so cancelling leaves it as
            // it was passed in.
            base.DialogResult = DialogResult.Cancel;
            base.Close();
        }

        /// <summary>
        /// Computed entries are only enabled functions with ProtocoleFonction "P0", keyed by
        /// function Number. Device entries are the enabled channels of appareils at the same index,
        /// keyed by channel Number. Both keep their unit in Commentaire for the unit labels.
        /// </summary>
        private void CMB_selectionAppareil_SelectedIndexChanged(object sender, EventArgs e)
        {
            CMB_selectionVoie.Items.Clear();

            if (voiesCalculer.Count > 0 && CMB_selectionAppareil.SelectedIndex == CMB_selectionAppareil.Items.Count - 1) // Voies calculer
            {
                foreach (SOFT_BUSINESS.Classes.Devices.ComputedFunction fonctionCalculer in voiesCalculer)
                {
                    if (fonctionCalculer.Enabled && fonctionCalculer.ProtocoleFonction == "P0") //Fonction que l'on peut utiliser pour les alarmes
                    {
                        Configurations.Global.ListItem listItemFoncCalcule = new Configurations.Global.ListItem(fonctionCalculer.Name, fonctionCalculer.Number);
                        listItemFoncCalcule.Commentaire = fonctionCalculer.Unite;
                        this.CMB_selectionVoie.Items.Add(listItemFoncCalcule);
                    }
                }
            }
            else
            {
                foreach (SOFT_BUSINESS.Classes.Devices.Channel ch in appareils[CMB_selectionAppareil.SelectedIndex].Channels)
                {
                    if (ch.Enabled)
                    {
                        Configurations.Global.ListItem item = new Configurations.Global.ListItem(ch.FullNameWithUnit, ch.Number);
                        item.Commentaire = ch.Unite;
                        this.CMB_selectionVoie.Items.Add(item);
                    }
                }
            }

            // Selecting the first entry fires the channel handler, which refreshes the units. An
            // empty list leaves the labels with their previous text.
            if (CMB_selectionVoie.Items.Count > 0)
                CMB_selectionVoie.SelectedIndex = 0;
        }

        /// <summary>
        /// Only Regulation and Surveillance use a second threshold. Validate still saves NUD_seuil2
        /// even while it is disabled.
        /// </summary>
        private void CMB_modeDeclenchement_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CMB_modeDeclenchement.SelectedIndex)
            {
                case 0:
                    NUD_seuil2.Enabled = false;
                    break;
                case 1:
                    NUD_seuil2.Enabled = false;
                    break;
                case 2:
                    NUD_seuil2.Enabled = true;
                    break;
                case 3:
                    NUD_seuil2.Enabled = true;
                    break;
                default:
                    NUD_seuil2.Enabled = false;
                    break;
            }
        }

        private void CMB_selectionVoie_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both threshold labels show the unit of the selected entry, kept in Commentaire by
            // the device handler.
            if (CMB_selectionVoie.SelectedItem != null && CMB_selectionVoie.SelectedItem is Configurations.Global.ListItem)
            {
                Configurations.Global.ListItem voieSelectionne = (Configurations.Global.ListItem)CMB_selectionVoie.SelectedItem;
                LBL_uniteSeuil1.Text = voieSelectionne.Commentaire;
                LBL_uniteSeuil2.Text = voieSelectionne.Commentaire;
            }
        }

        #endregion
    }
}
