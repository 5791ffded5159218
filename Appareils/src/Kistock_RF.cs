using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using Protocoles;
using Communications;
using System.Windows.Forms;
using Configurations;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using SOFT_UTILS;
using System.Drawing;
using SOFT_BUSINESS.Classes.Devices;

namespace Appareils
{
    public class Kistock_RF : Appareil
    {
        private const int ADRESSE_FORMAT_V1 = 67; //0x43;
        private const int ADRESSE_FORMAT_V2 = 68; //0x44;
        private const int ADRESSE_FORMAT_V3 = 69; //0x45;

        #region Enums

        public enum CodesCommandesRF : byte
        {
            Aucune_Commande = 0x00,                 // 00000000
            Lecture_Memoire = 0xA0,                 // 10100000
            Ecriture_Memoire = 0xA1,                // 10100001

            Lecture_Horloge = 0xB0,                 // 10110000
            Synchronisation_Horloge = 0xB1,         // 10110001

            Identification_Appareil = 0xC0,         // 11000000
            Appairage_Appareil = 0xC1,              // 11000001
            MiseEnPlace_Appareil = 0xC2,            // 11000010

            Lecture_EnteteCampagne = 0xD0,          // 11010000
            Ecriture_EnteteCampagne = 0xD1,         // 11010001
            Lecture_ValeursCampagne = 0xD2,         // 11010010
            VidageReseau_Appareil = 0xD3,           // 11010011
            Lecture_ValeursImmediates = 0xD4,       // 11010100
            DepartOuArret_Campagne = 0xD5,          // 11010101

            Lecture_EnteteCampagne_Short = 0xDA,    // 11011010
            Lecture_EnteteCampagne_Simplifiee=0xDB,
            VidageReseau_Appareil_Short = 0xDC,     // 11011100
            Lecture_ValeursImmediates_Short = 0xDE, // 11011110

            LectureTableRoutage = 0x10,             // 00010000
            EcritureTableRoutage = 0x11,            // 00010001

            Lecture_NombreAlarmes = 0x30,           // 00110000
            Lecture_Alarme = 0x31,                  // 00110001
            Lecture_EtatAppareilAlarme = 0x40,      // 01000000
            Ecriture_EtatAppareilAlarme = 0x41,     // 01000001
            Gestion_SecuriteRelais = 0x42,          // 01000010

            GestionCompteurImpulsions = 0x50,       // 01010000

            Lecture_NombreCampagnesNavette = 0x60, // 01100000
            Effacement_CampagneNavette = 0x61,      // 01100001

            Lecture_ParametresIP = 0x70,            // 01110000
            Ecriture_ParametresIP = 0x71,           // 01110001
            Lecture_AdresseMAC = 0x72,              // 01110010
            Placement_IP = 0xC3,                    // 11000011
        }

        public enum Type_Appareil : int
        {
            /// <summary>
            /// KT60 RF IN
            /// </summary>
            KT60_RF_IN = 0x80C004,

            /// <summary>
            /// KT60 RF IO
            /// </summary>
            KT60_RF_IO = 0x80D004,

            /// <summary>
            /// KT60 RF EN
            /// </summary>
            KT60_RF_EN = 0x80C104,

            /// <summary>
            /// KT60 RF EO
            /// </summary>
            KT60_RF_EO = 0x80E104,

            /// <summary>
            /// KP60 RF IN
            /// </summary>
            KP60_RF_IN = 0x80C014,

            /// <summary>
            /// KP60 RF IO
            /// </summary>
            KP60_RF_IO = 0x80D014,

            /// <summary>
            /// KP61 RF IN
            /// </summary>
            KP61_RF_IN = 0x90C014,

            /// <summary>
            /// KP61 RF IO
            /// </summary>
            KP61_RF_IO = 0x90D014,

            /// <summary>
            /// KH60 RF AN
            /// </summary>
            KH60_RF_AN = 0x80C140,

            /// <summary>
            /// KH60 RF AO
            /// </summary>
            KH60_RF_AO = 0x80E140,

            /// <summary>
            /// KH60 RF DO
            /// </summary>
            KH60_RF_DO = 0x80E280,

            /// <summary>
            /// KT150 RF IN
            /// </summary>
            KT150_RF_IN = 0x808005,

            /// <summary>
            /// KT150 RF IO
            /// </summary>
            KT150_RF_IO = 0x809005,

            /// <summary>
            /// KT110 RF EN
            /// </summary>
            KT110_RF_EN = 0x804105,

            /// <summary>
            /// KT110 RF EO
            /// </summary>
            KT110_RF_EO = 0x806105,

            /// <summary>
            /// KP110 RF IN
            /// </summary>
            KP110_RF_IN = 0x804015,

            /// <summary>
            /// KP110 RF IO
            /// </summary>
            KP110_RF_IO = 0x805015,

            /// <summary>
            /// KP111 RF IN
            /// </summary>
            KP111_RF_IN = 0x904015,

            /// <summary>
            /// KP111 RF IO
            /// </summary>
            KP111_RF_IO = 0x905015,

            /// <summary>
            /// KH210 RF AN
            /// </summary>
            KH210_RF_AN = 0x804142,

            /// <summary>
            /// KH210 RF AO
            /// </summary>
            KH210_RF_AO = 0x806142,

            /// <summary>
            /// KH210 RF DO
            /// </summary>
            KH210_RF_DO = 0x806282,

            /// <summary>
            /// KTU210 RF EN
            /// </summary>
            KTU210_RF_EN = 0x8042C6,

            /// <summary>
            /// KTU210 RF EO
            /// </summary>
            KTU210_RF_EO = 0x8062C6,

            /// <summary>
            /// KTR310 RF
            /// </summary>
            KTR310_RF = 0x8062CF,

            /// <summary>
            /// KTT310 RF
            /// </summary>
            KTT310_RF = 0x8062CB,

            /// <summary>
            /// KTC RF
            /// </summary>
            KTC_RF = 0x810000,

            /// <summary>
            /// KPR RF
            /// </summary>
            KPR_RF = 0x822000,

            /// <summary>
            /// KPE RF
            /// </summary>
            KPE_RF = 0x832000,

            /// <summary>
            /// KAL RF
            /// </summary>
            KAL_RF = 0x840000,
            KNT310 = 0x803023,
            BK_RF = 0x880000
                                
        };

        public enum Classe_Appareil : byte
        {
            KI_APP_KH = 0x00,
            KI_APP_KT = 0x04,
            KI_APP_KTT = 0x08,
            KI_APP_KTR = 0x0C,
            KI_APP_KTH = 0x10,
            KI_APP_KP = 0x14,
            KI_APP_Autre = 0x1C,
            KI_APP_KNT = 0x20,
        }

        public enum Types_Enregistrement : byte
        {
            Differe = 0,
            Instant = 1,
            Minimum = 2,
            Maximum = 3,
            Moyenne = 4,
            Surveillance = 5,
            EnLigne = 6,
            Fin = 7,
            Thermometre = 8,
            Thermohygrometre = 9,
            Detection_Impulsions = 10,
            // Noms de l'écran Kistock : les modes sans campagne en cours (voir la lecture de "Loggage")
            Inactif = Differe, Stop = Fin, GestionReseau = Thermometre, GestionReseauVerrouille = Thermohygrometre,
        }

        public enum Type_Mesure:int
        {
            Autre = -1,
            Pas_de_mesure=0,
            CTN_interne_mC=1,
            CTN_carte = 2,
            Temperature_Sensirion=3,
            Hygrometrie_Sensirion=4,
            PT100=5,
            Thermocouple_K=6,
            Thermocouple_T=7,
            Thermocouple_J=8,
            Thermocouple_S=9,
            CTN_externe=10,
            Courant=11,
            Tension=12,
            Comptage_Impulsion=13,
            Detection_Impulsion=14,
            Pression=15,
            Luminosite=16,
            Avcc=17,
            CO2=18,
            Hygrometrie= 100,
            Courant_0_20_mA=110,
            Courant_4_20_mA=111,
            Tension_0_10_V=120,
            Tension_0_2500_mV=121,
            Pression_1000Pa=150,
            Pression_10000Pa=151,
        }

        public enum Type_Sonde:byte
        {
            Temperature_CTN_Ambiance = 1,
            Temperature_CTN_Interne = 2,
            Temperature_CTN_Deportee = 3,
            Courant_0_20_mA = 4,
            Courant_4_20_mA = 5,
            Tension_0_10_V = 6,
            Tension_0_2500_mV = 7,
            Thermo_Hygro_SHT_Ambiance = 8,
            Thermo_Hygro_SHT_Deportee = 9,
            Lumiere = 10,
            Temperature_Thermocouple_K = 11,
            Temperature_Thermocouple_T = 12,
            Temperature_Thermocouple_J = 13,
            Temperature_PT100_Deportee = 14,
            Thermo_Hygro_Ambiance = 15,
            Thermo_Hygro_Inox_Deportee = 16,
            Pince_amperemetrique_20_A = 17,
            Pince_amperemetrique_50_A = 18,
            Pince_amperemetrique_100_A = 19,
            Pince_amperemetrique_200_A = 20,
            Pince_amperemetrique_600_A = 21,
            Thermo_Hygro_Plastique_Deportee = 22,
            Temperature_KT20 = 23,
            Temperature_Thermocouple_S = 24,
            Detection_Impulsions = 25,
            Compteur_Impulsions = 26,
            Pression_1000Pa = 27,
            Pression_10000Pa = 28,
            Sonde_Lumiere = 30,
            CompteurRotation = Compteur_Impulsions,
        }

        public enum Unites : byte
        {
            m_s = 1,
            fpm = 2,
            m3_h = 3,
            L_s = 4,
            cfm = 5,
            m3_s = 6,
            C = 7,
            F = 8,
            RH = 9,
            PSI = 10,
            Pa = 11,
            mmH2O = 12,
            inWg = 13,
            kPa = 14,
            mmHg = 15,
            mbar = 16,
            g_kg = 17,
            C_td = 18,
            F_td = 19,
            C_tw = 20,
            F_tw = 21,
            kJ_kg = 22,
            mA = 23,
            A = 24,
            mV = 25,
            V = 26,
            lux = 27,
            autre = 31,
            pulse = 32,
            pulses = 33,
            K = 34,
            kmh = 35,
            mph = 36,
            Hz = 37,
            tr_min = 38,
            rpm = 39,
            m_min = 40,
            in_min = 41,
            bar = 42,
            daPa = 43,
            hPa = 44,
            ppm = 45,
            dB = 46,
            ohms = 47,
            wbgt = 48,
            UNITE_HYGROMETRIE = RH, UNITE_HYGROMETRIE_DEW_POINT = C_td, UNITE_HYGROMETRIE_MOISTURE = g_kg,
            
        }

        public enum Modes_Afficheur : byte
        {
            Afficheur_OFF = 0,
            Afficheur_ON = 1,
            Afficheur_Protege = 2,
            eteint = Afficheur_OFF, permanent = Afficheur_ON, progressif = Afficheur_Protege
        }

        public enum Types_Depart : byte
        {
            ParDate = 0,
            ParBouton = 1,
            ParPC = 2,
            Online = 3
        }

        public enum Types_Arret : byte
        {
            DateEtHeure = 0,
            NombreEnregistrements = 1,
            MemoireTotale = 2,
            DureeEnregistrement = 3,
            EnBoucle = 4,
            Online = 5
        }
        #endregion

        #region Properties
        public byte[] Mapping { get => _mapping; set => _mapping = value; }
        public Kistock_RF.Type_Appareil Type { get => _type; set => _type = value; }
        public Kistock_RF.Classe_Appareil Classe { get => _classe; set => _classe = value; }
        public byte NumeroRF { get => _numeroRF; set => _numeroRF = value; }
        public int NiveauRF { get => _niveauRF; set => _niveauRF = value; }
        public int NombreVoie { get => _nbVoie; set => _nbVoie = value; }
        public int PuissanceSignal { get => _puissanceSignal; set => _puissanceSignal = value; }
        public int NiveauPile { get => _niveauPile; set => _niveauPile = value; }
        public bool Afficheur { get => _afficheur; set => _afficheur = value; }
        public Kistock_RF.Modes_Afficheur ModeAfficheur { get => _modeAfficheur; set => _modeAfficheur = value; }
        public int Support { get => _support; set => _support = value; }
        public int Capacite { get => _capacite; set => _capacite = value; }
        public Kistock_RF.Voie[] Voies { get => _voies; set => _voies = value; }
        public Kistock_RF.Types_Depart TypeDepart { get => _typeDepart; set => _typeDepart = value; }
        public Kistock_RF.Types_Enregistrement TypeEnregistrement { get => _typeEnregistrement; set => _typeEnregistrement = value; }
        public List<bool> ActiverVoie { get => _activerVoie; }
        public bool IsUtc { get => _isUtc; set => _isUtc = value; }
        #endregion

        #region Fields

        BackgroundWorker _bgw = new BackgroundWorker();
        private byte[] _mapping = new byte[0];
        private bool afficherV1 = false;
        private bool afficherV2 = false;
        private bool afficherV3 = false;
        public bool erreurCharNonValide = false;

        public bool activerSeuilV1 = false;
        public bool activerSeuilV2 = false;
        public bool activerSeuilV3 = false;

        public Slave slave = null;

        private string invalidXmlChar = "<>&|";
        private Type_Appareil _type = 0;
        private Classe_Appareil _classe = Classe_Appareil.KI_APP_Autre;
        private byte _numeroRF = 0;
        private int _niveauRF = 0;
        private int _nbVoie = 0;
        private int _puissanceSignal = 0;
        private int _niveauPile = 0;
        private bool _afficheur = false;
        private Modes_Afficheur _modeAfficheur = Modes_Afficheur.Afficheur_OFF;
        private int _support = 2;
        private int _capacite = 0;
        private Voie[] _voies = new Voie[3];
        private Types_Depart _typeDepart = Types_Depart.ParPC;
        private Types_Enregistrement _typeEnregistrement = Types_Enregistrement.Fin;
        private List<bool> _activerVoie = new List<bool>();
        private bool _isUtc = false;
        private bool _isDeviceUtc = false;
        #endregion

        #region Constructors
        public Kistock_RF(string cheminBDD, bool rf, SOFT_BUSINESS.Classes.Devices.Slave slave)
        {
            _famille = TypeFamille.Kistock_RF;
            _numeroRF = Global.numRF;
            _configuration.Clear();


            _deviceConfig = new DeviceConfig(cheminBDD);
            _protocoleBase = "P1";
            this.slave = slave;
             

            if (rf)
            {
                _support = 2;
                _communication = new USB(_numeroRF, 16000, 16000);
            }
            else
            {
                _support = 7;
                _communication = new USB(_numeroRF, 5000, 5000);
            }

            _voies[0] = new Voie() { };
            _voies[1] = new Voie() { };
            _voies[2] = new Voie() { };

            _bgw.DoWork += Bgw_DoWork;
        }
        #endregion Constructors

        #region Destructor
        ~Kistock_RF()
        {
            _deviceConfig.DbClose();

            if (_bgw != null)
                _bgw.Dispose();

            _imageApp = null;
            _deviceConfig = null;
            _configuration = null;
        }
        #endregion Destructor

        #region Methodes      
        public override bool Identifier(Avancement progression)
        {
            bool result = true;

            erreurCharNonValide = false;

            if (_communication.Ouvrir())
            {
                try
                {
                    progression(0, progressState.boucle_off);

                    _bgw.RunWorkerAsync();
                    while (_bgw.IsBusy)
                    {
                        progression(0, progressState.refresh);
                        System.Threading.Thread.Sleep(10);
                    }

                    _communication.Fermer();

                    if (_mapping.Length > 0 && _mapping.Select(x => (int)x).ToArray().Sum() > 0)
                    {
                        List<DeviceOption> lstOption = _deviceConfig.GetDeviceOptions("KISTOCK_RF", _protocoleBase);
                        progression(lstOption.Count * 2, progressState.maximum);
                        foreach (DeviceOption deviceOption in lstOption)
                        {


                            int tailleOption = 4;
                            byte[] trameOption = { };

                            progression(1, progressState.incremente);
                            Option option = new Option(deviceOption.Key, Convert.ToInt32(deviceOption.AdresseValue));
                            if (!string.IsNullOrEmpty(deviceOption.IndiceValue))
                                tailleOption = Convert.ToInt32(deviceOption.IndiceValue);

                            byte[] t = new byte[tailleOption];
                            trameOption = t;

                            if (option.adresseMemoire != -1)
                                Array.Copy(_mapping, option.adresseMemoire, trameOption, 0, tailleOption);

                            progression(1, progressState.incremente);

                            option.typeDotNet = deviceOption.TypeDotnet;
                            option.format = deviceOption.Format.Replace("¤", "'");
                            switch (option.nom)
                            {
                                case "ModeUTC":
                                    _isDeviceUtc = trameOption[0] > 0;
                                    option.valeur = _isDeviceUtc;
                                    break;
                                case "vSoft":
                                    option.valeur = ConvUtils.CalculFloatDeTrame(trameOption, 0);
                                    option.valeur = ((float)option.valeur).ToString(option.format);
                                    option.format = "";
                                    break;
                                case "NumSerie":
                                    string year = trameOption[0].ToString();
                                    string number = trameOption[1].ToString("00");
                                    int valInt = ((trameOption[2] * (256)) + (trameOption[3]));
                                    option.valeur = Convert.ToInt32(year + number + (valInt.ToString("0000")));
                                    option.valeur = ((int)option.valeur).ToString(option.format);
                                    _numSerieApp = option.valeur.ToString();
                                    break;
                                case "ModeF":
                                    option.valeur = 1;
                                    option.indice = 10;
                                    break;
                                case "DecimalConvV1":
                                case "DecimalConvV2":
                                case "DecimalConvV3":
                                case "tempEnrV1":
                                case "tempEnrV2":
                                case "tempEnrV3":
                                    option.valeur = trameOption[0];
                                    option.indice = 10;
                                    break;
                                case "TypeDepart":
                                    option.valeur = trameOption[0];
                                    option.indice = 10;
                                    TypeDepart = (Types_Depart)trameOption[0];
                                    break;
                                case "LedON":
                                    {
                                        BitArray bits = new BitArray(trameOption);
                                        option.valeur = Convert.ToInt32(bits[2]);

                                        Option LedAlarme = new Option("LedAlarme", option.adresseMemoire)
                                        {
                                            typeDotNet = option.typeDotNet,
                                            valeur = Convert.ToInt32(bits[3]),
                                            format = option.format
                                        };
                                        _configuration.Add(LedAlarme);

                                        Option Affichage = new Option("Affichage", option.adresseMemoire)
                                        {
                                            typeDotNet = "System.Windows.Forms.RadioButton",
                                            valeur = (Convert.ToInt32(bits[1]) * 2) + Convert.ToInt32(bits[0]),
                                            format = option.format
                                        };

                                        _modeAfficheur = (Modes_Afficheur)Convert.ToByte(Affichage.valeur);
                                        _configuration.Add(Affichage);

                                        Option ArretBouton = new Option("ArretBouton", option.adresseMemoire)
                                        {
                                            typeDotNet = option.typeDotNet,
                                            valeur = Convert.ToInt32(bits[4]),
                                            format = option.format
                                        };
                                        _configuration.Add(ArretBouton);
                                    }
                                    break;
                                case "NomV1":
                                    _voies[0].nom = Encoding.Default.GetString(trameOption);
                                    _voies[0].nom = _voies[0].nom.Replace("\0", "");
                                    option.valeur = _voies[0].nom;
                                    _nbVoie = 1;
                                    try
                                    {
                                        if (!Strings.VerifNonValidXMLCharacters(option.valeur.ToString()))
                                        {
                                            option.valeur = "";
                                            erreurCharNonValide = true;
                                        }
                                    }
                                    catch
                                    {
                                        option.valeur = "";
                                        erreurCharNonValide = true;
                                    }
                                    break;
                                case "NomV2":
                                    _voies[1].nom = Encoding.Default.GetString(trameOption);
                                    _voies[1].nom = _voies[1].nom.Replace("\0", "");
                                    option.valeur = _voies[1].nom;
                                    _nbVoie = 2;
                                    try
                                    {
                                        if (!Strings.VerifNonValidXMLCharacters(option.valeur.ToString()))
                                        {
                                            option.valeur = "";
                                            erreurCharNonValide = true;
                                        }
                                    }
                                    catch
                                    {
                                        option.valeur = "";
                                        erreurCharNonValide = true;

                                    }
                                    break;
                                case "NomV3":
                                    _voies[2].nom = Encoding.Default.GetString(trameOption);
                                    _voies[2].nom = _voies[2].nom.Replace("\0", "");
                                    option.valeur = _voies[2].nom;
                                    _nbVoie = 3;
                                    try
                                    {
                                        if (!Strings.VerifNonValidXMLCharacters(option.valeur.ToString()))
                                        {
                                            option.valeur = "";
                                            erreurCharNonValide = true;
                                        }
                                    }
                                    catch
                                    {
                                        option.valeur = "";
                                        erreurCharNonValide = true;

                                    }
                                    break;
                                case "UniteLibreV1":
                                case "UniteLibreV2":
                                case "UniteLibreV3":
                                case "NomCampagne":
                                case "ComCampagne":
                                    option.valeur = Encoding.Default.GetString(trameOption);
                                    option.valeur = ((string)option.valeur).Replace("\0", "");
                                    try
                                    {
                                        if (!Strings.VerifNonValidXMLCharacters(option.valeur.ToString()))
                                        {
                                            option.valeur = "";
                                            erreurCharNonValide = true;
                                        }
                                    }
                                    catch
                                    {
                                        option.valeur = "";
                                        erreurCharNonValide = true;
                                    }
                                    break;
                                case "SondeV1":
                                    _voies[0].type = (Type_Sonde)trameOption[0];
                                    option.valeur = new Global.ListItem(labelSonde((Type_Sonde)trameOption[0]), trameOption[0]);
                                    break;
                                case "SondeV2":
                                    _voies[1].type = (Type_Sonde)trameOption[0];
                                    option.valeur = new Global.ListItem(labelSonde((Type_Sonde)trameOption[0]), trameOption[0]);
                                    break;
                                case "SondeV3":
                                    _voies[2].type = (Type_Sonde)trameOption[0];
                                    option.valeur = new Global.ListItem(labelSonde((Type_Sonde)trameOption[0]), trameOption[0]);
                                    break;
                                case "UniteV1":
                                    {
                                        byte unite = trameOption[0];
                                        byte precision = _mapping[option.adresseMemoire + 3];

                                        _activerVoie.Add(!(unite == 0));


                                        if (unite == 7 || unite == 8)
                                            precision = 1;

                                        option.format = RecupFormat(precision);
                                        option.valeur = new Global.ListItem(labelUnite((Unites)unite), unite);
                                        _voies[0].unite = (Unites)unite;
                                    }

                                    break;
                                case "UniteV2":
                                    {
                                        byte unite = trameOption[0];
                                        byte precision = _mapping[option.adresseMemoire + 3];


                                        _activerVoie.Add(!(unite == 0));


                                        if (unite == 7 || unite == 8)
                                            precision = 1;

                                        option.format = RecupFormat(precision);
                                        option.valeur = new Global.ListItem(labelUnite((Unites)unite), unite);
                                        _voies[1].unite = (Unites)unite;

                                    }
                                    break;
                                case "UniteV3":
                                    {
                                        byte unite = trameOption[0];
                                        byte precision = _mapping[option.adresseMemoire + 3];


                                        _activerVoie.Add(!(unite == 0));


                                        if (unite == 7 || unite == 8)
                                            precision = 1;

                                        option.format = RecupFormat(precision);
                                        option.valeur = new Global.ListItem(labelUnite((Unites)unite), unite);
                                        _voies[2].unite = (Unites)unite;
                                    }
                                    break;

                                case "UniteConvV1":
                                    option.valeur = new Global.ListItem(labelUnite((Unites)trameOption[0]), trameOption[0]);
                                    _voies[0].convertir = !(trameOption[0] == 0);
                                    break;
                                case "UniteConvV2":
                                    option.valeur = new Global.ListItem(labelUnite((Unites)trameOption[0]), trameOption[0]);
                                    _voies[1].convertir = !(trameOption[0] == 0);
                                    break;
                                case "UniteConvV3":
                                    option.valeur = new Global.ListItem(labelUnite((Unites)trameOption[0]), trameOption[0]);
                                    _voies[2].convertir = !(trameOption[0] == 0);
                                    break;

                                case "MinConvV1":
                                case "MinConvV2":
                                case "MinConvV3":
                                case "MaxConvV1":
                                case "MaxConvV2":
                                case "MaxConvV3":
                                    {

                                        int sousVoie = 0;
                                        

                                        if (option.adresseMemoire >= 110)
                                            sousVoie = _mapping[123];
                                        else if (option.adresseMemoire >= 96)
                                            sousVoie = _mapping[109];
                                        else
                                            sousVoie = _mapping[95];


                                        option.valeur = (trameOption[0] * 65536) + (trameOption[1] * 256) + trameOption[2];
                                        if ((int)option.valeur > Math.Pow(2, 23))
                                        {
                                            option.valeur = -((int)option.valeur - (int)Math.Pow(2, 23));
                                        }

                                        option.valeur = Convert.ToInt32(option.valeur) / Math.Pow(10, Convert.ToInt32(sousVoie));
                                    }
                                    break;

                                case "SeuilHautV1":
                                case "SeuilBasV1":
                                    {
                                        int indexV1 = _mapping[ADRESSE_FORMAT_V1];
                                        int indexTrame = indexV1 - 1;
                                        if (indexTrame < 0) indexTrame = 0;
                                        option.valeur = (((trameOption[0] * 256) + trameOption[1]) - 10000) / Math.Pow(10, indexTrame);
                                        if ((double)option.valeur == -10000 / Math.Pow(10, indexTrame))
                                            option.valeur = 0; 
                                    }

                                    break;
                                case "SeuilHautV2":
                                case "SeuilBasV2":
                                    {
                                        int indexV2 = _mapping[ADRESSE_FORMAT_V2];
                                        int indexTrame = indexV2 - 1;
                                        if (indexTrame < 0) indexTrame = 0;
                                        option.valeur = (((trameOption[0] * 256) + trameOption[1]) - 10000) / Math.Pow(10, indexTrame);
                                        if ((double)option.valeur == -10000 / Math.Pow(10, indexTrame))
                                            option.valeur = 0;
                                    }
                                    break;
                                case "SeuilHautV3":
                                case "SeuilBasV3":
                                    {
                                        int indexV3 = _mapping[ADRESSE_FORMAT_V3];
                                        int indexTrame = indexV3 - 1;
                                        if (indexTrame < 0) indexTrame = 0;
                                        option.valeur = (((trameOption[0] * 256) + trameOption[1]) - 10000) / Math.Pow(10, indexTrame);
                                        if ((double)option.valeur == -10000 / Math.Pow(10, indexTrame))
                                            option.valeur = 0;
                                    }
                                    break;
                                case "AffVoie":
                                    BitArray affBits = new BitArray(trameOption);
                                    option.valeur = Convert.ToInt32(affBits[0]);
                                    option.nom = "AffV1";

                                    Option aff2 = new Option("AffV2", option.adresseMemoire)
                                    {
                                        typeDotNet = option.typeDotNet,
                                        valeur = Convert.ToInt32(affBits[1]),
                                        format = option.format
                                    };
                                    _configuration.Add(aff2);

                                    Option aff3 = new Option("AffV3", option.adresseMemoire)
                                    {
                                        typeDotNet = option.typeDotNet,
                                        valeur = Convert.ToInt32(affBits[2]),
                                        format = option.format
                                    };
                                    _configuration.Add(aff3);

                                    break;
                                case "ModeEnregistrement":
                                    option.valeur = trameOption[0] - 1;
                                    option.indice = 10;
                                    break;
                                case "DateDepart":
                                case "DateFin":
                                    {
                                        DateTime d = new DateTime();
                                        if (VerifDate(trameOption, out d))
                                        {
                                            if (_isDeviceUtc)
                                            {
                                                d = d.ToLocalTime();
                                            }
                                            option.valeur = d;
                                        }
                                        else
                                        {
                                            option.valeur = null;
                                        }
                                    }
                                    break;
                                case "Loggage":
                                    Types_Enregistrement type = (Types_Enregistrement)trameOption[0];
                                    _typeEnregistrement = type;

                                    if ((byte)type == 0 || type == Types_Enregistrement.Fin)
                                        option.valeur = labelModeEnregistrement(type);
                                    else if (type == Types_Enregistrement.Thermometre || type == Types_Enregistrement.Thermohygrometre)
                                        option.valeur = labelModeEnregistrement(Types_Enregistrement.Fin);
                                    else
                                        option.valeur = Traduction.GetTraduction("KISTOCK_enCours");

                                    break;
                                case "Intervalle1":
                                case "Intervalle2":
                                case "Intervalle3":
                                case "NBValAEnreg":
                                    option.valeur = (trameOption[0] * 65536) + (trameOption[1] * 256) + trameOption[2];
                                    break;
                                case "NbEnreg":
                                    if (_nbVoie > 0)
                                    {
                                        option.valeur = ((trameOption[0] * 65536) + (trameOption[1] * 256) + trameOption[2]) / _nbVoie;
                                    }
                                    else
                                    {
                                        option.valeur = 0;
                                    }
                                    break;

                                default:
                                    break;
                            }


                            if (!result)
                                break;

                            if (!string.IsNullOrEmpty(option.nom))
                                _configuration.Add(option);
                        }

                        _imageApp = this.RecupImage();
                    }
                    else
                    {
                        if (_support != 7)
                        {
                            progression(-1, progressState.erreur_chargement);
                        }
                        else
                        {
                            progression(-1, progressState.erreur_communication);
                        }
                        result = false;
                    }
                }
                catch (Exception)
                {
                    progression(-1, progressState.erreur_chargement);
                    result = false;
                }
            }
            else
            {
                progression(-1, progressState.erreur_communication);
                result = false;
            }
            return result;
        }

        public string ToBitString(BitArray bits)
        {
            var sb = new StringBuilder();

            for (int i = 0; i < bits.Count; i++)
            {
                char c = bits[i] ? '1' : '0';
                sb.Append(c);
            }

            return sb.ToString();
        }

        public bool EnregistrerModifications_old(Avancement progression)
        {
            int decimalPlace = 0;
            int alarme = 0;
            int vue = 0;
            int nbSeuil = 0;
            int affichage = 0;

            progression(0, progressState.boucle_off);

            progression(_configuration.Count + 2, progressState.maximum);
            Option[] array = new Option[this.Configurations.Count];
            this.Configurations.CopyTo(array);
            foreach (Option option in array)
            {
                if (option.adresseMemoire > -1)
                {
                    switch (option.nom)
                    {
                        case "ModeUTC":
                            _mapping[option.adresseMemoire] = (byte)(_isUtc ? 1 : 0);
                            break;

                        case "ModeF":
                            _mapping[option.adresseMemoire] = (byte)(1);
                            break;

                        case "LedON":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 2);

                            if (++alarme == 4)
                            {
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            }
                            break;

                        case "LedAlarme":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 3);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "Affichage":
                            if (_modeAfficheur == Modes_Afficheur.Afficheur_ON)
                            {
                                affichage += (int)Math.Pow(2, 0);
                            }
                            if (_modeAfficheur == Modes_Afficheur.Afficheur_Protege)
                                affichage += (int)Math.Pow(2, 1);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "ArretBouton":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 4);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "NomV1":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "NomV2":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "NomV3":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "UniteLibreV1":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "UniteLibreV2":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "UniteLibreV3":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "NomCampagne":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 20; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "ComCampagne":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 50; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "SondeV1":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            bool condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[0].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 1);
                                }
                            }
                            break;
                        case "SondeV2":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[1].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 2);

                                }
                            }
                            break;
                        case "SondeV3":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[2].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 3);
                                }
                            }
                            break;

                        case "UniteV1":
                            {
                                EnregistrementUnite(option, 1, ref nbSeuil);
                            }
                            break;
                        case "UniteV2":
                            {
                                EnregistrementUnite(option, 2, ref nbSeuil);
                            }
                            break;
                        case "UniteV3":
                            {
                                EnregistrementUnite(option, 3, ref nbSeuil);
                            }
                            break;

                        case "UniteConvV1":
                            {
                                EnregistrementUniteConversion(option, 1);
                            }
                            break;
                        case "UniteConvV2":
                            {
                                EnregistrementUniteConversion(option, 2);
                            }
                            break;
                        case "UniteConvV3":
                            {
                                EnregistrementUniteConversion(option, 3);
                            }
                            break;

                        case "DecimalConvV1":
                        case "DecimalConvV2":
                        case "DecimalConvV3":
                            if (option.control is ComboBox)
                            {
                                _mapping[option.adresseMemoire] = (byte)(option.control as ComboBox).SelectedIndex;
                                decimalPlace = _mapping[option.adresseMemoire];
                            }
                            break;

                        case "MinConvV1":
                        case "MinConvV2":
                        case "MinConvV3":
                        case "MaxConvV1":
                        case "MaxConvV2":
                        case "MaxConvV3":
                            {
                                if (option.control != null)
                                {
                                    condition = (!(option.control is System.Windows.Forms.NumericUpDown));
                                    if (!condition)
                                    {
                                        int val = Convert.ToInt32(((NumericUpDown)option.control).Value);
                                        val *= Convert.ToInt32(Math.Pow(10, decimalPlace));
                                        if (val < 0)
                                            val = Convert.ToInt32(Math.Abs(val) + Math.Pow(2, 23));
                                        _mapping[(option.adresseMemoire)] = (byte)(((val) / 65536));
                                        _mapping[(option.adresseMemoire + 1)] = (byte)(((val) % 65536 / 256));
                                        _mapping[(option.adresseMemoire + 2)] = (byte)(((val) % 65536 % 256));
                                    }
                                }
                            }
                            break;

                        case "SeuilHautV1":
                        case "SeuilBasV1":
                            {
                                EnregistrementSeuil(option, 1, activerSeuilV1);
                            }
                            break;
                        case "SeuilHautV2":
                        case "SeuilBasV2":
                            {
                                EnregistrementSeuil(option, 2, activerSeuilV2);
                            }
                            break;
                        case "SeuilHautV3":
                        case "SeuilBasV3":
                            {
                                EnregistrementSeuil(option, 3, activerSeuilV3);
                            }
                            break;

                        case "tempEnrV1":
                        case "tempEnrV2":
                        case "tempEnrV3":
                            if (option.control != null)
                            {
                                condition = (!(option.control is System.Windows.Forms.NumericUpDown));
                                if (!condition)
                                    _mapping[(option.adresseMemoire)] = (byte)((NumericUpDown)option.control).Value;
                            }
                            break;

                        case "AffV1":
                            {
                                try
                                {
                                    afficherV1 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV1 = false;
                                }
                                EnregistrementAffichageVoies(option, 1, ref vue);
                            }
                            break;
                        case "AffV2":
                            {
                                try
                                {
                                    afficherV2 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV2 = false;
                                }
                                EnregistrementAffichageVoies(option, 2, ref vue);
                            }
                            break;
                        case "AffV3":
                            {
                                try
                                {
                                    afficherV3 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV3 = false;
                                }
                                EnregistrementAffichageVoies(option, 3, ref vue);
                            }
                            break;

                        case "ModeEnregistrement":
                            if (option.control is System.Windows.Forms.ComboBox)
                                _mapping[option.adresseMemoire] = (byte)((option.control as System.Windows.Forms.ComboBox).SelectedIndex + 1);
                            break;

                        case "TypeDepart":
                            if ((((ComboBox)option.control).SelectedItem) is Configurations.Global.ListItem)
                                _mapping[(option.adresseMemoire)] = Convert.ToByte(((Global.ListItem)(((ComboBox)option.control).SelectedItem)).Constant);
                            else
                                _mapping[(option.adresseMemoire)] = Convert.ToByte(((ComboBox)option.control).SelectedIndex);
                            break;

                        case "DateDepart":
                        case "DateFin":

                            if (option.control is System.Windows.Forms.DateTimePicker)
                            {
                                DateTime dt = ((System.Windows.Forms.DateTimePicker)option.control).Value;
                                if (dt < DateTime.Now)
                                    dt = DateTime.Now.AddMinutes(1);

                                if (IsUtc)
                                {
                                    dt = dt.ToUniversalTime();
                                }

                                _mapping[(option.adresseMemoire)] = (byte)dt.Day;
                                _mapping[(option.adresseMemoire + 1)] = (byte)dt.Month;
                                _mapping[(option.adresseMemoire + 2)] = (byte)(dt.Year - 2000);
                                _mapping[(option.adresseMemoire + 3)] = (byte)dt.Hour;
                                _mapping[(option.adresseMemoire + 4)] = (byte)dt.Minute;
                                _mapping[(option.adresseMemoire + 5)] = (byte)dt.Second;
                            }
                            break;

                        case "Intervalle1":
                        case "Intervalle2":
                        case "Intervalle3":
                            if (option.control is System.Windows.Forms.NumericUpDown)
                            {
                                int val = Convert.ToInt32(((NumericUpDown)option.control).Value);
                                switch (option.format)
                                {
                                    case "1":
                                        val *= 60;
                                        break;
                                    case "2":
                                        val *= 60 * 60;
                                        break;
                                }

                                if (option.control.Tag != null &&
                                    option.control.Tag is Decimal)
                                {
                                    val = Convert.ToInt32(option.control.Tag);
                                }

                                _mapping[(option.adresseMemoire)] = (byte)(((val) / 65536));
                                _mapping[(option.adresseMemoire + 1)] = (byte)(((val) % 65536 / 256));
                                _mapping[(option.adresseMemoire + 2)] = (byte)(((val) % 65536 % 256));
                            }
                            break;

                        case "NbEnreg":
                            break;
                        case "NBValAEnreg":
                            _mapping[(option.adresseMemoire)] = 0;
                            _mapping[(option.adresseMemoire + 1)] = 0;
                            _mapping[(option.adresseMemoire + 2)] = 0;
                            break;
                        case "Loggage":
                            Types_Enregistrement type = Types_Enregistrement.Differe;

                            _mapping[(option.adresseMemoire)] = (byte)type;

                            break;
                        default:
                            break;
                    }
                }
                progression(1, progressState.incremente);
            }

            progression(1, progressState.incremente);
            bool resultat = EcritureEnteteCampagne(Convert.ToByte(_support), _numeroRF, 0, _mapping, ref _puissanceSignal, ref _niveauPile, false);
            progression(1, progressState.incremente);

            return resultat;
        }

        public override bool EnregistrerModifications(Avancement progression)
        {
            List<Option> lstOptionsToExtend = new List<Option>(); //liste des options à traiter en fin de méthode
            int decimalPlace = 0;
            int alarme = 0;
            int vue = 0;
            int nbSeuil = 0;
            int affichage = 0;

            progression(0, progressState.boucle_off);

            progression(_configuration.Count + 2, progressState.maximum);
            Option[] array = new Option[this.Configurations.Count];
            this.Configurations.CopyTo(array);
            foreach (Option option in array)
            {
                if (option.adresseMemoire > -1)
                {
                    switch (option.nom)
                    {
                        case "ModeUTC":
                            _mapping[option.adresseMemoire] = (byte)(_isUtc ? 1 : 0);
                            break;

                        case "ModeF":
                            _mapping[option.adresseMemoire] = (byte)(1);
                            break;

                        case "LedON":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 2);

                            if (++alarme == 4)
                            {
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            }
                            break;

                        case "LedAlarme":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 3);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "Affichage":
                            if (_modeAfficheur == Modes_Afficheur.Afficheur_ON)
                            {
                                affichage += (int)Math.Pow(2, 0);
                            }
                            if (_modeAfficheur == Modes_Afficheur.Afficheur_Protege)
                                affichage += (int)Math.Pow(2, 1);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "ArretBouton":
                            if (((CheckBox)option.control).Checked)
                                affichage += (1 << 4);

                            if (++alarme == 4)
                                EnregistrementAffichage(affichage, option.adresseMemoire);
                            break;

                        case "NomV1":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "NomV2":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "NomV3":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 15; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "UniteLibreV1":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "UniteLibreV2":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "UniteLibreV3":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 6; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "NomCampagne":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 20; cpt++)
                                {
                                    _mapping[cpt] = 0;  // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;
                        case "ComCampagne":
                            if (option.control != null)
                            {
                                for (int cpt = option.adresseMemoire; cpt < option.adresseMemoire + 50; cpt++)
                                {
                                    _mapping[cpt] = 0; // effacer portion de la mémoire périphérique
                                }
                                Array.Copy(System.Text.Encoding.Default.GetBytes(option.control.Text), 0, _mapping, option.adresseMemoire, ((string)option.control.Text).Length);
                            }
                            break;

                        case "SondeV1":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            bool condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[0].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 1);
                                }
                            }
                            break;
                        case "SondeV2":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[1].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 2);

                                }
                            }
                            break;
                        case "SondeV3":
                            _mapping[option.adresseMemoire] = 0;    // effacer portion de la mémoire périphérique
                            _mapping[option.adresseMemoire - 63] = 0;
                            condition = !(option.control is ComboBox) || (((ComboBox)option.control).SelectedItem == null);
                            if (!condition)
                            {
                                if (_voies[2].enregistrer)
                                {
                                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)option.control).SelectedItem;
                                    _mapping[option.adresseMemoire] = (byte)it.Constant;
                                    _mapping[option.adresseMemoire - 63] = (byte)GetTypeMesureSonde((int)it.Constant, 3);
                                }
                            }
                            break;

                        case "UniteV1":
                            {
                                EnregistrementUnite(option, 1, ref nbSeuil);
                            }
                            break;
                        case "UniteV2":
                            {
                                EnregistrementUnite(option, 2, ref nbSeuil);
                            }
                            break;
                        case "UniteV3":
                            {
                                EnregistrementUnite(option, 3, ref nbSeuil);
                            }
                            break;

                        case "UniteConvV1":
                            {
                                EnregistrementUniteConversion(option, 1);
                            }
                            break;
                        case "UniteConvV2":
                            {
                                EnregistrementUniteConversion(option, 2);
                            }
                            break;
                        case "UniteConvV3":
                            {
                                EnregistrementUniteConversion(option, 3);
                            }
                            break;

                        case "DecimalConvV1":
                        case "DecimalConvV2":
                        case "DecimalConvV3":
                            if (option.control is ComboBox)
                            {
                                _mapping[option.adresseMemoire] = (byte)(option.control as System.Windows.Forms.ComboBox).SelectedIndex;
                                decimalPlace = _mapping[option.adresseMemoire];
                            }

                            break;

                        case "MinConvV1":
                        case "MinConvV2":
                        case "MinConvV3":
                        case "MaxConvV1":
                        case "MaxConvV2":
                        case "MaxConvV3":
                            {
                                if (option.control != null)
                                {
                                    condition = (!(option.control is System.Windows.Forms.NumericUpDown));
                                    if (!condition)
                                    {
                                        // The decimals of the channel's DecimalConvVn list, which the loop meets after its bounds
                                        Option decimales = Configurations.Find(o => o.nom == "DecimalConv" + option.nom.Substring(7));
                                        decimalPlace = decimales.control is ComboBox ? (decimales.control as ComboBox).SelectedIndex : _mapping[decimales.adresseMemoire];
                                        int val = Convert.ToInt32(((NumericUpDown)option.control).Value * (decimal)Math.Pow(10, decimalPlace));
                                        if (val < 0)
                                            val = Convert.ToInt32(Math.Abs(val) + Math.Pow(2, 23));
                                        _mapping[(option.adresseMemoire)] = (byte)(((val) / 65536));
                                        _mapping[(option.adresseMemoire + 1)] = (byte)(((val) % 65536 / 256));
                                        _mapping[(option.adresseMemoire + 2)] = (byte)(((val) % 65536 % 256));
                                    }
                                }
                            }
                            break;

                        case "SeuilHautV1":
                        case "SeuilBasV1":
                            {
                                lstOptionsToExtend.Add(option);
                            }
                            break;
                        case "SeuilHautV2":
                        case "SeuilBasV2":
                            {
                                lstOptionsToExtend.Add(option);
                            }
                            break;
                        case "SeuilHautV3":
                        case "SeuilBasV3":
                            {
                                lstOptionsToExtend.Add(option);
                            }
                            break;

                        case "tempEnrV1":
                        case "tempEnrV2":
                        case "tempEnrV3":
                            if (option.control != null)
                            {
                                condition = (!(option.control is System.Windows.Forms.NumericUpDown));
                                if (!condition)
                                    _mapping[(option.adresseMemoire)] = (byte)((NumericUpDown)option.control).Value;
                            }
                            break;

                        case "AffV1":
                            {
                                try
                                {
                                    afficherV1 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV1 = false;
                                }
                                EnregistrementAffichageVoies(option, 1, ref vue);
                            }
                            break;
                        case "AffV2":
                            {
                                try
                                {
                                    afficherV2 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV2 = false;
                                }
                                EnregistrementAffichageVoies(option, 2, ref vue);
                            }
                            break;
                        case "AffV3":
                            {
                                try
                                {
                                    afficherV3 = ((CheckBox)option.control).Checked;
                                }
                                catch
                                {
                                    afficherV3 = false;
                                }
                                EnregistrementAffichageVoies(option, 3, ref vue);
                            }
                            break;

                        case "ModeEnregistrement":
                            if (option.control is System.Windows.Forms.ComboBox)
                                _mapping[option.adresseMemoire] = (byte)((option.control as System.Windows.Forms.ComboBox).SelectedIndex + 1);
                            break;

                        case "TypeDepart":
                            if ((((ComboBox)option.control).SelectedItem) is Configurations.Global.ListItem)
                                _mapping[(option.adresseMemoire)] = Convert.ToByte(((Global.ListItem)(((ComboBox)option.control).SelectedItem)).Constant);
                            else
                                _mapping[(option.adresseMemoire)] = Convert.ToByte(((ComboBox)option.control).SelectedIndex);
                            break;

                        case "DateDepart":
                        case "DateFin":

                            if (option.control is System.Windows.Forms.DateTimePicker)
                            {
                                DateTime dt = ((System.Windows.Forms.DateTimePicker)option.control).Value;
                                if (dt < DateTime.Now)
                                    dt = DateTime.Now.AddMinutes(1);

                                if (IsUtc)
                                {
                                    dt = dt.ToUniversalTime();
                                }

                                _mapping[(option.adresseMemoire)] = (byte)dt.Day;
                                _mapping[(option.adresseMemoire + 1)] = (byte)dt.Month;
                                _mapping[(option.adresseMemoire + 2)] = (byte)(dt.Year - 2000);
                                _mapping[(option.adresseMemoire + 3)] = (byte)dt.Hour;
                                _mapping[(option.adresseMemoire + 4)] = (byte)dt.Minute;
                                _mapping[(option.adresseMemoire + 5)] = (byte)dt.Second;
                            }
                            break;

                        case "Intervalle1":
                        case "Intervalle2":
                        case "Intervalle3":
                            if (option.control is System.Windows.Forms.NumericUpDown)
                            {
                                int val = Convert.ToInt32(((NumericUpDown)option.control).Value);
                                switch (option.format)
                                {
                                    case "1":
                                        val *= 60;
                                        break;
                                    case "2":
                                        val *= 60 * 60;
                                        break;
                                }

                                if (option.control.Tag != null &&
                                    option.control.Tag is Decimal)
                                {
                                    val = Convert.ToInt32(option.control.Tag);
                                }

                                _mapping[(option.adresseMemoire)] = (byte)(((val) / 65536));
                                _mapping[(option.adresseMemoire + 1)] = (byte)(((val) % 65536 / 256));
                                _mapping[(option.adresseMemoire + 2)] = (byte)(((val) % 65536 % 256));
                            }
                            break;

                        case "NbEnreg":
                            break;
                        case "NBValAEnreg":
                            _mapping[(option.adresseMemoire)] = 0;
                            _mapping[(option.adresseMemoire + 1)] = 0;
                            _mapping[(option.adresseMemoire + 2)] = 0;
                            break;
                        case "Loggage":
                            Types_Enregistrement type = Types_Enregistrement.Differe;

                            _mapping[(option.adresseMemoire)] = (byte)type;

                            break;
                        default:
                            break;
                    }
                }
                progression(1, progressState.incremente);
            }
            if (lstOptionsToExtend != null && lstOptionsToExtend.Count > 0)
            {
                foreach (Option option in lstOptionsToExtend)
                {
                    if (option.adresseMemoire > -1)
                    {
                        switch (option.nom)
                        {
                            case "SeuilHautV1":
                            case "SeuilBasV1":
                                {
                                    EnregistrementSeuil(option, 1, activerSeuilV1);
                                }
                                break;
                            case "SeuilHautV2":
                            case "SeuilBasV2":
                                {
                                    EnregistrementSeuil(option, 2, activerSeuilV2);
                                }
                                break;
                            case "SeuilHautV3":
                            case "SeuilBasV3":
                                {
                                    EnregistrementSeuil(option, 3, activerSeuilV3);
                                }
                                break;
                        }
                    }
                }
            }
            progression(1, progressState.incremente);
            bool resultat = EcritureEnteteCampagne(Convert.ToByte(_support), _numeroRF, 0, _mapping, ref _puissanceSignal, ref _niveauPile, false);
            progression(1, progressState.incremente);

            return resultat;
        }

        private int RecupCapaciteKistock()
        {
            int Capacite;

            switch (_type)
            {
                case Type_Appareil.KP110_RF_IN:
                case Type_Appareil.KP110_RF_IO:
                case Type_Appareil.KT150_RF_IN:
                case Type_Appareil.KT150_RF_IO:
                case Type_Appareil.KT60_RF_IN:
                case Type_Appareil.KP60_RF_IN:
                case Type_Appareil.KT60_RF_IO:
                case Type_Appareil.KP60_RF_IO:
                case Type_Appareil.KP111_RF_IN:
                case Type_Appareil.KP111_RF_IO:
                case Type_Appareil.KP61_RF_IN:
                case Type_Appareil.KP61_RF_IO:
                    {
                        Capacite = 12000;
                        break;
                    }
                case Type_Appareil.KH210_RF_AN:
                case Type_Appareil.KTU210_RF_EN:
                case Type_Appareil.KH210_RF_AO:
                case Type_Appareil.KH210_RF_DO:
                case Type_Appareil.KTU210_RF_EO:
                case Type_Appareil.KTT310_RF:
                case Type_Appareil.KTR310_RF:
                case Type_Appareil.KH60_RF_AN:
                case Type_Appareil.KH60_RF_AO:
                case Type_Appareil.KH60_RF_DO:
                    {
                        Capacite = 20040;
                        break;
                    }
                case Type_Appareil.KT110_RF_EN:
                case Type_Appareil.KT110_RF_EO:
                case Type_Appareil.KT60_RF_EN:
                case Type_Appareil.KT60_RF_EO:
                    {
                        Capacite = 16080;
                        break;
                    }
                default:
                    Capacite = 0;
                    break;
            }

            return Capacite;
        }

        private bool EnregistrementAffichage(int val, int adresseMemoire)
        {
            bool succesEnregistrement = true;
            try
            {
                _mapping[(adresseMemoire)] = (byte)val;

                succesEnregistrement = true;
            }
            catch (System.Exception ex)
            {
#if DEBUG
                ErrorTrace.AddError("", ex);
#endif

                succesEnregistrement = false;
            }

            return succesEnregistrement;
        }

        private bool EnregistrementUniteConversion(Option el, int voie)
        {
            bool succesEnregistrement = true;
            try
            {
                bool condition = (_voies[voie - 1].convertir);
                if (condition && (el.control is System.Windows.Forms.ComboBox))
                {
                    condition = (el.control is System.Windows.Forms.ComboBox && ((ComboBox)el.control).SelectedItem != null);
                    if (condition)
                    {
                        Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)el.control).SelectedItem;
                        _mapping[el.adresseMemoire] = Convert.ToByte(it.Constant);
                    }
                }
                else
                {
                    _mapping[el.adresseMemoire] = 0;
                }

                succesEnregistrement = true;
            }
            catch (System.Exception ex)
            {
#if DEBUG
                ErrorTrace.AddError("", ex);
#endif

                succesEnregistrement = false;
            }

            return succesEnregistrement;
        }

        private bool EnregistrementAffichageVoies(Option el, int voie, ref int count)
        {
            bool succesEnregistrement = true;
            try
            {
                if (++count == 3)
                {
                    byte bytesAff = 0x00;

                    if (afficherV1)
                        bytesAff += 0x01;
                    if (afficherV2)
                        bytesAff += 0x02;
                    if (afficherV3)
                        bytesAff += 0x04;

                    _mapping[(el.adresseMemoire)] = bytesAff;
                }

                succesEnregistrement = true;
            }
            catch (System.Exception ex)
            {
#if DEBUG
                ErrorTrace.AddError("", ex);
#endif

                succesEnregistrement = false;
            }

            return succesEnregistrement;
        }

        private bool EnregistrementSeuil(Option el, int voie, bool activerSeuil)
        {
                        
            int idxVoie = 66 + voie;
            

            bool succesEnregistrement = true;
            try
            {
                if (activerSeuil)
                {
                    float seuil = Convert.ToSingle(((NumericUpDown)el.control).Value);
                    
                    if(Voies[voie-1].convertir)
                    {
                        seuil = CalculSeuilAppareil(voie, seuil);
                    }
                    
                    seuil *= (float)Math.Pow(10, _mapping[idxVoie] - 1);
                    seuil += 10000;


                    _mapping[el.adresseMemoire] = (byte)(seuil / 256);
                    _mapping[el.adresseMemoire + 1] = (byte)(seuil % 256);
                }
                else
                {
                    _mapping[el.adresseMemoire] = 0x00; // pas d'alarme
                    _mapping[el.adresseMemoire + 1] = 0x00;
                }

                succesEnregistrement = true;
            }
            catch (System.Exception ex)
            {
#if DEBUG
                ErrorTrace.AddError("", ex);
#endif

                succesEnregistrement = false;
            }

            return succesEnregistrement;
        }


        /// <summary>
        /// Calcul du seuil converti en seuil appareil
        /// </summary>
        /// <param name="numVoie"></param>
        /// <param name="seuilConverti"></param>
        /// <returns></returns>
        private float CalculSeuilAppareil(int numVoie, float seuilConverti)
        {
            Gamme_Sonde plageMesure = new Gamme_Sonde();
            Gamme_Sonde plageConverti = new Gamme_Sonde();

            int typeMesure = -1, typeMesureConvertie = -1;

            foreach (Option el in _configuration)
            {
                if (el.nom == "SondeV" + numVoie.ToString())
                {

                    typeMesure = (int)((Global.ListItem)((ComboBox)el.control).SelectedItem).Constant;
                }
                else if (el.nom == "UniteV" + numVoie.ToString())
                {

                    typeMesureConvertie = (int)((Global.ListItem)((ComboBox)el.control).SelectedItem).Constant;
                }
                else if (el.nom == "MinConvV" + numVoie.ToString())
                {

                    plageConverti.gammeMini = Convert.ToSingle(((NumericUpDown)el.control).Value);
                }
                else if (el.nom == "MaxConvV" + numVoie.ToString())
                {

                    plageConverti.gammeMaxi = Convert.ToSingle(((NumericUpDown)el.control).Value);
                }
            }

            if (typeMesure != -1 && typeMesureConvertie != -1)
            {

                plageMesure = RecupPlageSonde(typeMesure, typeMesureConvertie);

                float delta = ((float)((float)plageMesure.gammeMaxi - (float)plageMesure.gammeMini) / (plageConverti.gammeMaxi - plageConverti.gammeMini));
                float val = ((float)((float)plageMesure.gammeMini - ((float)delta * plageConverti.gammeMini)));
                return ((float)delta * seuilConverti) + (float)val;
            }
            else
            {
                return 0;
            }

        }

        private bool EnregistrementUnite(Option el, int voie, ref int decimalPlace)
        {
            bool succesEnregistrement = true;
            try
            {
                bool condition = (el.control is System.Windows.Forms.ComboBox && ((ComboBox)el.control).SelectedItem != null && _voies[voie-1].enregistrer);
                if (condition)
                {
                    Global.ListItem it = (Configurations.Global.ListItem)((ComboBox)el.control).SelectedItem;
                    System.Collections.BitArray bits = new System.Collections.BitArray(8);
                    bits[0] = el.format == "0.0" || el.format == "0.000";
                    bits[1] = el.format == "0.00" || el.format == "0.000";
                    bits[2] = el.format == "0.0000";
                    byte[] bytes = new byte[1];
                    bits.CopyTo(bytes, 0);
                    decimalPlace = bytes[0];

                    if (((byte)it.Constant == (byte)Unites.C) || ((byte)it.Constant == (byte)Unites.F))
                        decimalPlace = 0;

                    _mapping[el.adresseMemoire] = (byte)it.Constant;
                    _mapping[el.adresseMemoire + 3] = (byte)(RecupPrecision((Unites)Convert.ToByte(it.Constant)) + 1);
                }
                else
                {
                    _mapping[el.adresseMemoire] = 0;
                }

                succesEnregistrement = true;
            }
            catch (System.Exception ex)
            {
#if DEBUG
                ErrorTrace.AddError("", ex);
#endif

                succesEnregistrement = false;
            }

            return succesEnregistrement;
        }
        #endregion Méthodes

        #region Accesseurs

        public System.Collections.Generic.List<Kistock_RF.Type_Sonde> RecupListeSonde(int voie)
        {
            var listeSonde = new List<Type_Sonde>();

            DeviceAttribute[] filtres = new DeviceAttribute[]
            {
                new DeviceAttribute("gamme",  slave.GammeNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("domaine",  slave.DomainNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("codeappareil",  slave.Code,eDeviceAttributeOrigin.Filter),
            };

            List<DeviceAttribute> gammes = slave.SqlLoadRanges(filtres);

            foreach (DeviceAttribute type in gammes)
            {
                string[] split = type.Name.Split(',');
                if (split.Length >= 4)
                {
                    var idVoie = Convert.ToInt32(split[0].Replace("SONDEINFO_", ""));
                    var sonde = Convert.ToInt32(split[1]);
                    var unite = "U" + split[2];
                    var nb = Convert.ToInt32(split[3]);
                    if (voie == idVoie)
                    {
                        listeSonde.Add((Type_Sonde)Convert.ToByte(sonde));
                    }
                }
            }

            return listeSonde.Distinct().ToList();
        }

        public System.Collections.Generic.List<Kistock_RF.Unites> RecupListeUnites(int voie, Type_Sonde sonde)
        {
            var listeUnite = new List<Unites>();
            DeviceAttribute[] filtres = new DeviceAttribute[]
            {
                new DeviceAttribute("gamme",  slave.GammeNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("domaine",  slave.DomainNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("codeappareil",  slave.Code,eDeviceAttributeOrigin.Filter),
            };
            List<DeviceAttribute> gammes = slave.SqlLoadRanges(filtres);

            foreach (DeviceAttribute type in gammes)
            {
                string[] split = type.Name.Split(',');
                if (split.Length >= 4)
                {
                    var idVoie = Convert.ToInt32(split[0].Replace("SONDEINFO_", ""));
                    var sondeType = Convert.ToInt32(split[1]);
                    var unite = split[2];
                    var nb = Convert.ToInt32(split[3]);
                    if ((byte)sondeType == (byte)sonde && voie == idVoie)
                    {
                        listeUnite.Add((Unites)((byte)Convert.ToInt32(unite) - 100));
                    }
                }
            }
            return listeUnite.Distinct().ToList();
        }

        public Gamme_Sonde RecupPlageSonde(int indexSonde, int indUnite)
        {
            Gamme_Sonde gamme = new Gamme_Sonde();

            DeviceAttribute[] filtres = new DeviceAttribute[]
            {
                new DeviceAttribute("gamme",  slave.GammeNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("domaine",  slave.DomainNumber,eDeviceAttributeOrigin.Filter),
                new DeviceAttribute("codeappareil",  slave.Code,eDeviceAttributeOrigin.Filter),
            };
            List<DeviceAttribute> gammes = slave.SqlLoadRanges(filtres);

            foreach (DeviceAttribute type in gammes)
            {
                string[] split = type.Name.Split(',');
                if (split.Length >= 4)
                {
                    var idVoie = Convert.ToInt32(split[0].Replace("SONDEINFO_", ""));
                    var sonde = Convert.ToInt32(split[1]);
                    var unite = split[2];
                    var nb = Convert.ToInt32(split[3]);

                    if (sonde == indexSonde && Convert.ToInt32(unite) == indUnite + 100)
                    {
                        var valeurs = type.Value.ToString().Split(';');

                        if(valeurs.Length>0)
                        {
                            var valeurVoie1 = valeurs[0];

                            var ss = valeurVoie1.Split('/');

                            if (ss.Length > 1)
                            {
                                gamme.gammeMini = Convert.ToSingle(ss[0]);

                                if (ss[1].Contains("|"))
                                {
                                    gamme.gammeMaxi = Convert.ToSingle(ss[1].Substring(0, ss[1].IndexOf('|')));
                                }
                                else
                                {
                                    gamme.gammeMaxi = Convert.ToSingle(ss[1]);
                                }
                            }
                        }
                    }
                }
            }

            return gamme;

        }

        public int RecupPrecision(Kistock_RF.Unites unite)
        {
            int precision = 0;
            switch (unite)
            {
                case Unites.autre:
                    precision = 1;
                    break;
                case Unites.C:
                    precision = 1;
                    break;
                case Unites.F:
                    precision = 1;
                    break;
                case Unites.K:
                    precision = 0;
                    break;
                case Unites.m_s:
                    precision = 1;
                    break;
                case Unites.fpm:
                    precision = 0;
                    break;
                case Unites.kmh:
                    precision = 1;
                    break;
                case Unites.mph:
                    precision = 1;
                    break;
                case Unites.Hz:
                    precision = 2;
                    break;
                case Unites.tr_min:
                    precision = 0;
                    break;
                case Unites.rpm:
                    precision = 0;
                    break;
                case Unites.m_min:
                    precision = 0;
                    break;
                case Unites.in_min:
                    precision = 0;
                    break;
                case Unites.m3_h:
                    precision = 0;
                    break;
                case Unites.L_s:
                    precision = 1;
                    break;
                case Unites.cfm:
                    precision = 1;
                    break;
                case Unites.m3_s:
                    precision = 2;
                    break;
                case Unites.RH:
                    precision = 1;
                    break;
                case Unites.C_td:
                    precision = 1;
                    break;
                case Unites.F_td:
                    precision = 1;
                    break;
                case Unites.C_tw:
                    precision = 1;
                    break;
                case Unites.F_tw:
                    precision = 1;
                    break;
                case Unites.g_kg:
                    precision = 1;
                    break;
                case Unites.kJ_kg:
                    precision = 1;
                    break;
                case Unites.bar:
                    precision = 3;
                    break;
                case Unites.PSI:
                    precision = 2;
                    break;
                case Unites.mmH2O:
                    precision = 1;
                    break;
                case Unites.mmHg:
                    precision = 2;
                    break;
                case Unites.Pa:
                    precision = 0;
                    break;
                case Unites.inWg:
                    precision = 3;
                    break;
                case Unites.daPa:
                    precision = 1;
                    break;
                case Unites.hPa:
                    precision = 2;
                    break;
                case Unites.kPa:
                    precision = 3;
                    break;
                case Unites.mbar:
                    precision = 2;
                    break;
                case Unites.ppm:
                    precision = 0;
                    break;
                case Unites.lux:
                    precision = 0;
                    break;
                case Unites.dB:
                    precision = 1;
                    break;
                case Unites.mV:
                    precision = 0;
                    break;
                case Unites.V:
                    precision = 3;
                    break;
                case Unites.mA:
                    precision = 3;
                    break;
                case Unites.A:
                    precision = 1;
                    break;
                case Unites.ohms:
                    precision = 1;
                    break;
                case Unites.wbgt:
                    precision = 1;
                    break;
                case Unites.pulse:
                case Unites.pulses:
                    precision = 0;
                    break;
                default:
                    precision = 0;
                    break;
            }
            return precision;
        }
        #endregion Accesseurs

        #region Struct

        /// <summary>
        /// This is the structure for a probe measuring range in Kistock RF.
        /// </summary>
        public struct Gamme_Sonde
        {
            public float gammeMini;
            public float gammeMaxi;
        }

        /// <summary>
        /// This is the structure for each channel in Kistock RF.
        /// </summary>
        public struct Voie
        {
            public string nom;
            public Type_Sonde type;
            public Unites unite;
            public bool convertir;
            public bool enregistrer;
            public bool activerSeuil;
        }
        #endregion Structs

        #region Les images de l'appareil

        public override Image RecupImage()
        {
            Image image;
            ResourceManager rm = Ressources.Kistock.ResourceManager;
            try
            {
                string name = "Prod_Img_" + ((int)_type).ToString();
                string label = "";

                label = System.Convert.ToString(rm.GetObject(name));
                if (_afficheur)
                {
                    if (_modeAfficheur == Modes_Afficheur.Afficheur_ON)
                        label += "_ON";
                    else
                        label += "_OFF";
                }

                label += "_norneren";

                image = (Image)Ressources.Images_Kistock.ResourceManager.GetObject(label);
            }
            catch (System.Exception)
            {
                image = Image.FromStream(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("Appareils.Ressources.Images_Kistock.RF_NATIO_double_ON_distri.png"));
            }
            return image;
        }
        #endregion Les images de l'appareil

        #region 

        public string labelUnite(Kistock_RF.Unites unite)
        {
            string data = "";
            switch (unite)
            {
                
                case Unites.m_s:
                    data = "m/s";
                    break;
                case Unites.fpm:
                    data = "fpm";
                    break;
                case Unites.m3_h:
                    data = "m3/h";
                    break;
                case Unites.L_s:
                    data = "L/s";
                    break;
                case Unites.cfm:
                    data = "cfm";
                    break;
                case Unites.m3_s:
                    data = "m3/s";
                    break;
                case Unites.C:
                    data = "°C";
                    break;
                case Unites.F:
                    data = "°F";
                    break;
                case Unites.RH:
                    data = "%RH";
                    break;
                case Unites.PSI:
                    data = "PSI";
                    break;
                case Unites.Pa:
                    data = "Pa";
                    break;
                case Unites.mmH2O:
                    data = "mmH2O";
                    break;
                case Unites.inWg:
                    data = "inWg";
                    break;
                case Unites.kPa:
                    data = "kPa";
                    break;
                case Unites.mmHg:
                    data = "mmHg";
                    break;
                case Unites.mbar:
                    data = "mbar";
                    break;
                case Unites.g_kg:
                    data = "g/kg";
                    break;
                case Unites.C_td:
                    data = "°C td";
                    break;
                case Unites.F_td:
                    data = "°F td";
                    break;
                case Unites.C_tw:
                    data = "°C tw";
                    break;
                case Unites.F_tw:
                    data = "°F tw";
                    break;
                case Unites.kJ_kg:
                    data = "kJ/kg";
                    break;
                case Unites.mA:
                    data = "mA";
                    break;
                case Unites.A:
                    data = "A";
                    break;
                case Unites.mV:
                    data = "mV";
                    break;
                case Unites.V:
                    data = "V";
                    break;
                case Unites.lux:
                    data = "lux";
                    break;
                case Unites.autre:
                    data = "Autre";
                    break;
                case Unites.pulse:
                    data = "pulse";
                    break;
                case Unites.pulses:
                    data = "pulses";
                    break;
                case Unites.K:
                    data = "K";
                    break;
                case Unites.kmh:
                    data = "km/h";
                    break;
                case Unites.mph:
                    data = "mph";
                    break;
                case Unites.Hz:
                    data = "Hz";
                    break;
                case Unites.tr_min:
                    data = "tr/min";
                    break;
                case Unites.rpm:
                    data = "rpm";
                    break;
                case Unites.m_min:
                    data = "m/min";
                    break;
                case Unites.in_min:
                    data = "in/min";
                    break;
                case Unites.bar:
                    data = "bar";
                    break;
                case Unites.daPa:
                    data = "daPa";
                    break;
                case Unites.hPa:
                    data = "hPa";
                    break;
                case Unites.ppm:
                    data = "ppm";
                    break;
                case Unites.dB:
                    data = "dB";
                    break;
                case Unites.ohms:
                    data = "ohms";
                    break;
                case Unites.wbgt:
                    data = "wbgt";
                    break;
                
            }
            return data;
        }

        public string labelSonde(Kistock_RF.Type_Sonde sonde)
        {
            string data = "";
            switch (sonde)
            {
                case Type_Sonde.Temperature_CTN_Ambiance:
                    data = Traduction.GetTraduction("KISTOCK_SondeCTNAmb");
                    break;
                case Type_Sonde.Temperature_CTN_Interne:
                    data = Traduction.GetTraduction("KISTOCK_SondeCTNInt");
                    break;
                case Type_Sonde.Temperature_CTN_Deportee:
                    data = Traduction.GetTraduction("KISTOCK_SondeCTNDep");
                    break;
                case Type_Sonde.Courant_0_20_mA:
                    data = Traduction.GetTraduction("KISTOCK_SondeCourant0_20mA");
                    break;
                case Type_Sonde.Courant_4_20_mA:
                    data = Traduction.GetTraduction("KISTOCK_SondeCourant4_20mA");
                    break;
                case Type_Sonde.Tension_0_10_V:
                    data = Traduction.GetTraduction("KISTOCK_SondeTension0_10V");
                    break;
                case Type_Sonde.Tension_0_2500_mV:
                    data = Traduction.GetTraduction("KISTOCK_SondeTension0_2500MV");
                    break;
                case Type_Sonde.Thermo_Hygro_SHT_Ambiance:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermoHygroSHTAmb");
                    break;
                case Type_Sonde.Thermo_Hygro_SHT_Deportee:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermoHygroSHTDep");
                    break;
                case Type_Sonde.Lumiere:
                    data = Traduction.GetTraduction("KISTOCK_Lumiere");
                    break;
                case Type_Sonde.Temperature_Thermocouple_K:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermocouple_K");
                    break;
                case Type_Sonde.Temperature_Thermocouple_T:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermocouple_T");
                    break;
                case Type_Sonde.Temperature_Thermocouple_J:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermocouple_J");
                    break;
                case Type_Sonde.Temperature_PT100_Deportee:
                    data = Traduction.GetTraduction("KISTOCK_SondePT100Dep");
                    break;
                case Type_Sonde.Thermo_Hygro_Ambiance:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermoHygroAmb");
                    break;
                case Type_Sonde.Thermo_Hygro_Inox_Deportee:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermoHygroInox");
                    break;
                case Type_Sonde.Pince_amperemetrique_20_A:
                    data = Traduction.GetTraduction("KISTOCK_SondeAmperemetre20A");
                    break;
                case Type_Sonde.Pince_amperemetrique_50_A:
                    data = Traduction.GetTraduction("KISTOCK_SondeAmperemetre50A");
                    break;
                case Type_Sonde.Pince_amperemetrique_100_A:
                    data = Traduction.GetTraduction("KISTOCK_SondeAmperemetre100A");
                    break;
                case Type_Sonde.Pince_amperemetrique_200_A:
                    data = Traduction.GetTraduction("KISTOCK_SondeAmperemetre200A");
                    break;
                case Type_Sonde.Pince_amperemetrique_600_A:
                    data = Traduction.GetTraduction("KISTOCK_SondeAmperemetre600A");
                    break;
                case Type_Sonde.Thermo_Hygro_Plastique_Deportee:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermoHygroPlas");
                    break;
                case Type_Sonde.Temperature_KT20:
                    data = Traduction.GetTraduction("KISTOCK_SondeKT20");
                    break;
                case Type_Sonde.Temperature_Thermocouple_S:
                    data = Traduction.GetTraduction("KISTOCK_SondeThermocouple_S");
                    break;
                case Type_Sonde.Detection_Impulsions:
                    data = Traduction.GetTraduction("KISTOCK_SondeDetectImpuls");
                    break;
                case Type_Sonde.Compteur_Impulsions:
                    data = Traduction.GetTraduction("KISTOCK_SondeConteurImpuls");
                    break;
                case Type_Sonde.Pression_1000Pa:
                    data = Traduction.GetTraduction("KISTOCK_SondePression1000PA");
                    break;
                case Type_Sonde.Pression_10000Pa:
                    data = Traduction.GetTraduction("KISTOCK_SondePression10000PA");
                    break;
                case Type_Sonde.Sonde_Lumiere:
                    data = Traduction.GetTraduction("KISTOCK_Lumiere");
                    break;
            }
            return data;
        }

        public string labelTypeDepart(Kistock_RF.Types_Depart depart)
        {
            string lbl = "";
            switch (depart)
            {
                case Types_Depart.ParDate:
                    lbl = Traduction.GetTraduction("KISTOCK_TypeDepartDate");
                    break;
                case Types_Depart.ParBouton:
                    lbl = Traduction.GetTraduction("KISTOCK_TypeDepartBouton");
                    break;
                case Types_Depart.ParPC:
                    lbl = Traduction.GetTraduction("KISTOCK_TypeDepartPC");
                    break;
                case Types_Depart.Online:
                    lbl = Traduction.GetTraduction("KISTOCK_TypeDepartOnline");
                    break;
            }
            return lbl;
        }

        public string labelModeEnregistrement(Kistock_RF.Types_Enregistrement enregistrement)
        {
            string lbl = "";
            switch (enregistrement)
            {
                case Types_Enregistrement.Differe:
                    lbl = Traduction.GetTraduction("KISTOCK_EnrDiff");
                    break;
                case Types_Enregistrement.Instant:
                    lbl = Traduction.GetTraduction("KISTOCK_EnrInst");
                    break;
                case Types_Enregistrement.Minimum:
                    lbl = Traduction.GetTraduction("ES_Minimum");
                    break;
                case Types_Enregistrement.Maximum:
                    lbl = Traduction.GetTraduction("ES_Maximum");
                    break;
                case Types_Enregistrement.Moyenne:
                    lbl = Traduction.GetTraduction("KISTOCK_enrMoy");
                    break;
                case Types_Enregistrement.Surveillance:
                    lbl = Traduction.GetTraduction("KISTOCK_enrSurv");
                    break;
                case Types_Enregistrement.EnLigne:
                    lbl = Traduction.GetTraduction("KISTOCK_enrEnLigne");
                    break;
                case Types_Enregistrement.Fin:
                    lbl = Traduction.GetTraduction("KISTOCK_enrFin");
                    break;
                case Types_Enregistrement.Thermometre:
                    lbl = Traduction.GetTraduction("KISTOCK_enrTherm");
                    break;
                case Types_Enregistrement.Thermohygrometre:
                    lbl = Traduction.GetTraduction("KISTOCK_enrThermHygro");
                    break;
                case Types_Enregistrement.Detection_Impulsions:
                    lbl = Traduction.GetTraduction("KISTOCK_SondeDetectImpuls");
                    break;
            }
            return lbl;
        }

        public string labelAfficheur(Modes_Afficheur afficheur)
        {
            string lbl = "";
            switch (afficheur)
            {
                case Modes_Afficheur.Afficheur_OFF:
                    lbl = "OFF";
                    break;
                case Modes_Afficheur.Afficheur_ON:
                    lbl = "ON";
                    break;
                case Modes_Afficheur.Afficheur_Protege:
                    lbl = "Protegé";
                    break;
            }
            return lbl;
        }

        public string labelTypeArret(Types_Arret arret)
        {
            string lbl = "";
            switch (arret)
            {
                case Types_Arret.DateEtHeure:
                    lbl = "Date et heure";
                    break;
                case Types_Arret.NombreEnregistrements:
                    lbl = "Nombre d'enregistrement";
                    break;
                case Types_Arret.MemoireTotale:
                    lbl = "Mémoire totale";
                    break;
                case Types_Arret.DureeEnregistrement:
                    lbl = "Durée d'enregistrement";
                    break;
                case Types_Arret.EnBoucle:
                    lbl = "En boucle";
                    break;
                case Types_Arret.Online:
                    lbl = "Online";
                    break;
            }
            return lbl;
        }

        public static Type_Mesure GetTypeMesureSonde(int idSonde, int voieMesure)
        {
            Type_Mesure typeMesure = Type_Mesure.Pas_de_mesure;
            try
            {
                switch ((Type_Sonde)(byte)idSonde)
                {
                    case Type_Sonde.Temperature_CTN_Ambiance:
                    case Type_Sonde.Temperature_CTN_Interne:
                        typeMesure = Type_Mesure.CTN_carte;
                        break;
                    case Type_Sonde.Temperature_CTN_Deportee:
                        typeMesure = Type_Mesure.CTN_externe;
                        break;
                    case Type_Sonde.Courant_0_20_mA:
                    case Type_Sonde.Courant_4_20_mA:
                        typeMesure = Type_Mesure.Courant;
                        break;
                    case Type_Sonde.Tension_0_10_V:
                    case Type_Sonde.Tension_0_2500_mV:
                        typeMesure = Type_Mesure.Tension;
                        break;
                    case Type_Sonde.Thermo_Hygro_SHT_Ambiance:
                    case Type_Sonde.Thermo_Hygro_SHT_Deportee:
                        if (voieMesure == 1)
                            typeMesure = Type_Mesure.Temperature_Sensirion;
                        else
                            typeMesure = Type_Mesure.Hygrometrie_Sensirion;
                        break;
                    case Type_Sonde.Lumiere:
                        typeMesure = Type_Mesure.Luminosite;
                        break;
                    case Type_Sonde.Temperature_Thermocouple_K:
                        typeMesure = Type_Mesure.Thermocouple_K;
                        break;
                    case Type_Sonde.Temperature_Thermocouple_T:
                        typeMesure = Type_Mesure.Thermocouple_T;
                        break;
                    case Type_Sonde.Temperature_Thermocouple_J:
                        typeMesure = Type_Mesure.Thermocouple_J;
                        break;
                    case Type_Sonde.Temperature_PT100_Deportee:
                        typeMesure = Type_Mesure.PT100;
                        break;
                    case Type_Sonde.Thermo_Hygro_Ambiance:
                    case Type_Sonde.Thermo_Hygro_Inox_Deportee:
                    case Type_Sonde.Thermo_Hygro_Plastique_Deportee:
                        if (voieMesure == 1)
                            typeMesure = Type_Mesure.PT100;
                        else
                            typeMesure = Type_Mesure.Autre;
                        break;
                    case Type_Sonde.Pince_amperemetrique_20_A:
                    case Type_Sonde.Pince_amperemetrique_50_A:
                    case Type_Sonde.Pince_amperemetrique_100_A:
                    case Type_Sonde.Pince_amperemetrique_200_A:
                    case Type_Sonde.Pince_amperemetrique_600_A:
                        typeMesure = Type_Mesure.Courant;
                        break;
                    case Type_Sonde.Temperature_KT20:
                        typeMesure = Type_Mesure.Autre;
                        break;
                    case Type_Sonde.Temperature_Thermocouple_S:
                        typeMesure = Type_Mesure.Thermocouple_S;
                        break;
                    case Type_Sonde.Detection_Impulsions:
                        typeMesure = Type_Mesure.Detection_Impulsion;
                        break;
                    case Type_Sonde.Compteur_Impulsions:
                        typeMesure = Type_Mesure.Comptage_Impulsion;
                        break;
                    case Type_Sonde.Pression_1000Pa:
                        typeMesure = Type_Mesure.Pression;
                        break;
                    case Type_Sonde.Pression_10000Pa:
                        typeMesure = Type_Mesure.Pression;
                        break;
                    case Type_Sonde.Sonde_Lumiere:
                        typeMesure = Type_Mesure.Luminosite;
                        break;
                    default:
                        typeMesure = Type_Mesure.Pas_de_mesure;
                        break;
                }
            }
            catch (System.Exception)
            {
                typeMesure = Type_Mesure.Pas_de_mesure;
            }
            return typeMesure;
        }

        private string RecupFormat(int codeFormat)
        {
            string format = "0";
            switch (codeFormat)
            {
                case 1:
                    format = "0";
                    break;
                case 2:
                    format = "0.0";
                    break;
                case 3:
                    format = "0.00";
                    break;
                case 4:
                    format = "0.000";
                    break;
                case 5:
                    format = "0.0000";
                    break;
            }


            return format;
        }


        #endregion

        #region Commandes

        public bool DemarreCampagne()
        {
            return DemarrerOuArreterCampagne(1);
        }

        public bool ArreteCampagne()
        {
            return DemarrerOuArreterCampagne(0);
        }

        public bool SyncDateTime()
        {
            return SetHorloge((byte)_support, _numeroRF, IsUtc ? DateTime.Now.ToUniversalTime() : DateTime.Now, ref _puissanceSignal, ref _niveauPile, false);
        }

        public bool AppairageAppareil(byte support, byte numeroBase, byte ancienNumero, byte nouveauNumero)
        {
            byte[] trameEnvoi = new byte[9];
            byte[] trameRecue = null;
            int reponse = 0;
            int wCheck = 0;
            bool resultat = false;

            trameEnvoi[0] = support;                           // ID du Support ID
            trameEnvoi[1] = (byte)CodesCommandesRF.Appairage_Appareil;     // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroBase;              // Numero de la base RF

            trameEnvoi[5] = ancienNumero; // Ancien numero d'appareil
            trameEnvoi[6] = nouveauNumero; // Nouveau numero d'appareil


            wCheck = CalculCheckSum(trameEnvoi);
            trameEnvoi[trameEnvoi.Length - 2] = (byte)(wCheck / 256);
            trameEnvoi[trameEnvoi.Length - 1] = (byte)(wCheck % 256);

            Communication.Ouvrir();
            Communication.PurgeBuffers();
            Communication.EnvoyerTrame(trameEnvoi);
            trameRecue = Communication.LireReponse();
            if (trameRecue.Length > 0)
            {
                reponse = trameRecue.Length;
                if (trameRecue[7] != nouveauNumero)
                {
                    reponse = 0;
                    resultat = false;
                }
                else
                {
                    resultat = true;
                }
            }
            else
            {
                resultat = false;
            }

            Communication.Fermer();

            return resultat;
        }

        public bool IdentificationAppareil(byte support, ref byte[] tabIdentification)
        {
            byte[] trameEnvoi = new byte[7];
            byte[] trameRecue = null;
            int nbOctets = 0;
            int checkSum = 0;
            bool resultat = false;

            trameEnvoi[0] = support;                           // ID du Support ID
            trameEnvoi[1] = (byte)CodesCommandesRF.Identification_Appareil;     // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = 0x00;                 // Numero de la base RF

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum >> 8) & 0xFF);
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)(checkSum & 0xFF);

            Communication.Ouvrir();
            Communication.PurgeBuffers();

            Communication.EnvoyerTrame(trameEnvoi);
            trameRecue = Communication.LireReponse();
            if (trameRecue.Length > 0)
            {
                nbOctets = trameRecue.Length;

                tabIdentification = new byte[13];
                for (int i = 0; i <= tabIdentification.Length - 1; i++)
                {
                    tabIdentification[i] = trameRecue[i + 6];
                }

                resultat = true;
            }
            else
            {
                resultat = false;
            }
            Communication.Fermer();

            return resultat;
        }

        public bool IdentificationAppareil(byte support, bool needReveilRF, ref int numeroAppareillu, ref string codeproduit, ref string serialnumber, ref string versionSoft, ref int puissanceSignal, ref int niveauPile, ref byte[] tabIdentification)
        {
            bool resultat = false;
            int indiceTrame = 0x00;

            tabIdentification = new byte[] { };

            resultat = IdentificationAppareil(support,
                                            ref tabIdentification,
                                            ref puissanceSignal,
                                            ref niveauPile, needReveilRF);

            if (!resultat)
            {
                resultat = IdentificationAppareil(support,
                                            ref tabIdentification,
                                            ref puissanceSignal,
                                            ref niveauPile, needReveilRF);
            }

            if (resultat)
            {
                indiceTrame = 0;
                // numero de l'appareil lu
                numeroAppareillu = tabIdentification[indiceTrame];
                indiceTrame++;

                // code produit
                codeproduit = ((tabIdentification[indiceTrame] * (int)Math.Pow(2, 24))
                        + (tabIdentification[indiceTrame + 1] * (int)Math.Pow(2, 16))
                        + (tabIdentification[indiceTrame + 2] * (int)Math.Pow(2, 8))
                        + (tabIdentification[indiceTrame + 3])).ToString();
                indiceTrame = indiceTrame + 4;

                // serial number
                serialnumber = "";
                serialnumber += (tabIdentification[indiceTrame]).ToString("00") + ".";
                serialnumber += (tabIdentification[indiceTrame + 1]).ToString("00") + ".";
                serialnumber += ((tabIdentification[indiceTrame + 2] * 256) + (tabIdentification[indiceTrame + 3])).ToString("0000");
                indiceTrame = indiceTrame + 4;

                // version du soft
                float versionFirmware = SOFT_UTILS.Calcul.CalculSingleFromBytes(new byte[] { tabIdentification[indiceTrame], tabIdentification[indiceTrame + 1], tabIdentification[indiceTrame + 2], tabIdentification[indiceTrame + 3] });
                versionSoft = (versionFirmware).ToString("0.0##");
                versionSoft = versionSoft.Replace(",", ".");
            }

            return resultat;
        }

        public bool GererCompteurImpulsions(byte support, byte numeroAppareil, byte numeroVoie, byte action, ref int valeurCompteur)
        {
            bool resultat = false;
            byte[] trameEnvoi = new byte[11];
            byte[] trameRecue = null;
            int checkSum = 0;

            trameEnvoi[0] = support; // ID
            trameEnvoi[1] = (byte)CodesCommandesRF.GestionCompteurImpulsions;    // Code Commande

            trameEnvoi[2] = (byte)(0x00);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)(0x05);    // Taille de la trame sur 1 octet de poids faible

            trameEnvoi[4] = numeroAppareil; // Numero Appareil
            trameEnvoi[5] = numeroVoie; // Numero Voie (canal 1 -> 0x01, canal 2 -> 0x02)
            trameEnvoi[6] = action; // Action à effectuer

            trameEnvoi[7] = (byte)(valeurCompteur >> 8); // Poids Fort
            trameEnvoi[8] = (byte)(valeurCompteur & 0xFF);   // Poids Faible

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[trameEnvoi.Length - 2] = (byte)(checkSum >> 8);
            trameEnvoi[trameEnvoi.Length - 1] = (byte)(checkSum & 0xFF);

            if (Communication.Ouvrir())
            {
                Communication.PurgeBuffers();
                Communication.EnvoyerTrame(trameEnvoi);
                trameRecue = Communication.LireReponse();

                if (trameRecue.Length > 0)
                {
                    Array.Resize(ref trameRecue, 12);

                    resultat = VerificationTrameRecue(support, (byte)CodesCommandesRF.GestionCompteurImpulsions, trameRecue);

                    if (resultat)
                    {
                        _puissanceSignal = trameRecue[4];
                        _niveauPile = trameRecue[5];
                        valeurCompteur = (trameRecue[8] * 256) + trameRecue[9];
                    }
                }
                else
                {
                    resultat = false;
                }
                Communication.Fermer();
            }

            return resultat;
        }

        public bool ResetBase(int tempsReset)
        {
            byte[] trameEnvoi = new byte[7];

            int wCheck = 0;
            bool resetBase = false;


            trameEnvoi[0] = 0xFF;                           // ID du Support ID
            trameEnvoi[1] = (byte)0x0F;     // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = 0x00;                                                        // Numero de la base RF

            wCheck = CalculCheckSum(trameEnvoi);
            trameEnvoi[trameEnvoi.Length - 2] = (byte)(wCheck / 256);
            trameEnvoi[trameEnvoi.Length - 1] = (byte)(wCheck % 256);

            Communication.Ouvrir();

            try
            {
                Communication.PurgeBuffers();

                if (Communication.EnvoyerTrame(trameEnvoi))
                {
                    resetBase = true;
                }
            }
            catch (System.Exception err)
            {
#if DEBUG
                ErrorTrace.AddWarning("", err);
#endif
            }

            Communication.Fermer();

            System.Threading.Thread.Sleep(tempsReset);

            return resetBase;
        }

        public static Image GetImage(String name)
        {
#if DEBUG
            Debug.WriteLine("IMG NAME : " + name);
#endif

            return (Image)Ressources.Images_Kistock.ResourceManager.GetObject(name);
        }

        public bool LectureGatewayMACAddress(byte numeroAppareil, ref byte[] macAddress, ref int puissanceSignal)
        {
            byte[] trameEnvoi = new byte[7];
            byte[] trameRecue = null;
            int checkSum = 0;
            int reponse = 0;
            bool resultat = false;

            trameEnvoi[0] = (byte)_support;                          // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.Lecture_AdresseMAC;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;                           // Numero de la base RF 

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));

            if (Communication.Ouvrir())
            {
                Communication.PurgeBuffers();

                if (Communication.EnvoyerTrame(trameEnvoi))
                {
                    trameRecue = Communication.LireReponse();
                }

                if (trameRecue != null && trameRecue.Length > 3)
                {
                    Array.Resize(ref trameRecue, (trameRecue[2] * 256) + trameRecue[3] + 6);

                    resultat = VerificationTrameRecue((byte)_support, (byte)CodesCommandesRF.Lecture_AdresseMAC, trameRecue);

                    if (resultat)
                    {
                        int indiceTrame = 0;
                        // Puissance Signal
                        puissanceSignal = trameRecue[4];

                        // MAC ADDRESS
                        macAddress = new byte[6];
                        indiceTrame = 6;

                        for (int i = 0; i <= macAddress.Length - 1; i++)
                            macAddress[i] = trameRecue[indiceTrame + i];
                    }
                    else
                    {
                        reponse = 0;
                    }
                }
                else
                {
                    resultat = false;
                }
            }
            Communication.Fermer();

            return resultat;
        }

        public bool EcritureGatewayIPAddress(byte numeroAppareil, byte[] ipAddress, int port, byte[] subnetMask, byte[] ipGateway, ref int puissanceSignal)
        {
            byte[] trameEnvoi = new byte[21];
            byte[] trameRecue = null;
            int checkSum = 0;
            int reponse = 0;
            bool resultat = false;

            trameEnvoi[0] = (byte)_support;                          // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.Ecriture_ParametresIP;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;                           // Numero de la base RF 

            int index = 5;

            // IP Address
            for (int i = 0; i <= ipAddress.Length - 1; i++)
            {
                trameEnvoi[index] = ipAddress[i];
                index++;
            }

            // Port
            trameEnvoi[index] = (byte)((port / 256));
            trameEnvoi[index + 1] = (byte)((port % 256));
            index += 2;

            // Subnetmask
            for (int i = 0; i <= subnetMask.Length - 1; i++)
            {
                trameEnvoi[index] = subnetMask[i];
                index++;
            }

            // Gateway
            for (int i = 0; i <= ipGateway.Length - 1; i++)
            {
                trameEnvoi[index] = ipGateway[i];
                index++;
            }

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));

            resultat = Communication.Ouvrir();

            if (resultat)
            {
                Communication.PurgeBuffers();

                resultat = Communication.EnvoyerTrame(trameEnvoi);

                if (resultat)
                {
                    trameRecue = Communication.LireReponse();

                    if (trameRecue.Length > 0)
                    {
                        Array.Resize(ref trameRecue, (trameRecue[2] * 256) + trameRecue[3] + 6);

                        resultat = VerificationTrameRecue((byte)_support, (byte)CodesCommandesRF.Ecriture_ParametresIP, trameRecue);

                        if (resultat)
                        {
                            puissanceSignal = trameRecue[4];

                            if (trameRecue[6] == 0x4F)
                            {
                                reponse = trameRecue.Length;
                            }
                            else
                            {
                                resultat = false;
                                reponse = 0;
                            }
                        }
                        else
                        {
                            reponse = 0;
                        }
                    }
                    else
                    {
                        resultat = false;
                    }
                }
            }
            Communication.Fermer();

            return resultat;
        }

        public bool LectureGatewayIPAddress(byte numeroAppareil, ref byte[] ipAddress, ref int port, ref byte[] subnetMask, ref byte[] ipGateway, ref int puissanceSignal)
        {
            byte[] trameEnvoi = new byte[7];
            byte[] trameRecue = null;
            int checkSum = 0;
            bool resultat = false;

            trameEnvoi[0] = (byte)_support;                           // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.Lecture_ParametresIP;        // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;         // Numero de la base RF

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));

            resultat = Communication.Ouvrir();

            if (resultat)
            {
                Communication.PurgeBuffers();

                resultat = Communication.EnvoyerTrame(trameEnvoi);

                if (resultat)
                {
                    trameRecue = Communication.LireReponse();

                    if (trameRecue.Length > 3)
                    {
                        Array.Resize(ref trameRecue, (trameRecue[2] * 256) + trameRecue[3] + 6);
                        resultat = VerificationTrameRecue((byte)_support, (byte)CodesCommandesRF.Lecture_ParametresIP, trameRecue);

                        if (resultat)
                        {
                            int indiceTrame = 0;

                            // Puissance Signal
                            puissanceSignal = trameRecue[4];

                            // IP ADRESS
                            ipAddress = new byte[4];
                            indiceTrame = 6;

                            for (int i = 0; i <= ipAddress.Length - 1; i++)
                                ipAddress[i] = trameRecue[indiceTrame + i];

                            // PORT
                            indiceTrame = 10;
                            port = trameRecue[indiceTrame] * 256 +trameRecue[indiceTrame+1];

                            // SUBNET MASK
                            subnetMask = new byte[4];
                            indiceTrame = 12;

                            for (int i = 0; i <= subnetMask.Length - 1; i++)
                                subnetMask[i] = trameRecue[indiceTrame + i];

                            // GATEWAY
                            ipGateway = new byte[4];
                            indiceTrame = 16;

                            for (int i = 0; i <= ipGateway.Length - 1; i++)
                                ipGateway[i] = trameRecue[indiceTrame + i];
                        }
                        else
                        {

                            resultat = false;

                        }
                    }
                    else
                    {
                        resultat = false;

                    }
                }
            }
            Communication.Fermer();

            return resultat;
        }

        public bool IdentificationAppareil(byte numeroAppareil, ref byte[] tabIdentification, ref int puissanceSignal, ref int niveauPile, bool needReveilRF)
        {
            byte[] trameEnvoi = new byte[7];
            byte[] trameRecue = null;
            int checkSum = 0;

            bool resultat = false;

            trameEnvoi[0] = (byte)_support;                          // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.Identification_Appareil;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;                           // Numero de la base RF 

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum >> 8) & 0xFF);
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)(checkSum & 0xFF);

            resultat = Communication.Ouvrir();

            if (resultat)
            {
                Communication.PurgeBuffers();
                resultat = Communication.EnvoyerTrame(trameEnvoi);

                if (resultat)
                {
                    trameRecue = Communication.LireReponse();

                    if (trameRecue.Length > 0)
                    {
                        Array.Resize(ref trameRecue, (trameRecue[2] * 256) + trameRecue[3] + 6);
                        resultat = VerificationTrameRecue((byte)_support, (byte)CodesCommandesRF.Identification_Appareil, trameRecue);

                        if (resultat)
                        {
                            puissanceSignal = trameRecue[4];

                            niveauPile = trameRecue[5];

                            int reponse = trameRecue.Length;


                            tabIdentification = new byte[13];

                            for (int i = 0; i <= tabIdentification.Length - 1; i++)
                            {
                                tabIdentification[i] = trameRecue[i + 6];
                            }
                        }
                        else
                        {
                            tabIdentification = null;
                        }
                    }

                    else
                    {
                        resultat = false;
                    }
                }
                else
                {
                    resultat = false;
                }
            }

            else
            {
                resultat = false;
            }

            Communication.Fermer();

            return resultat;
        }

        public bool VerificationTrameRecue(byte support, byte codeCommande, byte[] trameRecue)
        {
            bool resultat = false;

            bool verifIdTrame = VerifIdTrame(support, codeCommande, trameRecue);
            bool verifLgTrame = VerifLgTrame(trameRecue);
            bool verifCheckSum = VerifCheckSum(trameRecue);

            if (verifIdTrame && verifLgTrame && verifCheckSum)
                resultat = true;
            else
            {
                if (!verifCheckSum)
                {
#if DEBUG
                    ErrorTrace.AddWarning("(!verifCheckSum)", new ErrorTrace());
#endif

                    resultat = false;
                }
                else if (!verifLgTrame)
                {
#if DEBUG
                    ErrorTrace.AddWarning("!verifLgTrame", new ErrorTrace());
#endif

                    resultat = false;
                }
                else if (!verifIdTrame)
                {
#if DEBUG
                    ErrorTrace.AddWarning("!verifIdTrame", new ErrorTrace());
#endif

                    resultat = false;
                }
            }

            return resultat;
        }
        #endregion

        #region Vérifications

        public static bool VerifIdTrame(byte supportCde, byte idCde, byte[] trame)
        {
            bool id = false;
            if (trame != null)
            {
                if (trame.Length > 2)
                {
                    if ((supportCde == trame[0]) && (idCde == trame[1]))
                    {
                        id = true;
                    }
                }
            }

            return id;
        }

        public static bool VerifLgTrame(byte[] trame)
        {
            bool LgTrame = false;

            if (trame != null)
            {
                if (trame.Length > 2)
                {
                    if (trame.Length - 6 == (trame[2] * 256) + trame[3])
                    {
                        LgTrame = true;
                    }
                }
            }

            return LgTrame;
        }

        public static bool VerifCheckSum(byte[] trame)
        {
            bool CheckSum = false;
            int sum = 0;

            if (trame != null)
            {
                if (trame.Length > 2)
                {
                    for (int i = 0; i < trame.Length - 2; i++)
                    {
                        sum += trame[i];
                    }
                    sum = sum % 65536;

                    if (((trame[(trame.Length - 2)] * 256) + trame[(trame.Length - 1)]) == sum)
                    {
                        CheckSum = true;
                    }
                }
            }

            return CheckSum;
        }

        private bool DemarrerOuArreterCampagne(byte departOuArret)
        {
            byte[] trameEnvoi = new byte[8];
            byte[] trameRecue = null;
            int checkSum = 0;
            bool reponse = false;

            trameEnvoi[0] = (byte)_support;                          // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.DepartOuArret_Campagne;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = _numeroRF;                           // Numero de la base RF 
            trameEnvoi[5] = departOuArret;

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));

            if (Communication.Ouvrir())
            {
                Communication.PurgeBuffers();

                Communication.EnvoyerTrame(trameEnvoi);
                trameRecue = Communication.LireReponse();

                if (trameRecue.Length > 4)
                {
                    _puissanceSignal = trameRecue[4];
                    _niveauPile = trameRecue[5];
                    reponse = true;
                }
                else
                {
                    reponse = false;
                }
            }
            Communication.Fermer();

            return reponse;
        }
        
        private bool LectureEnteteCampagne()
        {
            int reponse = 0;

            bool resultat = true;

            try
            {


                byte[] trameEnvoi = new byte[8];
                byte[] trameRecue = null;
                int checkSum = 0;

                trameEnvoi[0] = (byte)_support;                          // ID du Support ID
                trameEnvoi[1] = (byte)CodesCommandesRF.Lecture_EnteteCampagne;    // Code Fonction
                trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
                trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
                trameEnvoi[4] = _numeroRF;                           // Numero de la base RF 
                trameEnvoi[5] = 0x00;                                                        // Index de la campagne navette

                checkSum = CalculCheckSum(trameEnvoi);
                trameEnvoi[(trameEnvoi.Length - 2)] = (byte)(checkSum / 256);
                trameEnvoi[(trameEnvoi.Length - 1)] = (byte)(checkSum % 256);

                _communication.EnvoyerTrame(trameEnvoi);
                System.Threading.Thread.Sleep(500);
                trameRecue = _communication.LireReponse();

                if (trameRecue.Length > 4)
                {
                    _puissanceSignal = trameRecue[4];
                    _niveauPile = trameRecue[5];
                    reponse = trameRecue.Length;
                    _mapping = new byte[(trameRecue.Length - 6 - 3)];
                    Array.Copy(trameRecue, 7, _mapping, 0, _mapping.Length);
                }
                else
                    resultat = false;
            }
            catch (System.Exception)
            {

                resultat = false;
            }
            return resultat;
        }

        private bool LectureEnteteCampagneTramesCourtes()
        {
            bool resultat = false;
            int checkSum = 0;
            int tailleTrame = 49; // octets max lus par trame courte
            int indiceTrame = 0;
            int nbTramesCourtes = 5; // 245 octets lus
            bool commandeLectureAvecIndicesEtTaille=true;
            byte commandeLecture = (byte)CodesCommandesRF.Lecture_EnteteCampagne_Short;

            
            _mapping = new byte[245];

            // lectures de 49 octets max, 5 tours

            int compteurEchecRensseignerEntree = 2;
            for (int i = 0; i < nbTramesCourtes; i++)
            {
                compteurEchecRensseignerEntree=2;

                try
                {
                    while (compteurEchecRensseignerEntree>0)
                    {
                        byte[] trameEnvoi = null;
                        if (commandeLectureAvecIndicesEtTaille)
                        {
                            trameEnvoi = new byte[11];
                        }
                        else
                        {
                            trameEnvoi = new byte[8];
                        }

                        byte[] trameRecue = null;


                        trameEnvoi[0] = (byte)_support;
                        trameEnvoi[1] = commandeLecture;
                        trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);
                        trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);
                        trameEnvoi[4] = _numeroRF;
                        trameEnvoi[5] = 0x00;
                        if (commandeLectureAvecIndicesEtTaille)
                        {
                            indiceTrame = (i * tailleTrame);

                            trameEnvoi[6] = (byte)(indiceTrame / 256);    // Indice dans le mapping poids fort
                            trameEnvoi[7] = (byte)(indiceTrame % 256);    // Indice dans le mapping poids faible
                            trameEnvoi[8] = (byte)(tailleTrame); // Nombre d'octets à récupérer
                        }

                        checkSum = CalculCheckSum(trameEnvoi);
                        trameEnvoi[(trameEnvoi.Length - 2)] = (byte)(checkSum / 256);
                        trameEnvoi[(trameEnvoi.Length - 1)] = (byte)(checkSum % 256);

                        _communication.PurgeBuffers();
                        if (_communication.EnvoyerTrame(trameEnvoi))
                        {
                            trameRecue = _communication.LireReponse();

                            if (trameRecue.Length > 0)
                            {
                                Array.Resize(ref trameRecue, (trameRecue[2] * 256) + trameRecue[3] + 6);
                                resultat = VerificationTrameRecue((byte)_support, commandeLecture, trameRecue);

                                if (resultat)
                                {
                                    _puissanceSignal = trameRecue[4];
                                    _niveauPile = trameRecue[5];


                                    int numCampagneNavette = trameRecue[6];

                                    if (numCampagneNavette != _numeroRF)
                                        resultat = false;
                                    else
                                    {
                                        for (int j = 0; j <= trameRecue.Length - 9; j++)
                                        {
                                            _mapping[j + i * tailleTrame] = trameRecue[j + 7];
                                        }

                                        break;
                                    }
                                }
                                else
                                {
                                    resultat = false;
                                }
                            }
                            else
                                resultat = false;
                        }
                        else
                            resultat = false;

                        if (!resultat)
                            compteurEchecRensseignerEntree--;
                    }

                    if (compteurEchecRensseignerEntree == 0)
                    {
                        resultat = false;
                        break;
                    }
                }
                catch (Exception myException)
                {
#if DEBUG
                    ErrorTrace.AddError("", myException);
#endif

                    resultat = false;
                }
            }

            return resultat;
        }

        public bool EcritureEnteteCampagneMulti(Avancement progression, byte support, byte numeroAppareil, byte[] enteteConfig, ref int puissanceSignal, ref int niveauPileF)
        {
            progression(0, progressState.boucle_off);
            progression(1, progressState.maximum);

            progression(1, progressState.incremente);
            bool resultat = this.EcritureEnteteCampagne(Convert.ToByte(support), numeroAppareil, 0, enteteConfig, ref puissanceSignal, ref niveauPileF, false);
            progression(1, progressState.incremente);

            return resultat;
        }

        private bool EcritureEnteteCampagne(byte support, byte numeroAppareil, byte indicecampagne, byte[] enteteConfig, ref int puissanceSignal, ref int niveauPile, bool needReveilRF)
        {


            bool resultat = false;
            int nbOctets = 0;

            int longueurEntete;
            int octetsRestant;
            
            longueurEntete = 128;

            if(((Slave)slave as DeviceNornerenKistockUsbRf).ShortRfFrames)
            {
                longueurEntete = 50;
            }

            octetsRestant = 21;
            while (enteteConfig.Length != octetsRestant)
            {
                _communication.Ouvrir();
                System.Threading.Thread.Sleep(1000);

                if (enteteConfig.Length - octetsRestant > longueurEntete)
                    nbOctets = longueurEntete;
                else
                    nbOctets = enteteConfig.Length - octetsRestant;

                resultat = EcritureSousPartieEntete(support, numeroAppareil, indicecampagne, enteteConfig, octetsRestant, nbOctets, ref puissanceSignal, ref niveauPile, needReveilRF);

                if (resultat)
                    octetsRestant += nbOctets;
                else
                    break;

            }

            _communication.Fermer();
            

            return resultat;
        }

        private bool EcritureSousPartieEntete(byte support, byte numeroAppareil, byte indicecampagne, byte[] enteteConfig, int offset, int nbOctets, ref int puissanceSignal, ref int niveauPile, bool needReveilRF)
        {
            int reponse = 0;
            bool resultat = false;

            byte[] trameEnvoi = new byte[6 + nbOctets + 3];
            byte[] trameRecue = null;
            int checkSum = 0;

            trameEnvoi[0] = support;                           // ID du Support ID
            trameEnvoi[1] = (byte)CodesCommandesRF.Ecriture_EnteteCampagne;     // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;                                    // Numero de la base RF 

            trameEnvoi[5] = (byte)(offset / 256); // Adresse configuration  de la condition POIDS FORT 
            trameEnvoi[6] = (byte)(offset % 256); // Adresse configuration de la condition POIDS FAIBLE 
            for (int i = 0; i <= nbOctets - 1; i++)
            {
                trameEnvoi[7 + i] = enteteConfig[offset + i];
            }

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)(checkSum / 256);
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)(checkSum % 256);

            Communication.PurgeBuffers();

            Communication.EnvoyerTrame(trameEnvoi);

            System.Threading.Thread.Sleep(1000);

            trameRecue = Communication.LireReponse();
            if (trameRecue.Length > 4)
            {
                puissanceSignal = trameRecue[4];
                niveauPile = trameRecue[5];
                if (trameRecue[7] == 0x4F)
                {
                    reponse = trameRecue.Length;
                    resultat = true;
                }
                else
                {
                    resultat = false;
                    reponse = 0;
                }
            }
            else
                resultat = false;

            return resultat;
        }

        private int CalculCheckSum(byte[] trame)
        {
            int resultat = 0;
            if (trame != null && trame.Length > 2)
            {
                for (int i = 0; i <= trame.Length - 3; i++)
                {
                    resultat += trame[i];
                }
            }

            return resultat % 65536;
        }

        private bool SetHorloge(byte support, byte numeroAppareil, System.DateTime dateSynchronisation, ref int puissanceSignal, ref int niveauPile, bool needReveilRF)
        {
            byte[] trameEnvoi = new byte[15];
            byte[] trameRecue = null;

            int checkSum = 0;
            int reponse = 0;

            trameEnvoi[0] = support;      // ID du Support ID
            trameEnvoi[1] = (byte)CodesCommandesRF.Synchronisation_Horloge;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);   // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);   // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = numeroAppareil;                           // Numero de la base RF 

            int date = dateSynchronisation.Day * 1000000 + dateSynchronisation.Month * 10000 + dateSynchronisation.Year;

            int L = date;

            trameEnvoi[5] = System.Convert.ToByte(L / 0x1000000);
            L %= 0x1000000;
            trameEnvoi[6] = System.Convert.ToByte(L / 0x010000);
            L %= 0x010000;

            trameEnvoi[7] = System.Convert.ToByte(L / 0x00100);
            L %= 0x00100;
            trameEnvoi[8] = System.Convert.ToByte(L);


            int heure = dateSynchronisation.Hour * 10000 + dateSynchronisation.Minute * 100 + dateSynchronisation.Second;

            L = heure;
            trameEnvoi[9] = System.Convert.ToByte(L / 0x1000000);
            L %= 0x1000000;
            trameEnvoi[10] = System.Convert.ToByte(L / 0x010000);
            L %= 0x010000;
            trameEnvoi[11] = System.Convert.ToByte(L / 0x100);
            L %= 0x100;
            trameEnvoi[12] = System.Convert.ToByte(L);



            checkSum = this.CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));

            Communication.Ouvrir();
            Communication.PurgeBuffers();

            Communication.EnvoyerTrame(trameEnvoi);

            System.Threading.Thread.Sleep(100);

            trameRecue = Communication.LireReponse();
            Communication.Fermer();

            if (trameRecue.Length > 6)
            {
                puissanceSignal = trameRecue[4];
                niveauPile = trameRecue[5];
                if (trameRecue[7] == 0x4F)
                {
                    reponse = trameRecue.Length;
                }
                else
                    reponse = 0;
            }

            return reponse > 0;
        }

        public bool GetHorloge(ref System.DateTime dateEtHeure)
        {
            byte[] trameEnvoi = new byte[7];
            byte[] trameRecue = null;
            int checkSum = 0;
            int reponse = 0;
            bool resultat = false;

            trameEnvoi[0] = (byte)_support;                           // ID du Support
            trameEnvoi[1] = (byte)CodesCommandesRF.Lecture_Horloge;    // Code Fonction
            trameEnvoi[2] = (byte)((trameEnvoi.Length - 6) / 256);    // Taille de la trame sur 1 octet de poids fort
            trameEnvoi[3] = (byte)((trameEnvoi.Length - 6) % 256);    // Taille de la trame sur 1 octet de poids faible
            trameEnvoi[4] = _numeroRF;                                    // Numero de la base RF 

            checkSum = CalculCheckSum(trameEnvoi);
            trameEnvoi[(trameEnvoi.Length - 2)] = (byte)((checkSum / 256));
            trameEnvoi[(trameEnvoi.Length - 1)] = (byte)((checkSum % 256));


            Communication.Ouvrir();
            Communication.PurgeBuffers();

            resultat = Communication.EnvoyerTrame(trameEnvoi);

            trameRecue = Communication.LireReponse();
            Communication.Fermer();

            if (trameRecue.Length > 0)
            {
                System.Array.Resize(ref trameRecue, 17);
                resultat = VerificationTrameRecue((byte)_support, (byte)CodesCommandesRF.Lecture_Horloge, trameRecue);

                if (resultat)
                {
                    reponse = trameRecue.Length;
                    try
                    {
                        dateEtHeure = DateTime8octetsDeTrame(trameRecue, 7);
                    }
                    catch (System.Exception err)
                    {
#if DEBUG
                        ErrorTrace.AddError("", err);
#endif

                        reponse = 0;
                        resultat = false;
                    }
                }
                else
                {
                    reponse = 0;

                }
            }
            else
            {
                resultat = false;

            }

            return resultat;
        }
        #endregion

        #region Utilitaires

        private string RecupSondesCompatibles(int idVoie)
        {
            string listeSonde = "";
            ResourceManager rm = Ressources.Compatibilite_Kistock.ResourceManager;

            listeSonde = (string)rm.GetObject("Product_" + ((int)_type).ToString() + "_v" + idVoie);

            return listeSonde;
        }

        private string RecupListeUnitesCompatibles(int idVoie, int idSonde)
        {
            string listeUnite = "";
            ResourceManager rm = Ressources.Compatibilite_Kistock.ResourceManager;

            listeUnite = (string)rm.GetObject("Product_" + ((int)_type).ToString() + "_v" + idVoie.ToString() + "_u" + idSonde.ToString());

            return listeUnite;
        }

        private bool VerifDate(byte[] valeur, out DateTime date)
        {
            bool resultat = false;
            date = default;

            try
            {
                date = new DateTime(valeur[2] + 2000, valeur[1], valeur[0], valeur[3], valeur[4], valeur[5]);

                resultat = true;
            }
            catch (System.Exception err)
            {
#if DEBUG
                ErrorTrace.AddError("", err);
#endif

                resultat = false;
            }



            return resultat;
        }

        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            if(((Slave)slave as DeviceNornerenKistockUsbRf).ShortRfFrames && _support==2)
            {
                LectureEnteteCampagneTramesCourtes();
            }
            else
            {
                LectureEnteteCampagne();
            }
            
            if (_mapping.Length > 4)
            {
                _type = (Type_Appareil)ConvUtils.CalculEntierDeTrame(_mapping, 0);
                if ((int)_type > 0)
                {
                    System.Collections.BitArray bits = new System.Collections.BitArray(new int[] { (int)_type });
                    if (System.Enum.IsDefined(typeof(Type_Appareil), _type))
                    {
                        _designation = System.Enum.GetName(typeof(Type_Appareil), _type).Replace("_", " ");
                        _capacite = RecupCapaciteKistock();

                        _classe = (Classe_Appareil)((Convert.ToInt32(bits[2]) +
                                                   (Convert.ToInt32(bits[3]) * 2) +
                                                   (Convert.ToInt32(bits[4]) * 4) +
                                                   (Convert.ToInt32(bits[5]) * 8)) * 0x04);
                        _afficheur = bits[12] | bits[13];
                    }
                    else
                    {
                        _mapping = new byte[0];
                    }
                }

            }
        }

        public System.DateTime DateTime8octetsDeTrame(byte[] trame, Int32 indiceDate)
        {
            DateTime date = new DateTime();
            Int32 lsEntier8Octet = CalculEntierDeTrame(trame, indiceDate);
            Int32 lsEntier8Octet2 = CalculEntierDeTrame(trame, indiceDate + 4);

            if (lsEntier8Octet != 0)
            {
                Int32 jj = lsEntier8Octet / 1000000;
                lsEntier8Octet = lsEntier8Octet - (jj * 1000000);
                Int32 mm = lsEntier8Octet / 10000;
                lsEntier8Octet = lsEntier8Octet - (mm * 10000);
                Int32 aa = lsEntier8Octet;

                Int32 hh = lsEntier8Octet2 / 10000;
                lsEntier8Octet2 = lsEntier8Octet2 - (hh * 10000);
                Int32 nn = lsEntier8Octet2 / 100;
                lsEntier8Octet2 = lsEntier8Octet2 - (nn * 100);
                Int32 ss = lsEntier8Octet2;

#if DEBUG
                Console.Out.WriteLine("jj : " + jj + " mm : " + mm + " aa : " + aa + " hh : " + hh + " nn : " + nn + " ss : " + ss);
#endif


                try
                {
                    date = new DateTime(aa, mm, jj, hh, nn, ss);
                }
                catch (System.Exception)
                {
#if DEBUG
                    ErrorTrace.AddWarning("", new ErrorTrace());
#endif

                    date = new System.DateTime(1970, 1, 1, 0, 0, 0);
                }
            }
            else
            {
                date = new System.DateTime(1970, 1, 1, 0, 0, 0);
            }
            return date;
        }

        public Int32 CalculEntierDeTrame(byte[] trame, Int32 indiceEntier)
        {
            Int32 LsEntier = 0;
            try
            {
                LsEntier = trame[indiceEntier + 0] * 0x1000000 +
                           trame[indiceEntier + 1] * 0x010000 +
                           trame[indiceEntier + 2] * 0x000100 +
                           trame[indiceEntier + 3];
            }
            catch (System.Exception err)
            {
#if DEBUG
                ErrorTrace.AddError("", err);
#endif

                LsEntier = 0;
            }
            return LsEntier;
        }
        #endregion Utilitaires
    }
}
