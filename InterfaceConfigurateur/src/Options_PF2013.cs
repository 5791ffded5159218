using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using Communications;
using Protocoles.Norneren;

namespace Options_PF2013
{
    /// <summary>
    /// Options du PF2013 : la valeur est le bit du registre Options (voir Poste_fixe_2013.decodeOption)
    /// </summary>
    public enum Options
    {
        SQR = 0,
        Psychrometrie = 2,
        ResolutionPression = 3,
        ModBus = 4,
        Sortie = 5,
        Relais = 6,
        Ethernet = 7
    }

    /// <summary>
    /// Lecture et écriture des options du PF2013 par le protocole Norneren sur le port série, ou sur Ethernet quand le
    /// port est une adresse IP
    /// </summary>
    public static class Options_PF2013
    {
        /// <summary>
        /// Registre Options (1700 en Modbus)
        /// </summary>
        private const int REGISTRE_OPTIONS = 170;

        /// <summary>
        /// Protocole Norneren sur le port série (19200 bauds), ou sur le port Ethernet de la station (65432) comme
        /// Poste_fixe_2013 quand le port est une adresse IP, lien ouvert
        /// </summary>
        private static Protocole Ouvrir(string port)
        {
            IPAddress adresse;
            ICommunication communication;
            if (IPAddress.TryParse(port, out adresse))
                communication = new TCP(port, 65432, 2000, 2000);
            else
            {
                Serie serie = new Serie(port, 5000, 5000, 19200, true);
                serie.LectureGenerique = false;
                communication = serie;
            }
            communication.Ouvrir();
            return new Protocole(ref communication);
        }

        /// <summary>
        /// Lit le registre Options ; faux si l'appareil ne répond pas
        /// </summary>
        private static bool LireRegistre(string port, out int code)
        {
            Protocole protocole = Ouvrir(port);
            object valeur;
            Module.Formats format;
            bool ok = protocole.LectureRegistre(0, Module.Destinations.Appareil_classe_x, REGISTRE_OPTIONS, out valeur, out format) == Module.ResultatsComm.Ok;
            protocole.Communication.Fermer();
            code = ok ? Convert.ToInt32(valeur) : 0;
            return ok;
        }

        /// <summary>
        /// Code option de l'appareil : la valeur du registre Options
        /// </summary>
        public static bool GetOptionCode(string port, ref string code)
        {
            int valeur;
            bool ok = LireRegistre(port, out valeur);
            if (ok)
                code = valeur.ToString();
            return ok;
        }

        /// <summary>
        /// Toutes les options qu'un PF2013 peut recevoir
        /// </summary>
        public static bool GetAllOptions(string port, ref List<Options> options)
        {
            options = new List<Options>((Options[])Enum.GetValues(typeof(Options)));
            return true;
        }

        /// <summary>
        /// Options dont le bit est levé dans le registre Options
        /// </summary>
        public static bool GetActiveOptions(string port, ref List<Options> options)
        {
            int valeur;
            bool ok = LireRegistre(port, out valeur);
            if (ok)
            {
                BitArray bits = new BitArray(new int[] { valeur });
                options = new List<Options>();
                foreach (Options opt in Enum.GetValues(typeof(Options)))
                {
                    if (bits[(int)opt])
                        options.Add(opt);
                }
            }
            return ok;
        }

        /// <summary>
        /// Vérification de la clé d'achat d'une option : aucune clé n'est acceptée
        /// </summary>
        public static bool CheckCode(string port, string code, string cle, Options opt)
        {
            return false;
        }

        /// <summary>
        /// Lève ou baisse le bit de l'option dans le registre Options
        /// </summary>
        public static bool SetOption(string port, Options opt, bool active)
        {
            int valeur;
            bool ok = LireRegistre(port, out valeur);
            if (ok)
            {
                valeur = active ? valeur | (1 << (int)opt) : valeur & ~(1 << (int)opt);
                Protocole protocole = Ouvrir(port);
                ok = protocole.EcritureRegistreEntier4Octets(0, Module.Destinations.Appareil_classe_x, REGISTRE_OPTIONS, valeur) == Module.ResultatsComm.Ok;
                protocole.Communication.Fermer();
            }
            return ok;
        }
    }
}
