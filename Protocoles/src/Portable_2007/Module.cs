namespace Protocoles.Portable_2007
{
    using System;
    using Communications;

    public static class Module
    {

        #region "Routines"

        /// <summary>
        /// Writes a 16-bit checksum into the last two bytes of the frame, high byte first. It is
        /// the plain sum of every byte before those two. Example: bytes 0x01, 0xFF, 0x10 sum to
        /// 272, which gives 0x01 then 0x10. The frame is changed in place. Frames of two bytes or
        /// fewer are left untouched and return false.
        /// </summary>
        internal static bool CalculCKSUM(ref byte[] trame)
        {
            bool bRet = true;
            if (trame.Length > 2)
            {
                int c = 0;
                // The sum is an int and is not masked. Past 65535 (about 257 bytes at 0xFF), the
                // cast on c / 256 drops the upper bits.
                for (int i = 0; i < trame.Length - 2; i++)
                    c += trame[i];
                trame[trame.Length - 2] = (byte)(c / 256);
                trame[trame.Length - 1] = (byte)(c % 256);
            }
            else
                bRet = false;
            return (bRet);
        }

        #endregion

        #region "Types de données"

        /// <summary>
        /// Command codes carried in the frame. VerifTrame only accepts a byte defined in this enum,
        /// so a new device command must be added here before its replies can pass.
        /// </summary>
        public enum Commandes : byte {

            Inconnue = 0x00,                                // Commande inconnue
            Appairage_appareil = 0x90,
            Lecture_adresse = 0xA0,                         // Lecture de l'espace mémoire
            Ecriture_adresse = 0xA1,                        // Ecriture de l'espace mémoire
            Date_heure = 0xB0,                              // Lecture/écriture de l'horloge de l'appareil
            Synchronisation = 0xB1,                         // Ecriture de l'horloge
            Identification_produit = 0xC0,                  // Identification (références , version logiciel, état de l'intervention ajustage / étalonnage)
            Proprietes_sonde = 0xC1,                        // Propriétés des voies de chaque sonde composant la mesure
            Listing_campagnes = 0xD0,                       // Listing des campagnes présentes dans la mémoire
            Lecture_entete_campagne_temporelle = 0xD1,      // Lecture l'entête d'une campagne temporelle
            Suppression_campagnes = 0xD2,                   // Suppression des campagnes présentes dans la mémoire
            Lecture_valeurs_campagne_temporelle = 0xD3,     // Lecture des valeurs d'une campagne temporelle
            Ecriture_entete_campagne_ponctuelle = 0xE0,     // Ecriture de l'entête d'une campagne ponctuelle
            Ecriture_lieux_campagne_ponctuelle = 0xE1,      // Ecriture des points de mesures d'une campagne ponctuelle
            Lecture_entete_campagne_ponctuelle = 0xE2,      // Lecture de l'entête d'une campagne ponctuelle
            Lecture_lieu_campagne_ponctuelle = 0xE3,        // Lecture d'un point de mesure d'une campagne ponctuelle
        };

        /// <summary>
        /// Target of a request within the instrument. When the frame is too short to hold this
        /// byte, CommandeEnvoyerEventArgs reports Appareil.
        /// </summary>
        public enum Destinations : byte
        {

            //
            // Destinations relative au module 
            //
            Sonde_1 = 0x01,                                  // Numéro de l'emboitable sonde sur les produits multisondes
            Sonde_2 = 0x02,                                  // Numéro de l'emboitable sonde sur les produits multisondes
            Module_arriere = 0x03,                           // Connecteur de communication derrière l'appareil
            Appareil = 0x04,                                // Sur l'appareil (sonde interne)
            Sonde_RF = 0x05                           // Sonde Radio Fréquence ou sonde WiFi
        };

        /// <summary>
        /// Values below 0x80 are return codes sent by the device. Erreur_Communication_Fermer is
        /// produced locally when the link is not open, and never comes from a frame.
        /// </summary>
        public enum ResultatsComm : byte
        {

            //
            // Codes retour de l'appareil
            //
            Ok = 0x00,
            Erreur_CKSUM = 0x01,
            Erreur_Longueur = 0x02,
            Erreur_Commande_Inconnue = 0x03,
            Erreur_Param_Inconnue = 0x04,
            Erreur_Index = 0x05,
            Erreur_Adresse = 0x06,
            Erreur_Destination = 0x07,
            Erreur_Inconnue = 0x7F,

            //
            // Code retour   via l'API
            //
            Erreur_Communication_Fermer = 0xA1
        };

        /// <summary>
        /// Stored as int so that Aucune can be -1. Decoders cast a single frame byte into this
        /// type, so a value with no matching member passes through unnamed.
        /// </summary>
        public enum TypeMesure : int
        {
            //
            // Type de mesure
            //
            Aucune = -1,
            Temperature = 0,
            Temperature_PT100 = 1,
            Temperature_PT1000 = 2,
            Temperature_TK = 3,
            Temperature_TT = 4,
            Temperature_TJ = 5,
            Vitesse_Helice = 6,
            Debit_Helice = 7,
            Vitesse_Fil_Chaud = 8,
            Debit_Fil_Chaud = 9,
            Pression_Directe = 10,
            Vitesse_Debimo = 11,
            Debit_Debimo = 12,
            Vitesse_Pitot = 13,
            Debit_Pitot = 14,
            Vitesse_Rotation = 15,
            Dioxyde_Carbone = 16,
            Monoxyde_Carbone = 17,
            Humidite_Relative = 18,
            Pression_Atmospherique = 19,
            Courant = 20,
            Tension = 21,
            Humidite_Absolue = 22,
            Point_De_Rosee_Air = 23,
            Temperature_Humide = 24,
            Enthalpie = 25,
            Intensite_Lumineuse = 26,
            Wbgt = 27,
            Delta_T = 28,
            Vitesse_Autre = 29,
            Debit_Autre = 30,
            Point_De_Rosee_Contact = 31,
            Coefficient_U = 32,
            Temperature_Ambiante = 33,
            Temperature_Surface = 34,
            Temperature_Exterieure = 35,
            Concentration_Methane = 36,
            
        };

        public enum TypeCampagne : byte
        {
            Automatique = 0x01,
            Manuelle = 0x02,
            Ponctuelle = 0x03
        };

        //
        // Intervention réalisée sur la sonde
        //
        public enum TypeInterventions : byte
        {
            Aucune = 0x00,
            Ajustage = 0x01,
            Etalonnage = 0x02,
            Ajustage_et_Etalonnage = 0x03,
        };

        //
        // Définitions des unités.
        //
        public enum Unites : int
        {
            // Divers
            autre   = -1,
                
            aucune  =  0,

            // Température
            C       =  1,
            F       =  2,
            K       =  3,

            // Vélocité
            m_s     =  4,
            fpm     =  5,
            kmh     =  6,
            mph     =  7,
            Hz      =  8,
            tr_min  =  9,
            rpm     = 10,
                
            // Longueur
            m_min   = 11,
            in_min  = 12,

            // Volume
            m3_h    = 13,
            L_s     = 14,
            cfm     = 15,
            m3_s    = 16,

            // WBGT ET Humidité relative
            RH      = 17,
            C_td    = 18,
            F_td    = 19,
            C_tw    = 20,
            F_tw    = 21,

            // Air Sec
            g_kg    = 22,
            kJ_kg   = 23,

            // Pression
            bar     = 24,
            PSI     = 25,
            mmH2O   = 26,
            mmHg    = 27,
            Pa      = 28,
            inWg    = 29,
            daPa    = 30,
            hPa     = 31,   
            kPa     = 32,
            mbar    = 33,

            // Dioxyde de Carbone et Monoxyde de Carbone
            ppm     = 34,

            // Lumière
            lux     = 35,

            // Bruit
            dB      = 36,

            // Mesures électriques
            mV      = 37,
            V       = 38,
            mA      = 39,
            A       = 40,
            ohms    = 41,

            // Alias
            wbgt    = 42,
            W_m2K   = 46,
            ppm_CH4 = 47,
            p_vol = 48,
            p_lel = 49,
        };

        /// <summary>
        /// Selects which duct fields of InfosLieu DecodeLectureLieuCampagnePonctuelle fills. Fields
        /// that do not apply to the chosen method are set to 0.
        /// </summary>
        public enum TypeCalculDebit : int
        {
            Aucun = -1,               // Le capteur ne permet pas le calcul de débit
            Section_Circulaire = 0,   // Le conduit est circulaire
            Section_Rectangulaire = 1,// Le conduit est rectangulaire
            Coefficient_Debit = 2,    // Le capteur de débit a un coefficient
            Facteur_K = 3             // Le capteur de débit a k facteurs
        }

        #endregion

        #region "Informations de base"

        /// <summary>
        /// numeroSerie is already formatted text. When no intervention was made, dateIntervention
        /// is set to 1970-01-01 rather than left at default.
        /// </summary>
        public struct InfosIdentification 
        {
            public int codeProduit;
            public string numeroSerie;
            public float versionSoft;
            public string infosSoft;
            public DateTime dateIntervention;
            public TypeInterventions typeIntervention;
            public InfosIdentification(int codeProduit, string numeroSerie, float versionSoft, string infosSoft,
                DateTime dateIntervention, TypeInterventions typeIntervention) {
                this.codeProduit = codeProduit;
                this.numeroSerie = numeroSerie;
                this.versionSoft = versionSoft;
                this.infosSoft = infosSoft;
                this.dateIntervention = dateIntervention;
                this.typeIntervention = typeIntervention;
            }
        }


        public struct InfosCampagne 
        {
            public TypeCampagne typeCampagne;
            public string nomCampagne;
            public InfosCampagne(TypeCampagne type, string nom) {
                typeCampagne = type;
                nomCampagne = nom;
            }
        }

        public struct InfosVoie 
        {
            public byte indexSondes;
            public byte numVoie;
            public TypeMesure typeMesure;
            public Unites unite;
            public byte nbDecimal;
            public InfosVoie(byte indexSondes, byte numVoie, TypeMesure typeMesure, Unites unite, byte nbDecimal) {
                this.indexSondes = indexSondes;
                this.numVoie = numVoie;
                this.typeMesure = typeMesure;
                this.unite = unite;
                this.nbDecimal = nbDecimal;
            }
        }

        #endregion
        

      
        #region "Catch (Capture) des réponses, requêtes et erreurs de communication via les moyens de communication compatible avec ICommunication."

        /// <summary>
        /// Reads fields by fixed position in the sent frame, with a fallback when the frame is too
        /// short: Inconnue, -1, or Appareil.
        /// </summary>
        public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
        {
            public Commandes Commande
            {
                get { Commandes cmd = Commandes.Inconnue; if (_trame.Length > 2) cmd = (Commandes)_trame[2]; return (cmd); }
            }

            public int Adresse
            {
                get { int adr = -1; if (_trame.Length > 4) adr = _trame[4]; return (adr); }
            }

            public Destinations Destinataire
            {
                get { Destinations dest = Destinations.Appareil; if (_trame.Length > 3) dest = (Destinations)_trame[3]; return (dest); }
            }

            public CommandeEnvoyerEventArgs(byte[] trame)
                : base(trame)
            {
                _trame = trame;
                _dateHeure = DateTime.Now;
            }
        }

        /// <summary>
        /// ResultatComm re-verifies the frame every time it is read, checking it against the
        /// command found at index 2.
        /// </summary>
        public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
        {
            public Commandes Commande
            {
                get { Commandes cmd = Commandes.Inconnue; if (_trame.Length > 2) cmd = (Commandes)_trame[2]; return (cmd); }
            }

            public int Adresse
            {
                get { int adr = -1; if (_trame.Length > 4) adr = _trame[4]; return (adr); }
            }

            public ResultatsComm ResultatComm
            {
                get
                {
                    ResultatsComm res = ResultatsComm.Erreur_Inconnue;
                    res = Decode.VerifTrame(_trame, this.Commande);
                    return (res);
                }
            }

            public ReponseRecuEventArgs(byte[] trame)
                : base(trame)
            {
                _trame = trame;
                _dateHeure = DateTime.Now;
            }
        }
        #endregion



        #region "Fonctions complémentaires"

        /// <summary>
        /// Filled from a spot-campaign location frame. Only the fields belonging to typeCalcul hold
        /// decoded values.
        /// </summary>
        public struct InfosLieu 
        {
            public string nomLieu;
            public TypeCalculDebit typeCalcul;// Le capteur a pour type de calcul de débit ...Circulaire ou Rectangullaire
            public float hauteurConduit;
            public float largeurConduit;
            public float diametreConduit;
            public float coeffDebit;
            public float facteurK;
            public float valeurTheorique;
            public float tolerance;
        }
        #endregion
        /// <summary>
        /// Shared by timed and spot campaigns. intervalle is 1 for spot campaigns. When the frame
        /// lacks an end date, dateHeureFin is derived from the start time plus (nbPoints-1) ×
        /// intervalle.
        /// </summary>
        public struct EnteteCampagne
        {
            public ushort intervalle;
            public DateTime dateHeureDepart;
            public DateTime dateHeureFin;
            public Boolean calculDebit;//Le paramétrage permet il un calcul du débit ?
            public byte methodeMesure;
            public ushort dureePoint;
            public Unites uniteValeurTheorique;
            public byte nbDecimalValeurTheorique;
            public ushort nbPoints;
            public InfosIdentification[] sondes;
            public InfosVoie[] voies;
        }
    }
}
