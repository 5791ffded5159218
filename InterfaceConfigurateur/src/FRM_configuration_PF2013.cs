/*
 * Holds the state of one FRM_configuration_PF2013 window: a constant, plus references to the
 * controls and components its configuration screens are built from, with no behaviour defined
 * alongside them. Most references come in sets told apart only by a suffix: V1 to V4, Alarme1 to
 * Alarme4, relais1 to relais4, R1 to R4, and _S1/_S2. Beside them sit single items such as the
 * menu entries, the HoverGradientButton buttons and the GraphicPanel containers. Declaring a field
 * puts nothing on screen: a control appears only once it is created and added to a parent's
 * Controls collection. Assigning a different object to the field later leaves the first control
 * where it was.
 */
using ElvaLia;
using System.Net.NetworkInformation;
using System.Windows.Forms;


namespace InterfaceConfigurateur {
    public partial class FRM_configuration_PF2013 : Form {

        /// <summary>
        /// Compile-time constant, so its value is copied into every place that uses it; changing it
        /// requires rebuilding those places. The number stands as given; nothing here says how it
        /// was derived.
        /// </summary>
        private const int CodeSondeCourantTension = 1096010432;

        /// <summary>
        /// Control fields are only declared here, so each one is null until something assigns it.
        /// Code that runs before then must not touch them.
        /// </summary>
        private System.Windows.Forms.MenuStrip MS_menu;
        /// <summary>
        /// A TableLayoutPanel puts each child in one cell by row and column. A child added without
        /// a set position takes the next free cell, so adding the same children in another order
        /// can place them in different cells.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel TLP_principal;
        private System.Windows.Forms.Label LBL_designation;
        /// <summary>
        /// RoundedPictureBox is an EVBEBEX type rather than System.Windows.Forms.PictureBox, so the
        /// image and sizing rules of the standard control cannot be assumed for it.
        /// </summary>
        private EVBEBEX.PictureBox.RoundedPictureBox RPB_appareil;
        /// <summary>
        /// With AutoSize true, a Label widens to fit its Text. In a fixed layout, a long value can
        /// then run over the controls beside it instead of wrapping.
        /// </summary>
        private System.Windows.Forms.Label LBL_numSerie;
        /// <summary>
        /// The four unit combos follow the V1..V4 naming used throughout the form. Keep the
        /// per-channel sets (unit, probe, min/max, type, name) in step when adding or removing a
        /// channel.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_unitV1;
        /// <summary>
        /// The unit combos are declared in the order V1, V4, V3, V2. Field declaration order has no
        /// effect on layout, tab order or painting, which follow each parent's Controls collection
        /// and the TabIndex values.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_unitV4;
        private System.Windows.Forms.ComboBox CMB_unitV3;
        private System.Windows.Forms.ComboBox CMB_unitV2;
        /// <summary>
        /// Generically named fields such as this one are only referenced by name. Renaming them
        /// means updating every place that uses that name.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        /// <summary>
        /// A NumericUpDown keeps its value as a decimal. Assigning Value outside Minimum..Maximum
        /// throws ArgumentOutOfRangeException: with the default range 0 to 100, setting 150 in code
        /// throws, while 150 typed by the user is pulled back to 100 when the text is validated.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown NUD_LargeurMM;
        private System.Windows.Forms.NumericUpDown NUD_longueurMM;
        /// <summary>
        /// DecimalPlaces sets how many fractional digits the box displays. With the default of 0, a
        /// Value of 1.25 is shown as 1, so the screen can show fewer digits than the value the
        /// control holds.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_diametreMM;
        private System.Windows.Forms.NumericUpDown NUD_coeffDeb;
        private System.Windows.Forms.NumericUpDown NUD_Cv;
        /// <summary>
        /// A ComboBox reports SelectedIndex -1 and SelectedItem null while nothing is chosen,
        /// including right after its items are filled. Code reading it before a selection is made
        /// must handle that case.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_unitePression;
        /// <summary>
        /// The tabs are plain references with no declared owner or order. Tab order comes from
        /// however the pages are added to their TabControl.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Setting a TabPage's Visible to false does not remove its tab header. Hiding a page means
        /// removing it from the TabControl's TabPages and inserting it again at the wanted index
        /// later.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label LBL_unitAlarme1;
        /// <summary>
        /// Value is a decimal, and the result of converting it depends on the method. A cast
        /// truncates, so (int)2.7m is 2, while Convert.ToInt32(2.7m) rounds to 3 and
        /// Convert.ToInt32(2.5m) rounds to the even 2.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_voieRelais1;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        /// <summary>
        /// NUD_seuil1, NUD_seuil2, NUD_tempo1 and NUD_tempo2 exist for each of Alarme1 to Alarme4,
        /// sixteen boxes in all, though the Alarme1 ones are declared in a different order. A
        /// lookup that builds these names from an index reaches all sixteen only while every name
        /// keeps this spelling.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_seuil2Alarme1;
        private System.Windows.Forms.NumericUpDown NUD_seuil1Alarme1;
        /// <summary>
        /// ValueChanged fires when Value changes from code as well as from the user. Assigning the
        /// value the box already holds raises nothing.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_tempo1Alarme1;
        /// <summary>
        /// Numbered labels such as label56 carry no meaning in their names. What one shows is only
        /// found where its Text is set.
        /// </summary>
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.NumericUpDown numericUpDown19;
        private System.Windows.Forms.NumericUpDown numericUpDown20;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.NumericUpDown NUD_tempAutoCal;
        /// <summary>
        /// Each NumericUpDown clamps only to its own Minimum and Maximum, so no rule ties NUD_minV1
        /// to NUD_maxV1. With both at the default 0 to 100, a min of 80 and a max of 20 are both
        /// accepted.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_maxV2;
        private System.Windows.Forms.NumericUpDown NUD_minV2;
        private System.Windows.Forms.NumericUpDown NUD_maxV1;
        private System.Windows.Forms.NumericUpDown NUD_minV1;
        private System.Windows.Forms.NumericUpDown NUD_maxV3;
        private System.Windows.Forms.NumericUpDown NUD_minV3;
        private System.Windows.Forms.NumericUpDown NUD_interPurge;
        private System.Windows.Forms.NumericUpDown NUD_tempoPurge;
        private System.Windows.Forms.NumericUpDown NUD_tempPurge;
        private System.Windows.Forms.NumericUpDown NUD_maxV4;
        private System.Windows.Forms.NumericUpDown NUD_minV4;
        /// <summary>
        /// A ListView shows SubItems[i] of each item under the column at index i of its Columns
        /// collection, with SubItems[0] being the item's own text. Reordering that collection
        /// without changing how rows are built puts values under the wrong headers.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        /// <summary>
        /// A ColumnHeader Width of -1 sizes the column to its longest item and -2 sizes it to the
        /// header text. Both are worked out at the moment of assignment, so rows added later do not
        /// resize the column.
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        /// <summary>
        /// With DropDownStyle left at DropDown, the user can type text that is not in the list,
        /// leaving SelectedIndex at -1 while Text holds the typed value. DropDownList limits input
        /// to the listed items.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_vitesseTransmission;
        private System.Windows.Forms.NumericUpDown numericUpDown41;
        /// <summary>
        /// MaxLength, 32767 by default, limits only what the user types. Text assigned in code is
        /// not cut to that length.
        /// </summary>
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.NumericUpDown NUD_tempo2Alarme1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        /// <summary>
        /// These flow panels lay out their children in insertion order. Reordering the additions
        /// changes the on-screen order without any other change.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel PNL_onglet;
        /// <summary>
        /// A FlowLayoutPanel leaves no gap for a child whose Visible is false. The following
        /// children move up into its place, so hiding one shifts everything after it.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel FLP_es;
        /// <summary>
        /// The names end in the channel number 1 to 4. Code that looks these up by building the
        /// name from a number depends on that exact spelling.
        /// </summary>
        private System.Windows.Forms.Panel DEVICECONFIG_VOIE_4;
        /// <summary>
        /// Controls.Find(name, true) and Controls[name] match a control's Name property, not this
        /// field identifier. A lookup by a built string finds these panels only if each Name was
        /// set to the same text.
        /// </summary>
        private System.Windows.Forms.Panel DEVICECONFIG_VOIE_3;
        private System.Windows.Forms.Panel DEVICECONFIG_VOIE_2;
        private System.Windows.Forms.Panel DEVICECONFIG_VOIE_1;
        private System.Windows.Forms.FlowLayoutPanel FLP_voie;
        private System.Windows.Forms.FlowLayoutPanel FLP_com;
        private System.Windows.Forms.FlowLayoutPanel FLP_historique;
        private System.Windows.Forms.FlowLayoutPanel FLP_vitDeb;
        private System.Windows.Forms.FlowLayoutPanel FLP_reglage;
        private System.Windows.Forms.Panel PNL_typeSortie;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown NUD_inter;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.FlowLayoutPanel FLP_gen;
        /// <summary>
        /// The up and down arrows change Value by Increment, 1 by default. They stop at Minimum and
        /// Maximum rather than wrapping round.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_lum;
        private System.Windows.Forms.NumericUpDown NUD_contraste;
        /// <summary>
        /// When a ListBox allows several selections, they are reported through SelectedIndices.
        /// SelectedIndex then gives only the first selected index, or -1 when nothing is chosen.
        /// </summary>
        private System.Windows.Forms.ListBox LB_options;
        /// <summary>
        /// A separator takes no clicks. Hiding the items on either side of it does not hide the
        /// separator, so it can be left standing alone unless its own Visible is also cleared.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// ToolStripMenuItem check marks are independent of each other. Checking
        /// englishToolStripMenuItem does not clear françaisToolStripMenuItem, so keeping exactly
        /// one language marked means clearing the other in code.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem françaisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private EVBEBEX.Panel.GraphicPanel graphicPanel2;
        private System.Windows.Forms.ToolStripMenuItem retourAccueilToolStripMenuItem;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label LBL_date;
        private System.Windows.Forms.PictureBox PB_heure;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.PictureBox PB_schematisation1;
        private System.Windows.Forms.Panel PNL_Securite1;
        private System.Windows.Forms.Panel PNL_seuilTemp1;
        private System.Windows.Forms.FlowLayoutPanel FLP_alarme1;
        private System.Windows.Forms.Panel PNL_voie1;
        private System.Windows.Forms.Panel PNL_condition1;
        private System.Windows.Forms.Panel PNL_mode1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.NumericUpDown NUD_voieRelais2;
        private System.Windows.Forms.Label LBL_unitAlarme2;
        private System.Windows.Forms.Panel PNL_condition2;
        private System.Windows.Forms.Panel PNL_mode2;
        private System.Windows.Forms.PictureBox PB_schematisation2;
        private System.Windows.Forms.Panel PNL_seuilTemp2;
        private System.Windows.Forms.NumericUpDown NUD_seuil2Alarme2;
        private System.Windows.Forms.NumericUpDown NUD_seuil1Alarme2;
        private System.Windows.Forms.NumericUpDown NUD_tempo1Alarme2;
        private System.Windows.Forms.NumericUpDown NUD_tempo2Alarme2;
        private System.Windows.Forms.Panel PNL_Securite2;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.NumericUpDown NUD_voieRelais3;
        private System.Windows.Forms.Label LBL_unitAlarme3;
        private System.Windows.Forms.Panel PNL_condition3;
        private System.Windows.Forms.Panel PNL_mode3;
        private System.Windows.Forms.PictureBox PB_schematisation3;
        private System.Windows.Forms.Panel PNL_seuilTemp3;
        /// <summary>
        /// For Alarme3 and Alarme4, the two LBL_unitSeuil labels are private, while those of
        /// Alarme1 and Alarme2 are internal. Other types in the assembly can reach only the Alarme1
        /// and Alarme2 labels through their fields.
        /// </summary>
        private System.Windows.Forms.Label LBL_unitSeuil2Alarme3;
        private System.Windows.Forms.Label LBL_unitSeuil1Alarme3;
        private System.Windows.Forms.NumericUpDown NUD_seuil2Alarme3;
        private System.Windows.Forms.NumericUpDown NUD_seuil1Alarme3;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.NumericUpDown NUD_tempo1Alarme3;
        private System.Windows.Forms.NumericUpDown NUD_tempo2Alarme3;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Panel PNL_Securite3;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.NumericUpDown NUD_voieRelais4;
        private System.Windows.Forms.Label LBL_unitAlarme4;
        private System.Windows.Forms.Panel PNL_condition4;
        private System.Windows.Forms.Panel PNL_mode4;
        private System.Windows.Forms.PictureBox PB_schematisation4;
        private System.Windows.Forms.Panel PNL_seuilTemp4;
        private System.Windows.Forms.Label LBL_unitSeuil2Alarme4;
        private System.Windows.Forms.Label LBL_unitSeuil1Alarme4;
        private System.Windows.Forms.NumericUpDown NUD_seuil2Alarme4;
        private System.Windows.Forms.NumericUpDown NUD_seuil1Alarme4;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.NumericUpDown NUD_tempo1Alarme4;
        private System.Windows.Forms.NumericUpDown NUD_tempo2Alarme4;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel PNL_Securite4;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel29;
        /// <summary>
        /// fichierToolStripMenuItem, paramètresToolStripMenuItem1 and toolStripMenuItem2 are
        /// private, while paramètresToolStripMenuItem and most menu items declared after them are
        /// internal. The trailing 1 only makes paramètresToolStripMenuItem1 a separate identifier
        /// from paramètresToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem fichierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem paramètresToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// With ThreeState off, the default, a CheckBox switches only between Checked and
        /// Unchecked. If ThreeState is turned on, Checked also reads true for Indeterminate, so
        /// only CheckState tells the three apart.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.NumericUpDown numericUpDown11;
        /// <summary>
        /// A TrackBar's Value must lie within Minimum..Maximum, 0 to 10 by default, so assigning 11
        /// then throws ArgumentOutOfRangeException. Arrow keys move the slider by SmallChange, and
        /// Page keys and clicks on the track move it by LargeChange.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar2;
        /// <summary>
        /// Disabling a GroupBox disables all of its children. While the group is disabled, each
        /// child's Enabled reads false whatever its own setting is.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// From here the fields are internal rather than private, so other types in the same
        /// assembly can read and change these controls directly. Narrowing their access breaks
        /// those callers at compile time.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem commandesToolStripMenuItem;
        /// <summary>
        /// A ToolStripMenuItem whose Enabled is false raises no Click, and its ShortcutKeys do
        /// nothing either.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem lireConfigurationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ecrireConfigurationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem enregistrerConfigurationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem chargerConfigurationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem quitterToolStripMenuItem;
        /// <summary>
        /// A menu item with child items opens its drop-down when clicked, and its own Click still
        /// fires. Handling that click does not stop the submenu from opening.
        /// </summary>
        internal System.Windows.Forms.ToolStripMenuItem paramètresToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem communicationToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem langueToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem optionToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem aProposToolStripMenuItem;
        internal System.Windows.Forms.Label LBL_fixeUniteV1;
        internal System.Windows.Forms.Label LBL_fixeUniteV4;
        internal System.Windows.Forms.Label LBL_fixeUniteV3;
        internal System.Windows.Forms.Label LBL_fixeUniteV2;
        internal System.Windows.Forms.GroupBox GB_affichage;
        internal System.Windows.Forms.Label label138;
        internal System.Windows.Forms.Label label108;
        internal System.Windows.Forms.Label LBL_fixeRetroEclairage;
        internal System.Windows.Forms.Label LBL_fixeContraste;
        internal System.Windows.Forms.GroupBox GB_clavier;
        /// <summary>
        /// When neither button is checked, RB_clavierON.Checked and RB_clavierOFF.Checked are both
        /// false. Reading only one of them therefore cannot tell the OFF choice apart from no
        /// choice at all.
        /// </summary>
        internal System.Windows.Forms.RadioButton RB_clavierOFF;
        internal System.Windows.Forms.RadioButton RB_clavierON;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.GroupBox GB_dateHeure;
        internal System.Windows.Forms.GroupBox GB_options;
        /// <summary>
        /// TabControl.SelectedIndex is -1 while the control has no pages. The Selecting event,
        /// raised before a page change, can cancel it, while SelectedIndexChanged comes only after
        /// the change.
        /// </summary>
        internal System.Windows.Forms.TabControl TC_voie;
        internal System.Windows.Forms.Button BTN_mdp;
        internal System.Windows.Forms.Label label34;
        internal System.Windows.Forms.TabControl TC_alarmes;
        internal System.Windows.Forms.Label label36;
        internal System.Windows.Forms.Label LBL_unitSeuil2Alarme1;
        internal System.Windows.Forms.Label LBL_unitSeuil1Alarme1;
        internal System.Windows.Forms.Label LBL_fixeSeuilAlarme1;
        internal System.Windows.Forms.Label label38;
        internal System.Windows.Forms.Label label42;
        internal System.Windows.Forms.Label label43;
        /// <summary>
        /// SelectedIndexChanged also fires when code sets SelectedIndex, not only when the user
        /// chooses. Filling or loading a combo can therefore run its handlers before the rest of
        /// the form holds its values.
        /// </summary>
        internal System.Windows.Forms.ComboBox CMB_modeAlarme1;
        internal System.Windows.Forms.Label label44;
        internal System.Windows.Forms.Label label122;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label11;
        /// <summary>
        /// Each ON/OFF pair is two RadioButtons. Mutual exclusion only holds when both share the
        /// same parent container, so moving one into another panel lets both be checked at once.
        /// </summary>
        internal System.Windows.Forms.RadioButton RB_beepAlarme1_ON;
        internal System.Windows.Forms.RadioButton RB_beepAlarme1_OFF;
        /// <summary>
        /// RB_securiteAlarmes and RB_beepAlarmes use a plural Alarmes and no number, unlike the
        /// RB_securiteAlarme1..4 and RB_beepAlarme1..4 pairs. A name built from an alarm index
        /// never reaches them.
        /// </summary>
        internal System.Windows.Forms.RadioButton RB_securiteAlarmes_ON;
        internal System.Windows.Forms.RadioButton RB_securiteAlarmes_OFF;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.RadioButton RB_beepAlarmes_ON;
        internal System.Windows.Forms.RadioButton RB_beepAlarmes_OFF;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label45;
        internal System.Windows.Forms.Label label47;
        internal System.Windows.Forms.Label label48;
        internal System.Windows.Forms.ComboBox CMB_modeAlarme2;
        internal System.Windows.Forms.GroupBox GB_seuilRelais2;
        internal System.Windows.Forms.Label LBL_unitSeuil2Alarme2;
        internal System.Windows.Forms.Label LBL_unitSeuil1Alarme2;
        internal System.Windows.Forms.Label LBL_fixeSeuilAlarme2;
        internal System.Windows.Forms.Label label52;
        internal System.Windows.Forms.GroupBox GB_tempoRelais2;
        internal System.Windows.Forms.Label label53;
        internal System.Windows.Forms.Label label84;
        internal System.Windows.Forms.Label label85;
        internal System.Windows.Forms.Label label86;
        internal System.Windows.Forms.Label label87;
        internal System.Windows.Forms.Label label103;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme2_ON;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme2_OFF;
        internal System.Windows.Forms.RadioButton RB_beepAlarme2_ON;
        internal System.Windows.Forms.RadioButton RB_beepAlarme2_OFF;
        internal System.Windows.Forms.Label label54;
        internal System.Windows.Forms.Label label60;
        internal System.Windows.Forms.Label label61;
        internal System.Windows.Forms.ComboBox CMB_modeAlarme3;
        internal System.Windows.Forms.GroupBox GB_seuilRelais3;
        internal System.Windows.Forms.Label LBL_fixeSeuilAlarme3;
        internal System.Windows.Forms.Label label65;
        internal System.Windows.Forms.GroupBox GB_tempoRelais3;
        internal System.Windows.Forms.Label label66;
        internal System.Windows.Forms.Label label110;
        internal System.Windows.Forms.Label label123;
        internal System.Windows.Forms.Label label124;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme3_ON;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme3_OFF;
        internal System.Windows.Forms.RadioButton RB_beepAlarme3_ON;
        internal System.Windows.Forms.RadioButton RB_beepAlarme3_OFF;
        internal System.Windows.Forms.Label label67;
        internal System.Windows.Forms.Label label69;
        internal System.Windows.Forms.Label label70;
        internal System.Windows.Forms.ComboBox CMB_modeAlarme4;
        internal System.Windows.Forms.GroupBox GB_seuilRelais4;
        internal System.Windows.Forms.Label LBL_fixeSeuilAlarme4;
        internal System.Windows.Forms.Label label74;
        internal System.Windows.Forms.GroupBox GB_tempoRelais4;
        internal System.Windows.Forms.Label label75;
        internal System.Windows.Forms.Label label127;
        internal System.Windows.Forms.Label label128;
        internal System.Windows.Forms.Label label129;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme4_ON;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme4_OFF;
        internal System.Windows.Forms.RadioButton RB_beepAlarme4_ON;
        internal System.Windows.Forms.RadioButton RB_beepAlarme4_OFF;
        internal System.Windows.Forms.GroupBox GB_mesure;
        internal System.Windows.Forms.Label label24;
        /// <summary>
        /// Combo selections are read through their index or item. Inserting an item ahead of
        /// existing ones shifts every stored index after it.
        /// </summary>
        internal System.Windows.Forms.ComboBox CMB_moyenMesure;
        internal System.Windows.Forms.Label label23;
        internal System.Windows.Forms.GroupBox GB_compensation;
        internal System.Windows.Forms.Label label25;
        internal System.Windows.Forms.Label label26;
        internal System.Windows.Forms.ComboBox CMB_copensation;
        internal System.Windows.Forms.GroupBox GB_dimensions;
        internal System.Windows.Forms.Label label27;
        internal System.Windows.Forms.Label LBL_fixeLargeur;
        internal System.Windows.Forms.Label LBL_fixeLongueur;
        internal System.Windows.Forms.Label LBL_fixeDiametre;
        internal System.Windows.Forms.Label label32;
        internal System.Windows.Forms.Label label31;
        internal System.Windows.Forms.Label label33;
        /// <summary>
        /// GB_sortieV1 to GB_sortieV4 each come with an RB_ON_ESvN/RB_OFF_ESvN pair and
        /// LBL_UminVN/LBL_UmaxVN labels. GB_sortieV2 is declared last, well after the others, which
        /// changes nothing at runtime.
        /// </summary>
        internal System.Windows.Forms.GroupBox GB_sortieV1;
        internal System.Windows.Forms.Label label80;
        internal System.Windows.Forms.Label label81;
        internal System.Windows.Forms.Label label79;
        internal System.Windows.Forms.Label label78;
        internal System.Windows.Forms.Label LBL_UmaxV2;
        internal System.Windows.Forms.Label LBL_UminV2;
        internal System.Windows.Forms.Label LBL_UmaxV1;
        internal System.Windows.Forms.Label LBL_UminV1;
        internal System.Windows.Forms.GroupBox GB_sortieV3;
        internal System.Windows.Forms.Label LBL_UmaxV3;
        internal System.Windows.Forms.Label LBL_UminV3;
        internal System.Windows.Forms.Label label88;
        internal System.Windows.Forms.Label label89;
        /// <summary>
        /// Checking a RadioButton from code unchecks its siblings only while AutoCheck is true, the
        /// default. With AutoCheck off, both buttons of a pair can be Checked at once and must be
        /// cleared by code.
        /// </summary>
        internal System.Windows.Forms.RadioButton RB_OFF_ESv1;
        internal System.Windows.Forms.RadioButton RB_ON_ESv1;
        internal System.Windows.Forms.Label label90;
        internal System.Windows.Forms.RadioButton RB_OFF_ESv3;
        internal System.Windows.Forms.RadioButton RB_ON_ESv3;
        internal System.Windows.Forms.RadioButton RB_OFF_ESv2;
        internal System.Windows.Forms.RadioButton RB_ON_ESv2;
        internal System.Windows.Forms.Label label95;
        internal System.Windows.Forms.Label label93;
        internal System.Windows.Forms.GroupBox GB_sortieV4;
        internal System.Windows.Forms.Label label101;
        internal System.Windows.Forms.RadioButton RB_OFF_ESv4;
        internal System.Windows.Forms.RadioButton RB_ON_ESv4;
        internal System.Windows.Forms.Label LBL_UmaxV4;
        internal System.Windows.Forms.Label LBL_UminV4;
        internal System.Windows.Forms.Label label106;
        internal System.Windows.Forms.Label label107;
        internal System.Windows.Forms.GroupBox GB_ethernet;
        internal System.Windows.Forms.Label label116;
        internal System.Windows.Forms.GroupBox GB_RS232ModBus;
        internal System.Windows.Forms.Label label113;
        internal System.Windows.Forms.Label label114;
        internal System.Windows.Forms.RadioButton RB_reception_OFF;
        internal System.Windows.Forms.RadioButton RB_emission_ON;
        internal System.Windows.Forms.Label label115;
        internal System.Windows.Forms.Label label111;
        internal System.Windows.Forms.Label label118;
        internal System.Windows.Forms.Label label117;
        internal System.Windows.Forms.Label label112;
        internal System.Windows.Forms.RadioButton radioButton21;
        internal System.Windows.Forms.RadioButton radioButton22;
        internal System.Windows.Forms.Label label121;
        internal System.Windows.Forms.Label label120;
        internal System.Windows.Forms.Label label119;
        internal System.Windows.Forms.RadioButton radioButton3;
        internal System.Windows.Forms.RadioButton radioButton4;
        /// <summary>
        /// GraphicPanel comes from the EVBEBEX library rather than WinForms, so its behaviour
        /// is defined there.
        /// </summary>
        internal EVBEBEX.Panel.GraphicPanel PNL_es;
        internal EVBEBEX.Panel.GraphicPanel PNL_Communication;
        /// <summary>
        /// A Button whose Enabled is false raises no Click, and PerformClick on it does nothing
        /// either, because PerformClick first checks CanSelect.
        /// </summary>
        internal System.Windows.Forms.Button BTN_testV1;
        internal System.Windows.Forms.Button BTN_testV2;
        internal System.Windows.Forms.Button BTN_testV3;
        internal System.Windows.Forms.Button BTN_testV4;
        internal System.Windows.Forms.Label label77;
        internal System.Windows.Forms.Label LBL_integrationPressionModule;
        internal System.Windows.Forms.GroupBox GB_valNormatives;
        /// <summary>
        /// RB_ONPurge and RB_OFFPurge put ON and OFF before the word, unlike the _ON/_OFF suffix of
        /// the alarm pairs. A name pattern written for one style misses the other.
        /// </summary>
        internal System.Windows.Forms.GroupBox GB_purge;
        internal System.Windows.Forms.Label label16;
        internal System.Windows.Forms.Label label22;
        internal System.Windows.Forms.RadioButton RB_ONPurge;
        internal System.Windows.Forms.Label label21;
        internal System.Windows.Forms.RadioButton RB_OFFPurge;
        internal System.Windows.Forms.Label label20;
        internal System.Windows.Forms.Label label17;
        internal System.Windows.Forms.Label label18;
        internal System.Windows.Forms.Label label19;
        internal System.Windows.Forms.GroupBox GB_maintenanceEtalonnage;
        internal System.Windows.Forms.ListView LV_MaintEtalo;
        internal System.Windows.Forms.GroupBox GB_statutsCapteur;
        internal System.Windows.Forms.ListView LV_statutCapteur;
        internal System.Windows.Forms.GroupBox GB_integration;
        internal System.Windows.Forms.GroupBox GB_offsets;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        internal EVBEBEX.Panel.GraphicPanel PNL_vitDeb;
        internal EVBEBEX.Panel.GraphicPanel PNL_Generalite;
        internal EVBEBEX.Panel.GraphicPanel PNL_alarme;
        internal EVBEBEX.Panel.GraphicPanel PNL_voiePF;
        internal EVBEBEX.Panel.GraphicPanel PNL_reglages;
        internal EVBEBEX.Panel.GraphicPanel PNL_historique;
        internal System.Windows.Forms.GroupBox GB_seuilRelais1;
        internal System.Windows.Forms.GroupBox GB_tempoRelais1;
        internal System.Windows.Forms.Panel PNL_titre;
        internal System.Windows.Forms.Label LBL_fixeVsoft;
        internal System.Windows.Forms.Label LBL_fixeNumSerie;
        /// <summary>
        /// HoverGradientButton is also a EVBEBEX type. These buttons select which section
        /// panel is shown.
        /// </summary>
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_generalite;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_es;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_voies;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_communications;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_historique;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_vitDeb;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_alarme;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_reglages;
        internal System.Windows.Forms.GroupBox GB_sortieV2;
        internal EVBEBEX.Panel.GraphicPanel graphicPanel1;
        internal System.Windows.Forms.ComboBox CMB_typeSortieAnalog;
        internal System.Windows.Forms.ComboBox CMB_typeSection;
        /// <summary>
        /// GB_typeEntree is private, while RDB_analogOFF and RDB_numeriqueON after it are internal.
        /// Other types can change the two buttons but cannot reach their group through this field.
        /// </summary>
        private System.Windows.Forms.GroupBox GB_typeEntree;
        internal System.Windows.Forms.RadioButton RDB_analogOFF;
        internal System.Windows.Forms.RadioButton RDB_numeriqueON;
        /// <summary>
        /// The name textboxes exist per channel V1..V4, matching the other per-channel groups.
        /// </summary>
        private System.Windows.Forms.TextBox TXB_nomAkiV1;
        internal System.Windows.Forms.Label LBL_fixeNomV1;
        private System.Windows.Forms.TextBox TXB_nomAkiV2;
        internal System.Windows.Forms.Label LBL_fixeNomV2;
        private System.Windows.Forms.TextBox TXB_nomAkiV3;
        internal System.Windows.Forms.Label LBL_fixeNomV3;
        private System.Windows.Forms.TextBox TXB_nomAkiV4;
        internal System.Windows.Forms.Label LBL_fixeNomV4;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button BTN_stop;
        private System.Windows.Forms.Button BTN_start;
        internal System.Windows.Forms.GroupBox GB_lectureInstant;
        /// <summary>
        /// The grid declares only two columns, Voie and Mesure. Any row added to it must supply
        /// values in that order.
        /// </summary>
        internal System.Windows.Forms.DataGridView DGV_mesure;
        /// <summary>
        /// Voie and Mesure are text-box columns, so each cell displays its value through ToString
        /// unless a format is set. A row added with fewer values than there are columns leaves the
        /// remaining cells empty.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Voie;
        private System.Windows.Forms.DataGridViewTextBoxColumn Mesure;
        /// <summary>
        /// These controls may be changed only on the thread that created them. Code running on a
        /// worker thread has to go through Invoke or BeginInvoke to update them.
        /// </summary>
        internal System.Windows.Forms.GroupBox GB_graphique;
        internal System.Windows.Forms.RadioButton RB_tableau;
        /// <summary>
        /// Switching between RB_tableau and RB_graphique raises CheckedChanged on both buttons,
        /// once for the one turned off and once for the one turned on. A handler shared by both
        /// therefore runs twice for each switch.
        /// </summary>
        internal System.Windows.Forms.RadioButton RB_graphique;
        internal System.Windows.Forms.Label label82;
        /// <summary>
        /// The chart control comes from ElvaLia. It is the alternative view to the grid, chosen by
        /// RB_tableau / RB_graphique.
        /// </summary>
        private ElvaLia.UserChartControl UCC_mesure;
        /// <summary>
        /// Adding many items one by one makes a ListView repaint each time. Wrapping the additions
        /// in BeginUpdate and EndUpdate holds the repaint until the end.
        /// </summary>
        private System.Windows.Forms.ListView LV_hist;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        internal System.Windows.Forms.Button BTN_lireConf;
        internal System.Windows.Forms.Button BTN_chargerConf;
        private System.Windows.Forms.Panel PNL_accueil;
        /// <summary>
        /// CTRL_SwitchComplet is a custom control type. Nothing here defines its behaviour.
        /// </summary>
        private CTRL_SwitchComplet SWC_1;
        private CTRL_SwitchComplet SWC_2;
        private System.Windows.Forms.ToolStripMenuItem bootloaderToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        /// <summary>
        /// With SizeMode Normal, the default, a PictureBox draws its image full size from the
        /// top-left corner and crops whatever does not fit. Zoom scales the image to fit while
        /// keeping its aspect ratio.
        /// </summary>
        private System.Windows.Forms.PictureBox PB_configPC;
        /// <summary>
        /// Items can hold any object, which the combo shows through ToString, or through
        /// DisplayMember when it is bound. SelectedItem returns the object itself, so it must be
        /// cast back to the type that was added.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button BTN_testRelais1;
        private System.Windows.Forms.Button BTN_testRelais3;
        private System.Windows.Forms.Button BTN_testRelais2;
        internal System.Windows.Forms.GroupBox GB_switch;
        internal System.Windows.Forms.Label LBL_switch2;
        internal System.Windows.Forms.Label LBL_switch1;
        internal System.Windows.Forms.ToolStripMenuItem ajustageSortiesAnalogiquesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem correctionsCmeToolStripMenuItem;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_ecrire;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Panel PNL_legendeR1;
        private System.Windows.Forms.ListBox LB_legendeR1;
        internal System.Windows.Forms.Label LBL_uniteAltitude;
        /// <summary>
        /// NUD_Altitude's Minimum is 0 unless set otherwise, so typed negative values are pulled up
        /// to 0. A negative Value assigned in code throws rather than being clamped.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_Altitude;
        private System.Windows.Forms.NumericUpDown numericUpDown10;
        internal System.Windows.Forms.Label LBL_integrVitesseSonde1;
        internal System.Windows.Forms.ComboBox CMB_uniteDimension;
        internal System.Windows.Forms.Label LBL_unitSection;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel PNL_legendeR2;
        private System.Windows.Forms.ListBox LB_legendeR2;
        private System.Windows.Forms.Panel PNL_link;
        private System.Windows.Forms.ComboBox comboBox2;
        internal System.Windows.Forms.GroupBox GB_SortieAnalog;
        private System.Windows.Forms.Label LBL_typeSortie;
        private System.Windows.Forms.Panel panel31;
        internal EVBEBEX.MenuToolbar.HoverGradientButton hoverGradientButton1;
        private System.Windows.Forms.PictureBox PB_formule;
        /// <summary>
        /// This is the only public field. Code outside the assembly can reach the tooltip and
        /// change its texts.
        /// </summary>
        public System.Windows.Forms.ToolTip TT_legende;
        private System.Windows.Forms.ComboBox CMB_sondeV1;
        private System.Windows.Forms.ComboBox CMB_sondeV2;
        private System.Windows.Forms.ComboBox CMB_sondeV3;
        private System.Windows.Forms.ComboBox CMB_sondeV4;
        private System.Windows.Forms.Panel PNL_legendeR3;
        private System.Windows.Forms.ListBox LB_legendeR3;
        private System.Windows.Forms.Panel PNL_legendeR4;
        private System.Windows.Forms.ListBox LB_legendeR4;
        /// <summary>
        /// A NumericUpDown's default Maximum of 100 is below most of the 0 to 65535 port range. A
        /// value such as 1000 can only be assigned without ArgumentOutOfRangeException once Maximum
        /// is raised.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_port;
        internal System.Windows.Forms.Label LBL_port;
        private System.Windows.Forms.Label LBL_formatDate;
        private System.Windows.Forms.ComboBox CMB_formatHeure;
        private System.Windows.Forms.ComboBox CMB_formatDate;
        private System.Windows.Forms.Label LBL_formatHeure;
        private System.Windows.Forms.Button BTN_testRelais4;
        /// <summary>
        /// The MAC text box sits alongside the System.Net.NetworkInformation import, whose
        /// PhysicalAddress type can parse and format such values.
        /// </summary>
        private System.Windows.Forms.TextBox TXB_AdresseMAC;
        private System.Windows.Forms.Label LBL_AdresseMAC;
        private System.Windows.Forms.Panel panel32;
        internal System.Windows.Forms.RadioButton RB_bipToucheOFF;
        internal System.Windows.Forms.RadioButton RB_bipToucheON;
        internal System.Windows.Forms.Label LBL_bipTouche;
        /// <summary>
        /// The address, mask and gateway fields use the EVBEBEX IP control rather than a
        /// TextBox, so their values are read through that control's own members.
        /// </summary>
        private EVBEBEX.ControlIPAdress.CTRL_IPAddress TXB_adresseIP;
        private EVBEBEX.ControlIPAdress.CTRL_IPAddress TXB_Masque;
        private EVBEBEX.ControlIPAdress.CTRL_IPAddress TXB_passerelle;
        private System.Windows.Forms.ComboBox CMB_relais1;
        private System.Windows.Forms.ComboBox CMB_relais2;
        private System.Windows.Forms.ComboBox CMB_relais4;
        private System.Windows.Forms.ComboBox CMB_relais3;
        internal System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme1_ON;
        internal System.Windows.Forms.RadioButton RB_securiteAlarme1_OFF;
        internal System.Windows.Forms.Label LBL_fixeValeurNormative;
        private System.Windows.Forms.ComboBox CMB_valeurNormative;
        internal System.Windows.Forms.Label LBL_fixeTypeES1;
        internal System.Windows.Forms.ComboBox CMB_typeES1;
        internal System.Windows.Forms.ComboBox CMB_typeES2;
        internal System.Windows.Forms.Label LBL_fixeTypeES2;
        internal System.Windows.Forms.ComboBox CMB_typeES3;
        internal System.Windows.Forms.Label LBL_fixeTypeES3;
        internal System.Windows.Forms.ComboBox CMB_typeES4;
        internal System.Windows.Forms.Label LBL_fixeTypeES4;
        /// <summary>
        /// CMB_unitPAtmo and NUD_pAtmo are separate controls, so selecting another unit leaves the
        /// number in NUD_pAtmo as it was. Any conversion of that number has to be done by code when
        /// the selection changes.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_unitPAtmo;
        private System.Windows.Forms.NumericUpDown NUD_pAtmo;
        internal System.Windows.Forms.Label LBL_unitepAtmo;
        private System.Windows.Forms.Button BTN_modifierConditions1;
        private System.Windows.Forms.NumericUpDown NUD_ConditionsAlarme1;
        private System.Windows.Forms.Button BTN_modifierConditions2;
        private System.Windows.Forms.NumericUpDown NUD_ConditionsAlarme2;
        private System.Windows.Forms.Button BTN_modifierConditions3;
        private System.Windows.Forms.NumericUpDown NUD_ConditionsAlarme3;
        private System.Windows.Forms.Button BTN_modifierConditions4;
        private System.Windows.Forms.NumericUpDown NUD_ConditionsAlarme4;
        private System.Windows.Forms.FlowLayoutPanel FLP_relais2;
        private System.Windows.Forms.FlowLayoutPanel FLP_relais4;
        private System.Windows.Forms.FlowLayoutPanel FLP_relais3;
        internal EVBEBEX.MenuToolbar.HoverGradientButton BTN_relais;
        internal EVBEBEX.Panel.GraphicPanel PNL_relais;
        private System.Windows.Forms.FlowLayoutPanel FLP_relais1;
        /// <summary>
        /// CTRL_ExtendedTabControl is a custom tab control. Pages 7 to 9 follow it, and the _S1/_S2
        /// groups below repeat the airflow settings per probe.
        /// </summary>
        private CTRL_ExtendedTabControl ctrL_ExtendedTabControl1;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.TabPage tabPage9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        internal System.Windows.Forms.GroupBox GB_mesure_S1;
        /// <summary>
        /// The _S1 and _S2 sets mirror the unsuffixed coefficient, dimension, section and
        /// compensation fields. A change to one set usually needs the same change in the others.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_Cv_S1;
        internal System.Windows.Forms.Label LBL_coeffVitesse_S1;
        internal System.Windows.Forms.GroupBox GB_dimension_S1;
        /// <summary>
        /// The same holds for the _S1 dimension unit combo: changing its unit does not touch
        /// NUD_LargeurMM_S1, NUD_longueurMM_S1 or NUD_diametreMM_S1. Converting their numbers is
        /// left to code.
        /// </summary>
        internal System.Windows.Forms.ComboBox CMB_uniteDimension_S1;
        internal System.Windows.Forms.Label LBL_uniteDimensions_S1;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown NUD_LargeurMM_S1;
        private System.Windows.Forms.NumericUpDown NUD_longueurMM_S1;
        private System.Windows.Forms.NumericUpDown NUD_diametreMM_S1;
        internal System.Windows.Forms.Label LBL_largeur_S1;
        internal System.Windows.Forms.Label LBL_longueur_S1;
        internal System.Windows.Forms.Label LBL_diametre_S1;
        internal System.Windows.Forms.ComboBox CMB_typeSection_S1;
        internal System.Windows.Forms.Label LBL_typeSection_S1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        internal System.Windows.Forms.GroupBox GB_mesure_S2;
        private System.Windows.Forms.NumericUpDown NUD_Cv_S2;
        internal System.Windows.Forms.Label LBL_coeffVitesse_S2;
        internal System.Windows.Forms.GroupBox GB_dimension_S2;
        internal System.Windows.Forms.ComboBox CMB_uniteDimension_S2;
        internal System.Windows.Forms.Label LBL_uniteDimensions_S2;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.NumericUpDown NUD_LargeurMM_S2;
        private System.Windows.Forms.NumericUpDown NUD_longueurMM_S2;
        private System.Windows.Forms.NumericUpDown NUD_diametreMM_S2;
        internal System.Windows.Forms.Label LBL_largeur_S2;
        internal System.Windows.Forms.Label LBL_longueur_S2;
        internal System.Windows.Forms.Label LBL_diametre_S2;
        internal System.Windows.Forms.ComboBox CMB_typeSection_S2;
        internal System.Windows.Forms.Label LBL_typeSection_S2;
        internal System.Windows.Forms.Label label15;
        internal System.Windows.Forms.GroupBox GB_compensation_S1;
        internal System.Windows.Forms.GroupBox GB_compensation_S2;
        private System.Windows.Forms.NumericUpDown NUD_pAtmo_S2;
        internal System.Windows.Forms.Label LBL_altitude_S2;
        private System.Windows.Forms.NumericUpDown NUD_Altitude_S2;
        internal System.Windows.Forms.Label LBL_unitepAtmo_S2;
        private System.Windows.Forms.ComboBox CMB_unitPAtmo_S2;
        internal System.Windows.Forms.Label LBL_uniteAltitude_S2;
        private System.Windows.Forms.NumericUpDown NUD_pAtmo_S1;
        internal System.Windows.Forms.Label LBL_altitude_S1;
        private System.Windows.Forms.NumericUpDown NUD_Altitude_S1;
        private System.Windows.Forms.ComboBox CMB_unitPAtmo_S1;
        internal System.Windows.Forms.Label LBL_unitepAtmo_S1;
        internal System.Windows.Forms.Label LBL_uniteAltitude_S1;
        private System.Windows.Forms.NumericUpDown numericUpDown14;
        internal System.Windows.Forms.Label LBL_integrVitesseSonde2;
        private System.Windows.Forms.NumericUpDown numericUpDown13;
        internal System.Windows.Forms.Label LBL_integrationPressionSonde2;
        private System.Windows.Forms.NumericUpDown numericUpDown12;
        internal System.Windows.Forms.Label LBL_integrationPressionSonde1;
        private System.Windows.Forms.FlowLayoutPanel FLP_integration;
        private System.Windows.Forms.Panel PNL_integrModulePression;
        private System.Windows.Forms.Panel PNL_integrSonde1Pression;
        private System.Windows.Forms.Panel PNL_integrSonde2Pression;
        private System.Windows.Forms.Panel PNL_integrSonde1Vitesse;
        private System.Windows.Forms.Panel PNL_integrSonde2Vitesse;
        /// <summary>
        /// Only three analog input groups are declared (V1..V3), while most other per-channel sets
        /// go up to V4.
        /// </summary>
        internal System.Windows.Forms.GroupBox GB_entreV1;
        internal System.Windows.Forms.ComboBox CMB_typeEntre1;
        internal System.Windows.Forms.Label LBL_fixeTypeEntre1;
        private System.Windows.Forms.ComboBox CMB_posVirV1;
        internal System.Windows.Forms.Label LBL_posVirguleV1;
        internal System.Windows.Forms.RadioButton radioButton1;
        internal System.Windows.Forms.RadioButton radioButton2;
        internal System.Windows.Forms.Label label30;
        internal System.Windows.Forms.Label LBL_UmaxEntreV1;
        internal System.Windows.Forms.Label LBL_UminEntreV1;
        /// <summary>
        /// As with NUD_minV1 and NUD_maxV1, nothing ties NUD_minEntreV1 to NUD_maxEntreV1. Each box
        /// checks only its own range, so a minimum above the maximum is accepted.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_maxEntreV1;
        private System.Windows.Forms.NumericUpDown NUD_minEntreV1;
        internal System.Windows.Forms.Label LBL_maxEntreV1;
        internal System.Windows.Forms.Label LBL_minEntreV1;
        internal System.Windows.Forms.GroupBox GB_entreV2;
        internal System.Windows.Forms.ComboBox CMB_typeEntre2;
        internal System.Windows.Forms.Label LBL_fixeTypeEntre2;
        private System.Windows.Forms.ComboBox CMB_posVirV2;
        internal System.Windows.Forms.Label LBL_posVirguleV2;
        internal System.Windows.Forms.RadioButton radioButton5;
        internal System.Windows.Forms.RadioButton radioButton6;
        internal System.Windows.Forms.Label label46;
        internal System.Windows.Forms.Label LBL_UmaxEntreV2;
        internal System.Windows.Forms.Label LBL_UminEntreV2;
        private System.Windows.Forms.NumericUpDown NUD_maxEntreV2;
        private System.Windows.Forms.NumericUpDown NUD_minEntreV2;
        internal System.Windows.Forms.Label LBL_maxEntreV2;
        internal System.Windows.Forms.Label LBL_minEntreV2;
        internal System.Windows.Forms.GroupBox GB_entreV3;
        internal System.Windows.Forms.ComboBox CMB_typeEntre3;
        internal System.Windows.Forms.Label LBL_fixeTypeEntre3;
        private System.Windows.Forms.ComboBox CMB_posVirV3;
        internal System.Windows.Forms.Label LBL_posVirguleV3;
        internal System.Windows.Forms.RadioButton radioButton7;
        internal System.Windows.Forms.RadioButton radioButton8;
        internal System.Windows.Forms.Label label49;
        internal System.Windows.Forms.Label LBL_UmaxEntreV3;
        internal System.Windows.Forms.Label LBL_UminEntreV3;
        private System.Windows.Forms.NumericUpDown NUD_maxEntreV3;
        private System.Windows.Forms.NumericUpDown NUD_minEntreV3;
        internal System.Windows.Forms.Label LBL_maxEntreV3;
        internal System.Windows.Forms.Label LBL_minEntreV3;
        internal System.Windows.Forms.Label label105;
        /// <summary>
        /// Afficheur_digital_2013 is a custom display control, one for each of the four channels.
        /// </summary>
        private Afficheur_digital_2013 AD_1;
        private Afficheur_digital_2013 AD_2;
        private Afficheur_digital_2013 AD_3;
        private Afficheur_digital_2013 AD_4;
        /// <summary>
        /// Each channel has an appliance combo and a channel combo. The channel list depends on the
        /// appliance chosen, so the appliance combo should be filled first.
        /// </summary>
        private System.Windows.Forms.ComboBox CMB_appareilsV1;
        private System.Windows.Forms.ComboBox CMB_voieV1;
        private System.Windows.Forms.ComboBox CMB_voieV3;
        private System.Windows.Forms.ComboBox CMB_appareilsV3;
        private System.Windows.Forms.ComboBox CMB_voieV2;
        private System.Windows.Forms.ComboBox CMB_appareilsV2;
        private System.Windows.Forms.ComboBox CMB_voieV4;
        private System.Windows.Forms.ComboBox CMB_appareilsV4;
        internal System.Windows.Forms.Label LBL_sondeV1;
        internal System.Windows.Forms.Label LBL_sondeV2;
        internal System.Windows.Forms.Label LBL_sondeV3;
        internal System.Windows.Forms.Label LBL_sondeV4;
        internal System.Windows.Forms.Label LBL_relais1;
        internal System.Windows.Forms.Label LBL_relais2;
        internal System.Windows.Forms.Label LBL_relais4;
        internal System.Windows.Forms.Label LBL_relais3;
        /// <summary>
        /// GB_sonde1, GB_sonde2 and GB_module each pair a TXB_version, a TXB_numSerie and a TXB_nom
        /// box with internal labels of matching names. The text boxes themselves are private, so
        /// other types cannot read them through these fields.
        /// </summary>
        internal System.Windows.Forms.GroupBox GB_sonde1;
        private System.Windows.Forms.TextBox TXB_numSerieSonde1;
        private System.Windows.Forms.TextBox TXB_nomSonde1;
        private System.Windows.Forms.TextBox TXB_versionSonde1;
        internal System.Windows.Forms.GroupBox GB_sonde2;
        private System.Windows.Forms.TextBox TXB_versionSonde2;
        private System.Windows.Forms.TextBox TXB_numSerieSonde2;
        private System.Windows.Forms.TextBox TXB_nomSonde2;
        internal System.Windows.Forms.GroupBox GB_module;
        private System.Windows.Forms.TextBox TXB_versionModule;
        private System.Windows.Forms.TextBox TXB_numSerieModule;
        private System.Windows.Forms.TextBox TXB_nomModule;
        internal System.Windows.Forms.Label LBL_numSerieSonde1;
        internal System.Windows.Forms.Label LBL_nomSonde1;
        internal System.Windows.Forms.Label LBL_versionSonde1;
        internal System.Windows.Forms.Label LBL_versionSonde2;
        internal System.Windows.Forms.Label LBL_numSerieSonde2;
        internal System.Windows.Forms.Label LBL_nomSonde2;
        internal System.Windows.Forms.Label LBL_versionModule;
        internal System.Windows.Forms.Label LBL_numSerieModule;
        internal System.Windows.Forms.Label LBL_nomModule;
        internal System.Windows.Forms.Label LBL_fixeDateEtalonnage;
        /// <summary>
        /// These date boxes hold free text. If one is read with DateTime.Parse, the result follows
        /// the current culture, so the same text gives different dates: 03/04 is 3 April under
        /// fr-FR but March 4 under en-US, and unreadable text throws FormatException.
        /// </summary>
        private System.Windows.Forms.TextBox TXB_dateEtalonnageSonde1;
        internal System.Windows.Forms.Label LBL_dateEtalonnageSonde1;
        private System.Windows.Forms.TextBox TXB_dateEtalonnageSonde2;
        internal System.Windows.Forms.Label LBL_dateEtalonnageSonde2;
        private System.Windows.Forms.TextBox TXB_dateEtalonnageModule;
        internal System.Windows.Forms.Label LBL_dateEtalonnageModule;
        internal System.Windows.Forms.GroupBox GB_altitudeAppareil;
        private System.Windows.Forms.TextBox TXB_dateEtalonnageApp;
        /// <summary>
        /// There is one certification-type field for each of four targets: S1, A, M and S2. These
        /// line up with probe 1, appliance, module and probe 2 in the date text boxes above.
        /// </summary>
        private System.Windows.Forms.NumericUpDown NUD_typeCertifS1;
        private System.Windows.Forms.NumericUpDown NUD_typeCertifA;
        private System.Windows.Forms.NumericUpDown NUD_typeCertifM;
        private System.Windows.Forms.NumericUpDown NUD_typeCertifS2;
        internal System.Windows.Forms.GroupBox GB_typeThermocouple;
        internal System.Windows.Forms.Label LBL_typeThermocouple;
        private System.Windows.Forms.ComboBox CMB_typeThermocouple;
        /// <summary>
        /// ReadOnly on a TextBox blocks typing but not assignment from code. A read-only box still
        /// lets the user select and copy its text.
        /// </summary>
        private System.Windows.Forms.TextBox TXB_vSoft;
    }
}
