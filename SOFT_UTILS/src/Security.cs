/*
 * Encrypts strings as UTF-8, a symmetric cipher and then base64, and decrypts them the same way
 * back. Configuration sections use TripleDES with a key and IV derived from a fixed phrase, other
 * strings use AES-128 keyed by a phrase the caller gives, and MD5 gives hex digests. Deriver fixes
 * the salt and the iteration count, so the same phrase always gives the same key and IV, and data
 * written by one run can be read by another.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SOFT_UTILS
{
    /// <summary>
    /// Chiffrement de ce que le programme écrit lui-même et relit : sections de configuration,
    /// identifiants SMTP, empreintes MD5 du journal.
    /// </summary>
    public static class Security
    {
        private const string cstCleSections = "SOFT_UTILS.Configuration.Sections";

        /// <summary>
        /// Each non-null section's Value is replaced in place by its base64 ciphertext, and null
        /// entries are skipped; the decrypt method reverses this with the same derived key.
        /// </summary>
        public static void TripleDESEncrypt(Section[] sections)
        {
            using (TripleDES algo = CreerTripleDES())
                foreach (Section section in sections)
                    if (section != null)
                        section.Value = Convert.ToBase64String(Transformer(algo.CreateEncryptor(), Encoding.UTF8.GetBytes(section.Value)));
        }

        public static void TripleDESDecrypt(Section[] sections)
        {
            // A Value that is not base64 throws FormatException. One encrypted under another key
            // usually fails on padding with CryptographicException.
            using (TripleDES algo = CreerTripleDES())
                foreach (Section section in sections)
                    if (section != null)
                        section.Value = Encoding.UTF8.GetString(Transformer(algo.CreateDecryptor(), Convert.FromBase64String(section.Value)));
        }

        public static string getMd5Hash(string input)
        {
            return getMd5Hash(input, false);
        }

        /// <summary>
        /// Each of the 16 hash bytes gives two hex digits, so the result always has 32 characters,
        /// lowercase unless majuscules is true.
        /// </summary>
        public static string getMd5Hash(string input, bool majuscules)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                    sb.Append(b.ToString(majuscules ? "X2" : "x2"));
                return sb.ToString();
            }
        }

        public static string EncryptString128Bit(string texte, string cle)
        {
            // Null and empty both give an empty string, so they come back as "" rather than as
            // ciphertext.
            if (string.IsNullOrEmpty(texte)) return string.Empty;
            using (Aes aes = CreerAes(cle))
                return Convert.ToBase64String(Transformer(aes.CreateEncryptor(), Encoding.UTF8.GetBytes(texte)));
        }

        public static string DecryptString128Bit(string texte, string cle)
        {
            if (string.IsNullOrEmpty(texte)) return string.Empty;
            using (Aes aes = CreerAes(cle))
                return Encoding.UTF8.GetString(Transformer(aes.CreateDecryptor(), Convert.FromBase64String(texte)));
        }

        private static TripleDES CreerTripleDES()
        {
            TripleDES algo = TripleDES.Create();
            byte[] cle = Deriver(cstCleSections, 24);
            algo.Key = cle;
            algo.IV = Deriver(cstCleSections + "IV", 8);
            return algo;
        }

        private static Aes CreerAes(string cle)
        {
            Aes aes = Aes.Create();
            aes.KeySize = 128;
            aes.Key = Deriver(cle, 16);
            // The IV is derived from the key phrase plus "IV", so equal texts under one key give
            // equal ciphertexts.
            aes.IV = Deriver(cle + "IV", 16);
            return aes;
        }

        private static byte[] Deriver(string phrase, int taille)
        {
            // Rfc2898DeriveBytes is PBKDF2. The sizes asked for are 24 bytes for the TripleDES
            // key, 8 for its IV, and 16 each for the AES key and IV.
            using (Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(phrase, Encoding.UTF8.GetBytes("SOFT_UTILS.Security"), 1000))
                return derive.GetBytes(taille);
        }

        private static byte[] Transformer(ICryptoTransform transformation, byte[] donnees)
        {
            // The transform is disposed after one use, so each call builds a fresh encryptor or
            // decryptor. TransformFinalBlock handles the whole buffer and adds or checks the
            // padding.
            using (transformation)
                return transformation.TransformFinalBlock(donnees, 0, donnees.Length);
        }
    }
}
