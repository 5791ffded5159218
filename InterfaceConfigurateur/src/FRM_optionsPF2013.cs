/*
 * Dialog that activates paid options on a connected Poste_fixe_2013 through the serial port named
 * in Configurations.Global.portName. Load reads the device's option code, then the list of
 * available options and the options already active, and fills the combo with each option paired
 * with its translated label. Any failure on the way shows an error and closes the form. Choosing
 * an option already in optionsActive disables Valider. Valider checks the key, calls SetOption,
 * and on success adds the option to optionsActive and reruns the selection handler so the display
 * updates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Appareils;

namespace InterfaceConfigurateur
{
    /// <summary>
    /// Fenêtre d'activation des options du PF2013
    /// </summary>
    public class FRM_optionsPF2013 : Form
    {
        private Label LBL_codeAppareil;
        private ComboBox CMB_options;
        private TextBox TXB_cle;
        private Label LBL_etatOption;
        internal Label LBL_fixeCodeAppareil;
        internal Label LBL_fixeOption;
        internal Label LBL_fixeCle;
        internal Button BTN_valider;

        /// <summary>
        /// Liste des options possible
        /// </summary>
        private List<Options_PF2013.Options> options = new List<Options_PF2013.Options>();

        /// <summary>
        /// options déjà activée
        /// </summary>
        private List<Options_PF2013.Options> optionsActive = new List<Options_PF2013.Options>();
        
        /// <summary>
        /// L'appareil connecté
        /// </summary>
        private Poste_fixe_2013 apparConnecte = null;
        
        /// <summary>
        /// code option
        /// </summary>
        private string codeOpt = "";

        /// <summary>
        /// conteneur des composants
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="appareil">Appareil connecté</param>
        public FRM_optionsPF2013(Poste_fixe_2013 appareil)
        {
            InitializeComponent();

            // Stored for Load, which reads its Type and NumSerieApp, so a null device cannot be
            // used.
            apparConnecte = appareil;

            // traduction
            Traduction.Traduire(this);
        }


        /// <summary>
        /// Au chargement de la fenêtre
        /// </summary>
        private void FRM_optionsPF2013_Load(object sender, EventArgs e)
        {
            // ok threads through each device call; once it turns false, every later step is
            // skipped and the error branch runs.
            bool ok = true;

            // on récupère le code option
            ok = Options_PF2013.Options_PF2013.GetOptionCode(Configurations.Global.portName, ref codeOpt);

            if (ok)
            {
                // Only the APV and Debitmetre classes are handled; any other type sets ok to false
                // and ends in the communication error.
                switch (apparConnecte.Type)
                {
                    case Poste_fixe_2013.Classe.APV:
                        // For APV the label shows the option code just read; for Debitmetre it
                        // shows the serial number instead.
                        LBL_codeAppareil.Text = codeOpt;
                        ok = Options_PF2013.Options_PF2013.GetAllOptions(Configurations.Global.portName, ref options);
                        // Valider later requires the key to be exactly MaxLength characters, so
                        // this line also sets the required key length.
                        TXB_cle.MaxLength = 4;
                        break;
                    case Poste_fixe_2013.Classe.Debitmetre:
                        LBL_codeAppareil.Text = apparConnecte.NumSerieApp;
                        ok = Options_PF2013.Options_PF2013.GetAllOptions(Configurations.Global.portName, ref options);
                        TXB_cle.MaxLength = 8;
                        break;
                    default:
                        ok = false;
                        break;
                }
            }

            // on récupère les options déjà installées
            if (ok)
            {
                ok = Options_PF2013.Options_PF2013.GetActiveOptions(Configurations.Global.portName, ref optionsActive);
            }

            // on met les options dans la liste
            if (ok)
            {
                CMB_options.Items.Clear();
                foreach (Options_PF2013.Options opt in options)
                {
                    // The label comes from the translation key "OPTIONS_Opt" plus the option's
                    // integer value (value 3 gives "OPTIONS_Opt3"). DisplayMember "Value" makes
                    // the combo show that text.
                    var item = new KeyValuePair<Options_PF2013.Options, string>(opt, SOFT_UTILS.Traduction.GetTraduction("OPTIONS_Opt" + ((int)opt).ToString()));
                    CMB_options.Items.Add(item);
                }
            }
            else
            {
                MessageBox.Show("Erreur de communication avec l'appareil");
                // Closing here ends the dialog immediately when any step of the load has failed.
                Close();
            }
        }

        /// <summary>
        /// Clique sur le bouton VALIDER
        /// </summary>
        private void BTN_valider_Click(object sender, EventArgs e)
        {
            if (CMB_options.SelectedItem != null && CMB_options.SelectedItem is KeyValuePair<Options_PF2013.Options, string>)
            {
                KeyValuePair<Options_PF2013.Options, string> itemSelectionne = (KeyValuePair<Options_PF2013.Options, string>)CMB_options.SelectedItem;
                // The key must fill the length allowed for the class (4 APV, 8 Debitmetre). It is
                // then checked against the option code read at load and the chosen option.
                if (TXB_cle.Text.Length == TXB_cle.MaxLength && Options_PF2013.Options_PF2013.CheckCode(Configurations.Global.portName, codeOpt, TXB_cle.Text, itemSelectionne.Key))
                {
                    // on active l'option
                    if (Options_PF2013.Options_PF2013.SetOption(Configurations.Global.portName, itemSelectionne.Key, true))
                    {
                        // Recording the option locally and rerunning the handler disables Valider
                        // and shows "Deja activée" without querying the device again.
                        optionsActive.Add(itemSelectionne.Key);
                        CMB_options_SelectedIndexChanged(CMB_options, new EventArgs());
                        MessageBox.Show("Options activé");
                    }
                    else
                    {
                        MessageBox.Show("Erreur de communication");
                    }
                }
                else
                {
                    // A key of the wrong length and a key that CheckCode rejects give the same
                    // message.
                    MessageBox.Show("Clé non valide");
                }
            }
            else
            {
                MessageBox.Show("Aucune option de sélectionner");
            }
        }

        /// <summary>
        /// Changement du sélectionné dans la combobox
        /// </summary>
        private void CMB_options_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When nothing is selected, the button and label keep their current state; Valider
            // starts out enabled.
            if(CMB_options.SelectedItem != null && CMB_options.SelectedItem is KeyValuePair<Options_PF2013.Options, string>)
            {
                KeyValuePair<Options_PF2013.Options, string> itemSelectionne = (KeyValuePair<Options_PF2013.Options, string>)CMB_options.SelectedItem;
                // Relies only on the list read at load plus the options activated in this session.
                if (optionsActive.Contains(itemSelectionne.Key))
                {
                    BTN_valider.Enabled = false;
                    LBL_etatOption.Text = "Deja activée";
                }
                else
                {
                    BTN_valider.Enabled = true;
                    LBL_etatOption.Text = "";
                }
            }
        }

        /// <summary>
        /// libération des ressources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// initialisation des composants
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_fixeCodeAppareil = new Label();
            this.LBL_codeAppareil = new Label();
            this.LBL_fixeOption = new Label();
            this.CMB_options = new ComboBox();
            this.TXB_cle = new TextBox();
            this.LBL_fixeCle = new Label();
            this.BTN_valider = new Button();
            this.LBL_etatOption = new Label();
            this.SuspendLayout();
            // 
            // LBL_fixeCodeAppareil
            // 
            this.LBL_fixeCodeAppareil.AutoSize = true;
            this.LBL_fixeCodeAppareil.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeCodeAppareil.Location = new Point(12, 9);
            this.LBL_fixeCodeAppareil.Name = "LBL_fixeCodeAppareil";
            this.LBL_fixeCodeAppareil.Size = new Size(93, 15);
            this.LBL_fixeCodeAppareil.TabIndex = 0;
            this.LBL_fixeCodeAppareil.Text = "Code appareil : ";
            // 
            // LBL_codeAppareil
            // 
            this.LBL_codeAppareil.AutoSize = true;
            this.LBL_codeAppareil.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_codeAppareil.Location = new Point(111, 9);
            this.LBL_codeAppareil.Name = "LBL_codeAppareil";
            this.LBL_codeAppareil.Size = new Size(135, 15);
            this.LBL_codeAppareil.TabIndex = 1;
            this.LBL_codeAppareil.Text = "00000 00000 00000";
            // 
            // LBL_fixeOption
            // 
            this.LBL_fixeOption.AutoSize = true;
            this.LBL_fixeOption.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeOption.Location = new Point(12, 42);
            this.LBL_fixeOption.Name = "LBL_fixeOption";
            this.LBL_fixeOption.Size = new Size(55, 15);
            this.LBL_fixeOption.TabIndex = 2;
            this.LBL_fixeOption.Text = "Options :";
            // 
            // CMB_options
            // 
            this.CMB_options.DisplayMember = "Value";
            this.CMB_options.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CMB_options.FormattingEnabled = true;
            this.CMB_options.Location = new Point(73, 41);
            this.CMB_options.Name = "CMB_options";
            this.CMB_options.Size = new Size(122, 21);
            this.CMB_options.TabIndex = 3;
            this.CMB_options.SelectedIndexChanged += new EventHandler(this.CMB_options_SelectedIndexChanged);
            // 
            // TXB_cle
            // 
            this.TXB_cle.Location = new Point(73, 75);
            this.TXB_cle.MaxLength = 8;
            this.TXB_cle.Name = "TXB_cle";
            this.TXB_cle.Size = new Size(122, 20);
            this.TXB_cle.TabIndex = 4;
            // 
            // LBL_fixeCle
            // 
            this.LBL_fixeCle.AutoSize = true;
            this.LBL_fixeCle.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.LBL_fixeCle.Location = new Point(12, 76);
            this.LBL_fixeCle.Name = "LBL_fixeCle";
            this.LBL_fixeCle.Size = new Size(31, 15);
            this.LBL_fixeCle.TabIndex = 5;
            this.LBL_fixeCle.Text = "Clé :";
            // 
            // BTN_valider
            // 
            this.BTN_valider.Location = new Point(201, 73);
            this.BTN_valider.Name = "BTN_valider";
            this.BTN_valider.Size = new Size(79, 23);
            this.BTN_valider.TabIndex = 6;
            this.BTN_valider.Text = "Valider";
            this.BTN_valider.UseVisualStyleBackColor = true;
            this.BTN_valider.Click += new EventHandler(this.BTN_valider_Click);
            // 
            // LBL_etatOption
            // 
            this.LBL_etatOption.AutoSize = true;
            this.LBL_etatOption.Location = new Point(199, 45);
            this.LBL_etatOption.Name = "LBL_etatOption";
            this.LBL_etatOption.Size = new Size(0, 13);
            this.LBL_etatOption.TabIndex = 7;
            // 
            // FRM_optionsPF2013
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(292, 111);
            this.Controls.Add(this.LBL_etatOption);
            this.Controls.Add(this.BTN_valider);
            this.Controls.Add(this.LBL_fixeCle);
            this.Controls.Add(this.TXB_cle);
            this.Controls.Add(this.CMB_options);
            this.Controls.Add(this.LBL_fixeOption);
            this.Controls.Add(this.LBL_codeAppareil);
            this.Controls.Add(this.LBL_fixeCodeAppareil);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FRM_optionsPF2013";
            this.ShowIcon = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Options appareil";
            this.Load += new EventHandler(this.FRM_optionsPF2013_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
