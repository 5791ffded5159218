/*
 * Builds Modbus event arguments that read the slave address and function code from a sent or
 * received frame, and computes a Modbus CRC-16 one byte at a time. The two event-argument classes
 * read fixed byte positions in an RTU frame; their TCP branches are mostly empty.
 * ReponseRecuEventArgs passes the frame to Decode.VerifTrame to get a ResultatsComm value.
 * CalculCRC16 works on static fields that keep their values between calls, so a checksum builds up
 * over successive calls, one per frame byte.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using Communications;

namespace Protocoles.Modbus
{
    public static class Module
    {
        /// <summary>
        /// Classe utiliser lors de l'envoi d'une commande via protocole modbus
        /// </summary>
        public class CommandeEnvoyerEventArgs : Communication.TrameEnvoyerEventArgs
        {
            /// <summary>
            /// Chooses the frame layout for the getters; when true, this class's getters skip all
            /// parsing and return Inconnue and -1.
            /// </summary>
            private bool _tcpModbus = false;

            public Commandes Commande
            {
                get
                {
                    Commandes resultat = Commandes.Inconnue;
                    if (_tcpModbus) { }
                    else
                    {
                        // An RTU frame has the slave address in byte 0 and the function code in
                        // byte 1, so at least two bytes are needed.
                        if (_trame.Length > 1)
                        {
                            // The cast keeps any byte value, so an unlisted code such as 0x83
                            // gives an unnamed Commandes value, not Inconnue.
                            resultat = (Commandes)_trame[1];
                        }
                    }
                    return resultat;
                }
            }

            public int Adresse
            {
                get
                {
                    // -1 means there is no address: the frame is TCP or shorter than two bytes.
                    int resultat = -1;
                    if (_tcpModbus) { }
                    else
                    {
                        if (_trame.Length > 1)
                        {
                            resultat = _trame[0];
                        }
                    }
                    return resultat;
                }
            }

            /// <summary>
            /// Keeps the frame and stamps it with the local time at construction.
            /// </summary>
            public CommandeEnvoyerEventArgs(byte[] trame, bool TCPModbus) : base(trame)
            {
                _tcpModbus = TCPModbus;
                _trame = trame;
                _dateHeure = DateTime.Now;
            }
        }

        /// <summary>
        /// Classe utiliser lors de la reception d'une commande via protocole MODBUS
        /// </summary>
        public class ReponseRecuEventArgs : Communication.TrameRecuEventArgs
        {
            private bool _tcpModbus = false;

            public Commandes Commande
            {
                get
                {
                    Commandes resultat = Commandes.Inconnue;
                    if (_tcpModbus)
                    {
                        // Byte 7 of a TCP frame (after the 7-byte MBAP header) is the function code.
                        if (_trame.Length > 7) resultat = (Commandes)_trame[7];
                    }
                    else
                    {
                        if (_trame.Length > 1)
                        {
                            resultat = (Commandes)_trame[1];
                        }
                    }
                    return resultat;
                }
            }

            public int Adresse
            {
                get
                {
                    int resultat = -1;
                    if (_tcpModbus) { }
                    else
                    {
                        if (_trame.Length > 1)
                        {
                            resultat = _trame[0];
                        }
                    }
                    return resultat;
                }
            }

            public ResultatsComm ResultatComm
            {
                get
                {
                    ResultatsComm resultat = ResultatsComm.Erreur_Inconnue;
                    // This is recomputed on every read, using the frame, the framing flag and the
                    // function code from Commande.
                    resultat = Decode.VerifTrame(_trame, _tcpModbus, Commande);
                    return resultat;
                }
            }

            public ReponseRecuEventArgs(byte[] trame, bool TCPModbus)
                : base(trame)
            {
                _tcpModbus = TCPModbus;
                _trame = trame;
                _dateHeure = DateTime.Now;
            }
        }


        /// <summary>
        /// Liste des commmandes MODBUS supportées
        /// </summary>
        public enum Commandes : byte
        {
            Inconnue = 0x00,
            Lecture_Registres = 0x03,
            Ecriture_Registres = 0x10,
        }

        /// <summary>
        /// Liste des resultats de communication 
        /// </summary>
        public enum ResultatsComm : byte
        {
            Ok = 0x00,
            Erreur_Code_Fonction = 0x01,
            Erreur_Adresse = 0x02,
            Erreur_Donnee = 0x03,
            Erreur_Communication_Fermer = 0xA1,
            Erreur_CRC16 = 0xA2,
            Erreur_Longueur = 0xA3,
            Erreur_Commande_Inconnue = 0xA4,
            Erreur_Donnees = 0xA5,
            Erreur_Inconnue = 0xA6,
        }

        
        /// <summary>
        /// These are the working registers for CalculCRC16. b16_reg holds the running CRC, starts
        /// at 0xFFFF and is never reset by the method.
        /// </summary>
        internal static int b8I = 0;
        internal static int b16_reg = 0xFFFF;
        internal static int b16_reg2 = 0;
        internal static byte nbDecal = 0;

        /// <summary>
        /// Calcul du CRC Modbus
        /// </summary>
        /// <param name="b8_bits"></param>
        public static void CalculCRC16(int b8_bits)
        {
            // Writes the low 16 bits of the input into b8I in reverse bit order; for example, 0x01
            // becomes 0x8000, so the data byte ends up bit-reversed in the high half.
            b8I = 0;
            for (nbDecal = 0; nbDecal < 16; nbDecal++)
            {
                b8I = b8I * 2;
                if ((b8_bits & 1) == 1) b8I++;
                b8_bits = b8_bits / 2;
            }

            b16_reg = b16_reg & 0xFFFF;
            // For example, with the start value 0xFFFF and input 0x01, the register becomes
            // 0x7FFF.
            b16_reg = b16_reg ^ b8I;
            // Shifts left eight times, most significant bit first; if bit 15 was set before a
            // shift, 0x8005 is XORed in. Bits pushed above bit 15 are cleared by the mask that
            // follows.
            for (nbDecal = 0; nbDecal < 8; nbDecal++)
            {
                // Multiplier par 2 pour décaler d'un bit
                if ((b16_reg & 0x8000) == 0x8000)
                {
                    b16_reg = b16_reg * 2;
                    b16_reg = 0x8005 ^ b16_reg;
                }
                else
                {
                    b16_reg = b16_reg * 2;
                }
            }

            b16_reg = b16_reg & 0xFFFF;
            // The final reversal puts the bit-reversed register in b8I, while b16_reg keeps the
            // unreversed value for the next call.
            b16_reg2 = b16_reg;
            b8I = 0;
            for (nbDecal = 0; nbDecal < 16; nbDecal++)
            {
                b8I = b8I * 2;
                if ((b16_reg2 & 1) == 1) b8I++;
                b16_reg2 = b16_reg2 / 2;
            }
        }
    }
}
