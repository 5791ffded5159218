/*
 * Stateless string helpers: extension conversions through Convert.ChangeType, UTF-8 and ASCII byte
 * conversions, repeating a string under a ReplicationMode, a StringFormat factory for drawing
 * text, and two checks (a regex for plain decimal numbers and XML character validity). Each method
 * builds what it needs on every call.
 */
using System;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;

namespace SOFT_UTILS
{
    public static class Strings
    {
        public static int StringAscW(char MyString)
        {
            // Returns the UTF-16 code unit, e.g. 'A' gives 65.
            return System.Convert.ToInt32(MyString);
        }

        public static T To<T>(this string text)
        {
            // Convert.ChangeType parses with the current culture: "42".To<int>() gives 42, and
            // text that does not parse throws FormatException. A null string throws
            // NullReferenceException at ToString.
            return (T)Convert.ChangeType(text.ToString(), typeof(T));
        }

        public static T To<T>(this long v)
        {
            return (T)Convert.ChangeType(v, typeof(T));
        }

        /// <summary>
        /// serialize d'une string en byteArray
        /// </summary>
        public static byte[] StrToByteArray(string str)
        {
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// unserialize d'un byteArray en string
        /// </summary>
        public static string ByteArrayToStr(byte[] byteArray)
        {
            // Invalid UTF-8 sequences are decoded as the replacement character U+FFFD rather than
            // throwing.
            UTF8Encoding encoding = new UTF8Encoding();
            return encoding.GetString(byteArray);
        }

        public static byte[] StrToByteArrayUTF32ASCIIEncoding(string str)
        {
            // ASCII only: any character above 0x7F is written as '?' (byte 63), e.g. "é" gives one
            // byte, 63.
            System.Text.Encoding encoding = System.Text.Encoding.ASCII;
            return encoding.GetBytes(str);
        }

        public static string ByteArrayToStrUTF32ASCIIEncoding(byte[] byteArray)
        {
            System.Text.Encoding encoding =  System.Text.Encoding.ASCII;
            // Bytes above 0x7F decode to '?'.
            return encoding.GetString(byteArray);
        }

        /// <summary>
        /// retourne la chaine input répliquée count fois en fonction du mode de réplication
        /// </summary>
        public static string Replicate(string input, int count, ReplicationMode replicationMode)
        {
            if (String.IsNullOrEmpty(input))
                return input;
            // A null or empty input, or a count below 1, returns the input unchanged, so a count
            // of 0 gives one copy, not "".
            if (count < 1)
                return input;

            // The capacity is preset to the final length, so the builder does not grow.
            StringBuilder sb = new StringBuilder(input.Length * count);

            for (int index = 0; index < count; index++)
            {
                // Any mode other than Append prepends. Since every copy is the same, the text is
                // identical either way: "ab" with a count of 3 gives "ababab".
                switch (replicationMode)
                {
                    case ReplicationMode.Append:
                        sb.Append(input);
                        break;

                    default:
                        sb.Insert(0, input);
                        break;
                }
            }

            return sb.ToString();
        }

        public static StringFormat GetStringFormat(StringAlignment strAlignH, StringAlignment strAlignV)
        {
            // The returned StringFormat is IDisposable and belongs to the caller.
            StringFormat frm = new StringFormat();
            frm.Alignment = strAlignH;
            frm.LineAlignment = strAlignV;
            return frm;
        }

        /// <summary>
        /// teste si la chaîne de caractère correspond à un nombre seul
        /// </summary>
        public static bool IsNumber(String text)
        {
            // Matches an optional sign, optional digits, an optional dot and at least one final
            // digit. "-3.5", ".5" and "42" match; "5.", "1e3", "1,5" and "" do not. A null text
            // throws ArgumentNullException.
            Regex regex = new Regex(@"^[-+]?[0-9]*\.?[0-9]+$");
            return regex.IsMatch(text);
        }

        /// <summary>
        /// vrai si la chaîne ne contient que des caractères permis dans un document XML
        /// </summary>
        public static bool VerifNonValidXMLCharacters(String text)
        {
            try
            {
                // Throws XmlException at the first character not allowed in XML, such as U+0001,
                // which becomes false below. A null text throws ArgumentNullException, which is
                // not caught here.
                System.Xml.XmlConvert.VerifyXmlChars(text);
                return true;
            }
            catch (System.Xml.XmlException)
            {
                return false;
            }
        }
    }
}
