/*
 * Builds the To, Cc and Bcc recipient lists as contact ids chosen from the shared contact book,
 * and edits that book. The list view rows are rebuilt from Contacts.listeContactsMail in the same
 * order, so a row index is a list index. Every handler that changes the book calls Afficher
 * afterwards to keep that match. Init must be called before the form is shown, because Load reads
 * its captions from the Ressources. A distribution list stores its members' ids as a string made
 * by MakeChaineIdContacts and read back by SplitChaineIdContacts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SOFT_UTILS.RESSOURCES;

namespace SOFT_BUSINESS.Mail.Messagerie
{
	/// <summary>
	/// Carnet d'adresses (Contacts) et choix des destinataires A, Cc et Cci d'un message.
	/// Les boutons A, Cc et Cci ajoutent les contacts sélectionnés à leur liste, Retirer les ôte des trois ;
	/// un double-clic les ajoute à la catégorie pour laquelle le dialogue est ouvert.
	/// Nouveau contact / Modifier / Supprimer tiennent le carnet (ContactMail_Form pour un contact simple) ;
	/// une liste de diffusion porte le nom saisi et a pour membres les contacts sélectionnés
	/// (en modification : la liste sélectionnée, ses nouveaux membres les autres contacts sélectionnés).
	/// Après OK, l'appelant relit listeDestA, listeDestCc et listeDestCci.
	/// </summary>
	public class ListeMails_Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds contact identifiers, not row numbers or addresses; Ajouter never adds an id
		/// already in the list.
		/// </summary>
		public List<long> listeDestA;
		public List<long> listeDestCc;
		public List<long> listeDestCci;
		/// <summary>
		/// Compared with STR_MAIL_ADRESSES_CC and STR_MAIL_ADRESSES_CCI; any other value, null
		/// included, sends double-clicks to listeDestA.
		/// </summary>
		private string categorieDestinataires;
		private Ressources ressources = null;

		/// <summary>
		/// A null list makes the List copy constructor throw ArgumentNullException.
		/// </summary>
		public ListeMails_Form(string categorieDestinataires, List<long> listeA, List<long> listeCc, List<long> listeCci)
		{
			InitializeComponent();
			this.categorieDestinataires = categorieDestinataires;
			// Copies : les listes de l'appelant ne changent que s'il relit celles-ci après OK.
			listeDestA = new List<long>(listeA);
			listeDestCc = new List<long>(listeCc);
			listeDestCci = new List<long>(listeCci);
		}

		/// <summary>
		/// Must run before ShowDialog, since ListeMails_Form_Load uses ressources at once.
		/// </summary>
		public void Init(Ressources ressources)
		{
			this.ressources = ressources;
		}

		private void ListeMails_Form_Load(object sender, EventArgs e)
		{
			this.Text = ressources.GetString("Txt_ListeMails_Form");
			columnHeader_Nom.Text = ressources.GetString("Txt_NomContact");
			columnHeader_Adresse.Text = ressources.GetString("Txt_AdresseMessagerie");
			label_NomListe.Text = ressources.GetString("Txt_NomListe") + " :";
			button_NouveauContact.Text = ressources.GetString("Txt_NouveauContact") + " ...";
			button_NouvelleListe.Text = ressources.GetString("Txt_NouvelleListe");
			button_Modifier.Text = ressources.GetString("Txt_Modifier");
			button_Supprimer.Text = ressources.GetString("Txt_Supprimer");
			button_Retirer.Text = ressources.GetString("Txt_Retirer");
			button_A.Text = ressources.GetString("Txt_A") + " ->";
			button_Cc.Text = ressources.GetString("Txt_Cc") + " ->";
			button_Cci.Text = ressources.GetString("Txt_Cci") + " ->";
			Button_Cancel.Text = ressources.GetString("Txt_Annuler");
			Button_OK.Text = ressources.GetString("Txt_OK");

			// The book is loaded only if it has not been loaded yet; later openings reuse the list
			// already in memory.
			if (Contacts.listeContactsMail == null)
			{
				Contacts.ChargerListeContacts();
			}
			Afficher();
		}

		/// <summary>
		/// Remplit le carnet (ligne i = Contacts.listeContactsMail[i]) et les destinataires.
		/// </summary>
		private void Afficher()
		{
			listView_Contacts.Items.Clear();
			if (Contacts.listeContactsMail != null)
			{
				foreach (ModuleMessagerie.ContactMail contact in Contacts.listeContactsMail)
				{
					// For a distribution list, the stored address is its member id string, shown
					// as the member list, as for the recipient boxes.
					string adresse = contact.typeContact == ModuleMessagerie.typesContactMail.listeDistribution
						? Contacts.MakeChaineListeDiffusion(Contacts.SplitChaineIdContacts(contact.adresseMailContact), false)
						: contact.adresseMailContact;
					// Items are appended in list order, so row i shows
					// Contacts.listeContactsMail[i].
					listView_Contacts.Items.Add(new ListViewItem(new string[] { contact.nomContact, adresse }));
				}
			}
			AfficherDestinataires();
		}

		private void AfficherDestinataires()
		{
			textBox_A.Text = Contacts.MakeChaineListeDiffusion(listeDestA, false);
			textBox_Cc.Text = Contacts.MakeChaineListeDiffusion(listeDestCc, false);
			textBox_Cci.Text = Contacts.MakeChaineListeDiffusion(listeDestCci, false);
		}

		/// <summary>
		/// Maps the selected rows to ids by index, in ascending row order; this is correct only
		/// while the view matches listeContactsMail.
		/// </summary>
		private List<long> IdSelectionnes()
		{
			List<long> ids = new List<long>();
			foreach (int index in listView_Contacts.SelectedIndices)
			{
				ids.Add(Contacts.listeContactsMail[index].identificationContact);
			}
			return ids;
		}

		private void Ajouter(List<long> liste)
		{
			foreach (long id in IdSelectionnes())
			{
				// For example, if listeDestA holds {5} and the selected ids are 5 and 8, it
				// becomes {5, 8}.
				if (!liste.Contains(id)) liste.Add(id);
			}
			AfficherDestinataires();
		}

		private void button_A_Click(object sender, EventArgs e) { Ajouter(listeDestA); }

		private void button_Cc_Click(object sender, EventArgs e) { Ajouter(listeDestCc); }

		private void button_Cci_Click(object sender, EventArgs e) { Ajouter(listeDestCci); }

		private void listView_Contacts_DoubleClick(object sender, EventArgs e)
		{
			Ajouter(categorieDestinataires == ModuleMessagerie.STR_MAIL_ADRESSES_CC ? listeDestCc
				: categorieDestinataires == ModuleMessagerie.STR_MAIL_ADRESSES_CCI ? listeDestCci : listeDestA);
		}

		/// <summary>
		/// Removes the ids from all three lists, whatever category they were added to; ids that are
		/// not present are ignored.
		/// </summary>
		private void button_Retirer_Click(object sender, EventArgs e)
		{
			foreach (long id in IdSelectionnes())
			{
				listeDestA.Remove(id);
				listeDestCc.Remove(id);
				listeDestCci.Remove(id);
			}
			AfficherDestinataires();
		}

		private void button_NouveauContact_Click(object sender, EventArgs e)
		{
			// Opened with an empty name and address to create a contact.
			using (ContactMail_Form contactForm = new ContactMail_Form("", ""))
			{
				contactForm.Init(ressources);
				if (contactForm.ShowDialog() == DialogResult.OK)
				{
					Contacts.AjouterContactMail(contactForm.NomContact, ModuleMessagerie.typesContactMail.contactSimple, contactForm.MailContact);
					Afficher();
				}
			}
		}

		private void button_NouvelleListe_Click(object sender, EventArgs e)
		{
			// Needs both a name and at least one selected row, which become the members.
			if (string.IsNullOrEmpty(textBox_NomListe.Text) || listView_Contacts.SelectedIndices.Count == 0)
			{
				MessageBox.Show(ressources.GetString("Msg_RenseignerTousLesChamps"), ressources.GetString("Txt_Messagerie") + ".", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}
			// The selection is not filtered by type, so a new list can contain other lists as
			// members.
			Contacts.AjouterContactMail(textBox_NomListe.Text, ModuleMessagerie.typesContactMail.listeDistribution, Contacts.MakeChaineIdContacts(IdSelectionnes()));
			textBox_NomListe.Text = "";
			Afficher();
		}

		private void button_Modifier_Click(object sender, EventArgs e)
		{
			if (listView_Contacts.SelectedIndices.Count == 0) return;
			// la première liste sélectionnée, sinon le premier contact
			int index = listView_Contacts.SelectedIndices[0];
			// For example, with rows 1 (simple contact) and 3 (list) selected, index becomes 3;
			// with only simple contacts selected, it stays the first selected row.
			foreach (int i in listView_Contacts.SelectedIndices)
			{
				if (Contacts.listeContactsMail[i].typeContact == ModuleMessagerie.typesContactMail.listeDistribution) { index = i; break; }
			}
			ModuleMessagerie.ContactMail contact = Contacts.listeContactsMail[index];
			if (contact.typeContact == ModuleMessagerie.typesContactMail.listeDistribution)
			{
				// nom saisi (sinon inchangé), membres : les autres contacts sélectionnés (sinon inchangés)
				List<long> membres = IdSelectionnes();
				// Drops the list itself from its own members; if it was the only row selected,
				// membres is empty and the stored members stay unchanged.
				membres.Remove(contact.identificationContact);
				Contacts.SauverModificationsContact(index, textBox_NomListe.Text == "" ? contact.nomContact : textBox_NomListe.Text,
					membres.Count == 0 ? contact.adresseMailContact : Contacts.MakeChaineIdContacts(membres));
				textBox_NomListe.Text = "";
			}
			else
			{
				using (ContactMail_Form contactForm = new ContactMail_Form(contact.nomContact, contact.adresseMailContact))
				{
					contactForm.Init(ressources);
					// Cancel leaves the contact unchanged and skips the refresh.
					if (contactForm.ShowDialog() != DialogResult.OK) return;
					Contacts.SauverModificationsContact(index, contactForm.NomContact, contactForm.MailContact);
				}
			}
			Afficher();
		}

		private void button_Supprimer_Click(object sender, EventArgs e)
		{
			// par identifiant : chaque suppression décale les lignes suivantes
			foreach (long id in IdSelectionnes())
			{
				// Recipients lose the id as well, so the returned lists hold no id of a deleted
				// contact.
				listeDestA.Remove(id);
				listeDestCc.Remove(id);
				listeDestCci.Remove(id);
				Contacts.SupprimerContact(Contacts.Get_NumeroContact(id));
			}
			Afficher();
		}

		#region Code généré par le Concepteur Windows Form

		private ListView listView_Contacts;
		private ColumnHeader columnHeader_Nom;
		private ColumnHeader columnHeader_Adresse;
		private Button button_NouveauContact;
		private Button button_Modifier;
		private Button button_Supprimer;
		private Label label_NomListe;
		private TextBox textBox_NomListe;
		private Button button_NouvelleListe;
		private Button button_A;
		private Button button_Cc;
		private Button button_Cci;
		private Button button_Retirer;
		private TextBox textBox_A;
		private TextBox textBox_Cc;
		private TextBox textBox_Cci;
		private Button Button_OK;
		private Button Button_Cancel;

		/// <summary>
		/// Button_OK carries DialogResult.OK and closes without any check; with no AcceptButton,
		/// Enter does not close the form. HideSelection false keeps the selected rows visible while
		/// the side buttons have focus.
		/// </summary>
		private void InitializeComponent()
		{
			this.columnHeader_Nom = new ColumnHeader { Width = 200 };
			this.columnHeader_Adresse = new ColumnHeader { Width = 280 };
			this.listView_Contacts = new ListView { Name = "listView_Contacts", Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(500, 200),
				View = View.Details, FullRowSelect = true, HideSelection = false, MultiSelect = true };
			this.listView_Contacts.Columns.AddRange(new ColumnHeader[] { columnHeader_Nom, columnHeader_Adresse });
			this.listView_Contacts.DoubleClick += new EventHandler(this.listView_Contacts_DoubleClick);
			this.button_NouveauContact = new Button { Name = "button_NouveauContact", Location = new System.Drawing.Point(520, 12), Size = new System.Drawing.Size(130, 24) };
			this.button_NouveauContact.Click += new EventHandler(this.button_NouveauContact_Click);
			this.button_Modifier = new Button { Name = "button_Modifier", Location = new System.Drawing.Point(520, 42), Size = new System.Drawing.Size(130, 24) };
			this.button_Modifier.Click += new EventHandler(this.button_Modifier_Click);
			this.button_Supprimer = new Button { Name = "button_Supprimer", Location = new System.Drawing.Point(520, 72), Size = new System.Drawing.Size(130, 24) };
			this.button_Supprimer.Click += new EventHandler(this.button_Supprimer_Click);
			this.label_NomListe = new Label { Name = "label_NomListe", Location = new System.Drawing.Point(12, 223), Size = new System.Drawing.Size(120, 20) };
			this.textBox_NomListe = new TextBox { Name = "textBox_NomListe", Location = new System.Drawing.Point(140, 220), Size = new System.Drawing.Size(372, 20) };
			this.button_NouvelleListe = new Button { Name = "button_NouvelleListe", Location = new System.Drawing.Point(520, 218), Size = new System.Drawing.Size(130, 24) };
			this.button_NouvelleListe.Click += new EventHandler(this.button_NouvelleListe_Click);
			this.button_A = new Button { Name = "button_A", Location = new System.Drawing.Point(12, 254), Size = new System.Drawing.Size(56, 24) };
			this.button_A.Click += new EventHandler(this.button_A_Click);
			this.button_Cc = new Button { Name = "button_Cc", Location = new System.Drawing.Point(12, 284), Size = new System.Drawing.Size(56, 24) };
			this.button_Cc.Click += new EventHandler(this.button_Cc_Click);
			this.button_Cci = new Button { Name = "button_Cci", Location = new System.Drawing.Point(12, 314), Size = new System.Drawing.Size(56, 24) };
			this.button_Cci.Click += new EventHandler(this.button_Cci_Click);
			this.textBox_A = new TextBox { Name = "textBox_A", Location = new System.Drawing.Point(74, 257), Size = new System.Drawing.Size(438, 20), ReadOnly = true };
			this.textBox_Cc = new TextBox { Name = "textBox_Cc", Location = new System.Drawing.Point(74, 287), Size = new System.Drawing.Size(438, 20), ReadOnly = true };
			this.textBox_Cci = new TextBox { Name = "textBox_Cci", Location = new System.Drawing.Point(74, 317), Size = new System.Drawing.Size(438, 20), ReadOnly = true };
			this.button_Retirer = new Button { Name = "button_Retirer", Location = new System.Drawing.Point(520, 254), Size = new System.Drawing.Size(130, 24) };
			this.button_Retirer.Click += new EventHandler(this.button_Retirer_Click);
			this.Button_Cancel = new Button { Name = "Button_Cancel", Location = new System.Drawing.Point(482, 352), Size = new System.Drawing.Size(80, 23), DialogResult = DialogResult.Cancel };
			this.Button_OK = new Button { Name = "Button_OK", Location = new System.Drawing.Point(570, 352), Size = new System.Drawing.Size(80, 23), DialogResult = DialogResult.OK };
			this.Controls.AddRange(new Control[] { listView_Contacts, button_NouveauContact, button_Modifier, button_Supprimer, label_NomListe, textBox_NomListe,
				button_NouvelleListe, button_A, button_Cc, button_Cci, textBox_A, textBox_Cc, textBox_Cci, button_Retirer, Button_Cancel, Button_OK });
			this.CancelButton = this.Button_Cancel;
			this.ClientSize = new System.Drawing.Size(662, 387);
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Name = "ListeMails_Form";
			this.Load += new EventHandler(this.ListeMails_Form_Load);
		}

		#endregion
	}
}
