/*
 * Edits the SMTP mail settings in a modal dialog. The constructor copies a MailConfig into the
 * controls, and Load sets the captions from Ressources. OK checks the sender address, then builds
 * a new MailConfig from the controls, sets MailConfigOk and closes with DialogResult.OK. Cancel
 * leaves mailConfig as the object that was passed in and MailConfigOk false. The authentication
 * combo box relies on item i matching enum value i, so the index and the enum value convert by a
 * plain cast in both directions.
 */
using System;
using System.Windows.Forms;
using SOFT_BUSINESS.Mail.Messagerie;
using SOFT_UTILS.RESSOURCES;

namespace SOFT_BUSINESS.Mail
{
    /// <summary>
    /// Réglages de la messagerie (MailConfig) : serveur SMTP, port, adresse d'expédition, format HTML, SSL,
    /// authentification et identifiants. OK rend les réglages saisis dans mailConfig et met MailConfigOk à true ;
    /// Mail.SaveConfigMail les enregistre.
    /// </summary>
    public class MailConfigForm : System.Windows.Forms.Form
    {
        #region variables

        /// <summary>
        /// Holds the caller's config until OK replaces it with a new object, which the caller reads
        /// back after the dialog closes.
        /// </summary>
        public MailConfig mailConfig = null;
        /// <summary>
        /// Set only after the sender address has passed the check in Button_OK_Click.
        /// </summary>
        public bool MailConfigOk = false;
        private Ressources ressources = null;

        #endregion

        #region CONSTRUCTEUR

        public MailConfigForm(MailConfig config, Ressources ressources)
        {
            InitializeComponent();
            this.ressources = ressources;
            this.mailConfig = config;

            this.textBox_ServeurSmtp.Text = config.ServeurSMTP;
            // The Value setter throws ArgumentOutOfRangeException if the stored port is outside
            // 0..65535, the range set in InitializeComponent.
            this.numericUpDown_Port.Value = config.Smtpserverport;
            this.textBox_AdresseExpedition.Text = config.AdresseExpediteur;
            this.checkBox_FormatHTML.Checked = config.Htmlformat;
            this.checkBox_SSL.Checked = config.EnableSsl;
            // An enum value with no matching item, for example one past the last name, makes this
            // setter throw ArgumentOutOfRangeException.
            this.comboBox_Authentification.SelectedIndex = (int)config.ProtocolAuthentication;
            this.textBox_Utilisateur.Text = config.Username;
            this.textBox_MotDePasse.Text = config.Pwd;
        }

        #endregion

        #region events

        private void MailConfigForm_Load(object sender, EventArgs e)
        {
            // Load runs after the constructor, so ressources is already set here; a null
            // Ressources would throw on the first caption.
            this.Text = ressources.GetString("Txt_MailConfigForm");
            this.label_ServeurSmtp.Text = ressources.GetString("Txt_ServeurSmtp") + " :";
            this.label_Port.Text = ressources.GetString("Txt_PortSmtp") + " :";
            this.label_AdresseExpedition.Text = ressources.GetString("Txt_AdresseExpedition") + " :";
            this.checkBox_FormatHTML.Text = ressources.GetString("Txt_FormatHTML");
            this.checkBox_SSL.Text = ressources.GetString("Txt_ActiverSSL");
            this.label_Authentification.Text = ressources.GetString("Txt_Authentification") + " :";
            this.label_Utilisateur.Text = ressources.GetString("Txt_Utilisateur") + " :";
            this.label_MotDePasse.Text = ressources.GetString("Txt_MotDePasse") + " :";
            this.Button_Cancel.Text = ressources.GetString("Txt_Annuler");
            this.Button_OK.Text = ressources.GetString("Txt_OK");
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // l'adresse d'expédition est vérifiée comme celle d'un contact ; le dialogue reste ouvert sinon
            if (!ModuleMessagerie.IsEmailAddress(this.textBox_AdresseExpedition.Text))
            {
                // Button_OK has no DialogResult of its own, so returning without setting one keeps
                // the form on screen.
                MessageBox.Show(ressources.GetString("Msg_FormatAdresseMailIncorrect"), ressources.GetString("Txt_Messagerie") + ".", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Building a new instance leaves the caller's original object unchanged, and any
            // MailConfig member not copied below keeps its default value.
            mailConfig = new MailConfig();
            mailConfig.ServeurSMTP = this.textBox_ServeurSmtp.Text;
            // With the default of zero decimal places, Value is a whole number from 0 to 65535, so
            // the int cast loses nothing.
            mailConfig.Smtpserverport = (int)this.numericUpDown_Port.Value;
            mailConfig.AdresseExpediteur = this.textBox_AdresseExpedition.Text;
            mailConfig.Htmlformat = this.checkBox_FormatHTML.Checked;
            mailConfig.EnableSsl = this.checkBox_SSL.Checked;
            mailConfig.ProtocolAuthentication = (SmtpProtocolsAuthentication)this.comboBox_Authentification.SelectedIndex;
            mailConfig.Username = this.textBox_Utilisateur.Text;
            mailConfig.Pwd = this.textBox_MotDePasse.Text;
            MailConfigOk = true;
            // Setting DialogResult ends ShowDialog with OK.
            this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Designer

        private Label label_ServeurSmtp;
        private TextBox textBox_ServeurSmtp;
        private Label label_Port;
        private NumericUpDown numericUpDown_Port;
        private Label label_AdresseExpedition;
        private TextBox textBox_AdresseExpedition;
        private CheckBox checkBox_FormatHTML;
        private CheckBox checkBox_SSL;
        private Label label_Authentification;
        private ComboBox comboBox_Authentification;
        private Label label_Utilisateur;
        private TextBox textBox_Utilisateur;
        private Label label_MotDePasse;
        private TextBox textBox_MotDePasse;
        private Button Button_OK;
        private Button Button_Cancel;

        /// <summary>
        /// AcceptButton sends Enter through the validation in Button_OK_Click; the Cancel button's
        /// DialogResult and CancelButton close the dialog on Escape without touching mailConfig.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_ServeurSmtp = new Label { Name = "label_ServeurSmtp", Location = new System.Drawing.Point(12, 15), Size = new System.Drawing.Size(150, 20) };
            this.textBox_ServeurSmtp = new TextBox { Name = "textBox_ServeurSmtp", Location = new System.Drawing.Point(170, 12), Size = new System.Drawing.Size(250, 20) };
            this.label_Port = new Label { Name = "label_Port", Location = new System.Drawing.Point(12, 43), Size = new System.Drawing.Size(150, 20) };
            this.numericUpDown_Port = new NumericUpDown { Name = "numericUpDown_Port", Location = new System.Drawing.Point(170, 40), Size = new System.Drawing.Size(80, 20), Maximum = 65535 };
            this.label_AdresseExpedition = new Label { Name = "label_AdresseExpedition", Location = new System.Drawing.Point(12, 71), Size = new System.Drawing.Size(150, 20) };
            this.textBox_AdresseExpedition = new TextBox { Name = "textBox_AdresseExpedition", Location = new System.Drawing.Point(170, 68), Size = new System.Drawing.Size(250, 20) };
            this.checkBox_FormatHTML = new CheckBox { Name = "checkBox_FormatHTML", Location = new System.Drawing.Point(170, 96), Size = new System.Drawing.Size(250, 20) };
            this.checkBox_SSL = new CheckBox { Name = "checkBox_SSL", Location = new System.Drawing.Point(170, 122), Size = new System.Drawing.Size(250, 20) };
            this.label_Authentification = new Label { Name = "label_Authentification", Location = new System.Drawing.Point(12, 153), Size = new System.Drawing.Size(150, 20) };
            this.comboBox_Authentification = new ComboBox { Name = "comboBox_Authentification", Location = new System.Drawing.Point(170, 150), Size = new System.Drawing.Size(120, 21), DropDownStyle = ComboBoxStyle.DropDownList };
            // dans l'ordre des valeurs de SmtpProtocolsAuthentication
            this.comboBox_Authentification.Items.AddRange(Enum.GetNames(typeof(SmtpProtocolsAuthentication)));
            this.label_Utilisateur = new Label { Name = "label_Utilisateur", Location = new System.Drawing.Point(12, 181), Size = new System.Drawing.Size(150, 20) };
            this.textBox_Utilisateur = new TextBox { Name = "textBox_Utilisateur", Location = new System.Drawing.Point(170, 178), Size = new System.Drawing.Size(250, 20) };
            this.label_MotDePasse = new Label { Name = "label_MotDePasse", Location = new System.Drawing.Point(12, 209), Size = new System.Drawing.Size(150, 20) };
            this.textBox_MotDePasse = new TextBox { Name = "textBox_MotDePasse", Location = new System.Drawing.Point(170, 206), Size = new System.Drawing.Size(250, 20), PasswordChar = '*' };
            this.Button_Cancel = new Button { Name = "Button_Cancel", Location = new System.Drawing.Point(252, 244), Size = new System.Drawing.Size(80, 23), DialogResult = DialogResult.Cancel };
            this.Button_OK = new Button { Name = "Button_OK", Location = new System.Drawing.Point(340, 244), Size = new System.Drawing.Size(80, 23) };
            this.Button_OK.Click += new EventHandler(this.Button_OK_Click);
            this.Controls.AddRange(new Control[] { label_ServeurSmtp, textBox_ServeurSmtp, label_Port, numericUpDown_Port, label_AdresseExpedition, textBox_AdresseExpedition,
                checkBox_FormatHTML, checkBox_SSL, label_Authentification, comboBox_Authentification, label_Utilisateur, textBox_Utilisateur,
                label_MotDePasse, textBox_MotDePasse, Button_Cancel, Button_OK });
            this.AcceptButton = this.Button_OK;
            this.CancelButton = this.Button_Cancel;
            this.ClientSize = new System.Drawing.Size(432, 279);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "MailConfigForm";
            this.Load += new EventHandler(this.MailConfigForm_Load);
        }

        #endregion
    }
}
