/*
 * Computes the recording settings shown on a logger configuration form: how many records fit,
 * which interval fits a capped count, how long the campaign lasts, and the estimated battery life
 * in days. Calcul_CapaciteMax sets the record-count maximum, which Calcul_NbRecords compares
 * against. When the count is capped, Calcul_NbRecords calls Calcul_IntervalleMin and then
 * Calcul_Duree, and Calcul_Duree always ends by calling Calcul_AutonomiePile_Radio. The methods
 * share state through the form's controls and through the fields intervalleMouseDown,
 * arretSelectionne and dureeCampagneEnJours. The remaining handlers forward counter read and reset
 * clicks to GestionCompteurImpulsions.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.Sockets;

using System.Resources;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Text;



using Appareils;

using Configurations;


namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_KISTOCK_RF : Form
    {
        #region METHODES

        // Calcul nombre d'enregistrement
        private void Calcul_NbRecords()
        {
            // Recording interval in seconds, recomputed in both branches. Math.Pow(60, index)
            // gives a unit factor of 1, 60 or 3600 for combo indices 0, 1 and 2, so 10 with index
            // 1 gives 600 s.
            int duree;

            // The count is derived from the two dates only when the mode index is not 4 and both
            // the start and stop combos are at index 0; otherwise this block leaves the count
            // alone.
            if ((CMB_modeEnregistrement.SelectedIndex != 4) && (CMB_typeDepart.SelectedIndex == 0) && (CMB_typeArret.SelectedIndex == 0))
            {
                // Calcul du nombre de mesures
                duree = (int)NUD_intervalleEnreg.Value * (int)Math.Pow(60, CMB_intervalleEnreg.SelectedIndex);
                // The +1 counts the record taken at the start time itself. For example, a 3600 s
                // span with a 600 s interval gives 3600 / 600 = 6, plus 1, so 7 records.
                int NbMesures = ((int)((DTP_dateFin.Value.Subtract(DTP_dateDepart.Value).TotalSeconds) / (duree))) + 1;

                // Si le nombre de mesures est supérieur à la capacité max
                if (NbMesures > NUD_nbEnregistrement.Maximum)
                {
                    // The count is clamped to the capacity set by Calcul_CapaciteMax.
                    NUD_nbEnregistrement.Value = (decimal)NUD_nbEnregistrement.Maximum;
                    // The flag is set before the box is shown, so later calls skip the message for
                    // as long as it stays true.
                    if (!intervalleMouseDown)
                    {
                        intervalleMouseDown = true;
                        MessageBox.Show("Message capacité insuffisante");
                    }
                    // Passes the date span in seconds so the interval is widened until the capped
                    // count covers the whole span. Calcul_Duree then refreshes the displayed
                    // duration from that new interval.
                    Calcul_IntervalleMin(Convert.ToInt64(DTP_dateFin.Value.Subtract(DTP_dateDepart.Value).TotalSeconds));
                    Calcul_Duree();
                }
                else
                {
                    // Assigning Value outside Minimum..Maximum throws. A negative count, for
                    // example when the end date is before the start date, therefore lands in the
                    // catch and the maximum is used instead.
                    try
                    {
                        NUD_nbEnregistrement.Value = (decimal)NbMesures;
                    }
                    catch (Exception)
                    {
                        NUD_nbEnregistrement.Value = (decimal)NUD_nbEnregistrement.Maximum;
                    }
                }
            }
            // Runs separately from the date-based block whenever any stop item is selected, so
            // both blocks can write the count in the same call.
            if (CMB_typeArret.SelectedIndex >= 0)
            {
                // Stored in the shared field that Calcul_Duree also reads.
                arretSelectionne = (Global.ListItem)CMB_typeArret.SelectedItem;
                // Stop item Constant 3 derives the count from the duration fields (days, hours,
                // minutes, seconds) instead of from the dates.
                if (arretSelectionne.Constant == 3)
                {
                    duree = (int)NUD_intervalleEnreg.Value * (int)Math.Pow(60, CMB_intervalleEnreg.SelectedIndex);
                    // Guards the division and modulo below when the interval value is 0.
                    if (duree != 0)
                    {
                        // Total seconds = J*86400 + H*3600 + M*60 + S. The decimal quotient by the
                        // interval is then truncated to int.
                        int nbMesure = (int)(((NUD_DureeEnreg_J.Value * 86400) + (NUD_DureeEnreg_H.Value * 3600) + (NUD_DureeEnreg_M.Value * 60) + NUD_DureeEnreg_S.Value) / duree);
                        // An exact multiple adds 1, for the start record. A remainder adds 2,
                        // which also covers the partial interval. For example, 3600 s at 600 s
                        // gives 6+1 = 7, and 3700 s at 600 s gives 6+2 = 8.
                        if (((NUD_DureeEnreg_J.Value * 86400) + (NUD_DureeEnreg_H.Value * 3600) + (NUD_DureeEnreg_M.Value * 60) + NUD_DureeEnreg_S.Value) % duree == 0)
                        {
                            nbMesure++;
                        }
                        else
                        {
                            nbMesure += 2;
                        }
                        // Si le nombre de mesures est supérieur à la capacité max
                        if (nbMesure > NUD_nbEnregistrement.Maximum)
                        {
                            // Same capping path as in the date block, but driven by the entered
                            // duration.
                            NUD_nbEnregistrement.Value = (decimal)NUD_nbEnregistrement.Maximum;
                            if (!intervalleMouseDown)
                            {
                                intervalleMouseDown = true;
                                MessageBox.Show("Message capacité insuffisante");
                            }
                            // The duration passed in seconds is the same J/H/M/S sum used above.
                            Calcul_IntervalleMin((Int64)((NUD_DureeEnreg_J.Value * 86400) + (NUD_DureeEnreg_H.Value * 3600) + (NUD_DureeEnreg_M.Value * 60) + NUD_DureeEnreg_S.Value));
                            Calcul_Duree();
                        }
                        else
                        {
                            // Unlike the date branch, this assignment has no try/catch around it.
                            NUD_nbEnregistrement.Value = (decimal)nbMesure;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Divides a duration in seconds by the current record count and writes the result back as
        /// an interval value plus a unit index: 0 for seconds, 1 for minutes, 2 for hours.
        /// </summary>
        private void Calcul_IntervalleMin(Int64 dureeEnSec)
        {
            // A count of 0 would divide by zero, so the controls are then left unchanged.
            if (NUD_nbEnregistrement.Value > 0)
            {
                // The integer division truncates the quotient before the double addition.
                Int64 intervalle = Convert.ToInt64((dureeEnSec / (Int64)NUD_nbEnregistrement.Value) + 0.5);
                // Intervals under a minute are always expressed in seconds.
                if (intervalle < 60)
                {
                    CMB_intervalleEnreg.SelectedIndex = 0;
                    NUD_intervalleEnreg.Value = (decimal)intervalle;
                }
                else
                {
                    // Whole hours are tested before whole minutes, so 7200 s becomes 2 with the
                    // hours unit rather than 120 minutes.
                    if ((intervalle % 3600) == 0)
                    {
                        CMB_intervalleEnreg.SelectedIndex = 2;
                        NUD_intervalleEnreg.Value = (decimal)(intervalle / 3600);
                    }
                    else
                    {
                        // Whole minutes that are not whole hours, for example 1800 s, become 30
                        // with the minutes unit.
                        if ((intervalle % 60) == 0)
                        {
                            CMB_intervalleEnreg.SelectedIndex = 1;
                            NUD_intervalleEnreg.Value = (decimal)(intervalle / 60);
                        }
                        else
                        {
                            // Intervals that are not round, from 61 s to 300 s, stay in seconds.
                            // For example, 150 s is shown as 150.
                            if ((intervalle > 60) && (intervalle <= (60 * 5)))
                            {
                                CMB_intervalleEnreg.SelectedIndex = 0;
                                NUD_intervalleEnreg.Value = (decimal)intervalle;
                            }
                            else if ((intervalle > (60 * 5)) && (intervalle <= (60 * 60 * 10)))
                            {
                                CMB_intervalleEnreg.SelectedIndex = 1;
                                NUD_intervalleEnreg.Value = (decimal)Convert.ToInt32((intervalle / 60) + 0.5);
                            }
                            else
                            {
                                // Longer intervals that are not round are converted to hours.
                                CMB_intervalleEnreg.SelectedIndex = 2;
                                NUD_intervalleEnreg.Value = (decimal)(Convert.ToInt32((intervalle / 3600) + 0.5) % 24);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the connected device's record capacity among the checked recording channels and
        /// sets it as the maximum of the record-count control.
        /// </summary>
        private void Calcul_CapaciteMax()
        {
            int capaciteMax = apparConnecte.Capacite;
            int compteur = 0;
            int modeEnreg = 0;

            // Counts the checked channels V1, V2 and V3; the count is the divisor below.
            if (CHB_enregistrerV1.Checked)
                compteur++;
            if (CHB_enregistrerV2.Checked)
                compteur++;
            if (CHB_enregistrerV3.Checked)
                compteur++;

            // With no channel checked, the full device capacity is kept as the maximum.
            if(compteur > 0)
            {
                try
                {
                    modeEnreg = CMB_modeEnregistrement.SelectedIndex + 1;
                    // Modes 5 and 10 (SelectedIndex + 1) use a different formula:
                    // Capacite*2/(3+2n). With a capacity of 16000, one channel gives 32000/5 =
                    // 6400 and two channels give 32000/7 = 4571 after integer division.
                    if ((modeEnreg == 5) || (modeEnreg == 10))
                    {
                        int nbVoies = compteur;
                        capaciteMax = apparConnecte.Capacite * 2 / (3 + (nbVoies * 2));
                    }
                    else
                    {
                        // Other modes divide evenly. For example, 16000 with two channels gives
                        // 8000.
                        capaciteMax = apparConnecte.Capacite / compteur;
                    }
                }
                catch (Exception)
                {
                    // Any exception restores the undivided capacity.
                    capaciteMax = apparConnecte.Capacite;
                }
            }

            // NumericUpDown lowers Value to the new Maximum when Value is above it, so shrinking
            // capacity can change the record count without Calcul_NbRecords running.
            NUD_nbEnregistrement.Maximum = (decimal)capaciteMax;
        }

        /// <summary>
        /// Turns the record count and interval into a campaign duration, (n-1) intervals, and shows
        /// it as days and zero-padded hours, minutes and seconds. It also updates
        /// dureeCampagneEnJours and the battery estimate. Any exception is swallowed, which leaves
        /// the labels as they were and skips the battery refresh.
        /// </summary>
        private void Calcul_Duree()
        {
            try
            {
                arretSelectionne = (Global.ListItem)CMB_typeArret.SelectedItem;
                int typeDepart = CMB_typeDepart.SelectedIndex;
                int modeEnreg = CMB_modeEnregistrement.SelectedIndex + 1;

                // Modes 5 and 10 have no fixed duration, so the labels show dashes and the day
                // count is 0. The battery estimate still runs after this if/else.
                if ((modeEnreg == 5) || (modeEnreg == 10))
                {
                    LBL_jour.Text = "---";
                    LBL_Heures.Text = "---";
                    LBL_minute.Text = "---";
                    LBL_seconde.Text = "---";
                    dureeCampagneEnJours = 0;
                }
                else if(typeDepart == 3)
                {
                    LBL_jour.Text = "---";
                    LBL_Heures.Text = "---";
                    LBL_minute.Text = "---";
                    LBL_seconde.Text = "---";
                    dureeCampagneEnJours = 0;
                }
                else
                {
                    Int64 duree = 0;
                    int nb = 0;
                    // With a count of 0, the maximum is used so that the duration shows full
                    // capacity.
                    if (NUD_nbEnregistrement.Value > 0)
                        nb = Convert.ToInt32(NUD_nbEnregistrement.Value);
                    else
                        nb = Convert.ToInt32(NUD_nbEnregistrement.Maximum);

                    // The n records span n-1 intervals. For example, 7 records at 10 minutes gives
                    // 6*10*60 = 3600 s, which displays as 0 days, 01, 00, 00.
                    duree = Convert.ToInt64(((nb - 1) * (double)NUD_intervalleEnreg.Value) * Math.Pow(60, CMB_intervalleEnreg.SelectedIndex));
                    LBL_jour.Text = ((int)(duree / 86400)).ToString();
                    // Each field is built from its tens digit and units digit to force two
                    // characters, so 5 hours shows as "05".
                    LBL_Heures.Text = (int)((duree % 86400) / 3600 / 10) + "" + (int)((duree % 86400) / 3600 % 10);
                    LBL_minute.Text = (int)(((duree % 86400) % 3600) / 60 / 10) + "" + (int)(((duree % 86400) % 3600) / 60 % 10);
                    LBL_seconde.Text = (int)((((duree % 86400) % 3600) % 60) / 10) + "" + (int)((((duree % 86400) % 3600) % 60) % 10);

                    // For stop Constant 3, the duration fields are user input that
                    // Calcul_NbRecords reads, so they are not overwritten with the computed value.
                    if (!(arretSelectionne.Constant == 3))
                    {
                        NUD_DureeEnreg_J.Value = (decimal)(int)(duree / 86400);
                        NUD_DureeEnreg_H.Value = (decimal)(int)((duree % 86400) / 3600);
                        NUD_DureeEnreg_M.Value = (decimal)(int)(((duree % 86400) % 3600) / 60);
                        NUD_DureeEnreg_S.Value = (decimal)(int)(((duree % 86400) % 3600) % 60);
                    }
                    // Read back from the control, so for stop Constant 3 this is the user-entered
                    // day count rather than the computed one.
                    dureeCampagneEnJours = (int)NUD_DureeEnreg_J.Value;

                }
                Calcul_AutonomiePile_Radio();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Estimates battery life as remaining charge divided by average current. The average
        /// current is a base current plus, for each recorded channel, the charge per measurement
        /// spread over the measurement interval and the charge per memory write spread over the
        /// memory interval. A 10 % margin is then added.
        /// </summary>
        private void Calcul_AutonomiePile_Radio()
        {
            // Pile capacity in mAh; scaled by the battery level percentage further down.
            double Cpile = 5200; //en mAh
            // The 1e-6 and 1e-3 factors bring the consumption constants to amps and seconds,
            // consistent with the final ×1E06 conversion to µA.
            double Iveille = ConsommationsPile.generalcourantveille * 0.000001;
            double Iradio = ConsommationsPile.generalcourantRF * 0.001;
            double timeRF = ConsommationsPile.generaltimingRF * 0.001;
            double time = 5.0; // temps de réveil
            double IModif = 1.0 / 1000.0; // 1mA consommation sur maj HORLOGE et autres à chaque minute
            double tanalogue = 900.0;
            double intervalleMemoire = 900.0; // valeur par défaut
            // Base current: standby current, plus the radio current and the 1 mA term, both
            // weighted by the fraction timeRF/time of each 5 s wake period.
            double currentMesureRadio_Memoire = Iveille + (Iradio * timeRF / time) + (IModif * (timeRF / time));

            bool voie1EnregThermocouple = false;
            bool voie2EnregThermocouple = false;
            bool voie1EnregPT = false;
            bool voie2EnregPT = false;
            bool voie1EnregHumiditeSensiron = false;
            bool voie1EnregTemperatureSensiron = false;
            bool voie1EnregNTC = false;
            bool voie2EnregNTC = false;
            bool voie2EnregCourantTension = false;
            bool voie2EnregContact = false;
            bool voie1EnregPressionAtm = false;
            bool voie2EnregUniversel = false;
            bool voie1EnregUniversel = false;
            bool voie2EnregUniverselCTN = false;
            bool voie1EnregUniverselCTN = false;
            bool voie2EnregUniverselContact = false;
            bool voie1EnregUniverselContact = false;

            // With no mode selected, nothing is computed and LBL_capacite keeps its previous text.
            if (CMB_modeEnregistrement.SelectedItem != null)
            {
                int modeEnreg = CMB_modeEnregistrement.SelectedIndex + 1;

                // Détermination des intervalles d'enregistrement
                if ((modeEnreg == 5) || (modeEnreg == 10))
                {
                    tanalogue = 1;
                    if (Convert.ToInt32(NUD_intervalleMesure.Value) * Math.Pow(60, CMB_intervalleMesure.SelectedIndex) < Convert.ToInt32(NUD_intervalleEnreg.Value) * Math.Pow(60, CMB_intervalleEnreg.SelectedIndex))
                    {
                        intervalleMemoire = Convert.ToInt64(Convert.ToInt32(NUD_intervalleMesure.Value) * Math.Pow(60, CMB_intervalleMesure.SelectedIndex));
                    }
                    else
                    {
                        intervalleMemoire = Convert.ToInt64(Convert.ToInt32(NUD_intervalleEnreg.Value) * Math.Pow(60, CMB_intervalleEnreg.SelectedIndex));
                    }
                }
                else{
                    // In other modes, memory writes follow the recording interval and measurements
                    // follow the measurement interval, both in seconds.
                    intervalleMemoire = Convert.ToInt64(Convert.ToInt32(NUD_intervalleEnreg.Value) * Math.Pow(60, CMB_intervalleEnreg.SelectedIndex));
                    tanalogue = Convert.ToInt64(Convert.ToInt32(NUD_intervalleMesure.Value) * Math.Pow(60, CMB_intervalleMesure.SelectedIndex));
                }

                // Détermination des voies enregistrées et courants associés
                Global.ListItem capteurSelectionne;
                Global.ListItem uniteSelectionnee;
                // The device class selects which combos and checkboxes map to which consumption
                // flags. For class 4, the two listed Type values read V1 and V3 as universal
                // inputs, while other class 4 types cost V1 as CTN and V2 by its probe.
                switch ((int)apparConnecte.Classe)
                {
                    case 4:
                        if (((int)apparConnecte.Type == 8405702) || ((int)apparConnecte.Type == 8413894))
                        {
                            if (CMB_sondeV1.SelectedItem != null)
                            {
                                if (CHB_enregistrerV1.Checked)
                                {
                                    capteurSelectionne = (Global.ListItem)CMB_sondeV1.SelectedItem;
                                    switch (capteurSelectionne.Constant)
                                    {
                                        // Probe constants are grouped as labelled: 1–3 CTN, 4–7
                                        // and 17–21 current/voltage, 25–26 contact. Any other
                                        // constant sets no flag and adds no cost.
                                        case 1: // CTN
                                        case 2:
                                        case 3:
                                            voie1EnregUniverselCTN = true;
                                            break;
                                        case 4: // Courant / tension
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                            voie1EnregUniversel = true;
                                            break;
                                        case 25: // Contact
                                        case 26:
                                            voie1EnregUniverselContact = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                            if (CMB_sondeV3.SelectedItem != null)
                            {
                                if (CHB_enregistrerV3.Checked)
                                {
                                    capteurSelectionne = (Global.ListItem)CMB_sondeV3.SelectedItem;
                                    switch (capteurSelectionne.Constant)
                                    {
                                        case 1: // CTN
                                        case 2:
                                        case 3:
                                            voie2EnregUniverselCTN = true;
                                            break;
                                        case 4: // Courant / tension
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                            voie2EnregUniversel = true;
                                            break;
                                        case 25: // Contact
                                        case 26:
                                            voie2EnregUniverselContact = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (CHB_enregistrerV1.Checked)
                                voie1EnregNTC = true;
                            if (CMB_sondeV2.SelectedItem != null)
                            {
                                if (CHB_enregistrerV2.Checked)
                                {
                                    capteurSelectionne = (Global.ListItem)CMB_sondeV2.SelectedItem;
                                    switch (capteurSelectionne.Constant)
                                    {
                                        case 1: // CTN
                                        case 2:
                                        case 3:
                                            voie2EnregNTC = true;
                                            break;
                                        case 4: // Courant / tension
                                        case 5:
                                        case 6:
                                        case 7:
                                        case 17:
                                        case 18:
                                        case 19:
                                        case 20:
                                        case 21:
                                            voie2EnregCourantTension = true;
                                            break;
                                        case 25: // Contact
                                        case 26:
                                            voie2EnregContact = true;
                                            break;
                                        default:
                                            break;
                                    }
                                }
                            }
                        }
                        break;
                    case 0:
                        // Class 0 maps channels by their selected unit. The hygrometry units set
                        // the humidity flag and any other unit sets the temperature flag.
                        if (CMB_uniteV1.SelectedItem != null)
                        {
                            if (CHB_enregistrerV1.Checked)
                            {
                                uniteSelectionnee = (Global.ListItem)CMB_uniteV1.SelectedItem;
                                if ((uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE)) || (uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE_DEW_POINT)) || (uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE_MOISTURE)))
                                {
                                    voie1EnregHumiditeSensiron = true;
                                }
                                else
                                {
                                    voie1EnregTemperatureSensiron = true;
                                }
                            }
                        }
                        // V2 sets the same voie1 flags as V1, so the two are costed as one sensor
                        // storing one or two values.
                        if (CMB_uniteV2.SelectedItem != null)
                        {
                            if (CHB_enregistrerV2.Checked)
                            {
                                uniteSelectionnee = (Global.ListItem)CMB_uniteV2.SelectedItem;
                                if ((uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE)) || (uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE_DEW_POINT)) || (uniteSelectionnee.Constant == Convert.ToInt64(Appareils.Kistock_RF.Unites.UNITE_HYGROMETRIE_MOISTURE)))
                                {
                                    voie1EnregHumiditeSensiron = true;
                                }
                                else
                                {
                                    voie1EnregTemperatureSensiron = true;
                                }
                            }
                        }
                        // For class 0, V3 is costed by probe type, like V2 of other class 4
                        // devices.
                        if (CMB_sondeV3.SelectedItem != null)
                        {
                            if (CHB_enregistrerV3.Checked)
                            {
                                capteurSelectionne = (Global.ListItem)CMB_sondeV3.SelectedItem;
                                switch (capteurSelectionne.Constant)
                                {
                                    case 1: // CTN
                                    case 2:
                                    case 3:
                                        voie2EnregNTC = true;
                                        break;
                                    case 4: // Courant / tension
                                    case 5:
                                    case 6:
                                    case 7:
                                    case 17:
                                    case 18:
                                    case 19:
                                    case 20:
                                    case 21:
                                        voie2EnregCourantTension = true;
                                        break;
                                    case 25: // Contact
                                    case 26:
                                        voie2EnregContact = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                        break;
                    case 8:
                        // Exactly one checked channel selects the one-channel thermocouple cost.
                        // Zero or two checked channels both fall to the two-channel cost.
                        int nbVoieCalculPT = 0;
                        if (CHB_enregistrerV1.Checked)
                            nbVoieCalculPT++;
                        if (CHB_enregistrerV2.Checked)
                            nbVoieCalculPT++;
                        if (nbVoieCalculPT == 1)
                            voie1EnregThermocouple = true;
                        else
                            voie2EnregThermocouple = true;
                        break;
                    case 12:
                        // Same rule for class 12, counting V1 and V3.
                        int nbVoieCalculPT100 = 0;
                        if (CHB_enregistrerV1.Checked)
                            nbVoieCalculPT100++;
                        if (CHB_enregistrerV3.Checked)
                            nbVoieCalculPT100++;
                        if (nbVoieCalculPT100 == 1)
                            voie1EnregPT = true;
                        else
                            voie2EnregPT = true;
                        break;
                    case 20:
                        // Class 20 costs only V1, as pressure.
                        if (CHB_enregistrerV1.Checked)
                            voie1EnregPressionAtm = true;
                        break;
                    default:
                        break;
                }

                // Calcul des consommations
                if (voie1EnregThermocouple)
                {
                    // Time in seconds times current in amps gives the charge per measurement,
                    // which is divided by the interval in seconds to get an average current. For
                    // example, 10 ms at 2 mA every 60 s gives 0.01*0.002/60 ≈ 3.3e-7 A.
                    currentMesureRadio_Memoire += (ConsommationsPile.timing1voiethermocouple * 0.001 * ConsommationsPile.courant1voiethermocouple * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001) / intervalleMemoire;
                }
                if (voie2EnregThermocouple)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timing2voiethermocouple * 0.001 * ConsommationsPile.courant2voiethermocouple * 0.001) / (tanalogue);
                    // Two channels add two memory writes per record.
                    currentMesureRadio_Memoire += (2 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire;
                }
                if (voie1EnregPT)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timing1voiept100 * 0.001 * ConsommationsPile.courant1voiept100 * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001) / intervalleMemoire;
                }
                if (voie2EnregPT)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timing2voiept100 * 0.001 * ConsommationsPile.courant2voiept100 * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += (2 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire;
                }
                double NbMemoire = 0;
                // Humidity also forces the temperature measurement, so both sensor costs and two
                // memory writes are added.
                if (voie1EnregHumiditeSensiron)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie1sensirionhumidite * 0.001 * ConsommationsPile.courantvoie1sensirion * 0.001) / (tanalogue);
                    voie1EnregTemperatureSensiron = true;
                }
                if (voie1EnregTemperatureSensiron)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie1sensiriontemperature * 0.001 * ConsommationsPile.courantvoie1sensirion * 0.001) / (tanalogue);
                    if (voie1EnregHumiditeSensiron)
                        NbMemoire = 2;
                    else
                        NbMemoire = 1;
                    currentMesureRadio_Memoire += (NbMemoire * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire;
                }
                if (voie1EnregNTC)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie1CTN * 0.001 * ConsommationsPile.courantvoie1CTN * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregCourantTension)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie2couranttension * 0.001 * ConsommationsPile.courantvoie2couranttension * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregNTC)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie2CTN * 0.001 * ConsommationsPile.courantvoie2CTN * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregContact)
                {
                    // Contact inputs add a constant current that does not depend on any interval.
                    currentMesureRadio_Memoire += (ConsommationsPile.courantvoie2contact * 0.001);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie1EnregPressionAtm)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingpression * 0.001 * ConsommationsPile.courantpression * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregUniversel)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie2universelcouranttension * 0.001 * ConsommationsPile.courantvoie2universelcouranttension * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie1EnregUniversel)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie1universelcouranttension * 0.001 * ConsommationsPile.courantvoie1universelcouranttension * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregUniverselCTN)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie2universelCTN * 0.001 * ConsommationsPile.courantvoie2universelCTN * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie1EnregUniverselCTN)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.timingvoie1universelCTN * 0.001 * ConsommationsPile.courantvoie1universelCTN * 0.001) / (tanalogue);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie2EnregUniverselContact)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.courantvoie2universelcontact * 0.001);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }
                if (voie1EnregUniverselContact)
                {
                    currentMesureRadio_Memoire += (ConsommationsPile.courantvoie1universelcontact * 0.001);
                    currentMesureRadio_Memoire += ((1 * (ConsommationsPile.generaltimingmemoire4octet * 0.001 * ConsommationsPile.generalcourantmemoire4octet * 0.001)) / intervalleMemoire);
                }

                // Marge de 10 % et conversion en µA
                currentMesureRadio_Memoire = (currentMesureRadio_Memoire + ((currentMesureRadio_Memoire * 10) / 100)) * 1E06;

                // Calcul de l'autonomie restante
                double NIVEAU = (apparConnecte.NiveauPile * Cpile) / 100;
                // µA × 1e-3 gives mA, and mAh / mA gives hours. For example, 2600 / 0.022 ≈ 118182
                // h.
                double AUTONJOUR_Memoire = NIVEAU / (currentMesureRadio_Memoire * Math.Pow(10, -3));
                // Hours to days; the example gives about 4924.
                double AUTONJOUR_MEM = AUTONJOUR_Memoire / 24;
                // Floored to whole days for display.
                LBL_capacite.Text = (Math.Floor(AUTONJOUR_MEM)).ToString();
            }
        }
        #endregion

        #region FORMS
        private void FRM_configuration_KISTOCK_RF_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region BOUTONS
        /// <summary>
        /// Each reset button calls GestionCompteurImpulsions with Ecriture, 0 and its counter
        /// number 1, 2 or 3.
        /// </summary>
        private void button_RazCompteur1_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Ecriture, 0, 1);
        }
        private void button_RazCompteur2_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Ecriture, 0, 2);
        }
        private void button_RazCompteur3_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Ecriture, 0, 3);
        }
        /// <summary>
        /// Each read button calls GestionCompteurImpulsions with Lecture, 0 and its counter number.
        /// </summary>
        private void button_LireCompteur1_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Lecture, 0, 1);
        }
        private void button_LireCompteur2_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Lecture, 0, 2);
        }
        private void button_LireCompteur3_Click(object sender, EventArgs e)
        {
            GestionCompteurImpulsions(ActionsProtocole.Lecture, 0, 3);
        }
        #endregion

        #region IDispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not during
            // finalization, and the base Form dispose always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
