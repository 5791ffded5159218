/*
 * Turns reply frames from the device into result codes and typed structures. Each frame holds a
 * two-byte big-endian total length at bytes 0–1, the command code at byte 2, a payload from byte
 * 3, and a two-byte checksum at the end. VerifTrame checks these parts in turn, and each DecodeXxx
 * method calls it with the command it expects. Each then parses the payload regardless of that
 * result and keeps the verification code unless parsing throws, in which case it returns
 * Erreur_Inconnue. Both kinds of campaign header go to DecodeEnteteCampagne, which reads a
 * variable-length layout of dates, counts, probe records and channel records.
 */
namespace Protocoles.Portable_2007
{
    using System;
    using Communications;

    public static class Decode
    {
        #region "Identification des sondes - fonction du protocole."


        /// <summary>
        /// Unit codes that can appear in a channel's unit byte and have no matching Unites value;
        /// DecodeEnteteCampagne maps 43, 44 and 45 to mV, V and A.
        /// </summary>
        public const int UNIT_0_10_mV = 43;
        public const int UNIT_0_10_V = 44;
        public const int UNIT_PINCE_AMPER = 45;

        #region "Lecture/Ecriture de la mémoire"

        /// <summary>
        /// Copies the payload between the command byte and the checksum; bytes are returned even
        /// when verification fails, so callers must check the result first.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureMemoire(byte[] trame, out byte[] octetsLus)
        {

            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Lecture_adresse);
            octetsLus = new byte[0];
            try
            {
                // For a 9-byte frame this allocates 4 bytes and copies indices 3 to 6; a frame
                // shorter than 5 bytes throws here and is reported as Erreur_Inconnue.
                octetsLus = new byte[trame.Length - 5];
                for (int i = 3; i < trame.Length - 2; i++)
                    octetsLus[i - 3] = (trame[i]);
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }

        /// <summary>
        /// A write acknowledgement carries no payload, so only the frame check is needed.
        /// </summary>
        public static Module.ResultatsComm DecodeEcritureMemoire(byte[] trame)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Ecriture_adresse);
            return (res);
        }
        #endregion

        #region "Identification du produit"
        //Identifying
        
        public static Module.ResultatsComm DecodeLectureIdentification(byte[] trame, out Module.InfosIdentification identification)
        {
            // Fixed layout: product code at 3–4, serial at 5–8, software version at 9–12, ten text
            // bytes at 13–22, intervention type at 23 and its date from 24.
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Identification_produit);
            identification = new Module.InfosIdentification();
            try
            {
                // Big-endian: bytes 0x01 0x2C give 300.
                identification.codeProduit = trame[3] * 256 + trame[4];
                // The format inserts literal dots, so 12345678 becomes "12.34.5678".
                identification.numeroSerie = (Convertion.CalculInt32InTrame(trame, 5)).ToString("00'.'00'.'0000");
                identification.versionSoft = Convertion.CalculSingleInTrame(trame, 9);
                identification.infosSoft = "";
                // Zero bytes are skipped rather than ending the text, so padding anywhere in the
                // ten bytes is dropped.
                for (int i = 13 ; i <= 22; i++)
                {
                    if(trame[i] != 0)
                        identification.infosSoft += ((char)trame[i]).ToString();
                }
                identification.typeIntervention = (Module.TypeInterventions)trame[23];
                // With no intervention the date bytes are not read and a 1970-01-01 placeholder is
                // stored.
                if (identification.typeIntervention != Module.TypeInterventions.Aucune)
                    identification.dateIntervention = Convertion.CalculDateTimeInTrame(trame, 24, true, false);
                else
                    identification.dateIntervention = new DateTime(1970, 1, 1); //Date minimale
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }
        #endregion
        #region "Lecture/Ecriture de  la date "
        
        public static Module.ResultatsComm DecodeEcritureDateHeure(byte[] trame)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Synchronisation);
            return (res);
        }
        #endregion
        #region "Lecture des proprietes des sondes."

        public static Module.ResultatsComm DecodeLectureProprietesSonde(byte[] trame, out Module.TypeMesure[] listeMesures)
        {
            // Byte 3 gives the number of entries, and each following byte is cast directly to
            // TypeMesure.
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Proprietes_sonde);

            listeMesures = new Module.TypeMesure[0];
            try
            {
                // Byte 3 is the probe count, with measure types following from byte 4. Each
                // TypeMesure takes one byte.
                int nbSondes = trame[3];

                // A count of zero leaves the empty array allocated above, so callers never get
                // null.
                if (nbSondes != 0)
                {
                    listeMesures = new Module.TypeMesure[nbSondes]; //nombre de sondes
                
                    for (int i = 0; i <= nbSondes - 1; i++)
                    {
                        listeMesures[i] = (Module.TypeMesure)(trame[4 + i]);
                    }
                }
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }

        #endregion

        #region "Lecture de la liste des campagnes, lecture de l'entête des campagnes temporelles et lecture des blocs de données des campagnes."

        /// Les fonctions de décodage de lecture des campagnes ne retournent pas le résultat des mesures
        /// mais le code "Protocoles.Module.ResultatsComm".
        /// Les fonctions s'occupant de désérializer alimentent un tableau passé en paramètre. De cette façon,
        /// l'application peut vérifier simplement si la communication n'a pas été altérée durant sa transmission ou autres.

        public static Module.ResultatsComm DecodeLectureListeCampagne(byte[] trame, out Module.InfosCampagne[] campagnes)
        {
            // Layout is a count at byte 3, a fixed name width at byte 4, then one record per
            // campaign made of a type byte followed by that many name bytes.
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Listing_campagnes);
            campagnes = new Module.InfosCampagne[0];

            try
            {
                int nbCampagne = trame[3];

                if (nbCampagne != 0)
                {
                    campagnes = new Module.InfosCampagne[nbCampagne];
                    int largeurNom = trame[4];

                    for (int i = 0; i <= nbCampagne - 1; i++)
                    {
                        // Records are largeurNom + 1 bytes apart: with width 8, campaign 1 has its
                        // type at index 14 and its name at 15 to 22.
                        campagnes[i].typeCampagne = (Module.TypeCampagne)trame[5 + i * (largeurNom + 1)];
                        for (int j = 0; j <= largeurNom - 1; j++)
                        {
                            // nomCampagne starts null and += concatenates onto it, so a name made
                            // only of zero bytes stays null instead of becoming an empty string.
                            if (trame[5 + i * (largeurNom + 1) + 1 + j] != 0)
                                campagnes[i].nomCampagne += ((char)trame[5 + i * (largeurNom + 1) + 1 + j]).ToString();
                        }
                    }
                }
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }

        /// <summary>
        /// The header bytes start at index 4 and are parsed with the Automatique layout, which
        /// begins with a two-byte interval.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureEnteteCampagneTemporelle(byte[] trame, out Module.EnteteCampagne enteteCampagne)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Lecture_entete_campagne_temporelle);
            byte[] tab = new byte[0];

            enteteCampagne = new Module.EnteteCampagne();

            try
            {
                // The size comes from byte 1, the low byte of the length field; for a 40-byte
                // frame this copies 36 bytes, indices 4 to 39.
                tab = new byte[trame[1] - 4];

                for (int i = 0; i <= tab.Length - 1; i++)
                {
                    tab[i] = trame[4 + i];
                }

                enteteCampagne = Decode.DecodeEnteteCampagne(tab, Module.TypeCampagne.Automatique);
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }
        /// <summary>
        /// Byte 4 is the point count and the values run from index 5 up to the checksum: a 20-byte
        /// frame yields 13 value bytes, indices 5 to 17.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureBlocCampagne(byte[] trame, out byte nbPoint, out byte[] valeursBloc) 
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Lecture_valeurs_campagne_temporelle);
            valeursBloc = new byte[0];
            nbPoint = 0;
            try
            {
                nbPoint = trame[4];
                valeursBloc = new byte[trame.Length - 7];

                for (int i = 0; i < valeursBloc.Length; i++)
                    valeursBloc[i] = trame[5 + i];
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            
            return (res);
        }
        #endregion

        public static Module.ResultatsComm DecodeSuppressionCampagne(byte[] trame)
        {

            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Suppression_campagnes);
            return (res);
        }

        public static Module.ResultatsComm DecodeEcritureEnteteCampagnePonctuelle(byte[] trame)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Ecriture_entete_campagne_ponctuelle);
            return (res);
        }

        public static Module.ResultatsComm DecodeEcritureLieuCampagnePonctuelle(byte[] trame)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Ecriture_lieux_campagne_ponctuelle);
            return (res);
        }

        /// <summary>
        /// Parsed with the Ponctuelle layout, which has no interval field but adds flag, duration
        /// and unit bytes before the point count.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureEnteteCampagnePonctuelle(byte[] trame, out Module.EnteteCampagne enteteCampagne)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Lecture_entete_campagne_ponctuelle);
            byte[] tab = new byte[0];
            enteteCampagne = new Module.EnteteCampagne();
            try
            {
                // Copies byte-1-many bytes starting at index 2, so the slice begins at the command
                // byte.
                tab = new byte[(int)trame[1]];

                for (int i = 0; i <= tab.Length - 1; i++)
                {
                    tab[i] = trame[2 + i];
                }

                enteteCampagne = Decode.DecodeEnteteCampagne(tab, Module.TypeCampagne.Ponctuelle);
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }

        /// <summary>
        /// Payload from index 4 up to the checksum: name length, name, theoretical value,
        /// tolerance, calculation type, an 8-byte dimension area, then a 4-byte factor.
        /// </summary>
        public static Module.ResultatsComm DecodeLectureLieuCampagnePonctuelle(byte[] trame, out Module.InfosLieu lieu)
        {
            Module.ResultatsComm res = VerifTrame(trame, Module.Commandes.Lecture_lieu_campagne_ponctuelle);
            byte[] tab = new byte[0];
            lieu = new Module.InfosLieu();
            try
            {
                tab = new byte[trame.Length - 7];
                for (int i = 0; i <= tab.Length - 1; i++)
                {
                    tab[i] = trame[i + 4];
                }

                int index = 0;
                // With a 5-byte name, the name occupies 1–5, the value 6–9, the tolerance 10–13
                // and the type byte 14.
                int longueurNom = tab[index];
                index++;

                for (int i = 0; i <= longueurNom - 1; i++)
                {
                    if (tab[index + i] != 0)
                        lieu.nomLieu += ((char)tab[index + i]).ToString();
                }
                index += longueurNom;

                lieu.valeurTheorique = Convertion.CalculSingleInTrame(tab, index);
                index += 4;

                lieu.tolerance = Convertion.CalculSingleInTrame(tab, index);
                index += 4;

                // The type byte is cast without a range check; values matching no case below leave
                // every dimension and factor at the zero of the new struct.
                lieu.typeCalcul = (Module.TypeCalculDebit)tab[index];
                index++;

                switch (lieu.typeCalcul)
                {
                    case Module.TypeCalculDebit.Section_Circulaire:
                        lieu.hauteurConduit = 0f;
                        lieu.largeurConduit = 0f;
                        lieu.diametreConduit = Convertion.CalculSingleInTrame(tab, index);
                        // Skips the whole 8-byte dimension area even though only the diameter is
                        // read from it.
                        index += 8;
                        break;

                    case Module.TypeCalculDebit.Section_Rectangulaire:
                        lieu.hauteurConduit = Convertion.CalculSingleInTrame(tab, index);
                        index += 4;
                        lieu.largeurConduit = Convertion.CalculSingleInTrame(tab, index);
                        index += 4;
                        lieu.diametreConduit = 0f;
                        break;

                    case Module.TypeCalculDebit.Facteur_K:
                        lieu.hauteurConduit = 0f;
                        lieu.largeurConduit = 0f;
                        lieu.diametreConduit = 0f;
                        // The factor sits after the dimension area, so its offset is the same
                        // whatever the duct shape.
                        index += 8;
                        lieu.facteurK = Convertion.CalculSingleInTrame(tab, index);
                        lieu.coeffDebit = 0f;
                        break;

                    case Module.TypeCalculDebit.Coefficient_Debit:
                        lieu.hauteurConduit = 0f;
                        lieu.largeurConduit = 0f;
                        lieu.diametreConduit = 0f;
                        index += 8;
                        lieu.coeffDebit = Convertion.CalculSingleInTrame(tab, index);
                        lieu.facteurK = 0f;
                        break;
                }
            }
            catch (Exception) { res = Module.ResultatsComm.Erreur_Inconnue; }
            return (res);
        }

        /// <summary>
        /// Reads the header in one pass with a running index i; only the end-date read is guarded,
        /// so other out-of-range reads throw to the calling DecodeXxx, which reports
        /// Erreur_Inconnue.
        /// </summary>
        public static Module.EnteteCampagne DecodeEnteteCampagne(byte[] entete, Module.TypeCampagne type)
        {
            
            Module.EnteteCampagne campagne = new Module.EnteteCampagne();
            int val = 0;
            int i = 0;

            if (type == Module.TypeCampagne.Automatique)
            {
                // Only Automatique headers carry a big-endian interval; other types use 1, so the
                // date fill below steps one second per point.
                campagne.intervalle = (ushort)((entete[i] * 256) + entete[i + 1]);
                i = i + 2;
            }
            else
                campagne.intervalle = 1; // Les campagnes ponctuelles utilisent ce champs pour représenter le temps unitaire entre chaque acquisition.
                 
            // Dates take 8 bytes each; the index moves on by 8 even when the end-date read fails.
            campagne.dateHeureDepart = Convertion.CalculDateTimeInTrame(entete, i, true, true);
            i = i + 8;

            try
            {
                campagne.dateHeureFin = Convertion.CalculDateTimeInTrame(entete, i, true, true);
            }
            catch (Exception) { campagne.dateHeureFin = new DateTime(1970, 1, 1); /* En cas de campgane manuelle, il n'y a pas de date d'arrêt.*/}

            i = i + 8;

            if (type == Module.TypeCampagne.Ponctuelle)
            {
                // In the flag byte, bit 7 says whether flow can be computed and the lower seven
                // bits give the measurement method.
                if (entete[i] >= 128)
                    campagne.calculDebit = true;
                else
                    campagne.calculDebit = false;

                campagne.methodeMesure = (byte)(entete[i] & 127);
                i++;

                campagne.dureePoint = (ushort)((entete[i] * 256) + entete[i + 1]);
                i = i + 2;

                campagne.uniteValeurTheorique = (Module.Unites)(entete[i] & 63);
                campagne.nbDecimalValeurTheorique = (byte)(entete[i] & 3);
                i++;
            }
            //Remplissage aux octets de la variable campagne
            campagne.nbPoints = (ushort)((entete[i] * 256) + entete[i + 1]);
            i = i + 2;

            // Fills whichever date is missing from the point count: start 10:00:00, 61 points and
            // interval 10 give an end of 10:10:00; if both or neither are missing nothing changes.
            if (campagne.dateHeureFin == new DateTime(1970, 1, 1) && campagne.dateHeureDepart != new DateTime(1970, 1, 1))
                campagne.dateHeureFin = campagne.dateHeureDepart.AddSeconds((campagne.nbPoints-1) * campagne.intervalle);
            else if (campagne.dateHeureDepart == new DateTime(1970, 1, 1) && campagne.dateHeureFin != new DateTime(1970, 1, 1))
                campagne.dateHeureDepart = campagne.dateHeureFin.AddSeconds(-((campagne.nbPoints -1)* campagne.intervalle));

            // One byte packs both counts: 0x23 gives 2 probes and 3 channels, so each is at most
            // 15.
            int nbSondes = entete[i] / 16;
            int nbVoies = entete[i] & 15;
            i++;
            campagne.sondes = new Module.InfosIdentification[nbSondes];
            campagne.voies = new Module.InfosVoie[nbVoies];

            for (int j = 0; j <= nbSondes - 1; j++)
            {
                // Each probe record is 15 bytes: 2 bytes read into val and not stored, 4 serial, 4
                // version, 1 intervention type and 4 date bytes.
                val = (entete[i] * 256) + entete[i + 1]; /* Origine produit */
                i = i + 2;

                // The serial is a plain decimal string here, without the dotted format used by
                // DecodeLectureIdentification.
                campagne.sondes[j].numeroSerie = Convertion.CalculInt32InTrame(entete, i).ToString();
                i = i + 4;

                campagne.sondes[j].versionSoft = Convertion.CalculSingleInTrame(entete, i);
                i = i + 4;

                campagne.sondes[j].typeIntervention = (Module.TypeInterventions)entete[i];
                i = i + 1;

                if (campagne.sondes[j].typeIntervention != Module.TypeInterventions.Aucune)
                    campagne.sondes[j].dateIntervention = Convertion.CalculDateTimeInTrame(entete, i, true, false);

                // The 4 date bytes are skipped even when no intervention is recorded, keeping the
                // next record aligned.
                i = i + 4;
            }

            for (int j = 0; j <= nbVoies - 1; j++)
            {
                // Each channel record is 3 bytes; the first holds the probe index in its high
                // nibble and the channel number in its low nibble.
                campagne.voies[j].indexSondes = (byte)((entete[i] & 240) / 16);
                campagne.voies[j].numVoie = (byte)(entete[i] & 15);
                i++;
                campagne.voies[j].typeMesure = (Module.TypeMesure)entete[i];
                i++;

                // The low six bits hold the unit code, so values run from 0 to 63, with 63 meaning
                // another unit.
                switch (entete[i] & 63)
                {
                    case UNIT_0_10_mV:
                        campagne.voies[j].unite = Module.Unites.mV;
                        break;

                    case UNIT_0_10_V:
                        campagne.voies[j].unite = Module.Unites.V;
                        break;

                    case UNIT_PINCE_AMPER:
                        campagne.voies[j].unite = Module.Unites.A;
                        break;

                    case 63:
                        campagne.voies[j].unite = Module.Unites.autre;
                        break;

                    default:
                        campagne.voies[j].unite = (Module.Unites)(entete[i] & 63);
                        break;
                }

                // The top two bits give the decimal count, 0 to 3; 0xE5 gives unit 37 (mV) with 3
                // decimals.
                campagne.voies[j].nbDecimal = (byte)((entete[i] & 192) / 64);

                // Gere le cas particuliers des capteurs d'entré sortie des campagnes ponctuelles.
                if (campagne.voies[j].nbDecimal == 0 && (campagne.voies[j].unite == Module.Unites.inWg || campagne.voies[j].unite == Module.Unites.kPa))
                    campagne.voies[j].nbDecimal = 4;

                i++;
            }
            return (campagne);
        }

        #endregion

        #region "Fonctions complémentaires"
        

        /// <summary>
        /// Checks in order minimum size, length field, command code, then checksum, and returns the
        /// first failure; frames shorter than 5 bytes or null return Erreur_Inconnue.
        /// </summary>
        public static Module.ResultatsComm VerifTrame(byte[] trame, Module.Commandes commande)
        {

            Module.ResultatsComm retour = Module.ResultatsComm.Erreur_Inconnue;
            try
            {
                if (trame.Length >= 5)
                {
                    // The big-endian length must equal the whole array length, checksum included:
                    // bytes 0x00 0x07 match only a 7-byte frame.
                    if (trame[0] * 256 + trame[1] == trame.Length)
                    {
                        // A defined code that differs from the expected command is reported the
                        // same way as an undefined one.
                        if ((Enum.IsDefined(typeof(Module.Commandes), trame[2]) == true) && trame[2] == (byte)commande)
                        {
                            if (VerifCKSUM(trame))
                            {
                                retour = Module.ResultatsComm.Ok;
                            }
                            else
                                retour = Module.ResultatsComm.Erreur_CKSUM;
                        }
                        else
                            retour = Module.ResultatsComm.Erreur_Commande_Inconnue;
                    }
                    else
                        retour = Module.ResultatsComm.Erreur_Longueur;
                }
            }
            catch (Exception) { retour = Module.ResultatsComm.Erreur_Inconnue; }
            
            return (retour);
        }

        /// <summary>
        /// The checksum is the sum of every byte before the last two, stored as its high byte then
        /// its low byte.
        /// </summary>
        public static Boolean VerifCKSUM(byte[] trame)
        {
            Boolean bRet = false;
            int c = 0;

            if (trame.Length >= 5)
            {
                for (int i = 0; i < trame.Length - 2; i++)
                    c += trame[i];

                // For 00 07 A0 01 02 the sum is 170, so the last two bytes must be 00 AA.
                if ((c / 256) == trame[trame.Length - 2] && (c % 256) == trame[trame.Length - 1])
                    bRet = true;
            }
            return (bRet);
        }
        #endregion
    }

}
