/*
 * Event handlers for the digital-output, alarm-relay and duct-geometry parts of the PF2004
 * configuration form. They keep the form and the connected device object in step. The V1–V4
 * channel combos write a format and unit byte for each channel into apparConnecte's Format_ATT_ATE
 * and Unite_ATT_ATE arrays. The alarm-mode combos and threshold spinners decide which schematic
 * picture, legend and threshold groups are shown. Most handlers take a digit from the sender's
 * name and look up sibling controls through FormUtils.FindControlByName, so controls must be named
 * prefix plus that digit. The geometry handlers enable fields by section type and mirror inch,
 * millimetre and temperature values between paired spinners.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS;
using Appareils;
using static Appareils.Poste_fixe_2004;
using SOFT_UTILS;
using System.ComponentModel.Design;
using System.Xml.Serialization;


namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2004 : Form
    {
        #region Sorties numeriques

        #region Gestion changement choix des voies a transferer (Compteur Horaire/Analogique)

        /// <summary>
        /// Runs when channel V1 is chosen for transfer. It reads the unit code and digit count of
        /// the selected channel or computed function and stores them in slot 0 of the device's
        /// format and unit arrays. V2, V3 and V4 do the same for slots 1, 2 and 3.
        /// </summary>
        private void CMB_voieV1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the RCT2_2RI and RCT2_Rs232 device types have these arrays updated. Any other
            // type leaves the device data unchanged.
            if (apparConnecte.Type == Classe.RCT2_2RI || apparConnecte.Type == Classe.RCT2_Rs232)
            {
                // Nothing is written unless the digital output radio button is checked, so
                // changing the combo while it is off has no effect on the device.
                if (RDB_numeriqueON.Checked)
                {
                    // Descision du format horaire ou float pour la sortie analogique 4-20mA
                    {
                        // If the selected item is neither a ComputedFunction nor a Channel, both
                        // values stay 0 and the steps below use those zeros.
                        Byte BUC2 = 0;
                        Byte NDec2 = 0;
                        if (CMB_voieV1.SelectedItem is ComputedFunction)
                        {
                            // The unit code is the letter "U" followed by a number; removing every
                            // "U" leaves the number, so "U5" gives 5. A text that does not parse,
                            // or a number above 255, makes Convert.ToByte throw out of this
                            // handler.
                            BUC2 = Convert.ToByte((CMB_voieV1.SelectedItem as ComputedFunction).UniteCode.Replace("U", ""));
                            NDec2 = Convert.ToByte((CMB_voieV1.SelectedItem as ComputedFunction).DigitNumber);
                        }
                        else if (CMB_voieV1.SelectedItem is Channel)
                        {
                            BUC2 = Convert.ToByte((CMB_voieV1.SelectedItem as Channel).UniteCode.Replace("U", ""));
                            NDec2 = Convert.ToByte((CMB_voieV1.SelectedItem as Channel).DigitNumber);

                        }
                        // The decimal count is capped by device type: at most 2 for RCT2_2RI and
                        // at most 3 for RCT2_Rs232. For example, 4 digits are stored as 2 on an
                        // RCT2_2RI.
                        if (apparConnecte.Type == Classe.RCT2_2RI)
                            apparConnecte.Format_ATT_ATE[0] = (Byte)Math.Min((Byte)2, NDec2);
                        else if (apparConnecte.Type == Classe.RCT2_Rs232)
                            apparConnecte.Format_ATT_ATE[0] = (Byte)Math.Min((Byte)3, NDec2);
                        // The stored unit is the zero-based code, one less than the parsed number,
                        // with 23 as the ceiling. For example, "U5" is stored as 4, "U24" as 23
                        // and "U30" as 23.
                        if (BUC2 > 23) apparConnecte.Unite_ATT_ATE[0] = 23; else apparConnecte.Unite_ATT_ATE[0] = (Byte)(BUC2 - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Same steps as the V1 handler, written to index 1 of Format_ATT_ATE and Unite_ATT_ATE.
        /// </summary>
        private void CMB_voieV2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (apparConnecte.Type == Classe.RCT2_2RI || apparConnecte.Type == Classe.RCT2_Rs232)
            {
                if (RDB_numeriqueON.Checked)
                {
                    Byte BUC = 0;
                    Byte NDec = 0;
                    if (CMB_voieV2.SelectedItem is ComputedFunction)
                    {
                        BUC = Convert.ToByte((CMB_voieV2.SelectedItem as ComputedFunction).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV2.SelectedItem as ComputedFunction).DigitNumber);
                    }
                    else if (CMB_voieV2.SelectedItem is Channel)
                    {
                        BUC = Convert.ToByte((CMB_voieV2.SelectedItem as Channel).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV2.SelectedItem as Channel).DigitNumber);
                    }
                    // Same per-type decimal caps as V1, applied to index 1.
                    if (apparConnecte.Type == Classe.RCT2_2RI)
                        apparConnecte.Format_ATT_ATE[1] = (Byte)Math.Min((Byte)2, NDec);
                    else if (apparConnecte.Type == Classe.RCT2_Rs232)
                        apparConnecte.Format_ATT_ATE[1] = (Byte)Math.Min((Byte)3, NDec);

                    if (BUC > 23) apparConnecte.Unite_ATT_ATE[1] = 23; else apparConnecte.Unite_ATT_ATE[1] = (Byte)(BUC - 1);
                }
            }
        }
        /// <summary>
        /// Same steps as the V1 handler, written to index 2 of both device arrays.
        /// </summary>
        private void CMB_voieV3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (apparConnecte.Type == Classe.RCT2_2RI || apparConnecte.Type == Classe.RCT2_Rs232)
            {
                if (RDB_numeriqueON.Checked)
                {
                    Byte BUC = 0;
                    Byte NDec = 0;
                    if (CMB_voieV3.SelectedItem is ComputedFunction)
                    {
                        BUC = Convert.ToByte((CMB_voieV3.SelectedItem as ComputedFunction).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV3.SelectedItem as ComputedFunction).DigitNumber);
                    }
                    else if (CMB_voieV3.SelectedItem is Channel)
                    {
                        BUC = Convert.ToByte((CMB_voieV3.SelectedItem as Channel).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV3.SelectedItem as Channel).DigitNumber);
                    }
                    if (apparConnecte.Type == Classe.RCT2_2RI)
                        apparConnecte.Format_ATT_ATE[2] = (Byte)(Math.Min((Byte)2, NDec));
                    else if (apparConnecte.Type == Classe.RCT2_Rs232)
                        apparConnecte.Format_ATT_ATE[2] = (Byte)(Math.Min((Byte)3, NDec));

                    if (BUC > 23) apparConnecte.Unite_ATT_ATE[2] = 23; else apparConnecte.Unite_ATT_ATE[2] = (Byte)(BUC - 1);
                }
            }
        }
        /// <summary>
        /// Same steps as the V1 handler, written to index 3 of both device arrays.
        /// </summary>
        private void CMB_voieV4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (apparConnecte.Type == Classe.RCT2_2RI || apparConnecte.Type == Classe.RCT2_Rs232)
            {
                if (RDB_numeriqueON.Checked)
                {
                    Byte BUC = 0;
                    Byte NDec = 0;
                    if (CMB_voieV4.SelectedItem is ComputedFunction)
                    {
                        BUC = Convert.ToByte((CMB_voieV4.SelectedItem as ComputedFunction).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV4.SelectedItem as ComputedFunction).DigitNumber);
                    }
                    else if (CMB_voieV4.SelectedItem is Channel)
                    {
                        BUC = Convert.ToByte((CMB_voieV4.SelectedItem as Channel).UniteCode.Replace("U", ""));
                        NDec = Convert.ToByte((CMB_voieV4.SelectedItem as Channel).DigitNumber);
                    }
                    if (apparConnecte.Type == Classe.RCT2_2RI)
                        apparConnecte.Format_ATT_ATE[3] = (Byte)Math.Min((Byte)2, NDec);
                    else if (apparConnecte.Type == Classe.RCT2_Rs232)
                        apparConnecte.Format_ATT_ATE[3] = (Byte)Math.Min((Byte)3, NDec);
                    if (BUC > 23) apparConnecte.Unite_ATT_ATE[3] = 23; else apparConnecte.Unite_ATT_ATE[3] = (Byte)(BUC - 1);
                }
            }
        }

        #endregion

        /// <summary>
        /// Turns an on/off radio pair into a group switch. Every sibling control in the radio
        /// button's parent except other RadioButtons is enabled or disabled to follow the sender's
        /// Checked state.
        /// </summary>
        private void RB_onES_CheckedChanged(object sender, EventArgs e)
        {
            // The check uses the exact type, so only plain RadioButton siblings are left alone.
            // The handler runs for both the checking and the unchecking button of a pair, and the
            // last call sets the final state.
            foreach (Control c in (sender as RadioButton).Parent.Controls) 

                if (c.GetType() != typeof(RadioButton)) c.Enabled = (sender as RadioButton).Checked;
           
        }
        /// <summary>
        /// When the decimal-places combo for channel n changes, the min and max spinners of that
        /// channel keep their digits but move the decimal point. Each value is scaled up by its old
        /// decimal count, given the new count from the combo index, then scaled down again.
        /// </summary>
        private void CMB_virgule_change(object sender, EventArgs e)
        {


            ComboBox cb = (sender as ComboBox);

            // The channel number is the last character of the combo's name, so the combo must end
            // in a single digit that matches the NUD_minV/NUD_maxV suffix.
            int n = Convert.ToInt32(cb.Name[cb.Name.Length-1].ToString());


            NumericUpDown nMin = FormUtils.FindControlByName(this,"NUD_minV"+n) as NumericUpDown;
            NumericUpDown nMax = FormUtils.FindControlByName(this,"NUD_maxV"+n) as NumericUpDown;

            // Worked example: 12.5 with 1 decimal becomes 125; with combo index 2 it then becomes
            // 1.25. The scaled-up value must fit within the spinner's Minimum and Maximum, because
            // NumericUpDown rejects a Value outside that range.
            nMin.Value = Convert.ToDecimal((double)nMin.Value * Math.Pow(10,nMin.DecimalPlaces));
            nMax.Value = Convert.ToDecimal((double)nMax.Value * Math.Pow(10, nMax.DecimalPlaces));
            // DecimalPlaces must change between the two scalings. The division uses the new count,
            // while the multiplication used the old one.
            nMin.DecimalPlaces =cb.SelectedIndex;
            nMax.DecimalPlaces =cb.SelectedIndex;
            nMin.Value = Convert.ToDecimal((double)nMin.Value / Math.Pow(10, nMin.DecimalPlaces));
            nMax.Value = Convert.ToDecimal((double)nMax.Value / Math.Pow(10, nMax.DecimalPlaces));

        }


        /// <summary>
        /// Gestion du mode Alarme en schématisation et limiter les seuils entre eux
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void modeAlarme(object sender, EventArgs e)
        {
            // Index 0 is the off mode: the schematic is hidden and the threshold and delay groups
            // are disabled. Only index 1 uses the second threshold.
            Boolean enabled = !(((ComboBox)sender).SelectedIndex == 0);
            Boolean enabled_2 = (((ComboBox)sender).SelectedIndex == 1);

            // The relay number comes from the last character of the combo's name and selects the
            // matching NUD_seuil, PB_schematisation, GB_seuilRelais and GB_tempoRelais controls.
            int numero = Convert.ToInt32(((ComboBox)sender).Name.Substring(((ComboBox)sender).Name.Length - 1, 1));

            NumericUpDown nup_seuil1 = FormUtils.FindControlByName(this, "NUD_seuil1Alarme" + numero.ToString()) as NumericUpDown;
            NumericUpDown nup_seuil2 = FormUtils.FindControlByName(this, "NUD_seuil2Alarme" + numero.ToString()) as NumericUpDown;
            
            FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "GB_seuilRelais" + numero.ToString()).Enabled = enabled;
            FormUtils.FindControlByName(this, "GB_tempoRelais" + numero.ToString()).Enabled = enabled;

            // The second threshold spinner can be edited only in mode 1; modes 2 and 3 use one
            // threshold.
            nup_seuil2.Enabled = enabled_2;



            // On affiche la bonne image //
            if (enabled)
            {
                // Multi-seuils avec alarme auto //
                if (((ComboBox)sender).SelectedIndex == 2)
                {
                    (FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()) as PictureBox).Image = InterfaceConfigurateur.Ressources.Images.Alarme4;
                }

                // Multi-seuils avec alarme persistente //
                else if (((ComboBox)sender).SelectedIndex == 3)
                {
                    (FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()) as PictureBox).Image = InterfaceConfigurateur.Ressources.Images.Alarme5;
                }

                // Bi-seuils avec alarme auto //
                else if (((ComboBox)sender).SelectedIndex == 1)
                {
                    // seuil 1 > seuil 2 //
                    if (nup_seuil1.Value > nup_seuil2.Value)
                        (FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()) as PictureBox).Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                    else
                        (FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()) as PictureBox).Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
                }
            }
            
        }


        /// <summary>
        /// Runs when a relay's channel spinner changes. It copies the unit text of the chosen
        /// channel to that relay's three unit labels and sets both threshold spinners to that
        /// channel's decimal count.
        /// </summary>
        private void changementVoie(object sender, EventArgs e)
        {
            // The relay number is the single character at index 14 of the spinner's name, so every
            // spinner that uses this handler must have its digit at that position.
            string numero = (sender as NumericUpDown).Name.Substring(14, 1);
            // The spinner value is a channel number and picks the CMB_unitV combo of that channel.
            string unit = (sender as NumericUpDown).Value.ToString();
            string uniteString = "";
            int nbDecimale = 0;
            try
            {
                Control voie = FormUtils.FindControlByName(this, "CMB_unitV" + unit);
                uniteString = voie.Text;
                // The device's Unites table maps the unit shown in the combo to a resolution
                // string; the number of characters after "0," is the decimal count. For example,
                // "0,01" leaves "01", which gives 2 decimals.
                nbDecimale = apparConnecte.Unites[(voie as ComboBox).SelectedItem.ToString()].Replace("0,", "").Length;
            }
            catch (Exception)
            {
            }
            // If the lookup above fails (no such combo, no selection, or a unit missing from
            // Unites), the exception is swallowed. The labels are then cleared and the thresholds
            // get 0 decimals, or keep the unit text if only the decimal lookup failed.
            FormUtils.FindControlByName(this, "LBL_unitAlarme" + numero).Text = uniteString;
            FormUtils.FindControlByName(this, "LBL_unitSeuil1Alarme" + numero).Text = uniteString;
            FormUtils.FindControlByName(this, "LBL_unitSeuil2Alarme" + numero).Text = uniteString;

            (FormUtils.FindControlByName(this, "NUD_seuil1Alarme" + numero) as NumericUpDown).DecimalPlaces = nbDecimale;
            (FormUtils.FindControlByName(this, "NUD_seuil2Alarme" + numero) as NumericUpDown).DecimalPlaces = nbDecimale;
        }


        /// <summary>
        /// Mode combo for relay 1. It shows or hides the schematic, legend panel and threshold and
        /// delay groups as modeAlarme does, and rebuilds the legend that explains the symbols on
        /// the picture.
        /// </summary>
        private void CMB_modeAlarme1_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enabled = !(((ComboBox)sender).SelectedIndex == 0);
            Boolean enabled_2 = (((ComboBox)sender).SelectedIndex == 1);

            int numero = Convert.ToInt32(((ComboBox)sender).Name.Substring(((ComboBox)sender).Name.Length - 1, 1));
            // The legend label is optional; if no LBL_legendeR control exists for this relay, only
            // the visibility and enable changes are made.
            Label lbl = FormUtils.FindControlByName(this, "LBL_legendeR" + numero.ToString()) as Label;

            FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "PNL_legendeR" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "GB_seuilRelais" + numero.ToString()).Enabled = enabled;
            FormUtils.FindControlByName(this, "GB_tempoRelais" + numero.ToString()).Enabled = enabled;


            if (lbl != null)
            {
                lbl.Text = "";

                // Any mode other than off lists the delay (T), time (t) and measure (m) symbols.
                // The threshold symbols are added below depending on the mode.
                if (((ComboBox)sender).SelectedIndex > 0)
                {
                    // The translated texts are format patterns: "%d" is removed or replaced with
                    // the threshold number, and colons are stripped so that each legend line has a
                    // single "symbol : text" separator.
                    lbl.Text += "T : " + Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "").Replace(":", "") + "\n";
                    lbl.Text += "t : " + Traduction.GetTraduction("ALARMES_Temps") + "\n";
                    lbl.Text += "m : " + Traduction.GetTraduction("VITDEB_Mesures") + "\n";

                    // Mode 1 has two thresholds (S1 and S2); modes 2 and 3 share the
                    // single-threshold entry (S). Any other index adds no threshold line.
                    switch (((ComboBox)sender).SelectedIndex)
                    {

                        case 1: // mode actif avec 2 seuils, persistant
                            lbl.Text += "S1 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1").Replace(":", "") + "\n";
                            lbl.Text += "S2 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2").Replace(":", "") + "\n";
                            break;

                        case 2: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                        case 3: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                    }
                }

               
            }

        }

        /// <summary>
        /// Relay 2 copy of the relay 1 mode handler; the controls are found from the digit at the
        /// end of the combo's name.
        /// </summary>
        private void CMB_modeAlarme2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enabled = !(((ComboBox)sender).SelectedIndex == 0);
            Boolean enabled_2 = (((ComboBox)sender).SelectedIndex == 1);

            int numero = Convert.ToInt32(((ComboBox)sender).Name.Substring(((ComboBox)sender).Name.Length - 1, 1));
            Label lbl = FormUtils.FindControlByName(this, "LBL_legendeR" + numero.ToString()) as Label;
            
            FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "PNL_legendeR" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "GB_seuilRelais" + numero.ToString()).Enabled = enabled;
            FormUtils.FindControlByName(this, "GB_tempoRelais" + numero.ToString()).Enabled = enabled;

            if (lbl != null)
            {
                lbl.Text = "";

                if (((ComboBox)sender).SelectedIndex > 0)
                {
                    lbl.Text += "T : " + Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "").Replace(":", "") + "\n";
                    lbl.Text += "t : " + Traduction.GetTraduction("ALARMES_Temps") + "\n";
                    lbl.Text += "m : " + Traduction.GetTraduction("VITDEB_Mesures") + "\n";

                    switch (((ComboBox)sender).SelectedIndex)
                    {

                        case 1: // mode actif avec 2 seuils, persistant
                            lbl.Text += "S1 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1").Replace(":", "") + "\n";
                            lbl.Text += "S2 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2").Replace(":", "") + "\n";
                            break;

                        case 2: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                        case 3: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                    }
                }


            }

        }

        /// <summary>
        /// Relay 3 copy of the relay 1 mode handler, with the same legend rules.
        /// </summary>
        private void CMB_modeAlarme3_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enabled = !(((ComboBox)sender).SelectedIndex == 0);
            Boolean enabled_2 = (((ComboBox)sender).SelectedIndex == 1);

            int numero = Convert.ToInt32(((ComboBox)sender).Name.Substring(((ComboBox)sender).Name.Length - 1, 1));
            Label lbl = FormUtils.FindControlByName(this, "LBL_legendeR" + numero.ToString()) as Label;

            FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "PNL_legendeR" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "GB_seuilRelais" + numero.ToString()).Enabled = enabled;
            FormUtils.FindControlByName(this, "GB_tempoRelais" + numero.ToString()).Enabled = enabled;

            if (lbl != null)
            {
                lbl.Text = "";

                if (((ComboBox)sender).SelectedIndex > 0)
                {
                    lbl.Text += "T : " + Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "").Replace(":", "") + "\n";
                    lbl.Text += "t : " + Traduction.GetTraduction("ALARMES_Temps") + "\n";
                    lbl.Text += "m : " + Traduction.GetTraduction("VITDEB_Mesures") + "\n";

                    switch (((ComboBox)sender).SelectedIndex)
                    {

                        case 1: // mode actif avec 2 seuils, persistant
                            lbl.Text += "S1 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1").Replace(":", "") + "\n";
                            lbl.Text += "S2 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2").Replace(":", "") + "\n";
                            break;

                        case 2: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                        case 3: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                    }
                }


            }
        }

        /// <summary>
        /// Relay 4 copy of the relay 1 mode handler, with the same legend rules.
        /// </summary>
        private void CMB_modeAlarme4_SelectedIndexChanged(object sender, EventArgs e)
        {
            Boolean enabled = !(((ComboBox)sender).SelectedIndex == 0);
            Boolean enabled_2 = (((ComboBox)sender).SelectedIndex == 1);

            int numero = Convert.ToInt32(((ComboBox)sender).Name.Substring(((ComboBox)sender).Name.Length - 1, 1));
            Label lbl = FormUtils.FindControlByName(this, "LBL_legendeR" + numero.ToString()) as Label;

            FormUtils.FindControlByName(this, "PB_schematisation" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "PNL_legendeR" + numero.ToString()).Visible = enabled;
            FormUtils.FindControlByName(this, "GB_seuilRelais" + numero.ToString()).Enabled = enabled;
            FormUtils.FindControlByName(this, "GB_tempoRelais" + numero.ToString()).Enabled = enabled;

            if (lbl != null)
            {
                lbl.Text = "";

                if (((ComboBox)sender).SelectedIndex > 0)
                {
                    lbl.Text += "T : " + Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "").Replace(":", "") + "\n";
                    lbl.Text += "t : " + Traduction.GetTraduction("ALARMES_Temps") + "\n";
                    lbl.Text += "m : " + Traduction.GetTraduction("VITDEB_Mesures") + "\n";

                    switch (((ComboBox)sender).SelectedIndex)
                    {

                        case 1: // mode actif avec 2 seuils, persistant
                            lbl.Text += "S1 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1").Replace(":", "") + "\n";
                            lbl.Text += "S2 : " + Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2").Replace(":", "") + "\n";
                            break;

                        case 2: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                        case 3: // modes actifs mono-seuil
                            lbl.Text += "S : " + Traduction.GetTraduction("ALARMES_Seuil") + "\n";
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// In two-threshold mode (index 1), changing either threshold of relay 1 redraws the
        /// schematic. Alarme6 is shown when threshold 1 is strictly above threshold 2, and Alarme7
        /// otherwise, including when they are equal. In other modes the picture is left as the mode
        /// handler set it.
        /// </summary>
        private void NUD_seuil1Alarme1_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme1.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme1.Value > NUD_seuil2Alarme1.Value)
                    this.PB_schematisation1.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation1.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }

        /// <summary>
        /// Same check as for threshold 1, so the picture stays right whichever of the two spinners
        /// is edited.
        /// </summary>
        private void NUD_seuil2Alarme1_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme1.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme1.Value > NUD_seuil2Alarme1.Value)
                    this.PB_schematisation1.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation1.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }


        /// <summary>
        /// Relay 2 version of the threshold comparison; it acts only when CMB_modeAlarme2 is in
        /// mode 1.
        /// </summary>
        private void NUD_seuil1Alarme2_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme2.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme2.Value > NUD_seuil2Alarme2.Value)
                    this.PB_schematisation2.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation2.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }

        private void NUD_seuil2Alarme2_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme2.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme2.Value > NUD_seuil2Alarme2.Value)
                    this.PB_schematisation2.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation2.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }


        /// <summary>
        /// Relay 3 version of the threshold comparison; it acts only when CMB_modeAlarme3 is in
        /// mode 1.
        /// </summary>
        private void NUD_seuil1Alarme3_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme3.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme3.Value > NUD_seuil2Alarme3.Value)
                    this.PB_schematisation3.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation3.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }

        private void NUD_seuil2Alarme3_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme3.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme3.Value > NUD_seuil2Alarme3.Value)
                    this.PB_schematisation3.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation3.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }


        /// <summary>
        /// Relay 4 version of the threshold comparison; it acts only when CMB_modeAlarme4 is in
        /// mode 1.
        /// </summary>
        private void NUD_seuil1Alarme4_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme4.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme4.Value > NUD_seuil2Alarme4.Value)
                    this.PB_schematisation4.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation4.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }

        private void NUD_seuil2Alarme4_ValueChanged(object sender, EventArgs e)
        {
            if (CMB_modeAlarme4.SelectedIndex == 1)
            {
                // seuil 1 > seuil 2 //
                if (NUD_seuil1Alarme4.Value > NUD_seuil2Alarme4.Value)
                    this.PB_schematisation4.Image = InterfaceConfigurateur.Ressources.Images.Alarme6;
                else
                    this.PB_schematisation4.Image = InterfaceConfigurateur.Ressources.Images.Alarme7;
            }
        }


        /// <summary>
        /// Enables only the inputs that the chosen section type uses. Index 0 enables width and
        /// length in both mm and inches, index 1 enables the diameter pair, and index 2 enables the
        /// flow coefficient and pressure unit. Any other index, such as -1 when nothing is
        /// selected, disables them all.
        /// </summary>
        private void comboBox7_SelectedIndexChanged(object sender, EventArgs e)
        {
            int indice = CMB_typeSection.SelectedIndex;
            NUD_diametreMM.Enabled = (indice == 1);
            NUD_LargeurMM.Enabled = (indice == 0);
            NUD_longueurMM.Enabled = (indice == 0);
            NUD_diametreIN.Enabled = (indice == 1);
            NUD_longueurIN.Enabled = (indice == 0);
            NUD_LargeurIN.Enabled = (indice == 0);
            NUD_coeffDeb.Enabled = (indice == 2);
            CMB_unitePression.Enabled = (indice == 2);
        }

        /// <summary>
        /// Sets the coefficient spinner for each measuring means. Indexes 0 and 1 lock it at 1 and
        /// 0.8165 respectively; index 2 unlocks it and resets it to 1 for the user to edit. Other
        /// indexes leave it unchanged.
        /// </summary>
        private void CMB_moyenMesure_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (CMB_moyenMesure.SelectedIndex)
            {
                case 0:
                    NUD_coeffElemDeprimogene.Enabled = false;
                    NUD_coeffElemDeprimogene.Value = 1;
                    break;
                case 1:
                    NUD_coeffElemDeprimogene.Enabled = false;
                    NUD_coeffElemDeprimogene.Value = (decimal)0.8165;
                    break;
                case 2:
                    NUD_coeffElemDeprimogene.Enabled = true;
                    NUD_coeffElemDeprimogene.Value = 1;
                    break;
            }
        }

        /// <summary>
        /// Inch and millimetre spinners mirror each other at 25.4 mm per inch; for example, 2 in
        /// gives 51 mm after rounding 50.8.
        /// </summary>
        private void NUD_diametreIN_ValueChanged(object sender, EventArgs e)
        {
            // The Focused check stops a loop. When the user is typing in the mm field, the inch
            // update triggered by that field does not write back and overwrite the user's mm value
            // with a rounded copy.
            if (!NUD_diametreMM.Focused) NUD_diametreMM.Value = Math.Round(NUD_diametreIN.Value * (decimal)25.4);
        }

        private void NUD_longueurIN_ValueChanged(object sender, EventArgs e)
        {
            if (!NUD_longueurMM.Focused) NUD_longueurMM.Value = Math.Round(NUD_longueurIN.Value * (decimal)25.4);
        }

        private void NUD_LargeurIN_ValueChanged(object sender, EventArgs e)
        {
            if (!NUD_LargeurMM.Focused) NUD_LargeurMM.Value = Math.Round(NUD_LargeurIN.Value * (decimal)25.4);
        }

        /// <summary>
        /// Millimetres to inches is not rounded here, so 51 mm gives about 2.0079 in. The inch
        /// spinner then shows that value with its own DecimalPlaces.
        /// </summary>
        private void NUD_diametreMM_ValueChanged(object sender, EventArgs e)
        {
            if (!NUD_diametreIN.Focused) NUD_diametreIN.Value = NUD_diametreMM.Value / (decimal)25.4;
        }

        /// <summary>
        /// Length in mm is mirrored to inches with the same focus guard as the diameter pair.
        /// </summary>
        private void NUD_longueurMM_ValueChanged(object sender, EventArgs e)
        {
            if (!NUD_longueurIN.Focused) NUD_longueurIN.Value = NUD_longueurMM.Value / (decimal)25.4;
        }

        /// <summary>
        /// Width in mm is mirrored to inches with the same focus guard as the diameter pair.
        /// </summary>
        private void NUD_LargeurMM_ValueChanged(object sender, EventArgs e)
        {
            if (!NUD_LargeurIN.Focused) NUD_LargeurIN.Value = NUD_LargeurMM.Value / (decimal)25.4;
        }

        /// <summary>
        /// Applies the Fahrenheit-to-Celsius formula (F − 32) / 1.8 and rounds to a whole number in
        /// the paired spinner; for example, 212 gives 100.
        /// </summary>
        private void numericUpDown6_ValueChanged(object sender, EventArgs e)
        {
            // Math.Round on a decimal rounds halves to the nearest even number, so 32.9 gives 0.5,
            // which is shown as 0. There is no focus guard, and the paired spinner does not
            // convert back.
            numericUpDown5.Value = Math.Round(((numericUpDown6.Value - 32) / 1.8m));
        }

        private void numericUpDown7_ValueChanged(object sender, EventArgs e)
        {
            // Same conversion for the second pair of temperature spinners.
            numericUpDown47.Value = Math.Round(((numericUpDown7.Value - 32) / 1.8m));
        }

        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {
            // Same conversion for the third pair of temperature spinners.
            numericUpDown46.Value = Math.Round(((numericUpDown8.Value - 32) / 1.8m));
        }

        #endregion // Sorties numeriques
    }
}
