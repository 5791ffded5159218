using System;
using System.IO;

namespace DeviceStandIn
{
    /// <summary>
    /// One protocol of the stand-in, in its own file, listed in Protocoles.Tous.
    /// </summary>
    public interface IProtocole
    {
        /// <summary>
        /// Looks at the bytes received (a frame starts at 0). Returns -1 when they are no frame of this
        /// protocol, 0 when the frame is not complete yet, else the length of the frame taken, with the reply
        /// to send (null for none).
        /// </summary>
        int Analyser(byte[] recus, int longueur, CarteRegistres carte, out byte[] reponse);
    }

    public static class Protocoles
    {
        /// <summary>
        /// Every link tries these in turn.
        /// </summary>
        public static readonly IProtocole[] Tous = { new ModbusRtu(), new ModbusTcp(), new KistockRf(), new Norneren(), new AdamAscii() };
    }

    /// <summary>
    /// Serves one link (pty, TCP connection): gathers the bytes and hands complete frames to the protocols.
    /// </summary>
    public static class Liaison
    {
        /// <summary>
        /// Bytes left waiting longer than this are a broken frame and are dropped when new bytes come.
        /// </summary>
        private const int SILENCE_MS = 500;

        public static void Servir(Stream flux, CarteRegistres carte)
        {
            byte[] tampon = new byte[65536];
            int longueur = 0;
            DateTime dernier = DateTime.Now;
            while (true)
            {
                int lus = flux.Read(tampon, longueur, tampon.Length - longueur);
                if (lus <= 0) return;
                if ((DateTime.Now - dernier).TotalMilliseconds > SILENCE_MS) { Array.Copy(tampon, longueur, tampon, 0, lus); longueur = 0; }
                dernier = DateTime.Now;
                longueur += lus;
                while (longueur > 0)
                {
                    int pris = -1;
                    byte[] reponse = null;
                    foreach (IProtocole protocole in Protocoles.Tous)
                    {
                        int r = protocole.Analyser(tampon, longueur, carte, out reponse);
                        if (r > 0 || (r == 0 && pris < 0)) pris = r;
                        if (r > 0) break;
                    }
                    if (pris == 0) break;
                    if (pris < 0) pris = 1;
                    else if (reponse != null) { flux.Write(reponse, 0, reponse.Length); flux.Flush(); }
                    Array.Copy(tampon, pris, tampon, 0, longueur - pris);
                    longueur -= pris;
                }
                if (longueur == tampon.Length) longueur = 0;
            }
        }
    }
}
