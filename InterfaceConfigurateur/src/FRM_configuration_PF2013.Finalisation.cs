/*
 * Finishes setting up the configuration form for the connected fixed station held in
 * apparConnecte, showing, hiding, enabling and filling controls to match its class, designation,
 * options and probe codes. It runs in one pass with three parts. First comes a block that depends
 * on the class. Next, the sq100, sq200, sc200 and source110_230 classes are handled apart from the
 * rest. Last come settings common to every device: options list, alarm tabs, switches, relays,
 * menus and pressure units. Many steps only hide a control that is still visible, or check a list
 * count before adding or removing, and later steps overwrite some earlier results, so the order of
 * the blocks matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Appareils;
using Configurations;
using SOFT_UTILS;

namespace InterfaceConfigurateur
{
    public partial class FRM_configuration_PF2013 : Form
    {
        #region Constructeurs

        /// <summary>
        /// Reads apparConnecte and the current state of the form's controls, so those must already
        /// be filled before this runs; it ends by enabling writing and saving and by switching the
        /// form from the home panel to the general panel.
        /// </summary>
        private void Finalisation()
        {
            // Every class but sf001 (class 300, the stations with probes and a module) only loses
            // two tabs and may show the SQR option; sf001 goes through the detailed model-dependent
            // setup below.
            if (apparConnecte.Type != Poste_fixe_2013.Classe.sf001)
            {
                // The TabCount check of three means the two hides only happen while the control
                // still holds its full set of pages.
                if (ctrL_ExtendedTabControl1.TabCount == 3)
                {
                    ctrL_ExtendedTabControl1.CacherTabPage(1);
                    ctrL_ExtendedTabControl1.CacherTabPage(1);
                }

                // Only the SQR option is listed for these classes; the other options are listed in
                // the sf001 branch.
                if (apparConnecte.SQR) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt0"));
            }
            else
            {
                // Visible is only ever turned off here, never back on, so a purge group already
                // hidden stays hidden whatever ModePurge says; the same pattern is used for the
                // relay button, outputs, Ethernet, display and keyboard groups below.
                if (GB_purge.Visible)
                {
                    GB_purge.Visible = apparConnecte.ModePurge;
                }

                // Module captions are reset first, because the first designation test below
                // replaces them with pressure captions.
                GB_module.Text = Traduction.GetTraduction("GENERALITES_Module");
                LBL_integrationPressionModule.Text = Traduction.GetTraduction("REGLAGES_IntegrationPressionModule");

                // date is reused by all four TryParse calls below; each call overwrites it, so no
                // earlier value leaks into a later check.
                DateTime date = new DateTime();
                // A probe or module group with an empty name is hidden; a non-empty name leaves
                // its current visibility untouched.
                if (TXB_nomSonde1.Text == "") GB_sonde1.Visible = false;
                if (TXB_nomSonde2.Text == "") GB_sonde2.Visible = false;
                if (TXB_nomModule.Text == "") GB_module.Visible = false;


                // A calibration date stays visible only if three things hold: the certificate type
                // is nonzero, the text parses as a date in the current culture, and its year is
                // not before the cutoff. For example, type 0 hides it, type 1 with unparsable text
                // hides it, and type 1 with a recent valid date keeps it. The same rule is
                // repeated for probe 1, probe 2 and the module.
                if (NUD_typeCertifA.Value != 0)
                {
                    if (DateTime.TryParse(TXB_dateEtalonnageApp.Text, out date))
                    {
                        if (date.Year < 2012)
                        {
                            TXB_dateEtalonnageApp.Visible = false;
                            LBL_fixeDateEtalonnage.Visible = false;
                        }
                    }
                    else
                    {
                        TXB_dateEtalonnageApp.Visible = false;
                        LBL_fixeDateEtalonnage.Visible = false;
                    }
                }
                else
                {
                    TXB_dateEtalonnageApp.Visible = false;
                    LBL_fixeDateEtalonnage.Visible = false;
                }

                // Same calibration date rule as the device date, applied to probe 1.
                if (NUD_typeCertifS1.Value != 0)
                {
                    if (DateTime.TryParse(TXB_dateEtalonnageSonde1.Text, out date))
                    {
                        if (date.Year < 2012)
                        {
                            TXB_dateEtalonnageSonde1.Visible = false;
                            LBL_dateEtalonnageSonde1.Visible = false;
                        }
                    }
                    else
                    {
                        TXB_dateEtalonnageSonde1.Visible = false;
                        LBL_dateEtalonnageSonde1.Visible = false;
                    }
                }
                else
                {
                    TXB_dateEtalonnageSonde1.Visible = false;
                    LBL_dateEtalonnageSonde1.Visible = false;
                }

                // Same calibration date rule, applied to probe 2.
                if (NUD_typeCertifS2.Value != 0)
                {
                    if (DateTime.TryParse(TXB_dateEtalonnageSonde2.Text, out date))
                    {
                        if (date.Year < 2012)
                        {
                            TXB_dateEtalonnageSonde2.Visible = false;
                            LBL_dateEtalonnageSonde2.Visible = false;
                        }
                    }
                    else
                    {
                        TXB_dateEtalonnageSonde2.Visible = false;
                        LBL_dateEtalonnageSonde2.Visible = false;
                    }
                }
                else
                {
                    TXB_dateEtalonnageSonde2.Visible = false;
                    LBL_dateEtalonnageSonde2.Visible = false;
                }

                // Same calibration date rule, applied to the module.
                if (NUD_typeCertifM.Value != 0)
                {
                    if (DateTime.TryParse(TXB_dateEtalonnageModule.Text, out date))
                    {
                        if (date.Year < 2012)
                        {
                            TXB_dateEtalonnageModule.Visible = false;
                            LBL_dateEtalonnageModule.Visible = false;
                        }
                    }
                    else
                    {
                        TXB_dateEtalonnageModule.Visible = false;
                        LBL_dateEtalonnageModule.Visible = false;
                    }
                }
                else
                {
                    TXB_dateEtalonnageModule.Visible = false;
                    LBL_dateEtalonnageModule.Visible = false;
                }

                // The options list is filled from device flags; when nothing is added, a
                // placeholder entry is added after all branches.
                if (apparConnecte.ResolutionPression) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt3"));
                if (apparConnecte.ModBus) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt4"));


                // For this designation the module group is reused to show pressure, two of the
                // three tab pages go away and the fifth alarm mode is dropped.
                if (apparConnecte.Designation == "CPE310")
                {
                    GB_module.Text = Traduction.GetTraduction("DOMAINE_Pression");
                    LBL_integrationPressionModule.Text = Traduction.GetTraduction("REGLAGES_IntegrationPression");

                    if (ctrL_ExtendedTabControl1.TabCount == 3)
                    {
                        // Index 2 is hidden before index 0, so both indexes refer to the full
                        // three-page layout whether or not hiding shifts the later pages.
                        ctrL_ExtendedTabControl1.CacherTabPage(2);
                        ctrL_ExtendedTabControl1.CacherTabPage(0);
                    }
                    // The count check of five removes the last alarm mode only once, so a second
                    // pass leaves four entries rather than removing another.
                    if (CMB_modeAlarme1.Items.Count == 5) CMB_modeAlarme1.Items.RemoveAt(4);
                    if (CMB_modeAlarme2.Items.Count == 5) CMB_modeAlarme2.Items.RemoveAt(4);
                    if (CMB_modeAlarme3.Items.Count == 5) CMB_modeAlarme3.Items.RemoveAt(4);
                    if (CMB_modeAlarme4.Items.Count == 5) CMB_modeAlarme4.Items.RemoveAt(4);
                    // Clearing SQR here also hides the flow button at the end of this branch,
                    // because BTN_vitDeb takes its visibility from SQR.
                    apparConnecte.SQR = false;
                }
                else if (apparConnecte.Designation == "CA310")
                {
                    // This designation loses only the third tab page and the fifth alarm mode, and
                    // it can list the Ethernet option.
                    if (ctrL_ExtendedTabControl1.TabCount == 3)
                    {
                        ctrL_ExtendedTabControl1.CacherTabPage(2);
                    }
                    if (CMB_modeAlarme1.Items.Count == 5) CMB_modeAlarme1.Items.RemoveAt(4);
                    if (CMB_modeAlarme2.Items.Count == 5) CMB_modeAlarme2.Items.RemoveAt(4);
                    if (CMB_modeAlarme3.Items.Count == 5) CMB_modeAlarme3.Items.RemoveAt(4);
                    if (CMB_modeAlarme4.Items.Count == 5) CMB_modeAlarme4.Items.RemoveAt(4);
                    if (apparConnecte.Ethernet) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt7"));


                }
                else
                {
                    // Any other designation keeps its relay button and its channel 3 and 4 outputs
                    // only when the device reports those options.
                    if (BTN_relais.Visible)
                    {
                        BTN_relais.Visible = apparConnecte.Relais;
                    }

                    if (GB_sortieV3.Visible) GB_sortieV3.Visible = apparConnecte.Sortie;
                    if (GB_sortieV4.Visible) GB_sortieV4.Visible = apparConnecte.Sortie;

                    if (apparConnecte.SQR) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt0"));
                    if (apparConnecte.Sortie) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt5"));
                    if (apparConnecte.Relais) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt6"));
                    if (apparConnecte.Ethernet) LB_options.Items.Add(Traduction.GetTraduction("OPTIONS_Opt7"));
                }

                if (TXB_adresseIP.Text == "127.0.0.1")
                {
                    try
                    {
                        List<NetworkInterface> addresses = NetworkInterface.GetAllNetworkInterfaces().Where(nic =>
                                                      nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && nic.NetworkInterfaceType != NetworkInterfaceType.Unknown
                                                      && nic.OperationalStatus == OperationalStatus.Up).ToList();

                        if (addresses.Count > 0)
                        {
                            if (addresses[0].GetIPProperties().UnicastAddresses.Count > 0)
                            {
                                string[] digits = addresses[0].GetIPProperties().UnicastAddresses[0].Address.ToString().Split('.');
                                // An address without at least three dot-separated parts, such as
                                // an IPv6 string, leaves the IP text unchanged.
                                if (digits.Length > 2)
                                {
                                    TXB_adresseIP.Text = String.Format("{0}.{1}.{2}.", digits[0], digits[1], digits[2]);
                                }

                                TXB_Masque.Text = addresses[0].GetIPProperties().UnicastAddresses[0].IPv4Mask.ToString();
                            }

                            if (addresses[0].GetIPProperties().GatewayAddresses.Count > 0)
                            {
                                TXB_passerelle.Text = addresses[0].GetIPProperties().GatewayAddresses[0].Address.ToString();
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (GB_ethernet.Visible)
                {
                    GB_ethernet.Visible = apparConnecte.Ethernet;
                }

                if (GB_affichage.Visible)
                {
                    // The display and keyboard groups stay only for an LED display.
                    GB_affichage.Visible = apparConnecte.Afficheur == Poste_fixe_2013.Type_Afficheur.Led;
                }

                if (GB_clavier.Visible)
                {
                    GB_clavier.Visible = apparConnecte.Afficheur == Poste_fixe_2013.Type_Afficheur.Led;
                }

                if (BTN_vitDeb.Visible)
                {
                    BTN_vitDeb.Visible = apparConnecte.SQR;
                }
            }

            // For these four classes the serial number is hidden. The third section type and the
            // formula picture are removed for light and temperature, and restored for other
            // domains except on source110_230. The count checks keep repeated passes from adding
            // or removing the third entry twice.
            if (apparConnecte.Type == Poste_fixe_2013.Classe.sq100 || apparConnecte.Type == Poste_fixe_2013.Classe.sq200 || apparConnecte.Type == Poste_fixe_2013.Classe.sc200 || apparConnecte.Type == Poste_fixe_2013.Classe.source110_230)
            {
                LBL_fixeNumSerie.Visible = false;
                LBL_numSerie.Visible = false;
                if (apparConnecte.Domaine == Poste_fixe_2013.Type_Domaine.Lumiere || apparConnecte.Domaine == Poste_fixe_2013.Type_Domaine.Temperature)
                {
                    PB_formule.Visible = false;
                    if (CMB_typeSection.Items.Count > 2) CMB_typeSection.Items.RemoveAt(2);
                }
                else
                {
                    if (apparConnecte.Type != Poste_fixe_2013.Classe.source110_230)
                    {
                        if (CMB_typeSection.Items.Count < 3) CMB_typeSection.Items.Add(Traduction.GetTraduction("VITDEB_TypeSection3"));
                        PB_formule.Visible = true;
                    }
                }

                // Humidity without SQR hides the flow button; this runs after the sf001 block and
                // so applies only to these four classes.
                if (apparConnecte.Domaine == Poste_fixe_2013.Type_Domaine.Humidite && !apparConnecte.SQR)
                {
                    BTN_vitDeb.Visible = false;
                }
            }
            else
            {
                // Every other class, sf001 included, gets per-probe integration captions; the
                // pressure panels of both probes are hidden and the probe 2 speed panel is shown.
                LBL_integrationPressionSonde1.Text = Traduction.GetTraduction("REGLAGES_IntegrationPressionS1");
                LBL_integrationPressionSonde2.Text = Traduction.GetTraduction("REGLAGES_IntegrationPressionS2");
                LBL_integrVitesseSonde1.Text = Traduction.GetTraduction("REGLAGES_IntegrationVitesseS1");
                LBL_integrVitesseSonde2.Text = Traduction.GetTraduction("REGLAGES_IntegrationVitesseS2");
                PNL_integrSonde1Pression.Visible = false;
                PNL_integrSonde2Pression.Visible = false;
                PNL_integrSonde2Vitesse.Visible = true;

                LBL_fixeNumSerie.Visible = true;
                LBL_numSerie.Visible = true;



                // A probe whose code equals CodeSondeCourantTension turns its channel from an
                // output into an input, so the output group is hidden and the input group shown;
                // codeSonde3 drives channel 3 the same way.
                if (codeSonde1 == CodeSondeCourantTension)
                {
                    GB_sortieV1.Visible = false;
                    GB_entreV1.Visible = true;
                }
                if (codeSonde2 == CodeSondeCourantTension)
                {
                    GB_sortieV2.Visible = false;
                    GB_entreV2.Visible = true;
                }
                if (codeSonde3 == CodeSondeCourantTension)
                {
                    GB_sortieV3.Visible = false;
                    GB_entreV3.Visible = true;
                }

                // Contains matches any designation that includes this text, unlike the exact
                // comparisons in the sf001 block.
                if (apparConnecte.Designation.Contains("CA310"))
                {
                    // With the analog OFF option checked, the I/O and channel panels are editable
                    // and the device and channel selectors are hidden. Otherwise the AD controls
                    // are hidden, the panels are locked and the selectors are shown. The selectors
                    // are brought to the front so they draw above controls that share their place.
                    // The channel panel is only touched when Oblevo is off.
                    if (RDB_analogOFF.Checked)
                    {
                        PNL_es.Enabled = true;
                        BTN_es.Enabled = true;
                        if (!Global.Oblevo)
                        {
                            PNL_voiePF.Enabled = true;
                            BTN_voies.Enabled = true;
                        }
                        CMB_appareilsV1.Visible = false;
                        CMB_appareilsV2.Visible = false;
                        CMB_appareilsV3.Visible = false;

                        CMB_voieV1.Visible = false;
                        CMB_voieV2.Visible = false;
                        CMB_voieV3.Visible = false;
                    }
                    else
                    {
                        AD_1.Visible = false;
                        AD_2.Visible = false;
                        AD_3.Visible = false;
                        AD_4.Visible = false;
                        PNL_es.Enabled = false;
                        BTN_es.Enabled = false;
                        if (!Global.Oblevo)
                        {
                            PNL_voiePF.Enabled = false;
                            BTN_voies.Enabled = false;
                        }
                        CMB_appareilsV1.Visible = true;
                        CMB_appareilsV2.Visible = true;
                        CMB_appareilsV3.Visible = true;

                        CMB_voieV1.Visible = true;
                        CMB_voieV2.Visible = true;
                        CMB_voieV3.Visible = true;

                        CMB_appareilsV1.BringToFront();
                        CMB_appareilsV2.BringToFront();
                        CMB_appareilsV3.BringToFront();
                        CMB_voieV1.BringToFront();
                        CMB_voieV2.BringToFront();
                        CMB_voieV3.BringToFront();
                    }

                    // The selected index of the decimal-position list is used directly as the
                    // decimal count, so index 2 gives two decimals for both input bounds; -1,
                    // meaning nothing selected, leaves them unchanged.
                    if (CMB_posVirV1.SelectedIndex > -1)
                    {
                        NUD_minEntreV1.DecimalPlaces = CMB_posVirV1.SelectedIndex;
                        NUD_maxEntreV1.DecimalPlaces = CMB_posVirV1.SelectedIndex;
                    }
                    if (CMB_posVirV2.SelectedIndex > -1)
                    {
                        NUD_minEntreV2.DecimalPlaces = CMB_posVirV2.SelectedIndex;
                        NUD_maxEntreV2.DecimalPlaces = CMB_posVirV2.SelectedIndex;
                    }
                    if (CMB_posVirV3.SelectedIndex > -1)
                    {
                        NUD_minEntreV3.DecimalPlaces = CMB_posVirV3.SelectedIndex;
                        NUD_maxEntreV3.DecimalPlaces = CMB_posVirV3.SelectedIndex;
                    }
                }
            }

            if (apparConnecte.Type != Poste_fixe_2013.Classe.source110_230)
            {
                GB_options.Visible = true;
            }

            // The placeholder is added only when no branch above listed an option, so a device
            // with options never shows it.
            if (LB_options.Items.Count == 0) LB_options.Items.Add(Traduction.GetTraduction("GENERALITES_AucuneOption"));

            // MajUnite is called for channels 1 to 4.
            for (int i = 1; i <= 4; i++) MajUnite(i);

            // One row per channel, added once (the standalone Load already adds them).
            if (DGV_mesure.Rows.Count == 0) DGV_mesure.Rows.Add(4);
            PNL_Generalite.BringToFront();

            PNL_accueil.Visible = false;
            retourAccueilToolStripMenuItem.Visible = true;
            BTN_ecrire.Enabled = true;
            PNL_onglet.Select();
            ecrireConfigurationToolStripMenuItem.Enabled = true;
            enregistrerConfigurationToolStripMenuItem.Enabled = true;
            SelectionnerBouton(ref BTN_generalite);

            // The alarm tabs are rebuilt from the tabpages array, taking its first NbAlarme
            // entries; NbAlarme must not exceed the length of that array.
            TC_alarmes.TabPages.Clear();
            for (int i = 0; i < apparConnecte.NbAlarme; i++)
            {
                TC_alarmes.TabPages.Add(tabpages[i]);
            }

            // Switch1 and Switch2 must each hold at least four states, one per switch position.
            for (int i = 0; i < 4; i++)
            {
                SWC_1.SetEtat(i, apparConnecte.Switch1[i]);
                SWC_2.SetEtat(i, apparConnecte.Switch2[i]);
            }

            // The key has one digit per position of the first switch, so states on, off, on, on
            // give "1011"; it selects the translation key for the output type label.
            string key = "";
            key += Convert.ToInt32(apparConnecte.Switch1[0]).ToString();
            key += Convert.ToInt32(apparConnecte.Switch1[1]).ToString();
            key += Convert.ToInt32(apparConnecte.Switch1[2]).ToString();
            key += Convert.ToInt32(apparConnecte.Switch1[3]).ToString();

            // Only sq200 and sf001 get the output type label and the four channel test buttons;
            // every other class has them hidden.
            if (apparConnecte.Type == Poste_fixe_2013.Classe.sq200 || apparConnecte.Type == Poste_fixe_2013.Classe.sf001)
            {
                LBL_typeSortie.Text = Traduction.GetTraduction(configSwitchClasse200[key]);
                BTN_testV1.Visible = true;
                BTN_testV2.Visible = true;
                BTN_testV3.Visible = true;
                BTN_testV4.Visible = true;
            }
            else
            {
                BTN_testV1.Visible = false;
                BTN_testV2.Visible = false;
                BTN_testV3.Visible = false;
                BTN_testV4.Visible = false;
            }

            // NbSwitch values other than 0, 1 or 2 leave these controls as they were.
            // GB_switch.Visible set here is overwritten a few lines below by a test on the class.
            switch (apparConnecte.NbSwitch)
            {
                case 0:
                    GB_switch.Visible = false;
                    LBL_switch1.Visible = false;
                    LBL_switch2.Visible = false;
                    SWC_1.Visible = false;
                    SWC_2.Visible = false;
                    break;
                case 1:
                    GB_switch.Visible = true;
                    LBL_switch1.Visible = true;
                    LBL_switch2.Visible = false;
                    SWC_1.Visible = true;
                    SWC_2.Visible = false;
                    break;
                case 2:
                    GB_switch.Visible = true;
                    LBL_switch1.Visible = true;
                    LBL_switch2.Visible = true;
                    SWC_1.Visible = true;
                    SWC_2.Visible = true;
                    break;
            }

            // Like the other guarded hides, this only ever removes the relay button, here when the
            // device has no relay.
            if (BTN_relais.Visible) BTN_relais.Visible = apparConnecte.NbRelais >= 1;

            if (!Global.Oblevo)
            {
                // Each relay test button needs that many relays; the fourth also needs the sf001
                // class.
                BTN_testRelais1.Visible = apparConnecte.NbRelais >= 1;
                BTN_testRelais2.Visible = apparConnecte.NbRelais >= 2;
                BTN_testRelais3.Visible = apparConnecte.NbRelais >= 3;
                BTN_testRelais4.Visible = apparConnecte.NbRelais >= 4 &&
                                          apparConnecte.Type == Poste_fixe_2013.Classe.sf001;
            }

            // The class test alone decides the final visibility of the switch group, whatever
            // NbSwitch gave above.
            GB_switch.Visible = apparConnecte.Type == Poste_fixe_2013.Classe.sq100 ||
                                apparConnecte.Type == Poste_fixe_2013.Classe.sc200;
            GB_SortieAnalog.Visible = apparConnecte.Type == Poste_fixe_2013.Classe.sq200 ||
                                      apparConnecte.Type == Poste_fixe_2013.Classe.source110_230;
            gestionGamme();

            RPB_appareil.Image = apparConnecte.ImageAppareil;

            // The CME corrections item is enabled only when the device is not a converter; it is
            // never disabled here.
            if (!apparConnecte.Convertisseur) correctionsCmeToolStripMenuItem.Enabled = true;

            ajustageSortiesAnalogiquesToolStripMenuItem.Enabled = apparConnecte.Type != Poste_fixe_2013.Classe.sc200;

            // These assignments override the I/O and channel button states set in the designation
            // branch above, so without ConfigPC they end up disabled.
            BTN_alarme.Enabled = apparConnecte.ConfigPC;
            BTN_es.Enabled = apparConnecte.ConfigPC;
            BTN_voies.Enabled = apparConnecte.ConfigPC;

            if (!apparConnecte.ConfigPC)
            {
                MessageBox.Show(Traduction.GetTraduction("ERREUR_WarningPC"),
                                Traduction.GetTraduction("ERREUR_Erreur"), MessageBoxButtons.OK,
                                MessageBoxIcon.Warning);
            }

            // The decimal counts of the four minimum boxes are kept in precision once all the
            // settings above have been applied.
            precision[0] = NUD_minV1.DecimalPlaces;
            precision[1] = NUD_minV2.DecimalPlaces;
            precision[2] = NUD_minV3.DecimalPlaces;
            precision[3] = NUD_minV4.DecimalPlaces;

            // The pressure unit list is replaced for the two designation families, and the item
            // order sets what each selected index means. Index 0 is pascal for the first family
            // but mbar for the second. Other designations keep their current list.
            if (apparConnecte.Designation.Contains("CP211") || apparConnecte.Designation.Contains("CP212") ||
                apparConnecte.Designation.Contains("CP213"))
            {
                CMB_unitePression.Items.Clear();
                //* 0 => PASCAL
                //* 1 => MMH2O
                //* 2 => INWG
                //* 3 => MBAR
                //* 4 => MMHG
                CMB_unitePression.Items.Add("Pa");
                CMB_unitePression.Items.Add("mmH2O");
                CMB_unitePression.Items.Add("inWg");
                CMB_unitePression.Items.Add("mbar");
                CMB_unitePression.Items.Add("mmHg");
            }
            else if (apparConnecte.Designation.Contains("CP214") || apparConnecte.Designation.Contains("CP215"))
            {
                CMB_unitePression.Items.Clear();
                // Same five-slot list as above, but in this order: mbar, inWg, kPa, PSI, mmHg.
                CMB_unitePression.Items.Add("mbar");
                CMB_unitePression.Items.Add("inWg");
                CMB_unitePression.Items.Add("kPa");
                CMB_unitePression.Items.Add("PSI");
                CMB_unitePression.Items.Add("mmHg");
            }
            // changementVoie is called as if by each relay channel box's change event, so the
            // dependent controls match the loaded values; any exception it throws is ignored.
            try
            {
                changementVoie(NUD_voieRelais1, new EventArgs());
                changementVoie(NUD_voieRelais2, new EventArgs());
                changementVoie(NUD_voieRelais3, new EventArgs());
                changementVoie(NUD_voieRelais4, new EventArgs());
            }
            catch (Exception)
            {
            }
            // The tenth item of the commands menu is enabled, so that menu must hold at least ten
            // items.
            commandesToolStripMenuItem.DropDownItems[9].Enabled = true;
        }
        #endregion
    }
}
