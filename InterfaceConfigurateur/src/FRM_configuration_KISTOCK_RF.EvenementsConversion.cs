/*
 * Keeps the per-channel controls of this form in step with each other, with the channel model in
 * apparConnecte.Voies and with the summary list LV_voie, whose row 0, 1 or 2 is the channel and
 * whose subitems 0 to 8 hold number, name, probe, unit, free unit text, low threshold, high
 * threshold, record delay and min/max range. Checkbox handlers enable or disable groups of
 * controls and write enregistrer, activerSeuil or convertir into the model. When conversion is on,
 * threshold boxes and trackbars are bounded by the conversion min/max boxes; when it is off, they
 * are bounded by the probe range from RecupPlageSonde, with decimals from RecupPrecision. The
 * conversion min/max handlers move those bounds and then call the threshold handlers directly.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using System.Linq;
namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_KISTOCK_RF : Form
    {
        #region Evènement changement de valeur des seuils
        /// <summary>
        /// Channel 3 high threshold: keeps the low threshold below it, mirrors the value onto its
        /// trackbar and list row, and always rewrites the Tag that carries the threshold in probe
        /// units.
        /// </summary>
        private void NUD_seuilHautV3_ValueChanged(object sender, EventArgs e)
        {
            // While ecriture is set, the low-threshold push, trackbar sync and list update are
            // skipped, but the Tag below is still rewritten.
            if (!ecriture)
            {
                // Pushes the low threshold one display step below the high one, where the step is
                // 10 to the minus DecimalPlaces of the low box, and never below its Minimum.
                // Example: high 10.0, low 10.0, one decimal place: step 0.1, so low becomes 9.9.
                if (NUD_seuilHautV3.Value <= NUD_seuilBasV3.Value) NUD_seuilBasV3.Value = Math.Max(NUD_seuilHautV3.Value - (decimal.One / (decimal)Math.Pow(10, NUD_seuilBasV3.DecimalPlaces)), NUD_seuilBasV3.Minimum);

                // The trackbar only takes integers, so the value is cast to int, which truncates
                // toward zero (12.7 gives 12, -3.5 gives -3), and is then clamped into the
                // trackbar range. A value equal to Minimum falls to the else branch, which sets
                // the same Minimum.
                if ((int)NUD_seuilHautV3.Value > TB_seuilHautV3.Minimum && (int)NUD_seuilHautV3.Value <= TB_seuilHautV3.Maximum)
                    TB_seuilHautV3.Value = (int)NUD_seuilHautV3.Value;
                else if ((int)NUD_seuilHautV3.Value > TB_seuilHautV3.Maximum)
                    TB_seuilHautV3.Value = TB_seuilHautV3.Maximum;
                else
                    TB_seuilHautV3.Value = TB_seuilHautV3.Minimum;



                // Column 6 of row 2 shows the formatted high threshold only while thresholds are
                // active for this channel, otherwise the placeholder "---".
                if (CHB_activationSeuilV3.Checked)
                {
                    if (CHB_convertirV3.Checked)
                    {
                        // With conversion on, the number of zeros after the point is the selected
                        // index of the decimals combo. Example: index 2 gives format "0.00", so
                        // 12.5 shows as "12.50".
                        LV_voie.Items[2].SubItems[6].Text = NUD_seuilHautV3.Value.ToString("0." + new string('0', CMB_DecimalesConvV3.SelectedIndex));
                    }
                    else
                    {
                        // Without conversion, the number of decimals comes from the device
                        // precision of the selected unit, whose list constant is narrowed to byte
                        // and cast to the Unites enum.
                        LV_voie.Items[2].SubItems[6].Text = NUD_seuilHautV3.Value.ToString("0." + new string('0', apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV3.SelectedItem).Constant)));
                    }
                }
                else
                {
                    LV_voie.Items[2].SubItems[6].Text = "---";
                }

            }

            // Needs a selected unit to look up the probe range. The probe combo's selected item is
            // also cast to ListItem for that lookup.
            if (CHB_convertirV3.Checked && CMB_uniteV3.SelectedItem!=null)
            {
                // Probe range for the selected probe and unit; gammeMini and gammeMaxi are the raw
                // measuring limits that the conversion scale maps onto.
                Appareils.Kistock_RF.Gamme_Sonde gammeSonde = apparConnecte.RecupPlageSonde((int)((Configurations.Global.ListItem)CMB_sondeV3.SelectedItem).Constant, (int)((Configurations.Global.ListItem)CMB_uniteV3.SelectedItem).Constant);

                // Linear map from raw probe value to converted value: converted = pente * raw +
                // ordonee. Example: probe 0 to 100, conversion 4 to 20: pente = 16 / 100 = 0.16
                // and ordonee = 4 - 0.16 * 0 = 4.
                float pente = (float)(NUD_MaxConversionV3.Value - NUD_MinConversionV3.Value) / (gammeSonde.gammeMaxi - gammeSonde.gammeMini);
                float ordonee = (float)NUD_MinConversionV3.Value - pente * gammeSonde.gammeMini;

                // Inverts the map so the Tag holds the threshold in probe units. Continuing the
                // example, a threshold of 12 gives (12 - 4) / 0.16 = 50, so Tag becomes
                // "SeuilHautV3|50". float.ToString uses the current culture's decimal separator.
                NUD_seuilHautV3.Tag = "SeuilHautV3|" + (((float)NUD_seuilHautV3.Value - ordonee) / pente).ToString();

            }
            else
            {
                // Without conversion, the displayed value is already in probe units and is stored
                // unchanged after the same "name|" prefix.
                NUD_seuilHautV3.Tag = "SeuilHautV3|" + NUD_seuilHautV3.Value.ToString();
            }
        }

        /// <summary>
        /// Shared Scroll handler for the threshold trackbars. It copies the trackbar position into
        /// the numeric box of the same name.
        /// </summary>
        private void TB_seuil_Scroll(object sender, EventArgs e)
        {
            TrackBar seuilActifTB = sender as TrackBar;
            // The box is found by name, replacing "TB" with "NUD", for example TB_seuilBasV2 gives
            // NUD_seuilBasV2. The control names must keep this pairing or the lookup fails.
            NumericUpDown seuilActifNUD = SOFT_UTILS.FormUtils.FindControlByName(this, seuilActifTB.Name.Replace("TB", "NUD")) as NumericUpDown;

            // Clamps into the box's own range, because the trackbar limits are integer conversions
            // of the box limits and can lie slightly outside them. Setting Value raises the box's
            // ValueChanged handler.
            seuilActifNUD.Value = Math.Max(seuilActifNUD.Minimum, Math.Min(seuilActifNUD.Maximum, (decimal)seuilActifTB.Value));
        }



        /// <summary>
        /// Channel 1 threshold activation: the two thresholds, their trackbars and the record delay
        /// are usable only while the checkbox is ticked.
        /// </summary>
        private void CHB_activationSeuilV1_CheckedChanged(object sender, EventArgs e)
        {
            NUD_seuilBasV1.Enabled = CHB_activationSeuilV1.Checked;
            NUD_seuilHautV1.Enabled = CHB_activationSeuilV1.Checked;
            TB_seuilBasV1.Enabled = CHB_activationSeuilV1.Checked;
            TB_seuilHautV1.Enabled = CHB_activationSeuilV1.Checked;
            NUD_tempoEnrV1.Enabled = CHB_activationSeuilV1.Checked;
            // The model flag follows the checkbox right away, so the device settings match what
            // the form shows.
            apparConnecte.Voies[0].activerSeuil = CHB_activationSeuilV1.Checked;

            // List columns 5 to 7 show the raw values with default formatting when active, and
            // "---" when thresholds are off.
            if (CHB_activationSeuilV1.Checked)
            {
                LV_voie.Items[0].SubItems[5].Text = NUD_seuilBasV1.Value.ToString();
                LV_voie.Items[0].SubItems[6].Text = NUD_seuilHautV1.Value.ToString();
                LV_voie.Items[0].SubItems[7].Text = NUD_tempoEnrV1.Value.ToString();
            }
            else
            {
                LV_voie.Items[0].SubItems[5].Text = "---";
                LV_voie.Items[0].SubItems[6].Text = "---";
                LV_voie.Items[0].SubItems[7].Text = "---";
            }

        }

        /// <summary>
        /// Same as the channel 1 handler, for list row 1 and Voies[1].
        /// </summary>
        private void CHB_activationSeuilV2_CheckedChanged(object sender, EventArgs e)
        {
            NUD_seuilBasV2.Enabled = CHB_activationSeuilV2.Checked;
            NUD_seuilHautV2.Enabled = CHB_activationSeuilV2.Checked;
            TB_seuilBasV2.Enabled = CHB_activationSeuilV2.Checked;
            TB_seuilHautV2.Enabled = CHB_activationSeuilV2.Checked;
            NUD_tempoEnrV2.Enabled = CHB_activationSeuilV2.Checked;
            apparConnecte.Voies[1].activerSeuil = CHB_activationSeuilV2.Checked;

            if (CHB_activationSeuilV2.Checked)
            {
                LV_voie.Items[1].SubItems[5].Text = NUD_seuilBasV2.Value.ToString();
                LV_voie.Items[1].SubItems[6].Text = NUD_seuilHautV2.Value.ToString();
                LV_voie.Items[1].SubItems[7].Text = NUD_tempoEnrV2.Value.ToString();
            }
            else
            {
                LV_voie.Items[1].SubItems[5].Text = "---";
                LV_voie.Items[1].SubItems[6].Text = "---";
                LV_voie.Items[1].SubItems[7].Text = "---";
            }
        }

        /// <summary>
        /// Same as the channel 1 handler, for list row 2 and Voies[2].
        /// </summary>
        private void CHB_activationSeuilV3_CheckedChanged(object sender, EventArgs e)
        {
            NUD_seuilBasV3.Enabled = CHB_activationSeuilV3.Checked;
            NUD_seuilHautV3.Enabled = CHB_activationSeuilV3.Checked;
            TB_seuilBasV3.Enabled = CHB_activationSeuilV3.Checked;
            TB_seuilHautV3.Enabled = CHB_activationSeuilV3.Checked;
            NUD_tempoEnrV3.Enabled = CHB_activationSeuilV3.Checked;
            apparConnecte.Voies[2].activerSeuil = CHB_activationSeuilV3.Checked;

            if (CHB_activationSeuilV3.Checked)
            {
                LV_voie.Items[2].SubItems[5].Text = NUD_seuilBasV3.Value.ToString();
                LV_voie.Items[2].SubItems[6].Text = NUD_seuilHautV3.Value.ToString();
                LV_voie.Items[2].SubItems[7].Text = NUD_tempoEnrV3.Value.ToString();
            }
            else
            {
                LV_voie.Items[2].SubItems[5].Text = "---";
                LV_voie.Items[2].SubItems[6].Text = "---";
                LV_voie.Items[2].SubItems[7].Text = "---";
            }
        }
        #endregion

        #region Evènement d'activation enregistrement voie
        /// <summary>
        /// Channel 1 recording switch: name, display option and the measurement and threshold
        /// groups depend on the channel being recorded, and the list row is filled or blanked to
        /// match.
        /// </summary>
        private void CHB_enregistrerV1_CheckedChanged(object sender, EventArgs e)
        {
            CHB_afficherV1.Enabled = CHB_enregistrerV1.Checked;
            TXB_nomV1.Enabled = CHB_enregistrerV1.Checked;
            GB_mesuresV1.Enabled = CHB_enregistrerV1.Checked;
            GB_seuilV1.Enabled = CHB_enregistrerV1.Checked;
           
            // A channel that is not recorded cannot stay marked for display, so display is
            // unticked whenever recording is turned off.
            if (!CHB_enregistrerV1.Checked)
            {
                CHB_afficherV1.Checked = false;
            }
            // Written before the combos are defaulted, so the model flag is set even if selecting
            // an item raises other handlers.
            apparConnecte.Voies[0].enregistrer = CHB_enregistrerV1.Checked;

            // When nothing is selected yet, the first probe and unit are picked so the row below
            // has values to show. An empty combo is left as it is.
            if (CMB_sondeV1.SelectedItem == null && CMB_sondeV1.Items.Count > 0) CMB_sondeV1.SelectedIndex = 0;
            if (CMB_uniteV1.SelectedItem == null && CMB_uniteV1.Items.Count > 0) CMB_uniteV1.SelectedIndex = 0;

            // Turning recording off blanks every column of the row, range column included, instead
            // of writing "---".
            if (!CHB_enregistrerV1.Checked)
            {
                // Loops over the row's actual subitem count, so it stays correct if columns are
                // added.
                for (int colonne = 0; colonne < LV_voie.Items[0].SubItems.Count; colonne++)
                    LV_voie.Items[0].SubItems[colonne].Text = "";
            }
            else
            {
                if (CMB_uniteV1.SelectedItem!=null) LV_voie.Items[0].SubItems[3].Text = CMB_uniteV1.SelectedItem.ToString();
                // The channel number appears only when the unit combo has items.
                if (CMB_uniteV1.Items.Count > 0) LV_voie.Items[0].SubItems[0].Text = "1";
                LV_voie.Items[0].SubItems[1].Text = TXB_nomV1.Text;
                if (CMB_sondeV1.SelectedItem != null) LV_voie.Items[0].SubItems[2].Text = CMB_sondeV1.SelectedItem.ToString();
                LV_voie.Items[0].SubItems[4].Text = TXB_UniteLibreV1.Text;

                // Threshold columns follow the activation checkbox, using the same rules as the
                // activation handler.
                if (CHB_activationSeuilV1.Checked)
                {
                    LV_voie.Items[0].SubItems[5].Text = NUD_seuilBasV1.Value.ToString();
                    LV_voie.Items[0].SubItems[6].Text = NUD_seuilHautV1.Value.ToString();
                    LV_voie.Items[0].SubItems[7].Text = NUD_tempoEnrV1.Value.ToString();
                }
                else
                {
                    LV_voie.Items[0].SubItems[5].Text = "---";
                    LV_voie.Items[0].SubItems[6].Text = "---";
                    LV_voie.Items[0].SubItems[7].Text = "---";
                }
            }
        }

        /// <summary>
        /// Same as the channel 1 handler, for list row 2 in the table, row index 1, number "2" and
        /// Voies[1].
        /// </summary>
        private void CHB_enregistrerV2_CheckedChanged(object sender, EventArgs e)
        {
            CHB_afficherV2.Enabled = CHB_enregistrerV2.Checked;
            TXB_nomV2.Enabled = CHB_enregistrerV2.Checked;
            GB_mesuresV2.Enabled = CHB_enregistrerV2.Checked;
            GB_seuilV2.Enabled = CHB_enregistrerV2.Checked;
            

            if (!CHB_enregistrerV2.Checked)
            {
                CHB_afficherV2.Checked = false;
            }
            apparConnecte.Voies[1].enregistrer = CHB_enregistrerV2.Checked;

            if (CMB_sondeV2.SelectedItem == null && CMB_sondeV2.Items.Count > 0) CMB_sondeV2.SelectedIndex = 0;
            if (CMB_uniteV2.SelectedItem == null && CMB_uniteV2.Items.Count > 0) CMB_uniteV2.SelectedIndex = 0;

            if (!CHB_enregistrerV2.Checked)
            {
                for (int colonne = 0; colonne < LV_voie.Items[1].SubItems.Count; colonne++)
                    LV_voie.Items[1].SubItems[colonne].Text = "";
            }
            else
            {
                if (CMB_uniteV2.SelectedItem != null) LV_voie.Items[1].SubItems[3].Text = CMB_uniteV2.SelectedItem.ToString();
                if (CMB_uniteV2.Items.Count > 0) LV_voie.Items[1].SubItems[0].Text = "2";
                LV_voie.Items[1].SubItems[1].Text = TXB_nomV2.Text;
                if (CMB_sondeV2.SelectedItem != null) LV_voie.Items[1].SubItems[2].Text = CMB_sondeV2.SelectedItem.ToString();
                LV_voie.Items[1].SubItems[4].Text = TXB_UniteLibreV2.Text;

                if (CHB_activationSeuilV2.Checked)
                {
                    LV_voie.Items[1].SubItems[5].Text = NUD_seuilBasV2.Value.ToString();
                    LV_voie.Items[1].SubItems[6].Text = NUD_seuilHautV2.Value.ToString();
                    LV_voie.Items[1].SubItems[7].Text = NUD_tempoEnrV2.Value.ToString();
                }
                else
                {
                    LV_voie.Items[1].SubItems[5].Text = "---";
                    LV_voie.Items[1].SubItems[6].Text = "---";
                    LV_voie.Items[1].SubItems[7].Text = "---";
                }
            }
        }

        /// <summary>
        /// Same as the channel 1 handler, for row index 2, number "3" and Voies[2].
        /// </summary>
        private void CHB_enregistrerV3_CheckedChanged(object sender, EventArgs e)
        {
            CHB_afficherV3.Enabled = CHB_enregistrerV3.Checked;
            TXB_nomV3.Enabled = CHB_enregistrerV3.Checked;
            GB_mesuresV3.Enabled = CHB_enregistrerV3.Checked;
            GB_seuilV3.Enabled = CHB_enregistrerV3.Checked;
           

            if (!CHB_enregistrerV3.Checked)
            {
                CHB_afficherV3.Checked = false;
            }
            apparConnecte.Voies[2].enregistrer = CHB_enregistrerV3.Checked;

            if (CMB_sondeV3.SelectedItem == null && CMB_sondeV3.Items.Count > 0) CMB_sondeV3.SelectedIndex = 0;
            if (CMB_uniteV3.SelectedItem == null && CMB_uniteV3.Items.Count > 0) CMB_uniteV3.SelectedIndex = 0;

            if (!CHB_enregistrerV3.Checked)
            {
                for (int colonne = 0; colonne < LV_voie.Items[2].SubItems.Count; colonne++)
                    LV_voie.Items[2].SubItems[colonne].Text = "";
            }
            else
            {

                if (CMB_uniteV3.SelectedItem != null) LV_voie.Items[2].SubItems[3].Text = CMB_uniteV3.SelectedItem.ToString();
                if (CMB_uniteV3.Items.Count > 0) LV_voie.Items[2].SubItems[0].Text = "3";
                LV_voie.Items[2].SubItems[1].Text = TXB_nomV3.Text;
                if (CMB_sondeV3.SelectedItem != null) LV_voie.Items[2].SubItems[2].Text = CMB_sondeV3.SelectedItem.ToString();
                LV_voie.Items[2].SubItems[4].Text = TXB_UniteLibreV3.Text;

                if (CHB_activationSeuilV3.Checked)
                {
                    LV_voie.Items[2].SubItems[5].Text = NUD_seuilBasV3.Value.ToString();
                    LV_voie.Items[2].SubItems[6].Text = NUD_seuilHautV3.Value.ToString();
                    LV_voie.Items[2].SubItems[7].Text = NUD_tempoEnrV3.Value.ToString();
                }
                else
                {
                    LV_voie.Items[2].SubItems[5].Text = "---";
                    LV_voie.Items[2].SubItems[6].Text = "---";
                    LV_voie.Items[2].SubItems[7].Text = "---";
                }
            }


        }
        #endregion

        #region Evènement de Conversion
        /// <summary>
        /// Channel 1 conversion switch: shows the conversion group and rebounds the thresholds
        /// either to the conversion scale or back to the probe range.
        /// </summary>
        private void CHB_convertirV1_CheckedChanged(object sender, EventArgs e)
        {
            GB_ConversionV1.Visible = CHB_convertirV1.Checked;

            // Order matters: the range limits are set before DecimalPlaces, and narrowing Minimum
            // or Maximum makes each threshold box clamp its current Value into the new range.
            if (CHB_convertirV1.Checked)
            {
                apparConnecte.Voies[0].convertir = true;

                LBL_MAXSeuilV1.Text = NUD_MaxConversionV1.Value.ToString();
                LBL_MINSeuilV1.Text = NUD_MinConversionV1.Value.ToString();

                // Both thresholds share the same bounds, the conversion min and max.
                NUD_seuilBasV1.Minimum = NUD_MinConversionV1.Value;
                NUD_seuilBasV1.Maximum = NUD_MaxConversionV1.Value;

                NUD_seuilHautV1.Minimum = NUD_MinConversionV1.Value;
                NUD_seuilHautV1.Maximum = NUD_MaxConversionV1.Value;

                // Convert.ToInt32 on a decimal rounds to the nearest integer, halves to even.
                // Example: 2.5 gives 2 and 3.5 gives 4.
                TB_seuilBasV1.Minimum = Convert.ToInt32(NUD_MinConversionV1.Value);
                TB_seuilHautV1.Minimum = Convert.ToInt32(NUD_MinConversionV1.Value);
                TB_seuilBasV1.Maximum = Convert.ToInt32(NUD_MaxConversionV1.Value);
                TB_seuilHautV1.Maximum = Convert.ToInt32(NUD_MaxConversionV1.Value);

                // Defaults the decimals choice to index 0 so it can be used below as a count of
                // decimal places.
                if (CMB_DecimalesConvV1.SelectedIndex == -1) CMB_DecimalesConvV1.SelectedIndex = 0;

                // Chained assignment: the threshold box and its matching conversion bound box get
                // the same decimal count.
                NUD_seuilBasV1.DecimalPlaces = NUD_MinConversionV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;
                NUD_seuilHautV1.DecimalPlaces = NUD_MaxConversionV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;

                // Selects the first conversion unit only if none is chosen and the list is not
                // empty.
                if (CMB_UniteConvV1.Items.Count > 0 && CMB_UniteConvV1.SelectedItem == null) CMB_UniteConvV1.SelectedIndex = 0;

                // Range column as "min/max". The '#' placeholders drop trailing zeros, so with 2
                // decimals 4.50 shows as "4.5".
                LV_voie.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) +
                                                    "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));
            }
            else
            {
                // With conversion off, the flag is cleared in the model even when no unit is
                // selected and the bounds below stay unchanged.
                apparConnecte.Voies[0].convertir = false;

                // The probe range lookup needs a unit. It also casts the probe combo's selection.
                if (CMB_uniteV1.SelectedItem != null)
                {
                    // Probe limits for the current probe and unit replace the conversion bounds on
                    // the labels, boxes and trackbars.
                    Appareils.Kistock_RF.Gamme_Sonde gammeSonde = apparConnecte.RecupPlageSonde((int)((Configurations.Global.ListItem)CMB_sondeV1.SelectedItem).Constant, (int)((Configurations.Global.ListItem)CMB_uniteV1.SelectedItem).Constant);

                    LBL_MAXSeuilV1.Text = gammeSonde.gammeMaxi.ToString();
                    LBL_MINSeuilV1.Text = gammeSonde.gammeMini.ToString();

                    NUD_seuilBasV1.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilBasV1.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    NUD_seuilHautV1.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilHautV1.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    TB_seuilBasV1.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilHautV1.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilBasV1.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);
                    TB_seuilHautV1.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);

                    // Decimals come from the device precision for the unit, the same source the
                    // channel 3 high-threshold handler uses for display.
                    NUD_seuilBasV1.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV1.SelectedItem).Constant);
                    NUD_seuilHautV1.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV1.SelectedItem).Constant);

                    // Range column shows the probe limits with default formatting.
                    LV_voie.Items[0].SubItems[8].Text = gammeSonde.gammeMini.ToString() + "/" + gammeSonde.gammeMaxi.ToString();
                }

            }

        }

        /// <summary>
        /// Same as the channel 1 conversion handler, for channel 2: row index 1 and Voies[1].
        /// </summary>
        private void CHB_convertirV2_CheckedChanged(object sender, EventArgs e)
        {
            GB_ConversionV2.Visible = CHB_convertirV2.Checked;

            if (CHB_convertirV2.Checked)
            {
                apparConnecte.Voies[1].convertir = true;

                LBL_MAXSeuilV2.Text = NUD_MaxConversionV2.Value.ToString();
                LBL_MINSeuilV2.Text = NUD_MinConversionV2.Value.ToString();

                NUD_seuilBasV2.Minimum = NUD_MinConversionV2.Value;
                NUD_seuilBasV2.Maximum = NUD_MaxConversionV2.Value;

                NUD_seuilHautV2.Minimum = NUD_MinConversionV2.Value;
                NUD_seuilHautV2.Maximum = NUD_MaxConversionV2.Value;

                TB_seuilBasV2.Minimum = Convert.ToInt32(NUD_MinConversionV2.Value);
                TB_seuilHautV2.Minimum = Convert.ToInt32(NUD_MinConversionV2.Value);
                TB_seuilBasV2.Maximum = Convert.ToInt32(NUD_MaxConversionV2.Value);
                TB_seuilHautV2.Maximum = Convert.ToInt32(NUD_MaxConversionV2.Value);

                if (CMB_DecimalesConvV2.SelectedIndex == -1) CMB_DecimalesConvV2.SelectedIndex = 0;

                NUD_seuilBasV2.DecimalPlaces = NUD_MinConversionV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;
                NUD_seuilHautV2.DecimalPlaces = NUD_MaxConversionV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;

                if (CMB_UniteConvV2.Items.Count > 0 && CMB_UniteConvV2.SelectedItem == null) CMB_UniteConvV2.SelectedIndex = 0;

                LV_voie.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) +
                                                    "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));
            }
            else
            {
                apparConnecte.Voies[1].convertir = false;

                if (CMB_uniteV2.SelectedItem != null)
                {
                    Appareils.Kistock_RF.Gamme_Sonde gammeSonde = apparConnecte.RecupPlageSonde((int)((Configurations.Global.ListItem)CMB_sondeV2.SelectedItem).Constant, (int)((Configurations.Global.ListItem)CMB_uniteV2.SelectedItem).Constant);

                    LBL_MAXSeuilV2.Text = gammeSonde.gammeMaxi.ToString();
                    LBL_MINSeuilV2.Text = gammeSonde.gammeMini.ToString();

                    NUD_seuilBasV2.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilBasV2.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    NUD_seuilHautV2.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilHautV2.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    TB_seuilBasV2.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilHautV2.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilBasV2.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);
                    TB_seuilHautV2.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);

                    NUD_seuilBasV2.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV2.SelectedItem).Constant);
                    NUD_seuilHautV2.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV2.SelectedItem).Constant);

                    LV_voie.Items[1].SubItems[8].Text = gammeSonde.gammeMini.ToString() + "/" + gammeSonde.gammeMaxi.ToString();
                }
            }
        }

        /// <summary>
        /// Same as the channel 1 conversion handler, for channel 3: row index 2 and Voies[2].
        /// </summary>
        private void CHB_convertirV3_CheckedChanged(object sender, EventArgs e)
        {
            GB_ConversionV3.Visible = CHB_convertirV3.Checked;

            if (CHB_convertirV3.Checked)
            {
                apparConnecte.Voies[2].convertir = true;

                LBL_MAXSeuilV3.Text = NUD_MaxConversionV3.Value.ToString();
                LBL_MINSeuilV3.Text = NUD_MinConversionV3.Value.ToString();

                NUD_seuilBasV3.Minimum = NUD_MinConversionV3.Value;
                NUD_seuilBasV3.Maximum = NUD_MaxConversionV3.Value;

                NUD_seuilHautV3.Minimum = NUD_MinConversionV3.Value;
                NUD_seuilHautV3.Maximum = NUD_MaxConversionV3.Value;

                TB_seuilBasV3.Minimum = Convert.ToInt32(NUD_MinConversionV3.Value);
                TB_seuilHautV3.Minimum = Convert.ToInt32(NUD_MinConversionV3.Value);
                TB_seuilBasV3.Maximum = Convert.ToInt32(NUD_MaxConversionV3.Value);
                TB_seuilHautV3.Maximum = Convert.ToInt32(NUD_MaxConversionV3.Value);

                if (CMB_DecimalesConvV3.SelectedIndex == -1) CMB_DecimalesConvV3.SelectedIndex = 0;

                NUD_seuilBasV3.DecimalPlaces = NUD_MinConversionV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;
                NUD_seuilHautV3.DecimalPlaces = NUD_MaxConversionV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;

                if (CMB_UniteConvV3.Items.Count > 0 && CMB_UniteConvV3.SelectedItem == null) CMB_UniteConvV3.SelectedIndex = 0;

                LV_voie.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) +
                                                    "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));
            }
            else
            {
                apparConnecte.Voies[2].convertir = false;

                if (CMB_uniteV3.SelectedItem != null)
                {
                    Appareils.Kistock_RF.Gamme_Sonde gammeSonde = apparConnecte.RecupPlageSonde((int)((Configurations.Global.ListItem)CMB_sondeV3.SelectedItem).Constant, (int)((Configurations.Global.ListItem)CMB_uniteV3.SelectedItem).Constant);

                    LBL_MAXSeuilV3.Text = gammeSonde.gammeMaxi.ToString();
                    LBL_MINSeuilV3.Text = gammeSonde.gammeMini.ToString();

                    NUD_seuilBasV3.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilBasV3.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    NUD_seuilHautV3.Minimum = Convert.ToDecimal(gammeSonde.gammeMini);
                    NUD_seuilHautV3.Maximum = Convert.ToDecimal(gammeSonde.gammeMaxi);

                    TB_seuilBasV3.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilHautV3.Minimum = Convert.ToInt32(gammeSonde.gammeMini);
                    TB_seuilBasV3.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);
                    TB_seuilHautV3.Maximum = Convert.ToInt32(gammeSonde.gammeMaxi);

                    NUD_seuilBasV3.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV3.SelectedItem).Constant);
                    NUD_seuilHautV3.DecimalPlaces = apparConnecte.RecupPrecision((Appareils.Kistock_RF.Unites)(byte)((Configurations.Global.ListItem)CMB_uniteV3.SelectedItem).Constant);


                    LV_voie.Items[2].SubItems[8].Text = gammeSonde.gammeMini.ToString() + "/" + gammeSonde.gammeMaxi.ToString();
                }
            }
        }
        #endregion

        #region Evènement de changement de noms
        /// <summary>
        /// A channel name edit updates both the list and the model name on every keystroke.
        /// </summary>
        private void TXB_nomV1_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[0].SubItems[1].Text = TXB_nomV1.Text;
            apparConnecte.Voies[0].nom = TXB_nomV1.Text;
        }

        private void TXB_nomV2_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[1].SubItems[1].Text = TXB_nomV2.Text;
            apparConnecte.Voies[1].nom = TXB_nomV2.Text;
        }

        private void TXB_nomV3_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[2].SubItems[1].Text = TXB_nomV3.Text;
            apparConnecte.Voies[2].nom = TXB_nomV3.Text;
        }
        #endregion

        #region Evènement de changement de l'unité en clair
        /// <summary>
        /// Free unit text only updates the list column. Nothing in the model is written here.
        /// </summary>
        private void TXB_UniteLibreV1_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[0].SubItems[4].Text= TXB_UniteLibreV1.Text;
        }

        private void TXB_UniteLibreV2_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[1].SubItems[4].Text = TXB_UniteLibreV2.Text;
        }

        private void TXB_UniteLibreV3_TextChanged(object sender, EventArgs e)
        {
            LV_voie.Items[2].SubItems[4].Text = TXB_UniteLibreV3.Text;
        }
        #endregion

        #region Evènement de changements de la temporisation
        /// <summary>
        /// Record delay is copied into column 7 of both LV_voie and ListView_RecVoies at the same
        /// row index.
        /// </summary>
        private void NUD_tempoEnrV1_ValueChanged(object sender, EventArgs e)
        {
            LV_voie.Items[0].SubItems[7].Text = NUD_tempoEnrV1.Value.ToString();
            ListView_RecVoies.Items[0].SubItems[7].Text = NUD_tempoEnrV1.Value.ToString();
        }

        private void NUD_tempoEnrV2_ValueChanged(object sender, EventArgs e)
        {
            LV_voie.Items[1].SubItems[7].Text = NUD_tempoEnrV2.Value.ToString();
            ListView_RecVoies.Items[1].SubItems[7].Text = NUD_tempoEnrV2.Value.ToString();
        }

        private void NUD_tempoEnrV3_ValueChanged(object sender, EventArgs e)
        {
            LV_voie.Items[2].SubItems[7].Text = NUD_tempoEnrV3.Value.ToString();
            ListView_RecVoies.Items[2].SubItems[7].Text = NUD_tempoEnrV3.Value.ToString();
        }
        #endregion

        #region Evènement de changements des min/max conversion
        /// <summary>
        /// Only acts while conversion is on; otherwise the thresholds are bounded by the probe
        /// range, which this box does not affect.
        /// </summary>
        private void NUD_MinConversionV1_ValueChanged(object sender, EventArgs e)
        {
            if (CHB_convertirV1.Checked)
            {
                NUD_seuilBasV1.Minimum = NUD_MinConversionV1.Value;
                TB_seuilBasV1.Minimum = Convert.ToInt32(NUD_MinConversionV1.Value);
                NUD_seuilHautV1.Minimum = NUD_MinConversionV1.Value;
                TB_seuilHautV1.Minimum = Convert.ToInt32(NUD_MinConversionV1.Value);

                LBL_MINSeuilV1.Text = NUD_MinConversionV1.Value.ToString();

                // The threshold handlers are called directly, so they run again even when raising
                // the minimum did not change the threshold values. The high handler runs before
                // the low one.
                NUD_seuilHautV1_ValueChanged(NUD_seuilHautV1, null);
                NUD_seuilBasV1_ValueChanged(NUD_seuilBasV1, null);

                // Range column rebuilt as "min/max" with trailing zeros dropped, in both lists.
                LV_voie.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) +
                                                    "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));

                // ListView_RecVoies mirrors the same range text in the same row and column.
                ListView_RecVoies.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) +
                                                              "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));
                                                    
            }
        }

        /// <summary>
        /// Mirror of the minimum handler: sets the upper bounds of both thresholds and their
        /// trackbars, then refreshes the label, the threshold handlers and both lists.
        /// </summary>
        private void NUD_MaxConversionV1_ValueChanged(object sender, EventArgs e)
        {
            if (CHB_convertirV1.Checked)
            {
                NUD_seuilHautV1.Maximum = NUD_MaxConversionV1.Value;
                TB_seuilHautV1.Maximum = Convert.ToInt32(NUD_MaxConversionV1.Value);
                NUD_seuilBasV1.Maximum = NUD_MaxConversionV1.Value;
                TB_seuilBasV1.Maximum = Convert.ToInt32(NUD_MaxConversionV1.Value);

                LBL_MAXSeuilV1.Text = NUD_MaxConversionV1.Value.ToString();

                // Same direct calls as in the minimum handler, so threshold-dependent updates run
                // again after the maximum moves.
                NUD_seuilHautV1_ValueChanged(NUD_seuilHautV1, null);
                NUD_seuilBasV1_ValueChanged(NUD_seuilBasV1, null);

                LV_voie.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) + 
                                                    "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));

                ListView_RecVoies.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) + 
                                                       "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));
            }
        }

        /// <summary>
        /// Channel 2 version of the minimum handler, for row index 1.
        /// </summary>
        private void NUD_MinConversionV2_ValueChanged(object sender, EventArgs e)
        {
            if (CHB_convertirV2.Checked)
            {
                NUD_seuilBasV2.Minimum = NUD_MinConversionV2.Value;
                TB_seuilBasV2.Minimum = Convert.ToInt32(NUD_MinConversionV2.Value);
                NUD_seuilHautV2.Minimum = NUD_MinConversionV2.Value;
                TB_seuilHautV2.Minimum = Convert.ToInt32(NUD_MinConversionV2.Value);

                LBL_MINSeuilV2.Text = NUD_MinConversionV2.Value.ToString();

                // Direct calls to the channel 2 threshold handlers, high first, so they rerun
                // after the bound change.
                NUD_seuilHautV2_ValueChanged(NUD_seuilHautV2, null);
                NUD_seuilBasV2_ValueChanged(NUD_seuilBasV2, null);

                LV_voie.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) +
                                                    "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));

                ListView_RecVoies.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) +
                                                              "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));
            }
        }
        #endregion
    }
}
