/*
 * Drives a fixed-station measuring device over a serial link using Modbus RTU style frames: it
 * identifies the device from a packed identification word, loads its options and units from a
 * database, and writes edited options back. Identifier and IdentifierInit read the word at
 * register address 4 and pass it to DecodeCodeAppareil, which sets flags, class, domain and a
 * designation. The code derived from that designation selects database options, and the value of
 * each option is then read from its register into the inherited configuration list.
 * EnregistrerModifications turns each option's bound Windows Forms control into an integer and
 * writes it, leaving slave number and speed for last, while EcrireInfoCom writes only those two.
 * All register access goes through Lire_Memoire and the Ecrire_Memoire variants, which share the
 * CRC working fields, so frames must be built one at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Reflection;
using System.Resources;

using SOFT_BUSINESS.Classes;
using SOFT_BUSINESS.Classes.Devices;

namespace Appareils
{
    /// <summary>
    /// State is filled in by an identification call: until then _type is Classe_INCONNUE and
    /// _configuration has no register addresses, so the save and communication writes assume
    /// Identifier or IdentifierInit has already run on this instance.
    /// </summary>
    public class Poste_fixe_2004 : Appareil
    {
        #region	Attributs

        #region	Attributs Publiques
        /// <summary>
        /// Values 0 to 15 match the four-bit class field that DecodeCodeAppareil builds from bits 7
        /// to 4 of the identification word. Classe_INCONNUE is the starting value of _type before
        /// any decoding. The screen-name members reuse class codes, so THERMOCOUPLE and
        /// Audiométrique compare equal to Classe_ATT300.
        /// </summary>
        public enum Classe
        {
            Classe_200 = 0,
            Classe_300 = 1,
            Classe_CPE300 = 2,
            Classe_ATE300 = 4,
            Classe_CPA_ZC = 6,
            Classe_ATT300 = 8,

            Classe_CPA_THA = 9,
            Classe_Etalon = 15,
            Classe_HTP = 10,			//Cp30 Hautes Pression  
            Classe_INCONNUE = 0xFF,
            // Noms des écrans du configurateur (ATT300 : thermocouple, ATE300 : micromanovacuomètre) ;
            // Electrique est hors du champ classe : aucun code ne le donne
            THERMOCOUPLE = Classe_ATT300, MICROMANOVACUOMETRE = Classe_ATE300, RCT2_2RI = Classe_ATT300, RCT2_Rs232 = Classe_ATE300,
            Audiométrique = Classe_ATT300, UB = Classe_ATE300, Electrique = 16
        }

        /// <summary>
        /// Matches the two-bit field in bits 1 and 0 of the identification word, so every decoded
        /// value maps to one member.
        /// </summary>
        public enum Type_Domaine
        {
            Hygrometrie = 0,
            Pression = 1,
            Vitesse = 2,
            Temperature = 3
        }
        #endregion
        #region	Constantes Privées
        const int ADRESSE_IDENTIFICATION = 0x08;            //Identification
        /// <summary>
        /// Register read up to three times by DecodeCodeAppareil to get the full-scale range of
        /// pressure devices other than class 200, when the global Modbus setting is off.
        /// </summary>
        const int ADRESSE_IDENTIFICATION_SPI = 0x0B00;
        const int ADRESSE_LECTURE_VALEUR = 0x0B3C;
        /// <summary>
        /// Read by Identifier for Classe_300 only; a positive value marks channel 3 or channel 4 as
        /// external.
        /// </summary>
        const int ADRESSE_UNITE_EXT_V3 = 0x05A8;
        const int ADRESSE_UNITE_EXT_V4 = 0x05AA;
        #endregion
        #region	Variables Privées
        /// <summary>
        /// Built from a fixed prefix plus the base designation, before any range or voltage suffix
        /// is added; it keys both the options query and the database lookup.
        /// </summary>
        private string _codeApp = "";
        /// <summary>
        /// Slave address placed in byte 0 of every frame and checked against byte 0 of every reply;
        /// EcrireInfoCom updates it after a successful write.
        /// </summary>
        private int _numEsclaveModBus = 0;
        private string _cheminBDD = "";
        private Classe _type = Classe.Classe_INCONNUE;
        private Type_Domaine _domaine;
        /// <summary>
        /// These six flags are filled from bits 10, 9, 8, 12, 11 and 13 of the identification word.
        /// _220V adds an H or HV suffix to pressure designations, and _SQR decides whether units U1
        /// to U6 are kept.
        /// </summary>
        private bool _modBus = false;
        private bool _SQR = false;
        private bool _relais = false;
        private bool _afficheur = false;
        private bool _220V = false;
        private bool _dixiemePa = false;
        /// <summary>
        /// Stays at 4 until an identification call overwrites it from the database record.
        /// </summary>
        private int _nbVoie = 4;
        private int _nbAlarmeRelais = 0;
        private int _nbAlarmeLED = 0;
        /// <summary>
        /// Maps each unit label to its display format; _codeUnite holds the matching unit codes in
        /// the order the labels were added.
        /// </summary>
        private Dictionary<string, string> _unites = new Dictionary<string, string>();
        private List<string> _codeUnite = new List<string>();
        /// <summary>
        /// When false, EnregistrerModifications writes unit and decimal-point options from the two
        /// byte arrays below instead of from their controls.
        /// </summary>
        private bool _ecrireUnite = true;
        private string _vSoft = "0.0";
        /// <summary>
        /// Index 0 to 3 feed uniteV1 to uniteV4; in _formatATT_ATE_Numerique, index 0 to 2 feed
        /// virguleV1 to virguleV3.
        /// </summary>
        private byte[] _uniteATT_ATE_Numerique = new byte[4];
        private byte[] _formatATT_ATE_Numerique = new byte[4];
        private bool _voie3Ext = false;
        private bool _voie4Ext = false;
        /// <summary>
        /// CRC working state shared by CalculCRC16, CheckCRC16 and the frame builders. b16_reg is
        /// the running register and is reset to 0xFFFF before each frame. After each byte, b8I
        /// holds the CRC in transmit order. Because these are instance fields, two frames built at
        /// the same time on one instance would corrupt each other.
        /// </summary>
        private int b8I;
        private UInt16 b16_reg;
        private UInt16 b16_reg2;
        private byte nbDecal;

        #endregion

        #endregion

        #region Propriétés

        public bool Voie3Ext
        {
            get { return _voie3Ext; }
            set { _voie3Ext = value; }
        }

        public bool Voie4Ext
        {
            get { return _voie4Ext; }
            set { _voie4Ext = value; }
        }

        public Classe Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public Type_Domaine Domaine
        {
            get { return _domaine; }
            set { _domaine = value; }
        }

        public Boolean ModBus
        {
            get { return _modBus; }
            set { _modBus = value; }
        }

        public Boolean SQR
        {
            get { return _SQR; }
            set { _SQR = value; }
        }

        public Boolean Relais
        {
            get { return _relais; }
            set { _relais = value; }
        }

        public Boolean Afficheur
        {
            get { return _afficheur; }
            set { _afficheur = value; }
        }

        public Boolean Only220V
        {
            get { return _220V; }
            set { _220V = value; }
        }

        public Boolean DixiemePa
        {
            get { return _dixiemePa; }
            set { _dixiemePa = value; }
        }

        public int NombreVoies
        {
            get { return _nbVoie; }
            set { _nbVoie = value; }
        }

        public int NbAlarmeRelais
        {
            get { return _nbAlarmeRelais; }
            set { _nbAlarmeRelais = value; }
        }

        public int NbAlarmeLED
        {
            get { return _nbAlarmeLED; }
            set { _nbAlarmeLED = value; }
        }

        /// <summary>
        /// Returns the live dictionary that Identifier fills, not a copy.
        /// </summary>
        public Dictionary<string, string> Unites
        {
            get { return _unites; }
        }

        public List<string> CodesUnites
        {
            get { return _codeUnite; }
            set { _codeUnite = value; }
        }

        public bool EcrireUnite
        {
            get { return _ecrireUnite; }
            set { _ecrireUnite = value; }
        }

        /// <summary>
        /// Read-only here; the value comes from the constructor and changes only when EcrireInfoCom
        /// gets a successful slave-number write.
        /// </summary>
        public int NumEsclave
        {
            get { return _numEsclaveModBus; }
        }

        /// <summary>
        /// Set by IdentifierInit from the vSoft option; Identifier leaves it at 0.0.
        /// </summary>
        public string Vsoft
        {
            get { return _vSoft; }
        }

        public byte[] Unite_ATT_ATE
        {
            get { return _uniteATT_ATE_Numerique; }
            set { _uniteATT_ATE_Numerique = value; }
        }

        public byte[] Format_ATT_ATE
        {
            get { return _formatATT_ATE_Numerique; }
            set { _formatATT_ATE_Numerique = value; }
        }
        #endregion

        #region	Contructeurs/Destructeurs
        /// <summary>
        /// Keeps the slave address and database path for later calls and creates the serial link,
        /// which each operation opens and closes itself. The protocol key P0 is passed with the
        /// device code when options are fetched.
        /// </summary>
        public Poste_fixe_2004(string portCOM, int numEsclave, string cheminBDD, int vitesse)
        {
            _deviceConfig = new DeviceConfig(cheminBDD);
            _famille = TypeFamille.Poste_fixe_2004;
            _numEsclaveModBus = numEsclave;
            _cheminBDD = cheminBDD;
            _communication = new Communications.Serie(portCOM, 5000, 5000, vitesse, true);
            _protocoleBase = "P0";
        }

        /// <summary>
        /// Runs on the garbage collector's finalizer thread at no fixed time; it closes the
        /// database and the link and releases the image, so callers cannot rely on it to free the
        /// port promptly.
        /// </summary>
        ~Poste_fixe_2004()
        {
            _deviceConfig.DbClose();
            _unites.Clear();
            _configuration.Clear();
            _communication.Fermer();
            if (_imageApp != null)
                _imageApp.Dispose();
            _deviceConfig = null;
            _unites = null;
            _configuration = null;
        }
        #endregion
        #region	Fonctions Publiques

        /// <summary>
        /// Identifie le PF2004 raccordé sur le port spécifié
        /// </summary>
        /// <returns>Booléen signifiant la réussite</returns>
        public override bool Identifier(Avancement progression)
        {
            // Reports progress through the callback: the maximum is set to the option count, there
            // is one increment per option, and -1 with an error state is sent on a failed read or
            // load. The identification word is decoded before the database query because gamme,
            // domaine and codeappareil all come from that decoding.
            bool result = true;

            Int32 codeIdentification = 0;

            progression(0, progressState.boucle_off);

            Communication.Ouvrir();
            // On a failed read, codeIdentification is -99999. DecodeCodeAppareil ignores
            // non-positive codes, so class, domain and designation keep their previous values.
            Lire_Memoire(4, out codeIdentification);
            DecodeCodeAppareil(codeIdentification);
            Communication.Fermer();

            Database db = new Database(_cheminBDD);
            Slave fiche = new Slave(db.DataAccess);

            // The database record supplies relay, LED and channel counts for the decoded class,
            // domain and code; RecupImage then relies on the _designation set by decoding.
            fiche.SqlLoadDeviceDetectInfos(
                            new DeviceAttribute("gamme", (int)_type, eDeviceAttributeOrigin.Config),
                            new DeviceAttribute("domaine", (int)_domaine, eDeviceAttributeOrigin.Config),
                            new DeviceAttribute("codeappareil", _codeApp, eDeviceAttributeOrigin.Config));

            _nbAlarmeRelais = fiche.NbRelays;
            _nbAlarmeLED = fiche.NbAlarmsLed;
            _nbVoie = fiche.NbChannels;
            _imageApp = RecupImage();

            //CHARGE LES OPTIONS
            if (_communication.Ouvrir())
            {
                try
                {
                    // récupérer les options de configuration du CP300
                    List<DeviceOption> options = _deviceConfig.GetDeviceOptions(_codeApp, _protocoleBase);

                    progression(options.Count, progressState.maximum);
                    Option option;
                    Int32 valeur;
                    foreach (DeviceOption optionConfig in options)
                    {
                        option = new Option();
                        valeur = 0;

                        if (optionConfig.AdresseValue != "")
                        {
                            option = new Option(optionConfig.Key, Convert.ToInt32(optionConfig.AdresseValue));
                            // A failed read ends the whole loop with break, so options after it
                            // are never added to the configuration.
                            if (!Lire_Memoire(option.adresseMemoire, out valeur))
                            {
                                progression(-1, progressState.erreur_communication);
                                result = false;
                                break;
                            }
                        }
                        else
                        {
                            option = new Option(optionConfig.Key, -1);
                        }
                        
                        option.typeDotNet = optionConfig.TypeDotnet;
                        // The stored format uses ¤ where the numeric format needs an apostrophe.
                        // The formatted string kept in valeur is what EnregistrerModifications
                        // later compares against to decide whether to write.
                        option.format = optionConfig.Format.Replace("¤", "'");

                        if (optionConfig.IndiceValue != null && optionConfig.IndiceValue != "")
                        {
                            option.indice = Convert.ToInt32(optionConfig.IndiceValue);
                        }
                        option.valeur = valeur.ToString(option.format);
                        if (option.nom == "NumSerie")
                        {
                            _numSerieApp = option.valeur.ToString();
                        }

                        // Options without a name are read but not kept.
                        if (!string.IsNullOrEmpty(option.nom))
                            _configuration.Add(option);

                        progression(1, progressState.incremente);
                    }

                    // charger les unités et leurs formats
                    List<Unite> listeUnites = _deviceConfig.GetDeviceUnits(Designation, "OBLEVO");
                    string[] libellesUnites = new string[listeUnites.Count];
                    string[] formatsUnites = new string[listeUnites.Count];
                    string[] codesUnites = new string[listeUnites.Count];

                    foreach (Unite unite in listeUnites)
                    {
                        if (_domaine == Type_Domaine.Pression)
                        {
                            if (_SQR)
                            {
                                libellesUnites[unite.Position] = unite.UniteLabel;
                                formatsUnites[unite.Position] = unite.Format;
                                codesUnites[unite.Position] = unite.Code;
                            }
                            else
                            {
                                // Pressure devices without the SQR flag skip units U1 to U6; their
                                // slots stay null and are dropped when the dictionary is built.
                                if (unite.Code != "U1" && unite.Code != "U2" && unite.Code != "U3" && unite.Code != "U4" && unite.Code != "U5" && unite.Code != "U6")
                                {
                                    libellesUnites[unite.Position] = unite.UniteLabel;
                                    formatsUnites[unite.Position] = unite.Format;
                                    codesUnites[unite.Position] = unite.Code;
                                }
                            }
                        }
                        else
                        {
                            libellesUnites[unite.Position] = unite.UniteLabel;
                            formatsUnites[unite.Position] = unite.Format;
                            codesUnites[unite.Position] = unite.Code;
                        }
                    }

                    // construire les dictionnaires
                    for (int i = 0; i < libellesUnites.Length; i++)
                    {
                        // Null slots are skipped, so _codeUnite stays in step with the labels
                        // added. Neither collection is cleared first, so a second Identifier on
                        // the same instance meets labels already present, and Dictionary.Add
                        // throws into the load-error branch.
                        if (libellesUnites[i] != null && formatsUnites[i] != null)
                        {
                            _unites.Add(libellesUnites[i], formatsUnites[i]);
                            _codeUnite.Add(codesUnites[i]);
                        }
                    }

                    // Each external-channel register gets one extra read on failure. After two
                    // failed reads valeur is -99999, so the flag stays as it was.
                    if (_type == Classe.Classe_300)
                    {
                        if (!Lire_Memoire(ADRESSE_UNITE_EXT_V3, out valeur))
                        {
                            Lire_Memoire(ADRESSE_UNITE_EXT_V3, out valeur);
                        }
                        if (valeur > 0)
                        {
                            _voie3Ext = true;
                        }

                        if (!Lire_Memoire(ADRESSE_UNITE_EXT_V4, out valeur))
                        {
                            Lire_Memoire(ADRESSE_UNITE_EXT_V4, out valeur);
                        }

                        if (valeur > 0)
                        {
                            _voie4Ext = true;
                        }
                    }
                }
                catch (Exception)
                {
                    result = false;
                    progression(-1, progressState.erreur_chargement);
                }
            }
            else
            {
                progression(-1, progressState.erreur_communication);
                result = false;
            }
            // Closes the link on every path, including after the error branches.
            Communication.Fermer();

            return result;
        }

        /// <summary>
        /// Lighter identification without progress reporting: it reads the identification word,
        /// treats 0xFFFF as no device, decodes it, and loads only the NumSerie, vSoft, vitesseCom
        /// and NumEsclave options. Unlike Identifier, it throws IOException when the second open
        /// fails and loads no units or image.
        /// </summary>
        public bool IdentifierInit()
        {
            bool result = true;
            Int32 adresseId = 0;

            Communication.Ouvrir();
            result = Lire_Memoire(4, out adresseId);
            // In the assembled word, 0xFFFF means both bytes of the first register were 0xFF and
            // the second register was zero.
            if (adresseId == 0xFFFF)
            {
                result = false;
            }

            if (result)
            {
                DecodeCodeAppareil(adresseId);

                // The link is closed for the database lookup and reopened below for the option
                // reads.
                Communication.Fermer();
                Database db = new Database(_cheminBDD);
                Slave fiche = new Slave(db.DataAccess);

                fiche.SqlLoadDeviceDetectInfos(
                                new DeviceAttribute("gamme", (int)_type, eDeviceAttributeOrigin.Config),
                                new DeviceAttribute("domaine", (int)_domaine, eDeviceAttributeOrigin.Config),
                                new DeviceAttribute("codeappareil", _codeApp, eDeviceAttributeOrigin.Config));
                _nbAlarmeRelais = fiche.NbRelays;
                _nbAlarmeLED = fiche.NbAlarmsLed;
                _nbVoie = fiche.NbChannels;

                //CHARGE LES OPTIONS
                if (_communication.Ouvrir())
                {
                    try
                    {
                        // récupérer les options de configuration du CP300
                        List<DeviceOption> options = _deviceConfig.GetDeviceOptions(_codeApp, _protocoleBase);

                        Option option;
                        Int32 valeur;
                        foreach (DeviceOption optionConfig in options)
                        {
                            // Every other option is skipped without a register read.
                            if (optionConfig.Name == "NumSerie" || optionConfig.Name == "vSoft" || optionConfig.Name == "vitesseCom" || optionConfig.Name == "NumEsclave")
                            {
                                option = new Option();
                                valeur = 0;

                                if (optionConfig.AdresseValue != "")
                                {
                                    option = new Option(optionConfig.Key, Convert.ToInt32(optionConfig.AdresseValue));
                                    if (!Lire_Memoire(option.adresseMemoire, out valeur))
                                    {
                                        // A failed read stops the loop; options already added stay
                                        // in the configuration.
                                        result = false;
                                        break;
                                    }

                                }
                                else
                                {
                                    option = new Option(optionConfig.Key, -1);
                                }

                                option.typeDotNet = optionConfig.TypeDotnet;
                                option.format = optionConfig.Format.Replace("¤", "'");

                                if (optionConfig.IndiceValue != null && optionConfig.IndiceValue != "")
                                {
                                    option.indice = Convert.ToInt32(optionConfig.IndiceValue);
                                }
                                option.valeur = valeur.ToString(option.format);

                                // Only serial number and software version go into fields;
                                // NumEsclave and vitesseCom are only added to the configuration,
                                // where EcrireInfoCom finds their addresses.
                                switch (optionConfig.Name)
                                {
                                    case "NumSerie":
                                        _numSerieApp = option.valeur.ToString();
                                        break;
                                    case "vSoft":
                                        _vSoft = option.valeur.ToString();
                                        break;
                                }

                                if (!string.IsNullOrEmpty(option.nom))
                                    _configuration.Add(option);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        result = false;
                    }
                }
                else
                {
                    throw new IOException();
                }
            }
            _communication.Fermer();

            return result;
        }

        /// <summary>
        /// Enregistre les modifications dans l'appareil
        /// </summary>
        /// <returns>renvoi si l'opération s'est correctement déroulée</returns>
        public override bool EnregistrerModifications(Avancement progression)
        {
            // Writes each changed option from its bound control, then slave number and speed, then
            // runs a timed progress loop before closing the link. Any failed checked write throws
            // ApplicationException, which is caught below as a write error, so options after the
            // failure are not written. If the link does not open, false is returned with no
            // progress report.
            bool result = false;
            Int32 valeurEntier = -1;
            Option numEsclave = new Option();
            Option vitesse = new Option();

            if (_communication.Ouvrir())
            {
                // The progress maximum is the option count plus a fixed extra, which is larger for
                // ATT300 and ATE300.
                if (_type == Classe.Classe_ATT300 || _type == Classe.Classe_ATE300)
                {
                    progression(Configurations.Count + 51, progressState.maximum);
                }
                else
                {
                    progression(Configurations.Count + 17, progressState.maximum);
                }

                try
                {
                    foreach (Option ResParam in Configurations)
                    {
                        progression(1, progressState.incremente);
                        // NumEsclave and vitesseCom are set aside and written after all other
                        // options, so those writes still reach the device at its current address
                        // and speed.
                        if (ResParam.nom == "NumEsclave")
                        {
                            numEsclave = ResParam;
                        }
                        else if (ResParam.nom == "vitesseCom")
                        {
                            vitesse = ResParam;
                        }
                        else if (ResParam.control != null)
                        {
                            switch (ResParam.typeDotNet)
                            {
                                case "System.Windows.Forms.NumericUpDown":
                                    // Values are scaled to integers by their decimal places; for
                                    // example, 12.5 shown with one decimal place gives 125.
                                    valeurEntier = Convert.ToInt32((double)((System.Windows.Forms.NumericUpDown)ResParam.control).Value * Math.Pow(10, ((System.Windows.Forms.NumericUpDown)ResParam.control).DecimalPlaces));
                                    break;
                                case "System.Windows.Forms.RadioButton":
                                    // A button gives 1 when its state agrees with its name:
                                    // checked with ON in the name, or unchecked with OFF in the
                                    // name. For a pair named xON and xOFF with xON checked, both
                                    // give 1.
                                    if (((System.Windows.Forms.RadioButton)ResParam.control).Checked)
                                    {
                                        valeurEntier = Convert.ToInt32(ResParam.control.Name.Contains("ON"));
                                    }
                                    else
                                    {
                                        valeurEntier = Convert.ToInt32(ResParam.control.Name.Contains("OFF"));
                                    }
                                    break;
                                case "System.Windows.Forms.ComboBox":
                                    // Stores the selected index, which is -1 when nothing is
                                    // selected.
                                    valeurEntier = ((System.Windows.Forms.ComboBox)ResParam.control).SelectedIndex;
                                    break;
                                case "InterfaceConfigurateur.Afficheur_digital":
                                    // The control's text is a pipe-separated list. The option's
                                    // indice picks a field, shifted by two on ATT300: indice 1
                                    // reads field 0, or field 2 on ATT300.
                                    int indiceSup = 0;
                                    if (_type == Classe.Classe_ATT300)
                                        indiceSup = 2;
                                    valeurEntier = Convert.ToInt32(ResParam.control.ToString().Split('|')[ResParam.indice + indiceSup - 1]);
                                    break;
                                default:
                                    break;
                            }

                            // With _ecrireUnite false, unit and decimal-point options take their
                            // values from the byte arrays and are written without comparing
                            // against the value read at identification.
                            if ((ResParam.nom.IndexOf("unite") > -1 || ResParam.nom.IndexOf("virgule") > -1) && !_ecrireUnite)
                            {
                                int newValue = -1;
                                switch (ResParam.nom)
                                {
                                    case "uniteV1":
                                        newValue = _uniteATT_ATE_Numerique[0];
                                        break;
                                    case "uniteV2":
                                        newValue = _uniteATT_ATE_Numerique[1];
                                        break;
                                    case "uniteV3":
                                        newValue = _uniteATT_ATE_Numerique[2];
                                        break;
                                    case "uniteV4":
                                        newValue = _uniteATT_ATE_Numerique[3];
                                        break;
                                    case "virguleV1":
                                        newValue = _formatATT_ATE_Numerique[0];
                                        break;
                                    case "virguleV2":
                                        newValue = _formatATT_ATE_Numerique[1];
                                        break;
                                    case "virguleV3":
                                        newValue = _formatATT_ATE_Numerique[2];
                                        break;
                                }

                                // Any name not listed above leaves newValue at -1, and nothing is
                                // written.
                                if (newValue > -1)
                                {
                                    Ecrire_Memoire(ResParam.adresseMemoire, newValue);
                                }
                            }
                            else
                            {
                                // A write happens only when the new integer, formatted with the
                                // option's format, differs from the string read at identification,
                                // and never for Label controls; each write is followed by a 50 ms
                                // pause.
                                if (valeurEntier.ToString(ResParam.format) != ResParam.valeur.ToString() && ResParam.typeDotNet != "System.Windows.Forms.Label")
                                {
                                    if (!Ecrire_Memoire(ResParam.adresseMemoire, valeurEntier))
                                    {
                                        throw new ApplicationException("Erreur lors de la configuration");
                                    }
                                    System.Threading.Thread.Sleep(50);
                                }
                            }
                        }
                    }

                    // One-second pause between the option writes and the communication settings.
                    System.Threading.Thread.Sleep(1000);

                    // écriture du numéro d'esclave
                    if (!Ecrire_Memoire(numEsclave.adresseMemoire, Convert.ToInt32(((System.Windows.Forms.NumericUpDown)numEsclave.control).Value)))
                    {
                        throw new ApplicationException("Erreur lors de la configuration");
                    }
                    System.Threading.Thread.Sleep(200);

                    // écriture de la vitesse de communication
                    if (!Ecrire_Memoire(vitesse.adresseMemoire, ((System.Windows.Forms.ComboBox)vitesse.control).SelectedIndex))
                    {
                        throw new ApplicationException("Erreur lors de la configuration");
                    }

                    // 100 steps of 20 ms give 2 s of progress; ATE300 and ATT300 get three times
                    // that.
                    int rafraichissement = 100;
                    if (_type == Classe.Classe_ATE300 || _type == Classe.Classe_ATT300)
                    {
                        rafraichissement *= 3;
                    }

                    for (int i = 0; i < rafraichissement; i++)
                    {
                        progression(1, progressState.incremente);
                        System.Threading.Thread.Sleep(20);
                    }
                    progression(1, progressState.incremente);

                    result = true;
                }
                catch (Exception)
                {
                    result = false;
                    progression(-1, progressState.erreur_ecriture);
                }

                _communication.Fermer();
            }
            return result;
        }

        /// <summary>
        /// Removes spaces from the designation, maps the result through the PF2004 string resources
        /// to an image resource name, and loads that image; for example, CP302 H is looked up as
        /// CP302H. Any exception, including one from a null _designation, falls back to the
        /// embedded CP300 image stream.
        /// </summary>
        public override Image RecupImage()
        {
            Image image;
            ResourceManager resMan2004 = Appareils.Ressources.PF2004.ResourceManager;
            try
            {
                string designationPF = _designation.Replace(" ", "");
                string nomRes = "";
                nomRes = Convert.ToString(resMan2004.GetObject(designationPF));
                image = (Image)Appareils.Ressources.Images_PF2004.ResourceManager.GetObject(nomRes);
            }
            catch (Exception)
            {
                image = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("Appareils.Ressources.Images_PF2004.CP300"));
            }
            return image;
        }

        /// <summary>
        /// Writes only the slave number and speed, at the register addresses that identification
        /// stored in the configuration, so one of the identification methods must run first. Each
        /// write gets a second call on failure, on top of the repeated sends inside Ecrire_Memoire.
        /// After the first failure, the remaining options are skipped.
        /// </summary>
        public bool EcrireInfoCom(int numEsclave, int vitesse)
        {
            bool result = true;

            if (_communication.Ouvrir())
            {
                foreach (Option opt in _configuration)
                {
                    if (opt.adresseMemoire > -1 && result == true)
                    {
                        switch (opt.nom)
                        {
                            case "NumEsclave":
                                // After a successful slave write, _numEsclaveModBus takes the new
                                // number, so every later frame is addressed to it, including a
                                // speed write that follows in the list.
                                if (Ecrire_Memoire(opt.adresseMemoire, numEsclave))
                                {
                                    _numEsclaveModBus = numEsclave;
                                }
                                else
                                {
                                    if (!Ecrire_Memoire(opt.adresseMemoire, numEsclave))
                                    {
                                        result = false;
                                    }
                                    else
                                    {
                                        _numEsclaveModBus = numEsclave;
                                    }
                                }
                                // The pause runs whether or not the write succeeded: 6 s for
                                // ATE300 and ATT300, 2 s for the others.
                                if (_type == Classe.Classe_ATE300 || _type == Classe.Classe_ATT300)
                                {
                                    System.Threading.Thread.Sleep(6000);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(2000);
                                }
                                break;
                            case "vitesseCom":
                                if (!Ecrire_Memoire(opt.adresseMemoire, vitesse))
                                {
                                    if (!Ecrire_Memoire(opt.adresseMemoire, vitesse))
                                    {
                                        result = false;
                                    }
                                }
                                if (_type == Classe.Classe_ATE300 || _type == Classe.Classe_ATT300)
                                {
                                    System.Threading.Thread.Sleep(6000);
                                }
                                else
                                {
                                    System.Threading.Thread.Sleep(2000);
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                result = false;
            }
            // Runs even when opening failed.
            _communication.Fermer();

            return result;
        }


        /// <summary>
        /// Calcul le type d'appareil à partir du code identification
        /// </summary>
        /// <returns>booléen qui signifie la réussite</returns>
        private bool DecodeCodeAppareil(Int32 codeAppareil)
        {
            // Does nothing for a zero or negative code, including the -99999 left by a failed
            // read; it then returns true only if _designation was already set. BitArray index 0 is
            // the least significant bit, so the fields are bits 13 to 8 for flags, 7 to 4 for
            // class, 3 and 2 for a variant, and 1 and 0 for domain.
            bool result = false;
            if (codeAppareil > 0)
            {
                // Opened here because the pressure branch below reads the range register; this
                // method does not close the link.
                _communication.Ouvrir();

                BitArray bitsCodeId = new BitArray(new Int32[] { codeAppareil });
                Int32 valeurPression = 0;

                _dixiemePa = bitsCodeId[15 - 2];
                _afficheur = bitsCodeId[15 - 3];
                _220V = bitsCodeId[15 - 4];
                _modBus = bitsCodeId[15 - 5];
                _SQR = bitsCodeId[15 - 6];
                _relais = bitsCodeId[15 - 7];
                // Class is bit 7 times 8 plus bit 6 times 4 plus bit 5 times 2 plus bit 4. For
                // example, code 0x0011 sets bits 4 and 0, which gives Classe_300 in the Pression
                // domain and designation CP30. A class with no named member, such as 3, leaves
                // _designation unchanged.
                _type = (Classe)(Convert.ToInt32(bitsCodeId[15 - 8]) * 8 + Convert.ToInt32(bitsCodeId[15 - 9]) * 4 + Convert.ToInt32(bitsCodeId[15 - 10]) * 2 + Convert.ToInt32(bitsCodeId[15 - 11]));

                // Domain is bit 1 times 2 plus bit 0, so all four members are reachable.
                _domaine = (Type_Domaine)(Convert.ToInt32(bitsCodeId[15 - 14]) * 2 + Convert.ToInt32(bitsCodeId[15 - 15]));

                switch (_domaine)
                {
                    case Type_Domaine.Hygrometrie:
                        switch (_type)
                        {
                            case Classe.Classe_200:
                                _designation = "TH200";
                                break;
                            case Classe.Classe_300:
                                _designation = "TH300";
                                break;
                            case Classe.Classe_ATE300:
                                _designation = "ATE300";
                                break;
                            case Classe.Classe_ATT300:
                                _designation = "ATT300";
                                break;
                            case Classe.Classe_CPA_THA:
                                _designation = "THA300";
                                break;
                        }
                        break;
                    case Type_Domaine.Pression:
                        switch (_type)
                        {
                            case Classe.Classe_200:
                                _designation = "CP20";
                                break;
                            case Classe.Classe_300:
                                _designation = "CP30";
                                break;
                            case Classe.Classe_CPE300:
                                _designation = "CPE30";
                                break;
                            case Classe.Classe_CPA_THA:
                                _designation = "CPA30";
                                break;
                            case Classe.Classe_Etalon:
                                _designation = "EPK30";
                                break;
                            case Classe.Classe_HTP:
                                _designation = "HTP300";
                                break;
                            case Classe.Classe_CPA_ZC:
                                _designation = "CPAZC";
                                break;
                            default:
                                break;
                        }
                        break;
                    case Type_Domaine.Vitesse:
                        switch (_type)
                        {
                            case Classe.Classe_200:
                                // Bits 3 and 2 form a variant number from 0 to 3; variant 1
                                // selects CTV210.
                                if (((codeAppareil / 4) & 3) == 1)
                                    _designation = "CTV210";
                                else
                                    _designation = "CTV200";
                                break;
                            case Classe.Classe_300:
                                _designation = "CTV310";
                                break;
                        }
                        break;
                    case Type_Domaine.Temperature:
                        _designation = "TT300";
                        break;
                }

                // The code is fixed before range and voltage suffixes are added, so all ranges of
                // one model share the same options key.
                _codeApp = "NORNEREN_" + _designation;

                if (_domaine == Type_Domaine.Pression)
                {
                    if (_type == Classe.Classe_200)
                    {
                        // Class 200 pressure devices append variant plus 1; for example, variant 2
                        // gives CP203.
                        _designation += (((codeAppareil / 4) & 3) + 1);
                    }
                    else
                    {
                        // Up to three reads, stopping at the first nonzero value; the register
                        // depends on the global Modbus setting.
                        for (int i = 0; i < 3; i++)
                        {
                            if (global::Configurations.Global.communicationModBus)
                                Lire_Memoire(0x0580, out valeurPression); //1408
                            else
                                Lire_Memoire(ADRESSE_IDENTIFICATION_SPI, out valeurPression); //o.B00
                            if (valeurPression != 0)
                            {
                                break;
                            }
                        }
                        // The full-scale value picks a range digit; for example, 500 turns CP30
                        // into CP302. Any other value, including -99999 after failed reads,
                        // appends 0, except on CPA_ZC, which then gets no digit.
                        switch (valeurPression)
                        {
                            case 100:
                                _designation += "1";
                                break;
                            case 500:
                                _designation += "2";
                                break;
                            case 1000:
                                _designation += "3";
                                break;
                            case 10000:
                                _designation += "4";
                                break;
                            default:
                                if (!(_type == Classe.Classe_CPA_ZC))
                                    _designation += "0";
                                break;
                        }
                        // 220 V models get a suffix: HV on CPA_ZC and H on the others, so a 220 V
                        // CP302 becomes CP302 H.
                        if (_type == Classe.Classe_CPA_ZC)
                        {
                            if (_220V)
                                _designation += " HV";
                        }
                        else
                        {
                            if (_220V)
                                _designation += " H";
                        }
                    }
                }
            }

            if (string.IsNullOrEmpty(_designation))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return (result);
        }
        #endregion
        #region	Fonctions Privées
        /// <summary>
        /// Sends a function 03 request for two registers starting at Adresse and returns their four
        /// data bytes as one integer, trying up to three times. Data is -99999 whenever false is
        /// returned.
        /// </summary>
        public bool Lire_Memoire(Int32 Adresse, out Int32 Data)
        {
            bool result = false;
            byte[] trame = new byte[8];
            byte[] reponse = new byte[0];

            int tentatives = 3;
            int timeOut = 1000;
            Int32 indice = 0;

            Data = -99999;

            while (result == false && indice < tentatives)
            {
                try
                {
                    _communication.PurgeBuffers();

                    // The CRC runs over the same six bytes that go into the frame; after the last
                    // call, b8I holds it for the two trailing bytes.
                    b16_reg = 0xFFFF;

                    CalculCRC16(_numEsclaveModBus); //Esclave
                    CalculCRC16(03); //Instruction
                    CalculCRC16((Adresse / 256)); // Adresse
                    CalculCRC16((Adresse % 256)); // Adresse
                    CalculCRC16(0x00); //Nb de mots : 0
                    CalculCRC16(0x02); //Nb de mots : 2

                    trame[0] = (byte)_numEsclaveModBus; //SE
                    trame[1] = 0x03; //Instruction
                    trame[2] = (byte)(Adresse / 256); //Adresse haute
                    trame[3] = (byte)(Adresse % 256); //Adresse basse
                    trame[4] = 0x00; //donnée1
                    trame[5] = 0x02; //donnée2
                    // CRC low byte goes at index 6 and high byte at index 7, the order Modbus RTU
                    // sends it.
                    trame[7] = (byte)(b8I / 256);
                    trame[6] = (byte)(b8I - (trame[7] * 256));

                    _communication.EnvoyerTrame(trame);

                    System.Threading.Thread.Sleep(40);

                    // Starting at 4990 with steps of 10 against a limit of 5000, the loop calls
                    // LireReponse once per attempt.
                    timeOut = 4990;
                    reponse = new byte[0];
                    while (reponse != null && reponse.Length == 0 && timeOut < 5000)
                    {
                        reponse = _communication.LireReponse();
                        timeOut += 10;
                        System.Threading.Thread.Sleep(1);
                    }

                    // A reply is accepted only if slave address and function echo the request and
                    // the CRC over all but the last two bytes matches.
                    if (reponse.Length > 0 && reponse[1] == 0x03 && reponse[0] == _numEsclaveModBus)
                    {
                        if (CheckCRC16(reponse))
                        {
                            // Reply bytes 3 and 4 are the first register and bytes 5 and 6 the
                            // second, with the second register as the high word; for example, 00
                            // 64 00 01 gives 0x00010064, which is 65636.
                            Data = reponse[5] * 0x1000000 + reponse[6] * 0x10000 + reponse[3] * 0x100 + reponse[4];
                            result = true;
                        }
                    }
                }
                catch (Exception)
                {
                    result = false;
                }
                indice++;
            }

            return result;
        }

        /// <summary>
        /// Writes one integer into two registers with function 0x10 and succeeds after two valid
        /// replies, so the frame goes out at least twice and at most five times. Any exception ends
        /// all tries and returns false.
        /// </summary>
        private bool Ecrire_Memoire(Int32 Adresse, Int32 Data)
        {
            bool result = false;
            Int32 j = 0;
            Int32 compteur = 0;
            byte[] Donnees = new byte[4];
            byte[] tmp = BitConverter.GetBytes(Data);
            byte[] Trame = new byte[9 + Donnees.Length];

            // The low 16 bits go to the first register and the high 16 bits to the second, each
            // high byte first, matching the word order Lire_Memoire reads. On a little-endian
            // machine, 0x00012345 becomes 23 45 00 01.
            Donnees[0] = tmp[1];
            Donnees[1] = tmp[0];
            Donnees[2] = tmp[3];
            Donnees[3] = tmp[2];

            try
            {
                _communication.PurgeBuffers();

                b16_reg = 0xFFFF; //28 FFFF

                CalculCRC16(_numEsclaveModBus); //SE64
                CalculCRC16(0x10); //Ecrire n mots

                CalculCRC16(Adresse / 256);
                CalculCRC16(Adresse % 256);
                CalculCRC16(0x00);
                CalculCRC16(0x02);

                // Frame layout is slave, 0x10, address, register count 2, byte count 4, four data
                // bytes, then CRC low and high, 13 bytes in all.
                CalculCRC16(0x04);
                for (int i = 0; i <= Donnees.Length - 1; i++)
                {
                    CalculCRC16(Donnees[i]);
                }

                Trame[0] = (byte)_numEsclaveModBus;
                Trame[1] = 0x10;
                Trame[2] = (byte)(Adresse / 256);
                Trame[3] = (byte)(Adresse % 256);
                Trame[4] = 0x00;
                Trame[5] = 0x02;

                Trame[6] = 0x04;
                for (int i = 0; i <= Donnees.Length - 1; i++)
                {
                    Trame[i + 7] = Donnees[i];
                }

                Trame[Trame.Length - 1] = (byte)(b8I / 256);
                Trame[Trame.Length - 2] = (byte)(b8I - (Trame[Trame.Length - 1] * 256));

                while (j < 5)
                {
                    Console.WriteLine(Adresse.ToString() + " | " + Data.ToString());
                    if (_communication.EnvoyerTrame(Trame))
                    {
                        System.Threading.Thread.Sleep(10);
                        // The reply overwrites Donnees, which is no longer needed because Trame is
                        // already built.
                        Donnees = _communication.LireReponse();
                        if (Donnees.Length > 0 && Donnees[0] == _numEsclaveModBus && Donnees[1] == 0x10)
                        {
                            if (CheckCRC16(Donnees))
                            {
                                compteur++;
                                if (compteur >= 2)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    j++;
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Same framing as Ecrire_Memoire, but writes four registers from two integers: Data1 fills
        /// the first pair and Data2 the next, in a 17-byte frame. One valid reply is enough, with a
        /// 500 ms wait after each send and 100 ms between tries.
        /// </summary>
        private bool Ecrire_Memoire2(Int32 Adresse, Int32 Data1, Int32 Data2)
        {
            bool result = false;
            Int32 j = 0;
            Int32 compteur = 0;
            byte[] Donnees = new byte[4];
            byte[] tmp = BitConverter.GetBytes(Data1);
            byte[] tmp2 = BitConverter.GetBytes(Data2);
            byte[] Trame = new byte[9 + Donnees.Length + tmp.Length];

            Donnees[0] = tmp[1];
            Donnees[1] = tmp[0];
            Donnees[2] = tmp[3];
            Donnees[3] = tmp[2];

            // tmp is reused for the reordered bytes of Data2; the bytes of Data1 were already
            // copied into Donnees.
            tmp[0] = tmp2[1];
            tmp[1] = tmp2[0];
            tmp[2] = tmp2[3];
            tmp[3] = tmp2[2];

            try
            {
                _communication.PurgeBuffers();

                b16_reg = 0xFFFF; //28 FFFF

                CalculCRC16(_numEsclaveModBus); //SE64
                CalculCRC16(0x10); //Ecrire n mots

                CalculCRC16(Adresse / 256);
                CalculCRC16(Adresse % 256);
                CalculCRC16(0x00);
                CalculCRC16(0x04);

                CalculCRC16(0x08);
                for (int i = 0; i <= Donnees.Length - 1; i++)
                {
                    CalculCRC16(Donnees[i]);
                }
                for (int i = 0; i <= tmp.Length - 1; i++)
                {
                    CalculCRC16(tmp[i]);
                }

                Trame[0] = (byte)_numEsclaveModBus;
                Trame[1] = 0x10;
                Trame[2] = (byte)(Adresse / 256);
                Trame[3] = (byte)(Adresse % 256);
                Trame[4] = 0x00;
                Trame[5] = 0x04;

                Trame[6] = 0x08;
                for (int i = 0; i <= Donnees.Length - 1; i++)
                {
                    Trame[i + 7] = Donnees[i];
                }
                for (int i = 0; i <= tmp.Length - 1; i++)
                {
                    Trame[i + 11] = tmp[i];
                }

                Trame[Trame.Length - 1] = (byte)(b8I / 256);
                Trame[Trame.Length - 2] = (byte)(b8I - (Trame[Trame.Length - 1] * 256));

                while (j < 5)
                {
                    Console.WriteLine(Adresse.ToString() + " | " + Data1.ToString() + " | " + Data2.ToString());
                    if (_communication.EnvoyerTrame(Trame))
                    {
                        System.Threading.Thread.Sleep(500);
                        Donnees = _communication.LireReponse();
                        if (Donnees.Length > 0 && Donnees[0] == _numEsclaveModBus && Donnees[1] == 0x10)
                        {
                            if (CheckCRC16(Donnees))
                            {
                                compteur++;
                                if (compteur >= 1)
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    j++;
                    System.Threading.Thread.Sleep(100);
                }
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Adds one byte to the running CRC in b16_reg using a bit-mirrored form of the Modbus
        /// CRC-16. The input is bit-reversed into the high half, shifted through polynomial 0x8005
        /// most significant bit first, and the register is reversed again into b8I. b16_reg must be
        /// 0xFFFF before the first byte of a frame.
        /// </summary>
        private void CalculCRC16(Int32 b8_bits)
        {
            b8I = 0;
            nbDecal = 0;

            // Reverses the 16 low bits of the input, so a byte lands reversed in the high half;
            // for example, 0x03 becomes 0xC000.
            while (nbDecal < 16)
            {
                b8I = (2 * b8I);
                if ((b8_bits & 1) == 1)
                    b8I = (b8I + 1);
                b8_bits = (b8_bits / 2);
                nbDecal = (byte)(nbDecal + 1);
            }

            b16_reg = (UInt16)(b16_reg & 0xFFFF);
            b16_reg ^= (UInt16)b8I;

            nbDecal = 0;
            // Eight shifts, one per input bit, XORing 0x8005 whenever the top bit is shifted out.
            while (nbDecal < 8)
            {
                if ((b16_reg & 0x8000) == 0x8000)
                {
                    b16_reg = (UInt16)(2 * b16_reg);
                    b16_reg = (UInt16)(0x8005 ^ b16_reg);
                }
                else
                {
                    b16_reg = (UInt16)(2 * b16_reg);
                }
                nbDecal = (byte)(nbDecal + 1);
            }

            b16_reg = (UInt16)(b16_reg & 0xFFFF);
            b16_reg2 = b16_reg;

            // Reversing the register back gives the usual reflected CRC value, whose low byte is
            // sent first.
            nbDecal = 0;
            b8I = 0;
            while (nbDecal < 16)
            {
                b8I = (2 * b8I);
                if ((b16_reg2 & 1) == 1)
                    b8I = (b8I + 1);
                b16_reg2 = (UInt16)(b16_reg2 / 2);
                nbDecal = (byte)(nbDecal + 1);
            }
        }

        /// <summary>
        /// Resets b16_reg, recomputes the CRC over every byte but the last two, and compares those
        /// two bytes, low then high, with b8I. A frame shorter than two bytes makes the indexing
        /// throw, and the callers' try blocks turn that into a failed attempt.
        /// </summary>
        private bool CheckCRC16(byte[] trame)
        {
            bool result = false;

            b16_reg = 0xFFFF;

            for (int i = 0; i <= trame.Length - 3; i++)
            {
                CalculCRC16(trame[i]);
            }

            if (trame[trame.Length - 2] != (b8I % 256) | trame[trame.Length - 1] != (b8I / 256))
            {
                result = false;
            }
            else
            {
                result = true;
            }

            return result;
        }
        #endregion
    }
}
