/*
 * Sends e-mail asynchronously through SmtpClient, using SMTP settings kept in the application
 * configuration. LoadConfigMail, which the constructor calls, reads those settings into a new
 * MailConfig and copies them into the static fields of ModuleMessagerie. SaveConfigMail writes
 * them back, encrypting the credentials, and MailConfigFormShow lets the user edit them. Send
 * reloads the settings, builds a MessageMail, records it in mailListSend, subscribes the
 * completion handler and starts SendAsync with the message as user state. SendCompletedCallback
 * then stores the outcome, logs successful sends, updates the list entry and unsubscribes.
 * AcknowledgeList lets the caller drop entries it has processed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using SOFT_BUSINESS.Classes;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;



namespace SOFT_BUSINESS.Mail
{
    ///<summary>
    /// Objet mail
    ///</summary>
    [Serializable]
    public class Mail
    {
        #region Private Fields
        [XmlIgnore]
        private AppConfiguration appConfiguration = null;
        private Ressources ressourcesManager = null;
        private string host = "";
        private string destinationmailadresse = "";
        private string destinationcopymailadresse = "";
        private string destinationhiddencopymailadresse = "";
        private string subject = "";
        private string body = "";
        private object mailinfo = null;
        private string attachmentFile = "";
        private MailConfig config = null;
        private Log log = null;
        /// <summary>
        /// Static, so it is shared by all Mail instances and serializes completion callbacks across
        /// them.
        /// </summary>
        private static Mutex mutex = new Mutex();
        private static readonly object sync = new object();
        /// <summary>
        /// Created on the first Send, so MailListSend returns null until then.
        /// </summary>
        private List<MessageMail> mailListSend = null;


        #endregion

        #region public Properties

        public string Host
        {
            get { return host; }
            set { host = value; }
        }

        public string Destinationmailadresse
        {
            get { return destinationmailadresse; }
            set { destinationmailadresse = value; }
        }

        public string Destinationcopymailadresse
        {
            get { return destinationcopymailadresse; }
            set { destinationcopymailadresse = value; }
        }

        public string Destinationhiddencopymailadresse
        {
            get { return destinationhiddencopymailadresse; }
            set { destinationhiddencopymailadresse = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Body
        {
            get { return body; }
            set { body = value; }
        }

        public object Mailinfo
        {
            get { return mailinfo; }
            set { mailinfo = value; }
        }

        public string AttachmentFile
        {
            get { return attachmentFile; }
            set { attachmentFile = value; }
        }


        public MailConfig Config
        {
            get { return config; }
            set { config = value; }
        }

        [XmlIgnore]
        public Log Log
        {
            get { return log; }
            set { log = value; }
        }

        [XmlIgnore]
        public List<MessageMail> MailListSend => mailListSend;

        #endregion
        #region Private Fields
        private SmtpClient SmtpServer = null;
        /// <summary>
        /// Tracks whether SendCompletedCallback is currently attached to SmtpServer. It prevents a
        /// second subscription.
        /// </summary>
        private bool iscurrentsendcompltedevent = false;
        /// <summary>
        /// Static, so Send calls on any instance run one at a time.
        /// </summary>
        private static readonly object syncObject = new object();

        #endregion

        #region Constructeurs
        /// <summary>
        /// Constructeur de classe. Renseigne la configuration de l'application
        /// et les ressources, puis charge la configuration mail.
        /// </summary>
        /// <param name="appConfiguration">Configuration de l'application</param>
        /// <param name="res">Gestionnaire de ressources</param>
        public Mail(AppConfiguration appConfiguration, Ressources res)
        {
            this.appConfiguration = appConfiguration;
            ressourcesManager = res;
            LoadConfigMail();
        }
        #endregion

        #region PUBLIC METHODES
        /// <summary>
        /// Writes each value under the same keys LoadConfigMail reads. On error it shows the
        /// message in a box and returns false instead of throwing.
        /// </summary>
        public bool SaveConfigMail()
        {
            bool retour = false;
            try
            {
                appConfiguration.SetConfigSetting("Mail serveur messagerie smtp", Config.ServeurSMTP);
                appConfiguration.SetConfigSetting("Mail adresse expedition", Config.AdresseExpediteur);
                appConfiguration.SetConfigSetting("Mail format HTML", Config.Htmlformat.ToString());
                

                // Encrypted with the same key string that LoadConfigMail uses to decrypt, so a
                // save followed by a load gives back the same text.
                var cryptusername = SOFT_UTILS.Security.EncryptString128Bit(Config.Username, "smtpusername");
                appConfiguration.SetConfigSetting("Mail user login", cryptusername);

                var cryptpwd = SOFT_UTILS.Security.EncryptString128Bit(Config.Pwd, "smtppassword");
                appConfiguration.SetConfigSetting("Mail user password", cryptpwd);

                appConfiguration.SetConfigSetting("Mail enable SSL", Config.EnableSsl.ToString());
                appConfiguration.SetConfigSetting("Mail smtp port", Config.Smtpserverport.ToString());
                

                // The enum is stored as its integer text. LoadConfigMail casts it back after
                // Convert.ToInt32.
                appConfiguration.SetConfigSetting("Mail protocol Authentication", ((int)Config.ProtocolAuthentication).ToString());


                retour = true;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return retour;
        }

        public bool LoadConfigMail()
        {
            bool retour = false;
            try
            {
                // Replaces config on every call. Changes made to Config but not saved are lost at
                // the next load, and Send triggers one.
                config = new MailConfig();

                // A value that is missing or does not parse throws here, and the exception reaches
                // the caller, including the constructor.
                Config.ServeurSMTP = appConfiguration.Settings.Settings["Mail serveur messagerie smtp"].Value;
                Config.AdresseExpediteur = appConfiguration.Settings.Settings["Mail adresse expedition"].Value;
                Config.Htmlformat = Convert.ToBoolean(appConfiguration.Settings.Settings["Mail format HTML"].Value);
                Config.Username = SOFT_UTILS.Security.DecryptString128Bit(appConfiguration.Settings.Settings["Mail user login"].Value, "smtpusername");
                Config.Pwd = SOFT_UTILS.Security.DecryptString128Bit(appConfiguration.Settings.Settings["Mail user password"].Value, "smtppassword");
                Config.EnableSsl = Convert.ToBoolean(appConfiguration.Settings.Settings["Mail enable SSL"].Value);
                Config.Smtpserverport = Convert.ToInt32(appConfiguration.Settings.Settings["Mail smtp port"].Value);
                Config.ProtocolAuthentication = (SmtpProtocolsAuthentication)Convert.ToInt32(appConfiguration.Settings.Settings["Mail protocol Authentication"].Value);

                // The synchronous path (ModuleMessagerie.EnvoyerMail) sends with the same settings.
                Messagerie.ModuleMessagerie.serveurMailSmtp = Config.ServeurSMTP;
                Messagerie.ModuleMessagerie.adresseMailExpediteur = Config.AdresseExpediteur;
                Messagerie.ModuleMessagerie.formatHTML = Config.Htmlformat;
                Messagerie.ModuleMessagerie.configServeurSMTP = new Messagerie.ModuleMessagerie.smtpFields { smtpserverport = Config.Smtpserverport, smtpusessl = Config.EnableSsl, smtpauthenticate = (Messagerie.ModuleMessagerie.SmtpProtocolsAuthentication)Config.ProtocolAuthentication, smtpusername = Config.Username, smtppassword = Config.Pwd };

                retour = true;
            }
            catch (Exception ex)
            {

                throw ex;
            }
            return retour;
        }

        /// <summary>
        /// Replaces Config only when the form reports MailConfigOk. Nothing is persisted here:
        /// without SaveConfigMail the edit is discarded when Send reloads the settings.
        /// </summary>
        public bool MailConfigFormShow()
        {

            var formConfig = new MailConfigForm(Config, ressourcesManager);

            formConfig.ShowDialog();

            if (formConfig.MailConfigOk)
            {
               Config = formConfig.mailConfig;
               return true; 
            }

            return false;
        }

        /// <summary>
        /// Send a mail
        /// </summary>
        /// <param name="youremailadresse">Votre adresse e-mail</param>
        /// <param name="destinationmailadresse">Destinataire adresse e-mail</param>
        /// <param name="subject">Sujet du message</param>
        /// <param name="body">Corps du message</param>
        /// <param name="attachmentFile">Le chemin d'un fichier pour l'envoi d'une pièce jointe</param>
        /// <param name="id">Identifiant du mail envoyé</param>
        /// <param name="date">Date d'envoi du mail envoyé</param>
        /// <returns>True si le mail est correctement envoyé, false dans le cas contraire</returns>
        public bool Send(string youremailadresse, string destinationmailadresse, string destinationcopymailadresse, string destinationhiddencopymailadresse, string subject, string body, string attachmentFile, ref decimal id, ref DateTime date)
        {
            // The lock covers building and starting the send only. Completion arrives later in
            // SendCompletedCallback, outside the lock.
            lock (syncObject)
            {
                bool retour = false;

                MessageMail mail = null;
                Attachment attachment = null;
                try
                {
                    // Reloads the stored settings before each send, so the latest saved SMTP
                    // configuration is used.
                    LoadConfigMail();
                    if (Config != null)
                    {
                        mail = new MessageMail();
                        attachment = null;
                        // One SmtpClient is kept and reused for every send on this instance.
                        if (SmtpServer == null)
                        {
                            SmtpServer = new SmtpClient();
                        }

                        // MailAddress throws on an address it cannot parse. The exception is
                        // thrown again to the caller.
                        mail.From = new MailAddress(youremailadresse);

                        // "a@x; b@y,c@z" gives "a@x", "b@y", "c@z". Only spaces after a separator
                        // are removed. The empty entry a trailing separator leaves is skipped.
                        var adrlist = Regex.Split(destinationmailadresse, "[,;] *");

                        foreach (var adr in adrlist.Where(a => !string.IsNullOrWhiteSpace(a)))
                        {
                            mail.To.Add(adr);
                        }

                        // Copy and hidden-copy lists are optional. A null or empty string adds no
                        // recipient.
                        if (!string.IsNullOrEmpty(destinationcopymailadresse))
                        {
                            var adrlistcopy = Regex.Split(destinationcopymailadresse, "[,;] *");

                            foreach (var adrcopy in adrlistcopy.Where(a => !string.IsNullOrWhiteSpace(a)))
                            {
                                mail.CC.Add(adrcopy);
                            }
                        }

                        if (!string.IsNullOrEmpty(destinationhiddencopymailadresse))
                        {
                            var adrlisthiddencopy = Regex.Split(destinationhiddencopymailadresse, "[,;] *");

                            foreach (var adrhiddencopy in adrlisthiddencopy.Where(a => !string.IsNullOrWhiteSpace(a)))
                            {
                                mail.Bcc.Add(adrhiddencopy);
                            }

                        }

                        // File.Exists is false for null, empty or missing paths, so the mail is
                        // then sent without an attachment.
                        if (File.Exists(attachmentFile))
                        {
                            // Add the attachment file
                            attachment = new Attachment(attachmentFile);
                            mail.Attachments.Add(attachment);
                        }


                        mail.Subject = subject;
                        mail.IsBodyHtml = Config.Htmlformat;

                        mail.Body = body;


                        // renseigne l'adresse du serveur SMTP
                        SmtpServer.Host = Config.ServeurSMTP;
                        SmtpServer.Port = Config.Smtpserverport;
                        SmtpServer.EnableSsl = Config.EnableSsl;

                        // For anonymous, the client's Credentials are left as they are.
                        if (Config.ProtocolAuthentication != SmtpProtocolsAuthentication.anonymous)
                        {
                            var basicCredential = new NetworkCredential(Config.Username, Config.Pwd);


                            // renseigne le protocole d'authentification,le nom d'utilisateur et le mot de passe
                            var cc = new CredentialCache();

                            try
                            {
                                // Every protocol other than anonymous and basic uses NTLM. For
                                // example, basic gives "Basic" and any other non-anonymous value
                                // gives "NTLM".
                                string protocol = "NTLM";

                                if (Config.ProtocolAuthentication == SmtpProtocolsAuthentication.basic)
                                {
                                    protocol = "Basic";
                                }

                                // Any failure while registering or fetching the credential is
                                // swallowed below, and the send goes ahead without setting it.
                                cc.Add(Config.ServeurSMTP, Config.Smtpserverport, protocol, basicCredential);
                                SmtpServer.Credentials = cc.GetCredential(Config.ServeurSMTP, Config.Smtpserverport, protocol);
                            }
                            catch (Exception)
                            {
                            }
                        }

                        mail.MailSent = false;
                        // The token is built from the current tick count at send time.
                        mail.Token = "MAIL:" + DateTime.Now.Ticks;

                        if (mailListSend == null)
                        {
                            mailListSend = new List<MessageMail>();
                        }

                        mailListSend.Add(mail);

                        // Subscribes before SendAsync so the completion event cannot be missed.
                        // The flag keeps the handler from being attached twice.
                        SendCompletedEventStart();
                        // The message is passed as user state, so the callback receives the same
                        // object. SmtpClient accepts only one pending SendAsync, so a second Send
                        // before the first completes throws here.
                        SmtpServer.SendAsync(mail, mail);

                        // true means the send was started, not that it was delivered. The delivery
                        // outcome is recorded later by the callback.
                        id = mail.Id;
                        date = mail.CreationTime;
                        retour = true;
                    }
                    else retour = false;
                }//fin try
                catch (Exception ex)
                {
                    throw ex;

                }
                finally
                {
                }

                return retour;
            }
        }

        /// <summary>
        /// Detaches the handler and clears the flag, so the next SendCompletedEventStart attaches
        /// it again.
        /// </summary>
        public void SendCompletedEventStop()
        {
            if (SmtpServer != null)
            {
                SmtpServer.SendCompleted -= SendCompletedCallback;
                iscurrentsendcompltedevent = false;
            }

        }

        /// <summary>
        /// Creates the client if Send has not yet done so. It attaches the handler only when not
        /// already attached; attaching twice would run the callback twice for each completion.
        /// </summary>
        public void SendCompletedEventStart()
        {
            if (SmtpServer == null)
            {
                SmtpServer = new SmtpClient();
            }

            if (SmtpServer != null && !iscurrentsendcompltedevent)
            {
                SmtpServer.SendCompleted += SendCompletedCallback;
                iscurrentsendcompltedevent = true;
            }
        }

        /// <summary>
        /// List.Remove returns false when the list was never created or the message is not in it.
        /// </summary>
        public bool AcknowledgeList(MessageMail mail)
        {
            if (mailListSend != null)
            {
                return mailListSend.Remove(mail);
            }

            return false;
        }
        #endregion

        #region Call Back



        /// <summary>
        /// Raised by SmtpClient when an asynchronous send finishes, whether it succeeded, failed or
        /// was cancelled.
        /// </summary>
        private void SendCompletedCallback(Object sender, AsyncCompletedEventArgs e)
        {
            // Waits on the static mutex, so callbacks from all instances update their messages one
            // at a time.
            mutex.WaitOne();

            // The user state is the MessageMail that Send passed to SendAsync.
            var mail = (MessageMail)e.UserState;
            
            mail.AckowledgeTime = DateTime.Now;

            if (e.Cancelled)
            {
                mail.cancelled = e.Cancelled;
            }

            if (e.Error != null)
            {
                mail.Error = e.Error;
            }
            else
            {
                // pour indiquer que le mail est envoyé
                mail.MailSent = true;

                
                if (Log != null)
                {
                    // Logged only on success, with the mail's Id, the current time and the
                    // subject.
                    var ievent = (short)SOFT_UTILS.EventsSoft.cstMailSend;
                    Log.Event("2000",
                        string.Format(Log.Ressources.GetEvent(ievent), new object[] { mail.Id, DateTime.Now, mail.Subject }),
                       Thread.CurrentThread.ManagedThreadId,
                       "",
                       Log.Logger,
                       ievent
                       );

                }
            }

            // Finds list entries with the same Id and copies the outcome into the first one found.
            var listmail = MailListSend.Where(m => m.Id == mail.Id);

            if (listmail.Count() > 0)
            {
                
                listmail.FirstOrDefault().MailSent = mail.MailSent;
                listmail.FirstOrDefault().Cancelled = mail.Cancelled;
                listmail.FirstOrDefault().Error = mail.Error;
            }

            // The handler is detached after each completion and the flag is cleared, so the next
            // Send attaches it again through SendCompletedEventStart.
            if (SmtpServer != null)
            {
                SmtpServer.SendCompleted -= SendCompletedCallback;
                iscurrentsendcompltedevent = false;
            }

            mutex.ReleaseMutex();
        }

        #endregion

    }
}
