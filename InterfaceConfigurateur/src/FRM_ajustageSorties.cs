/*
 * Runs a step-by-step wizard that adjusts a device's analog outputs at two points each, in
 * current, voltage or both. The constructor reads the device's outputs and target counts and works
 * out which output types the device model allows. It hides choices, or jumps straight to the end
 * panel when nothing can be adjusted. Each click on the start/next button then stores the value
 * measured for the previous point, moves the step counter etape on, calls ForcerComptage for the
 * next output and count, and relabels the entry panel. Three panels share one spot and only one is
 * visible at a time: selection, entry and end.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using Appareils;
using Options_PF2013;
using SOFT_UTILS;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Assistant ajustage sorties
    /// </summary>
    internal partial class FRM_ajustageSorties : Form
    {
        /// <summary>
        /// Objet pour communiquer avec l'appareil selectionné
        /// </summary>
        private Poste_fixe_2013 app = null;
        /// <summary>
        /// Etape en cour
        /// </summary>
        private int etape = 1;
        /// <summary>
        /// Tableau contenant les comptages que l'on va viser
        /// </summary>
        private int[] comptages = new int[0];
        /// <summary>
        /// Tableau contenant les sorties que l'on va ajuster
        /// </summary>
        private int[] sorties = new int[0];
        /// <summary>
        /// Tableau contenant les types de sorties 
        /// </summary>
        private string[] types = new string[0];
        /// <summary>
        /// Type de sortie en cour d'ajustage
        /// </summary>
        private int typeEnCour = -1;
        /// <summary>
        /// Sortie en cour d'ajustage
        /// </summary>
        private int sortieEnCour = -1;
        /// <summary>
        /// Point d'ajustage en cour 
        /// </summary>
        private int pointEnCour = -1;
        /// <summary>
        /// Needs a device object. The arrays from RecupSorties and RecupPointAjustageSortie are
        /// read once here, and the steps later index them with output 0 or 1 and count 0 or 1.
        /// </summary>
        public FRM_ajustageSorties(Poste_fixe_2013 appareil)
        {
            InitializeComponent();

            this.app = appareil;

            sorties = app.RecupSorties();
            comptages = app.RecupPointAjustageSortie();

            // For the flanged class, the allowed types depend on domain, mode and CodeDesignation.
            // For example, BA in mode_1 gives current and voltage, while BV in mode_1 gives
            // voltage only. Every other class gets both types.
            if (app.Type == Poste_fixe_2013.Classe.Raccord_a_brides)
            {
                switch (app.Domaine)
                {
                    case Poste_fixe_2013.Type_Domaine.BA:
                    case Poste_fixe_2013.Type_Domaine.WH:
                        // Si appareil 1 fils
                        if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                        {
                            types = new string[2] { Traduction.GetTraduction("AJUSTAGE_Courant"),Traduction.GetTraduction("AJUSTAGE_Tension") };
                        }
                        // Sinon 2 fils
                        else if (app.Mode == Poste_fixe_2013.Type_Mode.mode_2)
                        {
                            types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Courant") };
                        }
                        break;
                    case Poste_fixe_2013.Type_Domaine.BV:
                    case Poste_fixe_2013.Type_Domaine.BG:
                    case Poste_fixe_2013.Type_Domaine.BX:
                    case Poste_fixe_2013.Type_Domaine.BXD:
                    case Poste_fixe_2013.Type_Domaine.BP:
                        // Si appareil 1 fils
                        if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                        {
                            types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Tension") };
                        }
                        // Sinon 2 fils
                        else if (app.Mode == Poste_fixe_2013.Type_Mode.mode_2)
                        {
                            types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Courant") };
                        }
                        break;
                    case Poste_fixe_2013.Type_Domaine.CD:
                    case Poste_fixe_2013.Type_Domaine.CDC:
                        if (app.CodeDesignation == 1 || app.CodeDesignation == 9)
                        {
                            if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                            {
                                types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Tension") };
                            }
                            else if (app.Mode == Poste_fixe_2013.Type_Mode.mode_2)
                            {
                                types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Courant") };
                            }
                        }
                        else if (app.CodeDesignation == 2 || app.CodeDesignation == 10)
                        {
                            // In this designation branch, mode_2 assigns nothing, so types stays
                            // empty and the switch below shows the end panel.
                            if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                            {
                                types = new string[2] { Traduction.GetTraduction("AJUSTAGE_Courant"), Traduction.GetTraduction("AJUSTAGE_Tension") };
                            }
                        }
                        break;
                    // A VP device whose CodeDesignation is neither 1, 17 nor 21 also leaves types
                    // empty.
                    case Poste_fixe_2013.Type_Domaine.VP:
                        if (app.CodeDesignation == 1)
                        {
                            if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                            {
                                types = new string[2] { Traduction.GetTraduction("AJUSTAGE_Courant"), Traduction.GetTraduction("AJUSTAGE_Tension") };
                            }
                            else if (app.Mode == Poste_fixe_2013.Type_Mode.mode_2)
                            {
                                types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Courant") };
                            }
                        }
                        else if (app.CodeDesignation == 17 || app.CodeDesignation == 21)
                        {
                            if (app.Mode == Poste_fixe_2013.Type_Mode.mode_1)
                            {
                                types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Tension") };
                            }
                            else if (app.Mode == Poste_fixe_2013.Type_Mode.mode_2)
                            {
                                types = new string[1] { Traduction.GetTraduction("AJUSTAGE_Courant") };
                            }
                        }
                        break;
                }
            }
            else
            {
                types = new string[2] { Traduction.GetTraduction("AJUSTAGE_Courant"), Traduction.GetTraduction("AJUSTAGE_Tension") };
            }

            // Each of the three checks below can on its own set etape to 10 and show the end panel
            // with a single Quit button. The later switches only change radio button visibility,
            // so they never bring the selection panel back. With more than two outputs no case
            // runs and the designer visibility is kept.
            switch (sorties.Length)
            {
                case 0:
                    PNL_1.Visible = false;
                    PNL_2.Visible = false;
                    PNL_3.Visible = true;
                    BTN_annuler.Visible = false;
                    BTN_demarer.Text = Traduction.GetTraduction("MENU_Quitter");
                    etape = 10;
                    break;
                case 1:
                    this.RB_sortie1.Visible = true;
                    this.RB_sortie2.Visible = false;
                    this.RB_toutesSortie.Visible = false;
                    break;
                case 2:
                    this.RB_sortie1.Visible = true;
                    this.RB_sortie2.Visible = true;
                    this.RB_toutesSortie.Visible = true;
                    break;
            }
            // Points 1 and 2 use comptages[0] and comptages[1]. No counts at all ends the wizard
            // here; exactly one count passes this check and is caught by the first click instead.
            if (comptages.Length <= 0)
            {
                PNL_1.Visible = false;
                PNL_2.Visible = false;
                PNL_3.Visible = true;
                BTN_annuler.Visible = false;
                BTN_demarer.Text = Traduction.GetTraduction("MENU_Quitter");
                etape = 10;
            }



            switch (types.Length)
            {
                case 0:
                    PNL_1.Visible = false;
                    PNL_2.Visible = false;
                    PNL_3.Visible = true;
                    BTN_annuler.Visible = false;
                    BTN_demarer.Text = Traduction.GetTraduction("MENU_Quitter");
                    etape = 10;
                    break;
                case 1:
                    // The stored types are translated strings, so this test compares them against
                    // the same translation lookup.
                    if (types[0] == Traduction.GetTraduction("AJUSTAGE_Courant"))
                    {
                        this.RB_courant.Visible = true;
                        this.RB_tension.Visible = false;
                        this.RB_toutType.Visible = false;
                    }
                    else if (types[0] == Traduction.GetTraduction("AJUSTAGE_Tension"))
                    {
                        this.RB_courant.Visible = false;
                        this.RB_tension.Visible = true;
                        // The designer checks the current button by default. Selecting voltage
                        // here stops the hidden current button from staying checked and routing
                        // the first click to the current steps.
                        this.RB_tension.Checked = true;
                        this.RB_toutType.Visible = false;
                    }
                    break;
                case 2:
                    this.RB_courant.Visible = true;
                    this.RB_tension.Visible = true;
                    this.RB_toutType.Visible = true;
                    break;
            }
            Traduction.Traduire(this);
        }

        /// <summary>
        /// Closes with Cancel and sends nothing to the device, so points written by earlier clicks
        /// are not reverted by this handler.
        /// </summary>
        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// The button's role depends on etape. Step 1 is the selection panel, steps 2 to 9 each
        /// show one point (output 1 or 2, current or voltage, point 1 or 2), step 11 shows the end
        /// panel, and step 10 closes with OK.
        /// </summary>
        private void BTN_demarer_Click(object sender, EventArgs e)
        {
            if (etape == 1)
            {
                // With fewer than two target counts, etape becomes 10, so the switch below closes
                // the form with OK in this same click.
                if (comptages.Length > 1)
                {
                    PNL_1.Visible = false;
                    PNL_2.Visible = true;
                    PNL_3.Visible = false;
                    BTN_demarer.Text = Traduction.GetTraduction("AJUSTAGE_Suivant");
                    // The first matching line picks the first step. Its case then runs in the
                    // switch during this same click, so the entry panel opens already on point 1.
                    // For example, all outputs with current only visits steps 2, 3, 6, 7, then 11.
                    // All outputs with all types visits every step from 2 to 9.
                    if ((RB_sortie1.Checked || RB_toutesSortie.Checked) && (RB_courant.Checked || RB_toutType.Checked)) etape = 2;
                    else if ((RB_sortie1.Checked && RB_tension.Checked) || (RB_toutesSortie.Checked && RB_tension.Checked)) etape = 4;
                    else if ((RB_sortie2.Checked || RB_toutesSortie.Checked) && (RB_courant.Checked || RB_toutType.Checked)) etape = 6;
                    else if ((RB_sortie2.Checked && RB_tension.Checked)) etape = 8;
                }
                else
                {
                    PNL_1.Visible = false;
                    PNL_2.Visible = false;
                    PNL_3.Visible = true;
                    BTN_annuler.Visible = false;
                    BTN_demarer.Text = Traduction.GetTraduction("MENU_Quitter");
                    etape = 10;
                } 
            }

            // Each click first stores the value typed for the point shown since the previous
            // click, and only then moves on, so this write must stay before the switch. The three
            // indices are all -1 before the first point and after the last, so the click that
            // leaves the selection panel and the Quit click write nothing. typeEnCour 0 is current and 1 is voltage;
            // sortieEnCour and pointEnCour are 0-based. The entry has 3 decimals and is sent as a
            // float, e.g. 4.004 mA.
            if (typeEnCour > -1 && pointEnCour > -1 && sortieEnCour > -1) app.EcrirePointAjustage((byte)sortieEnCour, (byte)(ushort)(pointEnCour), (byte)typeEnCour, Convert.ToSingle(NUD_valeur.Value));

            switch (etape)
            {
                // Sets the indices for the point now shown, so the next click's write stores the
                // value under output 0, current, point 0. It then calls ForcerComptage with output
                // sorties[0] and count comptages[0].
                case 2://ajustage sortie 1 , courant , pt1
                    typeEnCour = 0;
                    pointEnCour = 0;
                    sortieEnCour = 0;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 1";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique1");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Courant");
                    LBL_unite.Text = "mA";
                    // The translated instruction holds a %d placeholder, which is replaced with
                    // the number of the output being measured, here 1.
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d","1");

                    etape = 3;
                    app.ForcerComptage(sorties[0], comptages[0]);
                    break;
                case 3://ajustage sortie 1 , courant , pt2
                    typeEnCour = 0;
                    pointEnCour = 1;
                    sortieEnCour = 0;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 2";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique1");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Courant");
                    LBL_unite.Text = "mA";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "1");

                    // After point 2 of output 1 in current, the route goes to voltage on the same
                    // output if all types were chosen. Otherwise it goes to output 2 if all
                    // outputs were chosen, and otherwise to the end.
                    if (RB_toutType.Checked) etape = 4;
                    else if (RB_toutesSortie.Checked) etape = 6;
                    else etape = 11;
                    app.ForcerComptage(sorties[0], comptages[1]);
                    break;
                case 4://ajustage sortie 1 , tension , pt1
                    typeEnCour = 1;
                    pointEnCour = 0;
                    sortieEnCour = 0;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 1";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique1");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Tension");
                    LBL_unite.Text = "V";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "1");

                    etape = 5;
                    // Voltage point 1 uses the same count, comptages[0], as current point 1; only
                    // the typeEnCour written with the measured value differs.
                    app.ForcerComptage(sorties[0], comptages[0]);
                    break;
                case 5://ajustage sortie 1 , tension , pt2
                    typeEnCour = 1;
                    pointEnCour = 1;
                    sortieEnCour = 0;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 2";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique1");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Tension");
                    LBL_unite.Text = "V";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "1");

                    // After voltage on output 1, the route goes to output 2 in current when all
                    // outputs and all types are chosen. It goes to output 2 in voltage when all
                    // outputs and voltage only are chosen, and otherwise to the end.
                    if (RB_toutesSortie.Checked && RB_toutType.Checked) etape = 6;
                    else if (RB_toutesSortie.Checked && RB_tension.Checked) etape = 8;
                    else etape = 11;
                    app.ForcerComptage(sorties[0], comptages[1]);
                    break;
                // Steps 6 to 9 index sorties[1], which exists only when the device reported at
                // least two outputs. With a single output, the buttons leading here are hidden by
                // the constructor.
                case 6://ajustage sortie 2 , courant , pt1
                    typeEnCour = 0;
                    pointEnCour = 0;
                    sortieEnCour = 1;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 1";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique2");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Courant");
                    LBL_unite.Text = "mA";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "2");

                    etape = 7;
                    app.ForcerComptage(sorties[1], comptages[0]);
                    break;
                case 7://ajustage sortie 2 , courant , pt2
                    typeEnCour = 0;
                    pointEnCour = 1;
                    sortieEnCour = 1;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 2";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique2");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Courant");
                    LBL_unite.Text = "mA";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "2");

                    // After current on output 2, choosing all types continues to voltage on output
                    // 2; any other choice ends.
                    if (RB_toutType.Checked) etape = 8;
                    else etape = 11;
                    app.ForcerComptage(sorties[1], comptages[1]);
                    break;
                case 8://ajustage sortie 2, tension , pt1
                    typeEnCour = 1;
                    pointEnCour = 0;
                    sortieEnCour = 1;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 1"; ;
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique2");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Tension");
                    LBL_unite.Text = "V";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "2");

                    etape = 9;
                    app.ForcerComptage(sorties[1], comptages[0]);
                    break;
                case 9://ajustage sortie 2 , tension , pt2
                    typeEnCour = 1;
                    pointEnCour = 1;
                    sortieEnCour = 1;

                    LBL_pt1.Text = Traduction.GetTraduction("AJUSTAGE_Point") + " 2";
                    LBL_numSortie.Text = Traduction.GetTraduction("AJUSTAGE_SortieAnalogique2");
                    LBL_type.Text = Traduction.GetTraduction("AJUSTAGE_Tension");
                    LBL_unite.Text = "V";
                    LBL_infos1.Text = Traduction.GetTraduction("AJUSTAGE_Mesurer").Replace("%d", "2");

                    // This is the last possible point. The next click writes its value and reaches
                    // step 11.
                    etape = 11;
                    app.ForcerComptage(sorties[1], comptages[1]);
                    break;
                // Runs on a click that finds etape at 10, whether it was set by the constructor,
                // by the step 1 block or by step 11.
                case 10:
                    this.DialogResult = DialogResult.OK;
                    this.Close();
                    break;
                // The write before the switch has already stored the last point during this click.
                // The panel and button changes match the constructor's early exit, and the
                // following click closes through step 10.
                case 11: // fin
                    typeEnCour = -1;
                    pointEnCour = -1;
                    sortieEnCour = -1;
                    PNL_1.Visible = false;
                    PNL_2.Visible = false;
                    PNL_3.Visible = true;
                    BTN_annuler.Visible = false;
                    BTN_demarer.Text = Traduction.GetTraduction("MENU_Quitter");
                    etape = 10;
                    break;
            }

            // Clears the entry after every click, so no point starts with the previous point's
            // value. The control keeps the NumericUpDown default range of 0 to 100, since its
            // limits are not set.
            this.NUD_valeur.Value = new decimal(0);
        }
    }
}
