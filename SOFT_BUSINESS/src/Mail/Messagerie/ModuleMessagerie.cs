using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions ;
using System.Net ;
using System.Net.Mail;
using System.Resources;

namespace SOFT_BUSINESS.Mail.Messagerie
{
	/// <summary>
	/// Description résumée de ModuleMessagerie.
	/// </summary>
	public static class ModuleMessagerie
	{
		// Constantes
		public const string STR_MAIL_ADRESSES_A = "A";
		public const string STR_MAIL_ADRESSES_CC = "Cc";
		public const string STR_MAIL_ADRESSES_CCI = "Cci";

		// Définition des types de protocole d'authentification
		public enum SmtpProtocolsAuthentication
		{
			anonymous = 0,
			basic = 1,
			NTLM = 2
		}
		
		// Définition du type de contact ; les champs ont les valeurs présentes dans la Base SQL
		public enum typesContactMail
		{
			/// <summary>
			/// These values match the SQL base and must not be renumbered.
			/// </summary>
			contactSimple = 1,
			listeDistribution = 2
		}
		
		//Définition de la structure des champs serveur SMTP
		public struct smtpFields
		{
			public int smtpserverport;				//Integer
			public bool smtpusessl;                    //Boolean
			public SmtpProtocolsAuthentication smtpauthenticate;    //Integer (SmtpProtocolsAuthentication)
			public string smtpusername;                 //String
			public string smtppassword;                 //String
		}

		// Définition de la structure d'un enregistrement de Contact Mail
		public struct ContactMail
		{
			public long identificationContact;
			public typesContactMail typeContact;
			public string nomContact;
			public string adresseMailContact;
		}
		
		// Définition des variables globales
		public static System.Resources.ResourceManager MessagerieResources;
		public static string cstMotorMail = "Motor mail";
		public static string adresseMailExpediteur = "";
		public static string serveurMailSmtp = "";
		public static string objetMail= "";
		public static bool formatHTML = true;
		public static smtpFields configServeurSMTP;

		//Vérification du format d'une adresse mail
		public static bool IsEmailAddress(string strEmailAddress)
		{
			// Throws on null input. Leading and trailing spaces are accepted because they are
			// trimmed before matching.
			strEmailAddress = strEmailAddress.Trim();

			//Liste de caractères pas forcément exhaustive...
			return Regex.IsMatch(strEmailAddress, @"^[\w\.\-]+@[a-zA-Z0-9\-]+(\.[a-zA-Z0-9\-]{1,})*(\.[a-zA-Z]{2,}){1,2}$");
		}

		//Fonction d'envoi d'un mail
		public static bool EnvoyerMail(string serveurSMTP, string expediteur, string destinataires, string copiesCarbones, string copiesCachees, string sujet, string message, MailPriority priorite, bool isHTML, string attachmentFile)
		{
			// Any exception below, from address parsing to the SMTP send, only turns this to
			// false. The caller never sees the cause.
			bool isOK = true;
			
			try
			{
				MailMessage msg = new MailMessage();

				Attachment attachData = null;

				msg.From = new MailAddress(expediteur);

				// Destinataires
				string[] destinataireMessage = Regex.Split(destinataires, @"[,;] *");

				foreach (var destinataire in destinataireMessage.Where(a => !string.IsNullOrWhiteSpace(a)))
				{
					msg.To.Add(destinataire);
				}

				// Copies carbones
				if (!(string.IsNullOrEmpty(copiesCarbones)))
				{
					string[] destCarboneMessage = Regex.Split(copiesCarbones, @"[,;] *");

					foreach (var destCarbone in destCarboneMessage.Where(a => !string.IsNullOrWhiteSpace(a)))
					{
						msg.CC.Add(destCarbone);
					}
				}

				// Destinataires en copies cachées
				if (!(string.IsNullOrEmpty(copiesCachees)))
				{
					string[] destCachesMessage = Regex.Split(copiesCachees, @"[,;] *");

					foreach (var destCache in destCachesMessage.Where(a => !string.IsNullOrWhiteSpace(a)))
					{
						msg.Bcc.Add(destCache);
					}
				}

				msg.Subject = sujet;
				msg.Body = message;
				msg.IsBodyHtml = isHTML;
				msg.Priority = priorite;

				// Fichier à attacher
				if (File.Exists(attachmentFile))
				{
					// Création de la pièce jointe
					attachData = new Attachment(attachmentFile);
					
					// Ajout de la pièce jointe dans le message
					msg.Attachments.Add(attachData);
				}

				// Port, SSL and authentication come from the static configServeurSMTP, not from
				// the parameters. Mail.LoadConfigMail fills it from the mail settings.
				SmtpClient MyClient = new SmtpClient();

				MyClient.Host = serveurSMTP;
				MyClient.Port = configServeurSMTP.smtpserverport;
				MyClient.EnableSsl = configServeurSMTP.smtpusessl;

				// With anonymous, no credentials are set and the server is used without
				// authentication.
				if (configServeurSMTP.smtpauthenticate != SmtpProtocolsAuthentication.anonymous)
				{
					NetworkCredential networkCredential = new NetworkCredential(configServeurSMTP.smtpusername, configServeurSMTP.smtppassword);

					CredentialCache myCredentialCache = new CredentialCache();

					try
					{
						// Any value other than anonymous or basic is sent as NTLM.
						string smtpauthenticate = @"NTLM";

						if (configServeurSMTP.smtpauthenticate == SmtpProtocolsAuthentication.basic)
						{
							smtpauthenticate = @"Basic";
						}

						// The cache is keyed by host, port and scheme, and the lookup below uses
						// the same three values. Changing one of them without the other leaves the
						// client without credentials.
						myCredentialCache.Add(serveurSMTP, configServeurSMTP.smtpserverport, smtpauthenticate, networkCredential);

						MyClient.Credentials = myCredentialCache.GetCredential(serveurSMTP, configServeurSMTP.smtpserverport, smtpauthenticate);

					}
					catch (Exception)
					{
					}
				}
				
				// With no attachment, a null or missing attachmentFile is not an error.
				// File.Exists returns false, so the mail goes without a file.
				MyClient.Send(msg);
			}
			catch (Exception)
			{
				isOK = false;
			}
			
			return isOK;
		}
	}
}
