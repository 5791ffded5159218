/*
 * Rebuilds the four per-row source selectors of a fixed-station configuration form. When
 * RDB_analogOFF is checked, each row picks a unit from preloaded lists. Otherwise each row picks a
 * source device, a computed channel or "Aucun", and a second combo lists that source's channels.
 * RDB_analogOFF_CheckedChanged refills the CMB_unitVn combos for the current state, saving and
 * restoring unit picks through unitesSelectionner, and in device mode re-selects each row's saved
 * link from the configured device's DeportedChannels. MajUnite, reached through
 * CMB_unit_SelectedIndexChanged by the digit in the combo's name, refills a row's channel list, or
 * for a unit rescales that row's min, max and matching alarm thresholds through uniteAlarme. The
 * device lists rely on a fixed item order (devices, then an optional "Voie calculée", then "Aucun"
 * last), and several lookups find these items by position.
 */
namespace InterfaceConfigurateur
{
    using Appareils;
    using static Configurations.Global;
    using SOFT_UTILS;
    using System;
    using System.Windows.Forms;
    using SOFT_BUSINESS.Classes.Devices;

    public partial class FRM_configuration_PF2004 : Form
    {
        /// <summary>
        /// Rebuilds all four rows whenever RDB_analogOFF changes. When checked, the output groups
        /// are enabled and each CMB_unitVn is refilled from unites[n-1] at a width of 125. When
        /// unchecked, the current unit indexes are saved first, then each CMB_unitVn is refilled
        /// with source devices and the links stored on the configured device are re-selected. In
        /// both states the block at the end sets channel-selector visibility for Audiométrique and
        /// UB stations.
        /// </summary>
        private void RDB_analogOFF_CheckedChanged(object sender, EventArgs e)
        {
            if (this.RDB_analogOFF.Checked)
            {
                GB_sortieV1.Enabled = true;
                GB_sortieV2.Enabled = true;
                GB_sortieV3.Enabled = true;
                GB_sortieV4.Enabled = true;

                // The channel selectors are emptied because they only mean something once a source
                // device is picked, and MajUnite fills them again.
                CMB_voieV1.Items.Clear();
                CMB_voieV2.Items.Clear();
                CMB_voieV3.Items.Clear();
                CMB_voieV4.Items.Clear();

                // A row is refilled only when unites has a list for it, so with two lists only
                // rows 1 and 2 change. The index saved in unitesSelectionner is restored,
                // otherwise the first unit is picked; if the row's list is empty, setting index 0
                // throws ArgumentOutOfRangeException.
                if (unites.Count > 0)
                {
                    CMB_unitV1.Items.Clear();
                    foreach (object a in unites[0])
                    {
                        CMB_unitV1.Items.Add(a);
                    }
                    // unitesSelectionner is read by position: entry n is taken as row n+1's index.
                    if (unitesSelectionner.Count > 0)
                        CMB_unitV1.SelectedIndex = unitesSelectionner[0];
                    else
                        CMB_unitV1.SelectedIndex = 0;
                }
                if (unites.Count > 1)
                {
                    CMB_unitV2.Items.Clear();
                    foreach (object a in unites[1])
                    {
                        CMB_unitV2.Items.Add(a);
                    }
                    if (unitesSelectionner.Count > 1)
                        CMB_unitV2.SelectedIndex = unitesSelectionner[1];
                    else
                        CMB_unitV2.SelectedIndex = 0;
                }
                if (unites.Count > 2)
                {
                    CMB_unitV3.Items.Clear();
                    foreach (object a in unites[2])
                    {
                        CMB_unitV3.Items.Add(a);
                    }
                    if (unitesSelectionner.Count > 2)
                        CMB_unitV3.SelectedIndex = unitesSelectionner[2];
                    else
                        CMB_unitV3.SelectedIndex = 0;
                }
                if (unites.Count > 3)
                {
                    CMB_unitV4.Items.Clear();
                    foreach (object a in unites[3])
                    {
                        CMB_unitV4.Items.Add(a);
                    }
                    if (unitesSelectionner.Count > 3)
                        CMB_unitV4.SelectedIndex = unitesSelectionner[3];
                    else
                        CMB_unitV4.SelectedIndex = 0;
                }

                // Unit rows have no channel selector, so its labels and combos are hidden and
                // every field in the row is narrowed to 125.
                LBL_voie1.Visible = false;
                LBL_voie2.Visible = false;
                LBL_voie3.Visible = false;
                LBL_voie4.Visible = false;

                CMB_voieV1.Visible = false;
                CMB_voieV2.Visible = false;
                CMB_voieV3.Visible = false;
                CMB_voieV4.Visible = false;

                TXB_nomAkiV1.Width = 125;
                TXB_nomAkiV2.Width = 125;
                TXB_nomAkiV3.Width = 125;
                TXB_nomAkiV4.Width = 125;
                CMB_unitV1.Width = 125;
                CMB_unitV2.Width = 125;
                CMB_unitV3.Width = 125;
                CMB_unitV4.Width = 125;
                CMB_voieV1.Width = 125;
                CMB_voieV2.Width = 125;
                CMB_voieV3.Width = 125;
                CMB_voieV4.Width = 125;

                LBL_fixeUniteV1.Text = "Unité voie 1 :";
                LBL_fixeUniteV2.Text = "Unité voie 2 :";
                LBL_fixeUniteV3.Text = "Unité voie 3 :";
                LBL_fixeUniteV4.Text = "Unité voie 4 :";
            }
            else
            {
                // These lines leave the unit state. Outputs are disabled, and the AD_v displays
                // are hidden; MajUnite shows them only for a unit row whose last item is selected.
                GB_sortieV1.Enabled = false;
                GB_sortieV2.Enabled = false;
                GB_sortieV3.Enabled = false;
                GB_sortieV4.Enabled = false;

                AD_v1.Visible = false;
                AD_v2.Visible = false;
                AD_v3.Visible = false;
                AD_v4.Visible = false;

                // Selections are saved before the unit items are cleared, because clearing resets
                // SelectedIndex to -1. Only rows with a selection are appended, in row order. If
                // row 1 had none, row 2's index lands at position 0 and is later restored into row
                // 1.
                unitesSelectionner.Clear();
                if (CMB_unitV1.SelectedIndex > -1)
                    unitesSelectionner.Add(CMB_unitV1.SelectedIndex);
                if (CMB_unitV2.SelectedIndex > -1)
                    unitesSelectionner.Add(CMB_unitV2.SelectedIndex);
                if (CMB_unitV3.SelectedIndex > -1)
                    unitesSelectionner.Add(CMB_unitV3.SelectedIndex);
                if (CMB_unitV4.SelectedIndex > -1)
                    unitesSelectionner.Add(CMB_unitV4.SelectedIndex);

                CMB_unitV1.Items.Clear();
                CMB_unitV2.Items.Clear();
                CMB_unitV3.Items.Clear();
                CMB_unitV4.Items.Clear();

                // Channel labels and selectors are shown for as many rows as the station has
                // channels. With NombreVoies of 2, rows 1 and 2 are shown and rows 3 and 4 are
                // hidden.
                if (apparConnecte.Type == Poste_fixe_2004.Classe.Audiométrique || apparConnecte.Type == Poste_fixe_2004.Classe.UB)
                {
                    LBL_voie1.Visible = apparConnecte.NombreVoies >= 1;
                    LBL_voie2.Visible = apparConnecte.NombreVoies >= 2;
                    LBL_voie3.Visible = apparConnecte.NombreVoies >= 3;
                    LBL_voie4.Visible = apparConnecte.NombreVoies >= 4;

                    CMB_voieV1.Visible = apparConnecte.NombreVoies >= 1;
                    CMB_voieV2.Visible = apparConnecte.NombreVoies >= 2;
                    CMB_voieV3.Visible = apparConnecte.NombreVoies >= 3;
                    CMB_voieV4.Visible = apparConnecte.NombreVoies >= 4;
                }

                // Each kept device is added to all four rows as a ListItem carrying its FullName
                // and NumberInt32. The rows therefore share one item order, and a given position
                // names the same device in every row.
                if (appareils != null)
                {
                    for (int i = 0; i < appareils.Count; i++)
                    {
                        // Devices named with ATT or ATE are listed when they are ADAM modules, or
                        // Norneren devices in voltage display mode.
                        if (appareils[i].Name.Contains("ATT") || appareils[i].Name.Contains("ATE"))
                        {
                            // An ATT or ATE device that is not a DeviceAdamMBus is cast to
                            // DeviceNornerenMBus, and any other type at this point makes the cast
                            // throw. A Norneren device whose AfficheurMode is not Tension is left
                            // out of the lists.
                            if (appareils[i] is DeviceAdamMBus || ((DeviceNornerenMBus)appareils[i]).AfficheurMode == AfficheurMode.Tension)
                            {
                                CMB_unitV1.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                                CMB_unitV2.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                                CMB_unitV3.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                                CMB_unitV4.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                            }
                        }
                        else if (appareils[i].Name.Contains("MR100"))
                        {
                            // MR100 devices are never offered as a source.
                            continue;
                        }
                        else
                        {
                            CMB_unitV1.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                            CMB_unitV2.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                            CMB_unitV3.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                            CMB_unitV4.Items.Add(new ListItem(appareils[i].FullName, appareils[i].NumberInt32));
                        }
                    }

                    // The fixed tail is the optional "Voie calculée" item, then "Aucun" last.
                    // Other code finds these at Count - 2 and Count - 1, so Count - 2 names "Voie
                    // calculée" only when voiesCalcule had entries; otherwise it is the last
                    // device.
                    if (voiesCalcule.Count > 0)
                    {
                        CMB_unitV1.Items.Add("Voie calculée");
                        CMB_unitV2.Items.Add("Voie calculée");
                        CMB_unitV3.Items.Add("Voie calculée");
                        CMB_unitV4.Items.Add("Voie calculée");
                    }

                    LBL_fixeUniteV1.Text = "Appareil voie 1 :";
                    LBL_fixeUniteV2.Text = "Appareil voie 2 :";
                    LBL_fixeUniteV3.Text = "Appareil voie 3 :";
                    LBL_fixeUniteV4.Text = "Appareil voie 4 :";

                    //Ajout d'un item "Aucun" dans les unités
                    CMB_unitV1.Items.Add("Aucun");
                    CMB_unitV2.Items.Add("Aucun");
                    CMB_unitV3.Items.Add("Aucun");
                    CMB_unitV4.Items.Add("Aucun");
                    // Every row starts on "Aucun", and the restored links below move only the rows
                    // that have a saved source.
                    CMB_unitV1.SelectedIndex = CMB_unitV1.Items.Count - 1;
                    CMB_unitV2.SelectedIndex = CMB_unitV2.Items.Count - 1;
                    CMB_unitV3.SelectedIndex = CMB_unitV3.Items.Count - 1;
                    CMB_unitV4.SelectedIndex = CMB_unitV4.Items.Count - 1;

                    //Ajustement de la présentation
                    TXB_nomAkiV1.Width = 200;
                    TXB_nomAkiV2.Width = 200;
                    TXB_nomAkiV3.Width = 200;
                    TXB_nomAkiV4.Width = 200;
                    CMB_unitV1.Width = 200;
                    CMB_unitV2.Width = 200;
                    CMB_unitV3.Width = 200;
                    CMB_unitV4.Width = 200;
                    CMB_voieV1.Width = 200;
                    CMB_voieV2.Width = 200;
                    CMB_voieV3.Width = 200;
                    CMB_voieV4.Width = 200;
                }

                // The device being configured must be a DeviceNornerenMBus, or this cast throws.
                DeviceNornerenMBus appareillage = (DeviceNornerenMBus)appareil;

                // Entries 0, 1 and 2 are each restored when the list holds them.
                if (appareillage.DeportedChannels.Count > 0)
                {
                    // DeportedChannels entry 0 drives row 1, entry 1 row 2 and entry 2 row 3. Row
                    // 4 is not read here, so it stays on "Aucun".
                    SlaveLink liaison = appareillage.DeportedChannels[0];

                    switch (liaison.TypeLink)
                    {
                        // A computed link selects the "Voie calculée" item. It then uses the link
                        // Number, converted with Convert.ToInt32, as an index into the row's
                        // channel list, which MajUnite fills with enabled P0 computed functions.
                        // If that list is shorter than the index, the assignment throws.
                        case SlaveLink.eTypeLink.VoieCalculee:
                            CMB_unitV1.SelectedIndex = CMB_unitV1.Items.Count - 2;
                            CMB_voieV1.SelectedIndex = Convert.ToInt32(liaison.Number);
                            break;

                        // An analog remote link has no entry in the device list, so the row is put
                        // on its last item, "Aucun".
                        case SlaveLink.eTypeLink.Deportee_Analogique:
                            CMB_unitV1.SelectedIndex = CMB_unitV1.Items.Count - 1;
                            break;

                        // First finds the device whose Number matches the link, then selects the
                        // combo's ListItem whose Constant equals that Number. After the loop, i is
                        // the matched index, or appareils.Count when nothing matched; the checks
                        // below use that value to skip the channel selection.
                        case SlaveLink.eTypeLink.Deportee_MBus:
                            int i = 0;
                            for (; i < appareils.Count; i++)
                            {
                                if (appareils[i].Number == liaison.Number)
                                {
                                    for (int j = 0; j < CMB_unitV1.Items.Count; j++)
                                    {
                                        // Only ListItem entries carry a device number, so the
                                        // "Voie calculée" and "Aucun" strings are passed over.
                                        if (CMB_unitV1.Items[j] is ListItem)
                                        {
                                            if (((ListItem)CMB_unitV1.Items[j]).Constant == liaison.Number)
                                            {
                                                CMB_unitV1.SelectedItem = (ListItem)CMB_unitV1.Items[j];
                                                break;
                                            }
                                        }
                                    }
                                    // Stops the outer search so that i still points at the matched
                                    // device.
                                    break;
                                }
                            }

                            // CMB_voieV1 has items only if something refilled it after the row's
                            // selection changed, as MajUnite does; the count check skips the
                            // assignment otherwise. A DeviceAdamMBus link Channel is used as a
                            // zero-based index into the filtered channel list, so Channel 2
                            // selects the third listed channel.
                            if (i < appareils.Count && appareils[i] is DeviceAdamMBus)
                            {
                                if (CMB_voieV1.Items.Count > 0)
                                    CMB_voieV1.SelectedIndex = liaison.Channel;
                            }
                            else if (i < appareils.Count && appareils[i] is DeviceNornerenMBus)
                            {
                                // DeviceNornerenMBus channels are taken as one-based, so the index
                                // is the link channel minus 1.
                                if (CMB_voieV1.Items.Count > 0)
                                    CMB_voieV1.SelectedIndex = liaison.Channel - 1;
                            }
                            break;
                    }

                    // Row 2 repeats row 1's logic. When the list has a single entry, liaison is
                    // null, the null-conditional switch value is null and no case runs, so the row
                    // stays on "Aucun".
                    liaison = appareillage.DeportedChannels.Count > 1 ? appareillage.DeportedChannels[1] : null;
                    switch (liaison?.TypeLink)
                    {
                        case SlaveLink.eTypeLink.VoieCalculee:
                            CMB_unitV2.SelectedIndex = CMB_unitV2.Items.Count - 2;
                            CMB_voieV2.SelectedIndex = Convert.ToInt32(liaison.Number);
                            break;

                        case SlaveLink.eTypeLink.Deportee_Analogique:
                            CMB_unitV2.SelectedIndex = CMB_unitV2.Items.Count - 1;
                            break;

                        case SlaveLink.eTypeLink.Deportee_MBus:
                            int i = 0;
                            for (; i < appareils.Count; i++)
                            {
                                if (appareils[i].Number == liaison.Number)
                                {
                                    for (int j = 0; j < CMB_unitV2.Items.Count; j++)
                                    {
                                        if (CMB_unitV2.Items[j] is ListItem)
                                        {
                                            if (((ListItem)CMB_unitV2.Items[j]).Constant == liaison.Number)
                                            {
                                                CMB_unitV2.SelectedItem = (ListItem)CMB_unitV2.Items[j];
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            if (i < appareils.Count && appareils[i] is DeviceAdamMBus)
                            {
                                if (CMB_voieV2.Items.Count > 0)
                                    CMB_voieV2.SelectedIndex = liaison.Channel;
                            }
                            else if (i < appareils.Count && appareils[i] is DeviceNornerenMBus)
                            {
                                if (CMB_voieV2.Items.Count > 0)
                                    CMB_voieV2.SelectedIndex = liaison.Channel - 1;
                            }
                            break;
                    }

                    // Row 3 is restored from entry 2 the same way. A list of one or two entries
                    // leaves it on "Aucun".
                    liaison = appareillage.DeportedChannels.Count > 2 ? appareillage.DeportedChannels[2] : null;
                    switch (liaison?.TypeLink)
                    {
                        case SlaveLink.eTypeLink.VoieCalculee:
                            CMB_unitV3.SelectedIndex = CMB_unitV3.Items.Count - 2;
                            CMB_voieV3.SelectedIndex = Convert.ToInt32(liaison.Number);
                            break;

                        case SlaveLink.eTypeLink.Deportee_Analogique:
                            CMB_unitV3.SelectedIndex = CMB_unitV3.Items.Count - 1;
                            break;

                        case SlaveLink.eTypeLink.Deportee_MBus:
                            int i = 0;
                            for (; i < appareils.Count; i++)
                            {
                                if (appareils[i].Number == liaison.Number)
                                {
                                    for (int j = 0; j < CMB_unitV3.Items.Count; j++)
                                    {
                                        if (CMB_unitV3.Items[j] is ListItem)
                                        {
                                            if (((ListItem)CMB_unitV3.Items[j]).Constant == liaison.Number)
                                            {
                                                CMB_unitV3.SelectedItem = (ListItem)CMB_unitV3.Items[j];
                                                break;
                                            }
                                        }
                                    }
                                    break;
                                }
                            }

                            if (i < appareils.Count && appareils[i] is DeviceAdamMBus)
                            {
                                if (CMB_voieV3.Items.Count > 0)
                                    CMB_voieV3.SelectedIndex = liaison.Channel;
                            }
                            else if (i < appareils.Count && appareils[i] is DeviceNornerenMBus)
                            {
                                if (CMB_voieV3.Items.Count > 0)
                                    CMB_voieV3.SelectedIndex = liaison.Channel - 1;
                            }
                            break;
                    }
                }
            }

            // This block runs in both states. For Audiométrique and UB stations, channel labels
            // and selectors are visible only while RDB_analogOFF is unchecked, and only for rows
            // within NombreVoies; rows beyond that count are not touched here.
            if (apparConnecte.Type == Poste_fixe_2004.Classe.UB || apparConnecte.Type == Poste_fixe_2004.Classe.Audiométrique)
            {
                if (apparConnecte.NombreVoies > 0)
                    CMB_voieV1.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 1)
                    CMB_voieV2.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 2)
                    CMB_voieV3.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 3)
                    CMB_voieV4.Visible = !RDB_analogOFF.Checked;


                if (apparConnecte.NombreVoies > 0)
                    LBL_voie1.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 1)
                    LBL_voie2.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 2)
                    LBL_voie3.Visible = !RDB_analogOFF.Checked;

                if (apparConnecte.NombreVoies > 3)
                    LBL_voie4.Visible = !RDB_analogOFF.Checked;

                // Each decimal-position combo that has a selection is passed to CMB_virgule_change
                // with a null event argument, so that handler runs again for the rebuilt rows.
                if (CMB_posVirV1.SelectedIndex > -1)
                    CMB_virgule_change(CMB_posVirV1, null);
                if (CMB_posVirV2.SelectedIndex > -1)
                    CMB_virgule_change(CMB_posVirV2, null);
                if (CMB_posVirV3.SelectedIndex > -1)
                    CMB_virgule_change(CMB_posVirV3, null);
                if (CMB_posVirV4.SelectedIndex > -1)
                    CMB_virgule_change(CMB_posVirV4, null);
            }
            else
            {
                // Other station types never show channel selectors, in either state.
                CMB_voieV1.Visible = false;
                CMB_voieV2.Visible = false;
                CMB_voieV3.Visible = false;
                CMB_voieV4.Visible = false;

                LBL_voie1.Visible = false;
                LBL_voie2.Visible = false;
                LBL_voie3.Visible = false;
                LBL_voie4.Visible = false;
            }
        }

        /// <summary>
        /// Maps a unit combo back to its row. In "CMB_unitV3", characters 0 to 8 are the fixed
        /// prefix and character 9 is the digit, giving 3. A non-digit at that position makes
        /// Convert.ToInt32 throw, and only one character is read, so row numbers above 9 cannot be
        /// expressed.
        /// </summary>
        private void CMB_unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            int voie = Convert.ToInt32(((ComboBox)sender).Name.Substring(9, 1));
            MajUnite(voie);
        }

        /// <summary>
        /// Brings one row, 1 to 4, in line with its CMB_unitVn choice. Controls are found by a name
        /// prefix plus the row number, so renaming any of them breaks the casts below. For
        /// Audiométrique and UB stations with RDB_numeriqueON checked, the choice is a source and
        /// the channel list is rebuilt. Otherwise the choice is a unit, and min, max and matching
        /// thresholds are rescaled to its decimals.
        /// </summary>
        private void MajUnite(int voie)
        {
            int decimalPlace = 0;
            bool voieCalculeeAffichee = false;
            //recuperation des valeurs
            NumericUpDown NUDmin = (NumericUpDown)FormUtils.FindControlByName(this, "NUD_minV" + voie);
            NumericUpDown NUDmax = (NumericUpDown)FormUtils.FindControlByName(this, "NUD_maxV" + voie);
            ComboBox CMBunite = (ComboBox)FormUtils.FindControlByName(this, "CMB_unitV" + voie);
            ComboBox voies = (ComboBox)FormUtils.FindControlByName(this, "CMB_voieV" + voie);
            ComboBox posVirgule = (ComboBox)FormUtils.FindControlByName(this, "CMB_posVirV" + voie);
            Label LBLUMin = (Label)FormUtils.FindControlByName(this, "LBL_UminV" + voie);
            Label LBLUMax = (Label)FormUtils.FindControlByName(this, "LBL_UmaxV" + voie);
            Afficheur_digital AFF = (Afficheur_digital)FormUtils.FindControlByName(this, "AD_v" + voie);
            //valeurs par défaut
            AFF.Visible = false;
            // With AFF already hidden, the row starts from a neutral state, so each branch below
            // only turns on what it needs. This also re-enables a selector that an earlier "Aucun"
            // choice had disabled.
            voies.Enabled = true;

            if (apparConnecte.Type == Poste_fixe_2004.Classe.Audiométrique || apparConnecte.Type == Poste_fixe_2004.Classe.UB)
            {
                if (RDB_numeriqueON.Checked == true)
                {
                    // The upper bound allows the device count plus two, for the "Voie calculée"
                    // and "Aucun" items.
                    if ((CMBunite.SelectedIndex >= 0) && (appareils != null) && (CMBunite.SelectedIndex < appareils.Count + 2))
                    {
                        voies.Items.Clear();
                        // The last item is "Aucun", so there is no channel to pick and the
                        // selector is disabled with an empty list.
                        if (CMBunite.SelectedIndex == CMBunite.Items.Count - 1)//aucun appareil
                        {
                            voies.Enabled = false;
                        }
                        else
                        {
                            if (voiesCalcule.Count > 0)
                            {
                                // Count - 2 is "Voie calculée" only when voiesCalcule has entries,
                                // which is why this test sits inside that check. The list then
                                // holds only enabled functions whose ProtocoleFonction is "P0",
                                // displayed through FullNameWithUnit.
                                if (CMBunite.SelectedIndex == CMBunite.Items.Count - 2)//voie calculee
                                {
                                    voies.DisplayMember = "FullNameWithUnit";
                                    foreach (ComputedFunction a in voiesCalcule)
                                    {
                                        if (a.enabled && a.ProtocoleFonction == "P0")
                                            voies.Items.Add(a);
                                    }

                                    voieCalculeeAffichee = true;
                                }
                            }

                            // Device channels are listed when the index falls within appareils and
                            // no computed list was built. Channels that are disabled, or whose
                            // UniteCodeGlobal is "AUCUNE", are left out, so list positions count
                            // only the kept channels.
                            if ((appareils.Count > CMBunite.SelectedIndex) && !voieCalculeeAffichee)
                            {
                                voies.DisplayMember = "FullNameWithConvUnit";
                                // A ListItem is matched back to its Slave by comparing NumberInt32
                                // with Constant, not by position, because the combo skips MR100
                                // and some ATT or ATE devices. If no Slave matches, deportee stays
                                // null and reading its Channels throws.
                                if (CMBunite.SelectedItem is ListItem)//appareile deporte
                                {
                                    ListItem appareil = (ListItem)CMBunite.SelectedItem;

                                    Slave deportee = null;
                                    foreach (Slave slave in appareils)
                                    {
                                        if (slave.NumberInt32 == appareil.Constant)
                                        {
                                            deportee = slave;
                                            break;
                                        }
                                    }

                                    foreach (Channel canal in deportee.Channels)
                                    {
                                        if (canal.Enabled && canal.UniteCodeGlobal != "AUCUNE")
                                            voies.Items.Add(canal);
                                    }
                                }
                                else
                                {
                                    // An item that is not a ListItem is read as the appareils
                                    // entry at the same position.
                                    foreach (Channel canal in appareils[CMBunite.SelectedIndex].Channels)
                                    {
                                        if (canal.Enabled && canal.UniteCodeGlobal != "AUCUNE")
                                            voies.Items.Add(canal);
                                    }
                                }
                            }

                            // Items.Clear above left SelectedIndex at -1, so this picks the first
                            // listed channel whenever the list is not empty.
                            if (voies.SelectedIndex == -1 && voies.Items.Count > 0)
                                voies.SelectedIndex = 0;
                        }
                    }

                    //Affiche visu demarrage/arrete dans la zone de seuil
                    if (CMB_unitV1.SelectedIndex == CMB_unitV1.Items.Count - 1)
                        RB_OFF_ESv1.Checked = true;
                    else
                        RB_ON_ESv1.Checked = true;

                    // Rows 2 and 3 are refreshed on every call, like row 1, whichever row changed.
                    // Having the last item selected checks the OFF radio; any other choice checks
                    // ON.
                    if (CMB_unitV2.SelectedIndex == CMB_unitV2.Items.Count - 1)
                        RB_OFF_ESv2.Checked = true;
                    else
                        RB_ON_ESv2.Checked = true;

                    if (CMB_unitV3.SelectedIndex == CMB_unitV3.Items.Count - 1)
                        RB_OFF_ESv3.Checked = true;
                    else
                        RB_ON_ESv3.Checked = true;
                }
                else//sortie analogique
                {
                    // In this branch the row's digital display is shown only while its unit combo
                    // has its last item selected.
                    AFF.Visible = CMBunite.SelectedIndex == CMBunite.Items.Count - 1;

                    // decimalPlace is the text apparConnecte.Unites holds for the chosen unit,
                    // with "0," removed, then measured: "0,01" becomes "01", giving 2. A selection
                    // in the decimal-position combo overrides this with its index, so index 3
                    // gives 3.
                    if (CMBunite.SelectedItem != null)
                    {
                        //gestion du nombre de décimales
                        decimalPlace = apparConnecte.Unites[CMBunite.SelectedItem.ToString()].Replace("0,", "").Length;
                        if (posVirgule.SelectedIndex > -1)
                            decimalPlace = posVirgule.SelectedIndex;

                        //Changement du nombre de décimales si besoin
                        NUDmin.Value = NUDmin.Value * (decimal)Math.Pow(10, NUDmin.DecimalPlaces - 1);
                        NUDmax.Value = NUDmax.Value * (decimal)Math.Pow(10, NUDmax.DecimalPlaces - 1);
                        // Min and max were just multiplied by 10^(old decimals - 1); after the new
                        // count is set, they are divided by 10^(new decimals - 1). The net factor
                        // is 10^(old - new), which keeps the digits and moves the decimal point:
                        // 12.34 at 2 decimals becomes 123.4, then 1.234 at 3. The intermediate
                        // value must stay within Minimum and Maximum, or setting Value throws.
                        NUDmin.DecimalPlaces = decimalPlace;
                        NUDmax.DecimalPlaces = decimalPlace;
                        NUDmin.Value = NUDmin.Value / (decimal)Math.Pow(10, decimalPlace - 1);
                        NUDmax.Value = NUDmax.Value / (decimal)Math.Pow(10, decimalPlace - 1);

                        // Each relay whose channel selector equals this row has both thresholds
                        // rescaled the same way; other relays are left alone.
                        uniteAlarme(ref NUD_voieRelais1, ref NUD_seuil1Alarme1, ref NUD_seuil2Alarme1, voie, decimalPlace);
                        uniteAlarme(ref NUD_voieRelais2, ref NUD_seuil1Alarme2, ref NUD_seuil2Alarme2, voie, decimalPlace);
                        uniteAlarme(ref NUD_voieRelais3, ref NUD_seuil1Alarme3, ref NUD_seuil2Alarme3, voie, decimalPlace);
                        uniteAlarme(ref NUD_voieRelais4, ref NUD_seuil1Alarme4, ref NUD_seuil2Alarme4, voie, decimalPlace);

                        // The min and max captions, and those of relays assigned to this row, take
                        // the chosen unit's text.
                        LBLUMin.Text = CMBunite.SelectedItem.ToString();
                        LBLUMax.Text = CMBunite.SelectedItem.ToString();

                        if ((int)(NUD_voieRelais1.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme1.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme1.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme1.Text = CMBunite.SelectedItem.ToString();
                        }
                        if ((int)(NUD_voieRelais2.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme2.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme2.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme2.Text = CMBunite.SelectedItem.ToString();
                        }
                        if ((int)(NUD_voieRelais3.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme3.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme3.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme3.Text = CMBunite.SelectedItem.ToString();
                        }
                        if ((int)(NUD_voieRelais4.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme4.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme4.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme4.Text = CMBunite.SelectedItem.ToString();
                        }
                    }
                }
            }
            else
            {
                // Stations other than Audiométrique and UB always treat the choice as a unit, with
                // no decimal-position override.
                if (CMBunite.SelectedItem != null)
                {
                    //gestion du nombre de décimales
                    decimalPlace = apparConnecte.Unites[CMBunite.SelectedItem.ToString()].Replace("0,", "").Length;

                    //Changement du nombre de décimales si besoin
                    NUDmin.Value = NUDmin.Value * (decimal)Math.Pow(10, NUDmin.DecimalPlaces - 1);
                    NUDmax.Value = NUDmax.Value * (decimal)Math.Pow(10, NUDmax.DecimalPlaces - 1);
                    NUDmin.DecimalPlaces = decimalPlace;
                    NUDmax.DecimalPlaces = decimalPlace;
                    NUDmin.Value = NUDmin.Value / (decimal)Math.Pow(10, decimalPlace - 1);
                    NUDmax.Value = NUDmax.Value / (decimal)Math.Pow(10, decimalPlace - 1);

                    uniteAlarme(ref NUD_voieRelais1, ref NUD_seuil1Alarme1, ref NUD_seuil2Alarme1, voie, decimalPlace);
                    uniteAlarme(ref NUD_voieRelais2, ref NUD_seuil1Alarme2, ref NUD_seuil2Alarme2, voie, decimalPlace);
                    uniteAlarme(ref NUD_voieRelais3, ref NUD_seuil1Alarme3, ref NUD_seuil2Alarme3, voie, decimalPlace);
                    uniteAlarme(ref NUD_voieRelais4, ref NUD_seuil1Alarme4, ref NUD_seuil2Alarme4, voie, decimalPlace);

                    LBLUMin.Text = CMBunite.SelectedItem.ToString();
                    LBLUMax.Text = CMBunite.SelectedItem.ToString();

                    // For Electrique stations every relay takes row 1's unit and decimals,
                    // whichever row changed, so CMB_unitV1 must have a selection. Only
                    // DecimalPlaces is set here, with no rescaling, so a threshold of 12.34 shown
                    // at 3 decimals reads 12.340.
                    if (apparConnecte.Type == Poste_fixe_2004.Classe.Electrique)
                    {
                        decimalPlace = apparConnecte.Unites[CMB_unitV1.SelectedItem.ToString()].Replace("0,", "").Length;

                        LBL_unitSeuil1Alarme1.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitSeuil2Alarme1.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitAlarme1.Text = CMB_unitV1.SelectedItem.ToString();
                        NUD_seuil1Alarme1.DecimalPlaces = decimalPlace;
                        NUD_seuil2Alarme1.DecimalPlaces = decimalPlace;

                        LBL_unitSeuil1Alarme2.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitSeuil2Alarme2.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitAlarme2.Text = CMB_unitV1.SelectedItem.ToString();
                        NUD_seuil1Alarme2.DecimalPlaces = decimalPlace;
                        NUD_seuil2Alarme2.DecimalPlaces = decimalPlace;

                        LBL_unitSeuil1Alarme3.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitSeuil2Alarme3.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitAlarme3.Text = CMB_unitV1.SelectedItem.ToString();
                        NUD_seuil1Alarme3.DecimalPlaces = decimalPlace;
                        NUD_seuil2Alarme3.DecimalPlaces = decimalPlace;

                        LBL_unitSeuil1Alarme4.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitSeuil2Alarme4.Text = CMB_unitV1.SelectedItem.ToString();
                        LBL_unitAlarme4.Text = CMB_unitV1.SelectedItem.ToString();
                        NUD_seuil1Alarme4.DecimalPlaces = decimalPlace;
                        NUD_seuil2Alarme4.DecimalPlaces = decimalPlace;
                    }
                    else
                    {
                        // Other stations update only the relays whose NUD_voieRelais value equals
                        // this row; the rest keep their captions and decimals.
                        if ((int)(NUD_voieRelais1.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme1.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme1.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme1.Text = CMBunite.SelectedItem.ToString();
                            NUD_seuil1Alarme1.DecimalPlaces = decimalPlace;
                            NUD_seuil2Alarme1.DecimalPlaces = decimalPlace;
                        }
                        if ((int)(NUD_voieRelais2.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme2.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme2.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme2.Text = CMBunite.SelectedItem.ToString();
                            NUD_seuil1Alarme2.DecimalPlaces = decimalPlace;
                            NUD_seuil2Alarme2.DecimalPlaces = decimalPlace;
                        }
                        if ((int)(NUD_voieRelais3.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme3.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme3.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme3.Text = CMBunite.SelectedItem.ToString();
                            NUD_seuil1Alarme3.DecimalPlaces = decimalPlace;
                            NUD_seuil2Alarme3.DecimalPlaces = decimalPlace;
                        }
                        if ((int)(NUD_voieRelais4.Value) == voie)
                        {
                            LBL_unitSeuil1Alarme4.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitSeuil2Alarme4.Text = CMBunite.SelectedItem.ToString();
                            LBL_unitAlarme4.Text = CMBunite.SelectedItem.ToString();
                            NUD_seuil1Alarme4.DecimalPlaces = decimalPlace;
                            NUD_seuil2Alarme4.DecimalPlaces = decimalPlace;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rescales one relay's two threshold fields, but only when that relay's channel selector
        /// equals voie. It uses the same multiply, set, divide steps as min and max, so the digits
        /// keep their order and only the decimal point moves. With 1 decimal before and after, both
        /// factors are 10^0 = 1 and the value is unchanged.
        /// </summary>
        private void uniteAlarme(ref NumericUpDown NUD_voieRelais, ref NumericUpDown NUD_seuil1, ref NumericUpDown NUD_seuil2,
            int voie, int decimalPlace)
        {
            if (NUD_voieRelais.Value == voie)
            {
                NUD_seuil1.Value = NUD_seuil1.Value * (decimal)Math.Pow(10, NUD_seuil1.DecimalPlaces - 1);
                NUD_seuil1.DecimalPlaces = decimalPlace;
                NUD_seuil1.Value = NUD_seuil1.Value / (decimal)Math.Pow(10, decimalPlace - 1);
                NUD_seuil2.Value = NUD_seuil2.Value * (decimal)Math.Pow(10, NUD_seuil2.DecimalPlaces - 1);
                NUD_seuil2.DecimalPlaces = decimalPlace;
                NUD_seuil2.Value = NUD_seuil2.Value / (decimal)Math.Pow(10, decimalPlace - 1);
            }
        }
    }
}
