/*
 * Sets the fixed captions, titles and list choices of the configurator's forms from translation
 * keys, one Traduire overload per form type. Every text comes from
 * SOFT_UTILS.Traduction.GetTraduction, so the only shared state is the resource manager that the
 * ressourceTraduction property passes through to SOFT_UTILS. A caller sets that property first and
 * then calls the overload for each open form. Texts already on screen stay as they are until the
 * overload runs again. Many keys carry a "%d" that is replaced with a number. For combo boxes, the
 * order of the Add calls decides which text sits at each SelectedIndex.
 */
using System;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Holds no state of its own. The compiler picks the Traduire overload from the static type of
    /// the form argument, so each form type needs its own overload here.
    /// </summary>
    static class Traduction
    {
        /// <summary>
        /// The translations live in SOFT_UTILS.Traduction; these two members hand on to it, so a
        /// language loaded here reaches every screen and every library.
        /// </summary>
        public static System.Resources.ResourceManager ressourceTraduction
        {
            get { return SOFT_UTILS.Traduction.ressourceTraduction; }
            // Text already written to controls does not change when this is set. It only changes
            // when a Traduire overload runs again and writes every caption anew.
            set { SOFT_UTILS.Traduction.ressourceTraduction = value; }
        }

        public static string GetTraduction(string codeTraduction)
        {
            // Gives form code in this namespace a short path to the shared lookup. The result is
            // returned unchanged, so it always matches what the Traduire overloads get by calling
            // SOFT_UTILS directly.
            return SOFT_UTILS.Traduction.GetTraduction(codeTraduction);
        }

        /// <summary>
        /// Fills every fixed text of the PF2004 form from translation keys, so it can run again
        /// after a language change. Each combo box is cleared before it is filled, so a second call
        /// replaces the choices instead of adding them twice.
        /// </summary>
        public static void Traduire(FRM_configuration_PF2004 frm)
        {
/// ALARMES
            frm.RB_securiteAlarmes_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            // The global OFF button and the four per-alarm OFF buttons share one key, so one
            // translation entry changes all five captions at once.
            frm.RB_securiteAlarme1_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme2_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme3_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme4_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            // The ON buttons follow the same pattern as the OFF buttons above, all reading
            // ALARMES_Positive.
            frm.RB_securiteAlarmes_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme1_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme2_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme3_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme4_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");

            // All four threshold groups get the same caption. No relay number is put into this
            // text, unlike the "%d" keys further down.
            frm.GB_seuilRelais1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");

            // As with the threshold groups, the four delay groups share one unnumbered caption.
            frm.GB_tempoRelais1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");

            // label34, label44 and label35 are tied to their keys only by these lines. If one of
            // these controls is renamed or rebuilt in the designer, the matching line must change
            // with it.
            frm.label34.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");
            frm.label44.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode");
            frm.label35.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite");

            // Replace swaps every literal "%d" in the translated text for the number. If a
            // translation has no "%d", the text is shown unchanged and no number appears.
            frm.label38.Text =  SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1");
            // Worked example: if ALARMES_SeuilMultiple reads "Seuil %d", label38 shows "Seuil 1"
            // and this label shows "Seuil 2". If GetTraduction returned null, Replace would throw
            // NullReferenceException.
            frm.label39.Text =  SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2");
            // Replacing "%d" with an empty string removes the placeholder, so these four labels
            // share one text with no number.
            frm.label42.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "");
            // Only the two characters "%d" are removed, so any space around them stays. For
            // example, "Tempo %d" becomes "Tempo " with a trailing space.
            frm.label53.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "");
            frm.label66.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "");
            frm.label75.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "");

            // label36 is the only label here for ALARMES_Voie. The PF2013 overload writes the same
            // key to several labels.
            frm.label36.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Voie");

            // RELAIS

            frm.label2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite");
            // label1 repeats the key of label34, and the label2 line just above repeats the key of
            // label35, so the relay section shows the same words as the alarm section.
            frm.label1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");

            // Only the Modbus fields are captioned on this form. The FRM_configuration_PF2013
            // overload also sets the Ethernet, address and DHCP labels.
            frm.label114.Text = SOFT_UTILS.Traduction.GetTraduction("COM_NumEsclave");
            frm.label113.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Vitesse");
            frm.GB_RS232ModBus.Text = SOFT_UTILS.Traduction.GetTraduction("COM_ModBus");

            ////// ENTETE
            frm.LBL_fixeNumSerie.Text = SOFT_UTILS.Traduction.GetTraduction("ENTETE_NumSerie");
            // graphicPanel1 takes its text through Title, while the labels around it use Text.
            // Each line must use the property that its control type has, or it will not compile.
            frm.graphicPanel1.Title = SOFT_UTILS.Traduction.GetTraduction("ENTETE_Appareil");
            frm.LBL_fixeVsoft.Text = SOFT_UTILS.Traduction.GetTraduction("ENTETE_VersionLogiciel");
            // LBL_switch exists in this header only. The PF2013 overload instead captions
            // LBL_switch1, LBL_switch2 and GB_switch in its general section.
            frm.LBL_switch.Text = SOFT_UTILS.Traduction.GetTraduction("ENTETE_Switch");

            // ES ANALOGIQUE

            frm.GB_sortieV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d", "1");
            // The number follows the control's suffix. For example, with "Sortie %d", GB_sortieV2
            // shows "Sortie 2" and GB_sortieV4 shows "Sortie 4".
            frm.GB_sortieV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d", "2");
            frm.GB_sortieV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d", "3");
            frm.GB_sortieV4.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d", "4");
            // label105, label106, label102, label101 and label107 form one block of five keys. The
            // lines that follow repeat the Maximum, Minimum, PositionVirgule and Selectionner keys
            // on further labels, grouped key by key.
            frm.label105.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label106.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label102.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.label101.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label107.Text = SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie");
            // From here, each of the four keys goes to three more labels, so every one of them
            // appears four times in this section.
            frm.label79.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label80.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label88.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label78.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label81.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label89.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label91.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.label92.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.label94.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.label90.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label93.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label95.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");

            //// GENERALITES

            frm.label9.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VerrouillageClavier");
            // label9, label10 and label138 take single keys. Of these, the PF2013 overload keeps
            // label9 and label138 but not label10.
            frm.label10.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_CodageTelecommande");
            frm.label138.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Luminosite");
            // GB_sondes gets one caption here. The PF2013 overload uses two groups, GB_sonde1 and
            // GB_sonde2, with separate keys instead.
            frm.GB_sondes.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Sondes");
            frm.GB_options.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_MENU_Options");
            frm.GB_clavier.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_ClavierTelecommande");
            frm.GB_affichage.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Affichage");
            frm.LBL_fixeContraste.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Contraste");
            // The ...Sonde1 and ...Sonde2 labels share their keys. Unlike the matching labels of
            // the PF2013 overload, no " : " suffix is appended here.
            frm.LBL_fixeDesSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Designation");
            frm.LBL_fixeDesSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Designation");
            frm.LBL_fixeSoftSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel");
            frm.LBL_fixeSoftSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel");
            frm.LBL_fixeSerieSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie");
            frm.LBL_fixeSerieSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie");
            frm.LBL_fixeRetroEclairage.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_RetroEclairage");

            //// MENU

            frm.BTN_communications.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Communication");
            // Each menu button reads an ONGLET_ key. The PF2013 overload uses the same keys again
            // for the matching panel titles.
            frm.BTN_generalite.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Generalites");
            frm.BTN_historique.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_VOIES_Historique");
            // The key is passed to GetTraduction exactly as written, accented é included, so the
            // resource entry must carry the same spelling.
            frm.BTN_reglages.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Réglages");
            frm.BTN_vitDeb.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_VitesseDebit");
            frm.BTN_alarme.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Alarmes");
            frm.BTN_voies.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Voies");
            frm.BTN_es.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_ESAnalogiques");

            /// REGLAGES

            frm.label4.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Temperature");
            frm.label3.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Hygrometrie");
            // label96 and label16 both show REGLAGES_Activer. The PF2013 overload sets only
            // label16.
            frm.label96.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Activer");
            frm.label16.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Activer");
            frm.label76.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_IntegrationPression");
            frm.label18.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_IntervallePurge");
            // label97 has its own key here. The PF2013 overload sets no pressure label with this
            // key.
            frm.label97.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_PressionAbsolue");
            frm.label77.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_TempAutoCalibr");
            // label98 repeats the key of label4, so both show the same temperature caption.
            frm.label98.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Temperature");
            frm.label19.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Temporisation");
            frm.label17.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_TempsPurge");
            frm.GB_purge.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Purge");
            // The control names are not in numeric order. label137 gets 3 and label136 gets 4, so
            // the number shown follows these lines, not the names.
            frm.label134.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Voie").Replace("%d", "1");
            frm.label135.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Voie").Replace("%d", "2");
            frm.label137.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Voie").Replace("%d", "3");
            frm.label136.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Voie").Replace("%d", "4");
            // GB_offsets, GB_integration and GB_valNormatives take plain keys with no number. The
            // PF2013 overload sets the same three groups.
            frm.GB_offsets.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Offsets");
            frm.GB_integration.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Integration");
            frm.GB_valNormatives.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_ValeursNormatives");

            //// VOIES

            frm.TC_voie.TabPages[0].Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Configuration");
            // TabPages is indexed by position, so TC_voie must hold at least two pages, or the
            // indexer throws ArgumentOutOfRangeException.
            frm.TC_voie.TabPages[1].Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Mesure");
            frm.GB_lectureInstant.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_MesuresInstantanees");
            // With a text such as "Unité voie %d", LBL_fixeUniteV3 shows "Unité voie 3". The four
            // lines differ only in the digit.
            frm.LBL_fixeUniteV1.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d", "1");
            frm.LBL_fixeUniteV2.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d", "2");
            frm.LBL_fixeUniteV3.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d", "3");
            frm.LBL_fixeUniteV4.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d", "4");
            // RB_graphique and RB_tableau are two choices of one display setting. label82 below
            // captions that setting.
            frm.RB_graphique.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Graphique");
            frm.RB_tableau.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Tableau");
            frm.label82.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Affichage");

            // VITESSE
            frm.label24.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCC");
            // The three coefficient labels are label24, label32 and label31. Their names give no
            // hint of their keys, so these lines are the only link.
            frm.label32.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCD");
            frm.label31.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCV");
            frm.label25.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationTemperature");
            frm.label23.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure");
            frm.label26.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Tcomp");
            frm.label27.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection");
            frm.label33.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_UnitePression");
            // The PF2013 overload does not set label133 or label132. It captions compensation
            // through GB_compensation_S1, GB_compensation_S2 and GB_altitudeAppareil instead.
            frm.label133.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationHumidite");
            frm.label132.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationPressionAbsolue");
            frm.GB_mesure.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Mesures");
            frm.GB_dimensions.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Dimensions");
            frm.GB_compensation.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Compensations");
            // The three dimension labels all stay captioned whichever section type is chosen. This
            // method does not show or hide them.
            frm.LBL_fixeLargeur.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Largeur");
            frm.LBL_fixeDiametre.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Diametre");
            frm.LBL_fixeLongueur.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Longueur");


            // VALEURS DE SELECTIONS

            frm.CMB_moyenMesure.Items.Clear();
            // Keys are added in the order 5, 3, 4, so item 0 shows key 5. Reordering these lines
            // changes which text sits at each SelectedIndex.
            frm.CMB_moyenMesure.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure5"));
             // No entry in this list uses key 1 or 2, so position and key number never match.
             // Index 0 is key 5, index 1 is key 3 and index 2 is key 4.
             frm.CMB_moyenMesure.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure3"));
             frm.CMB_moyenMesure.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure4"));
 

            // These three lists are cleared before any of them is filled. CMB_moyenMesure was
            // cleared earlier, right before its own adds.
            frm.CMB_typeSortieAnalog.Items.Clear();
            frm.CMB_typeSection.Items.Clear();
            // CMB_copensation is cleared here and gets only the two entries added below, so this
            // method leaves it with exactly two.
            frm.CMB_copensation.Items.Clear();

            
            // The trailing numbers are the item positions. In this form, position 0 holds key 1
            // and position 4 holds key 5.
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie1")); //0
            // With five entries, the valid SelectedIndex values are 0 to 4. Setting 5 or more
            // throws ArgumentOutOfRangeException.
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie2")); // 1
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie3")); // 2
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie4")); // 3
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie5")); // 4

            // The combo box name is spelled as declared on the form and must stay that way to
            // compile.
            frm.CMB_copensation.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_Temp1")); //0
            // Index 1 shows VITDEB_Temp2, the last of the two choices.
            frm.CMB_copensation.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_Temp2")); //1

            // All four alarm lists are cleared before any is filled, so each ends this method with
            // exactly the four entries added below.
            frm.CMB_modeAlarme1.Items.Clear();
            frm.CMB_modeAlarme2.Items.Clear();
            frm.CMB_modeAlarme3.Items.Clear();
            frm.CMB_modeAlarme4.Items.Clear();

            // All four alarm lists get the same order: keys 1, 4, 2, 3. Position 1 therefore shows
            // key 4, so any code that maps SelectedIndex back to a mode depends on this order.
            frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode1"));
            // Indexes 0, 2 and 3 show keys 1, 2 and 3, so index 1 is the only position whose key
            // number is not its index plus one.
            frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode4"));
            frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode2"));
            frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode3"));

            // The second list gets the same keys in the same order as the first.
            frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode1"));
            frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode4"));
            frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode2"));
            frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode3"));

            // Same order again. If one list's order were changed without the others, the same
            // SelectedIndex would show a different mode on different alarms.
            frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode1"));
            frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode4"));
            frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode2"));
            frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode3"));

            // The fourth list closes the set with the same 1, 4, 2, 3 order.
            frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode1"));
            frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode4"));
            frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode2"));
            frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode3"));

            

            // Adds keys VITDEB_TypeSection1 to VITDEB_TypeSection3 at positions 0 to 2. The list
            // was cleared above, so repeated calls do not duplicate entries.
            for (int i = 1; i <=3; i++)
                frm.CMB_typeSection.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection" + i.ToString()));


        }

        ///////////////////////////////////////////////////////  POUR LE 2013 ///////////////////////////////////////////////

        public static void Traduire(FRM_configuration_PF2013 frm)
        {
            /// MENU GAUCHE
            frm.BTN_ecrire.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_EcrireConfiguration");
            // A line break followed by a space is added after the translated text of these two
            // buttons, which gives the caption a second line.
            frm.BTN_lireConf.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Lire") + "\n ";
            // BTN_lireConf above gets the same two characters appended, so both buttons keep the
            // same two-line layout.
            frm.BTN_chargerConf.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Charger") + "\n ";

            //// MENU

            frm.enregistrerConfigurationToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_EnregistrerConfiguration");
            // ecrireConfigurationToolStripMenuItem shares MENU_EcrireConfiguration with
            // BTN_ecrire, so the menu item and the button always change together.
            frm.chargerConfigurationToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_ChargerConfiguration");
            frm.ecrireConfigurationToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_EcrireConfiguration");
            frm.lireConfigurationToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_LireConfiguration");
            frm.quitterToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Quitter");
            frm.aProposToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Apropos");
            frm.langueToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Langue");
            frm.commandesToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Commandes");
            frm.optionToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Options");
            // This menu item uses the ONGLET_ key, not a MENU_ one, so it reads the same as
            // BTN_communications.
            frm.communicationToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Communication");
            frm.paramètresToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Parametres");
            // AJUSTAGE_AjustSorties is also the title key of FRM_ajustageSorties, so this menu
            // item and that window's title always match.
            frm.correctionsCmeToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Correction");
            frm.ajustageSortiesAnalogiquesToolStripMenuItem.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_AjustSorties");


            //// ALARMES

            frm.RB_securiteAlarmes_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            // The ten security buttons use the same two keys as in the PF2004 overload.
            frm.RB_securiteAlarme1_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme2_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme3_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarme4_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Negative");
            frm.RB_securiteAlarmes_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme1_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme2_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme3_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");
            frm.RB_securiteAlarme4_ON.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Positive");


            // Threshold and delay group captions stay unnumbered here as well.
            frm.GB_seuilRelais1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");
            frm.GB_seuilRelais4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Seuil");

            frm.GB_tempoRelais1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");
            frm.GB_tempoRelais4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Temporisation");

            // ALARMES_Conditions goes to these three labels without a check and to a fourth on the
            // guarded line below.
            frm.label122.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Conditions");
            frm.label60.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Conditions");
            frm.label69.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Conditions");
            // Each control in a null check is only written when the check on that line passes.
            // Unchecked controls are expected to exist on the form.
            if(frm.label44 != null)
                frm.label47.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Conditions");

            // ALARMES_Mode goes to label44, label61 and label70, and also to label48 when it is
            // present.
            frm.label34.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");
            frm.label44.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode");
            frm.label61.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode");
            frm.label70.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode");
            // When label48 is null, the write below is skipped and nothing else in the method
            // changes.
            if (frm.label48 != null)
                frm.label48.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode");

            // This form uses ALARMES_Securite2 where the PF2004 form uses ALARMES_Securite.
            frm.label35.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite2");

            // Seuil labels come in pairs per alarm tab, numbered 1 and 2 through "%d".
            frm.label38.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1");
            // LBL_fixeSeuilAlarme1 is paired with label38. label38 gets 1 and this label gets 2,
            // so with "Seuil %d" they read "Seuil 1" and "Seuil 2".
            frm.LBL_fixeSeuilAlarme1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2");

            // The next pair follows the same pattern: label65 gets 1 and LBL_fixeSeuilAlarme3 gets
            // 2.
            frm.label65.Text =  SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1");
            frm.LBL_fixeSeuilAlarme3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2");

            frm.label74.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1");
            frm.LBL_fixeSeuilAlarme4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2");

            // The PF2004 overload strips the placeholder from these labels, but here they get
            // numbers: label42 shows 1 and label11 shows 2.
            frm.label42.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "1");
            frm.label11.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "2");

            frm.label66.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "1");
            frm.label110.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "2");

            frm.label75.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "1");
            frm.label127.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "2");

            // The last delay pair and the last threshold pair are guarded one line at a time, so
            // either label of a pair can be absent without stopping the rest.
            if(frm.label53 != null)
                frm.label53.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "1");
            if(frm.label86 != null)
                frm.label86.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_TemporisationMultiple").Replace("%d", "2");
            // label52 and LBL_fixeSeuilAlarme2 complete the fourth threshold pair with 1 and 2,
            // the same numbering as the unguarded pairs.
            if(frm.label52 != null)
                frm.label52.Text =  SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "1");
            if(frm.LBL_fixeSeuilAlarme2 != null)
                frm.LBL_fixeSeuilAlarme2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_SeuilMultiple").Replace("%d", "2");


            // ALARMES_Voie goes to four labels here, one of them guarded, against a single label
            // in the PF2004 overload.
            frm.label36.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Voie");
            if(frm.label45 != null)
                frm.label45.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Voie");
            frm.label54.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Voie");
            frm.label67.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Voie");

            // RELAIS

            frm.label2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite2");
            // label1 keeps ALARMES_AlarmeSonore, as in the PF2004 overload. label2 on the line
            // above switches to ALARMES_Securite2.
            frm.label1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");

            if(frm.label87 != null)
                frm.label87.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");
            if(frm.label103 != null)
            frm.label103.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite2");
            // label129 and label124 are written unconditionally, while label103 just above is
            // guarded.
            frm.label129.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite2");
            frm.label124.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Securite2");
            if (frm.label123 != null)
                frm.label123.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");
            if (frm.label128 != null)
                frm.label128.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_AlarmeSonore");

            // Uses the number of tab pages actually present, so adding or removing an alarm tab
            // needs no change here. Tab i is labelled i+1; for example, the third tab (i = 2) gets
            // "3".
            for (int i = 0; i < frm.TC_alarmes.TabPages.Count; i++)
            {
                // If the translation has no "%d", every tab shows the same text. If TC_alarmes has
                // no pages, the loop body never runs.
                frm.TC_alarmes.TabPages[i].Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Alarmes").Replace("%d", (i+1).ToString());
            }

            //// COMMUNICATIONS

            frm.label112.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Adresse");
            // label112 and label119 both show COM_Adresse, so one entry captions both address
            // fields.
            frm.label119.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Adresse");
            frm.label116.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Appareil");
            frm.label111.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Base");
            // The DHCP, DNS, mask and gateway labels each read their own COM_ key.
            frm.label121.Text = SOFT_UTILS.Traduction.GetTraduction("COM_DHCP");
            frm.label120.Text = SOFT_UTILS.Traduction.GetTraduction("COM_DNS");
            frm.label117.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Masque");
            frm.label115.Text = SOFT_UTILS.Traduction.GetTraduction("COM_ModeRS232");
            // label114 and label113 take the same keys as in the PF2004 overload.
            frm.label114.Text = SOFT_UTILS.Traduction.GetTraduction("COM_NumEsclave");
            frm.label118.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Passerelle");
            frm.label113.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Vitesse");

            frm.GB_ethernet.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Ethernet");
            // The Non/Oui numbering is not consistent: radioButton4 is Non and radioButton3 is
            // Oui, but radioButton21 is Non and radioButton22 is Oui.
            frm.radioButton4.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Non");
            frm.radioButton3.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Oui");
            frm.radioButton21.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Non");
            frm.radioButton22.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Oui");
            // The ON and OFF in these control names do not match the keys, which are COM_Emission
            // and COM_Réception. The second key is passed with its accent as written.
            frm.RB_emission_ON.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Emission");
            frm.GB_RS232ModBus.Text = SOFT_UTILS.Traduction.GetTraduction("COM_ModBus");
            frm.RB_reception_OFF.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Réception");


            // ENTETE
            frm.LBL_fixeNumSerie.Text = SOFT_UTILS.Traduction.GetTraduction("ENTETE_NumSerie");
            // The header here sets only the serial number, device and software version. No switch
            // label is set in this block.
            frm.graphicPanel1.Title = SOFT_UTILS.Traduction.GetTraduction("ENTETE_Appareil");
            frm.LBL_fixeVsoft.Text = SOFT_UTILS.Traduction.GetTraduction("ENTETE_VersionLogiciel");
           

            // PANEL
            frm.PNL_Generalite.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Generalites");
            // Each panel takes its Title from the same key as its button further down. For
            // example, PNL_relais and BTN_relais both read OPTIONS_Relais.
            frm.PNL_voiePF.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Voies");
            frm.PNL_es.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_ESAnalogiques");
            frm.PNL_reglages.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Réglages");
            frm.PNL_relais.Title = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Relais");

            /// AJUSTAGE

            frm.LBL_fixeDateEtalonnage.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_DateEtalonnage") + " : ";

            // ES ANALOGIQUE
            frm.GB_sortieV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d","1");
            // The output groups are numbered 1 to 4 through "%d", as in the PF2004 overload.
            frm.GB_sortieV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d","2");
            frm.GB_sortieV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d","3");
            frm.GB_sortieV4.Text = SOFT_UTILS.Traduction.GetTraduction("ES_SortieAnalogique").Replace("%d","4");
            
            // Compared with the PF2004 overload, label102 and the other PositionVirgule labels are
            // not set in this block. The input section below sets its own.
            frm.label105.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label106.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label101.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label107.Text = SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie");

            frm.label79.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label80.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label88.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.label78.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label81.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label89.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.label90.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label93.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");
            frm.label95.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Selectionner");

            // ES ANALOGIQUE ENTREE
            frm.GB_entreV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_entreeAnalogVoie").Replace("%d", "1");
            // Only three input groups are captioned, numbered 1 to 3 through "%d", against four
            // output groups above.
            frm.GB_entreV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_entreeAnalogVoie").Replace("%d", "2");
            frm.GB_entreV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_entreeAnalogVoie").Replace("%d", "3");
            // The input type labels use DIAGNOSTIQUE_Type, the same key FRM_diagnosticES uses for
            // LBL_type.
            frm.LBL_fixeTypeEntre1.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Type");
            frm.LBL_fixeTypeEntre2.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Type");
            frm.LBL_fixeTypeEntre3.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Type");
            // Each input group gets its own decimal position, minimum and maximum labels, numbered
            // by suffix V1 to V3.
            frm.LBL_posVirguleV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.LBL_posVirguleV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.LBL_posVirguleV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_PositionVirgule");
            frm.LBL_minEntreV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.LBL_minEntreV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.LBL_minEntreV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Minimum");
            frm.LBL_maxEntreV1.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.LBL_maxEntreV2.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");
            frm.LBL_maxEntreV3.Text = SOFT_UTILS.Traduction.GetTraduction("ES_Maximum");


            //// GENERALITES

            frm.label9.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VerrouillageClavier");
            // label108 is captioned with GENERALITES_MotDePasse. That key is not used in the
            // PF2004 overload.
            frm.label138.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Luminosite");
            frm.label108.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_MotDePasse");
            frm.GB_options.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_MENU_Options");
            frm.GB_clavier.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_ClavierTelecommande");
            frm.GB_affichage.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Affichage");
            // GB_dateHeure shares GENERALITES_HISTORIQUE_DateHeure with column 0 of both list
            // views below.
            frm.GB_dateHeure.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_HISTORIQUE_DateHeure");
            frm.LBL_fixeContraste.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Contraste");
            frm.LBL_fixeRetroEclairage.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_RetroEclairage");
            // With "Switch %d", LBL_switch1 shows "Switch 1" and LBL_switch2 shows "Switch 2".
            // GB_switch below takes the plain key.
            frm.LBL_switch1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_SwitchNum").Replace("%d","1");
            frm.LBL_switch2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_SwitchNum").Replace("%d", "2");
            frm.GB_switch.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Switch");
            // GB_SortieAnalog reuses ES_TypeSortie, the same key as label107.
            frm.GB_SortieAnalog.Text = SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie");
            // The sonde and module groups each get one key. The labels that follow repeat the same
            // four keys for all three groups.
            frm.GB_sonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Sonde1");
            frm.GB_sonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Sonde2");
            frm.GB_module.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Module");
            // The " : " suffix (space, colon, space) is added in code. If a translation already
            // ended with a colon, the label would show two.
            frm.LBL_nomSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Designation") + " : ";
            frm.LBL_nomSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Designation") + " : ";
            frm.LBL_nomModule.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Designation") + " : ";
           // The serial number labels follow the same key and suffix pattern as the designation
           // labels above.
           frm.LBL_numSerieSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie") + " : ";
           frm.LBL_numSerieSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie") + " : ";
           frm.LBL_numSerieModule.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie") + " : ";
            frm.LBL_versionSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel") + " : ";
            frm.LBL_versionSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel") + " : ";
            frm.LBL_versionModule.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel") + " : ";
            // The same key captions LBL_fixeDateEtalonnage above, also with " : ".
            frm.LBL_dateEtalonnageSonde1.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_DateEtalonnage") + " : ";
            frm.LBL_dateEtalonnageSonde2.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_DateEtalonnage") + " : ";
            frm.LBL_dateEtalonnageModule.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_DateEtalonnage") + " : ";

            // Columns are set by index, not by position in the code. Index 1 must exist along with
            // index 2, or an ArgumentOutOfRangeException is thrown.
            frm.LV_MaintEtalo.Columns[0].Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_HISTORIQUE_DateHeure");
            // Both list views need at least three columns (indexes 0 to 2). Column 2 is set before
            // column 1, which makes no difference because each line names its index.
            frm.LV_MaintEtalo.Columns[2].Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_Action");
            frm.LV_MaintEtalo.Columns[1].Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_ParametreNumSerie");

            // Column 0 repeats the date and time key. Columns 1 and 2 take keys of their own.
            frm.LV_statutCapteur.Columns[0].Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_HISTORIQUE_DateHeure");
            frm.LV_statutCapteur.Columns[2].Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_Message");
            frm.LV_statutCapteur.Columns[1].Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_ModeleNumSerie");

            // The group captions read HISTORIQUE_ keys, the same family as the column headers
            // above.
            frm.GB_maintenanceEtalonnage.Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_MaintenanceEtalonnage");
            frm.GB_statutsCapteur.Text = SOFT_UTILS.Traduction.GetTraduction("HISTORIQUE_StatutCapteur");



            //////// MENU
            frm.BTN_communications.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Communication");
            // Nine buttons here, one more than in the PF2004 overload: BTN_relais at the end.
            frm.BTN_generalite.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Generalites");
            frm.BTN_historique.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_VOIES_Historique");
            frm.BTN_reglages.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Réglages");
            frm.BTN_vitDeb.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_VitesseDebit");
            frm.BTN_alarme.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Alarmes");
            frm.BTN_voies.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Voies");
            frm.BTN_es.Text = SOFT_UTILS.Traduction.GetTraduction("ONGLET_ESAnalogiques");
            // BTN_relais and PNL_relais both read OPTIONS_Relais.
            frm.BTN_relais.Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Relais");


            /// REGLAGES

            frm.label4.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Temperature");
            // This block drops several REGLAGES_ labels that the PF2004 overload sets, such as
            // label96, label97, label98 and the numbered voie labels.
            frm.label3.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Hygrometrie");
            frm.label16.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Activer");
            // The pressure integration label here is LBL_integrationPressionModule, not label76 as
            // in the PF2004 overload.
            frm.LBL_integrationPressionModule.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_IntegrationPression");
            frm.label18.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_IntervallePurge");
            frm.label77.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_TempAutoCalibr");
            frm.label19.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Temporisation");
            frm.label17.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_TempsPurge");
            frm.GB_purge.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Purge");
            frm.GB_offsets.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Offsets");
            frm.GB_integration.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Integration");
            // GB_valNormatives and LBL_fixeValeurNormative on the next line take the same key. The
            // label appends a colon.
            frm.GB_valNormatives.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_ValeursNormatives");
            // Uses ":" without a leading space, unlike the " : " suffix on other labels.
            frm.LBL_fixeValeurNormative.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_ValeursNormatives") + ":";

            //// VOIES

            frm.TC_voie.TabPages[0].Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Configuration");
            // TC_voie must have at least two pages here as well, or the indexer throws.
            frm.TC_voie.TabPages[1].Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Mesure");
            frm.GB_lectureInstant.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_MesuresInstantanees");
            frm.LBL_fixeUniteV1.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d","1");
            frm.LBL_fixeUniteV2.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d","2");
            frm.LBL_fixeUniteV3.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d","3");
            frm.LBL_fixeUniteV4.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_UniteVoie").Replace("%d","4");
            frm.RB_graphique.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Graphique");
            frm.RB_tableau.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Tableau");
            frm.label82.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Affichage");
            // With "Sondes %d", LBL_sondeV3 shows "Sondes 3". The PF2004 overload sets none of
            // these four labels.
            frm.LBL_sondeV1.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Sondes").Replace("%d", "1");
            frm.LBL_sondeV2.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Sondes").Replace("%d", "2");
            frm.LBL_sondeV3.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Sondes").Replace("%d", "3");
            frm.LBL_sondeV4.Text = SOFT_UTILS.Traduction.GetTraduction("VOIES_Sondes").Replace("%d", "4"); 



            // VITESSE
            frm.label24.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCC");
            // The general speed and flow labels match those of the PF2004 overload. The _S1 and
            // _S2 blocks below reuse the same keys.
            frm.label32.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCD");
            frm.label31.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCV");
            frm.label25.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationTemperature");
            frm.label23.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure");
            frm.label26.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Tcomp");
            frm.label27.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection");
            frm.label33.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_UnitePression");
            frm.GB_mesure.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Mesures");
            frm.GB_dimensions.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Dimensions");
            frm.GB_compensation.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Compensations");
            frm.LBL_fixeLargeur.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Largeur");
            frm.LBL_fixeDiametre.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Diametre");
            frm.LBL_fixeLongueur.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Longueur");
            // PNL_vitDeb takes its Title from the same key as BTN_vitDeb.
            frm.PNL_vitDeb.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_VitesseDebit");
            // This appends a space and a colon, while LBL_uniteDimensions_S1 and
            // LBL_uniteDimensions_S2 below get the bare key.
            frm.LBL_unitSection.Text =  SOFT_UTILS.Traduction.GetTraduction("VITDEB_Unite")  +" :";

            // The _S1 controls repeat the general keys. The _S2 block below mirrors it control for
            // control.
            frm.GB_mesure_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Mesures");
            frm.LBL_coeffVitesse_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCV");

            frm.GB_dimension_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Dimensions");
            frm.LBL_typeSection_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection");
            frm.LBL_uniteDimensions_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Unite");
            frm.LBL_longueur_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Longueur");
            frm.LBL_largeur_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Largeur");
            frm.LBL_diametre_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Diametre");

            // Each compensation group has its own key: Sonde1 for _S1, Sonde2 for _S2, and
            // Appareil for GB_altitudeAppareil.
            frm.GB_compensation_S1.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationsSonde1");
            // Both altitude labels read REGLAGES_Altitude, a key from the REGLAGES_ family, not
            // VITDEB_.
            frm.LBL_altitude_S1.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Altitude");

            frm.GB_mesure_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Mesures");
            frm.LBL_coeffVitesse_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CoeffCV");

            frm.GB_dimension_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Dimensions");
            frm.LBL_typeSection_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection");
            frm.LBL_uniteDimensions_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Unite");
            frm.LBL_longueur_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Longueur");
            frm.LBL_largeur_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Largeur");
            frm.LBL_diametre_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_Diametre");

            frm.GB_compensation_S2.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationsSonde2");
            frm.LBL_altitude_S2.Text = SOFT_UTILS.Traduction.GetTraduction("REGLAGES_Altitude");

            frm.GB_altitudeAppareil.Text = SOFT_UTILS.Traduction.GetTraduction("VITDEB_CompensationsAppareil");

            /// RELAIS
            frm.LBL_relais1.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Relais").Replace("%d", "1");
            // With "Relais %d", the four labels read "Relais 1" to "Relais 4", one per LBL_relais
            // control.
            frm.LBL_relais2.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Relais").Replace("%d", "2");
            frm.LBL_relais3.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Relais").Replace("%d", "3");
            frm.LBL_relais4.Text = SOFT_UTILS.Traduction.GetTraduction("ALARMES_Relais").Replace("%d", "4");

            
            // VALEURS DE SELECTIONS

            frm.CMB_typeSortieAnalog.Items.Clear();
            // Every list is cleared before its first add, so a second call leaves the same
            // entries. The four alarm lists are cleared further down, just before the loop that
            // fills them.
            frm.CMB_moyenMesure.Items.Clear();
            frm.CMB_typeSection.Items.Clear();

           
            // In this form the output type list is reversed: position 0 shows key 4 and position 3
            // shows key 1. ES_TypeSortie5 is not offered here.
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie4")); //0
            // Four entries, so valid indexes are 0 to 3. Index i shows key 4 − i: index 0 shows
            // key 4 and index 3 shows key 1.
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie3")); // 1
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie2")); // 2
            frm.CMB_typeSortieAnalog.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie1")); // 3

            // These clears must stay before the loop, because the loop and the lines after it only
            // append.
            frm.CMB_modeAlarme1.Items.Clear();
            frm.CMB_modeAlarme2.Items.Clear();
            frm.CMB_modeAlarme3.Items.Clear();
            frm.CMB_modeAlarme4.Items.Clear();

           // The loop runs i from 1 to 4. Each alarm list gets modes 1 to 4 in natural order,
           // unlike the PF2004 form. The moyenMesure list gets keys 1 to 4, and the section type
           // list only gets keys 1 to 3, through the inner test.
           for (int i = 1; i <5; i++)
           {
               // Each pass adds the same key to all four alarm lists, so after the loop index i −
               // 1 shows ALARMES_Mode i in every list. For example, index 2 shows ALARMES_Mode3.
               frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode" + i.ToString()));
               frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode" + i.ToString()));
               frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode" + i.ToString()));
               frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Mode" + i.ToString()));
               if (i <= 4)
               {
                   // One entry per pass, so this list ends with VITDEB_MoyenMesure1 to 4 at
                   // indexes 0 to 3. The PF2004 list holds keys 5, 3 and 4 instead.
                   frm.CMB_moyenMesure.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_MoyenMesure" + i.ToString()));
                   // Passes 1 to 3 add a section type. On pass 4 this test fails, so the list ends
                   // with keys 1 to 3 at indexes 0 to 2.
                   if(i<=3)
                   frm.CMB_typeSection.Items.Add(SOFT_UTILS.Traduction.GetTraduction("VITDEB_TypeSection" + i.ToString()));
                   

               }
               
           }

           // ALARMES_Condition16 is added last, so it sits at position 4 in each alarm list, after
           // the four modes.
           frm.CMB_modeAlarme1.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Condition16"));
           // After these four lines, each alarm list holds five entries, indexes 0 to 4.
           frm.CMB_modeAlarme2.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Condition16"));
           frm.CMB_modeAlarme3.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Condition16"));
           frm.CMB_modeAlarme4.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ALARMES_Condition16"));

        }

        ///////////////////////// POUR LE RF //////////////////////////

        public static void Traduire(FRM_configuration_KISTOCK_RF frm)
        {
            // In a chained assignment GetTraduction runs once and the same string goes to the
            // panel Title and the button Text, so the button and its panel always match.
            frm.BTN_generalite.Text = frm.PNL_Generalite.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Generalites");
            frm.BTN_voiesKistock.Text = frm.PNL_voieKistock.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Voies");
            frm.BTN_enregistrement.Text = frm.PNL_enregistrement.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Enregistrement");
            frm.BTN_recapitulatif.Text = frm.PNL_recapitulatif.Title = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Recapitulatif");
            // These two labels end with a space and a colon, not the " : " used on the PF2013
            // labels.
            frm.LBL_fixeNumSerie.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie") + " :";
            frm.LBL_fixeVsoft.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_VersionLogiciel") + " :";

            // VALEURS DE SELECTIONS
            // Mode : la position i est le type d'enregistrement i + 1 (Kistock_RF écrit SelectedIndex + 1).
            frm.CMB_modeEnregistrement.Items.Clear();
            // Five entries, indexes 0 to 4. The Minimum and Maximum entries borrow ES_ keys, so
            // index 1 shows ES_Minimum and index 2 shows ES_Maximum.
            frm.CMB_modeEnregistrement.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_EnrInst"));
            frm.CMB_modeEnregistrement.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_Minimum"));
            frm.CMB_modeEnregistrement.Items.Add(SOFT_UTILS.Traduction.GetTraduction("ES_Maximum"));
            frm.CMB_modeEnregistrement.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_enrMoy"));
            frm.CMB_modeEnregistrement.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_enrSurv"));
            // Départ : la position est le type de départ (date, bouton, PC, en ligne).
            frm.CMB_typeDepart.Items.Clear();
            // Four entries, indexes 0 to 3. For example, index 2 shows KISTOCK_TypeDepartPC.
            frm.CMB_typeDepart.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_TypeDepartDate"));
            frm.CMB_typeDepart.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_TypeDepartBouton"));
            frm.CMB_typeDepart.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_TypeDepartPC"));
            frm.CMB_typeDepart.Items.Add(SOFT_UTILS.Traduction.GetTraduction("KISTOCK_TypeDepartOnline"));
        }


        ///////////// POUR LE MODULE ADAM ///////////////////

        public static void Traduire(FRM_configuration_Module_ADAM frm)
        {

        }


        
            
        //////////////////////// FRM_aPropos /////////////////////
        public static void Traduire(FRM_aPropos frm)
        {
            // Sets the form's own TexteTitre property rather than the window Text.
            frm.TexteTitre = SOFT_UTILS.Traduction.GetTraduction("MENU_Apropos");
            // LBL_fixeVersion shows only the FORM_Version text. No version number is added here.
            frm.LBL_fixeVersion.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Version");
        }


        //////////////////////// FRM_chargementShadow /////////////////////

        public static void Traduire(FRM_chargementShadow frm)
        {
            // The window title is the only text this overload sets on the form.
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("CHARGEMENT_Chargement");

        }


        //////////////////////// FRM_diagnosticES /////////////////////
        public static void Traduire(FRM_diagnosticES frm)
        {
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Diagnostique");
            // LBL_type shares DIAGNOSTIQUE_Type with the input type labels of the PF2013 form.
            frm.LBL_type.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Type");
            frm.BTN_reset.Text = SOFT_UTILS.Traduction.GetTraduction("DIAGNOSTIQUE_Reset");
            // Selects the first type after the texts are set. This throws if CMB_type has no
            // items, and it raises the combo box selection change event.
            frm.CMB_type.SelectedIndex = 0;
                    
        }


        //////////////////////// FRM_mdp /////////////////////
        public static void Traduire(FRM_mdp frm)
        {
            // As in FRM_aPropos, the title goes through TexteTitre, not the window Text.
            frm.TexteTitre = SOFT_UTILS.Traduction.GetTraduction("MDP_MotDePasse");
            frm.LBL_ancien.Text = SOFT_UTILS.Traduction.GetTraduction("MDP_AncienMotDePasse");
            // label1 holds the new-password caption. Its generic name gives no hint, so this line
            // is the only link to the key.
            frm.label1.Text = SOFT_UTILS.Traduction.GetTraduction("MDP_NouveauMotDePasse");
            // FORM_Valider and FORM_Annuler are shared by every dialog here, so one entry changes
            // all the validate and cancel buttons.
            frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
        }

        //////////////////////// FRM_options /////////////////////
        public static void Traduire(FRM_options frm)
        {
            // The window title reuses GENERALITES_MENU_Options, the key that captions GB_options
            // on the configuration forms.
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_MENU_Options");
            // Only the first tab page is renamed. Assumes TC_options has at least one page.
            frm.TC_options.TabPages[0].Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Connexion");
            // The group, path label and browse button take OPTIONS_ keys. The two buttons after
            // them share the FORM_ keys.
            frm.GB_BDD.Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_BDD");
            frm.label1.Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Chemin");
            frm.BTN_parcourir.Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Parcourir");
            frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
        }

        //////////////////////// FRM_saisieNom /////////////////////
        public static void Traduire(FRM_saisieNom frm)
        {
            // Only the two buttons are captioned. The rest of the form keeps its designer text.
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
            frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");

        }


        ////////////// FRM_ajustageSorties ///////////////
        public static void Traduire(FRM_ajustageSorties frm)
        {
            // The window Text and label_Titre get the same key, so the title shows in both places.
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_AjustSorties");
            frm.label_Titre.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_AjustSorties");
            frm.GB_sorties.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_ChoixSorties");
            frm.GB_typeAjustage.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_ChoixTypeSortie");
            // The output choices read separate keys per output, not one "%d" key like the group
            // captions elsewhere.
            frm.RB_sortie1.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_SortieAnalogique1");
            frm.RB_sortie2.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_SortieAnalogique2");
            frm.RB_toutesSortie.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Toutes");
            // The caption combines two keys with a space between them; for example,
            // "AJUSTAGE_Courant" is followed by the text of ES_TypeSortie1. The current and
            // voltage buttons reuse output type keys 1 and 3, which are the same keys the combo
            // boxes show.
            frm.RB_courant.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Courant") + " " + SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie1");
            frm.RB_tension.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Tension") + " " + SOFT_UTILS.Traduction.GetTraduction("ES_TypeSortie3");
            // RB_toutType and RB_toutesSortie read different keys (AJUSTAGE_Tous and
            // AJUSTAGE_Toutes), so each can be worded apart.
            frm.RB_toutType.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Tous");
            frm.BTN_demarer.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Demarrer");
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
            // These four labels get their text on every call, whether or not they are shown at
            // that moment.
            frm.LBL_fin.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Termine");
            frm.LBL_valeur.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Valeur");
            frm.LBL_infos2.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_InfoSuivant");
            frm.LBL_redemarrer.Text = SOFT_UTILS.Traduction.GetTraduction("AJUSTAGE_Redemarrer");

        }

        /// <summary>
        /// Captions FRM_bootloader. It reuses device, module and sonde keys from the configuration
        /// forms for its four RB_ choices.
        /// </summary>
        public static void Traduire(FRM_bootloader frm)
        {
             // The window title and the two groups read BOOT_ keys.
             frm.Text = SOFT_UTILS.Traduction.GetTraduction("BOOT_Bootloader");
            frm.GB_fichier.Text = SOFT_UTILS.Traduction.GetTraduction("BOOT_ChoixFichier");
            frm.GB_maj.Text = SOFT_UTILS.Traduction.GetTraduction("BOOT_Maj");
            frm.BTN_envoyer.Text = SOFT_UTILS.Traduction.GetTraduction("BOOT_Envoyer");
            frm.BTN_parcourir.Text = SOFT_UTILS.Traduction.GetTraduction("BOOT_Parcourir");
            frm.BTN_quitter.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Quitter");
            // RB_appareil, RB_module, RB_sonde1 and RB_sonde2 read the same keys as the PF2013
            // header and general groups, so they change with them.
            frm.RB_appareil.Text= SOFT_UTILS.Traduction.GetTraduction("ENTETE_Appareil");
            frm.RB_module.Text= SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Module");
            frm.RB_sonde1.Text= SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Sonde1");
            frm.RB_sonde2.Text= SOFT_UTILS.Traduction.GetTraduction("GENERALITES_Sonde2");
            // This key starts with BOOTLOADER_, while the others in this overload start with
            // BOOT_.
            frm.GB_destinataire.Text = SOFT_UTILS.Traduction.GetTraduction("BOOTLOADER_dest");
            
        }

        /// <summary>
        /// Captions FRM_communicationSerieModBus. Its title goes through TexteTitre and reuses
        /// ONGLET_Communication, the key of the communication menu and buttons.
        /// </summary>
        public static void Traduire(FRM_communicationSerieModBus frm)
        {
            frm.TexteTitre = SOFT_UTILS.Traduction.GetTraduction("ONGLET_Communication");
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
            frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");
            // Sets the header text of the port list control rather than its Text.
            frm.RLB_portCOm.HeaderText = SOFT_UTILS.Traduction.GetTraduction("COM_ChoixPortCom");
            // BTN_detection reads COM_Auto, a key used nowhere else in this class.
            frm.BTN_detection.Text = SOFT_UTILS.Traduction.GetTraduction("COM_Auto");
        }


        /// <summary>
        /// Captions FRM_correctionClient. The same key goes to both the window Text and TexteTitre.
        /// </summary>
        public static void Traduire(FRM_correctionClient frm)
        {
            frm.BTN_annuler.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Annuler");
            frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("CORRECTION_CorrectionMes");
            frm.TexteTitre = SOFT_UTILS.Traduction.GetTraduction("CORRECTION_CorrectionMes");
            // The offset and domain labels get " : " appended, like the PF2013 general labels.
            frm.LBL_Offset.Text = SOFT_UTILS.Traduction.GetTraduction("CORRECTION_Offset") + " : ";
            frm.LBL_domaine.Text = SOFT_UTILS.Traduction.GetTraduction("CORRECTION_Domaine") + " : ";

        }

        /// <summary>
        /// Captions FRM_optionsPF2013. MENU_Options serves as both the window title and, with a
        /// suffix, a label.
        /// </summary>
        public static void Traduire(FRM_optionsPF2013 frm)
        {
            frm.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Options");
            // Reuses the serial number key for the device code label.
            frm.LBL_fixeCodeAppareil.Text = SOFT_UTILS.Traduction.GetTraduction("GENERALITES_NumSerie") +  " : ";
            // LBL_fixeOption reuses MENU_Options, the same key as the window title above, with " :
            // " appended.
            frm.LBL_fixeOption.Text = SOFT_UTILS.Traduction.GetTraduction("MENU_Options") +  " : ";
            // OPTIONS_Cle is the only key in this overload that is not shared with another form.
            frm.LBL_fixeCle.Text = SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Cle") +  " : ";
            frm.BTN_valider.Text = frm.BTN_valider.Text = SOFT_UTILS.Traduction.GetTraduction("FORM_Valider");
        }

        
    }




}
