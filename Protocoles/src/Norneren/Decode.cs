using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Collections;
using System.Text;
using System.Collections.Generic;


namespace Protocoles.Norneren
{
    /// <summary>
    /// Classe static permettant le decodage des commandes
    /// </summary>
    public static class Decode
    {
        #region Commandes avec la centrale
        /// <summary>
        /// Methode permettant de Decoder la commande lecture d'identification
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="infosIdentification">Les infos d'identification de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureIdentification(byte[] trame,  out Module.InfosIdentification infosIdentification)
        {
            // The newer identification command is tried first. Only a command mismatch triggers
            // the fallback to the older layout, while any other error is kept as it is.
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Identification_Nouveau_format);
            bool isNewTrame = true;
            if (retour == Module.ResultatsComm.Erreur_Commande_Inconnue)
            {
                retour = VerifTrame(trame, Module.Commandes.Lecture_Identification);
                isNewTrame = false;
            }

            infosIdentification = new Module.InfosIdentification();
            // The newer layout adds four bytes before the software text. Its length byte sits just
            // before debutInfosSoft, at 23 or 19.
            int debutInfosSoft = isNewTrame ? 24 : 20;
            // This check confirms that the length-prefixed text fits inside the frame before it is
            // read.
            if (retour == Module.ResultatsComm.Ok && (trame.Length < debutInfosSoft || debutInfosSoft + trame[debutInfosSoft - 1] > trame.Length))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                infosIdentification.codeProduit = Convertion.CalculInt32InTrame(trame, 5);

                if (isNewTrame)
                {
                    infosIdentification.versionSoft = Convertion.CalculSingleInTrame(trame, 17);
                    infosIdentification.build = Convertion.CalculInt16InTrame(trame, 21);
                    infosIdentification.infosSoft = Convertion.CalculStringInTrame(trame, 24, trame[23]);
                    // The newer layout stores the serial number as a four-byte field from byte 9,
                    // which shifts the version and build fields by four.
                    infosIdentification.numeroSerie = Convertion.CalculNewNumSerieInTrame(trame, 9);
                }
                else
                {
                    infosIdentification.versionSoft = Convertion.CalculSingleInTrame(trame, 13);
                    infosIdentification.build = Convertion.CalculInt16InTrame(trame, 17);
                    infosIdentification.infosSoft = Convertion.CalculStringInTrame(trame, 20, trame[19]);
                    // The older serial number is two one-byte parts followed by a big-endian
                    // 16-bit part. For example, bytes 3, 7, 0x01 and 0x02 give "03.07.0258".
                    infosIdentification.numeroSerie = string.Format("{0:00}.{1:00}.{2:0000}", trame[9], trame[10], (trame[11] * 256 + trame[12]));
                }

            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de Decoder le resultat d'une lecture en memoire
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="valeurs">Les valeurs decodees de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureMemoire(byte[] trame, out object[] valeurs)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Memoire);

            valeurs = new object[0];
            if (retour == Module.ResultatsComm.Ok)
            {
                // Byte 5 gives one format for every value in the reply, and byte 6 gives the
                // announced count.
                Module.Formats format = (Module.Formats)trame[5];
                // The array is sized from the announced count, not from the frame. If the frame
                // holds fewer elements, the trailing slots stay null.
                valeurs = new object[trame[6]];

                switch (format)
                {
                    //Lecture du tableau d'octet recut
                    case Module.Formats.Boolean:
                    case Module.Formats.Enum:
                    case Module.Formats.Entier_8_bits:
                        // Each element is one prefix byte followed by its value bytes, so the step
                        // is the value size plus one and every read starts at i + 1.
                        if (!ElementsDansTrame(trame, 7, 2, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for(int i=7;i<trame.Length-2;i+=2)
                            valeurs[(i-7) / 2]  = (Byte)trame[i + 1];
                        break;

                    case Module.Formats.Entier_16_bits:
                        if (!ElementsDansTrame(trame, 7, 3, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for(int i=7;i<trame.Length-2;i+=3)
                            valeurs[(i-7) / 3] = Convertion.CalculInt16InTrame(trame,i+1);
                        break;

                    case Module.Formats.Entier_32_bits:
                        if (!ElementsDansTrame(trame, 7, 5, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for(int i=7;i<trame.Length-2;i+=5)
                            valeurs[(i-7) / 5] = Convertion.CalculInt32InTrame(trame, i+1);
                        break;

                    case Module.Formats.Reel_32_bits:
                        if (!ElementsDansTrame(trame, 7, 5, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for(int i=7;i<trame.Length-2;i+=5)
                            valeurs[(i-7) / 5] = Convertion.CalculSingleInTrame(trame, i+1);
                        break;

                    case Module.Formats.Date:
                        if (!ElementsDansTrame(trame, 7, 5, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculDateTimeInTrame(trame, i+1, true, false);
                        break;
                    case Module.Formats.Heure:
                        if (!ElementsDansTrame(trame, 7, 5, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculDateTimeInTrame(trame, i+1, false, true);
                        break;
                    case Module.Formats.Date_Heure:
                        if (!ElementsDansTrame(trame, 7, 9, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for (int i = 7; i < trame.Length - 2; i += 9)
                            valeurs[(i - 7) / 9] = Convertion.CalculDateTimeInTrame(trame, i+1, true, true);
                        break;
                    case Module.Formats.Num_Serie:
                        if (!ElementsDansTrame(trame, 7, 5, valeurs.Length))
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                            break;
                        }
                        for (int i = 7; i < trame.Length - 2; i += 5)
                            valeurs[(i - 7) / 5] = Convertion.CalculNewNumSerieInTrame(trame, i + 1);
                        break;
                    // The string formats throw FormatException instead of returning a code, so
                    // callers must catch it. Formats not listed here leave every slot null and
                    // still return Ok.
                    case Module.Formats.String_End0:
                        throw new FormatException("Format String_End0 non valide pour une lecture memoire.");
                    case Module.Formats.String_NotEnd0:
                        throw new FormatException("Format String_NotEnd0 non valide pour une lecture memoire.");
                        
                }


            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder le resultat d'une commande d'ecriture memoire
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="nbValeurEcrite">Nombre de valeur ecrite en memoire</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureMemoire(byte[] trame, out int nbValeurEcrite)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Memoire);
            nbValeurEcrite = 0;
            if (retour == Module.ResultatsComm.Ok)
                nbValeurEcrite = trame[6];
           
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder le resultat d'une lecture registre
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="valeur">La valeur du registre</param>
        /// <param name="format">Le format de la valeur du registre</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureRegistre(byte[] trame, out object valeur, out Module.Formats format)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Registre);

            format = Module.Formats.Entier_8_bits;
            valeur = 0;
            
            if (retour == Module.ResultatsComm.Ok)
            {
                // Byte 8 holds the register format and the value starts at byte 10. Byte 7 is the
                // status already checked in VerifTrame.
                format = (Module.Formats)trame[8];
                // Boolean and Enum registers are one byte wide and are returned as a plain byte.
                if (format == Module.Formats.Boolean || format == Module.Formats.Enum)
                    format = Module.Formats.Entier_8_bits;

                switch (format)
                {
                    case Module.Formats.Entier_8_bits:
                        valeur = trame[10]; 
                        break;
                    case Module.Formats.Entier_16_bits:
                        valeur = Convertion.CalculInt16InTrame(trame, 10);
                        break;
                    case Module.Formats.Entier_32_bits:
                        valeur = Convertion.CalculInt32InTrame(trame, 10);
                        break;
                    case Module.Formats.Reel_32_bits:
                        valeur = Convertion.CalculSingleInTrame(trame, 10);
                        break;
                    case Module.Formats.Date:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, true, false);
                        break;
                    case Module.Formats.Heure:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, false, true);
                        break;
                    case Module.Formats.Date_Heure:
                        valeur = Convertion.CalculDateTimeInTrame(trame, 10, true, true);
                        break;
                    case Module.Formats.Num_Serie:
                        valeur = Convertion.CalculNewNumSerieInTrame(trame, 10);
                        break;
                    case Module.Formats.Adresse_IP:
                        // IP addresses take four bytes and MAC addresses six, both in frame order.
                        byte[] ipAdress = new byte[4];
                        Array.Copy(trame, 10, ipAdress, 0, 4);
                        valeur = new IPAddress(ipAdress);
                        break;
                    case Module.Formats.Adresse_MAC:
                        byte[] macAdress = new byte[6];
                        Array.Copy(trame, 10, macAdress, 0, 6);
                        valeur = new PhysicalAddress(macAdress);
                        break;

                    // As with memory reads, string formats throw FormatException instead of
                    // returning a code.
                    case Module.Formats.String_End0:
                        throw new FormatException("Format String_End0 non valide pour une lecture registre.");

                    case Module.Formats.String_NotEnd0:
                        throw new FormatException("Format String_NotEnd0 non valide pour une lecture registre.");

                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture de liste de composant
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="composants">Le tableau de composants</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureListeComposants(byte[] trame, out Module.InfosLectureListeComposant[] composants)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Liste_Composant);

            composants = new Module.InfosLectureListeComposant[0];

            // Components are three-byte records from byte 6, counted by byte 5.
            if (retour == Module.ResultatsComm.Ok && !ElementsDansTrame(trame, 6, 3, trame[5]))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                int index = 0;
                composants = new Module.InfosLectureListeComposant[trame[5]];
                for (int i = 6; i < trame.Length - 2; i += 3)
                {
                    Module.InfosLectureListeComposant infosLectureListeComposant = new Module.InfosLectureListeComposant();
                    // Each index is the component's position in the reply. The first byte of each
                    // record is not read.
                    infosLectureListeComposant.index = (byte)index;
                    infosLectureListeComposant.type = (Module.TypeComposant)trame[i + 1];
                    infosLectureListeComposant.numero = trame[i + 2];
                    composants[index] = infosLectureListeComposant;
                    index++;
                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande lecture de composant
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="composant">Le composant</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureComposant(byte[] trame, out Module.InfosComposant composant)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Composant);

            composant = new Module.InfosComposant();
            if (retour == Module.ResultatsComm.Ok)
            {
                composant.type = (Module.TypeComposant)trame[6];
                composant.index = trame[5];
                composant.etat = trame[7];
                composant.valeur = Convertion.CalculSingleInTrame(trame, 8);
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande écriture de composant
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureComposant(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Composant);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture de liste de mesure
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="mesures">Le tableau de mesures</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureListeMesures(byte[] trame, out Module.InfosMesure[] mesures)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Liste_Mesure);

            mesures = new Module.InfosMesure[0];
            // Measure descriptors are eleven-byte records from byte 7, counted by byte 6: index,
            // type, unit, then float min and float max.
            if (retour == Module.ResultatsComm.Ok && !ElementsDansTrame(trame, 7, 11, trame[6]))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                int index = 0;
                mesures = new Module.InfosMesure[trame[6]];
                for (int i = 7; i < trame.Length - 2; i += 11)
                {
                    mesures[index].index = trame[i];
                    mesures[index].type = (Module.TypeMesure)trame[i + 1];
                    mesures[index].unite = (Module.Unites)trame[i + 2];
                    mesures[index].plageMin = Convertion.CalculSingleInTrame(trame, i + 3);
                    mesures[index].plageMax = Convertion.CalculSingleInTrame(trame, i + 7);
                    index++;
                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lectur de mesures
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="mesure">Le tableau de mesures</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureMesure(byte[] trame, out Module.InfosValeur[] mesure)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Mesure);
            mesure = new Module.InfosValeur[0];

            // Measure values are six-byte records from byte 6: a type byte, a status byte, then a
            // four-byte value.
            if (retour == Module.ResultatsComm.Ok && !ElementsDansTrame(trame, 6, 6, trame[5]))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                int index = 0;
                mesure = new Module.InfosValeur[trame[5]];
                for (int i = 6; i < trame.Length - 2; i += 6)
                {
                    //Lecture du type de valeur...
                    BitArray type = new BitArray(new Byte[1] { trame[i] });

                    // Bits 0 to 4 are cleared so that only the three high bits select the value
                    // type. For example, 0xA7 becomes 0xA0.
                    type[0] = false;
                    type[1] = false;
                    type[2] = false;
                    type[3] = false;
                    type[4] = false;

                    byte[] bytes = new byte[1];
                    type.CopyTo(bytes, 0);

                    mesure[index] = new Module.InfosValeur();
                    mesure[index].type = (Module.TypesValeur)bytes[0];

                    mesure[index].status = trame[i + 1];
                    // This four-byte array is replaced by every case below, so valeur ends up as a
                    // float, an int or null.
                    mesure[index].valeur = new byte[4];
                    switch (mesure[index].type)
                    {
                        case Module.TypesValeur.Valeur_mesure:
                        case Module.TypesValeur.Valeur_affiche:
                            mesure[index].valeur = Convertion.CalculSingleInTrame(trame, i + 2);
                            break;
                        case Module.TypesValeur.Comptage:
                            mesure[index].valeur = Convertion.CalculInt32InTrame(trame, i + 2);
                            break;
                        case Module.TypesValeur.Valeur_ajustable:
                            // An adjustable value is not accepted in a measure reply and raises
                            // FormatException.
                            throw new FormatException("Type non valide");
                        default:
                            mesure[index].valeur = null;
                            break;
                    }
                    index++;
                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande démarrage/arret mode ajustage
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeDemmarageArretModeAjustage(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Demmarage_Arret_Mode_Ajustage);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture de nombre de point d'ajustage
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="nbPointAjustage">Nombre de point d'ajustage</param>
        /// <param name="nbCoeffMemoire">Nombre de point memoire</param>
        /// <param name="nbCoeffCalcule">Nombre de point calcule</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureNombrePointAjustage(byte[] trame, out int nbPointAjustage, out int nbCoeffMemoire, out int nbCoeffCalcule)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Nombre_Point_Ajustage);

            nbPointAjustage = 0;
            nbCoeffMemoire = 0;
            nbCoeffCalcule = 0;

            if (retour == Module.ResultatsComm.Ok)
            {
                nbPointAjustage = trame[5];
                nbCoeffMemoire = trame[6];
                nbCoeffCalcule = trame[7];
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture point d'ajustage
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="valeur">La valeur a ajuster</param>
        /// <param name="unite">L'unite de la valeur a ajuster</param>
        /// <param name="parametres">Les infos des parametres</param>
        /// <param name="tempo">La tempo d'ajustage</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLecturePointAjustage(byte[] trame, out float valeur, out Module.Unites unite, out Module.InfosParam[] parametres, out int tempo)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Point_Ajustage);

            //Init des sorties
            valeur = 0;
            unite = Module.Unites.NoUnit;
            tempo = 0;
            parametres = new Module.InfosParam[0];

            // Byte 12 counts the five-byte parameter entries (Int32 value, unit). Their end plus the
            // two-byte tempo and the checksum must fit, as in 17 + 5n <= length.
            if (retour == Module.ResultatsComm.Ok && (trame.Length < 13 || (trame[12] > 0 && 17 + trame[12] * 5 > trame.Length)))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                valeur = Convertion.CalculSingleInTrame(trame, 7);
                unite = (Module.Unites)trame[11];
                // The tempo occupies the two bytes just before the checksum, whatever the
                // parameter count.
                tempo = Convertion.CalculInt16InTrame(trame,trame.Length-4); 
                parametres = new Module.InfosParam[trame[12]];
                int j = 0;
                // Parameters are read from byte 13 in steps of five, and the loop runs exactly
                // trame[12] times.
                for (int i = 13; i < trame[12] * 5 + 13; i += 5)
                {
                    parametres[j] = new Module.InfosParam(Convertion.CalculInt32InTrame(trame, i), (Module.Unites)trame[i + 4]);
                    j++;
                }
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande d'execution d'un point d'ajustage
        /// </summary>
        /// <param name="trame">La rpeonse de la centrale</param>
        /// <param name="comptageMoyen">Le comptage moyen</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeExecutionPointAjustage(byte[] trame, out int comptageMoyen)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Execution_Point_Ajustage);

            comptageMoyen = 0;
            if (retour == Module.ResultatsComm.Ok)
            {
                comptageMoyen = Convertion.CalculInt32InTrame(trame, 5);
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture d'etat d'un point d'ajustage
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="etat">L'etat de l'ajustage</param>
        /// <param name="comptage">Le comptage </param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureEtatPointAjustage(byte[] trame, out bool etat, out int comptage, out float valeur)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Etat_Point_Ajustage);
            etat = false;
            comptage = 0;
            valeur = 0;

            if (retour == Module.ResultatsComm.Ok)
            {
                // Any non-zero byte counts as true.
                etat = Convert.ToBoolean(trame[5]);
                // The layout is the state at 5, a float at 6 to 9, then the count at 10, which is
                // why the reads are not in field order.
                comptage = Convertion.CalculInt32InTrame(trame, 10);
                valeur = Convertion.CalculSingleInTrame(trame, 6);
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande d'ecriture d'etat d'un point d'ajustage
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureEtatPointAjustage(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Etat_Point_Ajustage);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture d'une valeur special
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="valeur">La valeur a lire</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureValeurSpecAjustage(byte[] trame, out object valeur)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Valeur_Spec_Ajustage);

            valeur = null;

            if (retour == Module.ResultatsComm.Ok)
            {
                BitArray format = new BitArray(new Byte[1] { trame[6] });
                // BitArray index 7 is the high bit of byte 6. When it is set the value is a 32-bit
                // integer, otherwise a float. Both start at byte 7.
                if (format[7])
                {
                    valeur = Convertion.CalculInt32InTrame(trame, 7);
                }
                else
                {
                    valeur = Convertion.CalculSingleInTrame(trame, 7);
                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande d'ecriture d'une valeur special
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureValeurSpecAjustage(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Valeur_Spec_Ajustage);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de synchro du bootloader
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeBootloaderSynchro(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Bootloader_Check_Synchro);
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande d'effacement du bootloader
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeBootloaderErase(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Bootloader_Erase);
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture du bootloader
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="valeurs">Les octets lus</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeBootloaderRead(byte[] trame, out byte[] valeurs)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Bootloader_Read);
            valeurs = new byte[0];

            if (retour == Module.ResultatsComm.Ok)
            {
                // The payload length is the declared frame length minus the five header bytes and
                // the two checksum bytes. For example, a declared length of 39 gives 32 data
                // bytes.
                valeurs = new byte[Convertion.CalculInt16InTrame(trame, 0) - 7];
                Array.Copy(trame, 5, valeurs, 0, valeurs.Length);
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande d'ecriture du bootloader
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeBootloaderWrite(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Bootloader_Write);
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture des infos du bootloader
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="infos">Les infos du bootloader</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeBootloaderReadInfo(byte[] trame, out Module.InfosBootloader infos)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Bootloader_Read_Info);
            infos = new Module.InfosBootloader();

            if (retour == Module.ResultatsComm.Ok)
            {
                infos.version = Convertion.CalculSingleInTrame(trame, 5);
                infos.nomUC = Convertion.CalculStringInTrame(trame, 9, 20);
                infos.nbSecteurFlash = Convertion.CalculInt32InTrame(trame, 29);
                infos.tailleSecteur = Convertion.CalculInt32InTrame(trame, 33);
                infos.adresseDepart = Convertion.CalculInt32InTrame(trame, 37);
                infos.adresseFin = Convertion.CalculInt32InTrame(trame, 41);
                // Bootloaders below version 0.3 do not send a buffer size, so 96 is assumed and
                // bytes 45 and 46 are not read.
                if (infos.version < 0.3F)
                    infos.tailleBuffer = 96;
                else
                    infos.tailleBuffer = Convert.ToInt32(Convertion.CalculInt16InTrame(trame, 45));
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande de lecture de date et heure
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="dateHeure">La date et l'heure</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureDateHeure(byte[] trame, out DateTime dateHeure)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Date_Heure);
            // This default is returned unchanged whenever the reply is rejected.
            dateHeure = new DateTime(2000, 1, 1);

            if (retour == Module.ResultatsComm.Ok)
            {
                dateHeure = Convertion.CalculDateTimeInTrame(trame, 5, true, true);
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande avec la centrale d'ecriture de la date et heure
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureDateHeure(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Date_heure);

            return retour;
        }
	#endregion

        #region Commandes avec le PC

        /// <summary>
        /// Methode permettant de decoder la commande avec le PC de lecture de liste de peripherique
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="peripheriques">Les infos de peripherique</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureListePeripherique(byte[] trame, out Module.InfosPeripherique[] peripheriques)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Liste_Periph);

            peripheriques = new Module.InfosPeripherique[0];
            if (retour == Module.ResultatsComm.Ok && !ElementsDansTrame(trame, 6, 5, trame[5]))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                peripheriques = new Module.InfosPeripherique[trame[5]];
                int index = 0;
                for (int i = 6; i < trame.Length - 2; i += 5)
                {
                    peripheriques[index] = new Module.InfosPeripherique(trame[i], Convertion.CalculInt32InTrame(trame, i + 1));
                    index++;
                }
            }
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande avec le PC d'ecriture d'un registre
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureRegistre(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Registre);
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande avec le PC d'ecriture de l'identification
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureIdentification(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Identification);
            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande avec le PC de lecture de la version du protocole
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="type">Le type de protocole</param>
        /// <param name="version">La version du protocle</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureVersionProtocole(byte[] trame, out Module.TypeProtocole type, out float version)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Version_protocole);

            type = Module.TypeProtocole.Protocole_Autre;
            version = 0;
            if (retour == Module.ResultatsComm.Ok)
            {
                type = (Module.TypeProtocole)trame[5];
                version = Convertion.CalculSingleInTrame(trame, 6);
            }
            return retour;
        }
	
	/// <summary>
        /// Decode la commande de lecture du nb de certificats
        /// </summary>
        /// <param name="trame"></param>
        /// <param name="nbCertificat"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureNombreCertificat(byte[] trame, out int nbCertificat)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Nombre_Certif);

            nbCertificat = 0;
            if (retour == Module.ResultatsComm.Ok)
            {
                // The certificate count is a single byte, so it ranges from 0 to 255.
                nbCertificat = Convert.ToInt32(trame[5]);
            }

            return retour;
        }

        /// <summary>
        /// Decode la commande de lecture d'un certificat
        /// </summary>
        /// <param name="trame"></param>
        /// <param name="certificat"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureCertificat(byte[] trame, out Module.InfosCertificat certificat)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Certif);
            certificat = new Module.InfosCertificat();

            if (retour == Module.ResultatsComm.Ok)
            {
	              // The layout is the type at byte 6, a four-byte date at 7 to 10, then byte 11.
	              certificat = new Module.InfosCertificat((Module.TypeCertif)trame[6], Convertion.CalculDateTimeInTrame(trame, 7, true, false), trame[11]);
            }

            return retour;
        }

        /// <summary>
        /// Decode la commande d'écriture d'un certificat
        /// </summary>
        /// <param name="trame"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureCertificat(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Certif);

            return retour;
        }

        /// <summary>
        /// Decode la commande d'écritures des infos d'une liste de mesure
        /// </summary>
        /// <param name="trame"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureListeMesure(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Liste_Mesure);

 	    return retour;
        }

        /// <summary>
        /// Decode la commande d'écritures des infos d'une mesure
        /// </summary>
        /// <param name="trame"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureMesure(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Mesure);

            return retour;
        }

        /// <summary>
        /// Decode la commande de lecture de la liste des pts d'ajustage de sortie
        /// </summary>
        /// <param name="trame"></param>
        /// <param name="comptages"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureListePointAjustageSortie(byte[] trame, out int[] comptages)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Liste_Point_Ajustage_Sortie);

            comptages = new int[0];

            // Counts are four-byte integers from byte 6, and byte 5 gives how many there are.
            if (retour == Module.ResultatsComm.Ok && 6 + trame[5] * 4 > trame.Length)
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                comptages = new int[trame[5]];

                int index = 0;
                for (int i = 6; i < 6 + (trame[5] * 4); i += 4)
                {
                    comptages[index] = Convertion.CalculInt32InTrame(trame, i);
                    index++;
                }
            }

            return retour;
        }

        /// <summary>
        /// Decode la commande d'écriture d'un point d'ajustage de sortie
        /// </summary>
        /// <param name="trame"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcriturePointAjustageSortie(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Point_Ajustage_Sortie);

            return retour;
        }

        /// <summary>
        /// Decode la commande de lecture d'un point d'ajustage de sortie
        /// </summary>
        /// <param name="trame"></param>
        /// <param name="comptage"></param>
        /// <param name="valeur"></param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLecturePointAjustageSortie(byte[] trame, out int comptage, out float valeur)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Point_Ajustage_Sortie);

            comptage = 0;
            valeur = 0;

            if (retour == Module.ResultatsComm.Ok)
            {
                comptage = Convertion.CalculInt32InTrame(trame, 6);
                valeur = Convertion.CalculSingleInTrame(trame, 10);
            }

            return retour;
        }

        #endregion

        #region Commandes langue et traduction

        static public Module.ResultatsComm DecodeLectureListeLangues(byte[] trame, out string[] pays, out int nbMots, out int nbMaxMots)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Liste_Langues);

            pays = new string[0];
            nbMots = 0;
            nbMaxMots = 0;

            // Each language takes a four-byte slot from byte 6, counted by byte 5.
            if (retour == Module.ResultatsComm.Ok && 6 + trame[5] * 4 > trame.Length)
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                int indice = 7;
                pays = new string[trame[5]];
                for (int i = 0; i < pays.Length; i++)
                {
                    // Only the last three bytes of each slot are used, taken one byte per
                    // character as a country code.
                    pays[i] = ((char)trame[indice]).ToString() + ((char)trame[indice + 1]).ToString() + ((char)trame[indice + 2]).ToString();
                    indice += 4;
                }

                // The two word counts are big-endian 16-bit values in the four bytes before the
                // checksum. For example, 0x01 0x2C gives 300.
                nbMots = trame[trame.Length - 6] * 256 + trame[trame.Length - 5];
                nbMaxMots = trame[trame.Length - 4] * 256 + trame[trame.Length - 3];
            }
            return retour;
        }

        static public Module.ResultatsComm DecodeLectureTraduction(byte[] trame, out string traduction)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Lecture_Traduction);

            traduction = "";

            if (retour == Module.ResultatsComm.Ok)
            {
                // The text runs from byte 7 up to the two bytes before the checksum. Each byte
                // becomes one char, so only single-byte text is reproduced.
                for (int i = 7; i < trame.Length - 4; i++)
                {
                    traduction += (char)trame[i];
                }
            }

            return retour;
        }

        static public Module.ResultatsComm DecodeEcritureLangue(byte[] trame, out float versionAttendue)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Langue);
	     versionAttendue = 0;
            // The expected version is present only when VerifTrame mapped status byte 5 to
            // Erreur_Version. On any other result it stays 0.
            if (retour == Module.ResultatsComm.Erreur_Version)
            {
                versionAttendue = Convertion.CalculSingleInTrame(trame, 6);
            }
    	    return retour;
        }

        static public Module.ResultatsComm DecodeEcritureTraduction(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Ecriture_Traduction);

            if (retour == Module.ResultatsComm.Ok)
            {
                //Et on recheck l'erreur
                switch (trame[5])
                {
                    case 1:
                        retour = Module.ResultatsComm.Erreur_Langue_Protege;
                        break;
                    case 2:
                        retour = Module.ResultatsComm.Erreur_Ecriture;
                        break;
                    case 3:
                        retour = Module.ResultatsComm.Erreur_Version;
                        break;
                    case 4:
                        retour = Module.ResultatsComm.Erreur_Index;
                        break;
                    case 5:
                        retour = Module.ResultatsComm.Erreur_Index;
                        break;
                }
            }

            return retour;
        }
        #endregion

        #region Commandes spécifiques Chronos

        /// <summary>
        /// Methode permettant de decoder la commande specifique 1 (lecture nombre de sequences)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="nbSequence">Nombre de sequences</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureNombreSequence(byte[] trame, out byte nbSequence)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_1);

            nbSequence = 0;

            if (retour == Module.ResultatsComm.Ok)
            {
                nbSequence = trame[5];
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 2 (lecture sequence)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="sequence">La sequence</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureSequence(byte[] trame, out Module.Sequence sequence)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_2);

            int indice = 0;

            sequence = new Module.Sequence();

            // The first test ensures that the count byte at 6 + nameLength + 3 exists before it is
            // used in the second test, which adds four bytes per step.
            if (retour == Module.ResultatsComm.Ok && (trame.Length < 6 + trame[5] + 4 || trame.Length < 6 + trame[5] + 4 + trame[6 + trame[5] + 3] * 4))
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                // Byte 5 is the name length, and the name starts at byte 6. With a name of 3
                // bytes, the delay sits at 9 and 10, the unit at 11, the count at 12, and the
                // steps start at 13. Two steps then need a length of at least 21.
                sequence.nom = Convertion.CalculStringInTrame(trame, 6, trame[5]);
                // The delay is big-endian and always fits in a UInt16, since the most it can reach
                // is 255*256 + 255.
                sequence.delai = Convert.ToUInt16(trame[6 + trame[5]] * 256 + trame[6 + trame[5] + 1]);
                sequence.unite = (Module.Unites)trame[6 + trame[5] + 2];
                sequence.paliers = new float[trame[6 + trame[5] + 3]];

                indice = 6 + trame[5] + 4;


                for (int i = 0; i < sequence.paliers.Length; i++)
                {
                    sequence.paliers[i] = Convertion.CalculSingleInTrame(trame, indice);
                    indice += 4;
                }
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 3 (ecriture sequence)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureSequence(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_3);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 4 (ecriture palier)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcriturePalier(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_4);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 6 (lecture de la table d'etalonnage)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="dateEtalonnage">Date de l'etalonnage</param>
        /// <param name="typeEtalonnage">Type de l'etalonnage</param>
        /// <param name="nbPoint">Nombre de point sur la table d'etalonnage</param>
        /// <param name="unite">Unite de l'etalonnage</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLectureTableEtalonnage(byte[] trame, out DateTime dateEtalonnage, out Module.TypeEtalonnage typeEtalonnage, out Module.Unites unite, out byte nbPoint)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_6);

            dateEtalonnage = new DateTime();
            typeEtalonnage = Module.TypeEtalonnage.Aucun;
            nbPoint = 0;
            unite = Module.Unites.NoUnit;

            if (retour == Module.ResultatsComm.Ok)
            {
                dateEtalonnage = Convertion.CalculDateTimeInTrame(trame, 5, true, false);
                typeEtalonnage = (Module.TypeEtalonnage)trame[9];
                nbPoint = trame[10];
                unite = (Module.Unites)trame[11];
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 7 (lecture point d'etalonnage)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="mesure">Mesure du point d'etalonage</param>
        /// <param name="etalon">Valeur d'etalonnage</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeLecturePointEtalonnage(byte[] trame, out float mesure, out float etalon)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_7);

            mesure = 0;
            etalon = 0;

            if (retour == Module.ResultatsComm.Ok)
            {
                mesure = Convertion.CalculSingleInTrame(trame, 6);
                etalon = Convertion.CalculSingleInTrame(trame, 10);
            }

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 8 (ecriture table etalonnage)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureTableEtalonnage(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_8);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 9 (ecriture point d'etalonage)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcriturePointEtalonnage(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_9);

            return retour;
        }

        /// <summary>
        /// Methode permettant de decoder la commande specifique 10 (ecriture mode et fuite)
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public Module.ResultatsComm DecodeEcritureModeEtFuite(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_10);

            return retour;
        }
        #endregion

        #region Commandes spécifiques PQA

        static public Module.ResultatsComm DecodeLectureListeCampagnes(byte[] trame, out Module.InfosListeCampagne[] campagnes)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_1);

            campagnes = new Module.InfosListeCampagne[0];

            // The campaign count is a big-endian 16-bit value at bytes 5 and 6. Each campaign is a
            // five-byte record from byte 7.
            if (retour == Module.ResultatsComm.Ok && 7 + (trame[5] * 256 + trame[6]) * 5 > trame.Length)
                retour = Module.ResultatsComm.Erreur_Longueur;

            if (retour == Module.ResultatsComm.Ok)
            {
                campagnes = new Module.InfosListeCampagne[trame[5]*256+trame[6]];
                for (int i = 0; i < campagnes.Length; i++)
                {
                    campagnes[i] = new Module.InfosListeCampagne();
                    campagnes[i].type = (Module.TypeCampagne)trame[7+i*5];

                    campagnes[i].code = Convertion.CalculInt32InTrame(trame, 8 + i * 5);

                    // The date is taken from the same four bytes as the code.
                    byte[] bytes = new byte[4];
                    Array.Copy(trame, 8 + i * 5, bytes, 0, 4);
                    BitArray bit = new BitArray(bytes);
                    bool[] stock = new bool[32];
                    bit.CopyTo(stock, 0);

                    // The year is the first of those bytes plus 2000, so years range from 2000 to
                    // 2255.
                    int annee = trame[8+i*5] + 2000;
                    // The month is bits 8 to 11, the low nibble of the second byte. The day is
                    // bits 12 to 16, the high nibble of the second byte plus the lowest bit of the
                    // third. For example, a second byte 0x53 and a third byte 0x01 give month 3
                    // and day 5 + 16 = 21.
                    int mois = Convert.ToInt32(stock[8]) + Convert.ToInt32(stock[9]) * 2 + Convert.ToInt32(stock[10]) * 4 + Convert.ToInt32(stock[11]) * 8;
                    int jour = Convert.ToInt32(stock[12]) + Convert.ToInt32(stock[13]) * 2 + Convert.ToInt32(stock[14]) * 4 + Convert.ToInt32(stock[15]) * 8 + Convert.ToInt32(stock[16]) * 16 ;

                    // A month or day of zero, or one out of range, makes the DateTime constructor
                    // throw ArgumentOutOfRangeException, and this method does not catch it.
                    campagnes[i].date = new DateTime(annee, mois, jour);
                }
            }

            return retour;
        }

        static public Module.ResultatsComm DecodeSuppressionCampagne(byte[] trame)
        {
            Module.ResultatsComm retour = VerifTrame(trame, Module.Commandes.Commande_Specifique_5);

            if (retour == Module.ResultatsComm.Ok)
            {
                // Status byte 5 refines an otherwise valid reply. Codes outside 1 to 3 keep Ok.
                switch (trame[5])
                {
                    case 1:
                        retour = Module.ResultatsComm.Erreur_Suppression;
                        break;
                    case 2:
                        retour = Module.ResultatsComm.Erreur_Param_Inconnue;
                        break;
                    case 3:
                        retour = Module.ResultatsComm.Erreur_Index;
                        break;
                }
            }

            return retour;
        }

        #endregion

        /// <summary>
        /// Methode permettant de verifier la trame recue avec la centrale
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <param name="commande">La commande qu'on verifie</param>
        /// <returns></returns>
        static public Module.ResultatsComm VerifTrame(byte[] trame, Module.Commandes commande)
        {
            // Every failure path, including an exception, ends as a ResultatsComm value rather
            // than propagating. Callers therefore see only a code, and Erreur_Inconnue is also the
            // answer for frames shorter than six bytes.
            Module.ResultatsComm retour = Module.ResultatsComm.Erreur_Inconnue;

            try
            {
                if (trame.Length >= 6)
                {
                    // Byte 3 is the command echo. The value 0xFF marks an error reply, whose error
                    // code sits in byte 5 and is returned as is when it matches a ResultatsComm
                    // member.
                    if (trame[3] != 0xff)
                    {
                        // Bytes 0 and 1 carry the declared frame length, and it must match the
                        // received array exactly, so a truncated or padded buffer is rejected
                        // before any field is read.
                        if (Convertion.CalculInt16InTrame(trame, 0) == trame.Length)
                        {
                            // Any defined command that differs from the expected one still yields
                            // Erreur_Commande_Inconnue. DecodeLectureIdentification relies on this
                            // to try the older identification command after the newer one.
                            if (Enum.IsDefined(typeof(Module.Commandes), trame[3]))
                            {
                                if (trame[3] == (Byte)commande)
                                {
                                    // The checksum is tested only after the length and the command
                                    // match, so a checksum error always means a well-framed reply
                                    // to the right command.
                                    if (VerifCKSUM(trame))
                                    {
                                        retour = Module.ResultatsComm.Ok;

                                        #region Verif des codes d'erreur des commandes pour les PC
                                        // Some commands report their own failure inside an
                                        // otherwise valid frame, usually in byte 5. These codes
                                        // override Ok here, so every decoder calling VerifTrame
                                        // inherits them.
                                        switch (commande)
                                        {
                                            case Module.Commandes.Ecriture_Langue:
                                                switch (trame[5])
                                                {
                                                    case 1:
                                                        retour = Module.ResultatsComm.Erreur_Langue_Protege;
                                                        break;
                                                    case 2:
                                                        retour = Module.ResultatsComm.Erreur_Ecriture;
                                                        break;
                                                    case 3:
                                                        retour = Module.ResultatsComm.Erreur_Version;
                                                        break;
                                                    case 4:
                                                        retour = Module.ResultatsComm.Erreur_Index;
                                                        break;
                                                    case 5:
                                                        retour = Module.ResultatsComm.Erreur_Index;
                                                        break;
                                                }
                                                break;

                                            case Module.Commandes.Lecture_Registre:
                                                // Lecture_Registre carries its status in byte 7, not
                                                // byte 5 as the other commands do.
                                                switch (trame[7])
                                                {
                                                    case 1:
                                                        retour = Module.ResultatsComm.Erreur_Config_switch;
                                                        break;
                                                    case 255:
                                                        retour = Module.ResultatsComm.Erreur_Registre_Inexistant;
                                                        break;
                                                }
                                                break;

                                            case Module.Commandes.Ecriture_Registre:
                                                switch (trame[5])
                                                {
                                                    case 1:
                                                        retour = Module.ResultatsComm.Erreur_Config_switch;
                                                        break;
                                                    case 2:
                                                        retour = Module.ResultatsComm.Erreur_Hors_Range;
                                                        break;
                                                    case 255:
                                                        retour = Module.ResultatsComm.Erreur_Registre_Inexistant;
                                                        break;
                                                }
                                                break;

                                            case Module.Commandes.Ecriture_Point_Ajustage_Sortie:
                                                if (trame[5] == 1)
                                                {
                                                    retour = Module.ResultatsComm.Erreur_Enregistrement;
                                                }
                                                break;

                                            case Module.Commandes.Lecture_Point_Ajustage_Sortie:
                                                if (trame[5] == 1)
                                                {
                                                    retour = Module.ResultatsComm.Erreur_Lecture;
                                                }
                                                break;

                                            case Module.Commandes.Bootloader_Check_Synchro:
                                                // Any non-zero synchronisation byte is treated as a
                                                // failure, with no finer code.
                                                if (trame[5] != 0)
                                                    retour = Module.ResultatsComm.Erreur_Inconnue;
                                                break;
                                            case Module.Commandes.Bootloader_Erase:
                                                switch (trame[5])
                                                {
                                                    case 1:
                                                        retour = Module.ResultatsComm.Erreur_Mauvaise_Adresse_Bootloader;
                                                        break;
                                                    case 2:
                                                        retour = Module.ResultatsComm.Erreur_Erase_Bootloader;
                                                        break;
                                                }
                                                break;
                                            case Module.Commandes.Bootloader_Write:
                                                switch (trame[5])
                                                {
                                                    case 1:
                                                        retour = Module.ResultatsComm.Erreur_Ecriture_Bootloader;
                                                        break;
                                                    case 2:
                                                        retour = Module.ResultatsComm.Erreur_Verification_Bootloader;
                                                        break;
                                                    case 3:
                                                        retour = Module.ResultatsComm.Erreur_Secteur_Proteger;
                                                        break;
                                                }
                                                break;
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        retour = Module.ResultatsComm.Erreur_CKSUM;
                                    }
                                }
                                else
                                {
                                    retour = Module.ResultatsComm.Erreur_Commande_Inconnue;
                                }
                            }
                            else
                            {
                                retour = Module.ResultatsComm.Erreur_Commande_Inconnue; //Commande inconnue
                            }
                        }
                        else 
                        {
                            retour = Module.ResultatsComm.Erreur_Longueur;
                        }
                    }
                    else 
                    {
                        // Enum.IsDefined is called with a byte while ResultatsComm may use another
                        // underlying type. In that case it throws ArgumentException, and the catch
                        // below turns the result into Erreur_Inconnue.
                        if (Enum.IsDefined(typeof(Module.ResultatsComm), trame[5]))
                            retour = (Module.ResultatsComm)trame[5];
                        else
                            retour = Module.ResultatsComm.Erreur_Inconnue;
                    }
                }
            }
            catch (Exception)
            {
                // This also covers a null frame and any index read past the end of a short frame
                // inside the checks above.
                retour = Module.ResultatsComm.Erreur_Inconnue;
            }

            return retour;
        }

        /// <summary>
        /// Verifie que les elements lus de debut jusqu'au checksum tiennent dans la trame et dans le nombre annonce
        /// </summary>
        static private bool ElementsDansTrame(byte[] trame, int debut, int pas, int nbMax)
        {
            // The last two bytes are the checksum and never hold elements.
            int fin = trame.Length - 2;
            // A frame with no payload after debut is accepted. The decoder loop then runs zero
            // times and leaves the announced slots empty.
            if (fin <= debut)
                return true;
            // This is the rounded-up number of elements the decoder loops will visit. For example,
            // a length of 15 with debut 7 and pas 2 gives fin 13, so nb = (6+1)/2 = 3.
            int nb = (fin - debut + pas - 1) / pas;
            // Both bounds protect the loops. nb must fit the array sized from the announced count,
            // and the last element's bytes (debut + nb*pas) must lie inside the frame. In the
            // example above, 7 + 3*2 = 13 <= 15.
            return nb <= nbMax && debut + nb * pas <= trame.Length;
        }

        /// <summary>
        /// Methode permettant de verifier le checksum d'une trame
        /// </summary>
        /// <param name="trame">La reponse de la centrale</param>
        /// <returns></returns>
        static public bool VerifCKSUM(byte[] trame)
        {
            bool retour = false;
            int CKSUM = 0;

            // A six-byte frame passes VerifTrame's minimum length but always fails here, so every
            // valid reply has at least one payload byte.
            if(trame.Length>6)
            {
                // The sum covers every byte before the checksum, including the length and command
                // bytes.
                for (int i = 0; i < trame.Length - 2; i++)
                {
                    CKSUM += trame[i];
                }

                // The checksum is the plain byte sum, stored high byte then low byte. For example,
                // a sum of 300 must be followed by 1 and 44. The high-byte test can only match
                // while the sum stays below 65536.
                if ((CKSUM / 256) == trame[trame.Length-2] && (CKSUM % 256) == trame[trame.Length - 1])
                {
                    retour = true;
                }
            }

            return retour;
        }
    }
}
