using System.Net.Mail;

namespace SOFT_BUSINESS.Mail
{
    /// <summary>
    /// enum for smtpProtocols
    /// </summary>
    public enum SmtpProtocolsAuthentication
    {
        /// <summary>
        /// Lower-case names match their text form when parsed or serialized by name.
        /// </summary>
        anonymous,
        basic,
        NTLM
    }
}
