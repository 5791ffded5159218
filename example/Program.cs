// Exemple : la part du programme de supervision (absent du dépôt) qui ouvre les écrans de l'InterfaceConfigurateur.
// Il construit AppConfiguration → Business → l'appareil (Business.OpenDialog / NewDevice / DeviceIdentification, comme
// SOFT_BUSINESS le fait) et ouvre l'écran nommé sur la ligne de commande :
//   mono Exemple.exe <écran> <n° du port COM> <n° d'esclave>
// La base MESURE (PostgreSQL en boucle locale, Sql/MESURE.sql) doit exister ; GLOBAL.sdf est copiée dans le dossier BASE.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InterfaceConfigurateur;
using SOFT_ACTIONS.MBUS.IDENTIFICATION;
using SOFT_BUSINESS;
using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_BUSINESS.Protocoles;
using SOFT_DIALOG;
using SOFT_UTILS.CONFIGURATION;

namespace Exemple
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length == 1 && (args[0] == "mailconfig" || args[0] == "alarmemail")) return Messagerie.Lancer(args[0]); // Messagerie.cs
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Exemple.exe <etat|pf2004|adam|kistock|configdevice|paramcom|relais|pf2013> <n° du port COM (configdevice : support)> <n° d'esclave (Kistock : n° radio)> [autres esclaves (relais, pf2013, pf2004)]");
                Console.Error.WriteLine("Exemple.exe <mailconfig|alarmemail>");
                return 2;
            }
            List<ConfigurationElement> reglages = new List<ConfigurationElement>();
            foreach (string[] r in new[] {
                new[] { "SQL_DatabaseType", "2" }, new[] { "SQL_Port", Environment.GetEnvironmentVariable("PGPORT") ?? "5432" },
                new[] { "SQL Database Address", "127.0.0.1" }, new[] { "Remote SQL Database", "False" }, new[] { "Remote SQL Database Address", "" } })
                reglages.Add(new ConfigurationElement(eConfigurationElementType.StringElement, r[0], r[1]));
            AppConfiguration configuration = new AppConfiguration(new[] { "DATAS", "BASE" }, "LCCS_EXEMPLE", reglages, true);
            // FRM_ConfigDevice ouvre la base par les réglages de la supervision, OBLEVO2
            if (args[0] == "configdevice") new AppConfiguration(new[] { "DATAS" }, "OBLEVO2", reglages, true);
            // le journal des changements d'un appareil (Appareils.LogOblevo) ouvre la base par les réglages de la supervision, OBLEVO3
            new AppConfiguration(new[] { "DATAS" }, "OBLEVO3", reglages, true);
            string cheminBDD = Path.Combine(configuration.BaseSoftRoot, "BASE", "GLOBAL.SDF");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Base", "GLOBAL.sdf"), cheminBDD, true);
            using (Business business = new Business(configuration))
            {
                Application.Run(Ecran(business, cheminBDD, args[0], int.Parse(args[1]), int.Parse(args[2]), args.Skip(3).Select(int.Parse).ToArray()));
            }
            return 0;
        }

        /// <summary>
        /// L'écran nommé, pour l'appareil de l'esclave donné sur le port COM donné (cheminBDD : la base GLOBAL ;
        /// autres : les autres esclaves de la liaison que la supervision connaît).
        /// </summary>
        public static Form Ecran(Business business, string cheminBDD, string ecran, int port, int esclave, params int[] autres)
        {
            Slave appareil;
            switch (ecran)
            {
                case "etat": // FRM_etat_Appareil : état et historique ; Configurer ouvre l'écran de configuration de l'appareil
                    appareil = Appareil(business, new DeviceNornerenMBus(), port, esclave);
                    // la couleur de chaque voie, que la supervision lui donne (ARGB) pour ses courbes
                    for (int i = 0; i < appareil.Channels.Count; i++) appareil.Channels[i].Color = new[] { Color.Red, Color.Blue, Color.Green, Color.Orange }[i % 4].ToArgb();
                    return new FRM_etat_Appareil(cheminBDD, appareil, port, IntPtr.Zero, new List<Slave> { appareil }, new List<ComputedFunction>(), Historique(business, appareil), false, business, 9600);
                case "pf2004": // FRM_configuration_PF2004 : station 2004 ; une ATT ou ATE en entrée numérique prend ses voies déportées parmi les autres esclaves et la fonction calculée
                    appareil = Appareil(business, new DeviceNornerenMBus(), port, esclave);
                    return new FRM_configuration_PF2004(appareil.Serialnumber, cheminBDD, (int)appareil.Number, port, IntPtr.Zero, Appareils(business, appareil, port, autres), FonctionsCalculees(), appareil, 9600);
                case "kistock": // FRM_configuration_KISTOCK_RF : enregistreur Kistock RF de ce numéro radio, par la base USB
                    // consommation.ini, livré à côté de l'écran, là où il le lit : le dossier partagé de LCC S
                    Directory.CreateDirectory(global::Configuration.GetSharedFilePath());
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "consommation.ini"), Path.Combine(global::Configuration.GetSharedFilePath(), "consommation.ini"), true);
                    DeviceNornerenKistockUsbRf kistock = Kistock(business, esclave);
                    return new FRM_configuration_KISTOCK_RF(kistock.Serialnumber, cheminBDD, (byte)esclave, IntPtr.Zero, kistock, true);
                case "configdevice": // FRM_ConfigDevice : paramètres IP de la passerelle Ethernet de l'enregistreur (lus seulement par la base USB)
                    return new FRM_ConfigDevice(Kistock(business, esclave), (Module_ProtocolesUSbRf.SupportsComm)port, cheminBDD);
                case "adam": // FRM_configuration_Module_ADAM : module ADAM (une voie par onglet, lue et écrite par Module_ADAM)
                    appareil = Appareil(business, new DeviceAdamMBus(), port, esclave);
                    return new FRM_configuration_Module_ADAM(cheminBDD, (int)appareil.Number, port, appareil, new List<Slave> { appareil }, new List<ComputedFunction>(), business, 9600);
                case "paramcom": // FRM_ParamCom : premier réglage de la communication d'un appareil sur ce port COM
                    return new FRM_ParamCom(port, cheminBDD);
                case "relais": // CTRL_relais : conditions de la première alarme de l'appareil, choisies (FRM_conditionAlarme) parmi les voies des appareils et la fonction calculée
                    appareil = Appareil(business, new DeviceNornerenMBus(), port, esclave);
                    Form relais = new Form() { Text = appareil.FullName, ClientSize = new System.Drawing.Size(746, 336) };
                    relais.Controls.Add(new CTRL_relais(Appareils(business, appareil, port, autres), FonctionsCalculees(), appareil.AlarmConfigList[0]) { Dock = DockStyle.Fill });
                    return relais;
                case "pf2013": // FRM_configuration_PF2013 (supervision) : station 2013 dont les afficheurs montrent la voie 1 du premier autre esclave, puis la fonction calculée
                    DeviceNornerenMBus station = (DeviceNornerenMBus)Appareil(business, new DeviceNornerenMBus(), port, esclave);
                    List<Slave> appareils = Appareils(business, station, port, autres);
                    if (appareils.Count > 1)
                        station.DeportedChannels.AddRange(new[] {
                            new SlaveLink() { TypeLink = SlaveLink.eTypeLink.DEPORTED_TYPE_SLAVE, Number = appareils[1].Number, Code = appareils[1].Code, Channel = 1 },
                            new SlaveLink() { TypeLink = SlaveLink.eTypeLink.DEPORTED_TYPE_VIRTUAL, Number = 0 } });
                    return new FRM_configuration_PF2013(station.Serialnumber, cheminBDD, esclave, port, IntPtr.Zero, station, appareils, FonctionsCalculees(), false, 9600);
                default:
                    throw new ArgumentException("écran inconnu : " + ecran);
            }
        }

        /// <summary>
        /// Identifie l'appareil Modbus de cet esclave (modele : un objet du type de pilote voulu).
        /// </summary>
        public static Slave Appareil(Business business, Slave modele, int port, int esclave)
        {
            business.OpenDialog("MODBUS", new IdentificationProperties { numPortCom = port, speedCom = 9600 });
            try
            {
                Slave appareil = (Slave)business.NewDevice(Dialog.eDialogType.modbus, modele);
                object retour = null;
                if (!appareil.DeviceIdentification(esclave, ref retour)) throw new ApplicationException("appareil non identifié : esclave " + esclave);
                return appareil;
            }
            finally
            {
                business.CloseDialog();
            }
        }

        /// <summary>
        /// Les appareils de la liaison que la supervision connaît : celui de l'écran, puis les modules ADAM et les stations Norneren des autres esclaves
        /// </summary>
        public static List<Slave> Appareils(Business business, Slave appareil, int port, int[] autres)
        {
            return new[] { appareil }.Concat(autres.Select(a =>
            {
                try
                {
                    Slave module = Appareil(business, new DeviceAdamMBus(), port, a);
                    // l'unité et les décimales de ses voies, que la supervision garde (réglées par son écran ADAM : 4-20 mA)
                    foreach (Channel voie in module.Channels) { voie.Unite = "mA"; voie.UniteCode = "U11"; voie.UniteCodeGlobal = "MA"; voie.DigitNumber = 2; }
                    return module;
                }
                catch (ApplicationException) { return Appareil(business, new DeviceNornerenMBus(), port, a); }
            })).ToList();
        }

        /// <summary>
        /// La fonction calculée de la configuration de la supervision (numéro 0, utilisable pour les alarmes et les afficheurs)
        /// </summary>
        public static List<ComputedFunction> FonctionsCalculees()
        {
            return new List<ComputedFunction> { new ComputedFunction() { IdFonction = 0, Name = "Moyenne des voies", Unite = "°C", UniteCode = "U1", DigitNumber = 1, ProtocoleFonction = "P0" } };
        }

        /// <summary>
        /// Identifie l'enregistreur Kistock de ce numéro radio par la base USB
        /// </summary>
        public static DeviceNornerenKistockUsbRf Kistock(Business business, int numeroRF)
        {
            business.OpenDialog("RADIO FREQUENCE", null);
            try
            {
                DeviceNornerenKistockUsbRf appareil = (DeviceNornerenKistockUsbRf)business.NewDevice(Dialog.eDialogType.radiofrequence, null);
                object retour = null;
                if (!appareil.DeviceIdentification(numeroRF, ref retour)) throw new ApplicationException("enregistreur non identifié : n° radio " + numeroRF);
                return appareil;
            }
            finally
            {
                business.CloseDialog();
            }
        }

        /// <summary>
        /// Mesures des dernières 24 heures de chaque voie de l'appareil, une ligne par date et une colonne par voie.
        /// </summary>
        public static DataTable Historique(Business business, Slave appareil)
        {
            string voies = "";
            foreach (Channel voie in appareil.Channels) voies += string.Format("{0}#{1}.{2}_{3};", appareil.Number, appareil.Code, voie.Number, voie.Unite);
            return business.SearchMesures(Search.eType.tableau, voies, DateTime.Now.AddDays(-1), DateTime.Now, null, null, false)[0];
        }
    }
}
