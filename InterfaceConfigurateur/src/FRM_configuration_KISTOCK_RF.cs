/*
 * Backs a WinForms settings dialog for a connected logger whose channels V1 to V3 each have a
 * conversion range, decimals, unit and thresholds. Event handlers keep these controls within each
 * other's bounds and copy their values into the recap text boxes and into column 4 or 8 of LV_voie
 * and ListView_RecVoies. Interval, start, stop and duration handlers feed verifIntervalle,
 * Calcul_Duree, Calcul_NbRecords and Calcul_CapaciteMax, and the "Intervalle1"/"Intervalle3"
 * options of apparConnecte. ecrire copies the channel settings into appareil, stops the campaign,
 * checks the device clock and writes everything through EnregistrerModifications. The ecriture,
 * chargementInfo and modificationGeneral fields carry state between handlers.
 */
using System;using System.Collections.Generic;using System.Data;using System.Drawing;using System.IO;using System.Linq;using System.Reflection;using System.Text;using System.Threading;using System.Threading.Tasks;using System.Windows.Forms;using Appareils;using Configurations;namespace InterfaceConfigurateur{public partial class FRM_configuration_KISTOCK_RF:Form{
/// <summary>
/// Runs only while conversion is on. The new maximum caps both threshold NumericUpDowns and their
/// TrackBars, so neither threshold can sit above the scaled range. Convert.ToInt32 rounds a decimal
/// half to even, so a maximum of 12.5 gives the TrackBars a limit of 12. The threshold handlers are
/// then called directly to re-clamp and refresh. Column 8 shows "min/max" with up to SelectedIndex
/// decimals: with index 2 and a range of 0 to 12.5 it reads "0/12.5".
/// </summary>
private void NUD_MaxConversionV2_ValueChanged(object sender, EventArgs e){if(CHB_convertirV2.Checked){NUD_seuilHautV2.Maximum = NUD_MaxConversionV2.Value;TB_seuilHautV2.Maximum = Convert.ToInt32(NUD_MaxConversionV2.Value);NUD_seuilBasV2.Maximum = NUD_MaxConversionV2.Value;TB_seuilBasV2.Maximum = Convert.ToInt32(NUD_MaxConversionV2.Value);LBL_MAXSeuilV2.Text = NUD_MaxConversionV2.Value.ToString();NUD_seuilHautV2_ValueChanged(NUD_seuilHautV2,null);NUD_seuilBasV2_ValueChanged(NUD_seuilBasV2,null);LV_voie.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) + "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));ListView_RecVoies.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) + "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));}}

/// <summary>
/// Mirror of the maximum handler for channel 3: the new minimum becomes the lower bound of both
/// thresholds and their TrackBars. The threshold handlers are then re-run, and the "min/max" text
/// in row 2, column 8 of both list views is rebuilt.
/// </summary>
private void NUD_MinConversionV3_ValueChanged(object sender, EventArgs e){if(CHB_convertirV3.Checked){NUD_seuilBasV3.Minimum = NUD_MinConversionV3.Value;TB_seuilBasV3.Minimum = Convert.ToInt32(NUD_MinConversionV3.Value);NUD_seuilHautV3.Minimum = NUD_MinConversionV3.Value;TB_seuilHautV3.Minimum = Convert.ToInt32(NUD_MinConversionV3.Value);LBL_MINSeuilV3.Text = NUD_MinConversionV3.Value.ToString();NUD_seuilHautV3_ValueChanged(NUD_seuilHautV3,null);NUD_seuilBasV3_ValueChanged(NUD_seuilBasV3,null);LV_voie.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));ListView_RecVoies.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));}}

/// <summary>
/// Same as the channel 2 maximum handler, applied to the channel 3 controls and to row 2 of both
/// list views.
/// </summary>
private void NUD_MaxConversionV3_ValueChanged(object sender, EventArgs e){if(CHB_convertirV3.Checked){NUD_seuilHautV3.Maximum = NUD_MaxConversionV3.Value;TB_seuilHautV3.Maximum = Convert.ToInt32(NUD_MaxConversionV3.Value);NUD_seuilBasV3.Maximum = NUD_MaxConversionV3.Value;TB_seuilBasV3.Maximum = Convert.ToInt32(NUD_MaxConversionV3.Value);LBL_MAXSeuilV3.Text = NUD_MaxConversionV3.Value.ToString();NUD_seuilHautV3_ValueChanged(NUD_seuilHautV3,null);NUD_seuilBasV3_ValueChanged(NUD_seuilBasV3,null);LV_voie.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));ListView_RecVoies.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));}}

/// <summary>
/// The selected index doubles as the decimal count. It is pushed to all four numeric boxes of the
/// channel so that the thresholds and the range show the same precision, and the column 8 text of
/// row 0 is reformatted with that many optional decimals.
/// </summary>
private void CMB_DecimalesConvV1_SelectedIndexChanged(object sender, EventArgs e){if(CHB_convertirV1.Checked){NUD_seuilBasV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;NUD_seuilHautV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;NUD_MinConversionV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;NUD_MaxConversionV1.DecimalPlaces = CMB_DecimalesConvV1.SelectedIndex;LV_voie.Items[0].SubItems[8].Text = NUD_MinConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex)) + "/" + NUD_MaxConversionV1.Value.ToString("0." + new string('#', CMB_DecimalesConvV1.SelectedIndex));}}

private void CMB_DecimalesConvV2_SelectedIndexChanged(object sender, EventArgs e){if(CHB_convertirV2.Checked){NUD_seuilBasV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;NUD_seuilHautV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;NUD_MinConversionV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;NUD_MaxConversionV2.DecimalPlaces = CMB_DecimalesConvV2.SelectedIndex;LV_voie.Items[1].SubItems[8].Text = NUD_MinConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex)) + "/" + NUD_MaxConversionV2.Value.ToString("0." + new string('#', CMB_DecimalesConvV2.SelectedIndex));}}

private void CMB_DecimalesConvV3_SelectedIndexChanged(object sender, EventArgs e){if(CHB_convertirV3.Checked){NUD_seuilBasV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;NUD_seuilHautV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;NUD_MinConversionV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;NUD_MaxConversionV3.DecimalPlaces = CMB_DecimalesConvV3.SelectedIndex;LV_voie.Items[2].SubItems[8].Text = NUD_MinConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex)) + "/" + NUD_MaxConversionV3.Value.ToString("0." + new string('#', CMB_DecimalesConvV3.SelectedIndex));}}

/// <summary>
/// The item whose Constant is 31 is the only one that enables TXB_UniteLibreV1, and column 4 then
/// shows that box's text. Any other item disables the box and shows the item's own text. A null
/// selection leaves everything unchanged.
/// </summary>
private void CMB_UniteConvV1_SelectedIndexChanged(object sender, EventArgs e){if(CMB_UniteConvV1.SelectedItem != null){var temp = (Global.ListItem)CMB_UniteConvV1.SelectedItem;if(temp.Constant != 31){TXB_UniteLibreV1.Enabled = false;}else{TXB_UniteLibreV1.Enabled = true;}if(temp.Constant != 31){LV_voie.Items[0].SubItems[4].Text = CMB_UniteConvV1.SelectedItem.ToString();}else{LV_voie.Items[0].SubItems[4].Text = TXB_UniteLibreV1.Text;}}}

/// <summary>
/// Same rule as for channel 1, applied to TXB_UniteLibreV2 and row 1 of LV_voie.
/// </summary>
private void CMB_UniteConvV2_SelectedIndexChanged(object sender, EventArgs e){if(CMB_UniteConvV2.SelectedItem != null){var temp = (Global.ListItem)CMB_UniteConvV2.SelectedItem;if(temp.Constant != 31){TXB_UniteLibreV2.Enabled = false;}else{TXB_UniteLibreV2.Enabled = true;}if(temp.Constant != 31){LV_voie.Items[1].SubItems[4].Text = CMB_UniteConvV2.SelectedItem.ToString();}else{LV_voie.Items[1].SubItems[4].Text = TXB_UniteLibreV2.Text;}}}

/// <summary>
/// Same rule as for channel 1, applied to TXB_UniteLibreV3 and row 2 of LV_voie.
/// </summary>
private void CMB_UniteConvV3_SelectedIndexChanged(object sender, EventArgs e){if(CMB_UniteConvV3.SelectedItem != null){var temp = (Global.ListItem)CMB_UniteConvV3.SelectedItem;if(temp.Constant != 31){TXB_UniteLibreV3.Enabled = false;}else{TXB_UniteLibreV3.Enabled = true;}if(temp.Constant != 31){LV_voie.Items[2].SubItems[4].Text = CMB_UniteConvV3.SelectedItem.ToString();}else{LV_voie.Items[2].SubItems[4].Text = TXB_UniteLibreV3.Text;}}}

/// <summary>
/// Sends one counter action to the device for a channel numbered from 1 and shows the value the
/// device returns. valeur starts at valeurDefaut and is passed by ref, so the call can both send it
/// and overwrite it. The enum is cast to int and then to byte for the protocol argument. On failure
/// an error box is shown and no label changes. The wait cursor is restored in both cases.
/// </summary>
private void GestionCompteurImpulsions(ActionsProtocole action, int valeurDefaut,int numVoie)
{
    this.Cursor = Cursors.WaitCursor;
    int valeur = valeurDefaut;
    if (apparConnecte.GererCompteurImpulsions((byte)apparConnecte.Support, apparConnecte.NumeroRF, (byte)numVoie, (byte)(int)action, ref valeur))
    {
        // Only channels 1 to 3 have a label; any other number succeeds silently with nothing
        // displayed.
        switch (numVoie)
        {
            case 1:
                label_ValeurCompteur1.Text = valeur.ToString();
                break;
            case 2:
                label_ValeurCompteur2.Text = valeur.ToString();
                break;
            case 3:
                label_ValeurCompteur3.Text = valeur.ToString();
                break;
        }
    }else
    {
        MessageBox.Show("Erreur lors de la gestion du compteur.", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
    this.Cursor = Cursors.Default;
}

/// <summary>
/// Rebuilds the stop-type list from the current modes and keeps each entry's Constant: 0 Date
/// heure, 1 Nb enregistrement, 2 Mémoire totale, 3 Durée, 4 Boucle. Date heure appears only when
/// the last recording mode isn't selected and the start type index is 0. Durée is dropped in the
/// last mode. The previous selection is captured before Clear and reassigned. If that throws, index
/// 1 is chosen. The recap box and the maximum capacity are refreshed last.
/// </summary>
private void CMB_modeEnregistrement_SelectedIndexChanged(object sender, EventArgs e){Global.ListItem currentM3 = new Global.ListItem();if(CMB_typeArret.SelectedItem != null)currentM3 = (Global.ListItem)CMB_typeArret.SelectedItem;CMB_typeArret.Items.Clear();if(CMB_modeEnregistrement.SelectedIndex != (CMB_modeEnregistrement.Items.Count - 1) && CMB_typeDepart.SelectedIndex == 0)CMB_typeArret.Items.Add(new Global.ListItem("Date heure", 0));CMB_typeArret.Items.Add(new Global.ListItem("Nb enregistrement", 1));CMB_typeArret.Items.Add(new Global.ListItem("Mémoire totale", 2));if(CMB_modeEnregistrement.SelectedIndex != (CMB_modeEnregistrement.Items.Count-1))CMB_typeArret.Items.Add(new Global.ListItem("Durée d'enregistrement", 3));CMB_typeArret.Items.Add(new Global.ListItem("Boucle", 4));try{CMB_typeArret.SelectedItem = currentM3;}catch(Exception){CMB_typeArret.SelectedIndex = 1;}if(CMB_modeEnregistrement.SelectedItem != null)TextBox_RecLogMode.Text = CMB_modeEnregistrement.SelectedItem.ToString();Calcul_CapaciteMax();}

/// <summary>
/// Start type index 0 shows the start-date pickers. The stop list's count tells whether Date heure
/// is present: 5 entries means it sits at index 0. With 4 entries it is missing, so it is inserted
/// when the start type is 0 and the mode index isn't 4. Otherwise a list of 5 loses its first
/// entry. If no stop type remains selected, index 0 is chosen.
/// </summary>
private void CMB_typeDepart_SelectedIndexChanged(object sender, EventArgs e){DTP_dateDepart.Visible = CMB_typeDepart.SelectedIndex == 0;LBL_fixeDateDepart.Visible = CMB_typeDepart.SelectedIndex == 0;if(CMB_typeDepart.SelectedIndex == 0 && CMB_typeArret.Items.Count == 4 && CMB_modeEnregistrement.SelectedIndex != 4)CMB_typeArret.Items.Insert(0, new Global.ListItem("Date heure", 0));else if(CMB_typeArret.Items.Count == 5)CMB_typeArret.Items.Remove(CMB_typeArret.Items[0]);if(CMB_typeArret.SelectedItem == null)CMB_typeArret.SelectedIndex = 0;if(CMB_typeDepart.SelectedItem != null)TextBox_RecTypeDepart.Text = CMB_typeDepart.SelectedItem.ToString();Label_RecDateDepart.Visible = CMB_typeDepart.SelectedIndex == 0;TextBox_RecDateDepart.Visible = CMB_typeDepart.SelectedIndex == 0;}

/// <summary>
/// Drives visibility from the stop item's Constant. 0 shows the end date. 3 shows the duration
/// panel. The record count is editable only for 1 and hidden for 4, where it is also reset to 0 so
/// that loop mode carries no record limit.
/// </summary>
private void CMB_typeArret_SelectedIndexChanged(object sender, EventArgs e){if(CMB_typeArret.SelectedItem != null){var temp = (Global.ListItem)CMB_typeArret.SelectedItem;DTP_dateFin.Visible = temp.Constant == 0;LBL_fixeDateFin.Visible = temp.Constant == 0;LBL_fixeNbEnr.Visible = temp.Constant != 4;NUD_nbEnregistrement.Visible = temp.Constant != 4;NUD_nbEnregistrement.Enabled = temp.Constant == 1;PNL_duree.Visible = temp.Constant == 3;TextBox_RecTypeArret.Text = CMB_typeArret.SelectedItem.ToString();Label_RecDateArret.Visible = ((Global.ListItem)CMB_typeArret.SelectedItem).Constant == 0;TextBox_RecDateArret.Visible = ((Global.ListItem)CMB_typeArret.SelectedItem).Constant == 0;if(temp.Constant == 4)NUD_nbEnregistrement.Value = 0;}}

/// <summary>
/// If the end is moved before the start, it is pushed to one hour after the start: start 10:00 with
/// end 9:00 becomes end 11:00. The record count is then recomputed from the new span.
/// </summary>
private void DTP_dateFin_ValueChanged(object sender, EventArgs e){this.intervalleMouseDown = false;if(DTP_dateFin.Value < DTP_dateDepart.Value)DTP_dateFin.Value = DTP_dateDepart.Value.AddHours(1);TextBox_RecDateArret.Text = DTP_dateFin.Value.ToString();Calcul_NbRecords();}

/// <summary>
/// Moving the start past the end drags the end to start plus one hour, keeping end after start
/// before the record count is recomputed.
/// </summary>
private void DTP_dateDepart_ValueChanged(object sender, EventArgs e){this.intervalleMouseDown = false;if(DTP_dateDepart.Value > DTP_dateFin.Value)DTP_dateFin.Value = DTP_dateDepart.Value.AddHours(1);TextBox_RecDateDepart.Text = DTP_dateDepart.Value.ToString();Calcul_NbRecords();}

private void NUD_intervalleEnreg_ValueChanged(object sender, EventArgs e)
{
    TextBox_RecInterv1.Text = NUD_intervalleEnreg.Value.ToString();
    if(!NUD_intervalleMesure.Visible)//si le réglage de l'intervalle de mesure n'est pas permis, alors ils doivent être la même valeur
    {
        NUD_intervalleMesure.Value = NUD_intervalleEnreg.Value;
    }
    // Runs after the measure value may have been aligned, so the check sees both final values.
    verifIntervalle();
}

private void NUD_intervalleMesure_ValueChanged(object sender, EventArgs e){TextBox_RecInterv2.Text = NUD_intervalleMesure.Value.ToString();verifIntervalle();}

/// <summary>
/// The combo index is stored as a string in the format of the "Intervalle1" option. The option is
/// read, changed and assigned back through the apparConnecte indexer. Only the first option with
/// that name is updated. When the measure unit combo is hidden, it is forced to the same index so
/// that both intervals share a unit.
/// </summary>
private void CMB_intervalleEnreg_SelectedIndexChanged(object sender, EventArgs e)
{
    verifIntervalle();
    LBL_uniteIntervalleEnreg.Text = CMB_intervalleEnreg.SelectedItem.ToString();
    for(int i = 0; i < apparConnecte.Configurations.Count; i++)
    {
        if(apparConnecte.Configurations[i].nom == "Intervalle1")
        {
            Appareils.Appareil.Option oneOption = apparConnecte[i];
            //on modifie les configuration de l'appareils selon l'interface graphique
            oneOption.format = CMB_intervalleEnreg.SelectedIndex.ToString();
            apparConnecte[i] = oneOption;
            break;
        }
    }
    if(!CMB_intervalleMesure.Visible)
    {
        CMB_intervalleMesure.SelectedIndex = CMB_intervalleEnreg.SelectedIndex;
    }
}

/// <summary>
/// Same write-through as for the recording unit, but into the "Intervalle3" option. Nothing is
/// mirrored back to the recording unit.
/// </summary>
private void CMB_intervalleMesure_SelectedIndexChanged(object sender, EventArgs e)
{
    verifIntervalle();
    LBL_uniteIntervalleAffichage.Text = CMB_intervalleMesure.SelectedItem.ToString();
    for(int i = 0; i < apparConnecte.Configurations.Count; i++)
    {
        if(apparConnecte.Configurations[i].nom == "Intervalle3")
        {
            Appareils.Appareil.Option oneOption = apparConnecte[i];
            //on modifie les configuration de l'appareils selon l'interface graphique
            oneOption.format = CMB_intervalleMesure.SelectedIndex.ToString();
            apparConnecte[i] = oneOption;
            break;
        }
    }
}

/// <summary>
/// A count of 0, which the loop stop type sets, hides the recap count and its label. Any positive
/// count shows them. The duration is recomputed in both cases.
/// </summary>
private void NUD_nbEnregistrement_ValueChanged(object sender, EventArgs e){TextBox_RecNbRecords.Text = NUD_nbEnregistrement.Value.ToString();if(NUD_nbEnregistrement.Value > 0){TextBox_RecNbRecords.Visible = true;Label_RecNbRecords.Visible = true;}else{TextBox_RecNbRecords.Visible = false;Label_RecNbRecords.Visible = false;}Calcul_Duree();}

/// <summary>
/// Converts both intervals to a common base with 60 to the power of the unit index: 0 gives 1, 1
/// gives 60, 2 gives 3600. If the measure interval exceeds the recording interval, the measure
/// value drops by only one step per call. For example, recording 2 and measure 3 in unit index 1
/// gives 120 &lt; 180, so measure becomes 2. DoEvents lets pending UI messages run before
/// returning.
/// </summary>
private void verifIntervalle(){Int32 intervalleEnreg = Convert.ToInt32(Math.Pow(60, CMB_intervalleEnreg.SelectedIndex));Int32 intervalleMesure = Convert.ToInt32(Math.Pow(60, CMB_intervalleMesure.SelectedIndex));if((NUD_intervalleEnreg.Value * intervalleEnreg) < (NUD_intervalleMesure.Value * intervalleMesure)){NUD_intervalleMesure.Value--;}Calcul_Duree();Application.DoEvents();}

/// <summary>
/// Any of the four duration parts copies all four into the recap boxes, so they stay consistent
/// whichever part changed. The record count is recomputed from the duration.
/// </summary>
private void NUD_DureeEnreg_ValueChanged(object sender, EventArgs e){TextBox_RecDureeH.Text = NUD_DureeEnreg_H.Value.ToString();TextBox_RecDureeJ.Text = NUD_DureeEnreg_J.Value.ToString();TextBox_RecDureeM.Text = NUD_DureeEnreg_M.Value.ToString();TextBox_RecDureeS.Text = NUD_DureeEnreg_S.Value.ToString();Calcul_NbRecords();}

private void TXB_nomCampagne_TextChanged(object sender, EventArgs e){TextBox_RecCampNom.Text = TXB_nomCampagne.Text;}

/// <summary>
/// The recap shows a fixed Oui/Non text rather than the boolean.
/// </summary>
private void CHB_arretBouton_CheckedChanged(object sender, EventArgs e){if(CHB_arretBouton.Checked){TextBox_RecArretBouton.Text = "Oui";}else{TextBox_RecArretBouton.Text = "Non";}}

/// <summary>
/// Writes the form's configuration to the device and optionally closes the form. Any recording type
/// other than Inactif, Stop, GestionReseau or GestionReseauVerrouille counts as a running campaign
/// and needs a Yes before going on. After that, the campaign is stopped, the clock is synced and
/// checked, the threshold flags are set, and EnregistrerModifications runs with Avancement as its
/// progress callback. ecriture is true only during the write.
/// </summary>
private void ecrire(bool fermerFenetre)
{
    bool campagneEnCours = false;
    if(apparConnecte.TypeEnregistrement == Appareils.Kistock_RF.Types_Enregistrement.Inactif || apparConnecte.TypeEnregistrement == Appareils.Kistock_RF.Types_Enregistrement.Stop)
    {
        campagneEnCours = false;
    }
    else if(apparConnecte.TypeEnregistrement == Appareils.Kistock_RF.Types_Enregistrement.GestionReseau || apparConnecte.TypeEnregistrement == Appareils.Kistock_RF.Types_Enregistrement.GestionReseauVerrouille)
    {
        campagneEnCours = false;
    }
    else
    {
        campagneEnCours = true;
    }
    if(!campagneEnCours || MessageBox.Show("Une campagne est en cours voulez vous vraiment continuer ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
    {
        if(appareil != null)
        {
            Global.ListItem temp = new Global.ListItem();
            Global.ListItem tempConv = new Global.ListItem();
            string tempStr = "";
            string tempName = "";
            float Min = 0;
            float Max = 0;
            bool currentM16 = false;
            float SeuilB = 0;
            float SeuilH = 0;
            bool seuilActif = false;
            // Only indices 0 to 2 have controls. For a higher index every local keeps the value
            // set for the previous channel. When a channel's unit combo has no ListItem selected,
            // temp and the other fields are not reassigned either.
            for(int index = 0;index < apparConnecte.NombreVoie;index++)
            {
                switch(index)
                {
                    case 0:
                        currentM16 = CHB_enregistrerV1.Checked;
                        if(CMB_uniteV1 != null && CMB_uniteV1.SelectedItem != null && CMB_uniteV1.SelectedItem is Global.ListItem)
                        {
                            temp = (Global.ListItem)CMB_uniteV1.SelectedItem;
                            if(CMB_UniteConvV1.SelectedItem != null)
                                tempConv = (Global.ListItem)CMB_UniteConvV1.SelectedItem;
                            tempStr = TXB_UniteLibreV1.Text;
                            tempName = TXB_nomV1.Text;
                            Min = (float)NUD_MinConversionV1.Value;
                            Max = (float)NUD_MaxConversionV1.Value;
                            SeuilB = (float)NUD_seuilBasV1.Value;
                            SeuilH = (float)NUD_seuilHautV1.Value;
                            seuilActif = CHB_activationSeuilV1.Checked;
                        }
                        break;
                    case 1:
                        currentM16 = CHB_enregistrerV2.Checked;
                        if(CMB_uniteV2 != null && CMB_uniteV2.SelectedItem != null && CMB_uniteV2.SelectedItem is Global.ListItem)
                        {
                            temp = (Global.ListItem)CMB_uniteV2.SelectedItem;
                            if(CMB_UniteConvV2.SelectedItem != null)
                                tempConv = (Global.ListItem)CMB_UniteConvV2.SelectedItem;
                            tempStr = TXB_UniteLibreV2.Text;
                            tempName = TXB_nomV2.Text;
                            Min = (float)NUD_MinConversionV2.Value;
                            Max = (float)NUD_MaxConversionV2.Value;
                            SeuilB = (float)NUD_seuilBasV2.Value;
                            SeuilH = (float)NUD_seuilHautV2.Value;
                            seuilActif = CHB_activationSeuilV2.Checked;
                        }
                        break;
                    case 2:
                        currentM16 = CHB_enregistrerV3.Checked;
                        if(CMB_uniteV3 != null && CMB_uniteV3.SelectedItem != null && CMB_uniteV3.SelectedItem is Global.ListItem)
                        {
                            temp = (Global.ListItem)CMB_uniteV3.SelectedItem;
                            if(CMB_UniteConvV3.SelectedItem != null)
                                tempConv = (Global.ListItem)CMB_UniteConvV3.SelectedItem;
                            tempStr = TXB_UniteLibreV3.Text;
                            tempName = TXB_nomV3.Text;
                            Min = (float)NUD_MinConversionV3.Value;
                            Max = (float)NUD_MaxConversionV3.Value;
                            SeuilB = (float)NUD_seuilBasV3.Value;
                            SeuilH = (float)NUD_seuilHautV3.Value;
                            seuilActif = CHB_activationSeuilV3.Checked;
                        }
                        break;
                    default:
                        break;
                }
                try
                {
                    // Each channel is matched on Number equal to the 0-based loop index. After the
                    // channel, condition 0 of the alarm config at the same index is set to window
                    // mode, with Seuil1 as the low threshold, Seuil2 as the high threshold and
                    // both Active flags following the checkbox.
                    if(((SOFT_BUSINESS.Classes.Devices.Slave)appareil).Channels != null)
                    {
                        var channel = ((SOFT_BUSINESS.Classes.Devices.Slave)appareil).Channels.Cast<SOFT_BUSINESS.Classes.Devices.Channel>().Where(x => x.Number == index).FirstOrDefault();
                        if(channel != null)
                        {
                            channel.Label = tempName;
                            if(temp.LabelString != null)
                            {
                                // Three forms of the unit are stored: the label in upper case, the
                                // label as is, and "U" followed by the Constant, so Constant 5
                                // gives "U5". A ListItem with no label leaves the channel's unit
                                // untouched.
                                channel.UniteCodeGlobal = temp.LabelString.ToUpper();
                                channel.Unite = temp.LabelString;
                                channel.UniteCode = "U" + temp.Constant;
                            }
                            if(tempConv.LabelString != null)
                            {
                                channel.UniteConvCodeGlobal = tempConv.LabelString.ToUpper();
                                channel.UniteConv = tempConv.LabelString;
                                channel.UniteConvCode = "U" + tempConv.Constant;
                            }
                            channel.ConversionMin = Min;
                            channel.ConversionMax = Max;
                            channel.UniteLibre = tempStr;
                            channel.Enabled = currentM16;
                        }
                        ((SOFT_BUSINESS.Classes.Devices.Device)appareil).AlarmConfigList[index].AlarmConfigConditionList[0].Active = seuilActif;
                        ((SOFT_BUSINESS.Classes.Devices.Device)appareil).AlarmConfigList[index].AlarmConfigConditionList[0].AlarmMode = SOFT_BUSINESS.Classes.Alarm.eAlarmMode.Window;
                        ((SOFT_BUSINESS.Classes.Devices.Device)appareil).AlarmConfigList[index].AlarmConfigConditionList[0].Seuil1 = (decimal)SeuilB;
                        ((SOFT_BUSINESS.Classes.Devices.Device)appareil).AlarmConfigList[index].AlarmConfigConditionList[0].Seuil2 = (decimal)SeuilH;
                        ((SOFT_BUSINESS.Classes.Devices.Device)appareil).AlarmConfigList[index].Active = seuilActif;
                    }
                }
                catch(Exception e)
                {
                    // A failure on one channel is caught, and the loop moves on to the next index
                    // without stopping the write.
                    var message = e.Message;
                }
            }
        }
        // The progress window belongs to oblevo. DoEvents lets it paint before the blocking device
        // calls that follow.
        chargement = new FRM_chargementShadow("Enregistrement en cours ...");
        chargement.Boucle = true;
        chargement.Owner = oblevo;
        chargement.Show();
        Application.DoEvents();
        // The operating mode follows the device's "ENREGISTREURRESEAU" attribute when its definition has one.
        if(appareil != null && ((SOFT_BUSINESS.Classes.Devices.Device)appareil).FindAttribute("ENREGISTREURRESEAU") != null)
            ((SOFT_BUSINESS.Classes.Devices.Device)appareil).FonctionnementMode = Convert.ToInt32(((SOFT_BUSINESS.Classes.Devices.Device)appareil).FindAttribute("ENREGISTREURRESEAU").Value);
        // The campaign is stopped before the clock and the configuration are written, and a 100 ms
        // pause separates the stop from the first sync. Each sync that fails is retried once, and
        // the retry's result is not checked.
        apparConnecte.ArreteCampagne();
        Thread.Sleep(100);
        if(!apparConnecte.SyncDateTime())
        {
            apparConnecte.SyncDateTime();
        }
        // currentMoment is seeded with the PC time and replaced by the device clock through the
        // ref argument when GetHorloge succeeds.
        DateTime currentMoment = DateTime.Now;
        //vérification que l'horloge de l'appareil est à la même heure que le PC
        if(apparConnecte.GetHorloge(ref currentMoment))
        {
            // Matching is to the hour only. Device 15:01 against PC 15:59 counts as in sync.
            // Device 14:59 against PC 15:00 differs in the hour and triggers a resync.
            if(currentMoment.Year == DateTime.Now.Year && currentMoment.Month == DateTime.Now.Month && currentMoment.Day == DateTime.Now.Day && currentMoment.Hour == DateTime.Now.Hour)
            {
            }
            else
            {
                if(!apparConnecte.SyncDateTime())
                {
                    apparConnecte.SyncDateTime();
                }
            }
        }
        else
        {
            // A failed first read gets one more read. The error box appears only when both reads
            // fail, and no resync is tried then.
            if(apparConnecte.GetHorloge(ref currentMoment))
            {
                if(currentMoment.Year == DateTime.Now.Year && currentMoment.Month == DateTime.Now.Month && currentMoment.Day == DateTime.Now.Day && currentMoment.Hour == DateTime.Now.Hour)
                {
                }
                else
                {
                    if(!apparConnecte.SyncDateTime())
                    {
                        apparConnecte.SyncDateTime();
                    }
                }
            }
            else
            {
                MessageBox.Show("Erreur lors de la verification de la synchronisation");
            }
        }
        Thread.Sleep(100);
        ecriture = true;
        // The three threshold flags are set on apparConnecte just before EnregistrerModifications
        // is called.
        apparConnecte.activerSeuilV1 = this.CHB_activationSeuilV1.Checked;
        apparConnecte.activerSeuilV2 = this.CHB_activationSeuilV2.Checked;
        apparConnecte.activerSeuilV3 = this.CHB_activationSeuilV3.Checked;
        if(apparConnecte.EnregistrerModifications(new Appareils.Appareil.Avancement(Avancement)))
        {
            chargement.Close();
            // Start type index 2 offers an immediate start after a successful write. A failed
            // start is retried once.
            if(CMB_typeDepart.SelectedIndex == 2)
            {
                if(MessageBox.Show("Voulez vous demarrer la campagne immediatement ?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if(!apparConnecte.DemarreCampagne())
                        apparConnecte.DemarreCampagne();
                }
            }
        }
        else
        {
            chargement.Close();
            MessageBox.Show("Erreur lors de l'ecriture");
        }
        // The window is closed again on every path, after any of the branch closes above.
        chargement.Close();
        if(fermerFenetre)
            Close();
    }
    // Also reached when the user declines the confirmation, so the flag is false again whichever
    // way the method exits.
    ecriture = false;
}

/// <summary>
/// Copies each subitem text of LV_voie into the same row and column of ListView_RecVoies. The recap
/// list must have at least as many rows and subitems per row, or indexing throws.
/// </summary>
private void majRecapVoies(){for(int index = 0;index < LV_voie.Items.Count;index++){for(int subindex = 0;subindex < LV_voie.Items[index].SubItems.Count;subindex++){ListView_RecVoies.Items[index].SubItems[subindex].Text = LV_voie.Items[index].SubItems[subindex].Text;}}}

/// <summary>
/// Offers "Designation NumSerieApp" as the default name. On OK the configuration is saved as that
/// name plus ".config" in a ConfigRF subfolder of the shared folder. Cancel writes nothing.
/// </summary>
private void Button_SaveConfig_Click(object sender, EventArgs e){FRM_saisieNom saisie = new FRM_saisieNom();saisie.LBL_titre.Text = "Enregistrer configuration";saisie.LBL_nom.Text = "Nom :";saisie.TXB_saisie.Text = apparConnecte.Designation + " " + apparConnecte.NumSerieApp;if(saisie.ShowDialog() == DialogResult.OK){apparConnecte.EnregistrerConfiguration(System.IO.Path.Combine(Configuration.GetSharedFolder(), "NORNEREN INSTRUMENTS", "OBLEVO2", "ConfigRF", saisie.TXB_saisie.Text + ".config"));}}

/// <summary>
/// While chargementInfo is true, changes don't set modificationGeneral. A flag that is already set
/// is never cleared here.
/// </summary>
private void CB_on_CheckedChanged(object sender, EventArgs e){if(!chargementInfo) modificationGeneral = true;}

private void CB_alarme_CheckedChanged(object sender, EventArgs e){if(!chargementInfo) modificationGeneral = true;}

/// <summary>
/// Same guard as the other change flags: modificationGeneral is set only when chargementInfo is
/// false.
/// </summary>
private void RB_autonome_OFF_CheckedChanged(object sender, EventArgs e){if(!chargementInfo) modificationGeneral = true;}

private void RDB_numeriqueON_CheckedChanged(object sender, EventArgs e){if(!chargementInfo) modificationGeneral = true;}

/// <summary>
/// Same chargementInfo guard as the handlers above.
/// </summary>
private void RDB_analogOFF_CheckedChanged(object sender, EventArgs e){if(!chargementInfo) modificationGeneral = true;}
}//class
}//namespace
