/*
 * Keeps the form's controls and the connected device's settings in step for the display mode and
 * for each of three measuring channels. A change of display radio button sets the device's display
 * mode. A change of probe rebuilds that channel's unit list. A change of unit sets the device unit
 * and resets the bounds of the threshold boxes and track bars. A threshold change keeps low below
 * high, moves the track bar, refreshes the summary list row and stores the threshold in the box's
 * Tag, turned back to the probe's own scale when conversion is ticked. All of these handlers share
 * the device object `apparConnecte`, the `chargementInfo` and `ecriture` flags and the `LV_voie`
 * list, whose rows 0 to 2 belong to channels 1 to 3.
 */
using System;
using System.Windows.Forms;
using static Configurations.Global;
using Appareils;
using static Appareils.Kistock_RF;
using SOFT_UTILS;
using System.Xml.Serialization;

namespace InterfaceConfigurateur
{
	public partial class FRM_configuration_KISTOCK_RF : System.Windows.Forms.Form
	{
        /// <summary>
        /// Works out the display mode from the checked state of all three radio buttons, not from
        /// which button raised the event. A switch of radio buttons raises CheckedChanged on both
        /// the old and the new button, so the result is the same whichever handler runs, and
        /// running it twice is harmless.
        /// </summary>
        private void RB_aff_ON_CheckedChanged(object sender, System.EventArgs e)
        {

            // The three-way test is repeated in the two handlers below: OFF gives eteint, ON gives
            // permanent, and anything else, meaning the progressive button, gives progressif.
            if (RB_aff_OFF.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.eteint;
            else if (RB_aff_ON.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.permanent;
            else
                apparConnecte.ModeAfficheur = Modes_Afficheur.progressif;
            (apparConnecte as Appareil).ImageAppareil = (apparConnecte as Appareil).RecupImage();
            (RPB_appareil as PictureBox).Image = (apparConnecte as Appareil).ImageAppareil;
            // Processes pending window messages so that the picture box repaints with the new
            // device image at once, before the handler returns.
            Application.DoEvents();
            // While `chargementInfo` is set, the form is filling controls from the device, so the
            // change is not counted as a user edit and `modificationGeneral` stays unchanged.
            if (!chargementInfo)
                modificationGeneral = true;
        }

        /// <summary>
        /// Same mode choice as the ON handler, without refreshing the device image.
        /// </summary>
        private void RB_aff_OFF_CheckedChanged(object sender, System.EventArgs e)
        {

            if (RB_aff_OFF.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.eteint;
            else if (RB_aff_ON.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.permanent;
            else
                apparConnecte.ModeAfficheur = Modes_Afficheur.progressif;
            if (!chargementInfo)
                modificationGeneral = true;
        }

        /// <summary>
        /// Same mode choice as the OFF handler; reached when the progressive button's state
        /// changes.
        /// </summary>
        private void RB_aff_PRO_CheckedChanged(object sender, System.EventArgs e)
        {

            if (RB_aff_OFF.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.eteint;
            else if (RB_aff_ON.Checked)
                apparConnecte.ModeAfficheur = Modes_Afficheur.permanent;
            else
                apparConnecte.ModeAfficheur = Modes_Afficheur.progressif;
            if (!chargementInfo)
                modificationGeneral = true;
        }

        /// <summary>
        /// Shared handler for the three probe combos. It finds the channel from the combo's name
        /// and looks up that channel's sibling controls by name. It stores the probe type on the
        /// device channel, rebuilds the unit list, and refreshes the probe and range columns of
        /// that channel's row in `LV_voie`.
        /// </summary>
        private void CMB_sonde_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListItem li;

            ComboBox cmb = sender as ComboBox;
            // The channel number is the last character of the control name, so "CMB_sondeV2" gives
            // 2. The name must end in a digit, or Convert.ToInt32 throws. The names looked up
            // below are built from the same number.
            int n = Convert.ToInt32(cmb.Name.Substring(cmb.Name.Length - 1, 1));
            ComboBox cmbUnite = FormUtils.FindControlByName(this, "CMB_uniteV" + n.ToString()) as ComboBox;
            ListItem item = (ListItem)cmb.SelectedItem;
            CheckBox chb = FormUtils.FindControlByName(this, "CHB_convertirV" + n.ToString()) as CheckBox;
            NumericUpDown nud_sh = FormUtils.FindControlByName(this, "NUD_seuilHautV" + n.ToString()) as NumericUpDown;
            NumericUpDown nud_sb = FormUtils.FindControlByName(this, "NUD_seuilBasV" + n.ToString()) as NumericUpDown;

            // The conversion checkbox is offered only for probe constants 4 to 7. For any other
            // probe it is hidden and unticked, so the threshold code further down sees conversion
            // as off.
            if (item.Constant >= 4 & item.Constant <= 7)
            {
                chb.Enabled = true;
                chb.Visible = true;
            }
            else
            {
                chb.Enabled = false;
                chb.Visible = false;
                chb.Checked = false;
            }
            // Clearing the list sets its SelectedIndex to -1. Selecting index 0 below is then a
            // real change and raises SelectedIndexChanged on the unit combo, which sets the
            // threshold bounds for the new probe.
            cmbUnite.Items.Clear();

            //--------------------------------------------------------
            // modification de l'unite sonde
            ListItem li_sonde = (ListItem)cmb.SelectedItem;
            // The probe type is written to the device channel before units are listed, with n-1 as
            // the channel index, so channel 1 is Voies[0].
            apparConnecte.Voies[n - 1].type = (Type_Sonde)(byte)(li_sonde).Constant;
            //--------------------------------------------------------

            foreach (Unites unite in apparConnecte.RecupListeUnites(n, (Type_Sonde)(Int32)(byte)li_sonde.Constant))
            {
                // Each entry shows the device's label for the unit and keeps the unit's enum value
                // as its constant, which the unit handlers cast back to Unites.
                li = new ListItem(apparConnecte.labelUnite(unite), (Int32)unite);
                cmbUnite.Items.Add(li);
            }
            if (cmbUnite.Items.Count > 0)
                cmbUnite.SelectedIndex = 0;
            // Column 2 of the channel's summary row shows the probe name.
            LV_voie.Items[n - 1].SubItems[2].Text = cmb.SelectedItem.ToString();

            // The rotation-counter settings group is shown only for the channel whose new probe
            // type is CompteurRotation.
            switch (n)
            {
                case 1:
                    groupBox_Compteur1.Visible = apparConnecte.Voies[n - 1].type == Type_Sonde.CompteurRotation;
                    break;
                case 2:
                    groupBox_Compteur2.Visible = apparConnecte.Voies[n - 1].type == Type_Sonde.CompteurRotation;
                    break;
                case 3:
                    groupBox_Compteur3.Visible = apparConnecte.Voies[n - 1].type == Type_Sonde.CompteurRotation;
                    break;
            }

            // With conversion ticked, the threshold handlers are run directly so that the list
            // cells and Tags are rebuilt on the converted scale. A null EventArgs is passed
            // because those handlers never read it.
            if (chb.Checked)
            {
                switch (n)
                {
                    case 1:
                        {
                            NUD_seuilHautV1_ValueChanged(nud_sh, null);
                            NUD_seuilBasV1_ValueChanged(nud_sb, null);
                            break;
                        }

                    case 2:
                        {
                            NUD_seuilHautV2_ValueChanged(nud_sh, null);
                            NUD_seuilBasV2_ValueChanged(nud_sb, null);
                            break;
                        }

                    case 3:
                        {
                            NUD_seuilHautV3_ValueChanged(nud_sh, null);
                            NUD_seuilBasV3_ValueChanged(nud_sb, null);
                            break;
                        }
                }
            }
            // Column 8 shows the range as "min/max". Without conversion it is the probe range for
            // the chosen probe and unit. With conversion it is the user's conversion bounds. The
            // minimum is padded to the chosen number of decimals ("0.00" for index 2), while the
            // maximum uses '#' and drops trailing zeros, so 100.50 prints as 100.5.
            if (cmbUnite.SelectedItem != null)
            {
                switch (n)
                {
                    case 1:
                        if (CHB_convertirV1.Checked == false)
                        {
                            li = (ListItem)CMB_uniteV1.SelectedItem;
                            // `item` is still the probe entry read at the top, so this looks up
                            // the range for the new probe paired with the unit that was just
                            // selected.
                            var infoGammeSonde = apparConnecte.RecupPlageSonde((int)item.Constant, (int)li.Constant);
                            LV_voie.Items[0].SubItems[8].Text = infoGammeSonde.gammeMini.ToString() + "/" + infoGammeSonde.gammeMaxi.ToString();
                        }
                        else
                            LV_voie.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('0', CMB_DecimalesConvV1.SelectedIndex)) + "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));

                        break;
                    case 2:

                        if (CHB_convertirV2.Checked == false)
                        {
                            li = (ListItem)CMB_uniteV2.SelectedItem;
                            var infoGammeSonde = apparConnecte.RecupPlageSonde((int)item.Constant, (int)li.Constant);
                            LV_voie.Items[1].SubItems[8].Text = infoGammeSonde.gammeMini.ToString()+ "/" + infoGammeSonde.gammeMaxi.ToString();
                        }
                        else 
                            LV_voie.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('0', CMB_DecimalesConvV2.SelectedIndex)) + "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));
                        break;
                    case 3:
                        if (CHB_convertirV3.Checked == false)
                        {
                            li = (ListItem)CMB_uniteV3.SelectedItem;
                            var infoGammeSonde = apparConnecte.RecupPlageSonde((int)item.Constant, (int)li.Constant);
                            LV_voie.Items[2].SubItems[8].Text = infoGammeSonde.gammeMini.ToString() + "/" + infoGammeSonde.gammeMaxi.ToString();
                        }
                        else
                            LV_voie.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('0', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));
                        break;


                }
            }
        }


        #region EVENEMENT DE LA VOIE 1

        /// <summary>
        /// Runs when channel 1's unit changes. It needs both a probe and a unit to be selected,
        /// stores the unit on the device channel and sets the bounds for both threshold boxes, both
        /// track bars and the min/max labels. The bounds come from the conversion range when
        /// conversion is ticked, and from the probe range otherwise.
        /// </summary>
        private void CMB_uniteV1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CMB_sondeV1.SelectedItem != null & CMB_uniteV1.SelectedItem != null)
            {
                var li1 = (ListItem)CMB_sondeV1.SelectedItem;
                var li2 = (ListItem)CMB_uniteV1.SelectedItem;
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)li1.Constant, (int)li2.Constant);
                // The tick spacing is one twentieth of the track bar span, using integer division:
                // a span of 0 to 100 gives a tick every 5. It is computed from the bounds the bars
                // hold at this point.
                TB_seuilBasV1.TickFrequency = (TB_seuilBasV1.Maximum - TB_seuilBasV1.Minimum) / 20;
                TB_seuilHautV1.TickFrequency = (TB_seuilHautV1.Maximum - TB_seuilHautV1.Minimum) / 20;
                apparConnecte.Voies[0].unite = (Unites)(byte)li2.Constant;//-- choix de l'unite du KISTOCK


                // With conversion, every bound follows the user's conversion min and max instead
                // of the probe range. The threshold handlers are then run so that each value, cell
                // and Tag is recomputed against those bounds.
                if (CHB_convertirV1.Checked)
                {
                    NUD_seuilBasV1.Minimum = NUD_MinConversionV1.Value;
                    NUD_seuilBasV1.Maximum = NUD_MaxConversionV1.Value;

                    NUD_seuilHautV1.Minimum = NUD_MinConversionV1.Value;
                    NUD_seuilHautV1.Maximum = NUD_MaxConversionV1.Value;

                    TB_seuilBasV1.Minimum = (int)NUD_MinConversionV1.Value;
                    TB_seuilBasV1.Maximum = (int)NUD_MaxConversionV1.Value;

                    TB_seuilHautV1.Minimum = (int)NUD_MinConversionV1.Value;
                    TB_seuilHautV1.Maximum = (int)NUD_MaxConversionV1.Value;

                    LBL_MAXSeuilV1.Text = NUD_MaxConversionV1.Value.ToString();
                    LBL_MINSeuilV1.Text = NUD_MinConversionV1.Value.ToString();

                    // High is refreshed before low, so when low is processed it is compared with
                    // the high value that was just updated.
                    NUD_seuilHautV1_ValueChanged(NUD_seuilHautV1, null);
                    NUD_seuilBasV1_ValueChanged(NUD_seuilBasV1, null);
                }
                else
                {
                    // Without conversion, the boxes use the unit's precision as their number of
                    // decimals. That precision also sets the step used below to keep low under
                    // high.
                    NUD_seuilBasV1.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);
                    NUD_seuilHautV1.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);

                    // Minimum is set before Maximum. NumericUpDown clamps its current Value into
                    // the new bounds and raises ValueChanged when that changes the value, so the
                    // threshold handlers can run during these assignments.
                    NUD_seuilBasV1.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilBasV1.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    NUD_seuilHautV1.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilHautV1.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    // Track bars only hold integers, so the range is truncated toward zero: -2.7
                    // becomes -2 and 49.9 becomes 49.
                    TB_seuilBasV1.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilBasV1.Maximum = (int)infoGammeSonde.gammeMaxi;

                    TB_seuilHautV1.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilHautV1.Maximum = (int)infoGammeSonde.gammeMaxi;

                    LBL_MAXSeuilV1.Text = (infoGammeSonde.gammeMaxi).ToString();
                    LBL_MINSeuilV1.Text = (infoGammeSonde.gammeMini).ToString();
                }

                // Column 3 shows the unit, and column 0 gets the channel number once the unit list
                // has entries.
                LV_voie.Items[0].SubItems[3].Text = CMB_uniteV1.SelectedItem.ToString();

                if (CMB_uniteV1.Items.Count > 0)
                    LV_voie.Items[0].SubItems[0].Text = "1";
            }
        }

        /// <summary>
        /// Channel 1 low threshold. Unless `ecriture` is set, it pushes high up when low reaches
        /// it, moves the track bar and shows the value in column 5. In every case it then rebuilds
        /// the Tag as "SeuilBasV1|value", where the value is on the probe's scale.
        /// </summary>
        private void NUD_seuilBasV1_ValueChanged(object sender, System.EventArgs e)
        {
            // While `ecriture` is set, the adjustments to the other box, the track bar and the
            // list cell are skipped, but the Tag below is still refreshed.
            if (!ecriture)
            {
                // si valeur seuil bas sup à la valeur seuil haut, on incrémente la valeur seuil haut de 1 digit
                if (NUD_seuilBasV1.Value >= NUD_seuilHautV1.Value)
                    NUD_seuilHautV1.Value = Math.Min(NUD_seuilBasV1.Value + (decimal)(1 / Math.Pow(10, NUD_seuilHautV1.DecimalPlaces)), NUD_seuilHautV1.Maximum);

                // Moves the track bar to the truncated value, limited to the bar's bounds.
                // Example: with bounds 0 to 50, a value of 37.8 gives 37, 60 gives 50, and -1
                // gives 0. A value equal to Minimum also goes to the last branch and ends at
                // Minimum.
                if ((int)NUD_seuilBasV1.Value > TB_seuilBasV1.Minimum & (int)NUD_seuilBasV1.Value <= TB_seuilBasV1.Maximum)
                    TB_seuilBasV1.Value = (int)NUD_seuilBasV1.Value;
                else if ((int)NUD_seuilBasV1.Value > TB_seuilBasV1.Maximum)
                    TB_seuilBasV1.Value = TB_seuilBasV1.Maximum;
                else
                    TB_seuilBasV1.Value = TB_seuilBasV1.Minimum;

                // If the threshold is not enabled, the cell shows "---" but the value is still
                // kept. With conversion, the decimals come from the decimals combo index.
                // Otherwise they come from the unit's precision, so a precision of 1 formats as
                // "0.0".
                if (CHB_activationSeuilV1.Checked)
                {
                    if (CHB_convertirV1.Checked)
                    {
                        LV_voie.Items[0].SubItems[5].Text = NUD_seuilBasV1.Value.ToString("0." + new string('0', CMB_DecimalesConvV1.SelectedIndex));
                    }
                    else
                    {
                        LV_voie.Items[0].SubItems[5].Text = NUD_seuilBasV1.Value.ToString("0." + new string('0', apparConnecte.RecupPrecision((Unites)(Int32)(byte)(((ListItem)CMB_uniteV1.SelectedItem).Constant))));
                    }
                }
                else
                {
                    LV_voie.Items[0].SubItems[5].Text = "---";
                }
            }

            // Conversion is a straight line from the probe range [gammeMini, gammeMaxi] to the
            // user range [MinConversion, MaxConversion], and the Tag stores the inverse. Example:
            // probe 4..20 and user 0..100 give a = 100/16 = 6.25 and b = -25. A threshold of 50 is
            // then stored as (50 + 25) / 6.25 = 12.
            if (CHB_convertirV1.Checked & CMB_uniteV1.SelectedItem != null)
            {
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)((ListItem)CMB_sondeV1.SelectedItem).Constant, (int)((ListItem)CMB_uniteV1.SelectedItem).Constant);
                float a = (float)(NUD_MaxConversionV1.Value - NUD_MinConversionV1.Value) / (infoGammeSonde.gammeMaxi - infoGammeSonde.gammeMini);
                float b = (float)NUD_MinConversionV1.Value - a * infoGammeSonde.gammeMini;
                // The Tag holds the name, a '|' separator, and the value formatted with the
                // current culture.
                NUD_seuilBasV1.Tag = "SeuilBasV1|" + (((float)NUD_seuilBasV1.Value - b) / a).ToString();
            }
            else
            {
                NUD_seuilBasV1.Tag = "SeuilBasV1|" + NUD_seuilBasV1.Value.ToString();
            }
        }

        /// <summary>
        /// Mirror of the low handler for channel 1's high threshold. When high falls to low or
        /// below it, low is pulled down one step, limited by its Minimum. The value is shown in
        /// column 6 and the Tag is "SeuilHautV1|value".
        /// </summary>
        private void NUD_seuilHautV1_ValueChanged(object sender, System.EventArgs e)
        {
            if (!ecriture)
            {
                // Setting low's Value raises its ValueChanged. Low then ends strictly below high,
                // unless it was limited by its Minimum, so the low handler does not push high back
                // up in that case.
                if (NUD_seuilHautV1.Value <= NUD_seuilBasV1.Value)
                    NUD_seuilBasV1.Value = Math.Max(NUD_seuilHautV1.Value - (decimal)(1 / Math.Pow(10, NUD_seuilBasV1.DecimalPlaces)), NUD_seuilBasV1.Minimum);

                // Same track bar limiting as for the low threshold, applied to the high bar.
                if ((int)NUD_seuilHautV1.Value > TB_seuilHautV1.Minimum & (int)NUD_seuilHautV1.Value <= TB_seuilHautV1.Maximum)
                    TB_seuilHautV1.Value = (int)NUD_seuilHautV1.Value;
                else if ((int)NUD_seuilHautV1.Value > TB_seuilHautV1.Maximum)
                    TB_seuilHautV1.Value = TB_seuilHautV1.Maximum;
                else
                    TB_seuilHautV1.Value = TB_seuilHautV1.Minimum;

                if (CHB_activationSeuilV1.Checked)
                {
                    if (CHB_convertirV1.Checked)
                    {
                        LV_voie.Items[0].SubItems[6].Text = NUD_seuilHautV1.Value.ToString("0." + new string('0', CMB_DecimalesConvV1.SelectedIndex));
                    }
                    else
                    {
                        LV_voie.Items[0].SubItems[6].Text = NUD_seuilHautV1.Value.ToString("0." + new string('0', apparConnecte.RecupPrecision((Unites)(Int32)(byte)(((ListItem)CMB_uniteV1.SelectedItem).Constant))));
                    }
                }
                else
                {
                    LV_voie.Items[0].SubItems[6].Text = "---";
                }
            }

            // Same inverse conversion as for the low threshold, so both Tags hold values on the
            // probe's own scale.
            if (CHB_convertirV1.Checked & CMB_uniteV1.SelectedItem != null)
            {
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)((ListItem)CMB_sondeV1.SelectedItem).Constant,
                    (int)((ListItem)CMB_uniteV1.SelectedItem).Constant);
                float a = (float)(NUD_MaxConversionV1.Value - NUD_MinConversionV1.Value) /
                          (infoGammeSonde.gammeMaxi - infoGammeSonde.gammeMini);
                float b = (float)NUD_MinConversionV1.Value - a * infoGammeSonde.gammeMini;
                NUD_seuilHautV1.Tag = "SeuilHautV1|" + (((float)NUD_seuilHautV1.Value - b) / a).ToString();
            }
            else
            {
                NUD_seuilHautV1.Tag = "SeuilHautV1|" + NUD_seuilHautV1.Value.ToString();
            }
        }

        #endregion

        #region EVENEMENT DE LA VOIE 2

        /// <summary>
        /// Channel 2 version of the unit handler. It writes Voies[1], sets the channel 2 boxes,
        /// bars and labels, and fills row 1 of `LV_voie` with the unit and the channel number "2".
        /// </summary>
        private void CMB_uniteV2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CMB_sondeV2.SelectedItem != null & CMB_uniteV2.SelectedItem != null)
            {
                ListItem li1 = (ListItem)CMB_sondeV2.SelectedItem;
                ListItem li2 = (ListItem)CMB_uniteV2.SelectedItem;
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)li1.Constant, (int)li2.Constant);
                TB_seuilBasV2.TickFrequency = (TB_seuilBasV2.Maximum - TB_seuilBasV2.Minimum) / 20;
                TB_seuilHautV2.TickFrequency = (TB_seuilHautV2.Maximum - TB_seuilHautV2.Minimum) / 20;
                apparConnecte.Voies[1].unite = (Unites)(byte)li2.Constant;//-- choix de l'unite du KISTOCK

                // The conversion branch resets the bounds from the conversion range and then
                // replays high before low, as for channel 1.
                if (CHB_convertirV2.Checked)
                {
                    NUD_seuilBasV2.Minimum = NUD_MinConversionV2.Value;
                    NUD_seuilBasV2.Maximum = NUD_MaxConversionV2.Value;

                    NUD_seuilHautV2.Minimum = NUD_MinConversionV2.Value;
                    NUD_seuilHautV2.Maximum = NUD_MaxConversionV2.Value;

                    TB_seuilBasV2.Minimum = (int)NUD_MinConversionV2.Value;
                    TB_seuilBasV2.Maximum = (int)NUD_MaxConversionV2.Value;

                    TB_seuilHautV2.Minimum = (int)NUD_MinConversionV2.Value;
                    TB_seuilHautV2.Maximum = (int)NUD_MaxConversionV2.Value;

                    LBL_MAXSeuilV2.Text = NUD_MaxConversionV2.Value.ToString();
                    LBL_MINSeuilV2.Text = NUD_MinConversionV2.Value.ToString();

                    NUD_seuilHautV2_ValueChanged(NUD_seuilHautV2, null);
                    NUD_seuilBasV2_ValueChanged(NUD_seuilBasV2, null);
                }
                else
                {
                    NUD_seuilBasV2.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);
                    NUD_seuilHautV2.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);

                    NUD_seuilBasV2.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilBasV2.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    NUD_seuilHautV2.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilHautV2.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    TB_seuilBasV2.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilBasV2.Maximum = (int)infoGammeSonde.gammeMaxi;

                    TB_seuilHautV2.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilHautV2.Maximum = (int)infoGammeSonde.gammeMaxi;

                    LBL_MAXSeuilV2.Text = (infoGammeSonde.gammeMaxi).ToString();
                    LBL_MINSeuilV2.Text = (infoGammeSonde.gammeMini).ToString();
                }



                LV_voie.Items[1].SubItems[3].Text = CMB_uniteV2.SelectedItem.ToString();

                if (CMB_uniteV2.Items.Count > 0)
                    LV_voie.Items[1].SubItems[0].Text = "2";
            }
        }

        /// <summary>
        /// Channel 2 low threshold. It keeps low under high by one step, limits the bar, fills row
        /// 1 column 5 and builds the "SeuilBasV2|" Tag, as described for channel 1.
        /// </summary>
        private void NUD_seuilBasV2_ValueChanged(object sender, System.EventArgs e)
        {
            if (!ecriture)
            {
                // si valeur seuil bas sup à la valeur seuil haut, on incrémente la valeur seuil haut de 1 digit
                if (NUD_seuilBasV2.Value >= NUD_seuilHautV2.Value)
                    NUD_seuilHautV2.Value = Math.Min(NUD_seuilBasV2.Value + (decimal)(1 / Math.Pow(10, NUD_seuilHautV2.DecimalPlaces)), NUD_seuilHautV2.Maximum);

                if ((int)NUD_seuilBasV2.Value > TB_seuilBasV2.Minimum & (int)NUD_seuilBasV2.Value <= TB_seuilBasV2.Maximum)
                    TB_seuilBasV2.Value = (int)NUD_seuilBasV2.Value;
                else if ((int)NUD_seuilBasV2.Value > TB_seuilBasV2.Maximum)
                    TB_seuilBasV2.Value = TB_seuilBasV2.Maximum;
                else
                    TB_seuilBasV2.Value = TB_seuilBasV2.Minimum;


                if (CHB_activationSeuilV2.Checked)
                {
                    if (CHB_convertirV2.Checked)
                    {
                        LV_voie.Items[1].SubItems[5].Text = NUD_seuilBasV2.Value.ToString("0." + new string('0', CMB_DecimalesConvV2.SelectedIndex));
                    }

                    else
                    {
                        LV_voie.Items[1].SubItems[5].Text = NUD_seuilBasV2.Value.ToString("0." + new string('0', apparConnecte.RecupPrecision((Unites)(Int32)(byte)(((ListItem)CMB_uniteV2.SelectedItem).Constant))));
                    }
                }
                else
                {
                    LV_voie.Items[1].SubItems[5].Text = "---";
                }
            }

            // The inverse conversion uses channel 2's probe, unit and conversion bounds.
            if (CHB_convertirV2.Checked & CMB_uniteV2.SelectedItem != null)
            {
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)((ListItem)CMB_sondeV2.SelectedItem).Constant, (int)((ListItem)CMB_uniteV2.SelectedItem).Constant);
                float a = (float)(NUD_MaxConversionV2.Value - NUD_MinConversionV2.Value) / (infoGammeSonde.gammeMaxi - infoGammeSonde.gammeMini);
                float b = (float)NUD_MinConversionV2.Value - a * infoGammeSonde.gammeMini;
                NUD_seuilBasV2.Tag = "SeuilBasV2|" + (((float)NUD_seuilBasV2.Value - b) / a).ToString();
            }
            else
            {
                NUD_seuilBasV2.Tag = "SeuilBasV2|" + NUD_seuilBasV2.Value.ToString();
            }
        }

        /// <summary>
        /// Channel 2 high threshold. It pulls low down when needed, limits the bar, fills row 1
        /// column 6 and builds the "SeuilHautV2|" Tag.
        /// </summary>
        private void NUD_seuilHautV2_ValueChanged(object sender, System.EventArgs e)
        {
            if (!ecriture)
            {
                // The step is one unit of the last decimal shown in the low box: DecimalPlaces 2
                // gives 0.01, and 0 gives 1.
                if (NUD_seuilHautV2.Value <= NUD_seuilBasV2.Value)
                    NUD_seuilBasV2.Value = Math.Max(NUD_seuilHautV2.Value - (decimal)(1 / Math.Pow(10, NUD_seuilBasV2.DecimalPlaces)), NUD_seuilBasV2.Minimum);

                if ((int)NUD_seuilHautV2.Value > TB_seuilHautV2.Minimum & (int)NUD_seuilHautV2.Value <= TB_seuilHautV2.Maximum)
                    TB_seuilHautV2.Value = (int)NUD_seuilHautV2.Value;
                else if ((int)NUD_seuilHautV2.Value > TB_seuilHautV2.Maximum)
                    TB_seuilHautV2.Value = TB_seuilHautV2.Maximum;
                else
                    TB_seuilHautV2.Value = TB_seuilHautV2.Minimum;


                if (CHB_activationSeuilV2.Checked)
                {
                    if (CHB_convertirV2.Checked)
                    {
                        LV_voie.Items[1].SubItems[6].Text = NUD_seuilHautV2.Value.ToString("0." + new string('0', CMB_DecimalesConvV2.SelectedIndex));
                    }
                    else
                    {
                        LV_voie.Items[1].SubItems[6].Text = NUD_seuilHautV2.Value.ToString("0." + new string('0', apparConnecte.RecupPrecision((Unites)(Int32)(byte)(((ListItem)CMB_uniteV2.SelectedItem).Constant))));
                    }
                }
                else
                {
                    LV_voie.Items[1].SubItems[6].Text = "---";
                }
            }



            if (CHB_convertirV2.Checked & CMB_uniteV2.SelectedItem != null)
            {
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)((ListItem)CMB_sondeV2.SelectedItem).Constant,
                    (int)((ListItem)CMB_uniteV2.SelectedItem).Constant);
                float a = (float)(NUD_MaxConversionV2.Value - NUD_MinConversionV2.Value) /
                          (infoGammeSonde.gammeMaxi - infoGammeSonde.gammeMini);
                float b = (float)NUD_MinConversionV2.Value - a * infoGammeSonde.gammeMini;
                NUD_seuilHautV2.Tag = "SeuilHautV2|" + (((float)NUD_seuilHautV2.Value - b) / a).ToString();
            }
            else
            {
                NUD_seuilHautV2.Tag = "SeuilHautV2|" + NUD_seuilHautV2.Value.ToString();
            }
        }

        #endregion

        #region EVENEMENT DE LA VOIE 3

        /// <summary>
        /// Channel 3 version of the unit handler. It writes Voies[2] and fills row 2 of `LV_voie`,
        /// with "3" in column 0.
        /// </summary>
        private void CMB_uniteV3_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (CMB_sondeV3.SelectedItem != null & CMB_uniteV3.SelectedItem != null)
            {
                ListItem li1 = (ListItem)CMB_sondeV3.SelectedItem;
                ListItem li2 = (ListItem)CMB_uniteV3.SelectedItem;
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)li1.Constant, (int)li2.Constant);
                TB_seuilBasV3.TickFrequency = (TB_seuilBasV3.Maximum - TB_seuilBasV3.Minimum) / 20;
                TB_seuilHautV3.TickFrequency = (TB_seuilHautV3.Maximum - TB_seuilHautV3.Minimum) / 20;
                apparConnecte.Voies[2].unite = (Unites)(byte)li2.Constant;//-- choix de l'unite du KISTOCK

                if (CHB_convertirV3.Checked)
                {
                    NUD_seuilBasV3.Minimum = NUD_MinConversionV3.Value;
                    NUD_seuilBasV3.Maximum = NUD_MaxConversionV3.Value;

                    NUD_seuilHautV3.Minimum = NUD_MinConversionV3.Value;
                    NUD_seuilHautV3.Maximum = NUD_MaxConversionV3.Value;

                    TB_seuilBasV3.Minimum = (int)NUD_MinConversionV3.Value;
                    TB_seuilBasV3.Maximum = (int)NUD_MaxConversionV3.Value;

                    TB_seuilHautV3.Minimum = (int)NUD_MinConversionV3.Value;
                    TB_seuilHautV3.Maximum = (int)NUD_MaxConversionV3.Value;

                    LBL_MAXSeuilV3.Text = NUD_MaxConversionV3.Value.ToString();
                    LBL_MINSeuilV3.Text = NUD_MinConversionV3.Value.ToString();

                    NUD_seuilHautV3_ValueChanged(NUD_seuilHautV3, null);
                    NUD_seuilBasV3_ValueChanged(NUD_seuilBasV3, null);
                }
                else
                {
                    NUD_seuilBasV3.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);
                    NUD_seuilHautV3.DecimalPlaces = apparConnecte.RecupPrecision((Unites)(Int32)(byte)li2.Constant);

                    NUD_seuilBasV3.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilBasV3.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    NUD_seuilHautV3.Minimum = (decimal)infoGammeSonde.gammeMini;
                    NUD_seuilHautV3.Maximum = (decimal)infoGammeSonde.gammeMaxi;

                    TB_seuilBasV3.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilBasV3.Maximum = (int)infoGammeSonde.gammeMaxi;

                    TB_seuilHautV3.Minimum = (int)infoGammeSonde.gammeMini;
                    TB_seuilHautV3.Maximum = (int)infoGammeSonde.gammeMaxi;

                    LBL_MAXSeuilV3.Text = (infoGammeSonde.gammeMaxi).ToString();
                    LBL_MINSeuilV3.Text = (infoGammeSonde.gammeMini).ToString();
                }



                LV_voie.Items[2].SubItems[3].Text = CMB_uniteV3.SelectedItem.ToString();

                if (CMB_uniteV3.Items.Count > 0)
                    LV_voie.Items[2].SubItems[0].Text = "3";
            }
        }

        /// <summary>
        /// Channel 3 low threshold. It applies the same step rule, bar limiting, row 2 column 5
        /// display and "SeuilBasV3|" Tag as the other channels.
        /// </summary>
        private void NUD_seuilBasV3_ValueChanged(object sender, System.EventArgs e)
        {
            if (!ecriture)
            {
                // si valeur seuil bas sup à la valeur seuil haut, on incrémente la valeur seuil haut de 1 digit
                if (NUD_seuilBasV3.Value >= NUD_seuilHautV3.Value)
                    NUD_seuilHautV3.Value = Math.Min(NUD_seuilBasV3.Value + (decimal)(1 / Math.Pow(10, NUD_seuilHautV3.DecimalPlaces)), NUD_seuilHautV3.Maximum);

                if ((int)NUD_seuilBasV3.Value > TB_seuilBasV3.Minimum & (int)NUD_seuilBasV3.Value <= TB_seuilBasV3.Maximum)
                    TB_seuilBasV3.Value = (int)NUD_seuilBasV3.Value;
                else if ((int)NUD_seuilBasV3.Value > TB_seuilBasV3.Maximum)
                    TB_seuilBasV3.Value = TB_seuilBasV3.Maximum;
                else
                    TB_seuilBasV3.Value = TB_seuilBasV3.Minimum;


                if (CHB_activationSeuilV3.Checked)
                {
                    if (CHB_convertirV3.Checked)
                    {
                        LV_voie.Items[2].SubItems[5].Text = NUD_seuilBasV3.Value.ToString("0." + new string('0', CMB_DecimalesConvV3.SelectedIndex));
                    }    

                    else
                    {
                        LV_voie.Items[2].SubItems[5].Text = NUD_seuilBasV3.Value.ToString("0." + new string('0',  apparConnecte.RecupPrecision((Unites)(Int32)(byte)(((ListItem)CMB_uniteV3.SelectedItem).Constant))));

                    }
                }
                else
                {
                    LV_voie.Items[2].SubItems[5].Text = "---";
                }
            }

            // With conversion ticked and a unit selected, the stored value goes back through the
            // channel 3 line. Otherwise the box value is stored as shown.
            if (CHB_convertirV3.Checked & CMB_uniteV3.SelectedItem != null)
            {
                var infoGammeSonde = apparConnecte.RecupPlageSonde((int)((ListItem)CMB_sondeV3.SelectedItem).Constant, (int)((ListItem)CMB_uniteV3.SelectedItem).Constant);
                float a = (float)(NUD_MaxConversionV3.Value - NUD_MinConversionV3.Value) / (infoGammeSonde.gammeMaxi - infoGammeSonde.gammeMini);
                float b = (float)NUD_MinConversionV3.Value - a * infoGammeSonde.gammeMini;
                NUD_seuilBasV3.Tag = "SeuilBasV3|" + (((float)NUD_seuilBasV3.Value - b) / a).ToString();
            }
            else
            {
                NUD_seuilBasV3.Tag = "SeuilBasV3|" + NUD_seuilBasV3.Value.ToString();
            }
        }

        #endregion
    }
}
