/*
 * Shows a modal dialog for editing the To, Cc and Bcc recipients and the personal comment of an
 * e-mail alarm. The constructor copies the alarm's recipient id lists into listeModifieeA,
 * listeModifieeCc and listeModifieeCci. Init must then supply the resources and the contact base
 * path before the form is shown, because Load translates the captions and may load the contact
 * list. Each recipient button opens ListeMails_Form and replaces all three lists from its result.
 * OK keeps the comment and attachment choice in public fields and closes the dialog only when a
 * recipient is shown, after which the caller reads the lists and fields back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SOFT_UTILS.RESSOURCES;

namespace SOFT_BUSINESS.Mail.Messagerie
{
	/// <summary>
	/// Description résumée de Message_Form.
	/// </summary>
	public class MessageMail_Form : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label label_DestinatairesMail;
		internal System.Windows.Forms.Button button_DestA;
		internal System.Windows.Forms.Button button_DestCc;
		internal System.Windows.Forms.Button button_DestCci;
		internal System.Windows.Forms.TextBox textBox_DestA;
		internal System.Windows.Forms.TextBox textBox_DestCc;
		internal System.Windows.Forms.TextBox textBox_DestCci;
		internal System.Windows.Forms.Label label_MessageAuto;
		private System.Windows.Forms.TextBox textBox_MessageAuto;
		internal System.Windows.Forms.Label label_MessageSupp;
		internal System.Windows.Forms.Button Button_OK;
		internal System.Windows.Forms.Button Button_Cancel;
		private System.Windows.Forms.CheckBox checkBox_Attachment;

		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Recomputed on every OK click and read only there, so a refused click does not carry over
		/// to the next one.
		/// </summary>
		private bool validerMessage = true;

		//Variables globales
		public List<long> listeModifieeA = new List<long>();
		public List<long> listeModifieeCc = new List<long>();
		public List<long> listeModifieeCci = new List<long>();
		/// <summary>
		/// commentairesAuto is an input the caller sets before showing the form. commentairesPerso
		/// and fichierAttache are outputs written by OK.
		/// </summary>
		public string commentairesAuto = "";
		public string commentairesPerso = "";
		public bool fichierAttache = false;
		/// <summary>
		/// Read only in Load, for the personal message and the attachment flag. The dialog never
		/// writes into the alarm.
		/// </summary>
		private AlarmeEmail objAlarmeMail;
		/// <summary>
		/// Stays null until Init. Traduction dereferences it during Load, so showing the form
		/// without Init throws.
		/// </summary>
		private Ressources ressources = null;
		private System.Windows.Forms.TextBox textBox_Commentaires;

		
		//Constructeur
		public MessageMail_Form(AlarmeEmail objAlarmeMail)
		{
			// InitializeComponent must run first, because the controls used below are created
			// here.
			InitializeComponent();

			this.objAlarmeMail = objAlarmeMail;

			// The alarm's recipient lists are copied, so changes made in this dialog stay in
			// listeModifiee* until the caller reads them back. Cancel leaves the alarm untouched.
			if (objAlarmeMail.destinatairesA != null)
			{
				// Each id is a long value, so the copies are independent of the alarm's lists, not
				// shared entries.
				for (int i = 0; i <= objAlarmeMail.destinatairesA.Count - 1; i++)
				{
					listeModifieeA.Add(objAlarmeMail.destinatairesA[i]);
				}
			}

			if (objAlarmeMail.destinatairesCc != null)
			{
				for (int i = 0; i <= objAlarmeMail.destinatairesCc.Count - 1; i++)
				{
					listeModifieeCc.Add(objAlarmeMail.destinatairesCc[i]);
				}
			}

			if (objAlarmeMail.destinatairesCci != null)
			{
				for (int i = 0; i <= objAlarmeMail.destinatairesCci.Count - 1; i++)
				{
					listeModifieeCci.Add(objAlarmeMail.destinatairesCci[i]);
				}
			}

			//  Visibilité
			checkBox_Attachment.Visible = false;
		}

		public void Init(Ressources ressources, string contactdbpath)
		{
			this.ressources = ressources;
			// This sets a static path that applies to every user of Contacts. It must be set
			// before Load, which may load the contact list from it.
			Contacts.emplacementContactsDB = contactdbpath;
		}


		//Nettoyage des ressources utilisées
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here. The lists and the alarm reference
			// belong to the caller.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void MessageMail_Form_Load(object sender, System.EventArgs e)
		{
			// Translated first, so the alarm's own text below replaces the caption of its box.
			Traduction();
			// The contact list is static and loaded only once. Later dialogs reuse it without
			// reading the base again.
			if (Contacts.listeContactsMail == null)
			{
				Contacts.ChargerListeContacts();
			}

			// The boxes show the copied lists, not the alarm's own lists, so they agree with what
			// OK returns.
			textBox_DestA.Text = Contacts.MakeChaineListeDiffusion(listeModifieeA, false);
			textBox_DestCc.Text = Contacts.MakeChaineListeDiffusion(listeModifieeCc, false);
			textBox_DestCci.Text = Contacts.MakeChaineListeDiffusion(listeModifieeCci, false);
			// This runs even when commentairesAuto is still empty, and then the text Traduction
			// put in this box is cleared.
			textBox_MessageAuto.Text = commentairesAuto;
			textBox_Commentaires.Text = objAlarmeMail.messagePersonnalise;
			// The box is hidden, but its state is still set here. So fichierAttache returns the
			// alarm's stored value unless something else changes the box.
			checkBox_Attachment.Checked = objAlarmeMail.pieceJointeEnregistrement;
		}
		private void Traduction()
		{
			this.Text = ressources.GetString("Txt_MessageMail_Form");
			textBox_MessageAuto.Text = ressources.GetString("Txt_InfosDeclenchementAlarme");
			label_DestinatairesMail.Text = ressources.GetString("Txt_DestinatairesMessage") + " :";
			label_MessageAuto.Text = ressources.GetString("Txt_MessageGenereAutomatiquement") + " :";
			label_MessageSupp.Text = ressources.GetString("Txt_CommentairesSupplementaires") + " :";
			button_DestA.Text = ressources.GetString("Txt_A") + " ...";
			button_DestCc.Text = ressources.GetString("Txt_Cc") + " ...";
			button_DestCci.Text = ressources.GetString("Txt_Cci") + " ...";
			checkBox_Attachment.Text = ressources.GetString("Txt_JoindreDerniersEnregistrements");

			Button_Cancel.Text = ressources.GetString("Txt_Annuler");
			Button_OK.Text = ressources.GetString("Txt_OK");

		}

		private void button_DestA_Click(object sender, System.EventArgs e)
		{
			// The three handlers differ only in the category constant passed on, which
			// ListeMails_Form receives as its first argument.
			AfficherListeContacts(ModuleMessagerie.STR_MAIL_ADRESSES_A);
		}

		private void button_DestCc_Click(object sender, System.EventArgs e)
		{
			AfficherListeContacts(ModuleMessagerie.STR_MAIL_ADRESSES_CC);
		}

		private void button_DestCci_Click(object sender, System.EventArgs e)
		{
			AfficherListeContacts(ModuleMessagerie.STR_MAIL_ADRESSES_CCI);
		}

		private void AfficherListeContacts(string categorieDestinataires)
		{
			// The dialog receives all three lists, and on OK it returns all three. A choice made
			// under one category can therefore change the others.
			ListeMails_Form listeContacts_Form = new ListeMails_Form(categorieDestinataires, listeModifieeA, listeModifieeCc, listeModifieeCci);

			listeContacts_Form.Init(ressources);
			// Cancel, or any result other than OK, leaves the three lists and their text boxes
			// exactly as they were.
			if (listeContacts_Form.ShowDialog() == DialogResult.OK)
			{
				// Each list is cleared before refilling. A null list from the dialog leaves that
				// category empty.
				listeModifieeA.Clear();
				if (listeContacts_Form.listeDestA != null)
				{
					for (int i = 0; i <= listeContacts_Form.listeDestA.Count - 1; i++)
					{
						listeModifieeA.Add(listeContacts_Form.listeDestA[i]);
					}
				}

				listeModifieeCc.Clear();
				if (listeContacts_Form.listeDestCc != null)
				{
					for (int i = 0; i <= listeContacts_Form.listeDestCc.Count - 1; i++)
					{
						listeModifieeCc.Add(listeContacts_Form.listeDestCc[i]);
					}
				}

				listeModifieeCci.Clear();
				if (listeContacts_Form.listeDestCci != null)
				{
					for (int i = 0; i <= listeContacts_Form.listeDestCci.Count - 1; i++)
					{
						listeModifieeCci.Add(listeContacts_Form.listeDestCci[i]);
					}
				}

				// The text boxes are rebuilt from the lists, because Button_OK_Click checks the
				// text boxes, not the lists.
				textBox_DestA.Text = Contacts.MakeChaineListeDiffusion(listeModifieeA, false);
				textBox_DestCc.Text = Contacts.MakeChaineListeDiffusion(listeModifieeCc, false);
				textBox_DestCci.Text = Contacts.MakeChaineListeDiffusion(listeModifieeCci, false);
			}
			// Disposed only after its lists have been read, whatever the dialog result.
			listeContacts_Form.Dispose();
		}

		/// <summary>
		/// Cancel closes through its DialogResult and never reaches this handler. After a refused
		/// OK followed by Cancel, commentairesPerso still holds the text typed before that OK.
		/// </summary>
		private void Button_OK_Click(object sender, System.EventArgs e)
		{
			// The comments and attachment choice are stored even when the close is refused below.
			// They are stored again on the next OK.
			commentairesPerso = textBox_Commentaires.Text;		//Conservation de la saisie du message
			fichierAttache = checkBox_Attachment.Checked;		//Conservation de l'autorisation d'attacher un fichier log à l'e-mail
			// The check needs at least one of To, Cc or Bcc to show a contact. The boxes are
			// read-only, so they only hold what the contact lists produced.
			if (((string.IsNullOrEmpty(textBox_DestA.Text)) & (string.IsNullOrEmpty(textBox_DestCc.Text)) & (string.IsNullOrEmpty(textBox_DestCci.Text))))
			{
				//Aucune adresse mail sélectionnée
				MessageBox.Show(ressources.GetString("Msg_SelectionnerUneAdresseMail"), ressources.GetString("Txt_Messagerie"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// The dialog's result is set only for a valid message, so the form stays open.
				validerMessage = false;
			}
			else
			{
				validerMessage = true;
			}
			// Setting DialogResult on a form shown with ShowDialog closes it and hands OK back to
			// the caller.
			if (validerMessage) this.DialogResult = DialogResult.OK;
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary> 
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageMail_Form));
			this.Button_Cancel = new System.Windows.Forms.Button();
			this.Button_OK = new System.Windows.Forms.Button();
			this.button_DestCci = new System.Windows.Forms.Button();
			this.button_DestCc = new System.Windows.Forms.Button();
			this.label_DestinatairesMail = new System.Windows.Forms.Label();
			this.button_DestA = new System.Windows.Forms.Button();
			this.textBox_DestA = new System.Windows.Forms.TextBox();
			this.textBox_DestCc = new System.Windows.Forms.TextBox();
			this.textBox_DestCci = new System.Windows.Forms.TextBox();
			this.label_MessageAuto = new System.Windows.Forms.Label();
			this.textBox_MessageAuto = new System.Windows.Forms.TextBox();
			this.label_MessageSupp = new System.Windows.Forms.Label();
			this.textBox_Commentaires = new System.Windows.Forms.TextBox();
			this.checkBox_Attachment = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// Button_Cancel
			// 
			this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Button_Cancel.Location = new System.Drawing.Point(482, 308);
			this.Button_Cancel.Name = "Button_Cancel";
			this.Button_Cancel.Size = new System.Drawing.Size(80, 23);
			this.Button_Cancel.TabIndex = 10;
			this.Button_Cancel.Text = "Annuler";
			// 
			// Button_OK
			// 
			this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.Button_OK.Location = new System.Drawing.Point(570, 308);
			this.Button_OK.Name = "Button_OK";
			this.Button_OK.Size = new System.Drawing.Size(80, 23);
			this.Button_OK.TabIndex = 11;
			this.Button_OK.Text = "OK";
			this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
			// 
			// button_DestCci
			// 
			this.button_DestCci.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DestCci.Location = new System.Drawing.Point(12, 86);
			this.button_DestCci.Name = "button_DestCci";
			this.button_DestCci.Size = new System.Drawing.Size(56, 24);
			this.button_DestCci.TabIndex = 5;
			this.button_DestCci.Text = "Cci ...";
			this.button_DestCci.Click += new System.EventHandler(this.button_DestCci_Click);
			// 
			// button_DestCc
			// 
			this.button_DestCc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DestCc.Location = new System.Drawing.Point(12, 56);
			this.button_DestCc.Name = "button_DestCc";
			this.button_DestCc.Size = new System.Drawing.Size(56, 24);
			this.button_DestCc.TabIndex = 3;
			this.button_DestCc.Text = "Cc ...";
			this.button_DestCc.Click += new System.EventHandler(this.button_DestCc_Click);
			// 
			// label_DestinatairesMail
			// 
			this.label_DestinatairesMail.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_DestinatairesMail.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_DestinatairesMail.Location = new System.Drawing.Point(12, 3);
			this.label_DestinatairesMail.Name = "label_DestinatairesMail";
			this.label_DestinatairesMail.Size = new System.Drawing.Size(638, 23);
			this.label_DestinatairesMail.TabIndex = 96;
			this.label_DestinatairesMail.Text = "Destinataires du message";
			this.label_DestinatairesMail.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// button_DestA
			// 
			this.button_DestA.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_DestA.Location = new System.Drawing.Point(12, 26);
			this.button_DestA.Name = "button_DestA";
			this.button_DestA.Size = new System.Drawing.Size(56, 24);
			this.button_DestA.TabIndex = 1;
			this.button_DestA.Text = "A ...";
			this.button_DestA.Click += new System.EventHandler(this.button_DestA_Click);
			// 
			// textBox_DestA
			// 
			this.textBox_DestA.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_DestA.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_DestA.Location = new System.Drawing.Point(74, 29);
			this.textBox_DestA.MaxLength = 100;
			this.textBox_DestA.Name = "textBox_DestA";
			this.textBox_DestA.ReadOnly = true;
			this.textBox_DestA.Size = new System.Drawing.Size(576, 20);
			this.textBox_DestA.TabIndex = 2;
			// 
			// textBox_DestCc
			// 
			this.textBox_DestCc.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_DestCc.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_DestCc.Location = new System.Drawing.Point(74, 59);
			this.textBox_DestCc.MaxLength = 100;
			this.textBox_DestCc.Name = "textBox_DestCc";
			this.textBox_DestCc.ReadOnly = true;
			this.textBox_DestCc.Size = new System.Drawing.Size(576, 20);
			this.textBox_DestCc.TabIndex = 4;
			// 
			// textBox_DestCci
			// 
			this.textBox_DestCci.BackColor = System.Drawing.SystemColors.Window;
			this.textBox_DestCci.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox_DestCci.Location = new System.Drawing.Point(74, 89);
			this.textBox_DestCci.MaxLength = 100;
			this.textBox_DestCci.Name = "textBox_DestCci";
			this.textBox_DestCci.ReadOnly = true;
			this.textBox_DestCci.Size = new System.Drawing.Size(576, 20);
			this.textBox_DestCci.TabIndex = 6;
			// 
			// label_MessageAuto
			// 
			this.label_MessageAuto.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_MessageAuto.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MessageAuto.Location = new System.Drawing.Point(12, 121);
			this.label_MessageAuto.Name = "label_MessageAuto";
			this.label_MessageAuto.Size = new System.Drawing.Size(638, 23);
			this.label_MessageAuto.TabIndex = 102;
			this.label_MessageAuto.Text = "Message généré automatiquement :";
			this.label_MessageAuto.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// textBox_MessageAuto
			// 
			this.textBox_MessageAuto.Location = new System.Drawing.Point(12, 147);
			this.textBox_MessageAuto.Multiline = true;
			this.textBox_MessageAuto.Name = "textBox_MessageAuto";
			this.textBox_MessageAuto.ReadOnly = true;
			this.textBox_MessageAuto.Size = new System.Drawing.Size(638, 48);
			this.textBox_MessageAuto.TabIndex = 7;
			// 
			// label_MessageSupp
			// 
			this.label_MessageSupp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_MessageSupp.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label_MessageSupp.Location = new System.Drawing.Point(12, 198);
			this.label_MessageSupp.Name = "label_MessageSupp";
			this.label_MessageSupp.Size = new System.Drawing.Size(638, 23);
			this.label_MessageSupp.TabIndex = 104;
			this.label_MessageSupp.Text = "Commentaires supplémentaires :";
			this.label_MessageSupp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// textBox_Commentaires
			// 
			this.textBox_Commentaires.Location = new System.Drawing.Point(12, 224);
			this.textBox_Commentaires.Multiline = true;
			this.textBox_Commentaires.Name = "textBox_Commentaires";
			this.textBox_Commentaires.Size = new System.Drawing.Size(638, 72);
			this.textBox_Commentaires.TabIndex = 8;
			// 
			// checkBox_Attachment
			// 
			this.checkBox_Attachment.Location = new System.Drawing.Point(12, 302);
			this.checkBox_Attachment.Name = "checkBox_Attachment";
			this.checkBox_Attachment.Size = new System.Drawing.Size(638, 18);
			this.checkBox_Attachment.TabIndex = 9;
			this.checkBox_Attachment.Text = "Joindre les derniers enregistrements lors du déclenchement de l\'alarme";
			this.checkBox_Attachment.UseVisualStyleBackColor = true;
			this.checkBox_Attachment.Visible = false;
			// 
			// MessageMail_Form
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(662, 343);
			this.Controls.Add(this.textBox_Commentaires);
			this.Controls.Add(this.label_MessageSupp);
			this.Controls.Add(this.textBox_MessageAuto);
			this.Controls.Add(this.label_MessageAuto);
			this.Controls.Add(this.textBox_DestCci);
			this.Controls.Add(this.textBox_DestCc);
			this.Controls.Add(this.textBox_DestA);
			this.Controls.Add(this.button_DestCci);
			this.Controls.Add(this.button_DestCc);
			this.Controls.Add(this.label_DestinatairesMail);
			this.Controls.Add(this.button_DestA);
			this.Controls.Add(this.Button_Cancel);
			this.Controls.Add(this.Button_OK);
			this.Controls.Add(this.checkBox_Attachment);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MessageMail_Form";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MessageMail_Form";
			this.Load += new System.EventHandler(this.MessageMail_Form_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
