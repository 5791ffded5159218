/*
 * Configures and monitors one fixed-station measuring unit from a PC, over a serial or TCP link
 * that a native register protocol and a Modbus stack share, and also an analog converter that
 * answers short ASCII frames on the serial line. Identification reads the 32-bit product code and
 * decodes it into class, domain, channel, display and probe fields. codeBase rebuilds a base-model
 * key from those fields, and that key pulls option definitions, ranges, units and an image from a
 * local SQL Server Compact database. Each option read back from the device becomes an entry in
 * _configuration, and the save methods later walk that list, writing each bound control's value to
 * the option's register. A Windows Forms timer then polls the measure list and hands each batch of
 * readings to a caller's delegate on the UI thread. Methods that talk to the device open the
 * shared link, exchange frames and close it again, so state from identification must exist before
 * saving, calibrating or streaming.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Communications;
using Protocoles.Norneren;
using static Protocoles.Norneren.Module;
using Protocoles.Modbus;

using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;
using SOFT_DAL;

using System.Data.SqlServerCe;
using Appareils.Ressources;

using TypeUnite = Protocoles.Norneren.Module.Unites;
using ResultatsModbus = Protocoles.Modbus.Module.ResultatsComm;
using Convertion = Protocoles.Modbus.Convertion;

namespace Appareils
{
    /// <summary>
    /// Identification fills the fields that every later call reads: decoded code fields,
    /// _configuration, units, ranges, offsets, gains and switch states. Saving, calibration, unit
    /// lookups and streaming therefore depend on an earlier successful identification on the same
    /// instance, and a second identification adds to some of these lists instead of replacing them.
    /// </summary>
    public class Poste_fixe_2013 : Appareil
    {
        #region ENUM

        /// <summary>
        /// Class field of the product code, bits 23-20. Convertisseur is set only by
        /// DecodeCodeAppareilConvertisseur and does not fit that field.
        /// </summary>
        public enum Classe : int
        {
            /// <summary>
            /// Values 0 to 15 fit the four class bits that decodeCodeAppareil reads and codeBase
            /// writes back. A class code with no name here, such as 8, still decodes, as an unnamed
            /// enum value.
            /// </summary>
            Classe_50 = 0,
            Classe_100 = 1,
            Classe_200 = 2,
            Classe_300 = 3,
            Stat = 4,
            Module = 5,
            Sonde = 6,
            /// <summary>
            /// Encastrable_100 is 10, which still fits the four-bit field, so codeBase writes it
            /// back unchanged, as bits 23 and 21.
            /// </summary>
            Encastrable_100 = 10,
            Convertisseur = 123,
            // Noms des écrans du configurateur. APV et Debitmetre (fenêtre des options) prennent des places
            // libres du champ ; les autres sont hors du champ classe : aucun code produit ne les donne.
            sq100 = Classe_100, sq200 = Classe_200, sf001 = Classe_300, APV = 7, Debitmetre = 8,
            sc200 = 16, source110_230 = 17, NT = 18, Transpalette = 19, LC = 20, PH = 21, PH_Pt100 = 22, A2 = 23, Raccord_a_brides = 24,
        }

        /// <summary>
        /// Domain field of the product code, bits 17-14.
        /// </summary>
        public enum Type_Domaine : int
        {
            /// <summary>
            /// Only 1 to 15 can come from bits 17-14. Codes 0 and 10 to 13 have no name here and
            /// decode to unnamed enum values, which codeBase still writes back unchanged.
            /// </summary>
            Pression = 1,
            Vitesse = 2,
            Temperature = 3,
            Hygrometrie = 4,
            Gaz = 5,
            Vitesse_Temp = 6,
            Pression_Temp = 7,
            Hygro_Temp = 8,
            Gaz_Temp = 9,
            /// <summary>
            /// 14 sets bits 17, 16 and 15 when codeBase writes the domain back; 15 (Autre) sets all
            /// four.
            /// </summary>
            Multi = 14,
            Autre = 15,
            // Noms des écrans du configurateur ; hors de Humidite, hors du champ domaine : aucun code produit ne les donne
            Humidite = Hygrometrie,
            Tension = 16, Courant = 17, Résistivité = 18, Temperature_et_Courant = 19, taux = 20, taux_et_Temperature = 21,
            taux_et_Tension = 22, Lumiere = 23, BA = 24, WH = 25, BV = 26, BG = 27, BX = 28, BXD = 29, BP = 30, CD = 31, CDC = 32, VP = 33,
        }

        /// <summary>
        /// Display bit 8 yields only 0 or 1. Inconnue is the value before identification.
        /// </summary>
        public enum Type_Afficheur : int
        {
            /// <summary>
            /// RecupImage picks the plain image only for Avec_afficheur. Sans_afficheur and
            /// Inconnue both get the "_aveugle" image, and decodeCodeAppareil adds "N" or "O" to a
            /// class 100 designation only for 0 and 1.
            /// </summary>
            Sans_afficheur = 0,
            Avec_afficheur = 1,
            Inconnue = 3,
            Led = Avec_afficheur,
        }

        /// <summary>
        /// Mode field, bits 4-3. Passif also produces the "ES" designation suffix.
        /// </summary>
        public enum Type_Mode : int
        {
            /// <summary>
            /// In a class 100 designation, Non_applicable adds no mode letter, Actif adds "V" in
            /// the Vitesse domain and "A" in any other, and Autre adds "A".
            /// </summary>
            Non_applicable = 0,
            Actif = 1,
            Passif = 2,
            Autre = 3,
            mode_1 = Actif, mode_2 = Passif
        }

        /// <summary>
        /// Probe field, bits 2-0. codeBase keeps only the two low bits, so the stainless variants
        /// share rows with the standard ones.
        /// </summary>
        public enum Type_Sonde : int
        {
            /// <summary>
            /// Non_applicable adds no probe letter to a class 100 designation; the standard and
            /// inox variants add one or two letters.
            /// </summary>
            Non_applicable = 0,
            Deporte_standard = 1,
            Arriere = 2,
            Ambiant = 3,
            /// <summary>
            /// Each inox value is the matching standard value plus 4, which is bit 2 of the probe
            /// field: 5 = 1 + 4, 6 = 2 + 4, 7 = 3 + 4.
            /// </summary>
            Deporte_inox = 5,
            Arriere_inox = 6,
            Ambiant_inox = 7
        }

        /// <summary>
        /// Probe slot selected by the capteurV options: 1 and 2 for the probes, 3 for the module.
        /// </summary>
        public enum Voies_Sondes_C300 : int
        {
            /// <summary>
            /// RecupUniteCorrigeable turns a capteurV value of 1, 2 or 3 into the option names
            /// Code_S1, Code_S2 and Code_M. Aucune and any other value leave the name suffix empty,
            /// so the lookup is for an option named just "Code_".
            /// </summary>
            Aucune = 0,
            Sonde_1 = 1,
            Sonde_2 = 2,
            Module = 3,
        }

        /// <summary>
        /// Sent as a raw byte by forcerSortie.
        /// </summary>
        public enum Type_Emission_Sortie : int
        {
            /// <summary>
            /// forcerSortie casts the value to a byte, so only 0 to 3 reach the register; the
            /// upper-case names are aliases of the same four values.
            /// </summary>
            Desactiver = 0,
            Zero = 1,
            Cinquante = 2,
            Cent = 3,
            RESET = Desactiver, ZERO = Zero, CINQUANTE = Cinquante, CENT = Cent,
        }

        #endregion

        #region STRUCT

        /// <summary>
        /// Measurement range of one channel, filled from GAMME_PF2013 rows, or fixed for
        /// converters.
        /// </summary>
        public struct Plage
        {
            /// <summary>
            /// min and max are filled together from one "min/max" text row, so a slot is either
            /// fully set from the database or left at 0 and 0.
            /// </summary>
            public float min;
            public float max;
        }

        /// <summary>
        /// One live reading. The timer does not set precision.
        /// </summary>
        public struct Valeur
        {
            /// <summary>
            /// For native readings voie is the measure's index in the device's measure list;
            /// converter readings always use 0.
            /// </summary>
            public int voie;
            public DateTime dateHeure;
            /// <summary>
            /// Native readings take the first value of the reply; converter readings are the
            /// channel word divided by 10.
            /// </summary>
            public float valeur;
            /// <summary>
            /// unite holds display text from lblUnit, such as "°C", not the numeric unit code.
            /// </summary>
            public String unite;
            public String precision;
        }

        /// <summary>
        /// Receives each batch of readings on the UI thread.
        /// </summary>
        public delegate void ReceptionValeurs(List<Valeur> valeurs);

        #endregion

        #region METHODES PUBLIQUES

        /// <summary>
        /// Builds both protocol stacks on one shared link. Serial uses 5 s timeouts. _protocoleBase
        /// is "P0" for Modbus and "P2" otherwise, and several methods choose Modbus or native
        /// frames from this tag.
        /// </summary>
        public Poste_fixe_2013(string portCom, string cheminBDD, bool modBus, int numEsclave, bool TCP, string adresseIP, int vitesse)
        {
            // The family tag is set first, together with the database path that every later
            // DataAccess and DeviceConfig call is built with.
            _famille = TypeFamille.Poste_fixe_2013;
            _cheminBDD = cheminBDD;
            
            if (TCP)
            {
                // TCP uses port 65432 with 2 s timeouts.
                _communication = new TCP(adresseIP, 65432, 2000, 2000);
            }
            else
            {
                // Serial link at the baud rate passed in vitesse. The final true argument is
                // passed unchanged to Serie.
                _communication = new Serie(portCom, 5000, 5000, vitesse, true);
                // In native mode generic reading is turned off; IdentifierConvertisseur turns it
                // back on before its ASCII exchanges, and nothing in this class turns it off again
                // afterwards.
                if (!modBus)
                    ((Serie)_communication).LectureGenerique = false;
            }


            // Both protocol objects receive the same _communication by reference, so they share
            // one port and its open or closed state. Each method picks the native or Modbus object
            // for its own requests, often from _protocoleBase.
            _protocol = new Protocoles.Norneren.Protocole(ref _communication);
            _protocolModbus = new Protocoles.Modbus.Protocole(ref _communication);

            // Any exception while checking the executable name only skips the debug hooks;
            // construction continues normally.
            try
            {
                // Only an executable whose name ends in CONFIGURATEUR_DEBUG.EXE shows every sent
                // and received frame in a message box.
                if (Application.ExecutablePath.ToUpper().EndsWith("CONFIGURATEUR_DEBUG.EXE"))
                {
                    _protocol.CommandeEnvoyer += new Protocoles.Norneren.Protocole.CommandeEnvoyerEventHandler(_protocol_CommandeEnvoyer);
                    _protocol.ReponseRecu += new Protocoles.Norneren.Protocole.ReponseRecuEventHandler(_protocol_ReponseRecu);
                }
            }
            catch (Exception)
            {

            }

            // Readings are polled every 3000 ms. The timer stays off until
            // DemmarerRecuperationValeurs enables it, and the tick handler is attached once, here.
            _timerValeurs.Interval = 3000;
            _timerValeurs.Enabled = false;
            _timerValeurs.Tick += new EventHandler(_timerValeurs_Elapsed);

            // _modBus is only a starting value: decodeOption overwrites it with bit 4 of the
            // Options register during identification, and RecupUniteCorrigeable branches on the
            // value it then holds.
            _modBus = modBus;
            // _numEsclave is the slave address of every Modbus request; EcrireInfoCom replaces it
            // once a renumbering write succeeds.
            _numEsclave = numEsclave;

            // _protocoleBase selects Modbus ("P0") or native ("P2") frames in forcerSortie, the
            // code, offset, gain and probe-code methods, and is also the protocol key for every
            // option lookup.
            if (_modBus)
            {
                _protocoleBase = "P0";
            }
            else
            {
                _protocoleBase = "P2";
            }

            // TCP forces "P2" even when modBus is set.
            if (TCP)
            {
                _protocoleBase = "P2";
            }
        }

        /// <summary>
        /// Debug hook for sent frames: shows the link and the frame bytes separated by spaces.
        /// Exceptions from the message box are swallowed so they cannot interrupt an exchange.
        /// </summary>
        void _protocol_CommandeEnvoyer(object sender, CommandeEnvoyerEventArgs e)
        {
            try
            {
                MessageBox.Show("Communication : " + _protocol.Communication.ToString() + "\nTrame envoyer : " + e.GetTrameText(" "));
            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// Debug hook for received frames, with the same format and the same swallowing of
        /// exceptions as the sent-frame hook.
        /// </summary>
        void _protocol_ReponseRecu(object sender, ReponseRecuEventArgs e)
        {
            try
            {
                MessageBox.Show("Communication : " + _protocol.Communication.ToString() + "\nTrame recu : " + e.GetTrameText(" "));
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Runs on the finalizer thread. It stops the timer and clears the option list.
        /// </summary>
        ~Poste_fixe_2013()
        {
            // The timer is disabled before it is disposed, so no further tick can reach a
            // collected instance.
            if (_timerValeurs != null)
            {
                _timerValeurs.Enabled = false;
                _timerValeurs.Dispose();
            }
            // Only the option list is cleared; the protocol objects and the link are left as they
            // are.
            _configuration.Clear();
        }

        /// <summary>
        /// Full identification over the native protocol. It reads the identification, decodes the
        /// product code, loads the ranges, image, measure list and switches, and then reads into
        /// _configuration every database option the build supports. Units are chosen last. Returns
        /// false on any communication or lookup failure. _configuration, _unites, _offset and
        /// _pente are appended to and not cleared here, so a second call on the same instance adds
        /// to them.
        /// </summary>
        public override bool Identifier(Avancement progression)
        {
            // erreur marks an option whose register does not exist. It is reset for each option
            // that passes the build check, so it never carries over from one option to the next.
            bool erreur = false;

            // processusOK starts true, is cleared by any failed step and is the return value.
            bool processusOK = true;
            // i counts every GAMME row read, including rows that name their own slot, and gives
            // the fallback slot for rows without one.
            int i = 0;
            InfosIdentification info = new InfosIdentification();

            // Cleared so that RecupImage looks the image up by base-model code and the save and
            // streaming paths take their native branches, even on an instance that was a converter
            // before.
            _convertisseur = false;

            // boucle_off is reported first. The maximum is set only once the option count is
            // known, after the ranges are loaded.
            progression(0, progressState.boucle_off);

            try
            {
                // When the port fails to open, identification returns false without any request;
                // the closing call at the end still runs.
                if (this.Communication.Ouvrir())
                {
                    // Reads the product code, serial number, software version and build of the
                    // unit itself into info.
                    _protocol.LectureIdentification(0, Destinations.Appareil_classe_x, 800, out info);
                    // The status is taken from DernierResultat, the protocol's last result,
                    // because this identification call is not tested directly.
                    if (_protocol.DernierResultat == ResultatsComm.Ok)
                    {

                        // decodeCodeAppareil must run before codeBase and the option lookup, which
                        // read the class, domain and channel count it sets.
                        if (decodeCodeAppareil(info.codeProduit))
                        {
                            // Serial, version and build are stored only after the code decodes.
                            // _build then gates every option through getMinBuild and every unit
                            // through getMinBuild and getMaxBuild.
                            _numSerieApp = info.numeroSerie;
                            _vsoft = info.versionSoft;
                            _build = info.build;
                            _deviceConfig = new DeviceConfig(_cheminBDD);
                            // Options are looked up by base-model code and protocol tag, so Modbus
                            // and native units of one model get separate option lists.
                            IList<DeviceOption> _deviceOptions = _deviceConfig.GetDeviceOptions(codeBase().ToString(), _protocoleBase);

                            // An empty list means the database has no option for this base-model
                            // code and protocol tag, and identification returns false before any
                            // range, image or unit is loaded.
                            if (_deviceOptions.Count > 0)
                            {
                                DataAccess daoSondes = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
                                // Each row gives a range as "min/max". When PR_COMMENTAIRE parses
                                // as an integer it is the 1-based slot in _gamme; otherwise the
                                // row position is used. _gamme has four slots, so a fifth row
                                // throws and fails identification.
                                string sqlSondes = string.Format("SELECT PR_NAME, PR_VALUE, PR_COMMENTAIRE FROM PROPRIETES WHERE PROPRIETESPR_KEY = 'GAMME_PF2013' AND APPAREILSAP_CODE = '{0}'", codeBase());
                                // Returns one row per range of this base model, in the order the
                                // database gives; that order decides the fallback slots.
                                SqlCeDataReader lecteurR = (SqlCeDataReader)daoSondes.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sqlSondes);

                                if (lecteurR.HasRows)
                                {
                                    while (lecteurR.Read())
                                    {
                                        // PR_VALUE holds "min/max" and PR_COMMENTAIRE holds the
                                        // optional 1-based slot number.
                                        string value = lecteurR["PR_VALUE"].ToString();
                                        string index = lecteurR["PR_COMMENTAIRE"].ToString();
                                        // Split returns at least one element even for an empty
                                        // string, so every row enters this block; a value without
                                        // '/' then throws when element 1 is read.
                                        if (value.Split('/').Length > 0)
                                        {
                                            // Reset to 0 for each row, so the catch below can tell
                                            // an explicit slot (above 0) from the fallback
                                            // position i.
                                            int indexGamme = 0;
                                            try
                                            {
                                                // Example: "0/500" with comment "2" sets _gamme[1]
                                                // to 0 and 500. A comment of "0" parses but indexes
                                                // slot -1, which throws; the catch then stores the
                                                // row in slot i instead.
                                                if (!string.IsNullOrEmpty(index) && int.TryParse(index, out indexGamme))
                                                {
                                                    _gamme[indexGamme - 1].min = Convert.ToSingle(value.Split('/')[0]);
                                                    _gamme[indexGamme - 1].max = Convert.ToSingle(value.Split('/')[1]);
                                                }
                                                else
                                                {
                                                    // Fallback slot: row 3 without a comment goes to
                                                    // _gamme[2] even when rows 1 and 2 named their own
                                                    // slots.
                                                    _gamme[i].min = Convert.ToSingle(value.Split('/')[0]);
                                                    _gamme[i].max = Convert.ToSingle(value.Split('/')[1]);
                                                }
                                            }
                                            catch (Exception)
                                            {
                                                // Retried with decimal commas for a current culture
                                                // that uses them, so "0.5/2.5" is parsed as "0,5"
                                                // and "2,5", into the same slot. A second failure goes
                                                // to the outer catch and identification returns false.
                                                _gamme[indexGamme > 0 ? indexGamme - 1 : i].min = Convert.ToSingle(value.Split('/')[0].Replace(".", ","));
                                                _gamme[indexGamme > 0 ? indexGamme - 1 : i].max = Convert.ToSingle(value.Split('/')[1].Replace(".", ","));
                                            }
                                        }
                                        // i advances for every row, so a row that names its slot
                                        // still uses up a fallback position.
                                        ++i;
                                    }
                                }

                                // The image is looked up now because decodeCodeAppareil has
                                // already set the fields codeBase reads and the display flag that
                                // picks the "_aveugle" variant.
                                _imageApp = RecupImage();

                                daoSondes.Dispose();
                                // The maximum is the option count, and each option, read or
                                // skipped, later reports exactly one increment.
                                progression(_deviceOptions.Count, progressState.maximum);

                                //Recup Liste des mesures
                                _protocol.LectureListeMesure(0, Destinations.Appareil_classe_x, (TypesValeur)64, out _listeMesure);

                                // Also adds the listed relays and switches to _nbRelais and
                                // _nbSwitch, which are incremented and never reset.
                                recupSwitch();

                                // Options are processed in database order. The offsets, gains and
                                // channel units built below depend on that order, and
                                // _configuration keeps it for the save paths.
                                foreach (DeviceOption o in _deviceOptions)
                                {
                                    Option opt = new Option();

                                    // valueTmp stays null for an option without an address, and
                                    // such an option still receives a format, an index and a
                                    // control type.
                                    object valueTmp = null;
                                    Formats format = Formats.Boolean;

                                    // Options that need a newer build are skipped entirely but
                                    // still advance the progress bar.
                                    if (_build >= getMinBuild(o))
                                    {
                                        erreur = false;

                                        // An option without an address is created with -1, which
                                        // EcrireInfoCom treats as having no register.
                                        if (!string.IsNullOrEmpty(o.AdresseValue))
                                        {
                                            //Id
                                            opt = new Option(o.Name, Convert.ToInt32(o.AdresseValue));

                                            //retour
                                            ResultatsComm result = _protocol.LectureRegistre(0, Destinations.Appareil_classe_x, opt.adresseMemoire, out valueTmp, out format);
                                            if (result != ResultatsComm.Ok)
                                            {
                                                if (result == ResultatsComm.Erreur_Config_switch)
                                                {
                                                    // For a write-only register, the option is kept
                                                    // without a value and ConfigPC turns false.
                                                    _configPC = false;
                                                }
                                                else if (result == ResultatsComm.Erreur_Registre_Inexistant)
                                                {
                                                    // For an unknown address, erreur keeps the option
                                                    // out of _configuration, but the special cases below
                                                    // still run on it.
                                                    erreur = true;
                                                }
                                                else
                                                {
                                                    // Any other failure is retried once. A second
                                                    // failure other than write-only stops the option
                                                    // loop and identification returns false, although
                                                    // units are still loaded below.
                                                    result = _protocol.LectureRegistre(0, Destinations.Appareil_classe_x, opt.adresseMemoire, out valueTmp, out format);
                                                    if (result != ResultatsComm.Ok)
                                                    {
                                                        if (result == ResultatsComm.Erreur_Config_switch)
                                                        {
                                                            _configPC = false;
                                                        }
                                                        else
                                                        {
                                                            processusOK = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            //Id
                                            opt = new Option(o.Name, -1);
                                        }

                                        // '¤' stands for an apostrophe in format strings stored in
                                        // the database.
                                        opt.format = o.Format.Replace("¤", "'");


                                        // The index picks one field of an Afficheur_digital_2013
                                        // control at save time, as o.indice - 1; -1 marks an
                                        // option without an index.
                                        if (o.IndiceValue != null && o.IndiceValue != "")
                                        {
                                            opt.indice = Convert.ToInt32(o.IndiceValue);
                                        }
                                        else
                                        {
                                            opt.indice = -1;
                                        }

                                        if (o.TypeDotnet == "System.DateTime")
                                        {
                                            // Dates are kept as text in the option's own format.
                                            opt.valeur = ((DateTime)valueTmp).ToString(o.Format);
                                        }
                                        else
                                        {
                                            // Other values keep the runtime type the protocol
                                            // returned. The save path chooses the register width
                                            // from that type, so a byte read here is written back
                                            // as an 8-bit register.
                                            opt.valeur = valueTmp;
                                        }

                                        //Valeur
                                        majTypDotNet(ref opt);

                                        //DEBUT DES EXCEPTIONS

                                        #region Alarme

                                        if (opt.nom.Contains("voieAlarme"))
                                        {
                                            // The device numbers alarm channels from 0 and the
                                            // screen numbers them from 1, while 255 is kept as is.
                                            // A stored 0 is shown as 1, and the save paths
                                            // subtract 1 again.
                                            if (Convert.ToByte(opt.valeur) != 255)
                                            {
                                                opt.valeur = Convert.ToByte(Convert.ToByte(opt.valeur) + 1);
                                            }
                                        }

                                        #endregion

                                        #region IP et MAC

                                        if (opt.nom == "AdresseMAC")
                                        {
                                            // The address bytes become two-digit hex joined by
                                            // colons. An empty address is shown as all zeros.
                                            string mac = "";
                                            // valueTmp must be a PhysicalAddress here. Any other
                                            // type throws, and the outer catch makes
                                            // identification return false.
                                            foreach (byte addressBit in ((System.Net.NetworkInformation.PhysicalAddress)valueTmp).GetAddressBytes())
                                            {
                                                // Each byte adds two upper-case hex digits and a
                                                // colon: 0x0A becomes "0A:" and 0xFF becomes "FF:".
                                                mac += addressBit.ToString("X2") + ":";
                                            }
                                            if (mac.Length > 0)
                                            {
                                                // Only the trailing colon is removed, so six bytes
                                                // give 17 characters.
                                                mac = mac.Substring(0, mac.Length - 1);
                                            }
                                            else
                                            {
                                                mac = "00:00:00:00:00:00";
                                            }

                                            opt.valeur = mac;
                                        }

                                        #endregion

                                        #region Options

                                        // The flags set here are read after this loop, by the unit
                                        // section below and by the properties SQR, Psychrometrie
                                        // and ResolutionPression.
                                        if (opt.nom == "Options")
                                        {
                                            decodeOption(Convert.ToInt32(opt.valeur));
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(opt.nom) && !erreur) _configuration.Add(opt);
                                        }

                                        #endregion

                                        #region Offset et Pente

                                        // Offsets and gains are appended in option order. A list
                                        // position must match the index passed to EcrireOffset,
                                        // LireOffset, EcrirePente and LirePente.
                                        if (opt.nom.Contains("offsetClientV"))
                                        {
                                            // Convert.ToSingle of a null valeur gives 0, so an
                                            // offset option without a value still takes its
                                            // position in the list.
                                            _offset.Add(Convert.ToSingle(opt.valeur));
                                            // Each offset or gain read adds a 200 ms pause, so a
                                            // unit with four of them spends 800 ms here.
                                            Thread.Sleep(200);
                                        }
                                        else if (opt.nom.Contains("gainClientV"))
                                        {
                                            _pente.Add(Convert.ToSingle(opt.valeur));
                                            Thread.Sleep(200);
                                        }

                                        #endregion

                                        #region Unités du C300

                                        // _type was set by decodeCodeAppareil through the Type
                                        // property; in this branch class 300 units take their
                                        // channel units from the device rather than from the
                                        // database.
                                        if (_type == Classe.Classe_300)
                                        {
                                            if (opt.nom.Contains("uniteV"))
                                            {
                                                // The last character of the option name is the
                                                // channel digit, so only names ending in 1 to 4 fit
                                                // _uniteRef.
                                                int voie = Convert.ToInt32(opt.nom[opt.nom.Length - 1].ToString());
                                                // Example: "uniteV2" with value 17 sets _uniteRef[1]
                                                // to 17. A name ending in 0 indexes -1 and one
                                                // ending in a letter fails to parse; both throw and
                                                // fail identification.
                                                _uniteRef[voie - 1] = Convert.ToByte(opt.valeur);
                                            }
                                            else if (opt.nom.Contains("Code_M"))
                                            {
                                                // Code_M must come back as a boxed int. Any other
                                                // type skips the purge check, and _modePurge keeps
                                                // the value it had before.
                                                if (opt.valeur != null && opt.valeur is int)
                                                {
                                                    int codeModuleCourantTension = Convert.ToInt32(opt.valeur);
                                                    // RecupUnites takes its current/voltage branch only
                                                    // when this code equals CODE_MODULE_COURANT_TENSION;
                                                    // any other module code goes through the probe rows.
                                                    Unite[] unites = RecupUnites(codeBase(), codeModuleCourantTension);
                                                    // Purge mode is on when the units available for the
                                                    // fitted module include Pa or mbar.
                                                    _modePurge = ((from u in unites.Cast<Unite>() where (u.CodeGlobal == "PA"  || u.CodeGlobal == "MBAR") select u).Count() > 0);
                                                }
                                            }
                                        }

                                        #endregion
                                    }
                                    //FIN DES EXCEPTIONS

                                    progression(1, progressState.incremente);
                                }

                                #region C200

                                // For every class except 300, units come from the database by
                                // designation rather than from the device.
                                if (_type != Classe.Classe_300)
                                {
                                    // _designationBase is the full database name that
                                    // decodeCodeAppareil read, before its hyphen handling; the
                                    // lookup uses it rather than _designation.
                                    string designation = _designationBase;
                                    // Designations ending in "-R" and containing "21" are stored
                                    // with an underscore, so "X21-R" is looked up as "X_21-R".
                                    // Replace changes every "21" in the name.
                                    if (_designationBase.EndsWith("-R") && _designationBase.Contains("21"))
                                    {
                                        designation = designation.Replace("21", "_21");
                                    }

                                    // The unit list depends only on the designation, except that
                                    // the SQR, psychrometry and pressure-resolution flags set by
                                    // decodeOption in the loop above change formats and reference
                                    // units below.
                                    List<Unite> unitesBDD = _deviceConfig.GetDistinctUnitsDeviceInDomain(designation);

                                    foreach (Unite uniteTmp in unitesBDD)
                                    {
                                        // With the pressure-resolution option, each pressure
                                        // format gets one more decimal. "0,0" becomes "0,00", and
                                        // a format without a comma becomes "0,0".
                                        if (_resolutionPression)
                                        {
                                            // The unit's Indice is converted to a byte and
                                            // classified by RecupDomaine, so only pressure units
                                            // get the extra decimal.
                                            if (RecupDomaine(Convert.ToByte(uniteTmp.Indice)) == "DOMAINE_Pression")
                                            {
                                                if (uniteTmp.Format.Contains(","))
                                                {
                                                    // The Unite object is changed in place, and the same
                                                    // object is added to _unites below.
                                                    uniteTmp.Format += "0";
                                                }
                                                else
                                                {
                                                    uniteTmp.Format = "0,0";
                                                }
                                            }
                                        }

                                        // Both bounds come from the unit's InfoVersion text; a
                                        // missing or unparsable bound is 0.
                                        float minBuild = getMinBuild(uniteTmp.InfoVersion);
                                        float maxBuild = getMaxBuild(uniteTmp.InfoVersion);
                                        // A unit is kept when it has no bounds, when the build is
                                        // at most MAX_BUILD, or when it is at least MIN_BUILD.
                                        // With both bounds set, meeting either one is enough: MIN
                                        // 10 and MAX 20 still keep build 25.
                                        if (((minBuild == 0f && maxBuild == 0f) || (maxBuild > 0f && _build <= maxBuild) || (minBuild > 0f && _build >= minBuild)))
                                        {
                                            // _unites keeps the database order, and nothing here
                                            // removes duplicates across two identifications.
                                            _unites.Add(uniteTmp);

                                            #region Recup code unité et voie

                                            // Channels 1 to 4 set that channel's reference unit.
                                            // Codes 95 to 99 are special channels, and 99 applies
                                            // the unit to every channel the unit has.
                                            if (uniteTmp.Info_UniteReference)
                                            {
                                                // Indice is the unit code stored as a channel's
                                                // reference unit, the same kind of code that
                                                // RecupDomaine, lblUnit and ConvertirValeur take.
                                                switch (uniteTmp.info_NumChannel)
                                                {
                                                    case 1:
                                                    case 2:
                                                    case 3:
                                                    case 4:
                                                        _uniteRef[uniteTmp.Info_NumChannel - 1] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                    case 95: //Inclinaison
                                                        _uniteRef[0] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                    case 96: //ATEX
                                                        _uniteRef[0] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                    case 97: //Psychro
                                                        // Applied only when the matching bit was set in
                                                        // decodeOption.
                                                        if (Psychrometrie) _uniteRef[0] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                    case 98: //SQR
                                                        if (SQR) _uniteRef[1] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                    case 99: //SQR
                                                        // Example: with _nbVoie 2, only slots 0 and 1 take
                                                        // the unit. With 5 to 7 channels all four slots are
                                                        // set and the rest are ignored.
                                                        if (_nbVoie > 0) _uniteRef[0] = Convert.ToByte(uniteTmp.Indice);
                                                        if (_nbVoie > 1) _uniteRef[1] = Convert.ToByte(uniteTmp.Indice);
                                                        if (_nbVoie > 2) _uniteRef[2] = Convert.ToByte(uniteTmp.Indice);
                                                        if (_nbVoie > 3) _uniteRef[3] = Convert.ToByte(uniteTmp.Indice);
                                                        break;

                                                }
                                            }
                                            #endregion
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // No option exists for this base-model code under the current
                                // protocol tag.
                                processusOK = false;
                            }
                        }
                        else
                        {
                            // decodeCodeAppareil returned false: the code was 0 or its version
                            // field was not 2.
                            processusOK = false;
                        }
                    }
                    else
                    {
                        // The identification reply was not OK.
                        processusOK = false;
                    }
                }
                else
                {
                    // The port could not be opened.
                    processusOK = false;
                }
            }
            catch (SqlCeException eBase)
            {
                // Database errors reach the caller, once the port is closed.
                this.Communication.Fermer();
                throw eBase;
            }
            catch (Exception)
            {
                // Any other exception, such as a bad range row, an unknown option type or a
                // channel digit out of range, only makes the result false.
                processusOK = false;
            }

            // The port is closed on every path that does not throw; the database path closes it
            // before rethrowing.
            this.Communication.Fermer();

            return processusOK;
        }

        /// <summary>
        /// Identifies an analog converter over the serial link with its own ASCII frames. The cast
        /// to Serie below requires a serial connection. Options are looked up by the raw product
        /// code, not by codeBase, and values are decoded by option name. Communication_Arrete is
        /// sent in every case.
        /// </summary>
        public bool IdentifierConvertisseur(Avancement progression)
        {
            // ret is the return value; it turns true only once the option list has been fetched.
            bool ret = false;
            // True once one of the handshake attempts has succeeded.
            bool identificationOk = false;
            // Reused for the identification word and then for the offset word.
            int _codeAppTmp = 0;
            
            ((Serie)_communication).LectureGenerique = true;

            // boucle_off is reported before the handshake; the maximum follows once the option
            // list is known.
            progression(0, progressState.boucle_off);

            // The converter answers word reads only after the COM handshake has succeeded.
            identificationOk = Communication_Go();

            if (!identificationOk)
            {
                // Three handshake attempts in all, waiting 1 s and then 2 s.
                for (int i = 0; i < 2; i++)
                {
                    System.Threading.Thread.Sleep((i + 1) * 1000);
                    identificationOk = Communication_Go();
                    if (identificationOk)
                    {
                        break;
                    }
                }
            }

            if (identificationOk)
            {
                // The port was closed again by Communication_Go, so it is reopened for the word
                // reads.
                if (this.Communication.Ouvrir())
                {
                    // Set before any lookup, so RecupImage, the save path and the timer all take
                    // their converter branches from here on.
                    _convertisseur = true;
                    // Address 0 holds the converter code. A failed read leaves -1, and only a code
                    // of exactly 0 triggers the retry.
                    Lire_Memoire_Convertisseur(ADRESSE_IDENTIFICATION_CONVERTISSEUR, out _codeAppTmp);

                    // A code of 0 is read once more after 1 s.
                    if (_codeAppTmp == 0) // Si 0 alors on refait une lecture.
                    {
                        System.Threading.Thread.Sleep(1000);
                        Lire_Memoire_Convertisseur(ADRESSE_IDENTIFICATION_CONVERTISSEUR, out _codeAppTmp);
                    }

                    // The return value is not checked. A code of -1 from a failed read still sets
                    // the converter class and domain and looks up a name.
                    DecodeCodeAppareilConvertisseur(_codeAppTmp);

                    // The same variable now receives the raw offset word; a failed read leaves -1,
                    // which is stored as (-1 - 32000) / 10 = -3200.1.
                    Lire_Memoire_Convertisseur(ADRESSE_OFFSET_CONVERTISSEUR, out _codeAppTmp);
                    // The list is replaced rather than cleared. Anything holding the old Offset
                    // list keeps the old values. The converter adds a single offset at index 0.
                    _offset = new List<float>();
 
                    // The converter stores signed values as tenths offset by 32000. Raw 32015 is
                    // +1.5 and raw 31950 is -5.0. The save paths apply the inverse, value * 10 +
                    // 32000.
                    Offset.Add(((_codeAppTmp - 32000) / 10f));

                    // The port is closed before RecupImage, which only reads the database, and
                    // reopened for the option reads.
                    this.Communication.Fermer();
                    _imageApp = RecupImage();

                    if (_communication.Ouvrir())
                    {
                        try
                        {
                            _deviceConfig = new DeviceConfig(_cheminBDD);
                            IList<DeviceOption> _deviceOptions = _deviceConfig.GetDeviceOptions(_codeApp.ToString(), _protocoleBase);

                            progression(_deviceOptions.Count, progressState.maximum);

                            // ret becomes true before the loop, so a unit without options still
                            // succeeds; a failed option read sets it back to false.
                            ret = true;
                            foreach (DeviceOption o in _deviceOptions)
                            {
                                Option opt = new Option();

                                // valueTmp is 0 for an option without an address, so its decoded
                                // value derives from 0: minSortieV1 without an address gives (0 -
                                // 32000) / 10 = -3200.
                                int valueTmp = 0;

                                if (o.AdresseValue != "")
                                {
                                    //Id
                                    opt = new Option(o.Key, Convert.ToInt32(o.AdresseValue));

                                    //retour
                                    if (!Lire_Memoire_Convertisseur((byte)opt.adresseMemoire, out valueTmp))
                                    {
                                        // A failed option read reports a communication error and
                                        // stops the option loop.
                                        progression(-1, progressState.erreur_communication);
                                        // ret is cleared and the loop left; the catch is not
                                        // involved, so the units and range below are not loaded.
                                        ret = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    //Id
                                    opt = new Option(o.Key, -1);
                                }

                                // The database type is set first; majTypDotNet then replaces it
                                // with a control type for the names it knows.
                                opt.typeDotNet = o.TypeDotnet;
                                majTypDotNet(ref opt);

                                //valeur
                                opt.format = o.Format.Replace("¤", "'");
                                // Without an index the option keeps its default indice, not -1 as
                                // in Identifier.
                                if (o.IndiceValue != null && o.IndiceValue != "")
                                {
                                    opt.indice = Convert.ToInt32(o.IndiceValue);
                                }

                                // typeSortie is fixed text, and the word read for it is discarded.
                                if (opt.nom == "typeSortie")
                                {
                                    // Shown as a label, since majTypDotNet maps typeSortie to a
                                    // Label.
                                    opt.valeur = "4 - 20 mA";
                                }
                                else if (opt.nom == "vSoft")
                                {
                                    // Firmware version word: the high byte is the major number and
                                    // the low byte gives hundredths. Raw 261 (0x0105) gives 1 + 5
                                    // / 100 = 1.05.
                                    opt.valeur = (float)(valueTmp / 256) + (float)((valueTmp % 256) / 100f);
                                    // Vsoft is set through the property to the same value;
                                    // RecupUnites compares it with version thresholds.
                                    Vsoft = (float)(valueTmp / 256) + (float)((valueTmp % 256) / 100f);
                                }
                                else if (opt.nom == "uniteV1")
                                {
                                    // The unit code sits in the high byte, offset by 26, and the
                                    // low byte is ignored. Raw 8449 (0x2101) gives 33 - 26 = 7,
                                    // the inverse of the write in
                                    // EnregistrerModificationsConvertisseur.
                                    opt.valeur = (valueTmp / 256) - 26;
                                }
                                else if (opt.nom == "minSortieV1" || opt.nom == "maxSortieV1")
                                {
                                    // Output bounds use the same tenths-plus-32000 encoding as the
                                    // offset.
                                    opt.valeur = ((valueTmp - 32000) / 10f);
                                }
                                else
                                {
                                    // Any other value is shown as the raw integer in the option's
                                    // format.
                                    opt.valeur = valueTmp.ToString(opt.format);
                                }

                                // Every named option is listed, including typeSortie and vSoft.
                                if (!string.IsNullOrEmpty(opt.nom)) _configuration.Add(opt);

                                // One increment per option, so the bar reaches the maximum when
                                // every read succeeds.
                                progression(1, progressState.incremente);
                            }

                            // The unit list is replaced by the units of the designation under the
                            // fixed key passed here, not appended to.
                            _unites = _deviceConfig.GetDeviceUnits(Designation, "OBLEVO");

                            // Fixed reference range of -200 to 850, with the upper bound raised to
                            // 1300 for these two codes.
                            GammeRef[0] = new Plage();
                            // Each identification rebuilds slot 0 as a new Plage before setting
                            // it.
                            GammeRef[0].min = -200f;
                            GammeRef[0].max = 850f;

                            if (_codeApp == 74 || _codeApp == 78)
                            {
                                GammeRef[0].max = 1300f;
                            }

                            // 7 is one of the codes that RecupDomaine and ConvertirValeur treat as
                            // temperature. It matches the °C label the timer gives converter
                            // readings.
                            UniteRef[0] = 7;
                        }
                        catch (Exception)
                        {
                            // Database or parse errors give false; the port is still closed and
                            // DECOM still sent below.
                            ret = false;
                        }
                    }
                    else
                    {
                        // The reopen before the option reads failed.
                        ret = false;
                    }
                }
                else
                {
                    ret = false;
                }
                // Closing here covers both the success and the failed-open paths of this branch.
                _communication.Fermer();
            }
            else
            {
                ret = false;
            }

            // DECOM is sent on every path, even when the handshake never succeeded.
            Communication_Arrete();

            return ret;
        }

        /// <summary>
        /// Modbus identification. It reads the product code from two registers, decodes it, then
        /// reads five registers for each database option and decodes them by the option's
        /// TypeDotnet. Failures are reported through progression, and a failed read, lookup or
        /// exception returns false; _offset and _pente are rebuilt while _configuration is appended
        /// to.
        /// </summary>
        public bool IdentifierModbus(Avancement progression)
        {
            // Marks an option to keep out of _configuration. It is reset per option and never set
            // in this method, so every named option is listed.
            bool erreur = false;
            bool identificationOK = true;
            int nbEssai = 1;
            // Receives the two identification registers as four bytes.
            byte[] message = new byte[0];
            
            // boucle_off first; the maximum is set once the option count is known.
            progression(0, progressState.boucle_off);

            // Offsets and gains are appended as the options are read, so the lists are emptied
            // first.
            _offset.Clear();
            _pente.Clear();

            try
            {
                if (this.Communication.Ouvrir())
                {
                    // The loop runs at most twice and always leaves through a break.
                    while (true)
                    {
                        // Two registers at ADRESSE_IDENTIFICATION hold the 32-bit product code.
                        // With nbEssai at 1, the read is tried twice, 100 ms apart.
                        if (_protocolModbus.LectureRegistres((byte)_numEsclave, ADRESSE_IDENTIFICATION, 2, false, out message) == ResultatsModbus.Ok)
                        {
                            // The code is assembled from the reply bytes starting at index 0.
                            _codeApp = Convertion.CalculInt32InTrame(message, 0);

                            // CodeAppareil returns the _codeApp just stored, so the decode sees
                            // the new code.
                            if (decodeCodeAppareil(CodeAppareil))
                            {
                                _deviceConfig = new DeviceConfig(_cheminBDD);
                                IList<DeviceOption> _deviceOptions = _deviceConfig.GetDeviceOptions(codeBase().ToString(), _protocoleBase);

                                if (_deviceOptions.Count > 0)
                                {
                                    // The image is loaded before progress starts, after
                                    // decodeCodeAppareil has set the fields codeBase and the
                                    // display check read.
                                    _imageApp = RecupImage();
                                    progression(_deviceOptions.Count, progressState.maximum);
                                    foreach (DeviceOption o in _deviceOptions)
                                    {
                                        Option opt = new Option();

                                        // dataTmp stays empty for an option without an address, so
                                        // the decoding block below is skipped and valeur keeps the
                                        // Option default.
                                        byte[] dataTmp = new byte[0];

                                        // _build is not read over Modbus. An option with a
                                        // positive MIN_BUILD is skipped unless _build was set by
                                        // an earlier identification.
                                        if (_build >= getMinBuild(o))
                                        {
                                            erreur = false;

                                            if (!string.IsNullOrEmpty(o.AdresseValue))
                                            {
                                                //Id
                                                opt = new Option(o.Name, Convert.ToInt32(o.AdresseValue));

                                                //retour
                                                ResultatsModbus result = _protocolModbus.LectureRegistres((byte)_numEsclave, opt.adresseMemoire, 5, false, out dataTmp);

                                                if (result != ResultatsModbus.Ok)
                                                {
                                                    // One retry with the same request, without a pause.
                                                    result = _protocolModbus.LectureRegistres((byte)_numEsclave, opt.adresseMemoire, 5, false, out dataTmp);
                                                    if (result != ResultatsModbus.Ok)
                                                    {
                                                        // A second failure reports a loading error, and the
                                                        // break leaves the option loop; the outer break then
                                                        // ends the retry loop with false.
                                                        identificationOK = false;
                                                        progression(-1, progressState.erreur_chargement);
                                                        break;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                //Id
                                                opt = new Option(o.Name, -1);
                                            }

                                            // Nothing is decoded for an option without data;
                                            // majTypDotNet and the sections below still run on it.
                                            if (dataTmp.Length > 0)
                                            {
                                                opt.format = o.Format.Replace("¤", "'");

                                                if (o.IndiceValue != null && o.IndiceValue != "")
                                                {
                                                    opt.indice = Convert.ToInt32(o.IndiceValue);
                                                }
                                                else
                                                {
                                                    opt.indice = -1;
                                                }

                                                switch (o.TypeDotnet)
                                                {
                                                    case "System.Boolean":
                                                        // A byte or boolean sits in the low byte of the
                                                        // first register, which is index 1.
                                                        opt.valeur = dataTmp[1];
                                                        break;
                                                    case "System.Byte":
                                                        opt.valeur = dataTmp[1];
                                                        break;
                                                    case "System.Int16":
                                                        // 16-bit and 32-bit values come from the start of
                                                        // the ten bytes through the library converters.
                                                        opt.valeur = Convertion.BytesToInt16(dataTmp);
                                                        break;
                                                    case "System.Int32":
                                                        opt.valeur = Convertion.BytesToInt32(dataTmp);
                                                        break;
                                                    case "System.Single":
                                                        opt.valeur = Convertion.BytesToSingle(dataTmp);
                                                        if (opt.nom == "vSoft")
                                                        {
                                                            _vsoft = Convert.ToSingle(opt.valeur);
                                                        }
                                                        break;
                                                    case "System.DateTime":
                                                        // Dates are turned into text in the option's format,
                                                        // so valeur is a string here.
                                                        opt.valeur = Convertion.BytesToDateTime(dataTmp, true, true).ToString(opt.format);
                                                        break;
                                                    case "NumSerie":
                                                        // The serial number uses the first 8 of the 10 bytes
                                                        // read.
                                                        Array.Resize(ref dataTmp, 8);
                                                        opt.valeur = Convertion.BytesToNewNumSerie(dataTmp);
                                                        if (opt.nom == "NumSerie")
                                                        {
                                                            _numSerieApp = opt.valeur.ToString();
                                                        }
                                                        break;
                                                    case "AdresseIP":
                                                        opt.valeur = string.Format("{0}.{1}.{2}.{3}", dataTmp[1], dataTmp[0], dataTmp[3], dataTmp[2]);
                                                        break;
                                                    case "AdresseMac":
                                                        // Same per-register byte swap as the IP address,
                                                        // over three registers.
                                                        opt.valeur = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}",
                                                                                    dataTmp[1],
                                                                                    dataTmp[0],
                                                                                    dataTmp[3],
                                                                                    dataTmp[2],
                                                                                    dataTmp[5],
                                                                                    dataTmp[4]);
                                                        break;
                                                }
                                            }
                                            // Runs for every option, so options without data still
                                            // get a control type.
                                            majTypDotNet(ref opt);

                                            //DEBUT DES EXCEPTIONS
                                            #region Alarmes 

                                            if (opt.nom.Contains("voieAlarme"))
                                            {
                                                // The unboxing needs a byte. A null valeur from an
                                                // option without data makes it throw, and the catch
                                                // fails identification. 255 is kept as is, as on the
                                                // native path.
                                                if ((byte)opt.valeur < 255) opt.valeur = Convert.ToByte((byte)opt.valeur + 1);
                                            }

                                            #endregion

                                            #region Offset et Pente

                                            if (opt.nom.Contains("offsetClientV"))
                                            {
                                                // Offsets and gains are appended in option order, as
                                                // on the native path, so list positions match the
                                                // EcrireOffset and EcrirePente indices.
                                                _offset.Add(Convert.ToSingle(opt.valeur));
                                                Thread.Sleep(200);
                                            }
                                            else if (opt.nom.Contains("gainClientV"))
                                            {
                                                _pente.Add(Convert.ToSingle(opt.valeur));
                                                Thread.Sleep(200);
                                            }

                                            #endregion

                                            #region Options

                                            // The Options register is decoded into flags and is
                                            // not listed itself.
                                            if (opt.nom == "Options")
                                            {
                                                // Sets _modBus, the SQR, psychrometry and
                                                // pressure-resolution flags and the output and
                                                // Ethernet flags from the register bits.
                                                decodeOption(Convert.ToInt32(opt.valeur));
                                            }
                                            else
                                            {
                                                if (!string.IsNullOrEmpty(opt.nom) && !erreur) _configuration.Add(opt);
                                            }

                                            #endregion

                                            #region Unités

                                            // Unlike the native path, channel units are taken here
                                            // for every class. The last character of the name is
                                            // the channel digit, so only uniteV1 to uniteV4 fit
                                            // _uniteRef.
                                            if (opt.nom.Contains("uniteV"))
                                            {
                                                // Example: "uniteV3" with value 33 sets _uniteRef[2]
                                                // to 33. No database units are loaded on this path,
                                                // so _unites is left as it was.
                                                int voie = Convert.ToInt32(opt.nom[opt.nom.Length - 1].ToString());
                                                _uniteRef[voie - 1] = Convert.ToByte(opt.valeur);
                                            }

                                            #endregion
                                        }

                                        // One increment per option, whether read or skipped by the
                                        // build check.
                                        progression(1, progressState.incremente);
                                    }
                                }
                                else
                                {
                                    // No option exists for the base-model code under the current
                                    // protocol tag.
                                    identificationOK = false;
                                    progression(-1, progressState.erreur_chargement);
                                }
                            }
                            else
                            {
                                // The product code did not decode: 0, or a version field other
                                // than 2.
                                identificationOK = false;
                                progression(-1, progressState.erreur_chargement);
                            }
                            //FIN DES EXCEPTIONS
                            break;
                        }
                        else
                        {
                            // The first failure waits 100 ms and loops once more.
                            if (nbEssai > 0)
                            {
                                Thread.Sleep(100);
                                nbEssai--;
                            }
                            else
                            {
                                // The second failure ends identification with a communication
                                // error.
                                identificationOK = false;
                                progression(-1, progressState.erreur_communication);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The port could not be opened.
                    identificationOK = false;
                    progression(-1, progressState.erreur_communication);
                }
            }
            catch (Exception)
            {
                // Any exception, including an unboxing or decoding failure, reports a loading
                // error and returns false.
                identificationOK = false;
                progression(-1, progressState.erreur_chargement);
            }

            // Closed on every path; the method never rethrows.
            this.Communication.Fermer();

            return identificationOK;
        }

        /// <summary>
        /// Short Modbus identification that reads only NumSerie, vSoft, vitesseCom and NumEsclave,
        /// so EcrireInfoCom can find their register addresses in _configuration. Nothing is
        /// reported as progress. A failed option read ends the option loop with false.
        /// </summary>
        public bool IdentifierInit()
        {
            // Never set in this method, so every one of the four options that is read is listed.
            bool erreur = false;
            bool identificationOK = true;
            // One retry for the identification read, as in IdentifierModbus.
            int nbEssai = 1;
            byte[] message = new byte[0];

            try
            {
                // When the port fails to open the method returns false without any request.
                if (this.Communication.Ouvrir())
                {
                    while (true)
                    {
                        // Same two-register code read as IdentifierModbus.
                        if (_protocolModbus.LectureRegistres((byte)_numEsclave, ADRESSE_IDENTIFICATION, 2, false, out message) == ResultatsModbus.Ok)
                        {
                            _codeApp = Convertion.CalculInt32InTrame(message, 0);

                            if (decodeCodeAppareil(CodeAppareil))
                            {
                                _deviceConfig = new DeviceConfig(_cheminBDD);
                                IList<DeviceOption> _deviceOptions = _deviceConfig.GetDeviceOptions(codeBase().ToString(), _protocoleBase);

                                if (_deviceOptions.Count > 0)
                                {
                                    foreach (DeviceOption o in _deviceOptions)
                                    {
                                        // Only these four names are read; every other option is
                                        // skipped without any request.
                                        if (o.Name == "NumSerie" || o.Name == "vSoft" || o.Name == "vitesseCom" || o.Name == "NumEsclave")
                                        {
                                            Option opt = new Option();

                                            byte[] dataTmp = new byte[0];

                                            // The build gate still applies, with _build as set by
                                            // any earlier identification.
                                            if (_build >= getMinBuild(o))
                                            {
                                                erreur = false;

                                                if (!string.IsNullOrEmpty(o.AdresseValue))
                                                {
                                                    //Id
                                                    opt = new Option(o.Name, Convert.ToInt32(o.AdresseValue));

                                                    //retour
                                                    ResultatsModbus result = _protocolModbus.LectureRegistres((byte)_numEsclave, opt.adresseMemoire, 5, false, out dataTmp);

                                                    // One retry; a second failure ends the option loop
                                                    // with false.
                                                    if (result != ResultatsModbus.Ok)
                                                    {
                                                        result = _protocolModbus.LectureRegistres((byte)_numEsclave, opt.adresseMemoire, 5, false, out dataTmp);
                                                        if (result != ResultatsModbus.Ok)
                                                        {
                                                            identificationOK = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //Id
                                                    opt = new Option(o.Name, -1);
                                                }

                                                // Values are decoded only when registers were read.
                                                if (dataTmp.Length > 0)
                                                {
                                                    opt.format = o.Format.Replace("¤", "'");

                                                    if (o.IndiceValue != null && o.IndiceValue != "")
                                                    {
                                                        opt.indice = Convert.ToInt32(o.IndiceValue);
                                                    }
                                                    else
                                                    {
                                                        opt.indice = -1;
                                                    }

                                                    // Only byte, single and serial-number types are
                                                    // decoded here; an option of another type is listed
                                                    // with the Option default value.
                                                    switch (o.TypeDotnet)
                                                    {
                                                        case "System.Byte":
                                                            opt.valeur = dataTmp[1];
                                                            break;
                                                        case "System.Single":
                                                            opt.valeur = Convertion.BytesToSingle(dataTmp);
                                                            // Any Single among the four options is also stored
                                                            // in _vsoft.
                                                            _vsoft = Convert.ToSingle(opt.valeur);
                                                            break;
                                                        case "NumSerie":
                                                            Array.Resize(ref dataTmp, 8);
                                                            opt.valeur = Convertion.BytesToNewNumSerie(dataTmp);
                                                            // The serial number is kept in _numSerieApp as text.
                                                            _numSerieApp = opt.valeur.ToString();
                                                            break;
                                                    }
                                                }
                                                majTypDotNet(ref opt);
                                                // Appended to _configuration, which EcrireInfoCom
                                                // then scans by name for NumEsclave and vitesseCom.
                                                if (!string.IsNullOrEmpty(opt.nom) && !erreur) _configuration.Add(opt);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // No option exists for the base-model code.
                                    identificationOK = false;
                                }
                            }
                            else
                            {
                                // The product code did not decode.
                                identificationOK = false;
                            }
                            //FIN DES EXCEPTIONS
                            break;
                        }
                        else
                        {
                            // First failure: wait 100 ms and loop once more.
                            if (nbEssai > 0)
                            {
                                Thread.Sleep(100);
                                nbEssai--;
                            }
                            else
                            {
                                // Second failure: give up with false.
                                identificationOK = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    identificationOK = false;
                }
            }
            catch (Exception)
            {
                identificationOK = false;
            }
            // Closed on every path.
            this.Communication.Fermer();
            return identificationOK;
        }

        /// <summary>
        /// Same as IdentifierInit over the native protocol. It reads the network options and
        /// NumEsclave that EcrireInfoComTCP writes. Code, version and serial number come from the
        /// identification reply.
        /// </summary>
        public bool IdentifierInitTCP()
        {
            bool erreur = false;
            // Cleared by any failed step and returned.
            bool identificationOK = true;
            int nbEssai = 1;
            byte[] message = new byte[0];

            // Filled by the identification reply below.
            InfosIdentification info = new InfosIdentification();

            try
            {
                if (this.Communication.Ouvrir())
                {
                    while (true)
                    {
                        // Same identification request as Identifier but through the overload
                        // without the extra argument; its result is tested directly.
                        if (_protocol.LectureIdentification(0, Destinations.Appareil_classe_x, out info) == ResultatsComm.Ok)
                        {
                            // The code is stored here, and decodeCodeAppareil stores it again.
                            _codeApp = info.codeProduit;
                            _vsoft = info.versionSoft;
                            _numSerieApp = info.numeroSerie;

                            // CodeAppareil now returns the code just read.
                            if (decodeCodeAppareil(CodeAppareil))
                            {
                                _deviceConfig = new DeviceConfig(_cheminBDD);
                                IList<DeviceOption> _deviceOptions = _deviceConfig.GetDeviceOptions(codeBase().ToString(), _protocoleBase);

                                if (_deviceOptions.Count > 0)
                                {
                                    foreach (DeviceOption o in _deviceOptions)
                                    {
                                        // Only the three network options and NumEsclave are read.
                                        if (o.Name == "AdresseIP" || o.Name == "Masque" || o.Name == "Passerelle" || o.Name == "NumEsclave")
                                        {
                                            Option opt = new Option();

                                            // Receives the register format reported by each read;
                                            // it is not used afterwards.
                                            Formats format = Formats.Entier_8_bits;
                                            object valueTmp = null;

                                            // The build gate uses _build as set by any earlier
                                            // identification, since this method does not read it.
                                            if (_build >= getMinBuild(o))
                                            {
                                                erreur = false;

                                                if (!string.IsNullOrEmpty(o.AdresseValue))
                                                {
                                                    //Id
                                                    opt = new Option(o.Name, Convert.ToInt32(o.AdresseValue));

                                                    //retour
                                                    ResultatsComm result = _protocol.LectureRegistre(0, Destinations.Appareil_classe_x, opt.adresseMemoire, out valueTmp, out format);

                                                    if (result != ResultatsComm.Ok)
                                                    {
                                                        // One retry without a pause; a second failure ends
                                                        // the option loop with false.
                                                        result = _protocol.LectureRegistre(0, Destinations.Appareil_classe_x, opt.adresseMemoire, out valueTmp, out format);
                                                        if (result != ResultatsComm.Ok)
                                                        {
                                                            identificationOK = false;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    //Id
                                                    opt = new Option(o.Name, -1);
                                                }

                                                // Values are kept as the protocol returns them.
                                                // AdresseIP, Masque and Passerelle then get the IP
                                                // control type, and NumEsclave the NumericUpDown
                                                // type.
                                                if (valueTmp != null)
                                                {
                                                    opt.valeur = valueTmp;
                                                }
                                                majTypDotNet(ref opt);
                                                // These options give EcrireInfoComTCP the register
                                                // addresses it writes.
                                                if (!string.IsNullOrEmpty(opt.nom) && !erreur) _configuration.Add(opt);
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    identificationOK = false;
                                }
                            }
                            else
                            {
                                // The product code did not decode.
                                identificationOK = false;
                            }
                            //FIN DES EXCEPTIONS
                            break;
                        }
                        else
                        {
                            // First failure: wait 100 ms and loop once more.
                            if (nbEssai > 0)
                            {
                                Thread.Sleep(100);
                                nbEssai--;
                            }
                            else
                            {
                                identificationOK = false;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    identificationOK = false;
                }
            }
            catch (Exception)
            {
                identificationOK = false;
            }
            // Closed on every path.
            this.Communication.Fermer();
            return identificationOK;
        }

        public float RecupCoeffTempoRedem()
        {
            return 1;
        }

        /// <summary>
        /// Writes every option that has a bound control back over the native protocol, after
        /// checking that the connected unit still reports the identified product code. Converters
        /// take their own path. Each write is retried once after 100 ms when the first attempt
        /// fails, and the result of that retry is not checked.
        /// </summary>
        public override bool EnregistrerModifications(Avancement progression)
        {
            // resultat stays true unless the final attempt fails. A single write that still fails
            // after its retry does not change it.
            bool resultat = true;

            // essai allows one restart of the whole sequence, identification included.
            int essai = 1;

            if (!_convertisseur)
            {
                _communication.Ouvrir();

                // The maximum is the option count, and one more increment follows the loop, so the
                // bar can pass the maximum by one.
                progression(this.Configurations.Count, progressState.maximum);
                InfosIdentification info = new InfosIdentification();
                while (true)
                {
                    // The whole sequence, identification included, runs at most twice. A failed
                    // identification, a code mismatch or an exception during the writes each use
                    // up the single retry.
                    if (_protocol.LectureIdentification(0, Destinations.Appareil_classe_x, out info) == ResultatsComm.Ok)
                    {
                        // Nothing is written to a unit reporting a different product code.
                        if (info.codeProduit == _codeApp)
                        {
                            try
                            {
                                // Every option is visited, bound or not, so date and heure are
                                // written even without a control.
                                foreach (Option o in this.Configurations)
                                {
                                    progression(1, progressState.incremente);

                                    if (o.control != null)
                                    {

                                        // typeDotNet is the control type majTypDotNet assigned at
                                        // identification.
                                        switch (o.typeDotNet)
                                        {
                                            case "System.Windows.Forms.NumericUpDown":
                                                // The register width follows the type of the value
                                                // read at identification: byte, float, 16-bit word
                                                // or 32-bit integer. Any other value type writes
                                                // nothing.
                                                if (o.valeur.GetType() == typeof(byte))
                                                {
                                                    if (o.nom.Contains("voieAlarme"))
                                                    {
                                                        // Inverse of the +1 applied when alarm channels are
                                                        // read.
                                                        if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                        Convert.ToByte(((NumericUpDown)o.control).Value - 1)) != ResultatsComm.Ok)
                                                        {
                                                            Thread.Sleep(100);
                                                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                            Convert.ToByte(((NumericUpDown)o.control).Value - 1));
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                        Convert.ToByte(((NumericUpDown)o.control).Value)) != ResultatsComm.Ok)
                                                        {
                                                            Thread.Sleep(100);
                                                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                            Convert.ToByte(((NumericUpDown)o.control).Value));
                                                        }
                                                    }
                                                    // A 10 ms pause follows each byte register.
                                                    Thread.Sleep(10);
                                                }
                                                else if (o.valeur.GetType() == typeof(float))
                                                {
                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Reel_32_bits,
                                                                                       Convert.ToSingle(((NumericUpDown)o.control).Value)) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Reel_32_bits,
                                                                                       Convert.ToSingle(((NumericUpDown)o.control).Value));
                                                    }
                                                    // Floats are written as 32-bit real registers.
                                                    Thread.Sleep(10);
                                                }
                                                else if (o.valeur.GetType() == typeof(UInt16))
                                                {
                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_16_bits,
                                                                                       Convert.ToUInt16(((NumericUpDown)o.control).Value)) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_16_bits,
                                                                                       Convert.ToUInt16(((NumericUpDown)o.control).Value));
                                                    }
                                                    // UInt16 values are written as 16-bit registers.
                                                    Thread.Sleep(10);
                                                }
                                                else if (o.valeur.GetType() == typeof(int))
                                                {
                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_32_bits,
                                                                                       Convert.ToInt32(((NumericUpDown)o.control).Value)) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_32_bits,
                                                                                       Convert.ToInt32(((NumericUpDown)o.control).Value));
                                                    }
                                                    // A boxed int is written as a 32-bit register.
                                                    Thread.Sleep(10);
                                                }
                                                break;
                                            case "System.Windows.Forms.RadioButton":
                                                string valueBit = "";
                                                if (((RadioButton)o.control).Checked)
                                                {
                                                    // A checked button whose name contains "ON" writes
                                                    // 1. An unchecked button whose name contains "OFF"
                                                    // also writes 1, since then ON is selected. Every
                                                    // other case writes 0.
                                                    valueBit = Convert.ToByte(o.control.Name.Contains("ON")).ToString();

                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(valueBit)) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(valueBit));
                                                    }
                                                    Thread.Sleep(10);
                                                }
                                                else
                                                {
                                                    valueBit = Convert.ToByte(o.control.Name.Contains("OFF")).ToString();

                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(valueBit)) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(valueBit));
                                                    }
                                                    Thread.Sleep(10);
                                                }
                                                break;
                                            case "System.Windows.Forms.CheckBox":
                                                // Option names beginning with "activerV" are channel
                                                // enables; the other check boxes send their state as
                                                // a bool.
                                                if (o.nom.StartsWith("activerV"))
                                                {
                                                    // Channel enable is written as 3 for on and 0 for
                                                    // off.
                                                    byte valueOFFON = 0;
                                                    if (((CheckBox)o.control).Checked)
                                                    {
                                                        valueOFFON = 3;
                                                    }
                                                    else
                                                    {
                                                        valueOFFON = 0;
                                                    }

                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       valueOFFON) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       valueOFFON);
                                                    }
                                                }
                                                else
                                                {
                                                    // Other check boxes send the Checked value itself in
                                                    // an 8-bit register.
                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                   ((CheckBox)o.control).Checked) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       ((CheckBox)o.control).Checked);
                                                    }
                                                }

                                                Thread.Sleep(10);
                                                break;
                                            case "System.Windows.Forms.ComboBox":

                                                // An empty list writes nothing.
                                                if (((ComboBox)o.control).Items.Count > 0)
                                                {
                                                    // Lists of ListItem write the item's Constant. Other
                                                    // lists write the selected position, and nothing is
                                                    // written when nothing is selected.
                                                    if (((ComboBox)o.control).Items[0] is Configurations.Global.ListItem)
                                                    {
                                                        // SelectedItem is the ListItem chosen by the user;
                                                        // its Constant, not its position, is written.
                                                        Configurations.Global.ListItem valeurGlobal = (Configurations.Global.ListItem)((ComboBox)o.control).SelectedItem;
                                                        if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                               Convert.ToByte(valeurGlobal.Constant)) != ResultatsComm.Ok)
                                                        {
                                                            Thread.Sleep(100);
                                                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(valeurGlobal.Constant));
                                                        }
                                                        Thread.Sleep(10);
                                                    }
                                                    else if (((ComboBox)o.control).SelectedIndex > -1)
                                                    {
                                                        if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                               Convert.ToByte(((ComboBox)o.control).SelectedIndex)) != ResultatsComm.Ok)
                                                        {
                                                            Thread.Sleep(100);
                                                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_8_bits,
                                                                                       Convert.ToByte(((ComboBox)o.control).SelectedIndex));
                                                        }
                                                        Thread.Sleep(10);
                                                    }
                                                }
                                                break;

                                            case "EVBEBEX.ControlIPAdress.CTRL_IPAddress":
                                                // The control's address bytes are wrapped in an
                                                // IPAddress for the protocol's IP format.
                                                EVBEBEX.ControlIPAdress.CTRL_IPAddress adresseIPTmp = ((EVBEBEX.ControlIPAdress.CTRL_IPAddress)o.control);
                                                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Adresse_IP,
                                                                               new IPAddress(adresseIPTmp.GetAddressBytes())) != ResultatsComm.Ok)
                                                {
                                                    Thread.Sleep(100);
                                                    _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Adresse_IP,
                                                                               new IPAddress(adresseIPTmp.GetAddressBytes()));
                                                }
                                                Thread.Sleep(10);
                                                break;
                                            case "InterfaceConfigurateur.Afficheur_digital_2013":
                                                // The control's text holds four values separated by
                                                // '|', and o.indice (1 to 4) picks the one for this
                                                // register. "10|20|30|40" with indice 3 writes 30.
                                                string strAdresseIP = o.control.ToString();
                                                // Splitting on '|' gives the four values of the
                                                // composite display control.
                                                string[] decoupeAdresseIP = strAdresseIP.Split('|');
                                                // Text without exactly four parts writes nothing.
                                                if (decoupeAdresseIP.Length == 4)
                                                {
                                                    // o.indice must be 1 to 4 here; the -1 default
                                                    // indexes -1 and throws, which restarts the
                                                    // sequence.
                                                    UInt16 value = Convert.ToUInt16(decoupeAdresseIP[o.indice - 1]);
                                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_16_bits,
                                                                                   value) != ResultatsComm.Ok)
                                                    {
                                                        Thread.Sleep(100);
                                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Entier_16_bits,
                                                                                   value);
                                                    }
                                                }
                                                break;
                                        }

                                    }

                                    // Date and time are always set from the PC clock, whatever the
                                    // control shows.
                                    if (o.nom == "date")
                                    {
                                        // Written for the "date" option on every save, with the
                                        // PC's current date.
                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Date, DateTime.Now);
                                        Thread.Sleep(10);
                                    }
                                    else if (o.nom == "heure")
                                    {
                                        // Written for the "heure" option on every save, with the
                                        // PC's current time.
                                        _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Heure, DateTime.Now);
                                        Thread.Sleep(10);
                                    }
                                }

                                // Extra increment after the last option.
                                progression(1, progressState.incremente);
                            }
                            catch (Exception)
                            {
                                // An exception restarts the whole sequence from identification, so
                                // writes already made are sent again.
                                if (essai > 0)
                                {
                                    // One restart is used up; continue repeats identification and
                                    // every write.
                                    essai--;
                                    continue;
                                }
                                else
                                {
                                    // Second exception: writing error, and resultat turns false.
                                    resultat = false;
                                    progression(-1, progressState.erreur_ecriture);
                                }
                            }

                        }
                        else
                        {
                            // The unit reports a different product code; one more attempt is
                            // allowed.
                            if (essai > 0)
                            {
                                essai--;
                                continue;
                            }
                            else
                            {
                                // The code still differs: device-type error and false.
                                resultat = false;
                                progression(-1, progressState.erreur_typeAppareil);
                            }
                        }
                        // Reached after a completed attempt or a final failure; continue restarts
                        // the loop only while essai is left.
                        break;
                    }
                    else
                    {
                        // Identification failed; one more attempt is allowed.
                        if (essai > 0)
                        {
                            essai--;
                            continue;
                        }
                        else
                        {
                            // Second identification failure: communication error and false.
                            resultat = false;
                            progression(-1, progressState.erreur_communication);
                        }

                        break;
                    }
                }
                // Closed once the loop ends, whatever the outcome.
                _communication.Fermer();
            }
            else
            {
                // Converters skip the identification check and use their own word frames.
                resultat = EnregistrerModificationsConvertisseur(progression);
            }

            

            return resultat;
        }

        /// <summary>
        /// Converter save. It performs the handshake, writes each NumericUpDown and list control,
        /// then sends "INIT" and closes the session. The handshake is tried twice, 1 s apart. An
        /// exception during the writes still leads to INIT being sent.
        /// </summary>
        public bool EnregistrerModificationsConvertisseur(Avancement progression)
        {
            // Cleared only by an exception during the writes.
            bool resultat = true;
            bool rep = false;

            // A failed handshake is retried once after 1000 ms.
            rep = Communication_Go();
            if (!rep)
            {
                System.Threading.Thread.Sleep(1000);
                rep = Communication_Go();
            }
            if (rep)
            {
                // The maximum is the option count, and one more increment follows the loop.
                progression(this.Configurations.Count, progressState.maximum);
                try
                {
                    foreach (Option o in this.Configurations)
                    {
                        progression(1, progressState.incremente);
                        // Options without a control are skipped; the converter has no date or time
                        // write.
                        if (o.control != null)
                        {
                            switch (o.typeDotNet)
                            {
                                case "System.Windows.Forms.NumericUpDown":
                                    // Same tenths-plus-32000 encoding as the offset, so 25.5 is
                                    // sent as 32255. The arithmetic runs in decimal, and
                                    // Convert.ToInt32 rounds halves to the even integer.
                                    if (!Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32(((NumericUpDown)o.control).Value * 10 + 32000)))
                                    {
                                        System.Threading.Thread.Sleep(100);
                                        Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32(((NumericUpDown)o.control).Value * 10 + 32000));
                                    }
                                    // A 10 ms pause follows each word.
                                    System.Threading.Thread.Sleep(10);
                                    break;
                                case "System.Windows.Forms.ComboBox":
                                    if (((ComboBox)o.control).Items.Count > 0)
                                    {
                                        // Unit lists hold ListItem entries; other lists send the
                                        // selected position.
                                        if (((ComboBox)o.control).Items[0] is Configurations.Global.ListItem)
                                        {
                                            Configurations.Global.ListItem valeurGlobal = (Configurations.Global.ListItem)((ComboBox)o.control).SelectedItem;
                                            // Inverse of the read in IdentifierConvertisseur. Unit
                                            // constant 7 is sent as (7 + 26) * 256 + 1 = 8449,
                                            // with 1 in the low byte.
                                            if (!Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32((((valeurGlobal.Constant) + 26) * 256)) + 1))
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32((((valeurGlobal.Constant) + 26) * 256)) + 1);
                                            }
                                            System.Threading.Thread.Sleep(10);
                                        }
                                        else if (((ComboBox)o.control).SelectedIndex > -1)
                                        {
                                            // Plain lists send the selected position as the word,
                                            // so position 2 sends 2.
                                            if (!Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32(((ComboBox)o.control).SelectedIndex)))
                                            {
                                                System.Threading.Thread.Sleep(100);
                                                Ecrire_Memoire_Convertisseur(o.adresseMemoire, Convert.ToInt32(((ComboBox)o.control).SelectedIndex));
                                            }
                                            System.Threading.Thread.Sleep(10);
                                        }
                                    }
                                    break;
                            }
                        }
                    }

                    // Extra increment after the last option.
                    progression(1, progressState.incremente);
                }
                catch (Exception)
                {
                    // An exception ends the writes; INIT and DECOM are still sent below.
                    resultat = false;
                    progression(-1, progressState.erreur_ecriture);
                }

                // Reopened because the word-write helper closes the port after each word.
                if (this.Communication.Ouvrir())
                {
                    // INIT is sent after all the writes and before DECOM, 500 ms ahead of it.
                    this.Communication.EnvoyerTrame(Encoding.UTF8.GetBytes("INIT"));
                    Thread.Sleep(500);
                    // Communication_Arrete opens and closes the port itself; its result is not
                    // checked.
                    Communication_Arrete();
                    // A 1000 ms pause follows DECOM before the port is closed.
                    System.Threading.Thread.Sleep(1000);
                }
                else
                {
                    // The port would not reopen, so INIT and DECOM are not sent.
                    progression(-1, progressState.erreur_communication);
                }
            }
            else
            {
                // Both handshake attempts failed, so nothing was written; resultat stays true.
                progression(-1, progressState.erreur_communication);
            }

            // Closed on every path.
            _communication.Fermer();

            return resultat;
        }

        /// <summary>
        /// Modbus counterpart of EnregistrerModifications. Unlike the native path, it does not
        /// check the product code first and it skips disabled controls. Each non-empty message is
        /// retried once after 50 ms when the first write fails.
        /// </summary>
        public bool EnregistrerModificationsModbus(Avancement progression)
        {
            // Cleared only when the second pass through the list also throws.
            bool resultat = true;

            // Holds the bytes for the current option; an empty array means nothing to write.
            byte[] messageTmp = new byte[0];

            // essai allows one restart of the whole list.
            int essai = 1;

            // The result of opening is not tested; failed writes are then retried once each and
            // ignored.
            _communication.Ouvrir();

            // The maximum is the option count, plus one increment after the loop.
            progression(this.Configurations.Count, progressState.maximum);
            while (true)
            {
                try
                {
                    foreach (Option o in this.Configurations)
                    {

                        // Reset per option, so a previous option's bytes are never sent for this
                        // one.
                        messageTmp = new byte[0];
                        progression(1, progressState.incremente);

                        if (o.control != null && o.control.Enabled)
                        {
                            switch (o.typeDotNet)
                            {
                                case "System.Windows.Forms.NumericUpDown":
                                    // Register width follows the runtime type of the value read at
                                    // identification, as on the native path.
                                    if (o.valeur.GetType() == typeof(byte))
                                    {
                                        if (o.nom.Contains("voieAlarme"))
                                        {
                                            // A byte value goes in the low byte of one register.
                                            messageTmp = new byte[2] { 0, Convert.ToByte(((NumericUpDown)o.control).Value - 1) };
                                        }
                                        else
                                        {
                                            messageTmp = new byte[2] { 0, Convert.ToByte(((NumericUpDown)o.control).Value) };
                                        }
                                    }
                                    else if (o.valeur.GetType() == typeof(float))
                                    {
                                        // Floats, 16-bit and 32-bit values are packed by the
                                        // library converters.
                                        messageTmp = Convertion.SingleToBytes(Convert.ToSingle(((NumericUpDown)o.control).Value));
                                    }
                                    else if (o.valeur.GetType() == typeof(UInt16))
                                    {
                                        messageTmp = Convertion.Int16ToBytes(Convert.ToUInt16(((NumericUpDown)o.control).Value));
                                    }
                                    else if (o.valeur.GetType() == typeof(int))
                                    {
                                        messageTmp = Convertion.Int32ToBytes(Convert.ToInt32(((NumericUpDown)o.control).Value));
                                    }
                                    else
                                    {
                                        // A value of any other type, including null, sends
                                        // nothing.
                                        messageTmp = new byte[0];
                                    }
                                    break;
                                case "System.Windows.Forms.RadioButton":
                                    if (((RadioButton)o.control).Checked)
                                    {
                                        // Same ON/OFF rule as the native path, in the low byte of
                                        // one register.
                                        messageTmp = new byte[2] { 0, Convert.ToByte(o.control.Name.Contains("ON")) };
                                    }
                                    else
                                    {
                                        messageTmp = new byte[2] { 0, Convert.ToByte(o.control.Name.Contains("OFF")) };
                                    }
                                    break;
                                case "System.Windows.Forms.CheckBox":
                                    if (o.nom.StartsWith("activerV"))
                                    {
                                        // Channel enable writes 3 or 0, as on the native path.
                                        messageTmp = new byte[2] { 0, (byte)(((CheckBox)o.control).Checked ? 3 : 0) };
                                    }
                                    else
                                    {
                                        // Other check boxes send 1 or 0 in the low byte.
                                        messageTmp = new byte[2] { 0, Convert.ToByte(((CheckBox)o.control).Checked) };
                                    }
                                    break;
                                case "System.Windows.Forms.ComboBox":
                                    // The control is cast once and reused below.
                                    ComboBox cb = (ComboBox)o.control;
                                    if (cb.Items.Count > 0)
                                    {
                                        if (cb.Items[0] is Configurations.Global.ListItem)
                                        {
                                            Configurations.Global.ListItem valeurGlobal = (Configurations.Global.ListItem)cb.SelectedItem;
                                            // A ListItem's Constant goes in the low byte.
                                            messageTmp = new byte[2] { 0, Convert.ToByte(valeurGlobal.Constant) };
                                        }
                                        else if (cb.SelectedIndex > -1)
                                        {
                                            // Otherwise the selected position goes in the low
                                            // byte.
                                            messageTmp = new byte[2] { 0, Convert.ToByte(cb.SelectedIndex) };
                                        }
                                        else
                                        {
                                            // Nothing selected, nothing written.
                                            messageTmp = new byte[0];
                                        }
                                    }
                                    break;

                                case "InterfaceConfigurateur.Afficheur_digital_2013":
                                    string strAdresseIP = o.control.ToString();
                                    string[] decoupeAdresseIP = strAdresseIP.Split('|');
                                    // Text without exactly four parts sends nothing.
                                    if (decoupeAdresseIP.Length == 4)
                                    {
                                        // o.indice picks the value, 1 to 4; "10|20|30|40" with
                                        // indice 2 sends 20.
                                        UInt16 value = Convert.ToUInt16(decoupeAdresseIP[o.indice - 1]);
                                        messageTmp = Convertion.Int16ToBytes(value);
                                    }
                                    break;

                            }
                        }

                        // An empty message means there is nothing to write for this option.
                        if (messageTmp.Length > 0)
                        {
                            //retour
                            if (_protocolModbus.EcritureRegistres((byte)_numEsclave, o.adresseMemoire, false, messageTmp) != ResultatsModbus.Ok)
                            {
                                // One retry after 50 ms; its result is not checked.
                                Thread.Sleep(50);
                                _protocolModbus.EcritureRegistres((byte)_numEsclave, o.adresseMemoire, false, messageTmp);
                            }
                            // 20 ms between registers here, against 10 ms on the native path.
                            Thread.Sleep(20);
                        }

                        // Date and time are written with the native protocol even in Modbus mode.
                        if (o.nom == "date")
                        {
                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Date, DateTime.Now);
                            Thread.Sleep(20);
                        }
                        else if (o.nom == "heure")
                        {
                            _protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, o.adresseMemoire, Formats.Heure, DateTime.Now);
                            Thread.Sleep(20);
                        }
                    }

                    // Extra increment after the last option.
                    progression(1, progressState.incremente);
                }
                catch (Exception)
                {
                    // An exception restarts the whole list once.
                    if (essai > 0)
                    {
                        // The list is sent again from the start, including writes already made.
                        essai--;
                        continue;
                    }
                    else
                    {
                        // Second exception: writing error and false.
                        resultat = false;
                        progression(-1, progressState.erreur_ecriture);
                    }

                }
                // Leaves the loop after a complete pass or the final failure.
                break;
            }
            // Closed whatever the outcome.
            _communication.Fermer();
            return resultat;
        }

        /// <summary>
        /// Writes a new slave number and baud code to the registers found by IdentifierInit. Once a
        /// write fails, the remaining options are skipped. Each write is followed by a 2 s pause.
        /// </summary>
        public bool EcrireInfoCom(int numEsclave, int vitesse)
        {
            // Once false, the remaining options are skipped, and false is returned.
            bool ret = true;
            
            if (_communication.Ouvrir())
            {
                // The order of _configuration decides which register is written first.
                foreach (Option option in _configuration)
                {
                    // Options without an address were created with -1.
                    if (option.adresseMemoire > -1 && ret == true)
                    {
                        // Only NumEsclave and vitesseCom are written; other names are ignored.
                        switch (option.nom)
                        {
                            case "NumEsclave":
                                // The cast keeps only the low 8 bits of numEsclave.
                                if (_protocolModbus.EcritureRegistres((byte)_numEsclave, option.adresseMemoire, false, new byte[2] { 0, (byte)numEsclave }) != ResultatsModbus.Ok)
                                {
                                    // One immediate retry, still addressed to the old slave
                                    // number.
                                    if (_protocolModbus.EcritureRegistres((byte)_numEsclave, option.adresseMemoire, false, new byte[2] { 0, (byte)numEsclave}) != ResultatsModbus.Ok)
                                    {
                                        ret = false;
                                    }
                                    else
                                    {
                                        // Requests go to the new slave number from here on, so a
                                        // vitesseCom option later in the list is written to the
                                        // new address.
                                        _numEsclave = numEsclave;
                                    }
                                }
                                else
                                {
                                    // First write acknowledged; later requests use the new number.
                                    _numEsclave = numEsclave;
                                }
                                Thread.Sleep(2000);
                                break;
                            case "vitesseCom":
                                // Only the low byte of vitesse is sent, so the value is a code
                                // that fits one byte.
                                if (_protocolModbus.EcritureRegistres((byte)_numEsclave, option.adresseMemoire, false, new byte[2] { 0, (byte)vitesse }) != ResultatsModbus.Ok)
                                {
                                    // One immediate retry; a second failure stops the remaining
                                    // writes.
                                    if (_protocolModbus.EcritureRegistres((byte)_numEsclave, option.adresseMemoire, false, new byte[2] { 0, (byte)vitesse }) != ResultatsModbus.Ok)
                                    {
                                        ret = false;
                                    }
                                }
                                Thread.Sleep(2000);
                                break;
                        }
                    }
                }
            }
            else
            {
                // The port could not be opened; nothing is written.
                ret = false;
            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Writes the network settings and the Modbus number over the native protocol, then
        /// restarts the unit with the same call as redemarrerAppareil. The restart is sent even
        /// when a write failed.
        /// </summary>
        public bool EcrireInfoComTCP(string adresseIP, string masque, string passerelle, byte numModbus)
        {
            // Once false, the remaining writes are skipped.
            bool ret = true;

            if (_communication.Ouvrir())
            {
               
                // The register addresses come from the options that IdentifierInitTCP listed.
                foreach (Option option in _configuration)
                {
                    // Only options with a register are written.
                    if (option.adresseMemoire > -1 && ret == true)
                    {
                        switch (option.nom)
                        {
                            case "AdresseIP":
                                // IPAddress.Parse throws FormatException on a malformed string,
                                // and nothing in this method catches it.
                                IPAddress _adresseIP = new IPAddress(IPAddress.Parse(adresseIP).GetAddressBytes());
                                // Written in the protocol's IP format, with one immediate retry.
                                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _adresseIP) != ResultatsComm.Ok)
                                {
                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _adresseIP) != ResultatsComm.Ok)
                                    {
                                        ret = false;
                                    }
                                }
                                // A 1000 ms pause follows each network write, whatever its result.
                                Thread.Sleep(1000);
                                break;
                            case "Masque":
                                // The mask text is parsed the same way and throws the same way on
                                // bad text.
                                IPAddress _masque = new IPAddress(IPAddress.Parse(masque).GetAddressBytes());
                                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _masque) != ResultatsComm.Ok)
                                {
                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _masque) != ResultatsComm.Ok)
                                    {
                                        ret = false;
                                    }
                                }
                                Thread.Sleep(1000);
                                break;
                            case "Passerelle":
                                // The gateway text is parsed and written like the address.
                                IPAddress _passerelle = new IPAddress(IPAddress.Parse(passerelle).GetAddressBytes());
                                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _passerelle) != ResultatsComm.Ok)
                                {
                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Adresse_IP,
                                                       _passerelle) != ResultatsComm.Ok)
                                    {
                                        ret = false;
                                    }
                                }
                                Thread.Sleep(1000);
                                break;
                            case "NumEsclave":
                                // numModbus is written as an 8-bit register, natively.
                                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Entier_8_bits,
                                                                numModbus) != ResultatsComm.Ok)
                                {
                                    if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, option.adresseMemoire, Formats.Entier_8_bits,
                                                                    numModbus) != ResultatsComm.Ok)
                                    {
                                        ret = false;
                                    }
                                }
                                Thread.Sleep(1000);
                                break;
                        }
                    }
                }
                _protocol.BootloaderInit(0x00, Destinations.Appareil_classe_x);
            }
            else
            {
                // The port could not be opened; no write and no restart.
                ret = false;
            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Reloads the measure list, then enables the 3 s timer. The Windows Forms timer ticks on
        /// the UI thread, so each tick's reads block that thread. The timer starts even if the port
        /// failed to open.
        /// </summary>
        public void DemmarerRecuperationValeurs(ReceptionValeurs reception)
        {
            // Never cleared in this method, so the timer is always enabled.
            bool processusOK = true;

            try
            {
                // The list is reloaded so the timer reads the measures the unit reports now.
                if (_communication.Ouvrir())
                {
                    //Recup Liste des mesures
                    _protocol.LectureListeMesure(0, Destinations.Appareil_classe_x, (TypesValeur)64, out _listeMesure);
                }
            }
            catch (Exception)
            {

            }

            // Closed before the timer starts, since each tick opens and closes the port itself.
            _communication.Fermer();

            if (processusOK)
            {
                // Setting _receptVal after Enabled works because no tick can run on the UI thread
                // before this method returns.
                _timerValeurs.Enabled = true;
                _receptVal = reception;
            }


        }

        /// <summary>
        /// For converters, the session is also ended with DECOM.
        /// </summary>
        public void ArreterRecuperationValeurs()
        {
            // Disabling prevents further ticks; readings already sent to the callback are not
            // affected.
            _timerValeurs.Enabled = false;
            if (_convertisseur)
            {
                // For converters the DECOM session end is sent too.
                Communication_Arrete();
            }
        }

        /// <summary>
        /// Converts through _conversion[from, to], where X is the factor and Y the offset. An entry
        /// with X == 0 leaves the value unchanged. With X = 1.8 and Y = 32, 20 becomes 68.
        /// </summary>
        public float ConvertirValeur(byte uniteBase, byte uniteSortie, float valeur)
        {
            // Returned unchanged when the pair has no conversion.
            float resultat = valeur;

            byte ubTmp = uniteBase;
            byte usTmp = uniteSortie;

            //Traitement des Unité des sondes 431
            if (ubTmp == 7) ubTmp = 16;
            if (ubTmp == 8) ubTmp = 17;

            // The target code is remapped the same way, so 7 and 8 use the rows of 16 and 17 on
            // both sides.
            if (usTmp == 7) usTmp = 16;
            if (usTmp == 8) usTmp = 17;


            // _conversion is 256 by 256, so any pair of byte codes indexes it.
            PointF correction = _conversion[ubTmp, usTmp];
            // Pairs from different families hold X == 0; a unit with itself holds X = 1 and Y = 0.
            if (correction.X != 0)
            {
                resultat = (valeur * correction.X) + correction.Y;
            }

            return resultat;
        }

        /// <summary>
        /// For a difference only the factor applies, because an offset cancels out: a difference of
        /// 10 with X = 1.8 becomes 18. Units 7 and 8 are not remapped here.
        /// </summary>
        public float ConvertirDelta(byte uniteBase, byte uniteSortie, float valeur)
        {
            float resultat = valeur;

            // Codes index the table directly, without the 7 and 8 remapping of ConvertirValeur.
            PointF correction = _conversion[uniteBase, uniteSortie];
            if (correction.X != 0)
            {
                resultat *= correction.X;
            }

            return resultat;
        }

        /// <summary>
        /// Reads the list of output adjustment points. An exception leaves an empty array; the
        /// protocol result itself is not tested.
        /// </summary>
        public int[] RecupPointAjustageSortie()
        {

            // Empty until the protocol fills it.
            int[] pointsAjustage = new int[0];

            _communication.Ouvrir();
            try
            {
                // The port is opened above without testing the result.
                _protocol.LectureListePointAjustageSortie(0, Destinations.Appareil_classe_x, out pointsAjustage);
            }
            catch (Exception)
            {

            }
            _communication.Fermer();

            return pointsAjustage;
        }

        /// <summary>
        /// Returns the list index of each DAC component the unit reports. An exception returns the
        /// indices gathered before it.
        /// </summary>
        public int[] RecupSorties()
        {
            List<int> sorties = new List<int>();
            InfosLectureListeComposant[] infosComp = new InfosLectureListeComposant[0];

            _communication.Ouvrir();

            try
            {
                _protocol.LectureListeComposant(0, Destinations.Appareil_classe_x, out infosComp);
                foreach (InfosLectureListeComposant element in infosComp)
                {
                    // The list index, not the component number, is kept.
                    if (element.type == Protocoles.Norneren.Module.TypeComposant.DAC) sorties.Add(element.index);
                }
            }
            catch (Exception)
            {

            }

            // Closed whatever happened.
            _communication.Fermer();

            return sorties.ToArray();
        }

        /// <summary>
        /// Writes comptage, as a float, to the DAC component indexComp. True only when the write is
        /// acknowledged; an index above 255 makes Convert.ToByte throw, and the result is false.
        /// </summary>
        public bool ForcerComptage(int indexComp, int comptage)
        {
            bool resultat = true;

            // Opened without testing the result; a closed port shows as a failed write.
            _communication.Ouvrir();

            try
            {
                InfosComposant composant = new InfosComposant(TypeComposant.DAC,
                                                            Convert.ToByte(indexComp),
                                                            2,
                                                            Convert.ToSingle(comptage)
                                                            );

                // An empty branch: success leaves resultat true.
                if (_protocol.EcritureComposant(0, Destinations.Appareil_classe_x, composant) == ResultatsComm.Ok)
                {
                }
                else
                {
                    resultat = false;
                }
            }
            catch (Exception)
            {
                resultat = false;
            }

            // Closed on every path.
            _communication.Fermer();

            return resultat;
        }

        /// <summary>
        /// Writes one output adjustment point. indexSortie and indexPoint must fit a byte,
        /// otherwise Convert.ToByte throws and the result is false; typeSortie is cast straight to
        /// TypeSortie.
        /// </summary>
        public bool EcrirePointAjustage(int indexSortie, int indexPoint, byte typeSortie, float valeur)
        {
            bool resultat = true;

            // Opened without testing the result.
            _communication.Ouvrir();
            try
            {
                // Success leaves resultat true.
                if (_protocol.EcriturePointAjustageSortie(0, Destinations.Appareil_classe_x, Convert.ToByte(indexSortie), Convert.ToByte(indexPoint),
                                                                                        (TypeSortie)typeSortie, valeur) == ResultatsComm.Ok)
                {
                }
                else
                {
                    resultat = false;
                }
            }
            catch (Exception)
            {
                resultat = false;
            }

            // Closed on every path.
            _communication.Fermer();

            return resultat;
        }

        /// <summary>
        /// Firmware update. An adresse of 0 targets the unit itself, and any other value the probe,
        /// module or display driver behind it (destination Sonde_Module). The read timeout is raised to 5 s for the update and restored afterwards.
        /// Progress is forced to 100 at the end.
        /// </summary>
        public bool MettreAJourAppareil(string fichier, Avancement progression, byte adresse)
        {
            // True only when the update call returns OK.
            bool upgradeOk = false;
            Destinations destination = Destinations.Appareil_classe_x;
            if (adresse > 0) destination = Destinations.Sonde_Module;
            // Stored in a field because avancementMaj, the callback given to the update, reports
            // through it.
            TempProgression = progression;
            
            if (_communication.Ouvrir())
            {
                    
                // The previous read timeout is kept so it can be put back after the update.
                int tmpTimeOut = this.Communication.TimeoutLecture;
                this.Communication.TimeoutLecture = 5000; //Temps d'attente de réponse de l'appareil.
                
                // The coefficient is read but does not enter the update call.
                float coeffValue = RecupCoeffTempoRedem();
                
                // 5000 is passed to the update call; TempoErase comes from the application
                // configuration.
                int valueTmp = 5000;
               
                if (_protocol.SimplifierMiseAJourAppareil(adresse, destination, fichier, new Protocoles.Norneren.Protocole.Avancement(avancementMaj),
                                                                    3, 1024, valueTmp, Convert.ToInt32(Configuration.GetConfigSetting("TempoErase"))) == ResultatsComm.Ok)
                {
                    upgradeOk = true;
                }

                // A 1000 ms pause before the restart.
                Thread.Sleep(1000);
                // Sent after the update whether or not it succeeded.
                _protocol.BootloaderInit(0x00, Destinations.Appareil_classe_x);
                
                // Restored on the success and failure paths alike.
                this.Communication.TimeoutLecture = tmpTimeOut; //Remet l'ancienne valeur.

                TempProgression(100, progressState.affectation);
                TempProgression(100, progressState.maximum);
            }

            // Closed also when the port never opened; then false is returned without progress.
            _communication.Fermer();

            return upgradeOk;
        }

        /// <summary>
        /// Forces the output of channel voie, which is 1-based.
        /// </summary>
        public bool forcerSortie(Poste_fixe_2013.Type_Emission_Sortie valeur, int voie)
        {
            bool resultat = true;
            // The native register is 301 + (voie - 1) * 10, so channel 2 is 311.
            int address = 301 + ((voie-1)*10) ;

            // Opened without testing the result.
            _communication.Ouvrir();

            try
            {
                // The Modbus branch follows _protocoleBase, so a TCP link always uses native
                // frames here.
                if (_protocoleBase == "P0")
                {
                    // Over Modbus the register number is ten times the native one, so channel 2 is
                    // 3110.
                    address = address*10;

                    // The state goes in the low byte of one register.
                    if (_protocolModbus.EcritureRegistres((byte)_numEsclave, address, false, new byte[2] { 0, (byte)valeur }) == ResultatsModbus.Ok)
                    {
                    }
                    else
                    {
                        resultat = false;
                    }
                }
                else
                {
                    // Native path: one 8-bit register.
                    if (_protocol.EcritureRegistreEntier1Octet(0, Destinations.Appareil_classe_x, address, (byte)valeur) == ResultatsComm.Ok)
                    {
                    }
                    else
                    {
                        resultat = false;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception gives false.
                resultat = false;
            }

            // Closed on every path.
            _communication.Fermer();

            return resultat;
        }

        /// <summary>
        /// Security code register: 141 natively, 1410 over Modbus. A Modbus failure returns 0.
        /// </summary>
        public int LireCode()
        {
            // Starts at 0, which is returned when the Modbus read fails.
            object data = 0;
            Formats format = Formats.Entier_16_bits;
            byte[] dataTmp = new byte[2];

            _communication.Ouvrir();
            if (_protocoleBase == "P0")
            {
                // One register holds the 16-bit code.
                if (_protocolModbus.LectureRegistres((byte)_numEsclave, 1410, 1, false, out dataTmp) == ResultatsModbus.Ok)
                {
                    data = Convertion.BytesToInt16(dataTmp);
                }
                else
                {
                }
            }
            else
            {
                // Native path: the reply value replaces data, whatever its type.
                if (_protocol.LectureRegistre(0, Destinations.Appareil_classe_x, 141, out data, out format) == ResultatsComm.Ok)
                {
                }
                else
                {
                }
            }
            _communication.Fermer();

            // Convert.ToInt32 accepts the numeric type the read returned; a non-numeric value
            // would throw here.
            return Convert.ToInt32(data);
        }

        /// <summary>
        /// Reads register 200 over the native protocol only. True means the reply came back OK.
        /// </summary>
        public bool VerifCommunication()
        {
            // True only when the read is OK.
            bool ret = false;
            object data = 0.0F;
            Formats format = Formats.Reel_32_bits;

            _communication.Ouvrir();

            // The value read is discarded; only the status matters.
            if (_protocol.LectureRegistre(0, Destinations.Appareil_classe_x, 200, out data, out format) == ResultatsComm.Ok)
            {
                ret = true;
            }
            else
            {
                ret = false;
            }

            // Closed on every path.
            _communication.Fermer();

            return ret;
        }

        /// <summary>
        /// Writes the security code to the register LireCode reads: 1410 over Modbus, 141 natively.
        /// True only when the write is acknowledged.
        /// </summary>
        public bool EcrireCode(UInt16 codeSecurite)
        {
            bool resultat = true;

            UInt16 code = codeSecurite;

            // Codes above 9999 are refused without opening the port.
            if (code <= 9999)
            {
                // Opened only for an accepted code.
                _communication.Ouvrir();

                try
                {
                    if (_protocoleBase == "P0")
                    {
                        // The code is packed as one 16-bit register.
                        if (_protocolModbus.EcritureRegistres((byte)_numEsclave, 1410, false, Convertion.Int16ToBytes(code)) == ResultatsModbus.Ok)
                        {
                        }
                        else
                        {
                            resultat = false;
                        }
                    }
                    else
                    {
                        // Native path: a 2-byte integer register.
                        if (_protocol.EcritureRegistreEntier2Octets(0, Destinations.Appareil_classe_x, 141, code) == ResultatsComm.Ok)
                        {
                        }
                        else
                        {
                            resultat = false;
                        }
                    }
                }
                catch (Exception)
                {
                    // Any exception gives false.
                    resultat = false;
                }

                _communication.Fermer();
            }
            else
            {
                // A code above 9999 is refused with false.
                resultat = false;
            }
            return resultat;
        }

        /// <summary>
        /// A valeur of -1 writes state 0 with value 0, 0 writes state 1 with value 0, and 1 writes
        /// state 1 with value 1. Any other value leaves the state at its default. If no relay
        /// number matches, nothing is written and the result stays true.
        /// </summary>
        public bool activerDesactiverRelais(byte indexRelais, int valeur)
        {
            bool resultat = true;

            InfosLectureListeComposant[] infosComp = new InfosLectureListeComposant[0];

            // Opened without testing the result.
            _communication.Ouvrir();

            try
            {
                // The component list is read each call to find the relay's list index.
                if (_protocol.LectureListeComposant(0, Destinations.Appareil_classe_x, out infosComp) == ResultatsComm.Ok)
                {
                    foreach (InfosLectureListeComposant element in infosComp)
                    {
                        // Only the first relay whose number, not list index, matches indexRelais
                        // is written.
                        if (element.type == Protocoles.Norneren.Module.TypeComposant.Relai && element.numero == indexRelais)
                        {
                            InfosComposant composant = new InfosComposant();

                            composant.index = element.index;
                            composant.type = element.type;
                            composant.valeur = Math.Max(valeur, 0);

                            switch (valeur)
                            {
                                case -1:
                                    composant.etat = 0;
                                    break;
                                case 0:
                                    composant.etat = 1;
                                    break;
                                case 1:
                                    composant.etat = 1;
                                    break;
                            }

                            // True only when the write is acknowledged.
                            resultat = _protocol.EcritureComposant(0, Destinations.Appareil_classe_x, composant) == ResultatsComm.Ok;
                            break;
                        }
                    }
                }
                else
                {
                    // The list could not be read.
                    resultat = false;
                }
            }
            catch (Exception)
            {
                resultat = false;
            }

            // Closed on every path.
            _communication.Fermer();

            return resultat;
        }

        /// <summary>
        /// The bootloader init call restarts the unit. The same call also ends firmware updates and
        /// network changes.
        /// </summary>
        public void redemarrerAppareil()
        {
            // Opened and closed around the single call; no result is returned.
            _communication.Ouvrir();

            _protocol.BootloaderInit(0x00, Destinations.Appareil_classe_x);

            _communication.Fermer();
        }

        /// <summary>
        /// Returns "DOMAINE_" followed by a family name, or "" for codes not listed.
        /// </summary>
        public string RecupDomaine(byte unite)
        {
            string valeur = "DOMAINE_";
            // The cast accepts any byte; a code with no case here falls to default and gives "".
            TypeUnite uniteEnum = (TypeUnite)unite;

            // Codes 7 and 8 are treated as temperature before the enum is consulted, as in
            // ConvertirValeur.
            if (unite == 7 || unite == 8)
            {
                valeur += "Temperature";
            }
            else
            {
                switch (uniteEnum)
                {
                    #region Temperature

                    case TypeUnite.C:
                    case TypeUnite.F:
                    case TypeUnite.K:
                    case TypeUnite.Delta_T_C:
                    case TypeUnite.Delta_T_F:
                        valeur += "Temperature";
                        break;
                    #endregion

                    #region Hygrometrie

                    case TypeUnite.HR:
                    case TypeUnite.g_Kg:
                    case TypeUnite.Kj_Kg:
                    case TypeUnite.C_Td:
                    case TypeUnite.F_Td:
                    case TypeUnite.C_Tw:
                    case TypeUnite.F_Tw:
                        valeur += "Hygrometrie";
                        break;

                    #endregion

                    #region Tachymetrique

                    case TypeUnite.Hz:
                    case TypeUnite.tr_min:
                    case TypeUnite.rpm:
                    case TypeUnite.m_min:
                    case TypeUnite.in_min:
                        valeur += "Tachymetrie";
                        break;
                    #endregion

                    #region Debit

                    case TypeUnite.m3_h:
                    case TypeUnite.l_s:
                    case TypeUnite.cfm:
                    case TypeUnite.m3_s:
                    case TypeUnite.Nm3_h:
                        valeur += "Debit";
                        break;
                    #endregion

                    #region Pression

                    case TypeUnite.bar:
                    case TypeUnite.PSI:
                    case TypeUnite.kPa:
                    case TypeUnite.inWg:
                    case TypeUnite.hPa:
                    case TypeUnite.mbar:
                    case TypeUnite.mmHg:
                    case TypeUnite.mmH2O:
                    case TypeUnite.daPa:
                    case TypeUnite.Pa:
                        valeur += "Pression";
                        break;
                    #endregion

                    #region Solaire

                    case TypeUnite.lux:
                    case TypeUnite.fc:
                    case TypeUnite.W_m2:
                        valeur += "Solaire";
                        break;
                    #endregion

                    #region Accoustique

                    case TypeUnite.dB:
                        valeur += "Accoustique";
                        break;
                    #endregion
                       
                    #region Vitesse

                    case TypeUnite.m_s:
                    case TypeUnite.fpm:
                    case TypeUnite.km_h:
                    case TypeUnite.mph:
                        valeur += "Vitesse";
                        break;
                    #endregion

                    #region Combustion

                    case TypeUnite.ppm:
                    case TypeUnite.mg_m3:
                    case TypeUnite.mg_kWh:
                    case TypeUnite.g_kWh:
                    case TypeUnite.g_GJ:
                    case TypeUnite.g_m3:
                    case TypeUnite.pourcentage:
                    case TypeUnite.pourcentage_LIE:
                        valeur += "Combustion";
                        break;
                    #endregion

                    #region Electricite

                    case TypeUnite.mV:
                    case TypeUnite.V:
                    case TypeUnite.uA:
                    case TypeUnite.mA:
                    case TypeUnite.A:
                    case TypeUnite.ohms:
                        valeur += "Electricite";
                        break;
                    #endregion

                    #region Qualite

                    case TypeUnite.wbgt:
                    case TypeUnite.W_m2_K:
                        valeur += "Qualite";
                        break;
                    #endregion

                    // Unlisted codes give "", which no "DOMAINE_" comparison matches.
                    default:
                        valeur = "";
                        break;
                }
            }

            return valeur;
        }

        public bool EcrireOffset(int index, float valeur)
        {
            // True only once the device acknowledged and the cache was updated.
            bool ret = false;

            // Opened without testing the result.
            _communication.Ouvrir();

            if (_protocoleBase == "P0")
            {
                // BitConverter gives the float in little-endian order on Windows. Swapping each
                // byte pair sends the low word first, with each register big-endian. Example: 1.0f
                // (0x3F800000) gives {00, 00, 80, 3F}, which is sent as {00, 00, 3F, 80}.
                byte[] valeurByte = BitConverter.GetBytes(valeur);
                byte[] valeurByte1 = new byte[4];
                valeurByte1[0] = valeurByte[1];
                valeurByte1[1] = valeurByte[0];
                valeurByte1[2] = valeurByte[3];
                valeurByte1[3] = valeurByte[2];

                // These Modbus register numbers are the native ones times ten. The offset for
                // index 1 is 5310 here and 531 on the native path, with channels 100 registers
                // apart here and 10 apart natively.
                if (_protocolModbus.EcritureRegistres((byte)_numEsclave, 5210 + (index * 100), false, valeurByte1) == ResultatsModbus.Ok)
                {
                    // _offset must already hold index + 1 entries from identification. Otherwise
                    // this assignment throws after the device has been written.
                    _offset[index] = valeur;
                    ret = true;
                }
                else
                {
                    // The write is retried once after 200 ms with the same bytes.
                    Thread.Sleep(200);
                    if (_protocolModbus.EcritureRegistres((byte)_numEsclave, 5210 + (index * 100), false, valeurByte1) == ResultatsModbus.Ok)
                    {
                        _offset[index] = valeur;
                        ret = true;
                    }
                }
            }
            else
            {
                // Native register 521 + index * 10, so index 0 is 521.
                if (_protocol.EcritureRegistreFloat4Octets(0, Destinations.Appareil_classe_x, 521 + (index * 10), valeur) == ResultatsComm.Ok)
                {
                    _offset[index] = valeur;
                    ret = true;
                }
                else
                {
                    // One retry after 200 ms.
                    Thread.Sleep(200);
                    if (_protocol.EcritureRegistreFloat4Octets(0, Destinations.Appareil_classe_x, 521 + (index * 10), valeur) == ResultatsComm.Ok)
                    {
                        _offset[index] = valeur;
                        ret = true;
                    }
                }
            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Returns NaN when the read fails or the native reply is not a float. _offset changes only
        /// on success.
        /// </summary>
        public float LireOffset(int index)
        {
            // NaN until a read succeeds.
            float ret = float.NaN;

            // Opened without testing the result.
            _communication.Ouvrir();

            if (_protocoleBase == "P0")
            {
                byte[] valueIn = new byte[4];
                byte[] valueOut = new byte[4];

                // Two registers give the four bytes of the float.
                if (_protocolModbus.LectureRegistres((byte)_numEsclave, 5210 + (index * 100), 2, false, out valueIn) == ResultatsModbus.Ok)
                {
                    // Inverse of the byte-pair swap in EcrireOffset. The two registers read carry
                    // the four bytes of the float.
                    valueOut[1] = valueIn[0];
                    valueOut[0] = valueIn[1];
                    valueOut[3] = valueIn[2];
                    valueOut[2] = valueIn[3];

                    // The cached value is replaced by what the device holds; the list must already
                    // have an entry at index.
                    _offset[index] = BitConverter.ToSingle(valueOut, 0);
                    ret = _offset[index];
                }
            }
            else
            {
                object valeurTmp = null;
                Formats format = Formats.Reel_32_bits;

                // Native register 521 + index * 10, as in EcrireOffset.
                if (_protocol.LectureRegistre(0, Destinations.Appareil_classe_x, 521 + (index * 10), out valeurTmp, out format) == ResultatsComm.Ok)
                {
                    if (valeurTmp is float)
                    {
                        _offset[index] = (float)valeurTmp;
                        ret = _offset[index];
                    }
                }
            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Writes the converter's single offset inside its own COM and DECOM session. True only
        /// when the word was echoed correctly; _offset is not updated here.
        /// </summary>
        public bool EcrireOffsetConvertisseur(int index, float valeur)
        {
            bool ret = false;

            // 1.5 becomes 32015 and -5.0 becomes 31950. Only values from -3200.0 to +3353.5 fit
            // the 16-bit word sent. The converter has a single offset register, so index plays no
            // part.
            int valeurTmp = Convert.ToInt32((valeur * 10) + 32000);

            // Without a handshake nothing is written and the result is false.
            if (Communication_Go())
            {
                ret = Ecrire_Memoire_Convertisseur(ADRESSE_OFFSET_CONVERTISSEUR, valeurTmp);
                // DECOM is sent after the write whatever its result.
                Communication_Arrete();
            }

            return ret;
        }

        /// <summary>
        /// Same layout as the offset, one register lower: 5200 + index * 100 over Modbus and 520 +
        /// index * 10 natively. _pente must hold index + 1 entries.
        /// </summary>
        public bool EcrirePente(int index, float valeur)
        {
            // True only once the device acknowledged and the cache was updated.
            bool ret = false;

            _communication.Ouvrir();

            if (_protocoleBase == "P0")
            {
                // Same byte-pair swap as EcrireOffset; 1.0f goes out as {00, 00, 3F, 80}.
                byte[] valeurByte = BitConverter.GetBytes(valeur);
                byte[] valeurByte1 = new byte[4];
                valeurByte1[0] = valeurByte[1];
                valeurByte1[1] = valeurByte[0];
                valeurByte1[2] = valeurByte[3];
                valeurByte1[3] = valeurByte[2];

                // Index 0 is register 5200, index 1 is 5300.
                if (_protocolModbus.EcritureRegistres((byte)_numEsclave, 5200 + (index * 100), false, valeurByte1) == ResultatsModbus.Ok)
                {
                    // The cache is updated only after an acknowledged write.
                    _pente[index] = valeur;
                    ret = true;
                }
                else
                {
                    // One retry after 200 ms.
                    Thread.Sleep(200);
                    if (_protocolModbus.EcritureRegistres((byte)_numEsclave, 5200 + (index * 100), false, valeurByte1) == ResultatsModbus.Ok)
                    {
                        _pente[index] = valeur;
                        ret = true;
                    }
                }


            }
            else
            {
                // Native register 520 + index * 10: index 0 is 520, index 1 is 530.
                if (_protocol.EcritureRegistreFloat4Octets(0, Destinations.Appareil_classe_x, 520 + (index * 10), valeur) == ResultatsComm.Ok)
                {
                    _pente[index] = valeur;
                    ret = true;
                }
                else
                {
                    Thread.Sleep(200);
                    if (_protocol.EcritureRegistreFloat4Octets(0, Destinations.Appareil_classe_x, 520 + (index * 10), valeur) == ResultatsComm.Ok)
                    {
                        _pente[index] = valeur;
                        ret = true;
                    }
                }


            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Reads the gain for index from the device, caches it in _pente and returns it. NaN on a
        /// failed read or a non-float native reply.
        /// </summary>
        public float LirePente(int index)
        {
            float ret = float.NaN;

            // Opened without testing the result.
            _communication.Ouvrir();

            if (_protocoleBase == "P0")
            {
                byte[] valueIn = new byte[4];
                byte[] valueOut = new byte[4];

                // Same swap as in LireOffset.
                if (_protocolModbus.LectureRegistres((byte)_numEsclave, 5200 + (index * 100), 2, false, out valueIn) == ResultatsModbus.Ok)
                {
                    valueOut[1] = valueIn[0];
                    valueOut[0] = valueIn[1];
                    valueOut[3] = valueIn[2];
                    valueOut[2] = valueIn[3];

                    _pente[index] = BitConverter.ToSingle(valueOut, 0);
                    ret = _pente[index];
                }
            }
            else
            {
                object valeurTmp = null;
                Formats format = Formats.Reel_32_bits;

                // Native register 520 + index * 10.
                if (_protocol.LectureRegistre(0, Destinations.Appareil_classe_x, 520 + (index * 10), out valeurTmp, out format) == ResultatsComm.Ok)
                {
                    // A reply of another type leaves NaN and the cache unchanged.
                    if (valeurTmp is float)
                    {
                        _pente[index] = (float)valeurTmp;
                        ret = _pente[index];
                    }
                }
            }

            // Closed on every path.
            _communication.Fermer();
            return ret;
        }

        /// <summary>
        /// Writes the input type unite for channel voie to the register of the option TypeEntre
        /// followed by the channel number, natively only. False when no such option exists or both
        /// writes fail.
        /// </summary>
        public bool EcrireModeEntreeAnalog(byte voie, byte unite)
        {
            bool ret = false;
            //Récup index opt type entré
            int index = (from option in Configurations where option.nom == "TypeEntre" + voie.ToString() select option.adresseMemoire).FirstOrDefault();
            // FirstOrDefault on an int gives 0 when no TypeEntre option exists, hence this check.
            if (index > 0)
            {
                _communication.Ouvrir();
                // One 8-bit write, retried once after 200 ms.
                if (_protocol.EcritureRegistreEntier1Octet(0, Destinations.Appareil_classe_x, index, unite) == ResultatsComm.Ok)
                {
                    ret = true;
                }
                else
                {
                    Thread.Sleep(200);
                    if (_protocol.EcritureRegistreEntier1Octet(0, Destinations.Appareil_classe_x, index, unite) == ResultatsComm.Ok)
                    {
                        ret = true;
                    }
                }
                // The port is opened and closed only when the option exists.
                _communication.Fermer();
            }
            return ret;
        }

        /// <summary>
        /// Each row's PR_VALUE looks like "&lt;key&gt;:&lt;code&gt;[...]", and the code between ':'
        /// and '[' is returned. "V99:42[...]" gives 42. A row lacking either character throws.
        /// </summary>
        public int[] RecupSondes(int codeApp)
        {
            // Returns the probe codes listed for codeApp in the database, one per matching row.
            List<int> sondes = new List<int>();
            DataAccess dao = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
            // codeApp fills both the key prefix and the device code.
            string sql = string.Format("SELECT PR_VALUE FROM PROPRIETES WHERE PR_KEY LIKE 'SONDES_{0}%' AND APPAREILSAP_CODE = '{0}'", codeApp);
            SqlCeDataReader lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sql);

            if (lecteurR.HasRows)
            {
                while (lecteurR.Read())
                {
                    String strOpt = lecteurR["PR_VALUE"].ToString();
                    // Example: "X:7[...]" gives the text between ':' and '[', "7", so 7 is added.
                    sondes.Add(Convert.ToInt32(strOpt.Substring(strOpt.IndexOf(':') + 1, strOpt.IndexOf('[') - strOpt.IndexOf(':') - 1)));
                }
            }

            // The reader is left to the DataAccess disposal.
            dao.Dispose();

            return sondes.ToArray();
        }

        /// <summary>
        /// Units selectable for a probe or module. For a probe, the bracketed part of each matching
        /// row lists "#"-separated entries "code(...|format)". "[12(a|0,0)#15(b|0,00)]" gives units
        /// U12 and U15 with formats "0,0" and "0,00". With SQR, rows with the V99_VITDEB prefix add
        /// more. The current/voltage module instead gets every unit in a key range, minus an
        /// exclusion list.
        /// </summary>
        public Unite[] RecupUnites(int codeApp, int codeSonde)
        {
            // Probe codes and formats are gathered in two parallel lists.
            List<int> sondes = new List<int>();
            List<string> formats = new List<string>();
            List<Unite> unites = new List<Unite>();

            DataAccess dao = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
            // LIKE only checks a prefix, so code 1 also matches rows for 12 or 150 and their units
            // are included.
            string sql = string.Format("SELECT PR_VALUE FROM PROPRIETES WHERE PR_KEY LIKE 'SONDES_{0}%' AND APPAREILSAP_CODE = '{0}' AND PR_VALUE LIKE 'V99:{1}%'", codeBase(), codeSonde);
            SqlCeDataReader lecteurR;

            // The current/voltage module takes the unit-range branch at the end.
            if (codeSonde != CODE_MODULE_COURANT_TENSION)
            {

                lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sql);

                if (lecteurR.HasRows)
                {
                    while (lecteurR.Read())
                    {
                        String strOpt = lecteurR["PR_VALUE"].ToString();
                        // Keeps the text between the first '[' and the first ']'.
                        strOpt = strOpt.Substring(strOpt.IndexOf('[') + 1, strOpt.IndexOf(']') - strOpt.IndexOf('[') - 1);
                        foreach (String strSenso in strOpt.Split('#'))
                        {
                            string strCode = strSenso;
                            // formats is read below at the same position as sondes, so every entry
                            // needs its "|format" part.
                            sondes.Add(Convert.ToInt32(strCode.Substring(0, strCode.IndexOf("("))));
                            if (strCode.Contains("|"))
                            {
                                formats.Add(strCode.Substring(strCode.IndexOf("|") + 1, strCode.IndexOf(")") - strCode.IndexOf("|") - 1));
                            }
                        }
                    }
                }

                // V99_VITDEB rows are read only when decodeOption set SQR. Their codes and formats
                // are appended after the V99 ones, so both lists stay aligned by position.
                if (_sqr)
                {
                    sql = string.Format("SELECT PR_VALUE FROM PROPRIETES WHERE PR_KEY LIKE 'SONDES_{0}%' AND APPAREILSAP_CODE = '{0}' AND PR_VALUE LIKE 'V99_VITDEB:{1}%'", codeBase(), codeSonde);
                    lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sql);

                    if (lecteurR.HasRows)
                    {
                        while (lecteurR.Read())
                        {
                            String strOpt = lecteurR["PR_VALUE"].ToString();
                            strOpt = strOpt.Substring(strOpt.IndexOf('[') + 1, strOpt.IndexOf(']') - strOpt.IndexOf('[') - 1);
                            foreach (String strSenso in strOpt.Split('#'))
                            {
                                string strCode = strSenso;
                                // Same entry format as above.
                                sondes.Add(Convert.ToInt32(strCode.Substring(0, strCode.IndexOf("("))));
                                if (strCode.Contains("|"))
                                {
                                    formats.Add(strCode.Substring(strCode.IndexOf("|") + 1, strCode.IndexOf(")") - strCode.IndexOf("|") - 1));
                                }
                            }
                        }
                    }
                }


                // i walks formats in step with sondes and advances once per code, even when UNITES
                // has no row for that code.
                int i = 0;
                foreach (int code in sondes)
                {
                    // Example: code 12 looks up UN_KEY "U12".
                    sql = string.Format("SELECT * FROM UNITES WHERE UN_KEY = 'U{0}'", code.ToString());
                    lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sql);
                    if (lecteurR.HasRows)
                    {
                        while (lecteurR.Read())
                        {
                            Unite unTmp = new Unite(lecteurR["UN_KEY"].ToString(), lecteurR["UN_DESI"].ToString(), "");
                            unTmp.CodeGlobal = lecteurR["UN_GLOBALKEY"].ToString();
                            // Every unit here is tagged channel 99, the code Identifier applies to
                            // every channel.
                            unTmp.Info_NumChannel = 99;
                            unTmp.Id = (int)lecteurR["UN_ID"];
                            // The format comes from the same position in the probe row; an entry
                            // without "|format" shifts later positions.
                            unTmp.Format = formats[i];
                            if (lecteurR["UN_KEY"].ToString() != "U275") //unité DELTAT PSYCHROMETRIQUE
                            {
                                unites.Add(unTmp);
                            }
                            else
                            {
                                // This unit is added only from a minimum firmware version that
                                // depends on the designation. It is never added for other
                                // designations.
                                switch (_designation)
                                {
                                    case "C310":
                                        if (_vsoft >= 1.1f)
                                        {
                                            unites.Add(unTmp);
                                        }
                                        break;
                                    case "CPE310":
                                        if (_vsoft >= 1.15f)
                                        {
                                            unites.Add(unTmp);
                                        }
                                        break;
                                    case "CPE311":
                                        if (_vsoft >= 1.13f)
                                        {
                                            unites.Add(unTmp);
                                        }
                                        break;
                                    case "CA310":
                                        if (_vsoft >= 1.16f)
                                        {
                                            unites.Add(unTmp);
                                        }
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }
                    }
                    // Advances even when no unit row matched.
                    i++;
                }
            }
            else //Module de courant et tension
            {
                // The range comes from the property NORNEREN_PF2013_ALL_UNIT, whose value holds two
                // four-character unit keys at positions 1 and 7. Units whose key number
                // (characters 2 to 4) lies between them, inclusive, are returned. Keys "U010" and
                // "U250" select U010 to U250.
                sql = "SELECT * FROM UNITES A INNER JOIN (SELECT SUBSTRING(PR_VALUE,1,4)  VUTMIN, SUBSTRING(PR_VALUE,7,4) VUTMAX FROM PROPRIETES WHERE PR_KEY='NORNEREN_PF2013_ALL_UNIT') B ON CONVERT(int,SUBSTRING(A.UN_KEY,2,3))>=CONVERT(int,SUBSTRING(B.VUTMIN,2,3)) AND CONVERT(int,SUBSTRING(A.UN_KEY,2,3))<=CONVERT(int,SUBSTRING(B.VUTMAX,2,3)) ";
                // The join yields each unit whose three-digit key number lies in the stored range;
                // rows are read without a HasRows check.
                lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteResultSet, sql);

                // Exclusions are compared with UN_GLOBALKEY exactly, so case and spacing must
                // match the database.
                List<string> exclusion = new List<string>();
                exclusion.Add("AUCUNE");
                exclusion.Add("INCONNUE");
                exclusion.Add("K");
                exclusion.Add("DELTA T °C");
                exclusion.Add("DELTA T °F");
                exclusion.Add("NM3/H");
                exclusion.Add("M/MIN");
                exclusion.Add("IN/MIN");
                exclusion.Add("MG/M3");
                exclusion.Add("MG/KWH");
                exclusion.Add("G/KWH");
                exclusion.Add("G/GJ");
                exclusion.Add("G/M3");
                exclusion.Add("% LIE");
                exclusion.Add("DB");
                exclusion.Add("WBGT");
                exclusion.Add("W/M2.K");
                exclusion.Add("DAM3/H");

                // Before firmware 1.06 these units are excluded as well.
                if (_vsoft < 1.06f)
                {
                    exclusion.Add("BAR");
                    exclusion.Add("PSI");
                    exclusion.Add("FPM");
                    exclusion.Add("MPH");
                    exclusion.Add("HZ");
                    exclusion.Add("TR/MIN");
                    exclusion.Add("RPM");
                    exclusion.Add("%");
                }


                // Every unit of the range that is not excluded is returned, without formats.
                while (lecteurR.Read())
                {
                    Unite unTmp = new Unite(lecteurR["UN_KEY"].ToString(), lecteurR["UN_DESI"].ToString(), "");
                    unTmp.CodeGlobal = lecteurR["UN_GLOBALKEY"].ToString();
                    unTmp.Info_NumChannel = 99;
                    unTmp.Id = (int)lecteurR["UN_ID"];
                    if (!exclusion.Contains(unTmp.CodeGlobal))
                    {
                        unites.Add(unTmp);
                    }
                }

            }

            // Disposed after both branches.
            dao.Dispose();

            return unites.ToArray();
        }


        /// <summary>
        /// Over Modbus, index 0 and 1 both read the first probe at 1030, 2 reads 1040 and 3 reads
        /// 1050. Natively, the index is sent as the address on the probe port instead. Each read is
        /// tried twice, and 0 means no answer.
        /// </summary>
        public int LireCodeSonde(int indexSonde)
        {
            int retour = 0;
            InfosIdentification info = new InfosIdentification();
            // Indexes other than 0 to 3 keep 1030.
            int adresse = 1030;
            byte[] valeur = new byte[4];

            switch (indexSonde)
            {
                case 0:
                    adresse = 1030;
                    break;
                case 1:
                    adresse = 1030;
                    break;
                case 2:
                    adresse = 1040;
                    break;
                case 3:
                    adresse = 1050;
                    break;
            }

            // When EstOuverte still reports a closed port, opening is tried once more.
            _communication.Ouvrir();
            if (!_communication.EstOuverte)
            {
                _communication.Ouvrir();
            }

            if (_protocoleBase == "P0")
            {
                if (_protocolModbus.LectureRegistres((byte)_numEsclave, adresse, 2, false, out valeur) == ResultatsModbus.Ok)
                {
                    // Two registers give the 32-bit code.
                    retour = Convertion.BytesToInt32(valeur);
                }
                else
                {
                    if (_protocolModbus.LectureRegistres((byte)_numEsclave, adresse, 2, false, out valeur) == ResultatsModbus.Ok)
                    {
                        retour = Convertion.BytesToInt32(valeur);
                    }
                }
            }
            else
            {
                if (_protocol.LectureIdentification((byte)indexSonde, Destinations.Sonde_Module, out info) == ResultatsComm.Ok)
                {
                    // The probe's product code from its identification reply.
                    retour = info.codeProduit;
                }
                else
                {
                    if (_protocol.LectureIdentification((byte)indexSonde, Destinations.Sonde_Module, out info) == ResultatsComm.Ok)
                    {
                        retour = info.codeProduit;
                    }
                }

            }
            // Closed on every path.
            _communication.Fermer();

            return retour;
        }

        /// <summary>
        /// Returns the PR_IMAGE of the last row whose code matches, or "" if none matches.
        /// </summary>
        public string LireNomSonde(int codeSonde)
        {
            // "" is returned when no row matches.
            String noms = "";
            DataAccess dao = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
            // Rows are filtered by base-model code only; the probe code is compared for each row
            // below.
            string sql = string.Format("SELECT PR_VALUE, PR_IMAGE FROM PROPRIETES WHERE PR_KEY LIKE 'SONDES_{0}%' AND APPAREILSAP_CODE = '{0}'", codeBase());
            SqlCeDataReader lecteurR = (SqlCeDataReader)dao.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sql);

            if (lecteurR.HasRows)
            {
                while (lecteurR.Read())
                {
                    string strOpt = lecteurR["PR_VALUE"].ToString();
                    // Same "key:code[" layout as RecupSondes; a row without ':' or '[' throws out
                    // of this method.
                    int sondeTmp = Convert.ToInt32(strOpt.Substring(strOpt.IndexOf(':') + 1, strOpt.IndexOf('[') - strOpt.IndexOf(':') - 1));
                    if (sondeTmp == codeSonde)
                    {
                        noms = lecteurR["PR_IMAGE"].ToString();
                    }
                }
            }

            // Disposed after the loop.
            dao.Dispose();

            return noms;
        }

        /// <summary>
        /// Returns, for up to four channels, the unit that a correction applies to, with 0 meaning
        /// none. For CODE_ATE310 it is every measured unit. Otherwise a channel's unit is kept only
        /// if the device measures it, and a second pass then overrides it from the fitted probe.
        /// </summary>
        public byte[] RecupUniteCorrigeable()
        {
            // Four zeros, one per channel, for the native non-ATE310 path.
            byte[] unites = new byte[4] { 0, 0, 0, 0 };
            InfosMesure[] infosMesures = new InfosMesure[0];

            // _modBus can be changed by decodeOption after construction, so this branch follows
            // the Options register rather than the link.
            if (_modBus)
            {
                // In the Modbus path, the array length is the number of uniteV options, not four.
                var ucs = from opt in _configuration where opt.nom.StartsWith("uniteV") select opt;
                // Count and ElementAt run the query again over _configuration on each call.
                unites = new byte[ucs.Count()];
                for (var i = 0;  i < ucs.Count();  i++)
                {
                    Option optTmp = ucs.ElementAt(i);
                    // The cast needs a boxed byte in valeur.
                    unites[i] = (byte)optTmp.valeur;
                }
            }
            else
            {
                if (this.Communication.Ouvrir())
                {
                    // This list is requested with a different value type than the live readings.
                    if (_protocol.LectureListeMesure(0, Destinations.Appareil_classe_x, (TypesValeur)160, out infosMesures) == ResultatsComm.Ok)
                    {
                        object codeSonde = null;
                        
                        // For this code, the unit of every measure is returned in device order,
                        // possibly more than four.
                        if (_codeApp == CODE_ATE310)
                        {
                            unites = new byte[infosMesures.Length];
                            for (int i = 0; i < unites.Length; i++)
                            {
                                unites[i] = (byte)infosMesures[i].unite;
                            }
                        }
                        else
                        {
                            // First pass: keep a channel's unit only when the device reports a
                            // measure in that unit.
                            for (int i = 0; i < 4; i++)
                            {
                                // Only a byte valeur counts, as the native read returns it.
                                codeSonde = (from opt in _configuration where opt.nom == "uniteV" + (i + 1).ToString() select opt.valeur).FirstOrDefault();
                                if (codeSonde != null && codeSonde is byte)
                                {
                                    byte uniteMesure = Convert.ToByte(codeSonde);
                                    // Unit 0 leaves the slot at 0.
                                    if (uniteMesure > 0)
                                    {
                                        foreach (InfosMesure mesure in infosMesures)
                                        {
                                            if (uniteMesure == (int)mesure.unite)
                                            {
                                                // The first matching measure ends the search.
                                                unites[i] = uniteMesure;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }

                            // Second pass: a channel whose capteurV names a probe can override the
                            // first pass.
                            for (int i = 0; i < 4; i++)
                            {
                                codeSonde = (from opt in _configuration where opt.nom == "capteurV" + (i + 1).ToString() select opt.valeur).FirstOrDefault();
                                if (codeSonde != null && codeSonde is byte)
                                {
                                    string typeSondeStr = "";
                                    byte typeSonde = Convert.ToByte(codeSonde);
                                    // capteurV values 1, 2 and 3 select the probe options Code_S1,
                                    // Code_S2 and Code_M, as in Voies_Sondes_C300.
                                    switch (typeSonde)
                                    {
                                        case 1:
                                            typeSondeStr = "S1";
                                            break;
                                        case 2:
                                            typeSondeStr = "S2";
                                            break;
                                        case 3:
                                            typeSondeStr = "M";
                                            break;
                                    }

                                    codeSonde = (from opt in _configuration where opt.nom == "Code_" + typeSondeStr select opt.valeur).FirstOrDefault();
                                    // Other probe codes leave the first-pass unit in place.
                                    if (codeSonde != null && codeSonde is int)
                                    {
                                        int code = Convert.ToInt32(codeSonde);
                                        // No probe fitted: the channel has no correctable unit.
                                        if (code == 0)
                                        {
                                            unites[i] = 0;
                                        }
                                        else if (code == CODE_MODULE_COURANT_TENSION)
                                        {
                                            // No probe gives 0. The current/voltage module gives
                                            // mA for input types 0 and 1 and V for 2 to 4.
                                            codeSonde = (from opt in _configuration where opt.nom == "TypeEntre" + (i + 1).ToString() select opt.valeur).FirstOrDefault();
                                            // The input type must be a byte; other types leave the
                                            // first-pass unit.
                                            if (codeSonde != null && codeSonde is byte)
                                            {
                                                switch (Convert.ToByte(codeSonde))
                                                {
                                                    case 0:
                                                        unites[i] = (byte)TypeUnite.mA;
                                                        break;
                                                    case 1:
                                                        unites[i] = (byte)TypeUnite.mA;
                                                        break;
                                                    case 2:
                                                        unites[i] = (byte)TypeUnite.V;
                                                        break;
                                                    case 3:
                                                        unites[i] = (byte)TypeUnite.V;
                                                        break;
                                                    case 4:
                                                        unites[i] = (byte)TypeUnite.V;
                                                        break;
                                                        
                                                }
                                            }
                                        }

                                    }

                                }

                            }

                        }

                    }
                }
            }
            // Closed in both branches, though the Modbus branch never opened the port.
            this.Communication.Fermer();

            return unites;
        }

        /// <summary>
        /// Display label for a unit code. Unknown codes give "".
        /// </summary>
        public string lblUnit(byte unit)
        {
            // Unknown codes give "".
            string valeur = "";
            TypeUnite uEnum = (TypeUnite)unit;
            switch (uEnum)
            {
                #region Temperature

                case TypeUnite.C:
                    valeur = "°C";
                    break;
                case TypeUnite.F:
                    valeur = "°F";
                    break;
                case TypeUnite.K:
                    valeur = "K";
                    break;
                case TypeUnite.Delta_T_C:
                    valeur = "Delta T °C";
                    break;
                case TypeUnite.Delta_T_F:
                    valeur = "Delta T °F";
                    break;
                #endregion

                #region Hygrometrie

                case TypeUnite.HR:
                    valeur = "%HR";
                    break;
                case TypeUnite.g_Kg:
                    valeur = "g/Kg";
                    break;
                case TypeUnite.Kj_Kg:
                    valeur = "Kj/Kg";
                    break;
                case TypeUnite.C_Td:
                    valeur = "°C Td";
                    break;
                case TypeUnite.F_Td:
                    valeur = "°F Td";
                    break;
                case TypeUnite.C_Tw:
                    valeur = "°C Tw";
                    break;
                case TypeUnite.F_Tw:
                    valeur = "°F Tw";
                    break;
                // 0x27 has no enum name here and shows as "g/m3", like g_m3.
                case (TypeUnite)0x27:
                    valeur = "g/m3";
                    break;
                #endregion

                #region Tachymetrique

                case TypeUnite.Hz:
                    valeur = "Hz";
                    break;
                case TypeUnite.tr_min:
                    valeur = "tr/min";
                    break;
                case TypeUnite.rpm:
                    valeur = "rpm";
                    break;
                case TypeUnite.m_min:
                    valeur = "m/min";
                    break;
                case TypeUnite.in_min:
                    valeur = "in/min";
                    break;
                #endregion

                #region Debit

                case TypeUnite.m3_h:
                    valeur = "m3/h";
                    break;
                case TypeUnite.l_s:
                    valeur = "l/s";
                    break;
                case TypeUnite.cfm:
                    valeur = "cfm";
                    break;
                case TypeUnite.m3_s:
                    valeur = "m3/s";
                    break;
                case TypeUnite.Nm3_h:
                    valeur = "Nm3/h";
                    break;
                // dam3_h has a label here but no RecupDomaine family.
                case TypeUnite.dam3_h:
                    valeur = "dam3/h";
                    break;
                #endregion

                #region Vitesse

                case TypeUnite.m_s:
                    valeur = "m/s";
                    break;
                case TypeUnite.fpm:
                    valeur = "fpm";
                    break;
                case TypeUnite.km_h:
                    valeur = "km/h";
                    break;
                case TypeUnite.mph:
                    valeur = "mph";
                    break;
                #endregion

                #region Pression

                case TypeUnite.bar:
                    valeur = "bar";
                    break;
                case TypeUnite.PSI:
                    valeur = "PSI";
                    break;
                case TypeUnite.kPa:
                    valeur = "kPa";
                    break;
                case TypeUnite.inWg:
                    valeur = "inWg";
                    break;
                case TypeUnite.hPa:
                    valeur = "hPa";
                    break;
                case TypeUnite.mbar:
                    valeur = "mbar";
                    break;
                case TypeUnite.mmHg:
                    valeur = "mmHg";
                    break;
                case TypeUnite.mmH2O:
                    valeur = "mmH2O";
                    break;
                case TypeUnite.daPa:
                    valeur = "daPa";
                    break;
                case TypeUnite.Pa:
                    valeur = "Pa";
                    break;
                #endregion

                #region Solaire

                case TypeUnite.lux:
                    valeur = "lux";
                    break;
                case TypeUnite.fc:
                    valeur = "fc";
                    break;
                case TypeUnite.W_m2:
                    valeur = "W/m²";
                    break;
                #endregion

                #region Accoustique

                case TypeUnite.dB:
                    valeur = "dB";
                    break;
                #endregion

                #region Combustion

                case TypeUnite.ppm:
                    valeur = "ppm";
                    break;
                case TypeUnite.mg_m3:
                    valeur = "mg/m3";
                    break;
                case TypeUnite.mg_kWh:
                    valeur = "mg/kWh";
                    break;
                case TypeUnite.g_kWh:
                    valeur = "g/kwh";
                    break;
                case TypeUnite.g_GJ:
                    valeur = "g/Gj";
                    break;
                case TypeUnite.g_m3:
                    valeur = "g/m3";
                    break;
                case TypeUnite.pourcentage:
                    valeur = "%";
                    break;
                case TypeUnite.pourcentage_LIE:
                    valeur = "% LIE";
                    break;
                #endregion

                #region Electricite

                case TypeUnite.mV:
                    valeur = "mV";
                    break;
                case TypeUnite.V:
                    valeur = "V";
                    break;
                case TypeUnite.uA:
                    valeur = "µA";
                    break;
                case TypeUnite.mA:
                    valeur = "mA";
                    break;
                case TypeUnite.A:
                    valeur = "A";
                    break;
                case TypeUnite.ohms:
                    valeur = "ohms";
                    break;
                #endregion

                #region Qualite

                case TypeUnite.wbgt:
                    valeur = "wbgt";
                    break;
                case TypeUnite.W_m2_K:
                    valeur = "W/m².K";
                    break;
                #endregion

                default:
                    valeur = "";
                    break;
             }

            return valeur;
        }

        /// <summary>
        /// Writes 1 to native register 190. Returns true only if the device acknowledged.
        /// </summary>
        public bool RetourUsine()
        {
            // True only when the write is acknowledged.
            bool ret = false;

            if (_communication.Ouvrir())
            {
                // The 1 is passed boxed as an int for the 8-bit format.
                if (_protocol.EcritureRegistre(0, Destinations.Appareil_classe_x, 190, Formats.Entier_8_bits, (Object)1) == ResultatsComm.Ok)
                {
                    ret = true;
                }
            }

            // Closed whether or not the port opened.
            _communication.Fermer();

            return ret;
        }

        /// <summary>
        /// Adapts the update procedure's (value, max) callback to the progress delegate, setting
        /// the maximum before the position.
        /// </summary>
        public void avancementMaj(int valeur, int max)
        {
            // TempProgression must already be set by MettreAJourAppareil when the update calls
            // back.
            TempProgression(max, progressState.maximum);
            TempProgression(valeur, progressState.affectation);
        }

        /// <summary>
        /// Loads the image resource named by AP_IMAGE_NAME. A missing row, a missing resource or
        /// any error gives null.
        /// </summary>
        public override Image RecupImage()
        {
            // Null until an image is found.
            Image retour = null;
            try
            {
                DataAccess daoApp = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
                string sqlApp = "SELECT AP_IMAGE_NAME FROM APPAREILS WHERE AP_CODE ='" + codeBase().ToString() + "'";
                // Converters are looked up by their raw code, other units by codeBase.
                if (_convertisseur)
                {
                    sqlApp = "SELECT AP_IMAGE_NAME FROM APPAREILS WHERE AP_CODE ='" + _codeApp.ToString() + "'";
                }
                SqlCeDataReader lecteurR = (SqlCeDataReader)daoApp.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sqlApp);

                // Only the first row is used.
                if (lecteurR.HasRows)
                {
                    lecteurR.Read();
                    if (!_convertisseur)
                    {
                        // Units without a display use the "_aveugle" variant of the image.
                        if (_afficheur == Type_Afficheur.Avec_afficheur)
                            retour = (Image)Images_PF2013.ResourceManager.GetObject(lecteurR[0].ToString());
                        else
                            retour = (Image)Images_PF2013.ResourceManager.GetObject(lecteurR[0].ToString() + "_aveugle");
                    }
                    else
                    {
                        retour = (Image)Images_PF2013.ResourceManager.GetObject(lecteurR[0].ToString());
                    }
                }
                // The reader is closed and disposed; daoApp itself is not disposed here.
                lecteurR.Close();
                lecteurR.Dispose();
            }
            catch (Exception)
            {

            }

            return retour;
        }

        #endregion

        #region METHODES PRIVEES

        /// <summary>
        /// InfoVersion is a '|'-separated list such as "MIN_BUILD=12|MAX_BUILD=20", which gives 12.
        /// No entry, null, or an unparsable number gives 0, meaning no bound.
        /// </summary>
        private float getMinBuild(DeviceOption option)
        {
            // 0 means no bound.
            float build = 0f;
            try
            {
                if (option.InfoVersion != null)
                {
                    string[] cfg = option.InfoVersion.Split('|');
                    foreach (string config in cfg)
                    {
                        // Contains matches the key anywhere in an entry, and the first entry
                        // holding it wins.
                        if (config.Contains("MIN_BUILD="))
                        {
                            // Convert.ToSingle uses the current culture, so "12.5" may fail where
                            // the decimal separator is a comma; a failure gives 0.
                            build = Convert.ToSingle(config.Replace("MIN_BUILD=", ""));
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                build = 0f;
            }
            return build;
        }

        /// <summary>
        /// Same as getMinBuild, for MAX_BUILD.
        /// </summary>
        private float getMaxBuild(DeviceOption option)
        {
            // 0 means no bound.
            float build = 0f;
            try
            {
                if (option.InfoVersion != null)
                {
                    string[] cfg = option.InfoVersion.Split('|');
                    foreach (string config in cfg)
                    {
                        // First entry holding "MAX_BUILD=" wins.
                        if (config.Contains("MAX_BUILD="))
                        {
                            // A number that does not parse gives 0.
                            build = Convert.ToSingle(config.Replace("MAX_BUILD=", ""));
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                build = 0f;
            }
            return build;
        }

        /// <summary>
        /// String overload used for unit version info, with the same rules.
        /// </summary>
        private float getMinBuild(String option)
        {
            // 0 means no bound.
            float build = 0f;
            try
            {
                if (option != null)
                {
                    string[] cfg = option.Split('|');
                    foreach (string config in cfg)
                    {
                        if (config.Contains("MIN_BUILD="))
                        {
                            // First entry holding the key wins; a failed parse gives 0.
                            build = Convert.ToSingle(config.Replace("MIN_BUILD=", ""));
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                build = 0f;
            }
            return build;
        }

        /// <summary>
        /// Same as getMaxBuild(DeviceOption), for the unit's version text.
        /// </summary>
        private float getMaxBuild(String option)
        {
            float build = 0f;
            try
            {
                if (option != null)
                {
                    string[] cfg = option.Split('|');
                    foreach (string config in cfg)
                    {
                        if (config.Contains("MAX_BUILD="))
                        {
                            // First entry holding the key wins; a failed parse gives 0.
                            build = Convert.ToSingle(config.Replace("MAX_BUILD=", ""));
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {
                build = 0f;
            }
            return build;
        }

        /// <summary>
        /// Option bits: 0 SQR, 2 psychrometry, 3 pressure resolution, 4 Modbus, 5 output, 7
        /// Ethernet. Code 25 (0b11001) sets SQR, pressure resolution and Modbus. Bits 1 and 6 are
        /// not read, and relays are always reported present. _modBus is overwritten here but
        /// _protocoleBase is not.
        /// </summary>
        public void decodeOption(int code)
        {
            // A BitArray built from one int numbers bits from the least significant, so bCode[0]
            // is the lowest bit.
            BitArray bCode = new BitArray(new int[] { code });

            _sqr = bCode[0];
            _psychro = bCode[2];
            _resolutionPression = bCode[3];
            _modBus = bCode[4];
            _sortie = bCode[5];
            // Relays are marked present whatever the code.
            _relais = true;
            _ethernet = bCode[7];
        }

        /// <summary>
        /// Decodes the 32-bit product code into the class fields. Bit layout, from the most
        /// significant bit: 31-29 format version, 28-24 generation, 23-20 class, 17-14 domain, 13-9
        /// designation code, 8 display, 7-5 channel count, 4-3 mode, 2-0 probe type. Bits 19-18 are
        /// not read. Only version 2 is accepted. A zero code or any other version returns false. A
        /// matching version returns true even when the database has no row for the code. _codeApp
        /// is overwritten first, whatever the outcome.
        /// </summary>
        private bool decodeCodeAppareil(int code)
        {
            // True unless the code is 0 or its version is not 2.
            bool retour = true;
            // Stored before any check, so CodeAppareil and codeBase see this code whatever the
            // outcome.
            _codeApp = code;


            if (code != 0)
            {
                // b[i] is bit i of code, counting from the least significant.
                BitArray b = new BitArray(new int[] { code });

                // Example: top three bits 010 give 0 * 4 + 1 * 2 + 0 = 2, the accepted version.
                int v31_29 = Convert.ToInt32(b[31]) * 4 + Convert.ToInt32(b[30]) * 2 + Convert.ToInt32(b[29]);
                int v28_24 = Convert.ToInt32(b[28]) * 16 + Convert.ToInt32(b[27]) * 8 + Convert.ToInt32(b[26]) * 4 + Convert.ToInt32(b[25]) * 2 + Convert.ToInt32(b[24]);
                int v23_20 = Convert.ToInt32(b[23]) * 8 + Convert.ToInt32(b[22]) * 4 + Convert.ToInt32(b[21]) * 2 + Convert.ToInt32(b[20]);
                int v19_18 = Convert.ToInt32(b[19]) * 2 + Convert.ToInt32(b[18]);
                int v17_14 = Convert.ToInt32(b[17]) * 8 + Convert.ToInt32(b[16]) * 4 + Convert.ToInt32(b[15]) * 2 + Convert.ToInt32(b[14]);
                int v13_9 = Convert.ToInt32(b[13]) * 16 + Convert.ToInt32(b[12]) * 8 + Convert.ToInt32(b[11]) * 4 + Convert.ToInt32(b[10]) * 2 + Convert.ToInt32(b[9]);
                // Bit 8 alone gives 0 or 1.
                int v8 = Convert.ToInt32(b[8]);
                int v7_5 = Convert.ToInt32(b[7]) * 4 + Convert.ToInt32(b[6]) * 2 + Convert.ToInt32(b[5]);
                int v4_3 = Convert.ToInt32(b[4]) * 2 + Convert.ToInt32(b[3]);
                int v2_0 = Convert.ToInt32(b[2]) * 4 + Convert.ToInt32(b[1]) * 2 + Convert.ToInt32(b[0]);

                // The designation code is stored before the version check, because codeBase reads
                // it.
                _codeDes = v13_9;

                // For any other version, only _codeApp and _codeDes change.
                if (v31_29 == 2)
                {
                    // Set through properties, which write the same fields codeBase reads.
                    Domaine = (Poste_fixe_2013.Type_Domaine)v17_14;
                    Type = (Poste_fixe_2013.Classe)v23_20;
                    Mode = (Poste_fixe_2013.Type_Mode)v4_3;
                    Afficheur = (Poste_fixe_2013.Type_Afficheur)v8;
                    // The same three-bit field gives both the channel count and the alarm count,
                    // so the unit gets one alarm per channel.
                    NbVoie = v7_5;
                    NbAlarme = v7_5;
                    Generation = v28_24;
                    Sonde = (Poste_fixe_2013.Type_Sonde)v2_0;

                    // The name is read only for version 2 codes.
                    DataAccess daoApp = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
                    // The lookup uses the rebuilt base code, so variants share one name row.
                    string sqlApp = string.Format("SELECT AP_NOM FROM APPAREILS WHERE AP_CODE = '{0}'", codeBase());
                    SqlCeDataReader lecteurR = (SqlCeDataReader)daoApp.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sqlApp);
                    if (lecteurR.HasRows)
                    {
                        if (lecteurR.Read())
                        {
                            // The full name is kept for the class 100 suffix check and the unit
                            // lookup.
                            _designationBase = lecteurR["AP_NOM"].ToString();
                            // The designation is the database name up to its first hyphen. A name
                            // "X-Y" gives "X".
                            if (_designationBase.Contains("-"))
                                _designation = _designationBase.Substring(0, _designationBase.IndexOf("-"));
                            else
                                _designation = _designationBase;

                            // A trailing "-R" is added back, so "X-Y-R" gives "X-R".
                            if (_designationBase.EndsWith("-R"))
                            {
                                _designation += "-R";
                            }

                            // Only class 100 units get the suffix built below. It is a hyphen, one
                            // letter for the mode, one for the display, then the probe letters.
                            // For example, Actif in the pressure domain with a display and a rear
                            // probe appends "-AOA".
                            if (Type == Classe.Classe_100)
                            {
                                // The class 100 suffix starts after a hyphen.
                                _designation += "-";
                                // These two full codes take the "EV" suffix and return at once.
                                // The mode, display and probe letters are not added for them.
                                if (code == 1091594024 || code == 1091593768) //PF-EV2013-AO[5]-A[HP][ES]IB[5-50][5-50[-EC[kPa]GI[24H]
                                {
                                    _designation += "EV";
                                    return true;
                                }

                                // Non_applicable adds no mode letter.
                                switch (Mode)
                                {
                                    case Type_Mode.Actif:
                                        if (Domaine == Type_Domaine.Vitesse) _designation += "V"; else _designation += "A";
                                        break;
                                    case Type_Mode.Passif:
                                        _designation += "P";
                                        break;
                                    case Type_Mode.Autre:
                                        _designation += "A";
                                        break;
                                }

                                // Bit 8 gives only 0 or 1, so one of these two letters is added.
                                switch (Afficheur)
                                {
                                    case Type_Afficheur.Sans_afficheur:
                                        _designation += "N";
                                        break;
                                    case Type_Afficheur.Avec_afficheur:
                                        _designation += "O";
                                        break;
                                }

                                // A mode field of 2 is Type_Mode.Passif. Passive units therefore
                                // always end in "ES" and their probe type is ignored. For example,
                                // Passif with a display appends "-POES".
                                if (v4_3 == 2)
                                {
                                    _designation += "ES";
                                }
                                else
                                {
                                    // Probe letters, used only when the mode is not passive.
                                    switch (Sonde)
                                    {
                                        case Type_Sonde.Deporte_standard:
                                            // A remote standard probe adds "B" in the temperature
                                            // domain and "D" in any other. Non_applicable adds
                                            // nothing.
                                            if (Domaine == Type_Domaine.Temperature) _designation += "B"; else _designation += "D";
                                            break;
                                        case Type_Sonde.Arriere:
                                            // Rear probe adds "A".
                                            _designation += "A";
                                            break;
                                        case Type_Sonde.Ambiant:
                                            // Ambient probe adds "S".
                                            _designation += "S";
                                            break;
                                        case Type_Sonde.Deporte_inox:
                                            _designation += "DI";
                                            break;
                                        case Type_Sonde.Arriere_inox:
                                            _designation += "AI";
                                            break;
                                        case Type_Sonde.Ambiant_inox:
                                            _designation += "SI";
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // Disposed after the name lookup.
                    daoApp.Dispose();
                }
                else
                {
                    // Version not 2: only _codeApp and _codeDes changed.
                    retour = false;
                }
            }
            else
            {
                // A zero code is rejected.
                retour = false;
            }

            return retour;
        }

        /// <summary>
        /// Converters have no bit layout. The code only serves as the database key for the name.
        /// Class and domain are set even for code 0.
        /// </summary>
        private bool DecodeCodeAppareilConvertisseur(int codeAppareil)
        {
            // True unless the code is 0.
            bool retour = true;
            // Class and domain are fixed for every converter.
            _domaine = Type_Domaine.Autre;
            _type = Classe.Convertisseur;
            _codeApp = codeAppareil;

            if (codeAppareil != 0)
            {
                DataAccess daoApp = new DataAccess(_cheminBDD, "DB_PASSWORD_PLACEHOLDER");
                string sqlApp = string.Format("SELECT AP_NOM FROM APPAREILS WHERE AP_CODE = '{0}'", codeAppareil);
                SqlCeDataReader lecteurR = (SqlCeDataReader)daoApp.SqlCeCommand(DataAccess.eTypeExecute.ExecuteReader, sqlApp);
                if (lecteurR.HasRows)
                {
                    if (lecteurR.Read())
                    {
                        // The full name is kept, without the hyphen handling of
                        // decodeCodeAppareil.
                        _designation = lecteurR["AP_NOM"].ToString();
                    }
                }
                daoApp.Dispose();
            }
            else
            {
                // A zero code gives false with class and domain already set.
                retour = false;
            }

            return retour;
        }

        /// <summary>
        /// Rebuilds the base-model code from the decoded fields. It is used as the AP_CODE key in
        /// every database lookup. The version is forced to 2. Generation is copied from the raw
        /// code. Class, domain, designation code and channel count come from the decoded
        /// properties. Mode, display and the high probe bit are cleared. Variants that differ only
        /// in display, mode or stainless probe therefore share one database row.
        /// </summary>
        private int codeBase()
        {
            // All 32 bits start clear; each field below is written explicitly.
            BitArray b = new BitArray(32);
            int[] result = new int[1];
            // The current raw code, read for the generation bits.
            BitArray c = new BitArray(new int[] { CodeAppareil });

            bool[] _b = new bool[32];
            bool[] _c = new bool[32];

            c.CopyTo(_c, 0);

            //Remettre poids fort a 0 ?, version
            b[31] = false;
            // With b[31] and b[29] clear and b[30] set, the version field reads 2, the only value
            // decodeCodeAppareil accepts.
            b[30] = true;
            b[29] = false;

            //Generation
            b[28] = c[28];
            // Generation bits are copied as they are.
            b[27] = c[27];
            b[26] = c[26];
            b[25] = c[25];
            b[24] = c[24];

            //Classe
            b[23] = Convert.ToBoolean((int)Type / 8);
            // The class is split into four bits, most significant first. Classe_100 (1) sets only
            // bit 20. Classe_300 (3) sets bits 21 and 20. Only values 0 to 15 come back unchanged
            // through this field.
            b[22] = Convert.ToBoolean((int)Type % 8 / 4);
            b[21] = Convert.ToBoolean((int)Type % 8 % 4 / 2);
            b[20] = Convert.ToBoolean((int)Type % 8 % 4 % 2);

            //Mode 
            b[19] = false;
            // Both mode bits written here are clear. The mode decodeCodeAppareil reads from bits
            // 4-3 is also cleared below, so mode never changes the key.
            b[18] = false;

            //Domaine 
            b[17] = Convert.ToBoolean((int)Domaine / 8);
            // Example: Pression_Temp (7) sets bits 16, 15 and 14 and leaves bit 17 clear.
            b[16] = Convert.ToBoolean((int)Domaine % 8 / 4);
            // Bit 15 is the 2 of the domain.
            b[15] = Convert.ToBoolean((int)Domaine % 8 % 4 / 2);
            b[14] = Convert.ToBoolean((int)Domaine % 8 % 4 % 2);

            //Code designation
            b[13] = Convert.ToBoolean(_codeDes / 16);
            // _codeDes spans five bits (0-31), so _codeDes / 16 above is 0 or 1 for bit 13.
            b[12] = Convert.ToBoolean((_codeDes % 16) / 8);
            // Bits 11 to 9 carry the 4, 2 and 1 of the designation code.
            b[11] = Convert.ToBoolean((_codeDes % 16) % 8 / 4);
            b[10] = Convert.ToBoolean((_codeDes % 16) % 8 % 4 / 2);
            b[9] = Convert.ToBoolean((_codeDes % 16) % 8 % 4 % 2);

            //Affichage
            b[8] = false;

            //Voie
            b[7] = Convert.ToBoolean(_nbVoie / 4);
            // Three channel bits. An _nbVoie of 5 sets bits 7 and 5.
            b[6] = Convert.ToBoolean(_nbVoie % 4 / 2);
            // Bit 5 is the 1 of the channel count.
            b[5] = Convert.ToBoolean(_nbVoie % 4 % 2);

            //Sonde
            b[4] = false;
            b[3] = false;
            b[2] = false;
            // Only the two low probe bits are kept. Sonde % 4 maps Deporte_inox (5) to 1 and
            // Arriere_inox (6) to 2, the same as Deporte_standard and Arriere. Ambiant_inox (7)
            // maps to 3, like Ambiant.
            b[1] = Convert.ToBoolean((int)Sonde % 4 / 2);
            b[0] = Convert.ToBoolean((int)Sonde % 4 % 2);

            b.CopyTo(_b, 0);
            // CopyTo into an int[] packs bit 0 as the least significant bit, the reverse of the
            // BitArray(int[]) constructor used for decoding.
            b.CopyTo(result, 0);

            // The rebuilt key, compared as an integer with AP_CODE text.
            return result[0];
        }



        /// <summary>
        /// Maps option names to the control type that the save routines switch on. Names not listed
        /// keep their current type.
        /// </summary>
        private void majTypDotNet(ref Option el)
        {
            // Names are matched exactly and case-sensitively: "TypeSortie" maps to a ComboBox and
            // "typeSortie" to a Label.
            switch (el.nom)
            {
                #region ComboBox

                case "uniteV1":
                case "uniteV2":
                case "uniteV3":
                case "uniteV4":
                case "capteurV1":
                case "capteurV2":
                case "capteurV3":
                case "capteurV4":
                case "DureeRetroEclairage":
                case "TypeSortie":
                case "TypeSortie1":
                case "TypeSortie2":
                case "TypeSortie3":
                case "TypeSortie4":
                case "TypeEntre1":
                case "TypeEntre2":
                case "TypeEntre3":
                case "modeAlarme1":
                case "modeAlarme2":
                case "modeAlarme3":
                case "modeAlarme4":
                case "choixCoeffDebit_App":
                case "UniteDimension_App":
                case "UniteCompensationT_App":
                case "choixCoeffVit_App":
                case "unitePress_App":
                case "choixCoeffDebit_S1":
                case "UniteDimension_S1":
                case "UniteCompensationT_S1":
                case "choixCoeffVit_S1":
                case "unitePress_S1":
                case "choixCoeffDebit_S2":
                case "UniteDimension_S2":
                case "UniteCompensationT_S2":
                case "choixCoeffVit_S2":
                case "unitePress_S2":
                case "vitesseCom":
                case "selectionRelaisAlarme1":
                case "selectionRelaisAlarme2":
                case "selectionRelaisAlarme3":
                case "selectionRelaisAlarme4":
                case "choixCompensation_App":
                case "choixCompensation_S1":
                case "choixCompensation_S2":
                case "valeursNormatives":
                case "virguleV1":
                case "virguleV2":
                case "virguleV3":
                case "UniteCompensationPressionAtmo_App":
                case "UniteCompensationPressionAtmo_S1":
                case "UniteCompensationPressionAtmo_S2":
                case "typeThermocouple":
                case "typeSortie2":

                    // The save paths write these as 8-bit registers, from a ListItem Constant or
                    // from the selected position.
                    el.typeDotNet = "System.Windows.Forms.ComboBox";
                    break;

                    #endregion

                    #region NumericUpDown

                case "minSortieV1":
                case "minSortieV2":
                case "minSortieV3":
                case "minSortieV4":
                case "maxSortieV1":
                case "maxSortieV2":
                case "maxSortieV3":
                case "maxSortieV4":
                case "minEntreV1":
                case "minEntreV2":
                case "minEntreV3":
                case "maxEntreV1":
                case "maxEntreV2":
                case "maxEntreV3":
                case "integrationMesPre":
                case "integrationMesPre_Module":
                case "integrationMesPre_S1":
                case "integrationMesPre_S2":
                case "tempoAutoCalibr":
                case "integrationVitesse":
                case "integrationMesVit_S1":
                case "integrationMesVit_S2":
                case "gainClientV1":
                case "gainClientV2":
                case "offsetClientV1":
                case "offsetClientV2":
                case "gainUsineV1":
                case "gainUsineV2":
                case "offsetUsineV1":
                case "offsetUsineV2":
                case "Contraste":
                case "Luminosite":
                case "compPressUnit_App":
                case "compPressUnit_S1":
                case "compPressUnit_S2":
                case "seuil1Alarme1":
                case "seuil2Alarme1":
                case "seuil1Alarme2":
                case "seuil2Alarme2":
                case "seuil1Alarme3":
                case "seuil2Alarme3":
                case "seuil1Alarme4":
                case "seuil2Alarme4":
                case "tempo1Alarme1":
                case "tempo2Alarme1":
                case "tempo1Alarme2":
                case "tempo2Alarme2":
                case "tempo1Alarme3":
                case "tempo2Alarme3":
                case "tempo1Alarme4":
                case "tempo2Alarme4":
                case "Altitude_App":
                case "longueur_App":
                case "largeur_App":
                case "diametre_App":
                case "tempCompensation_App":
                case "valeurCoeffVit_App":
                case "coeffCorVit_App":
                case "coeffDebit_App":
                case "Altitude_S1":
                case "longueur_S1":
                case "largeur_S1":
                case "diametre_S1":
                case "tempCompensation_S1":
                case "valeurCoeffVit_S1":
                case "coeffCorVit_S1":
                case "coeffDebit_S1":
                case "Altitude_S2":
                case "longueur_S2":
                case "largeur_S2":
                case "diametre_S2":
                case "tempCompensation_S2":
                case "valeurCoeffVit_S2":
                case "coeffCorVit_S2":
                case "coeffDebit_S2":
                case "Port":
                case "intervallePurge":
                case "tempoPurge":
                case "tempPurge":
                case "pressionAtmoCompensation_App":
                case "pressionAtmoCompensation_S1":
                case "pressionAtmoCompensation_S2":
                case "ConditionsAlarme1":
                case "ConditionsAlarme2":
                case "ConditionsAlarme3":
                case "ConditionsAlarme4":
                case "NumEsclave":
                case "voieAlarme1":
                case "voieAlarme2":
                case "voieAlarme3":
                case "voieAlarme4":
                case "TypeCertif_A":
                case "TypeCertif_S1":
                case "TypeCertif_S2":
                case "TypeCertif_M":
                case "DureeAcquitAlarme1":
                case "DureeAcquitAlarme2":
                case "DureeAcquitAlarme3":
                case "DureeAcquitAlarme4":
                case "compPressValeur":
                    // The save paths choose the register width from the runtime type of the value.
                    el.typeDotNet = "System.Windows.Forms.NumericUpDown";
                    break;

                    #endregion

                    #region RadioButton

                case "SecuriteRelais1":
                case "SecuriteRelais2":
                case "SecuriteRelais3":
                case "SecuriteRelais4":
                case "beepAlarme":
                case "BipTouche":
                case "modePurge":
                case "typeEntree":
                case "AlarmeSonore1":
                case "AlarmeSonore2":
                case "AlarmeSonore3":
                case "AlarmeSonore4":
                case "BlocageClavier":
                    // The save paths write 1 or 0 from the control's name and checked state.
                    el.typeDotNet = "System.Windows.Forms.RadioButton";
                    break;

                    #endregion

                    #region CheckBox

                case "activerV1":
                case "activerV2":
                case "activerV3":
                case "LatchingAlarme1":
                case "LatchingAlarme2":
                case "LatchingAlarme3":
                    // Names starting with "activerV" write 3 or 0; the others write their checked
                    // state.
                    el.typeDotNet = "System.Windows.Forms.CheckBox";
                    break;
                    #endregion

                    #region TextBox

                case "Code_S1":
                case "Code_S2":
                case "Code_M":
                case "NumSerie_S1":
                case "NumSerie_S2":
                case "NumSerie_M":
                case "vSoft_S1":
                case "vSoft_S2":
                case "vSoft_M":
                case "DateCertif_S1":
                case "DateCertif_S2":
                case "DateCertif_M":
                case "DateCertif_A":
                case "vSoft":
                case "AdresseMAC":
                    // No save path has a TextBox case, so these options are never written.
                    el.typeDotNet = "System.Windows.Forms.TextBox";
                    break;

                    #endregion

                    #region Label

                case "heure":
                case "typeSortie":
                case "date":
                    // Date and time are written from the PC clock by name; typeSortie is not
                    // written.
                    el.typeDotNet = "System.Windows.Forms.Label";
                    break;

                    #endregion

                    #region IoAdress

                case "Masque":
                case "Passerelle":
                case "AdresseIP":
                    // The native save writes these in the protocol's IP format; the Modbus save
                    // has no case for them.
                    el.typeDotNet = "EVBEBEX.ControlIPAdress.CTRL_IPAddress";
                    break;

                case "afficheurV1_1":
                case "afficheurV1_2":
                case "afficheurV1_3":
                case "afficheurV1_4":
                case "afficheurV2_1":
                case "afficheurV2_2":
                case "afficheurV2_3":
                case "afficheurV2_4":
                case "afficheurV3_1":
                case "afficheurV3_2":
                case "afficheurV3_3":
                case "afficheurV3_4":
                case "afficheurV4_1":
                case "afficheurV4_2":
                case "afficheurV4_3":
                case "afficheurV4_4":
                    // Composite display options; the save paths split this control's text on '|'
                    // and pick one part by indice.
                    el.typeDotNet = "InterfaceConfigurateur.Afficheur_digital_2013";
                    break;

                    #endregion

                // Other names keep their type.
                default:
                    break;
            }
        }

        /// <summary>
        /// Every 3 s, reads each measure in _listeMesure. That list was requested with the same
        /// value type as these reads, so the indices match.
        /// </summary>
        private void _timerValeurs_Elapsed(object sender, EventArgs e)
        {
            // Native batch, sent once all reads succeeded.
            List<Valeur> valeurs = new List<Valeur>();

            // Native units read the measure list; converters read channel 2 below.
            if (!_convertisseur)
            {

                // With an empty measure list nothing is read and no batch is sent.
                if (_listeMesure.Length > 0)
                {
                    if (this.Communication.Ouvrir())
                    {
                        foreach (InfosMesure elt in _listeMesure)
                        {
                            Valeur valTmp = new Valeur();
                            InfosValeur[] _infosValeur = new InfosValeur[0];
                            //Retour
                            if (_protocol.LectureMesure(0, Destinations.Appareil_classe_x, (TypesValeur)64, elt.index, out _infosValeur) == ResultatsComm.Ok)
                            {
                                // A read that succeeds with no values still adds an entry with
                                // voie 0, valeur 0 and no unit.
                                if (_infosValeur.Length > 0)
                                {
                                    valTmp.dateHeure = DateTime.Now;
                                    valTmp.voie = elt.index;
                                    // Only the first value of each reply is used.
                                    valTmp.valeur = (float)_infosValeur[0].valeur;
                                    // The label comes from the measure list's unit, not from the
                                    // reply.
                                    valTmp.unite = lblUnit(elt.unite);
                                }

                                valeurs.Add(valTmp);
                            }
                            else
                            {
                                // The first failed read drops the readings gathered so far and
                                // stops streaming.
                                valeurs.Clear();
                                // Only the timer is disabled, since _convertisseur is false on
                                // this path.
                                ArreterRecuperationValeurs();
                                break;
                            }
                        }

                        // An empty batch is not passed on.
                        if (valeurs.Count > 0)
                        {
                            // Called synchronously on the UI thread with the whole batch.
                            _receptVal(valeurs);
                        }
                    }
                    else
                    {
                        // The port would not open: streaming stops.
                        ArreterRecuperationValeurs();
                    }

                    // Closed after each tick.
                    this.Communication.Fermer();

                }
            }
            else
            {
                // Converter path: channel 2 is read on each tick, with no measure list.
                int tmp = Read_Channel(0x02);

                List<Valeur> valeurs2 = new List<Valeur>();
                
                Valeur valTmp2 = new Valeur();
                valTmp2.dateHeure = DateTime.Now;
                valTmp2.voie = 0;
                // Channel 2 reports tenths of a degree, so 2153 is shown as 215.3 °C. Error codes
                // from Read_Channel pass through, so -10000 shows as -1000.0.
                valTmp2.valeur = (float)(tmp / 10D);
                valTmp2.unite = "°C";
                valeurs2.Add(valTmp2);
                // One reading per tick; error codes do not stop the timer.
                _receptVal(valeurs2);
            }
        }

        /// <summary>
        /// Counts switches and relays, and reads the four low bits of switches 0 and 1 into Switch1
        /// and Switch2. A value of 5 gives {true, false, true, false}.
        /// </summary>
        private void recupSwitch()
        {
            // Empty until the list is read.
            InfosLectureListeComposant[] compos = new InfosLectureListeComposant[0];
            InfosComposant recep = new InfosComposant();

            if (_protocol.LectureListeComposant(0, Destinations.Appareil_classe_x, 1000, out compos) == ResultatsComm.Ok)
            {
                foreach (InfosLectureListeComposant composant in compos)
                {
                    recep = new InfosComposant();

                    // Four-way switches are counted and their states read; relays are only
                    // counted.
                    if (composant.type == TypeComposant.Switch_4_voies)
                    {
                        // Counted whether or not the state read succeeds.
                        _nbSwitch++;

                        if (_protocol.LectureComposant(0x00, Destinations.Appareil_classe_x, 1000, composant.index, out recep) == ResultatsComm.Ok)
                        {
                            // Only the low byte of valeur is kept.
                            BitArray binary = new BitArray(new byte[1] { Convert.ToByte(recep.valeur) });

                            // Switches numbered other than 0 or 1 are counted but not stored.
                            switch (composant.numero)
                            {
                                case 0:
                                    _switch1[0] = binary[0];
                                    _switch1[1] = binary[1];
                                    _switch1[2] = binary[2];
                                    _switch1[3] = binary[3];
                                    break;
                                case 1:
                                    _switch2[0] = binary[0];
                                    _switch2[1] = binary[1];
                                    _switch2[2] = binary[2];
                                    _switch2[3] = binary[3];
                                    break;
                            }
                        }
                        else
                        {
                            // Second attempt for this switch; a second failure leaves its states
                            // unchanged.
                            if (_protocol.LectureComposant(0x00, Destinations.Appareil_classe_x, 1000, composant.index, out recep) == ResultatsComm.Ok)
                            {
                                BitArray binary = new BitArray(new byte[1] { Convert.ToByte(recep.valeur) });

                                switch (composant.numero)
                                {
                                    case 0:
                                        _switch1[0] = binary[0];
                                        _switch1[1] = binary[1];
                                        _switch1[2] = binary[2];
                                        _switch1[3] = binary[3];
                                        break;
                                    case 1:
                                        _switch2[0] = binary[0];
                                        _switch2[1] = binary[1];
                                        _switch2[2] = binary[2];
                                        _switch2[3] = binary[3];
                                        break;
                                }
                            }
                        }
                    }
                    else if (composant.type == TypeComposant.Relai)
                    {
                        // Each relay adds one to the total.
                        _nbRelais++;
                    }
                }
            }
            else
            {
                // If listing fails within 1 s, it is retried with 1.5 s timeouts. That path reads
                // etat instead of valeur.
                if (_protocol.LectureListeComposant(0x00, Destinations.Appareil_classe_x, 1500, out compos) == ResultatsComm.Ok)
                {
                    foreach (InfosLectureListeComposant composant in compos)
                    {
                        recep = new InfosComposant();

                        // This retry path does not count switches, only relays.
                        if (composant.type == TypeComposant.Switch_4_voies)
                        {
                            if (_protocol.LectureComposant(0x00, Destinations.Appareil_classe_x, 1500, composant.index, out recep) == ResultatsComm.Ok)
                            {
                                // Bits come from etat on this path.
                                BitArray binary = new BitArray(new byte[1] { recep.etat });

                                switch (composant.numero)
                                {
                                    case 0:
                                        _switch1[0] = binary[0];
                                        _switch1[1] = binary[1];
                                        _switch1[2] = binary[2];
                                        _switch1[3] = binary[3];
                                        break;
                                    case 1:
                                        _switch2[0] = binary[0];
                                        _switch2[1] = binary[1];
                                        _switch2[2] = binary[2];
                                        _switch2[3] = binary[3];
                                        break;
                                }
                            }
                            else
                            {
                                // Second attempt for this switch.
                                if (_protocol.LectureComposant(0x00, Destinations.Appareil_classe_x, 1500, composant.index, out recep) == ResultatsComm.Ok)
                                {
                                    BitArray binary = new BitArray(new byte[1] { recep.etat });

                                    switch (composant.numero)
                                    {
                                        case 0:
                                            _switch1[0] = binary[0];
                                            _switch1[1] = binary[1];
                                            _switch1[2] = binary[2];
                                            _switch1[3] = binary[3];
                                            break;
                                        case 1:
                                            _switch2[0] = binary[0];
                                            _switch2[1] = binary[1];
                                            _switch2[2] = binary[2];
                                            _switch2[3] = binary[3];
                                            break;
                                    }
                                }
                            }
                        }
                        else if (composant.type == TypeComposant.Relai)
                        {
                            // Each relay adds one to the total.
                            _nbRelais++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same labels as the public lblUnit(byte), taking the enum directly.
        /// </summary>
        private String lblUnit(TypeUnite unit)
        {
            // Unknown codes give "".
            string valeur = "";
            switch (unit)
            {
                #region Temperature

                case TypeUnite.C:
                    valeur = "°C";
                    break;
                case TypeUnite.F:
                    valeur = "°F";
                    break;
                case TypeUnite.K:
                    valeur = "K";
                    break;
                case TypeUnite.Delta_T_C:
                    valeur = "Delta T °C";
                    break;
                case TypeUnite.Delta_T_F:
                    valeur = "Delta T °F";
                    break;
                #endregion

                #region Hygrometrie

                case TypeUnite.HR:
                    valeur = "%HR";
                    break;
                case TypeUnite.g_Kg:
                    valeur = "g/Kg";
                    break;
                case TypeUnite.Kj_Kg:
                    valeur = "Kj/Kg";
                    break;
                case TypeUnite.C_Td:
                    valeur = "°C Td";
                    break;
                case TypeUnite.F_Td:
                    valeur = "°F Td";
                    break;
                case TypeUnite.C_Tw:
                    valeur = "°C Tw";
                    break;
                case TypeUnite.F_Tw:
                    valeur = "°F Tw";
                    break;
                case (TypeUnite)0x27:
                    valeur = "g/m3";
                    break;
                #endregion

                #region Tachymetrique

                case TypeUnite.Hz:
                    valeur = "Hz";
                    break;
                case TypeUnite.tr_min:
                    valeur = "tr/min";
                    break;
                case TypeUnite.rpm:
                    valeur = "rpm";
                    break;
                case TypeUnite.m_min:
                    valeur = "m/min";
                    break;
                case TypeUnite.in_min:
                    valeur = "in/min";
                    break;
                #endregion

                #region Debit

                case TypeUnite.m3_h:
                    valeur = "m3/h";
                    break;
                case TypeUnite.l_s:
                    valeur = "l/s";
                    break;
                case TypeUnite.cfm:
                    valeur = "cfm";
                    break;
                case TypeUnite.m3_s:
                    valeur = "m3/s";
                    break;
                case TypeUnite.Nm3_h:
                    valeur = "Nm3/h";
                    break;
                case TypeUnite.dam3_h:
                    valeur = "dam3/h";
                    break;
                #endregion

                #region Vitesse

                case TypeUnite.m_s:
                    valeur = "m/s";
                    break;
                case TypeUnite.fpm:
                    valeur = "fpm";
                    break;
                case TypeUnite.km_h:
                    valeur = "km/h";
                    break;
                case TypeUnite.mph:
                    valeur = "mph";
                    break;
                #endregion

                #region Pression

                case TypeUnite.bar:
                    valeur = "bar";
                    break;
                case TypeUnite.PSI:
                    valeur = "PSI";
                    break;
                case TypeUnite.kPa:
                    valeur = "kPa";
                    break;
                case TypeUnite.inWg:
                    valeur = "inWg";
                    break;
                case TypeUnite.hPa:
                    valeur = "hPa";
                    break;
                case TypeUnite.mbar:
                    valeur = "mbar";
                    break;
                case TypeUnite.mmHg:
                    valeur = "mmHg";
                    break;
                case TypeUnite.mmH2O:
                    valeur = "mmH2O";
                    break;
                case TypeUnite.daPa:
                    valeur = "daPa";
                    break;
                case TypeUnite.Pa:
                    valeur = "Pa";
                    break;
                #endregion

                #region Solaire

                case TypeUnite.lux:
                    valeur = "lux";
                    break;
                case TypeUnite.fc:
                    valeur = "fc";
                    break;
                case TypeUnite.W_m2:
                    valeur = "W/m²";
                    break;
                #endregion

                #region Accoustique

                case TypeUnite.dB:
                    valeur = "dB";
                    break;
                #endregion

                #region Combustion

                case TypeUnite.ppm:
                    valeur = "ppm";
                    break;
                case TypeUnite.mg_m3:
                    valeur = "mg/m3";
                    break;
                case TypeUnite.mg_kWh:
                    valeur = "mg/kWh";
                    break;
                case TypeUnite.g_kWh:
                    valeur = "g/kwh";
                    break;
                case TypeUnite.g_GJ:
                    valeur = "g/Gj";
                    break;
                case TypeUnite.g_m3:
                    valeur = "g/m3";
                    break;
                case TypeUnite.pourcentage:
                    valeur = "%";
                    break;
                case TypeUnite.pourcentage_LIE:
                    valeur = "% LIE";
                    break;
                #endregion

                #region Electricite

                case TypeUnite.mV:
                    valeur = "mV";
                    break;
                case TypeUnite.V:
                    valeur = "V";
                    break;
                case TypeUnite.uA:
                    valeur = "µA";
                    break;
                case TypeUnite.mA:
                    valeur = "mA";
                    break;
                case TypeUnite.A:
                    valeur = "A";
                    break;
                case TypeUnite.ohms:
                    valeur = "ohms";
                    break;
                #endregion

                #region Qualite

                case TypeUnite.wbgt:
                    valeur = "wbgt";
                    break;
                case TypeUnite.W_m2_K:
                    valeur = "W/m².K";
                    break;
                #endregion

                default:
                    valeur = "";
                    break;
            }

            return valeur;
        }

        /// <summary>
        /// Reads one 16-bit word from the converter. The reply is the high byte, the low byte, LF,
        /// then (high + low) &amp; 0xFF. Returns true only when that checksum matches and Data has
        /// been set.
        /// </summary>
        public Boolean Lire_Memoire_Convertisseur(byte Adresse, out int Data)
        {
            // Reused for the request and then the reply.
            byte[] outBuffer = new byte[4];
            int Somme = 0;
            // intData is only a status: 0 success, -1 error reply or bad frame, -2 no reply or no
            // port.
            int intData = 0;

            // Data stays -1 on every failure path.
            Data = -1;

            // A port that will not open gives status -2.
            if (_communication.Ouvrir())
            {
                outBuffer[0] = 0x52;        // R
                outBuffer[1] = Adresse;    //Adresse
                outBuffer[2] = 0x0A;
                // 0x5C is 'R' (0x52) plus LF (0x0A), so the checksum is the byte sum of the other
                // three bytes. For address 206 it is (0xCE + 0x5C) & 0xFF = 0x2A.
                outBuffer[3] = Convert.ToByte((Adresse + 0x5C) & 0xFF);
                // Purged before sending so older bytes are not taken as this reply.
                _communication.PurgeBuffers();
                _communication.EnvoyerTrame(outBuffer);
                // 100 ms wait before reading the reply.
                System.Threading.Thread.Sleep(100);

                outBuffer = _communication.LireReponse();

                if (outBuffer.Length > 0)
                {
                    // A reply starting with "ER" is the converter's error answer.
                    if ((outBuffer[0] == 0x45) & (outBuffer[1] == 0x52))	//Gestion de l'erreur
                    {
                        intData = -1;
                    }
                    else
                    {
                        // Reply checksum: sum of the two data bytes, low 8 bits.
                        Somme = outBuffer[0];
                        Somme = Somme + outBuffer[1];
                        Somme = (Somme & 0xFF);

                        // Example: bytes 0x7D and 0x96 sum to 0x113, so byte 3 must be 0x13.
                        if ((outBuffer[2] == 0x0A) & (outBuffer[3] == Somme))
                        {
                            // Example: reply bytes 0x7D and 0x96 give 125 * 256 + 150 = 32150.
                            Data = (256 * Convert.ToInt32(outBuffer[0])) + Convert.ToInt32(outBuffer[1]);
                        }
                        else
                        {
                            intData = -1;
                        }
                    }
                }
                else
                {
                    // Empty reply.
                    intData = -2;
                }
            }
            else
            {
                intData = -2;
            }
            // Data holds the word only when this returns true.
            return (intData == 0);
        }

        /// <summary>
        /// Writes one 16-bit word to the converter. The frame is 'W', address, high byte, low byte,
        /// LF, checksum, 0. The converter must echo 'W', the address, LF and the sum of the first
        /// two echoed bytes. The port is closed on every return, so each call reopens it.
        /// </summary>
        private Boolean Ecrire_Memoire_Convertisseur(Int32 Adresse, Int32 Data)
        {
            // Seven-byte write frame.
            byte[] outBuffer = new byte[7];
            int Somme = 0;
            // -1 until a valid echo arrives.
            int result = -1;

            try
            {
                if (_communication.Ouvrir())
                {
                    outBuffer[0] = 0x57;     //"W"
                    // Only the low 8 bits of Adresse are sent.
                    outBuffer[1] = (byte)Adresse;
                    // The cast to byte keeps the low 8 bits of Data / 256, so values past 65535
                    // wrap.
                    outBuffer[2] = (byte)((Data) / 256);
                    outBuffer[3] = (byte)((Data) & 0XFF);
                    outBuffer[4] = 0x0A;
                    // 0x61 is 'W' (0x57) plus LF (0x0A), so this checksum is the sum of the first
                    // five bytes. Example: Data 32150 is sent as 0x7D, 0x96.
                    outBuffer[5] = Convert.ToByte((Convert.ToInt64(outBuffer[1]) + Convert.ToInt64(outBuffer[2]) + Convert.ToInt64(outBuffer[3]) + 0x61) & 0xFF);
                    outBuffer[6] = 0;
                    // Old bytes are purged before sending.
                    _communication.PurgeBuffers();
                    _communication.EnvoyerTrame(outBuffer);
                    // 100 ms wait before reading the echo.
                    System.Threading.Thread.Sleep(100);

                    outBuffer = _communication.LireReponse();

                    if (outBuffer.Length >= 4)
                    {
                        // Echo checksum: sum of the first two echoed bytes, low 8 bits.
                        Somme += outBuffer[0];
                        Somme += outBuffer[1];
                        Somme = (Somme & 0xFF);

                        // For a valid echo, result is 0x57 * 256 + address. That is never
                        // negative, so any valid echo counts as success.
                        if ((outBuffer[0] == 0x57) & (outBuffer[1] == Adresse) & (outBuffer[2] == 0X0A) & (outBuffer[3] == Somme))
                        {
                            result = (256 * Convert.ToInt32(outBuffer[0])) + Convert.ToInt32(outBuffer[1]);
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                    else
                    {
                        result = -1;
                    }
                }
            }
            catch (Exception)
            {
                // Any exception counts as a failed write.
                result = -1;
            }

            // Closed on every return.
            _communication.Fermer();

            if (result > -1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends "COM" and succeeds when the reply contains "ON" followed by LF anywhere in it.
        /// Converter reads and writes in this class run between this call and Communication_Arrete.
        /// </summary>
        private bool Communication_Go()
        {
            // True only when the reply contains "ON" then LF.
            bool ret = false;
            string answer = "";
            if (_communication.Ouvrir())
            {
                _communication.PurgeBuffers();
                // Sent as ASCII, without a terminator.
                _communication.EnvoyerTrame(Encoding.ASCII.GetBytes("COM"));
                byte[] outBuffer = _communication.LireReponse();
                if (outBuffer.Length > 0)
                {
                    for (int i = 0; i < outBuffer.Length; i++)
                    {
                        // Each byte becomes one char directly, with no encoding.
                        answer += ((char)outBuffer[i]).ToString();
                    }

                    if (answer.IndexOf("ON" + '\n') < 0)
                    {

                    }
                    else
                    {
                        // Example: a reply "xON\n" passes, while "ON" without LF fails.
                        ret = true;
                    }
                }
            }

            // Closed on every path.
            _communication.Fermer();

            return ret;
        }

        /// <summary>
        /// Sends "DECOM". It succeeds only when the whole reply is exactly "OFF" followed by LF,
        /// whereas Communication_Go searches inside its reply.
        /// </summary>
        public bool Communication_Arrete()
        {
            string answer = "";
            // True only for the exact reply.
            bool ret = false;

            byte[] outBuffer = new byte[0];

            if (_communication.Ouvrir())
            {
                _communication.PurgeBuffers();
                // Sent as ASCII, without a terminator.
                _communication.EnvoyerTrame(Encoding.ASCII.GetBytes("DECOM"));

                outBuffer = _communication.LireReponse();
                if (outBuffer.Length > 0)
                {
                    for (int i = 0; i < outBuffer.Length; i++)
                    {
                        answer += ((char)outBuffer[i]).ToString();
                    }

                    // Extra bytes, such as a trailing CR, make the match fail.
                    if (answer == "OFF" + '\n')
                    {
                        ret = true;
                    }
                }
            }
            // Closed on every path.
            _communication.Fermer();

            return ret;
        }

        /// <summary>
        /// Reads one converter channel. The reply must be at least 9 bytes: a sign, five ASCII
        /// digits in bytes 1-5, and LF in byte 8. Example: "+02153" gives 2153 and "-00125" gives
        /// -125. Failures return -10000 to -10002. A failure is retried once, so at most two
        /// requests are sent.
        /// </summary>
        public int Read_Channel(byte channel)
        {
            byte[] outBuffer = new byte[4];
            // Stays 0 until a reply is parsed.
            int intData = 0;

            // retour allows one retry after an error code.
            bool retour = true;

            while (true)
            {
                if (_communication.Ouvrir())
                {
                    // Request frame: 'V', channel, LF, checksum.
                    outBuffer[0] = 0x56;
                    outBuffer[1] = channel;
                    outBuffer[2] = 0xA;
                    // 96 is 'V' (0x56) plus LF (0x0A), so this checksum again sums the other three
                    // bytes.
                    outBuffer[3] = Convert.ToByte((96 + channel) & 0xff);
                    _communication.PurgeBuffers();
                    _communication.EnvoyerTrame(outBuffer);
                    // 200 ms wait, twice that of the memory commands.
                    System.Threading.Thread.Sleep(200);
                    outBuffer = _communication.LireReponse();
                    // A reply shorter than 9 bytes leaves intData as it was, which is 0 on the
                    // first pass, and ends the loop with that value.
                    if (outBuffer.Length >= 9)
                    {
                        // One leading 0 byte is shifted out, and the reply is then parsed from the
                        // sign.
                        if (outBuffer[0] == 0)
                        {
                            // After the shift, the last byte appears twice.
                            for (int i = 0; i <= outBuffer.Length - 2; i++)
                            {
                                outBuffer[i] = outBuffer[i + 1];
                            }
                        }

                        // Reply starting with "ER".
                        if ((outBuffer[0] == 0x45) & (outBuffer[1] == 0x52))
                        { //ERR
                            intData = -10000;
                            break;
                        }
                        else if (((outBuffer[0] == '+') | (outBuffer[0] == '-')) & (outBuffer[8] == 0xA))
                        {
                            if (outBuffer.Length >= 9)
                            {
                                // Bytes 1 to 5 minus 48 ('0') give the five digits; "+02153" gives
                                // 2153.
                                intData = (Convert.ToInt32(outBuffer[1]) - 48) * 10000 + (Convert.ToInt32(outBuffer[2]) - 48) * 1000 + (Convert.ToInt32(outBuffer[3]) - 48) * 100 + (Convert.ToInt32(outBuffer[4]) - 48) * 10 + (Convert.ToInt32(outBuffer[5]) - 48);
                                if (outBuffer[0] == '-')
                                {
                                    // A '-' sign negates the value.
                                    intData = intData * -1;
                                }
                            }
                            else
                            {
                                // Unreachable length branch, as the outer test already required 9
                                // bytes.
                                intData = -10001;
                            }
                        }
                        else
                        {
                            // Neither "ER" nor a signed frame ending in LF.
                            intData = -10002;
                        }
                    }
                }
                else
                {
                    // The port did not open.
                    intData = -10001;
                }

                // The first error code clears retour and loops once more. A second error code ends
                // the loop with that code.
                if (((intData <= -10000) & (intData >= -10004)))
                {
                    // First error: one more request.
                    if (retour)
                    {
                        retour = false;
                    }
                    else
                    {
                        // Second error: that code is returned.
                        break;
                    }
                }
                else
                {
                    // A reading, or 0 from a short reply, ends the loop.
                    break;
                }
            }
            return intData;
        }

        #endregion

        #region ATTRIBUTS
        /// <summary>
        /// Converter word address of the device code.
        /// </summary>
        private const int ADRESSE_IDENTIFICATION_CONVERTISSEUR = 0;
        /// <summary>
        /// Converter word address holding the offset, encoded as value * 10 + 32000.
        /// </summary>
        private const int ADRESSE_OFFSET_CONVERTISSEUR = 206;
        /// <summary>
        /// First of the two Modbus registers holding the product code.
        /// </summary>
        private const int ADRESSE_IDENTIFICATION = 1020;
        /// <summary>
        /// Full product code of the current/voltage module; RecupUnites and RecupUniteCorrigeable
        /// compare probe codes with it.
        /// </summary>
        public const int CODE_MODULE_COURANT_TENSION = 1096010432;
        public const int CODE_CA310 = 1093896040;
        /// <summary>
        /// RecupUniteCorrigeable compares _codeApp with this raw code.
        /// </summary>
        public const int CODE_ATE310 = 1093913448;

        /// <summary>
        /// Native register protocol on the shared link.
        /// </summary>
        private Protocoles.Norneren.Protocole _protocol = null;
        /// <summary>
        /// Modbus protocol on the same link.
        /// </summary>
        private Protocoles.Modbus.Protocole _protocolModbus = null;
        /// <summary>
        /// A Windows Forms timer, so ticks run on the UI thread.
        /// </summary>
        private System.Windows.Forms.Timer _timerValeurs = new System.Windows.Forms.Timer();
        /// <summary>
        /// Set by DemmarerRecuperationValeurs; each tick calls it directly.
        /// </summary>
        private ReceptionValeurs _receptVal = null;
        /// <summary>
        /// Filled by Identifier and DemmarerRecuperationValeurs; the timer reads only these
        /// indices.
        /// </summary>
        private InfosMesure[] _listeMesure = new InfosMesure[0];
        /// <summary>
        /// Database path for every lookup.
        /// </summary>
        private String _cheminBDD = "";
        /// <summary>
        /// Full database name before suffix handling; used for the unit lookup.
        /// </summary>
        private String _designationBase = "";

        /// <summary>
        /// Selects the converter branches of saving, streaming and image lookup.
        /// </summary>
        private bool _convertisseur = false;
        /// <summary>
        /// Class 100 until decoded.
        /// </summary>
        private Classe _type = Classe.Classe_100;
        /// <summary>
        /// Autre until decoded.
        /// </summary>
        private Type_Domaine _domaine = Type_Domaine.Autre;
        /// <summary>
        /// Inconnue until decoded, which selects the "_aveugle" image.
        /// </summary>
        private Type_Afficheur _afficheur = Type_Afficheur.Inconnue;
        /// <summary>
        /// Generation bits 28-24 once decoded.
        /// </summary>
        private int _generation = 1;
        /// <summary>
        /// Channel count from bits 7-5, 0 to 7.
        /// </summary>
        private int _nbVoie = 0;
        /// <summary>
        /// Set to the channel count.
        /// </summary>
        private int _nbAlarme = 0;
        /// <summary>
        /// Mode from bits 4-3.
        /// </summary>
        private Type_Mode _mode = Type_Mode.Autre;
        /// <summary>
        /// Software version, compared with thresholds in RecupUnites.
        /// </summary>
        private float _vsoft = 0f;
        /// <summary>
        /// Set only by Identifier from the device; the other identifications compare options
        /// against its current value.
        /// </summary>
        private int _build = 0;
        /// <summary>
        /// Probe type from bits 2-0.
        /// </summary>
        private Type_Sonde _sonde = Type_Sonde.Non_applicable;
        /// <summary>
        /// Raw product code; both decoders overwrite it.
        /// </summary>
        private int _codeApp = 0;
        /// <summary>
        /// Replaced by decodeOption bit 4.
        /// </summary>
        private bool _modBus = false;
        /// <summary>
        /// Modbus slave number; EcrireInfoCom can change it.
        /// </summary>
        private int _numEsclave = 0;

        /// <summary>
        /// Units for the designation, appended by Identifier and replaced by
        /// IdentifierConvertisseur.
        /// </summary>
        private List<Unite> _unites = new List<Unite>();
        /// <summary>
        /// Four channel ranges. More than four GAMME rows cannot be stored.
        /// </summary>
        private Plage[] _gamme = new Plage[4];
        /// <summary>
        /// Reference unit per channel, indexed by channel - 1.
        /// </summary>
        private byte[] _uniteRef = new byte[4];
        /// <summary>
        /// Four bits each, low bit first.
        /// </summary>
        private bool[] _switch1 = new bool[4];
        /// <summary>
        /// States of switch number 1.
        /// </summary>
        private bool[] _switch2 = new bool[4];


        /// <summary>
        /// Five-bit designation code from bits 13-9.
        /// </summary>
        private int _codeDes = 0;
        /// <summary>
        /// Starts true and only Identifier clears it.
        /// </summary>
        private bool _configPC = true;
        /// <summary>
        /// Set by decodeOption bit 0.
        /// </summary>
        private bool _sqr = false;
        /// <summary>
        /// Set by decodeOption bit 5.
        /// </summary>
        private bool _sortie = false;
        /// <summary>
        /// Set by decodeOption bit 3.
        /// </summary>
        private bool _resolutionPression = false;
        /// <summary>
        /// Set by decodeOption bit 2.
        /// </summary>
        private bool _psychro = false;
        /// <summary>
        /// Incremented by recupSwitch on its first path, never reset.
        /// </summary>
        private int _nbSwitch = 0;
        /// <summary>
        /// Incremented by recupSwitch, never reset.
        /// </summary>
        private int _nbRelais = 0;
        /// <summary>
        /// Offsets and gains per channel, in the order the options were read.
        /// </summary>
        private List<float> _offset = new List<float>();
        /// <summary>
        /// Gains per channel, in option order.
        /// </summary>
        private List<float> _pente = new List<float>();
        /// <summary>
        /// Set true by decodeOption.
        /// </summary>
        private bool _relais = false;
        /// <summary>
        /// Set by decodeOption bit 7.
        /// </summary>
        private bool _ethernet = false;
        /// <summary>
        /// Set by Identifier from the module's units.
        /// </summary>
        private bool _modePurge = false;

        /// <summary>
        /// Tableau de :
        /// correction des conversion,
        /// Résultat de la conversion
        /// </summary>
        public static PointF[,] _conversion = InitTabConv();

        /// <summary>
        /// Remplit _conversion : dans chaque famille, une unité vaut (valeur * facteur + décalage) de l'unité de base
        /// de la famille ; de a vers b, X = fa / fb et Y = (da - db) / fb. Hors famille X reste 0 (pas de conversion).
        /// </summary>
        private static PointF[,] InitTabConv()
        {
            // 256 by 256 covers every byte code; unlisted pairs stay (0, 0).
            PointF[,] tab = new PointF[256, 256];
            // Example from 0x11 to 0x10: X = (1 / 1.8) / 1 and Y = (-32 / 1.8) / 1, so 212 becomes
            // 212 / 1.8 - 32 / 1.8 = 100.
            float[][][] familles = new float[][][]
            {
                new float[][] { new float[] { 0x10, 1f, 0f }, new float[] { 0x11, 1f / 1.8f, -32f / 1.8f }, new float[] { 0x12, 1f, -273.15f } },
                new float[][] { new float[] { 0x13, 1f, 0f }, new float[] { 0x14, 1f / 1.8f, 0f } },
                new float[][] { new float[] { 0x23, 1f, 0f }, new float[] { 0x24, 1f / 1.8f, -32f / 1.8f } },
                new float[][] { new float[] { 0x25, 1f, 0f }, new float[] { 0x26, 1f / 1.8f, -32f / 1.8f } },
                new float[][] { new float[] { 0x30, 100000f, 0f }, new float[] { 0x31, 6894.757f, 0f }, new float[] { 0x32, 1000f, 0f }, new float[] { 0x33, 249.0889f, 0f },
                    new float[] { 0x34, 100f, 0f }, new float[] { 0x35, 100f, 0f }, new float[] { 0x36, 133.3224f, 0f }, new float[] { 0x37, 9.80665f, 0f },
                    new float[] { 0x38, 10f, 0f }, new float[] { 0x39, 1f, 0f } },
                new float[][] { new float[] { 0x40, 1f, 0f }, new float[] { 0x41, 0.00508f, 0f }, new float[] { 0x42, 1f / 3.6f, 0f }, new float[] { 0x43, 0.44704f, 0f } },
                new float[][] { new float[] { 0x50, 1f, 0f }, new float[] { 0x51, 3.6f, 0f }, new float[] { 0x52, 1.699011f, 0f }, new float[] { 0x53, 3600f, 0f }, new float[] { 0x55, 1000f, 0f } },
                new float[][] { new float[] { 0x61, 1f, 0f }, new float[] { 0x62, 1f, 0f } },
                new float[][] { new float[] { 0x80, 1f, 0f }, new float[] { 0x81, 10.76391f, 0f } },
                new float[][] { new float[] { 0xA0, 0.001f, 0f }, new float[] { 0xA1, 1f, 0f } },
                new float[][] { new float[] { 0xA2, 0.001f, 0f }, new float[] { 0xA3, 1f, 0f }, new float[] { 0xA4, 1000f, 0f } },
            };
            // Every ordered pair in a family gets an entry, a unit with itself giving X = 1 and Y
            // = 0.
            foreach (float[][] famille in familles)
                foreach (float[] a in famille)
                    foreach (float[] b in famille)
                        tab[(int)a[0], (int)b[0]] = new PointF(a[1] / b[1], (a[2] - b[2]) / b[1]);
            // Built once when the class is first used.
            return tab;
        }

        /// <summary>
        /// Public and static; nothing in this class assigns it.
        /// </summary>
        public static Thread threadInitTabConv = null;

        /// <summary>
        /// Progress callback kept for avancementMaj during a firmware update.
        /// </summary>
        private Avancement TempProgression;

        #region PROPRIETES (Classe Mère)

        /// <summary>
        /// Setters write the same fields identification fills, so a caller can change decoded
        /// values before codeBase or a lookup runs.
        /// </summary>
        public bool Convertisseur { get { return _convertisseur; } set { this._convertisseur = value; } }
        /// <summary>
        /// Type supplies the class bits of codeBase.
        /// </summary>
        public Classe Type { get { return _type; } set { this._type = value; } }
        /// <summary>
        /// Domaine supplies the domain bits of codeBase.
        /// </summary>
        public Type_Domaine Domaine { get { return _domaine; } set { this._domaine = value; } }
        public Type_Afficheur Afficheur { get { return _afficheur; } set { this._afficheur = value; } }
        public int Generation { get { return _generation; } set { this._generation = value; } }
        /// <summary>
        /// NbVoie supplies the channel bits of codeBase and limits unit code 99.
        /// </summary>
        public int NbVoie { get { return _nbVoie; } set { this._nbVoie = value; } }
        public int NbAlarme { get { return _nbAlarme; } set { this._nbAlarme = value; } }
        public Type_Mode Mode { get { return _mode; } set { this._mode = value; } }
        public float Vsoft { get { return _vsoft; } set { this._vsoft = value; } }
        /// <summary>
        /// Build gates options and units by their version bounds.
        /// </summary>
        public int Build { get { return _build; } set { this._build = value; } }
        public Type_Sonde Sonde { get { return _sonde; } set { this._sonde = value; } }
        /// <summary>
        /// The raw code; codeBase rebuilds its key from it on each call.
        /// </summary>
        public int CodeAppareil { get { return _codeApp; } set { this._codeApp = value; } }
        /// <summary>
        /// Setting ModBus does not change _protocoleBase.
        /// </summary>
        public bool ModBus { get { return _modBus; } set { this._modBus = value; } }
        public int NumEsclave { get { return _numEsclave; } set { this._numEsclave = value; } }

        public List<Unite> Unites
        {
            // The list itself is returned, so callers share it.
            get { return _unites; }
        }

        public Plage[] GammeRef
        {
            // The array itself is returned, so callers share the ranges.
            get { return _gamme; }
            set { this._gamme = value; }
        }

        public byte[] UniteRef
        {
            // Reference unit per channel, slots 0 to 3.
            get { return _uniteRef; }
            set { this._uniteRef = value; }
        }

        public bool[] Switch1
        {
            get { return _switch1; }
            set { this._switch1 = value; }
        }

        public bool[] Switch2
        {
            get { return _switch2; }
            set { this._switch2 = value; }
        }

        public int CodeDesignation
        {
            // Designation code read by codeBase.
            get { return _codeDes; }
            set { _codeDes = value; }
        }

        /// <summary>
        /// False once any register was found write-only during identification.
        /// </summary>
        public bool ConfigPC
        {
            // Read-only; cleared by Identifier.
            get { return _configPC; }
        }

        public bool SQR
        {
            // Read by RecupUnites and the unit code 98.
            get { return _sqr; }
            set { this._sqr = value; }
        }

        public bool Sortie
        {
            get { return _sortie; }
            set { this._sortie = value; }
        }

        public bool ResolutionPression
        {
            get { return _resolutionPression; }
            set { this._resolutionPression = value; }
        }

        public bool Psychrometrie
        {
            get { return _psychro; }
            set { this._psychro = value; }
        }

        public int NbSwitch
        {
            // Count from recupSwitch.
            get { return _nbSwitch; }
            set { this._nbSwitch = value; }
        }

        public int NbRelais
        {
            get { return _nbRelais; }
            set { this._nbRelais = value; }
        }

        public List<float> Offset
        {
            // Replacing the list drops the entries identification filled.
            get { return _offset; }
            set { this._offset = value; }
        }

        public List<float> Pente
        {
            // Same for gains.
            get { return _pente; }
            set { this._pente = value; }
        }

        public bool Relais
        {
            get { return _relais; }
            set { this._relais = value; }
        }

        public bool Ethernet
        {
            get { return _ethernet; }
            set { this._ethernet = value; }
        }

        public bool ModePurge
        {
            // Set by Identifier from the module's units.
            get { return _modePurge; }
            set { this._modePurge = value; }
        }

        #endregion

        #endregion
    }
}
