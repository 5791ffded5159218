/*
 * Loads a Poste_fixe_2013 device's configuration into the form and keeps its numeric fields in
 * range. ChargerAppareil creates a new apparConnecte and fills it either from the device,
 * reporting progress through Avancement, or from a saved file. It then walks the device's
 * Configurations and copies each option value into the controls whose Tag equals the option name,
 * linking each option to its control. gestionGamme sets the Minimum and Maximum of the channel
 * NumericUpDowns from the device class, its domain and the units selected in CMB_unitV1 to
 * CMB_unitV4. Avancement drives the shared chargement progress window, which FormClosing also
 * disposes, and the remaining handlers open dialogs, change the port or language setting, open the
 * manual or reset the form to its home panel.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Resources;
using System.IO.Ports;
using SOFT_BUSINESS.Classes;
using SOFT_UTILS;
using Options_PF2013;
using Configurations;
using Appareils;
using static Appareils.Appareil;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        /*------------------------------------------------------------------------ METHODES ------------------------------------------------*/
        #region Methodes
        //Gestion des option en fonction de la gamme
        private void gestionGamme()
        {
            // Bounds are chosen by device class, then by domain or unit format. Any exception,
            // such as a missing UniteRef or GammeRef entry or a Value outside its field's range,
            // ends the method quietly. Bounds already set stay, and the rest keep their earlier
            // values.
            try
            {
                // Each channel's unit starts as a new ListItem and is replaced only when its combo
                // box holds a ListItem. The unit's Constant is cast to byte and passed to
                // ConvertirValeur as the target unit.
                Global.ListItem unitV1 = new Global.ListItem();
                Global.ListItem unitV2 = new Global.ListItem();
                Global.ListItem unitV3 = new Global.ListItem();
                Global.ListItem unitV4 = new Global.ListItem();
                if (CMB_unitV1.SelectedItem is Global.ListItem) unitV1 = (Global.ListItem)CMB_unitV1.SelectedItem;
                if (CMB_unitV2.SelectedItem is Global.ListItem) unitV2 = (Global.ListItem)CMB_unitV2.SelectedItem;
                if (CMB_unitV3.SelectedItem is Global.ListItem) unitV3 = (Global.ListItem)CMB_unitV3.SelectedItem;
                if (CMB_unitV4.SelectedItem is Global.ListItem) unitV4 = (Global.ListItem)CMB_unitV4.SelectedItem;
                // Only the NT, Transpalette, LC, PH, PH_Pt100 and A2 classes are handled. For any
                // other class no bound changes.
                switch (apparConnecte.Type)
                {
                    //Type "NT" "Transpalette"
                    case Poste_fixe_2013.Classe.NT:
                    case Poste_fixe_2013.Classe.Transpalette:
                    //cas des amino acides
                    case Poste_fixe_2013.Classe.LC: 

                        // Each bound for channels 1 and 2 goes through ConvertirValeur, from
                        // UniteRef[0] or UniteRef[1] to the selected unit. The min field and the
                        // max field of a channel get the same pair of bounds. Channels 3 and 4 are
                        // not touched, and a domain not listed falls to default and changes
                        // nothing.
                        switch (apparConnecte.Domaine)
                        {
                            //tension ou résistivité ou courant
                            case Poste_fixe_2013.Type_Domaine.Tension:
                            case Poste_fixe_2013.Type_Domaine.Courant:
                            case Poste_fixe_2013.Type_Domaine.Résistivité:
                                // Channel 1 takes its range from GammeRef[0], converted from
                                // UniteRef[0] into unitV1.
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].min);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].max);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].min);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].max);

                                // A Transpalette gets only channel 1 bounds in these three
                                // domains. The domains below set channel 2 for it as well.
                                if (apparConnecte.Type != Poste_fixe_2013.Classe.Transpalette)
                                {
                                    NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, apparConnecte.GammeRef[1].min);
                                    NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, apparConnecte.GammeRef[1].max);
                                    NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, apparConnecte.GammeRef[1].min);
                                    NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, apparConnecte.GammeRef[1].max);
                                }
                                break;
                            // Fixed reference-unit bounds: channel 1 runs from 0 to 30 and channel
                            // 2 from -100 to 400, each converted to that channel's selected unit.
                            case Poste_fixe_2013.Type_Domaine.Temperature:
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 30);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 30);

                                NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                break;

                            // Both channels use the -100 to 400 reference bounds.
                            case Poste_fixe_2013.Type_Domaine.Temperature_et_Courant:
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, -100);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 400);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, -100);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 400);

                                NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                break;

                            // Both channels use the 0 to 100 reference bounds.
                            case Poste_fixe_2013.Type_Domaine.taux:
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 100);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 100);
                                NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 0);
                                NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 100);
                                NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 0);
                                NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 100);
                                break;

                            // Channel 1 uses 0 to 100 and channel 2 uses -100 to 400.
                            case Poste_fixe_2013.Type_Domaine.taux_et_Temperature:
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 100);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 0);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, 100);

                                NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                break;

                            // Channel 1 takes its bounds from GammeRef[0], as in the Tension
                            // group, while channel 2 uses -100 to 400.
                            case Poste_fixe_2013.Type_Domaine.taux_et_Tension:
                                NUD_minV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].min);
                                NUD_minV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].max);
                                NUD_maxV1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].min);
                                NUD_maxV1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unitV1.Constant, apparConnecte.GammeRef[0].max);

                                NUD_minV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_minV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);
                                NUD_maxV2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, -100);
                                NUD_maxV2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[1], (byte)unitV2.Constant, 400);

                                break;
                            default: break;
                        }
                        break;

                    // PH classes bound all four channels by a decimal count rather than by a
                    // converted range. Each channel's count comes from the Format of the device
                    // unit whose Indice equals that channel's selected Constant.
                    case Poste_fixe_2013.Classe.PH:
                    case Poste_fixe_2013.Classe.PH_Pt100:
                        int nbDecimaleV1 = 0, nbDecimaleV2 = 0, nbDecimaleV3 = 0, nbDecimaleV4 = 0;
                        try
                        {
                            foreach (Unite unite in apparConnecte.Unites)
                            {
                                // Removing "0," from a Format such as "0,00" leaves "00", which is
                                // two decimals. Because of the else-if chain, a unit matching
                                // several selected constants sets only the first of those
                                // channels. A channel with no matching unit keeps 0, and an
                                // exception while scanning keeps the counts found so far.
                                if (unite.Indice == unitV1.Constant) nbDecimaleV1 = unite.Format.Replace("0,", "").Length;
                                else if (unite.Indice == unitV2.Constant) nbDecimaleV2 = unite.Format.Replace("0,", "").Length;
                                else if (unite.Indice == unitV3.Constant) nbDecimaleV3 = unite.Format.Replace("0,", "").Length;
                                else if (unite.Indice == unitV4.Constant) nbDecimaleV4 = unite.Format.Replace("0,", "").Length;
                            }
                        }
                        catch(Exception){ }
                        // The bounds are -9999 and 99999 scaled by the decimal count. With 2
                        // decimals, -9999 × 10^-2 = -99.99 and 99999 × 10^-2 = 999.99; with 0
                        // decimals they stay -9999 and 99999.
                        NUD_minV1.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV1 * (-1)));
                        NUD_minV1.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV1 * (-1)));
                        NUD_maxV1.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV1 * (-1)));
                        NUD_maxV1.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV1 * (-1)));


                        NUD_minV2.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV2 * (-1)));
                        NUD_minV2.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV2 * (-1)));
                        NUD_maxV2.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV2 * (-1)));
                        NUD_maxV2.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV2 * (-1)));


                        NUD_minV3.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV3 * (-1)));
                        NUD_minV3.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV3 * (-1)));
                        NUD_maxV3.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV3 * (-1)));
                        NUD_maxV3.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV3 * (-1)));


                        NUD_minV4.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV4 * (-1)));
                        NUD_minV4.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV4 * (-1)));
                        NUD_maxV4.Minimum = Convert.ToDecimal(-9999 * Math.Pow(10, nbDecimaleV4 * (-1)));
                        NUD_maxV4.Maximum = Convert.ToDecimal(99999 * Math.Pow(10, nbDecimaleV4 * (-1)));

                        break;

                    // A2 resets the four relay channel fields to 1, 2, 3 and 4. It then bounds the
                    // two thresholds of alarm 1 and alarm 2 in the unit of the channel each relay
                    // now points to. Setting a Value outside a field's range throws, and the outer
                    // catch ends the method.
                    case Poste_fixe_2013.Classe.A2:
                        NUD_voieRelais1.Value = 1;
                        NUD_voieRelais2.Value = 2;
                        NUD_voieRelais3.Value = 3;
                        NUD_voieRelais4.Value = 4;

                        Global.ListItem unit = new Global.ListItem();
                        // Relay 1 was just set to 1, so this picks unitV1. A value outside 1 to 4
                        // would keep the previous unit.
                        switch ((int)NUD_voieRelais1.Value)
                        {
                            case 1: unit = unitV1; break;
                            case 2: unit = unitV2; break;
                            case 3: unit = unitV3; break;
                            case 4: unit = unitV4; break;
                        }

                        // Alarm 1 converts GammeRef[0] from UniteRef[0] into the chosen unit.
                        NUD_seuil1Alarme1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[0].min);
                        NUD_seuil1Alarme1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[0].max);
                        NUD_seuil2Alarme1.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[0].min);
                        NUD_seuil2Alarme1.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[0].max);

                        // Relay 2 was set to 2, so alarm 2 uses unitV2.
                        switch ((int)NUD_voieRelais2.Value)
                        {
                            case 1: unit = unitV1; break;
                            case 2: unit = unitV2; break;
                            case 3: unit = unitV3; break;
                            case 4: unit = unitV4; break;
                        }
                        
                        // Alarm 2 still converts from UniteRef[0] but takes its range from
                        // GammeRef[1].
                        NUD_seuil1Alarme2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[1].min);
                        NUD_seuil1Alarme2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[1].max);
                        NUD_seuil2Alarme2.Minimum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[1].min);
                        NUD_seuil2Alarme2.Maximum = (decimal)apparConnecte.ConvertirValeur(apparConnecte.UniteRef[0], (byte)unit.Constant, apparConnecte.GammeRef[1].max);

                        break;
                }
            }
            catch(Exception){ }
        }

        //Chargemenr des informations de l'appareil
        private void ChargerAppareil(string fichier)
        {
            // On commence par masquer tous les champs d'options d'appareil avant le chargement
            if (apparConnecte != null)
                foreach (Appareil.Option opt in apparConnecte.Configurations)
                    foreach (Control ctrl in FormUtils.FindControlByTag(this, opt.nom))
                        ctrl.Visible = false;

            // The progress window is kept in chargement so that Avancement can update it, or close
            // it on error, while the read runs.
            chargement = new FRM_chargementShadow();
            chargement.Owner = oblevo;
            chargement.Show();

            // apparConnecte is replaced only after the loop above has hidden the previous device's
            // option controls, because that loop reads the old Configurations. fichier is null for
            // a device read and holds a saved configuration path otherwise.
            apparConnecte = NouvelAppareil();
            // When loading fails, nothing below runs except closing the progress window, and a read
            // from the device that fails is reported. Without a file (DetecterAppareil) the values
            // are read from the device.
            if (fichier == null ? apparConnecte.Identifier(Avancement) : apparConnecte.ChargerConfiguration(fichier))
            {
                //Chargement de l'appareil
                Initialisation();

                // The picture box shows the loaded device's image.
                RPB_appareil.Visible = true;
                RPB_appareil.Image = apparConnecte.ImageAppareil;

                // Any exception while filling controls ends the filling at that option and is
                // reported as a loading error; one cause is a stored value that cannot be
                // converted. Designation, serial number, version and Finalisation are then
                // skipped.
                try
                {
                    // Each option is matched to every control whose Tag equals its name. All those
                    // controls are shown again, but only those whose full type name equals
                    // typeDotNet are filled.
                    for (int i = 0; i < apparConnecte.Configurations.Count; i++)
                    {
                        var opt = apparConnecte.Configurations[i];
                        foreach (Control ctrl in FormUtils.FindControlByTag(this, opt.nom))
                        {
                            ctrl.Visible = true;
                            // GetType().ToString() gives the full type name, so a control derived
                            // from NumericUpDown would not match
                            // "System.Windows.Forms.NumericUpDown".
                            if (ctrl.GetType().ToString() == opt.typeDotNet)
                            {
                                // The option records its control and is stored back at index i, so
                                // the entry kept in Configurations holds the control too.
                                opt.control = ctrl;
                                apparConnecte.Configurations[i] = opt;

                                switch (opt.typeDotNet)
                                {
                                    case "System.Windows.Forms.NumericUpDown":
                                        var numUpDown = ctrl as NumericUpDown;
                                        // A value outside the field's range is replaced by
                                        // Minimum: with bounds 0 to 100, a stored 150 gives 0.
                                        // Convert.ToDecimal reads a string value with the current
                                        // culture.
                                        if (Convert.ToDecimal(opt.valeur) >= numUpDown.Minimum && Convert.ToDecimal(opt.valeur) <= numUpDown.Maximum)
                                        {
                                            // A ',' or '.' in the stored text marks a decimal value,
                                            // read with the current culture's separator. Otherwise it
                                            // is read as an integer.
                                            if (opt.valeur.ToString().Contains(",") || opt.valeur.ToString().Contains("."))
                                                numUpDown.Value = Configurations.Global.ValeurDecimale(opt.valeur);
                                            else
                                                numUpDown.Value = Convert.ToInt32(opt.valeur);
                                        }
                                        else
                                        {
                                            numUpDown.Value = numUpDown.Minimum;
                                        }
                                        break;

                                    // Worked case: for a button named with "ON", optionValue is
                                    // "1", so a stored "1" or "True" checks it; its partner is
                                    // checked by "0" or "False".
                                    case "System.Windows.Forms.RadioButton":
                                        // A radio button whose name contains "ON" stands for "1",
                                        // and any other stands for "0" (True and False in a saved
                                        // configuration file). It is checked when the stored value matches.
                                        var optionValue = Convert.ToInt32(ctrl.Name.Contains("ON")).ToString();
                                        (ctrl as RadioButton).Checked = (opt.valeur.ToString() == optionValue || opt.valeur.ToString() == ctrl.Name.Contains("ON").ToString());
                                        break;

                                    // Labels and text boxes show the stored value as text.
                                    case "System.Windows.Forms.Label":
                                    case "System.Windows.Forms.TextBox":
                                        ctrl.Text = opt.valeur.ToString();
                                        break;

                                    case "System.Windows.Forms.ComboBox":

                                        // Combo boxes holding ListItem entries are matched by
                                        // Constant, so a stored 3 selects the item whose Constant
                                        // is 3. When nothing matches, the first item is selected.
                                        if ((ctrl as ComboBox).Items.Count > 0 && (ctrl as ComboBox).Items[0] is Configurations.Global.ListItem)
                                        {
                                            foreach (Global.ListItem li in (ctrl as ComboBox).Items)
                                            {
                                                // A configuration file gives back the ListItem itself
                                                if (li.Constant == (opt.valeur is Global.ListItem ? ((Global.ListItem)opt.valeur).Constant : Convert.ToInt32(opt.valeur)))
                                                {
                                                    (ctrl as ComboBox).SelectedItem = li;
                                                    break;
                                                }
                                            }
                                            if ((ctrl as ComboBox).SelectedItem == null) (ctrl as ComboBox).SelectedIndex = 0;
                                        }
                                        else
                                        {
                                            // Other combo boxes read the stored value as an index.
                                            // An index outside the list leaves the selection as it
                                            // was.
                                            if (Convert.ToInt32(opt.valeur) >= 0 && Convert.ToInt32(opt.valeur) < (ctrl as ComboBox).Items.Count)
                                            {
                                                (ctrl as ComboBox).SelectedIndex = Convert.ToInt32(opt.valeur);
                                            }
                                        }

                                        break;

                                    // Only the text "1" checks the box. "True" or any other value
                                    // leaves it unchecked.
                                    case "System.Windows.Forms.CheckBox":
                                        (ctrl as CheckBox).Checked = (opt.valeur.ToString() == "1");
                                        break;

                                    // A null value sets a fixed default date instead.
                                    case "System.Windows.Forms.DateTimePicker":
                                        if (opt.valeur != null)
                                            (ctrl as DateTimePicker).Value = (DateTime)opt.valeur;
                                        else
                                            (ctrl as DateTimePicker).Value = new DateTime(2000, 1, 1);
                                        break;

                                    // The IP address control takes the value as text.
                                    case "EVBEBEX.ControlIPAdress.CTRL_IPAddress":
                                        ctrl.Text = opt.valeur.ToString();
                                        break;

                                    // One display holds four digits, one option each (indice 1 to 4).
                                    case "InterfaceConfigurateur.Afficheur_digital_2013":
                                        (ctrl as Afficheur_digital_2013).SetDigitsValue(Convert.ToUInt16(opt.valeur), opt.indice - 1);
                                        break;
                                }
                            }
                        }
                    }
                    // These fields are filled only when every option loaded without an exception.
                    LBL_designation.Text = apparConnecte.Designation;
                    LBL_numSerie.Text = apparConnecte.NumSerieApp;
                    // The version is shown with two decimals in the current culture, followed by
                    // the build in brackets. For example, Vsoft 1.5 and Build 12 give "1,50 (12)"
                    // under a culture that uses a comma.
                    TXB_vSoft.Text = apparConnecte.Vsoft.ToString("0.00") + " (" + apparConnecte.Build + ")";

                    // Finalisation runs once all controls hold the loaded values, just as
                    // Initialisation ran before they were filled.
                    Finalisation();
                }
                catch //Si erreur sur le chargement des options
                {
                    // A progression of -1 makes Avancement show the error and close the progress
                    // window.
                    Avancement(-1, progressState.erreur_chargement);
                }
            }
            else if (fichier == null) Avancement(-1, progressState.erreur_communication);
            // This closes the progress window after a success, a loading error or a failed read.
            chargement.Close();
        }

        //Gestion AVANCEMENT LIRE/ECRIRE
        private void Avancement(int progression, Appareil.progressState etat)
        {
            // Avancement is passed to Identifier as its progress callback and is also called with
            // -1 to report errors. Only -1 is treated as an error; any other value is forwarded as
            // progress.
            if (progression == -1)
            {
                // The error is shown through the static MontrerErreur, so it does not depend on
                // chargement.
                FRM_chargementShadow.MontrerErreur(etat);
                // With Global.Oblevo set, an error also disables the main panels, so the user
                // cannot edit a configuration that failed to load.
                if(Global.Oblevo)
                {
                    TLP_principal.Enabled = false;
                    PNL_Generalite.Enabled = false;
                }
                
                // chargement is closed but not set to null, so the Refresh below still runs on it.
                if (chargement != null)
                {
                    chargement.Close();
                }
            }
            else
            {
                // Progress updates need chargement, which ChargerAppareil creates before the read
                // starts. Unlike the error branch, this one has no null check.
                chargement.Avancer(progression, etat);
            }
            if (chargement != null) chargement.Refresh();
            // ChargerAppareil waits for the read synchronously, so DoEvents handles pending window
            // messages, repaints included, between progress steps. User input can also run its
            // handlers during the read.
            Application.DoEvents();
        }
        #endregion
        /*------------------------------------------------------------------------ EVENEMENT ------------------------------------------------*/
        #region Evenement
        private void FRM_configuration_PF2013_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes and disposes the progress window if one was ever created, so it does not
            // outlive this form.
            if (chargement != null)
            {
                chargement.Close();
                chargement.Dispose();
            }
        }

        private void options_Click(object sender, EventArgs e)
        {
            // Opens the options dialog modally on the current apparConnecte.
            FRM_optionsPF2013 fPF = new FRM_optionsPF2013(apparConnecte);
            fPF.ShowDialog();
        }

        private void aide_Click(object sender, EventArgs e)
        {
            // The language is read again from the settings, and the translation resources are
            // rebuilt from the Langues folder for that language.
            string langue = "";
            Configuration.PreLoadAppSettings();
            langue = Configuration.GetConfigSetting("Langue");
            Traduction.ressourceTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS." + langue, ".", null);

            // With a language code fr, for instance, the manual is Documentation/fr/NT_LCCS.pdf
            // under the startup folder.
            string manuelLang = System.IO.Path.Combine(Application.StartupPath, "Documentation", langue, "NT_LCCS.pdf");
            // Process.Start opens the PDF with the shell's default handler. Mono's shell execute never hands a
            // document to xdg-open, so on Unix xdg-open is started by name.
            if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start("xdg-open", "\"" + manuelLang + "\"");
            else Process.Start(manuelLang);
        }

        private void retourAccueilToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Returning home hides every tab button in PNL_onglet, brings PNL_accueil to the
            // front, resets the write button to regular black text and clears the device image.
            foreach (EVBEBEX.MenuToolbar.HoverGradientButton c in PNL_onglet.Controls) ((Control)c).Visible = false;
            PNL_accueil.BringToFront();
            PNL_accueil.Visible = true;
            BTN_ecrire.ForeColor = Color.Black;
            BTN_ecrire.Font = new Font(BTN_ecrire.Font, FontStyle.Regular);
            RPB_appareil.Visible = true;
            RPB_appareil.Image = null;
            // The return item hides itself, and the four menu items below it are disabled.
            retourAccueilToolStripMenuItem.Visible = false;
            ecrireConfigurationToolStripMenuItem.Enabled = false;
            enregistrerConfigurationToolStripMenuItem.Enabled = false;
            ajustageSortiesAnalogiquesToolStripMenuItem.Enabled = false;
            correctionsCmeToolStripMenuItem.Enabled = false;
        }

        private void choixDuPortCOMToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The port dialog opens on the current Global.portName. Only OK stores the new port,
            // both in Global.portName and in the Port setting; Cancel changes neither.
            FRM_communicationSerieModBus fPort = new FRM_communicationSerieModBus();
            fPort.PortName = Global.portName;
            if (fPort.ShowDialog() == DialogResult.OK)
            {
                Global.portName = fPort.PortName;
                Configuration.SetConfigSetting("Port", Global.portName);
            }
        }

        private void quitterToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which releases the progress window.
            this.Close();
        }

        private void lireConfigurationToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Reads the configuration again through DetecterAppareil.
            DetecterAppareil();
        }

        private void aProposToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Disposed here: under Mono an owned form left to the finalizer crashes the program.
            using (FRM_aPropos fApropos = new FRM_aPropos())
            {
                // The dialog is shown modally and centred on this form.
                fApropos.StartPosition = FormStartPosition.CenterParent;
                fApropos.SetOwner(this);
                fApropos.ShowDialog();
            }
        }
        #endregion

        private void languesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This handler is shared by the language menu items, and sender is the clicked one.
            ToolStripMenuItem langue = sender as ToolStripMenuItem;

            // Only the clicked item stays checked; every other item in the language menu is
            // unchecked.
            foreach (ToolStripMenuItem it in langueToolStripMenuItem.DropDownItems)
            {
                if (it != langue) it.Checked = false;
                else it.Checked = true;
            }

            // The item's Tag holds the language code, which is saved as the Langue setting.
            Configuration.SetConfigSetting("Langue", langue.Tag.ToString());

            // The resources are rebuilt from the Langues folder for that code, as aide_Click does
            // for the stored setting.
            Traduction.ressourceTraduction = ResourceManager.CreateFileBasedResourceManager(Application.StartupPath + @"\Langues\LCCS." + langue.Tag, ".", null);
            // The whole form is translated again at once with the new resources.
            Traduction.Traduire(this);
        }
    }
}
