/*
 * A modal dialog for entering or editing one contact's name and mail address. The constructor
 * fills the two text boxes with the given values. Init then supplies the resource set that Load
 * uses to translate captions and that OK uses for its warnings. OK validates both fields and
 * closes the dialog only when they pass. The caller then reads NomContact and MailContact.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using SOFT_UTILS;
using SOFT_UTILS.RESSOURCES;

namespace SOFT_BUSINESS.Mail.Messagerie
{
    public class ContactMail_Form :System.Windows.Forms.Form
    {
        #region variables

        /// <summary>
        /// When OK finds an invalid entry it sets this to false, and the dialog's result is left
        /// unset, so the dialog stays open.
        /// </summary>
        private bool validerContact = true;
        private SOFT_UTILS.RESSOURCES.Ressources ressources = null;

        #endregion

        #region properties

        /// <summary>
        /// Reads the text box live, so after Cancel it returns whatever was typed, not the value
        /// passed to the constructor.
        /// </summary>
        public string NomContact
        {
            get { return this.textBox_NomContact.Text; }
        }

        public string MailContact
        {
            get { return this.textBox_MailContact.Text; }
        }

        #endregion

        #region CONSTRUCTEUR

        public ContactMail_Form(string nom,string mail)
        {
            // InitializeComponent creates the text boxes, so it has to run before the two
            // assignments below.
            InitializeComponent();
            this.textBox_NomContact.Text = nom;
            this.textBox_MailContact.Text = mail;           
        }

        #endregion

        #region events

        private void ContactMail_Form_Load(object sender, EventArgs e)
        {
            this.Traduction();
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Reset on every click, so an earlier failed attempt does not block a later valid one.
            validerContact = true;

            // The name and the address are both required. An empty value in either one blocks the
            // close, and the address format is checked only when both are filled.
            if ((string.IsNullOrEmpty(this.textBox_MailContact.Text) ) | ( string.IsNullOrEmpty(this.textBox_NomContact.Text)))
            {
                this.validerContact = false;
                // ressources is null until Init is called. Init must therefore come before Load,
                // where Traduction reads it, and before OK is clicked.
                MessageBox.Show(ressources.GetString("Msg_RenseignerTousLesChamps").ToString(),ressources.GetString("Txt_Messagerie").ToString()+".",MessageBoxButtons.OK,MessageBoxIcon.Warning  );
            }
            else
            {
                if (!ModuleMessagerie.IsEmailAddress(this.textBox_MailContact.Text))
                {
                    validerContact = false;
                    MessageBox.Show(ressources.GetString("Msg_FormatAdresseMailIncorrect").ToString(), ressources.GetString("Txt_Messagerie").ToString() + ".", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            // Button_OK has no DialogResult of its own, so this assignment is the only way OK
            // closes the modal dialog.
            if (validerContact) this.DialogResult = DialogResult.OK;
        }

        #endregion

        #region Functions

        public void Init(SOFT_UTILS.RESSOURCES.Ressources ressources)
        {
            // Passing null here makes Load throw, because Traduction calls GetString on this
            // field.
            this.ressources = ressources;
        }

        private void Traduction()
        {
            // Replaces the designer's French literal texts with resource strings, and adds " :" to
            // the two labels.
            this.Text = ressources.GetString("Txt_ProprietesContact").ToString();
            this.label_NomContact.Text = ressources.GetString("Txt_NomContact").ToString() + " :";
            this.label_MailContact.Text = ressources.GetString("Txt_AdresseMessagerie").ToString() + " :";
            
            this.Button_Cancel.Text = ressources.GetString("Txt_Annuler").ToString();
            this.Button_OK.Text = ressources.GetString("Txt_OK").ToString();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if ( (disposing) && (components != null))
			{
				components.Dispose();
			}
			base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContactMail_Form));
            this.label_MailContact = new System.Windows.Forms.Label();
            this.textBox_MailContact = new System.Windows.Forms.TextBox();
            this.label_NomContact = new System.Windows.Forms.Label();
            this.textBox_NomContact = new System.Windows.Forms.TextBox();
            this.Button_Cancel = new System.Windows.Forms.Button();
            this.Button_OK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_MailContact
            // 
            this.label_MailContact.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_MailContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_MailContact.Location = new System.Drawing.Point(4, 37);
            this.label_MailContact.Name = "label_MailContact";
            this.label_MailContact.Size = new System.Drawing.Size(152, 23);
            this.label_MailContact.TabIndex = 65;
            this.label_MailContact.Text = "Adresse de messagerie :";
            this.label_MailContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_MailContact
            // 
            this.textBox_MailContact.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_MailContact.Location = new System.Drawing.Point(156, 38);
            this.textBox_MailContact.MaxLength = 100;
            this.textBox_MailContact.Name = "textBox_MailContact";
            this.textBox_MailContact.Size = new System.Drawing.Size(222, 20);
            this.textBox_MailContact.TabIndex = 64;
            // 
            // label_NomContact
            // 
            this.label_NomContact.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_NomContact.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label_NomContact.Location = new System.Drawing.Point(4, 11);
            this.label_NomContact.Name = "label_NomContact";
            this.label_NomContact.Size = new System.Drawing.Size(152, 23);
            this.label_NomContact.TabIndex = 63;
            this.label_NomContact.Text = "Nom du contact :";
            this.label_NomContact.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox_NomContact
            // 
            this.textBox_NomContact.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_NomContact.Location = new System.Drawing.Point(156, 12);
            this.textBox_NomContact.MaxLength = 100;
            this.textBox_NomContact.Name = "textBox_NomContact";
            this.textBox_NomContact.Size = new System.Drawing.Size(222, 20);
            this.textBox_NomContact.TabIndex = 62;
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_Cancel.Location = new System.Drawing.Point(210, 67);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Size = new System.Drawing.Size(80, 23);
            this.Button_Cancel.TabIndex = 67;
            this.Button_Cancel.Text = "Annuler";
            // 
            // Button_OK
            // 
            this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Button_OK.Location = new System.Drawing.Point(298, 67);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Size = new System.Drawing.Size(80, 23);
            this.Button_OK.TabIndex = 66;
            this.Button_OK.Text = "OK";
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // ContactMail_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(390, 102);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Button_OK);
            this.Controls.Add(this.label_MailContact);
            this.Controls.Add(this.textBox_MailContact);
            this.Controls.Add(this.label_NomContact);
            this.Controls.Add(this.textBox_NomContact);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContactMail_Form";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ContactMail_Form";
            this.Load += new System.EventHandler(this.ContactMail_Form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        internal System.Windows.Forms.Label label_MailContact;
        /// <summary>
        /// These text boxes are public, so callers can also read or change the entered values
        /// directly. MaxLength limits each one to 100 characters.
        /// </summary>
        public TextBox textBox_MailContact;
        internal Label label_NomContact;
        public TextBox textBox_NomContact;
        /// <summary>
        /// Its DialogResult is set to Cancel in InitializeComponent, so it closes the dialog
        /// without any validation.
        /// </summary>
        internal Button Button_Cancel;
        internal Button Button_OK;
        private IContainer components = null;

        #endregion
    }
}
