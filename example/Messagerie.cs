// Exemple, écrans de messagerie de SOFT_BUSINESS, sans base ni appareil (mono Exemple.exe mailconfig|alarmemail) :
//   mailconfig : MailConfigForm, les réglages SMTP de Mail (clés "Mail ..." de App.config), enregistrés après OK
//                (identifiants chiffrés par SOFT_UTILS.Security) ;
//   alarmemail : MessageMail_Form, le message d'une alarme : destinataires A/Cc/Cci pris dans le carnet d'adresses
//                (BASE\Contacts.Xml ; ListeMails_Form : contacts et listes de diffusion) ; OK l'envoie par Mail.Send.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SOFT_BUSINESS.Mail;
using SOFT_BUSINESS.Mail.Messagerie;
using SOFT_UTILS.CONFIGURATION;
using SOFT_UTILS.RESSOURCES;

namespace Exemple
{
    public static class Messagerie
    {
        public static int Lancer(string ecran)
        {
            // la supervision les montre en dialogues
            using (Form dialogue = Ecran(new AppConfiguration(new[] { "DATAS", "BASE" }, "LCCS_EXEMPLE", new List<ConfigurationElement>(), true), ecran))
                dialogue.ShowDialog();
            return 0;
        }

        public static Form Ecran(AppConfiguration configuration, string ecran)
        {
            Ressources ressources = new Ressources(configuration.Cultureinfo, configuration.ApplicationName, "Resource1", null);
            Mail mail = new Mail(configuration, ressources);
            if (ecran == "mailconfig")
            {
                MailConfigForm reglages = new MailConfigForm(mail.Config, ressources);
                reglages.FormClosed += (s, e) => { if (reglages.MailConfigOk) { mail.Config = reglages.mailConfig; mail.SaveConfigMail(); } };
                return reglages;
            }
            MessageMail_Form message = new MessageMail_Form(new AlarmeEmail()) { commentairesAuto = "Voie 1 : seuil haut dépassé" };
            message.Init(ressources, Path.Combine(configuration.BaseSoftRoot, "BASE"));
            message.FormClosed += (s, e) =>
            {
                if (message.DialogResult != DialogResult.OK) return;
                decimal id = 0;
                DateTime date = DateTime.Now;
                mail.Send(mail.Config.AdresseExpediteur, Contacts.MakeChaineListeDiffusion(message.listeModifieeA, true), Contacts.MakeChaineListeDiffusion(message.listeModifieeCc, true),
                    Contacts.MakeChaineListeDiffusion(message.listeModifieeCci, true), "Alarme", message.commentairesAuto + "\r\n" + message.commentairesPerso, null, ref id, ref date);
                // le résultat arrive par la boucle de messages
                for (int i = 0; i < 200 && !mail.MailListSend[0].MailSent && mail.MailListSend[0].Error == null; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Console.WriteLine(mail.MailListSend[0].MailSent ? "mail envoyé" : "mail non envoyé : " + mail.MailListSend[0].Error);
            };
            return message;
        }
    }
}
