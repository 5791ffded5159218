/*
 * Defines the byte-level vocabulary of a frame protocol: enums for the destination, command,
 * result, format, unit and other codes carried in frames, plain structs that hold decoded device
 * data, and two event-argument classes that read fields out of a raw frame by fixed position. Both
 * sent and received frames are byte arrays. The event args read the destination at index 2, the
 * command at index 3 and an address at index 4, and each falls back to a default when the frame is
 * too short. CalculCKSUM writes the byte sum of a frame into its last two bytes, so it must run
 * after every other byte is in place. A received frame is checked by passing its raw bytes and
 * decoded command to Decode.VerifTrame.
 */
using System;
using Communications;

namespace Protocoles.Norneren
{
    /// <summary>
    /// Static container for the protocol's nested types and its internal checksum helper, so
    /// outside code refers to them as Module.Commandes, Module.ResultatsComm and so on.
    /// </summary>
    public static class Module
    {
        #region Enums

        #region Destinataire

        /// <summary>
        /// Values of the destination byte at frame index 2, as read back by the Destinataire
        /// property; PC is 0x00, which is also what Destinataire returns for a frame too short to
        /// hold that byte.
        /// </summary>
        public enum Destinations : byte
        {
            PC = 0x00,
            Appareil_classe_x = 0x40,
            Base = 0x50,
            Navette = 0x60,
            Sonde_Module = 0x80,
            Kistock = 0x90,
            Alarme = 0xA0,
            Repeteur = 0xB0,
            Autre = 0xF0
        }

        #endregion

        #region Orgaanes

        /* sequences*/
        public enum ActionsSequence : byte
        {
            /// <summary>
            /// Sequence-level actions take the codes 0 to 3 in declaration order.
            /// </summary>
            Nom = 0,
            Delai,
            Unite,
            SupprimerPaliers
        }
        public enum ActionsPalier : byte
        {
            /// <summary>
            /// Step-level actions reuse the same codes 0 to 3, so only the surrounding context
            /// tells a sequence action from a step action.
            /// </summary>
            Ajout = 0,
            Insertion,
            Modification,
            Suppression
        }
        /* actions des trames d'écriture de sequence : celles de la sequence puis celles des paliers */
        public enum ActionsEcritureSequence : byte
        {
            /// <summary>
            /// Each name is aliased to a byte from the two enums above, so the pairs Nom/Ajouter,
            /// Vitesse/Inserer, Unite/Modifier and SupprimerTout/Supprimer share the values 0, 1, 2
            /// and 3. Casting a byte to this enum cannot tell the members of a pair apart.
            /// </summary>
            Nom = (byte)ActionsSequence.Nom,
            Vitesse = (byte)ActionsSequence.Delai,
            Unite = (byte)ActionsSequence.Unite,
            SupprimerTout = (byte)ActionsSequence.SupprimerPaliers,
            Ajouter = (byte)ActionsPalier.Ajout,
            Inserer = (byte)ActionsPalier.Insertion,
            Modifier = (byte)ActionsPalier.Modification,
            Supprimer = (byte)ActionsPalier.Suppression
        }

        /// <summary>
        /// Sums every byte except the last two as a non-negative int and stores the total
        /// big-endian in the last two bytes (high byte, then low byte). Example: a 5-byte frame
        /// 0x01 0xFF 0x10 ? ? sums to 272, so it ends as 0x01 0x10. The frame needs room for those
        /// two trailing bytes before the call, and the call overwrites whatever they held. The
        /// method returns false and changes nothing when the frame has two bytes or fewer. A null
        /// array throws when Length is read.
        /// </summary>
        internal static bool CalculCKSUM(ref byte[] trame)
        {
            bool result = true;
            int CKSUM, i;

            // Only a frame with at least one payload byte in front of the two checksum slots gets
            // a checksum.
            if (trame.Length > 2)
            {
                CKSUM = 0;
                i = 0;
                // The loop stops two bytes before the end, so the checksum slots themselves are
                // not part of the sum.
                while (i < trame.Length - 2)
                {
                    CKSUM = CKSUM + (int)trame[i];
                    i++;
                }
                // Once the sum passes 65535, the high-byte cast keeps only the low 8 bits in the
                // default unchecked context, so the stored value is the sum modulo 65536.
                trame[trame.Length - 2] = (byte)(CKSUM / 256);
                trame[trame.Length - 1] = (byte)(CKSUM % 256);
            }
            else
            {
                result = false;
            }
            return result;
        }

        #endregion

        #endregion

        #region Structures

        #region Commandes Report

        /// <summary>
        /// Event data for an outgoing frame. It adds typed readers over the raw bytes kept by the
        /// base class, and every one of them checks the array length before indexing.
        /// </summary>
        public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
        {
            #region Accesseurs prives

            /// <summary>
            /// Reads the command code at index 3. Frames of 3 bytes or fewer give Inconnue. A byte
            /// with no matching member still casts, and yields an unnamed Commandes value rather
            /// than Inconnue.
            /// </summary>
            public Commandes Commande
            {
                get
                {
                    Commandes cmd = Commandes.Inconnue;
                    if (this._trame.Length > 3)
                    {
                        cmd = (Commandes)this._trame[3];
                    }
                    return cmd;
                }
            }

            #region HACK
            /// <summary>
            /// Reads index 4 as an unsigned value from 0 to 255. The sentinel -1 marks a frame of 4
            /// bytes or fewer, so callers must test for it before treating the result as an
            /// address.
            /// </summary>
            public int Adresse
            {
                get
                {
                    int adresse = -1;
                    if (this._trame.Length > 4)
                    {
                        adresse = this._trame[4];
                    }
                    return adresse;
                }
            }

            /// <summary>
            /// Reads the destination byte at index 2. A frame too short to hold it reports PC, the
            /// same value a real 0x00 destination would give.
            /// </summary>
            public Destinations Destinataire
            {
                get
                {
                    Destinations dest = Destinations.PC;
                    if (this._trame.Length > 2)
                    {
                        dest = (Destinations)this._trame[2];
                    }
                    return dest;
                }
            }
            #endregion

            #endregion

            #region Constructeurs

            /// <summary>
            /// Hands the frame to the base constructor, then sets the inherited _trame and
            /// _dateHeure fields directly. The timestamp is local time taken at construction, not
            /// at send time. The array is kept by reference, so later changes to it show up in the
            /// properties.
            /// </summary>
            public CommandeEnvoyerEventArgs(byte[] trame)
                : base(trame)
            {
                this._trame   = trame;
                this._dateHeure = DateTime.Now;
            }

            #endregion
        }

        /// <summary>
        /// Event data for an incoming frame. It reads the command and address at the same positions
        /// as the outgoing event args and adds a validity check.
        /// </summary>
        public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
        {
            #region Accesseurs prives

            /// <summary>
            /// Same rule as the outgoing side: index 3, or Inconnue when the frame has 3 bytes or
            /// fewer.
            /// </summary>
            public Commandes Commande
            {
                get
                {
                    Commandes cmd = Commandes.Inconnue;
                    if (this._trame.Length > 3)
                    {
                        cmd = (Commandes)this._trame[3];
                    }
                    return cmd;
                }
            }

            #region HACK
            /// <summary>
            /// Gives 0 to 255 from index 4, or -1 when the frame has 4 bytes or fewer.
            /// </summary>
            public int Adresse
            {
                get
                {
                    int adresse = -1;
                    if (this._trame.Length > 4)
                    {
                        adresse = this._trame[4];
                    }
                    return adresse;
                }
            }
            #endregion


            /// <summary>
            /// Delegates validation to Decode.VerifTrame, passing the raw frame and the command
            /// read from it. The check runs again on every read, because the result is not cached.
            /// </summary>
            public ResultatsComm ResultatComm
            {
                get
                {
                    ResultatsComm result = ResultatsComm.Erreur_Inconnue;
                    result = Decode.VerifTrame(this._trame, this.Commande);

                    return result;
                }
            }
            #endregion


            #region Constructeurs

            /// <summary>
            /// Stores the received bytes and stamps them with the local time of construction, which
            /// stands for the receive time only if the args are built as soon as the frame arrives.
            /// </summary>
            public ReponseRecuEventArgs(byte[] trame)
                : base(trame)
            {
                this._trame   = trame;
                this._dateHeure = DateTime.Now;
            }
            #endregion
        }

        #endregion

        #region byte

        /// <summary>
        /// Selects whether country codes are exchanged in two-letter or three-letter ISO form.
        /// </summary>
        public enum FormatISOCodePays : byte
        {
            Code_ISO_2_Lettres = 0x00,
            Code_ISO_3_Lettres = 0x01
        }

        /// <summary>
        /// Indexes the identification fields from 0 to 5. The first five line up, in order, with
        /// the fields of InfosIdentification.
        /// </summary>
        public enum ParametresIdentification : byte
        {
            Code_produit              = 0,
            Num_serie                 = 1,
            Vers_soft                 = 2,
            Build                     = 3,
            Info_soft                 = 4,
            Nouveau_num_serie         = 5
        }

        /// <summary>
        /// Command byte at frame index 3. Inconnue (0x00) is the default that both event-arg
        /// classes return for short frames. For most read/write pairs the write code is the read
        /// code plus one, for example 0xA0/0xA1 and 0xC4/0xC5.
        /// </summary>
        public enum Commandes : byte
        {
            Inconnue                               = 0x00,
            /// <summary>
            /// The ten specific codes 0x70 to 0x79 have no fixed meaning here. FonctionsLecture and
            /// FonctionsEcriture give them names, and some codes get more than one name.
            /// </summary>
            Commande_Specifique_1                  = 0x70,
            Commande_Specifique_2                  = 0x71,
            Commande_Specifique_3                  = 0x72,
            Commande_Specifique_4                  = 0x73,
            Commande_Specifique_5                  = 0x74,
            Commande_Specifique_6                  = 0x75,
            Commande_Specifique_7                  = 0x76,
            Commande_Specifique_8                  = 0x77,
            Commande_Specifique_9                  = 0x78,
            Commande_Specifique_10                 = 0x79,
            Lecture_Liste_Langues                  = 0x90,
            Ecriture_Langue                        = 0x91,
            Lecture_Traduction                     = 0x92,
            Ecriture_Traduction                    = 0x93,
            Lecture_Memoire                        = 0xA0,
            Ecriture_Memoire                       = 0xA1,
            Lecture_Liste_Composant                = 0xA2,
            Lecture_Composant                      = 0xA4,
            Ecriture_Composant                     = 0xA5,
            Lecture_Date_Heure                     = 0xB0,
            Ecriture_Date_heure                    = 0xB1,
            Lecture_Liste_Periph                   = 0xB2,
            Lecture_Registre                       = 0xB4,
            Ecriture_Registre                      = 0xB5,
            Lecture_Identification                 = 0xC0,
            Ecriture_Identification                = 0xC1,
            Lecture_Version_protocole              = 0xC2,
            Lecture_Nombre_Certif                  = 0xC3,
            Lecture_Certif                         = 0xC4,
            Ecriture_Certif                        = 0xC5,
            Lecture_Identification_Nouveau_format  = 0xC6,
            Lecture_Liste_Mesure                   = 0xD0,
            Ecriture_Liste_Mesure                  = 0xD1,
            Lecture_Mesure                         = 0xD2,
            Ecriture_Mesure                        = 0xD3,
            Demmarage_Arret_Mode_Ajustage          = 0xE1,
            Lecture_Nombre_Point_Ajustage          = 0xE2,
            Lecture_Point_Ajustage                 = 0xE4,
            Execution_Point_Ajustage               = 0xE5,
            Lecture_Etat_Point_Ajustage            = 0xE6,
            Ecriture_Etat_Point_Ajustage           = 0xE7,
            Lecture_Valeur_Spec_Ajustage           = 0xE8,
            Ecriture_Valeur_Spec_Ajustage          = 0xE9,
            Lecture_Liste_Point_Ajustage_Sortie    = 0xEA,
            Ecriture_Point_Ajustage_Sortie         = 0xEB,
            Lecture_Point_Ajustage_Sortie          = 0xEC,
            Bootloader_Init                        = 0xF1,
            Bootloader_Check_Synchro               = 0xF2,
            Bootloader_Erase                       = 0xF3,
            Bootloader_Read                        = 0xF4,
            Bootloader_Write                       = 0xF5,
            Bootloader_Read_Info                   = 0xF6,
            Erreur                                 = 0xFF
        }

        /// <summary>
        /// Codes 0x01 to 0x07 are frame-level errors. 0x7F is the generic fallback, and 0x96 and
        /// above are operation-specific errors.
        /// </summary>
        /// <summary>
        /// Codes fonction des trames de lecture : ceux des Commandes que les décodeurs attendent
        /// en réponse (Chronos et PQA : commandes spécifiques).
        /// </summary>
        public enum FonctionsLecture : byte
        {
            /// <summary>
            /// Every member is an alias of a Commandes value, so casting between the two enums
            /// through byte keeps the code unchanged.
            /// </summary>
            Identification = (byte)Commandes.Lecture_Identification,
            VersionProtocole = (byte)Commandes.Lecture_Version_protocole,
            NombreCertificats = (byte)Commandes.Lecture_Nombre_Certif,
            Certificat = (byte)Commandes.Lecture_Certif,
            DateHeure = (byte)Commandes.Lecture_Date_Heure,
            ListePeriph = (byte)Commandes.Lecture_Liste_Periph,
            Registre = (byte)Commandes.Lecture_Registre,
            ListeMesures = (byte)Commandes.Lecture_Liste_Mesure,
            Mesures = (byte)Commandes.Lecture_Mesure,
            Memoire = (byte)Commandes.Lecture_Memoire,
            ListeComposants = (byte)Commandes.Lecture_Liste_Composant,
            Composant = (byte)Commandes.Lecture_Composant,
            ListeLangues = (byte)Commandes.Lecture_Liste_Langues,
            Traduction = (byte)Commandes.Lecture_Traduction,
            NombrePointAjustage = (byte)Commandes.Lecture_Nombre_Point_Ajustage,
            PointAjustage = (byte)Commandes.Lecture_Point_Ajustage,
            EtatPointAjustage = (byte)Commandes.Lecture_Etat_Point_Ajustage,
            ValeurSpecAjustage = (byte)Commandes.Lecture_Valeur_Spec_Ajustage,
            ListePointAjustageSortie = (byte)Commandes.Lecture_Liste_Point_Ajustage_Sortie,
            PointAjustageSortie = (byte)Commandes.Lecture_Point_Ajustage_Sortie,
            /// <summary>
            /// NombreSequences and ListeCampagne both map to 0x70, and Sequence and Campagne both
            /// map to 0x71. Casting one of these bytes to FonctionsLecture gives back whichever
            /// name the runtime picks, and the value alone cannot say which meaning applies.
            /// </summary>
            NombreSequences = (byte)Commandes.Commande_Specifique_1,
            Sequence = (byte)Commandes.Commande_Specifique_2,
            TableEtalonnage = (byte)Commandes.Commande_Specifique_6,
            PointEtalonnage = (byte)Commandes.Commande_Specifique_7,
            ListeCampagne = (byte)Commandes.Commande_Specifique_1,
            Campagne = (byte)Commandes.Commande_Specifique_2,
            /// <summary>
            /// PointCampagne and ListePointsCampagne take 0x72 and 0x73, codes that
            /// FonctionsEcriture uses for Sequence and Paliers. The read and write enums must not
            /// be mixed for specific commands.
            /// </summary>
            PointCampagne = (byte)Commandes.Commande_Specifique_3,
            ListePointsCampagne = (byte)Commandes.Commande_Specifique_4
        }

        /// <summary>
        /// Codes fonction des trames d'écriture, de même source que FonctionsLecture.
        /// </summary>
        public enum FonctionsEcriture : byte
        {
            Identification = (byte)Commandes.Ecriture_Identification,
            Certificat = (byte)Commandes.Ecriture_Certif,
            DateHeure = (byte)Commandes.Ecriture_Date_heure,
            Registre = (byte)Commandes.Ecriture_Registre,
            ListeMesures = (byte)Commandes.Ecriture_Liste_Mesure,
            Mesures = (byte)Commandes.Ecriture_Mesure,
            Memoire = (byte)Commandes.Ecriture_Memoire,
            Composant = (byte)Commandes.Ecriture_Composant,
            Langue = (byte)Commandes.Ecriture_Langue,
            Traduction = (byte)Commandes.Ecriture_Traduction,
            /// <summary>
            /// Start and stop of adjustment mode share one code (0xE1), so the frame's data has to
            /// say which of the two is meant.
            /// </summary>
            ModeAjustageDemmarrerArreter = (byte)Commandes.Demmarage_Arret_Mode_Ajustage,
            ExecutionPointAjustage = (byte)Commandes.Execution_Point_Ajustage,
            EtatPointAjustage = (byte)Commandes.Ecriture_Etat_Point_Ajustage,
            ValeurSpecAjustage = (byte)Commandes.Ecriture_Valeur_Spec_Ajustage,
            PointAjustageSortie = (byte)Commandes.Ecriture_Point_Ajustage_Sortie,
            /// <summary>
            /// The bootloader members cover 0xF1 to 0xF6. Only FonctionsEcriture names them, even
            /// the read and info codes.
            /// </summary>
            BootloaderInitialisation = (byte)Commandes.Bootloader_Init,
            BootloaderSynchronisation = (byte)Commandes.Bootloader_Check_Synchro,
            BootloaderErase = (byte)Commandes.Bootloader_Erase,
            BootloaderRead = (byte)Commandes.Bootloader_Read,
            BootloaderWrite = (byte)Commandes.Bootloader_Write,
            BootloaderReadVersion = (byte)Commandes.Bootloader_Read_Info,
            /// <summary>
            /// Specific codes 0x72 to 0x79 used for writes. These bytes overlap the read-side names
            /// for 0x72 and 0x73.
            /// </summary>
            Sequence = (byte)Commandes.Commande_Specifique_3,
            Paliers = (byte)Commandes.Commande_Specifique_4,
            SuppressionCampagne = (byte)Commandes.Commande_Specifique_5,
            TableEtalonnage = (byte)Commandes.Commande_Specifique_8,
            PointEtalonnage = (byte)Commandes.Commande_Specifique_9,
            ModesEtalonnage = (byte)Commandes.Commande_Specifique_10
        }

        /// <summary>
        /// Result codes checked by Decode.VerifTrame. Ok is 0x00, so a zero-initialised result
        /// reads as success.
        /// </summary>
        public enum ResultatsComm : byte
        {
            Ok                    = 0x00,
            Erreur_CKSUM          = 0x01,
            Erreur_Longueur       = 0x02,
            Erreur_Commande_Inconnue  = 0x03,
            Erreur_Param_Inconnue = 0x04,
            Erreur_Index          = 0x05,
            Erreur_Adresse        = 0x06,
            Erreur_Destination    = 0x07,
            Erreur_Inconnue       = 0x7F,
            Erreur_Type_Format    = 0x96,
            Erreur_Enregistrement = 0x97,
            Erreur_Lecture        = 0x98,
            Erreur_Config_switch  = 0x99,
            Erreur_Registre_Inexistant = 0x9A,
            Erreur_Mauvaise_Adresse_Bootloader = 0x9B,
            Erreur_Erase_Bootloader = 0x9C,
            Erreur_Ecriture_Bootloader = 0x9D,
            Erreur_Verification_Bootloader = 0x9E,
            Erreur_Secteur_Proteger = 0x9F,
            Erreur_Hors_Range       = 0xA0,
            Erreur_Communication_Fermer = 0xA1,
            Erreur_Langue_Protege   = 0xA2,
            Erreur_Ecriture         = 0xA3,
            Erreur_Version          = 0xA4,
            Erreur_Suppression      = 0xA5
        }

        /// <summary>
        /// Data format tags start at 1. A default(Formats) is 0 and matches no named member.
        /// </summary>
        public enum Formats : byte
        {
            Entier_8_bits = 1,
            Entier_16_bits = 2,
            Entier_32_bits = 3,
            Reel_32_bits = 4,
            String_End0 = 5,
            String_NotEnd0 = 6,
            Date = 7,
            Heure = 8,
            Date_Heure = 9,
            Num_Serie = 10,
            Enum = 11,
            Boolean = 12,
            Adresse_IP = 13,
            Adresse_MAC = 14
        }

        /// <summary>
        /// Component kinds from 0 to 6, stored in InfosComposant and InfosLectureListeComposant.
        /// </summary>
        public enum TypeComposant : byte
        {
            LED = 0,
            Switch_4_voies = 1,
            PWM = 2,
            Relai = 3,
            Electrovanne = 4,
            Buzzer = 5,
            DAC = 6
        }

        /// <summary>
        /// Value-type tags are spaced 0x20 apart, from 0x20 to 0xA0. The value 0x00 has no member.
        /// </summary>
        public enum TypesValeur : byte
        {
            Valeur_mesure            = 0x20,
            Valeur_affiche           = 0x40,
            Valeur_ajustable         = 0x60,
            Comptage                 = 0x80,
            Valeur_corrigeable       = 0xA0
        }

        /// <summary>
        /// Unit codes are grouped by high nibble, and related names share one, for example 0x30 to
        /// 0x39 run from bar to Pa. Inconnu (0x0F) and Comptage (0xFF) sit outside those groups. A
        /// byte with no member still casts to an unnamed value.
        /// </summary>
        public enum Unites : byte
        {
            NoUnit                   = 0x00,
            Libre                    = 0x01,

            Inconnu                  = 0x0F,

            C                        = 0x10,
            F                        = 0x11,
            K                        = 0x12,
            Delta_T_C                = 0x13,
            Delta_T_F                = 0x14,

            HR                       = 0x20,
            g_Kg                     = 0x21,
            Kj_Kg                    = 0x22,
            C_Td                     = 0x23,
            F_Td                     = 0x24,
            C_Tw                     = 0x25,
            F_Tw                     = 0x26,

            bar                      = 0x30,
            PSI                      = 0x31,
            kPa                      = 0x32,
            inWg                     = 0x33,
            hPa                      = 0x34,
            mbar                     = 0x35,
            mmHg                     = 0x36,
            mmH2O                    = 0x37,
            daPa                     = 0x38,
            Pa                       = 0x39,

            m_s                      = 0x40,
            fpm                      = 0x41,
            km_h                     = 0x42,
            mph                      = 0x43,

            m3_h                     = 0x50,
            l_s                      = 0x51,
            cfm                      = 0x52,
            m3_s                     = 0x53,
            Nm3_h                    = 0x54,
            dam3_h                   = 0x55,

            Hz                       = 0x60,
            tr_min                   = 0x61,
            rpm                      = 0x62,
            m_min                    = 0x63,
            in_min                   = 0x64,

            ppm                      = 0x70,
            mg_m3                    = 0x71,
            mg_kWh                   = 0x72,
            g_kWh                    = 0x73,
            g_GJ                     = 0x74,
            g_m3                     = 0x75,
            pourcentage              = 0x76,
            pourcentage_LIE          = 0x77,

            lux                      = 0x80,
            fc                       = 0x81,
            W_m2                     = 0x82,

            /// <summary>
            /// This entry is aligned with a tab instead of spaces.
            /// </summary>
            dB			 = 0x90,
            mV                       = 0xA0,
            V                        = 0xA1,
            uA                       = 0xA2,
            mA                       = 0xA3,
            A                        = 0xA4,
            ohms                     = 0xA5,

            wbgt                     = 0xB0,
            W_m2_K                   = 0xB1,
            pourcentage_Humidite     = 0xC1,

            Comptage                 = 0xFF
        }

        /// <summary>
        /// Certificate kinds carried in InfosCertificat. Aucun is 0x00, which is also the default
        /// of the type field.
        /// </summary>
        public enum TypeCertif : byte
        {
            Aucun                    = 0x00,
            Ajustage                 = 0x01,
            Etalonnage               = 0x02
        }

        /// <summary>
        /// No member has 0x00, so a default InfosListeCampagne holds an unnamed type. Manuelle and
        /// Ponctuelle share 0x02, so a received 0x02 cannot tell them apart, and ToString returns
        /// only one of the two names.
        /// </summary>
        public enum TypeCampagne : byte
        {
            Automatique              = 0x01,
            Manuelle                 = 0x02,
            Ponctuelle               = 0x02
        }

        /// <summary>
        /// Deletion scope from 0 to 2: one campaign, the campaigns with the same date, or all of
        /// them.
        /// </summary>
        public enum TypeSuppressionCampagne : byte
        {
            Campagne_unique          = 0x00,
            Campagne_date_identique  = 0x01,
            Toutes_les_campagnes     = 0x02
        }

        /// <summary>
        /// Int-backed, unlike the byte enums around it, so members take 0 to 15 in declaration
        /// order. Reordering or inserting a member changes the codes that InfosMesure decodes.
        /// </summary>
        public enum TypeMesure
        {
            Pression    ,
            Pression_Atmo   ,
            CO	        ,
            CO2         ,
            Hygro       ,
            Temperature ,
            Velo        ,
            Flow        ,
            Sol         ,
            Lux         ,
            Tachy       ,
            Humidite    ,
            CFC         ,
            CH4         ,
            Tension     ,
            Courant
        }

        /// <summary>
        /// Protocol selector. Protocole_Autre gets the value 1 implicitly.
        /// </summary>
        public enum TypeProtocole : byte
        {
            Protocole_NORNEREN = 0,
            Protocole_Autre
        }

        /// <summary>
        /// Operating mode, from 0 to 2 in declaration order.
        /// </summary>
        public enum TypeMode : byte
        {
            Mesure = 0,
            Generation_pression_positive,
            Generation_pression_negative
        }

        /// <summary>
        /// Output kind: Courant is 0 and Tension is 1.
        /// </summary>
        public enum TypeSortie : byte
        {
            Courant = 0,
            Tension
        }

        /// <summary>
        /// Coefficient source codes. Calculated coefficients use 0x10, not 0x01.
        /// </summary>
        public enum TypeCoefficient : byte
        {
            Coeff_memoire = 0x00,
            Coeff_calcule = 0x10
        }

        /// <summary>
        /// Leak size codes, from large (0) to small (2).
        /// </summary>
        public enum TypeFuite : byte
        {
            Grosse_fuite = 0x00,
            Moyenne_fuite = 0x01,
            Petite_fuite = 0x02
        }

        /// <summary>
        /// Calibration kind. Aucun is 0x00, the default.
        /// </summary>
        public enum TypeEtalonnage : byte
        {
            Aucun = 0x00,
            Interne = 0x01,
            Externe = 0x02
        }
        #endregion

        #region Structs

        /// <summary>
        /// Holds a value with its unit.
        /// </summary>
        public struct InfosParam
        {
            public float valeur;
            public Unites unite;

            /// <summary>
            /// Takes an Int32 and stores it as float. Integers above 16,777,216 in magnitude lose
            /// precision, so 16,777,217 is stored as 16,777,216.
            /// </summary>
            public InfosParam(Int32 valeur, Unites unite)
            {
                this.valeur = valeur;
                this.unite = unite;
            }
        }

        /// <summary>
        /// Describes one measure channel: its index, measure type, unit and range.
        /// </summary>
        public struct InfosMesure
        {
            public byte index;
            public TypeMesure type;
            public Unites unite;
            public float plageMin;
            public float plageMax;

            /// <summary>
            /// The raw type byte is cast to TypeMesure without a check, so any byte above 15 gives
            /// an unnamed value. The range bounds are converted from Int32 to float, with the same
            /// loss of precision above 2^24.
            /// </summary>
            public InfosMesure(byte index, byte type, Unites unite, Int32 plageMin, Int32 plageMax)
            {
                this.index = index;
                this.type = (TypeMesure)type;
                this.unite = unite;
                this.plageMin = plageMin;
                this.plageMax = plageMax;
            }
        }

        /// <summary>
        /// Holds one value together with its type tag and status byte.
        /// </summary>
        public struct InfosValeur
        {
            public TypesValeur type;
            public byte status;
            public object valeur;

           /// <summary>
           /// Stores the byte array reference itself in the object field, so readers must cast
           /// valeur back to byte[], and later changes to the caller's array show through.
           /// </summary>
           public InfosValeur(TypesValeur type, byte status, byte[] valeur)
            {
                this.type = type;
                this.status = status;
                this.valeur = valeur;
            }

        }

        /// <summary>
        /// Decoded identification record: product code, serial number, software version, build and
        /// software info.
        /// </summary>
        public struct InfosIdentification
        {
            public Int32 codeProduit;
            public string numeroSerie;
            public float versionSoft;
            public Int32 build;
            public string infosSoft;

            public InfosIdentification(Int32 codeProduit, string numeroSerie, float versionSoft, Int32 build, string infosSoft)
            {
                this.codeProduit = codeProduit;
                this.numeroSerie = numeroSerie;
                this.versionSoft = versionSoft;
                this.build = build;
                this.infosSoft = infosSoft;
            }

            /// <summary>
            /// Joins the product code and serial number, so code 1234 with serial "A1" gives "1234
            /// - A1". A null serial gives "1234 - ".
            /// </summary>
            public override string ToString()
            {
                 return this.codeProduit + " - " + this.numeroSerie;
            }
        }

        /// <summary>
        /// State of one component: its kind, its index, a raw state byte and a numeric value.
        /// </summary>
        public struct InfosComposant
        {
            public TypeComposant type;
            public byte index;
            public byte etat;
            public float valeur;

            public InfosComposant(TypeComposant type, byte index, byte etat, float valeur)
            {
                this.type = type;
                this.index = index;
                this.etat = etat;
                this.valeur = valeur;
            }
        }

        /// <summary>
        /// One entry of a component list: its list index, its kind and its number.
        /// </summary>
        public struct InfosLectureListeComposant
        {
            public byte index;
            public TypeComposant type;
            public byte numero;

            public InfosLectureListeComposant(byte index, TypeComposant type, byte numero)
            {
                this.index = index;
                this.type = type;
                this.numero = numero;
            }
        }

        /// <summary>
        /// One entry of a peripheral list: its addressing byte and its product code.
        /// </summary>
        public struct InfosPeripherique
        {
            public byte adressagePeriph;
            public Int32 codePeriph;

            public InfosPeripherique(byte adressagePeriph, Int32 codePeriph)
            {
                this.adressagePeriph = adressagePeriph;
                this.codePeriph = codePeriph;
            }

            /// <summary>
            /// Formats as "addressing - code", for example "3 - 1200".
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0} - {1}", adressagePeriph, codePeriph);
            }
        }

        /// <summary>
        /// Certificate record: its kind, its date and its period.
        /// </summary>
        public struct InfosCertificat
        {
            public TypeCertif type;
            public DateTime date;
            public Int32 periode;

            public InfosCertificat(TypeCertif type, DateTime date, Int32 periode)
            {
                this.type = type;
                this.date = date;
                this.periode = periode;
            }

            /// <summary>
            /// Prints the enum name, the date in the current culture's default format and the
            /// period. The output therefore depends on culture, so it should not be parsed back.
            /// </summary>
            public override string ToString()
            {
                return String.Format("{0} - {1} - {2}", type, date,periode);
            }
        }

        /// <summary>
        /// Holds the on/off states of a switch, one bool per position.
        /// </summary>
        public struct InfosSwitch
        {
            public bool[] etats;
            /// <summary>
            /// Writes one digit per state, so {true, false, true, false} gives "1010" and an empty
            /// array gives "". A default-constructed InfosSwitch has a null array, and the foreach
            /// throws on it.
            /// </summary>
            public override string ToString()
            {
                string info = "";
                foreach (bool etat in etats)
                {
                    info += Convert.ToInt32(etat);
                }
                return info;
            }
        }

        /// <summary>
        /// Bootloader info with no constructor. Every field starts at zero or null until a decoder
        /// sets it.
        /// </summary>
        public struct InfosBootloader
        {
            public float version;
            public string nomUC;
            public Int32 nbSecteurFlash;
            public Int32 tailleSecteur;
            public Int32 adresseDepart;
            public Int32 adresseFin;
            public Int32 tailleBuffer;
        }

        /// <summary>
        /// One entry of a campaign list: its kind, its code and its date. With no constructor, the
        /// default type is 0x00, which is not a TypeCampagne member.
        /// </summary>
        public struct InfosListeCampagne
        {
            public TypeCampagne type;
            public Int32 code;
            public DateTime date;
        }
        #endregion

        #region Sequences / Paliers

        /// <summary>
        /// A sequence: a name, a delay from 0 to 65535, a unit and a float array of step values.
        /// The array is kept by reference, so changes made through one copy of the struct are seen
        /// by every other copy.
        /// </summary>
        public struct Sequence
        {
            public String nom;
            public UInt16 delai;
            public Unites unite;
            public float[] paliers;

            public Sequence(string nom, UInt16 delai, Unites unite, float[] paliers)
            {
                this.nom = nom;
                this.delai = delai;
                this.unite = unite;
                this.paliers = paliers;
            }
        }
        #endregion
    }

    #endregion
}
