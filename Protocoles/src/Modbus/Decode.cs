/*
 * Checks and unpacks Modbus replies in serial form (function code at byte 1, CRC16 in the last two
 * bytes) or TCP form (function code at byte 7, no CRC). Each Decode method runs VerifTrame first
 * and reads data bytes only when it returns Ok. VerifCRC16 works through the shared static CRC
 * state in Module.
 */
using System;

namespace Protocoles.Modbus
{
    public static class Decode
    {
        public static Module.ResultatsComm DecodeLectureRegistres(byte[] trame, bool TCPModbus, out byte[] valeurs)
        {
            Module.ResultatsComm resultats = VerifTrame(trame, TCPModbus, Module.Commandes.Lecture_Registres);
            // valeurs is set to an empty array before any check, so callers get a non-null output
            // even on error.
            valeurs = new byte[0];

            if (resultats == Module.ResultatsComm.Ok)
            {
                // In the TCP layout byte 8 holds the data byte count and data starts at byte 9. A
                // 13-byte frame with trame[8] = 4 passes (13 - 9 = 4) and yields 4 bytes, while
                // trame[8] = 5 gives Erreur_Longueur.
                if (TCPModbus && (trame.Length < 9 || trame.Length - 9 < trame[8]))
                {
                    resultats = Module.ResultatsComm.Erreur_Longueur;
                }
                else if (TCPModbus)
                {
                    valeurs = new byte[trame[8]];
                    Array.Copy(trame, 9, valeurs, 0, valeurs.Length);
                }
                else
                {
                    // In the serial layout the count is at byte 2 and data starts at byte 3;
                    // VerifTrame has already checked the CRC.
                    valeurs = new byte[trame[2]];
                    Array.Copy(trame, 3, valeurs, 0, valeurs.Length);
                }
            }

            return resultats;
        }

        public static Module.ResultatsComm DecodeEcritureRegistres(byte[] trame, bool TCPModbus)
        {
            // A write reply is only checked; there is nothing to extract from it.
            Module.ResultatsComm resultats = VerifTrame(trame, TCPModbus, Module.Commandes.Ecriture_Registres);

            return resultats;
        }

        public static Module.ResultatsComm VerifTrame(byte[] trame, bool TCPModbus, Module.Commandes commande)
        {
            Module.ResultatsComm retour = Module.ResultatsComm.Erreur_Inconnue;
            int longueurMin = 4;
            byte indexDebutStructure = 1;
            if (TCPModbus)
            {
                // Only the minimum length differs between modes; a 6 or 7 byte TCP frame makes the
                // function-code read throw, caught as Erreur_Inconnue.
                longueurMin = 6;
                indexDebutStructure = 7;
            }
            
            try
            {
                if (trame.Length >= longueurMin)
                {
                    // A function byte of 0x83 or 0x90 is taken as an error reply. The byte after
                    // it is cast straight to ResultatsComm, so those codes must match that enum's
                    // values. Any other mismatch gives Erreur_Commande_Inconnue.
                    if (trame[indexDebutStructure] != (0x83) &&  trame[indexDebutStructure] != (0x90))
                    {
                        if (trame[indexDebutStructure] == (byte)commande)
                        {
                            // Spécifique au Modbus "Serial"
                            if (!TCPModbus)
                            {
                                if (VerifCRC16(trame))
                                {
                                    retour = Module.ResultatsComm.Ok;
                                }
                                else
                                {
                                    retour = Module.ResultatsComm.Erreur_CRC16;
                                }
                            }
                            else
                            {
                                retour = Module.ResultatsComm.Ok;
                            }
                        }
                        else
                        {
                            retour = Module.ResultatsComm.Erreur_Commande_Inconnue;
                        }
                    }
                    else
                    {
                        retour = (Module.ResultatsComm)trame[indexDebutStructure + 1];
                    }
                }
                else
                {
                    retour = Module.ResultatsComm.Erreur_Longueur;
                }
            }
            catch (Exception)
            {
                retour = Module.ResultatsComm.Erreur_Inconnue;
            }

            return retour;
        }

        public static bool VerifCRC16(byte[] trame)
        {
            bool retour = false;

            // The shared register must start at 0xFFFF for every frame; without this reset, the
            // previous frame's CRC would carry into this one.
            Module.b16_reg = 0xFFFF;
            for (int i = 0; i <= trame.Length - 3; i++)
            {
                Module.CalculCRC16(trame[i]);
            }

            // Every byte except the last two feeds the CRC, which is then expected low byte first:
            // a result of 0x1234 must be followed by 0x34, then 0x12.
            if (trame[trame.Length - 2] == Module.b8I % 256 && trame[trame.Length - 1] == Module.b8I / 256)
            {
                retour = true;
            }
            else
            {
                retour = false;
            }

            return retour;
        }
    }
}
