using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace DeviceStandIn
{
    /// <summary>
    /// Memory of the devices: per slave number, tables of 16-bit cells ('R' registers, 'B' bits/coils; a
    /// protocol may add its own letter). Unwritten cells read 0. Only the slaves named in the data file answer.
    /// Data file lines: "slave table address value [value...]" (values at consecutive addresses, decimal or
    /// 0x hex); '#' starts a comment.
    /// </summary>
    public class CarteRegistres
    {
        private readonly Dictionary<(int, char, int), ushort> cellules = new Dictionary<(int, char, int), ushort>();
        private readonly HashSet<int> esclaves = new HashSet<int>();

        public void Charger(string fichier)
        {
            foreach (string ligne in File.ReadAllLines(fichier))
            {
                string[] champs = ligne.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (champs.Length < 4) continue;
                int esclave = Nombre(champs[0]), adresse = Nombre(champs[2]);
                esclaves.Add(esclave);
                for (int i = 3; i < champs.Length; i++) Ecrire(esclave, champs[1][0], adresse + i - 3, (ushort)Nombre(champs[i]));
            }
        }

        private static int Nombre(string texte)
        {
            return texte.StartsWith("0x") ? int.Parse(texte.Substring(2), NumberStyles.HexNumber) : int.Parse(texte);
        }

        public bool Existe(int esclave)
        {
            lock (cellules) return esclaves.Contains(esclave);
        }

        public ushort Lire(int esclave, char table, int adresse)
        {
            lock (cellules) { ushort v; return cellules.TryGetValue((esclave, table, adresse), out v) ? v : (ushort)0; }
        }

        public void Ecrire(int esclave, char table, int adresse, ushort valeur)
        {
            lock (cellules) cellules[(esclave, table, adresse)] = valeur;
        }

        /// <summary>
        /// Gives the slave ancien the number nouveau, with all its tables (a logger paired under a new radio number).
        /// </summary>
        public void Renumeroter(int ancien, int nouveau)
        {
            lock (cellules)
            {
                foreach (var cle in new List<(int, char, int)>(cellules.Keys))
                    if (cle.Item1 == ancien) { cellules[(nouveau, cle.Item2, cle.Item3)] = cellules[cle]; cellules.Remove(cle); }
                if (esclaves.Remove(ancien)) esclaves.Add(nouveau);
            }
        }
    }
}
