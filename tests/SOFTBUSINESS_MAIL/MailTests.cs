/*
 * Checks the mail module against a real SMTP sink, one that only records mail. The PuitsSmtp
 * fixture is built once for the test class by xUnit. It starts aiosmtpd on a free loopback port
 * and reads back the Maildir files it writes. Each MailTests instance gives itself a new
 * application name, a settings list aimed at that port, and an empty contacts folder, and resets
 * the static Contacts state. Tests then either answer WinForms dialogs through Pilote timers or
 * call the sending methods directly. They finally check the X-RcptTo envelope header, the contacts
 * file or the saved settings file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using SOFT_BUSINESS.Mail;
using SOFT_BUSINESS.Mail.Messagerie;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;
using Xunit;

namespace Tests.SOFTBUSINESS_MAIL
{
    // Le puits SMTP : Debian python3-aiosmtpd sur un port libre de la boucle locale, chaque message reçu écrit dans un
    // Maildir (en-tête X-RcptTo : les destinataires de l'enveloppe).
    public sealed class PuitsSmtp : IDisposable
    {
        /// <summary>
        /// Port is chosen by the operating system and read back before aiosmtpd starts; MailTests
        /// writes it into the "Mail smtp port" setting.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// The random folder name keeps runs apart; aiosmtpd's Mailbox handler receives it as its
        /// Maildir root.
        /// </summary>
        private readonly string dossier = Path.Combine(Path.GetTempPath(), "puits_" + Guid.NewGuid().ToString("N"));
        private readonly Process serveur;

        public PuitsSmtp()
        {
            // Binding to port 0 lets the system pick a free port; the listener is stopped at once
            // so aiosmtpd can bind the same number.
            TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
            libre.Start();
            Port = ((IPEndPoint)libre.LocalEndpoint).Port;
            libre.Stop();
            // UseShellExecute false starts python3 directly, with the argument string passed
            // as-is; the Mailbox handler takes the folder as its argument.
            serveur = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m aiosmtpd -n -l 127.0.0.1:" + Port + " -c aiosmtpd.handlers.Mailbox " + dossier) { UseShellExecute = false });
            // Connects every 100 ms until aiosmtpd accepts; once i reaches 100 (about 10 s of
            // refusals) the Assert throws and the fixture fails instead of hanging.
            for (int i = 0; ; i++)
                try { new TcpClient("127.0.0.1", Port).Close(); break; }
                catch (SocketException) { Assert.True(i < 100, "aiosmtpd ne répond pas"); Thread.Sleep(100); }
        }

        public List<string> Messages()
        {
            // A Maildir stores delivered messages in its "new" subfolder, which does not exist
            // before the first delivery, so an empty list is returned then. Each string is one
            // whole message with its headers. File order is not fixed, so callers use Contains or
            // Count.
            string recus = Path.Combine(dossier, "new");
            return Directory.Exists(recus) ? Directory.GetFiles(recus).Select(File.ReadAllText).ToList() : new List<string>();
        }

        public void Dispose()
        {
            // The process is waited for after Kill so that the Maildir files are no longer held
            // open when the folder is deleted.
            serveur.Kill();
            serveur.WaitForExit();
            if (Directory.Exists(dossier)) Directory.Delete(dossier, true);
        }
    }

    // Ce que fait le programme de supervision : ses réglages (AppConfiguration, les clés de messagerie pointant sur le
    // puits), ses textes (Ressources), le carnet d'adresses dans son dossier BASE (comme l'exemple).
    public class MailTests : IClassFixture<PuitsSmtp>, IDisposable
    {
        private readonly PuitsSmtp puits;
        private readonly AppConfiguration configuration;
        private readonly Ressources ressources;
        /// <summary>
        /// This is the shared-files folder of this test's own application name; the settings file
        /// and the BASE contacts folder go there.
        /// </summary>
        private readonly string dossier;

        public MailTests(PuitsSmtp puits)
        {
            this.puits = puits;
            // An 8-character GUID prefix makes each test a new application, so no settings file or
            // contacts are reused from another test.
            string application = "LCCS_MAIL_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Backslashes are turned into the host separator so the path also works where '\' is
            // not a separator.
            dossier = SOFT_UTILS.Directories.GetSharedFilePath(application).Replace('\\', Path.DirectorySeparatorChar);
            List<ConfigurationElement> reglages = new List<ConfigurationElement>();
            // The eight mail settings are all stored as string elements: loopback host, the sink's
            // port, SSL off, empty login and password, authentication protocol 0. Together they
            // let mail reach the plain, unauthenticated sink.
            foreach (string[] r in new[] {
                new[] { "Mail serveur messagerie smtp", "127.0.0.1" }, new[] { "Mail adresse expedition", "station@exemple.info" },
                new[] { "Mail format HTML", "False" }, new[] { "Mail user login", "" }, new[] { "Mail user password", "" },
                new[] { "Mail enable SSL", "False" }, new[] { "Mail smtp port", puits.Port.ToString() }, new[] { "Mail protocol Authentication", "0" } })
                reglages.Add(new ConfigurationElement(eConfigurationElementType.StringElement, r[0], r[1]));
            configuration = new AppConfiguration(new[] { "BASE" }, application, reglages, true);
            ressources = new Ressources(configuration.Cultureinfo, application, "Resource1", null);
            // Contacts keeps its location, XML document and cached list in static fields. Pointing
            // them at this test's BASE folder, giving an empty document and clearing the cache
            // makes every test start with an empty address book.
            Contacts.emplacementContactsDB = Path.Combine(dossier, "BASE");
            Contacts.xmlContacts = new System.Xml.XmlDataDocument();
            Contacts.listeContactsMail = null;
        }

        public void Dispose()
        {
            // Deletes the settings file and the contacts file together with the folder.
            Directory.Delete(dossier, true);
        }

        /// <summary>
        /// Returns the new contact's identifier by looking it up by name, so names within one test
        /// must be distinct for the lookup to find the right entry.
        /// </summary>
        private static long Ajouter(string nom, ModuleMessagerie.typesContactMail type, string adresse)
        {
            Contacts.AjouterContactMail(nom, type, adresse);
            Thread.Sleep(1);   // identifiants : les ticks de l'horloge
            return Contacts.SearchContact(nom).identificationContact;
        }

        /// <summary>
        /// The true argument searches all nested controls; indexing [0] throws when no control has
        /// that name, so a renamed control fails the test at once.
        /// </summary>
        private static T Controle<T>(Form form, string nom) where T : Control
        {
            return (T)form.Controls.Find(nom, true)[0];
        }

        // Répond aux dialogues modaux du type donné, une action chacun, dès qu'ils s'ouvrent ; ferme (et note) une boîte
        // de message ; au bout de 5 s ferme ceux qui restent ouverts, pour qu'un test en échec ne reste pas bloqué.
        private sealed class Pilote : IDisposable
        {
            /// <summary>
            /// A WinForms timer ticks through the UI message loop. That loop keeps running inside
            /// ShowDialog and inside any modal dialog, so the handler sees forms that are open
            /// modally. It checks every 50 ms.
            /// </summary>
            private readonly System.Windows.Forms.Timer minuterie = new System.Windows.Forms.Timer { Interval = 50 };
            /// <summary>
            /// Title of the last message box this pilot closed; it stays null when none appeared,
            /// which tests use to confirm that validation passed.
            /// </summary>
            public string Message = null;

            public Pilote(Type type, params Action<Form>[] actions)
            {
                // The lambda captures this state. suivante is the index of the next action. traite
                // is the last form given an action, so a dialog still open on later ticks is not
                // handled twice.
                int suivante = 0;
                Form traite = null;
                Stopwatch duree = Stopwatch.StartNew();
                minuterie.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because closing a form changes it during the
                    // loop. A message box is always closed first. After 5 s, matching modals are
                    // closed. Otherwise a newly seen visible modal gets the next action. The
                    // action is posted with BeginInvoke, and the handler returns, so the tick ends
                    // before the action runs. That lets this timer keep answering dialogs the
                    // action itself opens.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f.GetType().Name == "MessageBoxForm") { Message = f.Text; f.Close(); }
                        else if (f.GetType() == type && f.Visible && f.Modal && duree.ElapsedMilliseconds > 5000) f.Close();
                        else if (f.GetType() == type && f.Visible && f.Modal && f != traite && suivante < actions.Length) { traite = f; Action<Form> action = actions[suivante++]; f.BeginInvoke((Action)(() => action(f))); return; }
                };
                minuterie.Start();
            }

            public void Dispose()
            {
                // Disposing stops the timer, so dialogs opened later in the same test are no
                // longer answered by this pilot.
                minuterie.Dispose();
            }
        }

        [Fact]
        public void MessageAlarmeDeLExemple_AUnContactEtUneListe_ArriveAuPuits()
        {
            // In the contacts list, rows follow the order of addition: index 0 is this contact and
            // index 3 is the list added below.
            Ajouter("Alice", ModuleMessagerie.typesContactMail.contactSimple, "alice@exemple.info");
            long bob = Ajouter("Bob", ModuleMessagerie.typesContactMail.contactSimple, "bob@exemple.com");
            long carole = Ajouter("Carole", ModuleMessagerie.typesContactMail.contactSimple, "carole@exemple.fr");
            // MakeChaineIdContacts turns the member identifiers into the address string stored for
            // a list-type contact.
            Ajouter("Equipe", ModuleMessagerie.typesContactMail.listeDistribution, Contacts.MakeChaineIdContacts(new List<long> { bob, carole }));
            string texteAffiche = null;
            using (MessageMail_Form form = (MessageMail_Form)Exemple.Messagerie.Ecran(configuration, "alarmemail"))
            {
                // A : Alice et la liste Equipe, choisies dans le carnet ; OK envoie
                using (new Pilote(typeof(ListeMails_Form), f =>
                {
                    Controle<ListView>(f, "listView_Contacts").SelectedIndices.Add(0);
                    Controle<ListView>(f, "listView_Contacts").SelectedIndices.Add(3);
                    Controle<Button>(f, "button_A").PerformClick();
                    Controle<Button>(f, "Button_OK").PerformClick();
                }))
                using (new Pilote(typeof(MessageMail_Form), f =>
                {
                    // The text is read before any click so it can be compared afterwards with
                    // commentairesAuto; the first OK's warning box is closed by the pilot.
                    texteAffiche = Controle<TextBox>(f, "textBox_MessageAuto").Text;
                    Controle<Button>(f, "Button_OK").PerformClick();   // sans destinataire : averti, reste ouvert
                    Controle<Button>(f, "button_DestA").PerformClick();
                    Controle<Button>(f, "Button_OK").PerformClick();
                }))
                    form.ShowDialog();

                // Checks that the automatic comment text shown in the box is the one the form
                // exposes.
                Assert.Equal(form.commentairesAuto, texteAffiche);
            }
            // aiosmtpd joins the envelope recipients with ", ". The expected line shows the list
            // contact expanded in place into its two members, after the contact chosen first.
            Assert.Contains(puits.Messages(), m => m.Contains("X-RcptTo: alice@exemple.info, bob@exemple.com, carole@exemple.fr"));
        }

        // Deux listes qui se contiennent l'une l'autre : chaque adresse une fois, sans développement sans fin.
        [Fact]
        public void ListesQuiSeContiennent_SeDeveloppentUneFois()
        {
            // Builds a loop: Equipe contains Astreinte, and Astreinte is then rewritten to contain
            // the first contact and Equipe.
            long alice = Ajouter("Alice", ModuleMessagerie.typesContactMail.contactSimple, "alice@exemple.info");
            long astreinte = Ajouter("Astreinte", ModuleMessagerie.typesContactMail.listeDistribution, Contacts.MakeChaineIdContacts(new List<long> { alice }));
            long equipe = Ajouter("Equipe", ModuleMessagerie.typesContactMail.listeDistribution, Contacts.MakeChaineIdContacts(new List<long> { astreinte }));
            // Astreinte can only be rewritten once Equipe exists, because Equipe's identifier is
            // not known before. Get_NumeroContact turns the identifier into the position that
            // SauverModificationsContact expects.
            Contacts.SauverModificationsContact(Contacts.Get_NumeroContact(astreinte), "Astreinte", Contacts.MakeChaineIdContacts(new List<long> { alice, equipe }));

            // Expanding Equipe reaches Astreinte, then its contact and Equipe again. Equipe is
            // already seen, so the expected result has the one address only once and the expansion
            // ends.
            string adresses = Contacts.MakeChaineListeDiffusion(new List<long> { equipe }, true);
            // Splitting on ';', trimming and dropping empty parts keeps the check independent of
            // spacing and trailing separators.
            Assert.Equal(new[] { "alice@exemple.info" }, adresses.Split(';').Select(a => a.Trim()).Where(a => a != ""));
        }

        [Fact]
        public void Envoi_SeparateurFinalIgnore()
        {
            Mail mail = new Mail(configuration, ressources);
            decimal id = 0;
            DateTime date = DateTime.MinValue;
            // The To field has spaces around ';' and a trailing ';', and the Cc field a trailing
            // ','. The expected header holds three addresses with no empty one, Cc after To.
            Assert.True(mail.Send(mail.Config.AdresseExpediteur, "alice@exemple.info ; bob@exemple.com;", "chef@exemple.info,", "", "Alarme", "Seuil haut", null, ref id, ref date));
            // Send returns before delivery is settled, so the first queued entry is polled up to
            // 100 times at 50 ms (about 5 s) until it is sent or has an error.
            for (int i = 0; i < 100 && !mail.MailListSend[0].MailSent && mail.MailListSend[0].Error == null; i++) Thread.Sleep(50);

            Assert.Null(mail.MailListSend[0].Error);
            Assert.Contains(puits.Messages(), m => m.Contains("X-RcptTo: alice@exemple.info, bob@exemple.com, chef@exemple.info"));
        }

        [Fact]
        public void EnvoiSynchrone_AvecLesReglagesDeMail()
        {
            // The Mail object is built only for its effect. The call below reads
            // ModuleMessagerie's static server, sender and format fields, which are expected to
            // hold this configuration afterwards.
            new Mail(configuration, ressources);
            // The sink is shared by all the class's tests, so only the change in message count is
            // checked.
            int avant = puits.Messages().Count;

            // EnvoyerMail is synchronous, so the sink holds one more message as soon as it
            // returns.
            Assert.True(ModuleMessagerie.EnvoyerMail(ModuleMessagerie.serveurMailSmtp, ModuleMessagerie.adresseMailExpediteur, "alice@exemple.info", "", "",
                "Alarme", "Seuil haut", System.Net.Mail.MailPriority.High, ModuleMessagerie.formatHTML, null));
            Assert.Equal(avant + 1, puits.Messages().Count);
        }

        [Fact]
        public void CarnetAdresses_ContactsEtListes_AjoutModificationSuppression()
        {
            // The form is shown non-modally. Its buttons can be clicked from the test, and each
            // one that opens ContactMail_Form modally runs a loop in which the pilot answers.
            using (ListeMails_Form form = new ListeMails_Form(ModuleMessagerie.STR_MAIL_ADRESSES_A, new List<long>(), new List<long>(), new List<long>()))
            {
                form.Init(ressources);
                form.Show();
                ListView carnet = Controle<ListView>(form, "listView_Contacts");
                // saisir builds one pilot action: fill in the name and address, then click OK.
                Action<Form> saisir(string nom, string adresse) => f =>
                {
                    Controle<TextBox>(f, "textBox_NomContact").Text = nom;
                    Controle<TextBox>(f, "textBox_MailContact").Text = adresse;
                    Controle<Button>(f, "Button_OK").PerformClick();
                };
                // choisir replaces the whole selection with the given row indices.
                Action<int[]> choisir = lignes => { carnet.SelectedIndices.Clear(); foreach (int l in lignes) carnet.SelectedIndices.Add(l); };

                // deux contacts (une adresse en .info, d'abord mal saisie : averti, le dialogue n'a pas de résultat), une liste des deux
                DialogResult apresErreur = DialogResult.OK;
                using (Pilote pilote = new Pilote(typeof(ContactMail_Form), f => { saisir("Alice", "alice.exemple.info")(f); apresErreur = f.DialogResult; saisir("Alice", "alice@exemple.info")(f); },
                    saisir("Bob", "bob@exemple.com")))
                {
                    Controle<Button>(form, "button_NouveauContact").PerformClick();
                    Controle<Button>(form, "button_NouveauContact").PerformClick();
                    Assert.Equal("Messagerie.", pilote.Message);
                }
                Assert.Equal(DialogResult.None, apresErreur);
                choisir(new[] { 0, 1 });
                Controle<TextBox>(form, "textBox_NomListe").Text = "Equipe";
                Controle<Button>(form, "button_NouvelleListe").PerformClick();

                // Bob change d'adresse, la liste de nom et ne garde qu'Alice
                using (new Pilote(typeof(ContactMail_Form), saisir("Bob", "bob@exemple.org")))
                {
                    // Row 1 is the second contact; Modifier opens ContactMail_Form for it, and the
                    // pilot enters the new address.
                    choisir(new[] { 1 });
                    Controle<Button>(form, "button_Modifier").PerformClick();
                }
                // Column 1 of a row holds the contact's address.
                Assert.Equal("bob@exemple.org", carnet.Items[1].SubItems[1].Text);
                // With the list and the first contact selected, Modifier is expected to rename the
                // list from textBox_NomListe and keep only the selected contact as its member, as
                // the final list check shows.
                choisir(new[] { 2, 0 });
                Controle<TextBox>(form, "textBox_NomListe").Text = "Astreinte";
                Controle<Button>(form, "button_Modifier").PerformClick();

                // Alice et la liste en A, Bob en Cc, puis Bob supprimé
                choisir(new[] { 0, 2 });
                Controle<Button>(form, "button_A").PerformClick();
                choisir(new[] { 1 });
                Controle<Button>(form, "button_Cc").PerformClick();
                Controle<Button>(form, "button_Supprimer").PerformClick();

                // Two rows remain; for a list row, column 1 shows member names instead of an
                // address.
                Assert.Equal(new[] { "Alice alice@exemple.info", "Astreinte Alice" },
                    carnet.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + " " + i.SubItems[1].Text));
                // Deleting the contact is expected to remove it from the Cc list too.
                Assert.Empty(form.listeDestCc);
                // relu du fichier, dans le dossier donné
                Assert.True(File.Exists(Path.Combine(dossier, "BASE", "Contacts.Xml")));
                // Reloading from Contacts.Xml shows the changes were written to disk.
                Contacts.ChargerListeContacts();
                // A holds the contact and the list whose only member is that contact, so the same
                // address appears twice. Entries chosen separately are not merged together.
                Assert.Equal("alice@exemple.info ; alice@exemple.info", Contacts.MakeChaineListeDiffusion(form.listeDestA, true));
            }
        }

        [Fact]
        public void ReglagesMessagerie_EnregistresEtRelus_IdentifiantsChiffres()
        {
            Mail mail = new Mail(configuration, ressources);
            // The pilot fills every field of MailConfigForm and clicks OK. SelectedIndex equals
            // the enum value, so the combo order follows SmtpProtocolsAuthentication.
            using (Pilote pilote = new Pilote(typeof(MailConfigForm), f =>
            {
                Controle<TextBox>(f, "textBox_ServeurSmtp").Text = "smtp.exemple.info";
                Controle<NumericUpDown>(f, "numericUpDown_Port").Value = 587;
                Controle<TextBox>(f, "textBox_AdresseExpedition").Text = "alarmes@exemple.info";
                Controle<CheckBox>(f, "checkBox_SSL").Checked = true;
                Controle<ComboBox>(f, "comboBox_Authentification").SelectedIndex = (int)SmtpProtocolsAuthentication.basic;
                Controle<TextBox>(f, "textBox_Utilisateur").Text = "station";
                Controle<TextBox>(f, "textBox_MotDePasse").Text = "m0t de passe";
                Controle<Button>(f, "Button_OK").PerformClick();
            }))
            {
                Assert.True(mail.MailConfigFormShow());
                // No message box means the form accepted the entries.
                Assert.Null(pilote.Message);
            }
            Assert.True(mail.SaveConfigMail());

            // A new AppConfiguration with the same application name but no folders or settings is
            // built. Mail is then expected to read the values back from the saved file.
            MailConfig relu = new Mail(new AppConfiguration(new string[0], configuration.ApplicationName, new List<ConfigurationElement>(), false), ressources).Config;
            Assert.Equal(new object[] { "smtp.exemple.info", 587, "alarmes@exemple.info", true, SmtpProtocolsAuthentication.basic, "station", "m0t de passe" },
                new object[] { relu.ServeurSMTP, relu.Smtpserverport, relu.AdresseExpediteur, relu.EnableSsl, relu.ProtocolAuthentication, relu.Username, relu.Pwd });
            // The settings are saved as the application name plus ".config" in the shared folder.
            string fichier = File.ReadAllText(Path.Combine(dossier, configuration.ApplicationName + ".config"));
            Assert.DoesNotContain("m0t de passe", fichier);
            // EncryptString128Bit is keyed with "smtppassword" and must give the same output on
            // each call for the file to contain this exact string.
            Assert.Contains(SOFT_UTILS.Security.EncryptString128Bit("m0t de passe", "smtppassword"), fichier);
        }
    }
}
