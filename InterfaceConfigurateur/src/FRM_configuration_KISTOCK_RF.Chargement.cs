/*
 * Loads a saved configuration into a form for a device with three channels, then walks the user
 * through its panels until the settings are written back. charger reads the file into
 * apparConnecte.Configurations and converts every interval to seconds. It then calls
 * Initialisation and copies each option into the controls whose Tag carries the option's name.
 * Finalisation then rebuilds the dependent state: tabs, interval units, the channel list view and
 * the threshold values. Navigation goes through btnSelectionner, whose Tag names the panel in
 * front. Avancement reports progress and errors into the chargement window, and chargementInfo
 * keeps loading from counting as a user change.
 */
using System;
using System.Data;
using System.Drawing;
using Appareils;
using Configurations;
using System.Windows.Forms;
using EVBEBEX.MenuToolbar;
using ElvaLia;
using SOFT_UTILS;
using System.Collections.Generic;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_KISTOCK_RF : Form
    {
        /// <summary>
        /// charger calls this once every option sits in its control. It turns raw loaded values
        /// into what the screen shows, and it ends by clearing chargementInfo, so later edits mark
        /// the form as modified.
        /// </summary>
        private void Finalisation()
        {
            #region Verification des valeurs/Init Tag 
            // A NumericUpDown throws when Value is set outside Minimum..Maximum, so the threshold
            // bounds are widened before any threshold is assigned below. The unconverted branch
            // later clamps to exactly these bounds, so a raw 2000000 becomes 1000000.
            NUD_seuilBasV1.Minimum = -1000000;
            NUD_seuilBasV1.Maximum = 1000000;
            NUD_seuilBasV2.Minimum = -1000000;
            NUD_seuilBasV2.Maximum = 1000000;
            NUD_seuilBasV3.Minimum = -1000000;
            NUD_seuilBasV3.Maximum = 1000000;
            NUD_seuilHautV1.Minimum = -1000000;
            NUD_seuilHautV1.Maximum = 1000000;
            NUD_seuilHautV2.Minimum = -1000000;
            NUD_seuilHautV2.Maximum = 1000000;
            NUD_seuilHautV3.Minimum = -1000000;
            NUD_seuilHautV3.Maximum = 1000000;
            // A conversion is on exactly when a conversion unit is selected, and a channel records
            // exactly when it has a unit. The recording flag is copied into Voies[0..2], which
            // must hold three entries.
            CHB_convertirV1.Checked = CMB_UniteConvV1.SelectedItem!=null;
            CHB_convertirV2.Checked = CMB_UniteConvV2.SelectedItem != null;
            CHB_convertirV3.Checked = CMB_UniteConvV3.SelectedItem != null;
            CHB_enregistrerV1.Checked = CMB_uniteV1.SelectedItem != null;
            apparConnecte.Voies[0].enregistrer = CHB_enregistrerV1.Checked;
            CHB_enregistrerV2.Checked = CMB_uniteV2.SelectedItem != null;
            apparConnecte.Voies[1].enregistrer = CHB_enregistrerV2.Checked;
            CHB_enregistrerV3.Checked = CMB_uniteV3.SelectedItem != null;
            apparConnecte.Voies[2].enregistrer = CHB_enregistrerV3.Checked;
            // Tabs of channels with no probe are removed from the third to the first. Removing
            // index 0 first would shift the others, and TabPages[2] would no longer be the third
            // channel's tab. The Count guards stop an index past the end once earlier tabs are
            // gone.
            if (CMB_sondeV3.Items.Count == 0 && TC_voies.TabPages.Count > 2) TC_voies.TabPages.Remove(TC_voies.TabPages[2]);
            if (CMB_sondeV2.Items.Count == 0 && TC_voies.TabPages.Count > 1)  TC_voies.TabPages.Remove(TC_voies.TabPages[1]);
            if (CMB_sondeV1.Items.Count == 0 && TC_voies.TabPages.Count > 0)  TC_voies.TabPages.Remove(TC_voies.TabPages[0]);
            // These handlers are called with null sender and args only to apply their dependent
            // enabling to the loaded selections.
            CMB_modeEnregistrement_SelectedIndexChanged(null, null);
            CMB_typeDepart_SelectedIndexChanged(null, null);
            // If the loaded record count is above Capacite, lowering Maximum also lowers Value to
            // it.
            NUD_nbEnregistrement.Maximum = (decimal)apparConnecte.Capacite;
            //Convertir les valeurs de temps
            if ((NUD_intervalleEnreg.Value % 3600) == 0)
            {
                NUD_intervalleEnreg.Value = NUD_intervalleEnreg.Value / 3600;
                 CMB_intervalleEnreg.SelectedIndex = 2;
            }
            else
            {
                if ((NUD_intervalleEnreg.Value % 60) == 0)
                {
                    NUD_intervalleEnreg.Value = NUD_intervalleEnreg.Value / 60;
                    CMB_intervalleEnreg.SelectedIndex = 1;
                }
            }
            if ((NUD_intervalleMesure.Value % 3600) == 0)
            {
                NUD_intervalleMesure.Value = NUD_intervalleMesure.Value / 3600;
                CMB_intervalleMesure.SelectedIndex = 2;
            }
            else
            {
                if ((NUD_intervalleMesure.Value % 60) == 0)
                {
                    NUD_intervalleMesure.Value = NUD_intervalleMesure.Value / 60;
                    CMB_intervalleMesure.SelectedIndex = 1;
                }
            }
            // This is called only after both intervals and their unit boxes hold their final
            // display values.
            Calcul_NbRecords();
            CHB_arretBouton_CheckedChanged(CHB_arretBouton, null);
            NUD_nbEnregistrement_ValueChanged(NUD_nbEnregistrement, null);
            // The global flag forces network mode whatever the file held.
            if (Configurations.Global.Oblevo)
            {
                RB_autonome_OFF.Checked = false;
                RB_reseau_ON.Checked = true;
            }

            #region calcul des seuils
            // Each list-view row is one channel. Sub-items 5, 6 and 7 show the low threshold, the
            // high threshold and the delay. This pass reads the activation boxes as loaded, before
            // they are reassigned from Voies further down. A row with an empty first column
            // belongs to no channel and stays blank instead of showing "---".
            if (CHB_activationSeuilV1.Checked)
            {
                LV_voie.Items[0].SubItems[5].Text = NUD_seuilBasV1.Value.ToString();
                LV_voie.Items[0].SubItems[6].Text = NUD_seuilHautV1.Value.ToString();
                LV_voie.Items[0].SubItems[7].Text = NUD_tempoEnrV1.Value.ToString();
            }
            else
            {
                if (LV_voie.Items[0].SubItems[0].Text != "")
                {
                    LV_voie.Items[0].SubItems[5].Text = "---";
                    LV_voie.Items[0].SubItems[6].Text = "---";
                    LV_voie.Items[0].SubItems[7].Text = "---";
                }
            }
            if (CHB_activationSeuilV2.Checked)
            {
                LV_voie.Items[1].SubItems[5].Text = NUD_seuilBasV2.Value.ToString();
                LV_voie.Items[1].SubItems[6].Text = NUD_seuilHautV2.Value.ToString();
                LV_voie.Items[1].SubItems[7].Text = NUD_tempoEnrV2.Value.ToString();
            }
            else
            {
                if (LV_voie.Items[1].SubItems[0].Text != "")
                {
                    LV_voie.Items[1].SubItems[5].Text = "---";
                    LV_voie.Items[1].SubItems[6].Text = "---";
                    LV_voie.Items[1].SubItems[7].Text = "---";
                }
            }
            if (CHB_activationSeuilV3.Checked)
            {
                LV_voie.Items[2].SubItems[5].Text = NUD_seuilBasV3.Value.ToString();
                LV_voie.Items[2].SubItems[6].Text = NUD_seuilHautV3.Value.ToString();
                LV_voie.Items[2].SubItems[7].Text = NUD_tempoEnrV3.Value.ToString();
            }
            else
            {
                if (LV_voie.Items[2].SubItems[0].Text != "")
                {
                    LV_voie.Items[2].SubItems[5].Text = "---";
                    LV_voie.Items[2].SubItems[6].Text = "---";
                    LV_voie.Items[2].SubItems[7].Text = "---";
                }
            }
            #endregion

            // The conversion handlers run again now that the convert boxes follow the loaded
            // conversion units.
            CHB_convertirV1_CheckedChanged(null, null);
            CHB_convertirV2_CheckedChanged(null, null);
            CHB_convertirV3_CheckedChanged(null, null);
            // The chained assignment gives the three display boxes one value. They, the display
            // group and the measure-interval controls appear only when the device has a display.
            CHB_afficherV1.Visible =
            CHB_afficherV2.Visible =
            CHB_afficherV3.Visible = apparConnecte.Afficheur;
            GB_affichageKistock.Visible = apparConnecte.Afficheur;
            NUD_intervalleMesure.Visible = apparConnecte.Afficheur;
            CMB_intervalleMesure.Visible = apparConnecte.Afficheur;
            LBL_intervalleMesure.Visible = apparConnecte.Afficheur;
            #region valeur seuil + conversion
            // The threshold Tags take back the values read (device or file): the bounds set since then may have
            // moved the thresholds into their range, and their ValueChanged handlers rewritten the Tags.
            foreach (Appareil.Option seuil in apparConnecte.Configurations)
                if (seuil.nom.StartsWith("SeuilBas") || seuil.nom.StartsWith("SeuilHaut"))
                    foreach (Control controle in FormUtils.FindControlByTag(this, seuil.nom)) controle.Tag = seuil.nom + "|" + seuil.valeur;
            // When a conversion is on, a threshold is mapped linearly from the probe range onto
            // the conversion range: coef = (MaxConv - MinConv) / (gammeMaxi - gammeMini), and
            // offset = MinConv - coef * gammeMini. For a 4..20 probe shown as 0..100, coef = 100 /
            // 16 = 6.25 and offset = -25, so a raw 12 shows as 6.25 * 12 - 25 = 50.
            Appareils.Kistock_RF.Gamme_Sonde gammeSonde;
            float coefCorrecteur;
            float offsetEtendu;
            if (CHB_convertirV1.Checked)
            {
                // The casts need a probe and a unit selected whenever this convert box is checked.
                // A null SelectedItem throws here, and the catch in charger reports it as a load
                // error.
                gammeSonde = apparConnecte.RecupPlageSonde((int)((Global.ListItem)CMB_sondeV1.SelectedItem).Constant, (int)((Global.ListItem)CMB_uniteV1.SelectedItem).Constant);
                coefCorrecteur = (float)(NUD_MaxConversionV1.Value - NUD_MinConversionV1.Value) / (gammeSonde.gammeMaxi - gammeSonde.gammeMini);
                offsetEtendu = (float)NUD_MinConversionV1.Value - (coefCorrecteur * gammeSonde.gammeMini);
                // The raw threshold is always read from the Tag, never from Value, so a second
                // pass cannot convert an already converted value. Convert.ToDecimal parses the
                // text with the current culture.
                decimal valSreshBasCalc = System.Convert.ToDecimal(NUD_seuilBasV1.Tag.ToString().Split('|')[1]);
                decimal valSreshHautCalc = System.Convert.ToDecimal(NUD_seuilHautV1.Tag.ToString().Split('|')[1]);
                // The scaled result is rounded to the conversion's decimals, so that a threshold at a
                // conversion bound is not pushed past it by the float arithmetic; it is not clamped.
                NUD_seuilHautV1.Value = Math.Round((decimal)coefCorrecteur * valSreshHautCalc + (decimal)offsetEtendu, CMB_DecimalesConvV1.SelectedIndex);
                NUD_seuilBasV1.Value = Math.Round((decimal)coefCorrecteur * valSreshBasCalc + (decimal)offsetEtendu, CMB_DecimalesConvV1.SelectedIndex);
                // Sub-item 4 is the unit column, which now shows the converted unit.
                LV_voie.Items[0].SubItems[4].Text = CMB_UniteConvV1.SelectedItem.ToString();
            }
            else
            {
                // With no conversion and a probe selected, the raw thresholds are clamped to the
                // control bounds before assignment, because an out-of-range Value would throw.
                if (CMB_sondeV1.SelectedItem != null)
                {
                    decimal valSreshHaut = System.Convert.ToDecimal(NUD_seuilHautV1.Tag.ToString().Split('|')[1]);
                    decimal valSreshBas = System.Convert.ToDecimal(NUD_seuilBasV1.Tag.ToString().Split('|')[1]);
                    if (valSreshHaut > NUD_seuilHautV1.Maximum)
                        valSreshHaut = NUD_seuilHautV1.Maximum;
                    if (valSreshHaut < NUD_seuilHautV1.Minimum)
                        valSreshHaut = NUD_seuilHautV1.Minimum;
                    if (valSreshBas > NUD_seuilBasV1.Maximum)
                        valSreshBas = NUD_seuilBasV1.Maximum;
                    if (valSreshBas < NUD_seuilBasV1.Minimum)
                        valSreshBas = NUD_seuilBasV1.Minimum;
                    NUD_seuilHautV1.Value = valSreshHaut;
                    NUD_seuilBasV1.Value = valSreshBas;
                }
            }
            // Channel 2 follows the same conversion or clamping steps as channel 1, on its own
            // controls and list-view row 1.
            if (CHB_convertirV2.Checked)
            {
                gammeSonde = apparConnecte.RecupPlageSonde((int)((Global.ListItem)CMB_sondeV2.SelectedItem).Constant, (int)((Global.ListItem)CMB_uniteV2.SelectedItem).Constant);
                coefCorrecteur = (float)(NUD_MaxConversionV2.Value - NUD_MinConversionV2.Value) / (gammeSonde.gammeMaxi - gammeSonde.gammeMini);
                offsetEtendu = (float)NUD_MinConversionV2.Value - (coefCorrecteur * gammeSonde.gammeMini);
                decimal valSreshBasCalc = System.Convert.ToDecimal(NUD_seuilBasV2.Tag.ToString().Split('|')[1]);
                decimal valSreshHautCalc = System.Convert.ToDecimal(NUD_seuilHautV2.Tag.ToString().Split('|')[1]);
                NUD_seuilHautV2.Value = Math.Round((decimal)coefCorrecteur * valSreshHautCalc + (decimal)offsetEtendu, CMB_DecimalesConvV2.SelectedIndex);
                NUD_seuilBasV2.Value = Math.Round((decimal)coefCorrecteur * valSreshBasCalc + (decimal)offsetEtendu, CMB_DecimalesConvV2.SelectedIndex);
                LV_voie.Items[1].SubItems[4].Text = CMB_UniteConvV2.SelectedItem.ToString();
            }
            else if (CMB_sondeV2.SelectedItem != null)
            {
                decimal ValSreshHaut = System.Convert.ToDecimal(NUD_seuilHautV2.Tag.ToString().Split('|')[1]);
                decimal ValSreshBas = System.Convert.ToDecimal(NUD_seuilBasV2.Tag.ToString().Split('|')[1]);
                if (ValSreshHaut > NUD_seuilHautV2.Maximum)
                    ValSreshHaut = NUD_seuilHautV2.Maximum;
                if (ValSreshHaut < NUD_seuilHautV2.Minimum)
                    ValSreshHaut = NUD_seuilHautV2.Minimum;
                if (ValSreshBas > NUD_seuilBasV2.Maximum)
                    ValSreshBas = NUD_seuilBasV2.Maximum;
                if (ValSreshBas < NUD_seuilBasV2.Minimum)
                    ValSreshBas = NUD_seuilBasV2.Minimum;
                NUD_seuilHautV2.Value = ValSreshHaut;
                NUD_seuilBasV2.Value = ValSreshBas;
            }
            // Channel 3 follows the same steps on list-view row 2.
            if (CHB_convertirV3.Checked)
            {
                gammeSonde = apparConnecte.RecupPlageSonde((int)((Global.ListItem)CMB_sondeV3.SelectedItem).Constant, (int)((Global.ListItem)CMB_uniteV3.SelectedItem).Constant);
                coefCorrecteur = (float)(NUD_MaxConversionV3.Value - NUD_MinConversionV3.Value) / (gammeSonde.gammeMaxi - gammeSonde.gammeMini);
                offsetEtendu = (float)NUD_MinConversionV3.Value - (coefCorrecteur * gammeSonde.gammeMini);
                decimal valSreshBasCalc = System.Convert.ToDecimal(NUD_seuilBasV3.Tag.ToString().Split('|')[1]);
                decimal valSreshHautCalc = System.Convert.ToDecimal(NUD_seuilHautV3.Tag.ToString().Split('|')[1]);
                NUD_seuilHautV3.Value = Math.Round((decimal)coefCorrecteur * valSreshHautCalc + (decimal)offsetEtendu, CMB_DecimalesConvV3.SelectedIndex);
                NUD_seuilBasV3.Value = Math.Round((decimal)coefCorrecteur * valSreshBasCalc + (decimal)offsetEtendu, CMB_DecimalesConvV3.SelectedIndex);
                LV_voie.Items[2].SubItems[4].Text = CMB_UniteConvV3.SelectedItem.ToString();
            }
            else if (CMB_sondeV3.SelectedItem != null)
            {
                decimal valSreshHaut = System.Convert.ToDecimal(NUD_seuilHautV3.Tag.ToString().Split('|')[1]);
                decimal valSreshBas = System.Convert.ToDecimal(NUD_seuilBasV3.Tag.ToString().Split('|')[1]);
                if (valSreshHaut > NUD_seuilHautV3.Maximum)
                    valSreshHaut = NUD_seuilHautV3.Maximum;
                if (valSreshHaut < NUD_seuilHautV3.Minimum)
                    valSreshHaut = NUD_seuilHautV3.Minimum;
                if (valSreshBas > NUD_seuilBasV3.Maximum)
                    valSreshBas = NUD_seuilBasV3.Maximum;
                if (valSreshBas < NUD_seuilBasV3.Minimum)
                    valSreshBas = NUD_seuilBasV3.Minimum;
                NUD_seuilHautV3.Value = valSreshHaut;
                NUD_seuilBasV3.Value = valSreshBas;
            }
            #endregion

            // With no record count, or in network mode, the stop type falls to the last entry of
            // its list.
            if (NUD_nbEnregistrement.Value == 0 || RB_reseau_ON.Checked)
                CMB_typeArret.SelectedIndex = CMB_typeArret.Items.Count - 1;
            // Activer takes each channel's state: read from the device's thresholds by DetecterAppareil, or
            // saved in the file.
            CHB_activationSeuilV1.Checked = apparConnecte.Voies[0].activerSeuil;
            CHB_activationSeuilV2.Checked = apparConnecte.Voies[1].activerSeuil;
            CHB_activationSeuilV3.Checked = apparConnecte.Voies[2].activerSeuil;
            #endregion
            // The device's per-channel list overrides the recording boxes set from the units. The
            // Count checks let a list shorter than three leave the remaining boxes as they were.
            if (apparConnecte.ActiverVoie.Count>0) CHB_enregistrerV1.Checked = apparConnecte.ActiverVoie[0];
            if (apparConnecte.ActiverVoie.Count > 1) CHB_enregistrerV2.Checked = apparConnecte.ActiverVoie[1];
            if (apparConnecte.ActiverVoie.Count > 2) CHB_enregistrerV3.Checked = apparConnecte.ActiverVoie[2];
            // A free unit text, when its box is enabled, replaces whatever unit the column showed,
            // converted or not.
            if (TXB_UniteLibreV1.Enabled) LV_voie.Items[0].SubItems[4].Text = TXB_UniteLibreV1.Text;
            if (TXB_UniteLibreV2.Enabled) LV_voie.Items[1].SubItems[4].Text = TXB_UniteLibreV2.Text;
            if (TXB_UniteLibreV3.Enabled) LV_voie.Items[2].SubItems[4].Text = TXB_UniteLibreV3.Text;
            // The form always opens on the general panel, with its tab button selected.
            PNL_Generalite.BringToFront();
            PNL_onglet.Select();
            SelectionnerBouton(ref BTN_generalite);
            // From here on, handlers such as RB_reseau_ON_CheckedChanged set modificationGeneral.
            chargementInfo = false;
        }
        /// <summary>
        /// Progress callback. A progression of -1 marks an error: erreur is set, etat picks the
        /// message, and the progress window is closed. Any other value drives the window according
        /// to etat. An error state with no case shows no message but still sets erreur.
        /// </summary>
        private void Avancement(int progression, Appareils.Appareil.progressState etat)
        {
            if (progression == -1)
            {
                erreur = true;
                switch (etat)
                {
                    case Appareil.progressState.erreur_typeAppareil:
                    case Appareil.progressState.erreur_chargement:
                        System.Windows.Forms.MessageBox.Show(Traduction.GetTraduction("ERREUR_Chargement"), Traduction.GetTraduction("ERREUR_Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case Appareil.progressState.erreur_communication:
                        System.Windows.Forms.MessageBox.Show(Traduction.GetTraduction("ERREUR_Communication"), Traduction.GetTraduction("ERREUR_Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                    case Appareil.progressState.erreur_ecriture:
                        System.Windows.Forms.MessageBox.Show(Traduction.GetTraduction("ERREUR_Ecriture"), Traduction.GetTraduction("ERREUR_Erreur"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        break;
                }
                // In this mode a failure also locks navigation and the main panels, so nothing
                // more can be done in the form.
                if (Configurations.Global.Oblevo)
                {
                    navigation_suivant_precedent1.Enabled = false;
                    TLP_principal.Enabled = false;
                    PNL_Generalite.Enabled = false;
                }
                // chargement is opened by DetecterAppareil or ecrire before any progress is
                // reported, so here it is closed; the Refresh call below then runs on it closed.
                if (chargement != null) chargement.Close();
            }
            else
            {
                switch (etat)
                {
                    case Appareil.progressState.incremente:
                        // The incremente state adds to the current progress value, while the affectation
                        // state replaces it.
                        chargement.Value += progression;
                        break;
                    case Appareil.progressState.affectation:
                        chargement.Value = progression;
                        break;
                    // Setting Maximum lets later affectation and incremente steps be measured
                    // against the operation's total.
                    case Appareil.progressState.maximum:
                        chargement.Maximum = progression;
                        break;
                    // The Boucle flag is turned on and off by the boucle_on and boucle_off states.
                    case Appareil.progressState.boucle_on:
                        chargement.Boucle = true;
                        break;
                    case Appareil.progressState.boucle_off:
                        chargement.Boucle = false;
                        break;
                }
            }
            // Refresh and Application.DoEvents repaint the window and pump pending messages while
            // the calling operation runs on the UI thread. Pumping also lets user input be handled
            // in the middle of it.
            chargement.Refresh();
            Application.DoEvents();
        }
        /// <summary>
        /// Goes back one panel, chosen by the Tag of the current button, in the order general,
        /// channels, recording, summary. A tag with no case, such as PNL_Generalite, only leaves
        /// the back button enabled.
        /// </summary>
        private void precedent(object sender, EventArgs e)
        {
            if (btnSelectionner != null)
            {
                navigation_suivant_precedent1.BTN_precedent.Enabled = true;
                switch (btnSelectionner.Tag.ToString())
                {
                    case "PNL_voieKistock":
                        PNL_Generalite.BringToFront();
                        btnSelectionner = BTN_generalite;
                        SelectionnerBouton(ref BTN_generalite);
                        // The first panel has nothing before it, so back is disabled there.
                        navigation_suivant_precedent1.BTN_precedent.Enabled = false;
                        break;
                    case "PNL_enregistrement":
                        PNL_voieKistock.BringToFront();
                        btnSelectionner = BTN_voiesKistock;
                        SelectionnerBouton(ref BTN_voiesKistock);
                        navigation_suivant_precedent1.BTN_precedent.Enabled = true;
                        break;
                    case "PNL_recapitulatif":
                        PNL_enregistrement.BringToFront();
                        btnSelectionner = BTN_enregistrement;
                        SelectionnerBouton(ref BTN_enregistrement);
                        // Leaving the summary puts back the "Suivant" text that the summary had
                        // replaced with "Valider".
                        navigation_suivant_precedent1.BTN_suivant.Text = "Suivant";
                        navigation_suivant_precedent1.BTN_precedent.Enabled = true;
                        break;
                }
            }
        }
        /// <summary>
        /// Goes forward from any of the first three panels straight to the summary. On the summary
        /// itself it writes the configuration with ecrire(true). The button is disabled when no
        /// channel records.
        /// </summary>
        private void suivant(object sender, EventArgs e)
        {
            if (btnSelectionner != null)
            {
                navigation_suivant_precedent1.BTN_suivant.Text = "Valider";
                if (!CHB_enregistrerV1.Checked &&
                    !CHB_enregistrerV2.Checked &&
                    !CHB_enregistrerV3.Checked )
                    navigation_suivant_precedent1.BTN_suivant.Enabled = false;
                else
                    navigation_suivant_precedent1.BTN_suivant.Enabled = true;
                // Capacity, duration and the channel summary are recomputed before the switch, so
                // the summary shows the current settings.
                Calcul_CapaciteMax();
                Calcul_Duree();
                majRecapVoies();

                switch (btnSelectionner.Tag.ToString())
                {
                    case "PNL_Generalite":
                        PNL_recapitulatif.BringToFront();
                        btnSelectionner = BTN_recapitulatif;
                        SelectionnerBouton(ref BTN_recapitulatif);
                        break;
                    case "PNL_voieKistock":
                        PNL_recapitulatif.BringToFront();
                        btnSelectionner = BTN_recapitulatif;
                        SelectionnerBouton(ref BTN_recapitulatif);
                        break;
                    case "PNL_enregistrement":
                        PNL_recapitulatif.BringToFront();
                        btnSelectionner = BTN_recapitulatif;
                        SelectionnerBouton(ref BTN_recapitulatif);
                        break;
                    case "PNL_recapitulatif":
						ecrire(true);
                        break;
                }
            }
        }
        /// <summary>
        /// Loads a configuration chosen in FRM_configKistock. A false return from
        /// ChargerConfiguration leaves the form as it was.
        /// </summary>
        private void charger(object sender, EventArgs e)
        {
            FRM_configKistock FRM_configuration = new FRM_configKistock();
            if (FRM_configuration.ShowDialog() == DialogResult.OK)
            {
                if (apparConnecte.ChargerConfiguration(FRM_configuration.cheminFichier))
                {
                    // The file keeps each interval in the unit it was shown in (format: 0 s, 1 min,
                    // 2 h); the screen takes seconds, as from the device: Initialisation sets both
                    // units to s, the measure's first here (each change keeps the measure interval
                    // within the recording one, which would not hold with the recording in s first),
                    // and Finalisation shows the values in their largest whole unit.
                    CMB_intervalleMesure.SelectedIndex = 0;
                    for (int index = 0; index < apparConnecte.Configurations.Count; index++)
                    {
                        Appareil.Option option = apparConnecte.Configurations[index];
                        if (option.nom.StartsWith("Intervalle") && option.format != "")
                        {
                            // The format holds the unit index, and 60 raised to it gives the
                            // factor to seconds. For example, valeur 5 gives 5 with format "0",
                            // 300 with "1" and 18000 with "2". An empty format is skipped. The
                            // option is written back at its index, so the list holds the value in
                            // seconds.
                            option.valeur = Convert.ToInt32(option.valeur) * (int)Math.Pow(60, Convert.ToInt32(option.format));
                            apparConnecte.Configurations[index] = option;
                        }
                    }
                    // Initialisation runs on the converted values and before any control is
                    // filled, so the fill below starts from its state.
                    Initialisation();
                    RPB_appareil.Visible = true;
                    RPB_appareil.Image = apparConnecte.ImageAppareil;
                    try
                    {
                        // Each option goes to the controls whose Tag matches its name. Every match
                        // is made visible, but only a control whose runtime type name equals
                        // typeDotNet receives the value and is stored in option.control.
                        for (int index = 0; index < apparConnecte.Configurations.Count; index++)
                        {
                            Appareil.Option option = apparConnecte.Configurations[index];
                            Control[] controls = FormUtils.FindControlByTag(this, option.nom);
                            foreach (Control control in controls)
                            {
								control.Visible = true;
                                if (control.GetType().ToString() == option.typeDotNet)
                                {
                                    option.control = control;
                                    apparConnecte.Configurations[index] = option;
                                    switch (option.typeDotNet)
                                    {
                                        case "System.Windows.Forms.NumericUpDown":
                                            NumericUpDown bar = (control as NumericUpDown);
                                            // Thresholds are not put into Value here. Their raw
                                            // value goes after the '|' of the Tag, replacing any
                                            // earlier value, and Finalisation later converts or
                                            // clamps it.
                                            if (option.nom.StartsWith("SeuilBas") || option.nom.StartsWith("SeuilHaut"))
                                            {
                                                if(bar.Tag.ToString().Contains("|"))
                                                    bar.Tag = bar.Tag.ToString().Split('|')[0]+ "|" + option.valeur;
                                                else bar.Tag = bar.Tag + "|" + option.valeur;
                                            }
                                            else
                                            {
                                                // An out-of-range stored value falls back to the
                                                // control minimum rather than throwing. A value with
                                                // a ',' or '.' decimal separator is read as decimal,
                                                // with the current culture's separator, and anything
                                                // else as an integer.
                                                if ((Convert.ToDecimal(option.valeur) >= bar.Minimum) &&
                                                    (Convert.ToDecimal(option.valeur) <= bar.Maximum))
                                                {
                                                    if (option.valeur.ToString().Contains(",") || option.valeur.ToString().Contains("."))
                                                        bar.Value = Configurations.Global.ValeurDecimale(option.valeur);
                                                    else
                                                        bar.Value = Convert.ToInt32(option.valeur);
                                                }
                                                else
                                                {
                                                    bar.Value = bar.Minimum;
                                                }
                                            }
                                            break;
                                        case "System.Windows.Forms.RadioButton":
                                            // Affichage maps 0, 1 and 2 to the OFF, ON and PRO
                                            // buttons. Another value leaves all three as they
                                            // were.
                                            if (option.nom == "Affichage")
                                            {
                                                switch (Convert.ToByte(option.valeur))
                                                {
                                                    case 0: RB_aff_OFF.Checked = true; break;
                                                    case 1: RB_aff_ON.Checked = true; break;
                                                    case 2: RB_aff_PRO.Checked = true; break;
                                                }
                                            }
                                            else (control as RadioButton).Checked = (option.valeur.ToString() == (control.Name.Contains("ON") ? "1" : "0"));
                                            break;
                                        case "System.Windows.Forms.Label":
                                        case "System.Windows.Forms.TextBox":
                                            control.Text = option.valeur.ToString();
                                            break;
                                        case "System.Windows.Forms.ComboBox":
                                            // A stored list item or string is selected by item,
                                            // and anything else is treated as an index.
                                            if (option.valeur is Global.ListItem || option.valeur is string)
                                            {
                                                (control as ComboBox).SelectedItem = option.valeur;
                                                
                                            }
                                            else
                                            {
                                                // Only a non-negative index is applied, and only
                                                // when the list has items; a value the file doesn't
                                                // hold leaves the box as it is. An index past the
                                                // end still throws.
                                                if (option.valeur != null && (Convert.ToInt32(option.valeur) >= 0) && (control as ComboBox).Items.Count > 0)
                                                    (control as ComboBox).SelectedIndex = Convert.ToInt32(option.valeur);
                                                   
                                            }   
                                            break;
                                        case "System.Windows.Forms.CheckBox":
                                            // A file keeps the box state as True/False, the device as 1/0.
                                            (control as CheckBox).Checked = option.valeur.ToString() == "1" || option.valeur.ToString() == bool.TrueString;
                                            break;
                                        case "System.Windows.Forms.DateTimePicker":
                                            // Anything other than a DateTime falls back to a fixed
                                            // default date rather than leaving the picker unset.
                                            if (option.valeur != null && option.valeur is DateTime)
                                                (control as DateTimePicker).Value = (DateTime)option.valeur;
                                            else (control as DateTimePicker).Value = new DateTime(2000, 1, 1);
                                            break;
                                    }
                                }
                            }
							// These run inside the option loop, so the convert boxes follow the
							// unit boxes as each option is applied.
							CHB_convertirV1.Checked = CMB_UniteConvV1.SelectedItem != null;
							CHB_convertirV2.Checked = CMB_UniteConvV2.SelectedItem != null;
							CHB_convertirV3.Checked = CMB_UniteConvV3.SelectedItem != null;
                        }
                        LBL_designation.Text = apparConnecte.Designation;
                        // Finalisation runs inside the try, so a failure there is also reported as
                        // a load error.
                        Finalisation();
                    }
                    catch
                    {
                        // Any exception while filling controls or finishing is shown through
                        // Avancement as a load error.
                        Avancement(-1, Appareil.progressState.erreur_chargement);
                    }
                }
            }
        }
        /// <summary>
        /// Marks one tab button as current. Every child of PNL_onglet is reset to a regular font
        /// and normal click colours, so the panel must hold only HoverGradientButton controls, or
        /// the foreach cast throws. BTN_generalite supplies the palette for all buttons.
        /// </summary>
        private void SelectionnerBouton(ref HoverGradientButton bouton)
        {
            foreach (HoverGradientButton hover in PNL_onglet.Controls)
            {
                hover.Selected = false;
                hover.Font = new System.Drawing.Font(hover.Font, FontStyle.Regular);
                hover.ClickColorBottom1 = BTN_generalite.BackColorBottom1;
                hover.ClickColorBottom2 = BTN_generalite.BackColorBottom2;
                hover.ClickColorTop1 = BTN_generalite.BackColorTop1;
                hover.ClickColorTop2 = BTN_generalite.BackColorTop2;
            }
            // btnSelectionner is the state that precedent and suivant read, through its Tag, to
            // know which panel is in front.
            btnSelectionner = bouton;
            bouton.Selected = true;
            bouton.Font = new System.Drawing.Font(bouton.Font, FontStyle.Bold);
            bouton.ClickColorBottom1 = BTN_generalite.SelectedColorBottom1;
            bouton.ClickColorBottom2 = BTN_generalite.SelectedColorBottom1;
            bouton.ClickColorTop1 = BTN_generalite.SelectedColorTop1;
            bouton.ClickColorTop2 = BTN_generalite.SelectedColorTop2;
            PNL_onglet.Refresh();
            PNL_onglet.Select();
            Application.DoEvents();
        }
        /// <summary>
        /// Gives a button its normal colours for hover and click as well, so it shows no visual
        /// feedback. Its Enabled state is left untouched.
        /// </summary>
        private void disableBTN(ref HoverGradientButton btn)
        {
            btn.ClickColorBottom1 = BTN_generalite.BackColorBottom1;
            btn.ClickColorBottom2 = BTN_generalite.BackColorBottom2;
            btn.ClickColorTop1 = BTN_generalite.BackColorTop1;
            btn.ClickColorTop2 = BTN_generalite.BackColorTop2;
            btn.HoverForeColor = BTN_generalite.ForeColor;
            btn.HoverColorBottom1 = BTN_generalite.BackColorBottom1;
            btn.HoverColorBottom2 = BTN_generalite.BackColorBottom2;
            btn.HoverColorTop1 = BTN_generalite.BackColorTop1;
            btn.HoverColorTop2 = BTN_generalite.BackColorTop2;
        }

        /// <summary>
        /// The tab handlers do nothing until a device is loaded into apparConnecte.
        /// </summary>
        private void BTN_generalite_Click(object sender, EventArgs e)
        {
            if (this.apparConnecte == null)
                return;

            navigation_suivant_precedent1.BTN_suivant.Enabled = true;
            PNL_Generalite.BringToFront();
            navigation_suivant_precedent1.BTN_suivant.Text = "Recapitulatif";
            SelectionnerBouton(ref BTN_generalite);
            Application.DoEvents();
        }

        private void BTN_voiesKistock_Click(object sender, EventArgs e)
        {
            if (this.apparConnecte == null)
                return;

            navigation_suivant_precedent1.BTN_suivant.Enabled = true;
            PNL_voieKistock.BringToFront();
            navigation_suivant_precedent1.BTN_suivant.Text = "Recapitulatif";
            SelectionnerBouton(ref BTN_voiesKistock);
            Application.DoEvents();
        }

        /// <summary>
        /// Capacity, duration and the channel summary are recomputed before the recording panel is
        /// shown, so its figures match the current settings.
        /// </summary>
        private void BTN_enregistrement_Click(object sender, EventArgs e)
        {
            if (this.apparConnecte == null)
                return;

            Calcul_CapaciteMax();
            Calcul_Duree();
            majRecapVoies();
            navigation_suivant_precedent1.BTN_suivant.Enabled = true;
            PNL_enregistrement.BringToFront();
            navigation_suivant_precedent1.BTN_suivant.Text = "Recapitulatif";
            SelectionnerBouton(ref BTN_enregistrement);
            Application.DoEvents();
        }

        /// <summary>
        /// Shows the summary with "Valider" as the next action, disabled when no channel records,
        /// as in suivant.
        /// </summary>
        private void BTN_recapitulatif_Click(object sender, EventArgs e)
        {
            if (this.apparConnecte == null)
                return;

            Calcul_CapaciteMax();
            Calcul_Duree();
            majRecapVoies();
            if (!CHB_enregistrerV1.Checked &&
                !CHB_enregistrerV2.Checked &&
                !CHB_enregistrerV3.Checked)
                navigation_suivant_precedent1.BTN_suivant.Enabled = false;
            else
                navigation_suivant_precedent1.BTN_suivant.Enabled = true;
            PNL_recapitulatif.BringToFront();
            navigation_suivant_precedent1.BTN_suivant.Text = "Valider";
            majRecapVoies();
            SelectionnerBouton(ref BTN_recapitulatif);
            Application.DoEvents();
        }


        /// <summary>
        /// Network mode disables the stop type, the recording mode and stop by button, and forces
        /// the last stop type, mode 0 and no stop by button. Leaving network mode only re-enables
        /// them and restores none of the earlier values. During loading, chargementInfo keeps this
        /// from marking the form modified.
        /// </summary>
        private void RB_reseau_ON_CheckedChanged(object sender, EventArgs e)
        {
            CMB_typeArret.Enabled = !RB_reseau_ON.Checked;
            CMB_modeEnregistrement.Enabled = !RB_reseau_ON.Checked;
            CHB_arretBouton.Enabled = !RB_reseau_ON.Checked;
            if (RB_reseau_ON.Checked)
            {
                CMB_typeArret.SelectedIndex = CMB_typeArret.Items.Count - 1;
                CMB_modeEnregistrement.SelectedIndex = 0;
                CHB_arretBouton.Checked = false;
            }
            if (!chargementInfo) modificationGeneral = true;
        }
    }
}
