/*
 * Converts IPv4 addresses between dotted text and four-byte arrays, and resets a ParametresIP
 * value's address, mask, gateway and port to zeros.
 */
using System;


namespace SOFT_UTILS
{
    public static class IPUtils
    {
        public static void InitParametresIP(ref ParametresIP ipSettings)
        {
            ipSettings.ipAddress = new byte[4];
            ipSettings.port = 0;
            ipSettings.subnetMask = new byte[4];
            ipSettings.ipGateway = new byte[4];
        }

        /// <summary>
        /// convertit une adresse IPString en tableau de 4 byte
        /// </summary>
        public static byte[] IpStringToBytes(string adresseIP)
        {
            byte[] adressesByte = new byte[4];

            string[] adressesStr = adresseIP.Split('.');
            // Text that does not split into exactly four parts, such as "10.0.1", returns the
            // all-zero array instead of failing.
            if (adressesStr.Length == 4)
            {
                for (int i = 0; i < adressesStr.Length; i++)
                {
                    adressesByte[i] = Convert.ToByte(adressesStr[i]);
                }
            }

            return adressesByte;
        }

        /// <summary>
        /// convertit une adresse IP en tableau de bytes en chaine de caractère
        /// </summary>
        public static string IpBytesToString(byte[] octetsIP)
        {
            string adressesStr = "";
            if (octetsIP.Length == 4)
            {
                for (int i = 0; i < octetsIP.Length; i++)
                {
                    adressesStr += Convert.ToString(octetsIP[i]);
                    // A dot follows every byte except the last.
                    if (i < (octetsIP.Length - 1))
                    {
                        adressesStr += ".";
                    }
                }
            }

            return adressesStr;

        }
    }
}
