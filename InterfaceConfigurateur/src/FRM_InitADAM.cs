/*
 * Runs a four-step wizard that reads a serial module's address and speed and writes new values
 * back to it. BTN_suivant_Click drives the steps. Leaving step 2 calls DetectionModuleInit, which
 * opens the chosen COM port, reads the module name and its four current setting fields, and
 * preloads step 3's controls. Leaving step 3 calls EcritureConfigModule, which builds a command
 * from those saved fields and the operator's choices and sends it through the same appareil
 * object, so the write depends on a detection that succeeded. HexToInt and IntToHex convert
 * between the module's two-character hex fields and integers, and the form returns OK only after a
 * successful write.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Appareils;
using SOFT_BUSINESS.Classes;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Four-step wizard. Which panel is visible is the only record of the current step, so exactly
    /// one of PNL_panneau1 to PNL_panneau4 must be visible at a time.
    /// </summary>
    public class FRM_InitADAM : Form
    {
        private Label LBL_infos1;
        private Label LBL_infos2;
        private Label LBL_portCOM;
        private Button BTN_precedent;
        private Button BTN_suivant;
        private Button BTN_annuler;
        private Panel panel1;
        internal NumericUpDown NUD_portCOM;
        private Panel PNL_panneau1;
        private Panel PNL_panneau2;
        private PictureBox PB_infos3;
        private PictureBox PB_infos2;
        private PictureBox PB_infos1;
        private Label LBL_infos3;
        private Label LBL_messagesItalic;
        private Label label1;
        private Label label2;
        private Panel PNL_panneau3;
        private ComboBox CMB_vitesseCommunication;
        private NumericUpDown NUD_numEsclave;
        private Label LBL_vitesseCom;
        private Label LBL_numEsclave;
        private Label LBL_module;
        private Label LBL_typeModule;
        private PictureBox pictureBox1;
        private Label label3;
        private Label label4;
        private Panel PNL_panneau4;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        private PictureBox pictureBox4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Panel panel_Titre;
        private Label label9;
        private Label label_Titre;
        private PictureBox pictureBox_Titre;

        //Variables
        Module_ADAM appareil = null;
        /// <summary>
        /// Detection fills all four fields with two hex characters each. The write sends saveTT
        /// back as read and saveFF with one bit forced on, and saveAA is an accepted echo; CC is
        /// used only to preselect the speed.
        /// </summary>
        private string saveAA = ""; //numero d'esclave actuel
        private string saveTT = ""; //port de communication actuel
        private string CC = ""; //vitesse de transmission actuelle
        private string saveFF = ""; //format de transmission actuel

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        /// <param name="numPort">Numéro de port COM</param>
        public FRM_InitADAM(int numPort)
        {
            // The controls must exist before the port value and the speed list below are set.
            InitializeComponent();

            // The control accepts 1 to 255, and any other numPort makes this assignment throw from
            // the constructor.
            NUD_portCOM.Value = numPort;

            // Step 1 is the starting state, and BTN_suivant_Click reads these flags to decide
            // which step it is leaving.
            PNL_panneau1.Visible = true;
            PNL_panneau2.Visible = false;
            PNL_panneau3.Visible = false;
            PNL_panneau4.Visible = false;

            // Commentaire holds the speed code as a decimal number. It is matched against the code
            // read back from the module and must stay in step with the switch in
            // EcritureConfigModule.
            Configurations.Global.ListItem item = new Configurations.Global.ListItem();

            item.Constant = 2400;
            item.LabelString = "2400";
            item.Commentaire = "4";
            CMB_vitesseCommunication.Items.Add(item);

            item.Constant = 4800;
            item.LabelString = "4800";
            item.Commentaire = "5";
            CMB_vitesseCommunication.Items.Add(item);

            item.Constant = 9600;
            item.LabelString = "9600";
            item.Commentaire = "6";
            CMB_vitesseCommunication.Items.Add(item);

            item.Constant = 19200;
            item.LabelString = "19200";
            item.Commentaire = "7";
            CMB_vitesseCommunication.Items.Add(item);

            item.Constant = 38400;
            item.LabelString = "38400";
            item.Commentaire = "8";
            CMB_vitesseCommunication.Items.Add(item);

            // No entry uses code 9, so 115200 takes code 10 and the codes are not a contiguous
            // range.
            item.Constant = 115200;
            item.LabelString = "115200";
            item.Commentaire = "10";
            CMB_vitesseCommunication.Items.Add(item);

        }
        /// <summary>
        /// Returns true only when the name reply is non-empty and the settings reply parses. On
        /// success it has filled LBL_module, the four saved fields, the address and the speed
        /// selection, and it leaves appareil open for EcritureConfigModule. Each call builds a new
        /// Module_ADAM, replacing the one from any earlier detection, and a failure part way
        /// through can leave some fields already updated.
        /// </summary>
        bool DetectionModuleInit()
        {
            bool retVal = false;
            // Detection always opens the port at 9600 with address 0, whatever the module's stored
            // settings are.
            appareil = new Module_ADAM("COM" + NUD_portCOM.Value.ToString(), 9600, 0, "", null);

            //lecture du mode Init
            string reading = appareil.LectureNomModeINIT();
            // A null or empty name reply means no module answered, so nothing else is read and
            // false is returned.
            if (!String.IsNullOrEmpty(reading))
            {
                // The flag is set before the try so that any exception below can turn it back to
                // false.
                retVal = true;

                try
                {
                    // An unrecognised name yields code 0 and an empty label, but detection still
                    // counts as successful.
                    LBL_module.Text = getNomModuleADAM(GetCodeModuleADAM(reading));

                    //Lecture des paramètres actuels
                    reading = appareil.LectureParametreActuelModeINIT();
                    // The reply is read as four two-character hex fields. For example, "01020304"
                    // gives AA "01", TT "02", CC "03" and FF "04". A reply shorter than 8
                    // characters throws here, and the catch below turns detection into a failure.
                    saveAA = reading.Substring(0, 2);
                    saveTT = reading.Substring(2, 2);
                    CC = reading.Substring(4, 2);
                    saveFF = reading.Substring(6, 2);
                    // The control's minimum is 1, so a stored address of "00" throws here and
                    // detection reports failure.
                    NUD_numEsclave.Value = HexToInt(saveAA);
                    // 9600 stays selected when no entry matches CC.
                    CMB_vitesseCommunication.SelectedIndex = 2;

                    //Mise a jour CMB_vitesseCommunication
                    for (int i = 0; i <= CMB_vitesseCommunication.Items.Count - 1; i++)
                    {
                        // Every item was added as a ListItem in the constructor, so this cast
                        // holds for the whole list.
                        var item = (Configurations.Global.ListItem)CMB_vitesseCommunication.Items[i];
                        // A Commentaire that is not a decimal number throws in Convert.ToInt32,
                        // and this catch simply skips that entry.
                        try
                        {
                            // CC is hex while Commentaire is decimal, so CC "0A" gives 10, which
                            // selects the 115200 entry.
                            if (Convert.ToInt32(item.Commentaire) == HexToInt(CC))
                            {
                                CMB_vitesseCommunication.SelectedIndex = i;
                                break;
                            }
                        }
                        catch (Exception) { }
                    }
                }
                catch (Exception) { retVal = false; }
            }
            return retVal;
        }
        /// <summary>
        /// Builds "%", the address "00", the new address, saveTT unchanged, the speed code, the
        /// format byte, then CR. For example, address 5, saveTT "00", 9600 and saveFF "00" give
        /// "%0005000604\r". Returns false unless the reply echoes one of the two addresses.
        /// </summary>
        bool EcritureConfigModule()
        {
            // appareil is set only by DetectionModuleInit, and step 3 is reached only after that
            // call succeeds.
            bool retVal = false;

            string command = "%00";

            // The address control allows 1 to 255, so this always gives exactly two characters,
            // from "01" to "FF". newCommand is kept so the reply can be compared with it below.
            string newCommand = IntToHex((int)NUD_numEsclave.Value, 2);
            command += newCommand;

            // The transmission field goes back with the value read during detection, so it stays
            // unchanged on the module.
            command += saveTT;

            // A speed not listed here appends nothing, which leaves the command one field short.
            switch (((Configurations.Global.ListItem)CMB_vitesseCommunication.SelectedItem).Constant)
            {
                // These codes repeat the Commentaire values set in the constructor; for example
                // IntToHex(10, 2) gives "0A", the same field that detection reads back as 10.
                case 2400:
                    command += IntToHex(4, 2);
                    break;
                case 4800:
                    command += IntToHex(5, 2);
                    break;
                case 9600:
                    command += IntToHex(6, 2);
                    break;
                case 19200:
                    command += IntToHex(7, 2);
                    break;
                case 38400:
                    command += IntToHex(8, 2);
                    break;
                case 115200:
                    command += IntToHex(10, 2);
                    break;
            }

            // saveFF holds the two characters read at detection, so the format byte is rewritten
            // from its current value.
            int entier = HexToInt(saveFF);
            // Only bit 2 is forced on and the other bits are kept, so "00" becomes "04" and "80"
            // becomes "84".
            entier |= 4;//Mise a 1 du checksum
            command += IntToHex(entier, 2);

            // The carriage return ends the command, making 12 characters when every field has two
            // characters.
            command = command + '\r';

            //Ecriture du nouveau mode de communication
            string reading = appareil.EcrireCodeModeINIT(command);
            // Either the new or the previous address is accepted as the echo, and a null reply
            // matches neither.
            if (reading == '!' + newCommand | reading == '!' + saveAA)
            {
                retVal = true;
            }
            return retVal;
        }

        /// <summary>
        /// Reads uppercase hex only. Lowercase letters and other characters add nothing, and ""
        /// gives 0. For example, "1F" gives 1*16 + 15 = 31.
        /// </summary>
        int HexToInt(string hexStr)
        {
            int retVal = 0;
            if (hexStr != "")
            {
                for (int i = 0; i <= hexStr.Length - 1; i++)
                {
                    // Characters are taken from the right, so i is also the power of 16; "3A"
                    // gives 10 at i = 0, then 3*16 = 48 at i = 1, for a total of 58.
                    switch (hexStr[hexStr.Length - 1 - i].ToString())
                    {
                        case "0":
                        case "1":
                        case "2":
                        case "3":
                        case "4":
                        case "5":
                        case "6":
                        case "7":
                        case "8":
                        case "9":
                            // Every caller in this form passes a two-character field, so results
                            // stay within 0 to 255.
                            retVal += Convert.ToInt32(hexStr[hexStr.Length - 1 - i].ToString()) * (int)Math.Pow(16, i);
                            break;
                        case "A":
                            retVal += 10 * (int)Math.Pow(16, i);
                            break;
                        case "B":
                            retVal += 11 * (int)Math.Pow(16, i);
                            break;
                        case "C":
                            retVal += 12 * (int)Math.Pow(16, i);
                            break;
                        case "D":
                            retVal += 13 * (int)Math.Pow(16, i);
                            break;
                        case "E":
                            retVal += 14 * (int)Math.Pow(16, i);
                            break;
                        case "F":
                            retVal += 15 * (int)Math.Pow(16, i);
                            break;
                        default:
                            break;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Emits digits from the least significant up until 16^i exceeds the value, then left-pads
        /// with zeros to hexFormat, and longer results are never cut. For example, with format 2, 5
        /// gives "05", 31 gives "1F" and 0 gives "00".
        /// </summary>
        public string IntToHex(int entier, int hexFormat)
        {
            string retVal = "";
            // i counts the digits emitted, and tmp is the mask for the current one.
            int i = 0;
            int tmp = 0;
            do
            {
                i++;
                // Mask for the i-th hex digit, so 0x0F, then 0xF0, then 0xF00.
                tmp = (int)Math.Pow(16, i) - (int)Math.Pow(16, (i - 1));
                int x = entier & tmp;
                // For 31: at i = 1 the mask 0x0F gives 15, which is "F"; at i = 2 the mask 0xF0
                // gives 16, divided by 16 that is 1, so the result is "1F".
                retVal = HexChar((entier & tmp) / (int)Math.Pow(16, (i - 1)) % 16) + retVal;
            } while (!(Math.Pow(16, i) > entier));

            // A format of 0 means no padding, so the result has only as many digits as the loop
            // emitted.
            if (hexFormat != 0)
            {
                while (retVal.Length < hexFormat)
                {
                    retVal = "0" + retVal;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Expects 0 to 15. Any other value has decimal text longer than one character, and
        /// Convert.ToChar throws.
        /// </summary>
        public char HexChar(int val)
        {
            char retVal = new char();
            // Values 0 to 9 take the default branch, where their one-character decimal text is the
            // digit itself.
            switch (val)
            {
                case 10:
                    retVal = Convert.ToChar("A");
                    break;
                case 11:
                    retVal = Convert.ToChar("B");
                    break;
                case 12:
                    retVal = Convert.ToChar("C");
                    break;
                case 13:
                    retVal = Convert.ToChar("D");
                    break;
                case 14:
                    retVal = Convert.ToChar("E");
                    break;
                case 15:
                    retVal = Convert.ToChar("F");
                    break;
                default:
                    retVal = Convert.ToChar(val.ToString());
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Turns a code from GetCodeModuleADAM into the label shown in step 3; any other code,
        /// including the 0 given for an unrecognised name, gives an empty string.
        /// </summary>
        private string getNomModuleADAM(int code)
        {
            string retVal = "";
            switch (code)
            {
                case 0x4015:
                    retVal = "MD120";
                    break;
                case 0x4016:
                    retVal = "MD140";
                    break;
                case 0x4017:
                    retVal = "MD100";
                    break;
                case 0x4018:
                    retVal = "MD160";
                    break;
                case 0x4051:
                    retVal = "MD180";
                    break;
                case 0x4068:
                    retVal = "MR100";
                    break;
                case 0x4150:
                    retVal = "MD190";
                    break;
                default:
                    retVal = "";
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// The name must match exactly. "4015T" maps to 0x4016, so the label comes from that code,
        /// not from the name.
        /// </summary>
        private int GetCodeModuleADAM(string nomADAM)
        {
            int retVal = 0;
            switch (nomADAM)
            {
                case "4015":
                    retVal = 0x4015;
                    break;
                case "4015T":
                    retVal = 0x4016;
                    break;
                case "4017P":
                    retVal = 0x4017;
                    break;
                case "4018P":
                    retVal = 0x4018;
                    break;
                case "4051":
                    retVal = 0x4051;
                    break;
                case "4068":
                    retVal = 0x4068;
                    break;
                case "4150":
                    retVal = 0x4150;
                    break;
                default:
                    retVal = 0;
                    break;
            }
            return retVal;
        }

        private void BTN_annuler_Click(object sender, EventArgs e)
        {
            // The caller sees Cancel, and no serial exchange takes place on this path.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only one branch runs per click, chosen by the step being left, and a failed serial
        /// exchange leaves the operator on the same step with an error message.
        /// </summary>
        private void BTN_suivant_Click(object sender, EventArgs e)
        {
            // Buttons stay disabled while the current step's serial exchange runs, and are enabled
            // again at the end whichever branch ran.
            Cursor = Cursors.WaitCursor;

            //UI
            BTN_annuler.Enabled = false;
            BTN_suivant.Enabled = false;
            BTN_precedent.Enabled = false;

            // Step 1 only collects the port number, which is read later when detection builds the
            // port name.
            if (PNL_panneau1.Visible) //on vient d'4etre sur le premier panneau
            {
                PNL_panneau1.Visible = false;
                PNL_panneau2.Visible = true;
                PNL_panneau3.Visible = false;
                PNL_panneau4.Visible = false;

                BTN_precedent.Visible = true;
                BTN_annuler.Visible = true;
            }
            else if (PNL_panneau2.Visible)
            {
                // Detection runs again every time the operator leaves step 2, so it reloads the
                // module's settings into step 3 and replaces any earlier choices.
                if (DetectionModuleInit())
                {

                    PNL_panneau1.Visible = false;
                    PNL_panneau2.Visible = false;
                    PNL_panneau3.Visible = true;
                    PNL_panneau4.Visible = false;

                    BTN_precedent.Visible = true;
                    BTN_annuler.Visible = true;
                }
                else
                {
                    // The wizard stays on step 2, so the operator can change the port or the
                    // module's state and click again.
                    MessageBox.Show("Erreur lors de la detection du module");
                }
            }
            else if (PNL_panneau3.Visible)
            {
                if (EcritureConfigModule())
                {
                    PNL_panneau1.Visible = false;
                    PNL_panneau2.Visible = false;
                    PNL_panneau3.Visible = false;
                    PNL_panneau4.Visible = true;

                    // Back and cancel are hidden once the configuration is written, so the only
                    // button left ends the wizard with OK.
                    BTN_precedent.Visible = false;
                    BTN_annuler.Visible = false;
                    BTN_suivant.Text = "Terminer";
                }
                else { MessageBox.Show("Erreur lors de l'écriture de la configuration"); }
            }
            else if (PNL_panneau4.Visible)
            {
                // OK is only reachable from step 4, which requires a write that succeeded.
                DialogResult = DialogResult.OK;
                Close();
            }

            //UI
            BTN_annuler.Enabled = true;
            BTN_suivant.Enabled = true;
            BTN_precedent.Enabled = true;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Going back never talks to the module. Returning to step 2 and clicking Next again runs
        /// detection a second time.
        /// </summary>
        private void BTN_precedent_Click(object sender, EventArgs e)
        {
            // Next and Cancel are made visible again in case they were hidden earlier.
            BTN_suivant.Visible = true;
            BTN_annuler.Visible = true;

            if (PNL_panneau2.Visible)
            {
                // Step 1 has no previous step.
                BTN_precedent.Enabled = false;

                PNL_panneau1.Visible = true;
                PNL_panneau2.Visible = false;
                PNL_panneau3.Visible = false;
                PNL_panneau4.Visible = false;
            }
            else if (PNL_panneau3.Visible)
            {
                // From step 3 the operator returns to step 2, which still has a previous step, so
                // Back stays enabled.
                BTN_precedent.Enabled = true;

                PNL_panneau1.Visible = false;
                PNL_panneau2.Visible = true;
                PNL_panneau3.Visible = false;
                PNL_panneau4.Visible = false;
            }
            else if (PNL_panneau4.Visible)
            {
                BTN_precedent.Enabled = true;

                PNL_panneau1.Visible = false;
                PNL_panneau2.Visible = false;
                PNL_panneau3.Visible = true;
                PNL_panneau4.Visible = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when it was created; disposal then continues in the base
            // Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region IHM

        /// <summary>
        /// All four step panels sit in the same area below the title bar, so visibility alone tells
        /// them apart. The 1 to 255 ranges set here for the port and address controls are what the
        /// constructor's port assignment and detection's address assignment rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FRM_InitADAM));
            this.LBL_infos1 = new System.Windows.Forms.Label();
            this.LBL_infos2 = new System.Windows.Forms.Label();
            this.LBL_portCOM = new System.Windows.Forms.Label();
            this.NUD_portCOM = new System.Windows.Forms.NumericUpDown();
            this.BTN_precedent = new System.Windows.Forms.Button();
            this.BTN_suivant = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PNL_panneau1 = new System.Windows.Forms.Panel();
            this.PNL_panneau2 = new System.Windows.Forms.Panel();
            this.PB_infos3 = new System.Windows.Forms.PictureBox();
            this.PB_infos2 = new System.Windows.Forms.PictureBox();
            this.PB_infos1 = new System.Windows.Forms.PictureBox();
            this.LBL_infos3 = new System.Windows.Forms.Label();
            this.LBL_messagesItalic = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.PNL_panneau3 = new System.Windows.Forms.Panel();
            this.CMB_vitesseCommunication = new System.Windows.Forms.ComboBox();
            this.NUD_numEsclave = new System.Windows.Forms.NumericUpDown();
            this.LBL_vitesseCom = new System.Windows.Forms.Label();
            this.LBL_numEsclave = new System.Windows.Forms.Label();
            this.LBL_module = new System.Windows.Forms.Label();
            this.LBL_typeModule = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.PNL_panneau4 = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panel_Titre = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.label_Titre = new System.Windows.Forms.Label();
            this.pictureBox_Titre = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_portCOM)).BeginInit();
            this.PNL_panneau1.SuspendLayout();
            this.PNL_panneau2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos1)).BeginInit();
            this.PNL_panneau3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_numEsclave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.PNL_panneau4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panel_Titre.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).BeginInit();
            this.SuspendLayout();
            // 
            // LBL_infos1
            // 
            this.LBL_infos1.AutoSize = true;
            this.LBL_infos1.Location = new System.Drawing.Point(20, 10);
            this.LBL_infos1.Name = "LBL_infos1";
            this.LBL_infos1.Size = new System.Drawing.Size(386, 39);
            this.LBL_infos1.TabIndex = 1;
            this.LBL_infos1.Text = resources.GetString("LBL_infos1.Text");
            // 
            // LBL_infos2
            // 
            this.LBL_infos2.AutoSize = true;
            this.LBL_infos2.Location = new System.Drawing.Point(48, 88);
            this.LBL_infos2.Name = "LBL_infos2";
            this.LBL_infos2.Size = new System.Drawing.Size(346, 26);
            this.LBL_infos2.TabIndex = 2;
            this.LBL_infos2.Text = "Si vous possédez plusieurs modules, seul l\'appareil à reconfigurer devra \r\nêtre en" +
    " mode INIT*, tous les autres doivent rester en mode normal.\r\n";
            // 
            // LBL_portCOM
            // 
            this.LBL_portCOM.AutoSize = true;
            this.LBL_portCOM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_portCOM.Location = new System.Drawing.Point(97, 139);
            this.LBL_portCOM.Name = "LBL_portCOM";
            this.LBL_portCOM.Size = new System.Drawing.Size(227, 13);
            this.LBL_portCOM.TabIndex = 3;
            this.LBL_portCOM.Text = "Veuillez préciser le numéro de port COM utilisé:";
            // 
            // NUD_portCOM
            // 
            this.NUD_portCOM.Location = new System.Drawing.Point(337, 137);
            this.NUD_portCOM.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_portCOM.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_portCOM.Name = "NUD_portCOM";
            this.NUD_portCOM.Size = new System.Drawing.Size(76, 20);
            this.NUD_portCOM.TabIndex = 4;
            this.NUD_portCOM.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // BTN_precedent
            // 
            this.BTN_precedent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_precedent.Enabled = false;
            this.BTN_precedent.Location = new System.Drawing.Point(178, 287);
            this.BTN_precedent.Name = "BTN_precedent";
            this.BTN_precedent.Size = new System.Drawing.Size(87, 23);
            this.BTN_precedent.TabIndex = 5;
            this.BTN_precedent.Text = "< Précedent";
            this.BTN_precedent.UseVisualStyleBackColor = true;
            this.BTN_precedent.Click += new System.EventHandler(this.BTN_precedent_Click);
            // 
            // BTN_suivant
            // 
            this.BTN_suivant.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_suivant.Location = new System.Drawing.Point(271, 287);
            this.BTN_suivant.Name = "BTN_suivant";
            this.BTN_suivant.Size = new System.Drawing.Size(87, 23);
            this.BTN_suivant.TabIndex = 6;
            this.BTN_suivant.Text = "Suivant >";
            this.BTN_suivant.UseVisualStyleBackColor = true;
            this.BTN_suivant.Click += new System.EventHandler(this.BTN_suivant_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_annuler.Location = new System.Drawing.Point(362, 287);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(87, 23);
            this.BTN_annuler.TabIndex = 7;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = true;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Location = new System.Drawing.Point(2, 272);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(456, 4);
            this.panel1.TabIndex = 8;
            // 
            // PNL_panneau1
            // 
            this.PNL_panneau1.Controls.Add(this.LBL_infos1);
            this.PNL_panneau1.Controls.Add(this.LBL_infos2);
            this.PNL_panneau1.Controls.Add(this.LBL_portCOM);
            this.PNL_panneau1.Controls.Add(this.NUD_portCOM);
            this.PNL_panneau1.Location = new System.Drawing.Point(0, 92);
            this.PNL_panneau1.Name = "PNL_panneau1";
            this.PNL_panneau1.Size = new System.Drawing.Size(461, 179);
            this.PNL_panneau1.TabIndex = 9;
            // 
            // PNL_panneau2
            // 
            this.PNL_panneau2.Controls.Add(this.PB_infos3);
            this.PNL_panneau2.Controls.Add(this.PB_infos2);
            this.PNL_panneau2.Controls.Add(this.PB_infos1);
            this.PNL_panneau2.Controls.Add(this.LBL_infos3);
            this.PNL_panneau2.Controls.Add(this.LBL_messagesItalic);
            this.PNL_panneau2.Controls.Add(this.label1);
            this.PNL_panneau2.Controls.Add(this.label2);
            this.PNL_panneau2.Location = new System.Drawing.Point(0, 91);
            this.PNL_panneau2.Name = "PNL_panneau2";
            this.PNL_panneau2.Size = new System.Drawing.Size(461, 179);
            this.PNL_panneau2.TabIndex = 10;
            // 
            // PB_infos3
            // 
            this.PB_infos3.Image = ((System.Drawing.Image)(resources.GetObject("PB_infos3.Image")));
            this.PB_infos3.Location = new System.Drawing.Point(11, 105);
            this.PB_infos3.Name = "PB_infos3";
            this.PB_infos3.Size = new System.Drawing.Size(25, 25);
            this.PB_infos3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_infos3.TabIndex = 19;
            this.PB_infos3.TabStop = false;
            // 
            // PB_infos2
            // 
            this.PB_infos2.Image = global::InterfaceConfigurateur.Properties.Resources.glass_numbers_2;
            this.PB_infos2.Location = new System.Drawing.Point(11, 58);
            this.PB_infos2.Name = "PB_infos2";
            this.PB_infos2.Size = new System.Drawing.Size(25, 25);
            this.PB_infos2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_infos2.TabIndex = 18;
            this.PB_infos2.TabStop = false;
            // 
            // PB_infos1
            // 
            this.PB_infos1.Image = ((System.Drawing.Image)(resources.GetObject("PB_infos1.Image")));
            this.PB_infos1.Location = new System.Drawing.Point(11, 10);
            this.PB_infos1.Name = "PB_infos1";
            this.PB_infos1.Size = new System.Drawing.Size(25, 25);
            this.PB_infos1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.PB_infos1.TabIndex = 17;
            this.PB_infos1.TabStop = false;
            // 
            // LBL_infos3
            // 
            this.LBL_infos3.AutoSize = true;
            this.LBL_infos3.Location = new System.Drawing.Point(48, 111);
            this.LBL_infos3.Name = "LBL_infos3";
            this.LBL_infos3.Size = new System.Drawing.Size(163, 13);
            this.LBL_infos3.TabIndex = 16;
            this.LBL_infos3.Text = "Remettre le module sous tension.";
            // 
            // LBL_messagesItalic
            // 
            this.LBL_messagesItalic.AutoSize = true;
            this.LBL_messagesItalic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_messagesItalic.Location = new System.Drawing.Point(171, 155);
            this.LBL_messagesItalic.Name = "LBL_messagesItalic";
            this.LBL_messagesItalic.Size = new System.Drawing.Size(279, 13);
            this.LBL_messagesItalic.TabIndex = 15;
            this.LBL_messagesItalic.Text = "Cliquez sur suivant lorsque ces 3 étapes ont été réalisées.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(317, 39);
            this.label1.TabIndex = 14;
            this.label1.Text = "Basculer en mode INIT* \r\n(en positionnant l\'interupteur sur INIT si le module en " +
    "possède un, \r\nen reliant les bornes INIT* et GND sinon)\r\n";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(48, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(212, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Mettre l\'appareil à reconfigurer hors tension.";
            // 
            // PNL_panneau3
            // 
            this.PNL_panneau3.Controls.Add(this.CMB_vitesseCommunication);
            this.PNL_panneau3.Controls.Add(this.NUD_numEsclave);
            this.PNL_panneau3.Controls.Add(this.LBL_vitesseCom);
            this.PNL_panneau3.Controls.Add(this.LBL_numEsclave);
            this.PNL_panneau3.Controls.Add(this.LBL_module);
            this.PNL_panneau3.Controls.Add(this.LBL_typeModule);
            this.PNL_panneau3.Controls.Add(this.pictureBox1);
            this.PNL_panneau3.Controls.Add(this.label3);
            this.PNL_panneau3.Controls.Add(this.label4);
            this.PNL_panneau3.Location = new System.Drawing.Point(0, 92);
            this.PNL_panneau3.Name = "PNL_panneau3";
            this.PNL_panneau3.Size = new System.Drawing.Size(461, 179);
            this.PNL_panneau3.TabIndex = 11;
            // 
            // CMB_vitesseCommunication
            // 
            this.CMB_vitesseCommunication.FormattingEnabled = true;
            this.CMB_vitesseCommunication.Location = new System.Drawing.Point(178, 108);
            this.CMB_vitesseCommunication.Name = "CMB_vitesseCommunication";
            this.CMB_vitesseCommunication.Size = new System.Drawing.Size(104, 21);
            this.CMB_vitesseCommunication.TabIndex = 25;
            // 
            // NUD_numEsclave
            // 
            this.NUD_numEsclave.Location = new System.Drawing.Point(178, 82);
            this.NUD_numEsclave.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.NUD_numEsclave.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.NUD_numEsclave.Name = "NUD_numEsclave";
            this.NUD_numEsclave.Size = new System.Drawing.Size(59, 20);
            this.NUD_numEsclave.TabIndex = 24;
            this.NUD_numEsclave.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LBL_vitesseCom
            // 
            this.LBL_vitesseCom.AutoSize = true;
            this.LBL_vitesseCom.Location = new System.Drawing.Point(39, 112);
            this.LBL_vitesseCom.Name = "LBL_vitesseCom";
            this.LBL_vitesseCom.Size = new System.Drawing.Size(133, 13);
            this.LBL_vitesseCom.TabIndex = 23;
            this.LBL_vitesseCom.Text = "Vitesse de communication:";
            // 
            // LBL_numEsclave
            // 
            this.LBL_numEsclave.AutoSize = true;
            this.LBL_numEsclave.Location = new System.Drawing.Point(77, 85);
            this.LBL_numEsclave.Name = "LBL_numEsclave";
            this.LBL_numEsclave.Size = new System.Drawing.Size(95, 13);
            this.LBL_numEsclave.TabIndex = 22;
            this.LBL_numEsclave.Text = "Numéro d\'esclave:";
            // 
            // LBL_module
            // 
            this.LBL_module.AutoSize = true;
            this.LBL_module.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LBL_module.Location = new System.Drawing.Point(175, 61);
            this.LBL_module.Name = "LBL_module";
            this.LBL_module.Size = new System.Drawing.Size(41, 13);
            this.LBL_module.TabIndex = 21;
            this.LBL_module.Text = "label1";
            // 
            // LBL_typeModule
            // 
            this.LBL_typeModule.AutoSize = true;
            this.LBL_typeModule.Location = new System.Drawing.Point(86, 61);
            this.LBL_typeModule.Name = "LBL_typeModule";
            this.LBL_typeModule.Size = new System.Drawing.Size(86, 13);
            this.LBL_typeModule.TabIndex = 20;
            this.LBL_typeModule.Text = "Type de module:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(8, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(25, 25);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(221, 155);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(231, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Cliquez sur suivant pour valider la configuration.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(45, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(248, 13);
            this.label4.TabIndex = 17;
            this.label4.Text = "Choisir les nouveaux paramètres de communication";
            // 
            // PNL_panneau4
            // 
            this.PNL_panneau4.Controls.Add(this.pictureBox2);
            this.PNL_panneau4.Controls.Add(this.pictureBox3);
            this.PNL_panneau4.Controls.Add(this.pictureBox4);
            this.PNL_panneau4.Controls.Add(this.label5);
            this.PNL_panneau4.Controls.Add(this.label6);
            this.PNL_panneau4.Controls.Add(this.label7);
            this.PNL_panneau4.Controls.Add(this.label8);
            this.PNL_panneau4.Location = new System.Drawing.Point(0, 90);
            this.PNL_panneau4.Name = "PNL_panneau4";
            this.PNL_panneau4.Size = new System.Drawing.Size(461, 179);
            this.PNL_panneau4.TabIndex = 12;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(11, 105);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(25, 25);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
            this.pictureBox3.Location = new System.Drawing.Point(11, 58);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(25, 25);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox3.TabIndex = 18;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
            this.pictureBox4.Location = new System.Drawing.Point(11, 10);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(25, 25);
            this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox4.TabIndex = 17;
            this.pictureBox4.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(48, 111);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(163, 13);
            this.label5.TabIndex = 16;
            this.label5.Text = "Remettre le module sous tension.";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(133, 155);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(318, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Cliquez sur terminé lorsque ces toutes les étapes ont été réalisées.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(48, 52);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(330, 39);
            this.label7.TabIndex = 14;
            this.label7.Text = "Basculer en mode normal \r\n(en positionnant l\'interrupteur sur normal si le module" +
    " en possède un, \r\nen retirant la jonction des bornes INIT* et GND sinon)\r\n";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(48, 18);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(197, 13);
            this.label8.TabIndex = 13;
            this.label8.Text = "Mettre l\'appareil reconfiguré hors-tension";
            // 
            // panel_Titre
            // 
            this.panel_Titre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(30)))), ((int)(((byte)(60)))));
            this.panel_Titre.Controls.Add(this.label9);
            this.panel_Titre.Controls.Add(this.label_Titre);
            this.panel_Titre.Controls.Add(this.pictureBox_Titre);
            this.panel_Titre.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_Titre.Location = new System.Drawing.Point(0, 0);
            this.panel_Titre.Name = "panel_Titre";
            this.panel_Titre.Size = new System.Drawing.Size(461, 84);
            this.panel_Titre.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(80, 45);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(376, 37);
            this.label9.TabIndex = 2;
            this.label9.Text = "Procédure de reconfiguration";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Titre
            // 
            this.label_Titre.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Titre.ForeColor = System.Drawing.Color.White;
            this.label_Titre.Location = new System.Drawing.Point(80, 2);
            this.label_Titre.Name = "label_Titre";
            this.label_Titre.Size = new System.Drawing.Size(376, 48);
            this.label_Titre.TabIndex = 1;
            this.label_Titre.Text = "Configuration des paramètres de communication";
            this.label_Titre.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Titre
            // 
            this.pictureBox_Titre.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox_Titre.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.BackgroundImage")));
            this.pictureBox_Titre.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox_Titre.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_Titre.Image")));
            this.pictureBox_Titre.Location = new System.Drawing.Point(10, 10);
            this.pictureBox_Titre.Name = "pictureBox_Titre";
            this.pictureBox_Titre.Size = new System.Drawing.Size(64, 64);
            this.pictureBox_Titre.TabIndex = 0;
            this.pictureBox_Titre.TabStop = false;
            // 
            // FRM_InitADAM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(461, 319);
            this.Controls.Add(this.panel_Titre);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_suivant);
            this.Controls.Add(this.BTN_precedent);
            this.Controls.Add(this.PNL_panneau1);
            this.Controls.Add(this.PNL_panneau4);
            this.Controls.Add(this.PNL_panneau2);
            this.Controls.Add(this.PNL_panneau3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_InitADAM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Assistant de configuration de module";
            ((System.ComponentModel.ISupportInitialize)(this.NUD_portCOM)).EndInit();
            this.PNL_panneau1.ResumeLayout(false);
            this.PNL_panneau1.PerformLayout();
            this.PNL_panneau2.ResumeLayout(false);
            this.PNL_panneau2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PB_infos1)).EndInit();
            this.PNL_panneau3.ResumeLayout(false);
            this.PNL_panneau3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NUD_numEsclave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.PNL_panneau4.ResumeLayout(false);
            this.PNL_panneau4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panel_Titre.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Titre)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
