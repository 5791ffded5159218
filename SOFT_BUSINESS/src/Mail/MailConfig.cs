/*
 * Holds the SMTP settings needed to send mail: sender address, HTML body flag, credentials, SSL
 * switch, server host, port and authentication protocol. Each setting is a plain field behind a
 * get/set property, with no validation. Because the class is serializable, an instance can be
 * stored and reloaded whole.
 */
namespace SOFT_BUSINESS.Mail
{

    using System;

    /// <summary>
    /// Serializable lets formatters that honour this attribute write and read every private field
    /// below, the password included.
    /// </summary>
    [Serializable()]
    public class MailConfig
    {
        private string adresseExpediteur = "";

        public string AdresseExpediteur
        {
            get { return adresseExpediteur; }
            set { adresseExpediteur = value; }
        }
        private bool htmlformat = false;

        public bool Htmlformat
        {
            get { return htmlformat; }
            set { htmlformat = value; }
        }
        private string username = "";

        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        private string pwd = "";

        public string Pwd
        {
            get { return pwd; }
            set { pwd = value; }
        }
        private bool enableSsl = false;

        public bool EnableSsl
        {
            get { return enableSsl; }
            set { enableSsl = value; }
        }
        private string serveurSMTP = "";

        public string ServeurSMTP
        {
            get { return serveurSMTP; }
            set { serveurSMTP = value; }
        }
        /// <summary>
        /// Stays 0 until assigned, and no setter checks the range, so any int is stored as given.
        /// </summary>
        private int smtpserverport = 0;

        public int Smtpserverport
        {
            get { return smtpserverport; }
            set { smtpserverport = value; }
        }
        private SmtpProtocolsAuthentication protocolAuthentication = SmtpProtocolsAuthentication.anonymous;

        public SmtpProtocolsAuthentication ProtocolAuthentication
        {
            get { return protocolAuthentication; }
            set { protocolAuthentication = value; }
        }

    }
}
