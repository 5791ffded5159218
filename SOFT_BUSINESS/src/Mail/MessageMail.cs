/*
 * Extends the framework MailMessage with tracking state for one outgoing message: a read-only
 * numeric id, creation and acknowledgement times, a token, sent and cancelled flags and an error.
 * The constructor stamps the id and creation time. Every other value is only stored and returned,
 * so callers must set them as the message moves along.
 */
namespace SOFT_BUSINESS.Mail
{

    using System;
    using System.Net.Mail;

    public class MessageMail : MailMessage 
    {
        private decimal id = 0;

        private DateTime creationtime = DateTime.Now;

        /// <summary>
        /// Set at construction like creationtime, so until assigned it holds roughly the creation
        /// moment rather than a distinct unacknowledged value.
        /// </summary>
        private DateTime ackowledgetime = DateTime.Now;

        private string token = "";

        private bool mailSent = false;

        public bool cancelled = false;

        private Exception error = null;

        public MessageMail()
        {
            creationtime = DateTime.Now;
            // The id is the current tick count, in 100-nanosecond intervals since 0001-01-01,
            // widened to decimal; Id has no setter, so this value stays fixed.
            id = DateTime.Now.Ticks;
        }

        public decimal Id
        {
            get
            {
                return id;
            }
        }

        public DateTime CreationTime
        {
            get
            {
                return creationtime;
            }
            set
            {
                creationtime = value;
            }
        }

        public DateTime AckowledgeTime
        {
            get
            {
                return ackowledgetime;
            }
            set
            {
                ackowledgetime = value;
            }
        }

        public string Token
        {
            get
            {
                return token;
            }
            set
            {
                token = value;
            }
        }

        public bool MailSent
        {
            get
            {
                return mailSent;
            }
            set
            {
                mailSent = value;
            }
        }

        public bool Cancelled
        {
            get
            {
                return cancelled;
            }
            set
            {
                cancelled = value;
            }
        }

        public Exception Error
        {
            get
            {
                return error;
            }
            set
            {
                error = value;
            }
        }
    }
}
