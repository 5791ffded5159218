/*
 * Dialog for picking a serial port and, optionally, turning on Modbus with a slave number from 1
 * to 64. Values set through the properties before the form loads are shown in the controls by
 * Load. While the dialog is open, a timer keeps the port list in step with the ports the system
 * reports. The auto-detect button probes the listed ports one after another. Valider copies the
 * control values back into the fields and closes with OK, while Annuler closes with Cancel and
 * leaves the fields as they were.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using EVBEBEX.Panel;
using EVBEBEX.AlphaForms;
using Appareils;

namespace InterfaceConfigurateur
{
    #region Class FRM_communicationSerieModBus
    /// <summary>
    /// Fenêtre de gestion du port de communication.
    /// </summary>
    internal class FRM_communicationSerieModBus : EVBEBEX.AlphaForms.ShadowForm
    {
        private EVBEBEX.Panel.GraphicPanel PNL_portCom;
        /// <summary>
        /// Holds one radio item per port name, with at most one checked; Valider reads the chosen
        /// name from its SelectedText.
        /// </summary>
        internal CTRL_RadioButtonListBox RLB_portCOm;
        private EVBEBEX.Panel.GraphicPanel PNL_modBus;
        private System.Windows.Forms.CheckBox CHB_modBus;
        /// <summary>
        /// Bounded to 1 to 64 in InitializeComponent and editable only while the Modbus box is
        /// checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label LBL_numEsclave;
        internal System.Windows.Forms.Button BTN_valider;
        internal System.Windows.Forms.Button BTN_annuler;
        /// <summary>
        /// Polls the system port names while the dialog is open; it is enabled in Load and disabled
        /// in FormClosed.
        /// </summary>
        private System.Windows.Forms.Timer TIM_actualiser;
        internal System.Windows.Forms.Button BTN_detection;
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Default when PortName is never set; Load checks the first port instead if this name is
        /// not listed.
        /// </summary>
        private string _portComSelectionner = "COM1";
        /// <summary>
        /// Recupére ou défini le nom du port com (option).
        /// </summary>
        public string PortName
        {
            get
            {
                return _portComSelectionner;
            }
            set
            {
                _portComSelectionner = value;
            }
        }

        /// <summary>
        /// Récupére ou défini le numéro du port com (option).
        /// </summary>
        public int PortNumber
        {
            get
            {
                // Removes every "COM" and parses the rest, e.g. "COM12" gives 12; a name whose
                // remainder is not an integer throws FormatException.
                return Convert.ToInt32(_portComSelectionner.Replace("COM", ""));
            }
            set
            {
                // Builds the name from the number, so 3 gives "COM3", and the getter turns that
                // back into 3.
                _portComSelectionner = "COM" + value.ToString();
            }
        }

        /// <summary>
        /// Must stay within the up-down range 1 to 64 before Load, since assigning an out-of-range
        /// Value throws.
        /// </summary>
        private int _numEsclave = 1;
        /// <summary>
        /// Récupére ou défini le numéro d'esclave (modbus).
        /// </summary>
        public int NumEsclave
        {
            get
            {
                return _numEsclave;
            }
            set
            {
                _numEsclave = value;
            }
        }


        /// <summary>
        /// Copied into the checkbox on Load, which in turn decides whether the slave number can be
        /// edited.
        /// </summary>
        private bool _comModBus = false;
        /// <summary>
        /// Récupére ou défini la communication modbus.
        /// </summary>
        public bool ComModBus
        {
            get
            {
                return _comModBus;
            }
            set
            {
                _comModBus = value;
            }
        }


        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public FRM_communicationSerieModBus()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the controls it translates already exist.
            Traduction.Traduire(this);
        }


        private void FRM_communicationSerieModBus_Load(object sender, System.EventArgs e)
        {
            // Cleared first so that a second Load does not list the same port twice.
            RLB_portCOm.Items.Clear();
            string strNomPort;
            foreach (string s in System.IO.Ports.SerialPort.GetPortNames())
            {
                strNomPort = s;
                RLB_portCOm.Items.Add(strNomPort);
            }

            // Relies on the name indexer giving null for a port no longer listed. With no port at
            // all nothing is checked.
            if (RLB_portCOm.Items[_portComSelectionner] != null)
            {
                RLB_portCOm.Items[_portComSelectionner].Checked = true;
            }
            else if (RLB_portCOm.Items.Count > 0)
            {
                RLB_portCOm.Items[0].Checked = true;
            }
            CHB_modBus.Checked = _comModBus;
            // Safe only while _numEsclave is between 1 and 64; 0 or 65 would throw here and stop
            // the load.
            numericUpDown1.Value = _numEsclave;
            // Set directly as well, because CheckedChanged does not fire when the checkbox already
            // held this value.
            numericUpDown1.Enabled = CHB_modBus.Checked;

            // Started only once the list is filled and stopped in FormClosed; with no Interval set
            // it ticks every 100 ms.
            TIM_actualiser.Enabled = true;
        }

        private void BTN_valider_Click(object sender, System.EventArgs e)
        {
            // The fields change only on Valider, so after Annuler the properties keep the caller's
            // values.
            _portComSelectionner = RLB_portCOm.SelectedText;
            // The up-down value is a whole decimal between 1 and 64, so the conversion to int
            // cannot overflow.
            _numEsclave = Convert.ToInt32(numericUpDown1.Value);
            _comModBus = CHB_modBus.Checked;
            // Set before Close so that ShowDialog returns OK to the caller.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BTN_annuler_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }


        private void CHB_modBus_CheckedChanged(object sender, System.EventArgs e)
        {
            // Keeps the slave number editable only while Modbus is enabled, matching the state set
            // in Load.
            numericUpDown1.Enabled = CHB_modBus.Checked;
        }

        private void TIM_actualiser_Tick(object sender, System.EventArgs e)
        {
            // One snapshot of the port names is used for both passes, so adding and removing agree
            // within a tick.
            string[] ports = SerialPort.GetPortNames();
            foreach (string portName in ports)
            {
                if (!RLB_portCOm.Items.Contains(portName))
                {
                    // New names are appended at the end, so the list keeps the order in which
                    // ports appeared rather than the system order.
                    RLB_portCOm.Items.Add(portName);
                }
            }
            // Walks backwards so removing an item does not shift the indices still to visit.
            for (int i = RLB_portCOm.Items.Count - 1; i >= 0; i--)
            {
                RadioButtonItem portMenuItem = RLB_portCOm.Items[i];
                // Array.IndexOf compares strings exactly, so an item whose text differs from the
                // reported name only in case is removed.
                if (Array.IndexOf(ports, portMenuItem.Text) == -1)
                {
                    RLB_portCOm.Items.Remove(portMenuItem);
                }
            }
            // If the selected port vanished, the first remaining one is chosen.
            if (RLB_portCOm.SelectedIndex == -1 && RLB_portCOm.Items.Count > 0) RLB_portCOm.Items[0].Checked = true;
        }

        private void FRM_communicationSerieModBus_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The timer is owned by components and is disposed with the form, but stopping it here
            // means no tick refreshes the list after the dialog has closed.
            TIM_actualiser.Enabled = false;
        }

        private void BTN_detection_Click(object sender, System.EventArgs e)
        {
            // The scan runs on the UI thread, so the window does not respond until the probing
            // ends.
            Cursor = Cursors.WaitCursor;
            for (int i = 0; i < RLB_portCOm.Items.Count; i++)
            {
                RadioButtonItem rbi = RLB_portCOm.Items[i];
                // Each port is probed at 19200 baud; the first that answers wins and the rest are
                // not tried. If none answers, the selection stays as it was.
                Poste_fixe_2013 pf = new Poste_fixe_2013(rbi.Text, "", false, 0, false, "", 19200);
                if (pf.VerifCommunication())
                {
                    // Checking the item selects that port, so a later Valider saves it.
                    rbi.Checked = true;
                    // The translated text has "%s" replaced by the port found, e.g. "COM4".
                    System.Windows.Forms.MessageBox.Show(SOFT_UTILS.Traduction.GetTraduction("COM_Trouver").Replace("%s", rbi.Text), "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                    break;
                }
            }
            Cursor = Cursors.Default;
        }


        #region Dispose
        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The managed components, including the timer, are released only on an explicit
            // Dispose and not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PNL_portCom = new EVBEBEX.Panel.GraphicPanel();
            this.RLB_portCOm = new CTRL_RadioButtonListBox();
            this.PNL_modBus = new EVBEBEX.Panel.GraphicPanel();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.LBL_numEsclave = new System.Windows.Forms.Label();
            this.CHB_modBus = new System.Windows.Forms.CheckBox();
            this.BTN_valider = new System.Windows.Forms.Button();
            this.BTN_annuler = new System.Windows.Forms.Button();
            this.TIM_actualiser = new System.Windows.Forms.Timer(this.components);
            this.BTN_detection = new System.Windows.Forms.Button();
            this.PNL_portCom.SuspendLayout();
            this.PNL_modBus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // PNL_portCom
            // 
            this.PNL_portCom.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_portCom.BackColor = System.Drawing.Color.Transparent;
            this.PNL_portCom.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_portCom.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_portCom.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_portCom.BorderWidth = 1;
            this.PNL_portCom.Controls.Add(this.RLB_portCOm);
            this.PNL_portCom.Image = null;
            this.PNL_portCom.Location = new System.Drawing.Point(7, 62);
            this.PNL_portCom.Name = "PNL_portCom";
            this.PNL_portCom.RayonArc = 1F;
            this.PNL_portCom.Shadow = false;
            this.PNL_portCom.Sizable = false;
            this.PNL_portCom.Size = new System.Drawing.Size(234, 181);
            this.PNL_portCom.TabIndex = 0;
            this.PNL_portCom.Tag = "   ";
            this.PNL_portCom.Title = "   ";
            this.PNL_portCom.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_portCom.TitleBottomColor = System.Drawing.Color.AliceBlue;
            this.PNL_portCom.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.PNL_portCom.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_portCom.TitleMidColor = System.Drawing.Color.AliceBlue;
            this.PNL_portCom.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // RLB_portCOm
            // 
            this.RLB_portCOm.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RLB_portCOm.AutoScroll = true;
            this.RLB_portCOm.BackColor = System.Drawing.Color.Transparent;
            this.RLB_portCOm.HeaderColor = System.Drawing.Color.DarkBlue;
            this.RLB_portCOm.HeaderText = "Choix du port COM";
            this.RLB_portCOm.HeaderVisible = true;
            this.RLB_portCOm.Location = new System.Drawing.Point(13, 6);
            this.RLB_portCOm.Name = "RLB_portCOm";
            this.RLB_portCOm.Size = new System.Drawing.Size(206, 164);
            this.RLB_portCOm.TabIndex = 1;
            // 
            // PNL_modBus
            // 
            this.PNL_modBus.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PNL_modBus.BackColor = System.Drawing.Color.Transparent;
            this.PNL_modBus.BackGradientColor1 = System.Drawing.Color.AliceBlue;
            this.PNL_modBus.BackGradientColor2 = System.Drawing.Color.WhiteSmoke;
            this.PNL_modBus.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.PNL_modBus.BorderWidth = 1;
            this.PNL_modBus.Controls.Add(this.numericUpDown1);
            this.PNL_modBus.Controls.Add(this.LBL_numEsclave);
            this.PNL_modBus.Controls.Add(this.CHB_modBus);
            this.PNL_modBus.Image = null;
            this.PNL_modBus.Location = new System.Drawing.Point(7, 163);
            this.PNL_modBus.Name = "PNL_modBus";
            this.PNL_modBus.RayonArc = 1F;
            this.PNL_modBus.Shadow = false;
            this.PNL_modBus.Sizable = false;
            this.PNL_modBus.Size = new System.Drawing.Size(234, 80);
            this.PNL_modBus.TabIndex = 1;
            this.PNL_modBus.Tag = "   ";
            this.PNL_modBus.Title = "   ";
            this.PNL_modBus.TitleAlignement = EVBEBEX.Panel.GraphicPanel.eAlignement.Left;
            this.PNL_modBus.TitleBottomColor = System.Drawing.Color.AliceBlue;
            this.PNL_modBus.TitleFont = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.PNL_modBus.TitleForeColor = System.Drawing.Color.WhiteSmoke;
            this.PNL_modBus.TitleMidColor = System.Drawing.Color.AliceBlue;
            this.PNL_modBus.TitleTopColor = System.Drawing.Color.AliceBlue;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(115, 43);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            64,
            0,
            0,
            0});
            this.numericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(61, 20);
            this.numericUpDown1.TabIndex = 3;
            this.numericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // LBL_numEsclave
            // 
            this.LBL_numEsclave.AutoSize = true;
            this.LBL_numEsclave.BackColor = System.Drawing.Color.Transparent;
            this.LBL_numEsclave.Location = new System.Drawing.Point(11, 45);
            this.LBL_numEsclave.Name = "LBL_numEsclave";
            this.LBL_numEsclave.Size = new System.Drawing.Size(90, 13);
            this.LBL_numEsclave.TabIndex = 2;
            this.LBL_numEsclave.Text = "Numéro modbus :";
            // 
            // CHB_modBus
            // 
            this.CHB_modBus.AutoSize = true;
            this.CHB_modBus.BackColor = System.Drawing.Color.Transparent;
            this.CHB_modBus.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.CHB_modBus.ForeColor = System.Drawing.Color.DarkBlue;
            this.CHB_modBus.Location = new System.Drawing.Point(14, 12);
            this.CHB_modBus.Name = "CHB_modBus";
            this.CHB_modBus.Size = new System.Drawing.Size(158, 17);
            this.CHB_modBus.TabIndex = 1;
            this.CHB_modBus.Text = "Communication modbus";
            this.CHB_modBus.UseVisualStyleBackColor = false;
            this.CHB_modBus.CheckedChanged += new System.EventHandler(this.CHB_modBus_CheckedChanged);
            // 
            // BTN_valider
            // 
            this.BTN_valider.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_valider.BackColor = System.Drawing.Color.Transparent;
            this.BTN_valider.Location = new System.Drawing.Point(166, 246);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new System.Drawing.Size(75, 23);
            this.BTN_valider.TabIndex = 2;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = false;
            this.BTN_valider.Click += new System.EventHandler(this.BTN_valider_Click);
            // 
            // BTN_annuler
            // 
            this.BTN_annuler.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BTN_annuler.BackColor = System.Drawing.Color.Transparent;
            this.BTN_annuler.Location = new System.Drawing.Point(7, 246);
            this.BTN_annuler.Name = "BTN_annuler";
            this.BTN_annuler.Size = new System.Drawing.Size(75, 23);
            this.BTN_annuler.TabIndex = 3;
            this.BTN_annuler.Text = "Annuler";
            this.BTN_annuler.UseVisualStyleBackColor = false;
            this.BTN_annuler.Click += new System.EventHandler(this.BTN_annuler_Click);
            // 
            // TIM_actualiser
            // 
            this.TIM_actualiser.Tick += new System.EventHandler(this.TIM_actualiser_Tick);
            // 
            // BTN_detection
            // 
            this.BTN_detection.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BTN_detection.BackColor = System.Drawing.Color.Transparent;
            this.BTN_detection.Location = new System.Drawing.Point(7, 35);
            this.BTN_detection.Name = "BTN_detection";
            this.BTN_detection.Size = new System.Drawing.Size(152, 23);
            this.BTN_detection.TabIndex = 4;
            this.BTN_detection.Text = "Recherche automatique";
            this.BTN_detection.UseVisualStyleBackColor = false;
            this.BTN_detection.Click += new System.EventHandler(this.BTN_detection_Click);
            // 
            // FRM_communicationSerieModBus
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Fuchsia;
            this.ClientSize = new System.Drawing.Size(257, 283);
            this.Controls.Add(this.BTN_detection);
            this.Controls.Add(this.PNL_portCom);
            this.Controls.Add(this.BTN_annuler);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.PNL_modBus);
            this.CouleurBarreBottom = System.Drawing.Color.FromArgb(((int) (((byte) (70)))), ((int) (((byte) (95)))), ((int) (((byte) (160)))));
            this.CouleurBarreMid = System.Drawing.Color.FromArgb(((int) (((byte) (75)))), ((int) (((byte) (100)))), ((int) (((byte) (170)))));
            this.CouleurBarreTop = System.Drawing.Color.FromArgb(((int) (((byte) (90)))), ((int) (((byte) (120)))), ((int) (((byte) (190)))));
            this.LargeurContours = 1;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_communicationSerieModBus";
            this.PoliceTitre = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.RayonContours = 1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Communication ";
            this.TexteTitre = "Communication ";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FRM_communicationSerieModBus_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FRM_communicationSerieModBus_FormClosed);
            this.Controls.SetChildIndex(this.PNL_modBus, 0);
            this.Controls.SetChildIndex(this.BTN_valider, 0);
            this.Controls.SetChildIndex(this.BTN_annuler, 0);
            this.Controls.SetChildIndex(this.PNL_portCom, 0);
            this.Controls.SetChildIndex(this.BTN_detection, 0);
            this.PNL_portCom.ResumeLayout(false);
            this.PNL_modBus.ResumeLayout(false);
            this.PNL_modBus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
    #endregion
}
