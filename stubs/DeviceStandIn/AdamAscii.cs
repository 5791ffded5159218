using System;
using System.Globalization;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// ASCII commands of the analog modules (set-up mode), ending with CR, AA the module address in two hex digits:
    /// "$AAM" reads the name ("!AA" + the characters of table 'S', length at cell 0), "$AA2" the settings ("!" + the address
    /// kept in the module's memory, cell 0 of table 'E', then TT CC FF, cells 0 to 2 of table 'P', in hex), "%AANNTTCCFF"
    /// keeps NN, TT, CC and FF ("!NN"). The slave of the map is the address the module answers at: 00 for a module in INIT*
    /// mode, whatever address it keeps (it takes that one at its next power-up in normal mode).
    /// Modules the map does not hold get no reply.
    /// </summary>
    public class AdamAscii : IProtocole
    {
        public int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse)
        {
            reponse = null;
            if (recus[0] != '$' && recus[0] != '%') return -1;
            int fin = Array.IndexOf(recus, (byte)'\r', 0, longueur);
            if (fin < 0) return longueur < 16 ? 0 : -1;
            string trame = Encoding.ASCII.GetString(recus, 0, fin);
            int adresse;
            if (trame.Length < 4 || !int.TryParse(trame.Substring(1, 2), NumberStyles.HexNumber, null, out adresse) || !carte.Existe(adresse)) return fin + 1;
            string texte = null;
            if (trame[0] == '$' && trame.Substring(3) == "M")
            {
                texte = "!" + trame.Substring(1, 2);
                for (int i = 0; i < carte.Lire(adresse, 'S', 0); i++) texte += (char)carte.Lire(adresse, 'S', 1 + i);
            }
            else if (trame[0] == '$' && trame.Substring(3) == "2")
            {
                texte = "!" + carte.Lire(adresse, 'E', 0).ToString("X2");
                for (int i = 0; i < 3; i++) texte += carte.Lire(adresse, 'P', i).ToString("X2");
            }
            else if (trame[0] == '%' && trame.Length == 11)
            {
                carte.Ecrire(adresse, 'E', 0, ushort.Parse(trame.Substring(3, 2), NumberStyles.HexNumber));
                for (int i = 0; i < 3; i++) carte.Ecrire(adresse, 'P', i, ushort.Parse(trame.Substring(5 + 2 * i, 2), NumberStyles.HexNumber));
                texte = "!" + trame.Substring(3, 2);
            }
            if (texte != null) reponse = Encoding.ASCII.GetBytes(texte + "\r");
            return fin + 1;
        }
    }
}
